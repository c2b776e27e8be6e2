/*
 * Declares the internal contract for a timeline controller. It covers lookups of timeline, clip,
 * playlist and media data, assignment of players, channels and recorders, transport, marking and
 * on-screen-display commands, and edit commands with undo bookkeeping. A block of factory methods
 * returns action-specific check objects wrapped in ReturnCodeGeneric, many of them paired with a
 * direct method that takes the same arguments. State changes flow back to callers through events,
 * each typed by IPEvent with ILogicTimeline as its first type argument and a payload type as its
 * second.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;
using TORBETOR.IPDirector.Logic.LogicRemote;

namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    /// <summary>
    /// Being internal, it can only be implemented or used inside its own assembly; inheriting
    /// IDisposable means every implementation must also provide Dispose, on top of whatever
    /// ILogicMngtActionBase requires.
    /// </summary>
    internal interface ILogicTimeline
        : ILogicMngtActionBase, IDisposable
    {
        /// <summary>
        /// Looks up by integer ID and hands back the timeline data interface, not another
        /// controller.
        /// </summary>
        ILogicDataTimeline GetTimelineInfo(int _ID);
        /// <summary>
        /// Converts one source item into integer media item IDs; GetAssetItemsFromMediaItemIDs and
        /// GetSourceItemIDFromMediaItemID move between the same ID families in other directions.
        /// </summary>
        List<int> GetMediaItemsFromSourceItem(ILogicDataTimelineSourceItem _SourceItem);
        /// <summary>
        /// The player will get the focus
        /// </summary>
        /// <param name="_serialNum">LSM serial number</param>
        /// <param name="_channelNum">Channel number</param>
        void SetChannel(Guid _parentWindowGuid, uint _serialNum, byte _channelNum);
        /// <summary>
        /// Player will unlink and affect the Virtual player.
        /// </summary>
        void Unlink();
        /// <summary>
        /// Takes the same serial number, byte number and name as CreateAssignRecorderAction, which
        /// returns a check object instead of returning nothing.
        /// </summary>
        void SetRecorder(uint _serialNumber, byte _num, string _name);
        /// <summary>
        /// There are five player slots: four numbered ones plus a master. All have setters, so the
        /// player objects behind the timeline can be replaced from outside.
        /// </summary>
        ILogicPlayer PlayerControler { get; set; }
        ILogicPlayer PlayerControler2 { get; set; }
        ILogicPlayer PlayerControler3 { get; set; }
        ILogicPlayer PlayerControler4 { get; set; }
        ILogicPlayer PlayerControlerMaster { get; set; }
        /// <summary>
        /// Settable flag read by copy operations; its effect is up to the implementation.
        /// </summary>
        bool CopyTimelineWithRefresh { get; set; }
        /// <summary>
        /// Read-only, unlike most storage- and device-related properties here, so callers can
        /// inspect the master storage but not swap it.
        /// </summary>
        ILogicDataTimelineStorage MasterStorage { get; }
        /// <summary>
        /// Serial number type matches the uint serial parameters taken by SetChannel,
        /// getStorageName and copyTimeLine.
        /// </summary>
        uint LsmSerialNumber { get; set; }
        bool IsE2AMode { get; set; }
        /// <summary>
        /// Together with RecorderNum these hold the same uint/byte pair that SetRecorder receives.
        /// </summary>
        uint RecorderSerialNumber { get; set; }
        byte RecorderNum { get; set; }
        byte InstanceNumber { get; set; }
        bool IsRecorderReady { get; set; }
        byte AudioType { get; set; }
        /// <summary>
        /// Ltc and VideoMode are get-only, so they can be read through this contract but not
        /// written.
        /// </summary>
        TimeCode Ltc { get; }
        byte VideoMode { get; }
        /// <summary>
        /// The property is named like an interface but is typed ILogicTimelineEditIpEdit; code
        /// using it works with that type.
        /// </summary>
        ILogicTimelineEditIpEdit ILogicTimelineEdit { get; set; }
        uint TicketImportTimeline { get; set; }
        /// <summary>
        /// Settable flag paired by name with the transport methods Jump and JumpOffset.
        /// </summary>
        bool LastTransportCommandIsJump {set;get;}
        /// <summary>
        /// Encapsulation du replacement d'un nombre null par la valeur passe en parametre
        /// </summary>
        /// <param name="_tcString">Valeur subtituant le nombre null</param>
        /// <returns>Le code rponse avec en rponse le nombre modifi ou non </returns>
        ReturnCodeGeneric<string> ReplaceNullTCString(string _tcString);
        bool IsIpDirectorZalneVelsIsTimeLineLocked();
        void ReleaseChannels();
        /// <summary>
        /// Two overloads: the second adds a flag for reloading the timeline. CreateSetConfigAction
        /// takes the same player flag and returns a check object instead.
        /// </summary>
        void setConfig(bool _isPlayer);
        void setConfig(bool _isPlayer, bool _reloadTimeline);
        /// <summary>
        /// Same boolean as CreateSetConfigForTrimModeAction.
        /// </summary>
        void setConfigForTrimMode(bool _audioFromPGM1);
        void SetConfigDifff();
        /// <summary>
        /// Nullable uint inside ReturnCodeGeneric, so a caller has to examine both the return code
        /// and whether the value is present.
        /// </summary>
        ReturnCodeGeneric<uint?> GetNumRoutageSynchroDBManagingThisLsm(int _LsmSerialNum);
        /// <summary>
        /// The parameterless overload and the one taking a mark-in IRQ value plus a ushort track
        /// selection (the same track type ChangeCamera uses) both cancel replacement.
        /// </summary>
        void cancelReplace();
        void checkCancelOrStopReplace();
        void cancelReplace(uint _markInIRQ, ushort _selectedTracks);
        void UndoMulticam();
        /// <summary>
        /// Mettre  jour la timeline avec un objet Timeline actualis grce  un autre utilisateur.
        /// </summary>
        /// <param name="_timeline">La timeline  mettre  jour.</param>
        void UpdateTimeline(ILogicDataTimeline _timeline);
        /// <summary>
        /// Undo and waiting-command bookkeeping: removal takes plain int positions, and the waiting
        /// list also offers removal of its last entry.
        /// </summary>
        void undoManagerRemoveCommandAt(int _position);
        void CmdWaitingProcessRemoveAt(int _position);
        void CmdWaitingProcessRemoveLast();
        void removeNextRedos();
        void AfterRollback();
        void SaveForUndo();
        // Executer une commande de modification de la timeline.
        ReturnCodeGeneric<string> DoCommand(ILogicTimelineCommand _cmd);
        /// <summary>
        /// Three overloads that add optional flags for recording to undo and for deferring backup;
        /// unlike DoCommand, none of them returns a result code.
        /// </summary>
        void AddCommand(ILogicTimelineCommand _cmd);
        void AddCommand(ILogicTimelineCommand _cmd, bool _toUndo);
        void AddCommand(ILogicTimelineCommand _cmd, bool _toUndo, bool _backupLater);
        void SetError(string _msg);
        /// <summary>
        /// Two overloads: one element, timecode and player byte, or a left and right element with
        /// their own timecodes. GotoField below follows the same single/pair pattern.
        /// </summary>
        void LoadElem(ILogicDataTimelineElem _elem, TimeCode _TC, byte _player);
        void LoadElem(ILogicDataTimelineElem _elemLeft, TimeCode _TCLeft, ILogicDataTimelineElem _elemRight, TimeCode _TCRight);
        /// <summary>
        /// The OSD methods mirror the CreateOSD...Action factories, except that OSDChangeMode takes
        /// the LogicOSDDisplayMode enum where the factory takes a raw byte.
        /// </summary>
        void OSDChangeMode(LogicOSDDisplayMode _mode);
        void OSDSetIn(uint _irqIn);
        void OSDSetOut(uint _irqOut);
        void OSDClearInOut();
        void OSDOnAir(bool _onAir);
        /// <summary>
        /// Marking works on TimeCode values, while OSDSetIn and OSDSetOut take uint IRQ positions.
        /// </summary>
        void MarkInOut(TimeCode _in, TimeCode _out);
        void MarkIn(TimeCode _tc);
        void MarkOut(TimeCode _tc);
        void ClearIn();
        void ClearOut();
        /// <summary>
        /// Overloads add a redraw-player flag and then a force flag; PreloadTimeLineAndPlay and
        /// PreloadE2ATimeline take the same uint IRQ position.
        /// </summary>
        void PreloadTimeLine(uint _IRQ);
        void PreloadTimeLine(uint _IRQ, bool _RedrawPlayer);
        void PreloadTimeLine(uint _IRQ, bool _RedrawPlayer, bool _force);
        void PreloadE2ATimeline(uint _IRQ);
        /// <summary>
        /// Jump takes an absolute unsigned IRQ position, while JumpOffset takes a signed int so it
        /// can move backward or forward.
        /// </summary>
        void Jump(uint _IRQ);
        void JumpOffset(int _offset);
        void PreloadTimeLineAndPlay(uint _IRQ);
        /// <summary>
        /// Tracks arrive here as a short; CreateMuteTrackAction uses the same short, while
        /// cancelReplace and ChangeCamera use ushort.
        /// </summary>
        void MuteTrack(bool _muted, short _tracks);
        List<int> GetAssetItemsFromMediaItemIDs(List<int> _mediaItemIDs);
        /// <summary>
        /// Four permission queries for modify, publish, delete and create, each a plain bool with
        /// no reason attached.
        /// </summary>
        bool CanIModify();
        bool CanIPublish();
        bool CanIDelete();
        bool CanICreate();
        bool IsReplacing();
        bool IsE2APanelLocked();
        /// <summary>
        /// Audio configuration is passed as a single byte, like the AudioType property.
        /// </summary>
        void setPlayerAudioConfiguration(byte _config);
        /// <summary>
        /// The message type goes with the text; the eSetState event carries ILogicSetStateParams to
        /// listeners.
        /// </summary>
        void SetState(string _msg, LogicUserMessageType _msgType);
        /// <summary>
        /// Get Timeline clip information for GetTimelineInfo
        /// </summary>
        /// <param name="_ID">timeline ID</param>
        /// <returns>returns timeline clip information ILogicTimelineClipInfo</returns>
        ILogicTimelineClipInfo getClipInfo(int _ID);
        /// <summary>
        /// Get timeline clip information
        /// </summary>
        /// <param name="_idLsm">clip id</param>
        /// <returns>timeline clip information</returns>
        ILogicTimelineClipInfo getClipInfo(ILogicIDLSMEx _idLsm);
        /// <summary>
        /// Returns recorders as timeline source items; the flag widens or narrows which ones are
        /// listed.
        /// </summary>
        List<ILogicDataTimelineSourceItem> GetAvailableRecorder(bool _allXT);
        string getStorageName(uint _lsmSerialNum);
        /// <summary>
        /// The flag tells how _clipID is to be interpreted.
        /// </summary>
        List<ILogicAssetItem> getLinkedClips(int _clipID, bool _isMsListID);
        TimeCode getSDTIDate();
        /// <summary>
        /// Same parameter list as CreateCopyTimelineAction, but this one returns a uint result
        /// directly instead of a check object.
        /// </summary>
        uint copyTimeLine(ILogicDataTimeline _timeline, uint _serialNumber, short _numUser, bool _copyWithClips, bool _copyShort, int[] _binIds, int _numTLDest, bool _move, bool _moveForceDelete);
        /// <summary>
        /// The list overload returns nothing, while the single-ID overloads return a uint; the
        /// third adds a serial number and a lock flag.
        /// </summary>
        void ConvertPlaylistIntoTimeline(List<int> _ids);
        uint ConvertPlaylistIntoTimeline(int _playlistID);
        uint ConvertPlaylistIntoTimeline(int _playlistID, uint _serialNum, bool _lockList);
        uint getPlaylistSerialNum(int _playlistID);
        ILogicIpdBasedPlaylistItem getPlaylistInfo(int _id);
        bool isPlaylistOffline(int _playlistID);
        /// <summary>
        /// Same arguments as CreateCopyShortLongAction.
        /// </summary>
        void copyShortLong(int _ID, bool _short);
        /// <summary>
        /// Synchronize all elements of a list only if they are on a player
        /// </summary>
        void SynchronizeElems(List<ILogicDataTimelineElem> _elems, string _guid);

        /// <summary>
        /// Get ID from cip remote constants
        /// </summary>
        /// <param name="_PrimaryKey">Database primary key</param>
        /// <param name="_mode">Mode</param>
        /// <param name="_role">Type</param>
        /// <param name="_type">Type</param>
        int GetAssetItemIDFromAssetID(int _PrimaryKey, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role, CIPRemoteConstants.AssetItemType _type);
        /// <summary>
        /// Single flag switching keyboard shortcuts; eActivateShortcut and eDeactivateShortcut are
        /// the related events.
        /// </summary>
        void enableShortcuts(bool _enable);
        /// <summary>
        /// Applies one label to every element ID in the list.
        /// </summary>
        void renameElems(List<int> _ids, string _label);

        /// <summary>
        /// return the LSM serial number of the silicubic
        /// </summary>
        uint getSerialNumber();

        /// <summary>
        /// update the current playlist ticket to avoid to take the timeline
        /// </summary>
        void setConvertPlaylistTicket(uint _ticket);

        /// <summary>
        /// Get the current time code of the master player
        /// </summary>
        TimeCode getPlayerCurrentTc();
        /// <summary>
        /// IsEditMode and IsReplaceMode are read-only properties; IsReplacing above is a method
        /// form of a similar query.
        /// </summary>
        bool IsEditMode { get; }
        bool IsReplaceMode { get; }
        int GetSourceItemIDFromMediaItemID(int _mediaItemID);
        /// <summary>
        /// Commit takes no arguments and returns nothing; eCommitDone is the matching event.
        /// </summary>
        void Commit();
        /// <summary>
        /// Takes the same timeline ID and transition timecode as CreateAppendTimelineAction.
        /// </summary>
        void Merge(int _tlId,TimeCode _tcForLastTransition);
        /// <summary>
        /// Overloads add a confirmation flag and then a PGM check flag; all report success as a
        /// bool, as does DisconnectE2A.
        /// </summary>
        bool ConnectE2A(Guid _parentWindowGuid);
        bool ConnectE2A(Guid _parentWindowGuid, bool _confirmation);
        bool ConnectE2A(Guid _parentWindowGuid, bool _confirmation, bool _checkPGMS);
        bool DisconnectE2A();
        /// <summary>
        /// TrimEnter and TrimLeave bracket trim mode; eTrimEnter is the matching event.
        /// </summary>
        void TrimEnter();
        void TrimLeave();
        void RefreshPausedPlayerTC();
        void setFocus();
        void Cue();
        /// <summary>
        /// The first overload takes the same arguments as CreatePlayBellaAction; the second takes
        /// only a signed speed.
        /// </summary>
        void Play(int _jogNbr, bool _forward, bool _player);
        void Play(int _speed);
        /// <summary>
        /// Same arguments as CreateMatchFrameAction.
        /// </summary>
        void MatchFrame(int _clipID, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _TcPrimary);
        /// <summary>
        /// Returns one checksum and writes two more through out parameters, one for the XT side and
        /// one for the database side, so callers receive three values from one call.
        /// </summary>
        ulong performCheckSumTimeline(uint _serialNum, short _numTL, out ulong _checkSumXT, out ulong _checkSumDB);
        /// <summary>
        /// Takes an array of Louth ID strings in a single call.
        /// </summary>
        void AskGCNotif(string[] _louthIds);
        /// <summary>
        /// GetTrainTC resolves a timecode either from a clip Louth ID string or from an int.
        /// </summary>
        TimeCode GetTrainTC(string _clipLouthID);
        TimeCode GetTrainTC(int _rec);
        /// <summary>
        /// sync and playSync correspond to CreateE2ASyncAction and CreateE2APlaySyncAction.
        /// </summary>
        void sync();
        void playSync();
        /// <summary>
        /// Takes a parent window GUID, as CreateE2ACommitAllTLEAction does.
        /// </summary>
        void CommitAllTLE(Guid _parentWindowGuid);
        void OverwriteTLEWithTLO();
        void ReloadFromXT();
        /// <summary>
        /// Left/right overload follows the LoadElem pattern; the single form names the player by
        /// byte.
        /// </summary>
        void GotoField(uint _field, byte _player);
        void GotoField(uint _fieldLeft, uint _fieldRight);
        void EnableContextualMenuOnAir(bool _enable);
        /// <summary>
        /// Three separate bool queries, so having a channel and having a ready channel are reported
        /// independently.
        /// </summary>
        bool HasChannel();
        bool HasRecorder();
        bool HasChannelReady();
        /// <summary>
        /// Track selection here is a byte, the same as in CreateSelectTrackAction.
        /// </summary>
        void selectTrack(byte _track);
        bool isLocked();

        
        /// <summary>
        /// Each ChangeCamera_CheckFormats overload takes the same element and source (source item
        /// or Louth ID string) as the matching ChangeCamera overload.
        /// </summary>
        bool ChangeCamera_CheckFormats(ILogicDataTimelineElem _elem, ILogicDataTimelineSourceItem _sourceItem);
        bool ChangeCamera_CheckFormats(ILogicDataTimelineElem _elem, string _louthID);
        /// <summary>
        /// Both overloads return a bool; the last flag controls undo recording for the camera
        /// change.
        /// </summary>
        bool ChangeCamera(ILogicDataTimelineElem _elem, string _LouthID, ushort _tracks, bool _toUndoForChangeCamera);
        bool ChangeCamera(ILogicDataTimelineElem _elem, ILogicDataTimelineSourceItem _sourceItem, ushort _tracks, bool _toUndoForChangeCamera);
        ILogicDataTimelineInfoGPIOuts GetGPIOut();
        string GetTrainLouthID(int _clipID);
        bool CheckIfVarIDAlreadyUsedForClip(string _varId, uint _serialNumber);
        /// <summary>
        /// Returns a uint and also reports success through the out bool, so both outputs need
        /// checking.
        /// </summary>
        uint DoImport(ILogicDataTimeline _timeline, uint _selectedStorage, byte _instanceNb, out bool res);
        /// <summary>
        /// Takes no arguments and returns nothing; the name suggests it starts player event
        /// handling, but the contract shows no more.
        /// </summary>
        void StartPlayerEvents();
        /// <summary>
        /// Get Silicubic default routing instance ID
        /// </summary>
        /// <param name="_serialnum">Silicubic server serial number</param>
        byte? GetNumUser(int _serialnum);
        /// <summary>
        /// Is Timeline channel assigned to PGM
        /// </summary>
        /// <param name="_serialNumber">Silicubic serial number</param>
        /// <param name="_channelIndex">Channel index</param>
        bool IsChannelPgmPrv(uint _serialNumber, int _channelIndex);
        /// <summary>
        /// Is Timeline channel locked
        /// </summary>
        /// <param name="_serialNumber">Silicubic serial number</param>
        /// <param name="_channelIndex">Channel index</param>
        bool IsChannelsTimelineLock(uint _serialNumber, int _channelIndex);
        /// <summary>
        /// Sets Timeline channel lock/unlock
        /// </summary>
        /// <param name="_serialNumber">Silicubic serial number</param>
        /// <param name="_channelIndex">Channel index</param>
        /// <param name="_locked">Lock/unlock</param>
        void SetTimelineLock(uint _serialNumber, int _channelIndex, bool _locked);

        /// <summary>
        /// Each Create...Action factory returns an action-specific check type wrapped in
        /// ReturnCodeGeneric; the two overloads here take either a timeline with a serial number or
        /// just a timeline ID.
        /// </summary>
        ReturnCodeGeneric<ILogicStopCopyTimelineCheck> CreateStopCopyTimelineAction(ILogicDataTimeline _timeline, uint _serialNumber);
        ReturnCodeGeneric<ILogicStopCopyTimelineCheck> CreateStopCopyTimelineAction(int _timelineId);
        ReturnCodeGeneric<ILogicCreateTimelineCheck> CreateCreateTimelineAction(ILogicDataTimeline _timeline);
        /// <summary>
        /// Overloads take one timeline or a list of int IDs; both carry force and delete-clips
        /// flags.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteTimelineCheck> CreateDeleteTimelineAction(ILogicDataTimeline _timeline, bool _force, bool _deleteClips);
        ReturnCodeGeneric<ILogicDeleteTimelineCheck> CreateDeleteTimelineAction(List<Int32> _ids, bool _force, bool _deleteClips);
        ReturnCodeGeneric<ILogicClearTimelineCheck> CreateClearTimelineAction(ILogicDataTimeline _timeline);
        /// <summary>
        /// Factories with no arguments work on the controller's current timeline and state.
        /// </summary>
        ReturnCodeGeneric<ILogicReloadTimelineCheck> CreateReloadTimelineAction();
        ReturnCodeGeneric<ILogicMergeBlackCheck> CreateMergeBlackAction(ILogicDataTimeline _timeline);
        ReturnCodeGeneric<ILogicCloseTimelineCheck> CreateCloseTimelineAction();
        ReturnCodeGeneric<ILogicInsertBlankCheck> CreateInsertBlankAction(TimeCode _duration);
        /// <summary>
        /// Mirrors copyTimeLine argument for argument.
        /// </summary>
        ReturnCodeGeneric<ILogicCopyTimelineCheck> CreateCopyTimelineAction(ILogicDataTimeline _timeline, uint _serialNumber, short _numUser, bool _copyWithClips, bool _copyShort, int[] _binIds, int _numTLDest, bool _move, bool _moveForceDelete);
        /// <summary>
        /// Adds an E2A mode flag and a conversion argument object to the inputs of the
        /// three-argument ConvertPlaylistIntoTimeline overload.
        /// </summary>
        ReturnCodeGeneric<ILogicConvertPlaylistCheck> CreateConvertPlaylistAction(int _playlistID, uint _serialNum, bool _lockList, bool _E2AMode, ILogicDataTimelineConvertPlaylist _ConvertPlaylistArg);
        ReturnCodeGeneric<ILogicImportTimelineCheck> CreateImportTimelineAction(uint _LsmSerialNum, byte _InstanceNum, string[] _FileNames);
        ReturnCodeGeneric<ILogicExportTimelineCheck> CreateExportTimelineAction(int _tlId, string _tlName);
        ReturnCodeGeneric<ILogicSwitchModeCheck> CreateSwitchModeAction(bool _playerSelected);
        ReturnCodeGeneric<ILogicCopyShortLongCheck> CreateCopyShortLongAction(int _ID, bool _short);
        ReturnCodeGeneric<ILogicOverwriteCheck> CreateOverwriteAction(ILogicDataTimelineElem _timelineElem);
        ReturnCodeGeneric<ILogicInsertCheck> CreateInsertAction(ILogicDataTimelineElem _timelineElem);
        ReturnCodeGeneric<ILogicMatchFrameReplaceCheck> CreateMatchFrameReplaceAction(ILogicDataTimelineElem _timelineElem, bool _alt);
        /// <summary>
        /// Serial number is an int here but a uint in SetChannel.
        /// </summary>
        ReturnCodeGeneric<ILogicAssignChannelCheck> CreateAssignChannelAction(Guid _parentWindowGuid, int _serialNumber, int _channelIndex);
        ReturnCodeGeneric<ILogicAssignRecorderCheck> CreateAssignRecorderAction(uint _serialNumber, byte _num, string _name);
        ReturnCodeGeneric<ILogicSetE2AModeCheck> CreateSetE2AModeAction(Guid _parentWindowGuid, bool _E2AActive);
        ReturnCodeGeneric<ILogicUndoCheck> CreateUndoAction();
        ReturnCodeGeneric<ILogicRedoCheck> CreateRedoAction();
        /// <summary>
        /// Takes three separate int identifiers plus the parent window GUID.
        /// </summary>
        ReturnCodeGeneric<ILogicLoadTimeLineByLsmIdCheck> CreateLoadTimeLineByLsmIdAction(Guid _parentWindowGuid, int _lsmID, int _BinId, int _SQLId);
        ReturnCodeGeneric<ILogicE2ACommitCheck> CreateE2ACommitAction();
        /// <summary>
        /// A single flag picks increase or decrease.
        /// </summary>
        ReturnCodeGeneric<ILogicE2ASpeedNudgingCheck> CreateE2ASpeedNudgingAction(bool _increase);
        ReturnCodeGeneric<ILogicE2ASyncCheck> CreateE2ASyncAction();
        ReturnCodeGeneric<ILogicE2APlaySyncCheck> CreateE2APlaySyncAction();
        ReturnCodeGeneric<ILogicE2AGotoTCCheck> CreateE2AGotoTCAction(TimeCode _tc);
        ReturnCodeGeneric<ILogicE2ACommitAllTLECheck> CreateE2ACommitAllTLEAction(Guid _parentWindowGuid);
        ReturnCodeGeneric<ILogicE2AOverwriteTLECheck> CreateE2AOverwriteTLEAction();
        ReturnCodeGeneric<ILogicE2AGotoLocatorCheck> CreateE2AGotoLocatorAction(bool _next);
        ReturnCodeGeneric<ILogicE2APreloadTimelineCheck> CreateE2APreloadTimelineAction(uint _irq);
        ReturnCodeGeneric<ILogicMatchFrameCheck> CreateMatchFrameAction(int _clipID, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _TcPrimary);
        ReturnCodeGeneric<ILogicSetConfigCheck> CreateSetConfigAction(bool _player);
        ReturnCodeGeneric<ILogicSetConfigForTrimModeCheck> CreateSetConfigForTrimModeAction(bool _audioFromPGM1);
        /// <summary>
        /// The flag records whether the request came from the shuttle keyboard.
        /// </summary>
        ReturnCodeGeneric<ILogicPlayPauseCheck> CreatePlayPauseAction(bool _fromShuttleBellaKeyboard);
        ReturnCodeGeneric<ILogicPlayBellaCheck> CreatePlayBellaAction(int _jogNbr, bool _forward, bool _player);
        ReturnCodeGeneric<ILogicMuteTrackCheck> CreateMuteTrackAction(bool _muted, short _tracks);
        ReturnCodeGeneric<ILogicOSDChangeModeCheck> CreateOSDChangeModeAction(byte _mode);
        ReturnCodeGeneric<ILogicOSDSetInCheck> CreateOSDSetInAction(uint _irqIn);
        ReturnCodeGeneric<ILogicOSDSetOutCheck> CreateOSDSetOutAction(uint _irqOut);
        ReturnCodeGeneric<ILogicOSDClearInOutCheck> CreateOSDClearInOutAction();
        ReturnCodeGeneric<ILogicOSDOnAirCheck> CreateOSDOnAirAction(bool _onAir);
        ReturnCodeGeneric<ILogicAppendTimelineCheck> CreateAppendTimelineAction(int _tlId, TimeCode _tcForLastTransition);
        ReturnCodeGeneric<ILogicSelectTrackCheck> CreateSelectTrackAction(byte _track);
        /// <summary>
        /// The last factory; the lock flag pairs with IsE2APanelLocked.
        /// </summary>
        ReturnCodeGeneric<ILogicE2ALockCheck> CreateE2ALockAction(bool _lock);

        /// <summary>
        /// Events whose payload is a bool or a string hand listeners only that value, while the
        /// Params and Data payload types bundle richer data.
        /// </summary>
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eDisableRecorderAssignedArea;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eDisableChannelAssignedArea;

        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eRemoveE2A;
        event IPEvent<ILogicTimeline, ILogicDataTimelineMasterSlaveArea>.IPEventEventHandler eSetMasterSlaveStatusArea;
        event IPEvent<ILogicTimeline, ILogicSetCheckStatusParams>.IPEventEventHandler eSetCheckStatus;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eTrimEnter;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eEnableCMRecorders;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eEnableCMChannels;
        event IPEvent<ILogicTimeline, string>.IPEventEventHandler eSetWindowsTitle;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eLockForm;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eUnLockForm;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eUnLockFormPlayer;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eUnlinked;
        event IPEvent<ILogicTimeline, ILogicSetCheckStatusParams>.IPEventEventHandler eSetCheckStatusVisible;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eSetMouseCursor;
        event IPEvent<ILogicTimeline, TimeCode>.IPEventEventHandler eSetCurrentPlayerTimeCode;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eSetPlayerActive;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eEnableContextualMenuOnAir;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eSetFocus;
        event IPEvent<ILogicTimeline, string>.IPEventEventHandler eSetRecorderAssignedArea;
        event IPEvent<ILogicTimeline, ILogicChannelInfos>.IPEventEventHandler ePlayerLinkedChannelChanged;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eInitChannelMenu;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eInitRecorderMenu;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eSetEditToAirMode;
        event IPEvent<ILogicTimeline, string>.IPEventEventHandler eSetChannelAssignedArea;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eEnableContextualMenu;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eSetE2APanelVisible;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eChangeEditToAirMode;
        event IPEvent<ILogicTimeline, LogicE2APlaySyncButtonState>.IPEventEventHandler eSetPlaySyncMode;
        event IPEvent<ILogicTimeline, ILogicSetButtonParams>.IPEventEventHandler eSetButton;
        event IPEvent<ILogicTimeline, CIPRemoteConstants.LsmChannelImgMode>.IPEventEventHandler eCheckButtonColors;
        event IPEvent<ILogicTimeline, ILogicSetStateParams>.IPEventEventHandler eSetState;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eActivateShortcut;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eDeactivateShortcut;
        event IPEvent<ILogicTimeline, LogicRecorderAssignedArea>.IPEventEventHandler eSetIconRecorderAssignedArea;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eLockEditToAirButton;
        event IPEvent<ILogicTimeline, ILogicShowErrorMessageBoxParams>.IPEventEventHandler eShowErrorMessageBox;
        /// <summary>
        /// Delivers the loaded timeline data itself as the payload.
        /// </summary>
        event IPEvent<ILogicTimeline, ILogicDataTimeline>.IPEventEventHandler eTimelineLoaded;
        event IPEvent<ILogicTimeline, bool>.IPEventEventHandler eConfigChanged;
        event IPEvent<ILogicTimeline, ILogicRefreshTCOtherParams>.IPEventEventHandler eRefreshTCOther;
        event IPEvent<ILogicTimeline, ILogicSetReplaceStateParams>.IPEventEventHandler eSetReplaceState;
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eCommitDone;
        /// <summary>
        /// Last event of the contract; like the other Empty-payload events it only signals that
        /// something happened.
        /// </summary>
        event IPEvent<ILogicTimeline, Empty>.IPEventEventHandler eUnLockCursorWithTempo;   
    }
}
