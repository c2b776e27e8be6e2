using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTransfer;
using TORBETOR.IPDirector.Logic.LogicQuery;
using TORBETOR.IPDirector.Logic.LogicSecurity;
using TORBETOR.IPDirector.TORBETORJobExchange;
using TORBETOR.IPDirector.Logic.LogicBinRules;
using TORBETOR.IPDirector.Logic.LogicWorkflow;
using TORBETOR.IPDirector.Logic.LogicAssetData;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Transfer.TransferAsset;
using TORBETOR.IPDirector.Transfer.TransferWorkFlow;
using TORBETOR.IPDirector.Transfer.TransferBin;
using TORBETOR.IPDirector.Transfer.TransferJobExchange;
using TORBETOR.IPDirector.DataAccess.IPDClientAPIRequest;
using TORBETOR.IPDirector.Logic.LogicContribute;
using TORBETOR.IPDirector.Logic.LogicProxy;
using TORBETOR.IPDirector.Logic.LogicAudit;
using TORBETOR.IPDirector.Logic.LogicSessions;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Action that deletes a bin together with its clips. Unlike plain bin deletion, its check
    /// stage carries query parameters keyed by bin, asset and asset item IDs.
    /// </summary>
    internal interface ILogicDeleteBinAndClipsAction : ILogicActionBase<ILogicDeleteBinAndClipsParams, ILogicActionCheckBase<ILogicDeleteBinAndClipsParams, ILogicDeleteBinAndClipsQueryParams>, ILogicDeleteBinAndClipsExecute, ILogicDeleteBinAndClipsQueryParams, ILogicPrivateBinManager>
    {
        ReturnCodeGeneric<ILogicDeleteBinAndClipsParams> CreateParams(ILogicBin _bin);
    }
}
