using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Input of ApplyBinRulesAction: the bin whose rules are applied and the element type.
    /// </summary>
    internal interface ILogicApplyBinRulesParams : ILogicActionParamsBase
    {
        ILogicBin Bin { get; set; }
        CIPRemoteConstants.BinElemType Type { get; set; }
    }

    /// <summary>
    /// Input of DeleteUserBinLinkedToUnexistingUserAction, which needs none.
    /// </summary>
    internal interface ILogicDeleteUserBinLinkedToUnexistingUserParams : ILogicActionParamsBase
    {
    }
}
