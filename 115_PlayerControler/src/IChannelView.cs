/*
 * Defines the lock states a channel can be in, and the set of callbacks a channel view implements
 * so that the player controller can push changes to it. LockType gives many spellings to a few
 * values, so any code comparing values treats every alias of a lock as that lock. Every member of
 * IChannelView except the DragDropComponent property is a void method. Each call is therefore a
 * one-way notification, or a request to show something such as the grid, a popup menu or a message
 * box.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;


using TorvoLinReturnCode;

using RenlaNix;
using LorviDor;

using IpdDataObject;
using Log.CLog;
using ChannelManager;
using PlayerControler.Player;
using XFileManager;
using MetadataII;

using CIpRemoteDb;

using TimeLineObjects;

namespace PlayerControler
{
    /// <summary>
    /// Enumerator used to specify alock clip, playlist or timeline
    /// </summary>
    public enum LockType
    {
        /// <summary>
        /// The lock states the controller works out itself take implicit values 0 to 7. None is 0,
        /// which is also the value of any unset LockType.
        /// </summary>
        None,
        FullLock,
        PartialLock,
        SecondaryControllerLock,
        PlayListLock,
        TimelineLock,
        Idle,
        AbRollLock,
        // the spellings of the panels: no lock (the user holds the channel) ...
        NONE = None, NoLock = None, NOLOCK = None, LOCK_NONE = None, PlayerControler_LockType_NONE = None,
        Locker = None, Free = None, UnLocked = None, Unlocked = None, Open = None, Off = None,
        // ... locked ...
        Locked = FullLock, Full = FullLock, LOCK = FullLock, HardLock = FullLock,
        PartialLockWithAddClip = PartialLock, Soft = PartialLock,
        PlayerControler_LockType_SSERIAL = SecondaryControllerLock,
        // ... and locks the controller does not work out itself
        LockedByOther = 20, LockedByRemotePlaylistPanel, SdtiLocked, CueLocked, PruneInUse, LoResLock,
        /// <summary>
        /// These continue the count at 26, 27 and 28.
        /// </summary>
        PlayerControler_LockType_LOCAL, PlayerControler_LockType_LOCAL_PRIO, PlayerControler_LockType_READONLY,
        /// <summary>
        /// FullLocked is 29 and TalkbackLocked is 30, so FullLocked is a different value from
        /// FullLock (1). LOCALSOURCE goes back to 26.
        /// </summary>
        FullLocked, TalkbackLocked, LOCALSOURCE = PlayerControler_LockType_LOCAL,
        /// <summary>
        /// Equals Idle, 6.
        /// </summary>
        Unlock_WaitingIdle = Idle,
        // locks the playlist controller tests, set by the server (tally, exclusive access, acknowledged preset/pause)
        eLockTally = 40, eLockACPTallyCue, LockAV, LockRecMetadata, ExclusiveAccess, ExclusiveEditingAccess, PST_ACK, PAU_ACK, ASAPAndLocalLocked, Touch, FromJog, FromJogDJ, FromProtocol,
    }

    public interface IChannelView
    {
        void PlayerInfoChanged(CChannelInfos _ChannelInfo);

        /// <summary>
        /// Carries the new state together with an InfoPlayer object, so a view can refresh the
        /// state and the player details in one call.
        /// </summary>
        void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer);
        void VideoFormatChanged(byte _VideoFormat);

        void TimeCodeChanged(TimeCodeGlobalInfo _Tc);
        /// <summary>
        /// Takes the position as a uint field count, where TimeCodeChanged takes a
        /// TimeCodeGlobalInfo.
        /// </summary>
        void TimeCodeInFieldChanged(uint _Fields);
        
        void CapacityChanged(TimeCode _Tc, byte _RemainingType);
        void ClipNameChanged(string _ClipName);
        void ClipProtectedStatusChanged(short _protectedStatus);


        /// <summary>
        /// The current clip and the next clip are reported through separate calls, each with the
        /// clip ID and a machine-number byte.
        /// </summary>
        void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser);
        void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser);
        
        /// <summary>
        /// Speed arrives as the fraction _SpeedN/_SpeedD together with the state, so 1 and 2 give
        /// 0.5.
        /// </summary>
        void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD);
        
        void LoopModeChanged(byte _LoopMode);
        /// <summary>
        /// Each In/Out timecode callback pairs the TimeCode value with a byte video format.
        /// </summary>
        void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat);

        void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat);
        void TCInChanged(TimeCode _Value, byte _VideoFormat);
        void TCOutChanged(TimeCode _Value, byte _VideoFormat);
        void LimitInChanged(TimeCode _Value, byte _VideoFormat);
        void LimitOutChanged(TimeCode _Value, byte _VideoFormat);
        /// <summary>
        /// The memory In/Out can also arrive as a uint field count, still paired with the video
        /// format.
        /// </summary>
        void MemoryFieldInChanged(uint _Fields, byte _VideoFormat);
        void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat);
       
        
        /// <summary>
        /// These borne and protect callbacks pass only a field count, with no video format.
        /// </summary>
        void BorneInChanged(uint _Fields);
        void BorneOutChanged(uint _Fields);
        void ProtectInChanged(uint _Fields);
        void ProtectOutChanged(uint _Fields);
        void ConfigChanged(bool _State);
        void PGMPRVMode(bool _State);
        void GangButtonChange(bool _State);

        /// <summary>
        /// Fill the grid with channels
        /// </summary>
        /// <param name="_aCh"></param>
        /// <param name="_DDChannel"></param>
        /// <param name="_group"></param>
        void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group);
        /// <summary>
        /// Update the channels when the grid id full
        /// </summary>
        /// <param name="_lChInfos"></param>
        void UpdateGC_Infos(List<CChannelInfos> _lChInfos);
        void HighlightCurrentChannel(CChannelInfos _CurrentChannel);

        /// <summary>
        /// Clean the grid
        /// </summary>
        void EmptyGridGC();
        /// <summary>
        /// Used for Network
        /// </summary>
        /// <param name="_chInfos"></param>
        /// <param name="_MenuItem"></param>
        /// <param name="_nbitem"></param>
        void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem);        
        void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem);
        /// <summary>
        /// Unlike PopupTrain, this takes separate child and parent item counts.
        /// </summary>
        void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem);
        /// <summary>
        /// Clear all the train menu
        /// </summary>
        void ClearAllPopupTrain();
        /// <summary>
        /// Clear all the linked menu
        /// </summary>
        void ClearAllPopupLinkedClip();
        /// <summary>
        /// Raise the mssagebox with error type
        /// </summary>
        /// <param name="_texte"></param>
        /// <param name="_caption"></param>
        /// <param name="_button"></param>
        /// <param name="_Icon"></param>
        void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon);
        /// <summary>
        /// Raise the mssagebox with warning type
        /// </summary>
        /// <param name="_texte"></param>
        /// <param name="_caption"></param>
        void MessageBoxShowWarning(string _texte, string _caption);
        /// <summary>
        /// Like the other message box calls, this returns void, so the answer to the question is
        /// not handed back through this interface.
        /// </summary>
        void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton);
        void ShowGangedChannels(bool _bShow);
        void ChangeLoopButtonState(bool _State);    
        void EnableMenu(bool _Sate);
        void ShuttlePro(bool _ShuttleProState);
        void SecondControlActif();

        void SpeedFRLabelChanged(string _Speed);
        void SpeedFFLabelChanged(string _Speed);

        void LiveTrainChanged(string _TrainName);

        void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut);

        void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo);

        void MakeClipApplied();
        void LinkedChannelChanged();

        /// <summary>
        /// Because of the aliases, a handler receives only the number. For example, Locked, Full
        /// and HardLock all come in as FullLock, and Enum.ToString on such a value may print any of
        /// its names.
        /// </summary>
        void LockChanged(LockType _LockType);
        /// <summary>
        /// This is the interface's one property, and it is read-only, so the controller can only
        /// read the view's drag-and-drop component.
        /// </summary>
        DragDropComponent DragDropComponent { get; }
        void OnAirStatusChanged(bool _IsChannelOnAir);
        void ActivateViewPlayer();
        void LatestCreatedClipChanged(CClipSummary _LatestClip);
        void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode);

        void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);

        /// <summary>
        /// End-cue and post-roll are each reported as a byte status and a ushort duration, in
        /// separate calls.
        /// </summary>
        void EndCueStateChanged(byte _status);

         void EndCueDurationChanged(ushort _duration);

        void PostRollStateChanged(byte _status);

        void PostRollDurationChanged(ushort _duration);



        void DiffModePlayerChanged(enumDiffModePlayer _NewState);
        void RecStatusChanged(byte _StatusRec);
        void AsRunLogSatusChanged(byte _AsRunLogStatus);
        void PostRollPlayingSatusChanged(byte _PostRollPlaying);
        void LinkToPlaylistFromPlayerControler(int _plID);

        /// <summary>
        /// Playlist elements are identified here by an int element ID.
        /// </summary>
        void CurrentElemIDONAIRChanged(int _PlaylistElemID);
        void NextElemIDChanged(int _PlaylistElemID);
        void ElemPlsABRollUpdated(int _PlaylistElemID);
    }
}
