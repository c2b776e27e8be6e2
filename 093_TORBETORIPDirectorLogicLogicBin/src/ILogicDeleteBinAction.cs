/*
 * Declares the delete-bin action over ILogicActionBase, with the generic check type and no query
 * params (IEmpty).
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicDeleteBinAction : ILogicActionBase<ILogicDeleteBinParams, ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>, ILogicDeleteBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Takes the bin together with the _fireEvent flag, and returns the params in a
        /// ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteBinParams> CreateParams(ILogicBin _bin, Boolean _fireEvent);
    }
}
