using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using System.Windows.Input;
using System.Windows.Forms;
using TORBETOR.IPDirector.Controler.CtrlClientDB;
using TORBETOR.IPDirector.Controler.CtrlIPEdit;
using DragEventArgs = System.Windows.Forms.DragEventArgs;

namespace TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF
{
    //*********************//
    // Public Enumerations //
    //*********************//

    enum GetCurrentMode
    {
        /// <summary>
        /// GetCurrentMode selects the reference used to resolve the block under the cursor;
        /// BLOCKFROMMOUSE is explicitly 0, so it is the default value of an unassigned field of
        /// this type.
        /// </summary>
        BLOCKFROMMOUSE = 0, // The block pointed has no relation with the current move 
        /// <summary>
        /// Takes the value 1; keep this order if the values are ever stored or compared as
        /// integers.
        /// </summary>
        MOUSEFROMBLOCK  // The actual move is based on the block (we use the corrected value for mouse pos)
    }

    //*********************//
    // Public Enumerations //
    //*********************//
    enum TleAction
    {
        /// <summary>
        /// None is the default value, so a freshly declared TleAction means no mouse action is in
        /// progress.
        /// </summary>
        None,
        /// <summary>
        /// Members up to and including Slide are the user editing actions; the comment after Slide
        /// marks the ones that never reach the Action log.
        /// </summary>
        SelectionBox,			//--- < Only appears in 2 axis mode 
        SetNowLine,             // Action: <Right Mouse button>
        DragDrop,               // Action: <Left Mouse button>, <Right Mouse button>,  + <Ctrl>
        /// <summary>
        /// ResizeLeft and ResizeRight share the mouse buttons and differ only by Shift or Alt held
        /// with Ctrl.
        /// </summary>
        ResizeLeft,             // Action: <Left Mouse button>, <Right Mouse button>, <Ctrl> + <Shift>
        ResizeRight,            // Action: <Left Mouse button>, <Right Mouse button>, <Ctrl> + <Alt>
        Roll,                   // Action: <Left Mouse button>, <Right Mouse button>, <Shift>
        /// <summary>
        /// Slip and Slide use only the left button, which tells them apart from Roll and the resize
        /// actions.
        /// </summary>
        Slip,                   // Action: <Left Mouse button> + <Ctrl> + <Shift>
        Slide,                  // Action: <Left Mouse button> + <Ctrl> + <Alt>

        // These Actions never appear in Action log
        DragAssetItem,          // Assign a channel from from Asset to the GFX's TimelineViewModel
        /// <summary>
        /// Members from DragAssetItem onward are interaction states kept out of the Action log, so
        /// adding a loggable action after this point would break that split.
        /// </summary>
        DragTimelineElem,       // Unlink a timeline element from a channel
        ViewBounds,             // Move the view bounds
        MoveTagAudioLevel,      // Moves the AudioLevel's Tag current IRQ
        /// <summary>
        /// This variant is limited to the range between the In and the Out.
        /// </summary>
        MoveTagAudioLevelBetweenInOut,		//--- < Moves the AudioLevel's Tag current IRQ between the In and Out
        MoveTagAudioLevelLine,   // Moves the AudioLevel's Tag inOrOutLine
        /// <summary>
        /// Carries the same comment as MoveTagAudioLevelLine; by its name it is the state before
        /// MoveTagAudioLevelLine starts.
        /// </summary>
        BeforeMoveTagAudioLevelLine,   // Moves the AudioLevel's Tag inOrOutLine
        /// <summary>
        /// BeforeMoveGPITag and MoveGPITag pair up the same way as the two audio level line states
        /// above them.
        /// </summary>
        BeforeMoveGPITag,
        MoveGPITag
    }


