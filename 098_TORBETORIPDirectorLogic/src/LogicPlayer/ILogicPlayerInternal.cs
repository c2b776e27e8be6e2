/*
 * Declares the internal contract of a logic player: a byte-backed state enum for a multicam
 * player, and an interface that builds on the public player, management-action and monitoring
 * interfaces. The interface adds access to a clip manager, channel lookups and a large set of
 * action entry points. Each action follows a check-then-execute shape: a Check object carries the
 * input and goes to the Execute overload for its type, which returns a ReturnCodeGeneric wrapping
 * the matching Execute object. For linking to an existing player controller, the Check comes from
 * CreateLinkToExistingPlayerControlerAction, so that call has to come before its Execute. The
 * channel queries come in overload families, where each overload adds one more filter argument to
 * the one before.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicClip;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Byte-backed; the unnumbered members continue on from PLAYING_LIVE, so EMPTY is 2, CUEING 3
    /// and READY 4, while PLAYING is set apart at 8, which leaves 5 to 7 without a name. A cast
    /// from any byte still gives a value of this type, so a switch over it sends unnamed values
    /// such as 5 only to its default branch.
    /// </summary>
    internal enum LogicStateMulticamPlayer : byte
    {
        /// <summary>Player idle</summary>
        PLAY_IDLE = 0,
        /// <summary>Player is playing a source live.</summary>
        PLAYING_LIVE = 1,
        /// <summary>Player is empty.</summary>
        EMPTY,
        /// <summary>Player currently cueing.</summary>        
        CUEING,
        /// <summary>Multicam player ready.</summary>        
        READY,        
        /// <summary>Player currently playing.</summary>
        PLAYING = 0x8
    }


    /// <summary>
    ///	This interface defines Player action and attribute specific to internal Logic Player
    /// </summary>
    internal interface ILogicPlayerInternal : ILogicPlayer, ILogicMngtActionBase, IInfraMonitorable
    {
        #region methods (ILogicPlayerInternal)
        /// <summary>
        /// An implementing class must provide every member declared here as well as everything from
        /// ILogicPlayer, ILogicMngtActionBase and IInfraMonitorable. This overload creates the link
        /// check from the parent window's Guid alone, and the overload below adds an explicit
        /// controller.
        /// </summary>
        ReturnCodeGeneric<ILogicLinkToExistingPlayerControlerCheck> CreateLinkToExistingPlayerControlerAction(Guid _ParentWindow);
        /// <summary>
        /// The controller is typed as this same internal interface, so one internal player is
        /// passed to another; the result is the same wrapped Check type as the overload above.
        /// </summary>
        ReturnCodeGeneric<ILogicLinkToExistingPlayerControlerCheck> CreateLinkToExistingPlayerControlerAction(Guid _ParentWindow, ILogicPlayerInternal _PlayerControler);
        /// <summary>
        /// The parameter is the bare Check type, so the Check must be taken out of the
        /// ReturnCodeGeneric returned by either Create overload before this call. The result comes
        /// back in the same kind of wrapper.
        /// </summary>
        ReturnCodeGeneric<ILogicLinkToExistingPlayerControlerExecute> Execute(ILogicLinkToExistingPlayerControlerCheck _checkParams);

        /// <summary>
        /// Takes an internal metadata profile and gives back no return code, unlike the Execute
        /// overloads, so a caller gets no status value from this call.
        /// </summary>
        void InitMetadatas(ILogicMetaDataProfileInternal _profile);


        #endregion

        #region attributes (ILogicPlayerInternal)
        /// <summary>
        /// Getter only; this interface offers no way to replace the clip manager.
        /// </summary>
        ILogicClipManager IPClipManager { get; }
        /// <summary>
        /// Getter only, like the clip manager above.
        /// </summary>
        IDAIPDirectorZalneVel IPDirectorZalneVel { get; }
        /// <summary>
        /// A property despite its Get prefix, so it is read without parentheses. It exposes a List,
        /// while the channel queries below return arrays.
        /// </summary>
        List<IDAPlayerItem> GetAllLinkedPlayerItems { get; }
        /// <summary>
        /// Parameterless form of the recorder-channel family; the documented overload below adds
        /// the ip-address restriction.
        /// </summary>
        IDACLsmInfo[] GetRecorderChannels();
        /// <summary>
        /// Returning recorder channels (optionally with ip address).
        /// </summary>
        /// <param name="_OnlyWithIpAddress">If true, restricts to channels that have an ip address configured, which means
        /// a connection to ip director is possible.</param>
        /// <returns>
        /// An array of recorder channels (meaning of those channels consist of a recorder and a player),
        /// which meet the requested properties.
        /// </returns>
        IDACLsmInfo[] GetRecorderChannels(bool _OnlyWithIpAddress);
        /// <summary>
        /// Takes the same ip-address flag plus a CIPRemoteConstants.Mode argument, the widest of
        /// the three recorder-channel overloads.
        /// </summary>
        IDACLsmInfo[] GetRecorderChannels(bool _OnlyWithIpAddress, CIPRemoteConstants.Mode _RequestedMode);
        /// <summary>
        /// The player-channel family mirrors the recorder one: first no argument, then a
        /// control-right flag, then that flag plus a hi-res-only flag.
        /// </summary>
        IDACLsmInfo[] GetPlayerChannels();
        /// <summary>
        /// Adds only the control-right flag; the hi-res restriction is available only through the
        /// next overload.
        /// </summary>
        IDACLsmInfo[] GetPlayerChannels(bool _WithControlRight);
        IDACLsmInfo[] GetPlayerChannels(bool _WithControlRight, bool _onlyHiResPlayer);
        /// <summary>
        /// Ganged channels have a single form with no filter arguments.
        /// </summary>
        IDACLsmInfo[] GetGangedPlayerChannels();
        #endregion

        #region methods
        /// <summary>
        /// Every overload here is named Execute and differs only in its Check parameter type, so
        /// the compiler picks the action from the argument's static type. A literal null argument
        /// matches many overloads and does not compile, so the argument must be typed as the
        /// specific Check interface of the intended action.
        /// </summary>
        ReturnCodeGeneric<ILogicAppendClipToPlaylistExecute> Execute(ILogicAppendClipToPlaylistCheck _checkParams);
        ReturnCodeGeneric<ILogicAppendLiveToPlaylistExecute> Execute(ILogicAppendLiveToPlaylistCheck _checkParams);
        /// <summary>
        /// The CanILoad queries for playlist and timeline have their own Check and Execute pairs,
        /// separate from the LoadPlayList and LoadTimeLine overloads further down. Nothing in this
        /// contract requires one to be called before the other.
        /// </summary>
        ReturnCodeGeneric<ILogicCanILoadThePlayListExecute> Execute(ILogicCanILoadThePlayListCheck _checkParams);
        ReturnCodeGeneric<ILogicCanILoadTheTimeLineExecute> Execute(ILogicCanILoadTheTimeLineCheck _checkParams);
        ReturnCodeGeneric<ILogicChangeDisplayTCTypeExecute> Execute(ILogicChangeDisplayTCTypeCheck _checkParams);
        ReturnCodeGeneric<ILogicChangeLoopModeExecute> Execute(ILogicChangeLoopModeCheck _checkParams);
        ReturnCodeGeneric<ILogicChannelSynchronizedExecute> Execute(ILogicChannelSynchronizedCheck _checkParams);
        /// <summary>
        /// Clear In and Clear Out each come in three variants (plain, FromShuttlePro and Timeline),
        /// each with its own type pair. Adding another variant means a new Check interface, a new
        /// Execute interface and a new overload here.
        /// </summary>
        ReturnCodeGeneric<ILogicClearInExecute> Execute(ILogicClearInCheck _checkParams);
        ReturnCodeGeneric<ILogicClearInFromShuttleProExecute> Execute(ILogicClearInFromShuttleProCheck _checkParams);
        ReturnCodeGeneric<ILogicClearInTimelineExecute> Execute(ILogicClearInTimelineCheck _checkParams);
        ReturnCodeGeneric<ILogicClearNextAutochainExecute> Execute(ILogicClearNextAutochainCheck _checkParams);
        ReturnCodeGeneric<ILogicClearOutExecute> Execute(ILogicClearOutCheck _checkParams);
        ReturnCodeGeneric<ILogicClearOutFromShuttleProExecute> Execute(ILogicClearOutFromShuttleProCheck _checkParams);
        ReturnCodeGeneric<ILogicClearOutTimelineExecute> Execute(ILogicClearOutTimelineCheck _checkParams);
        /// <summary>
        /// CueIn and CueOut are separate actions with separate result types, so a caller handles
        /// each result on its own.
        /// </summary>
        ReturnCodeGeneric<ILogicCueInExecute> Execute(ILogicCueInCheck _checkParams);
        ReturnCodeGeneric<ILogicCueOutExecute> Execute(ILogicCueOutCheck _checkParams);
        ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkExecute> Execute(ILogicDeleteFillAndKeyLinkCheck _checkParams);
        /// <summary>
        /// DoStep and DoStepInSeconds are distinct overloads; the unit difference lives in the
        /// Check type each one takes.
        /// </summary>
        ReturnCodeGeneric<ILogicDoJumpExecute> Execute(ILogicDoJumpCheck _checkParams);
        ReturnCodeGeneric<ILogicDoStepExecute> Execute(ILogicDoStepCheck _checkParams);
        ReturnCodeGeneric<ILogicDoStepInSecondsExecute> Execute(ILogicDoStepInSecondsCheck _checkParams);
        ReturnCodeGeneric<ILogicDoPhotoExecute> Execute(ILogicDoPhotoCheck _checkParams);
        ReturnCodeGeneric<ILogicFastForwardExecute> Execute(ILogicFastForwardCheck _checkParams);
        ReturnCodeGeneric<ILogicFastRewindExecute> Execute(ILogicFastRewindCheck _checkParams);
        ReturnCodeGeneric<ILogicFetchToTcExecute> Execute(ILogicFetchToTcCheck _checkParams);
        /// <summary>
        /// Ganging has three entry points with separate types: GangAllUnGang, GangUnGang and,
        /// further down, ToggleGangUngang.
        /// </summary>
        ReturnCodeGeneric<ILogicGangAllUnGangExecute> Execute(ILogicGangAllUnGangCheck _checkParams);
        ReturnCodeGeneric<ILogicGangUnGangExecute> Execute(ILogicGangUnGangCheck _checkParams);
        ReturnCodeGeneric<ILogicGenerateThumbnailExecute> Execute(ILogicGenerateThumbnailCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoFieldExecute> Execute(ILogicGotoFieldCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoInFromShuttleProExecute> Execute(ILogicGotoInFromShuttleProCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoOutFromShuttleProExecute> Execute(ILogicGotoOutFromShuttleProCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoLinkedClipExecute> Execute(ILogicGotoLinkedClipCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoNextPlaylistExecute> Execute(ILogicGotoNextPlaylistCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoPreviousPlaylistExecute> Execute(ILogicGotoPreviousPlaylistCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoRemainingTimeExecute> Execute(ILogicGotoRemainingTimeCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoTrainExecute> Execute(ILogicGotoTrainCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoTcExecute> Execute(ILogicGotoTcCheck _checkParams);

        /// <summary>
        /// The blank lines around this group only separate declarations; the order of interface
        /// members has no effect on which overload is chosen.
        /// </summary>
        ReturnCodeGeneric<ILogicGrabExecute> Execute(ILogicGrabCheck _checkParams);
        ReturnCodeGeneric<ILogicTakePictureExecute> Execute(ILogicTakePictureCheck _checkParams);
        ReturnCodeGeneric<ILogicInsertClipInPlaylistOnAirExecute> Execute(ILogicInsertClipInPlaylistOnAirCheck _checkParams);

        /// <summary>
        /// Jogging is split four ways, back or forward each with an InLoop variant, and StopJogLoop
        /// further down is its own action again.
        /// </summary>
        ReturnCodeGeneric<ILogicJogBackExecute> Execute(ILogicJogBackCheck _checkParams);
        ReturnCodeGeneric<ILogicJogBackInLoopExecute> Execute(ILogicJogBackInLoopCheck _checkParams);
        ReturnCodeGeneric<ILogicJogForwardExecute> Execute(ILogicJogForwardCheck _checkParams);
        ReturnCodeGeneric<ILogicJogForwardInLoopExecute> Execute(ILogicJogForwardInLoopCheck _checkParams);
        /// <summary>
        /// Each link target (LoRes, PGM, PGM from shuttle, workstation channel) has its own Check
        /// type, so one call links to one kind of target.
        /// </summary>
        ReturnCodeGeneric<ILogicLinkToLoResExecute> Execute(ILogicLinkToLoResCheck _checkParams);
        ReturnCodeGeneric<ILogicLinkToPGMExecute> Execute(ILogicLinkToPGMCheck _checkParams);
        ReturnCodeGeneric<ILogicLinkToPGMFromShuttleExecute> Execute(ILogicLinkToPGMFromShuttleCheck _checkParams);
        ReturnCodeGeneric<ILogicLinkToWorkstationChannelExecute> Execute(ILogicLinkToWorkstationChannelCheck _checkParams);
        /// <summary>
        /// Live and its NextTrain and PreviousTrain variants are three independent overloads; none
        /// of them takes another's Check.
        /// </summary>
        ReturnCodeGeneric<ILogicLiveExecute> Execute(ILogicLiveCheck _checkParams);
        ReturnCodeGeneric<ILogicLiveOnNextTrainExecute> Execute(ILogicLiveOnNextTrainCheck _checkParams);
        ReturnCodeGeneric<ILogicLiveOnPreviousTrainExecute> Execute(ILogicLiveOnPreviousTrainCheck _checkParams);
        ReturnCodeGeneric<ILogicLoadClipExecute> Execute(ILogicLoadClipCheck _checkParams);
        /// <summary>
        /// Next and previous ganged clip loads are separate overloads, and so are the next and
        /// previous ganged channel selections further down.
        /// </summary>
        ReturnCodeGeneric<ILogicLoadNextGangedClipExecute> Execute(ILogicLoadNextGangedClipCheck _checkParams);
        ReturnCodeGeneric<ILogicLoadPreviousGangedClipExecute> Execute(ILogicLoadPreviousGangedClipCheck _checkParams);
        ReturnCodeGeneric<ILogicLockPanelExecute> Execute(ILogicLockPanelCheck _checkParams);
        ReturnCodeGeneric<ILogicLoadTimeLineExecute> Execute(ILogicLoadTimeLineCheck _checkParams);
        ReturnCodeGeneric<ILogicLoadPlayListExecute> Execute(ILogicLoadPlayListCheck _checkParams);
        ReturnCodeGeneric<ILogicGotoPlayListElemExecute> Execute(ILogicGotoPlayListElemCheck _checkParams);
        ReturnCodeGeneric<ILogicLockUserIDExecute> Execute(ILogicLockUserIDCheck _checkParams);
        ReturnCodeGeneric<ILogicLoopElemPlaylistOnAirExecute> Execute(ILogicLoopElemPlaylistOnAirCheck _checkParams);
        ReturnCodeGeneric<ILogicLogicalRenameClipExecute> Execute(ILogicLogicalRenameClipCheck _checkParams);
        ReturnCodeGeneric<ILogicDoChangePlayoutExecute> Execute(ILogicDoChangePlayoutCheck _checkParams);
        ReturnCodeGeneric<ILogicDoClipChainExecute> Execute(ILogicDoClipChainCheck _checkParams);
        ReturnCodeGeneric<ILogicDoClipLoadExecute> Execute(ILogicDoClipLoadCheck _checkParams);
        /// <summary>
        /// Each of the Do-prefixed actions around here follows the same Check-in, wrapped
        /// Execute-out shape as the rest.
        /// </summary>
        ReturnCodeGeneric<ILogicSnapToLiveExecute> Execute(ILogicSnapToLiveCheck _checkParams);
        ReturnCodeGeneric<ILogicStopJogLoopExecute> Execute(ILogicStopJogLoopCheck _checkParams);
        ReturnCodeGeneric<ILogicSwitch2ndControlExecute> Execute(ILogicSwitch2ndControlCheck _checkParams);
        ReturnCodeGeneric<ILogicSyncChannelExecute> Execute(ILogicSyncChannelCheck _checkParams);
        ReturnCodeGeneric<ILogicSynchronizeGangChannelExecute> Execute(ILogicSynchronizeGangChannelCheck _checkParams);
        ReturnCodeGeneric<ILogicTakeExecute> Execute(ILogicTakeCheck _checkParams);
        ReturnCodeGeneric<ILogicUnLinkExecute> Execute(ILogicUnLinkCheck _checkParams);
        ReturnCodeGeneric<ILogicShowHideVideoDisplayExecute> Execute(ILogicShowHideVideoDisplayCheck _checkParams);
        ReturnCodeGeneric<ILogicSetInFromShuttleProExecute> Execute(ILogicSetInFromShuttleProCheck _checkParams);
        ReturnCodeGeneric<ILogicSetOSDModeExecute> Execute(ILogicSetOSDModeCheck _checkParams);
        ReturnCodeGeneric<ILogicSetOutFromShuttleProExecute> Execute(ILogicSetOutFromShuttleProCheck _checkParams);
        ReturnCodeGeneric<ILogicSetAsRunLogExecute> Execute(ILogicSetAsRunLogCheck _checkParams);
        ReturnCodeGeneric<ILogicSetClipProtectedStatusExecute> Execute(ILogicSetClipProtectedStatusCheck _checkParams);
        ReturnCodeGeneric<ILogicSetEndCueParamExecute> Execute(ILogicSetEndCueParamCheck _checkParams);
        ReturnCodeGeneric<ILogicSetEndCuePrerollExecute> Execute(ILogicSetEndCuePrerollCheck _checkParams);
        ReturnCodeGeneric<ILogicSetImgModeExecute> Execute(ILogicSetImgModeCheck _checkParams);
        ReturnCodeGeneric<ILogicSetLimitExecute> Execute(ILogicSetLimitCheck _checkParams);
        ReturnCodeGeneric<ILogicSetPostRollDurationExecute> Execute(ILogicSetPostRollDurationCheck _checkParams);
        /// <summary>
        /// StopPlay sits among the Set overloads but is resolved like any other, by its own Check
        /// type alone.
        /// </summary>
        ReturnCodeGeneric<ILogicStopPlayExecute> Execute(ILogicStopPlayCheck _checkParams);
        ReturnCodeGeneric<ILogicSetPostRollExecute> Execute(ILogicSetPostRollCheck _checkParams);
        ReturnCodeGeneric<ILogicPreloadPlaylistExecute> Execute(ILogicPreloadPlaylistCheck _checkParams);
        ReturnCodeGeneric<ILogicSetNextAutochainExecute> Execute(ILogicSetNextAutochainCheck _checkParams);
        ReturnCodeGeneric<ILogicSetCurrentAutochainExecute> Execute(ILogicSetCurrentAutochainCheck _checkParams);
        /// <summary>
        /// MarkIn and MarkOut sit apart from SetIn and SetOut further down; each pair has its own
        /// types.
        /// </summary>
        ReturnCodeGeneric<ILogicMarkInExecute> Execute(ILogicMarkInCheck _checkParams);
        ReturnCodeGeneric<ILogicMarkOutExecute> Execute(ILogicMarkOutCheck _checkParams);
        ReturnCodeGeneric<ILogicNextExecute> Execute(ILogicNextCheck _checkParams);
        ReturnCodeGeneric<ILogicPauseExecute> Execute(ILogicPauseCheck _checkParams);
        ReturnCodeGeneric<ILogicPauseOnOtherClipExecute> Execute(ILogicPauseOnOtherClipCheck _checkParams);
        ReturnCodeGeneric<ILogicOpenChannelExecute> Execute(ILogicOpenChannelCheck _checkParams);
        /// <summary>
        /// Play, PlayBetweenMarks and PlayVar are three overloads with unrelated Check types, so
        /// the compiler cannot silently pick one for another.
        /// </summary>
        ReturnCodeGeneric<ILogicPlayExecute> Execute(ILogicPlayCheck _checkParams);
        ReturnCodeGeneric<ILogicPlayBetweenMarksExecute> Execute(ILogicPlayBetweenMarksCheck _checkParams);
        ReturnCodeGeneric<ILogicPlayVarExecute> Execute(ILogicPlayVarCheck _checkParams);
        ReturnCodeGeneric<ILogicPreLoadMediaItemExecute> Execute(ILogicPreLoadMediaItemCheck _checkParams);
        ReturnCodeGeneric<ILogicPreloadTimelineExecute> Execute(ILogicPreloadTimelineCheck _checkParams);
        ReturnCodeGeneric<ILogicPreviewTransitionExecute> Execute(ILogicPreviewTransitionCheck _checkParams);
        /// <summary>
        /// The Reset pairs for black screen and in/out each have a matching Set counterpart
        /// elsewhere in this list, and every one of them is declared as its own overload.
        /// </summary>
        ReturnCodeGeneric<ILogicRecuePlaylistExecute> Execute(ILogicRecuePlaylistCheck _checkParams);
        ReturnCodeGeneric<ILogicRemoveGCExecute> Execute(ILogicRemoveGCCheck _checkParams);
        ReturnCodeGeneric<ILogicRemoveLoopModeExecute> Execute(ILogicRemoveLoopModeCheck _checkParams);
        ReturnCodeGeneric<ILogicResetBlackScreenExecute> Execute(ILogicResetBlackScreenCheck _checkParams);
        ReturnCodeGeneric<ILogicResetInOutExecute> Execute(ILogicResetInOutCheck _checkParams);
        ReturnCodeGeneric<ILogicResetInOutToOriginalValueExecute> Execute(ILogicResetInOutToOriginalValueCheck _checkParams);
        ReturnCodeGeneric<ILogicReturnExecute> Execute(ILogicReturnCheck _checkParams);
        ReturnCodeGeneric<ILogicSetBlackScreenExecute> Execute(ILogicSetBlackScreenCheck _checkParams);
        ReturnCodeGeneric<ILogicSelectNextGangedChannelExecute> Execute(ILogicSelectNextGangedChannelCheck _checkParams);
        ReturnCodeGeneric<ILogicSelectPreviousGangedChannelExecute> Execute(ILogicSelectPreviousGangedChannelCheck _checkParams);
        ReturnCodeGeneric<ILogicSkipExecute> Execute(ILogicSkipCheck _checkParams);
        ReturnCodeGeneric<ILogicSetEndCueExecute> Execute(ILogicSetEndCueCheck _checkParams);
        ReturnCodeGeneric<ILogicToggleGangUngangExecute> Execute(ILogicToggleGangUngangCheck _checkParams);
        ReturnCodeGeneric<ILogicSetInExecute> Execute(ILogicSetInCheck _checkParams);
        ReturnCodeGeneric<ILogicSetOutExecute> Execute(ILogicSetOutCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateDataGCExecute> Execute(ILogicUpdateDataGCCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdateClipExecute> Execute(ILogicUpdateClipCheck _checkParams);

        /// <summary>
        /// The last group, like every one before it, returns a ReturnCodeGeneric over the Execute
        /// type named after its Check.
        /// </summary>
        ReturnCodeGeneric<ILogicSaveNewClipExecute> Execute(ILogicSaveNewClipCheck _checkParams);
        ReturnCodeGeneric<ILogicDoLoadElemPlaylistExecute> Execute(ILogicDoLoadElemPlaylistCheck _checkParams);
        ReturnCodeGeneric<ILogicGetSoftwarePlayerDisplayExecute> Execute(ILogicGetSoftwarePlayerDisplayCheck _checkParams);
        ReturnCodeGeneric<ILogicUnloadPlaylistOnSWPExecute> Execute(ILogicUnloadPlaylistOnSWPCheck _checkParams);
        ReturnCodeGeneric<ILogicUpdatePLaylistElemExecute> Execute(ILogicUpdatePLaylistElemCheck _checkParams);

        /// <summary>
        /// The final overload; removing any Execute from this list breaks compile-time resolution
        /// for callers that pass its Check type.
        /// </summary>
        ReturnCodeGeneric<ILogicSetLoResPlayerOsdStyleExecute> Execute(ILogicSetLoResPlayerOsdStyleCheck _checkParams);
        #endregion
    }
}
