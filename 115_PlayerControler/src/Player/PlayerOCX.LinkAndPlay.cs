/*
 * Connects playlist and asset state to an embedded player control, exposing transport, audio and
 * status members. Most changes are not sent to the control directly: they are wrapped as
 * CommandToSend delegates around m_PlayerOCX methods and handed to EnqeueCommand in batches. The
 * members with the "Synchronous" suffix are the exception and call the control at once. Status
 * members such as StatePlayer and DiffModePlayer are computed on each read from m_LoadManagement,
 * the control's stored error code and the live flag. Play, Live, PreloadClipByTc and PreloadClip
 * turn transport requests into seek, play, pause, fast-forward or rewind commands.
 */
using CLog = Log.CLog;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using PlayerControler.Players;
using TorvoLinReturnCode;
using MonitoringManager;
using PlaylistControler;
using TorvoLinReturnCode.General;
using UserManager;
using ShuttlePro;
using RemoteBInterface;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using Log;
using ChannelManager;
using RenlaNix;
using IpdSPWrapper;

namespace PlayerControler.Player
{
    partial class PlayerOCX : PlayerBase, IShuttleProCommandHandler, IMonitorable, IRemoteBCommandHandler
    {
        /// <summary>
        /// Turns the current and next element GUIDs into playlist elements. Only elements of type
        /// GEN are compared, and the match is on the GUID's string form. A missing or unmatched
        /// GUID resets the cached element to an empty one and its on-air ID to -1. A matched
        /// current element also queues its in and out points and loads its asset info.
        /// </summary>
        private void m_PlayerOCX_PlaylistElementChanged(string currElemGuid, string nextElemGuid, string currMediaGuid)
        {
            bool OK = false;
            try
            {
                CLog.Log.AddLog(this.m_LogType, "m_PlayerOCX_PlaylistElementChanged currElemGuid : " + currElemGuid + " --- nextElemGuid : " + nextElemGuid + " --- currMediaGuid : " + currMediaGuid);
                int j;
                if (!string.IsNullOrEmpty(currElemGuid))
                {
                    // Linear scan over the playlist; the first GEN element with a matching GUID
                    // wins, so duplicates after it are never chosen.
                    for (j = 0; j < m_PlaylistControler.PlaylistItem.PlaylistElems.Count; j++)
                    {
                        if (m_PlaylistControler.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.GEN)
                        {
                            if (m_PlaylistControler.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value.ToString() == currElemGuid)
                            {
                                m_CurrentElemPlaylist = m_PlaylistControler.PlaylistItem.PlaylistElems[j].Value;
                                OK = true;
                                break;
                            }
                        }
                    }
                }
                if (!OK)
                {
                    // Resetting to -1 makes m_LoadManagement.CurrentElemIDONAIR fail the "> 0"
                    // tests used by DiffModePlayer, so the player falls back to clip mode.
                    m_CurrentElemPlaylist = new PlaylistCtrlPlaylistElem();
                    m_LoadManagement.CurrentElemIDONAIR = -1;
                }
                else
                {
                    List<CommandToSend> cmds = new List<CommandToSend>();
                    // Train elements loop between their own train in and out timecodes, while
                    // ordinary elements use their primary video in and out. In both cases the
                    // timecode kind comes from the element's primary asset item type.
                    if (m_CurrentElemPlaylist.isTrain)
                    {
                        // Train -> Loop In and Out
                        cmds.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn), 
                            m_CurrentElemPlaylist.TrainVideoTCINPrimary.Value.ToUInt64ForOCX(),
                            GetTimeCodeKind(m_CurrentElemPlaylist.AssetItemPrimaryType.Value)));
                        // Out is added after In in the same list, so both limits travel to the
                        // queue as a single batch.
                        cmds.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut), 
                            m_CurrentElemPlaylist.TrainVideoTCOUTPrimary.Value.ToUInt64ForOCX(),
                            GetTimeCodeKind(m_CurrentElemPlaylist.AssetItemPrimaryType.Value)));
                    }
                    else
                    {
                        // Standard playlist
                        cmds.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn), 
                            m_CurrentElemPlaylist.VideoTCInPrimary.Value.ToUInt64ForOCX(),
                            GetTimeCodeKind(m_CurrentElemPlaylist.AssetItemPrimaryType.Value)));
                        cmds.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut), 
                            m_CurrentElemPlaylist.VideoTCOutPrimary.Value.ToUInt64ForOCX(),
                            GetTimeCodeKind(m_CurrentElemPlaylist.AssetItemPrimaryType.Value)));
                    }
                    // Both clip limits are queued together before the on-air ID is updated below.
                    EnqeueCommand(cmds);

                    m_LoadManagement.CurrentElemIDONAIR = m_CurrentElemPlaylist.ID.Value;

                    // A non-empty media GUID takes priority. Otherwise only virtual or black clips
                    // load asset info, with ID 0. Any other element keeps whatever asset info was
                    // already loaded.
                    if (currMediaGuid != "")
                    {
                        LoadAssetItemInfoFromGuid(currMediaGuid);
                    }
                    else if (m_CurrentElemPlaylist.IsVirtualClip.Value || m_CurrentElemPlaylist.IsBlackClip.Value)
                    {
                        LoadAssetItemInfo(0);
                    }
                }

                // Cleared so that the result of the current-element search cannot mark the next
                // element as found.
                OK = false;
                if (!string.IsNullOrEmpty(nextElemGuid))
                {
                    for (j = 0; j < m_PlaylistControler.PlaylistItem.PlaylistElems.Count; j++)
                    {
                        if (m_PlaylistControler.PlaylistItem.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.GEN)
                        {
                            if (m_PlaylistControler.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value.ToString() == nextElemGuid)
                            {
                                m_NextElemPlaylist = m_PlaylistControler.PlaylistItem.PlaylistElems[j].Value;
                                OK = true;
                                break;
                            }
                        }
                    }
                }
                // Same fallback as for the current element: an unmatched next GUID yields an empty
                // element and a NextElemIDONAIR of -1.
                if (!OK)
                {
                    m_NextElemPlaylist = new PlaylistCtrlPlaylistElem();
                    m_LoadManagement.NextElemIDONAIR = -1;
                }
                else
                {
                    m_LoadManagement.NextElemIDONAIR = m_NextElemPlaylist.ID.Value;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so a failure part way through can leave
                // the current element updated and the next one stale.
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// True while a preload is in progress or while a command is still waiting.
        /// </summary>
        public bool IsPreloading { get { return m_IsPreloading || m_WaitingCommand; } }
        #region Publics properties
        /// <summary>
        /// Packs two channel numbers into one int: the low 16 bits are one channel and the high 16
        /// bits the other. For example, setting 0x00020001 gives low 1 and high 2, so the option
        /// string becomes "--audio_stereo_2_1", with the high half written first.
        /// </summary>
        public int AudioOutputChannel
        {
            set
            {
                int left = value & 0xFFFF;
                int right = (int)(value & 0xFFFF0000);
                int rightsh = right >> 16;
                string param = "--audio_stereo_" + rightsh + "_" + left;

                List<CommandToSend> cmds = new List<CommandToSend>();
                cmds.Add(new CommandToSend(new DelegateVoidString(m_PlayerOCX.SetAudioOutputChannelStr), 
                    param));
                EnqeueCommand(cmds);
            }
            get
            {
                // The getter reverses the setter. For "--audio_stereo_2_1", the stripped text is
                // "2_1", the first digit 2 goes to the high half, "2_" is removed, and the next
                // digit 1 goes to the low half. The result is 0x00020001. Each channel is parsed
                // as a single character, so only one-digit channel numbers round-trip.
                string aout = m_PlayerOCX.GetAudioOutputChannelStr();
                aout = aout.Replace("--audio_stereo_", "");
                int left = Int32.Parse(aout.Substring(0, 1));
                aout = aout.Remove(0, 2);
                int right = Int32.Parse(aout.Substring(0, 1));
                int rightsh = left << 16;
                rightsh += right;
                return rightsh;
            }
        }
        /// <summary>
        /// The getter reads the control directly while the setter goes through the command queue,
        /// so a read right after a write is not ordered with that write.
        /// </summary>
        public int AudioGain
        {
            get
            {
                return (int)m_PlayerOCX.GetGain();
            }
            set
            {
                List<CommandToSend> cmds = new List<CommandToSend>();
                cmds.Add(new CommandToSend(new DelegateVoidInt32(m_PlayerOCX.SetGain),  value));
                EnqeueCommand(cmds);
            }
        }
        /// <summary>
        /// Uses the same packing as AudioOutputChannel but calls the control immediately instead of
        /// queuing. Reads reuse the queued property's getter, which also asks the control directly.
        /// </summary>
        public int AudioOutputChannelSynchronous
        {
            set
            {
                int left = value & 0xFFFF;
                int right = (int)(value & 0xFFFF0000);
                int rightsh = right >> 16;
                string param = "--audio_stereo_" + rightsh + "_" + left;
                m_PlayerOCX.SetAudioOutputChannelStr(param);
            }
            get
            {
                return AudioOutputChannel;
            }
        }
        /// <summary>
        /// Direct, unqueued access to the control's gain.
        /// </summary>
        public int AudioGainSynchronous
        {
            get
            {
                return (int)m_PlayerOCX.GetGain();
            }
            set
            {
                m_PlayerOCX.SetGain(value);
            }
        }

        public bool AudioLevelMonitoring
        {
            get
            {
                return m_PlayerOCX.IsVuMetersShowed();
            }
            set
            {
                // Show or hide is only called when the requested visibility differs from the
                // current one.
                if (m_PlayerOCX.IsVuMetersShowed() != value)
                {
                    if (value)
                        m_PlayerOCX.ShowVuMeters();
                    else
                        m_PlayerOCX.HideVuMeters();
                }
            }
        }
        #endregion
        public PlayerControler.Players.ucOCX UCVideo
        {
            get { return m_UCVideo; }
        }

        public override int CurrentAssetItemID
        {
            get { return m_LoadManagement.CurrentAssetItem.ID.Value; }
        }

        public override Asset CurrentAsset
        {
            get { return m_LoadManagement.CurrentAsset; }
        }
        public override List<CKeyword> CurrentAssetKeywords { get { return m_LoadManagement.Keywords; } }

        public override AssetItem CurrentAssetItem
        {
            get { return m_LoadManagement.CurrentAssetItem; }
        }

        public override PlaylistCtrlPlaylistElem CurrentPlaylistElem
        {
            get { return m_LoadManagement.CurrentPlaylistElem; }
        }
        public override CLoadManagement CurrentLoadManagement
        {
            get
            {
                return m_LoadManagement;
            }
        }

        /// <summary>
        /// The last error code stored from the control. StatePlayer and DiffModePlayer use it to
        /// detect missing media and open failures.
        /// </summary>
        private Errors OCXState
        {
            get
            {
                try
                {
                    return m_OCXState;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(this.m_LogType, ex);
                }
                return m_OCXState;
            }
        }

        /// <summary>
        /// Reading this property has side effects. It starts or clears the error timer in
        /// m_ErrorSince and raises the state-changed event when the result differs from the last
        /// computed value. The first branch covers "nothing usable loaded": an asset item ID of -1,
        /// an ID of 0 with no positive playlist element ID, or a no-media or failed-to-open error
        /// from the control.
        /// </summary>
        public override enumStatePlayer StatePlayer
        {
            get
            {
                enumStatePlayer res = enumStatePlayer.PLAY_IDLE;
                try
                {
                    // if no media has been load => PLAIDLE
                    if (m_LoadManagement.CurrentAssetItem.ID.Value == -1 ||
                        (m_LoadManagement.CurrentAssetItem.ID.Value == 0 &&
                        m_LoadManagement.CurrentPlaylistElem != null && m_LoadManagement.CurrentPlaylistElem.ID.Value <= 0) ||
                        OCXState == Errors.ERR_NO_MEDIA || OCXState == Errors.ERR_FAILED_TO_OPEN)
                    {
                        // The error or no-media condition gets a 10-second grace period. On the
                        // first read it is timestamped. From then on, for 10 seconds, the
                        // previous logical state is reported, so a brief gap
                        // while a clip loads does not flicker to idle. After 10 seconds the state
                        // is PLAY_IDLE.
                        if (m_ErrorSince == DateTime.MaxValue)
                        {
                            // DateTime.MaxValue is the "no error running" marker, so only the
                            // first read of an error condition sets the timestamp.
                            m_ErrorSince = DateTime.Now;
                        }
                        // Example: if the error is first seen at t=0 s, reads up to t=10 s still
                        // report live, playlist or clip state, and reads after that report
                        // PLAY_IDLE.
                        if (m_ErrorSince.AddSeconds(10) < DateTime.Now)
                        {
                            res = enumStatePlayer.PLAY_IDLE;
                        }
                        else if (m_IsLive)
                        {
                            res = enumStatePlayer.PLAYING_LIVE;
                        }
                        else if (m_CurrentElemPlaylist != null && m_CurrentElemPlaylist.ID.Value > 0 && this.CurrentElemIDONAIR > 0)
                        {
                            res = enumStatePlayer.READY_PLST;
                        }
                        else
                        {
                            res = enumStatePlayer.PLAYING_CLIP;
                        }
                    }
                    else
                    {
                        // Resetting the marker means the next error condition starts a fresh
                        // 10-second window.
                        m_ErrorSince = DateTime.MaxValue;
                                                
                        if (m_IsLive)
                        {
                            res = enumStatePlayer.PLAYING_LIVE;
                        }
                        else if (m_CurrentElemPlaylist != null && m_CurrentElemPlaylist.ID.Value > 0 && this.CurrentElemIDONAIR > 0)
                        {
                            // In playlist mode, an open, header or no-media error is reported as
                            // PLAYING_PLST, and any other state as READY_PLST.
                            if (OCXState == Errors.ERR_FAILED_TO_OPEN || OCXState == Errors.ERR_BAD_FILE_HEADER || OCXState == Errors.ERR_NO_MEDIA)
                            {
                                res = enumStatePlayer.PLAYING_PLST;
                            }
                            else
                            {
                                res = enumStatePlayer.READY_PLST;
                            }
                        }
                        else
                        {
                            res = enumStatePlayer.PLAYING_CLIP;
                        }
                    }

                    // m_OldStatePlayer is updated before the event is raised, so a handler that
                    // reads StatePlayer again sees no second change.
                    if (res != m_OldStatePlayer)
                    {
                        enumStatePlayer old = m_OldStatePlayer;
                        m_OldStatePlayer = res;
                        RaiseStatePlayerChanged(old, res);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(this.m_LogType, ex);
                }
                return res;
            }
        }
        /// <summary>
        /// Fixed values: this player reports no machine ID (uint.MaxValue), channel index 255 and
        /// channel number 0.
        /// </summary>
        public override UInt32 PlayerMachineID
        {
            get { return uint.MaxValue; }
        }

        public override byte PlayerChannelNumberIndex
        {
            get { return 255; }
        }

        public override byte PlayerChannelNumber
        {
            get { return 0; }
        }

        /// <summary>
        /// Uses the same "nothing loaded" test as StatePlayer but without the grace period, so NONE
        /// is returned at once. With a playlist element on air, a speed numerator of 0 means
        /// PLST_EDIT and any other speed means PLST_DIFF. Without one, the mode is CLIP_DIFF. An
        /// exception also yields NONE.
        /// </summary>
        public override enumDiffModePlayer DiffModePlayer
        {
            get 
            {
                try
                {
                    if (m_LoadManagement.CurrentAssetItem.ID.Value == -1 ||
                        (m_LoadManagement.CurrentAssetItem.ID.Value == 0 &&
                        m_LoadManagement.CurrentPlaylistElem != null && m_LoadManagement.CurrentPlaylistElem.ID.Value <= 0) ||
                        OCXState == Errors.ERR_NO_MEDIA || OCXState == Errors.ERR_FAILED_TO_OPEN)
                    {
                        return enumDiffModePlayer.NONE;
                    }

                    if (m_LoadManagement.CurrentElemIDONAIR > 0)
                    {
                        if (InfoPlayer.SpeedN.Value == 0)
                        {
                            return enumDiffModePlayer.PLST_EDIT;
                        }
                        else
                        {
                            return enumDiffModePlayer.PLST_DIFF;
                        }
                    }
                    else
                    {
                        return enumDiffModePlayer.CLIP_DIFF;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(this.m_LogType, ex);
                }
                return enumDiffModePlayer.NONE;
            }
        }

        public override bool OnAir
        {
            get
            { 
                return m_OnAir;
            }
            set
            {
                m_OnAir = value;
            }
        }

        /// <summary>
        /// "Linked" here simply reflects whether the control is visible; LinkToChannel and
        /// UnlinkToChannel do not change it.
        /// </summary>
        public override bool IsPlayerLinked
        {
            get { return m_PlayerOCX.Visible; }
        }
       
        public bool IsPlayerReady
        {
            // Ready means an asset item ID other than 0 and an existing control.
            get { return (m_LoadManagement.CurrentAssetItem.ID.Value != 0 && m_PlayerOCX != null); }

        }

        /// <summary>
        /// Returns the cached info object rather than querying the control.
        /// </summary>
        public override InfoPlayer InfoPlayer
        {
            get { return m_OldInfoPlayer; }
        }
        public bool InfoPlayUpToDate { get { return m_InfoPlayUpToDate; } }

        /// <summary>
        /// Builds time-of-day and user timecodes from the raw values last cached from the control.
        /// UInt64.MaxValue means a value is not known yet, and that part is left at its default. If
        /// the control's handle does not exist yet, or an exception occurs, an empty info object is
        /// returned.
        /// </summary>
        public override TimeCodeGlobalInfo TCCalculated
        {
            get
            {
                TimeCodeGlobalInfo newTc = new TimeCodeGlobalInfo();
                try
                {
                    if (m_PlayerOCX.IsHandleCreated)
                    {
                        newTc = new TimeCodeGlobalInfo();
                        newTc.PrimaryTcType.Value = m_LoadManagement.CurrentAsset.PrimaryType.Value;
                        TimeCode tc = new TimeCode();
                        if (m_OldTcTOD != UInt64.MaxValue)
                        {
                            tc.FromUInt64ForOCX(m_OldTcTOD);
                            tc.SetVideoFormat((byte)GetVideoFormat());
                            // A timecode with no date gets the date of the current asset item's
                            // matching lower limit: TOD uses the TOD limit-in and USR uses the
                            // user limit-in.
                            if (tc.IsDateNull())
                            {
                                tc.SetDate(m_LoadManagement.CurrentAssetItem.AssetItemTodLimitIn.Value.ToDateTime());
                            }
                            newTc.TOD.Value = tc;
                        }
                        tc = new TimeCode();
                        if (m_OldTcUSR != UInt64.MaxValue)
                        {
                            tc.FromUInt64ForOCX(m_OldTcUSR);
                            tc.SetVideoFormat((byte)GetVideoFormat());
                            if (tc.IsDateNull())
                            {
                                tc.SetDate(m_LoadManagement.CurrentAssetItem.AssetItemUserLimitIn.Value.ToDateTime());
                            }
                            newTc.USR.Value = tc;
                        }
                        return newTc;

                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(this.m_LogType, ex);
                }
                return newTc;
            }
        }

        /// <summary>
        /// Cached from the last player info; not recomputed here.
        /// </summary>
        public override TimeCode RemainingTimeCalculated
        {
            get { return m_OldInfoPlayer.RemainingTime.Value; }
        }

        /// <summary>
        /// A new empty object is returned on every read.
        /// </summary>
        public override IPDirectorZalneVel IPDirectorZalneVel
        {
            get { return new IPDirectorZalneVel(); }
       }
        /// <summary>
        /// One flag backs every lock query. When it is set, LockUserID reports the current user's
        /// ID, which is why the "by me" variants simply return the flag.
        /// </summary>
        public override bool Lock
        {
            get
            {
                return m_Lock;
            }
            set { m_Lock = value; }
        }

        public override bool IsOneLockActive
        {
            get { return m_Lock; }
        }

        public override bool IslockedAndLockUserByMe
        {
            get { return m_Lock; }
        }

        public override bool IsLockUserByMe
        {
            get { return m_Lock; }
        }

        public override int LockUserID
        {
            get
            {
                if (m_Lock)
                {
                    return CUserManager.UserManager.UserID;
                }
                // -1 stands for "no lock holder".
                return -1;
            }
        }

        public override CChannelInfos ChannelInfo
        {
            get { return m_ChannelInfo; }
        }

        public override CIPRemoteConstants.TC_PRIMARY TCToDisplay
        {
            get { return m_TCDisplayMode; }
            // SetTimeCodeKind is only called when the display mode actually changes.
            set
            {
                if (m_TCDisplayMode != value)
                {
                    m_TCDisplayMode = value;
                    SetTimeCodeKind();
                }
            }
        }

        public override bool IsMainPlayerPresent
        {
            get
            {
                return m_PlayerOCX != null;
            }
        }

        /// <summary>
        /// Growing means the asset's stored limit-out is more than 2 below the media out last
        /// reported by the control. For example, a limit-out of 100 against a media out of 105
        /// gives 100 &lt; 103, which is true. Against a media out of 101 it gives 100 &lt; 99,
        /// which is false.
        /// </summary>
        public bool IsGrowing
        {
            get
            {
                try
                {
                    return CurrentAsset.LimitOut.Value < m_OldMediaOut.PrimaryTc.Value - 2;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(this.m_LogType, ex);
                }
                return false;
            }
        }
        public TimeCodeGlobalInfo MediaOut
        {
            get { return m_OldMediaOut; }
        }

        #region Public methods
        /// <summary>
        /// Linking needs no work for this player; both link and unlink report success without
        /// changing any state.
        /// </summary>
        public override TorvoLinReturnDefinition.TorvoLinCode LinkToChannel(byte _PlayerChannelNumber, uint _PlayerChannelMachineID)
        {
            return TorvoLinReturnCode.General.Default.OK;

        }

        public override TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel()
        {
            return TorvoLinReturnCode.General.Default.OK;

        }

        /// <summary>
        /// GetLastTrain and GetConfigMulticam always throw for this player, so callers must not
        /// rely on them here.
        /// </summary>
        public override IDLSMEx GetLastTrain()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override ConfigMulticam GetConfigMulticam()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void Jump(int _inc)
        {
        }

        /// <summary>
        /// Shorthand for the full overload with limit checking on and the normal wheel mode.
        /// </summary>
        public override void Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar)
        {
            Play( _speedN,  _speedD,  _HiPriority,  _IsPlayVar,  true,  CIPRemoteConstants.RemoteBWheelMode.NORMAL);
        }

        /// <summary>
        /// The command depends on the speed ratio _speedN/_speedD. A ratio of 1 with high priority
        /// sends Play. A positive ratio sends FastForward(N/D); for example, 200/100 gives 2.0, and
        /// 100/100 without high priority gives 1.0. A zero numerator pauses, and a negative one
        /// sends FastRewind with the magnitude, so -50/100 gives 0.5.
        /// </summary>
        public override void Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit, CIPRemoteConstants.RemoteBWheelMode _WheelMode)
        {
            try
            {
                List<CommandToSend> cmds = new List<CommandToSend>();
                if (m_IsLive)
                {
                    // Leaving live raises the PLAYING_LIVE to PLAYING_CLIP event directly.
                    // m_OldStatePlayer is not touched here, so the next StatePlayer read still
                    // compares against the value it last stored.
                    m_IsLive = false;
                    RaiseStatePlayerChanged(enumStatePlayer.PLAYING_LIVE, enumStatePlayer.PLAYING_CLIP); ;
                }
                if (m_LoadManagement.CurrentAssetItem.Type.Value != CIPRemoteConstants.AssetItemType.LIVE || m_LoadManagement.CurrentAssetItem.LsmID.Value != 0)
                {
                    // Limits are checked only for items that are not an LSM-0 live feed, and only
                    // when pausing or playing at normal speed. The argument is true when the move
                    // is forward.
                    if (_speedN == 0 || _speedD == _speedN)
                    {
                        CheckLimit(_speedN > 0);
                    }
                }
                // pas critique -> play in the queue
                if (_speedN == _speedD && _HiPriority != false)
                {
                    cmds.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Void(m_PlayerOCX.Play)));
                }
                else if (_speedN > 0)
                {
                    // The cached protect values only detect changes. The limits actually sent are
                    // the asset's limit-in and limit-out converted to fields. They are sent at
                    // most once per change of the protect range.
                    if (m_OldBorneIn != m_LoadManagement.CurrentAssetItem.ProtectIn.Value ||
                        m_OldBorneOut != m_LoadManagement.CurrentAssetItem.ProtectOut.Value)
                    {
                        SetLimit(Convert.ToByte(CIPRemoteConstants.BorneType.INOUT),
                            TcToField(m_LoadManagement.CurrentAsset.LimitIn.Value),
                            TcToField(m_LoadManagement.CurrentAsset.LimitOut.Value));
                        m_OldBorneIn = m_LoadManagement.CurrentAssetItem.ProtectIn.Value;
                        m_OldBorneOut = m_LoadManagement.CurrentAssetItem.ProtectOut.Value;
                    }
                    cmds.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Float(m_PlayerOCX.FastForward), (float)_speedN / (float)_speedD));
                }
                else if (_speedN == 0)
                {
                    // A high-priority stop, or any stop during playlist playback, pauses. A
                    // low-priority stop in clip mode sends FastForward with speed 0 instead.
                    if (_HiPriority || DiffModePlayer == enumDiffModePlayer.PLST_DIFF || DiffModePlayer == enumDiffModePlayer.PLST_EDIT)
                    {
                        cmds.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Void(m_PlayerOCX.Pause)));
                    }
                    else
                    {
                        cmds.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Float(m_PlayerOCX.FastForward), (float)_speedN));
                    }
                }
                else
                {
                    if (m_OldBorneIn != m_LoadManagement.CurrentAssetItem.ProtectIn.Value ||
                        m_OldBorneOut != m_LoadManagement.CurrentAssetItem.ProtectOut.Value)
                    {
                        SetLimit(Convert.ToByte(CIPRemoteConstants.BorneType.INOUT),
                        TcToField(m_LoadManagement.CurrentAsset.LimitIn.Value),
                        TcToField(m_LoadManagement.CurrentAsset.LimitOut.Value));
                        m_OldBorneIn = m_LoadManagement.CurrentAssetItem.ProtectIn.Value;
                        m_OldBorneOut = m_LoadManagement.CurrentAssetItem.ProtectOut.Value;                        
                    }
                    // The numerator is negated, so the control always receives a positive rewind
                    // speed.
                    cmds.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Float(m_PlayerOCX.FastRewind), (float)(-_speedN) / (float)_speedD));
                }
                EnqeueCommand(cmds);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        public override void PlayBetweenMarks()
        {
        }
        /// <summary>
        /// Finds a live asset item and switches the player to it. A camera string selects the live
        /// item for that camera letter and LSM serial number, and then all items of its asset.
        /// Without a camera, the last live item ID is reused. Failing that, any online live item on
        /// a running storage that has an IP address is chosen. Every SQL path adds the user's asset
        /// item clause and takes the first row ordered by Mode descending, then LsmNum.
        /// </summary>
        public override void Live(string _camera, int _lsmSN, uint _NbrFields, bool _CheckForGanged)
        {
            string select = "";
            try
            {
                AssetItem item = new AssetItem();
                if (_camera != "")
                {
                    item.Camera.Value = _camera[0];
                    item.LsmSerialNum.Value = _lsmSN;
                    // Only the first character of the camera string is used. It is upper-cased and
                    // any single quote is doubled before being placed in the SQL text.
                    select = "SELECT * FROM AssetItem WHERE AssetID IN " +
                            "(SELECT AssetID FROM AssetItem WHERE  Type=1 AND LsmID=0" +
                            " AND  LsmSerialNum=" + _lsmSN +
                            " AND Camera ='" + _camera.ToUpper()[0].ToString().Replace("'", "''") +
                            "' AND Type = " + (byte)CIPRemoteConstants.AssetItemType.LIVE + ") " +
                            " AND Online=1" +
                            " AND " + UserManager.CUserManager.UserManager.AssetItemClause +
                            " ORDER BY Mode DESC, LsmNum";
                }
                else if (m_LastLiveOnAssetItemID > 0)
                {
                    item.ID.Value = m_LastLiveOnAssetItemID;
                }
                else
                {
                    select = "SELECT * FROM AssetItem" +
                        " WHERE Exists(SELECT 0 FROM Storage WHERE SerialNumber=LsmSerialNum AND State = " + (byte)CIPRemoteConstants.StorageState.RUN + " AND IpAddress Is Not Null) " +
                        " AND LsmID=0 AND Type=" + (byte)CIPRemoteConstants.AssetItemType.LIVE +
                        "  AND Online=" + (byte)CIPRemoteConstants.OnlineStatus.ONLINE +
                        " AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ORDER BY Mode DESC, LsmNum";
                }
                item.LsmID.Value = 0;
                item.Online.Value = CIPRemoteConstants.OnlineStatus.ONLINE;

                List<AssetItem> rqs;
                if (select == "")
                {
                    rqs = item.SelectFromDB<AssetItem>(true);
                }
                else
                {
                    rqs = new List<AssetItem>();
                    item.SelectFromDB<AssetItem>(select, new object[0], true, out rqs);
                }
                // If no row matches, nothing changes.
                if (rqs.Count > 0)  // if channel live found
                {
                    // A different item, or a field count of 0, preloads the live item with playing
                    // on and TOD timecodes. If the player is already on that item with a non-zero
                    // count, only the field count is passed to the control.
                    if (rqs[0].ID.Value != CurrentAssetItemID || _NbrFields == 0) // player go for live 
                    {
                        PreloadClipOnAssetItem(rqs[0].ID.Value, false, true, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TOD, false);
                    }
                    else
                    {
                        GoToRemainingTime(_NbrFields);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        #region internes fonctions
        /// <summary>
        /// Clears the live flag without raising a state event, then queues the control's
        /// GoToRemainingTime with the field count.
        /// </summary>
        private void GoToRemainingTime(uint _NbrFields)
        {
            try
            {
                m_IsLive = false;
                List<CommandToSend> cmds = new List<CommandToSend>();
                cmds.Add(new CommandToSend(new DelegateInt32UInt64(m_PlayerOCX.GoToRemainingTime), 
                    (UInt64)_NbrFields));
                EnqeueCommand(cmds);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion
        /// <summary>
        /// If an item is loaded and the request targets the same IDLSMEx, or is a
        /// go-to-remaining-time request, the limits are cleared and a GotoTimeCode seek is queued
        /// within the current item. Otherwise the IDLSMEx is resolved to an asset item ID and
        /// preloaded, with _Play == 1 driving both boolean flags. An ID of 0 or less does nothing.
        /// </summary>
        public override void PreloadClipByTc(IDLSMEx _IdLSM, TimeCode _TC, byte _loopType, byte _Extended, byte _Format, byte _Play, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible, bool _CheckForGanged, bool _IsAGoToRemainingTime)
        {
            try
            {
                List<CommandToSend> cmds = new List<CommandToSend>();
                if (m_LoadManagement.CurrentAssetItem.ID.Value > 0 &&
                    (m_LoadManagement.CurrentAssetItem.GetIDLSMEx().Equals(_IdLSM) || _IsAGoToRemainingTime))
                {
                    SetLimit(0, 0, 0);
                    cmds.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.GotoTimeCode), 
                        _TC.ToUInt64ForOCX(), GetTimeCodeKind(_TCType)));
                }
                else
                {
                    int ID = GetAssetItemID(_IdLSM);
                    if (ID > 0)
                    {
                        PreloadClipOnAssetItem(ID, _Play == 1, _Play == 1, _TC, _TCType, false);
                    }
                }
                EnqeueCommand(cmds);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Limits are cleared first, and everything else happens only if an asset item is loaded.
        /// Clips, and items with a non-zero LsmID, fetch to _field converted to a timecode in the
        /// asset's primary type. Other items pass the raw field value.
        /// </summary>
        public void PreloadClip(IDLSMEx _IdLSM, UInt32 _field, byte _borneType, UInt32 _borneIn, UInt32 _borneOut, byte _loopType, byte _Play, 
            short _SpeedN, ushort _SpeedD, bool _ResetInOutSetByUser)
        {
            try
            {
                List<CommandToSend> cmds = new List<CommandToSend>();
                SetLimit(0, 0, 0);
                if (m_LoadManagement.CurrentAssetItem.ID.Value > 0)
                {
                    // When no play is requested but the player is moving, Play(0, 600, true,
                    // false) takes the zero-numerator, high-priority path, so a Pause is queued
                    // before the fetch.
                    if (_Play == 0 && InfoPlayer.SpeedN != 0)
                    {
                        Play(0, 600, true, false);
                    }
                    if (m_LoadManagement.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.CLIP || m_LoadManagement.CurrentAssetItem.LsmID.Value != 0)
                    {
                        cmds.Add(new CommandToSend(CommandToSend.CommandType.GotoTC, new DelegateInt32UInt64UInt32(m_PlayerOCX.FetchtoTimeCode), 
                            FieldToTc(_field).ToUInt64ForOCX(),
                            GetTimeCodeKind((CIPRemoteConstants.TC_PRIMARY)m_LoadManagement.CurrentAsset.PrimaryType)));
                    }
                    else
                    {
                        cmds.Add(new CommandToSend(CommandToSend.CommandType.GotoTC, new DelegateInt32UInt64UInt32(m_PlayerOCX.FetchtoTimeCode), 
                            (UInt64)_field, 2u));
                    }
                    // With play requested, the fetch batch goes to the queue first, then Play runs
                    // with the requested speed and high priority. A ratio of 1 therefore sends
                    // Play rather than FastForward.
                    if (_Play != 0)
                    {
                        // The fetch batch is enqueued first, so the seek reaches the queue ahead
                        // of the play command.
                        EnqeueCommand(cmds);
                        cmds = new List<CommandToSend>();
                        Play(_SpeedN, _SpeedD, true, false);
                    }
                }
                // When playing, cmds was replaced by an empty list above, so this call only
                // carries the fetch when no play was requested.
                EnqeueCommand(cmds);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion
    }
}
