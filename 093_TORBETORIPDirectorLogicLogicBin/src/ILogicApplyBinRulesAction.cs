using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.IPDClientAPIRequest;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.ScriptEngine.ClassLibrary;
using TORBETOR.IPDirector.Transfer.TransferBin;
using TORBETOR.IPDirector.Logic.LogicTransfer;
using TORBETOR.IPDirector.Logic.LogicSecurity;
using TORBETOR.IPDirector.Logic.LogicQuery;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Action that applies the filing rules of a bin for one element type. CreateParams builds its
    /// parameters from the bin and that type.
    /// </summary>
    internal interface ILogicApplyBinRulesAction : ILogicActionBase<ILogicApplyBinRulesParams, ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty>, ILogicApplyBinRulesExecute, IEmpty, ILogicPrivateBinManager>
    {
        ReturnCodeGeneric<ILogicApplyBinRulesParams> CreateParams(ILogicBin _bin, CIPRemoteConstants.BinElemType _type);
    }
}
