/*
 * Declares the move-bin action over ILogicActionBase, using the generic check type and IEmpty
 * query params; its only added member builds the params.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.IPDClientAPIRequest;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTransfer;
using TORBETOR.IPDirector.Logic.LogicSecurity;
using TORBETOR.IPDirector.Transfer.TransferGeneric;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// ILogicMoveBinAction
    /// </summary>
    internal interface ILogicMoveBinAction : ILogicActionBase<ILogicMoveBinParams, ILogicActionCheckBase<ILogicMoveBinParams,IEmpty>, ILogicMoveBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Takes the bin to move and the bin given as _parentBin; callers test the returned
        /// ReturnCodeGeneric against ReturnCode.OK before reading ReturnValue.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveBinParams> CreateParams(ILogicBin _bin, ILogicBin _parentBin);
    }
}
