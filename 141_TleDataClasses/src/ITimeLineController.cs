/*
 * Declares the controller of the timeline screen. It covers undoable commands, loading timelines
 * and elements into players, transport, marks, and insert, overwrite and replace edits. It also
 * covers camera changes, on-screen display, channel and recorder choice, block operations from the
 * TLE2 set, and commits. A player is named by a byte or covered by a left/right overload pair. A
 * position is given either as a TimeCode or as a raw uint field or _IRQ value. The enums beside it
 * name the active view, the player a load is for, the player of a trimmed point, the global swap
 * tag type, and the scroll anchor.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    using System;
    using System.Collections.Generic;
    using RenlaNix;
    using IpdDataObject;
    using TimeLineObjects;
    using TimeLineObjects.Commands;
    using PlayerControler;
    using System.Windows.Forms;
    using System.Drawing;

    // mode d'affichage de la TL
    public enum ViewMode
    {
        Player,
        Timeline,
        None,
        /// <summary>
        /// The aliases share values with the first three names, so either spelling compares equal.
        /// </summary>
        PLAYER_VIEW = Player, TIMELINE_VIEW = Timeline, NONE_VIEW = None
    }

    /// <summary>
    /// Position de la nowline dans la timeline
    /// </summary>
    /// <summary>
    /// The player a load or go-to of the timeline is for: the first (A), the second (B) or both.
    /// </summary>
    public enum ChannelOrientation : byte { VIDEO_PLAYER_A = 1, VIDEO_PLAYER_B = 2, VIDEO_PLAYER_AB = 3 }

    /// <summary>
    /// The player that shows a trimmed point: an in point goes to the first, an out point to the second.
    /// </summary>
    public enum RefInit : byte { RefIN = 1, RefOUT = 2 }

    /// <summary>
    /// The tag type of a track's global swap (its default audio routing): a swap tag.
    /// </summary>
    public enum TleCCDType : byte { GLOBAL = (byte)TimeLineObjects.TimeLineConstants.TagType.SWAP }

    /// <summary>
    /// Taken by ITLEView.SetScrollBarAtTC to choose where the timecode lands in the visible area.
    /// </summary>
    public enum SetScrollBarAtNowLineType
    {
        Left,
        Center,
        Right,
        // Other spellings used by the controller; the filled portion ends at the right.
        LeftNowLine = Left, NowLineHorizontalCenter = Center, RightNowLine = Right, FILLED_PORTION = Right
    }

    public interface ITimeLineController
    {
        // properties
        //------------
        bool IsEditMode { get; }
        bool IsReplaceMode { get; }
        ViewMode ActiveView { get; }
        IWin32Window IWin32Window { get; }
        CPlayerControler PlayerControler { get; }
        CPlayerControler PlayerControler2 { get; }


        int NbrUndoPossible { get; }
        List<string> NotificationsList { get; }

        string GetStorageName(int _serialNum);
        List<SourceItem> GetAvailableRecorder(bool _allXT);

        // methods
        //---------
        void AddCommand(TimeLineCommand _command);
        /// <summary>
        /// Each longer overload adds one choice: whether the command goes to undo, then whether its
        /// backup is deferred; shorter forms leave those to the implementation.
        /// </summary>
        void AddCommand(TimeLineCommand _command, bool _toUndo);
        void AddCommand(TimeLineCommand _command, bool _toUndo, bool _backupLater);
        void AfterRollback();
        ClipInfo GetClipInfo(int _id);

        /// <summary>
        /// Loads one element at a timecode into the player given by a byte, or in the next overload
        /// one element per side at once.
        /// </summary>
        void LoadElem(TimelineElem _elem, TimeCode _TC, byte _player);
        void LoadElem(TimelineElem _elemLeft, TimeCode _TCLeft, TimelineElem _elemRight, TimeCode _TCRight);
        void LoadTimeLine(int _id);
        void LoadTimeLine(int _id, int _binId);
        /// <summary>
        /// Besides the plain id and the id-plus-bin form, a timeline can be found by _lsmID.
        /// </summary>
        void LoadTimeLineByLsmId(int _lsmID);
        void PreloadTimeLine(uint _IRQ);
        /// <summary>
        /// The second preload overload adds a switch for redrawing the player; the plain form
        /// leaves that choice to the implementation.
        /// </summary>
        void PreloadTimeLine(uint _IRQ, bool _RedrawPlayer);
        void PreloadTimeLineAndPlay(uint _IRQ);
        void PreloadE2ATimeline(uint _IRQ);
        void GotoTC(TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TcTypeLeft, byte _player);
        /// <summary>
        /// Each side carries its own TC_PRIMARY type, so left and right may use different timecode
        /// kinds.
        /// </summary>
        void GotoTC(TimeCode _TCLeft, CIPRemoteConstants.TC_PRIMARY _TcTypeLeft, TimeCode _TCRight, CIPRemoteConstants.TC_PRIMARY _TcTypeRight);
        void GotoField(uint _field, byte _player);
        void GotoField(uint _fieldLeft, uint _fieldRight);
        /// <summary>
        /// MarkIn and MarkOut without arguments take no position, so the implementation supplies
        /// it; the TimeCode overloads and MarkInOut set explicit values.
        /// </summary>
        void MarkIn();
        void MarkOut();
        void MarkInOut(TimeCode _in, TimeCode _out);
        void MarkIn(TimeCode _tc);
        void MarkOut(TimeCode _tc);
        void ClearIn();
        void ClearOut();
        void Cue();
        void Play(int speed);
        void Pause();
        void PlayPause(bool _fromShuttleBellaKeyboard);
        void PlayE2ATimeline(int speed);
        void PauseE2ATimeline();
        /// <summary>
        /// Jump takes an absolute unsigned position; JumpOffset takes a signed int, so it can move
        /// backwards as well as forwards.
        /// </summary>
        void Jump(uint _IRQ);
        void JumpOffset(int _offset);
        bool HasChannel();
        bool HasChannelReady();
        bool HasRecorder();
        void selectTrack(byte _track);
        void EnableContextualMenuOnAir(bool _enable);
        bool Insert();
        bool Overwrite();
        /// <summary>
        /// This overload passes a MatchFrameReplace value; the plain Overwrite leaves that choice
        /// to the implementation.
        /// </summary>
        bool Overwrite(TimeLineConstants.MatchFrameReplace _matchFrameReplace);
        bool ChangeCamera(TimelineElem _elem, string _LouthID, ushort _tracks, bool _isLastElem);
        /// <summary>
        /// The new source is either a string id or a SourceItem, the same pair of inputs as the two
        /// ChangeCamera_CheckFormats overloads.
        /// </summary>
        bool ChangeCamera(TimelineElem _elem, SourceItem _sourceItem, ushort _tracks, bool _isLastElem);
        /// <summary>
        /// This has the event-handler signature, so it can be attached straight to a button click,
        /// like TimeLineView_DragDrop to a drag-drop event.
        /// </summary>
        void btnReplace_Click(object sender, EventArgs e);
        void SetChannel(CExchangeObject _channel);
        void SetRecorder(CExchangeObject _recorder);
        void SetStatusDBIntegrity(bool _enabled);
        /// <summary>
        /// _status is one of the three CheckStatusEnum values, or any of their aliases.
        /// </summary>
        void SetCheckStatus(CheckStatusEnum _status, bool _value);
        void setPlayerActive(bool _active);
        bool isPlayerActive();
        /// <summary>
        /// The speed comes back as two shorts through out parameters rather than as one value.
        /// </summary>
        void getCurrentSpeed(out short _SpeedN, out short _SpeedD);
        void TrimEnter();
        void TrimLeave();
        void Undo();
        void Redo();
        void SaveForUndo();
        void MatchFrame(int _clipID, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _TcPrimary);
        InfoGPIIns GetGPIIn();
        InfoGPIOuts GetGPIOut();
        void setConfig(bool _player);
        void setConfigForTrimMode(bool _audioFromPGM1);
        void resetPlayerClipAndTimeLine(uint _irq);
        void cancelReplace();
        void OSDChangeMode(TimeLineConstants.OSDDisplayMode _mode);
        void OSDSetIn(uint _irqIn);
        void OSDSetOut(uint _irqOut);
        void OSDClearInOut();
        void OSDOnAir(bool _onAir);
        void MuteTrack(bool _muted, short _tracks);
        void SetError(String _msg);
        void SetState(String _msg, UserMessageType _type);
        bool IsRecorderValidForDragDrop(CExchangeObject _recorder);
        void RefreshPausedPlayerTC();
        void RefreshPausedTimelineTC();
        void RefreshPausedTimelineTC(TimeCode _tc);
        List<int> GetAvailableSerailNums();
        /// <summary>
        /// The List&lt;int&gt; returned here has the type GetAssetItemsFromMediaItemIDs takes, so
        /// the two calls chain.
        /// </summary>
        List<int> GetMediaItemsFromSourceItem(SourceItem _sourceItem);
        List<int> GetAssetItemsFromMediaItemIDs(List<int> _mediaItemIDs);
        bool isConnectedToAVSP();
        void setFocus();
        void enableChannelsMenu(bool _enable);
        void setTrainLouthId(TimelineElem _elem);
        void UndoMulticam();
        void SynchronizeElems(List<TimelineElem> _elems, String _guid);
        int GetAssetItemIDFromAssetID(int _PrimaryKey, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role, CIPRemoteConstants.AssetItemType _type);
        void enableShortcuts(bool _enable);
        void renameElems(List<int> _ids, string _label);
        List<AssetItem> getLinkedClips(int _clipID, bool _isMsListID);
        List<Storage> getRecordersTree();
        int getSerialNumber();
        void setConvertPlaylistTicket(uint _ticket);
        void LockForm(bool _lock);
        TimeCode getPlayerCurrentTc();
        void ReloadFromXT();

        // methods from TLE2
        void SelectBlock(TleBlock _block);
        /// <summary>
        /// Each of these block calls takes a single TleBlock.
        /// </summary>
        void UnselectBlock(TleBlock _block);
        void LoadClip(TleBlock _block);
        void UnmarkBlock(TleBlock _block);
        System.Drawing.Bitmap GetThumbnail(TleBlock _block);

        /// <summary>
        /// Takes the current block, the new block and the in position for the update.
        /// </summary>
        void RequestUpdateBlockTc(TleBlock _curBlock, TleBlock _newBlock, uint _irqIn);
        AE_UserMarks getUserMark(uint _irqIn, byte _type);
        List<AE_UserMarks> getUserMarks();
        /// <summary>
        /// _offset is a signed int, so marks can be shifted either way.
        /// </summary>
        void OffsetAllUserMarks(uint _irqIn, int _offset);
        void deleteUserMarkBetweenInOut(uint _irqIN, uint _irqOUT);
        void SpeedNudging(bool _increase);

        void Commit();
        void OverwriteTLEWithTLO();
        void CommitAllTLE();
        void Merge(int _tlId, TimeCode _tcForLastTransition);
        bool IsE2AMode();

        TimeCode GetTrainTC(int _rec);
        /// <summary>
        /// The train timecode is looked up either by an int recorder value or by a block.
        /// </summary>
        TimeCode GetTrainTC(TleBlock _b);

        void AskGCNotif(string[] _louthIds);
        bool CanIModify();
        /// <summary>
        /// Both checksums come back as out ulong values, one per source named in the parameters.
        /// </summary>
        void performCheckSumDBXT(out ulong _checkSumXT, out ulong _checkSumDB);

        void sync();
        void playSync();
        bool IsCursorLocked();

        /// <summary>
        /// Together with RemoveLastUndoCommand, these let a caller trim the redo and undo history
        /// outside Undo and Redo.
        /// </summary>
        void removeNextRedos();
        void RemoveLastUndoCommand();

        bool ChangeCamera_CheckFormats(TimelineElem _elem, SourceItem _sourceItem);
        bool ChangeCamera_CheckFormats(TimelineElem _elem, string _louthID);
        int getLastClipIdOnPlayer();

        bool isLocked();
        void TimeLineView_DragDrop(object sender, DragEventArgs e);
    }
}
