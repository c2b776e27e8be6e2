/*
 * Turns player-channel notifications into updates of a playlist control view: button states, the
 * loop button, end-cue and post-roll zones, on-air and next markers in the clip list, and
 * clip-list repaints. Most handlers read the live player through m_PlayerControler, act on m_View,
 * and log any exception to CLog under m_LogType instead of passing it on. PlayerStateChanged,
 * CurrentElemIDONAIRChanged and NextElemIDChanged share the cached state m_oldStatePlayer,
 * m_oldLoopMode, m_ChannelLoaded, m_elemOnAir, m_elemCued and m_waitingForRecuePlID. When the
 * player shows an on-air element from another playlist, CheckPlaylistLoaded starts a worker thread
 * that relinks the controller to that playlist while holding lockobject. A separate database query
 * builds the list of low-resolution local channels for a storage serial number.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Reg = Microsoft.Win32.Registry;
using RegistryKey = Microsoft.Win32.RegistryKey;
using RenlaNix;
using TORVOLINMessageBox;
using IpdConnection;
using MonitoringManager;
using MetadataII;
using MetadataUI;
using LicenceMgr;
using ControlPanelUtils;
using XFileManager;
using JalreDor;
using IpdDataObject;
using PlayerControler;
using UserManager;
using CLog = Log.CLog;

namespace PlaylistControler
{
    /// <summary>
    /// Logical controller for a player part
    /// </summary>
    public partial class CPlaylistControler : PlayerControler.IChannelView, IMonitorable
    {
        /// <summary>
        /// Passes the lock type on only when a view is attached. A notification that arrives before
        /// a view is set is dropped without any error.
        /// </summary>
        public void LockChanged(PlayerControler.LockType _LockType)
        {
            try
            {
                if (m_View != null)
                    m_View.LockChanged(_LockType);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sends the player's loop mode to the view's loop button and enables the
        /// preview-transition button again. m_oldLoopMode is true only when the value equals LOOP,
        /// and every other value counts as not looping. PlayerStateChanged later compares against
        /// this cached value. The method then recomputes on-air times and repaints the current
        /// playlist item.
        /// </summary>
        public void LoopModeChanged(byte _LoopMode)
        {
            try
            {
                m_View.ChangeLoopButtonState(_LoopMode);
                m_View.ChangeStatePreviewTransitionButton(true);

                if (_LoopMode == (int)enumPlayerLoopValue.LOOP)
                {
                    this.m_oldLoopMode = true;
                }
                else
                {
                    this.m_oldLoopMode = false;
                }

                SetOnAirTimes();
                m_View.repaintClipList(this.m_PlaylistItem);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void MakeClipApplied()
        {
        }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {
        }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {
        }

        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        {
        }

        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
        }

        public void MessageBoxShowWarning(string _texte, string _caption)
        {
        }

        /// <summary>
        /// Passes the channel's on-air flag straight to the view. A missing view ends in the catch
        /// block and is logged.
        /// </summary>
        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {
            try
            {
                m_View.OnAirChanged(_IsChannelOnAir);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// VerifyEffectMode always runs first, and the times recompute and repaint at the end
        /// always run. The preview-channel check is skipped for PlaylistView views and when _State
        /// is false.
        /// </summary>
        public void PGMPRVMode(bool _State)
        {
            try
            {
                VerifyEffectMode();
                if (!(m_View is ControlPanelUtils.PlaylistView))
                {
                    if (_State)
                    {
                        // An even channel number with PgmPrvType PRESET is refused: the player is
                        // unlinked and PLAYLIST_ERROR_PRVCHANNEL is raised. For example, channel 2
                        // in preset mode is unlinked, while channels 1 and 3 are kept.
                        if (m_PlayerControler.CurrentChannelInfo.ChannelNum % 2 == 0 && m_PlayerControler.CurrentChannelInfo.PgmPrvType == Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.IDC_IPREMOTECOM_PGMPRVTYPE_PRESET))
                        {
                            m_PlayerControler.UnLink();
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PRVCHANNEL");
                        }
                    }
                }
                SetOnAirTimes();
                m_View.repaintClipList(this.m_PlaylistItem);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Informations du player ont changées.
        /// </summary>
        /// <param name="_ChannelInfo">Informations du player</param>
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            try
            {
                // The connected-channel label is set only while the player is linked to PGM. The
                // view receives the full channel info in every case.
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    this.m_View.setConnectedChannel(_ChannelInfo.DefaultName);
                }
                m_View.PlayerInfoChanged(_ChannelInfo);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns at once so that the event handler calling it is not blocked. The check runs on a
        /// new thread created with a 10 * 1024 byte stack limit. Each call starts its own thread,
        /// and those threads take turns through lockobject inside DoCheckPlaylistLoaded.
        /// </summary>
        private void CheckPlaylistLoaded()
        {
            try
            {
                new Thread(new ThreadStart(DoCheckPlaylistLoaded), 10 * 1024).Start();                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Runs on the worker thread. If no recue is pending, it relinks the controller to the
        /// playlist that owns the player's on-air element whenever that playlist differs from the
        /// one linked now. It then pushes the player info and repaints.
        /// </summary>
        private void DoCheckPlaylistLoaded()
        {
            try
            {
                // This first pause happens before the lock is taken, so other holders of
                // lockobject are not blocked while it waits.
                System.Threading.Thread.Sleep(250);

                lock (this.lockobject)
                {
                    // The check is skipped entirely while any of the three recue markers is set.
                    // Those markers belong to a recue already in progress, and relinking here
                    // would compete with it.
                    if ((!m_MustRecuePlAfterPlUpdated) && (!m_MustRecuePlAfterMakeOnline) && //3 flags if not initial recue from Arche Ended
                        (this.m_waitingForRecuePlID == null)
                        )
                    {
                        // If the player has no usable current element yet (null, negative ID, or
                        // NumPLst 255), the thread waits one more second. It still holds the lock
                        // while waiting, and then reads the state again below.
                        if (m_PlayerControler.CurrentPlaylistElem == null || m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value < 0 ||
                             m_PlayerControler.InfoPlayer.NumPLst == 255)//PlaylistCtrl::ServerClientStarted
                        {
                            System.Threading.Thread.Sleep(1000);
                        }

                        //on regarde si la plst envoyé est la même que la plst du player
                        //on ceci devrait éviter les messages en boucle du manager de configuration
                        if ((m_PlayerControler.CurrentElemIDONAIR > 0) && (this.PlaylistItem == null || m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value != this.PlaylistItem.ID.Value) && m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value > 0)//PlaylistCtrl::ServerClientStarted
                        {
                            // The conditions above are checked left to right. The relink happens
                            // only when the on-air ID is positive and the playlist ID is positive
                            // and differs from the linked one. On-air info and the repaint follow
                            // only when LinkToPlaylist actually produced a PlaylistItem.
                            this.LinkToPlaylist(m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value, false);
                            if (this.PlaylistItem != null)
                            {
                                this.SetOnairInfo(m_PlayerControler.InfoPlayer);
                                m_View.repaintClipList(this.PlaylistItem);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Informations du player ont changées.
        /// </summary>
        /// <param name="_State">Etat du player</param>
        /// <param name="_InfoPlayer">Informations du player</param>
        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
            try
            {
                // All state tracking requires a player controller. The clip ID/name refresh after
                // this block runs even when the controller is null, and in that case it falls to
                // ClipNameChanged("").
                if (m_PlayerControler != null)
                {
                    
                    // STOP, LOAD and UNLINK reset the view with Reinit(false) before any other
                    // handling. The later branches can then set buttons on a cleared view.
                    if (_State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_STOP ||
                        _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_LOAD ||
                        _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_UNLINK)
                    {
                        m_View.Reinit(false);
                    }

                    // The loop button is synced with the player only on the first non-UNLINK state
                    // after load. After that, m_ChannelLoaded is true and this block is skipped.
                    // Example: if the cache holds true and InfoPlayer is null or LoopPlaylist is
                    // false, the button goes to 0.
                    if (_State != enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_UNLINK && !m_ChannelLoaded)
                    {
                        //Mois drole si le player stop, sa loop playlist reviens a false !
                        if (m_PlayerControler.CurrentChannelInfo != null && _InfoPlayer != null && _InfoPlayer.LoopPlaylist.Value == true)
                        {
                            if (m_oldLoopMode == false)
                            {
                                m_oldLoopMode = true;
                                m_View.ChangeLoopButtonState(1);
                            }
                        }
                        else if (m_oldLoopMode == true)
                        {
                            m_oldLoopMode = false;
                            m_View.ChangeLoopButtonState(0);
                        }
                        m_ChannelLoaded = true;
                    }

                    // This branch handles CUE, KEY and PLAY outside timeline mode. Every other
                    // state, and timeline mode, goes to the else branch. Calling Set on
                    // m_TimesThreadReset releases whatever waits on it, and the else branch calls
                    // Reset.
                    if (_InfoPlayer != null && _InfoPlayer.IsTimeLine.Value == 0 &&
                        (_State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_CUE ||
                        _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_KEY ||
                        _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_PLAY))
                    {
                        if (m_TimesThreadReset != null)
                        {
                            m_TimesThreadReset.Set();
                        }
                        // If no playlist is linked, or the player's on-air element belongs to
                        // another playlist, the relink check is started. Otherwise the view is
                        // refreshed only on a real state change. Example: CUE to PLAY runs
                        // SetOnairInfo and repaints, PLAY to KEY only repaints, and PLAY to PLAY
                        // does nothing here.
                        if (!this.IsLinkedToPlaylist ||
                            (((_InfoPlayer.IsTimeLine.Value == 0 && (m_PlayerControler.CurrentElemIDONAIR > 0) && (m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value != this.PlaylistItem.ID.Value))))
                            ) //PlaylistCtrl::PlayerStateChanged
                        {
                            CheckPlaylistLoaded();
                        }
                        else if (m_oldStatePlayer != _State)
                        {
                            if (m_oldStatePlayer != enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_PLAY && m_oldStatePlayer != enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_KEY)//PlaylistCtrl::PlayerStateChanged
                            {
                                SetOnairInfo(_InfoPlayer);
                            }



                            m_View.repaintClipList(this.PlaylistItem);

                        }

                        m_View.ChangeStatePreviewTransitionButton(true);


                        // In PLAY, the play button is on and pause is off. In CUE or KEY, pause is
                        // on, play is off, skip is off and the goto buttons are on.
                        if (_InfoPlayer.IsTimeLine.Value == 0 && _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_PLAY)
                        {
                            m_View.ChangeStatePlayButton(true);                                    
                            m_View.ChangeStatePauseButton(false, m_PlayerControler.ImgMode);

                            //PlayerControler::PlayerInfoChanged
                            if (m_PlayerControler.CurrentChannelInfo != null && m_PlayerControler.IsLinkedToPGM && !m_PlayerControler.IsLoResPlayer &&
                                ((DataPrimitif<InfoPlayer>)StatusPollingII.StatusPollingClient.GetInfoPlayers(m_PlayerControler.MachineID).InfoPlayerList[m_PlayerControler.CurrentChannelInfo.ChannelNum - 1]).Value.ForceMode.Value == 2)
                            {
                                m_View.ChangeStateSkipButton(false);
                                m_View.ChangeStateGotoButtons(true);
                            }
                            else
                            {
                                m_View.ChangeStateSkipButton(true);
                                m_View.ChangeStateGotoButtons(false);
                            }
                        }
                        else
                        {
                            m_View.ChangeStatePlayButton(false);
                            m_View.ChangeStatePauseButton(true, m_PlayerControler.ImgMode);
                            m_View.ChangeStateSkipButton(false);

                            m_View.ChangeStateGotoButtons(true);
                        }

                        // The pending recue marker is cleared once the player shows the awaited
                        // playlist. Low-resolution players match the playlist ID of the on-air
                        // element against m_ID. Other players match m_PLLsmNum against NumPLst and
                        // m_PLSN against MachineID. Clearing the marker lets DoCheckPlaylistLoaded
                        // relink again.
                        if (m_waitingForRecuePlID != null &&
                            ((m_PlayerControler.IsLoResPlayer && m_PlayerControler.CurrentElemIDONAIR > 0 && m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value == m_waitingForRecuePlID.m_ID) ||
                            (!m_PlayerControler.IsLoResPlayer && m_waitingForRecuePlID.m_PLLsmNum == m_PlayerControler.InfoPlayer.NumPLst.Value && m_waitingForRecuePlID.m_PLSN == (int)m_PlayerControler.MachineID)))
                        {
                            //on a recu la playlist (juste pour se sortie de la config) -> par sécurité on resynchronise le playlistcontroler
                            this.m_waitingForRecuePlID = null;

                        }
                    }
                    else
                    {
                        //lorsque le player est stoppé (par un unload channel, ...)
                        //    playlistctrl::playerstatechanged
                        m_LastNbRunForLastCommandReceivedDico.Clear();
                        // The cued and on-air caches are replaced by new empty elements rather
                        // than null. Readers such as TCInChanged and SetOnAirTimes therefore
                        // always find an object.
                        m_elemCued = new PlaylistCtrlPlaylistElem();
                        m_elemOnAir = new PlaylistCtrlPlaylistElem();
                        // In this branch, a non-null, non-timeline InfoPlayer cannot come with
                        // _State CUE, KEY or PLAY. So the main playlist is reloaded when the
                        // previous state, m_oldStatePlayer, was one of those states, which means
                        // the player has just left them.
                        if (_InfoPlayer != null && _InfoPlayer.IsTimeLine.Value == 0 && this.PlaylistItem != null && !this.PlaylistItem.ID.IsNull)
                        {
                            if (_State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_KEY ||
                                _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_CUE ||
                                _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_PLAY ||
                                m_oldStatePlayer == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_KEY ||
                                m_oldStatePlayer == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_CUE ||//PlaylistCtrl::PlayerStateChanged
                                m_oldStatePlayer == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_PLAY)
                            {
                                if (m_PlaylistsXT.MainPlaylist != null)
                                {
                                    m_PlaylistsXT.MainPlaylist.ReloadPl();
                                }
                            }
                        }

                        // While the times thread is alive, it is held back through Reset and the
                        // current-transition, next-transition and break boxes are blanked with
                        // TimeCode.Empty clones.
                        if (m_TimesThread != null && m_TimesThread.IsAlive)
                        {
                            m_TimesThreadReset.Reset();
                            this.m_View.setTcCurtransitionBox((TimeCode)TimeCode.Empty.Clone());
                            this.m_View.setTcNexttranstionBox((TimeCode)TimeCode.Empty.Clone());
                            this.m_View.setTcBreakBox((TimeCode)TimeCode.Empty.Clone());
                        }

                        // On LINK, the preview-transition button is enabled only when a playlist
                        // is loaded and VerifyLockAndRight(false) passes.
                        if (_State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_LINK )
                        {
                            if(this.PlaylistItem != null && VerifyLockAndRight(false))
                            {
                                m_View.ChangeStatePreviewTransitionButton(true);//PlaylistCtrl::PlayerStateChanged
                            }
                        }

                        // While the channel is linked to PGM, LINK, UNLINK, LOAD and BREAK turn
                        // off both play and pause. STOP leaves them as the earlier steps set them.
                        if (_State != enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_STOP && m_PlayerControler.IsLinkedToPGM)
                        {
                            if (_State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_LINK ||
                                _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_UNLINK ||
                                _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_LOAD ||
                                _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_BREAK)//PlaylistCtrl::PlayerStateChanged
                            {
                                m_View.ChangeStatePlayButton(false);
                                m_View.ChangeStatePauseButton(false, m_PlayerControler.ImgMode);
                            }
                        }
                    }

                    // Stored last, so every test above compares against the previous notification.
                    // If an exception is thrown earlier, the old value is kept.
                    m_oldStatePlayer = _State;
                }

                if (m_PlayerControler != null && m_PlayerControler.CurrentAssetItem != null)
                {
                    // While an asset is loaded, the clip display is refreshed from the current
                    // virtual clip ID. The user number is looked up from that clip's LsmSerialNum.
                    ClipIDChanged(m_PlayerControler.CurrentVirtualClipID, m_PlayerControler.GetNumUser((int)m_PlayerControler.CurrentVirtualClipID.LsmSerialNum));
                }
                else
                {
                    ClipNameChanged("");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Handle pop-up linked clip
        /// </summary>
        public void PopupLinkedClip(IpdDataObject.IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        {
            // Do nothing
            // This code is specific to player
        }

        /// <summary>
        /// Handle pop-up network train
        /// </summary>
        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
        {
        }

        /// <summary>
        /// Handle pop-up train
        /// </summary>
        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
        {
            // Do nothing
            // This code is specific to player
        }

        public void ProtectInChanged(uint _Fields)
        {
        }

        public void ProtectOutChanged(uint _Fields)
        {
        }

        public void SecondControlActif()
        {
        }

        public void ShowGangedChannels(bool _bShow)
        {
        }

        /// <summary>
        /// The flag passed in is not read. The state is fetched again through GetShuttlePro.
        /// </summary>
        public void ShuttlePro(bool _ShuttleProState)
        {
            try
            {
                this.GetShuttlePro();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
            try
            {
                // ForceMode 2 on the polled entry for this channel disables skip and enables goto.
                // The ChannelNum > 0 test keeps the ChannelNum - 1 index from going below zero.
                if (m_PlayerControler != null && m_PlayerControler.CurrentChannelInfo != null && m_PlayerControler.CurrentChannelInfo.ChannelNum > 0 &&
                    ((DataPrimitif<InfoPlayer>)StatusPollingII.StatusPollingClient.GetInfoPlayers(m_PlayerControler.MachineID).InfoPlayerList[m_PlayerControler.CurrentChannelInfo.ChannelNum - 1]).Value.ForceMode.Value == 2)
                {
                    m_View.ChangeStateSkipButton(false);
                    m_View.ChangeStateGotoButtons(true);
                }
                else
                {
                    // Skip is offered only for a forward speed (SpeedN > 0) in non-timeline PLAY,
                    // and goto is turned off. Example: SpeedN -1 in PLAY disables skip.
                    if (_SpeedN > 0 && m_PlayerControler.InfoPlayer.IsTimeLine.Value == 0 && _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_PLAY)
                    {
                        m_View.ChangeStateSkipButton(true);
                    }
                    else
                        m_View.ChangeStateSkipButton(false);
                    m_View.ChangeStateGotoButtons(false);
                }
                if (m_View != null && m_PlayerControler != null)
                    if (m_PlayerControler.InfoPlayer.IsTimeLine.Value == 0)
                        if (_State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_PLAY || _State == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_KEY)
                        {
                            // Only the numerator decides play or pause in PLAY or KEY. Zero shows
                            // pause. Any nonzero value, reverse included, shows play. Example:
                            // SpeedN -1 in PLAY gives play on and pause off.
                            if (_SpeedN == 0)
                            {
                                m_View.ChangeStatePauseButton(true, m_PlayerControler.ImgMode);
                                m_View.ChangeStatePlayButton(false);
                            }
                            else
                            {
                                m_View.ChangeStatePauseButton(false, m_PlayerControler.ImgMode);
                                m_View.ChangeStatePlayButton(true);
                            }
                        }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void SpeedFFLabelChanged(string _Speed)
        {
        }

        public void SpeedFRLabelChanged(string _Speed)
        {
        }

        /// <summary>
        /// The incoming timecode and format are not used; the live player info is compared instead.
        /// </summary>
        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                if (m_PlayerControler.StatePlayer == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_KEY)
                {
                    // In KEY, pause lights when the player's primary TC equals the on-air
                    // element's primary TC In, or when its field equals the user-set In field.
                    // This handler never turns pause off.
                    if (m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value == this.m_elemOnAir.VideoTCInPrimary.Value
                        || m_PlayerControler.InfoPlayer.Field.Value == m_PlayerControler.InfoPlayer.InSetByUserField.Value)//PlaylistCtrl::TCInChanged
                    {
                        m_View.ChangeStatePauseButton(true, m_PlayerControler.ImgMode);
                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
            try
            {
                // In KEY with a zero speed numerator, pause is forced on at each timecode tick.
                // This handler never turns it off.
                if (m_PlayerControler.StatePlayer == enumStatePlayer.IDC_IPREMOTECOM_STATEPLAYER_KEY && m_PlayerControler.SpeedN == 0)
                {
                    m_View.ChangeStatePauseButton(true, m_PlayerControler.ImgMode);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void TimeCodeInFieldChanged(uint _Fields)
        {
        }

        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
        {
        }

        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        {
        }

        public void VideoFormatChanged(byte _VideoFormat)
        {
        }

        public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)//PlaylistCtrl::DisplayTCTypeChanged
        {
        }


        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
        }

        public void EndCueDurationChanged(UInt16 _duration)
        {
            try
            {
                // The new duration is paired with the current EndCuePls state read from
                // InfoPlayer. The duration is shown as text using the player's timecode video
                // format.
                m_View.ChangeStateEndCueZone(m_PlayerControler.InfoPlayer.EndCuePls.Value, TimeCode.TransformFieldTransitionToString(_duration, m_PlayerControler.InfoPlayer.VideoFormatTc.Value));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void EndCueStateChanged(byte _status)
        {
            try
            {
                // The new status is paired with EndCuePlsPreRoll from InfoPlayer, formatted the
                // same way as the duration handler above.
                m_View.ChangeStateEndCueZone(_status, TimeCode.TransformFieldTransitionToString(m_PlayerControler.InfoPlayer.EndCuePlsPreRoll.Value, m_PlayerControler.InfoPlayer.VideoFormatTc.Value));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PostRollDurationChanged(UInt16 _duration)
        {
            try
            {
                // Same pattern as the end-cue handlers: the new duration goes with the PostRollPls
                // state read from InfoPlayer.
                m_View.ChangeStatePostRollZone(m_PlayerControler.InfoPlayer.PostRollPls.Value, TimeCode.TransformFieldTransitionToString(_duration, m_PlayerControler.InfoPlayer.VideoFormatTc.Value));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PostRollStateChanged(byte _status)
        {
            try
            {
                // The new status goes with PostRollPlsDuration from InfoPlayer, formatted with the
                // player's timecode video format.
                m_View.ChangeStatePostRollZone(_status, TimeCode.TransformFieldTransitionToString(m_PlayerControler.InfoPlayer.PostRollPlsDuration.Value, m_PlayerControler.InfoPlayer.VideoFormatTc.Value));//PlaylistCtrl::PostRollStateChanged
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
        {
        }

        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        {
            try
            {
                // Only 0x01 counts as on. Any other byte, including other nonzero values, shows
                // the as-run log as off.
                m_View.setAsRunLog(_AsRunLogStatus == 0x01 ? true : false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        {
            try
            {
                // Only 0x01 means post-roll is playing. Any other value clears the indicator.
                m_View.playingPostRoll(_PostRollPlaying == 0x01 ? true : false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
            try
            {
                bool find = false;
                // Acts only on a PGM-linked, non-timeline channel with a valid NumPLst (not 255)
                // and a linked playlist. Otherwise the on-air markers are left as they are.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo != null && m_PlayerControler.InfoPlayer.NumPLst.Value != 255 && m_PlayerControler.InfoPlayer.IsTimeLine== (byte)0 && this.PlaylistItem != null && this.IsLinkedToPlaylist)
                {
                    // IsLinkedToPlaylist is already true inside this block. The relink check
                    // therefore starts only when the player's on-air element comes from another
                    // playlist. The marking below still runs on the current list.
                    if (!this.IsLinkedToPlaylist ||
                        (((m_PlayerControler.InfoPlayer.IsTimeLine.Value == 0 && m_PlayerControler.CurrentElemIDONAIR > 0 && m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value != this.PlaylistItem.ID.Value))))//PlaylistCtrl::CurrentElemIDONAIRChanged
                    {
                        CheckPlaylistLoaded();
                    }

                    // Marks every element whose ID matches a positive _PlaylistElemID, caches it
                    // in m_elemOnAir, and clears the flag on all others. If IDs are duplicated,
                    // the last match becomes m_elemOnAir. An ID of 0 or less matches nothing, so
                    // every flag is cleared.
                    for (int i = 0; i < PlaylistElem.Count; i++)
                    {
                        if (PlaylistElem[i].Value.ID.Value == _PlaylistElemID && _PlaylistElemID > 0)
                        {
                            PlaylistElem[i].Value.isCurrentElemOnAir.Value = true;
                            m_elemOnAir = PlaylistElem[i].Value;
                            find = true;
                        }
                        else if (PlaylistElem[i].Value.isCurrentElemOnAir.Value)
                        {
                            PlaylistElem[i].Value.isCurrentElemOnAir.Value = false;
                        }
                    }
                    // With no match, the on-air cache becomes an empty element, so SetOnAirTimes
                    // works without a current element.
                    if (!find)
                        m_elemOnAir = new PlaylistCtrlPlaylistElem();

                    SetOnAirTimes();
                    m_View.repaintClipList(this.PlaylistItem);

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void NextElemIDChanged(int _PlaylistElemID)
        {
            try
            {
                bool find = false;
                // Same guard as CurrentElemIDONAIRChanged except that it skips the
                // CurrentChannelInfo test. No relink check is started for the next element.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && m_PlayerControler.InfoPlayer.NumPLst.Value != 255 && m_PlayerControler.InfoPlayer.IsTimeLine == (byte)0 && this.PlaylistItem != null && this.IsLinkedToPlaylist)
                {
                    // Keeps isNextElemOnAir on the matching element only, and caches that element
                    // in m_elemCued. A positive ID is required, and duplicates leave the last
                    // match cached.
                    for (int i = 0; i < PlaylistElem.Count; i++)
                    {
                        if (PlaylistElem[i].Value.ID.Value == _PlaylistElemID && _PlaylistElemID > 0)
                        {
                            PlaylistElem[i].Value.isNextElemOnAir.Value = true;
                            m_elemCued = PlaylistElem[i].Value;
                            find = true;
                        }
                        else if (PlaylistElem[i].Value.isNextElemOnAir.Value)
                        {
                            PlaylistElem[i].Value.isNextElemOnAir.Value = false;
                        }
                    }
                    if (!find)
                        m_elemCued = new PlaylistCtrlPlaylistElem();

                    SetOnAirTimes();
                    m_View.repaintClipList(this.PlaylistItem);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
        }

        public void ActivateViewPlayer()
        {
            try
            {
                ActivateView();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        private void CleanInterface()
        {
            try
            {
                // Both caches are reset before the playlist is applied again. PlaylistUpdated then
                // starts with no stale on-air or cued element. It runs only when the linked
                // playlist has an ID.
                m_elemCued = new IpdDataObject.PlaylistCtrlPlaylistElem();
                m_elemOnAir = new IpdDataObject.PlaylistCtrlPlaylistElem();
                if (this.PlaylistItem != null && !this.PlaylistItem.ID.IsNull)
                {
                    PlaylistUpdated(this.PlaylistItem);
                }
                EndCueMenuOpening();
                // The times thread is held and the three timecode boxes are blanked, as in the
                // stop path of PlayerStateChanged.
                if (m_TimesThread != null && m_TimesThread.IsAlive)
                {
                    m_TimesThreadReset.Reset();
                    this.m_View.setTcCurtransitionBox((TimeCode)TimeCode.Empty.Clone());
                    this.m_View.setTcNexttranstionBox((TimeCode)TimeCode.Empty.Clone());
                    this.m_View.setTcBreakBox((TimeCode)TimeCode.Empty.Clone());
                }

                // Play, pause, skip and goto are all turned off and the loop button goes to 0,
                // whatever the player reports.
                m_View.ChangeStatePlayButton(false);
                m_View.ChangeStatePauseButton(false, m_PlayerControler.ImgMode);
                m_View.ChangeStateSkipButton(false);
                m_View.ChangeStateGotoButtons(false);
                m_View.ChangeLoopButtonState(0);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// A null delegate is ignored. Any other delegate is handed to
        /// StaticMatrixFunction.DoBeginInvoke with its parameters. Because this static method logs
        /// with m_LogType, that field is static.
        /// </summary>
        public static void doBeginInvoke(System.Delegate _Delegate, params object[] _Parameters)
        {
            try
            {
                if (_Delegate != null)
                {
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(_Delegate, _Parameters);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Synchronize channel local list to PlaylistsXT
        /// </summary>
        public ArrayList refreshChannelLocalListFromDB(int _Serialnumber)
        {
            // Returns the low-resolution channels of the given storage serial number. The list is
            // empty when the select fails or finds no rows. The result is null when the connection
            // status is not 1 or an exception is raised. The finally block always closes the
            // reader and destroys the connection.
            CIpRemoteDb.CIpRemoteDb Db = null;
            SqlDataReader Reader = null;
            try
            {
                Db = new CIpRemoteDb.CIpRemoteDb("refreshChannelLocalListFromDB", m_LogType);
                ArrayList m_ChannelInfoLocalList = new ArrayList();

                if (Db.Status == 1)
                {
                    // The column order is fixed by the reads below: 0 LsmSerialNum, 1 Name, 2 Num,
                    // 3 NumUser, 4 SerialNumber. Each is read with a typed getter (GetInt32,
                    // GetString, GetByte), so the column types must match those getters.
                    string sql = "Select PlayerItem.LsmSerialNum,PlayerItem.Name,PlayerItem.Num,Storage.NumUser, Storage.SerialNumber from PlayerItem ";
                    sql += "JOIN Storage ON PlayerItem.LsmSerialNum = Storage.SerialNumber where PlayerItem.LsmSerialNum = "
                        + _Serialnumber + " and PlayerItem.Online="
                        + Convert.ToByte(RenlaNix.CIPRemoteConstants.OnlineStatus.IDC_IPREMOTECOM_STORAGEONLINESTATUS_WRITABLE) + " AND Storage.AccessOnlyViaSDTI=0 ";

                    // Storage rows in the delete state are excluded. The user manager's
                    // PlayerClause is appended as a further condition.
                    sql += "and Storage.State!="
                        + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.IDC_IPREMOTECOM_STORAGESTATE_DELETE) + " AND " + global::UserManager.CUserManager.UserManager.PlayerClause;

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result;
                    Result = Db.Select(ref Reader, sql);
                    if (Result == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (Reader.Read())
                        {
                            string name = Reader.GetString(1);
                            // The trimmed name fills both DefaultName and ChannelName, and every
                            // row is typed as CHANNELTYPE_LO_RES.
                            name = name.Trim();
                            ChannelInfos ch = new ChannelInfos();
                            ch.DefaultName = name;
                            ch.ChannelName = name;
                            ch.LsmSerialNumber = Reader.GetInt32(0);
                            ch.ChannelType = (int)RenlaNix.CIPRemoteConstants.ChannelType.CHANNELTYPE_LO_RES;
                            ch.ChannelNum = Reader.GetByte(2);
                            // NumUser becomes LockRoutageMachineNum. Storage.SerialNumber becomes
                            // RoutageMachineNum, which equals LsmSerialNum through the join.
                            ch.LockRoutageMachineNum = Reader.GetByte(3);
                            ch.RoutageMachineNum = (UInt32)Reader.GetInt32(4);
                            m_ChannelInfoLocalList.Add(ch);
                        }
                        // Nulling the reader after closing it keeps the finally block from closing
                        // it a second time.
                        Reader.Close();
                        Reader = null;
                    }
                    // Returning from inside the try still runs the finally block, so the
                    // connection is destroyed before the caller gets the list.
                    return m_ChannelInfoLocalList;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (Db != null)
                    {
                        Db.Destroy();
                        Db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Reached only when the connection status is not 1 or an exception was logged.
            return null;
        }


    }
}
