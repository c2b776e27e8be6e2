/*
 * Declares the typed check and execute interfaces of the channel actions: locking players, source
 * items, timelines and VTRs, linking a player as roll group, setting or resetting program/preview,
 * fill-and-key, synchronization and server restart. Every pair here uses IEmpty as key type, and
 * every execute names its own check interface as check type, so the pairs differ only in their
 * params type. None declares a member of its own.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicChannelManager
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicLinkPlayerAsRollGroupCheck : ILogicActionCheckBase<ILogicLinkPlayerAsRollGroupParams, IEmpty> { }
    /// <summary>
    /// The execute names ILogicLinkPlayerAsRollGroupCheck rather than the generic check base, so a
    /// value typed as that check interface matches its check type argument exactly; every execute
    /// below has the same form.
    /// </summary>
    internal interface ILogicLinkPlayerAsRollGroupExecute : ILogicActionExecuteBase<ILogicLinkPlayerAsRollGroupParams, ILogicLinkPlayerAsRollGroupCheck, IEmpty> { }
    internal interface ILogicLockPlayerCheck : ILogicActionCheckBase<ILogicLockPlayerParams, IEmpty> { }
    /// <summary>
    /// Locking is split by target: players, source items, timelines and VTRs each have their own
    /// params type, so locking several kinds takes one action per kind.
    /// </summary>
    internal interface ILogicLockPlayerExecute : ILogicActionExecuteBase<ILogicLockPlayerParams, ILogicLockPlayerCheck, IEmpty> { }
    internal interface ILogicLockSourceItemCheck : ILogicActionCheckBase<ILogicLockSourceItemParams, IEmpty> { }
    internal interface ILogicLockSourceItemExecute : ILogicActionExecuteBase<ILogicLockSourceItemParams, ILogicLockSourceItemCheck, IEmpty> { }
    internal interface ILogicLockTimeLineCheck : ILogicActionCheckBase<ILogicLockTimeLineParams, IEmpty> { }
    internal interface ILogicLockTimeLineExecute : ILogicActionExecuteBase<ILogicLockTimeLineParams, ILogicLockTimeLineCheck, IEmpty> { }
    internal interface ILogicLockVTRCheck : ILogicActionCheckBase<ILogicLockVTRParams, IEmpty> { }
    internal interface ILogicLockVTRExecute : ILogicActionExecuteBase<ILogicLockVTRParams, ILogicLockVTRCheck, IEmpty> { }
    /// <summary>
    /// Reset and Set of program/preview on a channel are separate pairs with separate params types.
    /// </summary>
    internal interface ILogicResetPgmPreviewOnChannelCheck : ILogicActionCheckBase<ILogicResetPgmPreviewOnChannelParams, IEmpty> { }
    internal interface ILogicResetPgmPreviewOnChannelExecute : ILogicActionExecuteBase<ILogicResetPgmPreviewOnChannelParams, ILogicResetPgmPreviewOnChannelCheck, IEmpty> { }
    internal interface ILogicRestartServerCheck : ILogicActionCheckBase<ILogicRestartServerParams, IEmpty> { }
    internal interface ILogicRestartServerExecute : ILogicActionExecuteBase<ILogicRestartServerParams, ILogicRestartServerCheck, IEmpty> { }
    internal interface ILogicSetFillKeyCheck : ILogicActionCheckBase<ILogicSetFillKeyParams, IEmpty> { }
    internal interface ILogicSetFillKeyExecute : ILogicActionExecuteBase<ILogicSetFillKeyParams, ILogicSetFillKeyCheck, IEmpty> { }
    /// <summary>
    /// Fill-and-key on a recorder has its own params type, apart from the one SetFillKey uses.
    /// </summary>
    internal interface ILogicSetFillKeyOnRecorderCheck : ILogicActionCheckBase<ILogicSetFillKeyOnRecorderParams, IEmpty> { }
    internal interface ILogicSetFillKeyOnRecorderExecute : ILogicActionExecuteBase<ILogicSetFillKeyOnRecorderParams, ILogicSetFillKeyOnRecorderCheck, IEmpty> { }
    internal interface ILogicSetPgmPreviewOnChannelCheck : ILogicActionCheckBase<ILogicSetPgmPreviewOnChannelParams, IEmpty> { }
    internal interface ILogicSetPgmPreviewOnChannelExecute : ILogicActionExecuteBase<ILogicSetPgmPreviewOnChannelParams, ILogicSetPgmPreviewOnChannelCheck, IEmpty> { }
    internal interface ILogicSynchronizePlayerItemCheck : ILogicActionCheckBase<ILogicSynchronizePlayerItemParams, IEmpty> { }
    internal interface ILogicSynchronizePlayerItemExecute : ILogicActionExecuteBase<ILogicSynchronizePlayerItemParams, ILogicSynchronizePlayerItemCheck, IEmpty> { }
    /// <summary>
    /// Synchronize and unsynchronize of a source item are separate pairs; synchronizing a player
    /// item has a pair too, but no unsynchronize pair for a player item is declared here.
    /// </summary>
    internal interface ILogicSynchronizeSourceItemCheck : ILogicActionCheckBase<ILogicSynchronizeSourceItemParams, IEmpty> { }
    internal interface ILogicSynchronizeSourceItemExecute : ILogicActionExecuteBase<ILogicSynchronizeSourceItemParams, ILogicSynchronizeSourceItemCheck, IEmpty> { }
    /// <summary>
    /// UnlockMyChannels is the only unlock action declared here, beside the four lock actions.
    /// </summary>
    internal interface ILogicUnlockMyChannelsCheck : ILogicActionCheckBase<ILogicUnlockMyChannelsParams, IEmpty> { }
    internal interface ILogicUnlockMyChannelsExecute : ILogicActionExecuteBase<ILogicUnlockMyChannelsParams, ILogicUnlockMyChannelsCheck, IEmpty> { }
    internal interface ILogicUnsynchronizeSourceItemCheck : ILogicActionCheckBase<ILogicUnsynchronizeSourceItemParams, IEmpty> { }
    internal interface ILogicUnsynchronizeSourceItemExecute : ILogicActionExecuteBase<ILogicUnsynchronizeSourceItemParams, ILogicUnsynchronizeSourceItemCheck, IEmpty> { }
}
