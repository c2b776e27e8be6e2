using System;
using System.Collections.Generic;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF
{
    /// <summary>
    /// Contract for the view model of one player channel. It combines the action contract and the
    /// graphics view-model contract. Most commands here come as an ICommand property, an Execute
    /// method and a CanExecute method. When a signature changes, all three need to change together
    /// so the binding, the action and its guard stay in step.
    /// </summary>
    public interface ICtrlLogicPlayerSF : ICtrlLogicActionSF, IGfxViewModelSF
    {
        #region CtrlPlayerSF event

        /// <summary>
        /// This event is raised when the software player state has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, bool>.IPEventEventHandler eSoftwarePlayerStateChanged;

        /// <summary>
        /// This event is raised when the 'WaitingForUpdateClipInfos' value has been changed in <see cref="ICtrlLogicPlayerSF"/>.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, bool>.IPEventEventHandler eCanExecuteUpdateClipChanged;

        /// <summary>
        /// This event is raised when a new Simple state player is entered by the player controler.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, CtrlSimpleStatePlayer>.IPEventEventHandler eSimpleStatePlayerChanged;

        /// <summary>
        /// This event is raised when the video display control has been changed or is not available anymore.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, FrameworkElement>.IPEventEventHandler eVideoDisplayControlChanged;

        /// <summary>
        /// This event is raised when the video display state (maximized or minimized) has changed.
        /// <para><c>True</c> means the <see cref="ICtrlLogicPlayerSF"/> is maximized.</para>
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, bool>.IPEventEventHandler eVideoDisplayMaximizedChanged;

        /// <summary>
        /// This event is raised when the AssetItem Guid is being solved.
        /// <para><c>True</c> means the <see cref="ICtrlLogicPlayerSF"/> is being solving the value.</para>
        /// <para><c>False</c> means the <see cref="ICtrlLogicPlayerSF"/> has finished calculating the AssetItem guid.</para>
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, bool>.IPEventEventHandler eCurrentAssetChanged;

        /// <summary>
        /// This event is raised when lock has been changed.
        /// <para><c>True</c> means the <see cref="ICtrlLogicPlayerSF"/> is currently checking for the correct 'LinkType'.</para>
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, bool>.IPEventEventHandler eLinkChannelChanged;

        /// <summary>
        /// This event is raised when [A/B roll] has been changed. ('Next playlist elem')
        /// <para>int in argument is the new value of 'ABRollNextPlaylistElem' (between 0-23)</para>
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, int>.IPEventEventHandler eABRollNextPlaylistElemChanged;

        /// <summary>
        /// This event is raised when lock has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, CtrlLockType>.IPEventEventHandler eLockChanged;

        /// <summary>
        /// This event is raised when the 'MemoryTCIn' property has been changed
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, TimeCodeGlobalInfo>.IPEventEventHandler eMemoryTCInChanged;

        /// <summary>
        /// This event is raised when the 'MemoryTCOut' property has been changed
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, TimeCodeGlobalInfo>.IPEventEventHandler eMemoryTCOutChanged;

        /// <summary>
        /// This event is raised when the TimeCode event has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, TimeCodeGlobalInfo>.IPEventEventHandler eTimeCodeChanged;

        /// <summary>
        /// This event is raised when the current elemGuid on air has been changed
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, Guid>.IPEventEventHandler eCurrentElemGuidONAIRChanged;

        /// <summary>
        /// This event is raised when the IP Elem GUID has been changed.
        /// <para><c>True</c> means the <see cref="ICtrlLogicPlayerSF"/> is getting the elem Guid of the train jumping (FF/Live) or the one played.</para>
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, Guid>.IPEventEventHandler eNextElemGuidChanged;  
        
        /// <summary>
        /// This event is raised when the 'CapacityRemainingValue' has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, TimeCodeGlobalInfo>.IPEventEventHandler eCapacityRemainingChanged;

        /// <summary>
        /// This event is raised when the 'ABRollElemStatus' has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, CIPRemoteConstants.ABRollElemStatus>.IPEventEventHandler eABRollElemStatusChanged;

        /// <summary>
        /// This event is raised when the 'ABRollPlaylistLoaded' has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, short>.IPEventEventHandler eABRollPlaylistLoadedChanged;

        /// <summary>
        /// This event is raised when the 'ABRollGroup' has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, byte>.IPEventEventHandler eABRollGroupChanged;

        /// <summary>
        /// This event is raised when 'NextClipId' has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, ICtrlNextClipIdChanged>.IPEventEventHandler eNextClipIdChanged;

        /// <summary>
        /// This event is raised when a playlist element ID has been changed.
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, bool>.IPEventEventHandler ePlaylistElemInfoChanged;

        /// <summary>
        /// This event is raise when need to stop managing xt(xt running recording)
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, bool>.IPEventEventHandler eStopManagingXT;

        /// <summary>
        /// This event is raised when the player was in ip-edit and when the ip-edit is out
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, ICtrlAssetItem>.IPEventEventHandler eIpEditLoadAsset;

        /// <summary>
        /// This event is raised when the player was in ip-edit and when the ip-edit is out
        /// </summary>
        event IPEvent<ICtrlLogicPlayerSF, ICtrlAssetItem>.IPEventEventHandler eIpEditLoadAssetItem;

        #endregion

        #region Commands

        /// <summary>
        /// Command used to enter the drag drop process by over this logic player.
        /// </summary>
        ICommand DragOverCommand { get; }

        /// <summary>
        /// Command to drag an object on this logic player.
        /// </summary>
        ICommand DragDropCommand { get; }

        /// <summary>
        /// Get status of the player
        /// </summary>
        ICommand GetSoftwarePlayerDisplayCommand { get; }

        /// <summary>
        /// command used to send the msg to bwheeler service to fd/fr with speed and settings from ControlerDataDisplay
        /// </summary>
        ICommand FastRewindWithSpeedCommand { get; }

        /// <summary>
        /// command used to send the msg to bwheeler service to ff/fr with speed and settings from ControlerDataDisplay
        /// </summary>
        ICommand FastForwardWithSpeedCommand { get; }

        /// <summary>
        /// This command is used to go to a specific field based on the mouse location
        /// </summary>
        ICommand GotoFieldOnMouseDownCommand { get; }

        /// <summary>
        /// This command is used to go to a specific field.
        /// </summary>
        ICommand GotoFieldCommand { get; }

        /// <summary>
        /// Get the command to call CtrlLogicActionSF::ExecuteChangeLoopModeCommand
        /// </summary>
        ICommand ChangeLoopModeCommand { get; }

        /// <summary>
        /// Command used to synchronized second control.
        /// </summary>
        ICommand ChannelSynchronizedCommand { get; }

        /// <summary>
        /// Command to clear in (Clip)
        /// </summary>
        ICommand ClearInCommand { get; }

        /// <summary>
        /// Command to clear in (Clip)
        /// </summary>
        ICommand ClearInFromShuttleProCommand { get; }

        /// <summary>
        /// Command to clear in (TimeLine)
        /// </summary>
        ICommand ClearInTimelineCommand { get; }

        /// <summary>
        /// Command to clear next autochain
        /// </summary>
        ICommand ClearNextAutochainCommand { get; }

        /// <summary>
        /// Command to clear Out (Clip)
        /// </summary>
        ICommand ClearOutCommand { get; }

        /// <summary>
        /// Command to clear Out (Clip)
        /// </summary>
        ICommand ClearOutFromShuttleProCommand { get; }

        /// <summary>
        /// Command to clear Out (TimeLine)
        /// </summary>
        ICommand ClearOutTimelineCommand { get; }

        /// <summary>
        /// Command used to set cues in mode.
        /// </summary>
        ICommand CueInCommand { get; }

        /// <summary>
        /// Command used to set cues out mode.
        /// </summary>
        ICommand CueOutCommand { get; }

        /// <summary>
        /// Command used to delete fill and key link on-air.
        /// </summary>
        ICommand DeleteFillAndKeyLinkCommand { get; }

        /// <summary>
        /// Command to take picture of the last field pre loaded.
        /// <para>Note: this command only works for HI player.</para>
        /// </summary>
        ICommand DoPhotoCommand { get; }

        /// <summary>
        /// Command used to fast forward.
        /// </summary>
        ICommand FastForwardCommand { get; }

        /// <summary>
        /// Command used to fast rewind.
        /// </summary>
        ICommand FastRewindCommand { get; }

        /// <summary>
        /// Command used to go in (Clip) from Shuttle Pro
        /// </summary>
        ICommand GotoInFromShuttleProCommand { get; }

        /// <summary>
        /// Command used to go out (Clip) from Shuttle Pro
        /// </summary>
        ICommand GotoOutFromShuttleProCommand { get; }

        /// <summary>
        /// Command to gang or ungang all channels
        /// ControlerDataDisplay::SelectedDataGridGangedItems will be used by default for the 'CtrlChannelInfos' list.
        /// </summary>
        ICommand GangAllUnGangCommand { get; }

        /// <summary>
        /// This command is used to ungang all channels
        /// </summary>
        ICommand GangUngangAllCommand { get; }

        /// <summary>
        /// This command is used to ungang or gang the selected channel
        /// </summary>
        ICommand GangUngangSelectedChannelCommand { get; }

        /// <summary>
        /// This command is used to gang all channels
        /// </summary>
        ICommand GangGangAllCommand { get; }

        /// <summary>
        /// This command is used set the 'fill' or 'key' type for the selected ganged channel
        /// </summary>
        ICommand SetFillKeyTypeCommand { get; }

        /// <summary>
        /// Command used to gang/ungang items in the ganged data grid.
        /// </summary>
        ICommand DataGridGangedClickCommand { get; }

        /// <summary>
        /// Alias for ExecuteGrabCommand.
        /// </summary>
        ICommand GrabCommand { get; }

        /// <summary>
        /// Command used for jog back.
        /// </summary>
        ICommand JogBackCommand { get; }

        /// <summary>
        /// Command used for jog back in loop.
        /// </summary>
        ICommand JogBackInLoopCommand { get; }

        /// <summary>
        /// Command used for jog forward.
        /// </summary>
        ICommand JogForwardCommand { get; }

        /// <summary>
        /// Command used for jog forward in loop.
        /// </summary>
        ICommand JogForwardInLoopCommand { get; }

        /// <summary>
        /// Command used to link to spd (lores)
        /// </summary>
        ICommand LinkToLoResCommand { get; }


        /// <summary>
        /// Command used to link to a lores from the spd already linked to our video resolution player
        /// </summary>
        ICommand LinkToExistingLoResCommand { get; }

        /// <summary>
        /// Command used load train on next chronological train.
        /// </summary>
        ICommand LiveOnNextTrainCommand { get; }

        /// <summary>
        /// Command used load train on previous train.
        /// </summary>
        ICommand LiveOnPreviousTrainCommand { get; }

        /// <summary>
        /// Command to load the next ganged clip
        /// </summary>
        ICommand LoadNextGangedClipCommand { get; }

        /// <summary>
        /// Command to load the previous ganged clip
        /// </summary>
        ICommand LoadPreviousGangedClipCommand { get; }

        /// <summary>
        /// Command used to lock-unlock panel (so nobody can use the panel)
        /// </summary>
        ICommand LockPanelCommand { get; }

        /// <summary>
        /// Command used snap to LIVE.
        /// </summary>
        ICommand SnapToLiveCommand { get; }

        /// <summary>
        /// Command used to stop jogball in loop mode.
        /// </summary>
        ICommand StopJogLoopCommand { get; }

        /// <summary>
        /// Command used to synchronized second control.
        /// </summary>
        ICommand Switch2ndControlCommand { get; }

        /// <summary>
        /// Command used to synchronized channel.
        /// </summary>
        ICommand SyncChannelCommand { get; }

        /// <summary>
        /// Command used to synchronized gang channels.
        /// </summary>
        ICommand SynchronizeGangChannelCommand { get; }

        /// <summary>
        /// Take command
        /// </summary>
        ICommand TakeCommand { get; }

        /// <summary>
        /// Alias for ExecuteLockUserIdCommand.
        /// </summary>
        ICommand LockUserIDCommand { get; }

        /// <summary>
        /// Command used to loop on the ON-AIR playlist element.
        /// </summary>
        ICommand LoopElemPlaylistOnAirCommand { get; }

        /// <summary>
        /// Command used to set a on-air playlist element loop to end.
        /// </summary>
        ICommand MarkInCommand { get; }

        /// <summary>
        /// Command used to set a on-air playlist element loop to end.
        /// </summary>
        ICommand MarkOutCommand { get; }

        /// <summary>
        /// Next command
        /// </summary>
        ICommand NextCommand { get; }

        /// <summary>
        /// Command used to set pause.
        /// </summary>
        ICommand PauseCommand { get; }

        /// <summary>
        /// Command used to play between mark in and mark out.
        /// </summary>
        ICommand PlayBetweenMarksCommand { get; }

        /// <summary>
        /// Command used to play var.
        /// </summary>
        ICommand PlayVarCommand { get; }

        /// <summary>
        /// Command used to play var.
        /// </summary>
        ICommand PreviewTransitionCommand { get; }

        /// <summary>
        /// Command to recue the complete playlist names
        /// </summary>
        ICommand RecuePlaylistCommand { get; }

        /// <summary>
        /// Command used to Reset In/Out to original value
        /// </summary>
        ICommand ResetInOutToOriginalValueCommand { get; }

        /// <summary>
        /// Command used to return command for Jog bar.
        /// </summary>
        ICommand ReturnCommand { get; }

        /// <summary>
        /// Command to update a clip metadatas
        /// </summary>
        ICommand UpdateClipCommand { get; }

        /// <summary>
        /// Command to save a new clip with the current settings.
        /// </summary>
        ICommand SaveNewClipCommand { get; }

        /// <summary>
        /// Command called to set the next clip to append on first playlist
        /// </summary>
        ICommand AppendCommand { get; }

        /// <summary>
        /// Command used to set black screen on-air.
        /// </summary>
        ICommand SetBlackScreenCommand { get; }

        /// <summary>
        /// This command is used to Select the next ganged channel
        /// </summary>
        ICommand SelectNextGangedChannelCommand { get; }

        /// <summary>
        /// This command is used to Select the previous ganged channel
        /// </summary>
        ICommand SelectPreviousGangedChannelCommand { get; }

        /// <summary>
        /// This command is used to remove loop mode
        /// </summary>
        ICommand RemoveLoopModeCommand { get; }

        /// <summary>
        /// Command to reset black screen and set isIdle to the next element from play list.
        /// </summary>
        ICommand ResetBlackScreenCommand { get; }

        /// <summary>
        /// Command used to skip to next element.
        /// <para>Command will press 'take' button if player is loaded.</para>
        /// </summary>
        ICommand SkipCommand { get; }

        /// <summary>
        /// This command is used to toggle ganged ungang a channel.
        /// </summary>
        ICommand ToggleGangUngangCommand { get; }

        /// <summary>
        /// This command is used to load the previous playlist on screen.
        /// </summary>
        ICommand GotoPreviousPlaylistCommand { get; }

        /// <summary>
        /// Command to generate a thumbnail for the current clip
        /// </summary>
        ICommand GenerateThumbnailCommand { get; }

        /// <summary>
        /// This command is used to load the next playlist on screen.
        /// </summary>
        ICommand GotoNextPlaylistCommand { get; }

        /// <summary>
        /// Command used to set in (Clip) from Shuttle Pro
        /// </summary>
        ICommand SetInFromShuttleProCommand { get; }

        /// <summary>
        /// Command used to set out (Clip) from Shuttle Pro
        /// </summary>
        ICommand SetOutFromShuttleProCommand { get; }

        /// <summary>
        /// Command used to go to remaining time.
        /// </summary>
        ICommand GotoRemainingTimeCommand { get; }

        /// <summary>
        /// Command used to set out.
        /// </summary>
        ICommand SetOutCommand { get; }

        /// <summary>
        /// Command used to set in.
        /// </summary>
        ICommand SetInCommand { get; }

        /// <summary>
        /// Command used to change play out speed on-air. (use the one in the DisplayController if bindables)
        /// <para>Command will reload playlist if they are the same.</para>
        /// </summary>
        ICommand ChangeOnAirSpeedCommand { get; }

        /// <summary>
        /// Command used to set Osd mode
        /// </summary>
        ICommand SetOSDModeCommand { get; }

        /// <summary>
        /// Command used to append live to specific playlist.
        /// </summary>
        ICommand AppendLiveToPlaylistCommand { get; }

        /// <summary>
        /// This command returns true if I can load the PlayList given in argument
        /// </summary>
        ICommand CanILoadThePlayListCommand { get; }

        /// <summary>
        /// This command returns true if I can load the TimeLine given in argument
        /// </summary>
        ICommand CanILoadTheTimeLineCommand { get; }

        /// <summary>
        /// Command used to change the usage of TCIn/TC/TCOut as displayTcType stored in the player.
        /// </summary>
        ICommand ChangeDisplayTCTypeCommand { get; }

        /// <summary>
        /// Command used to jump x field in current play.
        /// </summary>
        ICommand DoJumpCommand { get; }

        /// <summary>
        /// Command called to go forward/backwards in the current clip by step given in argument
        /// </summary>
        ICommand DoStepCommand { get; }

        /// <summary>
        /// Command called to do a step with a TimeCodeGlobalInfo (HMSF)
        /// </summary>
        ICommand DoStepInSecondsCommand { get; }

        /// <summary>
        /// Update the clip on-air with the timecode arguments.
        /// </summary>
        ICommand GotoTcCommand { get; }

        /// <summary>
        /// Command used to preload element AL, Var, any clip (by LouthID)
        /// </summary>
        ICommand LoadClipActionByLouthIdCommand { get; }

        /// <summary>
        /// Command used to preload element AL, Var, any clip (by ClipName)
        /// </summary>
        ICommand LoadClipActionByClipNameCommand { get; }

        /// <summary>
        /// Command used to preload element AL, Var, any clip (by LsmId)
        /// </summary>
        ICommand LoadClipActionByVarIdCommand { get; }

        /// <summary>
        /// Command used to preload element AL, Var, any clip (by LsmId)
        /// </summary>
        ICommand LoadClipActionByLsmIDCommand { get; }

        /// <summary>
        /// Command used to pre-load a playlist element.
        /// </summary>
        ICommand PreLoadMediaItemCommand { get; }

        /// <summary>
        /// This command is used to remove a channel from the current grid relative to asset
        /// </summary>
        ICommand RemoveGCCommand { get; }

        /// <summary>
        /// This command is used to update channel infos of grid gang with the widget data (IPStatusNotiData)
        /// </summary>
        ICommand UpdateDataGCCommand { get; }

        /// <summary>
        /// Command to unlink ON-AIR playout
        /// </summary>
        ICommand UnLinkCommand { get; }

        /// <summary>
        /// This command is used to set the ASRunLog on or off (as defined in the parameter)
        /// </summary>
        ICommand SetAsRunLogCommand { get; }

        /// <summary>
        /// analyze and launch the good command to change current ISA state
        /// </summary>
        ICommand ChainCommand { get; }

        /// <summary>
        /// Command used to freeze the player on the clip.
        /// </summary>
        ICommand StopPlayCommand { get; }

        /// <summary>
        /// This command is used to set end cue on or off (depending of the parameter)
        /// </summary>
        ICommand SetEndCueCommand { get; }

        /// <summary>
        /// Go to the linked clip
        /// </summary>
        ICommand GotoLinkedClipCommand { get; }

        /// <summary>
        /// Command to take picture of the current played clip
        /// </summary>
        ICommand TakePictureCommand { get; }

        /// <summary>
        /// Command used to insert clip in the playlist on-air.
        /// </summary>
        ICommand InsertClipInPlaylistOnAirCommand { get; }

        /// <summary>
        /// This command is used to set the End Cue preroll
        /// </summary>
        ICommand SetEndCuePrerollCommand { get; }

        /// <summary>
        /// This command is used to set the channel mode to picture or sound for audio
        /// </summary>
        ICommand SetImgModeCommand { get; }

        /// <summary>
        /// This command is used to load a clip to the player associated to this command
        /// </summary>
        ICommand LoadClipCommand { get; }

        /// <summary>
        /// This command is used to load the summary of the oncoming clip
        /// </summary>
        ICommand LoadClipSummaryCommand { get; }

        /// <summary>
        /// This command is used to set the current post roll duration
        /// </summary>
        ICommand SetPostRollDurationCommand { get; }

        /// <summary>
        /// This command is used when user press Live button on keyboard or remote
        /// </summary>
        ICommand LiveCommand { get; }

        /// <summary>
        /// This command is used to move clip on-air
        /// </summary>
        ICommand PlayCommand { get; }

        /// <summary>
        /// This command is used when user press enter to be set on-air
        /// </summary>
        ICommand SetOnAirCommand { get; }

        /// <summary>
        /// This command is used to set clip interest level
        /// </summary>
        ICommand SetInterestLevelCommand { get; }

        /// <summary>
        /// This command is called to load the linked clip
        /// </summary>
        ICommand ClickOnLinkedClipCommand { get; }

        /// <summary>
        /// This command is used for linking to train chronologically
        /// </summary>
        ICommand LinkToChannelCommand { get; }

        /// <summary>
        /// Command called when shuttle next is linked 
        /// </summary>
        ICommand NextClipFromShuttleCommand { get; }

        /// <summary>
        /// Command called when shuttle previous is linked 
        /// </summary>
        ICommand PreviousClipFromShuttleCommand { get; }

        /// <summary>
        /// This command is used to unload the clip or playlist from the SWP
        /// </summary>
        ICommand UnloadClipOrPlaylistFromSWPCommand { get; }

        /// <summary>
        /// Command called to maximize or minimize the video display
        /// </summary>
        ICommand SetVideoDisplayMaximizedCommand { get; }
        #endregion

        #region Properties

        /// <summary>
        /// Get indicator to know if both mix can be done on the same channel.
        /// <para>Software is running.</para>
        /// <para>Channel must be idle</para>
        /// <para>Variable has to be Alive.</para>
        /// <para>AssetItem must be linked.</para>
        /// </summary>
        bool IsMixOnOneChannel
        {
            // Read-only. The summary lists the conditions that must all hold for this to be true.
            get;
        }

        /// <summary>
        /// Get the FF Speed setting of this logicPlayerSF
        /// </summary>
        ICtrlFFSpeedSetting FFSpeed { get; }

        /// <summary>
        /// Get the FR Speed setting of this logicPlayerSF
        /// </summary>
        ICtrlFFSpeedSetting FRSpeed { get; }

        #region SW Player

        /// <summary>
        /// Get a value indicating that software player is loaded and player info are not yet received.
        /// </summary>
        bool SoftwarePlayerLoadedAndNoPlayerInfo { get; }

        /// <summary>
        /// Get a value indicating that software player is not loaded or waiting for player info.
        /// </summary>
        bool SoftwarePlayerNotLoadedOrReadyToListen { get; }

        /// <summary>
        /// Settable flag read while train loads are handled. It is grouped with the software player
        /// members.
        /// </summary>
        bool LoadEmptyNameAndMetadataForTrains { get; set; }
        #endregion

        #region VideoDisplay

        /// <summary>
        /// Set/Get a value indicating the player is linking or message to GetVideoDisplay has been sent.
        /// </summary>
        bool GetVideoDisplay { get; set; }

        #endregion

        /// <summary>
        /// Read-only flag that sits next to the remaining-time members.
        /// </summary>
        bool RemainingTimeCanDisplayNull { get; }

        /// <summary>
        /// Clip name held for the update-clip flow. It is kept apart from ClipName, so editing this
        /// value does not change the loaded clip's name.
        /// </summary>
        string UpdatableClipName { get; set; }

        /// <summary>
        /// Tape id held for the update-clip flow, alongside UpdatableClipName.
        /// </summary>
        string UpdatableTapeId { get; set; }

        /// <summary>
        /// Audio level monitoring switch for this player.
        /// </summary>
        bool AudioLevelMonitoring { get; set; }

        /// <summary>
        /// Audio gain as a signed int. The interface sets no range, so implementations must clamp
        /// or reject values themselves.
        /// </summary>
        int AudioGain { get; set; }

        /// <summary>
        /// Audio output channel index as an int. No range is declared here.
        /// </summary>
        int AudioOutputChannel { get; set; }

        /// <summary>
        /// Read-only. It reports the channel configuration, and callers cannot change it through
        /// this interface.
        /// </summary>
        bool ChannelIsInExclusiveConfig { get; }

        /// <summary>
        /// When set, a null timecode is accepted by this player.
        /// </summary>
        bool TCNullAllowed { get; set; }

        /// <summary>
        /// The eABRollNextPlaylistElemChanged summary gives the range of this value as 0 to 23.
        /// Setting it outside that range breaks what listeners to that event expect.
        /// </summary>
        int ABRollNextPlaylistElem { get; set; }

        /// <summary>
        /// Keyword panel for this player. It is read-only, so callers cannot replace it.
        /// </summary>
        ICtrlKeywordPanel CtrlKeywordPanel { get; }

        /// <summary>
        /// Metadata profile in use. SetNeedToLoadMetadata asks the player to load or refresh it.
        /// </summary>
        ICtrlMetaDataProfile MetadataProfile { get; set; }

        /// <summary>
        /// Flag tied to ClipIPInfo notifications.
        /// </summary>
        bool NotifyClipIPInfo { get; set; }

        /// <summary>
        /// Flag that controls the linked clip thumbnails. Used together with GetLinkedClips and the
        /// LinkedClips* options.
        /// </summary>
        bool DisplayLinkedClipsThumbnail { get; set; }

        /// <summary>
        /// Asset item currently loaded. It is read-only here and is exposed alongside Asset.
        /// </summary>
        ICtrlAssetItem AssetItem { get; }

        /// <summary>
        /// Asset currently loaded. It is read-only here.
        /// </summary>
        ICtrlAsset Asset { get; }

        /// <summary>
        /// Read-only simplified player state. Changes to it are raised through
        /// eSimpleStatePlayerChanged.
        /// </summary>
        CtrlSimpleStatePlayer SimpleStatePlayer { get; }

        /// <summary>
        /// Kind of element loaded on the player. Unlike ModeId, it can be set.
        /// </summary>
        CtrlPlayerElemType PlayerElemType { get; set; }

        /// <summary>
        /// Read-only mode id of this player.
        /// </summary>
        CtrlModeId ModeId { get; }

        /// <summary>
        /// Settable flag that relates AssetItem to Asset.
        /// </summary>
        bool NoAssetItemHiForAsset { get; set; }

        /// <summary>
        /// Settable waiting flag of the player, kept apart from PlayerReadyState.
        /// </summary>
        bool PlayerWaiting { get; set; }

        /// <summary>
        /// As-run log status held as a raw byte. SetAsRunLogCommand switches the log on or off.
        /// </summary>
        byte AsRunLogSatus { get; set; }

        /// <summary>
        /// Unsigned lower bound. It is paired with BorneOut, and ExecuteSetLimitCommand takes the
        /// same pair.
        /// </summary>
        uint BorneIn { get; set; }

        /// <summary>
        /// Unsigned upper bound. It is paired with BorneIn.
        /// </summary>
        uint BorneOut { get; set; }

        /// <summary>
        /// Stored in-point as a uint field value. It is paired with MemoryFieldOut and sits beside
        /// MemoryTCIn.
        /// </summary>
        uint MemoryFieldIn { get; set; }

        /// <summary>
        /// Stored out-point as a uint field value. It is paired with MemoryFieldIn.
        /// </summary>
        uint MemoryFieldOut { get; set; }

        /// <summary>
        /// State of the loop button. It is kept apart from LoopMode.
        /// </summary>
        bool LoopButtonState { get; set; }
        #endregion

        #region CtrlPlayerSF property

        /// <summary>
        /// Get the Guid of the linked SPD.
        /// </summary>
        [Obsolete("This property is using a guid to reach the video resolution spd. You should use another property instead")]
        Guid LinkedSPGuid { get; set; }

        /// <summary>
        /// The clipName
        /// </summary>
        string ClipName { get; set; }

        /// <summary>
        /// Gets or sets the clip protected status.
        /// </summary>
        /// <value>The clip protected status.</value>
        short ClipProtectedStatus { get; set; }

        /// <summary>
        /// Get or set if the jogball/ shuttle/ control panel is connected or not
        /// </summary>
        bool Config { get; set; }

        /// <summary>
        /// Get or set the current elemGuidOnAir
        /// </summary>
        Guid CurrentElemGuidONAIR { get; set; }
        /// <summary>
        /// Guid of the playlist element. It sits next to ElemPlaylistID, which is an int, so an
        /// element can be reached by either.
        /// </summary>
        Guid ElemPlaylistGuid { get; set; }

        /// <summary>
        /// Define the primary time code in use.
        /// /// <para>This parameter is set to 'TC_PRIMARY.TIME_CODE' by default.</para>
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY DisplayTCType { get; set; }

        /// <summary>
        /// Int value tied to the AB roll members.
        /// </summary>
        int ElemPlsABRollUpdated { get; set; }


        /// <summary>
        /// Indicate if all menu allowed
        /// </summary>
        bool EnableMenu { get; set; }

        /// <summary>
        /// Get or set the endcue duration
        /// </summary>
        ushort EndCueDuration { get; set; }

        /// <summary>
        /// Get or set the end cue state
        /// </summary>
        /// <value>The end cue state.</value>
        byte EndCueState { get; set; }

        /// <summary>
        /// Show if the button has change
        /// </summary>
        bool GangButtonChange { get; set; }

        /// <summary>
        /// Get or set the current image mode
        /// </summary>
        CIPRemoteConstants.LsmChannelImgMode ImgMode { get; set; }

        /// <summary>
        /// Get or set the current linkToPlaylistFromPlayerControler
        /// </summary>
        int LinkToPlaylistFromPlayerControler { get; set; }

        /// <summary>
        /// Get or set the pseudo name of the live train - Format "%s,%d", pictureBox->m_camera, m_lsmSerialNum;
        /// </summary>
        string LiveTrain { get; set; }

        /// <summary>
        /// To get clipsummary for Live
        /// </summary>
        ICtrlAssetItem LiveTrainInfos { get; set; }

        /// <summary>
        /// Get or set the current loop mode
        /// </summary>
        CIPRemoteConstants.LoopType LoopMode { get; set; }

        /// <summary>
        /// Get or set the current next element Guid
        /// </summary>
        Guid NextElemGuid { get; set; }

        /// <summary>
        /// Get or set the current mode
        /// </summary>
        bool OnAirStatus { get; set; }

        /// <summary>
        /// Represent Program or Prevue mode
        /// </summary>
        bool PGMPRVMode { get; set; }

        /// <summary>
        /// Get or set the current player readyState
        /// </summary>
        bool PlayerReadyState { get; set; }

        /// <summary>
        /// Get or set the current porstrolDuration
        /// </summary>
        ushort PostRollDuration { get; set; }



        /// <summary>
        /// Get or set the current porstrolstate
        /// </summary>
        /// <value>The end cue state.</value>
        byte PostRollPlayingSatus { get; set; }

        /// <summary>
        /// Get or set the current porstrolstate
        /// </summary>
        /// <value>The end cue state.</value>
        byte PostRollState { get; set; }

        /// <summary>
        /// Get or set the ProtectedIn
        /// </summary>
        uint ProtectIn { get; set; }

        /// <summary>
        /// Get or set the ProtectedOut
        /// </summary>
        uint ProtectOut { get; set; }

        /// <summary>
        /// Get or set the current recstatus
        /// </summary>
        /// <value>The end cue state.</value>
        byte RecStatus { get; set; }

        /// <summary>
        /// Get or set the Boolean to indicate if the ganged grids are visible
        /// </summary>
        bool ShowGangedChannels { get; set; }

        /// <summary>
        /// Set/Get a value indicating if the shuttle (Use for editing only) is connected or not.
        /// </summary>
        [Obsolete]
        bool ShuttlePro { get; set; }

        /// <summary>
        /// Get or set the speed label for FF
        /// </summary>
        [Obsolete]
        string SpeedFFLabel { get; set; }

        /// <summary>
        /// Get or set the speed label for FR
        /// </summary>
        [Obsolete]
        string SpeedFRLabel { get; set; }

        /// <summary>
        /// Get or set the current speedD
        /// </summary>
        int SpeedD { get; set; }

        /// <summary>
        /// Get or set the current speedN
        /// </summary>
        int SpeedN { get; set; }

        /// <summary>
        /// Get or set the current speed
        /// </summary>
        string SpeedStr { get; set; }

        /// <summary>
        /// Get or set the player state
        /// </summary>
        CtrlStatePlayer StatePlayer { get; set; }

        /// <summary>
        /// Get or set the current clip linked playlist in popmenu
        /// </summary>
        string PopupLinkedClipMenuItem { get; set; }

        /// <summary>
        /// Get or set the position in the playlist of the first clip
        /// </summary>
        int PopupLinkedClipPosition { get; set; }

        /// <summary>
        /// Get or set the train linked name in popmenu
        /// </summary>
        string PopupNetworkTrainMenuItem { get; set; }

        /// <summary>
        /// Get or set the position in the playlist of the first train
        /// </summary>
        int PopupNetworkTrainPosition1 { get; set; }

        /// <summary>
        /// Get or set the position in the playlist of the first train
        /// </summary>
        int PopupNetworkTrainPosition2 { get; set; }

        /// <summary>
        /// Get or set the current train position in the playlist
        /// </summary>
        int PopupTrainPosition { get; set; }

        /// <summary>
        /// Get or set the current popup train id in popup
        /// </summary>
        string PopupTrainUser { get; set; }

        /// <summary>
        /// LSM serial number of the link, paired with LinkNum. The uint type matches the serial
        /// number parameters used elsewhere in this contract.
        /// </summary>
        uint LinkLsmSerialNum { get; set; }

        /// <summary>
        /// Get or set the current link number
        /// </summary>
        int LinkNum { get; set; }

        /// <summary>
        /// Get or set the current playlistElem
        /// </summary>
        int ElemPlaylistID { get; set; }

        /// <summary>
        /// Get or set the current playlist id
        /// </summary>
        int PlaylistID { get; set; }

        /// <summary>
        /// Grid view gang group definition
        /// </summary>
        int GridGCGroup { get; set; }

        /// <summary>
        /// Field value of the in-point as a uint, next to TCIn, which is a TimeCodeGlobalInfo.
        /// </summary>
        uint TimeCodeInField { get; set; }

        /// <summary>
        /// Get or set the TimeCode of train
        /// </summary>
        CIPRemoteConstants.LsmRemainingTimeType CapacityRemainingType { get; set; }

        /// <summary>
        /// Get or set the 'CapacityRemainingValue'
        /// </summary>
        TimeCodeGlobalInfo CapacityRemainingValue { get; set; }


        /// <summary>
        /// Noti clipNumUser
        /// </summary>
        uint ClipNumUser { get; set; }

        /// <summary>
        /// Get or set the clip channel
        /// </summary>
        int ClipChannelNum { get; set; }

        /// <summary>
        /// Get or set the clipCurrentAssetItemId, list of linked clip id separated by comas
        /// </summary>
        int ClipCurrentAssetItemId { get; set; }

        /// <summary>
        /// Get or set the clipCurrentAssetItemIsTrain, list of boolean separated by comas
        /// </summary>
        bool ClipCurrentAssetItemIsTrain { get; set; }

        /// <summary>
        /// Get or set the clip lsmSerialNum
        /// </summary>
        uint ClipLsmSerialNumber { get; set; }

        /// <summary>
        /// IDLSMEx for data binding of Clip in SW Player
        /// </summary>
        ICtrlIDLSMEx LsmID { get; set; }

        /// <summary>
        /// Get the channelName
        /// </summary>
        string ChannelName { get; set; }

        /// <summary>
        /// Get or set if the player is linked to a channel
        /// </summary>
        bool IsLinkedToPGM { get; set; }

        /// <summary>
        /// Get if the player is a lo res player
        /// </summary>
        bool IsLoResPlayer { get; }

        /// <summary>
        /// Get or set the Lock variable.
        /// </summary>
        bool IsLock { get; set; }

        /// <summary>
        /// Get or set if the panel is visible
        /// </summary>
        bool JogbarVisible { get; set; }

        /// <summary>
        /// Get if the player is of type PLAYER_CLIP or PLAYER_TRAIN
        /// </summary>
        bool IsTrainLoaded { get; }

        /// <summary>
        /// Read-only. It is true when a timeline is loaded, and it pairs with IsTrainLoaded.
        /// </summary>
        bool IsTimeline { get; }

        /// <summary>
        /// Get or set the variable MemoryTCIn field on remote control
        /// </summary>
        TimeCodeGlobalInfo MemoryTCIn { get; set; }

        /// <summary>
        /// Get or set the MemoryTCInOut on remote control:  camea_on_air = MemoryTCIn,TCIn,TCOut,MemoryTCOut ;
        /// </summary>
        TimeCodeGlobalInfo MemoryTCInOut { get; set; }

        /// <summary>
        /// Get or set the variable MemoryTCOut field on remote control
        /// </summary>
        TimeCodeGlobalInfo MemoryTCOut { get; set; }

        /// <summary>
        /// Get or set the variable to display TCin field on remote control
        /// </summary>
        TimeCodeGlobalInfo TCIn { get; set; }

        /// <summary>
        /// Get or set the variable TCOut field on remote control
        /// </summary>
        TimeCodeGlobalInfo TCOut { get; set; }

        /// <summary>
        /// Get or set the variable to display TC field on remote control
        /// </summary>
        TimeCodeGlobalInfo TimeCode { get; set; }

        /// <summary>
        /// Get/Set TCin of element
        /// </summary>
        TimeCodeGlobalInfo LimitIn { get; set; }

        /// <summary>
        /// Get/Set TCOut of element
        /// </summary>
        TimeCodeGlobalInfo LimitOut { get; set; }

        /// <summary>
        /// Set/Set the current player VideoFormat
        /// <para>The element can be LSM format or SONY format.</para>
        /// </summary>
        CIPRemoteConstants.LSM_Video VideoFormat { get; set; }

        /// <summary>
        /// Get or set the current player VideoMode (LSM_SDI_MASTER, LSM_SDI_GENLOCK, LSM_FILE)
        /// <para>The element can be LSM format or SONY format.</para>
        /// </summary>
        CIPRemoteConstants.VideoDisplayMode VideoMode { get; set; }

        /// <summary>
        /// Lock state of the player. Changes to it are raised through eLockChanged.
        /// </summary>
        CtrlLockType Lock { get; set; }

        /// <summary>
        /// Diff mode of the player.
        /// </summary>
        CtrlDiffModePlayer DiffModePlayer { get; set; }

        /// <summary>
        /// Forced mode as a raw byte.
        /// </summary>
        byte ForceModePlayer { get; set; }

        /// <summary>
        /// Channel that is highlighted at the moment. It is read-only.
        /// </summary>
        ICtrlChannelInfos HighlightCurrentChannel { get; }

        /// <summary>
        /// Observable collection of channel infos for gang grid updates. It is read-only, so
        /// callers change its contents rather than replace it.
        /// </summary>
        ICtrlObservableCollection<ICtrlChannelInfos> UpdateGC_Infos { get; }

        /// <summary>
        /// Get list of channel retrieves from href widget
        /// </summary>
        ICtrlChannelInfos PlayerInfo { get; }

        /// <summary>
        /// Get the last clip gived (from OCX or from GetClipAndProtectedThumbnail Cmd or from linked clip or from next clip widget)
        /// </summary>
        ICtrlClipIPInfos ClipIPInfo { get; }

        /// <summary>
        /// Get the last created clip
        /// </summary>
        ICtrlClipSummary LatestCreatedClip { get; }

        /// <summary>
        /// Get the last created clip list
        /// </summary>
        ICtrlObservableCollection<ICtrlClipSummary> LatestCreatedClips { get; }

        /// <summary>
        /// Get the last 20 loaded clip in IDLSMEx.
        /// </summary>
        ICtrlClipSummary[] LatestLoadedClips { get; }

        /// <summary>
        /// Get the popup linked clip in IDLSMEx.
        /// </summary>
        ICtrlIDLSMEx PopupLinkedClipIDLSMEx { get; }

        /// <summary>
        /// Get value for the channel of Grid gang dataGrid in QuickAndDirty area.
        /// </summary>
        ICtrlChannelInfos GridGCDDChannel { get; }

        /// <summary>
        /// Return the Clip IDLSMEx
        /// </summary>
        ICtrlIDLSMEx ClipIDLSMEx { get; }

        /// <summary>
        /// Get the next clip published on the network.
        /// </summary>
        ICtrlIDLSMEx NextClip { get; }

        /// <summary>
        /// Get the popup train in a channelInfos.
        /// </summary>
        ICtrlChannelInfos PopupTrainChannelInfos { get; }

        /// <summary>
        /// Get the popup network train in a channel infos.
        /// </summary>
        ICtrlChannelInfos PopupNetworkTrainChannelInfos { get; }

        /// <summary>
        /// Get the video display control.
        /// <para>Value is null if not available.</para>
        /// </summary>
        FrameworkElement VideoDisplayControl { get; }

        /// <summary>
        /// Get a value indicating that the video display control is available (type UserControlSPLayer) or not.
        /// <para>UserControlSPLayer needs to be linked for the control to be available.</para>
        /// </summary>
        bool IsVideoDisplayControlAvailable { get; }

        /// <summary>
        /// Get a value indicating that the video display is maximize or not.
        /// <para>True means is maximize.</para>
        /// </summary>
        bool IsVideoDisplayMaximized { get; }


        /// <summary>
        /// Get or set the current ABRollElemStatus value
        /// </summary>
        CIPRemoteConstants.ABRollElemStatus ABRollElemStatusValue { get; set; }   
     
        /// <summary>
        /// Get or set the current AB Roll Playlist Loaded value
        /// </summary>
        short ABRollPlaylistLoaded { get; set; }

        /// <summary>
        /// Get or set the current ABRollGroup
        /// </summary>
        byte ABRollGroup { get; set; }

        /// <summary>
        /// Get or set the value to indicate if linked clip included the source clip also
        /// </summary>
        bool LinkedClipsIncludeSourceClip { get; set; }

        /// <summary>
        /// Get or set the value to indicate if linked clip are displayed only for ganged channels
        /// </summary>
        bool LinkedClipsIncludeGangedOnly { get; set; }

        /// <summary>
        /// Flag to know if we display infos on LoResPlayer
        /// </summary>
        bool ShowOsdOnLoResPlayer { get; set; }

        /// <summary>
        /// Allow us to know if OCX has been stolen or not
        /// </summary>
        bool OCXHasBeenStolen { get; set; }

        /// <summary>
        /// Flag for whether this player is linked to RemoteB.
        /// </summary>
        bool IsLinkedToRemoteB { get; set; }

        /// <summary>
        /// Flag for whether this player is linked to the shuttle.
        /// </summary>
        bool IsLinkedToShuttle { get; set; }

        /// <summary>
        /// Unlock flag for the timeline.
        /// </summary>
        bool TimelineTLOUnLocked { get; set; }

        /// <summary>
        /// When set, the list of last created clips refreshes itself.
        /// </summary>
        bool AutoRefreshLastCreatedClips { get; set; }

        /// <summary>
        /// User id that holds the lock. It is the counterpart of LockUserIDCommand.
        /// </summary>
        int LockUserID { get; set; }

        /// <summary>
        /// Get a boolean indicating if we are in IP Edit or not.
        /// </summary>
        bool IsInIpEdit { get; set; }
        #endregion

        #region CtrlPlayerSF Methods

        /// <summary>
        /// Call CtrlLogicAction::ExecuteChangeLoopModeCommand
        /// </summary>
        void ExecuteChangeLoopModeCommand();

        /// <summary>
        /// Call CtrlLogicAction::ExecuteChannelSynchronizedCommand
        /// </summary>
        void ExecuteChannelSynchronizedCommand();

        /// <summary>
        /// Clear In (Clip)
        /// </summary>
        void ExecuteClearInCommand();

        /// <summary>
        /// Clear In from Shuttle (Clip)
        /// </summary>
        void ExecuteClearInFromShuttleProCommand();

        /// <summary>
        /// Clear In (TimeLine)
        /// </summary>
        void ExecuteClearInTimelineCommand();

        /// <summary>
        /// Clear next autochain
        /// </summary>
        void ExecuteClearNextAutochainCommand();

        /// <summary>
        /// Clear Out (Clip)
        /// </summary>
        void ExecuteClearOutCommand();

        /// <summary>
        /// Clear Out from Shuttle (Clip)
        /// </summary>
        void ExecuteClearOutFromShuttleProCommand();

        /// <summary>
        /// Clear Out (TimeLine)
        /// </summary>
        void ExecuteClearOutTimelineCommand();

        /// <summary>
        /// Set cues in mode.
        /// </summary>
        void ExecuteCueInCommand();

        /// <summary>
        /// Set cues out mode.
        /// </summary>
        void ExecuteCueOutCommand();

        /// <summary>
        /// Delete fill and key link on-air.
        /// </summary>
        void ExecuteDeleteFillAndKeyLinkCommand();

        /// <summary>
        /// Take picture of the last field pre loaded.
        /// <para>Note: this command only works for HI player.</para>
        /// </summary>
        void ExecuteDoPhotoCommand();

        /// <summary>
        /// Fast forward the player
        /// </summary>
        void ExecuteFastForwardCommand();

        /// <summary>
        /// Fast rewind the player
        /// </summary>
        void ExecuteFastRewindCommand();

        /// <summary>
        /// Goto In (clip) from Shuttle Pro
        /// </summary>
        void ExecuteGotoInFromShuttleProCommand();

        /// <summary>
        /// Goto Out (clip) from Shuttle Pro
        /// </summary>
        void ExecuteGotoOutFromShuttleProCommand();

        /// <summary>
        /// Gang or ungang all channels
        /// ControlerDataDisplay::DG will be used by default for the 'CtrlChannelInfos' list.
        /// </summary>
        void ExecuteGangAllUnGangCommand();

        /// <summary>
        /// This function is used to ungang all channels
        /// </summary>
        void ExecuteGangUngangAllCommand();

        /// <summary>
        /// This function is used to gang all channels.
        /// </summary>
        void ExecuteGangGangAllCommand();

        /// <summary>
        /// Alias for ExecuteGrabCommand.
        /// </summary>
        void ExecuteGrabCommand();

        /// <summary>
        /// Execute the jog back command
        /// </summary>
        void ExecuteJogBackCommand();

        /// <summary>
        /// Execute the jog back in loop command.
        /// </summary>
        void ExecuteJogBackInLoopCommand();

        /// <summary>
        /// Execute the jog forward command
        /// </summary>
        void ExecuteJogForwardCommand();

        /// <summary>
        /// Execute the jog forward in loop command
        /// </summary>
        void ExecuteJogForwardInLoopCommand();

        /// <summary>
        /// Link to spd (lores)
        /// </summary>
        void ExecuteLinkToLoResCommand();

        /// <summary>
        /// Link to a lores from the spd already linked to our video resolution player
        /// </summary>
        /// <param name="_SPGuid"></param>
        void ExecuteLinkToExistingLoResCommand(Guid _SPGuid);

        /// <summary>
        /// Go to train on next on-air train
        /// </summary>
        void ExecuteLiveOnNextTrainCommand();

        /// <summary>
        /// Go to train on previous on-air train
        /// </summary>
        void ExecuteLiveOnPreviousTrainCommand();

        /// <summary>
        /// Load the next ganged clip
        /// </summary>
        void ExecuteLoadNextGangedClipCommand();

        /// <summary>
        /// Load the previous ganged clip
        /// </summary>
        void ExecuteLoadPreviousGangedClipCommand();

        /// <summary>
        /// Lock the control panel so nobody in co work can open another control panel.
        /// </summary>
        void ExecuteLockPanelCommand();

        /// <summary>
        /// Snap to LIVE.
        /// </summary>
        void ExecuteSnapToLiveCommand();

        /// <summary>
        /// Stop the JogBall in loop mode
        /// </summary>
        void ExecuteStopJogLoopCommand();

        /// <summary>
        /// Synchronized 2nd control.
        /// </summary>
        void ExecuteSwitch2ndControlCommand();

        /// <summary>
        /// Synchronized control with channel.
        /// </summary>
        void ExecuteSyncChannelCommand();

        /// <summary>
        /// Synchronized gang channels.
        /// </summary>
        void ExecuteSynchronizeGangChannelCommand();

        /// <summary>
        /// Take command        
        /// </summary>
        void ExecuteTakeCommand();

        /// <summary>
        /// Lock user Id command
        /// </summary>
        void ExecuteLockUserIDCommand();

        /// <summary>
        /// Loop current clip and wait for the next one in the playlist
        /// </summary>
        void ExecuteLoopElemPlaylistOnAirCommand();

        /// <summary>
        /// Split the current loop on the next element
        /// </summary>
        void ExecuteSplitElemPlaylistOnAirCommand();

        /// <summary>
        /// Mark in of the loop to current field.
        /// </summary>
        void ExecuteMarkInCommand();

        /// <summary>
        /// Mark out of the loop to current field.
        /// </summary>
        void ExecuteMarkOutCommand();

        /// <summary>
        /// Next command
        /// </summary>
        void ExecuteNextCommand();

        /// <summary>
        /// Set pause.
        /// </summary>
        void ExecutePauseCommand();

        /// <summary>
        /// Play between set marks.
        /// </summary>
        void ExecutePlayBetweenMarksCommand();

        /// <summary>
        /// Play Var
        /// </summary>
        void ExecutePlayVarCommand();

        /// <summary>
        /// Command used to play Preview Transition
        /// </summary>
        void ExecutePreviewTransitionCommand();

        /// <summary>
        /// Recue the complete playlist names
        /// </summary>
        void ExecuteRecuePlaylistCommand();

        /// <summary>
        /// Reset the ins and outs to the original values that were used for preloading or playing on air.
        /// </summary>
        void ExecuteResetInOutToOriginalValueCommand();

        /// <summary>
        /// Return command
        /// </summary>
        void ExecuteReturnCommand();

        /// <summary>
        /// Update the metadatas of the asset item linked to the current play.
        /// </summary>
        void ExecuteUpdateClipCommand();

        /// <summary>
        /// Create a new clip with the current clip element in/out and metadatas.
        /// </summary>
        void ExecuteSaveNewClipCommand();

        /// <summary>
        /// Go to black screen on-air.
        /// </summary>
        void ExecuteSetBlackScreenCommand();

        /// <summary>
        /// Select the next Ganged channel on the surface
        /// </summary>
        void ExecuteSelectNextGangedChannelCommand();

        /// <summary>
        /// Select the previous Ganged channel on the surface
        /// </summary>
        void ExecuteSelectPreviousGangedChannelCommand();

        /// <summary>
        /// Remove loop command
        /// </summary>
        void ExecuteRemoveLoopModeCommand();

        /// <summary>
        /// Resets the black screen. ResetBlackScreenCommand says it also sets idle to the next
        /// playlist element.
        /// </summary>
        void ExecuteResetBlackScreenCommand();

        /// <summary>
        /// Skip next clip for HFR
        /// This command will set black screen and set isIdle to the next element from play list.
        /// </summary>
        void ExecuteSkipCommand();

        /// <summary>
        /// Toggle ganged/ungang for a channel.
        /// </summary>
        void ExecuteToggleGangUngangCommand();

        /// <summary>
        /// Load the previous playlist on screen
        /// </summary>
        void ExecuteGotoPreviousPlaylistCommand();

        /// <summary>
        /// Generate a thumbnail for the current clip
        /// </summary>
        void ExecuteGenerateThumbnailCommand();

        /// <summary>
        /// Load the next playlist on screen
        /// </summary>
        void ExecuteGotoNextPlaylistCommand();

        /// <summary>
        /// Set in (clip) from Shuttle Pro
        /// </summary>
        void ExecuteSetInFromShuttleProCommand();

        /// <summary>
        /// Set Out (clip) from Shuttle Pro
        /// </summary>
        void ExecuteSetOutFromShuttleProCommand();

        /// <summary>
        /// Shortcut command used to link to the workstation channel.
        /// </summary>
        void ExecuteLinkToWorkstationChannelCommand();

        /// <summary>
        /// Command used to append live to specific playlist
        /// </summary>
        void ExecuteAppendLiveToPlaylistCommand(int _playlistID);
        /// <summary>
        /// Command called to append the live train to the playlist given in argument.
        /// </summary>
        /// <param name="_playlistID"> playlist id </param>
        /// <param name="_ElemGuidDest"> guid of the playlist element to put the live train before</param>
        void ExecuteAppendLiveToPlaylistCommand(int _playlistID, Guid _ElemGuidDest);

        /// <summary>
        /// This command returns true if I can load the PlayList given in argument
        /// </summary>
        void ExecuteCanILoadThePlayListCommand(int _PlaylistId);
        /// <summary>
        /// This command returns true if I can load the TimeLine given in argument
        /// </summary>
        void ExecuteCanILoadTheTimeLineCommand(int _timeLineId);

        /// <summary>
        /// GotoRemainingTime
        /// </summary>
        void ExecuteGotoRemainingTimeCommand(TimeCodeGlobalInfo _TimeCodeGlobalInfo);

        /// <summary>
        /// Command used to change the usage of TCIn/TC/TCOut as displayTcType stored in the player.
        /// </summary>
        void ExecuteChangeDisplayTCTypeCommand(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);


        /// <summary>
        /// Jump x field in current play.
        /// </summary>
        /// <param name="_step"></param>
        void ExecuteDoJumpCommand(int _step);

        /// <summary>
        /// Do a step with a TimeCodeGlobalInfo (HMSF)
        /// </summary>
        void ExecuteDoStepCommand(TimeCodeGlobalInfo _HMSF);

        /// <summary>
        /// Steps by a whole number of units. This overload sits beside the one that takes a
        /// TimeCodeGlobalInfo step.
        /// </summary>
        void ExecuteDoStepCommand(int _step);

        /// <summary>
        /// Step In Seconds.
        /// </summary>
        /// <param name="_seconds"></param>
        void ExecuteDoStepInSecondsCommand(int _seconds);

        /// <summary>
        /// Go to TC.
        /// </summary>
        /// <param name="_TC"></param>
        void ExecuteGotoTcCommand(TimeCodeGlobalInfo _TC);

        /// <summary>
        /// Grab the current field into the given path.
        /// </summary>
        /// <param name="_path"></param>
        void ExecuteGrabCommand(string _path);

        /// <summary>
        /// Grab the current field.
        /// </summary>
        /// <param name="_fromRemote"></param>
        void ExecuteGrabCommand(bool _fromRemote);

        /// <summary>
        /// Load clip by partial louthID.
        /// </summary>
        /// <param name="_clipLouthId"></param>
        void ExecuteLoadClipActionByLouthIdCommand(string _clipLouthId);

        /// <summary>
        /// Load clip by partial clip name.
        /// </summary>
        /// <param name="_clipName"></param>
        void ExecuteLoadClipActionByClipNameCommand(string _clipName);

        /// <summary>
        /// Load var by partial varId.
        /// </summary>
        /// <param name="_clipVarId"></param>
        void ExecuteLoadClipActionByVarIdCommand(string _clipVarId);

        /// <summary>
        /// Pre load media item.
        /// </summary>
        /// <param name="_mediaItemID"></param>
        void ExecutePreLoadMediaItemCommand(int _mediaItemID);

        /// <summary>
        /// This function is used to remove a channel from the current grid
        /// </summary>
        void ExecuteRemoveGCCommand(ICtrlChannelInfos _ci);

        /// <summary>
        /// Update channel gang information.
        /// </summary>
        void ExecuteUpdateDataGCCommand(int _group);

        /// <summary>
        /// Unlink current channel from on-air playout.
        /// </summary>
        void ExecuteUnLinkCommand();

        /// <summary>
        /// Show or hide the video display.
        /// </summary>
        void ExecuteShowHideVideoDisplayCommand();

        /// <summary>
        /// This command is used to see the asrunlog
        /// </summary>
        void ExecuteSetAsRunLogCommand(bool _Active);

        /// <summary>
        /// Call 'SetChainID' command
        /// </summary>
        /// <param name="_IPClipID"></param>
        void ExecuteChainCommand(int _IPClipID);

        /// <summary>
        /// This command is used to freeze the player on the current clip.
        /// </summary>
        /// <param name="_VerifyOnAir"></param>
        void ExecuteStopPlayCommand(bool _VerifyOnAir);

        /// <summary>
        /// Next command
        /// </summary>
        /// <param name="_checkPlaylist">ask for checking the playlist type</param>
        void ExecuteNextCommand(bool _checkPlaylist);

        /// <summary>
        /// Go to next according to step given in argument.
        /// </summary>
        /// <param name="_step"></param>
        void ExecuteNextCommand(int _step);

        /// <summary>
        /// This command is used to set end cue on or off
        /// </summary>
        /// <param name="endCueOn_Off"></param>
        void ExecuteSetEndCueCommand(bool _endCueOn_Off);

        /// <summary>
        /// This command is used to go to the linked clip on in line play
        /// </summary>
        /// <param name="_idLSMEx"></param>
        void ExecuteGotoLinkedClipCommand(ICtrlIDLSMEx _idLSMEx);

        /// <summary>
        /// Go to previous according to step given in argument.
        /// </summary>
        /// <param name="_step"></param>
        void ExecuteGotoPreviousPlaylistCommand(int _step);

        /// <summary>
        /// Command to take picture of the current played clip
        /// </summary>
        /// <param name="_filename"></param>
        void ExecuteTakePictureCommand(string _filename);

        /// <summary>
        /// Command used to insert clip in the playlist on-air.
        /// </summary>
        /// <param name="_assetItemID"></param>
        void ExecuteInsertClipInPlaylistOnAirCommand(int _assetItemID);
        /// <summary>
        /// This command is used to set the END QUE preroll
        /// </summary>
        /// <param name="_ValPreroll">Value in half frame to set</param>
        void ExecuteSetEndCuePrerollCommand(ushort _ValPreroll);

        /// <summary>
        /// Sets the channel to picture or sound mode. Check CanExecuteSetImgModeCommand with the
        /// same mode before calling.
        /// </summary>
        void ExecuteSetImgModeCommand(CIPRemoteConstants.LsmChannelImgMode _ImgMode);

        /// <summary>
        /// This function is used to load a clip to the player associated to this command
        /// </summary>
        /// <param name="_IPClipID"></param>
        void ExecuteLoadClipCommand(int _IPClipID, bool _displayFKMessage = false);

        /// <summary>
        /// Sets the post roll duration. The parameter is a short here, but PostRollDuration is a
        /// ushort, so a negative value does not fit the property.
        /// </summary>
        void ExecuteSetPostRollDurationCommand(short _postRollDuration);

        /// <summary>
        /// This activity sends a message to the player in order to receive player status
        /// </summary>
        void ExecuteGetSoftwarePlayerDisplayCommand();

        /// <summary>
        /// Reset in and/or the out
        /// </summary>
        /// <param name="_resetIn"> true mean reset in</param>
        /// <param name="_resetOut"> true mean reset out</param>
        void ExecuteResetInOutCommand(bool _resetIn, bool _resetOut);

        /// <summary>
        /// Command used to append a clip id to the specified playlist.
        /// </summary>
        /// <param name="_playlistID"></param>
        /// <param name="_clipID"></param>
        /// <param name="_elemGuidDest"></param>
        void ExecuteAppendClipToPlaylistCommand(int _playlistID, int _clipID, Guid _elemGuidDest);

        /// <summary>
        /// Command to append an asset (clip or train) to the specified playlist.
        /// </summary>
        /// <param name="_Playlist"></param>
        /// <param name="_clipID"></param>
        /// <param name="_elemGuidDest"></param>
        void ExecuteAppendClipToPlaylistCommand(ICtrlIpdBasedPlaylistItem _Playlist, int _clipID, Guid _elemGuidDest);

        /// <summary>
        /// Command to append an asset id (clip or train) to the specified playlist.
        /// </summary>
        /// <param name="_Playlist"></param>
        /// <param name="_AssetID"></param>
        /// <param name="_elemGuidDest"></param>
        void ExecuteAppendAssetToPLaylistCommand(ICtrlIpdBasedPlaylistItem _Playlist, int _AssetID, Guid _elemGuidDest);

        /// <summary>
        /// This function is used to gang or ungang all channels
        /// </summary>
        /// <param name="_DG">liste of channels</param>
        /// <param name="_GangorUngang">true = gang, false = ungang</param>
        void ExecuteGangAllUnGangCommand(ICtrlObservableCollection<ICtrlChannelInfos> _DG, bool _GangorUngang);

        /// <summary>
        /// This function is used to gang or ungang a channel
        /// </summary>
        /// <param name="_ci">The channel causing the change</param>
        /// <param name="_force">force change</param>
        /// <param name="_forcedState">forced state</param>
        void ExecuteGangUnGangCommand(ICtrlChannelInfos _ci, bool _force, bool _forcedState);

        /// <summary>
        /// This function is used to ungang or gang the selected channel
        /// </summary>
        void ExecuteGangUngangSelectedChannelCommand();

        /// <summary>
        /// This function is used to go to a specific field
        /// </summary>
        /// <param name="_fieldValue"></param>
        /// <param name="_Preload"></param>
        void ExecuteGotoFieldCommand(uint _fieldValue, bool _Preload);

        /// <summary>
        /// This function is used to ... oh my good
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Camera"></param>
        /// <param name="_LsmID"></param>
        void ExecuteGotoLinkedClipCommand(uint _LsmSerialNum, string _Camera, short _LsmID);

        /// <summary>
        /// Goto train
        /// </summary>
        /// <param name="_SelectedTrain"></param>
        /// <param name="_live"></param>
        void ExecuteGotoTrainCommand(ICtrlChannelInfos _SelectedTrain, bool _live);

        /// <summary>
        /// Go to black screen.
        /// </summary>
        /// <param name="_setToIdle"></param>
        void ExecuteSetBlackScreenCommand(bool _setToIdle);

        /// <summary>
        /// Skip specific playlist element from CtrlLogicActionSF as bindables
        /// <para>Command will press 'take' button if player is loaded.</para>
        /// </summary>
        /// <param name="_playlistElem"></param>
        void ExecuteSkipCommand(ICtrlIpdBasedPlaylistElem _playlistElem);

        /// <summary>
        /// Next action for the player 2E
        /// </summary>
        /// <param name="_playlistElem"></param>
        void ExecuteNextCommand(ICtrlIpdBasedPlaylistElem _playlistElem);

        /// <summary>
        /// Link to a pgm channel specially with the parameters given in argument
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_PlayerChannelIndex"></param>
        void ExecuteLinkToPGMCommand(uint _MachineID, byte _PlayerChannelIndex);

        /// <summary>
        /// Link to a pgm channel by using information in ControlDataDisplay
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_PlayerChannelIndex"></param>
        void ExecuteLinkToPGMFromShuttleCommand(uint _MachineID, byte _PlayerChannelIndex);

        /// <summary>
        /// This command is used when user press Live button on keyboard or remote
        /// </summary>
        /// <param name="_camera"></param>
        /// <param name="_lsmSN"></param>
        /// <param name="_CheckForGanged"></param>
        void ExecuteLiveCommand(string _camera = "", uint _lsmSN = 0, bool _CheckForGanged = true);

        /// <summary>
        /// Load clip action.
        /// </summary>
        /// <param name="_IPClipID"></param>
        /// <param name="_AtTc"></param>
        void ExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, bool _displayFKMessage = false);
        /// <summary>
        /// Load clip action.
        /// </summary>
        /// <param name="_IPClipID"></param>
        /// <param name="_AtTc"></param>
        void ExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _displayFKMessage = false);
        /// <summary>
        /// The load overload with the most parameters. Shorter overloads leave out some of these
        /// arguments, and _displayFKMessage defaults to false.
        /// </summary>
        void ExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadTrainIfPossible, bool _displayFKMessage = false);
        /// <summary>
        /// Loads by clip id at a timecode, optionally as a train.
        /// </summary>
        void ExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible, bool _displayFKMessage = false);
        /// <summary>
        /// Same as the overload above, plus _ResetInOutSetByUser.
        /// </summary>
        void ExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible, bool _ResetInOutSetByUser, bool _displayFKMessage = false);
        /// <summary>
        /// Loads with an explicit primary timecode type, optionally as a train.
        /// </summary>
        void ExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible, bool _displayFKMessage = false);

        /// <summary>
        /// Loads by clip id with chain and play flags and no timecode.
        /// </summary>
        void ExecuteLoadClipCommand(bool _chain, int _IPClipID, bool _play, bool _displayFKMessage = false);

        /// <summary>
        /// Adds a grid element type to the chain and play load.
        /// </summary>
        void ExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, bool _displayFKMessage = false);

        /// <summary>
        /// Grid element type, chain and play, loaded at a timecode.
        /// </summary>
        void ExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, bool _displayFKMessage = false);

        /// <summary>
        /// Same as the overload above, with an explicit primary timecode type.
        /// </summary>
        void ExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _displayFKMessage = false);
        /// <summary>
        /// Load clip action.
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_chain"></param>
        /// <param name="_IPClipID"></param>
        /// <param name="_play"></param>
        /// <param name="_AtTc"></param>
        void ExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, bool _loadTrainIfPossible, bool _displayFKMessage = false);
        /// <summary>
        /// Same as the overload above, plus _loadTrainIfPossible.
        /// </summary>
        void ExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible, bool _displayFKMessage = false);

        /// <summary>
        /// Loads the clip named by an IDLSMEx.
        /// </summary>
        void ExecuteLoadClipActionByLsmIDCommand(ICtrlIDLSMEx _idLsmEx);
        /// <summary>
        /// Same as the overload above, but loads at the given timecode.
        /// </summary>
        void ExecuteLoadClipActionByLsmIDCommand(ICtrlIDLSMEx _idLsmEx, TimeCode _AtTC);

        /// <summary>
        /// Command used to load a clip action by IDLsmEx with a 'TimeCode' as argument.
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <param name="_AtTC"></param>
        void ExecuteLoadAssetCommand(int _AssetID, TimeCode _AtTC);
        /// <summary>
        /// Loads an asset at a timecode using an explicit primary timecode type.
        /// </summary>
        void ExecuteLoadAssetCommand(int _AssetID, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType);
        /// <summary>
        /// Command used to load a clip action by IDLsmEx with a 'TimeCode' as argument.
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <param name="_AtTC"></param>
        /// <param name="_TCType"></param>
        /// <param name="_Chain"></param>
        /// <param name="_Play"></param>
        void ExecuteLoadAssetCommand(int _AssetID, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _Chain, bool _Play, bool _LoadTrainIfPossible);

        /// <summary>
        /// Load the pre idle element which is on 'prevue' channel in 5 seconds (in the PL).
        /// </summary>               
        void ExecuteLoadTimeLineCommand(int _TLID);

        /// <summary>
        /// Load play list elem command
        /// </summary>
        void ExecuteLoadPlayListCommand(int _PlaylistItemID, ICtrlIpdBasedPlaylistElem _elem, bool _ForcePreloadEvenIfPLIsAlreadyLoaded, bool _InPlay);
        /// <summary>
        /// Loads a playlist and targets the element by its guid.
        /// </summary>
        void ExecuteLoadPlayListCommand(int _PlaylistItemID, Guid _elemGuid);
        /// <summary>
        /// Loads a playlist, and _InPlay says whether it plays.
        /// </summary>
        void ExecuteLoadPlayListCommand(int _PlaylistItemID, bool _InPlay);
        /// <summary>
        /// Loads a playlist and targets an element object.
        /// </summary>
        void ExecuteLoadPlayListCommand(int _PlaylistItemID, ICtrlIpdBasedPlaylistElem _elem);

        /// <summary>
        /// Go to the playlist elem 
        /// </summary>
        /// <param name="_index"></param>
        void ExecuteGotoPlayListElemCommand(ICtrlIpdBasedPlaylistElem _index);

        /// <summary>
        /// Rename on-air clip.
        /// </summary>
        /// <param name="_ClipName"></param>
        void ExecuteLogicalRenameClipCommand(string _ClipName);

        /// <summary>
        /// Execute change play-out.
        /// </summary>
        /// <param name="_idLsm"></param>
        /// <param name="_live"></param>
        void ExecuteDoChangePlayoutCommand(ICtrlIDLSMEx _idLsm, bool _live, bool CheckForGangedClips = true, bool _play = false);

        /// <summary>
        /// Load clip action and chain it with current clip
        /// </summary>
        /// <param name="_clip"></param>
        /// <param name="_field"></param>
        /// <param name="_borneType"></param>
        /// <param name="_borneIn"></param>
        /// <param name="_borneOut"></param>
        void ExecuteDoClipChainCommand(ICtrlIDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut);

        /// <summary>
        /// Execute the load clip action.
        /// </summary>
        /// <param name="_clip"></param>        
        /// <param name="_field"></param>
        /// <param name="_borneType"></param>
        /// <param name="_borneIn"></param>
        /// <param name="_borneOut"></param>
        /// <param name="_play"></param>
        void ExecuteDoClipLoadCommand(ICtrlIDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut, bool _play = false);

        /// <summary>
        /// Play action on player.
        /// </summary>
        /// <param name="_ClipSummary"></param>
        void ExecutePauseOnOtherClipCommand(ICtrlClipSummary _ClipSummary);

        /// <summary>
        /// Set clip protected status.
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <param name="_protectedStatus"></param>
        void ExecuteSetClipProtectedStatusCommand(int _assetItemID, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus);

        /// <summary>
        /// Set endcue param. for tape eject
        /// </summary>
        /// <param name="_numGPI"></param>
        /// <param name="_TypeGpi"></param>
        /// <param name="_duration"></param>
        void ExecuteSetEndCueParamCommand(byte _numGPI, byte _TypeGpi, ushort _duration);

        /// <summary>
        /// This command is used to set parameters for play out
        /// </summary>
        /// <param name="_borneIn"></param>
        /// <param name="_borneout"></param>
        void ExecuteSetLimitCommand(uint _borneIn, uint _borneout);

        /// <summary>
        /// This command is used to set PostRoll and add PostRoll to next ganged clip if required
        /// </summary>
        /// <param name="_postRollType"></param>
        /// <param name="_nextBreak"></param>
        void ExecuteSetPostRollCommand(ushort _postRollType, bool _nextBreak);

        /// <summary>
        /// WARNING: DO NOT USE THOSE FONCTION OUTSIDE OF THE CLASS
        /// PreLoadPlayList is the one doing all the job, use it instead
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_displayFKMessage"></param>
        void ExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, bool _displayFKMessage = false);

        /// <summary>
        /// WARNING: DO NOT USE THOSE FONCTION OUTSIDE OF THE CLASS
        /// PreLoadPlayList is the one doing all the job, use it instead
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_tc"></param>
        /// <param name="_CueIn"></param>
        /// <param name="_CueOUt"></param>
        /// <param name="_displayFKMessage"></param>
        /// 
        void ExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, TimeCode _TC, bool _CueIn, bool _CueOUt, bool _displayFKMessage = false);

        /// <summary>
        /// WARNING: DO NOT USE THOSE FONCTION OUTSIDE OF THE CLASS
        /// PreLoadPlayList is the one doing all the job, use it instead
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_instance"></param>
        /// <param name="_insFIFO"></param>
        /// <param name="_displayFKMessage"></param>
        /// 
        void ExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD, bool _CueIn, bool _CueOUt, bool _displayFKMessage = false);
        /// <summary>
        /// Preload playlist command.
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_instance"></param>
        /// <param name="_insFIFO"></param>
        void ExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD, bool _CueIn, bool _CueOUt, TimeCode _tc, bool _displayFKMessage = false);


        /// <summary>
        /// WARNING: DO NOT USE THOSE FONCTION OUTSIDE OF THE CLASS
        /// LoadClipAction is the one doing all the job, use it instead
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_IPClipID"></param>
        void ExecuteSetNextAutochainCommand(CIPRemoteConstants.GridElementType _Type, int _IPClipID);

        /// <summary>
        /// This function is used to add a clip in the autochain list for the selected player in the playlist
        /// </summary>
        /// <param name="_ple"></param>
        /// <param name="_videoBorneOut"></param>
        void ExecuteSetNextAutochainCommand(ICtrlIpdBasedPlaylistElem _ple, uint _videoBorneOut);

        /// <summary>
        /// This function is used to add a clip in the autochain list for the current player
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_IPClipID"></param>
        /// <param name="_Play"></param>
        void ExecuteSetCurrentAutochainCommand(CIPRemoteConstants.GridElementType _Type, int _IPClipID, bool _Play);

        /// <summary>
        /// Pause another clip command.
        /// </summary>
        /// <param name="_ClipSummary"></param>
        /// <param name="_resetInOut"></param>
        void ExecutePauseOnOtherClipCommand(ICtrlClipSummary _ClipSummary, bool _resetInOut);

        /// <summary>
        /// Action for the OpenChannel
        /// </summary>
        /// <param name="_serialNumber"></param>
        /// <param name="_type"></param>
        /// <param name="_num"></param>
        void ExecuteOpenChannelCommand(uint _serialNumber, CIPRemoteConstants.LsmChannelType _type, byte _num);

        /// <summary>
        /// This function is used to play at the normal value, but could be done at a different speed 
        /// </summary>
        /// <param name="_speed"></param>
        void ExecutePlayCommand(short? _speed);

        /// <summary>
        /// Play at an optional speed with a priority flag. A null speed means no speed is given.
        /// </summary>
        void ExecutePlayCommand(short? _speed, bool _hiPriority);

        /// <summary>
        /// Adds an edit mode flag to the play above.
        /// </summary>
        void ExecutePlayCommand(short? _speed, bool _hiPriority, bool _editMode);
        /// <summary>
        /// Adds the play-var flag to the play above.
        /// </summary>
        void ExecutePlayCommand(short? _speed, bool _hiPriority, bool _editMode, bool _isPlayVar);

        /// <summary>
        /// Play with rational number
        /// </summary>
        /// <param name="_speedN">numerator</param>
        /// <param name="_speedD">denominator</param>
        void ExecutePlayCommand(short _speedN, ushort _speedD);

        /// <summary>
        /// Rational play speed with a priority flag. For example, _speedN 1 and _speedD 2 give half
        /// speed.
        /// </summary>
        void ExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority);

        /// <summary>
        /// Adds an edit mode flag to the rational play.
        /// </summary>
        void ExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode);
        /// <summary>
        /// Adds the play-var flag to the rational play.
        /// </summary>
        void ExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar);

        /// <summary>
        /// Adds a flag for checking limits.
        /// </summary>
        void ExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar, bool _checkLimit);

        /// <summary>
        /// The rational play with the most parameters, which also takes the wheel mode.
        /// </summary>
        void ExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar, bool _checkLimit, CIPRemoteConstants.RemoteBWheelMode _wheelMode);

        /// <summary>
        /// Preload timeline command.
        /// </summary>
        void ExecutePreloadTimelineCommand(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff);
        /// <summary>
        /// Timeline preload that also carries a play byte and a rational speed.
        /// </summary>
        void ExecutePreloadTimelineCommand(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD);
        /// <summary>
        /// Same as the overload above, plus an instance byte and a FIFO insert flag.
        /// </summary>
        void ExecutePreloadTimelineCommand(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD, byte _instance, bool _insFIFO);

        /// <summary>
        /// This function is used to set the in marker
        /// </summary>
        /// <param name="_TimeCodeGlobalInfo"></param>
        void ExecuteSetInCommand(TimeCodeGlobalInfo _TimeCodeGlobalInfo);

        /// <summary>
        /// This function is used to set the in marker
        /// </summary>
        /// <param name="_TimeCodeGlobalInfo"></param>
        void ExecuteSetOutCommand(TimeCodeGlobalInfo _TimeCodeGlobalInfo);

        /// <summary>
        /// This function is used to load on player a pl element from another datagrid or the pl
        /// </summary>
        /// <param name="elem"></param>
        void ExecuteDoLoadElemPlaylistCommand(ICtrlIpdBasedPlaylistElem elem, bool _preloadAndPlay = false);

        /// <summary>
        /// Command to set the player on air.
        /// </summary>
        void ExecuteSetOnAirCommand();

        /// <summary>
        /// Command to change the player on air speed.
        /// </summary>
        void ExecuteChangeOnAirSpeedCommand();

        /// <summary>
        /// Command to set Osd mode.
        /// </summary>
        void ExecuteSetOSDModeCommand();

        /// <summary>
        /// This command is used to set the duration of the current clip
        /// </summary>
        /// <param name="_TimeCodeGlobalInfo"></param>
        void ExecuteSetDurationCommand(TimeCodeGlobalInfo _TimeCodeGlobalInfo);
        #endregion

        #region CtrlPlayerSF Methode (CanExecute)
        /// <summary>
        /// Call CtrlLogicAction::CanExecuteChangeLoopModeCommand
        /// </summary>
        /// <returns></returns>
        bool CanExecuteChangeLoopModeCommand();

        /// <summary>
        /// Call CtrlLogicAction::CanExecuteChannelSynchronizedCommand
        /// </summary>
        /// <returns></returns>
        bool CanExecuteChannelSynchronizedCommand();

        /// <summary>
        /// Clear In (Clip)
        /// </summary>
        /// <returns></returns>
        bool CanExecuteClearInCommand();

        /// <summary>
        /// Clear In form Shuttle (Clip)
        /// </summary>
        /// <returns></returns>
        bool CanExecuteClearInFromShuttleProCommand();

        /// <summary>
        /// Clear In (TimeLine)
        /// </summary>
        /// <returns></returns>
        bool CanExecuteClearInTimelineCommand();

        /// <summary>
        /// Clear next autochain
        /// </summary>
        /// <returns></returns>
        bool CanExecuteClearNextAutochainCommand();

        /// <summary>
        /// Clear Out (Clip)
        /// </summary>
        /// <returns></returns>
        bool CanExecuteClearOutCommand();

        /// <summary>
        /// Clear Out from Shuttle Pro (Clip)
        /// </summary>
        /// <returns></returns>
        bool CanExecuteClearOutFromShuttleProCommand();

        /// <summary>
        /// Clear Out (TimeLine)
        /// </summary>
        /// <returns></returns>
        bool CanExecuteClearOutTimelineCommand();

        /// <summary>
        /// Set cues in mode.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteCueInCommand();

        /// <summary>
        /// Set cues out mode.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteCueOutCommand();

        /// <summary>
        /// Delete fill and key link on-air.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteDeleteFillAndKeyLinkCommand();

        /// <summary>
        /// Take photo of the current played field.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteDoPhotoCommand();

        /// <summary>
        /// Can execute that the player can fast forward
        /// </summary>
        /// <returns></returns>
        bool CanExecuteFastForwardCommand();

        /// <summary>
        /// Can the player fast rewind
        /// </summary>
        /// <returns></returns>
        bool CanExecuteFastRewindCommand();

        /// <summary>
        /// Goto In (clip) from ShuttlePro
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGotoInFromShuttleProCommand();

        /// <summary>
        /// Goto Out (clip) from ShuttlePro
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGotoOutFromShuttleProCommand();

        /// <summary>
        /// Can I gang or ungang all channels
        /// ControlerDataDisplay::SelectedDataGridGangedItems will be used by default for the 'CtrlChannelInfos' list.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGangAllUnGangCommand();

        /// <summary>
        /// Can it execute that it ungang all channels
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGangUngangAllCommand();

        /// <summary>
        /// Can it execute that it gang all channels.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGangGangAllCommand();        

        /// <summary>
        /// Can i execute the jog back
        /// </summary>
        /// <returns></returns>
        bool CanExecuteJogBackCommand();

        /// <summary>
        /// Can I execute the jog back in loop ??
        /// </summary>
        /// <returns></returns>
        bool CanExecuteJogBackInLoopCommand();

        /// <summary>
        /// Can I execute the jog forward
        /// </summary>
        /// <returns></returns>
        bool CanExecuteJogForwardCommand();

        /// <summary>
        /// Can I execute the forward in the loop
        /// </summary>
        /// <returns></returns>
        bool CanExecuteJogForwardInLoopCommand();

        /// <summary>
        /// Can I execute the link to spd (lores)
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLinkToLoResCommand();

        /// <summary>
        /// Can I link to a lores from the spd already linked to our video resolution player
        /// </summary>
        /// <param name="_SPGuid"></param>
        /// <returns></returns>
        bool CanExecuteLinkToExistingLoResCommand(Guid _SPGuid);

        /// <summary>
        /// Can go to train on next on-air train
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLiveOnNextTrainCommand();

        /// <summary>
        /// Can go to train on previous on-air train
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLiveOnPreviousTrainCommand();

        /// <summary>
        /// Can I execute the load next ganged element ?? wtf
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLoadNextGangedClipCommand();

        /// <summary>
        /// Can I execute the load previous ganged clip ? wtf
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLoadPreviousGangedClipCommand();

        /// <summary>
        /// Lock the control panel so nobody in co work can open another control panel.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLockPanelCommand();

        /// <summary>
        /// Snap to live in any case.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSnapToLiveCommand();

        /// <summary>
        /// Stop the jogball in loop.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteStopJogLoopCommand();

        /// <summary>
        /// Synchronised 2nd control.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSwitch2ndControlCommand();

        /// <summary>
        /// Test to know if the 'SyncChannelCommand' command can be executed.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSyncChannelCommand();

        /// <summary>
        /// Test to know if the 'SynchronizeGangChannelCommand' command can be executed.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSynchronizeGangChannelCommand();

        /// <summary>
        /// Can the player on prevue channel take control the pgm.        
        /// </summary>
        /// <returns></returns>
        bool CanExecuteTakeCommand();

        /// <summary>
        /// Can the player call user Id command
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLockUserIDCommand();

        /// <summary>
        /// Can the on-air loop for play list be executed
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLoopElemPlaylistOnAirCommand();

        /// <summary>
        /// Can the split element command be executed.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSplitElemPlaylistOnAirCommand();

        /// <summary>
        /// Guard for ExecuteMarkInCommand.
        /// </summary>
        bool CanExecuteMarkInCommand();

        /// <summary>
        /// Guard for ExecuteMarkOutCommand.
        /// </summary>
        bool CanExecuteMarkOutCommand();

        /// <summary>
        /// Goto next element on-air.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteNextCommand();

        /// <summary>
        /// Set pause.
        /// </summary>
        /// <returns></returns>
        bool CanExecutePauseCommand();

        /// <summary>
        /// Can play between marks.
        /// </summary>
        /// <returns></returns>
        bool CanExecutePlayBetweenMarksCommand();

        /// <summary>
        /// Play var.
        /// </summary>
        /// <returns></returns>
        bool CanExecutePlayVarCommand();

        /// <summary>
        /// Can preview transition.
        /// </summary>
        /// <returns></returns>
        bool CanExecutePreviewTransitionCommand();

        /// <summary>
        /// Command to recue the complete playlist names
        /// </summary>
        bool CanExecuteRecuePlaylistCommand();

        /// <summary>
        /// Command to reset in/out to original value
        /// </summary>
        /// <returns></returns>
        bool CanExecuteResetInOutToOriginalValueCommand();

        /// <summary>
        /// Command return.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteReturnCommand();

        /// <summary>
        /// Execute to update clip.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteUpdateClipCommand();

        /// <summary>
        /// Execute to update clip.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteUpdateClipCommand(bool _withError);

        /// <summary>
        /// Execute to Save new clip.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSaveNewClipCommand();

        /// <summary>
        /// Execute to Save new clip.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSaveNewClipCommand(bool _withError);

        /// <summary>
        /// Can I select the next ganged channel
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSelectNextGangedChannelCommand();

        /// <summary>
        /// Can I select the previous ganged channel in datagrid
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSelectPreviousGangedChannelCommand();

        /// <summary>
        /// Can I remove loop mode
        /// </summary>
        /// <returns></returns>
        bool CanExecuteRemoveLoopModeCommand();

        /// <summary>
        /// Can it execute the reset black screen
        /// </summary>
        /// <returns></returns>
        bool CanExecuteResetBlackScreenCommand();

        /// <summary>
        /// Can I toggle ganged ungang.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteToggleGangUngangCommand();

        /// <summary>
        /// Can I generate thumbnail for the current clip
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGenerateThumbnailCommand();

        /// <summary>
        /// Can I load go to the next playlist
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGotoNextPlaylistCommand();

        /// <summary>
        /// Set in (clip) from ShuttlePro
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSetInFromShuttleProCommand();

        /// <summary>
        /// Set Out (clip) from ShuttlePro
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSetOutFromShuttleProCommand();

        /// <summary>
        /// Command to go to black screen.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSetBlackScreenCommand();

        /// <summary>
        /// Can Skip the current clip and move to the next ?.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSkipCommand();

        /// <summary>
        /// Can I goto the previous playlist ID ?.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGotoPreviousPlaylistCommand();

        /// <summary>
        /// Can go to grab a picture.
        /// <para>Only trains HI can be used for this commands.</para>
        /// <para>Software can only have a clip loaded as its current video-format.</para>
        /// </summary>
        bool CanExecuteGrabCommand();

        /// <summary>
        /// Can change play-out speed on-air.
        /// <para>Command should be executed only if 'change speed on-air' is possible.</para>
        /// </summary>
        /// <returns></returns>
        bool CanExecuteChangeOnAirSpeedCommand();

        /// <summary>
        /// Can change Osd mode
        /// </summary>
        /// <returns></returns>
        bool CanExecuteSetOSDModeCommand();

        /// <summary>
        /// Test to know if command can be executed.
        /// </summary>
        bool CanExecuteAppendLiveToPlaylistCommand(int _playlistID);
        /// <summary>
        /// Command used to check if we can call ExecuteLoadPlaylistCommand because it succeed in opening the PlayList list.
        /// </summary>
        /// <returns>True mean can execute</returns>
        bool CanExecuteCanILoadThePlayListCommand(int _PlaylistId);
        /// <summary>
        /// Command used to check if we can call ExecuteLoadPlaylistCommand because it succeed in opening the TimeLine list.
        /// </summary>
        /// <returns>True mean can execute</returns>
        bool CanExecuteCanILoadTheTimeLineCommand(int _timeLineId);

        /// <summary>
        /// GotoRemainingTimeCommand
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGotoRemainingTimeCommand(TimeCodeGlobalInfo _TimeCodeGlobalInfo);

        /// <summary>
        /// Guard for ExecuteChangeDisplayTCTypeCommand with the same timecode type.
        /// </summary>
        bool CanExecuteChangeDisplayTCTypeCommand(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);

        /// <summary>
        /// Jump step.
        /// </summary>
        /// <param name="_step"></param>
        /// <returns></returns>
        bool CanExecuteDoJumpCommand(int _step);

        /// <summary>
        /// Do step.
        /// </summary>
        /// <param name="_HMSF"></param>
        /// <returns></returns>
        bool CanExecuteDoStepCommand(TimeCodeGlobalInfo _HMSF);

        /// <summary>
        /// Guard for the integer step overload of ExecuteDoStepCommand.
        /// </summary>
        bool CanExecuteDoStepCommand(int _step);

        /// <summary>
        /// Do step in seconds.
        /// </summary>
        /// <param name="_seconds"></param>
        /// <returns></returns>
        bool CanExecuteDoStepInSecondsCommand(int _seconds);

        /// <summary>
        /// Go to tc.
        /// </summary>
        /// <param name="_TC"></param>
        /// <returns></returns>
        bool CanExecuteGotoTcCommand(TimeCodeGlobalInfo _TC);

        /// <summary>
        /// Load clip by partial louthID.
        /// </summary>
        /// <param name="_clipLouthId"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipActionByLouthIdCommand(string _clipLouthId);

        /// <summary>
        /// Load clip by partial clip name.
        /// </summary>
        /// <param name="_clipName"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipActionByClipNameCommand(string _clipName);

        /// <summary>
        /// Load var by partial varId.
        /// </summary>
        bool CanExecuteLoadClipActionByVarIdCommand(string _clipVarId);

        /// <summary>
        /// Guard for ExecutePreLoadMediaItemCommand with the same media item id.
        /// </summary>
        bool CanExecutePreLoadMediaItemCommand(int _mediaItemID);

        /// <summary>
        /// This function is used to remove a channel from the current grid relative to asset
        /// </summary>
        /// <returns></returns>
        bool CanExecuteRemoveGCCommand(ICtrlChannelInfos _ci);

        /// <summary>
        /// This function is used to remove a channel from the current grid relative to asset
        /// </summary>
        /// <returns></returns>
        bool CanExecuteUpdateDataGCCommand(int _group);

        /// <summary>
        /// Can i unlink on-air from playlist.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteUnLinkCommand();

        /// <summary>
        /// Can show or hide the video display.
        /// </summary>
        /// <returns></returns>
        bool CanExecuteShowHideVideoDisplayCommand();

        /// <summary>
        /// This command is used to see the asrunlog
        /// </summary>
        /// <param name="_Active">true if you want to see the ASRunLog</param>
        /// <returns>True mean can execute</returns>
        bool CanExecuteSetAsRunLogCommand(bool _Active);

        /// <summary>
        /// Can change the IPClipID
        /// </summary>
        /// <param name="_IPClipID"></param>
        /// <returns></returns>
        bool CanExecuteChainCommand(int _IPClipID);

        /// <summary>
        /// Can freeze the player
        /// </summary>
        /// <param name="_VerifyOnAir"></param>
        /// <returns></returns>
        bool CanExecuteStopPlayCommand(bool _VerifyOnAir);

        /// <summary>
        /// Can execute the endcue
        /// </summary>
        /// <param name="endCueOn_Off"></param>
        /// <returns></returns>
        bool CanExecuteSetEndCueCommand(bool _endCueOn_Off);

        /// <summary>
        /// Can go to the linked clip on-air
        /// </summary>
        /// <param name="_idLSMEx"></param>
        /// <returns></returns>
        bool CanExecuteGotoLinkedClipCommand(ICtrlIDLSMEx _idLSMEx);

        /// <summary>
        /// Can I take a picture of the current played clip
        /// </summary>
        /// <param name="_filename"></param>
        /// <returns></returns>
        bool CanExecuteTakePictureCommand(string _filename);

        /// <summary>
        /// Can insert clip in the playlist on-air.
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        bool CanExecuteInsertClipInPlaylistOnAirCommand(int _assetItemID);

        /// <summary>
        /// Set the END QUE preroll
        /// </summary>
        /// <param name="_ValPreroll">Value in half frame to set</param>
        /// <returns></returns>
        bool CanExecuteSetEndCuePrerollCommand(ushort _ValPreroll);

        /// <summary>
        /// Set the channel mode to picture or sound (for audio)
        /// </summary>
        /// <param name="_ImgMode">The mode to set to the channel</param>
        /// <returns></returns>
        bool CanExecuteSetImgModeCommand(CIPRemoteConstants.LsmChannelImgMode _ImgMode);

        /// <summary>
        /// This function is used to load a clip to the player associated to this command
        /// </summary>
        /// <param name="_IPClipID"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipCommand(int _IPClipID);

        /// <summary>
        /// Set the current post roll duration
        /// </summary>
        /// <param name="_postRollDuration">Gived Value</param>
        /// <returns></returns>
        bool CanExecuteSetPostRollDurationCommand(short _postRollDuration);

        /// <summary>
        /// Can execute skip
        /// </summary>
        /// <param name="_setToIdle"></param>
        /// <returns></returns>
        bool CanExecuteSetBlackScreenCommand(bool _setToIdle);

        /// <summary>
        /// Can execute skip
        /// </summary>
        /// <param name="_playlistElem"></param>
        /// <returns></returns>
        bool CanExecuteSkipCommand(ICtrlIpdBasedPlaylistElem _playlistElem);

        /// <summary>
        /// Can execute next
        /// </summary>
        /// <param name="_playlistElem"></param>
        /// <returns></returns>
        bool CanExecuteNextCommand(ICtrlIpdBasedPlaylistElem _playlistElem);

        /// <summary>
        /// Verify if we can execute the next command
        /// </summary>
        /// <param name="_checkPlaylist">ask for checking the playlist type</param>
        /// <returns></returns>
        bool CanExecuteNextCommand(bool _checkPlaylist);

        /// <summary>
        /// Can Go to next according to step given in argument.
        /// </summary>
        bool CanExecuteNextCommand(int _step);


        /// <summary>
        /// Can Go to previous according to step given in argument.
        /// </summary>
        bool CanExecuteGotoPreviousPlaylistCommand(int _step);

        /// <summary>
        /// Command Grab
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGrabCommand(string _path);

        /// <summary>
        ///Verify if we can execute reset in or out command
        /// </summary>
        /// <param name="_resetIn"></param>
        /// <param name="_resetOut"></param>
        /// <returns></returns>
        bool CanExecuteResetInOutCommand(bool _resetIn, bool _resetOut);

        /// <summary>
        /// Can append a clip id to the specified playlist..
        /// </summary>
        /// <param name="_playlistID"></param>
        /// <param name="_clipID"></param>
        /// <param name="_ElemGuidDest"></param>
        /// <returns></returns>
        bool CanExecuteAppendClipToPlaylistCommand(int _playlistID, int _clipID, Guid _ElemGuidDest);

        /// <summary>
        /// This function is used to gang or ungang all channels
        /// </summary>
        /// <param name="_DG"></param>
        /// <param name="_GangorUngang"></param>
        /// <returns></returns>
        bool CanExecuteGangAllUnGangCommand(List<ICtrlChannelInfos> _DG, bool _GangorUngang);

        /// <summary>
        /// Verify if we can execute the GangUngang command
        /// </summary>
        /// <param name="_ci"></param>
        /// <param name="_force"></param>
        /// <param name="_forcedState"></param>
        /// <returns></returns>
        bool CanExecuteGangUnGangCommand(ICtrlChannelInfos _ci, bool _force, bool _forcedState);

        /// <summary>
        /// This function is used to ungang or gang the selected channel
        /// </summary>
        /// <returns></returns>
        bool CanExecuteGangUngangSelectedChannelCommand();

        /// <summary>
        /// This function is used to verify if we can go to a specific field
        /// </summary>
        /// <param name="_fieldValue"></param>
        /// <param name="_Preload"></param>
        /// <returns></returns>
        bool CanExecuteGotoFieldCommand(uint _fieldValue, bool _Preload);

        /// <summary>
        /// Verify if can execute goto linked clip
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Camera"></param>
        /// <param name="_LsmID"></param>
        /// <returns></returns>
        bool CanExecuteGotoLinkedClipCommand(uint _LsmSerialNum, string _Camera, short _LsmID);

        /// <summary>
        /// Verify if can execute goto train
        /// </summary>
        /// <param name="_SelectedTrain"></param>
        /// <param name="_live"></param>
        /// <returns></returns>
        bool CanExecuteGotoTrainCommand(ICtrlChannelInfos _SelectedTrain, bool _live);

        /// <summary>
        /// Verify if can execute link to PGM
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_PlayerChannelIndex"></param>
        /// <returns></returns>
        bool CanExecuteLinkToPGMCommand(uint _MachineID, byte _PlayerChannelIndex);

        /// <summary>
        /// Verify if can execute link to PGM From Shuttle
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_PlayerChannelIndex"></param>
        /// <returns></returns>
        bool CanExecuteLinkToPGMFromShuttleCommand(uint _MachineID, byte _PlayerChannelIndex);

        /// <summary>
        /// Verify ActionLinkToWorkstationChannel
        /// </summary>
        /// <returns></returns>
        bool CanExecuteLinkToWorkstationChannelCommand();

        /// <summary>
        /// Verify if can execute live command
        /// </summary>
        /// <param name="_camera"></param>
        /// <param name="_lsmSN"></param>
        /// <param name="_CheckForGanged"></param>
        /// <returns></returns>
        bool CanExecuteLiveCommand(string _camera = "", uint _lsmSN = 0, bool _CheckForGanged = true);

        /// <summary>
        /// Execute load clip action.
        /// </summary>
        /// <param name="_IPClipID"></param>
        /// <param name="_AtTc"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc);
        /// <summary>
        /// Execute load clip action.
        /// </summary>
        /// <param name="_IPClipID"></param>
        /// <param name="_AtTc"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType);

        /// <summary>
        /// Guard for the load overload with the most parameters. It has no _displayFKMessage,
        /// because that flag only affects the execute side.
        /// </summary>
        bool CanExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadTrainIfPossible);

        /// <summary>
        /// Guard for loading by clip id at a timecode, optionally as a train.
        /// </summary>
        bool CanExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible);
        /// <summary>
        /// Same as the guard above, plus _ResetInOutSetByUser.
        /// </summary>
        bool CanExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, bool _loadTrainIfPossible, bool _ResetInOutSetByUser);

        /// <summary>
        /// Guard for loading with an explicit primary timecode type, optionally as a train.
        /// </summary>
        bool CanExecuteLoadClipCommand(int _IPClipID, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible);

        /// <summary>
        /// Guard for the chain and play load by clip id.
        /// </summary>
        bool CanExecuteLoadClipCommand(bool _chain, int _IPClipID, bool _play);

        /// <summary>
        /// Verify if can execute load clip
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_chain"></param>
        /// <param name="_IPClipID"></param>
        /// <param name="_play"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play);
        /// <summary>
        /// Execute load clip action.
        /// </summary>

        /// <returns></returns>
        bool CanExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc);

        /// <summary>
        /// Guard for a load with grid type, chain, play, timecode and timecode type.
        /// </summary>
        bool CanExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType);

        /// <summary>
        /// Guard for a load with grid type, chain, play, timecode and the train flag.
        /// </summary>
        bool CanExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, bool _loadTrainIfPossible);
        /// <summary>
        /// Execute load clip action.
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_chain"></param>
        /// <param name="_IPClipID"></param>
        /// <param name="_play"></param>
        /// <param name="_AtTc"></param>
        /// <param name="_loadTrainIfPossible"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipCommand(CIPRemoteConstants.GridElementType _Type, bool _chain, int _IPClipID, bool _play, TimeCode _AtTc, CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadTrainIfPossible);

        /// <summary>
        /// Verify if can execute load clip by lsm id
        /// </summary>
        /// <param name="_idLsmEx"></param>
        /// <returns></returns>
        bool CanExecuteLoadClipActionByLsmIDCommand(ICtrlIDLSMEx _idLsmEx);

        /// <summary>
        /// Command used to check if a load clip action can be executed.
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <param name="_AtTC"></param>
        /// <returns></returns>
        bool CanExecuteLoadAssetCommand(int _AssetID, TimeCode _AtTC);
        /// <summary>
        /// Guard for loading an asset with an explicit primary timecode type.
        /// </summary>
        bool CanExecuteLoadAssetCommand(int _AssetID, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType);

        /// <summary>
        /// Guard for the asset load with the most parameters.
        /// </summary>
        bool CanExecuteLoadAssetCommand(int _AssetID, TimeCode _AtTC, CIPRemoteConstants.TC_PRIMARY _TCType, bool _Chain, bool _Play, bool _LoadTrainIfPossible);

        /// <summary>
        /// Verify if can execute load time line command
        /// </summary>
        /// <param name="_TLID"></param>
        /// <returns></returns>
        bool CanExecuteLoadTimeLineCommand(int _TLID);

        /// <summary>
        /// Verify if can execute load playlist
        /// </summary>
        /// <param name="_PlaylistItemID"></param>
        /// <param name="_elem"></param>
        /// <param name="_ForcePreloadEvenIfPLIsAlreadyLoaded"></param>
        /// <param name="_InPlay"></param>
        /// <returns></returns>
        bool CanExecuteLoadPlayListCommand(int _PlaylistItemID, ICtrlIpdBasedPlaylistElem _elem, bool _ForcePreloadEvenIfPLIsAlreadyLoaded, bool _InPlay);

        /// <summary>
        /// Guard for loading a playlist by element guid.
        /// </summary>
        bool CanExecuteLoadPlayListCommand(int _PlaylistItemID, Guid _elemGuid);
        /// <summary>
        /// Guard for loading a playlist with the _InPlay flag.
        /// </summary>
        bool CanExecuteLoadPlayListCommand(int _PlaylistItemID, bool _InPlay);
        /// <summary>
        /// Guard for loading a playlist by element object.
        /// </summary>
        bool CanExecuteLoadPlayListCommand(int _PlaylistItemID, ICtrlIpdBasedPlaylistElem _elem);

        /// <summary>
        /// Test to know if command can be executed.
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        bool CanExecuteGotoPlayListElemCommand(ICtrlIpdBasedPlaylistElem _index);

        /// <summary>
        /// Verify if can execute physical rename
        /// </summary>
        /// <param name="_ClipName"></param>
        /// <returns></returns>
        bool CanExecuteLogicalRenameClipCommand(string _ClipName);

        /// <summary>
        /// Verify if can execute ActionDoChangePlayoutCommand
        /// </summary>
        /// <param name="_idLsm"></param>
        /// <param name="_live"></param>
        /// <returns></returns>
        bool CanExecuteDoChangePlayoutCommand(ICtrlIDLSMEx _idLsm, bool _live, bool CheckForGangedClips = true, bool _play = false);

        /// <summary>
        /// Verify if can execute chain clip
        /// </summary>
        /// <param name="_clip"></param>
        /// <param name="_field"></param>
        /// <param name="_borneType"></param>
        /// <param name="_borneIn"></param>
        /// <param name="_borneOut"></param>
        /// <returns></returns>
        bool CanExecuteDoClipChainCommand(ICtrlIDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut);

        /// <summary>
        /// Verify if can execute load clip
        /// </summary>
        /// <param name="_clip"></param>
        /// <param name="_field"></param>
        /// <param name="_borneType"></param>
        /// <param name="_borneIn"></param>
        /// <param name="_borneOut"></param>
        /// <param name="_play"></param>
        /// <returns></returns>
        bool CanExecuteDoClipLoadCommand(ICtrlIDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut, bool _play = false);

        /// <summary>
        /// Verify if can execute Pause on another clip
        /// </summary>
        /// <param name="_ClipSummary"></param>
        /// <returns></returns>
        bool CanExecutePauseOnOtherClipCommand(ICtrlClipSummary _ClipSummary);

        /// <summary>
        /// Verify if can execute physical rename
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <param name="_protectedStatus"></param>
        /// <returns></returns>
        bool CanExecuteSetClipProtectedStatusCommand(int _assetItemID, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus);

        /// <summary>
        /// Verify if can execute set endcue param
        /// </summary>
        /// <param name="_numGPI"></param>
        /// <param name="_TypeGpi"></param>
        /// <param name="_duration"></param>
        /// <returns></returns>
        bool CanExecuteSetEndCueParamCommand(byte _numGPI, byte _TypeGpi, ushort _duration);

        /// <summary>
        /// Verify if can execute set limit
        /// </summary>
        /// <param name="_borneIn"></param>
        /// <param name="_borneout"></param>
        /// <returns></returns>
        bool CanExecuteSetLimitCommand(uint _borneIn, uint _borneout);

        /// <summary>
        /// Verify if can execute set postroll
        /// </summary>
        /// <param name="_postRollType"></param>
        /// <param name="_nextBreak"></param>
        /// <returns></returns>
        bool CanExecuteSetPostRollCommand(ushort _postRollType, bool _nextBreak);

        /// <summary>
        /// Verify if can execute preload playlist command
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_displayFKMessage"></param>
        /// <returns></returns>
        bool CanExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff);

        /// <summary>
        /// Verify if can execute preload playlist command
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_TC"></param>
        /// <param name="_CueIn"></param>
        /// <param name="_CueOUt"></param>
        /// <param name="_displayFKMessage"></param>
        /// <returns></returns>
        bool CanExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, TimeCode _TC, bool _CueIn, bool _CueOUt);

        /// <summary>
        /// Verify if can execute preload playlist command
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_instance"></param>
        /// <param name="_insFIFO"></param>
        /// <param name="_displayFKMessage"></param>
        /// <returns></returns>
        bool CanExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD, bool _CueIn, bool _CueOUt);
        /// <summary>
        /// Verify if can execute preload playlist command
        /// </summary>
        /// <param name="_PlaylistItem"></param>
        /// <param name="_elemGuid"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <param name="_instance"></param>
        /// <param name="_insFIFO"></param>
        /// <returns></returns>
        bool CanExecutePreloadPlaylistCommand(ICtrlIpdBasedPlaylistItem _PlaylistItem, Guid _elemGuid, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD, bool _CueIn, bool _CueOUt, TimeCode _tc);


        /// <summary>
        /// Verify if can execute set next autochain
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_IPClipID"></param>
        /// <returns></returns>
        bool CanExecuteSetNextAutochainCommand(CIPRemoteConstants.GridElementType _Type, int _IPClipID);

        /// <summary>
        /// Verify if can execute set next autochain
        /// </summary>
        /// <param name="_ple"></param>
        /// <param name="_videoBorneOut"></param>
        /// <returns></returns>
        bool CanExecuteSetNextAutochainCommand(ICtrlIpdBasedPlaylistElem _ple, uint _videoBorneOut);

        /// <summary>
        /// Verify if can execute set current Autochain
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_IPClipID"></param>
        /// <param name="_Play"></param>
        /// <returns></returns>
        bool CanExecuteSetCurrentAutochainCommand(CIPRemoteConstants.GridElementType _Type, int _IPClipID, bool _Play);

        /// <summary>
        /// Can execute ___ stub
        /// </summary>
        /// <param name="_ClipSummary"></param>
        /// <param name="_resetInOut"></param>
        /// <returns></returns>
        bool CanExecutePauseOnOtherClipCommand(ICtrlClipSummary _ClipSummary, bool _resetInOut);

        /// <summary>
        /// Verify if we can execute OpenChannel
        /// </summary>
        /// <param name="_serialNumber"></param>
        /// <param name="_type"></param>
        /// <param name="_num"></param>
        /// <returns></returns>
        bool CanExecuteOpenChannelCommand(uint _serialNumber, CIPRemoteConstants.LsmChannelType _type, byte _num);

        /// <summary>
        /// Verify if can execute play
        /// </summary>
        /// <param name="_speed"></param>
        /// <returns></returns>
        bool CanExecutePlayCommand(short? _speed);

        /// <summary>
        /// Guard for play at an optional speed with priority.
        /// </summary>
        bool CanExecutePlayCommand(short? _speed, bool _hiPriority);

        /// <summary>
        /// Same as the guard above, plus the edit mode flag.
        /// </summary>
        bool CanExecutePlayCommand(short? _speed, bool _hiPriority, bool _editMode);
        /// <summary>
        /// Same as the guard above, plus the play-var flag.
        /// </summary>
        bool CanExecutePlayCommand(short? _speed, bool _hiPriority, bool _editMode, bool _isPlayVar);

        /// <summary>
        /// Verify if can execute play
        /// </summary>
        /// <param name="_speedN"></param>
        /// <param name="_speedD"></param>
        /// <returns></returns>
        bool CanExecutePlayCommand(short _speedN, ushort _speedD);

        /// <summary>
        /// Guard for rational play with priority.
        /// </summary>
        bool CanExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority);

        /// <summary>
        /// Same as the guard above, plus the edit mode flag.
        /// </summary>
        bool CanExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode);
        /// <summary>
        /// Same as the guard above, plus the play-var flag.
        /// </summary>
        bool CanExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar);

        /// <summary>
        /// Same as the guard above, plus the limit check flag.
        /// </summary>
        bool CanExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar, bool _checkLimit);

        /// <summary>
        /// Guard for the rational play with the most parameters, including the wheel mode.
        /// </summary>
        bool CanExecutePlayCommand(short _speedN, ushort _speedD, bool _hiPriority, bool _editMode, bool _isPlayVar, bool _checkLimit, CIPRemoteConstants.RemoteBWheelMode _wheelMode);

        /// <summary>
        /// Verify if can execute preload tiemline command
        /// </summary>
        /// <param name="_numTL"></param>
        /// <param name="_position"></param>
        /// <param name="_field"></param>
        /// <param name="_modeSwitch2Diff"></param>
        /// <param name="_modeEdit"></param>
        /// <param name="_modeDiff"></param>
        /// <returns></returns>
        bool CanExecutePreloadTimelineCommand(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff);
        /// <summary>
        /// Guard for the timeline preload with play and speed.
        /// </summary>
        bool CanExecutePreloadTimelineCommand(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD);
        /// <summary>
        /// Guard for the timeline preload with instance and FIFO insert.
        /// </summary>
        bool CanExecutePreloadTimelineCommand(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD, byte _instance, bool _insFIFO);


        /// <summary>
        /// Guard for ExecuteSetInCommand with the same timecode.
        /// </summary>
        bool CanExecuteSetInCommand(TimeCodeGlobalInfo _TimeCodeGlobalInfo);

        /// <summary>
        /// Test to know if set out command can be executed.
        /// </summary>
        /// <param name="_TimeCodeGlobalInfo"></param>
        /// <returns></returns>
        bool CanExecuteSetOutCommand(TimeCodeGlobalInfo _TimeCodeGlobalInfo);
        /// <summary>
        /// Test to know if can execute ExecuteDoLoadElemPlaylistCommand
        /// </summary>
        /// <returns>True mean can execute</returns>
        bool CanExecuteDoLoadElemPlaylistCommand(ICtrlIpdBasedPlaylistElem elem, bool _preloadAndPlay = false);
        #endregion

        /// <summary>
        /// Returns the latest loaded clips as an array. It sits beside the LatestLoadedClips
        /// property.
        /// </summary>
        ICtrlClipSummary[] GetLastestLoadedClips();
        /// <summary>
        /// Returns the linked clips as an array.
        /// </summary>
        ICtrlClipSummary[] GetLinkedClips();

        /// <summary>
        /// Set a value indicating this logic player needs to load or update its metadata profile.
        /// </summary>
        void SetNeedToLoadMetadata();

        /// <summary>
        /// Get a value indicating when the player is in exclusive mode 
        /// </summary>
        /// <param name="_secondaryChannelNum">secondary channel num</param>
        /// <returns>Return a reason for the blocked or not blocked playvar</returns>
        ReturnCodeGeneric<bool> IsSecondaryControlled(byte _secondaryChannelNum);

        /// <summary>
        /// This function is used to change SWP FF Speed
        /// </summary>
        /// <param name="num"></param>
        /// <param name="den"></param>
        void UpdateFFSpeed(ushort num, ushort den);

        /// <summary>
        /// This function is used to change SWP FR Speed
        /// </summary>
        /// <param name="num"></param>
        /// <param name="den"></param>
        void UpdateFRSpeed(ushort num, ushort den);

        /// <summary>
        /// Force the current Video Mode. Does not impacte the Player Video Settings
        /// </summary>
        /// <param name="videoMode"></param>
        void ForceCurrentVideoMode(CIPRemoteConstants.VideoDisplayMode videoMode);

        /// <summary>
        /// Execute the command to grab on the current player
        /// </summary>
        /// <param name="_GrabwithSpecificFile">Specify if we are using SPComLayer or Grab into RemoteB</param>
        void DoGrab(bool _GrabwithSpecificFile);

        /// <summary>
        /// Synchronize additional channels with specific settings.
        /// </summary>
        /// <param name="_additionalChannels"></param>
        void SynchronizeAdditionalChannels(List<ICtrlChannelInfo> _additionalChannels);
    }
}
