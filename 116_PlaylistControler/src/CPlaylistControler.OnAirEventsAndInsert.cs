/*
 * Handles on-air and asset-management notifications for the playlist controller, and inserts
 * assets, playlist elements and whole playlists through m_PlaylistsXT. Player events mark which
 * element is loaded on the control panel and refresh on-air times. When an LSM stops being
 * managed, the PGM player is unlinked and remembered in m_LastPlayerLoaded, so that a later start
 * on the same serial can relink it. Event_IpClientAssetItemNotify wakes the SetOnAirTimesThread
 * loop through m_TimesThreadReset and reloads the main playlist on a new thread. The insert
 * methods let CanIInsertAssetItem substitute the asset first, then send train clips to InsertLive
 * and all other items to the ordinary insert calls.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using ErrorManager;
using CLog = Log.CLog;

using CAVSP;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;

using IpdDataObject;

using IPClipManager;

using ScreenManager;
using MonitoringManager;
using Timer = System.Timers.Timer;
using UserManager;
using TimeLineObjects;
using TORVOLINMessageBox;
using System.Collections.Generic;
namespace PlaylistControler
{
    /// <summary>
    /// Controler associé à La vue IPlaylistView
    /// </summary>
    public partial class CPlaylistControler : IMonitorable, PlayerControler.IChannelView
    {
        #region members

        /// <summary>
        /// Scans the elements from _startPosition to the end for an OnTime element whose start time
        /// is still ahead. Such a start must lie after _tcRef and after _lastCommandOnairTime. The
        /// method returns true at the first match. It returns false when there is no match, or when
        /// an exception is logged before a match is found.
        /// </summary>
        private bool isPlaylistContainsJumpOnTime(TimeCode _tcRef, int _startPosition, TimeCode _lastCommandOnairTime)
        {
            bool playlistContainsJumpOnTime = false;
            try
            {
                for (int i = _startPosition; i < PlaylistElem.Count; i++)
                {
                    // Elements with any other start mode are ignored, so the scan never stops on
                    // them.
                    if (m_PlaylistItem.PlaylistElems[i].Value.StartMode.Value == ElemPlsStartMode.OnTime)
                    {
                        //Cas d'un JTOD, il ne faut pas tenir compte de _lastCommandOnairTime
                        if (PlaylistElem[i].Value.StartModeTime.Value.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                        {
                            // For example, with _tcRef at 1000 IRQ and the last command at 1200, a
                            // start of 1500 is a jump ahead. A start of 1100 is skipped because
                            // the last command already passed it.
                            if (m_PlaylistItem.PlaylistElems[i].Value.StartModeTime.Value.ToIRQ() <= _tcRef.ToIRQ() || _lastCommandOnairTime.ToIRQ() >= m_PlaylistItem.PlaylistElems[i].Value.StartModeTime.Value.ToIRQ())
                                continue;
                            playlistContainsJumpOnTime = true;
                        }
                        else if (m_PlaylistItem.PlaylistElems[i].Value.StartModeTime.Value > _tcRef && _lastCommandOnairTime < m_PlaylistItem.PlaylistElems[i].Value.StartModeTime.Value)
                        {
                            playlistContainsJumpOnTime = true;
                        }

                        // Only this break ends the loop early. Without it, later elements would
                        // still be examined, although the result could not change back to false.
                        if (playlistContainsJumpOnTime)
                            break;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return playlistContainsJumpOnTime;
        }

        #endregion

        #region public methods
        /// <summary>
        /// get the elem duration
        /// </summary>
        /// <param name="_item"></param>
        /// <param name="speedDToUse">speed Dividend</param>
        /// <param name="speedNToUse">speed Divisor</param>
        /// <returns></returns>
        private int getElemDuration(PlaylistCtrlPlaylistElem _item, short speedDToUse, short speedNToUse)
        {
            // If the subtraction or the division throws, the exception is logged and 0 is returned
            // as the duration.
            int elemDurationIRQ = 0;
            try
            {
                if (_item.IsBlackClip.Value || _item.IsVirtualClip.Value)
                {
                    // Black and virtual clips are timed on their video bounds, and real clips on
                    // their LTC in and out timecodes. The difference is cast to int, multiplied by
                    // the dividend and then divided by the divisor with integer truncation. For
                    // example, 500 IRQ at 1/2 gives 250, and 500 at 3/2 gives 750.
                    elemDurationIRQ = (int)(_item.VideoBorneOut.Value - _item.VideoBorneIn.Value) * speedDToUse / speedNToUse;
                }
                else
                {
                    elemDurationIRQ = (int)(_item.VideoTCOutLTC.Value - _item.VideoTCInLTC.Value) * speedDToUse / speedNToUse;
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return elemDurationIRQ;
        }

        /// <summary>
        /// Returns the element's video effect duration only when the element exists, its effect is
        /// not a Cut, and the current channel is in PGM/PRV mode. In every other case, including a
        /// logged exception, it returns 0.
        /// </summary>
        private int getEffectDuration(PlaylistCtrlPlaylistElem _item)
        {
            try
            {
                if (_item != null && _item.VideoEffectType.Value != (byte)EffectType.Cut && m_PlayerControler != null && m_PlayerControler.CurrentChannelInfo != null && m_PlayerControler.CurrentChannelInfo.IsPgmPrvMode())
                {
                    return _item.VideoEffectDuration;
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return 0;
        }
        #endregion

        #region events
        /// <summary>
        /// On an on-air change, eventData.objParameters is taken as an object array whose first
        /// entry is the DragDropChannel that was loaded. The playlist is refreshed only when this
        /// controller is linked to a PGM player on that same channel and routing machine. The
        /// playlist must also be saved (ID &gt; 0) and linked, and the player must not be a
        /// timeline.
        /// </summary>
        private void StatusPollingClient_playerPropertyChanged_OnAirChanged(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                DragDropChannel dragDropChannelLoaded = (DragDropChannel)((object[])eventData.objParameters)[0];

                //On vérifie que le channnel chargé correspond à notre player load et que ce n'est pas un retour de l'unload
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && dragDropChannelLoaded.ChannelNum == m_PlayerControler.CurrentChannelInfo.ChannelNum
                    && dragDropChannelLoaded.RoutageMachineNum == m_PlayerControler.CurrentChannelInfo.RoutageMachineNum && this.PlaylistItem != null
                    && this.PlaylistItem.ID.Value > 0 && m_PlaylistsXT.IsLinkedToPlaylist 
                    && m_PlayerControler.InfoPlayer.IsTimeLine.Value == 0)
                {
                    // A different LSM playlist number on the player means the player now holds
                    // another playlist, so the loaded state is rechecked. When the numbers match,
                    // only the on-air times and the clip list are refreshed.
                    if ((byte)m_PlayerControler.InfoPlayer.NumPLst != this.PlaylistItem.LsmPlaylistNum.Value)
                    {
                        CheckPlaylistLoaded();
                    }
                    else
                    {
                        SetOnAirTimes();
                        m_View.repaintClipList(this.PlaylistItem);
                    }
                }

            }
            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Flags every element whose ID matches the static ElemPlaylistLoaded_* IDs of
        /// CPlayerControler as loaded on the control panel, and clears the flag on all other
        /// elements. m_OldElemPlaylistLoaded records that this playlist was activated. Because of
        /// it, the deactivating branch runs once after an activation and not on every later event
        /// for other playlists.
        /// </summary>
        private void CPlayerControler_ElemPlaylistLoadedChanged(int _PlaylistID, int _ElemPlaylistID)
        {
            try
            {
                if (IsLinkedToPlaylist)
                {
                    if (this.PlaylistItem.ID.Value == _PlaylistID && _ElemPlaylistID > 0)
                    {
                        // Set before the loop, so that the next event concerning another playlist
                        // takes the branch below and turns the title bar inactive.
                        m_OldElemPlaylistLoaded = true;
                        for (int i = 0; i < PlaylistElem.Count; i++)
                        {
                            if (this.PlaylistItem.ID.Value == global::PlayerControler.CPlayerControler.ElemPlaylistLoaded_PlaylistItemID && PlaylistElem[i].Value.ID.Value == global::PlayerControler.CPlayerControler.ElemPlaylistLoaded_PlaylistElemID)
                                PlaylistElem[i].Value.ElemLoadedOnControlPanel.Value = true;
                            else
                                PlaylistElem[i].Value.ElemLoadedOnControlPanel.Value = false;
                        }
                        m_View.SetAsActivePlaylistTitleBar();
                        m_View.repaintClipList(this.PlaylistItem);
                    }
                    else if (m_OldElemPlaylistLoaded)
                    {
                        m_OldElemPlaylistLoaded = false;
                        // The flags are recomputed from the static IDs in this branch too. An
                        // element keeps its flag only if those IDs still point into this playlist.
                        for (int i = 0; i < PlaylistElem.Count; i++)
                        {
                            if (this.PlaylistItem.ID.Value == global::PlayerControler.CPlayerControler.ElemPlaylistLoaded_PlaylistItemID && PlaylistElem[i].Value.ID.Value == global::PlayerControler.CPlayerControler.ElemPlaylistLoaded_PlaylistElemID)
                                PlaylistElem[i].Value.ElemLoadedOnControlPanel.Value = true;
                            else
                                PlaylistElem[i].Value.ElemLoadedOnControlPanel.Value = false;
                        }
                        m_View.SetAsInActivePlaylistTitleBar();
                        m_View.repaintClipList(this.PlaylistItem);
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Background loop that refreshes on-air times at most once per 250 ms. After each pause it
        /// blocks on m_TimesThreadReset, which Event_IpClientAssetItemNotify sets. A
        /// ThreadAbortException ends the thread silently. Any other exception is logged and also
        /// ends the loop, because the catch sits outside the while.
        /// </summary>
        private void SetOnAirTimesThread()
        {
            try
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(250);
                    m_TimesThreadReset.WaitOne();
                    SetOnAirTimes();
                }
            }
            catch (ThreadAbortException) { }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Event
        /// </summary>
        public void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {

                // objParameters holds an object array whose entry 1 is a nested array. The first
                // item of that nested array is the LsmSerialNum concerned; an empty array makes
                // the event a no-op.
                CEventData eventData = (CEventData)e;
                if (((object[])((object[])eventData.objParameters)[1]).Length > 0)
                {
                    //SI LE CLIP EST LOADE ET QUE LES TIMES DOIVENT ETRE ENVOYES SUR UN PLAYER
                    if (eventData.intCommande == Convert.ToInt32(global::CAVSP.IpClientAssetItemNotify.CMD_START_MANAGING_LSM_V1) || eventData.intCommande == Convert.ToInt32(global::CAVSP.IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1))
                    {
                        LsmSerialNum cLsmSerialNum = (LsmSerialNum)((object[])((object[])eventData.objParameters)[1])[0];

                        // When an LSM stops being managed, a PGM player on that LSM is unlinked.
                        // Its channel number and serial are kept so that the matching start event
                        // can relink the same player.
                        if (eventData.intCommande == Convert.ToInt32(global::CAVSP.IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1))
                        {//On trouve le LSM
                            if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.CurrentChannelInfo.LsmSerialNumber == cLsmSerialNum.SerialNum.Value)
                            {
                                // m_LastPlayerLoaded is the only record of the unlinked player. It
                                // is cleared again only after a successful relink below.
                                m_LastPlayerLoaded = new IpdDataObject.PlayerItem();
                                m_LastPlayerLoaded.Num.Value = (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum;
                                m_LastPlayerLoaded.LsmSerialNum.Value = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                                m_PlayerControler.UnLink();
                            }
                        }
                        else if (m_LastPlayerLoaded != null && m_LastPlayerLoaded.LsmSerialNum.Value == cLsmSerialNum.SerialNum.Value)
                        {
                            if (m_PlayerControler != null && !m_PlayerControler.IsLinkedToPGM)
                            {
                                // The player is relinked only if the playlist is unsaved (null ID)
                                // or belongs to the same LSM. Otherwise m_LastPlayerLoaded stays
                                // set for a later event.
                                if (this.PlaylistItem.ID.IsNull || this.PlaylistItem.LsmSerialNum.Value == m_LastPlayerLoaded.LsmSerialNum.Value)
                                {
                                    m_PlayerControler.LinkToPGM((uint)m_LastPlayerLoaded.LsmSerialNum.Value, m_LastPlayerLoaded.Num.Value);
                                    m_LastPlayerLoaded = null;
                                }
                            }
                        }

                        //On check si le clip loadé est utilisé dans la playlist
                        bool bPlaylistUseClipLoaded = false;
                        // If the playlist itself lives on this LSM, pending operations are
                        // cleared. The clip grid is locked while the LSM is being managed and
                        // unlocked when management stops.
                        if (cLsmSerialNum.SerialNum.Value == this.PlaylistItem.LsmSerialNum.Value)
                        {
                            ClearOperationPending();
                            bPlaylistUseClipLoaded = true;
                            if (eventData.intCommande == Convert.ToInt32(global::CAVSP.IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1))
                            {
                                m_View.LockClipListDataGrid(false);
                            }
                            else
                            {
                                m_View.LockClipListDataGrid(true);
                            }

                            if (GetSerialNumFromClipLouthID(this.PlaylistItem.AuxTrackID.Value) == cLsmSerialNum.SerialNum.Value)
                            {
                                m_View.refreshAuxClip(this.PlaylistItem.AuxTrackID.Value);
                            }
                        }
                        else
                        {
                            if (GetSerialNumFromClipLouthID(this.PlaylistItem.AuxTrackID.Value) == cLsmSerialNum.SerialNum.Value)
                            {
                                m_View.refreshAuxClip(this.PlaylistItem.AuxTrackID.Value);
                            }
                            foreach (PlaylistCtrlPlaylistElem playlistElem in this.PlaylistItem.PlaylistElems)
                            {
                                // An element counts as using the LSM when its own serial matches.
                                // When its serial is 0, the serial derived from its ClipLouthID is
                                // compared instead. The scan stops at the first hit.
                                if (playlistElem.LsmSerialNum.Value == cLsmSerialNum.SerialNum.Value || (playlistElem.LsmSerialNum.Value == 0 && GetSerialNumFromClipLouthID(playlistElem.ClipLouthID.Value) == cLsmSerialNum.SerialNum.Value))
                                {
                                    bPlaylistUseClipLoaded = true;
                                    break;
                                }
                            }
                        }

                        // Only saved playlists that live on an LSM or use a clip from it go on.
                        // These wake the on-air times thread and reload the main playlist, for
                        // both start and stop events.
                        if (this.PlaylistItem != null && this.PlaylistItem.ID.Value > 0)
                        {
                            if (this.PlaylistItem.LsmSerialNum.Value > 0 || bPlaylistUseClipLoaded)
                            {
                                // -1 is passed when the main playlist has no LSM serial.
                                int iPlaylistLsmSn = -1;
                                if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null && m_PlaylistsXT.MainPlaylist.PlaylistItem != null)
                                {
                                    if (m_TimesThreadReset != null) m_TimesThreadReset.Set();
                                    if (!m_PlaylistsXT.MainPlaylist.PlaylistItem.LsmSerialNum.IsNull)
                                        iPlaylistLsmSn = m_PlaylistsXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value;

                                    object _Parameters = iPlaylistLsmSn;
                                    // The reload runs on a new thread, so this handler returns
                                    // without waiting for LoadPlaylist.
                                    new System.Threading.Thread(new ParameterizedThreadStart(CheckPlaylistAfterStartManagingXT)).Start(_Parameters);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

        }

        /// <summary>
        /// Only status (1) and change-status (2) responses trigger CheckGPIs; any other command is
        /// ignored.
        /// </summary>
        private void Event_MulticamGPIRespond(object sender, EventArgs e)
        {
            try
            {
                RenlaNix.CEventData eventData = (RenlaNix.CEventData)e;
                CAVSP.CMsgInfo _MsgInfo = (CAVSP.CMsgInfo)((object[])eventData.objParameters)[0];

                //CAVSP::STATUS_RESPONSE					 = 1
                //CAVSP::CHANGE_STATUS_RESPONSE			 = 2
                switch (eventData.intCommande)
                {
                    case 1: //CAVSP::STATUS_RESPONSE
                    case 2: //CAVSP::CHANGE_STATUS_RESPONSE
                        CheckGPIs();
                        break;
                }
            }
            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Lorsque la playlist était chargée sur le controle panel
        /// quand il n'y a plus rien de chargé sur ce device
        /// et que l'on refait start managing depuis XT
        /// alors le controle panel doit reprendre le controle sur lui
        /// </summary>
        private void CheckPlaylistAfterStartManagingXT(object _Parameters)
        {
            try
            {
                // The parameter arrives boxed as object. Anything other than an int is ignored,
                // and -1 stands for a main playlist without an LSM serial.
                if (_Parameters is int)
                {
                    // If the main playlist cannot be reloaded with that serial, this controller
                    // unlinks and the view is told that the playlist is gone. This runs on the
                    // thread started by Event_IpClientAssetItemNotify.
                    if (!m_PlaylistsXT.MainPlaylist.LoadPlaylist((int)_Parameters, -1, false))
                    {
                        this.Unlink();
                        m_View.PlaylistDeleted();
                    }
                }
            }
            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            
            
        }

        private void PlaylistElemManager_PlaylistGangFillKeyStatusChanged(int _PlaylistItemID)
        {
            try
            {
                    // Reacts only when this controller is linked and the changed playlist is the
                    // one it shows; other playlists are ignored.
                    if (this.IsLinkedToPlaylist && m_PlaylistsXT.IsLinkToThisPlaylist(_PlaylistItemID))
                    {//on est déjà linké à la playlist, on relinke pour refresh
                        LinkToPlaylist(m_PlaylistItem.ID.Value, false);
                    }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        public bool InsertAssetItemForApi(int _Position, int _AssetItemID, bool _AppendGroup, bool _AppendLoop, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            // Same insert with an empty third-party ID and all six custom fields left empty.
            return InsertAssetItemForApi(_Position, _AssetItemID, _AppendGroup, _AppendLoop, _ActionRestoreForElemPlaylist, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
        }

        /// <summary>
        /// Inserts an asset item into the playlist at the given position
        /// </summary>
        /// <returns>false id the license is not enough</returns>
        public bool InsertAssetItemForApi(int _Position, int _AssetItemID, bool _AppendGroup, bool _AppendLoop, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, String _ThirdPartyID, String _CustomField1, String _CustomField2, String _CustomField3, String _CustomField4, String _CustomField5, String _CustomField6)
        {
            bool bResult = false;
            uint playlistLoopID = 0;
            int playlistGRID = 0;
            int newAssetID = _AssetItemID;
            Dictionary<int, Guid> elemGuidDestDico = new Dictionary<int, Guid>();


            try
            {
                // The ticket uint.MaxValue is opened before any work. The finally block closes it
                // with TreatOperationSucceed even when the insert fails or throws, so each call
                // opens and closes exactly one ticket.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "InsertAssetItemForApi");

                //On choppe les Guids destination de la nouvelle playlist l'insertion se fera les GUIDS en Destinations
                if (_Position < 0 || _Position >= PlaylistElem.Count)
                    elemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, PlaylistElem.Count, Guid.Empty);
                else
                {
                    elemGuidDestDico = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, _Position, PlaylistElem[_Position].Value.ElemGuid.Value);
                }

                // The group ID is taken from the element before _Position. If that gives 0, the
                // element at _Position + 1 is used. For example, at position 3 with element 2 in
                // group 0 and element 4 in group 7, the result is 7.
                if (_AppendGroup)
                {
                    if (_Position > 0 && (_Position - 1) < PlaylistElem.Count)
                    {
                        playlistGRID = PlaylistElem[_Position - 1].Value.IsInGroupID.Value;
                    }
                    if (playlistGRID == 0 && (_Position + 1) < PlaylistElem.Count)
                    {
                        playlistGRID = PlaylistElem[_Position + 1].Value.IsInGroupID.Value;
                    }
                }

                // Loop ID lookup follows the same rule as the group lookup: previous element
                // first, then the one at _Position + 1. The found ID is passed only as an int,
                // alongside the _AppendLoop flag.
                if (_AppendLoop)
                {
                    if (_Position > 0 && (_Position - 1) < PlaylistElem.Count)
                    {
                        playlistLoopID = PlaylistElem[_Position - 1].Value.IDLoop.Value;
                    }
                    if (playlistLoopID == 0 && (_Position + 1) < PlaylistElem.Count)
                    {
                        playlistLoopID = PlaylistElem[_Position + 1].Value.IDLoop.Value;
                    }
                }
                // CanIInsertAssetItem may return a replacement asset ID through newAssetID.
                // Insertion happens only when it returns true and that ID is positive; otherwise
                // the result stays false.
                if (CanIInsertAssetItem(_AssetItemID, this.PlaylistItem, null, out newAssetID))
                {
                    if (newAssetID > 0)
                    {
                        if (!ClipIsATrain(newAssetID))
                            bResult = m_PlaylistsXT.InsertAssetItem(newAssetID, elemGuidDestDico, playlistGRID, _AppendLoop, (int)playlistLoopID, System.Guid.NewGuid(), false, _ActionRestoreForElemPlaylist, false, _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
                        else
                        {
                            // A train clip is inserted as a live element with a 100 IRQ delay, an
                            // empty minimum duration and uint.MaxValue for both linear positions.
                            // Without the licensed playlist option nothing is inserted and false
                            // is returned.
                            if (LicencedPlaylistActivated)
                            {
                                TimeCode trainDelay = new TimeCode();
                                trainDelay.SetIRQ(100);
                                bResult = m_PlaylistsXT.InsertLive(getTrainLouthIDFromClipID(newAssetID), trainDelay, TimeCode.Empty, uint.MaxValue, uint.MaxValue, elemGuidDestDico, playlistGRID, _AppendLoop, System.Guid.NewGuid(), _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    // Closes the ticket opened at the start of the method. Any error while closing
                    // is logged so that it cannot mask the result.
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                }
                catch(Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }

            return bResult;

        }

        /// <summary>
        /// Inserts an asset item into the playlist
        /// </summary>
        /// <returns>false id the license is not enough</returns>
        public bool InsertAssetItem(int _AssetItemID, Dictionary<int, Guid> _ElemGuidDestDico, int _AppendGroupID, bool _AppendLoop, int _AppendLoopID, System.Guid _OperationGroupGuid, ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            bool bResult = false;
            int newAssetID = _AssetItemID;
            try
            {
                // The error is shown only when the check fails and also yields no positive
                // replacement ID. A failed check with a positive replacement still inserts that
                // replacement, and a passing check always goes on. Unlike InsertAssetItemForApi,
                // this method opens no operation ticket.
                if (!CanIInsertAssetItem(_AssetItemID, this.PlaylistItem, null, out newAssetID) && newAssetID <= 0)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_NOCLIPFOUND");
                }
                else
                {

                    if (!ClipIsATrain(newAssetID))
                        bResult = m_PlaylistsXT.InsertAssetItem(newAssetID, _ElemGuidDestDico, _AppendGroupID, _AppendLoop, _AppendLoopID, _OperationGroupGuid, _ActionRestoreForElemPlaylist);
                    else
                    {
                        // Train clips go through InsertLive with a fixed 100 IRQ delay, empty
                        // minimum duration and uint.MaxValue positions. This happens only under
                        // the licensed playlist option; otherwise false is returned.
                        if (PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated)
                        {
                            TimeCode trainDelay = new TimeCode();
                            trainDelay.SetIRQ(100);
                            bResult = m_PlaylistsXT.InsertLive(getTrainLouthIDFromClipID(newAssetID), trainDelay, TimeCode.Empty, uint.MaxValue, uint.MaxValue, _ElemGuidDestDico, _AppendGroupID, _AppendLoop, _OperationGroupGuid);
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return bResult;

        }

        /// <summary>
        /// Inserts a playlist element into the playlist
        /// </summary>
        /// <returns>false id the license is not enough</returns>
        public bool InsertElemPlaylist(PlaylistCtrlPlaylistElem _ElemPlaylist, Dictionary<int, Guid> _ElemGuidDestDico, int _AppendGroupID, bool AppendLoop, int insertLoopID, Guid _OperationGroupGuid, bool _FromMoveOperation, ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {

            bool bResult = false;
            int newAssetID = -1;
            AssetItem assetItem = new AssetItem();
            try
            {
                // Only video elements are checked against the asset. If the check fails and there
                // is no positive replacement, the insert is refused with an error, unless the
                // element is a black or virtual clip, which need no real asset.
                if (_ElemPlaylist.ElemType.Value == ElemPlsType.Video)
                {
                    if (!CanIInsertAssetItem(_ElemPlaylist.AssetItemID.Value, this.PlaylistItem, _ElemPlaylist, out newAssetID))
                    {
                        if (newAssetID <= 0 && !_ElemPlaylist.IsBlackClip.Value && !_ElemPlaylist.IsVirtualClip.Value)
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_NOCLIPFOUND");
                            return false;
                        }
                        // The element is rewritten to the replacement asset ID, and
                        // GetCorrespondingElem is called with it before insertion.
                        _ElemPlaylist.AssetItemID.Value = newAssetID;
                        GetCorrespondingElem(_ElemPlaylist, newAssetID, false);
                    }
                }

                // Live elements are never inserted here; for them the method returns false.
                if (_ElemPlaylist.ElemType.Value != ElemPlsType.Live)
                {
                    if (_ElemPlaylist.IsVirtualClip)
                        bResult = m_PlaylistsXT.InsertVirtualClip(_ElemPlaylist, _ElemGuidDestDico, _AppendGroupID, AppendLoop, _OperationGroupGuid, true, _ElemPlaylist.VarID.Value, "", false);
                    else
                    {
                        // Moved elements and black clips always take the ordinary insert path,
                        // even when their asset is a train. Only new train elements become live
                        // inserts.
                        if (!ClipIsATrain(_ElemPlaylist.AssetItemID.Value) || _FromMoveOperation || _ElemPlaylist.IsBlackClip.Value)
                            bResult = m_PlaylistsXT.InsertElemPlaylist(_ElemPlaylist, _ElemGuidDestDico, _AppendGroupID, AppendLoop, insertLoopID, _FromMoveOperation, _OperationGroupGuid, false, _ActionRestoreForElemPlaylist);
                        else
                        {
                            if (PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated)
                            {
                                TimeCode gpiMin = new TimeCode();
                                gpiMin.SetDateTime(0, 0, 2, 0, false);

                                uint ipLinearInPosition = uint.MaxValue;
                                uint ipLinearOutPosition = uint.MaxValue;
                                TimeCode ipTrainMinDuration = new TimeCode();
                                // A positive VideoBorneIn with no train delay sets the linear in
                                // position, and gpiMin becomes empty. Otherwise the in position
                                // stays uint.MaxValue and gpiMin takes TrainDelay when it is
                                // positive, keeping its SetDateTime value when it is not. For
                                // example, BorneIn 500 with delay 0 gives in = 500; BorneIn 500
                                // with delay 300 gives in = uint.MaxValue and gpiMin = 300 IRQ.
                                if (_ElemPlaylist.VideoBorneIn.Value > 0 && (_ElemPlaylist.TrainDelay.IsNull || _ElemPlaylist.TrainDelay.Value == 0))
                                {
                                    ipLinearInPosition = _ElemPlaylist.VideoBorneIn.Value;
                                    gpiMin = TimeCode.Empty;
                                }
                                else
                                {
                                    ipLinearInPosition = uint.MaxValue;
                                    if (!_ElemPlaylist.TrainDelay.IsNull && _ElemPlaylist.TrainDelay.Value > 0)
                                        gpiMin.SetIRQ(_ElemPlaylist.TrainDelay.Value);
                                }

                                // The out side mirrors the in side. A positive VideoBorneOut with
                                // no delay duration sets the out position and an empty minimum
                                // duration. Otherwise the out position stays uint.MaxValue and the
                                // minimum duration comes from TrainDelayDuration when it is
                                // positive, or stays a default TimeCode.
                                if (_ElemPlaylist.VideoBorneOut.Value > 0 && (_ElemPlaylist.TrainDelayDuration.IsNull  || _ElemPlaylist.TrainDelayDuration.Value == 0))
                                {
                                    ipLinearOutPosition = _ElemPlaylist.VideoBorneOut.Value;
                                    ipTrainMinDuration = TimeCode.Empty;
                                }
                                else
                                {
                                    if (!_ElemPlaylist.TrainDelayDuration.IsNull && _ElemPlaylist.TrainDelayDuration.Value > 0)
                                        ipTrainMinDuration.SetIRQ(_ElemPlaylist.TrainDelayDuration.Value);
                                }

                                bResult = m_PlaylistsXT.InsertLive(getTrainLouthIDFromClipID(_ElemPlaylist.AssetItemID.Value), gpiMin, ipTrainMinDuration, ipLinearInPosition, ipLinearOutPosition, _ElemGuidDestDico, _AppendGroupID, AppendLoop, _OperationGroupGuid);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            return bResult;
        }

        /// <summary>
        /// m_ApplyAll carries the nested-loop answer across the calls of a batch. Once it is
        /// Cancel, this and every later call return false until something else changes m_ApplyAll.
        /// </summary>
        public bool InsertPlayList(int _playListId, Dictionary<int, Guid> _ElemGuidDestDico, Guid _AppendGroupGuid, Guid _OperationGroupGuid, int _InsertInloopID, ushort _InsertInloopNbRunLoop, bool multipleInsert)
        {
            bool bResult = false;
            try
            {
                if (m_ApplyAll == ApplyAll.Cancel)
                    return false;

                // The question is asked only when the target is a loop and the inserted playlist
                // itself contains a loop. It is asked for a multiple insert whose answer is still
                // None, or for a single insert whose m_ApplyAll is not the default value.
                if (_InsertInloopID > 0 && IsPlaylistCOntainsLoop(_playListId))
                {
                    if ((multipleInsert && m_ApplyAll == ApplyAll.None) || (!multipleInsert && m_ApplyAll != default(ApplyAll)))
                    {
                        // The dialog runs on the UI thread through FormMatrix.Invoke, and the
                        // worker waits for its answer.
                        MyDialogResult confirmation = (MyDialogResult)StaticMatrixFunction.FormMatrix.Invoke(new DelegateMyDRBool(I_ShowNestedLoopWindow), multipleInsert);
                        if (confirmation != MyDialogResult.OK && confirmation != MyDialogResult.YesToAll)
                        {
                            m_ApplyAll = ApplyAll.Cancel;
                            return false;
                        }
                        else
                        {
                            // YesToAll stores Yes, so later calls in the batch skip the dialog. A
                            // plain OK stores None, so the next nested loop asks again.
                            if (confirmation == MyDialogResult.YesToAll)
                            {
                                m_ApplyAll = ApplyAll.Yes;
                            }
                            else
                            {
                                m_ApplyAll = ApplyAll.None;
                            }
                        }
                    }
                }

                // Reached when no question was needed or the user confirmed. The result of
                // m_PlaylistsXT.InsertPlayList is returned as is, or false if it throws.
                bResult = m_PlaylistsXT.InsertPlayList(_playListId, _ElemGuidDestDico, _AppendGroupGuid, _OperationGroupGuid, _InsertInloopID, _InsertInloopNbRunLoop);
            }

            catch (System.Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            return bResult;
        }
    }
}
