/*
 * Declares the action that moves elements within one bin, over ILogicActionBase with the generic
 * check type and IEmpty query params.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.IPDClientAPIRequest;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTransfer;
using TORBETOR.IPDirector.Logic.LogicSecurity;
using TORBETOR.IPDirector.Transfer.TransferBin;
namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicMoveElemInBinAction : ILogicActionBase<ILogicMoveElemInBinParams, ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty>, ILogicMoveElemInBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Identifies the bin by ID and takes the elements plus _destOrder;
        /// ILogicInsertElemInBinAction likewise addresses the bin by ID rather than by object.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveElemInBinParams> CreateParams(Int32 _binID, ILogicBinElem[] _elems, Int32 _destOrder);
    }
}
