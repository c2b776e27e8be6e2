/*
 * Declares the typed contracts for a set of player actions as interfaces with no members. Each
 * action gets a params interface on ILogicActionParamsBase and a check interface that closes
 * ILogicActionCheckBase over those params. Most also get an execute interface that closes
 * ILogicActionExecuteBase over the same params plus the check of the same action, so params, check
 * and execute form one chain fixed at compile time. Every check and every execute closes its last
 * type argument with IEmpty. Eight actions have a check and no execute, and all behaviour comes
 * from the generic bases and the classes that implement these names.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicChangeLoopModeParams : ILogicActionParamsBase { }
    /// <summary>
    /// Each params interface adds no member; its only role is to be a distinct type argument. A
    /// generic interface closed over different arguments is a different type, so
    /// ILogicActionCheckBase&lt;ILogicChannelSynchronizedParams, IEmpty&gt; and
    /// ILogicActionCheckBase&lt;ILogicChangeLoopModeParams, IEmpty&gt; are unrelated, and an
    /// implementation of one is not accepted where the other is expected. Merging two of these
    /// params interfaces into one would make their two actions share a single base type.
    /// </summary>
    internal interface ILogicChannelSynchronizedParams : ILogicActionParamsBase { }
    internal interface ILogicClearInFromShuttleProParams : ILogicActionParamsBase { }
    /// <summary>
    /// ILogicClearInParams and ILogicClearInFromShuttleProParams are separate types even though
    /// both are empty. That is what lets ILogicClearInCheck and ILogicClearInFromShuttleProCheck
    /// close the check base over different arguments and stay distinguishable through it.
    /// </summary>
    internal interface ILogicClearInParams : ILogicActionParamsBase { }
    internal interface ILogicClearInTimelineParams : ILogicActionParamsBase { }
    /// <summary>
    /// This params type is taken only by ILogicClearNextAutochainCheck, and no execute interface in
    /// this block uses it, so this action has a check stage only.
    /// </summary>
    internal interface ILogicClearNextAutochainParams : ILogicActionParamsBase { }
    internal interface ILogicClearOutFromShuttleProParams : ILogicActionParamsBase { }
    internal interface ILogicClearOutParams : ILogicActionParamsBase { }
    internal interface ILogicClearOutTimelineParams : ILogicActionParamsBase { }
    /// <summary>
    /// Adding a member to a params interface here obliges every class implementing it to supply
    /// that member. Kept empty, a params interface asks of implementers only what
    /// ILogicActionParamsBase asks.
    /// </summary>
    internal interface ILogicDoPhotoParams : ILogicActionParamsBase { }
    internal interface ILogicFastForwardParams : ILogicActionParamsBase { }
    /// <summary>
    /// FastForward and FastRewind have separate params, so their checks and executes are distinct
    /// types. A reference typed as ILogicFastForwardExecute cannot hold the rewind one without a
    /// cast, and that cast fails at run time unless the object implements both.
    /// </summary>
    internal interface ILogicFastRewindParams : ILogicActionParamsBase { }
    internal interface ILogicGenerateThumbnailParams : ILogicActionParamsBase { }
    internal interface ILogicGetSoftwarePlayerDisplayParams : ILogicActionParamsBase { }
    /// <summary>
    /// Each of the FromShuttlePro params (ClearIn, ClearOut, GotoIn, GotoOut, SetIn, SetOut) is
    /// used by exactly one check and one execute below, paired by name. Renaming one of these
    /// params interfaces means changing both of its uses.
    /// </summary>
    internal interface ILogicGotoInFromShuttleProParams : ILogicActionParamsBase { }
    internal interface ILogicGotoNextPlaylistParams : ILogicActionParamsBase { }
    internal interface ILogicGotoOutFromShuttleProParams : ILogicActionParamsBase { }
    internal interface ILogicLiveOnNextTrainParams : ILogicActionParamsBase { }
    internal interface ILogicLiveOnPreviousTrainParams : ILogicActionParamsBase { }
    internal interface ILogicLoadNextGangedClipParams : ILogicActionParamsBase { }
    internal interface ILogicLoadPreviousGangedClipParams : ILogicActionParamsBase { }
    internal interface ILogicLockPanelParams : ILogicActionParamsBase { }
    /// <summary>
    /// ILogicLockUserIDParams feeds only a check, like the ClearNextAutochain and ToggleGangUngang
    /// params. ILogicLockPanelParams just above has both a check and an execute.
    /// </summary>
    internal interface ILogicLockUserIDParams : ILogicActionParamsBase { }
    internal interface ILogicLoopElemPlaylistOnAirParams : ILogicActionParamsBase { }
    /// <summary>
    /// ILogicPauseParams serves Pause alone. The PauseOnOtherClip check and execute are closed over
    /// their own params type, so the two pause actions never share a base.
    /// </summary>
    internal interface ILogicPauseParams : ILogicActionParamsBase { }
    internal interface ILogicPlayBetweenMarksParams : ILogicActionParamsBase { }
    internal interface ILogicPlayVarParams : ILogicActionParamsBase { }
    internal interface ILogicPreviewTransitionParams : ILogicActionParamsBase { }
    internal interface ILogicRecuePlaylistParams : ILogicActionParamsBase { }
    internal interface ILogicRemoveLoopModeParams : ILogicActionParamsBase { }
    internal interface ILogicResetBlackScreenParams : ILogicActionParamsBase { }
    /// <summary>
    /// ResetInOutToOriginalValue and ResetInOut are two actions, each with its own params, check
    /// and execute. Neither interface inherits from the other, so an object of one kind is not an
    /// object of the other.
    /// </summary>
    internal interface ILogicResetInOutToOriginalValueParams : ILogicActionParamsBase { }
    internal interface ILogicReturnParams : ILogicActionParamsBase { }
    /// <summary>
    /// Every interface here is internal, and C# rejects a public type that inherits from an
    /// internal interface or a public member whose signature uses one. These contracts can
    /// therefore appear only in members and types of internal or narrower accessibility.
    /// </summary>
    internal interface ILogicSaveNewClipParams : ILogicActionParamsBase { }
    internal interface ILogicSetInFromShuttleProParams : ILogicActionParamsBase { }
    internal interface ILogicSetOSDModeParams : ILogicActionParamsBase { }
    internal interface ILogicSetOutFromShuttleProParams : ILogicActionParamsBase { }
    internal interface ILogicShowHideVideoDisplayParams : ILogicActionParamsBase { }
    internal interface ILogicSnapToLiveParams : ILogicActionParamsBase { }
    /// <summary>
    /// StopJogLoop has its own params and its own check and execute. It shares no type with Pause
    /// or StopPlay, which are separate actions.
    /// </summary>
    internal interface ILogicStopJogLoopParams : ILogicActionParamsBase { }
    internal interface ILogicSwitch2ndControlParams : ILogicActionParamsBase { }
    internal interface ILogicSyncChannelParams : ILogicActionParamsBase { }
    internal interface ILogicSynchronizeGangChannelParams : ILogicActionParamsBase { }
    /// <summary>
    /// Worked trace for Take: ILogicTakeParams is its params type. ILogicTakeCheck closes
    /// ILogicActionCheckBase&lt;ILogicTakeParams, IEmpty&gt;, and ILogicTakeExecute closes
    /// ILogicActionExecuteBase&lt;ILogicTakeParams, ILogicTakeCheck, IEmpty&gt;. An object
    /// implementing ILogicTakeExecute is therefore also of that constructed base type, and both
    /// interfaces carry the same params type.
    /// </summary>
    internal interface ILogicTakeParams : ILogicActionParamsBase { }
    internal interface ILogicToggleGangUngangParams : ILogicActionParamsBase { }
    /// <summary>
    /// The order of declarations means nothing to the compiler. An interface may name one declared
    /// later, so the params block could sit before or after the check and execute block without any
    /// effect.
    /// </summary>
    internal interface ILogicUnloadPlaylistOnSWPParams : ILogicActionParamsBase { }
    /// <summary>
    /// From here each action has a check, followed in most cases by its execute. IEmpty is the
    /// second argument of every check and the third of every execute in this list, so changing it
    /// for one action would give that action base types that no other action shares.
    /// </summary>
    internal interface ILogicAppendClipToPlaylistCheck : ILogicActionCheckBase<ILogicAppendClipToPlaylistParams, IEmpty> { }
    /// <summary>
    /// Interfaces match by name, not by shape. A class implementing only
    /// ILogicActionExecuteBase&lt;ILogicAppendClipToPlaylistParams,
    /// ILogicAppendClipToPlaylistCheck, IEmpty&gt; is not an ILogicAppendClipToPlaylistExecute, so
    /// an implementer must list this named interface itself to be accepted where it is required.
    /// </summary>
    internal interface ILogicAppendClipToPlaylistExecute : ILogicActionExecuteBase<ILogicAppendClipToPlaylistParams, ILogicAppendClipToPlaylistCheck, IEmpty> { }
    internal interface ILogicAppendLiveToPlaylistCheck : ILogicActionCheckBase<ILogicAppendLiveToPlaylistParams, IEmpty> { }
    internal interface ILogicAppendLiveToPlaylistExecute : ILogicActionExecuteBase<ILogicAppendLiveToPlaylistParams, ILogicAppendLiveToPlaylistCheck, IEmpty> { }
    /// <summary>
    /// CanILoadThePlayList and CanILoadTheTimeLine both stop at the check, and no execute interface
    /// is declared for either.
    /// </summary>
    internal interface ILogicCanILoadThePlayListCheck : ILogicActionCheckBase<ILogicCanILoadThePlayListParams, IEmpty> { }
    internal interface ILogicCanILoadTheTimeLineCheck : ILogicActionCheckBase<ILogicCanILoadTheTimeLineParams, IEmpty> { }
    internal interface ILogicChangeDisplayTCTypeCheck : ILogicActionCheckBase<ILogicChangeDisplayTCTypeParams, IEmpty> { }
    /// <summary>
    /// An execute repeats the params type of the check it names. For ChangeDisplayTCType both take
    /// ILogicChangeDisplayTCTypeParams, so the first argument of the execute and the check in its
    /// second argument agree on one params type.
    /// </summary>
    internal interface ILogicChangeDisplayTCTypeExecute : ILogicActionExecuteBase<ILogicChangeDisplayTCTypeParams, ILogicChangeDisplayTCTypeCheck, IEmpty> { }
    internal interface ILogicChangeLoopModeCheck : ILogicActionCheckBase<ILogicChangeLoopModeParams, IEmpty> { }
    internal interface ILogicChangeLoopModeExecute : ILogicActionExecuteBase<ILogicChangeLoopModeParams, ILogicChangeLoopModeCheck, IEmpty> { }
    /// <summary>
    /// ChangeOnAirSpeed has a check with no execute paired to it. An execute added for it would
    /// need ILogicChangeOnAirSpeedCheck as its second argument to match the chain every other
    /// execute follows.
    /// </summary>
    internal interface ILogicChangeOnAirSpeedCheck : ILogicActionCheckBase<ILogicChangeOnAirSpeedParams, IEmpty> { }
    internal interface ILogicChannelSynchronizedCheck : ILogicActionCheckBase<ILogicChannelSynchronizedParams, IEmpty> { }
    internal interface ILogicChannelSynchronizedExecute : ILogicActionExecuteBase<ILogicChannelSynchronizedParams, ILogicChannelSynchronizedCheck, IEmpty> { }
    internal interface ILogicClearInCheck : ILogicActionCheckBase<ILogicClearInParams, IEmpty> { }
    internal interface ILogicClearInExecute : ILogicActionExecuteBase<ILogicClearInParams, ILogicClearInCheck, IEmpty> { }
    internal interface ILogicClearInFromShuttleProCheck : ILogicActionCheckBase<ILogicClearInFromShuttleProParams, IEmpty> { }
    internal interface ILogicClearInFromShuttleProExecute : ILogicActionExecuteBase<ILogicClearInFromShuttleProParams, ILogicClearInFromShuttleProCheck, IEmpty> { }
    internal interface ILogicClearInTimelineCheck : ILogicActionCheckBase<ILogicClearInTimelineParams, IEmpty> { }
    internal interface ILogicClearInTimelineExecute : ILogicActionExecuteBase<ILogicClearInTimelineParams, ILogicClearInTimelineCheck, IEmpty> { }
    /// <summary>
    /// ClearNextAutochain is check-only, closed over the params declared at the top of this block.
    /// The SetCurrentAutochain and SetNextAutochain actions further down have full pairs.
    /// </summary>
    internal interface ILogicClearNextAutochainCheck : ILogicActionCheckBase<ILogicClearNextAutochainParams, IEmpty> { }
    internal interface ILogicClearOutCheck : ILogicActionCheckBase<ILogicClearOutParams, IEmpty> { }
    internal interface ILogicClearOutExecute : ILogicActionExecuteBase<ILogicClearOutParams, ILogicClearOutCheck, IEmpty> { }
    internal interface ILogicClearOutFromShuttleProCheck : ILogicActionCheckBase<ILogicClearOutFromShuttleProParams, IEmpty> { }
    internal interface ILogicClearOutFromShuttleProExecute : ILogicActionExecuteBase<ILogicClearOutFromShuttleProParams, ILogicClearOutFromShuttleProCheck, IEmpty> { }
    internal interface ILogicClearOutTimelineCheck : ILogicActionCheckBase<ILogicClearOutTimelineParams, IEmpty> { }
    /// <summary>
    /// The timeline variants of ClearIn and ClearOut are actions separate from both the plain and
    /// the shuttle ones. That gives three params types, and so three unrelated check bases, on each
    /// side.
    /// </summary>
    internal interface ILogicClearOutTimelineExecute : ILogicActionExecuteBase<ILogicClearOutTimelineParams, ILogicClearOutTimelineCheck, IEmpty> { }
    internal interface ILogicCueInCheck : ILogicActionCheckBase<ILogicCueInParams, IEmpty> { }
    internal interface ILogicCueInExecute : ILogicActionExecuteBase<ILogicCueInParams, ILogicCueInCheck, IEmpty> { }
    internal interface ILogicCueOutCheck : ILogicActionCheckBase<ILogicCueOutParams, IEmpty> { }
    internal interface ILogicCueOutExecute : ILogicActionExecuteBase<ILogicCueOutParams, ILogicCueOutCheck, IEmpty> { }
    /// <summary>
    /// DeleteFillAndKeyLink takes its params by full name from the LogicClip namespace, which no
    /// using here imports. The full name also pins the type, so no same-named type in scope can be
    /// picked instead. This action has a check only.
    /// </summary>
    internal interface ILogicDeleteFillAndKeyLinkCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicClip.ILogicDeleteFillAndKeyLinkParams, IEmpty> { }
    internal interface ILogicDoChangePlayoutCheck : ILogicActionCheckBase<ILogicDoChangePlayoutParams, IEmpty> { }
    internal interface ILogicDoChangePlayoutExecute : ILogicActionExecuteBase<ILogicDoChangePlayoutParams, ILogicDoChangePlayoutCheck, IEmpty> { }
    internal interface ILogicDoClipChainCheck : ILogicActionCheckBase<ILogicDoClipChainParams, IEmpty> { }
    internal interface ILogicDoClipChainExecute : ILogicActionExecuteBase<ILogicDoClipChainParams, ILogicDoClipChainCheck, IEmpty> { }
    /// <summary>
    /// DoClipLoad and LoadClip further down are different actions with different params, checks and
    /// executes. Neither can stand in for the other.
    /// </summary>
    internal interface ILogicDoClipLoadCheck : ILogicActionCheckBase<ILogicDoClipLoadParams, IEmpty> { }
    internal interface ILogicDoClipLoadExecute : ILogicActionExecuteBase<ILogicDoClipLoadParams, ILogicDoClipLoadCheck, IEmpty> { }
    internal interface ILogicDoJumpCheck : ILogicActionCheckBase<ILogicDoJumpParams, IEmpty> { }
    internal interface ILogicDoJumpExecute : ILogicActionExecuteBase<ILogicDoJumpParams, ILogicDoJumpCheck, IEmpty> { }
    internal interface ILogicDoLoadElemPlaylistCheck : ILogicActionCheckBase<ILogicDoLoadElemPlaylistParams, IEmpty> { }
    internal interface ILogicDoLoadElemPlaylistExecute : ILogicActionExecuteBase<ILogicDoLoadElemPlaylistParams, ILogicDoLoadElemPlaylistCheck, IEmpty> { }
    internal interface ILogicDoPhotoCheck : ILogicActionCheckBase<ILogicDoPhotoParams, IEmpty> { }
    internal interface ILogicDoPhotoExecute : ILogicActionExecuteBase<ILogicDoPhotoParams, ILogicDoPhotoCheck, IEmpty> { }
    internal interface ILogicDoStepCheck : ILogicActionCheckBase<ILogicDoStepParams, IEmpty> { }
    internal interface ILogicDoStepExecute : ILogicActionExecuteBase<ILogicDoStepParams, ILogicDoStepCheck, IEmpty> { }
    /// <summary>
    /// DoStep and DoStepInSeconds each have their own params. A class written for one does not
    /// implement the other, even if both do similar work.
    /// </summary>
    internal interface ILogicDoStepInSecondsCheck : ILogicActionCheckBase<ILogicDoStepInSecondsParams, IEmpty> { }
    internal interface ILogicDoStepInSecondsExecute : ILogicActionExecuteBase<ILogicDoStepInSecondsParams, ILogicDoStepInSecondsCheck, IEmpty> { }
    internal interface ILogicFastForwardCheck : ILogicActionCheckBase<ILogicFastForwardParams, IEmpty> { }
    internal interface ILogicFastForwardExecute : ILogicActionExecuteBase<ILogicFastForwardParams, ILogicFastForwardCheck, IEmpty> { }
    internal interface ILogicFastRewindCheck : ILogicActionCheckBase<ILogicFastRewindParams, IEmpty> { }
    internal interface ILogicFastRewindExecute : ILogicActionExecuteBase<ILogicFastRewindParams, ILogicFastRewindCheck, IEmpty> { }
    internal interface ILogicFetchToTcCheck : ILogicActionCheckBase<ILogicFetchToTcParams, IEmpty> { }
    internal interface ILogicFetchToTcExecute : ILogicActionExecuteBase<ILogicFetchToTcParams, ILogicFetchToTcCheck, IEmpty> { }
    internal interface ILogicGangAllUnGangCheck : ILogicActionCheckBase<ILogicGangAllUnGangParams, IEmpty> { }
    internal interface ILogicGangAllUnGangExecute : ILogicActionExecuteBase<ILogicGangAllUnGangParams, ILogicGangAllUnGangCheck, IEmpty> { }
    /// <summary>
    /// GangUnGang has a check only, while GangAllUnGang just above has both a check and an execute.
    /// C# names are case-sensitive, so GangUnGang and ToggleGangUngang further down must keep the
    /// exact case they are declared with.
    /// </summary>
    internal interface ILogicGangUnGangCheck : ILogicActionCheckBase<ILogicGangUnGangParams, IEmpty> { }
    internal interface ILogicGenerateThumbnailCheck : ILogicActionCheckBase<ILogicGenerateThumbnailParams, IEmpty> { }
    internal interface ILogicGenerateThumbnailExecute : ILogicActionExecuteBase<ILogicGenerateThumbnailParams, ILogicGenerateThumbnailCheck, IEmpty> { }
    internal interface ILogicGetSoftwarePlayerDisplayCheck : ILogicActionCheckBase<ILogicGetSoftwarePlayerDisplayParams, IEmpty> { }
    internal interface ILogicGetSoftwarePlayerDisplayExecute : ILogicActionExecuteBase<ILogicGetSoftwarePlayerDisplayParams, ILogicGetSoftwarePlayerDisplayCheck, IEmpty> { }
    internal interface ILogicGotoFieldCheck : ILogicActionCheckBase<ILogicGotoFieldParams, IEmpty> { }
    internal interface ILogicGotoFieldExecute : ILogicActionExecuteBase<ILogicGotoFieldParams, ILogicGotoFieldCheck, IEmpty> { }
    internal interface ILogicGotoInFromShuttleProCheck : ILogicActionCheckBase<ILogicGotoInFromShuttleProParams, IEmpty> { }
    internal interface ILogicGotoInFromShuttleProExecute : ILogicActionExecuteBase<ILogicGotoInFromShuttleProParams, ILogicGotoInFromShuttleProCheck, IEmpty> { }
    internal interface ILogicGotoLinkedClipCheck : ILogicActionCheckBase<ILogicGotoLinkedClipParams, IEmpty> { }
    internal interface ILogicGotoLinkedClipExecute : ILogicActionExecuteBase<ILogicGotoLinkedClipParams, ILogicGotoLinkedClipCheck, IEmpty> { }
    /// <summary>
    /// GotoNextPlaylist and GotoPreviousPlaylist are separate pairs, so a place typed against one
    /// direction cannot be given the other.
    /// </summary>
    internal interface ILogicGotoNextPlaylistCheck : ILogicActionCheckBase<ILogicGotoNextPlaylistParams, IEmpty> { }
    internal interface ILogicGotoNextPlaylistExecute : ILogicActionExecuteBase<ILogicGotoNextPlaylistParams, ILogicGotoNextPlaylistCheck, IEmpty> { }
    internal interface ILogicGotoOutFromShuttleProCheck : ILogicActionCheckBase<ILogicGotoOutFromShuttleProParams, IEmpty> { }
    internal interface ILogicGotoOutFromShuttleProExecute : ILogicActionExecuteBase<ILogicGotoOutFromShuttleProParams, ILogicGotoOutFromShuttleProCheck, IEmpty> { }
    internal interface ILogicGotoPlayListElemCheck : ILogicActionCheckBase<ILogicGotoPlayListElemParams, IEmpty> { }
    internal interface ILogicGotoPlayListElemExecute : ILogicActionExecuteBase<ILogicGotoPlayListElemParams, ILogicGotoPlayListElemCheck, IEmpty> { }
    internal interface ILogicGotoPreviousPlaylistCheck : ILogicActionCheckBase<ILogicGotoPreviousPlaylistParams, IEmpty> { }
    internal interface ILogicGotoPreviousPlaylistExecute : ILogicActionExecuteBase<ILogicGotoPreviousPlaylistParams, ILogicGotoPreviousPlaylistCheck, IEmpty> { }
    internal interface ILogicGotoRemainingTimeCheck : ILogicActionCheckBase<ILogicGotoRemainingTimeParams, IEmpty> { }
    internal interface ILogicGotoRemainingTimeExecute : ILogicActionExecuteBase<ILogicGotoRemainingTimeParams, ILogicGotoRemainingTimeCheck, IEmpty> { }
    /// <summary>
    /// GotoTc and FetchToTc above are separate actions with unrelated params, so a class
    /// implementing one does not implement the other.
    /// </summary>
    internal interface ILogicGotoTcCheck : ILogicActionCheckBase<ILogicGotoTcParams, IEmpty> { }
    internal interface ILogicGotoTcExecute : ILogicActionExecuteBase<ILogicGotoTcParams, ILogicGotoTcCheck, IEmpty> { }
    internal interface ILogicGotoTrainCheck : ILogicActionCheckBase<ILogicGotoTrainParams, IEmpty> { }
    internal interface ILogicGotoTrainExecute : ILogicActionExecuteBase<ILogicGotoTrainParams, ILogicGotoTrainCheck, IEmpty> { }
    internal interface ILogicGrabCheck : ILogicActionCheckBase<ILogicGrabParams, IEmpty> { }
    internal interface ILogicGrabExecute : ILogicActionExecuteBase<ILogicGrabParams, ILogicGrabCheck, IEmpty> { }
    internal interface ILogicInsertClipInPlaylistOnAirCheck : ILogicActionCheckBase<ILogicInsertClipInPlaylistOnAirParams, IEmpty> { }
    internal interface ILogicInsertClipInPlaylistOnAirExecute : ILogicActionExecuteBase<ILogicInsertClipInPlaylistOnAirParams, ILogicInsertClipInPlaylistOnAirCheck, IEmpty> { }
    internal interface ILogicJogBackCheck : ILogicActionCheckBase<ILogicJogBackParams, IEmpty> { }
    internal interface ILogicJogBackExecute : ILogicActionExecuteBase<ILogicJogBackParams, ILogicJogBackCheck, IEmpty> { }
    /// <summary>
    /// The jog actions come as four pairs: back and forward, each with an in-loop variant. Each
    /// pair has its own params, so none is interchangeable with another.
    /// </summary>
    internal interface ILogicJogBackInLoopCheck : ILogicActionCheckBase<ILogicJogBackInLoopParams, IEmpty> { }
    internal interface ILogicJogBackInLoopExecute : ILogicActionExecuteBase<ILogicJogBackInLoopParams, ILogicJogBackInLoopCheck, IEmpty> { }
    internal interface ILogicJogForwardCheck : ILogicActionCheckBase<ILogicJogForwardParams, IEmpty> { }
    internal interface ILogicJogForwardExecute : ILogicActionExecuteBase<ILogicJogForwardParams, ILogicJogForwardCheck, IEmpty> { }
    internal interface ILogicJogForwardInLoopCheck : ILogicActionCheckBase<ILogicJogForwardInLoopParams, IEmpty> { }
    internal interface ILogicJogForwardInLoopExecute : ILogicActionExecuteBase<ILogicJogForwardInLoopParams, ILogicJogForwardInLoopCheck, IEmpty> { }
    /// <summary>
    /// Each LinkTo action (existing player controller, LoRes, PGM, PGM from shuttle, workstation
    /// channel) has its own pair. UnLink near the end is another separate action and is not the
    /// execute of any of them.
    /// </summary>
    internal interface ILogicLinkToExistingPlayerControlerCheck : ILogicActionCheckBase<ILogicLinkToExistingPlayerControlerParams, IEmpty> { }
    internal interface ILogicLinkToExistingPlayerControlerExecute : ILogicActionExecuteBase<ILogicLinkToExistingPlayerControlerParams, ILogicLinkToExistingPlayerControlerCheck, IEmpty> { }
    internal interface ILogicLinkToLoResCheck : ILogicActionCheckBase<ILogicLinkToLoResParams, IEmpty> { }
    internal interface ILogicLinkToLoResExecute : ILogicActionExecuteBase<ILogicLinkToLoResParams, ILogicLinkToLoResCheck, IEmpty> { }
    internal interface ILogicLinkToPGMCheck : ILogicActionCheckBase<ILogicLinkToPGMParams, IEmpty> { }
    internal interface ILogicLinkToPGMExecute : ILogicActionExecuteBase<ILogicLinkToPGMParams, ILogicLinkToPGMCheck, IEmpty> { }
    internal interface ILogicLinkToPGMFromShuttleCheck : ILogicActionCheckBase<ILogicLinkToPGMFromShuttleParams, IEmpty> { }
    internal interface ILogicLinkToPGMFromShuttleExecute : ILogicActionExecuteBase<ILogicLinkToPGMFromShuttleParams, ILogicLinkToPGMFromShuttleCheck, IEmpty> { }
    internal interface ILogicLinkToWorkstationChannelCheck : ILogicActionCheckBase<ILogicLinkToWorkstationChannelParams, IEmpty> { }
    internal interface ILogicLinkToWorkstationChannelExecute : ILogicActionExecuteBase<ILogicLinkToWorkstationChannelParams, ILogicLinkToWorkstationChannelCheck, IEmpty> { }
    /// <summary>
    /// Live, LiveOnNextTrain and LiveOnPreviousTrain form three pairs. The two train variants use
    /// params declared at the top of this block, while Live uses ILogicLiveParams.
    /// </summary>
    internal interface ILogicLiveCheck : ILogicActionCheckBase<ILogicLiveParams, IEmpty> { }
    internal interface ILogicLiveExecute : ILogicActionExecuteBase<ILogicLiveParams, ILogicLiveCheck, IEmpty> { }
    internal interface ILogicLiveOnNextTrainCheck : ILogicActionCheckBase<ILogicLiveOnNextTrainParams, IEmpty> { }
    internal interface ILogicLiveOnNextTrainExecute : ILogicActionExecuteBase<ILogicLiveOnNextTrainParams, ILogicLiveOnNextTrainCheck, IEmpty> { }
    internal interface ILogicLiveOnPreviousTrainCheck : ILogicActionCheckBase<ILogicLiveOnPreviousTrainParams, IEmpty> { }
    internal interface ILogicLiveOnPreviousTrainExecute : ILogicActionExecuteBase<ILogicLiveOnPreviousTrainParams, ILogicLiveOnPreviousTrainCheck, IEmpty> { }
    internal interface ILogicLoadClipCheck : ILogicActionCheckBase<ILogicLoadClipParams, IEmpty> { }
    internal interface ILogicLoadClipExecute : ILogicActionExecuteBase<ILogicLoadClipParams, ILogicLoadClipCheck, IEmpty> { }
    internal interface ILogicLoadNextGangedClipCheck : ILogicActionCheckBase<ILogicLoadNextGangedClipParams, IEmpty> { }
    internal interface ILogicLoadNextGangedClipExecute : ILogicActionExecuteBase<ILogicLoadNextGangedClipParams, ILogicLoadNextGangedClipCheck, IEmpty> { }
    /// <summary>
    /// LoadPlayList and LoadTimeLine have full pairs. They share no type with the CanILoad checks
    /// near the top, whose params types differ.
    /// </summary>
    internal interface ILogicLoadPlayListCheck : ILogicActionCheckBase<ILogicLoadPlayListParams, IEmpty> { }
    internal interface ILogicLoadPlayListExecute : ILogicActionExecuteBase<ILogicLoadPlayListParams, ILogicLoadPlayListCheck, IEmpty> { }
    internal interface ILogicLoadPreviousGangedClipCheck : ILogicActionCheckBase<ILogicLoadPreviousGangedClipParams, IEmpty> { }
    internal interface ILogicLoadPreviousGangedClipExecute : ILogicActionExecuteBase<ILogicLoadPreviousGangedClipParams, ILogicLoadPreviousGangedClipCheck, IEmpty> { }
    internal interface ILogicLoadTimeLineCheck : ILogicActionCheckBase<ILogicLoadTimeLineParams, IEmpty> { }
    internal interface ILogicLoadTimeLineExecute : ILogicActionExecuteBase<ILogicLoadTimeLineParams, ILogicLoadTimeLineCheck, IEmpty> { }
    internal interface ILogicLockPanelCheck : ILogicActionCheckBase<ILogicLockPanelParams, IEmpty> { }
    internal interface ILogicLockPanelExecute : ILogicActionExecuteBase<ILogicLockPanelParams, ILogicLockPanelCheck, IEmpty> { }
    /// <summary>
    /// LockUserID is check-only, while LockPanel above has a full pair.
    /// </summary>
    internal interface ILogicLockUserIDCheck : ILogicActionCheckBase<ILogicLockUserIDParams, IEmpty> { }
    internal interface ILogicLogicalRenameClipCheck : ILogicActionCheckBase<ILogicLogicalRenameClipParams, IEmpty> { }
    internal interface ILogicLogicalRenameClipExecute : ILogicActionExecuteBase<ILogicLogicalRenameClipParams, ILogicLogicalRenameClipCheck, IEmpty> { }
    internal interface ILogicLoopElemPlaylistOnAirCheck : ILogicActionCheckBase<ILogicLoopElemPlaylistOnAirParams, IEmpty> { }
    internal interface ILogicLoopElemPlaylistOnAirExecute : ILogicActionExecuteBase<ILogicLoopElemPlaylistOnAirParams, ILogicLoopElemPlaylistOnAirCheck, IEmpty> { }
    /// <summary>
    /// MarkIn takes its params by full name from the LogicTimelineEdit namespace, and both its
    /// check and its execute name that same qualified type. A short name in just one of them would
    /// resolve by ordinary lookup, could reach a different type and would break the pairing.
    /// </summary>
    internal interface ILogicMarkInCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkInParams, IEmpty> { }
    internal interface ILogicMarkInExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkInParams, ILogicMarkInCheck, IEmpty> { }
    /// <summary>
    /// MarkOut follows the same rule as MarkIn: its check and its execute must both name the
    /// LogicTimelineEdit params type in full.
    /// </summary>
    internal interface ILogicMarkOutCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkOutParams, IEmpty> { }
    internal interface ILogicMarkOutExecute : ILogicActionExecuteBase<TORBETOR.IPDirector.Logic.LogicTimelineEdit.ILogicMarkOutParams, ILogicMarkOutCheck, IEmpty> { }
    internal interface ILogicNextCheck : ILogicActionCheckBase<ILogicNextParams, IEmpty> { }
    internal interface ILogicNextExecute : ILogicActionExecuteBase<ILogicNextParams, ILogicNextCheck, IEmpty> { }
    internal interface ILogicOpenChannelCheck : ILogicActionCheckBase<ILogicOpenChannelParams, IEmpty> { }
    internal interface ILogicOpenChannelExecute : ILogicActionExecuteBase<ILogicOpenChannelParams, ILogicOpenChannelCheck, IEmpty> { }
    internal interface ILogicPauseCheck : ILogicActionCheckBase<ILogicPauseParams, IEmpty> { }
    internal interface ILogicPauseExecute : ILogicActionExecuteBase<ILogicPauseParams, ILogicPauseCheck, IEmpty> { }
    internal interface ILogicPauseOnOtherClipCheck : ILogicActionCheckBase<ILogicPauseOnOtherClipParams, IEmpty> { }
    internal interface ILogicPauseOnOtherClipExecute : ILogicActionExecuteBase<ILogicPauseOnOtherClipParams, ILogicPauseOnOtherClipCheck, IEmpty> { }
    internal interface ILogicPlayBetweenMarksCheck : ILogicActionCheckBase<ILogicPlayBetweenMarksParams, IEmpty> { }
    internal interface ILogicPlayBetweenMarksExecute : ILogicActionExecuteBase<ILogicPlayBetweenMarksParams, ILogicPlayBetweenMarksCheck, IEmpty> { }
    /// <summary>
    /// Play, PlayVar and PlayBetweenMarks above are three pairs over three params types, so an
    /// implementation of one play action is not an implementation of another.
    /// </summary>
    internal interface ILogicPlayCheck : ILogicActionCheckBase<ILogicPlayParams, IEmpty> { }
    internal interface ILogicPlayExecute : ILogicActionExecuteBase<ILogicPlayParams, ILogicPlayCheck, IEmpty> { }
    internal interface ILogicPlayVarCheck : ILogicActionCheckBase<ILogicPlayVarParams, IEmpty> { }
    internal interface ILogicPlayVarExecute : ILogicActionExecuteBase<ILogicPlayVarParams, ILogicPlayVarCheck, IEmpty> { }
    /// <summary>
    /// PreLoadMediaItem is spelled with a capital L, while PreloadPlaylist and PreloadTimeline use
    /// a lowercase l. Names are case-sensitive, so each spelling must be kept exactly as declared.
    /// </summary>
    internal interface ILogicPreLoadMediaItemCheck : ILogicActionCheckBase<ILogicPreLoadMediaItemParams, IEmpty> { }
    internal interface ILogicPreLoadMediaItemExecute : ILogicActionExecuteBase<ILogicPreLoadMediaItemParams, ILogicPreLoadMediaItemCheck, IEmpty> { }
    internal interface ILogicPreloadPlaylistCheck : ILogicActionCheckBase<ILogicPreloadPlaylistParams, IEmpty> { }
    internal interface ILogicPreloadPlaylistExecute : ILogicActionExecuteBase<ILogicPreloadPlaylistParams, ILogicPreloadPlaylistCheck, IEmpty> { }
    internal interface ILogicPreloadTimelineCheck : ILogicActionCheckBase<ILogicPreloadTimelineParams, IEmpty> { }
    internal interface ILogicPreloadTimelineExecute : ILogicActionExecuteBase<ILogicPreloadTimelineParams, ILogicPreloadTimelineCheck, IEmpty> { }
    internal interface ILogicPreviewTransitionCheck : ILogicActionCheckBase<ILogicPreviewTransitionParams, IEmpty> { }
    internal interface ILogicPreviewTransitionExecute : ILogicActionExecuteBase<ILogicPreviewTransitionParams, ILogicPreviewTransitionCheck, IEmpty> { }
    internal interface ILogicRecuePlaylistCheck : ILogicActionCheckBase<ILogicRecuePlaylistParams, IEmpty> { }
    internal interface ILogicRecuePlaylistExecute : ILogicActionExecuteBase<ILogicRecuePlaylistParams, ILogicRecuePlaylistCheck, IEmpty> { }
    /// <summary>
    /// RemoveGC pairs only with its own params. UpdateDataGC near the end is a separate pair with
    /// separate params.
    /// </summary>
    internal interface ILogicRemoveGCCheck : ILogicActionCheckBase<ILogicRemoveGCParams, IEmpty> { }
    internal interface ILogicRemoveGCExecute : ILogicActionExecuteBase<ILogicRemoveGCParams, ILogicRemoveGCCheck, IEmpty> { }
    internal interface ILogicRemoveLoopModeCheck : ILogicActionCheckBase<ILogicRemoveLoopModeParams, IEmpty> { }
    internal interface ILogicRemoveLoopModeExecute : ILogicActionExecuteBase<ILogicRemoveLoopModeParams, ILogicRemoveLoopModeCheck, IEmpty> { }
    internal interface ILogicResetBlackScreenCheck : ILogicActionCheckBase<ILogicResetBlackScreenParams, IEmpty> { }
    internal interface ILogicResetBlackScreenExecute : ILogicActionExecuteBase<ILogicResetBlackScreenParams, ILogicResetBlackScreenCheck, IEmpty> { }
    internal interface ILogicResetInOutCheck : ILogicActionCheckBase<ILogicResetInOutParams, IEmpty> { }
    internal interface ILogicResetInOutExecute : ILogicActionExecuteBase<ILogicResetInOutParams, ILogicResetInOutCheck, IEmpty> { }
    internal interface ILogicResetInOutToOriginalValueCheck : ILogicActionCheckBase<ILogicResetInOutToOriginalValueParams, IEmpty> { }
    internal interface ILogicResetInOutToOriginalValueExecute : ILogicActionExecuteBase<ILogicResetInOutToOriginalValueParams, ILogicResetInOutToOriginalValueCheck, IEmpty> { }
    internal interface ILogicReturnCheck : ILogicActionCheckBase<ILogicReturnParams, IEmpty> { }
    internal interface ILogicReturnExecute : ILogicActionExecuteBase<ILogicReturnParams, ILogicReturnCheck, IEmpty> { }
    internal interface ILogicSaveNewClipCheck : ILogicActionCheckBase<ILogicSaveNewClipParams, IEmpty> { }
    internal interface ILogicSaveNewClipExecute : ILogicActionExecuteBase<ILogicSaveNewClipParams, ILogicSaveNewClipCheck, IEmpty> { }
    internal interface ILogicSelectNextGangedChannelCheck : ILogicActionCheckBase<ILogicSelectNextGangedChannelParams, IEmpty> { }
    internal interface ILogicSelectNextGangedChannelExecute : ILogicActionExecuteBase<ILogicSelectNextGangedChannelParams, ILogicSelectNextGangedChannelCheck, IEmpty> { }
    internal interface ILogicSelectPreviousGangedChannelCheck : ILogicActionCheckBase<ILogicSelectPreviousGangedChannelParams, IEmpty> { }
    internal interface ILogicSelectPreviousGangedChannelExecute : ILogicActionExecuteBase<ILogicSelectPreviousGangedChannelParams, ILogicSelectPreviousGangedChannelCheck, IEmpty> { }
    internal interface ILogicSetAsRunLogCheck : ILogicActionCheckBase<ILogicSetAsRunLogParams, IEmpty> { }
    internal interface ILogicSetAsRunLogExecute : ILogicActionExecuteBase<ILogicSetAsRunLogParams, ILogicSetAsRunLogCheck, IEmpty> { }
    internal interface ILogicSetBlackScreenCheck : ILogicActionCheckBase<ILogicSetBlackScreenParams, IEmpty> { }
    internal interface ILogicSetBlackScreenExecute : ILogicActionExecuteBase<ILogicSetBlackScreenParams, ILogicSetBlackScreenCheck, IEmpty> { }
    internal interface ILogicSetClipProtectedStatusCheck : ILogicActionCheckBase<ILogicSetClipProtectedStatusParams, IEmpty> { }
    internal interface ILogicSetClipProtectedStatusExecute : ILogicActionExecuteBase<ILogicSetClipProtectedStatusParams, ILogicSetClipProtectedStatusCheck, IEmpty> { }
    internal interface ILogicSetCurrentAutochainCheck : ILogicActionCheckBase<ILogicSetCurrentAutochainParams, IEmpty> { }
    internal interface ILogicSetCurrentAutochainExecute : ILogicActionExecuteBase<ILogicSetCurrentAutochainParams, ILogicSetCurrentAutochainCheck, IEmpty> { }
    /// <summary>
    /// SetEndCue, SetEndCueParam and SetEndCuePreroll are three distinct pairs. The middle one's
    /// params type is named ILogicSetEndCueParamParams and must be written that way.
    /// </summary>
    internal interface ILogicSetEndCueCheck : ILogicActionCheckBase<ILogicSetEndCueParams, IEmpty> { }
    internal interface ILogicSetEndCueExecute : ILogicActionExecuteBase<ILogicSetEndCueParams, ILogicSetEndCueCheck, IEmpty> { }
    internal interface ILogicSetEndCueParamCheck : ILogicActionCheckBase<ILogicSetEndCueParamParams, IEmpty> { }
    internal interface ILogicSetEndCueParamExecute : ILogicActionExecuteBase<ILogicSetEndCueParamParams, ILogicSetEndCueParamCheck, IEmpty> { }
    internal interface ILogicSetEndCuePrerollCheck : ILogicActionCheckBase<ILogicSetEndCuePrerollParams, IEmpty> { }
    internal interface ILogicSetEndCuePrerollExecute : ILogicActionExecuteBase<ILogicSetEndCuePrerollParams, ILogicSetEndCuePrerollCheck, IEmpty> { }
    internal interface ILogicSetImgModeCheck : ILogicActionCheckBase<ILogicSetImgModeParams, IEmpty> { }
    internal interface ILogicSetImgModeExecute : ILogicActionExecuteBase<ILogicSetImgModeParams, ILogicSetImgModeCheck, IEmpty> { }
    internal interface ILogicSetInCheck : ILogicActionCheckBase<ILogicSetInParams, IEmpty> { }
    internal interface ILogicSetInExecute : ILogicActionExecuteBase<ILogicSetInParams, ILogicSetInCheck, IEmpty> { }
    internal interface ILogicSetInFromShuttleProCheck : ILogicActionCheckBase<ILogicSetInFromShuttleProParams, IEmpty> { }
    internal interface ILogicSetInFromShuttleProExecute : ILogicActionExecuteBase<ILogicSetInFromShuttleProParams, ILogicSetInFromShuttleProCheck, IEmpty> { }
    internal interface ILogicSetLimitCheck : ILogicActionCheckBase<ILogicSetLimitParams, IEmpty> { }
    internal interface ILogicSetLimitExecute : ILogicActionExecuteBase<ILogicSetLimitParams, ILogicSetLimitCheck, IEmpty> { }
    internal interface ILogicSetLoResPlayerOsdStyleCheck : ILogicActionCheckBase<ILogicSetLoResPlayerOsdStyleParams, IEmpty> { }
    internal interface ILogicSetLoResPlayerOsdStyleExecute : ILogicActionExecuteBase<ILogicSetLoResPlayerOsdStyleParams, ILogicSetLoResPlayerOsdStyleCheck, IEmpty> { }
    internal interface ILogicSetNextAutochainCheck : ILogicActionCheckBase<ILogicSetNextAutochainParams, IEmpty> { }
    internal interface ILogicSetNextAutochainExecute : ILogicActionExecuteBase<ILogicSetNextAutochainParams, ILogicSetNextAutochainCheck, IEmpty> { }
    internal interface ILogicSetOSDModeCheck : ILogicActionCheckBase<ILogicSetOSDModeParams, IEmpty> { }
    internal interface ILogicSetOSDModeExecute : ILogicActionExecuteBase<ILogicSetOSDModeParams, ILogicSetOSDModeCheck, IEmpty> { }
    internal interface ILogicSetOutCheck : ILogicActionCheckBase<ILogicSetOutParams, IEmpty> { }
    internal interface ILogicSetOutExecute : ILogicActionExecuteBase<ILogicSetOutParams, ILogicSetOutCheck, IEmpty> { }
    internal interface ILogicSetOutFromShuttleProCheck : ILogicActionCheckBase<ILogicSetOutFromShuttleProParams, IEmpty> { }
    internal interface ILogicSetOutFromShuttleProExecute : ILogicActionExecuteBase<ILogicSetOutFromShuttleProParams, ILogicSetOutFromShuttleProCheck, IEmpty> { }
    /// <summary>
    /// The declarations follow full names, so SetPostRollCheck is followed by the Duration check
    /// before its own execute appears. This split has no effect on compilation.
    /// </summary>
    internal interface ILogicSetPostRollCheck : ILogicActionCheckBase<ILogicSetPostRollParams, IEmpty> { }
    internal interface ILogicSetPostRollDurationCheck : ILogicActionCheckBase<ILogicSetPostRollDurationParams, IEmpty> { }
    internal interface ILogicSetPostRollDurationExecute : ILogicActionExecuteBase<ILogicSetPostRollDurationParams, ILogicSetPostRollDurationCheck, IEmpty> { }
    /// <summary>
    /// The second argument here has to stay ILogicSetPostRollCheck and not the Duration check
    /// declared just above, so that params, check and execute all belong to the SetPostRoll action.
    /// </summary>
    internal interface ILogicSetPostRollExecute : ILogicActionExecuteBase<ILogicSetPostRollParams, ILogicSetPostRollCheck, IEmpty> { }
    internal interface ILogicShowHideVideoDisplayCheck : ILogicActionCheckBase<ILogicShowHideVideoDisplayParams, IEmpty> { }
    internal interface ILogicShowHideVideoDisplayExecute : ILogicActionExecuteBase<ILogicShowHideVideoDisplayParams, ILogicShowHideVideoDisplayCheck, IEmpty> { }
    internal interface ILogicSkipCheck : ILogicActionCheckBase<ILogicSkipParams, IEmpty> { }
    internal interface ILogicSkipExecute : ILogicActionExecuteBase<ILogicSkipParams, ILogicSkipCheck, IEmpty> { }
    internal interface ILogicSnapToLiveCheck : ILogicActionCheckBase<ILogicSnapToLiveParams, IEmpty> { }
    internal interface ILogicSnapToLiveExecute : ILogicActionExecuteBase<ILogicSnapToLiveParams, ILogicSnapToLiveCheck, IEmpty> { }
    internal interface ILogicStopJogLoopCheck : ILogicActionCheckBase<ILogicStopJogLoopParams, IEmpty> { }
    internal interface ILogicStopJogLoopExecute : ILogicActionExecuteBase<ILogicStopJogLoopParams, ILogicStopJogLoopCheck, IEmpty> { }
    /// <summary>
    /// StopPlay has its own pair and shares no type with Pause or StopJogLoop.
    /// </summary>
    internal interface ILogicStopPlayCheck : ILogicActionCheckBase<ILogicStopPlayParams, IEmpty> { }
    internal interface ILogicStopPlayExecute : ILogicActionExecuteBase<ILogicStopPlayParams, ILogicStopPlayCheck, IEmpty> { }
    internal interface ILogicSwitch2ndControlCheck : ILogicActionCheckBase<ILogicSwitch2ndControlParams, IEmpty> { }
    internal interface ILogicSwitch2ndControlExecute : ILogicActionExecuteBase<ILogicSwitch2ndControlParams, ILogicSwitch2ndControlCheck, IEmpty> { }
    internal interface ILogicSyncChannelCheck : ILogicActionCheckBase<ILogicSyncChannelParams, IEmpty> { }
    internal interface ILogicSyncChannelExecute : ILogicActionExecuteBase<ILogicSyncChannelParams, ILogicSyncChannelCheck, IEmpty> { }
    internal interface ILogicSynchronizeGangChannelCheck : ILogicActionCheckBase<ILogicSynchronizeGangChannelParams, IEmpty> { }
    internal interface ILogicSynchronizeGangChannelExecute : ILogicActionExecuteBase<ILogicSynchronizeGangChannelParams, ILogicSynchronizeGangChannelCheck, IEmpty> { }
    internal interface ILogicTakeCheck : ILogicActionCheckBase<ILogicTakeParams, IEmpty> { }
    internal interface ILogicTakeExecute : ILogicActionExecuteBase<ILogicTakeParams, ILogicTakeCheck, IEmpty> { }
    /// <summary>
    /// TakePicture is a pair separate from Take and from DoPhoto, each closed over its own params.
    /// </summary>
    internal interface ILogicTakePictureCheck : ILogicActionCheckBase<ILogicTakePictureParams, IEmpty> { }
    internal interface ILogicTakePictureExecute : ILogicActionExecuteBase<ILogicTakePictureParams, ILogicTakePictureCheck, IEmpty> { }
    /// <summary>
    /// ToggleGangUngang is check-only, closed over the params declared at the top of this block.
    /// </summary>
    internal interface ILogicToggleGangUngangCheck : ILogicActionCheckBase<ILogicToggleGangUngangParams, IEmpty> { }
    internal interface ILogicUnLinkCheck : ILogicActionCheckBase<ILogicUnLinkParams, IEmpty> { }
    internal interface ILogicUnLinkExecute : ILogicActionExecuteBase<ILogicUnLinkParams, ILogicUnLinkCheck, IEmpty> { }
    /// <summary>
    /// UnloadPlaylistOnSWP uses the params declared at the top of this block. Its execute names
    /// this check, like every other execute.
    /// </summary>
    internal interface ILogicUnloadPlaylistOnSWPCheck : ILogicActionCheckBase<ILogicUnloadPlaylistOnSWPParams, IEmpty> { }
    internal interface ILogicUnloadPlaylistOnSWPExecute : ILogicActionExecuteBase<ILogicUnloadPlaylistOnSWPParams, ILogicUnloadPlaylistOnSWPCheck, IEmpty> { }
    /// <summary>
    /// UpdateClip and UpdatePLaylistElem below are separate pairs with separate params, so an
    /// implementation of one is not accepted as the other.
    /// </summary>
    internal interface ILogicUpdateClipCheck : ILogicActionCheckBase<ILogicUpdateClipParams, IEmpty> { }
    internal interface ILogicUpdateClipExecute : ILogicActionExecuteBase<ILogicUpdateClipParams, ILogicUpdateClipCheck, IEmpty> { }
    internal interface ILogicUpdateDataGCCheck : ILogicActionCheckBase<ILogicUpdateDataGCParams, IEmpty> { }
    internal interface ILogicUpdateDataGCExecute : ILogicActionExecuteBase<ILogicUpdateDataGCParams, ILogicUpdateDataGCCheck, IEmpty> { }
    /// <summary>
    /// The odd casing in UpdatePLaylistElem must be kept exactly in the params, the check and the
    /// execute, because C# treats any other casing as a different name.
    /// </summary>
    internal interface ILogicUpdatePLaylistElemCheck : ILogicActionCheckBase<ILogicUpdatePLaylistElemParams, IEmpty> { }
    internal interface ILogicUpdatePLaylistElemExecute : ILogicActionExecuteBase<ILogicUpdatePLaylistElemParams, ILogicUpdatePLaylistElemCheck, IEmpty> { }
}
