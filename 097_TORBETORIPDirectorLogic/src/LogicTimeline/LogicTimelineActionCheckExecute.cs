/*
 * Gives the timeline actions their typed contracts: nine member-less params interfaces and 46
 * check/execute pairs built on the two generic bases from LogicAction. Each check closes
 * ILogicActionCheckBase over a params type and IEmpty. Each execute closes ILogicActionExecuteBase
 * over the same params type, then the matching check, then IEmpty again. None of these interfaces
 * adds a member, so everything callable through them comes from those bases. What each one adds is
 * a distinct type, so an object that implements one action's face is not, by that alone, accepted
 * where another action's face is expected.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicCloseTimelineParams : ILogicActionParamsBase { }
    /// <summary>
    /// Adds nothing to ILogicActionParamsBase, so code holding only this type sees just that base's
    /// members. It is a different type from the params of the E2ACommitAllTLE pair further down, so
    /// the two commits cannot be handed each other's params through these interfaces.
    /// </summary>
    internal interface ILogicE2ACommitParams : ILogicActionParamsBase { }
    /// <summary>
    /// OverwriteTLE params stay apart from the params of the plain Overwrite pair lower in the
    /// file, even though both derive from the same base and declare nothing.
    /// </summary>
    internal interface ILogicE2AOverwriteTLEParams : ILogicActionParamsBase { }
    /// <summary>
    /// PlaySync and Sync each get their own params interface. Being alike in shape does not make
    /// them interchangeable, because C# matches interface types by identity, not by structure.
    /// </summary>
    internal interface ILogicE2APlaySyncParams : ILogicActionParamsBase { }
    internal interface ILogicE2ASyncParams : ILogicActionParamsBase { }
    /// <summary>
    /// The OSD clear-in-out params sit beside the timeline actions. The clear-in-out pair of the
    /// edit namespace names a different params type, so the two actions do not share inputs by
    /// type.
    /// </summary>
    internal interface ILogicOSDClearInOutParams : ILogicActionParamsBase { }
    /// <summary>
    /// Redo, reload and undo params follow the same empty pattern. Adding a member to any one of
    /// them would oblige every class implementing it to supply that member, and would leave the
    /// other two unchanged.
    /// </summary>
    internal interface ILogicRedoParams : ILogicActionParamsBase { }
    internal interface ILogicReloadTimelineParams : ILogicActionParamsBase { }
    internal interface ILogicUndoParams : ILogicActionParamsBase { }
    /// <summary>
    /// First pair, and the shape all 46 repeat. The check's type arguments are the params type,
    /// then IEmpty. Its execute names the same params type, then this check, then IEmpty, so each
    /// execute is tied to one check through a type argument.
    /// </summary>
    internal interface ILogicAppendTimelineCheck : ILogicActionCheckBase<ILogicAppendTimelineParams, IEmpty> { }
    /// <summary>
    /// The check appears here as a type argument, so renaming ILogicAppendTimelineCheck means
    /// editing this line as well; until then the compiler reports the unknown name.
    /// </summary>
    internal interface ILogicAppendTimelineExecute : ILogicActionExecuteBase<ILogicAppendTimelineParams, ILogicAppendTimelineCheck, IEmpty> { }
    /// <summary>
    /// Assign channel and assign recorder are separate pairs over separate params types, so an
    /// implementation of one face cannot stand in for the other through these types.
    /// </summary>
    internal interface ILogicAssignChannelCheck : ILogicActionCheckBase<ILogicAssignChannelParams, IEmpty> { }
    internal interface ILogicAssignChannelExecute : ILogicActionExecuteBase<ILogicAssignChannelParams, ILogicAssignChannelCheck, IEmpty> { }
    internal interface ILogicAssignRecorderCheck : ILogicActionCheckBase<ILogicAssignRecorderParams, IEmpty> { }
    internal interface ILogicAssignRecorderExecute : ILogicActionExecuteBase<ILogicAssignRecorderParams, ILogicAssignRecorderCheck, IEmpty> { }
    internal interface ILogicClearTimelineCheck : ILogicActionCheckBase<ILogicClearTimelineParams, IEmpty> { }
    internal interface ILogicClearTimelineExecute : ILogicActionExecuteBase<ILogicClearTimelineParams, ILogicClearTimelineCheck, IEmpty> { }
    /// <summary>
    /// The close-timeline pair uses one of the nine params interfaces at the top of this file. It
    /// refers to it by its simple name because both live in the same namespace.
    /// </summary>
    internal interface ILogicCloseTimelineCheck : ILogicActionCheckBase<ILogicCloseTimelineParams, IEmpty> { }
    internal interface ILogicCloseTimelineExecute : ILogicActionExecuteBase<ILogicCloseTimelineParams, ILogicCloseTimelineCheck, IEmpty> { }
    internal interface ILogicConvertPlaylistCheck : ILogicActionCheckBase<ILogicConvertPlaylistParams, IEmpty> { }
    internal interface ILogicConvertPlaylistExecute : ILogicActionExecuteBase<ILogicConvertPlaylistParams, ILogicConvertPlaylistCheck, IEmpty> { }
    internal interface ILogicCopyShortLongCheck : ILogicActionCheckBase<ILogicCopyShortLongParams, IEmpty> { }
    internal interface ILogicCopyShortLongExecute : ILogicActionExecuteBase<ILogicCopyShortLongParams, ILogicCopyShortLongCheck, IEmpty> { }
    internal interface ILogicCopyTimelineCheck : ILogicActionCheckBase<ILogicCopyTimelineParams, IEmpty> { }
    internal interface ILogicCopyTimelineExecute : ILogicActionExecuteBase<ILogicCopyTimelineParams, ILogicCopyTimelineCheck, IEmpty> { }
    internal interface ILogicCreateTimelineCheck : ILogicActionCheckBase<ILogicCreateTimelineParams, IEmpty> { }
    internal interface ILogicCreateTimelineExecute : ILogicActionExecuteBase<ILogicCreateTimelineParams, ILogicCreateTimelineCheck, IEmpty> { }
    internal interface ILogicDeleteTimelineCheck : ILogicActionCheckBase<ILogicDeleteTimelineParams, IEmpty> { }
    internal interface ILogicDeleteTimelineExecute : ILogicActionExecuteBase<ILogicDeleteTimelineParams, ILogicDeleteTimelineCheck, IEmpty> { }
    /// <summary>
    /// The commit-all pair and the single commit pair below it differ only in their params and
    /// check types. Keeping them apart lets each execute carry its own check as its second type
    /// argument.
    /// </summary>
    internal interface ILogicE2ACommitAllTLECheck : ILogicActionCheckBase<ILogicE2ACommitAllTLEParams, IEmpty> { }
    internal interface ILogicE2ACommitAllTLEExecute : ILogicActionExecuteBase<ILogicE2ACommitAllTLEParams, ILogicE2ACommitAllTLECheck, IEmpty> { }
    internal interface ILogicE2ACommitCheck : ILogicActionCheckBase<ILogicE2ACommitParams, IEmpty> { }
    internal interface ILogicE2ACommitExecute : ILogicActionExecuteBase<ILogicE2ACommitParams, ILogicE2ACommitCheck, IEmpty> { }
    /// <summary>
    /// The E2A go-to-locator pair uses a different params type from the go-to-locator pair of the
    /// edit namespace, so the two cannot be swapped for each other.
    /// </summary>
    internal interface ILogicE2AGotoLocatorCheck : ILogicActionCheckBase<ILogicE2AGotoLocatorParams, IEmpty> { }
    internal interface ILogicE2AGotoLocatorExecute : ILogicActionExecuteBase<ILogicE2AGotoLocatorParams, ILogicE2AGotoLocatorCheck, IEmpty> { }
    internal interface ILogicE2AGotoTCCheck : ILogicActionCheckBase<ILogicE2AGotoTCParams, IEmpty> { }
    internal interface ILogicE2AGotoTCExecute : ILogicActionExecuteBase<ILogicE2AGotoTCParams, ILogicE2AGotoTCCheck, IEmpty> { }
    internal interface ILogicE2ALockCheck : ILogicActionCheckBase<ILogicE2ALockParams, IEmpty> { }
    internal interface ILogicE2ALockExecute : ILogicActionExecuteBase<ILogicE2ALockParams, ILogicE2ALockCheck, IEmpty> { }
    internal interface ILogicE2AOverwriteTLECheck : ILogicActionCheckBase<ILogicE2AOverwriteTLEParams, IEmpty> { }
    internal interface ILogicE2AOverwriteTLEExecute : ILogicActionExecuteBase<ILogicE2AOverwriteTLEParams, ILogicE2AOverwriteTLECheck, IEmpty> { }
    internal interface ILogicE2APlaySyncCheck : ILogicActionCheckBase<ILogicE2APlaySyncParams, IEmpty> { }
    internal interface ILogicE2APlaySyncExecute : ILogicActionExecuteBase<ILogicE2APlaySyncParams, ILogicE2APlaySyncCheck, IEmpty> { }
    internal interface ILogicE2APreloadTimelineCheck : ILogicActionCheckBase<ILogicE2APreloadTimelineParams, IEmpty> { }
    internal interface ILogicE2APreloadTimelineExecute : ILogicActionExecuteBase<ILogicE2APreloadTimelineParams, ILogicE2APreloadTimelineCheck, IEmpty> { }
    internal interface ILogicE2ASpeedNudgingCheck : ILogicActionCheckBase<ILogicE2ASpeedNudgingParams, IEmpty> { }
    internal interface ILogicE2ASpeedNudgingExecute : ILogicActionExecuteBase<ILogicE2ASpeedNudgingParams, ILogicE2ASpeedNudgingCheck, IEmpty> { }
    internal interface ILogicE2ASyncCheck : ILogicActionCheckBase<ILogicE2ASyncParams, IEmpty> { }
    internal interface ILogicE2ASyncExecute : ILogicActionExecuteBase<ILogicE2ASyncParams, ILogicE2ASyncCheck, IEmpty> { }
    internal interface ILogicExportTimelineCheck : ILogicActionCheckBase<ILogicExportTimelineParams, IEmpty> { }
    internal interface ILogicExportTimelineExecute : ILogicActionExecuteBase<ILogicExportTimelineParams, ILogicExportTimelineCheck, IEmpty> { }
    internal interface ILogicImportTimelineCheck : ILogicActionCheckBase<ILogicImportTimelineParams, IEmpty> { }
    internal interface ILogicImportTimelineExecute : ILogicActionExecuteBase<ILogicImportTimelineParams, ILogicImportTimelineCheck, IEmpty> { }
    /// <summary>
    /// Insert blank and insert have separate params types. A shared name prefix implies no base
    /// relationship, since each derives straight from the generic bases.
    /// </summary>
    internal interface ILogicInsertBlankCheck : ILogicActionCheckBase<ILogicInsertBlankParams, IEmpty> { }
    internal interface ILogicInsertBlankExecute : ILogicActionExecuteBase<ILogicInsertBlankParams, ILogicInsertBlankCheck, IEmpty> { }
    internal interface ILogicInsertCheck : ILogicActionCheckBase<ILogicInsertParams, IEmpty> { }
    internal interface ILogicInsertExecute : ILogicActionExecuteBase<ILogicInsertParams, ILogicInsertCheck, IEmpty> { }
    /// <summary>
    /// TimeLine is capitalised differently here than in the other timeline names. C# identifiers
    /// are case-sensitive, so references to this pair must match that casing exactly.
    /// </summary>
    internal interface ILogicLoadTimeLineByLsmIdCheck : ILogicActionCheckBase<ILogicLoadTimeLineByLsmIdParams, IEmpty> { }
    internal interface ILogicLoadTimeLineByLsmIdExecute : ILogicActionExecuteBase<ILogicLoadTimeLineByLsmIdParams, ILogicLoadTimeLineByLsmIdCheck, IEmpty> { }
    /// <summary>
    /// The edit namespace declares interfaces with these same two simple names, closed over the
    /// same params type. A file importing both namespaces gets an ambiguous-reference error unless
    /// it qualifies the name.
    /// </summary>
    internal interface ILogicMatchFrameCheck : ILogicActionCheckBase<ILogicMatchFrameParams, IEmpty> { }
    internal interface ILogicMatchFrameExecute : ILogicActionExecuteBase<ILogicMatchFrameParams, ILogicMatchFrameCheck, IEmpty> { }
    /// <summary>
    /// Match-frame-replace is its own pair with its own params, with no type link to the
    /// match-frame pair just above.
    /// </summary>
    internal interface ILogicMatchFrameReplaceCheck : ILogicActionCheckBase<ILogicMatchFrameReplaceParams, IEmpty> { }
    internal interface ILogicMatchFrameReplaceExecute : ILogicActionExecuteBase<ILogicMatchFrameReplaceParams, ILogicMatchFrameReplaceCheck, IEmpty> { }
    internal interface ILogicMergeBlackCheck : ILogicActionCheckBase<ILogicMergeBlackParams, IEmpty> { }
    internal interface ILogicMergeBlackExecute : ILogicActionExecuteBase<ILogicMergeBlackParams, ILogicMergeBlackCheck, IEmpty> { }
    internal interface ILogicMuteTrackCheck : ILogicActionCheckBase<ILogicMuteTrackParams, IEmpty> { }
    internal interface ILogicMuteTrackExecute : ILogicActionExecuteBase<ILogicMuteTrackParams, ILogicMuteTrackCheck, IEmpty> { }
    /// <summary>
    /// The OSD pairs from here to OSDSetOut each close the bases over their own params type. Set-in
    /// and set-out stay separate even though their declarations differ only in name.
    /// </summary>
    internal interface ILogicOSDChangeModeCheck : ILogicActionCheckBase<ILogicOSDChangeModeParams, IEmpty> { }
    internal interface ILogicOSDChangeModeExecute : ILogicActionExecuteBase<ILogicOSDChangeModeParams, ILogicOSDChangeModeCheck, IEmpty> { }
    internal interface ILogicOSDClearInOutCheck : ILogicActionCheckBase<ILogicOSDClearInOutParams, IEmpty> { }
    internal interface ILogicOSDClearInOutExecute : ILogicActionExecuteBase<ILogicOSDClearInOutParams, ILogicOSDClearInOutCheck, IEmpty> { }
    internal interface ILogicOSDOnAirCheck : ILogicActionCheckBase<ILogicOSDOnAirParams, IEmpty> { }
    internal interface ILogicOSDOnAirExecute : ILogicActionExecuteBase<ILogicOSDOnAirParams, ILogicOSDOnAirCheck, IEmpty> { }
    internal interface ILogicOSDSetInCheck : ILogicActionCheckBase<ILogicOSDSetInParams, IEmpty> { }
    internal interface ILogicOSDSetInExecute : ILogicActionExecuteBase<ILogicOSDSetInParams, ILogicOSDSetInCheck, IEmpty> { }
    internal interface ILogicOSDSetOutCheck : ILogicActionCheckBase<ILogicOSDSetOutParams, IEmpty> { }
    internal interface ILogicOSDSetOutExecute : ILogicActionExecuteBase<ILogicOSDSetOutParams, ILogicOSDSetOutCheck, IEmpty> { }
    internal interface ILogicOverwriteCheck : ILogicActionCheckBase<ILogicOverwriteParams, IEmpty> { }
    internal interface ILogicOverwriteExecute : ILogicActionExecuteBase<ILogicOverwriteParams, ILogicOverwriteCheck, IEmpty> { }
    internal interface ILogicPlayBellaCheck : ILogicActionCheckBase<ILogicPlayBellaParams, IEmpty> { }
    internal interface ILogicPlayBellaExecute : ILogicActionExecuteBase<ILogicPlayBellaParams, ILogicPlayBellaCheck, IEmpty> { }
    internal interface ILogicPlayPauseCheck : ILogicActionCheckBase<ILogicPlayPauseParams, IEmpty> { }
    internal interface ILogicPlayPauseExecute : ILogicActionExecuteBase<ILogicPlayPauseParams, ILogicPlayPauseCheck, IEmpty> { }
    /// <summary>
    /// Redo's pair uses the redo params declared at the top. The undo pair at the end mirrors it
    /// over a separate params type, so neither can serve for the other.
    /// </summary>
    internal interface ILogicRedoCheck : ILogicActionCheckBase<ILogicRedoParams, IEmpty> { }
    internal interface ILogicRedoExecute : ILogicActionExecuteBase<ILogicRedoParams, ILogicRedoCheck, IEmpty> { }
    internal interface ILogicReloadTimelineCheck : ILogicActionCheckBase<ILogicReloadTimelineParams, IEmpty> { }
    internal interface ILogicReloadTimelineExecute : ILogicActionExecuteBase<ILogicReloadTimelineParams, ILogicReloadTimelineCheck, IEmpty> { }
    internal interface ILogicSelectTrackCheck : ILogicActionCheckBase<ILogicSelectTrackParams, IEmpty> { }
    internal interface ILogicSelectTrackExecute : ILogicActionExecuteBase<ILogicSelectTrackParams, ILogicSelectTrackCheck, IEmpty> { }
    internal interface ILogicSetConfigCheck : ILogicActionCheckBase<ILogicSetConfigParams, IEmpty> { }
    internal interface ILogicSetConfigExecute : ILogicActionExecuteBase<ILogicSetConfigParams, ILogicSetConfigCheck, IEmpty> { }
    /// <summary>
    /// The trim-mode variant of set-config has both its own params and its own check. An execute
    /// written against the plain set-config pair does not fit it by type.
    /// </summary>
    internal interface ILogicSetConfigForTrimModeCheck : ILogicActionCheckBase<ILogicSetConfigForTrimModeParams, IEmpty> { }
    internal interface ILogicSetConfigForTrimModeExecute : ILogicActionExecuteBase<ILogicSetConfigForTrimModeParams, ILogicSetConfigForTrimModeCheck, IEmpty> { }
    /// <summary>
    /// Setting the E2A mode and the switch-mode pair below are unrelated at the type level; each
    /// carries its own params interface.
    /// </summary>
    internal interface ILogicSetE2AModeCheck : ILogicActionCheckBase<ILogicSetE2AModeParams, IEmpty> { }
    internal interface ILogicSetE2AModeExecute : ILogicActionExecuteBase<ILogicSetE2AModeParams, ILogicSetE2AModeCheck, IEmpty> { }
    /// <summary>
    /// Stopping a timeline copy is a separate pair from copying one, so the stop action's check and
    /// execute are not the copy action's.
    /// </summary>
    internal interface ILogicStopCopyTimelineCheck : ILogicActionCheckBase<ILogicStopCopyTimelineParams, IEmpty> { }
    internal interface ILogicStopCopyTimelineExecute : ILogicActionExecuteBase<ILogicStopCopyTimelineParams, ILogicStopCopyTimelineCheck, IEmpty> { }
    internal interface ILogicSwitchModeCheck : ILogicActionCheckBase<ILogicSwitchModeParams, IEmpty> { }
    internal interface ILogicSwitchModeExecute : ILogicActionExecuteBase<ILogicSwitchModeParams, ILogicSwitchModeCheck, IEmpty> { }
    internal interface ILogicUndoCheck : ILogicActionCheckBase<ILogicUndoParams, IEmpty> { }
    /// <summary>
    /// All of these interfaces are internal. C# requires a base interface, together with its type
    /// arguments, to be at least as accessible as the interface built on it. Exposing any of them
    /// publicly would therefore also require the bases, the params types and IEmpty to be public.
    /// </summary>
    internal interface ILogicUndoExecute : ILogicActionExecuteBase<ILogicUndoParams, ILogicUndoCheck, IEmpty> { }
}
