/*
 * Declares, as empty internal interfaces, the check and execute types for the XFile actions. Each
 * Check closes ILogicActionCheckBase over an action's params and IEmpty. Each Execute closes
 * ILogicActionExecuteBase over the same params, that action's Check and IEmpty. ArchiveBinAsEDL,
 * MakeStream and UpdateStream have only a Check declared. When editing, an Execute's params and
 * check arguments must belong to the same action.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicArchiveAssetCheck : ILogicActionCheckBase<ILogicArchiveAssetParams, IEmpty> { }
    /// <summary>
    /// ArchiveAsset, traced through the pattern, gives
    /// ILogicActionExecuteBase&lt;ILogicArchiveAssetParams, ILogicArchiveAssetCheck, IEmpty&gt;.
    /// Its first argument matches the params of the Check on the line above.
    /// </summary>
    internal interface ILogicArchiveAssetExecute : ILogicActionExecuteBase<ILogicArchiveAssetParams, ILogicArchiveAssetCheck, IEmpty> { }
    /// <summary>
    /// Only the check face is declared for ArchiveBinAsEDL. No Execute here takes
    /// ILogicArchiveBinAsEDLCheck as its check type.
    /// </summary>
    internal interface ILogicArchiveBinAsEDLCheck : ILogicActionCheckBase<ILogicArchiveBinAsEDLParams, IEmpty> { }
    internal interface ILogicArchiveDefaultCheck : ILogicActionCheckBase<ILogicArchiveDefaultParams, IEmpty> { }
    internal interface ILogicArchiveDefaultExecute : ILogicActionExecuteBase<ILogicArchiveDefaultParams, ILogicArchiveDefaultCheck, IEmpty> { }
    internal interface ILogicArchivePlayListCheck : ILogicActionCheckBase<ILogicArchivePlayListParams, IEmpty> { }
    internal interface ILogicArchivePlayListExecute : ILogicActionExecuteBase<ILogicArchivePlayListParams, ILogicArchivePlayListCheck, IEmpty> { }
    internal interface ILogicCancelJobCheck : ILogicActionCheckBase<ILogicCancelJobParams, IEmpty> { }
    internal interface ILogicCancelJobExecute : ILogicActionExecuteBase<ILogicCancelJobParams, ILogicCancelJobCheck, IEmpty> { }
    internal interface ILogicCancelTargetHistoryJobCheck : ILogicActionCheckBase<ILogicCancelTargetHistoryJobParams, IEmpty> { }
    internal interface ILogicCancelTargetHistoryJobExecute : ILogicActionExecuteBase<ILogicCancelTargetHistoryJobParams, ILogicCancelTargetHistoryJobCheck, IEmpty> { }
    /// <summary>
    /// The copy actions are distinct by destination and source kind: AssetToDirectory,
    /// AssetToGigabit, EditToGigabit, MediaItem, PlToGigabit and TlToGigabit. Each has its own
    /// params, and none derives from another.
    /// </summary>
    internal interface ILogicCopyAssetToDirectoryCheck : ILogicActionCheckBase<ILogicCopyAssetToDirectoryParams, IEmpty> { }
    internal interface ILogicCopyAssetToDirectoryExecute : ILogicActionExecuteBase<ILogicCopyAssetToDirectoryParams, ILogicCopyAssetToDirectoryCheck, IEmpty> { }
    internal interface ILogicCopyAssetToGigabitCheck : ILogicActionCheckBase<ILogicCopyAssetToGigabitParams, IEmpty> { }
    internal interface ILogicCopyAssetToGigabitExecute : ILogicActionExecuteBase<ILogicCopyAssetToGigabitParams, ILogicCopyAssetToGigabitCheck, IEmpty> { }
    internal interface ILogicCopyEditToGigabitCheck : ILogicActionCheckBase<ILogicCopyEditToGigabitParams, IEmpty> { }
    internal interface ILogicCopyEditToGigabitExecute : ILogicActionExecuteBase<ILogicCopyEditToGigabitParams, ILogicCopyEditToGigabitCheck, IEmpty> { }
    internal interface ILogicCopyMediaItemCheck : ILogicActionCheckBase<ILogicCopyMediaItemParams, IEmpty> { }
    internal interface ILogicCopyMediaItemExecute : ILogicActionExecuteBase<ILogicCopyMediaItemParams, ILogicCopyMediaItemCheck, IEmpty> { }
    internal interface ILogicCopyPlToGigabitCheck : ILogicActionCheckBase<ILogicCopyPlToGigabitParams, IEmpty> { }
    internal interface ILogicCopyPlToGigabitExecute : ILogicActionExecuteBase<ILogicCopyPlToGigabitParams, ILogicCopyPlToGigabitCheck, IEmpty> { }
    internal interface ILogicCopyTlToGigabitCheck : ILogicActionCheckBase<ILogicCopyTlToGigabitParams, IEmpty> { }
    internal interface ILogicCopyTlToGigabitExecute : ILogicActionExecuteBase<ILogicCopyTlToGigabitParams, ILogicCopyTlToGigabitCheck, IEmpty> { }
    internal interface ILogicCreateDirectoryCheck : ILogicActionCheckBase<ILogicCreateDirectoryParams, IEmpty> { }
    internal interface ILogicCreateDirectoryExecute : ILogicActionExecuteBase<ILogicCreateDirectoryParams, ILogicCreateDirectoryCheck, IEmpty> { }
    /// <summary>
    /// CreateTarget pairs with RemoveTarget further down only by name. The two share no params or
    /// base beyond the generic ones.
    /// </summary>
    internal interface ILogicCreateTargetCheck : ILogicActionCheckBase<ILogicCreateTargetParams, IEmpty> { }
    internal interface ILogicCreateTargetExecute : ILogicActionExecuteBase<ILogicCreateTargetParams, ILogicCreateTargetCheck, IEmpty> { }
    internal interface ILogicCreateThumbnailCheck : ILogicActionCheckBase<ILogicCreateThumbnailParams, IEmpty> { }
    internal interface ILogicCreateThumbnailExecute : ILogicActionExecuteBase<ILogicCreateThumbnailParams, ILogicCreateThumbnailCheck, IEmpty> { }
    /// <summary>
    /// CreateThumbnailForLogs is a separate action from CreateThumbnail, with its own params. A
    /// CreateThumbnail check is not accepted where the ForLogs one is required.
    /// </summary>
    internal interface ILogicCreateThumbnailForLogsCheck : ILogicActionCheckBase<ILogicCreateThumbnailForLogsParams, IEmpty> { }
    internal interface ILogicCreateThumbnailForLogsExecute : ILogicActionExecuteBase<ILogicCreateThumbnailForLogsParams, ILogicCreateThumbnailForLogsCheck, IEmpty> { }
    /// <summary>
    /// DeleteAll and DeleteSelected, like DeleteDirectory, DeleteHistory and DeleteMediaItem, each
    /// close the generic bases over their own params type.
    /// </summary>
    internal interface ILogicDeleteAllCheck : ILogicActionCheckBase<ILogicDeleteAllParams, IEmpty> { }
    internal interface ILogicDeleteAllExecute : ILogicActionExecuteBase<ILogicDeleteAllParams, ILogicDeleteAllCheck, IEmpty> { }
    internal interface ILogicDeleteDirectoryCheck : ILogicActionCheckBase<ILogicDeleteDirectoryParams, IEmpty> { }
    internal interface ILogicDeleteDirectoryExecute : ILogicActionExecuteBase<ILogicDeleteDirectoryParams, ILogicDeleteDirectoryCheck, IEmpty> { }
    internal interface ILogicDeleteHistoryCheck : ILogicActionCheckBase<ILogicDeleteHistoryParams, IEmpty> { }
    internal interface ILogicDeleteHistoryExecute : ILogicActionExecuteBase<ILogicDeleteHistoryParams, ILogicDeleteHistoryCheck, IEmpty> { }
    internal interface ILogicDeleteMediaItemCheck : ILogicActionCheckBase<ILogicDeleteMediaItemParams, IEmpty> { }
    internal interface ILogicDeleteMediaItemExecute : ILogicActionExecuteBase<ILogicDeleteMediaItemParams, ILogicDeleteMediaItemCheck, IEmpty> { }
    internal interface ILogicDeleteSelectedCheck : ILogicActionCheckBase<ILogicDeleteSelectedParams, IEmpty> { }
    internal interface ILogicDeleteSelectedExecute : ILogicActionExecuteBase<ILogicDeleteSelectedParams, ILogicDeleteSelectedCheck, IEmpty> { }
    /// <summary>
    /// MakeShortStream and MakeShortStreamToDirectory both get a Check and an Execute. MakeStream,
    /// declared after them, gets only a Check.
    /// </summary>
    internal interface ILogicMakeShortStreamCheck : ILogicActionCheckBase<ILogicMakeShortStreamParams, IEmpty> { }
    internal interface ILogicMakeShortStreamExecute : ILogicActionExecuteBase<ILogicMakeShortStreamParams, ILogicMakeShortStreamCheck, IEmpty> { }
    internal interface ILogicMakeShortStreamToDirectoryCheck : ILogicActionCheckBase<ILogicMakeShortStreamToDirectoryParams, IEmpty> { }
    internal interface ILogicMakeShortStreamToDirectoryExecute : ILogicActionExecuteBase<ILogicMakeShortStreamToDirectoryParams, ILogicMakeShortStreamToDirectoryCheck, IEmpty> { }
    internal interface ILogicMakeStreamCheck : ILogicActionCheckBase<ILogicMakeStreamParams, IEmpty> { }
    internal interface ILogicMoveMediaItemCheck : ILogicActionCheckBase<ILogicMoveMediaItemParams, IEmpty> { }
    internal interface ILogicMoveMediaItemExecute : ILogicActionExecuteBase<ILogicMoveMediaItemParams, ILogicMoveMediaItemCheck, IEmpty> { }
    internal interface ILogicRemoveTargetCheck : ILogicActionCheckBase<ILogicRemoveTargetParams, IEmpty> { }
    internal interface ILogicRemoveTargetExecute : ILogicActionExecuteBase<ILogicRemoveTargetParams, ILogicRemoveTargetCheck, IEmpty> { }
    internal interface ILogicRenameDirectoryCheck : ILogicActionCheckBase<ILogicRenameDirectoryParams, IEmpty> { }
    internal interface ILogicRenameDirectoryExecute : ILogicActionExecuteBase<ILogicRenameDirectoryParams, ILogicRenameDirectoryCheck, IEmpty> { }
    /// <summary>
    /// RescanDirectory and StopRescanDirectory are separate actions with separate params. Neither
    /// type refers to the other.
    /// </summary>
    internal interface ILogicRescanDirectoryCheck : ILogicActionCheckBase<ILogicRescanDirectoryParams, IEmpty> { }
    internal interface ILogicRescanDirectoryExecute : ILogicActionExecuteBase<ILogicRescanDirectoryParams, ILogicRescanDirectoryCheck, IEmpty> { }
    /// <summary>
    /// RestoreAsset, RestoreMediaItem and ShortRestore each have their own params, check and
    /// execute, with no shared derived interface among them.
    /// </summary>
    internal interface ILogicRestoreAssetCheck : ILogicActionCheckBase<ILogicRestoreAssetParams, IEmpty> { }
    internal interface ILogicRestoreAssetExecute : ILogicActionExecuteBase<ILogicRestoreAssetParams, ILogicRestoreAssetCheck, IEmpty> { }
    internal interface ILogicRestoreMediaItemCheck : ILogicActionCheckBase<ILogicRestoreMediaItemParams, IEmpty> { }
    internal interface ILogicRestoreMediaItemExecute : ILogicActionExecuteBase<ILogicRestoreMediaItemParams, ILogicRestoreMediaItemCheck, IEmpty> { }
    internal interface ILogicShortRestoreCheck : ILogicActionCheckBase<ILogicShortRestoreParams, IEmpty> { }
    internal interface ILogicShortRestoreExecute : ILogicActionExecuteBase<ILogicShortRestoreParams, ILogicShortRestoreCheck, IEmpty> { }
    internal interface ILogicStopRescanDirectoryCheck : ILogicActionCheckBase<ILogicStopRescanDirectoryParams, IEmpty> { }
    internal interface ILogicStopRescanDirectoryExecute : ILogicActionExecuteBase<ILogicStopRescanDirectoryParams, ILogicStopRescanDirectoryCheck, IEmpty> { }
    /// <summary>
    /// Only the check face is declared for UpdateStream. It closes ILogicActionCheckBase over
    /// ILogicUpdateStreamParams and IEmpty, like every other check here.
    /// </summary>
    internal interface ILogicUpdateStreamCheck : ILogicActionCheckBase<ILogicUpdateStreamParams, IEmpty> { }
}
