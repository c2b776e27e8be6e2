/*
 * Gives the timeline edit actions the same typed check/execute contracts: nine member-less params
 * interfaces and 62 check/execute pairs over ILogicActionCheckBase and ILogicActionExecuteBase,
 * each with IEmpty as its final type argument. An execute names its params type and then its own
 * check, so the two faces of an action are linked through type arguments alone. Two pairs borrow
 * their params from other namespaces by full name: cue from LogicRoll and match frame from
 * LogicTimeline. The interfaces add no members, so their whole contribution is type identity.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicClearMarksParams : ILogicActionParamsBase { }
    /// <summary>
    /// The end-multiple-command params add no members, so code holding only this interface sees
    /// just the members of ILogicActionParamsBase.
    /// </summary>
    internal interface ILogicEndMultipleCommandParams : ILogicActionParamsBase { }
    /// <summary>
    /// Next and previous transition get separate params types even though both declarations are
    /// empty. C# keeps such interfaces distinct, so an object implementing only one of them is not
    /// treated as the other.
    /// </summary>
    internal interface ILogicGotoNextTransitionParams : ILogicActionParamsBase { }
    internal interface ILogicGotoPrevTransitionParams : ILogicActionParamsBase { }
    /// <summary>
    /// Mark-clip params are declared here, while the mark-in, mark-out and mark-in-audio pairs
    /// further down name other params types. The marking actions therefore do not share one input
    /// type.
    /// </summary>
    internal interface ILogicMarkClipParams : ILogicActionParamsBase { }
    /// <summary>
    /// The delete-between-marks params are not used by the force-mode variant lower down, which has
    /// its own params and check. The two deletes have independent contracts.
    /// </summary>
    internal interface ILogicPerformDeleteBetweenMarksParams : ILogicActionParamsBase { }
    /// <summary>
    /// Elem-load params are separate from the params of the PerformTimeLineLoad pair, so element
    /// and timeline loads are distinct action types.
    /// </summary>
    internal interface ILogicPerformElemLoadParams : ILogicActionParamsBase { }
    /// <summary>
    /// GPI selection params. The GPI tag insert, move and update pairs further down use their own
    /// params types instead of this one.
    /// </summary>
    internal interface ILogicSelectGPIParams : ILogicActionParamsBase { }
    /// <summary>
    /// VTrack selection has its own params type, separate from the SelectAnTrack pair and from the
    /// select-track pair of the timeline namespace.
    /// </summary>
    internal interface ILogicSelectVTrackParams : ILogicActionParamsBase { }
    /// <summary>
    /// This clear-in-out pair is distinct from the OSD clear-in-out pair of the timeline namespace.
    /// The two differ in name and in params type, so neither implementation satisfies the other's
    /// interface.
    /// </summary>
    internal interface ILogicClearInOutCheck : ILogicActionCheckBase<ILogicClearInOutParams, IEmpty> { }
    internal interface ILogicClearInOutExecute : ILogicActionExecuteBase<ILogicClearInOutParams, ILogicClearInOutCheck, IEmpty> { }
    /// <summary>
    /// Clear-marks uses the params interface declared at the top of this file, so both its faces
    /// close over a type that lives in this namespace.
    /// </summary>
    internal interface ILogicClearMarksCheck : ILogicActionCheckBase<ILogicClearMarksParams, IEmpty> { }
    internal interface ILogicClearMarksExecute : ILogicActionExecuteBase<ILogicClearMarksParams, ILogicClearMarksCheck, IEmpty> { }
    /// <summary>
    /// The cue pair takes its params from the LogicRoll namespace by full name, so this file needs
    /// no using for that namespace and the reference cannot bind to a same-named type. The execute
    /// on the next line repeats the full name, so both faces stay on one params type.
    /// </summary>
    internal interface ILogicCueCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicRoll.ILogicCueParams, IEmpty> { }
    internal interface ILogicCueExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicRoll.ILogicCueParams, ILogicCueCheck, IEmpty> { }
    /// <summary>
    /// Deleting the selected tags is its own pair. The per-kind tag deletes below, for audio level
    /// and swap, carry separate params.
    /// </summary>
    internal interface ILogicDeleteSelectedTagsCheck : ILogicActionCheckBase<ILogicDeleteSelectedTagsParams, IEmpty> { }
    internal interface ILogicDeleteSelectedTagsExecute : ILogicActionExecuteBase<ILogicDeleteSelectedTagsParams, ILogicDeleteSelectedTagsCheck, IEmpty> { }
    internal interface ILogicEndMultipleCommandCheck : ILogicActionCheckBase<ILogicEndMultipleCommandParams, IEmpty> { }
    internal interface ILogicEndMultipleCommandExecute : ILogicActionExecuteBase<ILogicEndMultipleCommandParams, ILogicEndMultipleCommandCheck, IEmpty> { }
    /// <summary>
    /// Go-to-locator is kept apart from the locator insert and update pairs further down, each of
    /// which has its own params type.
    /// </summary>
    internal interface ILogicGotoLocatorCheck : ILogicActionCheckBase<ILogicGotoLocatorParams, IEmpty> { }
    internal interface ILogicGotoLocatorExecute : ILogicActionExecuteBase<ILogicGotoLocatorParams, ILogicGotoLocatorCheck, IEmpty> { }
    internal interface ILogicGotoNextTransitionCheck : ILogicActionCheckBase<ILogicGotoNextTransitionParams, IEmpty> { }
    internal interface ILogicGotoNextTransitionExecute : ILogicActionExecuteBase<ILogicGotoNextTransitionParams, ILogicGotoNextTransitionCheck, IEmpty> { }
    internal interface ILogicGotoPrevTransitionCheck : ILogicActionCheckBase<ILogicGotoPrevTransitionParams, IEmpty> { }
    internal interface ILogicGotoPrevTransitionExecute : ILogicActionExecuteBase<ILogicGotoPrevTransitionParams, ILogicGotoPrevTransitionCheck, IEmpty> { }
    /// <summary>
    /// Leaving trim mode is an edit pair. The timeline namespace's set-config-for-trim-mode pair
    /// shares no types with it.
    /// </summary>
    internal interface ILogicLeaveTrimModeCheck : ILogicActionCheckBase<ILogicLeaveTrimModeParams, IEmpty> { }
    internal interface ILogicLeaveTrimModeExecute : ILogicActionExecuteBase<ILogicLeaveTrimModeParams, ILogicLeaveTrimModeCheck, IEmpty> { }
    internal interface ILogicMakeClipFromTimelineCheck : ILogicActionCheckBase<ILogicMakeClipFromTimelineParams, IEmpty> { }
    internal interface ILogicMakeClipFromTimelineExecute : ILogicActionExecuteBase<ILogicMakeClipFromTimelineParams, ILogicMakeClipFromTimelineCheck, IEmpty> { }
    internal interface ILogicMarkClipCheck : ILogicActionCheckBase<ILogicMarkClipParams, IEmpty> { }
    internal interface ILogicMarkClipExecute : ILogicActionExecuteBase<ILogicMarkClipParams, ILogicMarkClipCheck, IEmpty> { }
    internal interface ILogicMarkInAudioCheck : ILogicActionCheckBase<ILogicMarkInAudioParams, IEmpty> { }
    internal interface ILogicMarkInAudioExecute : ILogicActionExecuteBase<ILogicMarkInAudioParams, ILogicMarkInAudioCheck, IEmpty> { }
    internal interface ILogicMarkInCheck : ILogicActionCheckBase<ILogicMarkInParams, IEmpty> { }
    internal interface ILogicMarkInExecute : ILogicActionExecuteBase<ILogicMarkInParams, ILogicMarkInCheck, IEmpty> { }
    internal interface ILogicMarkOutCheck : ILogicActionCheckBase<ILogicMarkOutParams, IEmpty> { }
    internal interface ILogicMarkOutExecute : ILogicActionExecuteBase<ILogicMarkOutParams, ILogicMarkOutCheck, IEmpty> { }
    /// <summary>
    /// This ILogicMatchFrameCheck is a different type from the one in the timeline namespace,
    /// although both close ILogicActionCheckBase over the same LogicTimeline params type and
    /// IEmpty. Code that imports both namespaces and uses the simple name gets an ambiguity error,
    /// so it has to qualify the name. An object implementing one of them does not implement the
    /// other.
    /// </summary>
    internal interface ILogicMatchFrameCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicTimeline.ILogicMatchFrameParams, IEmpty> { }
    internal interface ILogicMatchFrameExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicTimeline.ILogicMatchFrameParams, ILogicMatchFrameCheck, IEmpty> { }
    /// <summary>
    /// Cut-at-TC has its own params type; TC is used here as it stands.
    /// </summary>
    internal interface ILogicPerformCutAtTCCheck : ILogicActionCheckBase<ILogicPerformCutAtTCParams, IEmpty> { }
    internal interface ILogicPerformCutAtTCExecute : ILogicActionExecuteBase<ILogicPerformCutAtTCParams, ILogicPerformCutAtTCCheck, IEmpty> { }
    internal interface ILogicPerformDeleteBetweenMarksCheck : ILogicActionCheckBase<ILogicPerformDeleteBetweenMarksParams, IEmpty> { }
    internal interface ILogicPerformDeleteBetweenMarksExecute : ILogicActionExecuteBase<ILogicPerformDeleteBetweenMarksParams, ILogicPerformDeleteBetweenMarksCheck, IEmpty> { }
    /// <summary>
    /// The force-mode delete carries both a distinct params type and a distinct check. An execute
    /// written for the plain delete-between-marks cannot be reused here by type.
    /// </summary>
    internal interface ILogicPerformDeleteBetweenMarksForceModeCheck : ILogicActionCheckBase<ILogicPerformDeleteBetweenMarksForceModeParams, IEmpty> { }
    internal interface ILogicPerformDeleteBetweenMarksForceModeExecute : ILogicActionExecuteBase<ILogicPerformDeleteBetweenMarksForceModeParams, ILogicPerformDeleteBetweenMarksForceModeCheck, IEmpty> { }
    /// <summary>
    /// The plain delete pair is separate from every delete variant around it. Its params and check
    /// are named only by this pair.
    /// </summary>
    internal interface ILogicPerformDeleteCheck : ILogicActionCheckBase<ILogicPerformDeleteParams, IEmpty> { }
    internal interface ILogicPerformDeleteExecute : ILogicActionExecuteBase<ILogicPerformDeleteParams, ILogicPerformDeleteCheck, IEmpty> { }
    /// <summary>
    /// Tag audio level deletes come in three pairs: single, between marks, and from block. Each has
    /// its own params, so changing the inputs of one leaves the other two untouched.
    /// </summary>
    internal interface ILogicPerformDeleteTagAudioLevelCheck : ILogicActionCheckBase<ILogicPerformDeleteTagAudioLevelParams, IEmpty> { }
    internal interface ILogicPerformDeleteTagAudioLevelExecute : ILogicActionExecuteBase<ILogicPerformDeleteTagAudioLevelParams, ILogicPerformDeleteTagAudioLevelCheck, IEmpty> { }
    internal interface ILogicPerformDeleteTagSwapCheck : ILogicActionCheckBase<ILogicPerformDeleteTagSwapParams, IEmpty> { }
    internal interface ILogicPerformDeleteTagSwapExecute : ILogicActionExecuteBase<ILogicPerformDeleteTagSwapParams, ILogicPerformDeleteTagSwapCheck, IEmpty> { }
    internal interface ILogicPerformDeleteTagsAudioLevelBetweenMarksCheck : ILogicActionCheckBase<ILogicPerformDeleteTagsAudioLevelBetweenMarksParams, IEmpty> { }
    internal interface ILogicPerformDeleteTagsAudioLevelBetweenMarksExecute : ILogicActionExecuteBase<ILogicPerformDeleteTagsAudioLevelBetweenMarksParams, ILogicPerformDeleteTagsAudioLevelBetweenMarksCheck, IEmpty> { }
    internal interface ILogicPerformDeleteTagsAudioLevelFromBlockCheck : ILogicActionCheckBase<ILogicPerformDeleteTagsAudioLevelFromBlockParams, IEmpty> { }
    internal interface ILogicPerformDeleteTagsAudioLevelFromBlockExecute : ILogicActionExecuteBase<ILogicPerformDeleteTagsAudioLevelFromBlockParams, ILogicPerformDeleteTagsAudioLevelFromBlockCheck, IEmpty> { }
    /// <summary>
    /// Drag-and-drop is a single pair; whatever it moves is described only through its own params
    /// type.
    /// </summary>
    internal interface ILogicPerformDragDropCheck : ILogicActionCheckBase<ILogicPerformDragDropParams, IEmpty> { }
    internal interface ILogicPerformDragDropExecute : ILogicActionExecuteBase<ILogicPerformDragDropParams, ILogicPerformDragDropCheck, IEmpty> { }
    internal interface ILogicPerformElemLoadCheck : ILogicActionCheckBase<ILogicPerformElemLoadParams, IEmpty> { }
    internal interface ILogicPerformElemLoadExecute : ILogicActionExecuteBase<ILogicPerformElemLoadParams, ILogicPerformElemLoadCheck, IEmpty> { }
    internal interface ILogicPerformExtendCheck : ILogicActionCheckBase<ILogicPerformExtendParams, IEmpty> { }
    internal interface ILogicPerformExtendExecute : ILogicActionExecuteBase<ILogicPerformExtendParams, ILogicPerformExtendCheck, IEmpty> { }
    /// <summary>
    /// Incrementing tag audio level comes as a between-marks pair and a single pair, with separate
    /// params. The insert of an audio level tag follows as another unrelated pair.
    /// </summary>
    internal interface ILogicPerformIncrementTagAudioLevelBetweenMarksCheck : ILogicActionCheckBase<ILogicPerformIncrementTagAudioLevelBetweenMarksParams, IEmpty> { }
    internal interface ILogicPerformIncrementTagAudioLevelBetweenMarksExecute : ILogicActionExecuteBase<ILogicPerformIncrementTagAudioLevelBetweenMarksParams, ILogicPerformIncrementTagAudioLevelBetweenMarksCheck, IEmpty> { }
    internal interface ILogicPerformIncrementTagAudioLevelCheck : ILogicActionCheckBase<ILogicPerformIncrementTagAudioLevelParams, IEmpty> { }
    internal interface ILogicPerformIncrementTagAudioLevelExecute : ILogicActionExecuteBase<ILogicPerformIncrementTagAudioLevelParams, ILogicPerformIncrementTagAudioLevelCheck, IEmpty> { }
    internal interface ILogicPerformInsertAssetItemCheck : ILogicActionCheckBase<ILogicPerformInsertAssetItemParams, IEmpty> { }
    internal interface ILogicPerformInsertAssetItemExecute : ILogicActionExecuteBase<ILogicPerformInsertAssetItemParams, ILogicPerformInsertAssetItemCheck, IEmpty> { }
    internal interface ILogicPerformInsertLocatorCheck : ILogicActionCheckBase<ILogicPerformInsertLocatorParams, IEmpty> { }
    internal interface ILogicPerformInsertLocatorExecute : ILogicActionExecuteBase<ILogicPerformInsertLocatorParams, ILogicPerformInsertLocatorCheck, IEmpty> { }
    internal interface ILogicPerformInsertTagAudioLevelCheck : ILogicActionCheckBase<ILogicPerformInsertTagAudioLevelParams, IEmpty> { }
    internal interface ILogicPerformInsertTagAudioLevelExecute : ILogicActionExecuteBase<ILogicPerformInsertTagAudioLevelParams, ILogicPerformInsertTagAudioLevelCheck, IEmpty> { }
    /// <summary>
    /// GPI tag insert, move and update each have their own pair, so a GPI tag action is identified
    /// by which of these interfaces an implementation takes.
    /// </summary>
    internal interface ILogicPerformInsertTagGPICheck : ILogicActionCheckBase<ILogicPerformInsertTagGPIParams, IEmpty> { }
    internal interface ILogicPerformInsertTagGPIExecute : ILogicActionExecuteBase<ILogicPerformInsertTagGPIParams, ILogicPerformInsertTagGPICheck, IEmpty> { }
    /// <summary>
    /// Swap tag inserts come in three pairs: between marks, single and global. The update side
    /// repeats the single and global variants lower down, each with its own params and check.
    /// </summary>
    internal interface ILogicPerformInsertTagSwapBetweenMarksCheck : ILogicActionCheckBase<ILogicPerformInsertTagSwapBetweenMarksParams, IEmpty> { }
    internal interface ILogicPerformInsertTagSwapBetweenMarksExecute : ILogicActionExecuteBase<ILogicPerformInsertTagSwapBetweenMarksParams, ILogicPerformInsertTagSwapBetweenMarksCheck, IEmpty> { }
    internal interface ILogicPerformInsertTagSwapCheck : ILogicActionCheckBase<ILogicPerformInsertTagSwapParams, IEmpty> { }
    internal interface ILogicPerformInsertTagSwapExecute : ILogicActionExecuteBase<ILogicPerformInsertTagSwapParams, ILogicPerformInsertTagSwapCheck, IEmpty> { }
    internal interface ILogicPerformInsertTagSwapGlobalCheck : ILogicActionCheckBase<ILogicPerformInsertTagSwapGlobalParams, IEmpty> { }
    internal interface ILogicPerformInsertTagSwapGlobalExecute : ILogicActionExecuteBase<ILogicPerformInsertTagSwapGlobalParams, ILogicPerformInsertTagSwapGlobalCheck, IEmpty> { }
    internal interface ILogicPerformMoveTagsGPICheck : ILogicActionCheckBase<ILogicPerformMoveTagsGPIParams, IEmpty> { }
    internal interface ILogicPerformMoveTagsGPIExecute : ILogicActionExecuteBase<ILogicPerformMoveTagsGPIParams, ILogicPerformMoveTagsGPICheck, IEmpty> { }
    /// <summary>
    /// Replace-by and the replace-clip pair near the end are unrelated at the type level, despite
    /// the similar names.
    /// </summary>
    internal interface ILogicPerformReplaceByCheck : ILogicActionCheckBase<ILogicPerformReplaceByParams, IEmpty> { }
    internal interface ILogicPerformReplaceByExecute : ILogicActionExecuteBase<ILogicPerformReplaceByParams, ILogicPerformReplaceByCheck, IEmpty> { }
    /// <summary>
    /// Resizing left and resizing right are separate pairs. An implementation covering both sides
    /// has to implement both sets of interfaces.
    /// </summary>
    internal interface ILogicPerformResizeLeftCheck : ILogicActionCheckBase<ILogicPerformResizeLeftParams, IEmpty> { }
    internal interface ILogicPerformResizeLeftExecute : ILogicActionExecuteBase<ILogicPerformResizeLeftParams, ILogicPerformResizeLeftCheck, IEmpty> { }
    internal interface ILogicPerformResizeRightCheck : ILogicActionCheckBase<ILogicPerformResizeRightParams, IEmpty> { }
    internal interface ILogicPerformResizeRightExecute : ILogicActionExecuteBase<ILogicPerformResizeRightParams, ILogicPerformResizeRightCheck, IEmpty> { }
    internal interface ILogicPerformResyncCheck : ILogicActionCheckBase<ILogicPerformResyncParams, IEmpty> { }
    internal interface ILogicPerformResyncExecute : ILogicActionExecuteBase<ILogicPerformResyncParams, ILogicPerformResyncCheck, IEmpty> { }
    /// <summary>
    /// The roll pair uses its own params type. It is the cue pair above, not this one, that borrows
    /// from LogicRoll.
    /// </summary>
    internal interface ILogicPerformRollCheck : ILogicActionCheckBase<ILogicPerformRollParams, IEmpty> { }
    internal interface ILogicPerformRollExecute : ILogicActionExecuteBase<ILogicPerformRollParams, ILogicPerformRollCheck, IEmpty> { }
    /// <summary>
    /// Sending a replace and sending its stop are separate pairs, so starting and stopping a
    /// replace go through different check and execute interfaces.
    /// </summary>
    internal interface ILogicPerformSendReplaceCommandCheck : ILogicActionCheckBase<ILogicPerformSendReplaceCommandParams, IEmpty> { }
    internal interface ILogicPerformSendReplaceCommandExecute : ILogicActionExecuteBase<ILogicPerformSendReplaceCommandParams, ILogicPerformSendReplaceCommandCheck, IEmpty> { }
    internal interface ILogicPerformSendStopReplaceCommandCheck : ILogicActionCheckBase<ILogicPerformSendStopReplaceCommandParams, IEmpty> { }
    internal interface ILogicPerformSendStopReplaceCommandExecute : ILogicActionExecuteBase<ILogicPerformSendStopReplaceCommandParams, ILogicPerformSendStopReplaceCommandCheck, IEmpty> { }
    /// <summary>
    /// Setting an effect on a block and setting speed are independent pairs, each closing the bases
    /// over its own params.
    /// </summary>
    internal interface ILogicPerformSetEffectOnBlockCheck : ILogicActionCheckBase<ILogicPerformSetEffectOnBlockParams, IEmpty> { }
    internal interface ILogicPerformSetEffectOnBlockExecute : ILogicActionExecuteBase<ILogicPerformSetEffectOnBlockParams, ILogicPerformSetEffectOnBlockCheck, IEmpty> { }
    internal interface ILogicPerformSetSpeedCheck : ILogicActionCheckBase<ILogicPerformSetSpeedParams, IEmpty> { }
    internal interface ILogicPerformSetSpeedExecute : ILogicActionExecuteBase<ILogicPerformSetSpeedParams, ILogicPerformSetSpeedCheck, IEmpty> { }
    /// <summary>
    /// Slide and slip differ by one letter in name and not at all in structure. Only the type names
    /// keep them apart, so a typo that swaps them still compiles.
    /// </summary>
    internal interface ILogicPerformSlideCheck : ILogicActionCheckBase<ILogicPerformSlideParams, IEmpty> { }
    internal interface ILogicPerformSlideExecute : ILogicActionExecuteBase<ILogicPerformSlideParams, ILogicPerformSlideCheck, IEmpty> { }
    internal interface ILogicPerformSlipCheck : ILogicActionCheckBase<ILogicPerformSlipParams, IEmpty> { }
    internal interface ILogicPerformSlipExecute : ILogicActionExecuteBase<ILogicPerformSlipParams, ILogicPerformSlipCheck, IEmpty> { }
    /// <summary>
    /// TimeLine again carries a capital L. References to this pair must use that exact casing,
    /// since C# identifiers are case-sensitive.
    /// </summary>
    internal interface ILogicPerformTimeLineLoadCheck : ILogicActionCheckBase<ILogicPerformTimeLineLoadParams, IEmpty> { }
    internal interface ILogicPerformTimeLineLoadExecute : ILogicActionExecuteBase<ILogicPerformTimeLineLoadParams, ILogicPerformTimeLineLoadCheck, IEmpty> { }
    /// <summary>
    /// Locator update pairs with the locator insert above through naming only; their params and
    /// checks are separate types.
    /// </summary>
    internal interface ILogicPerformUpdateLocatorCheck : ILogicActionCheckBase<ILogicPerformUpdateLocatorParams, IEmpty> { }
    internal interface ILogicPerformUpdateLocatorExecute : ILogicActionExecuteBase<ILogicPerformUpdateLocatorParams, ILogicPerformUpdateLocatorCheck, IEmpty> { }
    internal interface ILogicPerformUpdateTagAudioLevelCheck : ILogicActionCheckBase<ILogicPerformUpdateTagAudioLevelParams, IEmpty> { }
    internal interface ILogicPerformUpdateTagAudioLevelExecute : ILogicActionExecuteBase<ILogicPerformUpdateTagAudioLevelParams, ILogicPerformUpdateTagAudioLevelCheck, IEmpty> { }
    internal interface ILogicPerformUpdateTagGPICheck : ILogicActionCheckBase<ILogicPerformUpdateTagGPIParams, IEmpty> { }
    internal interface ILogicPerformUpdateTagGPIExecute : ILogicActionExecuteBase<ILogicPerformUpdateTagGPIParams, ILogicPerformUpdateTagGPICheck, IEmpty> { }
    internal interface ILogicPerformUpdateTagSwapCheck : ILogicActionCheckBase<ILogicPerformUpdateTagSwapParams, IEmpty> { }
    internal interface ILogicPerformUpdateTagSwapExecute : ILogicActionExecuteBase<ILogicPerformUpdateTagSwapParams, ILogicPerformUpdateTagSwapCheck, IEmpty> { }
    /// <summary>
    /// The global swap update has its own params and check, separate from the non-global swap
    /// update just above.
    /// </summary>
    internal interface ILogicPerformUpdateTagSwapGlobalCheck : ILogicActionCheckBase<ILogicPerformUpdateTagSwapGlobalParams, IEmpty> { }
    internal interface ILogicPerformUpdateTagSwapGlobalExecute : ILogicActionExecuteBase<ILogicPerformUpdateTagSwapGlobalParams, ILogicPerformUpdateTagSwapGlobalCheck, IEmpty> { }
    /// <summary>
    /// Renaming elements is one pair; its params type is the only input these interfaces define for
    /// it.
    /// </summary>
    internal interface ILogicRenameElementsCheck : ILogicActionCheckBase<ILogicRenameElementsParams, IEmpty> { }
    internal interface ILogicRenameElementsExecute : ILogicActionExecuteBase<ILogicRenameElementsParams, ILogicRenameElementsCheck, IEmpty> { }
    /// <summary>
    /// Replace-clip is unrelated by type to replace-by and to the replace send pairs above.
    /// </summary>
    internal interface ILogicReplaceClipCheck : ILogicActionCheckBase<ILogicReplaceClipParams, IEmpty> { }
    internal interface ILogicReplaceClipExecute : ILogicActionExecuteBase<ILogicReplaceClipParams, ILogicReplaceClipCheck, IEmpty> { }
    /// <summary>
    /// SelectAnTrack is used as it stands. It has its own params type, separate from the VTrack and
    /// GPI selection params at the top.
    /// </summary>
    internal interface ILogicSelectAnTrackCheck : ILogicActionCheckBase<ILogicSelectAnTrackParams, IEmpty> { }
    internal interface ILogicSelectAnTrackExecute : ILogicActionExecuteBase<ILogicSelectAnTrackParams, ILogicSelectAnTrackCheck, IEmpty> { }
    /// <summary>
    /// NowLine carries a capital L in both the select-from and set pairs. Identifiers are
    /// case-sensitive, so references must match that casing exactly.
    /// </summary>
    internal interface ILogicSelectFromNowLineCheck : ILogicActionCheckBase<ILogicSelectFromNowLineParams, IEmpty> { }
    internal interface ILogicSelectFromNowLineExecute : ILogicActionExecuteBase<ILogicSelectFromNowLineParams, ILogicSelectFromNowLineCheck, IEmpty> { }
    internal interface ILogicSelectGPICheck : ILogicActionCheckBase<ILogicSelectGPIParams, IEmpty> { }
    internal interface ILogicSelectGPIExecute : ILogicActionExecuteBase<ILogicSelectGPIParams, ILogicSelectGPICheck, IEmpty> { }
    internal interface ILogicSelectVTrackCheck : ILogicActionCheckBase<ILogicSelectVTrackParams, IEmpty> { }
    internal interface ILogicSelectVTrackExecute : ILogicActionExecuteBase<ILogicSelectVTrackParams, ILogicSelectVTrackCheck, IEmpty> { }
    internal interface ILogicSetCheckedAutoFxCheck : ILogicActionCheckBase<ILogicSetCheckedAutoFxParams, IEmpty> { }
    internal interface ILogicSetNowLineCheck : ILogicActionCheckBase<ILogicSetNowLineParams, IEmpty> { }
    internal interface ILogicSetNowLineExecute : ILogicActionExecuteBase<ILogicSetNowLineParams, ILogicSetNowLineCheck, IEmpty> { }
    /// <summary>
    /// Switching between insert and overwrite is an edit pair of its own, with no type link to the
    /// insert and overwrite pairs of the timeline namespace.
    /// </summary>
    internal interface ILogicSwitchInsertOverwriteCheck : ILogicActionCheckBase<ILogicSwitchInsertOverwriteParams, IEmpty> { }
    internal interface ILogicSwitchInsertOverwriteExecute : ILogicActionExecuteBase<ILogicSwitchInsertOverwriteParams, ILogicSwitchInsertOverwriteCheck, IEmpty> { }
    /// <summary>
    /// The copy-clip percentage update closes the file's pairs. Like every execute here, its last
    /// argument is IEmpty, matching its check.
    /// </summary>
    internal interface ILogicUpdateCopyClipPercentageCheck : ILogicActionCheckBase<ILogicUpdateCopyClipPercentageParams, IEmpty> { }
    internal interface ILogicUpdateCopyClipPercentageExecute : ILogicActionExecuteBase<ILogicUpdateCopyClipPercentageParams, ILogicUpdateCopyClipPercentageCheck, IEmpty> { }
}