    /// <summary>
    /// ICtrlLogicTimelineSF is the contract of the timeline window controller. It covers the
    /// players, edit-to-air (E2A), marks, drag and drop, undo and the on-screen display, and brings
    /// in both the SF and SL view model contracts.
    /// </summary>
    interface ICtrlLogicTimelineSF
        : ICtrlLogicActionSF
        , IGfxViewModelSF
        , IGfxViewModelSL
    {
        #region ------------------------------ EVENTS ------------------------------

        // eVideoModeChanged
        event IPEvent<ICtrlLogicTimelineSF, byte>.IPEventEventHandler eVideoModeChanged;

        // eModeSwitched
        event IPEvent<ICtrlLogicTimelineSF, bool>.IPEventEventHandler eModeSwitched;

        // eActivateWindowRequested
        event IPEvent<ICtrlLogicTimelineSF, Empty>.IPEventEventHandler eActivateWindowRequested;

        // eOpenAVHRequested
        event IPEvent<ICtrlLogicTimelineSF, Empty>.IPEventEventHandler eOpenAVHRequested;

        // eLockFormChangeRequested
        event IPEvent<ICtrlLogicTimelineSF, Empty>.IPEventEventHandler eLockFormChangeRequested;

        #endregion

        #region ------------------------------ Methods ------------------------------
        // ActivateWindow
        void ActivateWindow();

        // Do shortcut
        void DoShortcut(int _ShortcutListCommand);

        // Refresh avh configuration
        void RefreshAvhConfig();

        // Set the timeline player selected or not
        void SetPlayerSelected(bool _selected);

        #endregion

        #region ------------------------------ Public Properties ------------------------------

        // Name of timeline
        string TimelineName { get; set; }

        // ID of Timeline
        string TimelineVarID { get; set; }

        // LsmNum
        string LsmNum { get; set; }

        // ChannelName
        string ChannelName { get; set; }

        // Channel Number
        byte LsmNumUser { get; }

        // Get the E2A mode
        bool IsE2AMode { get; }

        // Is in masterSlave
        bool IsMasterSlave { get; }

        // Is in player selected mode
        bool IsPlayerSelected { get; }

        // Is in Replace mode or not
        bool IsReplaceMode { get; }

        // Preview Player
        ICtrlLogicPlayerSF PreviewPlayer { get; }

        // Player 1
        ICtrlLogicPlayerSF Player1 { get; }

        // Player 2
        ICtrlLogicPlayerSF Player2 { get; }

        // Player 3
        ICtrlLogicPlayerSF Player3 { get; }

        // Player 4
        ICtrlLogicPlayerSF Player4 { get; }

        // CtrlLogicTimelineEditSF
        ICtrlLogicTimelineEditSF CtrlLogicTimelineEditSF { get; set; }

        // Sets the references for the Timeline to have the channels on them
        void SetReferences();

        #endregion

        #region ------------------------------ E2A ------------------------------

        // E2A is in now
        TimeCodeGlobalInfo E2ANowLine { get; }

        // E2A is duration
        TimeCodeGlobalInfo E2ADuration { get; }

        // E2A is remaining
        TimeCodeGlobalInfo E2ARemaining { get; }

        // E2A expected tc out
        TimeCodeGlobalInfo E2AExpectedTCOut { get; }

        // Set the current timecode of the timeline
        void SetCurrentTimelineTimeCode(TimeCode _tc);

        #endregion

        // Do play / pause
        void PlayPause(bool _FromBellaKeyboard);

        // Get the recorders available for drag n drop
        List<ICtrlDataTimelineSourceItem> GetAvailableRecorder(bool _allXT);

        // Get lsm the instance name
        string getStorageName(uint _lsmSerialNum);

        // Get linked clips 
        List<ICtrlAssetItem> getLinkedClips(int _clipID, bool _isMsListID);

        // Do get the media item ids from the source item
        List<Int32> GetMediaItemsFromSourceItem(ICtrlDataTimelineSourceItem _SourceItem);

        //Serial number of the recorder owning the Clip
        uint LinkedRecorderSerialNumber { get;}

        // get linked recorder cam
        char LinkedRecorderCam { get; }

        // Linked recorder channel info description
        ICtrlChannelInfo LinkedRecorderChannelInfo { get; }

        // get timeLine
        ICtrlDataTimeline Timeline { get; }

        // get last timeline num commited
        Int32 LastTimelineNumCommited { get; }

        // Do execute the remote command key 
        void ExecuteKey(ICtrlRemoteArgsKey _ictrlRemoteArgs);

        // Do execute the F keys
        void ExecuteFKey(ICtrlRemoteArgsFKey _ictrlRemoteArgs);

        // Do execute the remote command wheel
        void ExecuteWheel(ICtrlRemoteArgsWheel _ictrlRemoteArgs);

        // Recompute E2A expected LTC In/Out
        void PerformRecomputeExpectedLTCInOut();

        // Do recompute the E2A remaining time
        void RecomputeE2AExpectedLTCOut();

        /// <summary>
        /// SelectTrainDone receives the camera letter and recorder serial number of the train that
        /// was picked.
        /// </summary>
        void SelectTrainDone(char _camera, uint _serialNumber);

        // Checks if the form can be closed
        bool CancelClose();

        // Get LTC
        TimeCode getLTC();

        // get the nowline from irqPGM
        TimeCode getE2ANowlineFromIRQ();

        // Assign the client db controller to use
        void SetClientDBController(ICtrlClientDB _clientDBController);

        // Event for data lock status changed
        event IPEvent<ICtrlLogicTimelineSF, CtrlLockType>.IPEventEventHandler eLockChanged;

        // eE2ARefresh
		event IPEvent<ICtrlLogicTimelineSF, Empty>.IPEventEventHandler eE2ARefresh;

        // eDrop
        event IPEvent<ICtrlLogicTimelineSF, Empty>.IPEventEventHandler eDrop;   //--- <Event to tell that Drag Drop is done... Use by MasterSlave>
		
		// Event for when the current timeline reference changed
        event IPEvent<ICtrlLogicTimelineSF, ICtrlTleTimeline>.IPEventEventHandler eE2ATimelineReferenceChanged;

        // Event for when the current zoom reference changed
        event IPEvent<ICtrlLogicTimelineSF, ICtrlTleZoom>.IPEventEventHandler eE2AZoomReferenceChanged;

        // Refresh the E2A panel
        void RefreshE2APanel();

        // Set the references for the E2A panel to work
        void SetE2APanelReferences(ICtrlTleTimeline _tl, ICtrlTleZoom _zoom);

        // Reference to the current TLE timeline control
        ICtrlTleTimeline E2ATimelineReference { get; set; }

        // Get if the "rename selected clip" can be executed
        bool CanExecuteRenameClipCommand();

        // Do rename the clip
        void ExecuteRenameClipCommand();

        // Drag Enter for the TimelineClips items 
        void ExecuteDragEnter(ref DragEventArgs e, ref ICtrlTleActionObject m_ActionObject, int m_FullTrack, ref TleAction m_Action, ref bool m_DDPlaylistAllowed);

        // Do verify if dragging over is possible
        CtrlExchangeObjectType ExecuteDragOver(DragEventArgs e);

        // Do execute the drag drop
        void ExecuteDragDrop(DragEventArgs e, ref ICtrlTleActionObject m_ActionObject, ref TleAction m_Action);

        // Do execute the drag drop
        void ExecuteDragDrop(DragEventArgs e, ref ICtrlTleActionObject m_ActionObject, ref TleAction m_Action, bool _ctrl);

        // Do process the drag drop
        void ExecuteDoDragDropCommand(DependencyObject _Param);

        // Checks if this is a valid recorder
        bool IsRecorderValidForDragDrop(DragEventArgs e);

        // Do lock mouse
        void ILockMouse(bool _locked);

        // Execute do create timeline
        void ExecuteCreateTimelineCommand();

        // Do close the timeline
        void ExecuteCloseTimelineCommand();

        // Do clear the timeline
        void ExecuteClearTimelineCommand();

        // Do delete the timeline
        void ExecuteDeleteTimelineCommand();

        // Do delete the timeline and clips
        void ExecuteDeleteTimelineAndClipsCommand();

        // Merge is blank
        void ExecuteMergeBlankCommand();

        // Do add blank
        void ExecuteAddBlankCommand();
        // Do execute the publish command
        void ExecutePublishCommand();

        // Do execute the send to command
        void ExecuteSendToCommand();

        // Do execute the flatten to XT command
        void ExecuteFlattenToXTCommand();

        // Do execute the backup to NL command
        void ExecuteBackupToNLCommand();

        // Do execute the properties command
        void ExecutePropertiesCommand();

        // Do execute the settings command
        void ExecuteSettingsCommand();

        // Do execute duplicate timeline command
        void ExecuteCreateCopyOnlineCommand();

        // Do execute copy clips short command
        void ExecuteCopyClipsShortCommand();

        // Do execute copy clips long command
        void ExecuteCopyClipsLongCommand();

        // Do load the current train
        void ExecuteLoadTrainCommand(int _AssetId, TimeCode _Tc);

        // Do load the clip by name
        void ExecuteLoadClipActionByClipNameCommand(string _clipName);

        // do execute save clip command
        void ExecuteSaveClipCommand();

        // Do a eCustomSpeed
        void ExecuteCustomSpeedCommand(bool _Negative);

        // Do a switch mode
        void ExecuteSwitchModeCommand(bool _PlayerSelected);

        // Do Mark In
        void ExecuteMarkInCommand();

        // Do Mark Out
        void ExecuteMarkOutCommand();

        // Do clear in
        void ExecuteClearInCommand();

        // Do clear out
        void ExecuteClearOutCommand();

        // Do cue in
        void ExecuteCueInCommand();

        // Do cue out
        void ExecuteCueOutCommand();

        // Do pause command
        void ExecutePauseCommand();

        // Do play command
        void ExecutePlayCommand(short _speed);

        // Do play between marks
        void ExecutePlayBetweenMarksCommand();

        // Do live command
        void ExecuteLiveCommand();

        // Do goto tc command
        void ExecuteGotoTcCommand(TimeCodeGlobalInfo _tc);

        // Do fast rewind command
        void ExecuteFastRewindCommand();

        // Do fast forward command
        void ExecuteFastForwardCommand();

        // Do set in command
        void ExecuteSetInCommand(TimeCodeGlobalInfo _tc);

        // Do set out command
        void ExecuteSetOutCommand(TimeCodeGlobalInfo _tc);

        // Do Step command
        void ExecuteDoStepCommand(Int32 _step);

        // Do load next ganged clip
        void ExecuteLoadNextGangedClipCommand();

        // Do load previous ganged clip
        void ExecuteLoadPreviousGangedClipCommand();

        // Do live on next train
        void ExecuteLiveOnNextTrainCommand();

        // Do live on previous train
        void ExecuteLiveOnPreviousTrainCommand();

        // Do load clip
        void ExecuteLoadClipCommand(Int32 _clipID);

        // Do set image mode
        void ExecuteSetImgModeCommand(CIPRemoteConstants.LsmChannelImgMode _imgMode);

        // Do manage return
        void ExecuteReturnCommand();

        // Do manage snap
        void ExecuteSnapCommand();
        
        // made public to allow light tcmerge
        void SetE2AMode();

        // Play E2A
        void PlayE2A();

        // Pause E2A
        void PauseE2A();

        // Commit E2A
        void CommitE2A();

        // Lock E2A
        void LockE2A();

        // Next locator E2A
        void NextLocatorE2A();

        // Prev locator E2A
        void PrevLocatorE2A();

        // Increment nudge E2A
        void NudgeIncreaseE2A();

        // Decrement nudge E2A
        void NudgeDecreaseE2A();

        // Recue E2A
        void RecueE2A();

        // Sync E2A
        void SyncE2A();

        // Do play at speed 1 and sync
        void PlaySyncE2A();

        // UpdateFFSped
        void UpdateFFSpeed(UInt16 num, UInt16 den);

        // UpdateFRSpeed
        void UpdateFRSpeed(UInt16 num, UInt16 den);

        // Match frame
        void MatchFrame(Int32 _clipID, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _TcPrimary);
        
        // Do get the serial number from the CtrlTimelineData
        UInt32 getSerialNumber();

        // Refresh the paused timeline TC
        void RefreshPausedTimelineTC(TimeCode _tc);

        // Refresh timeline TC
        void RefreshPausedTimelineTC();

        // set the new OSD mode
        void OSDChangeMode(CtrlOSDDisplayMode _mode);

        // true/false to set/unset the timeline to Config
        void setConfig(bool _b);

        // select tracks to be played in Timeline
        void selectTrack(byte _mask);

        // reset player clip and timeline
        void resetPlayerClipAndTimeLine(UInt32 _irq);

        // set Timeline Config
        void setConfigForTrimMode(bool _b);

        // Preload the timeline
        void PreloadTimeLine(uint _irq);

        // preload the timeline without refreshing the player data
        void PreloadTimeLine(uint _IRQ, Boolean _RedrawPlayer);

        // preload timeline from leavetrim
        void PreloadTimeLine(uint _IRQ, bool _RedrawPlayer,bool _fromLeaveTrim);

        // play the timeline from irq
        void JumpOffset(int _fields); //--- <Jump direclty to the irqPGM and apply a jump after>

        // Do jump
        void Jump(uint _IRQ);       //--- <@deprecated>
        
        // do preload the time line and start to play it
        void PreloadTimeLineAndPlay(uint _irq);

        // Enables / disables the tracks on the channels
        void enableChannelsMenu(bool _enable);

        // Checks to see if a channel can be used
        bool HasChannel();

        // Replave mode changed 
        void ReplaceModeChanged(bool _replace);

        // Checks to see if the channel is ready
        bool HasChannelReady();

        // Do see if a recorder is connected
        bool HasRecorder();
        
        // Enables / disables the shortcuts
        void enableShortcuts(bool _enable);

        // Is the timeline locked
        bool isLocked();

        // Do the timeline mute on some tracks
        void MuteTrack(bool _muted, short _tracks);

        // Goto TC
        void GotoTC(TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TcType, byte _player);

        // GotoTC
        void GotoTC(TimeCode _TCLeft, CIPRemoteConstants.TC_PRIMARY _TcTypeLeft, TimeCode _TCRight, CIPRemoteConstants.TC_PRIMARY _TcTypeRight);

        // load elem
        void LoadElem(ICtrlDataTimelineElem _elem, TimeCode _TC, byte _player);

        // Load elems on the left and right players
        void LoadElem(ICtrlDataTimelineElem _elemLeft, TimeCode _TCLeft, ICtrlDataTimelineElem _elemRight, TimeCode _TCRight);

        // Goto Field
        void GotoField(uint _field, byte _player);

        // Goto Field
        void GotoField(uint _fieldLeft, uint _fieldRight);

        // Do merge the timeline
        void Merge(int _tlId, TimeCode _tcForLastTransition);

        // save the current timeline for undo operations
        void SaveForUndo();

        // Do osd set in
        void OSDSetIn(uint _irqIn);

        // Do osd set out
        void OSDSetOut(uint _irqOut);

        // OSD clear In Out
        void OSDClearInOut();

        // Do OSD on air
        void OSDOnAir(bool _onAir);

        // Do undo
        void Undo();

        // Do undo
        void Undo(bool _force);

        // do redo
        void Redo();

        // Load timeline by _lsmid
        void LoadTimeline(Int32 _lsmid);

        // set E2A Remaining
        void SetE2ARemainingCommitDuration(TimeCode _tc);

        // Set E2A duration
        void SetE2ADuration(TimeCode _tc);

        // Reset the old Preload IRQ
        void ResetOldPreloadIRQ();

        // Do set the ictrl IPEdit
        void SetICtrlIPEdit(ICtrlIPEdit _ICtrlIPEdit);

        // Do ask for GC Notification
        void AskGCNotif(String[] _louthIds);

        // Do get the train timecode
        TimeCode GetTrainTC(string _clipLouthID); // --- <Control:Timeline:16>

        // Do get the gpi out handler
        ICtrlDataTimelineInfoGPIOuts GetGPIOut();

        // Do see if we are allowed to modify the timeline. For Third party to call
        bool CanIModify();

        // Do clear the In
        void ClearIn();

        // Do clear the out
        void ClearOut();

        /// Do an insert that finnish on the edit Pointer
       ReturnCode Insert();

        /// Do an overwrite that finishe on the edit Pointer
        ReturnCode Overwrite();

        /// Get the current speed
        void getCurrentSpeed(out Int16 _SpeedN, out Int16 _SpeedD);

        /// Do get the source item id from the media item id
        int GetSourceItemIDFromMediaItemID(int _mediaItemID);

        // Get the num user (deprecated)
        Byte? GetNumUser(Int32 _serialnum);

        // Checks to see if the channel used on the timeline is ready and in PGM mode
        Boolean IsPGMReady();

        // Do set the left avh
        void SetAvhLeft(int _value);

        // Do set the right avh
        void SetAvhRight(int _value);

        // Do execute the avh config command
        void DoExecuteAvhConfigCommand();

        // Perform the remote B setup
        void PerformRemoteBSetup();

        #region ------------------------------ commands ------------------------------
        /// <summary>
        /// LoadClipActionByClipNameCommand is the command form of
        /// ExecuteLoadClipActionByClipNameCommand, which takes a clip name rather than an ID.
        /// </summary>
        ICommand LoadClipActionByClipNameCommand { get; }
        /// <summary>
        /// PauseOnOtherClipCommand has no matching Execute method in this interface.
        /// </summary>
        ICommand PauseOnOtherClipCommand { get; }

        /// <summary>
        /// Commande On Mark In
        /// </summary>
        ICommand MarkInCommand { get; }

        /// <summary>
        /// Commande On Mark Out
        /// </summary>
        ICommand MarkOutCommand { get; }

        /// <summary>
        /// Commande On Clear In
        /// </summary>
        ICommand ClearInCommand { get; }

        /// <summary>
        /// Commande On Clear Out
        /// </summary>
        ICommand ClearOutCommand { get; }

        /// <summary>
        /// Commande On Cue In
        /// </summary>
        ICommand CueInCommand { get; }

        /// <summary>
        /// Commande On Cue Out
        /// </summary>
        ICommand CueOutCommand { get; }

        /// <summary>
        /// On Pause
        /// </summary>
        ICommand PauseCommand { get; }

        /// <summary>
        /// On Play
        /// </summary>
        ICommand PlayCommand { get; }

        /// <summary>
        /// Commande On Play Between Marks
        /// </summary>
        ICommand PlayBetweenMarksCommand { get; }

        /// <summary>
        /// Commande On Live
        /// </summary>
        ICommand LiveCommand { get; }

        /// <summary>
        /// Command On GotoTC
        /// </summary>
        ICommand GotoTcCommand { get; }

        /// <summary>
        /// Fast Rewind
        /// </summary>
        ICommand FastRewindCommand { get; }

        /// <summary>
        /// Fast Fast Forward
        /// </summary>
        ICommand FastForwardCommand { get; }

        /// <summary>
        /// Set In
        /// </summary>
        ICommand SetInCommand { get; }

        /// <summary>
        /// Set Out
        /// </summary>
        ICommand SetOutCommand { get; }

        /// <summary>
        /// Do step
        /// </summary>
        ICommand DoStepCommand { get; }

        /// <summary>
        /// Load Next Clip or Gang
        /// </summary>
        ICommand LoadNextGangedClipCommand { get; }

        /// <summary>
        /// Load Previous Clip or Gang
        /// </summary>
        ICommand LoadPreviousGangedClipCommand { get; }

        /// <summary>
        /// Live On Next Train
        /// </summary>
        ICommand LiveOnNextTrainCommand { get; }

        /// <summary>
        /// Live On Previous Train
        /// </summary>
        ICommand LiveOnPreviousTrainCommand { get; }

        /// <summary>
        /// Load Clip
        /// </summary>
        ICommand LoadClipCommand { get; }

        /// <summary>
        /// Set Img Mode
        /// </summary>
        ICommand SetImgModeCommand { get; }

        /// <summary>
        /// Return
        /// </summary>
        ICommand ReturnCommand { get; }

        /// <summary>
        /// Snap
        /// </summary>
        ICommand SnapCommand { get; }

        /// <summary>
        /// Switch mode
        /// </summary>
        ICommand SwitchModeCommand { get; }

        // E2A command
        ICommand E2AModeCommand { get; }

        // Play E2A command
        ICommand PlayE2ACommand { get; }

        // Pause E2A command
        ICommand PauseE2ACommand { get; }

        // Commit E2A command
        ICommand CommitE2ACommand { get; }

        // Lock E2A command
        ICommand LockE2ACommand { get; }

        // Next locator E2A command
        ICommand NextLocatorE2ACommand { get; }

        // Prev locator E2A command
        ICommand PrevLocatorE2ACommand { get; }

        // Increment nude E2A command
        ICommand NudgeIncreaseE2ACommand { get; }

        // Decrement nude E2A command
        ICommand NudgeDecreaseE2ACommand { get; }

        // Recue E2A command
        ICommand RecueE2ACommand { get; }

        /// <summary>
        /// Sync E2A command
        /// </summary>
        ICommand SyncE2ACommand { get; }

        /// <summary>
        /// Play Sync E2A command
        /// </summary>
        ICommand PlaySyncE2ACommand { get; }

        /// <summary>
        /// TL Oriented Goto TC Command (no E2A command, exec in normal mode CORE-5752)
        /// </summary>
        ICommand TLOGotoTCCommand { get; }
        
        // Save Clip command
        ICommand SaveClipCommand { get; }

        /// <summary>
        /// Assign a channel given its serial number and channel index.
        /// Note that this is supposed to be used by 3rd party tests.
        /// @deprecated should be moved into a class containing the services used by all timelines.
        /// </summary>
        /// <param name="_serialNumber">Serial number of the recorder the channel belongs to.</param>
        /// <param name="_channelIndex">Index of the channel to assign (0 = Main, 1 = Alt)</param>
        void AssignChannel(Int32 _serialNumber, Int32 _channelIndex);

        /// <summary>
        /// Unlinks recorder linked to Asset/timeline
        /// </summary>   
        void Unlink();

        #endregion
    }
}
