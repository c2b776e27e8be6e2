using System;
using System.Collections.Generic;

namespace PlayerControler.Player 
{
    /// <summary>
    /// Null-object player that stands in for an unassigned channel. It accepts every command and
    /// does nothing, reports an error state with no lock and no link, and returns fresh default
    /// objects instead of null, except for GangManager.
    /// </summary>
    class PlayerNone: PlayerBase
    {
        #region Properties

        /// <summary>This player can't be managed so LoaderManagement doesn't exist</summary>
        public override CLoadManagement CurrentLoadManagement { get { return new CLoadManagement(); } }

        /// <summary>State of the player</summary>
        public override enumStatePlayer StatePlayer
        {
            // Always ERROR, so any caller that gates commands on the player state treats this
            // channel as unusable.
            get {return enumStatePlayer.ERROR;}
        }

        /// <summary>ID of the remoteB machine</summary>
        public override UInt32 PlayerMachineID
        {
            // Zero machine ID; combined with IsPlayerLinked being false, no RemoteB machine is
            // addressed.
            get {return 0;}
        }

        /// <summary>Index of the channel in the RemoteB. DON'T use this index to access RemoteB channel infos</summary>
        public override Byte PlayerChannelNumberIndex
        {
            // Always zero; never use it to index RemoteB channel infos.
            get {return 0;}
        }

        /// <summary>Logicals number of the channel, i.e Out1</summary>
        public override Byte PlayerChannelNumber
        {
            // Always zero, so no logical output number is reported.
            get {return 0;}
        }

        /// <summary>Mode diff of this player ( logical monitoring )</summary>
        public override enumDiffModePlayer DiffModePlayer
        {
            // NONE, so this player takes part in no logical monitoring mode.
            get { return enumDiffModePlayer.NONE; }
        }

        /// <summary>
        /// Always off air; whatever a caller sets is discarded.
        /// </summary>
        public override bool OnAir
        {
            get {return false;}
            // Ignores the value, so the getter keeps returning false after any assignment.
            set 
            { 
            }
        }

        /// <summary>Is the player good initialised</summary>
        public override bool IsPlayerLinked
        {
            // Always false, matching LinkToChannel never succeeding.
            get { return false; }
        }

        /// <summary>Information about the channel on RemoteB</summary>
        public override IpdDataObject.InfoPlayer InfoPlayer
        {
            // A fresh default InfoPlayer on every read, so callers never receive null and never
            // see changes persist.
            get { return new IpdDataObject.InfoPlayer(); }
        }

        /// <summary>Timecode calculated by the adapter</summary>
        public override IpdDataObject.TimeCodeGlobalInfo TCCalculated
        {
            // A fresh default timecode on each read; there is no adapter behind this player to
            // calculate one.
            get { return new IpdDataObject.TimeCodeGlobalInfo(); }
        }

        /// <summary>Remaining time calculated by the player</summary>
        public override TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode RemainingTimeCalculated
        {
            // A fresh default timecode on each read, so the remaining time never advances.
            get { return new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(); }
        }

        public override IpdDataObject.IPDirectorZalneVel IPDirectorZalneVel
        {
            // A fresh default object per read, never null.
            get {return new IpdDataObject.IPDirectorZalneVel();}
        }

        /// <summary>Get or Set the Lock of the player</summary>
        /// <remarks>Action on the GUI</remarks>
        public override bool Lock
        {
            // Never locked; the GUI setter below discards the requested state.
            get { return false; }
            // Ignores the value, so Lock stays false.
            set { }
        }

        /// <summary>
        /// Does the mmanger control one lock
        /// </summary>
        public override bool IsOneLockActive 
        {
            // Always false, so no lock is ever reported as controlled.
            get { return false; }
        }

        /// <summary>
        /// Is the channel lock by the current User
        /// </summary>
        public override bool IslockedAndLockUserByMe 
        {
            get
            {
                // Always false, consistent with Lock being false.
                return false;
            }
        }

        /// <summary>
        /// Is the channel is locked by me
        /// </summary>
        public override bool IsLockUserByMe 
        {
            // Always false; no user holds a lock on this player.
            get { return false; }
        }

