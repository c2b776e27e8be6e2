/*
 * Declares the action that removes elements from a bin, over ILogicActionBase with the generic
 * check type and IEmpty query params; ILogicDeleteOrRemoveBinElemAction takes the same bin and
 * element list but has its own check and query types.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.IPDClientAPIRequest;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTransfer;
using TORBETOR.IPDirector.Logic.LogicSecurity;
using TORBETOR.IPDirector.Transfer.TransferBin;
namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicRemoveElemFromBinAction : ILogicActionBase<ILogicRemoveElemFromBinParams, ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>, ILogicRemoveElemFromBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Builds the params from the bin and the elements to take out.
        /// </summary>
        ReturnCodeGeneric<ILogicRemoveElemFromBinParams> CreateParams(ILogicBin _bin, List<ILogicBinElem> _elems);
    }
}
