/*
 * Gives each playlist action a set of typed interfaces. A params interface adds nothing to
 * ILogicActionParamsBase. A check interface is built on ILogicActionCheckBase over those params.
 * For most actions, an execute interface is built on ILogicActionExecuteBase and also names that
 * action's own check. Every check and execute here passes IEmpty as its last type argument. None
 * of these interfaces declares a member, so all behaviour comes from the generic bases and from
 * the classes that implement them.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicRedoParams : ILogicActionParamsBase { }
    /// <summary>
    /// Like ILogicRedoParams before it, each params interface in this run declares no member. An
    /// action's data is therefore only what ILogicActionParamsBase exposes. A member added to one
    /// of them must be supplied by every class that implements that interface.
    /// </summary>
    internal interface ILogicRemoveAuxClipParams : ILogicActionParamsBase { }
    internal interface ILogicRemoveFreezeParams : ILogicActionParamsBase { }
    internal interface ILogicRemoveTagParams : ILogicActionParamsBase { }
    internal interface ILogicReplaceByLinkedClipParams : ILogicActionParamsBase { }
    internal interface ILogicResetTransitionParams : ILogicActionParamsBase { }
    internal interface ILogicRestoreElemsParams : ILogicActionParamsBase { }
    internal interface ILogicRestripElemParams : ILogicActionParamsBase { }
    /// <summary>
    /// SetAsDefaultPlaylist gets a params type of its own even though it is empty. Its check and
    /// execute close the generic bases over a type that no other action shares.
    /// </summary>
    internal interface ILogicSetAsDefaultPlaylistParams : ILogicActionParamsBase { }
    internal interface ILogicSetAudioVideoEffectParams : ILogicActionParamsBase { }
    internal interface ILogicSetAuxClipParams : ILogicActionParamsBase { }
    internal interface ILogicSetContiniousTrackParams : ILogicActionParamsBase { }
    internal interface ILogicSetNbOutputAudioParams : ILogicActionParamsBase { }
    internal interface ILogicSetSpeedParams : ILogicActionParamsBase { }
    internal interface ILogicSetStartModeParams : ILogicActionParamsBase { }
    internal interface ILogicSplitParams : ILogicActionParamsBase { }
    internal interface ILogicUnGroupParams : ILogicActionParamsBase { }
    /// <summary>
    /// Undo and Redo get params in the same empty form as the edits. They are paired with their own
    /// check and execute faces like any other playlist action.
    /// </summary>
    internal interface ILogicUndoParams : ILogicActionParamsBase { }
    internal interface ILogicUnlinkPlaylistParams : ILogicActionParamsBase { }
    internal interface ILogicUnloopParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateBlackCLipParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateCommentParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateElemParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateKeywordParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateKeywordsParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateLiveParams : ILogicActionParamsBase { }
    internal interface ILogicUpdatePlaylistParams : ILogicActionParamsBase { }
    /// <summary>
    /// Separate empty interfaces still make separate types. ILogicUpdatePlaylistVarIDCheck and
    /// ILogicUpdatePlaylistCheck are therefore different closed bases, even though neither params
    /// adds a member.
    /// </summary>
    internal interface ILogicUpdatePlaylistVarIDParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateTagParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateTrainTCParams : ILogicActionParamsBase { }
    internal interface ILogicUpdateVirtualElemParams : ILogicActionParamsBase { }
    /// <summary>
    /// Each execute names, as its second type argument, the check interface of the same action,
    /// over the same params as that check. AddGroup's pair shows the form that every pair below
    /// repeats.
    /// </summary>
    internal interface ILogicAddGroupCheck : ILogicActionCheckBase<ILogicAddGroupParams, IEmpty> { }
    internal interface ILogicAddGroupExecute : ILogicActionExecuteBase<ILogicAddGroupParams, ILogicAddGroupCheck, IEmpty> { }
    internal interface ILogicAddLoopCheck : ILogicActionCheckBase<ILogicAddLoopParams, IEmpty> { }
    internal interface ILogicAddLoopExecute : ILogicActionExecuteBase<ILogicAddLoopParams, ILogicAddLoopCheck, IEmpty> { }
    internal interface ILogicArchivePlaylistCheck : ILogicActionCheckBase<ILogicArchivePlaylistParams, IEmpty> { }
    internal interface ILogicArchivePlaylistExecute : ILogicActionExecuteBase<ILogicArchivePlaylistParams, ILogicArchivePlaylistCheck, IEmpty> { }
    /// <summary>
    /// CreateOfflineCopy has a check face only; no execute type is declared for it. CreatePlaylist
    /// on the next line is the same.
    /// </summary>
    internal interface ILogicCreateOfflineCopyCheck : ILogicActionCheckBase<ILogicCreateOfflineCopyParams, IEmpty> { }
    internal interface ILogicCreatePlaylistCheck : ILogicActionCheckBase<ILogicCreatePlaylistParams, IEmpty> { }
    internal interface ILogicDeleteElemCheck : ILogicActionCheckBase<ILogicDeleteElemParams, IEmpty> { }
    internal interface ILogicDeleteElemExecute : ILogicActionExecuteBase<ILogicDeleteElemParams, ILogicDeleteElemCheck, IEmpty> { }
    internal interface ILogicDeletePlaylistAndClipsCheck : ILogicActionCheckBase<ILogicDeletePlaylistAndClipsParams, IEmpty> { }
    internal interface ILogicDeletePlaylistAndClipsExecute : ILogicActionExecuteBase<ILogicDeletePlaylistAndClipsParams, ILogicDeletePlaylistAndClipsCheck, IEmpty> { }
    internal interface ILogicDeletePlaylistCheck : ILogicActionCheckBase<ILogicDeletePlaylistParams, IEmpty> { }
    internal interface ILogicDeletePlaylistExecute : ILogicActionExecuteBase<ILogicDeletePlaylistParams, ILogicDeletePlaylistCheck, IEmpty> { }
    internal interface ILogicEditGroupCheck : ILogicActionCheckBase<ILogicEditGroupParams, IEmpty> { }
    internal interface ILogicEditGroupExecute : ILogicActionExecuteBase<ILogicEditGroupParams, ILogicEditGroupCheck, IEmpty> { }
    internal interface ILogicEditLoopCheck : ILogicActionCheckBase<ILogicEditLoopParams, IEmpty> { }
    internal interface ILogicEditLoopExecute : ILogicActionExecuteBase<ILogicEditLoopParams, ILogicEditLoopCheck, IEmpty> { }
    internal interface ILogicExportCSVCheck : ILogicActionCheckBase<ILogicExportCSVParams, IEmpty> { }
    internal interface ILogicExportCSVExecute : ILogicActionExecuteBase<ILogicExportCSVParams, ILogicExportCSVCheck, IEmpty> { }
    /// <summary>
    /// The EdlNode exports, V1 and V2, have only a check face, while ExportV1 and ExportV2 below
    /// have both. Each version has its own params, so the two never share a closed base.
    /// </summary>
    internal interface ILogicExportPlaylistToEdlNodeV1Check : ILogicActionCheckBase<ILogicExportPlaylistToEdlNodeV1Params, IEmpty> { }
    internal interface ILogicExportPlaylistToEdlNodeV2Check : ILogicActionCheckBase<ILogicExportPlaylistToEdlNodeV2Params, IEmpty> { }
    internal interface ILogicExportV1Check : ILogicActionCheckBase<ILogicExportV1Params, IEmpty> { }
    internal interface ILogicExportV1Execute : ILogicActionExecuteBase<ILogicExportV1Params, ILogicExportV1Check, IEmpty> { }
    internal interface ILogicExportV2Check : ILogicActionCheckBase<ILogicExportV2Params, IEmpty> { }
    internal interface ILogicExportV2Execute : ILogicActionExecuteBase<ILogicExportV2Params, ILogicExportV2Check, IEmpty> { }
    /// <summary>
    /// FillKeyPlaylist is check-only, while FlattenToXT next to it has the full check and execute
    /// pair.
    /// </summary>
    internal interface ILogicFillKeyPlaylistCheck : ILogicActionCheckBase<ILogicFillKeyPlaylistParams, IEmpty> { }
    internal interface ILogicFlattenToXTCheck : ILogicActionCheckBase<ILogicFlattenToXTParams, IEmpty> { }
    internal interface ILogicFlattenToXTExecute : ILogicActionExecuteBase<ILogicFlattenToXTParams, ILogicFlattenToXTCheck, IEmpty> { }
    /// <summary>
    /// GangPlaylist and both import versions stop at a check face as well.
    /// </summary>
    internal interface ILogicGangPlaylistCheck : ILogicActionCheckBase<ILogicGangPlaylistParams, IEmpty> { }
    internal interface ILogicImportV1Check : ILogicActionCheckBase<ILogicImportV1Params, IEmpty> { }
    internal interface ILogicImportV2Check : ILogicActionCheckBase<ILogicImportV2Params, IEmpty> { }
    /// <summary>
    /// InsertAssetItem has only a check. The variant that starts from a make-clip has both faces,
    /// over its own params type.
    /// </summary>
    internal interface ILogicInsertAssetItemCheck : ILogicActionCheckBase<ILogicInsertAssetItemParams, IEmpty> { }
    internal interface ILogicInsertAssetItemFromMakeClipCheck : ILogicActionCheckBase<ILogicInsertAssetItemFromMakeClipParams, IEmpty> { }
    internal interface ILogicInsertAssetItemFromMakeClipExecute : ILogicActionExecuteBase<ILogicInsertAssetItemFromMakeClipParams, ILogicInsertAssetItemFromMakeClipCheck, IEmpty> { }
    /// <summary>
    /// InsertBin is check-only.
    /// </summary>
    internal interface ILogicInsertBinCheck : ILogicActionCheckBase<ILogicInsertBinParams, IEmpty> { }
    internal interface ILogicInsertBlackClipCheck : ILogicActionCheckBase<ILogicInsertBlackClipParams, IEmpty> { }
    internal interface ILogicInsertBlackClipExecute : ILogicActionExecuteBase<ILogicInsertBlackClipParams, ILogicInsertBlackClipCheck, IEmpty> { }
    internal interface ILogicInsertCommentCheck : ILogicActionCheckBase<ILogicInsertCommentParams, IEmpty> { }
    internal interface ILogicInsertCommentExecute : ILogicActionExecuteBase<ILogicInsertCommentParams, ILogicInsertCommentCheck, IEmpty> { }
    internal interface ILogicInsertElemCheck : ILogicActionCheckBase<ILogicInsertElemParams, IEmpty> { }
    internal interface ILogicInsertElemExecute : ILogicActionExecuteBase<ILogicInsertElemParams, ILogicInsertElemCheck, IEmpty> { }
    internal interface ILogicInsertElemWithSpecificValueCheck : ILogicActionCheckBase<ILogicInsertElemWithSpecificValueParams, IEmpty> { }
    internal interface ILogicInsertElemWithSpecificValueExecute : ILogicActionExecuteBase<ILogicInsertElemWithSpecificValueParams, ILogicInsertElemWithSpecificValueCheck, IEmpty> { }
    internal interface ILogicInsertFreezeCheck : ILogicActionCheckBase<ILogicInsertFreezeParams, IEmpty> { }
    internal interface ILogicInsertFreezeExecute : ILogicActionExecuteBase<ILogicInsertFreezeParams, ILogicInsertFreezeCheck, IEmpty> { }
    /// <summary>
    /// InsertLive is check-only, like UpdateLive further down.
    /// </summary>
    internal interface ILogicInsertLiveCheck : ILogicActionCheckBase<ILogicInsertLiveParams, IEmpty> { }
    /// <summary>
    /// InsertPlaylist's check is declared here and its execute after the ElemList pair. Declaration
    /// order has no effect on the types.
    /// </summary>
    internal interface ILogicInsertPlaylistCheck : ILogicActionCheckBase<ILogicInsertPlaylistParams, IEmpty> { }
    internal interface ILogicInsertPlaylistElemListCheck : ILogicActionCheckBase<ILogicInsertPlaylistElemListParams, IEmpty> { }
    internal interface ILogicInsertPlaylistElemListExecute : ILogicActionExecuteBase<ILogicInsertPlaylistElemListParams, ILogicInsertPlaylistElemListCheck, IEmpty> { }
    internal interface ILogicInsertPlaylistExecute : ILogicActionExecuteBase<ILogicInsertPlaylistParams, ILogicInsertPlaylistCheck, IEmpty> { }
    internal interface ILogicInsertTagCheck : ILogicActionCheckBase<ILogicInsertTagParams, IEmpty> { }
    internal interface ILogicInsertTagExecute : ILogicActionExecuteBase<ILogicInsertTagParams, ILogicInsertTagCheck, IEmpty> { }
    internal interface ILogicInsertVirtualElemCheck : ILogicActionCheckBase<ILogicInsertVirtualElemParams, IEmpty> { }
    internal interface ILogicInsertVirtualElemExecute : ILogicActionExecuteBase<ILogicInsertVirtualElemParams, ILogicInsertVirtualElemCheck, IEmpty> { }
    /// <summary>
    /// LoadPLaylistBasedOnID has only a check face.
    /// </summary>
    internal interface ILogicLoadPLaylistBasedOnIDCheck : ILogicActionCheckBase<ILogicLoadPLaylistBasedOnIDParams, IEmpty> { }
    internal interface ILogicMakeClipsOnlineCheck : ILogicActionCheckBase<ILogicMakeClipsOnlineParams, IEmpty> { }
    internal interface ILogicMakeClipsOnlineExecute : ILogicActionExecuteBase<ILogicMakeClipsOnlineParams, ILogicMakeClipsOnlineCheck, IEmpty> { }
    internal interface ILogicMakeOnlineCheck : ILogicActionCheckBase<ILogicMakeOnlineParams, IEmpty> { }
    internal interface ILogicMakeOnlineExecute : ILogicActionExecuteBase<ILogicMakeOnlineParams, ILogicMakeOnlineCheck, IEmpty> { }
    internal interface ILogicModifyAudioLevelCheck : ILogicActionCheckBase<ILogicModifyAudioLevelParams, IEmpty> { }
    internal interface ILogicModifyAudioLevelExecute : ILogicActionExecuteBase<ILogicModifyAudioLevelParams, ILogicModifyAudioLevelCheck, IEmpty> { }
    internal interface ILogicMoveElemCheck : ILogicActionCheckBase<ILogicMoveElemParams, IEmpty> { }
    internal interface ILogicMoveElemExecute : ILogicActionExecuteBase<ILogicMoveElemParams, ILogicMoveElemCheck, IEmpty> { }
    /// <summary>
    /// From Redo on, the params come from the run declared above. Most of these actions have both
    /// faces; the keyword and live updates are the exceptions.
    /// </summary>
    internal interface ILogicRedoCheck : ILogicActionCheckBase<ILogicRedoParams, IEmpty> { }
    internal interface ILogicRedoExecute : ILogicActionExecuteBase<ILogicRedoParams, ILogicRedoCheck, IEmpty> { }
    internal interface ILogicRemoveAuxClipCheck : ILogicActionCheckBase<ILogicRemoveAuxClipParams, IEmpty> { }
    internal interface ILogicRemoveAuxClipExecute : ILogicActionExecuteBase<ILogicRemoveAuxClipParams, ILogicRemoveAuxClipCheck, IEmpty> { }
    internal interface ILogicRemoveFreezeCheck : ILogicActionCheckBase<ILogicRemoveFreezeParams, IEmpty> { }
    internal interface ILogicRemoveFreezeExecute : ILogicActionExecuteBase<ILogicRemoveFreezeParams, ILogicRemoveFreezeCheck, IEmpty> { }
    internal interface ILogicRemoveTagCheck : ILogicActionCheckBase<ILogicRemoveTagParams, IEmpty> { }
    internal interface ILogicRemoveTagExecute : ILogicActionExecuteBase<ILogicRemoveTagParams, ILogicRemoveTagCheck, IEmpty> { }
    internal interface ILogicReplaceByLinkedClipCheck : ILogicActionCheckBase<ILogicReplaceByLinkedClipParams, IEmpty> { }
    internal interface ILogicReplaceByLinkedClipExecute : ILogicActionExecuteBase<ILogicReplaceByLinkedClipParams, ILogicReplaceByLinkedClipCheck, IEmpty> { }
    internal interface ILogicResetTransitionCheck : ILogicActionCheckBase<ILogicResetTransitionParams, IEmpty> { }
    internal interface ILogicResetTransitionExecute : ILogicActionExecuteBase<ILogicResetTransitionParams, ILogicResetTransitionCheck, IEmpty> { }
    internal interface ILogicRestoreElemsCheck : ILogicActionCheckBase<ILogicRestoreElemsParams, IEmpty> { }
    internal interface ILogicRestoreElemsExecute : ILogicActionExecuteBase<ILogicRestoreElemsParams, ILogicRestoreElemsCheck, IEmpty> { }
    internal interface ILogicRestripElemCheck : ILogicActionCheckBase<ILogicRestripElemParams, IEmpty> { }
    internal interface ILogicRestripElemExecute : ILogicActionExecuteBase<ILogicRestripElemParams, ILogicRestripElemCheck, IEmpty> { }
    internal interface ILogicSetAsDefaultPlaylistCheck : ILogicActionCheckBase<ILogicSetAsDefaultPlaylistParams, IEmpty> { }
    internal interface ILogicSetAsDefaultPlaylistExecute : ILogicActionExecuteBase<ILogicSetAsDefaultPlaylistParams, ILogicSetAsDefaultPlaylistCheck, IEmpty> { }
    internal interface ILogicSetAudioVideoEffectCheck : ILogicActionCheckBase<ILogicSetAudioVideoEffectParams, IEmpty> { }
    internal interface ILogicSetAudioVideoEffectExecute : ILogicActionExecuteBase<ILogicSetAudioVideoEffectParams, ILogicSetAudioVideoEffectCheck, IEmpty> { }
    internal interface ILogicSetAuxClipCheck : ILogicActionCheckBase<ILogicSetAuxClipParams, IEmpty> { }
    internal interface ILogicSetAuxClipExecute : ILogicActionExecuteBase<ILogicSetAuxClipParams, ILogicSetAuxClipCheck, IEmpty> { }
    internal interface ILogicSetContiniousTrackCheck : ILogicActionCheckBase<ILogicSetContiniousTrackParams, IEmpty> { }
    internal interface ILogicSetContiniousTrackExecute : ILogicActionExecuteBase<ILogicSetContiniousTrackParams, ILogicSetContiniousTrackCheck, IEmpty> { }
    internal interface ILogicSetNbOutputAudioCheck : ILogicActionCheckBase<ILogicSetNbOutputAudioParams, IEmpty> { }
    internal interface ILogicSetNbOutputAudioExecute : ILogicActionExecuteBase<ILogicSetNbOutputAudioParams, ILogicSetNbOutputAudioCheck, IEmpty> { }
    internal interface ILogicSetSpeedCheck : ILogicActionCheckBase<ILogicSetSpeedParams, IEmpty> { }
    internal interface ILogicSetSpeedExecute : ILogicActionExecuteBase<ILogicSetSpeedParams, ILogicSetSpeedCheck, IEmpty> { }
    internal interface ILogicSetStartModeCheck : ILogicActionCheckBase<ILogicSetStartModeParams, IEmpty> { }
    internal interface ILogicSetStartModeExecute : ILogicActionExecuteBase<ILogicSetStartModeParams, ILogicSetStartModeCheck, IEmpty> { }
    internal interface ILogicSplitCheck : ILogicActionCheckBase<ILogicSplitParams, IEmpty> { }
    internal interface ILogicSplitExecute : ILogicActionExecuteBase<ILogicSplitParams, ILogicSplitCheck, IEmpty> { }
    internal interface ILogicUnGroupCheck : ILogicActionCheckBase<ILogicUnGroupParams, IEmpty> { }
    internal interface ILogicUnGroupExecute : ILogicActionExecuteBase<ILogicUnGroupParams, ILogicUnGroupCheck, IEmpty> { }
    internal interface ILogicUndoCheck : ILogicActionCheckBase<ILogicUndoParams, IEmpty> { }
    internal interface ILogicUndoExecute : ILogicActionExecuteBase<ILogicUndoParams, ILogicUndoCheck, IEmpty> { }
    internal interface ILogicUnlinkPlaylistCheck : ILogicActionCheckBase<ILogicUnlinkPlaylistParams, IEmpty> { }
    internal interface ILogicUnlinkPlaylistExecute : ILogicActionExecuteBase<ILogicUnlinkPlaylistParams, ILogicUnlinkPlaylistCheck, IEmpty> { }
    internal interface ILogicUnloopCheck : ILogicActionCheckBase<ILogicUnloopParams, IEmpty> { }
    internal interface ILogicUnloopExecute : ILogicActionExecuteBase<ILogicUnloopParams, ILogicUnloopCheck, IEmpty> { }
    internal interface ILogicUpdateBlackCLipCheck : ILogicActionCheckBase<ILogicUpdateBlackCLipParams, IEmpty> { }
    internal interface ILogicUpdateBlackCLipExecute : ILogicActionExecuteBase<ILogicUpdateBlackCLipParams, ILogicUpdateBlackCLipCheck, IEmpty> { }
    internal interface ILogicUpdateCommentCheck : ILogicActionCheckBase<ILogicUpdateCommentParams, IEmpty> { }
    internal interface ILogicUpdateCommentExecute : ILogicActionExecuteBase<ILogicUpdateCommentParams, ILogicUpdateCommentCheck, IEmpty> { }
    internal interface ILogicUpdateElemCheck : ILogicActionCheckBase<ILogicUpdateElemParams, IEmpty> { }
    internal interface ILogicUpdateElemExecute : ILogicActionExecuteBase<ILogicUpdateElemParams, ILogicUpdateElemCheck, IEmpty> { }
    /// <summary>
    /// UpdateKeyword and UpdateKeywords are separate actions with separate params, each with only a
    /// check face.
    /// </summary>
    internal interface ILogicUpdateKeywordCheck : ILogicActionCheckBase<ILogicUpdateKeywordParams, IEmpty> { }
    internal interface ILogicUpdateKeywordsCheck : ILogicActionCheckBase<ILogicUpdateKeywordsParams, IEmpty> { }
    /// <summary>
    /// UpdateLive has only a check face.
    /// </summary>
    internal interface ILogicUpdateLiveCheck : ILogicActionCheckBase<ILogicUpdateLiveParams, IEmpty> { }
    /// <summary>
    /// UpdatePlaylist and UpdatePlaylistVarID each pair their own check with their own execute.
    /// </summary>
    internal interface ILogicUpdatePlaylistCheck : ILogicActionCheckBase<ILogicUpdatePlaylistParams, IEmpty> { }
    internal interface ILogicUpdatePlaylistExecute : ILogicActionExecuteBase<ILogicUpdatePlaylistParams, ILogicUpdatePlaylistCheck, IEmpty> { }
    internal interface ILogicUpdatePlaylistVarIDCheck : ILogicActionCheckBase<ILogicUpdatePlaylistVarIDParams, IEmpty> { }
    internal interface ILogicUpdatePlaylistVarIDExecute : ILogicActionExecuteBase<ILogicUpdatePlaylistVarIDParams, ILogicUpdatePlaylistVarIDCheck, IEmpty> { }
    internal interface ILogicUpdateTagCheck : ILogicActionCheckBase<ILogicUpdateTagParams, IEmpty> { }
    internal interface ILogicUpdateTagExecute : ILogicActionExecuteBase<ILogicUpdateTagParams, ILogicUpdateTagCheck, IEmpty> { }
    internal interface ILogicUpdateTrainTCCheck : ILogicActionCheckBase<ILogicUpdateTrainTCParams, IEmpty> { }
    internal interface ILogicUpdateTrainTCExecute : ILogicActionExecuteBase<ILogicUpdateTrainTCParams, ILogicUpdateTrainTCCheck, IEmpty> { }
    internal interface ILogicUpdateVirtualElemCheck : ILogicActionCheckBase<ILogicUpdateVirtualElemParams, IEmpty> { }
    /// <summary>
    /// UpdateVirtualElem mirrors InsertVirtualElem: both have a check and an execute face over
    /// their own params.
    /// </summary>
    internal interface ILogicUpdateVirtualElemExecute : ILogicActionExecuteBase<ILogicUpdateVirtualElemParams, ILogicUpdateVirtualElemCheck, IEmpty> { }
}
