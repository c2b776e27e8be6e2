using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicAssetLight
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicMakeRealParams : ILogicActionParamsBase { }
    internal interface ILogicMakeRealCheck : ILogicActionCheckBase<ILogicMakeRealParams, IEmpty> { }
    internal interface ILogicMakeRealExecute : ILogicActionExecuteBase<ILogicMakeRealParams, ILogicMakeRealCheck, IEmpty> { }
}
