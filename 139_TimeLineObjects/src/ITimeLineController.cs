/*
 * Declares the contract a timeline controller exposes: which view is active, loading elements and
 * timelines into one or two players, moving to timecodes, marking in and out, transport, edit
 * commands with undo and redo, on-screen display updates, GPI and channel or recorder setup.
 * Callers send edits through AddCommand as TimeLineCommand objects and reach the players through
 * PlayerControler and PlayerControler2.
 */
using System.Collections.Generic;
using RenlaNix;
using IpdDataObject;
using PlayerControler;
using TimeLineObjects.Commands;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    /// <summary>
    /// Value returned by ActiveView. None means neither the player nor the timeline view is active.
    /// </summary>
    public enum ViewMode
    {
        Player,
        Timeline,
        None
    };

    public interface ITimeLineController
    {
        /// <summary>
        /// Retour le mode d'affichage actif.
        /// </summary>
        ViewMode ActiveView { get; }

        bool isConnectedToAVSP();
        void setFocus();

        /// <summary>
        /// Active ou non l'application des menus pour 
        /// la gestion des channels.
        /// </summary>
        void enableChannelsMenu(bool _enable);

        /// <summary>
        /// Set LouthId from GPI if 0
        /// </summary>
        void setTrainLouthId(TimelineElem _elem);

        void UndoMulticam();
        void SynchronizeElems(List<TimelineElem> _elems, string _guid);
               
        bool isPlayerActive();

        /// <summary>
        /// Maps a primary key to an asset item ID for the given mode, role and item type, all taken
        /// from RenlaNix.CIPRemoteConstants.
        /// </summary>
        int GetAssetItemIDFromAssetID(int _PrimaryKey, RenlaNix.CIPRemoteConstants.Mode _mode, RenlaNix.CIPRemoteConstants.Role _role,
            RenlaNix.CIPRemoteConstants.AssetItemType _type);

        void enableShortcuts(bool _enable);
        
        #region service
        void AddCommand(TimeLineCommand _command);
        /// <summary>
        /// The overload with _toUndo lets the caller say whether the command enters the undo
        /// history.
        /// </summary>
        void AddCommand(TimeLineCommand _command, bool _toUndo);
        ClipInfo GetClipInfo(int _id);
        PlayerControler.CPlayerControler PlayerControler { get; }
        PlayerControler.CPlayerControler PlayerControler2 { get; }
        /// <summary>
        /// Single-player form: the byte _player picks the target player. The overload below takes a
        /// left and a right element, each with its own timecode, and no player index.
        /// </summary>
        void LoadElem(TimelineElem _elem, TimeCode _TC, byte _player);
        void LoadElem(TimelineElem _elemLeft, TimeCode _TCLeft, TimelineElem _elemRight, TimeCode _TCRight);
        void LoadTimeLine(int _id);
        void LoadTimeLineByLsmId(int _lsmID);
        void PreloadTimeLine(int _IRQ);
        /// <summary>
        /// The _RedrawPlayer flag lets the caller choose whether the player display is redrawn.
        /// </summary>
        void PreloadTimeLine(int _IRQ, bool _RedrawPlayer);
        void PreloadTimeLineAndPlay(int _IRQ);
        void GotoTC(TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TcTypeLeft, byte _player);
        /// <summary>
        /// Two-sided form of GotoTC: each timecode comes with its own TC_PRIMARY type instead of a
        /// player index.
        /// </summary>
        void GotoTC(TimeCode _TCLeft, CIPRemoteConstants.TC_PRIMARY _TcTypeLeft, TimeCode _TCRight, CIPRemoteConstants.TC_PRIMARY _TcTypeRight);
        void MarkIn();
        void MarkOut();
        /// <summary>
        /// Sets both marks in one call, unlike the separate MarkIn and MarkOut overloads.
        /// </summary>
        void MarkInOut(TimeCode _in, TimeCode _out);
        void MarkIn(TimeCode _tc);
        void MarkOut(TimeCode _tc);
        void ClearIn();
        void ClearOut();
        void Cue();
        void Play(int speed);
        void Pause();
        void PlayPause();
        void Jump(int _IRQ);
        void JumpOffset(int _offset);
        bool HasChannel();
        void selectTrack(byte _track);
        void EnableContextualMenuOnAir(bool _enable);
        void Insert();
        void Overwrite();
        void SetChannel(CExchangeObject _channel);
        void SetRecorder(CExchangeObject _recorder);
        void setPlayerActive(bool _active);
        /// <summary>
        /// Returns the speed as the pair _SpeedN and _SpeedD through out parameters instead of a
        /// return value.
        /// </summary>
        void getCurrentSpeed(out short _SpeedN, out short _SpeedD);
        void TrimEnter();
        void TrimLeave();
        void Undo();
        void Redo();
        /// <summary>
        /// Undo and Redo go with SaveForUndo, which records the state an Undo can return to.
        /// </summary>
        void SaveForUndo();
        void MatchFrame(int _clipID, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _TcPrimary);
        InfoGPIIns GetGPIIn();
        InfoGPIOuts GetGPIOut();
        void setConfig(bool _player);
        void setConfigForTrimMode(bool _audioFromPGM1);
        void resetPlayerClipAndTimeLine(int _irq);
        void cancelReplace();
        void OSDChangeMode(TimeLineConstants.OSDDisplayMode _mode);
        /// <summary>
        /// The in and out positions for the display are unsigned IRQ values, unlike the signed ints
        /// taken by Jump and PreloadTimeLine.
        /// </summary>
        void OSDSetIn(uint _irqIn);
        void OSDSetOut(uint _irqOut);
        void OSDClearInOut();
        void OSDOnAir(bool _onAir);
        /// <summary>
        /// One call applies the _muted flag to the value given in _tracks.
        /// </summary>
        void MuteTrack(bool _muted, short _tracks);
        void SetError(string _msg);

        bool IsRecorderValidForDragDrop(CExchangeObject _recorder);

        /// <summary>
        /// Refresh player's TC display if in pause
        /// </summary>
        void RefreshPausedPlayerTC();

        /// <summary>
        /// Refresh timeline's TC display if in pause
        /// </summary>
        void RefreshPausedTimelineTC();

        /// <summary>
        /// Refresh timeline's TC display since we went to particular TC
        /// </summary>
        /// <param name="_tc">goto timecode</param>
        void RefreshPausedTimelineTC(TimeCode _tc);
        
        /// <summary>
        /// Returns a list of available serial numbers on network
        /// </summary>        
        List<int> GetAvailableSerailNums();

        #endregion
    }
}
