/*
 * Repositions the player: it previews a transition in a locked playlist, loops or inserts elements
 * on air, recues, cues to the out point, and jumps to a timecode, field, playlist element or
 * remaining time. Most methods first check the player state, either IsPlayerReady or a playlist
 * lock with valid current element ids. They then compute a position and hand it to m_Player,
 * PreloadPlaylist or the playlist element manager. Each method catches every exception and logs it
 * through CLog with m_LogType instead of rethrowing. GotoField keeps m_LastGotoFieldValue between
 * calls, so a preloading call must set the reference field before any stepping call.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Windows.Forms;

using Log;
using RenlaNix;
using Settings;
using PlayerControler.Player;
using MetadataII;
using CIpRemoteDb;
using CIpDbParamManager;
using ChannelManager;
using LicenceMgr;
using ErrorManager;
using LoggingManager;
using XFileManager;
using UserManager;
using CIpRemoteCom;
using MonitoringManager;
using IpdDataObject;
using IpdSPWrapper;
using System.Linq;
using EdlManager;
using BatchCommand;
using VideoPanel;
using IpdUtilities;
using MMEPlayerWrapper;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        #region public method

        /// <summary>
        /// Preloads the INT element that comes before the current playlist element, at a point that
        /// leaves room for the pre-roll and the current element's transition, so the lead-in into
        /// the transition can be previewed.
        /// </summary>
        public void PreviewTransition()
        {
            try
            {
                // Runs only for a real playlist element (both ids positive) while the controller
                // holds a playlist lock; otherwise the method does nothing.
                if (m_Player.CurrentPlaylistElem.PlaylistItemID.Value > 0 && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_LockType == LockType.PlayListLock)
                {
                    Int32 PlaylistElemPosition = m_Player.CurrentPlaylistElem.IpdPosition.Value;
                    // currentElemPos keeps the original position because PlaylistElemPosition is
                    // later moved to the INT element found by the scan, while the transition
                    // durations are read from the current element.
                    Int32 currentElemPos = PlaylistElemPosition;
                    Int32 transitionTime = 0;

                    // The playlist is reloaded from the database so the scan and the bounds below
                    // read stored element values rather than the player's copy.
                    PlaylistItem localElement = new PlaylistItem();
                    localElement.ID.Value = m_Player.CurrentPlaylistElem.PlaylistItemID.Value;
                    localElement.LoadFromDBEx();

                    InfoPlayer iP = GetCurrentInfoPlay();
                    // At position 0 a looping playlist wraps around, so the backward scan starts
                    // from the last element (Count - 1); without looping there is nothing before
                    // the first element and the method returns.
                    if (PlaylistElemPosition == 0 && iP != null && iP.LoopPlaylist.Value)
                    {
                        PlaylistElemPosition = localElement.PlaylistElems.Count;
                    }
                    else if (PlaylistElemPosition == 0 && iP != null && !iP.LoopPlaylist.Value)
                    {
                        return;
                    }
                    UInt32 borneOutPlayer = 0;

                    // find the previous INT element before current position
                    Int32 i = PlaylistElemPosition - 1;
                    // The scan walks backwards from the element before the current one and stops
                    // at the first INT element; if no INT element exists the scan ends below
                    // index 0 and there is no transition to preview.
                    for (; i >= 0 && i < localElement.PlaylistElems.Count; i--)
                    {
                        if (localElement.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.INT)
                            break;
                    }
                    // No INT element was found before the current one, so there is no transition
                    // to preview.
                    if (i < 0)
                        return;
                    PlaylistElemPosition = i;

                    PlayListSettings.CSettings settings = new PlayListSettings.CSettings();
                    // The pre-roll length comes from the user's playlist settings for the video
                    // format of the INT element that was found, not of the current element.
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlayListSettings, localElement.PlaylistElems[PlaylistElemPosition].Value.VideoFormat.Value, ref settings);
                    Int16 preRollDuration = settings.PreRollDuration;

                    // Look for transition time
                    if (CurrentChannelInfo.IsPgmPrvMode())
                    {
                        // Check for video effect transition
                        if (localElement.PlaylistElems[currentElemPos].Value.VideoEffectType.Value != (Int32)CIPRemoteConstants.VideoEffectType_value.cut
                            && localElement.PlaylistElems[currentElemPos].Value.VideoEffectDuration.Value != 0)
                        {
                            // transitionTime ends up as the longer of the non-cut video and audio
                            // effect durations; for example, video 10 and audio 25 gives 25.
                            // Outside PGM/PRV mode it stays 0.
                            transitionTime = localElement.PlaylistElems[currentElemPos].Value.VideoEffectDuration.Value;
                        }

                        // Check for audio transition
                        if (localElement.PlaylistElems[currentElemPos].Value.AudioEffectType.Value != (Int32)CIPRemoteConstants.AudioEffectType_value.cut
                            && localElement.PlaylistElems[currentElemPos].Value.AudioEffectDuration.Value != 0
                            && transitionTime < localElement.PlaylistElems[currentElemPos].Value.AudioEffectDuration.Value)
                        {
                            transitionTime = localElement.PlaylistElems[currentElemPos].Value.AudioEffectDuration.Value;
                        }
                    }

                    // Calculate the position from where the transition shall start (in video units)
                    if (localElement.PlaylistElems[PlaylistElemPosition].Value.TypeBorneIn.Value != CIPRemoteConstants.ElemPlsTypeBorneIn.BORNE_IN_VIDEO_ORIENTATION)
                    {
                        // Elements whose in bound is BORNE_IN_VIDEO_ORIENTATION skip this whole
                        // block, so nothing is preloaded for them. The Int64 casts keep each
                        // difference signed, so a transition plus pre-roll longer than the clip
                        // gives a negative value instead of wrapping.
                        if (localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneOut.Value >= localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneOut.Value)
                        {
                            // Video out is the later bound: start at out - transition - preroll
                            // when the clip is long enough. For example, in 100, out 1000,
                            // transition 25 and preroll 50 gives 925.
                            if (((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneOut.Value - (Int64)transitionTime - (Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneIn.Value) >= preRollDuration)
                            {
                                if (((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneOut.Value - (Int64)transitionTime - (Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneIn.Value) == preRollDuration)
                                {
                                    // When the room is exactly the pre-roll, one is added. For
                                    // example, in 100, out 175, transition 25 and preroll 50 gives
                                    // 101, one past the in point.
                                    borneOutPlayer = (UInt32)((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneOut.Value - (Int64)transitionTime - (Int64)preRollDuration + 1);
                                }
                                else
                                {
                                    borneOutPlayer = (UInt32)((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneOut.Value - (Int64)transitionTime - (Int64)preRollDuration);
                                }
                            }
                            else
                            {
                                // The clip is too short for the transition and pre-roll, so the
                                // preview starts at the video in point.
                                borneOutPlayer = localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneIn.Value;
                            }
                        }
                        else if (localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneIn.Value >= localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneIn.Value
                            && ((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneOut.Value - (Int64)transitionTime - (Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.VideoBorneIn.Value) > preRollDuration)
                        {
                            // Audio out extends past video out, and video in is not before audio
                            // in. If the span from video in to audio out still exceeds the
                            // pre-roll, the start is counted back from audio out.
                            borneOutPlayer = (UInt32)((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneOut.Value - (Int64)transitionTime - (Int64)preRollDuration);
                        }
                        else if (((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneOut.Value - (Int64)transitionTime - (Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneIn.Value) >= preRollDuration)
                        {
                            // Mirrors the video case on the audio bounds. The extra one is added
                            // only when the audio span equals preroll - 1.
                            if ((Int64)(localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneOut.Value - localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneIn.Value) == preRollDuration - 1)
                            {
                                borneOutPlayer = (UInt32)((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneOut.Value - (Int64)transitionTime - (Int64)preRollDuration + 1);
                            }
                            else
                            {
                                borneOutPlayer = (UInt32)((Int64)localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneOut.Value - (Int64)transitionTime - (Int64)preRollDuration);
                            }
                        }
                        else
                        {
                            // Not enough audio span either, so the preview starts at the audio in
                            // point.
                            borneOutPlayer = localElement.PlaylistElems[PlaylistElemPosition].Value.AudioBorneIn.Value;
                        }

                        // The INT element is preloaded at its own Position and speed, starting
                        // from the computed borneOutPlayer, and is identified by its ElemGuid.
                        PreloadPlaylist(localElement, (UInt16)localElement.PlaylistElems[PlaylistElemPosition].Value.Position.Value,
                                                                                        borneOutPlayer, 0, System.Convert.ToByte(255),
                                                                                        System.Convert.ToByte(255), System.Convert.ToByte(255),
                                                                                        localElement.PlaylistElems[PlaylistElemPosition].Value.SpeedN.Value,
                                                                                        (UInt16)localElement.PlaylistElems[PlaylistElemPosition].Value.SpeedD.Value,
                                                                                        false, false, localElement.PlaylistElems[PlaylistElemPosition].Value.ElemGuid.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers get no signal that the preview
                // failed.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Asks the playlist element manager to loop the element at the current position of the
        /// current playlist. The guard is the same as in PreviewTransition.
        /// </summary>
        public void LoopElemPlaylistOnAir()
        {
            try
            {
                if (m_Player.CurrentPlaylistElem.PlaylistItemID.Value > 0 && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_LockType == LockType.PlayListLock)
                {
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.LoopElem(m_Player.CurrentPlaylistElem.PlaylistItemID.Value, m_Player.CurrentPlaylistElem.IpdPosition.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Inserts the given asset item into the current playlist at the current element's
        /// position. It runs only under a playlist lock with a real current element.
        /// </summary>
        public void InsertClipInPlaylistOnAir(Int32 assetItemID)
        {
            try
            {
                if (m_Player.CurrentPlaylistElem.PlaylistItemID.Value > 0 && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_LockType == LockType.PlayListLock)
                {
                    Int32 PlaylistElemPosition = m_Player.CurrentPlaylistElem.IpdPosition.Value;
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.InsertToPlaylist(m_Player.CurrentPlaylistElem.PlaylistItemID.Value, PlaylistElemPosition, assetItemID);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// While a playlist element is rolling, the cue is sent to the player routed for this
        /// channel's LSM. In every other state the player recues itself.
        /// </summary>
        public void RecuePlaylist()
        {
            try
            {
                if (m_Player.StatePlayer == enumStatePlayer.ROLL && m_Player.CurrentPlaylistElem.PlaylistItemID.Value != -1 && m_Player.CurrentPlaylistElem.ID.Value > 0)
                {
                    UInt32 playerNumber = UInt32.MaxValue;
                    // playerNumber is used only when the lookup succeeds; its starting value is
                    // not passed on otherwise.
                    if (GetNumRoutageSynchroDBManagingThisLsm(CurrentChannelInfo.LsmSerialNumber, out playerNumber))
                    {
                        if (playerNumber >= 0)
                        {
                            // Cues the current element id and position to the PLAY destination in
                            // the player's roll group.
                            m_AVSP.IpClientPlayCommand.Cue(playerNumber, (Byte)CIPRemoteConstants.Dest.PLAY, (Byte)m_Player.InfoPlayer.RollGroup, m_Player.CurrentPlaylistElem.ID.Value, 0, m_Player.CurrentPlaylistElem.IpdPosition.Value, false);
                        }
                    }

                }
                else
                {
                    m_Player.Recue();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves the player to the last frame before the out point. In clip-list mode it preloads
        /// the current playlist element near its out bound. Otherwise it follows the channel, the
        /// stored out timecode or the live recording.
        /// </summary>
        public void CueOut()
        {
            try
            {
                if (IsPlayerReady)
                {
                    if (m_IsClipListMode)
                    {
                        // A playlist element must already be preloaded; without one the user gets
                        // the PRELOADBEFORECUEOUT error.
                        if ((m_Player.CurrentPlaylistElem.PlaylistItemID.Value != -1) && (m_Player.CurrentPlaylistElem.ID.Value > 0))
                        {
                            Byte videoPerf = System.Convert.ToByte(255);
                            Byte audioPrev = System.Convert.ToByte(255);

                            PlaylistItem localElement = new PlaylistItem();
                            localElement.ID.Value = m_Player.CurrentPlaylistElem.PlaylistItemID.Value;
                            localElement.LoadFromDB(true);

                            // Train elements are handled by out-bound type. Absolute video outs
                            // use out - 1. Orientation outs combined with a video in bound are
                            // relative to the in point. Any other combination preloads nothing.
                            if ((bool)m_Player.CurrentPlaylistElem.isTrain)
                            {
                                if (!IsLoResPlayer)
                                {
                                    if (m_Player.CurrentPlaylistElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.BORNE_OUT_VIDEO)
                                    {
                                        PreloadPlaylist(localElement, (UInt16)m_Player.CurrentPlaylistElem.Position.Value,
                                                                                                        m_Player.CurrentPlaylistElem.VideoBorneOut.Value - 1, 0, videoPerf,
                                                                                                        audioPrev, m_Player.CurrentPlaylistElem.VideoTCOutPrimary.Value - 1, false, true, m_Player.CurrentPlaylistElem.ElemGuid.Value);
                                    }
                                    else if (m_Player.CurrentPlaylistElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.BORNE_OUT_VIDEO_ORIENTATION
                                        && m_Player.CurrentPlaylistElem.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.BORNE_IN_VIDEO)
                                    {
                                        // The orientation out is a length, so the target is in +
                                        // out - 1. For example, in 200 and out 50 gives field 249,
                                        // and the timecode is offset the same way.
                                        PreloadPlaylist(localElement, (UInt16)m_Player.CurrentPlaylistElem.Position.Value,
                                                                                                        m_Player.CurrentPlaylistElem.VideoBorneIn.Value + m_Player.CurrentPlaylistElem.VideoBorneOut.Value - 1, 0, videoPerf,
                                                                                                        audioPrev, m_Player.CurrentPlaylistElem.VideoTCInPrimary.Value + m_Player.CurrentPlaylistElem.VideoBorneOut.Value - 1, false, true, m_Player.CurrentPlaylistElem.ElemGuid.Value);
                                    }
                                }
                                else
                                {
                                    ((PlayerOCX)m_Player).PL_GotoEnd(m_Player.CurrentPlaylistElem.ElemGuid.Value.ToString());
                                }
                            }
                            else
                            {

                                // Non-train elements always use the absolute out bound minus one,
                                // or the lo-res player's own go-to-end.
                                if (!IsLoResPlayer)
                                {
                                    PreloadPlaylist(localElement, (UInt16)m_Player.CurrentPlaylistElem.Position.Value,
                                                                                                (m_Player.CurrentPlaylistElem.VideoBorneOut.Value - 1), 0, videoPerf,
                                                                                                audioPrev, ((m_Player.CurrentPlaylistElem.VideoTCOutPrimary.Value) - 1), false, true, m_Player.CurrentPlaylistElem.ElemGuid.Value);
                                }
                                else
                                {
                                    ((PlayerOCX)m_Player).PL_GotoEnd(m_Player.CurrentPlaylistElem.ElemGuid.Value.ToString());
                                }
                            }
                        }
                        else
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(GetParentForm(),
                                                                            "CONTROLPANEL_ERROR_PRELOADBEFORECUEOUT");
                        }
                    }
                    else
                    {
                        // A synchronized channel, or one with a fill key, uses the player's own
                        // GotoOut instead of the timecode logic below.
                        if (ChannelSynchronized() || (m_Player.ChannelInfo.FillKeyID > 0))
                        {
                            m_Player.GotoOut();
                        }
                        else
                        {
                            // A stored out timecode is used when it is already reachable. That is
                            // the case when another recording is in progress, when it lies before
                            // the current SDTI record timecode, or, on lo-res, when it lies before
                            // the media out.
                            if (!(m_TcOut.IsNull))
                            {
                                if (m_Player.CurrentAssetItem.DiffStatus.Value == (Int32)CPIIrdRemoteConstants.Acquisition_Status.ASSET_REMOTE_REC_OTHERS_IN_PROGRESS ||
                                m_TcOut < StatusPollingII.StatusPollingClient.GetSDTITcIn() || (IsLoResPlayer && m_TcOut < ((PlayerOCX)m_Player).MediaOut.PrimaryTc.Value))
                                {
                                    if (!(bool)m_Player.CurrentAssetItem.IsTrain)
                                    {
                                        // Non-train clips go one frame before m_TcOut; train clips
                                        // go to m_TcOut itself. Either way the method returns, so
                                        // the recording fallback below is skipped.
                                        GotoTc(m_TcOut - 1, false, true, true);
                                    }
                                    else
                                    {
                                        GotoTc(m_TcOut, false, false, true);
                                    }
                                    return;
                                }
                            }

                            // Si TODLimitOut est egal a TC_VOID on remet l'enregistrement en cours
                            if (m_Player.CurrentAssetItem.AssetItemTodLimitOut.IsNull || m_Player.CurrentAssetItem.DiffStatus.Value == (Int32)CPIIrdRemoteConstants.Acquisition_Status.ASSET_REMOTE_REC_WAITING
                                || (IsLoResPlayer && m_TcOut >= ((PlayerOCX)m_Player).MediaOut.PrimaryTc.Value))
                            {
                                // The full-resolution path follows the live recording by loading
                                // the current asset at the SDTI record-in timecode.
                                if (!IsLoResPlayer)
                                {
                                    TimeCode RecTC = StatusPollingII.StatusPollingClient.GetSDTITcIn();
                                    // When the clip was recorded on another machine, the target is
                                    // moved back five seconds from the current record timecode.
                                    if (this.MachineID != m_Player.CurrentAssetItem.LsmSerialNum.Value)
                                        RecTC.SubSecond(5);
                                    LoadClip(CIPRemoteConstants.GridElementType.LOCAL_CLIP, true, CurrentAssetItem.ID.Value, true, RecTC, CIPRemoteConstants.TC_PRIMARY.TC_EBU);
                                    // The clip is loaded at RecTC and then moved there explicitly
                                    // with the EBU timecode type.
                                    GotoTc(RecTC, CIPRemoteConstants.TC_PRIMARY.TC_EBU, false, false, false);
                                }
                                else
                                {
                                    ((PlayerOCX)m_Player).GotoEnd();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Forwards directly to the player with the given timecode type, with no readiness check
        /// and no clamping at the clip out.
        /// </summary>
        public void GotoTc(TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            try
            {
                m_Player.GotoTC(_TC, -1, _TCType);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as the overload above, but uses the timecode type the player currently displays.
        /// </summary>
        public void GotoTc(TimeCode _TC)
        {
            try
            {
                m_Player.GotoTC(_TC, -1, m_Player.TCToDisplay);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// _VideoFormat is not passed on. Only the ganged-clip flag is forwarded, with _addDay and
        /// _ext both false.
        /// </summary>
        public void GotoTc(TimeCode _TcValue, Byte _VideoFormat, Boolean _CheckForGangedClips)
        {
            try
            {
                GotoTc(_TcValue, false, false, _CheckForGangedClips);
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Preloads the current asset item at the timecode, keeping the previous loop mode and
        /// video format, read with the given timecode type.
        /// </summary>
        public void GotoTc(TimeCode _tcValue, CIPRemoteConstants.TC_PRIMARY _TCType, Boolean _addDay, Boolean _ext, Boolean _CheckForGangedClips)
        {
            try
            {
                if (IsPlayerReady)
                {
                    Byte playerChannelNumber = m_Player.PlayerChannelNumber;
                    // A target equal to the asset's TCOut is pulled back one frame, so the preload
                    // lands on the last frame inside the clip.
                    if (!m_Player.CurrentAsset.TCOut.Value.IsNull && _tcValue == m_Player.CurrentAsset.TCOut.Value)
                        _tcValue -= 1;
                    m_Player.PreloadClipByTc(m_Player.CurrentAssetItem.GetIDLSMEx(), _tcValue, m_OldLoopMode, System.Convert.ToByte(0), m_OldVideoFormat, _TCType, false, false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as the overload above, but the timecode is interpreted with the player's displayed
        /// timecode type.
        /// </summary>
        public void GotoTc(TimeCode _tcValue, Boolean _addDay, Boolean _ext, Boolean _CheckForGangedClips)
        {
            try
            {
                if (IsPlayerReady)
                {
                    Byte playerChannelNumber = m_Player.PlayerChannelNumber;
                    if (!m_Player.CurrentAsset.TCOut.Value.IsNull && _tcValue == m_Player.CurrentAsset.TCOut.Value)
                        _tcValue -= 1;
                    m_Player.PreloadClipByTc(m_Player.CurrentAssetItem.GetIDLSMEx(), _tcValue, m_OldLoopMode, System.Convert.ToByte(0), m_OldVideoFormat, m_Player.TCToDisplay, false, false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// With _Preload set, it preloads the clip at the field and records that field. Without it,
        /// it steps the player by the difference from the last recorded field.
        /// </summary>
        public void GotoField(UInt32 _fieldValue, Boolean _Preload)
        {
            try
            {
                if (IsPlayerReady)
                {
                    IDLSMEx AssetIdLsm = new IDLSMEx();
                    AssetIdLsm.LsmSerialNum.Value = m_Player.CurrentAssetItem.LsmSerialNum.Value;
                    // Train assets get LsmID 0, which sends GotoField(IDLSMEx, UInt32) down its
                    // plain preload path without in/out borders.
                    if (!(bool)m_Player.CurrentAssetItem.IsTrain)
                    {
                        AssetIdLsm.Camera.Value = m_Player.CurrentAssetItem.Camera.Value;
                        AssetIdLsm.LsmID.Value = m_Player.CurrentAssetItem.LsmID.Value;
                    }
                    else
                    {
                        AssetIdLsm.Camera.Value = m_Player.CurrentAssetItem.Camera.Value;
                        AssetIdLsm.LsmID.Value = 0;
                    }

                    if (_Preload)
                    {
                        // The recorded field is the reference that later non-preload calls step
                        // from.
                        m_LastGotoFieldValue = _fieldValue;
                        GotoField(AssetIdLsm, _fieldValue);
                    }
                    else
                    {
                        // The difference is unsigned, and the Int32 cast below turns backward
                        // moves negative in the default unchecked context. For example, last 100
                        // and new 90 gives 4294967286, cast to -10.
                        UInt32 inc = _fieldValue - m_LastGotoFieldValue;
                        if (inc != 0)
                        {
                            DoStep((Int32)inc);
                            m_LastGotoFieldValue = _fieldValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Preloads the clip at the given field. When the clip has an LsmID, the borders are chosen
        /// so the target field stays inside them.
        /// </summary>
        public void GotoField(IDLSMEx _Clip, UInt32 _fieldValue)
        {
            try
            {
                if (IsPlayerReady)
                {
                    LsmSerialNum AssetLsmSerialNum = new LsmSerialNum();
                    AssetLsmSerialNum.SerialNum.Value = _Clip.LsmSerialNum.Value;
                    if (_Clip.LsmID.Value == 0)
                    {
                        // LsmID 0 (the train case built by the overload above) preloads with zero
                        // borders and loop mode, passing 1 in the position the bordered call fills
                        // with 0.
                        m_Player.PreloadClip(_Clip, _fieldValue, 1, 0, 0, 0, false, false);
                    }
                    else
                    {
                        UInt32 inBorder;
                        UInt32 outBorder = UInt32.MaxValue;
                        // A field before BorneIn widens the in border to ProtectIn. For example,
                        // BorneIn 500 and field 300 uses ProtectIn.
                        if ((_fieldValue < m_Player.CurrentAssetItem.BorneIn.Value))
                            inBorder = (UInt32)m_Player.CurrentAssetItem.ProtectIn;
                        else
                            inBorder = m_Player.CurrentAssetItem.BorneIn.Value;
                        // With no positive BorneOut the out border stays UInt32.MaxValue. A field
                        // at or past BorneOut widens the out border to ProtectOut.
                        if ((!m_Player.CurrentAssetItem.BorneOut.IsNull) && (m_Player.CurrentAssetItem.BorneOut.Value > 0))
                        {
                            if (_fieldValue >= m_Player.CurrentAssetItem.BorneOut.Value)
                                outBorder = (UInt32)m_Player.CurrentAssetItem.ProtectOut;
                            else
                                outBorder = m_Player.CurrentAssetItem.BorneOut.Value;
                        }
                        m_Player.PreloadClip(_Clip, _fieldValue, 0, inBorder, outBorder, m_OldLoopMode, false, false);                        
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Passes the element straight to the player with no readiness check.
        /// </summary>
        public void GotoPlayListElem(PlaylistCtrlPlaylistElem _index)
        {
            try
            {
                m_Player.GotoElement(_index);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// For normal clips it jumps to TCOut minus the remaining time; for train assets it goes
        /// live with that remaining time.
        /// </summary>
        public void GotoRemainingTime(TimeCode _tcRermainingTimeValue, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            try
            {
                if (IsPlayerReady)
                {
                    IDLSMEx IdClip = new IDLSMEx();
                    // The serial number comes from the player's InfoPlayer clip id, while the
                    // camera and LsmID come from the current asset item.
                    IdClip.LsmSerialNum.Value = m_Player.InfoPlayer.IdClip.Value.LsmSerialNum.Value;

                    if (!(bool)m_Player.CurrentAssetItem.IsTrain)
                    {
                        // For example, TCOut 10:00:30:00 with 00:00:10:00 remaining gives a target
                        // of 10:00:20:00.
                        TimeCode Tc = TimeCode.SubTimeCode(m_Player.CurrentAsset.TCOut.Value, _tcRermainingTimeValue);
                        IdClip.Camera.Value = m_Player.CurrentAssetItem.Camera.Value;
                        IdClip.LsmID.Value = m_Player.CurrentAssetItem.LsmID.Value;
                        m_Player.PreloadClipByTc(IdClip, Tc, m_OldLoopMode, System.Convert.ToByte(0), m_OldVideoFormat, _TCType, false, false, true, true);
                    }
                    else
                    {
                        // Train assets have no fixed out timecode to subtract from, so the
                        // remaining time is converted with ToIRQ and passed to Live.
                        m_Player.Live(m_Player.CurrentAssetItem.GetIDLSMEx(), _tcRermainingTimeValue.ToIRQ());

                    }
                }
            }
            catch (Exception ex)
            {
                // As in every method here, a failure is only logged.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion public method
    }
}
