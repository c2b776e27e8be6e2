/*
 * Gives each recorder action a pair of check and execute interfaces over the generic bases, with
 * IEmpty as the last type argument throughout. Params are declared here only where needed. Every
 * action in this namespace has both faces. The mark and set points reuse params declared in the
 * timeline-edit and player namespaces instead of declaring their own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRecorder
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicClearInParams : ILogicActionParamsBase { }
    /// <summary>
    /// Like ILogicClearInParams, these params add no member to ILogicActionParamsBase.
    /// </summary>
    internal interface ILogicClearOutParams : ILogicActionParamsBase { }
    internal interface ILogicLinkToRecParams : ILogicActionParamsBase { }
    internal interface ILogicLockPanelParams : ILogicActionParamsBase { }
    internal interface ILogicStartRecParams : ILogicActionParamsBase { }
    internal interface ILogicStopRecParams : ILogicActionParamsBase { }
    internal interface ILogicUnlinkParams : ILogicActionParamsBase { }
    internal interface ILogicClearInCheck : ILogicActionCheckBase<ILogicClearInParams, IEmpty> { }
    internal interface ILogicClearInExecute : ILogicActionExecuteBase<ILogicClearInParams, ILogicClearInCheck, IEmpty> { }
    internal interface ILogicClearOutCheck : ILogicActionCheckBase<ILogicClearOutParams, IEmpty> { }
    internal interface ILogicClearOutExecute : ILogicActionExecuteBase<ILogicClearOutParams, ILogicClearOutCheck, IEmpty> { }
    internal interface ILogicLinkToRecCheck : ILogicActionCheckBase<ILogicLinkToRecParams, IEmpty> { }
    internal interface ILogicLinkToRecExecute : ILogicActionExecuteBase<ILogicLinkToRecParams, ILogicLinkToRecCheck, IEmpty> { }
    internal interface ILogicLockPanelCheck : ILogicActionCheckBase<ILogicLockPanelParams, IEmpty> { }
    internal interface ILogicLockPanelExecute : ILogicActionExecuteBase<ILogicLockPanelParams, ILogicLockPanelCheck, IEmpty> { }
    /// <summary>
    /// MarkIn and MarkOut take their params from LogicTimelineEdit. The name is written in full
    /// because this file imports only InfraLibrary and LogicAction. A recorder mark check therefore
    /// closes over the same params type as the timeline edit's.
    /// </summary>
    internal interface ILogicMarkInCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkInParams, IEmpty> { }
    internal interface ILogicMarkInExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkInParams, ILogicMarkInCheck, IEmpty> { }
    internal interface ILogicMarkOutCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkOutParams, IEmpty> { }
    internal interface ILogicMarkOutExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkOutParams, ILogicMarkOutCheck, IEmpty> { }
    /// <summary>
    /// SetIn and SetOut likewise take their params from LogicPlayer, named in full.
    /// </summary>
    internal interface ILogicSetInCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicPlayer.ILogicSetInParams, IEmpty> { }
    internal interface ILogicSetInExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicPlayer.ILogicSetInParams, ILogicSetInCheck, IEmpty> { }
    internal interface ILogicSetOutCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicPlayer.ILogicSetOutParams, IEmpty> { }
    internal interface ILogicSetOutExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicPlayer.ILogicSetOutParams, ILogicSetOutCheck, IEmpty> { }
    /// <summary>
    /// StartRec and StopRec pair each execute with its own check, as every action here does.
    /// </summary>
    internal interface ILogicStartRecCheck : ILogicActionCheckBase<ILogicStartRecParams, IEmpty> { }
    internal interface ILogicStartRecExecute : ILogicActionExecuteBase<ILogicStartRecParams, ILogicStartRecCheck, IEmpty> { }
    internal interface ILogicStopRecCheck : ILogicActionCheckBase<ILogicStopRecParams, IEmpty> { }
    internal interface ILogicStopRecExecute : ILogicActionExecuteBase<ILogicStopRecParams, ILogicStopRecCheck, IEmpty> { }
    internal interface ILogicUnlinkCheck : ILogicActionCheckBase<ILogicUnlinkParams, IEmpty> { }
    internal interface ILogicUnlinkExecute : ILogicActionExecuteBase<ILogicUnlinkParams, ILogicUnlinkCheck, IEmpty> { }
}
