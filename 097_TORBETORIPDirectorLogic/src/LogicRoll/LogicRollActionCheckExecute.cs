using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicCueCheck : ILogicActionCheckBase<ILogicCueParams, IEmpty> { }
    internal interface ILogicNextCheck : ILogicActionCheckBase<ILogicNextParams, IEmpty> { }
    internal interface ILogicPreloadPlaylistCheck : ILogicActionCheckBase<ILogicPreloadPlaylistParams, IEmpty> { }
    internal interface ILogicResetCheck : ILogicActionCheckBase<ILogicResetParams, IEmpty> { }
    internal interface ILogicRippleCheck : ILogicActionCheckBase<ILogicRippleParams, IEmpty> { }
}