        /// <summary>
        /// Get the user ID
        /// </summary>
        public override int LockUserID 
        {
            // Zero user ID, paired with no lock being held.
            get { return 0; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Always returns NOT_OK and ignores both arguments, so the player stays unlinked and
        /// callers can detect the failure.
        /// </summary>
        public override  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToChannel(byte _PlayerChannelNumber, uint _PlayerChannelMachineID)
        {
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Also NOT_OK: there is no link to drop.
        /// </summary>
        public override TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel()
        {
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Destroy the player
        /// </summary>
        public override void Destroy() { }

        /// <summary>
        /// Return the last IdLSM played. Never return null. 
        /// </summary>
        /// <returns></returns>
        public override IpdDataObject.IDLSMEx GetLastTrain() { return new IpdDataObject.IDLSMEx(); }

        /// <summary>
        /// A fresh default configuration per call, never null.
        /// </summary>
        public override IpdDataObject.ConfigMulticam GetConfigMulticam() { return new IpdDataObject.ConfigMulticam(); }

        /// <summary>
        /// Return the current AssetItemID 
        /// </summary>
        /// <returns>int</returns>
        public override int CurrentAssetItemID { get { return -1; } }

        /// <summary>
        /// Get the channel infos from the current player
        /// </summary>
        public override CChannelInfos ChannelInfo { get { return new CChannelInfos(); } }

        public override void Play(short _speedN, UInt16 _speedD, bool _HiPriority, bool _IsPlayVar)
        {
            // The short overload forwards with checkLimit true and WHEEL_MODE_VAR, so both
            // overloads share the same defaults even though the target does nothing.
            this.Play(_speedN, _speedD, _HiPriority, _IsPlayVar, true, RenlaNix.CIPRemoteConstants.RemoteBWheelMode.WHEEL_MODE_VAR);
        }

        /// <summary>
        /// Does nothing for any speed or flag values.
        /// </summary>
        public override void Play(short _speedN, UInt16 _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit, RenlaNix.CIPRemoteConstants.RemoteBWheelMode _WheelMode)
        {
        }

        public override void PlayBetweenMarks()
        {
        }

        public override void Live(string _camera, int _lsmSN, uint _NbrFields, bool _CheckForGanged)
        {
        }

        /// <summary>
        /// Preload the clip on the train with timecode
        /// </summary>
        /// <param name="IdLSM">LSM Serial Num</param>
        /// <param name="TC">Timecode to preload</param>
        /// <param name="loopType">Loop type</param>
        /// <param name="Extended">Extended parameter from Timecode</param>
        /// <param name="Format">Format parameter from Timecode</param>
        /// <param name="Play">Play or not on air after the preload</param>
        /// <param name="TCType">Type of the timecode LTC/VITC</param>
        public override void PreloadClipByTc(IpdDataObject.IDLSMEx _IdLSM, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, byte _loopType, byte _Extended, byte _Format, byte _Play, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible, bool _CheckForGanged, bool _IsAGoToRemainingTime)
        {
        }

        /// <summary>
        /// Preload the clip on the train with field
        /// </summary>
        /// <param name="IdLSM">LSM Serial Num</param>
        /// <param name="field">Field to preload</param>
        /// <param name="borneType">Type of the limit (borne In or borne Out)</param>
        /// <param name="borneIn">Borne IN</param>
        /// <param name="borneOut">Borne OUT</param>
        /// <param name="loopType">Loop type</param>
        /// <param name="Play">Play or not on air after the preload</param>
        /// <param name="VerifyOnAir">Does we have to verify if the channel is OnAir before preload</param>
        public override void PreloadClip(IpdDataObject.IDLSMEx _IdLSM, UInt32 _field, byte _borneType, UInt32 _borneIn, UInt32 _borneOut, byte _loopType, byte _Play, bool _VerifyOnAir, bool _ResetInOutSetByUser)
        {
        }

        /// <summary>
        /// Preload the clip of an asset item
        /// </summary>
        public override void PreloadClipOnAssetItem(int _AssetItemID, bool _chain, bool _play, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _AtTC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadOnTrainIfPossible)
        {
            // Forwards with _ResetInOutSetByUser set to true as the default for the shorter
            // overload.
            this.PreloadClipOnAssetItem(_AssetItemID, _chain, _play, _AtTC, _TCType, true, _loadOnTrainIfPossible);
        }

        /// <summary>
        /// Preload the clip of an asset item
        /// </summary>
        public override void PreloadClipOnAssetItem(int _AssetItemID, bool _chain, bool _play, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _AtTC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
        }

        public override bool PreLoadClipOnLsmID(string _lsmID, bool _chain, bool _play, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType, bool _loadOnTrainIfPossible)
        {
            return true;
        }

        /// <summary>
        /// Set out on the current clip
        /// </summary>
        /// <param name="_LsmSerialNumTCRef">LSM serial num to get the timecode ref</param>
        /// <param name="_IdxCamTCRef">Cam index to get the timecode ref</param>
        /// <param name="_TimeCodeOut">Timecode out</param>
        /// <param name="_Extended">Extended</param>
        /// <param name="_Format">Format</param>
        /// <param name="TCType">The TCType is used with cue in or cue out for the postrolaps or preroll on player or on remote</param>
        public override void setOut(IpdDataObject.LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeOut, byte _Extended, byte _Format, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType)
        {

        }

        /// <summary>
        /// Set in on the current clip
        /// </summary>
        /// <param name="_LsmSerialNumTCRef">LSM serial num to get the timecode ref</param>
        /// <param name="_IdxCamTCRef">Cam index to get the timecode ref</param>
        /// <param name="_TimeCodeIn">Timecode in</param>
        /// <param name="_Extended">Extended</param>
        /// <param name="_Format">Format</param>
        /// <param name="TCType">The TCType is used with cue in or cue out for the postrolaps or preroll on player or on remote</param>
        public override void setIn(IpdDataObject.LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeIn, byte _Extended, byte _Format, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType)
        {

        }

        /// <summary>
        /// Goto the clip previous the current clip
        /// </summary>
        public override void Previous()
        {

        }

        public override void Previous(int _step)
        {
        }

        /// <summary>
        /// Goto the clip next the current clip
        /// </summary>
        public override void Next()
        {

        }

        public override void Next(int _step)
        {
        }

        public override void Next(IpdDataObject.PlaylistElem _Elem)
        {
        }

        /// <summary>
        /// Re synchronise the train loaded on the player
        /// </summary>
        public override void Resync()
        {

        }

        /// <summary>
        /// Set a borne to the current clip
        /// </summary>
        /// <param name="_borneType">Borne type (in or out)</param>
        /// <param name="_borneIn">Borne in</param>
        /// <param name="_borneOut">Borne out</param>
        /// <param name="_EditMode">Action only on the local IdLSM</param>
        public override void SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode)
        {

        }

        /// <summary>
        /// Set the loop on the current clip
        /// </summary>
        /// <param name="_loop">Loop state</param>
        public override void SetLoopClip(byte _loop)
        {

        }

        public override void SetLoop(byte _loop)
        {
        }

        /// <summary>
        /// Go to the out of the current clip
        /// </summary>
        public override void Skip()
        {

        }

        public override void Skip(IpdDataObject.PlaylistElem _IDElem)
        {
        }

        /// <summary>
        /// Make the player to do one step
        /// Methode encapsulated to use the in/out
        /// </summary>
        /// <param name="_inc">Number of step</param>
        public override void Step(int _inc)
        {

        }

        /// <summary>
        /// Stop the player / freeze
        /// </summary>
        public override void StopPlay(bool _VerifyOnAir)
        {

        }

        /// <summary>Reset of InOut on exinting IDLSM</summary>
        /// <param name="_maskReset">Mask reset</param>
        public override void ResetInOut(byte _maskReset)
        {

        }

        public override void SetImgMode(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            
        }
        
        /// <summary>
        /// Make a take with these parameters
        /// </summary>
        /// <param name="_TakeInfos">IPDirector Take Infos</param>
        public override void Take(IpdDataObject.TakeInfos _TakeInfos)
        {

        }

        public override void Chain(IpdDataObject.IDLSMEx _IdLSM, UInt32 _field, UInt16 _speedN, UInt16 _speedD, byte _borneType, UInt32 _borneIn, UInt32 _borneOut)
        {
        }

        public override void PreloadPlaylist(IpdDataObject.PlaylistItem _PlaylistItem, UInt16 _position, UInt32 _field, Byte _modeSwitch2Diff, Byte _modeEdit, Byte _modeDiff, byte _Play, Int16 _speedN, UInt16 _speedD, bool _IsAGotoPrevious, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, bool _CueIn, bool _CueOUt, Guid _ElemGuid)
        {
        }

        public override void ForceRefreshChannelInfo()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Always TYPE_NO_TC, so no timecode type is selected for display.
        /// </summary>
        public override RenlaNix.CIPRemoteConstants.TC_PRIMARY TCToDisplay
        {
            // Returning a constant means the setter below cannot change what is displayed.
            get {return RenlaNix.CIPRemoteConstants.TC_PRIMARY.TYPE_NO_TC;}
            // Discards the value.
            set
            {
            }
        }

        /// <summary>
        /// return true is the main player is present
        /// </summary>
        public override bool IsMainPlayerPresent
        {
            get { return true; }
        }

        #endregion

        #region GO methods
        
        public override void MarkOut()
        {

        }

        public override void MarkIn()
        {

        }

        public override void Jump(int _inc)
        {
        }

        public override void GotoTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, int _Pos, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCType)
        {

        }

        public override void GotoElement(IpdDataObject.PlaylistCtrlPlaylistElem _index)
        {

        }

        public override void Recue()
        {
        }

        public override void GotoOut()
        {

        }

        public override void NextGangedAsset()
        {

        }
        public override void PreviousGangedAsset()
        {

        }
        public override void NextAvailableTrain()
        {

        }
        public override void PreviousAvailableTrain()
        {

        }

        #endregion 

        #region Timeline methods

        /// <summary>INSERTION/R2PM PLAYER - Preload a timeline on a given train</summary>
        /// <param name="_numTL">Index of timeline 0..n</param>
        /// <param name="_position">Index position 0..n</param>
        /// <param name="_field">Field of preload</param>
        /// <param name="_modeSwitch2Diff">Instant mode switch to Diff</param>
        /// <param name="_modeEdit">Does the command act on the edit buffer</param>
        /// <param name="_modeDiff">Does the command act on the diff buffer</param>
        /// <param name="_Play">State of the channel</param>
        /// <param name="_speedN">Speed numerator</param>
        /// <param name="_speedD">Speed denominator</param>
        /// <param name="_instance">Timeline view number (0 / 2)</param>
        /// <param name="_insFIFO">Use the FIFO player if it's available</param> 
        public override void PreloadTimeLine(Byte _numTL, UInt16 _position, UInt32 _field, Byte _modeSwitch2Diff, Byte _modeEdit, Byte _modeDiff, Byte _Play, Int16 _speedN, UInt16 _speedD, Byte _instance, bool _insFIFO)
        {

        }

        /// <summary>
        /// return the asset loaded in the player
        /// </summary>
        public override IpdDataObject.Asset CurrentAsset
        {
            // A fresh default Asset per read, so callers never receive null.
            get { return new IpdDataObject.Asset(); }
        }
        /// <summary>
        /// return the Asset keyword loaded in the player
        /// </summary>
        public override List<CKeyword> CurrentAssetKeywords
        {
            // A new empty list on every read; items added to it are not kept.
            get { return new List<CKeyword>(); }
        }
        /// <summary>
        /// return the Assetitem loaded in the player
        /// </summary>
        public override IpdDataObject.AssetItem CurrentAssetItem
        {
            // A fresh default AssetItem per read.
            get { return new IpdDataObject.AssetItem(); }
        }

        /// <summary>
        /// return the Playlist item Selected in the player
        /// </summary>
        public override IpdDataObject.PlaylistCtrlPlaylistElem CurrentPlaylistElem
        {
            // A fresh default element per read; no playlist element is selected.
            get { return new IpdDataObject.PlaylistCtrlPlaylistElem(); }
        }

        #endregion

        #region Snap to live
        /// <summary>
        /// Always false, so callers that check first never call SnapToLive here.
        /// </summary>
        public override bool IsSnapToLiveAvailable()
        {
            return false;
        }

        public override void SnapToLive()
        {
        }

        #endregion Snap to live

        #region Ganged Player
        public override void RefreshGangedChannels()
        {
        }

        #endregion

        /// <summary>Preload an element of the playist in the player</summary>
        /// <param name="_Elem">Element of the playitem</param>
        public override void LoadPlaylist(IpdDataObject.PlaylistCtrlPlaylistElem _Elem)
        {

        }
        /// <summary>Preload an element of the playist in the player</summary>
        /// <param name="_Elem">Element of the playitem</param>
        /// <param name="_InPlay">Play directly when loaded</param>
        public override void LoadPlaylist(IpdDataObject.PlaylistCtrlPlaylistElem _Elem, bool _InPlay)
        {

        }

        /// <summary>Return the next playlist element Id on air</summary>
        public override int NextElemPlaylistID
        {
            // -1 stands for no element, matching CurrentAssetItemID.
            get { return -1; }
            // Discards the value, so the getter stays -1.
            set { }
        }


        /// <summary>Return the ElemPl Id loaded on AIr</summary>
        public override int CurrentElemPlaylistID
        {
            // -1: nothing is loaded on air.
            get { return -1; }
        }

        public override int CurrentElemIDONAIR
        {
            // -1: nothing is on air.
            get { return -1; }
        }

        public override int NextElemIDONAIR
        { 
            // -1: nothing is queued next on air.
            get { return -1; }
        }

        /// <summary>Preload an element of the playist in the player</summary>
        /// <param name="_ElemPlID">Element of the playitem</param>
        public override void PreloadElemPlaylist(int _ElemPlID, bool _chain, bool _play)
        {

        }

        #region Vari color

        /// <summary>
        ///To specify if player should be set to idle mode when reaching border
        /// </summary>
        public override void SetBlackScreen(bool _SetToIdle, PlayerControler.XTCommands.SetBlackScreenColor _SetBlackScreenColor)
        {

        }

        /// <summary>
        ///To reset default behavior of player ( go to idle when reaching border )
        /// </summary>
        public override void ResetBlackScreen()
        {

        }

        #endregion Vari color

        #region Quick Edit
        /// <summary>
        /// Quick edit functionment
        /// </summary>
        /// <param name="_IdLSM">the clip to load on next</param>
        public override void SetNext(IpdDataObject.IDLSMEx _IdLSM)
        {
        }

        /// <summary>
        /// set a clip on Next in the quick edit system
        /// </summary>
        /// <param name="_ple"></param>
        /// <param name="_videoBorneOut"></param>
        public override void SetNext(IpdDataObject.PlaylistElem _ple, uint _videoBorneOut)
        {
        }

        /// <summary>
        /// Reset the clip loaded on Next in the quick edit functionment
        /// </summary>
        public override void ClearNext()
        {
        }

        /// <summary>
        /// Set a clip on Current in the quick edit functionment
        /// </summary>
        /// <param name="_IdLSM">the clip to load on Current</param>
        /// <param name="_Play">play or not the current clip when loaded</param>
        public override void SetCurrent(IpdDataObject.IDLSMEx _IdLSM, bool _Play)
        {
        }

        #endregion Quick Edit

        /// <summary>
        /// return if the channel is locked
        /// </summary>
        public override bool LockTimeline
        {
            // Always false, so the timeline is never reported as locked.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// return the ganged play manager (null if an erorr)
        /// </summary>
        public override MagicManager.GangedPlayersManager GangManager
        {
            // Unlike the other getters, this returns null rather than a default object, so callers
            // must check for null before use.
            get { return null; }
        }

        #region Post roll
        public override void SetPostRoll(ushort _postRollType, bool _nextBreak)
        {
        }
        #endregion Post roll

        #region As Run Log
        public override void SetAsRunLog(bool _Active)
        {
        }
        #endregion As Run Log

        #region TLPlayer
        public override void TLPlaySync(Byte _numTL, uint _Delta, Byte _instance, Byte _addInFifo)
        {

        }
        #endregion

        #region EndCue
        public override void SetEndCueParam(byte _numGPI, byte _TypeGpi, ushort _duration)
        {
            
        }

        public override void SetEndCue(bool _endCueOn_Off)
        {
        }

        /// <summary>Set post roll duration</summary>
        /// <param name="_postRollDuration">post roll duration to set</param>
        public override void SetPostRollDuration(Int16 _postRollDuration)
        {

        }

        /// <summary>Set end cue preroll duration</summary>
        /// <param name="_ValPreroll">preroll duration to set</param>
        public override void SetEndCuePreroll(ushort _ValPreroll)
        {
            
        }
        #endregion EndCue

        #region Multicam Player
        public override void GetLoadedInfoFromLoadManagement(int _assetItemID)
        {
            
        } 
        # endregion 
    }
}
