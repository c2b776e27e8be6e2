/*
 * Handles playlist navigation and helper dialogs for a playlist controller: it preloads the player
 * at the element before the one on air, sets a continuous timecode track from a dialog, opens a
 * database view filtered to clips missing from given playlists, and moves the player to a selected
 * element or to a remaining-time point. The methods share state kept on the partial class: the
 * current playlist item and its elements, the on-air element, the player controller and the view.
 * Results go to the player controller or the view. Each method catches its own exceptions and logs
 * them with the class log type, so none of them throws to its caller.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;
using IpdDataObject;
using ScreenManager;

using Log.CLog;
using MonitoringManager;
using Settings;
using PlayerControler;
using ZaltaRel;
using VideoPanel;
using VirtuelPlaylistElemManager;
using static RenlaNix.CIPRemoteConstants;
using QuickFilterManager;
using LicenceMgr;
using ErrorManager;
using TORVOLINMessageBox;
using IPClipManager;
using CIpRemoteDb;
using MagicManager;
using VideoPanel;
using EdlManager;
using PlayerControler;
namespace PlaylistControler
{
	public partial class CPlaylistControler : IMonitorable, PlayerControler.IChannelView
    {
        /// <summary>
        /// Precharge la playlist. Appelle la méthode PrealoadPlaylist du playerControler si 
        /// </summary>
        internal void PreviewTransition()
        {
            try
            {
                //sinon on prechange la playlist si elle n'est pas lockee par un autre opérateur
                if (VerifyLockAndRight(false, false))
                {
                    // Without an on-air element there is no reference position, so nothing is
                    // preloaded.
                    if (m_elemOnAir != null)
                    {
                        // iOffset is the offset inside the target element where the player is
                        // preloaded. iStart is the on-air element's transition time, which is
                        // subtracted from the out points.
                        uint iOffset = 0;
                        int iIndex = m_elemOnAir.IpdPosition.Value;
                        int iOnAir = iIndex;
                        int iStart = 0;
                        InfoPlayer info = this.GetCurrentInfoPlay();
                        // Position 0 has no predecessor. With looping on, the search restarts from
                        // the end of the list. With looping off, nothing is preloaded. When info
                        // is null, neither branch runs and iIndex stays 0.
                        if (iIndex == 0 && info != null && info.LoopPlaylist.Value)
                        {
                            iIndex = m_PlaylistItem.PlaylistElems.Count;
                        }
                        else if (iIndex == 0 && info != null && !info.LoopPlaylist.Value)
                        {
                            return;
                        }
                        // Walks backwards from the element just before the on-air one until it
                        // finds a video element, so non-video entries in between are skipped.
                        for (iIndex = iIndex - 1; iIndex < m_PlaylistItem.PlaylistElems.Count; iIndex--)
                        {
                            if (m_PlaylistItem.PlaylistElems[iIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.EP_PLS_PLAYLIST_VIDEO_ELEM)
                                break;
                        }
                        // The playlist settings for this element's video format fill m_PlSetting.
                        // Its PreRollDuration is then subtracted from the element's borne values
                        // below.
                        this.UserManager.GetUserSetting(CSettingInfo.SettingsID.PlayListSettings, m_PlaylistItem.PlaylistElems[iIndex].Value.VideoFormat.Value, ref m_PlSetting);
                        Int16 iPreroll = m_PlSetting.PreRollDuration;
                        // skip the event duration
                        if (m_PlayerControler.CurrentChannelInfo.IsPgmPrvMode())
                        {
                            // In PGM/PRV mode, iStart becomes the longer of the on-air element's
                            // video and audio effect durations, counting only effects that are not
                            // a cut and have a non-zero duration. For example, video 25 and audio
                            // 40 give iStart 40.
                            if (m_PlaylistItem.PlaylistElems[iOnAir].Value.VideoEffectType.Value != (byte)RenlaNix.CIPRemoteConstants.ElemPlsEffectType.EP_PLS_EFFECT_CUT &&
                                m_PlaylistItem.PlaylistElems[iOnAir].Value.VideoEffectDuration.Value != 0)
                            {
                                iStart = m_PlaylistItem.PlaylistElems[iOnAir].Value.VideoEffectDuration.Value;
                            }
                            if (m_PlaylistItem.PlaylistElems[iOnAir].Value.AudioEffectType.Value != (byte)RenlaNix.CIPRemoteConstants.ElemPlsEffectType.EP_PLS_EFFECT_CUT &&
                                m_PlaylistItem.PlaylistElems[iOnAir].Value.AudioEffectDuration.Value != 0 &&
                               iStart < m_PlaylistItem.PlaylistElems[iOnAir].Value.AudioEffectDuration.Value)
                            {
                                iStart = m_PlaylistItem.PlaylistElems[iOnAir].Value.AudioEffectDuration.Value;
                            }
                        }
                        // The preload only happens when the element's in point type is not video.
                        // For a video-type in point the method does nothing more.
                        if (m_PlaylistItem.PlaylistElems[iIndex].Value.TypeBorneIn.Value != RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.EP_PLS_TYPEBORNEIN_VIDEO)//if not  video type borne in
                        {
                            // When video ends no earlier than audio, the preload point is the
                            // preroll before the video out point, less iStart. For example, video
                            // in 100, out 600, iStart 25 and preroll 75 give a span of 600-25-100
                            // = 475, which is at least 75, so iOffset = 600-25-75 = 500.
                            if (m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneOut.Value >= m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneOut.Value)
                            {//video out is after (or equal to) audio out => we use out video to compute prealoadframe... 
                                if (((long)m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneOut.Value - iStart - ((long)m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneIn.Value))
                                    >= iPreroll)//No Precharge if there is preroll
                                {// current_spin . preroll > 1 (x+y>9 ==> x>9-y) and x = out-in
                                    // With video in 100, out 200, iStart 25 and preroll 75, the
                                    // span 200-25-100 equals 75, so iOffset = 200-25-75+1 = 101.
                                    if (((long)m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneOut.Value - iStart - ((long)m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneIn.Value)) == iPreroll)
                                    {
                                        //exact same time, good ! continue at this precise timecode
                                        iOffset = System.Convert.ToUInt32(m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneOut.Value - iStart - iPreroll + 1);
                                    }
                                    else
                                    {
                                        iOffset = System.Convert.ToUInt32(m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneOut.Value - iStart - iPreroll);
                                    }
                                }
                                else
                                {//videoborneout - ceogo - videoborneIn < preroll
                                    // The usable span is shorter than the preroll, so the preload
                                    // starts at the video in point itself.
                                    iOffset = System.Convert.ToUInt32(m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneIn.Value);
                                }
                            }
                            else if (m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneIn.Value >= m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneIn.Value &&
                                ((long)m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneOut.Value - iStart - ((long)m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneIn.Value)) > iPreroll)
                            {//video in is after audio in => we use audio out to compute preaload
                                // This branch runs when audio ends later than video and video
                                // starts no earlier than audio. It needs the span from the video
                                // in point to the audio out point, less iStart, to be strictly
                                // longer than the preroll. There is no one-frame step for an exact
                                // fit here.
                                iOffset = System.Convert.ToUInt32(m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneOut.Value - iStart - iPreroll);
                            }
                            else if (((long)m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneOut.Value - iStart - ((long)m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneIn.Value)) >= iPreroll)
                            {
                                // An exact fit moves one frame further, as in the video
                                // branch above.
                                if (((long)m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneOut.Value - iStart - ((long)m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneIn.Value)) == iPreroll)//FRAME CLEAN
                                {//exact same time, good ! continue at this precise timecode
                                    iOffset = System.Convert.ToUInt32(m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneOut.Value - iStart - iPreroll + 1);
                                }
                                else
                                {
                                    iOffset = System.Convert.ToUInt32(m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneOut.Value - iStart - iPreroll);
                                }
                            }
                            else// we select the smaller in
                            {
                                // Neither out point leaves room for the preroll, so the preload
                                // starts at the audio in point.
                                iOffset = System.Convert.ToUInt32(m_PlaylistItem.PlaylistElems[iIndex].Value.AudioBorneIn.Value);
                            }

                            // Converts the offset into a source timecode: the element's primary
                            // video in timecode plus the distance from its video in point. For
                            // example, iOffset 500 with video in 100 adds 400.
                            TimeCode currentSpin = m_PlaylistItem.PlaylistElems[iIndex].Value.VideoTCInPrimary.Value + (long)(iOffset - m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneIn.Value);

                            // Both calls pass the element position, the offset, the fixed bytes 0,
                            // 255, 255, 255 and the element speed. Only the lo-res player call
                            // also receives currentSpin.
                            if (m_PlayerControler.IsLoResPlayer)
                            {
                                m_PlayerControler.PreloadPlaylist(this.PlaylistItem, (ushort)m_PlaylistItem.PlaylistElems[iIndex].Value.Position.Value,
                                                        iOffset, System.Convert.ToByte(0), System.Convert.ToByte(255), System.Convert.ToByte(255),
                                                        System.Convert.ToByte(255), m_PlaylistItem.PlaylistElems[iIndex].Value.SpeedN.Value,
                                                        (ushort)m_PlaylistItem.PlaylistElems[iIndex].Value.SpeedD.Value, false,
                                                        false, m_PlaylistItem.PlaylistElems[iIndex].Value.ElemGuid.Value, currentSpin);
                            }
                            else
                            {
                                m_PlayerControler.PreloadPlaylist(this.PlaylistItem, (ushort)m_PlaylistItem.PlaylistElems[iIndex].Value.Position.Value,
                                                        iOffset, System.Convert.ToByte(0), System.Convert.ToByte(255), System.Convert.ToByte(255),
                                                        System.Convert.ToByte(255), m_PlaylistItem.PlaylistElems[iIndex].Value.SpeedN.Value,
                                                        (ushort)m_PlaylistItem.PlaylistElems[iIndex].Value.SpeedD.Value, false,
                                                        false, m_PlaylistItem.PlaylistElems[iIndex].Value.ElemGuid.Value);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and the preload is skipped. This includes Convert.ToUInt32
                // rejecting an offset outside the uint range.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Asks the user for continuous timecode track settings in a modal dialog. On OK, the
        /// settings are applied to the playlist through m_PlaylistsXT; any other result leaves the
        /// playlist unchanged.
        /// </summary>
        public void SetContinuousTCTrack()
        {
            ContinuousTcTrack track = null;
            try
            {
                // The dialog's video format comes from the first element, with 16:9 as the default
                // for an empty playlist.
                CIPRemoteConstants.LSM_Video iType = CIPRemoteConstants.LSM_Video.EP_LSM_16_9_FORMAT;
                if (m_PlaylistItem.PlaylistElems.Count > 0)
                {
                    iType = (RenlaNix.CIPRemoteConstants.LSM_Video)m_PlaylistItem.PlaylistElems[0].Value.VideoFormat.Value;
                }
                track = new ContinuousTcTrack(m_PlaylistItem, iType);

                // A manual start position lets SetFormLocation place the dialog relative to the
                // view, which is also the dialog's owner.
                track.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(track, (Control)m_View);
                DialogResult res = track.ShowDialog((Control)m_View);

                if (res == DialogResult.OK)
                {
                    // The chosen regen mode is stored on PlaylistElemMgr as LastRegenMode as well
                    // as being passed to SetContinuousTrack.
                    PlaylistElemManager.PlaylistElemMgr.LastRegenMode = track.RegenMode;
                    // The start timecode is picked in priority order. First comes a timecode the
                    // user typed, then the first element's USR in timecode if USERTCIN is set,
                    // then its LTC in timecode if LTCIN is set. Otherwise it stays TimeCode.Empty.
                    TimeCode InUSR = TimeCode.Empty;
                    if (track.UserTC != TimeCode.Empty)
                    {
                        InUSR = track.UserTC;
                    }
                    else if (track.USERTCIN && m_PlaylistItem.PlaylistElems.Count > 0)
                    {
                        InUSR = m_PlaylistItem.PlaylistElems[0].Value.VideoTCInUSR.Value;
                    }
                    else if (track.LTCIN && m_PlaylistItem.PlaylistElems.Count > 0)
                    {
                        InUSR = m_PlaylistItem.PlaylistElems[0].Value.VideoTCInLTC.Value;
                    }
                    byte RegenMode = track.RegenMode;
                    m_PlaylistsXT.SetContinuousTrack(RegenMode, InUSR);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The view is reactivated and the dialog disposed whether the dialog returned OK,
                // was cancelled or threw. This cleanup has its own catch, so a failure here is
                // logged rather than thrown.
                try
                {
                    ActivateView();
                    if (track != null)
                    {
                        track.Dispose();
                        track = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Instance shortcut that runs the static search for the current playlist's ID alone.
        /// </summary>
        public void SearchClipsNotInPL()
        {
            try
            {
                List<int> listPlaylistID = new List<int>();
                listPlaylistID.Add((int)this.m_PlaylistItem.ID);
                SearchClipsNotInPL(listPlaylistID);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Opens a client database window set up by three tags: a workspace grid config, the
        /// not-in-playlist quick filter, and the playlist IDs to check against. Because the method
        /// is static, several playlists can be searched without a controller instance.
        /// </summary>
        public static void SearchClipsNotInPL(List<int> _listIDs)
        {
            try
            {
                LayOutForm lyForm = new LayOutForm();

                // The window is fixed at 740 wide by 620 high, in normal state, with a title bar.
                lyForm.SizeH.Value = 620;
                lyForm.SizeW.Value = 740;
                lyForm.WindowState.Value = (byte)LayOutForm.EnumWinState.WINDOW_NORMAL;
                lyForm.HasTittleBar.Value = true;
                lyForm.Tag.Add(new LayOutTag((int)lyForm.ID, (int)LayOutTag.TagParam.PARAM_CONFIG_TAG, CIPRemoteConstants.PluginGridType.EP_GD_PLUGIN_GRID_WSPACEXT.ToString()));
                lyForm.Tag.Add(new LayOutTag((int)lyForm.ID, (int)LayOutTag.TagParam.PARAM_FILTERS_TAG, QuickFilterManager.QuickFilterManager.Instance.NotInPlaylistQuickFilterGuid.ToString()));
                string sLstID = "";
                int i;
                // IDs are joined with commas and no spaces. For example, [12, 40] gives "12,40",
                // and an empty list gives an empty string.
                for (i = 0; i < _listIDs.Count; i++)
                {
                    if (i > 0)
                        sLstID += ",";
                    sLstID += _listIDs[i].ToString();
                }
                lyForm.Tag.Add(new LayOutTag((int)lyForm.ID, (int)LayOutTag.TagParam.PARAM_LIST_TAG, sLstID));
                // The configured layout form is handed to the matrix, which opens the window;
                // nothing is returned to the caller.
                StaticMatrixFunction.matrix.DoOpenClientDB(lyForm);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Moves the player to the first video element at or after the first selected row. Nothing
        /// happens unless the player is linked to PGM, is not in timeline mode, and is paused or
        /// stopped.
        /// </summary>
        public void GoToElement()
        {
            try
            {
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_PlayerControler.InfoPlayer.IsTimeLine.Value == 0)
                    {
                        if (m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.StatePlayerPause ||
                            m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.StatePlayerStop)
                        {
                            // Only the first selected row counts. An empty selection makes
                            // listeIndex[0] throw, and the catch logs it.
                            List<int> listeIndex = m_View.getClipListSelectedRows();
                            int iIndex = listeIndex[0];
                            int i;
                            PlaylistCtrlPlaylistElem elem = null;
                            // Scans forward, so selecting a non-video row targets the next video
                            // element. If none follows, elem stays null and nothing is sent.
                            for (i = iIndex; i < PlaylistElem.Count; i++)
                            {
                                if (PlaylistElem[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.EP_PLS_PLAYLIST_VIDEO_ELEM)
                                {
                                    elem = PlaylistElem[i].Value;
                                    break;
                                }
                            }
                            if (elem != null) //on a trouve un element 
                            {//double click => go to the playlist element at the beginning
                                // With m_ExistAsap set, the element goes to Next instead of Skip.
                                if (m_ExistAsap)
                                {
                                    m_PlayerControler.Next(elem);
                                }
                                else
                                {
                                    m_PlayerControler.Skip(elem);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
		
        /// <summary>
        /// Atteint le temps restant passe en parametre
        /// </summary>
        /// <param name="_tc"></param>
        public void GoToRemainingTime(TimeCode _tc)
        {
            // Works out the timecode that leaves _tc of play before the selected element's end,
            // then seeks there. For example, an end at 10:00:20:00 with 00:00:05:00 remaining
            // gives 10:00:15:00; _tc goes through ToIRQ before the subtraction.
            try
            {
                // The selected row indexes m_PlaylistItem.PlaylistElems. The default target, the
                // primary video in timecode, is kept for a train whose out type is neither
                // audio-video duration nor video.
                int iIndex = m_View.getClipListSelectedRow();
                TimeCode TC = m_PlaylistItem.PlaylistElems[iIndex].Value.VideoTCInPrimary.Value;
                if (m_PlaylistItem.PlaylistElems[iIndex].Value.isTrain == false)//if not train do the default
                {
                    // Virtual clips measure back from OUTVirtual, other clips from the primary
                    // video out timecode.
                    if (m_PlaylistItem.PlaylistElems[iIndex].Value.IsVirtualClip)
                    {
                        TC = m_PlaylistItem.PlaylistElems[iIndex].Value.OUTVirtual.Value - _tc.ToIRQ();
                    }
                    else
                    {
                        TC = m_PlaylistItem.PlaylistElems[iIndex].Value.VideoTCOutPrimary.Value - _tc.ToIRQ();
                    }
                }
                else if (m_PlaylistItem.PlaylistElems[iIndex].Value.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.EP_PLS_TYPEBORNEOUT_AUDIOVIDEODURATION)
                {
                    // For a duration-type out point, the end is the train's primary in timecode
                    // plus VideoBorneOut.
                    TC = m_PlaylistItem.PlaylistElems[iIndex].Value.TrainVideoTCINPrimary.Value + m_PlaylistItem.PlaylistElems[iIndex].Value.VideoBorneOut.Value - _tc.ToIRQ();
                }
                else if (m_PlaylistItem.PlaylistElems[iIndex].Value.TypeBorneOut.Value == RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.EP_PLS_TYPEBORNEOUT_VIDEO)
                {
                    // For a video-type out point, the end is the train's primary out timecode.
                    TC = m_PlaylistItem.PlaylistElems[iIndex].Value.TrainVideoTCOUTPrimary.Value - _tc.ToIRQ();
                }
                // If GotoTC(TC, true) returns false, the view enters edit mode for the time until
                // transition instead.
                if (!this.GotoTC(TC, true))
                {
                    m_View.EnterEditModeTimeUntilTransition();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
	}
}
