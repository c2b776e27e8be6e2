/*
 * Deletes playlists and their clips step by step on a background thread, and also offers a few
 * one-off playlist actions. DeletePlAndClips puts a ThreadDeletePlClipsObject into the shared
 * m_plTodelete list and starts a worker that checks the object's status every 50 ms.
 * DoDeletePlaylist adds linked playlists to the set, records display names, assets and
 * per-playlist tickets, and asks for each playlist to be deleted. DoDeleteClip then removes the
 * assets that no playlist outside the set uses, checking this with IsAssetInOtherPl. The waiting
 * states end on timeouts, and the worker takes its object out of m_plTodelete when it reaches
 * ClipDeleted or Error. CreateOfflineCopy runs DoCreateOfflineCopy on its own thread so each gang
 * of linked playlists is copied once; the other methods link to one playlist, act on it and
 * release it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// Returns as soon as the worker thread is started. The object is added to m_plTodelete
        /// before the thread runs, so the worker finds the list non-empty on its first pass. Errors
        /// while creating or starting are only logged, so the caller gets no sign of failure.
        /// </summary>
        public void DeletePlAndClips(List<int> _playlistItemIDs, IPClipManager.SelectedAssetItemsChoice _aiChoice)
        {
            try
            {
                // create object for delete process
                ThreadDeletePlClipsObject thPlClipDel = new ThreadDeletePlClipsObject(_playlistItemIDs, _aiChoice);
                // The same lock guards the removals in the worker's ClipDeleted and Error
                // branches, so concurrent requests add and remove entries one at a time.
                lock (m_plTodelete)
                {
                    m_plTodelete.Add(thPlClipDel);
                }
                // start delete thread
                Thread doTestProcess = new Thread(new ParameterizedThreadStart(DoDeletePlAndClipsWork), 10 * 1024);
                doTestProcess.Start(thPlClipDel);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Worker loop for one request. _param is the object passed by DeletePlAndClips, and its
        /// m_Status drives a state machine whose handlers set the status for the next pass. Only
        /// the ClipDeleted and Error branches, or a ThreadAbortException, end the thread.
        /// </summary>
        private void DoDeletePlAndClipsWork(Object _param)
        {
            try
            {
                ThreadDeletePlClipsObject plClipObj = null;

                while (true)
                {
                    try
                    {
                        // The 50 ms pause sets the polling rate, so the timeout checks below fire
                        // within about 50 ms after DelPlTimeOut or DelClipTimeOut has passed.
                        Thread.Sleep(50);
                        // first check if object contains elements to delete
                        if (m_plTodelete.Count > 0)
                        {
                            // The count above covers every pending request, not only this one.
                            // _param is cast again on each pass, and anything that is not a
                            // ThreadDeletePlClipsObject leaves plClipObj null, so the loop just
                            // idles.
                            if (_param is ThreadDeletePlClipsObject)
                            {
                                plClipObj = (ThreadDeletePlClipsObject)_param;
                            }

                            if (plClipObj != null)
                            {
                                // A status not handled below leaves the object unchanged, and it
                                // is checked again on the next pass.
                                switch (plClipObj.m_Status)
                                {
                                    // Must delete Playlist
                                    case DeletePlAndClipsStatus.MustDeletePlaylists:
                                        // DoDeletePlaylist changes the status to
                                        // WaitingDeletePlaylists at its start, or to Error if it
                                        // throws, so this branch runs once per request.
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> MustDeletePlaylists");
                                        // delete playlists
                                        DoDeletePlaylist(plClipObj);
                                        break;
                                    // Wait delete playlist
                                    case DeletePlAndClipsStatus.WaitingDeletePlaylists:
                                        // This message is logged on every 50 ms pass while
                                        // waiting. Within this method the only way out of this
                                        // state is the timeout measured from m_watingDelPlTime.
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> WaitingDeletePlaylists");

                                        // check timeout
                                        if ((DateTime.Now - plClipObj.m_watingDelPlTime).TotalMilliseconds > plClipObj.DelPlTimeOut)
                                        {
                                            // ERROR: some playlists can't be removed
                                            if (plClipObj.m_ticketDeletePl.Count > 0)
                                            {
                                                //No reponse for:
                                                Dictionary<int, UInt32>.Enumerator ticketDeletePlEnum = plClipObj.m_ticketDeletePl.GetEnumerator();
                                                // Each ticket still present at the timeout reports
                                                // PLAYLIST_DELETE_ERROR with the playlist's stored
                                                // display name, which is null if none was stored,
                                                // and that name is then dropped from m_displayName.
                                                // Only m_displayName changes, not the dictionary
                                                // being enumerated, so the enumerator stays valid.
                                                while (ticketDeletePlEnum.MoveNext())
                                                {
                                                    string plname = "";
                                                    plClipObj.m_displayName.TryGetValue(ticketDeletePlEnum.Current.Key, out plname);
                                                    ErrorManager.CErrorManager.ErrorManager.AddError("PLAYLIST_DELETE_ERROR", plname);
                                                    plClipObj.m_displayName.Remove(ticketDeletePlEnum.Current.Key);
                                                }
                                            }
                                            // Clip deletion starts even when some playlists gave
                                            // no response. Their IDs are still in
                                            // m_playlistItemIDs, so their assets remain candidates
                                            // in DoDeleteClip.
                                            Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Satus -> MustDeleteClip by timeout of WaitingDeletePlaylists");
                                            // delete clip after timeout
                                            plClipObj.m_Status = DeletePlAndClipsStatus.MustDeleteClips;
                                        }
                                        break;
                                    // Must delete Clip
                                    case DeletePlAndClipsStatus.MustDeleteClips:
                                        // DoDeleteClip sets WaitingDeleteClips, goes straight to
                                        // ClipDeleted when no asset is left pending, or sets Error
                                        // if it throws.
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> MustDeleteClips");
                                        // delete clips
                                        DoDeleteClip(plClipObj);
                                        break;
                                    // Wait delete clip
                                    case DeletePlAndClipsStatus.WaitingDeleteClips:
                                        // Waits DelClipTimeOut ms from m_waitingDelClipTime;
                                        // DoDeletePlaylist sets the timeout to 5000, which at 50
                                        // ms per pass is about 100 passes.
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> WaitingDeleteClips");
                                        // check timeout
                                        if ((DateTime.Now - plClipObj.m_waitingDelClipTime).TotalMilliseconds > plClipObj.DelClipTimeOut)
                                        {
                                            Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Satus -> ClipDeleted by timeout of WaitingDeleteClips");
                                            // After the timeout the request counts as finished,
                                            // whatever acknowledgements are still missing.
                                            plClipObj.m_Status = DeletePlAndClipsStatus.ClipDeleted;
                                        }
                                        break;
                                    // Clip deleted
                                    case DeletePlAndClipsStatus.ClipDeleted:
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> ClipDeleted");
                                        // remover objet from waiting list
                                        lock (m_plTodelete)
                                        {
                                            //clean data
                                            if (plClipObj.m_assetIdsNotificationDeleteRevieved.Count > 0)
                                            {
                                                // Asset items whose delete notification has arrived
                                                // are taken out of m_assetItemToDelete, so the count
                                                // logged below is the number still unacknowledged.
                                                // Example: three pending items with two
                                                // notifications leave a count of 1.
                                                for (int i = 0; i < plClipObj.m_assetIdsNotificationDeleteRevieved.Count; i++)
                                                {
                                                    if (plClipObj.m_assetItemToDelete.ContainsKey(plClipObj.m_assetIdsNotificationDeleteRevieved[i]))
                                                    {
                                                        plClipObj.m_assetItemToDelete.Remove(plClipObj.m_assetIdsNotificationDeleteRevieved[i]);
                                                    }
                                                }
                                            }
                                            if (plClipObj.m_assetItemToDelete.Count > 0)
                                            {
                                                Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Nb AssetItem without delete notification " + plClipObj.m_assetItemToDelete.Count);
                                            }

                                            // Only this request's object is removed; other workers
                                            // keep polling for their own objects.
                                            if (m_plTodelete.Count > 0)
                                            {
                                                m_plTodelete.Remove(plClipObj);
                                            }
                                        }
                                        // The completion message is sent unless every playlist ID
                                        // is also listed as on error. Example: 3 IDs and 0 on
                                        // error sends it; 2 IDs and 2 on error does not.
                                        if (plClipObj.m_playlistItemIDs.Count != plClipObj.m_playlistItemIDsOnError.Count)
                                        {
                                            // delete process end with at least one playlist deleted
                                            ErrorManager.CErrorManager.ErrorManager.AddError("PLAYLIST_DEL_PLCLIPS_COMPLETED", null);
                                        }
                                        plClipObj = null;
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> END OF PROCESS");
                                        // Returning ends this worker thread for good.
                                        return;
                                    // error
                                    case DeletePlAndClipsStatus.Error:
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> Error");
                                        // Error does the same list removal and completion check as
                                        // ClipDeleted but skips the asset-notification
                                        // bookkeeping.
                                        lock (m_plTodelete)
                                        {
                                            m_plTodelete.Remove(plClipObj);
                                        }
                                        if (plClipObj.m_playlistItemIDs.Count != plClipObj.m_playlistItemIDsOnError.Count)
                                        {
                                            // delete process end with at least one playlist deleted
                                            ErrorManager.CErrorManager.ErrorManager.AddError("PLAYLIST_DEL_PLCLIPS_COMPLETED", null);
                                        }
                                        plClipObj = null;
                                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> END OF PROCESS");
                                        return;
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // An abort ends the worker quietly and leaves the shared list as it is.
                        return;
                    }
                    catch (Exception exception)
                    {
                        // Any other exception is logged and the loop goes on, so the same status
                        // is tried again on the next pass.
                        Log.CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// First step of a deletion. It adds linked playlists to m_playlistItemIDs, fills
        /// m_displayName, m_assetToDelete, m_assetItemToDelete and m_ticketDeletePl, then asks for
        /// each playlist to be deleted. Any exception, including one during cleanup, sets the
        /// status to Error, and the worker then finishes the request.
        /// </summary>
        private void DoDeletePlaylist(ThreadDeletePlClipsObject _plToDelete)
        {
            try
            {
                // set new status
                _plToDelete.m_watingDelPlTime = DateTime.Now;
                // Setting the status first means that, unless an exception turns it into Error,
                // the worker waits on the timeout once this returns, and the wait is timed from
                // the start of this work.
                _plToDelete.m_Status = DeletePlAndClipsStatus.WaitingDeletePlaylists;

                // get all inked playlist of the playlist to delete: tailing, prelist...

                List<IpdDataObject.PlaylistItem> plLinked = new List<IpdDataObject.PlaylistItem>();
                foreach (int plID in _plToDelete.m_playlistItemIDs)
                {
                    // For each requested playlist, the playlists linked to it for a DELETE
                    // operation are gathered; a null result adds nothing.
                    MagicManager.GangedPlaylistManager gStep1 = new MagicManager.GangedPlaylistManager(plID);
                    List<IpdDataObject.PlaylistItem> linked = gStep1.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.DELETE);
                    if (linked != null)
                    {
                        plLinked.AddRange(linked);
                    }
                }
                //merge the playlist list
                foreach (IpdDataObject.PlaylistItem plItemLinked in plLinked)
                {
                    // Linked IDs are appended only if absent, so each one is added once. IDs
                    // appended here are not searched for their own links, because the gathering
                    // loop above has already finished.
                    if ( !_plToDelete.m_playlistItemIDs.Contains((int)plItemLinked.ID))
                    {
                        _plToDelete.m_playlistItemIDs.Add((int)plItemLinked.ID);
                    }
                }

                // delete playlists
                string playlistItemIds = "";
                foreach (int plID in _plToDelete.m_playlistItemIDs)
                {
                    playlistItemIds += plID + ",";
                }
                // Removes the trailing comma, so IDs 12 and 7 give "12,7," and then "12,7". An
                // empty list makes Substring throw, and the outermost catch sets Error.
                playlistItemIds = playlistItemIds.Substring(0, playlistItemIds.Length - 1);

                // Gets the playlist ID and the asset behind each element of these playlists.
                // Elements without an asset item (ID 0 or less) and asset items flagged IsTrain
                // are left out.
                string queryClipNotColorAndProxy = "Select PlaylistItemID, AssetItem.AssetID from AssetItem, PlaylistElem ";
                queryClipNotColorAndProxy += "where PlaylistElem.PlaylistItemId in ( " + playlistItemIds + ") and PlaylistElem.AssetItemID = AssetItem.ID ";
                queryClipNotColorAndProxy += "and AssetItem.IsTrain = 'false' and PlaylistElem.AssetItemID > 0";

                CIpRemoteDb.CIpRemoteDb dbConnection = null;
                System.Data.SqlClient.SqlDataReader dataReader = null;
                // Display names are read first so that failures reported later can show a readable
                // name.
                string queryGetInfo = "Select ID,Name,DisplayLsmPlaylistNum from PlaylistItem where ID in (" + playlistItemIds + ")";
                string plName = "";
                string displayLsmPlaylistNum = "";
                string displayName = "";

                try
                {
                    // One connection serves both queries and every DeletePlaylist call below; the
                    // finally block destroys it.
                    dbConnection = new CIpRemoteDb.CIpRemoteDb("DoDeletePlaylist", m_LogType);
                    // do query
                    if (dbConnection.Select(ref dataReader, queryGetInfo) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (dataReader != null)
                        {
                            while (dataReader.Read())
                            {
                                plName = "";
                                displayLsmPlaylistNum = "";
                                displayName = "";
                                if (!dataReader.IsDBNull(0))
                                {
                                    if (!dataReader.IsDBNull(1))
                                    {
                                        plName = dataReader.GetString(1);
                                    }
                                    if (!dataReader.IsDBNull(2))
                                    {
                                        displayLsmPlaylistNum = dataReader.GetString(2);
                                    }
                                    // The display form is the trimmed name followed by the trimmed
                                    // number in parentheses: "News " and " 3" give "News (3)". A
                                    // null column gives an empty string, as in "News ()".
                                    displayName = plName.Trim() + " (" + displayLsmPlaylistNum.Trim() + ")";

                                    // Rows with a null ID are skipped, and the first name seen for
                                    // an ID is kept.
                                    if (!_plToDelete.m_displayName.ContainsKey(dataReader.GetInt32(0)))
                                    {
                                        _plToDelete.m_displayName.Add(dataReader.GetInt32(0), displayName);
                                    }
                                }
                            }
                        }
                    }

                    //close select
                    if (dataReader != null)
                    {
                        // The reader is closed before the next Select reuses the same variable on
                        // the same connection.
                        dataReader.Close();
                        dataReader = null;
                    }

                    // do query
                    if (dbConnection.Select(ref dataReader, queryClipNotColorAndProxy) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (dataReader != null)
                        {
                            while (dataReader.Read())
                            {
                                if (!dataReader.IsDBNull(0))
                                {
                                    int currentPlItemId = dataReader.GetInt32(0);
                                    if (!dataReader.IsDBNull(1))
                                    {
                                        // Each asset is recorded once, under the first playlist in
                                        // which it appears. DoDeleteClip later uses that playlist
                                        // ID to decide whether the asset is still a candidate.
                                        if (!_plToDelete.m_assetToDelete.ContainsKey(dataReader.GetInt32(1)))
                                        {
                                            _plToDelete.m_assetToDelete.Add(dataReader.GetInt32(1), currentPlItemId);

                                            // get assetItemId from master
                                            List<int> assetItemId = CPlaylistControler.GetAssetItemIDFromUserChoice(dataReader.GetInt32(1), _plToDelete.m_aiChoice);
                                            // The asset is expanded into the asset item IDs that
                                            // match the user's choice in m_aiChoice; a null or
                                            // empty result adds nothing.
                                            if (assetItemId != null && assetItemId.Count > 0)
                                            {
                                                foreach (int id in assetItemId)
                                                {
                                                    if (!_plToDelete.m_assetItemToDelete.ContainsKey(id))
                                                    {
                                                        _plToDelete.m_assetItemToDelete.Add(id, currentPlItemId);
                                                        // Asset item IDs already recorded are skipped, so
                                                        // both dictionaries get each key once; the ticket
                                                        // starts at UInt32.MaxValue.
                                                        _plToDelete.m_ticketDeleteAssetItem.Add(id, UInt32.MaxValue);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    //close select
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    // delete playlist
                    UInt32 ticket = 0;
                    PlaylistXT PlHandler = null;
                    Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Nb playlist to delete: " + _plToDelete.m_playlistItemIDs.Count);
                    // An index is used instead of foreach because failed IDs are removed from the
                    // list while the loop runs.
                    for (int i = 0; i < _plToDelete.m_playlistItemIDs.Count; i++)
                    {
                        int plID = _plToDelete.m_playlistItemIDs[i];
                        Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Start treated playlist " + plID);

                        // Every playlist gets a ticket entry that starts at UInt32.MaxValue. A
                        // positive ticket from the deletion replaces it, a zero ticket keeps the
                        // starting value, and a failure removes the entry.
                        _plToDelete.m_ticketDeletePl.Add(plID, UInt32.MaxValue);

                        ticket = 0;
                        PlHandler = new PlaylistXT(false, false, false);
                        // The shared connection is passed in. A positive ticket is logged as an
                        // online deletion and any other value as offline.
                        if (PlHandler.DeletePlaylist(plID, false, dbConnection, out ticket))
                        {
                            if (ticket > 0)
                            {
                                _plToDelete.m_ticketDeletePl[plID] = ticket;
                                Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete Playlist ONLINE ID : " + plID);
                            }
                            else
                            {
                                Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete Playlist OFFLINE ID : " + plID);
                            }
                        }
                        else
                        {
                            Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete Playlist FAILED ID : " + plID);
                            _plToDelete.m_ticketDeletePl.Remove(plID);
                            // A failed playlist is dropped from the ID list along with its name
                            // and ticket, so DoDeleteClip skips its assets. i-- makes the loop
                            // look at index i again, which now holds the next ID: with [5, 8, 9]
                            // and 8 failing at i = 1, the list becomes [5, 9] and 9 is handled at
                            // i = 1.
                            _plToDelete.m_playlistItemIDs.RemoveAt(i);
                            _plToDelete.m_displayName.Remove(plID);
                            i--;
                        }
                    }

                    // in the worst case the delete notification from db will not come
                    // in this case we must be sure that we exit of the process
                    _plToDelete.DelClipTimeOut = 5000; // set timeout of the delete clips

                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                    // Playlists already deleted before the exception stay deleted; the request
                    // moves to Error and the worker ends it.
                    _plToDelete.m_Status = DeletePlAndClipsStatus.Error;
                }
                finally
                {
                    try 
                    {
                        // Cleanup always runs and closes the reader before destroying the
                        // connection; an exception here also sets Error.
                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
                        if (dbConnection != null)
                        {
                            dbConnection.Destroy();
                            dbConnection = null;
                        }

                    }
                    catch (Exception exception)
                    {
                        Log.CLog.Log.AddException(m_LogType, exception);
                        _plToDelete.m_Status = DeletePlAndClipsStatus.Error;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
                _plToDelete.m_Status = DeletePlAndClipsStatus.Error;
            }
        }

        /// <summary>
        /// Second step. Each recorded asset is sent to the clip manager for deletion if its
        /// playlist is still in m_playlistItemIDs and no playlist outside the set uses it. Assets
        /// that are settled are removed from m_assetToDelete. Successfully deleted and growing
        /// assets stay there, which keeps the request in WaitingDeleteClips until the worker's
        /// timeout.
        /// </summary>
        private void DoDeleteClip(ThreadDeletePlClipsObject _plToDelete)
        {
            IPClipManager.CIPClipManager cip = null;
            try
            {
                _plToDelete.m_Status = DeletePlAndClipsStatus.WaitingDeleteClips;
                List<int> idsToRemove = new List<int>();

                Dictionary<int, int>.Enumerator enumerator = _plToDelete.m_assetToDelete.GetEnumerator();
                Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: DoDeleteClip NB CLIP TO TREAT : " + _plToDelete.m_assetToDelete.Count);
                Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: DoDeleteClip NB AssetItem TO TREAT : " + _plToDelete.m_assetItemToDelete.Count); 

                string requestListOfDisplayLsmPlaylistNum = "";

                // One clip manager, given this object, serves every asset in the loop.
                cip = new IPClipManager.CIPClipManager(this, "", "");
                while (enumerator.MoveNext())
                {
                    // Assets whose playlist was dropped after a failed playlist deletion are
                    // skipped and removed from the pending set.
                    if (_plToDelete.m_playlistItemIDs.Contains(enumerator.Current.Value))
                    {
                        // The check runs against the whole current set, so an asset shared only
                        // among playlists being deleted is still removed. On a database error the
                        // check returns true and the asset is kept.
                        if (!IsAssetInOtherPl(enumerator.Current.Key, _plToDelete.m_playlistItemIDs, out requestListOfDisplayLsmPlaylistNum))
                        {
                            // m_ticketDeleteClip is passed by ref, so deleteAsset works on the
                            // request's own dictionary, which the log below reads by asset ID.
                            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = cip.deleteAsset(enumerator.Current.Key, 0, _plToDelete.m_aiChoice, true, ref _plToDelete.m_ticketDeleteClip);
                            if (ret == TorvoLinReturnCode.General.Default.OK)
                            {
                                try
                                {
                                    string log = "Delete PlaylistAndClips: Delete AssetId " + enumerator.Current.Key;
                                    // The log mentions a ticket only when one is stored under this
                                    // asset's ID.
                                    if (_plToDelete.m_ticketDeleteClip.Count > 0)
                                    {
                                        if (_plToDelete.m_ticketDeleteClip.ContainsKey(enumerator.Current.Key))
                                        {
                                            log += " with ticket: " + _plToDelete.m_ticketDeleteClip[enumerator.Current.Key];
                                        }
                                    }
                                    Log.CLog.Log.AddLog(m_LogType, log);
                                }
                                catch (Exception exception)
                                {
                                    Log.CLog.Log.AddException(m_LogType, exception);
                                }
                            }
                            else if (ret == TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANNOT_DELETE_GROWING_FILE)
                            {
                                // A growing clip is reported with its display ID but is not added
                                // to idsToRemove. It stays pending, so the request waits for the
                                // clip timeout.
                                Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete Failed CLIP IS GROWING");
                                ErrorManager.CErrorManager.ErrorManager.AddError("PLAYLIST_DEL_CLIP_ERROR", CPlaylistControler.GetDisplayLsmID(enumerator.Current.Key));
                            }
                            else
                            {
                                // NOTHING_TO_DO and every other failure code both drop the asset
                                // from the pending set; only the log message differs.
                                if (ret == TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NOTHING_TO_DO)
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: No clip to delete");
                                }
                                else
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete Failed ");
                                }
                                idsToRemove.Add(enumerator.Current.Key);
                            }
                        }
                        else
                        {
                            // The error names the clip and lists the other playlists as built by
                            // IsAssetInOtherPl, for example "Promo (4),Replay (9)".
                            ErrorManager.CErrorManager.ErrorManager.AddError("PLAYLIST_DEL_CLIP_ERROR_IN_OTHER_PL", CPlaylistControler.GetDisplayLsmID(enumerator.Current.Key), requestListOfDisplayLsmPlaylistNum);
                            idsToRemove.Add(enumerator.Current.Key);
                        }
                    }
                    else
                    {
                        idsToRemove.Add(enumerator.Current.Key);
                    }
                }
                // remove treated key
                foreach (int id in idsToRemove)
                {
                    // Keys are removed after the enumeration because changing a Dictionary while
                    // enumerating it makes the next MoveNext throw.
                    _plToDelete.m_assetToDelete.Remove(id);
                    _plToDelete.m_ticketDeleteClip.Remove(id);
                }
                // The clip wait is timed from the end of this pass, not from the start of the
                // whole request.
                _plToDelete.m_waitingDelClipTime = DateTime.Now;
                // If every asset was dropped, the worker finishes on its next pass without waiting
                // for the timeout. For example, three assets that are all used elsewhere leave a
                // count of 0.
                if (_plToDelete.m_assetToDelete.Count == 0)
                {
                    Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Status -> ClipDeleted - all clip treated");
                    _plToDelete.m_Status = DeletePlAndClipsStatus.ClipDeleted;
                }

                if (cip != null)
                {
                    // Disposing here and setting cip to null stops the finally block from
                    // disposing it a second time.
                    cip.Dispose();
                    cip = null;
                }

            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
                _plToDelete.m_Status = DeletePlAndClipsStatus.Error;
            }
            finally
            {
                try
                {
                    if (cip != null)
                    {
                        cip.Dispose();
                        cip = null;
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
            }
        }

        /// <summary>
        /// This returns true when the asset has a non-deleted element in a playlist outside _plIds.
        /// _plInserted lists those playlists. On a database error the method returns true, so the
        /// clip is kept.
        /// </summary>
        private Boolean IsAssetInOtherPl(int _assetId, List<int> _plIds, out string _plInserted)
        {
            CIpRemoteDb.CIpRemoteDb dbConnection = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            _plInserted = "";
            string plName = "";
            string displayLsmPlaylistNum = "";
            Boolean isInPlaylist = false;
            try
            {
                dbConnection = new CIpRemoteDb.CIpRemoteDb("IsAssetInOtherPl", m_LogType);
                string plIds = "";
                foreach (int pl in _plIds)
                {
                    plIds += pl + ",";
                }
                // This drops the trailing comma. An empty _plIds makes Substring throw, and the
                // catch below logs it and returns true.
                plIds = plIds.Substring(0, plIds.Length - 1);

                // The asset ID and the DELETED status go in as parameters @1 and @2, while the
                // playlist IDs are joined into the query text. DISTINCT gives one row per playlist
                // name, number and ID.
                string IsInOtherPl = "Select distinct PlaylistItem.Name, PlaylistItem.DisplayLsmPlaylistNum, PlaylistItem.ID from PlaylistElem, AssetItem, PlaylistItem where PlaylistElem.AssetItemID = AssetItem.ID and PlaylistElem.PlaylistItemId = PlaylistItem.ID and PlaylistElem.PlaylistItemID not in (" + plIds + ") and AssetItem.AssetID = @1 and PlaylistElem.SqlStatus <> @2";

                if (dbConnection.Select(ref dataReader, IsInOtherPl, _assetId, RenlaNix.CIPRemoteConstants.SQLStatus.DELETED) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            plName = "";
                            displayLsmPlaylistNum = "";
                            if (!dataReader.IsDBNull(0))
                            {
                                plName = dataReader.GetString(0);
                            }
                            if (!dataReader.IsDBNull(1))
                            {
                                displayLsmPlaylistNum = dataReader.GetString(1);
                            }
                            if (!dataReader.IsDBNull(2))
                            {
                                // Only a row with a non-null playlist ID marks the asset as in
                                // use, but every row adds to the name list.
                                isInPlaylist = true;
                            }

                            // Entries are joined as "Name (Num)," and the trailing comma is
                            // removed below: rows Promo/4 and Replay/9 give "Promo (4),Replay
                            // (9)".
                            _plInserted += plName.Trim() + " (" + displayLsmPlaylistNum.Trim() + "),";
                        }
                        if (_plInserted != "")
                        {
                            _plInserted = _plInserted.Substring(0, _plInserted.Length - 1);
                        }
                    }
                }
                else
                {
                    isInPlaylist = true;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
                isInPlaylist = true;
            }
            finally
            {
                try 
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (dbConnection != null)
                    {
                        dbConnection.Destroy();
                        dbConnection = null;
                    }

                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
            }
            // This also logs in the database-error case, where _plInserted may still be empty.
            if (isInPlaylist)
            {
                Log.CLog.Log.AddLog(m_LogType, "Delete PlaylistAndClips: Delete Asset Id " + _assetId + " Failed: Clip present in ohter playlist: " + _plInserted);
            }
            return isInPlaylist;
        }

        /// <summary>
        /// Shows the DeleteUnused dialog, placed by ScreenManager relative to _parentForm, and
        /// disposes it whatever happens.
        /// </summary>
        public void DeleteUnusedPl(Control _parentForm)
        {
            DeleteUnused form = null;

            try
            {
                form = new DeleteUnused();
                // Manual makes the form use the Location given to it before it is shown, instead
                // of a position worked out by Windows Forms.
                form.StartPosition = FormStartPosition.Manual;

                ScreenManager.ScreenManager.SetFormLocation(form, _parentForm);
                form.ShowDialog(_parentForm);
                // ShowDialog blocks until the form closes, so this call runs only after the user
                // has finished with the dialog.
                form.deleteEvent_ClipListNotifyDataReceived();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (form != null)
                    {
                        form.Dispose();
                        form = null;
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
            }
        }

        /// <summary>
        /// This links to the playlist, acts on it, then unlinks and destroys the object. If an
        /// exception is thrown partway, a log entry is made and the object is still unlinked and
        /// destroyed.
        /// </summary>
        public void SetAsDef(int _PlaylistID)
        {
            PlaylistsXT pl = null;
            try
            {
                pl = new PlaylistsXT(null);
                pl.LinkToPlaylist(false, _PlaylistID, new List<int>());
                pl.SetAsDefaultPL();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (pl != null)
                    {
                        // Unlink comes before Destroy; SendToDefaultBin and DoCreateOfflineCopy
                        // use the same order.
                        pl.Unlink();
                        pl.Destroy();
                        pl = null;
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(m_LogType, exception);
                }
            }
        }

        /// <summary>
        /// Uses the same link, act, unlink and destroy sequence as SetAsDef, but Unlink and Destroy
        /// run only when the earlier calls succeed; any exception goes straight to the log.
        /// </summary>
        public void SendToDefaultBin(int _PlaylistID)
        {
            try
            {
                PlaylistsXT pl = new PlaylistsXT(null);
                pl.LinkToPlaylist(false, _PlaylistID, new List<int>());
                pl.SendToDefaultBin();
                pl.Unlink();
                pl.Destroy();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Creates a playlist named _plName through LinkToNewPlaylist with the normal fill-and-key
        /// type and returns the ID from its out parameter. -1 is returned when an exception happens
        /// before that ID is assigned.
        /// </summary>
        public Int32 CreateNewOfflinePlaylist(string _plName)
        {
            Int32 plId = -1;
            try
            {
                PlaylistsXT pl = new PlaylistsXT(null);
                pl.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, _plName, RenlaNix.CIPRemoteConstants.FillAndKeyType.NORMAL, new List<int>(), new int[] { }, -1, -1, -1, -1, -1, new MetadataII.MetadataController(), false, -1, "", new int[] { }, "", out plId);
                pl.Destroy();

            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return plId;
        }

        /// <summary>
        /// Returns at once. DoCreateOfflineCopy does the copying on a new thread with the default
        /// stack size and receives the caller's list object itself.
        /// </summary>
        public void CreateOfflineCopy(List<int> _PlaylistID)
        {
            try
            {
                Object param = _PlaylistID;
                new Thread(new ParameterizedThreadStart(DoCreateOfflineCopy)).Start(param);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Makes one offline copy per gang. ids collects the IDs of every playlist linked to one
        /// already handled, so a later entry from the same gang is skipped. Example: with input [4,
        /// 6], if linking to 4 returns a gang that contains 6, only 4 is copied. Any exception is
        /// logged and ends the whole loop, so later playlists are not handled.
        /// </summary>
        public void DoCreateOfflineCopy(Object parameters)
        {
            List<int> ids = new List<int>();
            try
            {
                // Any parameter other than a List<int> is ignored.
                if (parameters is List<int>)
                {
                    List<int> playlists = (List<int>)parameters;
                    for (int i = 0; i < playlists.Count; i++)
                    {
                        if (!ids.Contains(playlists[i]))
                        {
                            PlaylistsXT pl = new PlaylistsXT(null);
                            pl.LinkToPlaylist(false, playlists[i], new List<int>());

                            // Linked IDs are added as returned; only the input loop checks ids, so
                            // repeated entries in it have no effect.
                            List<IpdDataObject.PlaylistItem> gan = pl.GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.CREATE_OFFLINE_PLAYLIST);
                            foreach (IpdDataObject.PlaylistItem g in gan)
                            {
                                ids.Add(g.ID.Value);
                            }
                            // The copy mode depends only on whether the main playlist's
                            // LsmSerialNum is positive.
                            if (pl.MainPlaylist.PlaylistItem.LsmSerialNum.Value > 0)
                            {//IPlist
                                pl.CreateOfflineCopy(false);
                            }
                            else
                            {//NR List
                                pl.CreateOfflineCopy(true);
                            }
                            pl.Unlink();
                            pl.Destroy();
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }
    }
}
