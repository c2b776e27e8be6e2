/*
 * Handles the background work of a playlist manager: preloading a freshly inserted playlist onto a
 * player, reporting which player a playlist was loaded on, and reacting to server notifications.
 * Worker threads started here open their own CIpRemoteDb and destroy it in a finally block. The
 * NACK, asset-deleted and clip-list handlers lock m_plTodelete while they move delete jobs
 * forward. Those jobs go from WaitingDeletePlaylists to MustDeleteClips and from
 * WaitingDeleteClips to ClipDeleted as their ticket dictionaries empty. Import notifications count
 * down the pending make-online dictionaries, and RecueThisPl preloads the resulting playlist once
 * nothing more is awaited.
 */
using CLog = Log.CLog;
using System;
using System.Threading;

using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;

using System.Runtime.InteropServices;


using Log.CLog;


using LorviDor;

using VirtuelPlaylistElemManager;

using CAVSP;
using StatusPollingII;
using ErrorManager;
using LicenceMgr;


using IpdDataObject;
using PlayerControler;

using MagicManager;
using MonitoringManager;


using QuickFilterManager;
using RenlaNix;
using CIpRemoteCom;
using CIpRemoteDb;
using EdlManager;
using KeywordOperations;
using IPClipManager;
using TimeLineObjects;

using MetadataII;

using RollControler;




namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// Packs the arguments into a ThreadoWaitInsertClipInPlaylistAndPreload and hands it to a
        /// new thread running thWaitInsertClipInPlaylistAndPreload, so the caller returns before
        /// the database has caught up. The thread is not marked as background, so it keeps the
        /// process alive until it finishes. Only failures to create or start the thread are logged
        /// here; the worker logs its own errors.
        /// </summary>
        private void DoWaitInsertClipInPlaylistAndPreload(int elemCount, CPlayerControler cPlayerControler, int newplaylistId, bool _displayRestoreWindows, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElem, int idPlaylistSource)
        {
            try
            {
                ThreadoWaitInsertClipInPlaylistAndPreload th = new ThreadoWaitInsertClipInPlaylistAndPreload(elemCount, cPlayerControler, newplaylistId, _displayRestoreWindows, actionRestoreForElem, idPlaylistSource);
                Thread InfoThread = new Thread(new ParameterizedThreadStart(thWaitInsertClipInPlaylistAndPreload));
                InfoThread.Start(th);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Worker started by DoWaitInsertClipInPlaylistAndPreload. It polls the element count of
        /// newplaylistId every 200 ms and then preloads the playlist on the given player. If the
        /// parameter object is of any other type, the method only opens and destroys its database
        /// connection.
        /// </summary>
        private void thWaitInsertClipInPlaylistAndPreload(object _parameters)
        {
            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            System.Data.SqlClient.SqlDataReader rs = null;
            try
            {
                remoteDb = new CIpRemoteDb.CIpRemoteDb("thWaitInsertClipInPlaylistAndPreload", m_LogType);
                if (_parameters is ThreadoWaitInsertClipInPlaylistAndPreload)
                {
                    int elemCount = ((ThreadoWaitInsertClipInPlaylistAndPreload)_parameters).m_elemCount;
                    CPlayerControler cPlayerControler = ((ThreadoWaitInsertClipInPlaylistAndPreload)_parameters).m_cPlayerControler;
                    int newplaylistId = ((ThreadoWaitInsertClipInPlaylistAndPreload)_parameters).m_newplaylistId;
                    bool _displayRestoreWindows = ((ThreadoWaitInsertClipInPlaylistAndPreload)_parameters).m_displayRestoreWindows;
                    RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist actionRestoreForElem = ((ThreadoWaitInsertClipInPlaylistAndPreload)_parameters).m_actionRestoreForElem;
                    int idPlaylistSource = ((ThreadoWaitInsertClipInPlaylistAndPreload)_parameters).m_idPlaylistSource;
                    string queryselect = "Select Count(*) from PlaylistElem where PlaylistItemID = @1";
                    Object obj = null;
                    bool _found = false;
                    // The number of attempts grows with the playlist size. For example, elemCount
                    // 5 gives 25 tries, which is about 5 seconds of waiting at most.
                    int ntry = elemCount + 20;
                    int i = 0;
                    // The loop ends once the row count of the new playlist equals elemCount. It
                    // therefore waits for the new playlist to be filled.
                    while (!_found && i < ntry)
                    {
                        // Only an OK return code with a non-null Int32 result is compared. A
                        // failed query simply uses up one attempt.
                        if (remoteDb.Scalar(ref obj, queryselect, newplaylistId) == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (obj != null && obj != DBNull.Value && obj is Int32)
                            {
                                if (elemCount == (Int32)obj)
                                    _found = true;
                            }
                        }
                        i++;
                        // The sleep also runs after the successful attempt, so even an immediate
                        // match adds 200 ms before the preload.
                        System.Threading.Thread.Sleep(200);
                    }
                    // This runs whether or not the count ever matched, so after a timeout the
                    // player is preloaded with whatever rows exist by then.
                    PreloadPlaylistOnThisPlayer(cPlayerControler, newplaylistId, _displayRestoreWindows, actionRestoreForElem);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup failures are caught and logged here so that no exception escapes the
                // worker thread, where an unhandled exception would end the process.
                try
                {
                    if (rs != null)
                    {
                        rs.Close();
                        rs = null;
                    }
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

            }
        }

        /// <summary>
        /// Rebuilds dico so that every playlist id in PlIDs maps to the same guid. A duplicate id
        /// makes Add throw; the exception is logged and dico keeps only the entries added before
        /// the duplicate.
        /// </summary>
        private void FillDicoWithThisGuid(List<Int32> PlIDs, Guid _elemGuid, Dictionary<int, Guid> dico)
        {
            try
            {
                dico.Clear();
                foreach (Int32 iPl in PlIDs)
                    dico.Add(iPl, _elemGuid);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Returns true when the two elements differ, not when they match. The fields checked are
        /// type, VarID, the in and out timecodes, the effect, still, transition and start settings,
        /// and the comment text for comment elements. Any exception is logged and reported as
        /// false, that is, as "no difference".
        /// </summary>
        private bool CompareElemPl(IpdDataObject.PlaylistCtrlPlaylistElem _elemSource, IpdDataObject.PlaylistCtrlPlaylistElem _newElem)
        {
            Boolean _ret = false;
            try
            {
                // tcIn is built from the two IN timecodes, and tcOut from the source OUT and the
                // new element's IN plus its duration. A positive ToIRQ on either one counts as a
                // timecode change.
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.GetDuration(_elemSource.VideoTCInLTC.Value, _newElem.VideoTCInLTC.Value));
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcOut = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.GetDuration(_elemSource.VideoTCOutLTC.Value, _newElem.VideoTCInLTC.Value + _newElem.VideoTCDuration.Value));

                // VarID is compared only when the source has one, and Comment only when the source
                // is a comment element.
                if (_elemSource.ElemType.Value != _newElem.ElemType.Value ||
                   (_elemSource.VarID.IsNull == false && _elemSource.VarID.Value.Trim() != _newElem.VarID.Value.Trim()) ||
                    tcIn.ToIRQ() > 0 || tcOut.ToIRQ() > 0 ||
                    _elemSource.VideoEffectDuration.Value != _newElem.VideoEffectDuration.Value ||
                    _elemSource.VideoEffectType.Value != _newElem.VideoEffectType.Value ||
                    _elemSource.AudioEffectDuration.Value != _newElem.AudioEffectDuration.Value ||
                    _elemSource.AudioEffectType.Value != _newElem.AudioEffectType.Value ||
                    _elemSource.StillMode.Value != _newElem.StillMode.Value ||
                    _elemSource.TransitionTimer.Value != _newElem.TransitionTimer.Value ||
                    _elemSource.StartMode.Value != _newElem.StartMode.Value ||
                    _elemSource.StartModeTime.Value != _newElem.StartModeTime.Value ||
                    _elemSource.StartModeGPI.Value != _newElem.StartModeGPI.Value
                    || (_elemSource.ElemType.Value == CIPRemoteConstants.ElemPlsType.IP_COMMENT_ELEM && _elemSource.Comment.Value != _newElem.Comment.Value)
                    )
                {
                    _ret = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                _ret = false;
            }

            return _ret;
        }

        /// <summary>
        /// Serializes the GetInfoForPlaylist workers because they all share the m_playlistItemId
        /// field.
        /// </summary>
        private readonly object m_getInfoForPlaylistLock = new object();

        /// <summary>
        /// Returns at once and does the lookup and the user message on a separate thread.
        /// Concurrent calls queue on m_getInfoForPlaylistLock.
        /// </summary>
        public void GetInfoForPlaylist(int _playlistItemID)
        {
            try
            {
                // The playlist id is passed through a field, which each thread sets under a lock
                // just before reading it.
                m_playlistItemId = _playlistItemID;
                // The second constructor argument caps the thread's stack at 10240 bytes; the
                // runtime may round this up to its minimum.
                Thread InfoThread = new Thread(new ThreadStart(delegate
                {
                    lock (m_getInfoForPlaylistLock)
                    {
                        m_playlistItemId = _playlistItemID;
                        GetInfoForPlaylist();
                    }
                }), 10240);
                InfoThread.Start();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }


        /// <summary>
        /// Reads the playlist's name, display code, LSM serial number and LSM playlist number from
        /// PlaylistItem. It then polls player status for that serial to find the player index
        /// holding the playlist, looks up that player's name, and posts
        /// PLAYLIST_ERROR_PLAYLISTLOADED with the playlist label and player name. The player name
        /// stays empty if no player matched.
        /// </summary>
        private void GetInfoForPlaylist()
        {
            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            System.Data.SqlClient.SqlDataReader rs = null;
            string plName = "";
            string playlistCode = "";
            string playerName = "";
            int lsmPlaylistNum = 0;
            int lsmSerialNum = 0;
            int _playerIndex = -1;
            Boolean _found = false;
            // The status-polling objects are created outside the try block and released on two
            // paths: directly after the polling loop, and in the finally block if an exception
            // came first.
            CAVSP.CAVSP _CAVSP = new CAVSP.CAVSP();
            StatusPollingII.StatusPollingClient _clientStatusPolling = new StatusPollingII.StatusPollingClient(_CAVSP, false);
            try
            {
                remoteDb = new CIpRemoteDb.CIpRemoteDb("GetInfoForPlaylist", m_LogType);
                string querySelect = "Select Name,DisplayLsmPlaylistNum, LsmSerialNum,LsmPlaylistNum from PlaylistItem where ID = @1";
                if (remoteDb.Select(ref rs, querySelect, m_playlistItemId) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    if (rs.Read())
                    {
                        if (!rs.IsDBNull(0))
                            plName = rs.GetString(0).Trim();
                        if (!rs.IsDBNull(1))
                            playlistCode = rs.GetString(1);
                        if (!rs.IsDBNull(2))
                            lsmSerialNum = rs.GetInt32(2);
                        // LsmPlaylistNum is read as a 16-bit value and widened to int for the
                        // later NumPLst comparison.
                        if (!rs.IsDBNull(3))
                            lsmPlaylistNum = rs.GetInt16(3);
                    }
                    rs.Close();
                    rs = null;
                }
                // Registers the server's serial with the polling client before the loop below
                // reads that serial's player list.
                _clientStatusPolling.RegisterPlayChannel(255, System.Convert.ToUInt32(lsmSerialNum));
                //on recupère l'info sur le player
                int loop = 0;
                IpdDataObject.InfoPlayers _infoPlayers;
                // Tries up to 16 times at 125 ms intervals, so about 2 seconds at most. It stops
                // as soon as any qualifying player is seen, even if that player holds a different
                // playlist.
                while (!_found && loop < 16)
                {
                    _infoPlayers = StatusPollingClient.GetInfoPlayers((UInt32)lsmSerialNum);
                    if (_infoPlayers != null)
                    {
                        for (int i = 0; i < _infoPlayers.InfoPlayerList.Length; i++)
                        {
                            // A player qualifies when its status is non-zero and it has a
                            // time-of-day timecode, and also either bit 0x40 of its status is
                            // clear or its NumPLst is not 255.
                            if (_infoPlayers.InfoPlayerList[i].Value.Status.Value != 0 && !_infoPlayers.InfoPlayerList[i].Value.Tc.Value.TOD.Value.IsNull)
                            {
                                if ((_infoPlayers.InfoPlayerList[i].Value.Status.Value & 0x40) == 0 || _infoPlayers.InfoPlayerList[i].Value.NumPLst.Value != 255)
                                {
                                    _found = true;
                                    // Only a player whose NumPLst equals the playlist's LSM number
                                    // sets _playerIndex. Otherwise the for loop goes on to later
                                    // players in the same poll.
                                    if (_infoPlayers.InfoPlayerList[i].Value.NumPLst.Value == lsmPlaylistNum)
                                    {
                                        _playerIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (!_found)
                    {
                        loop++;
                        System.Threading.Thread.Sleep(125);
                    }
                }
                // Released as soon as polling ends and set to null, so the finally block does not
                // release them a second time.
                _clientStatusPolling.UnregisterAllPlayChannel();
                _clientStatusPolling.Dispose(true);
                _clientStatusPolling = null;
                _CAVSP.Dispose();
                _CAVSP = null;
                if (_playerIndex > -1)
                {
                    Object obj = null;
                    querySelect = "Select Name from PlayerItem where LsmSerialNum = @1 and Num = @2";
                    // PlayerItem.Num is one-based, so index 0 from the status list is looked up as
                    // Num 1.
                    if (remoteDb.Scalar(ref obj, querySelect, lsmSerialNum, _playerIndex + 1) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (obj != null && obj != DBNull.Value && obj is String)
                            playerName = (String)obj;
                    }
                }
                // The message is posted even when the player was not found, in which case the
                // player name part is empty.
                CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTLOADED", plName + " (" + playlistCode + ") ", playerName);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {

                try
                {
                    if (rs != null)
                    {
                        rs.Close();
                        rs = null;
                    }
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {

                    if (_clientStatusPolling != null)
                    {
                        _clientStatusPolling.UnregisterAllPlayChannel();
                        _clientStatusPolling.Dispose(true);
                        _clientStatusPolling = null;
                    }
                    if (_CAVSP != null)
                    {
                        _CAVSP.Dispose();
                        _CAVSP = null;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a NACK by matching its ticket against the delete jobs in m_plTodelete. For a job
        /// waiting on playlist deletions, the matching playlist is dropped from its ticket and
        /// display-name maps and recorded in m_playlistItemIDsOnError. For a job waiting on clip
        /// deletions, the asset is dropped and recorded as notified. Either way the job moves to
        /// its next status once no tickets are left.
        /// </summary>
        private void NACKRespond_Event_DataReceived(object sender, EventArgs e)
        {
            try
            {
                RenlaNix.CEventData evnt = (RenlaNix.CEventData)e;
                // The ticket comes from the CMsgInfo in the first parameter slot. Any other
                // payload shape throws and ends up in the catch below.
                uint _ticket = ((CMsgInfo)((object[])evnt.objParameters)[0]).Ticket;
                Dictionary<int, uint>.Enumerator dicTicketQuitifier;
                // The outer loop does not stop at the first matching job, and "Nack receive" is
                // logged once for each job in the list.
                lock (m_plTodelete)
                {
                    foreach (ThreadDeletePlClipsObject th in m_plTodelete)
                    {
                        CLog.Log.AddError(m_LogType, "Nack receive");
                        if (th.m_Status == DeletePlAndClipsStatus.WaitingDeletePlaylists)
                        {
                            if (th.m_ticketDeletePl.ContainsValue(_ticket))
                            {
                                dicTicketQuitifier = th.m_ticketDeletePl.GetEnumerator();
                                while (dicTicketQuitifier.MoveNext())
                                {
                                    if (dicTicketQuitifier.Current.Value == _ticket)
                                    {
                                        CLog.Log.AddError(m_LogType, "Delete PlaylistAndCLips: Delete Playlist id " + dicTicketQuitifier.Current.Key + " Nack receive");
                                        // Removing from the dictionary invalidates the enumerator,
                                        // so the break right after is needed to avoid calling
                                        // MoveNext on a changed collection.
                                        th.m_ticketDeletePl.Remove(dicTicketQuitifier.Current.Key);
                                        th.m_displayName.Remove(dicTicketQuitifier.Current.Key);
                                        // Refreshing the wait timestamp records progress on this
                                        // job, even though the delete was refused.
                                        th.m_watingDelPlTime = DateTime.Now;
                                        th.m_playlistItemIDsOnError.Add(dicTicketQuitifier.Current.Key);
                                        if (th.m_ticketDeletePl.Count == 0)
                                        {
                                            CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Satus -> MustDeleteClip all playlist treated");
                                            th.m_Status = DeletePlAndClipsStatus.MustDeleteClips;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else if (th.m_Status == DeletePlAndClipsStatus.WaitingDeleteClips)
                        {
                            if (th.m_ticketDeleteAssetItem.ContainsValue(_ticket))
                            {
                                dicTicketQuitifier = th.m_ticketDeleteAssetItem.GetEnumerator();
                                while (dicTicketQuitifier.MoveNext())
                                {
                                    if (dicTicketQuitifier.Current.Value == _ticket)
                                    {
                                        // Moving the asset into the notified list treats a refused
                                        // delete as settled, so the job can still reach
                                        // ClipDeleted.
                                        th.m_ticketDeleteAssetItem.Remove(dicTicketQuitifier.Current.Key);
                                        th.m_assetIdsNotificationDeleteRevieved.Add(dicTicketQuitifier.Current.Key);
                                        CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: FAiled Delete clip:" + dicTicketQuitifier.Current.Key + " - Nack Receive");
                                        CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Still " + th.m_ticketDeleteAssetItem.Count + " Clip to wait notify");
                                        if (th.m_ticketDeleteAssetItem.Count == 0)
                                        {
                                            CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> ClipDeleted - all clip treated");
                                            th.m_Status = DeletePlAndClipsStatus.ClipDeleted;
                                        }
                                        break;
                                    }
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
        /// Only the asset-deleted command is handled. The asset id is taken from slot 0 of the
        /// second parameter array. Only the first job in WaitingDeleteClips whose
        /// m_assetItemToDelete holds that id is updated.
        /// </summary>
        private void IpClientAssetItemNotify_Event_DataReceived(object sender, System.EventArgs e)
        {
            try
            {
                RenlaNix.CEventData evnt = (RenlaNix.CEventData)e;
                Int32 filterMask;
                Int32 assetItemInfoID;
                if (evnt.intCommande == System.Convert.ToInt32(global::CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_DELETED_V1))
                {
                    filterMask = ((Int32)(((Object[])((Object[])evnt.objParameters)[1]))[3]);
                    assetItemInfoID = ((Int32)(((Object[])((Object[])evnt.objParameters)[1]))[0]);
                    CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: CMD_ASSETITEM_DELETED_V1 Received  AssetItemId " + assetItemInfoID);
                    lock (m_plTodelete)
                    {
                        foreach (ThreadDeletePlClipsObject th in m_plTodelete)
                        {
                            if (th.m_Status == DeletePlAndClipsStatus.WaitingDeleteClips)
                            {
                                if (th.m_assetItemToDelete.ContainsKey(assetItemInfoID))
                                {
                                    // Dictionary.Remove does nothing if the NACK handler already
                                    // removed this asset's ticket, but the asset is still added to
                                    // the notified list below.
                                    th.m_ticketDeleteAssetItem.Remove(assetItemInfoID);
                                    th.m_assetIdsNotificationDeleteRevieved.Add(assetItemInfoID);
                                    th.m_waitingDelClipTime = DateTime.Now;
                                    CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete AssetItemId " + assetItemInfoID + " succeed receive");
                                    CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Still " + th.m_ticketDeleteAssetItem.Count + " AssetItem to wait notify");
                                    // When the last outstanding asset ticket is gone, the job
                                    // moves to ClipDeleted.
                                    if (th.m_ticketDeleteAssetItem.Count == 0)
                                    {
                                        CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> ClipDeleted - all clip treated");
                                        th.m_Status = DeletePlAndClipsStatus.ClipDeleted;
                                    }
                                    break;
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
        /// Dispatches on the command code. Command 16 (import finished) and command 18 (import
        /// failed) settle the pending make-online bookkeeping for a source playlist. Commands 21
        /// and 6 are both treated as a playlist-deleted notice for the delete jobs.
        /// </summary>
        private void Event_ClipListNotifyDataReceived(object sender, System.EventArgs e)
        {
            try
            {
                RenlaNix.CEventData evnt = (RenlaNix.CEventData)e;
                if (evnt.intCommande == 16) //Import terminé
                {
                    // For command 16, the second parameter array holds the new clip list id at
                    // slot 0, the source id at slot 1 and the filter mask at slot 2.
                    uint _filterMask = (uint)(((Object[])((Object[])evnt.objParameters)[1])[2]);
                    int _newClipListID = (int)(((Object[])((Object[])evnt.objParameters)[1])[0]);
                    int _multiSourcesId = (int)(((Object[])((Object[])evnt.objParameters)[1])[1]);
                    // m_PendingMakeOnlineFromImport counts the imports still outstanding per
                    // source. For example, a count of 2 goes to 1 on the first success and to 0 on
                    // the second, which removes the entry and deletes the source playlist.
                    if (m_PendingMakeOnlineFromImport.ContainsKey(_multiSourcesId))
                    {
                        m_PendingMakeOnlineFromImport[_multiSourcesId]--;
                        if (m_PendingMakeOnlineFromImport[_multiSourcesId] == 0)
                        {
                            m_PendingMakeOnlineFromImport.Remove(_multiSourcesId);
                            DeletePl(_multiSourcesId);
                        }
                    }

                    if (m_PendingMakeOnlineFromPreloadPl.ContainsKey(_multiSourcesId))//preload en attente
                    {
                        // The preload is re-cued only when the new playlist is on the same LSM
                        // server as the player's current channel, or when the player is lo-res.
                        // Otherwise the entry stays pending.
                        if (CPlaylistControler.GetPlaylistLsmSerialNum(_newClipListID) == m_PendingMakeOnlineFromPreloadPl[_multiSourcesId].CurrentChannelInfo.LsmSerialNumber || m_PendingMakeOnlineFromPreloadPl[_multiSourcesId].IsLoResPlayer)
                        {
                            RecueThisPl(m_PendingMakeOnlineFromPreloadPl[_multiSourcesId], _newClipListID);
                            m_PendingMakeOnlineFromPreloadPl.Remove(_multiSourcesId);
                        }
                    }
                    // Lets any linked-playlist group that is waiting on this source record the new
                    // playlist id.
                    CheckPendingMakeOnlineFromLinkedPL(_multiSourcesId, _newClipListID);
                }
                else if (evnt.intCommande == 18) //Import en échec
                {
                    // For command 18 the source id is at slot 2, not slot 1 as for command 16.
                    int _multiSourcesId = (int)(((Object[])((Object[])evnt.objParameters)[1])[2]);
                    int _newClipListID = (int)(((Object[])((Object[])evnt.objParameters)[1])[0]);
                    if (m_PendingMakeOnlineFromImport.ContainsKey(_multiSourcesId))
                    {
                        // A failure also counts down. Because only the success branch calls
                        // DeletePl, the source is deleted only if the notification that brings the
                        // count to zero is a success.
                        m_PendingMakeOnlineFromImport[_multiSourcesId]--;
                        if (m_PendingMakeOnlineFromImport[_multiSourcesId] == 0)
                        {
                            m_PendingMakeOnlineFromImport.Remove(_multiSourcesId);
                        }
                    }
                    if (m_PendingMakeOnlineFromPreloadPl.ContainsKey(_multiSourcesId))
                    {
                        m_PendingMakeOnlineFromPreloadPl.Remove(_multiSourcesId);
                    }
                    // Passing 0 as the new id tells the linked group that no new playlist came
                    // from this source.
                    CheckPendingMakeOnlineFromLinkedPL(_multiSourcesId, 0);
                }
                else if (evnt.intCommande == 21 || evnt.intCommande == 6)
                {
                    Int32 _Id = (int)(((Object[])((Object[])evnt.objParameters)[1])[0]);
                    lock (m_plTodelete)
                    {
                        foreach (ThreadDeletePlClipsObject th in m_plTodelete)
                        {
                            // Only the first job whose playlist tickets contain the id is updated,
                            // and a success message is posted with its stored display name.
                            if (th.m_ticketDeletePl.ContainsKey(_Id))
                            {
                                string _displayName = "";
                                th.m_displayName.TryGetValue(_Id, out _displayName);
                                CErrorManager.ErrorManager.AddError("PLAYLIST_SUCCESSFULL_DELETED", _displayName);
                                th.m_ticketDeletePl.Remove(_Id);
                                th.m_watingDelPlTime = DateTime.Now;
                                CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Notification Delete Playlist Received PLID " + _Id);
                                // When no playlist tickets remain, the job moves on to deleting
                                // its clips.
                                if (th.m_ticketDeletePl.Count == 0)
                                {
                                    CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Satus -> MustDeleteClip all playlist treated");
                                    th.m_Status = DeletePlAndClipsStatus.MustDeleteClips;
                                }
                                break;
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
        /// Finds the first linked group in m_PendingMakeOnlineFromPreloadPlLinked that is still
        /// waiting for _oldPlaylistID. It stores the new id if this is the group's main playlist,
        /// removes the old id, and re-cues once the group is empty. Example: a group {10, 11, 12}
        /// with main 10 becomes {10, 12} on 11, records the new id 50 and becomes {12} on 10, and
        /// re-cues playlist 50 on 12.
        /// </summary>
        private void CheckPendingMakeOnlineFromLinkedPL(int _oldPlaylistID, int _newPlID)
        {
            try
            {
                if (m_PendingMakeOnlineFromPreloadPlLinked.Count > 0)
                {
                    Guid _plWlinkedToDelete = Guid.Empty;
                    Dictionary<System.Guid, PendingMakeOnlineFromPreloadPlLinked>.Enumerator enumerator = m_PendingMakeOnlineFromPreloadPlLinked.GetEnumerator();
                    bool _found = false;
                    PendingMakeOnlineFromPreloadPlLinked value;
                    while (!_found && enumerator.MoveNext())
                    {
                        value = enumerator.Current.Value;
                        if (value.m_PlaylistIDLinked.Contains(_oldPlaylistID))
                        {
                            if (_oldPlaylistID == value.m_mainPlID)
                                value.m_NewPlID = _newPlID;
                            value.m_PlaylistIDLinked.Remove(_oldPlaylistID);
                            if (value.m_PlaylistIDLinked.Count == 0)
                            {
                                RecueThisPl(value.m_player, value.m_NewPlID);
                                // The key is only saved here, and the group is removed after the
                                // loop, because removing inside the loop would invalidate the
                                // enumerator.
                                _plWlinkedToDelete = enumerator.Current.Key;
                            }
                            _found = true;
                        }
                    }
                    if (_plWlinkedToDelete != Guid.Empty)
                        m_PendingMakeOnlineFromPreloadPlLinked.Remove(_plWlinkedToDelete);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads the playlist by id and preloads it on the player at the first clip element whose
        /// IN bound is not of type PL_BORNEIN_FROM_POS. If the load fails or no element qualifies,
        /// nothing is sent to the player.
        /// </summary>
        private void RecueThisPl(CPlayerControler _player, int _playListId)
        {
            try
            {
                IpdDataObject.PlaylistItem _pl = new IpdDataObject.PlaylistItem();
                _pl.ID.Value = _playListId;
                if (_pl.LoadFromDBEx())
                {
                    for (int i = 0; i < _pl.PlaylistElems.Count; i++)
                    {
                        if (_pl.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.IP_CLIP_ELEM && _pl.PlaylistElems[i].Value.TypeBorneIn.Value != CIPRemoteConstants.ElemPlsTypeBorneIn.PL_BORNEIN_FROM_POS)
                        {
                            if (_pl.PlaylistElems[i].Value.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                            {
                                // élément virtuel: on passe le temps in virtuel au lieu du trim in
                                _player.PreloadPlaylist(_pl, (ushort)_pl.PlaylistElems[i].Value.Position.Value, _pl.PlaylistElems[i].Value.INVirtual.Value.ToIRQ(), 0, 255, 255);
                                break;
                            }
                            // For a normal clip, the cue point is the element's video IN bound.
                            // Either branch stops after the first preload.
                            _player.PreloadPlaylist(_pl, (ushort)_pl.PlaylistElems[i].Value.Position.Value, _pl.PlaylistElems[i].Value.VideoBorneIn.Value, 0, 255, 255);
                            break;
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
        /// Moves a player to a timecode. From the control panel this is a direct field jump.
        /// Otherwise the playlist is reloaded and preloaded at the element's position with that
        /// timecode, but only when the player is linked to PGM and not soft-locked; in every other
        /// case nothing is sent.
        /// </summary>
        public void GotoTC(IpdDataObject.PlaylistCtrlPlaylistElem _elem, uint _tcField, CPlayerControler _playerControler, bool _fromCtrlPanel)
        {
            try
            {
                if (_fromCtrlPanel)
                    _playerControler.GotoField(_tcField, true);
                else
                {

                    if (_playerControler.IsLinkedToPGM && _playerControler.LockType != PlayerControler.LockType.Soft)
                    {
                        // le prochain element n'est pas déclaré, on le déclare dans une variable temporaire avec le GotoField
                        System.Byte _playlistType = 0;
                        System.Byte _deviceMask = System.Convert.ToByte(255);
                        System.Byte _mask = System.Convert.ToByte(255);
                        IpdDataObject.PlaylistItem _pl = new IpdDataObject.PlaylistItem();
                        _pl.ID.Value = _elem.PlaylistItemID.Value;
                        // The playlist is reloaded from the database so that PreloadPlaylist gets
                        // its current content rather than a copy the caller holds.
                        _pl.LoadFromDB(false);
                        _playerControler.PreloadPlaylist(_pl, (ushort)_elem.Position.Value, _tcField, _playlistType, _deviceMask, _mask);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
