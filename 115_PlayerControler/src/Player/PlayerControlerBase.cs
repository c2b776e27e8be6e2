/*
 * Abstract base for a player that plays, cues, marks and links clips, playlists and timelines on a
 * channel. Derived players implement the abstract state properties and commands. Each non-abstract
 * overload fills in fixed defaults and forwards to one abstract overload, so a default changes in
 * one place. Change notifications are public events that the class fires only through its internal
 * Raise helpers; each helper checks for subscribers before invoking.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Threading;
using TorvoLinReturnCode;
using InfoPlayer = IpdDataObject.InfoPlayer;
using LsmSerialNum = IpdDataObject.LsmSerialNum;
using TC_PRIMARY = RenlaNix.CIPRemoteConstants.TC_PRIMARY;
using RemoteBWheelMode = RenlaNix.CIPRemoteConstants.RemoteBWheelMode;
using LsmChannelImgMode = RenlaNix.CIPRemoteConstants.LsmChannelImgMode;

namespace PlayerControler.Player
{
    /// <summary>
    /// Derived players supply the channel state and do the commands; this class holds only the
    /// shared events, their Raise helpers and the defaulting overloads.
    /// </summary>
    abstract class PlayerBase
    {
#pragma warning disable 0169, 0414
        private string m_Handle = Guid.NewGuid().ToString();
#pragma warning restore 0169, 0414

        /// <summary>
        /// C# lets a field-like event be invoked only inside the class that declares it, so derived
        /// players and other code in the assembly fire these events through the matching internal
        /// Raise helpers below.
        /// </summary>
        public event StatePlayerChangedHandler   StatePlayerChanged;
        public event DiffModePlayerChangedHandler   DiffModePlayerChanged;
        public event ConfigPropertyChanged_CtrlPlayHandler   ConfigPropertyChanged_CtrlPlay;
        public event IpDirectorZalneVelChanged_IsPGMOrPRVHandler   IpDirectorZalneVelChanged_IsPGMOrPRV;
        public event InSetByUserHandler   InSetByUser;
        public event InSetByUserInFieldHandler   InSetByUserInField;

        /// <summary>
        /// The Out events mirror the In events: one carries a TimeCode and the other carries a raw
        /// field value as uint.
        /// </summary>
        public event OutSetByUserHandler OutSetByUser;
        public event OutSetByUserInFieldHandler OutSetByUserInField;
        public event NextClipChangedHandler NextClipChanged;

        public event CurrentElemPlUpdatedHandler CurrentElemPlUpdated;

        public event CurrentElemPlUpdateABRolldHandler CurrentElemPlABRollUpdated;

        /* have only one instance for all state machine */
        public event PlayerOcxDestroyedHandler PlayerOcxDestroyed;

        /* to control when we use FireIDChangedEvent code */
        public virtual bool ForceIDChangedEvent { get; set; }

        /// <summary>
        /// Every Raise helper follows the same pattern: when nothing is subscribed the event is
        /// null, so the helper returns without invoking. Otherwise each subscriber is called in
        /// turn with the same arguments, here the state machine and the playlist element ID.
        /// </summary>
        internal void RaiseCurrentElemPlABRollUpdated(XTStateMachine _xtStateMachine, int _elemPlsID)
        {
            if ( CurrentElemPlABRollUpdated != null )
            {
                CurrentElemPlABRollUpdated(_xtStateMachine, _elemPlsID);
            }
        }

        internal void RaiseCurrentElemPlUpdated(XTStateMachine _xtStateMachine)
        {
            if (CurrentElemPlUpdated != null)
            {
                CurrentElemPlUpdated(_xtStateMachine);
            }
        }

        /// <summary>
        /// Passes the old and new states as a pair, so subscribers can react to the transition
        /// itself as well as the final state.
        /// </summary>
        internal void RaiseStatePlayerChanged(enumStatePlayer _OldState, enumStatePlayer _NewState)
        {
            if (StatePlayerChanged != null)
            {
                StatePlayerChanged(_OldState, _NewState);
            }
        }

        /// <summary>
        /// Forwards the next clip object as given; this helper does not check it for null.
        /// </summary>
        internal void RaiseNextClipChanged(IpdDataObject.IDLSMEx _NextClip)
        {
            if (NextClipChanged != null)
            {
                NextClipChanged(_NextClip);
            }
        }

        internal void RaiseDiffModePlayerChanged(enumDiffModePlayer _OldState, enumDiffModePlayer _NewState)
        {
            if (DiffModePlayerChanged != null)
            {
                DiffModePlayerChanged(_OldState, _NewState);
            }
        }

        internal void RaiseConfigPropertyChanged_CtrlPlay()
        {
            if (ConfigPropertyChanged_CtrlPlay != null)
            {
                ConfigPropertyChanged_CtrlPlay();
            }
        }

        internal void RaiseIpDirectorZalneVelChanged_IsPGMOrPRV()
        {
            if (IpDirectorZalneVelChanged_IsPGMOrPRV != null)
            {
                IpDirectorZalneVelChanged_IsPGMOrPRV();
            }
        }

        internal void RaiseInSetByUser(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _NewTcIn)
        {
            if (InSetByUser != null)
            {
                InSetByUser(_NewTcIn);
            }
        }

        /// <summary>
        /// Takes a field-based In point as uint, unlike RaiseInSetByUser, which takes a TimeCode.
        /// </summary>
        internal void RaiseInSetByUserInField(uint _NewBorneIn)
        {
            if (InSetByUserInField != null)
            {
                InSetByUserInField(_NewBorneIn);
            }
        }

        internal void RaiseOutSetByUser(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _NewTcOut)
        {
            if (OutSetByUser != null)
            {
                OutSetByUser(_NewTcOut);
            }
        }

        internal void RaiseOutSetByUserInField(uint _NewBorneOut)
        {
            if (OutSetByUserInField != null)
            {
                OutSetByUserInField(_NewBorneOut);
            }
        }

        internal void RaisePlayerOcxDestroyed()
        {
            // Unlike the other helpers, this one catches and discards any exception from the
            // invocation. A throw in one subscriber also stops the multicast call, so subscribers
            // after it are not notified for that raise.
            try
            {
                if (PlayerOcxDestroyed != null) /* for a surprise, it fails sometimes even if the subscription is used... */
                {
                    PlayerOcxDestroyed();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The abstract properties below expose channel, lock, asset and playlist state that each
        /// derived player must supply.
        /// </summary>
        public abstract enumStatePlayer StatePlayer { get; }
        public abstract uint PlayerMachineID { get; }
        public abstract byte PlayerChannelNumberIndex { get; }
        public abstract byte PlayerChannelNumber { get; }
        public abstract enumDiffModePlayer DiffModePlayer { get; }
        /// <summary>
        /// OnAir is the only abstract state flag with a setter, apart from Lock, TCToDisplay and
        /// NextElemPlaylistID.
        /// </summary>
        public abstract bool OnAir { get; set; }
        public abstract bool IsPlayerLinked { get; }
        public abstract IpdDataObject.InfoPlayer InfoPlayer { get; }
        // return average TimeCode (Ava Tc, SH Tc, Sav Tc)
        public abstract IpdDataObject.TimeCodeGlobalInfo TCCalculated { get; }
        public abstract TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode RemainingTimeCalculated { get; }
        public abstract IpdDataObject.IPDirectorZalneVel IPDirectorZalneVel { get; }
        public abstract bool Lock { get; set; }
        public abstract bool LockTimeline { get; }
        public abstract bool IsOneLockActive { get; }

        public abstract bool IslockedAndLockUserByMe { get; }
        public abstract bool IsLockUserByMe { get; }

        public abstract int LockUserID { get; }

        public abstract int CurrentAssetItemID { get; }
        public abstract CChannelInfos ChannelInfo { get; }
        public abstract IpdDataObject.Asset CurrentAsset { get; }

        public abstract List<CKeyword> CurrentAssetKeywords { get; }

        public abstract IpdDataObject.AssetItem CurrentAssetItem { get; }

        public abstract IpdDataObject.PlaylistCtrlPlaylistElem CurrentPlaylistElem { get; }

        public abstract CLoadManagement CurrentLoadManagement { get; }

        public abstract MagicManager.GangedPlayersManager GangManager { get; }

        public abstract RenlaNix.CIPRemoteConstants.TC_PRIMARY TCToDisplay { get; set; }
        public abstract int NextElemPlaylistID { get; set; }
        public abstract int CurrentElemPlaylistID { get; }
        public abstract int CurrentElemIDONAIR { get; }
        public abstract int NextElemIDONAIR { get; }

        public abstract bool IsMainPlayerPresent { get; }

        public abstract void ForceRefreshChannelInfo();

        /// <summary>
        /// Linking takes a channel number and machine ID and reports its result as a return code,
        /// not an exception. UnlinkToChannel also returns a code.
        /// </summary>
        public abstract TorvoLinReturnDefinition.TorvoLinCode LinkToChannel(byte _PlayerChannelNumber, uint _PlayerChannelMachineID);
        public abstract TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel();
        public abstract void Destroy();

        public abstract IpdDataObject.IDLSMEx GetLastTrain();
        public abstract IpdDataObject.ConfigMulticam GetConfigMulticam();
        /// <summary>
        /// Live with a camera and serial number and no field count forwards 0 as the field count to
        /// the abstract four-argument Live.
        /// </summary>
        public void Live(String _camera, int _lsmSN, bool _CheckForGanged) { Live(_camera, _lsmSN, 0, _CheckForGanged); }
        /// <summary>
        /// Converts the train's Camera value to a string and reads its serial number. It forces
        /// ganged checking to false and then forwards through the three-argument overload, so the
        /// field count is 0.
        /// </summary>
        public void Live(IpdDataObject.IDLSMEx _IdTrain) { Live(_IdTrain.Camera.Value.ToString(), _IdTrain.LsmSerialNum.Value, false); }
        /// <summary>
        /// Same conversion as the overload above, but passes the given field count on, again with
        /// ganged checking off.
        /// </summary>
        public void Live(IpdDataObject.IDLSMEx _train, uint _nbrField) { Live(_train.Camera.Value.ToString(), _train.LsmSerialNum.Value, _nbrField, false); }
        public abstract void Jump(int _inc);
        public abstract void Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar);
        public abstract void Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit, RemoteBWheelMode _WheelMode);
        public abstract void PlayBetweenMarks();
        public abstract void Live(String _camera, int _lsmSN, uint _NbrFields, bool _CheckForGanged);
        public abstract void LoadPlaylist(IpdDataObject.PlaylistCtrlPlaylistElem _Elem, bool _InPlay);
        public abstract void LoadPlaylist(IpdDataObject.PlaylistCtrlPlaylistElem _Elem);
        public abstract void PreloadClipByTc(IpdDataObject.IDLSMEx _IdLSM, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, byte _loopType, byte _Extended,
            byte _Format,byte _Play, TC_PRIMARY _TCType, Boolean _ResetInOutSetByUser, Boolean _loadOnTrainIfPossible, Boolean _CheckForGanged, Boolean _IsAGoToRemainingTime);

        /// <summary>
        /// Forwards with Play forced to 0; every other argument passes through to the abstract
        /// eleven-argument PreloadClipByTc.
        /// </summary>
        public void PreloadClipByTc(IpdDataObject.IDLSMEx _IdLSM, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, byte _loopType, byte _Extended,
            byte _Format, TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible, bool _CheckForGanged, bool _IsAGoToRemainingTime)
        {
            PreloadClipByTc(_IdLSM, _TC, _loopType, _Extended, _Format,(byte)0,  _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible, _CheckForGanged, _IsAGoToRemainingTime);
        }

        /// <summary>
        /// Defaults Play to 0 and _IsAGoToRemainingTime to false.
        /// </summary>
        public void PreloadClipByTc(IpdDataObject.IDLSMEx _IdLSM, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, byte _loopType, byte _Extended,
            byte _Format, TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible, bool _CheckForGanged)
        {
            PreloadClipByTc(_IdLSM, _TC, _loopType, _Extended, _Format, (byte)0, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible, _CheckForGanged, false);
        }

        /// <summary>
        /// The shortest PreloadClipByTc overload defaults _CheckForGanged to true, unlike the flags
        /// that default to false. For example, a call with only the first eight arguments forwards
        /// Play 0, ganged check true and remaining-time false.
        /// </summary>
        public void PreloadClipByTc(IpdDataObject.IDLSMEx _IdLSM, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, byte _loopType, byte _Extended, byte _Format,
            TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
            PreloadClipByTc(_IdLSM, _TC, _loopType, _Extended, _Format, (byte)0, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible, true, false);
        }

        public abstract void PreloadClip(IpdDataObject.IDLSMEx _IdLSM, UInt32 _field, byte _borneType, UInt32 _borneIn, UInt32 _borneOut, byte _loopType, byte _Play, Boolean _VerifyOnAir, Boolean _ResetInOutSetByUser);

        /// <summary>
        /// Defaults Play to 0 and _VerifyOnAir to false, keeping the caller's loop type.
        /// </summary>
        public void PreloadClip(IpdDataObject.IDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut, byte _loopType, bool _ResetInOutSetByUser)
        {
            PreloadClip(_IdLSM, _field, _borneType, _borneIn, _borneOut, _loopType, 0, false, _ResetInOutSetByUser);
        }

        /// <summary>
        /// Keeps the caller's _VerifyOnAir flag but still forces Play to 0.
        /// </summary>
        public void PreloadClip(IpdDataObject.IDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut, byte _loopType, bool _VerifyOnAir, bool _ResetInOutSetByUser)
        {
            PreloadClip(_IdLSM, _field, _borneType, _borneIn, _borneOut, _loopType, 0, _VerifyOnAir, _ResetInOutSetByUser);
        }

        /// <summary>
        /// Keeps the caller's Play byte and forces _VerifyOnAir to false.
        /// </summary>
        public void PreloadClip(IpdDataObject.IDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut, byte _loopType, byte _Play, bool _ResetInOutSetByUser)
        {
            PreloadClip(_IdLSM, _field, _borneType, _borneIn, _borneOut, _loopType, _Play, false, _ResetInOutSetByUser);
        }

        /// <summary>
        /// Maps the boolean play flag onto the Play byte: true becomes 0xff and false becomes 0. In
        /// both branches the loop type is forced to 0 and _VerifyOnAir to false, so this overload
        /// cannot set either.
        /// </summary>
        public void PreloadClip(IpdDataObject.IDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut, Boolean _play, bool _ResetInOutSetByUser)
        {
            if (_play)
            {
                PreloadClip(_IdLSM, _field, _borneType, _borneIn, _borneOut, 0, 0xff, false, _ResetInOutSetByUser);
            }
            else
            {
                PreloadClip(_IdLSM, _field, _borneType, _borneIn, _borneOut, 0, 0, false, _ResetInOutSetByUser);
            }
        }


        public abstract void PreloadClipOnAssetItem(Int32 _AssetItemID, Boolean _chain, Boolean _play, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _AtTC, TC_PRIMARY _TCType, bool _loadOnTrainIfPossible);
        public abstract void PreloadClipOnAssetItem(Int32 _AssetItemID, Boolean _chain, Boolean _play, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _AtTC, TC_PRIMARY _TCType,bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible);
        public abstract Boolean PreLoadClipOnLsmID(String _lsmID, Boolean _chain, Boolean _play, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, TC_PRIMARY _TCType, bool _loadOnTrainIfPossible);
        public abstract void setOut(IpdDataObject.LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeOut, byte _Extended, byte _Format, TC_PRIMARY _TCType);
        public abstract void setIn(IpdDataObject.LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeIn, byte _Extended, byte _Format, TC_PRIMARY _TCType);
        public abstract void MarkOut();
        public abstract void MarkIn();
        public abstract void Previous();
        public abstract void Previous(Int32 _step);
        public abstract void Next();
        public abstract void Next(Int32 _step);
        public abstract void Next(IpdDataObject.PlaylistElem _Elem);
        public abstract void Resync();
        public abstract void SetLimit(Byte _borneType, UInt32 _borneIn, UInt32 _borneOut, Boolean _EditMode);

        /// <summary>
        /// Forwards with _EditMode false.
        /// </summary>
        public void SetLimit(Byte _borneType, UInt32 _borneIn, UInt32 _borneOut)
        {
            SetLimit(_borneType, _borneIn, _borneOut, false);
        }

        public abstract void SetLoopClip(Byte _loop);
        public abstract void SetLoop(Byte _loop);
        public abstract void Skip();
        public abstract void Skip(IpdDataObject.PlaylistElem _Elem);
        public abstract void Step(Int32 _inc);
        /// <summary>
        /// The parameterless StopPlay passes true for _VerifyOnAir, while the Preload overloads
        /// above default it to false.
        /// </summary>
        public void StopPlay() { StopPlay(true); }
        public abstract void StopPlay(Boolean _VerifyOnAir);
        public abstract void ResetInOut(Byte _maskReset);
        public abstract void SetImgMode(LsmChannelImgMode _ImgMode);
        public abstract void Take(IpdDataObject.TakeInfos _TakeInfos);
        public abstract void Chain(IpdDataObject.IDLSMEx _IdLSM, UInt32 _field, UInt16 _speedN, UInt16 _speedD, Byte _borneType, UInt32 _borneIn, UInt32 _borneOut);

        /// <summary>
        /// Keeps the caller's TimeCode, cue flags and element Guid. It forwards Play 0, speed 0/0
        /// and _IsAGotoPrevious false to the abstract fourteen-argument PreloadPlaylist.
        /// </summary>
        public void PreloadPlaylist(IpdDataObject.PlaylistItem _PlaylistItem, UInt16 _position, UInt32 _field, byte _modeSwitch2Diff, byte _modeEdit,
            byte _modeDiff, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, bool _CueIn, bool _CueOUt, Guid _ElemGuid)
        {
            PreloadPlaylist(_PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, 0, 0, 0, false, _TC, _CueIn, _CueOUt, _ElemGuid);
        }

        /// <summary>
        /// The go-to-previous variant forwards TimeCode.Empty, both cue flags false and Guid.Empty,
        /// with Play and speed all 0.
        /// </summary>
        public void PreloadPlaylist(IpdDataObject.PlaylistItem _PlaylistItem, UInt16 _position, UInt32 _field, byte _modeSwitch2Diff, byte _modeEdit,
            byte _modeDiff, Boolean _IsAGotoPrevious)
        {
            // The zeros fill Play, _speedN and _speedD, in that order, in the abstract signature.
            PreloadPlaylist(_PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, 0, 0, 0, _IsAGotoPrevious, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty, false, false, Guid.Empty);
        }

        /// <summary>
        /// Old signature
        /// </summary>
        public void PreloadPlaylist(IpdDataObject.PlaylistItem _PlaylistItem, UInt16 _position, UInt32 _field, byte _modeSwitch2Diff, byte _modeEdit,
            byte _modeDiff, byte _Play, Int16 _speedN, UInt16 _speedD, Boolean _CueIn, Boolean _CueOUt, Guid _ElemGuid)
        {
            // Keeps the caller's Play and speed values, sets _IsAGotoPrevious to false and passes
            // TimeCode.Empty, so no target time reaches the abstract method.
            PreloadPlaylist(_PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, false, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty, _CueIn, _CueOUt, _ElemGuid);
        }

        public abstract void PreloadPlaylist(IpdDataObject.PlaylistItem _PlaylistItem, UInt16 _position, UInt32 _field, Byte _modeSwitch2Diff, Byte _modeEdit,
            Byte _modeDiff, Byte _Play, Int16 _speedN, UInt16 _speedD, Boolean _IsAGotoPrevious, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, Boolean _CueIn, Boolean _CueOUt, Guid _ElemGuid);

        /// <summary>
        /// Forwards Play, both speed parts and the instance byte as 0, and _insFIFO as false, to
        /// the abstract eleven-argument PreloadTimeLine.
        /// </summary>
        public void PreloadTimeLine(byte _numPLst, UInt16 _position, UInt32 _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff)
        {
            PreloadTimeLine(_numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, 0, 0, 0, 0, false);
        }

        /// <summary>
        /// Keeps the caller's Play and speed but still forces instance 0 and _insFIFO false.
        /// </summary>
        public void PreloadTimeLine(byte _numPLst, UInt16 _position, UInt32 _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff,
            byte _Play, Int16 _speedN, UInt16 _speedD)
        {
            PreloadTimeLine(_numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, 0, false);
        }

        public abstract void PreloadTimeLine(byte _numTL, UInt16 _position, UInt32 _field, Byte _modeSwitch2Diff, Byte _modeEdit,
            Byte _modeDiff, Byte _Play, Int16 _speedN, UInt16 _speedD, Byte _instance, Boolean _insFIFO);
        /// <summary>
        /// Positions by TimeCode together with an integer position; _TCType selects which kind of
        /// timecode _TC is read as.
        /// </summary>
        public abstract void GotoTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, Int32 _Pos, TC_PRIMARY _TCType);
        public abstract void SnapToLive();
        /// <summary>
        /// Derived players report here whether SnapToLive can run; this class does not check it
        /// before any call.
        /// </summary>
        public abstract Boolean IsSnapToLiveAvailable();
        public abstract void GotoElement(IpdDataObject.PlaylistCtrlPlaylistElem _Elem);
        public abstract void Recue();
        public abstract void GotoOut();
        public abstract void NextGangedAsset();
        public abstract void PreviousGangedAsset();
        public abstract void NextAvailableTrain();
        public abstract void PreviousAvailableTrain();
        public abstract void RefreshGangedChannels();
        public abstract void PreloadElemPlaylist(int _ElemPlID, Boolean _chain, Boolean _play);
        public abstract void SetBlackScreen(Boolean _SetToIdle, PlayerControler.XTCommands.SetBlackScreenColor _SetBlackScreenColor);
        /// <summary>
        /// Defaults _SetToIdle to true; use the two-argument abstract form to blank the screen
        /// without that flag.
        /// </summary>
        public void SetBlackScreen(PlayerControler.XTCommands.SetBlackScreenColor _SetBlackScreenColor) { SetBlackScreen(true, _SetBlackScreenColor); }
        public abstract void ResetBlackScreen();

        public abstract void SetNext(IpdDataObject.IDLSMEx _IdLSM);
        /// <summary>
        /// A second SetNext form takes a playlist element with a field-based video Out limit
        /// instead of a clip identifier.
        /// </summary>
        public abstract void SetNext(IpdDataObject.PlaylistElem _ple, uint _videoBorneOut);
        public abstract void ClearNext();

        public abstract void SetCurrent(IpdDataObject.IDLSMEx _IdLSM, Boolean _Play);
        public abstract void SetPostRoll(UInt16 _postRollType, Boolean _nextBreak);

        public abstract void SetAsRunLog(Boolean _Active);
        public abstract void SetEndCueParam(Byte _numGPI, Byte _TypeGpi, UInt16 _duration);
        public abstract void SetEndCue(Boolean _endCueOn_Off);
        public abstract void SetPostRollDuration(Int16 _postRollDuration);
        public abstract void SetEndCuePreroll(UInt16 _ValPreroll);
        /// <summary>
        /// The timeline number, instance and FIFO byte match the parameters of the abstract
        /// PreloadTimeLine; here the FIFO choice is passed as a byte, not a Boolean.
        /// </summary>
        public abstract void TLPlaySync(Byte _numTL, UInt32 _Delta, Byte _instance, Byte _addInFifo);

        /// <summary>
        /// Takes an asset item ID and returns nothing, so any loaded information it gathers is kept
        /// by the derived player.
        /// </summary>
        public abstract void GetLoadedInfoFromLoadManagement(int _assetItemID);
    }
}
