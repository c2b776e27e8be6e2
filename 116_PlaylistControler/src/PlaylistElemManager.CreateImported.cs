/*
 * Builds or rebuilds a stored playlist from an imported playlist item, then pushes it to servers
 * and to the player. With a playlist ID to replace, the stored playlist is linked through a
 * PlaylistsXT and its old elements are removed: all at once, all by runs between group ends and
 * comments, or only from the first difference after the element on air. Otherwise a new playlist
 * is created and linked. Each new element becomes comment, group, loop or clip insert commands,
 * with clip in and out points mapped from LTC onto the asset's time-of-day, and each command goes
 * to undo and to the pending queue under a uint.MaxValue ticket. After the ticket closes and the
 * queue runs, the playlist is saved, gang, fill-key and bin links are set, and it is put online
 * and preloaded, recording expectations in m_PendingMakeOnlineFromImport and
 * m_PendingMakeOnlineFromPreloadPl. Clients are notified, and the finally block releases the
 * connection, the PlaylistsXT and the wait form.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using RenlaNix;
using Log.CLog;
using IpdDataObject;
using Metadata;
using BinManager;
using MagicManager;
using TORVOLINMessageBox;
using MetadataII;
using IpdConnection;
using UndoManager;

namespace PlaylistControler
{
    /// <summary>
    /// Represents a playlist element.
    /// </summary>
    public partial class PlaylistElemManager
    {
        #region Class methods

            /// <summary>
            /// called by the playlist window when the user wants to create a fixed list from an ingest playlist
            /// </summary>
            /// <param name="_paylistItem">the playlist item </param>
            /// <param name="_importCtxt">the playlist import context</param>
            /// <param name="xtList">the list of lsm serial numbers</param>
            /// <param name="plIDToReplace">the id of playlist to replace</param>
            /// <param name="_lsmSerialNum">the lsmserialnum</param>
            /// <param name="_importClips">true to import the clips in database</param>
            /// <returns>true if the import succeeded</returns>
            public bool DoCreatePlaylistImported(PlaylistItemImport _paylistItem, ImportContext _importCtxt, List<int> xtList, int plIDToReplace, int _lsmSerialNum, bool _importClips,
                                bool _fromV2Import, out int newplaylistId, CPlaylistControler _playListControler)
            {
                // Stays Guid.Empty when there is no wait form.
                Guid g=Guid.Empty;
                // The out value must be set on every path. It stays 0 when _paylistItem is null,
                // or when an exception is thrown before the linked ID is copied out further down.
                newplaylistId = 0;
                // Turns false only when linking fails or an exception is caught. A null
                // _paylistItem skips all the work and leaves it true.
                bool res = true;
                // The null start lets the finally block dispose the connection only when it was
                // created inside the non-null item branch.
                IpdConnection.IpdConnection m_IpConn = null;
                // One pending-operation GUID is shared by all removals of the replace phase. It is
                // regenerated for each insert in the rebuild loop.
                Guid firstPendingOperationGuid = Guid.NewGuid();
                // Declared outside the try so the finally block can destroy it if an exception
                // interrupts the import. The normal path destroys it itself and sets it back to
                // null.
                PlaylistsXT playlistXT = null;
                // Becomes false only when preloading is handed to the low-res pending list. The
                // final preload is then skipped.
                bool insertClipInPlaylistAndPreloadWasDone = true;
                // Any exception in the body is logged in the catch below and turns the result to
                // false. The finally block still releases the resources.
                try
                {
                    // The wait form is optional. Without a manager g stays Guid.Empty, and the
                    // progress, removal and close calls below are all skipped because each one has
                    // the same null test.
                    if (StaticWaitForm.Manager != null)
                    {
                        // One Save operation with this label stands for the whole import on the
                        // wait form.
                        Operation op = new Operation(Operation.OperationType.Save, "Import playlist in progress");
                        // Topmost is switched on for the length of the import. The finally block
                        // switches it off after closing the form.
                        StaticWaitForm.Manager.SetTopMost(true);
                        StaticWaitForm.Manager.AddOperation(new List<Operation>(){op});
                        // The operation's own Guid is kept in g, so the progress updates in the
                        // insert loop and the removal in finally address this same operation.
                        g = op.Guid;
                        // This call gives no percentage. The insert loop later calls the same
                        // method with a percentage for each element.
                        StaticWaitForm.Manager.SetOperationRunning(g);
                    }
                    // Linking, inserting and putting online all depend on a non-null item. Without
                    // one, the method only opens and closes the wait form.
                    if(_paylistItem!=null)
                    {
                            // No playlist object means a new playlist, so any existing ID is
                            // cleared.
                            if(_paylistItem.Playlist == null)
                            {
                                _paylistItem.PlaylistID.Value =0;
                                _paylistItem.Playlist = new Playlist();
                            }

                        // This starts as the imported playlist object. On the replace path it is
                        // swapped for the stored playlist, so the final ID write and the gang and
                        // fill-key GUID tests then read the replaced playlist's values.
                        Playlist playlist = _paylistItem.Playlist;
                        // The fill type is captured before playlist may be swapped for the
                        // replaced one. It is written back after the rebuild, because the link
                        // call below always uses Normal.
                        CIPRemoteConstants.FillAndKeyType m_FillType = (CIPRemoteConstants.FillAndKeyType)playlist.FillKeyType.Value;
                        // Opened here and used only for the update broadcast at the end. The
                        // finally block disposes it on every path.
                        m_IpConn = new IpdConnection.IpdConnection(m_LogType);
                        int nbInsertedClips = 0;
                        int nbGroups = 0;
                        // The ID that every later step works on. It is the replaced ID on the
                        // replace path, or the ID returned by LinkToNewPlaylist. It stays -1 when
                        // the playlist to replace cannot be loaded.
                        int plIdOfLinkedPlaylist = -1;

                        // Starts unlinked. MainPlaylist is used only after LinkToPlaylist or
                        // LinkToNewPlaylist below has succeeded.
                        playlistXT = new PlaylistsXT(null);
                        // Set only by a successful link call. When it stays false the whole
                        // rebuild is skipped and the result becomes false.
                        bool playlistLoadedOrLinked = false;
                        // Stays -1 unless the replaced playlist is found loaded on a player. The
                        // insert loop reads -1 as "insert every element".
                        int startElemIndexInPreload = -1;

                        // Importing clips restores them on the server instead of only preloading.
                        CIPRemoteConstants.ActionRestoreForElemPlaylist actionForRestore = CIPRemoteConstants.ActionRestoreForElemPlaylist.Preload;
                        if (_importClips)
                        {
                            actionForRestore = CIPRemoteConstants.ActionRestoreForElemPlaylist.Restore_Import;
                        }
                        #region Replace
                        // A positive ID selects the replace path, which reuses and empties the
                        // stored playlist. Zero or a negative ID creates a new playlist instead.
                        if(plIDToReplace>0)
                        {
                            PlaylistItem toReplacePlaylistItem = new PlaylistItem();
                            toReplacePlaylistItem.ID.Value = plIDToReplace;
                            // If the stored playlist cannot be loaded, nothing is linked,
                            // plIdOfLinkedPlaylist stays -1, and the method ends with false.
                            if(toReplacePlaylistItem.LoadFromDBEx())
                            {
                                // When a playlist is replaced, the stored playlist object is
                                // reused, so the later ID and fill-key updates apply to it.
                                playlist = toReplacePlaylistItem.Playlist;
                                // Built on the replaced playlist. Each removal translates the old
                                // element GUIDs through it, so the same range is removed from
                                // every ganged playlist.
                                MagicManager.GangedPlaylistManager ganMgr = new MagicManager.GangedPlaylistManager(plIDToReplace);
                                // Start and end GUID maps for the range passed to RemoveAssetItem.
                                // Both are rebuilt before each removal.
                                Dictionary<int, Guid> elemGuid = new Dictionary<int, Guid>();
                                Dictionary<int, Guid> elemGuid2 = new Dictionary<int, Guid>();

                                // Set before linking because on the replace path the playlist
                                // keeps its ID, so every later step uses plIDToReplace.
                                plIdOfLinkedPlaylist = plIDToReplace;
                                // If linking fails, nothing is removed, the flag stays false and
                                // the method returns false.
                                if(playlistXT.LinkToPlaylist(false, toReplacePlaylistItem.ID.Value, new List<int>()))
                                {
                                    playlistLoadedOrLinked = true;
                                    // A playlist with no server serial number is cleared in one
                                    // call, from its first element to its last.
                                    // GetCorrespondingGUIDForAllPlaylist maps each element GUID to
                                    // its counterpart in every ganged playlist.
                                    if (toReplacePlaylistItem.LsmSerialNum.Value <= 0)
                                    {
                                        // An empty stored list has nothing to remove, and the
                                        // one-second pause is skipped as well.
                                        if (toReplacePlaylistItem.PlaylistElems.Count > 0)
                                        {
                                            elemGuid = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[0].Value.ElemGuid.Value);
                                            elemGuid2 = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[toReplacePlaylistItem.PlaylistElems.Count - 1].Value.ElemGuid.Value);

                                            playlistXT.RemoveAssetItem(elemGuid, elemGuid2, firstPendingOperationGuid);
                                            // Gives the whole-list removal time to settle before
                                            // the pending operations are queued.
                                            System.Threading.Thread.Sleep(1000);
                                        }

                                    }
                                    else
                                    {
                                        // Start and end indexes of the open run of clips in the
                                        // old list. -1 in both means no run is open, and a run is
                                        // flushed only when both are set.
                                        int elemIDStart = -1;
                                        int elemIDEnd = -1;
                                        // Index in the old list from which elements may be
                                        // changed. It is computed from the on-air element below.
                                        int elemIndexInPreload = 0;

                                        // Out values of IsPlaylistLoaded about what the player
                                        // last preloaded. They are passed to isModifitionAllowed
                                        // for the clip after the one on air.
                                        short lastPreloadedAssetItemID;
                                        short lastPreloadedEventId;


                                        // Becomes true at the first old element to remove and
                                        // stays true, so the rest of the old list becomes
                                        // removals.
                                        bool foundFirstDiff = false;
                                        // Out value holding the element number on air. It is
                                        // compared with PlaylistElemNum, not with the list index.
                                        int plIndex;
                                        // Time code returned by IsPlaylistLoaded and passed on to
                                        // isModifitionAllowed.
                                        TimeCode lastPlElemTimeCode;
                                        // The replaced playlist is loaded on a player, so elements
                                        // already played or preloaded are kept. Only the tail from
                                        // the first difference is removed and rebuilt.
                                        if (CPlaylistControler.IsPlaylistLoaded(toReplacePlaylistItem.LsmSerialNum.Value, (int)toReplacePlaylistItem.LsmPlaylistNum.Value, out plIndex, out lastPlElemTimeCode, out lastPreloadedAssetItemID, out lastPreloadedEventId))
                                        {
                                            int i;
                                            // Scans the old list for the on-air element. If the
                                            // old list is empty the loop does not run,
                                            // startElemIndexInPreload stays -1, and the whole new
                                            // list is inserted with no removal.
                                            for (i = 0; i < toReplacePlaylistItem.PlaylistElems.Count; i++)
                                            {
                                                // Looks for the element now on air (plIndex) on the
                                                // player. If that element is the last one, the
                                                // branch is skipped.
                                                if (plIndex == toReplacePlaylistItem.PlaylistElems[i].Value.PlaylistElemNum.Value && i < toReplacePlaylistItem.PlaylistElems.Count - 1)
                                                {
                                                    // Built over the whole old list with the on-air
                                                    // element as current clip. It is used only to ask
                                                    // whether the next playable clip may still be
                                                    // changed.
                                                    CTimeTransition ctimetransition = new CTimeTransition(toReplacePlaylistItem.PlaylistElems);
                                                    ctimetransition.CurrentClip = toReplacePlaylistItem.PlaylistElems[i].Value;
                                                    // The empty loop body leaves j on the first
                                                    // eElemType element after i, skipping comments and
                                                    // group markers. When none follows, j is left at
                                                    // Count.
                                                    int j = i+1;
                                                    for (; j < toReplacePlaylistItem.PlaylistElems.Count && toReplacePlaylistItem.PlaylistElems[j].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.eElemType; j++)
                                                    {
                                                    }
                                                    // The preload restart point depends on the next
                                                    // playable clip (eElemType) after the one on air.
                                                    // With none, the list restarts at i + 1. If
                                                    // CTimeTransition allows that clip to change, it
                                                    // also restarts at i + 1. Otherwise i + 2, so the
                                                    // locked next clip is kept. Example: on air at index
                                                    // 3 and clip 4 locked gives a start of 5.
                                                    if (j >= toReplacePlaylistItem.PlaylistElems.Count)
                                                    {
                                                        elemIndexInPreload = i + 1;
                                                    }
                                                    else if (ctimetransition.isModifitionAllowed(toReplacePlaylistItem.PlaylistElems[j].Value, lastPlElemTimeCode, lastPreloadedAssetItemID, lastPreloadedEventId))
                                                    {
                                                        elemIndexInPreload = i + 1;
                                                    }
                                                    else
                                                    {
                                                        elemIndexInPreload = i + 2;
                                                    }
                                                     
                                                    // Seeded with the restart point. The diff loop below
                                                    // moves it to the first index it removes, and the
                                                    // test after the loop moves it to Count when nothing
                                                    // is removed.
                                                    startElemIndexInPreload = elemIndexInPreload;

                                                    // Walks the old list from the preload start. The
                                                    // first index where the new list has ended, or where
                                                    // CompareElemPl returns true, becomes
                                                    // startElemIndexInPreload. From there on
                                                    // foundFirstDiff stays true, so every later old
                                                    // element is removed as well.
                                                    for (int index = elemIndexInPreload; index < toReplacePlaylistItem.PlaylistElems.Count; index++)
                                                    {
                                                        // Both lists are compared at the same index.
                                                        // Example: 8 old elements, restart point 4 and 6 new
                                                        // elements. If CompareElemPl gives false at 4 and
                                                        // true at 5, the start is 5 and old elements 5, 6
                                                        // and 7 are removed. If it also gives false at 5,
                                                        // index 6 is past the new list, so the start is 6
                                                        // and old 6 and 7 are removed.
                                                        if (_paylistItem.PlaylistElems.Count <= index || foundFirstDiff || CompareElemPl(toReplacePlaylistItem.PlaylistElems[index].Value, _paylistItem.PlaylistElems[index].Value))
                                                        {
                                                            if (!foundFirstDiff)
                                                            {
                                                                // Recorded only once. The insert loop then starts at
                                                                // the first removed index and leaves the equal
                                                                // elements before it on the player.
                                                                startElemIndexInPreload = index;
                                                                foundFirstDiff = true;
                                                            }

                                                            // The pending clip run is removed before the group
                                                            // end is ungrouped. That way each RemoveAssetItem
                                                            // range covers only clips that lie between two
                                                            // markers.
                                                            if (toReplacePlaylistItem.PlaylistElems[index].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ePlsGroupFrameEnd)
                                                            {
                                                                if (elemIDStart >= 0 && elemIDEnd >= 0)
                                                                {
                                                                    elemGuid = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDStart].Value.ElemGuid.Value);
                                                                    elemGuid2 = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDEnd].Value.ElemGuid.Value);
                                                                    playlistXT.RemoveAssetItem(elemGuid, elemGuid2, firstPendingOperationGuid);
                                                                    // Reset to -1 so the next clip opens a new run
                                                                    // instead of extending one across the marker.
                                                                    elemIDStart = -1;
                                                                    elemIDEnd = -1;
                                                                    // A short pause between successive range removals,
                                                                    // the same pause used for each flush below.
                                                                    System.Threading.Thread.Sleep(175);
                                                                }
                                                                // The group end marker itself is ungrouped rather
                                                                // than removed, under the same pending-operation
                                                                // GUID as the removals.
                                                                playlistXT.UnGroup(toReplacePlaylistItem.PlaylistElems[index].Value, firstPendingOperationGuid);
                                                            }
                                                            else if(toReplacePlaylistItem.PlaylistElems[index].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.eComment)
                                                            {
                                                                if (elemIDStart >= 0 && elemIDEnd >= 0)
                                                                {
                                                                    elemGuid = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDStart].Value.ElemGuid.Value);
                                                                    elemGuid2 = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDEnd].Value.ElemGuid.Value);
                                                                    playlistXT.RemoveAssetItem(elemGuid, elemGuid2, firstPendingOperationGuid);
                                                                    elemIDStart = -1;
                                                                    elemIDEnd = -1;
                                                                    System.Threading.Thread.Sleep(175);
                                                                }
                                                                // Comments are removed on their own, outside any
                                                                // clip run, after the open run has been flushed.
                                                                playlistXT.RemoveComment(toReplacePlaylistItem.PlaylistElems[index].Value, firstPendingOperationGuid);
                                                            }
                                                            else
                                                            {
                                                                // Clips in a row are gathered as a start..end run.
                                                                // The run is removed with a single RemoveAssetItem
                                                                // call once a group end, a comment or the end of the
                                                                // list is reached.
                                                                if (elemIDStart == -1)
                                                                {
                                                                    elemIDStart = index;
                                                                }
                                                                elemIDEnd = index;
                                                            }
                                                        }
                                                    }

                                                    // Nothing differed, so the start goes past the old
                                                    // list. Only the extra trailing elements of the new
                                                    // list are inserted. Example: 10 old and 12 new
                                                    // elements insert indexes 10 and 11 only.
                                                    if(!foundFirstDiff)
                                                    {
                                                        startElemIndexInPreload = toReplacePlaylistItem.PlaylistElems.Count;
                                                    }

                                                    // Flushes a run that reaches the end of the old
                                                    // list. Without this, the trailing clips of the old
                                                    // list would stay in place.
                                                    if (elemIDStart >= 0 && elemIDEnd >= 0)
                                                    {
                                                        elemGuid = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDStart].Value.ElemGuid.Value);
                                                        elemGuid2 = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDEnd].Value.ElemGuid.Value);
                                                        playlistXT.RemoveAssetItem(elemGuid, elemGuid2, firstPendingOperationGuid);
                                                        elemIDStart = -1;
                                                        elemIDEnd = -1;
                                                        System.Threading.Thread.Sleep(175);
                                                    }

                                                    // Only the on-air element drives the diff, so the
                                                    // outer scan stops here.
                                                    break;
                                                }
                                                else if(i >= toReplacePlaylistItem.PlaylistElems.Count - 1)
                                                {
                                                    // Reached on the last index when the on-air element
                                                    // was not matched earlier, either because it is the
                                                    // last element or because it is not in the list. The
                                                    // start becomes Count, nothing is removed, and only
                                                    // new elements beyond the old count are inserted.
                                                    // Example: 5 old elements with the last one on air
                                                    // give a start of 5.
                                                    startElemIndexInPreload = toReplacePlaylistItem.PlaylistElems.Count;
                                                }

                                            }
                                       }
                                        else if(toReplacePlaylistItem.PlaylistElems.Count > 0)
                                        {
                                            // IsPlaylistLoaded returned false, so every old
                                            // element is removed, with the same run, group end and
                                            // comment handling as above. startElemIndexInPreload
                                            // stays -1, so the whole new list is inserted.
                                            for(int index = 0; index < toReplacePlaylistItem.PlaylistElems.Count; index++)
                                            {
                                                // Example: an old list [clip, clip, group end,
                                                // comment, clip] removes clips 0 and 1 in one range,
                                                // ungroups index 2, removes the comment at 3, and
                                                // the final flush then removes clip 4.
                                                if (toReplacePlaylistItem.PlaylistElems[index].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ePlsGroupFrameEnd)
                                                {
                                                    if (elemIDStart >= 0 && elemIDEnd >= 0)
                                                    {
                                                        elemGuid = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDStart].Value.ElemGuid.Value);
                                                        elemGuid2 = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDEnd].Value.ElemGuid.Value);
                                                        playlistXT.RemoveAssetItem(elemGuid, elemGuid2, firstPendingOperationGuid);
                                                        elemIDStart = -1;
                                                        elemIDEnd = -1;
                                                        System.Threading.Thread.Sleep(175);
                                                    }
                                                    // As in the loaded case, the open run is flushed
                                                    // first and the group end is ungrouped after it.
                                                    playlistXT.UnGroup(toReplacePlaylistItem.PlaylistElems[index].Value, firstPendingOperationGuid);
                                                }
                                                else if (toReplacePlaylistItem.PlaylistElems[index].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.eComment)
                                                {
                                                    if (elemIDStart >= 0 && elemIDEnd >= 0)
                                                    {
                                                        elemGuid = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDStart].Value.ElemGuid.Value);
                                                        elemGuid2 = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDEnd].Value.ElemGuid.Value);
                                                        playlistXT.RemoveAssetItem(elemGuid, elemGuid2, firstPendingOperationGuid);
                                                        elemIDStart = -1;
                                                        elemIDEnd = -1;
                                                        System.Threading.Thread.Sleep(175);
                                                    }
                                                    // The comment is removed by itself after any open
                                                    // run has been flushed.
                                                    playlistXT.RemoveComment(toReplacePlaylistItem.PlaylistElems[index].Value, firstPendingOperationGuid);
                                                }
                                                else
                                                {
                                                    if (elemIDStart == -1)
                                                    {
                                                        elemIDStart = index;
                                                    }
                                                    elemIDEnd = index;
                                                }
                                            }
                                            // Final flush for a run of clips that ends the old
                                            // list.
                                            if (elemIDStart >= 0 && elemIDEnd >= 0)
                                            {
                                                elemGuid = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDStart].Value.ElemGuid.Value);
                                                elemGuid2 = ganMgr.GetCorrespondingGUIDForAllPlaylist(playlistXT.MainPlaylist.PlaylistItem, -1, toReplacePlaylistItem.PlaylistElems[elemIDEnd].Value.ElemGuid.Value);
                                                playlistXT.RemoveAssetItem(elemGuid, elemGuid2, firstPendingOperationGuid);
                                                elemIDStart = 0;
                                                elemIDEnd = 0;
                                                System.Threading.Thread.Sleep(175);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A default controller is used when the item carries none.
                            MetadataController mc = new MetadataController();
                            if (_paylistItem.MetadataController != null)
                            {
                                mc = (MetadataController)_paylistItem.MetadataController;
                            }

                            // Creates and links a new playlist from the item's name, bin IDs,
                            // keyword IDs, metadata controller, tape ID, published group IDs,
                            // VarID, gang and fill-key GUIDs and owner. Its ID is returned in
                            // plIdOfLinkedPlaylist.
                            if(playlistXT.LinkToNewPlaylist(CPlaylistControler.FillKeyNameType.Normal, _paylistItem.Name.Value, CIPRemoteConstants.FillAndKeyType.Normal, new List<int>(), _paylistItem.BinIds.ToArray(), playlist.KWID1.Value, playlist.KWID2.Value, playlist.KWID3.Value, playlist.KWID4.Value,
                                (int)playlist.KWID5, mc, false, 0, playlist.TapeID.Value, _paylistItem.PublishedGroupIds.ToArray(), _paylistItem.VarID.Value, playlist.GangGuid.Value, playlist.FillKeyGuid.Value,true, _paylistItem.Owner.Value, out plIdOfLinkedPlaylist))
                            {
                                playlistLoadedOrLinked = true;
                            }
                        }
                        #endregion

                        // Everything from here to the bin rules needs a linked MainPlaylist.
                        if (playlistLoadedOrLinked)
                        {
                            // Waits at most 1000 × 5 ms, about 5 s, for a running operation.
                            // Import continues even if it is still busy.
                            if (playlistXT.MainPlaylist.OperationInProgress)
                            {
                                int count = 0;
                                try
                                {
                                    while (playlistXT.MainPlaylist.OperationInProgress && count < 1000)
                                    {
                                        count++;
                                        System.Threading.Thread.Sleep(5);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A failure while waiting is logged and the import goes on.
                                    CLog.Log.AddException(m_LogType, e);
                                }
                            }
                            // The uint.MaxValue ticket keeps the playlist pending through the
                            // whole rebuild. It is closed by TreatOperationSucceed(uint.MaxValue)
                            // below.
                            playlistXT.MainPlaylist.AddTicketOpPending(uint.MaxValue, "ImportPlaylist");

                            // The context keeps its playlist ID if one was already set.
                            if(_importCtxt.PlaylistID<0)
                            {
                                _importCtxt.PlaylistID = plIdOfLinkedPlaylist;
                            }

                            int nbInsertedComment = 0;
                            // Start and end GUID maps shared by the group and loop branches.
                            // FillDicoWithThisGuid fills them again for each element that needs
                            // them.
                            Dictionary<int, Guid> infos = new Dictionary<int, Guid>();
                            Dictionary<int, Guid> infosEnd = new Dictionary<int, Guid>();
                            // m_NeedToUPdate stays true during the bulk insert and is reset once
                            // all elements are queued.
                            playlistXT.MainPlaylist.m_NeedToUPdate = true;
                            // Built on the linked playlist, new or replaced, to list its ganged
                            // playlists for the insert maps.
                            MagicManager.GangedPlaylistManager ganMgr2 = new MagicManager.GangedPlaylistManager(plIdOfLinkedPlaylist);

                            int commentIndex = -1;
                            Dictionary<PlaylistCtrlPlaylistElem, bool> commentsList = new Dictionary<PlaylistCtrlPlaylistElem, bool>();
                            // Anchor map for comment inserts, filled again for each comment.
                            Dictionary<int, Guid> guidIn = new Dictionary<int, Guid>();

                            // A blank or whitespace-only aux UmID leaves the aux clip unset.
                            // Otherwise the trimmed UmID is resolved to an asset ID before any
                            // element is inserted.
                            if (_paylistItem.AuxTrackUmID.Value.Trim() != "")
                            {
                                playlistXT.SetAuxClip(CPlaylistControler.GetAssetItemID(_paylistItem.AuxTrackUmID.Value.Trim()));
                            }

                            // IDs of every ganged playlist. FillDicoWithThisGuid keys a GUID per
                            // playlist, and the first ID is the one forced onto loop elements.
                            List<int> plIdsGanms = new List<int>();
                            foreach (PlaylistItem pi in ganMgr2.GetAllLinkedPlaylistss())
                            {
                                plIdsGanms.Add(pi.ID.Value);
                            }

                            // Walks the new list by index. The index is compared with
                            // startElemIndexInPreload because the replace diff matched old and new
                            // elements position by position.
                            for (int i = 0; i < _paylistItem.PlaylistElems.Count; i++)
                            {
                                try
                                {
                                    if (StaticWaitForm.Manager != null)
                                    {
                                        // Progress percentage. Example: element 5 of 20 gives 25.
                                        StaticWaitForm.Manager.SetOperationRunning(g, (byte)((float)i / (float)_paylistItem.PlaylistElems.Count * 100));
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Progress failures are logged and do not stop the insert of
                                    // the element.
                                    CLog.Log.AddException(m_LogType, e);
                                }

                                // Elements before startElemIndexInPreload are already on the
                                // player and are skipped. A value of -1 means the whole list is
                                // inserted (new playlist, or replaced list without a player).
                                if (startElemIndexInPreload <= -1 || i >= startElemIndexInPreload)
                                {

                                    PlaylistCtrlPlaylistElem plElem = _paylistItem.PlaylistElems[i];
                                    // Null entries are skipped and produce no command.
                                    if (plElem != null)
                                    {
                                        // Branch order matters. Comments come first, then groups
                                        // by IN/OUT GUID, then groups by 1-based position. Only an
                                        // element that is none of these is treated as a clip,
                                        // which may also carry a loop.
                                        if (plElem.ElemType.Value == CIPRemoteConstants.ElemPlsType.eComment)  // Comment
                                        {
                                            int nextPlayableElementIndex;
                                            for (nextPlayableElementIndex = i + 1; nextPlayableElementIndex < _paylistItem.PlaylistElems.Count; nextPlayableElementIndex++)
                                            {
                                                if (_paylistItem.PlaylistElems[nextPlayableElementIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.eElemType)
                                                {
                                                    break;
                                                }
                                            }
                                            Guid prevPlayableElementGuid = Guid.Empty;
                                            // A comment is anchored to the first following element
                                            // that is not a group end. At the end of the list the
                                            // anchor stays Guid.Empty.
                                            for (int prevPlayableElementIndex = i + 1; prevPlayableElementIndex < _paylistItem.PlaylistElems.Count; prevPlayableElementIndex++)
                                            {
                                                if (_paylistItem.PlaylistElems[prevPlayableElementIndex].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.ePlsGroupFrameEnd)
                                                {
                                                    prevPlayableElementGuid = _paylistItem.PlaylistElems[prevPlayableElementIndex].Value.ElemGuid.Value;  //must find the prev playable element after
                                                    break;
                                                }
                                            }
                                            FillDicoWithThisGuid(plIdsGanms, prevPlayableElementGuid, guidIn);//the comment in insertion order

                                            // Each comment gets its own pending-operation GUID.
                                            firstPendingOperationGuid = Guid.NewGuid();
                                            List<InsertCommentCommand> cmds = playlistXT.BuildInsertCommentCommand(plElem, guidIn, false, false, firstPendingOperationGuid);
                                            // A null command list queues nothing for this comment.
                                            if (cmds != null)
                                            {
                                                for (int j = 0; j < cmds.Count; j++)
                                                {
                                                    // Each command goes both to undo and to the pending
                                                    // queue, which runs in ExecutePendingOperations.
                                                    cmds[j].PlaylistXT.AddCommandToUndoManager(cmds[j]);
                                                    cmds[j].PlaylistXT.AddPendingOperation(cmds[j]);
                                                }
                                            }
                                            nbInsertedComment++;
                                        }
                                        else if ((!plElem.ExportGroupINGuid.IsNull) && plElem.ExportGroupINGuid.Value != Guid.Empty && (!plElem.ExportGroupOUTGuid.IsNull) && plElem.ExportGroupOUTGuid.Value != Guid.Empty)
                                        {
                                            // Both export group GUIDs must be set and non-empty.
                                            // Each GUID is keyed for every ganged playlist, and
                                            // every group command returned goes to undo and to the
                                            // pending queue. No new pending GUID is drawn here, so
                                            // the group shares the one from the last comment or
                                            // clip insert.
                                            nbGroups++;
                                            FillDicoWithThisGuid(plIdsGanms, plElem.ExportGroupINGuid.Value, infos);
                                            FillDicoWithThisGuid(plIdsGanms, plElem.ExportGroupOUTGuid.Value, infosEnd);
                                            List<GroupCommand> cmds = playlistXT.BuildGroupCommand(infos, infosEnd, plElem, firstPendingOperationGuid);
                                            for (int j = 0; j < cmds.Count; j++)
                                            {
                                                cmds[j].PlaylistXT.AddCommandToUndoManager(cmds[j]);
                                                cmds[j].PlaylistXT.AddPendingOperation(cmds[j]);
                                            }


                                        }
                                        else if (plElem.ExportGroupIN.Value > 0 && plElem.ExportGroupOUT.Value > 0)
                                        {
                                            // Positional groups. ExportGroupIN and ExportGroupOUT
                                            // are 1-based positions counted over elements that are
                                            // not group ends. Both must be positive, and the group
                                            // is counted even if the positions are rejected below.
                                            nbGroups++;
                                            // Both positions must be below the full element count,
                                            // group ends included.
                                            if (plElem.ExportGroupIN.Value < _paylistItem.PlaylistElems.Count && plElem.ExportGroupOUT.Value < _paylistItem.PlaylistElems.Count)
                                            {
                                                Guid inGuid = Guid.Empty;
                                                Guid outGuid = Guid.Empty;
                                                int cpt = 0;
                                                // Example: elements [clip A, group end, clip B, clip
                                                // C] with IN 2 and OUT 3. A gets counter 0, the
                                                // group end is skipped, B gets 1 and matches IN, C
                                                // gets 2 and matches OUT, and the scan stops.
                                                for (int j = 0; j < _paylistItem.PlaylistElems.Count; j++)
                                                {
                                                    if (_paylistItem.PlaylistElems[j].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.ePlsGroupFrameEnd)
                                                    {

                                                        // The counter is compared with value - 1 because the
                                                        // positions are 1-based.
                                                        if (cpt == plElem.ExportGroupIN.Value - 1)
                                                        {
                                                            inGuid = _paylistItem.PlaylistElems[j].Value.ElemGuid.Value;
                                                        }
                                                        if (cpt == plElem.ExportGroupOUT.Value - 1)
                                                        {
                                                            outGuid = _paylistItem.PlaylistElems[j].Value.ElemGuid.Value;
                                                        }
                                                        cpt++;
                                                        if (inGuid != Guid.Empty && outGuid != Guid.Empty)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }

                                                // If either position matched nothing, no group
                                                // command is built for this element.
                                                if (inGuid != Guid.Empty && outGuid != Guid.Empty)
                                                {
                                                    FillDicoWithThisGuid(plIdsGanms, inGuid, infos);
                                                    FillDicoWithThisGuid(plIdsGanms, outGuid, infosEnd);
                                                    // Like the GUID branch, this uses the current
                                                    // firstPendingOperationGuid without drawing a new
                                                    // one.
                                                    List<GroupCommand> cmds = playlistXT.BuildGroupCommand(infos, infosEnd, plElem, firstPendingOperationGuid);

                                                    for (int j = 0; j < cmds.Count; j++)
                                                    {

                                                        cmds[j].PlaylistXT.AddCommandToUndoManager(cmds[j]);
                                                        cmds[j].PlaylistXT.AddPendingOperation(cmds[j]);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // insert clip loop
                                            if (!plElem.ExportLoopINGuid.IsNull && plElem.ExportLoopINGuid.Value != Guid.Empty && !plElem.ExportLoopOUTGuid.IsNull && plElem.ExportLoopOUTGuid.Value != Guid.Empty)
                                            {
                                                // Loop ends are looked up by GUID in the new list.
                                                // An end that matches no element stays null and is
                                                // passed to BuildAddLoopCommand that way. Matched
                                                // ends have their playlist ID forced to the first
                                                // ganged playlist.
                                                PlaylistCtrlPlaylistElem inLoopPlElem = null;
                                                PlaylistCtrlPlaylistElem outLoopPlElem = null;
                                                for (int j = 0; j < _paylistItem.PlaylistElems.Count; j++)
                                                {
                                                    if (_paylistItem.PlaylistElems[j].Value.ElemGuid.Value == plElem.ExportLoopINGuid.Value)
                                                    {

                                                        inLoopPlElem = _paylistItem.PlaylistElems[j].Value;
                                                        //force playlist Id 
                                                        inLoopPlElem.PlaylistItemID.Value = plIdsGanms[0];
                                                    }

                                                    if (_paylistItem.PlaylistElems[j].Value.ElemGuid.Value == plElem.ExportLoopOUTGuid.Value)
                                                    {

                                                        outLoopPlElem = _paylistItem.PlaylistElems[j].Value;
                                                        //force playlist Id 
                                                        outLoopPlElem.PlaylistItemID.Value = plIdsGanms[0];
                                                    }

                                                }

                                                FillDicoWithThisGuid(plIdsGanms, plElem.ExportLoopINGuid.Value, infos);
                                                FillDicoWithThisGuid(plIdsGanms, plElem.ExportLoopOUTGuid.Value, infosEnd);

                                                // NbRunLoop is passed as the run count. The loop
                                                // commands are queued before this element's own clip
                                                // insert below.
                                                List<AddLoopCommand> cmds = playlistXT.BuildAddLoopCommand(inLoopPlElem, outLoopPlElem, plElem.NbRunLoop.Value, firstPendingOperationGuid);
                                                for (int j = 0; j < cmds.Count; j++)
                                                {

                                                    cmds[j].PlaylistXT.AddCommandToUndoManager(cmds[j]);
                                                    cmds[j].PlaylistXT.AddPendingOperation(cmds[j]);

                                                }

                                            }
                                            // Starts from the stored asset ID. It is replaced by
                                            // the UmID lookup when the element has a UmID.
                                            int assetItemIDFromUMID = plElem.AssetItemID.Value;
                                            // With a positive stored asset ID, a UmID replaces it
                                            // through the server lookup. With no UmID but a VarID,
                                            // the ID drops to 0 and the element turns virtual.
                                            // With neither, the stored ID is kept. With no
                                            // positive ID, the UmID and VarID tests further down
                                            // decide.
                                            if (plElem.AssetItemID.Value > 0)
                                            {
                                                if (plElem.UmID.Value != null && plElem.UmID.Value != "")
                                                {
                                                    // A UmID unknown on the server turns the element
                                                    // into a virtual clip rather than dropping it.
                                                    assetItemIDFromUMID = CPlaylistControler.GetClipWithThisUmID(plElem.UmID.Value);
                                                    if (assetItemIDFromUMID <= 0)
                                                    {
                                                        // The element turns virtual here. Its AssetItemID is
                                                        // zeroed later in the virtual branch.
                                                        plElem.ClipLouthID.ForceValue = CUtilities.s_VirtualClipLouthID;
                                                        plElem.IsVirtualClip.ForceValue = true;
                                                    }
                                                }
                                                else if (plElem.VarID.Value != null && plElem.VarID.Value != "")
                                                {
                                                    assetItemIDFromUMID = 0;
                                                    if (assetItemIDFromUMID <= 0)
                                                    {
                                                        plElem.ClipLouthID.ForceValue = CUtilities.s_VirtualClipLouthID;
                                                        plElem.IsVirtualClip.ForceValue = true;
                                                    }
                                                }
                                            }
                                            else if (plElem.UmID.Value != null && plElem.UmID.Value != "")
                                            {
                                                // A UmID found in the black-clip name table marks a
                                                // black clip. Its virtual in comes from VideoBorneIn
                                                // and its out is in + VideoTCDuration.
                                                if (CUtilities.s_BlackClipNameDico.ContainsKey(plElem.UmID.Value))
                                                {
                                                    plElem.IsBlackClip.ForceValue = true;
                                                    plElem.ClipLouthID.ForceValue = plElem.UmID.Value;
                                                    // The UmID itself becomes the clip ID. Example: a
                                                    // VideoBorneIn worth 2 s and a 10 s duration give a
                                                    // virtual in of 2 s and a virtual out of 12 s.
                                                    TimeCode tcIn = new TimeCode();
                                                    tcIn.SetIRQ(plElem.VideoBorneIn.Value);
                                                    plElem.INVirtual.ForceValue = tcIn;
                                                    plElem.OUTVirtual.ForceValue = tcIn + plElem.VideoTCDuration.Value;
                                                }
                                                else if (plElem.UmID.Value == CUtilities.s_VirtualClipLouthID)
                                                {
                                                    // A UmID equal to the virtual clip ID marks the
                                                    // element virtual with no server lookup.
                                                    plElem.ClipLouthID.ForceValue = CUtilities.s_VirtualClipLouthID;
                                                    plElem.IsVirtualClip.ForceValue = true;
                                                }
                                                else
                                                {
                                                    // Any other UmID is looked up. A miss turns the
                                                    // element virtual, as in the positive-ID case above.
                                                    assetItemIDFromUMID = CPlaylistControler.GetClipWithThisUmID(plElem.UmID.Value);
                                                    if (assetItemIDFromUMID <= 0)
                                                    {
                                                        plElem.ClipLouthID.ForceValue = CUtilities.s_VirtualClipLouthID;
                                                        plElem.IsVirtualClip.ForceValue = true;
                                                    }
                                                }
                                            }
                                            else if (plElem.VarID.Value != null && plElem.VarID.Value != "")
                                            {
                                                // With only a VarID the element is virtual. Its in
                                                // comes from VideoBorneIn and its out is in plus
                                                // VideoTCDuration, as for black clips.
                                                assetItemIDFromUMID = 0;
                                                if (assetItemIDFromUMID <= 0)
                                                {
                                                    plElem.ClipLouthID.ForceValue = CUtilities.s_VirtualClipLouthID;
                                                    plElem.IsVirtualClip.ForceValue = true;
                                                    TimeCode tcIn = new TimeCode();
                                                    tcIn.SetIRQ(plElem.VideoBorneIn.Value);
                                                    plElem.INVirtual.ForceValue = tcIn;
                                                    plElem.OUTVirtual.ForceValue = tcIn + plElem.VideoTCDuration.Value;
                                                }
                                            }

                                            // Black clips always play from 0 to their duration,
                                            // for both video and audio.
                                            if (plElem.IsBlackClip.Value)
                                            {
                                                plElem.VideoBorneIn.Value = 0;
                                                plElem.VideoBorneOut.Value = plElem.VideoTCDuration.Value.ToIRQ();

                                                plElem.AudioBorneIn.Value = 0;
                                                // Copies the video out just computed, so it has to
                                                // come after it.
                                                plElem.AudioBorneOut.Value = plElem.VideoBorneOut.Value;
                                            }

                                            // Virtual clip bounds, in order of precedence: LTC in
                                            // with optional duration; an existing VideoBorneIn
                                            // plus duration; duration only from 0; or otherwise an
                                            // open end set to uint.MaxValue.
                                            if (plElem.IsVirtualClip.Value)
                                            {
                                                // Every ganged playlist is keyed to Guid.Empty in
                                                // the map passed to InsertVirtualClip.
                                                Dictionary<int, Guid> guidList = new Dictionary<int, Guid>();
                                                FillDicoWithThisGuid(plIdsGanms, Guid.Empty, guidList);

                                                // NameVirtual takes ClipName only when one is set.
                                                // Otherwise the imported virtual name is kept.
                                                if (plElem.ClipName.Value != null)
                                                {
                                                    plElem.NameVirtual.Value = plElem.ClipName.Value;
                                                }
                                                // Case 1: no positive VideoBorneIn and a set in LTC,
                                                // so the LTC is the in point. The out is set only
                                                // when a duration exists, otherwise the imported out
                                                // is kept. The boundaries mode is forced to normal.
                                                if (plElem.VideoBorneIn.Value <= 0 && (plElem.VideoTCInLTC.Value) != TimeCode.Empty)// set In
                                                {
                                                    plElem.INVirtual.Value = plElem.VideoTCInLTC.Value;
                                                    // BorneIn is derived back from the LTC, so the out
                                                    // sum below adds two values in the same units.
                                                    plElem.VideoBorneIn.Value = plElem.INVirtual.Value.ToIRQ();
                                                    if (plElem.VideoTCDuration.Value != TimeCode.Empty)
                                                    {
                                                        plElem.OUTVirtual.Value = plElem.INVirtual.Value + plElem.VideoTCDuration.Value;
                                                        plElem.VideoBorneOut.Value = plElem.VideoBorneIn.Value + plElem.VideoTCDuration.Value.ToIRQ();
                                                    }
                                                    plElem.BoundariesMode.Value = CIPRemoteConstants.BoundariesMode.eNormal;
                                                }
                                                else if (plElem.VideoBorneIn.Value > 0)
                                                {
                                                    // Case 2: VideoBorneIn is already positive, so the
                                                    // in time code is rebuilt from it in the duration's
                                                    // video format and the out is in plus duration. The
                                                    // boundaries mode is left as imported.
                                                    TimeCode tcDur = new TimeCode(plElem.VideoTCDuration.Value.VideoFormat);
                                                    tcDur.SetIRQ(plElem.VideoBorneIn.Value);
                                                    plElem.INVirtual.Value = tcDur;
                                                    plElem.OUTVirtual.Value = tcDur + plElem.VideoTCDuration.Value;
                                                    plElem.VideoBorneOut.Value = plElem.VideoBorneIn.Value + plElem.VideoTCDuration.Value.ToIRQ();
                                                }
                                                else if (plElem.VideoBorneOut.Value <= 0 && (plElem.VideoTCDuration.Value) != TimeCode.Empty)
                                                {
                                                    // Case 3: no in and no out but a duration, so the
                                                    // clip runs from 0 for that duration and a null
                                                    // boundaries mode becomes normal. Example: a 5 s
                                                    // duration gives in 0 and a VideoBorneOut of ToIRQ(5
                                                    // s).
                                                    TimeCode tcDur = new TimeCode(plElem.VideoTCDuration.Value.VideoFormat);
                                                    plElem.INVirtual.Value = TimeCode.Empty;
                                                    plElem.VideoBorneIn.Value = 0;
                                                    if (plElem.BoundariesMode.IsNull)
                                                    {
                                                        plElem.BoundariesMode.Value = CIPRemoteConstants.BoundariesMode.eNormal;
                                                    }
                                                    plElem.OUTVirtual.Value = plElem.VideoTCDuration.Value;
                                                    plElem.VideoBorneOut.Value = plElem.VideoBorneIn.Value + plElem.VideoTCDuration.Value.ToIRQ();
                                                }
                                                else if (plElem.VideoBorneOut.Value <= 0)
                                                {
                                                    // uint.MaxValue marks an out point with no known
                                                    // end.
                                                    plElem.VideoBorneOut.Value = uint.MaxValue;
                                                    plElem.OUTVirtual.Value = TimeCode.Empty;
                                                }
                                                // The audio bounds of a virtual clip copy its final
                                                // video bounds.
                                                plElem.AudioBorneIn.Value = plElem.VideoBorneIn.Value;
                                                plElem.AudioBorneOut.Value = plElem.VideoBorneOut.Value;

                                                // Virtual clips reference no server asset, so serial
                                                // number, asset ID and element number are zeroed.
                                                plElem.ClipLouthID.Value = CUtilities.s_VirtualClipLouthID;
                                                plElem.LsmSerialNum.Value = 0;
                                                plElem.AssetItemID.Value = 0;
                                                plElem.PlaylistElemNum.Value = 0;

                                                // V2 tag offsets on a virtual clip are made absolute
                                                // from its in point, in the same way as for real
                                                // clips.
                                                if (_fromV2Import && plElem.tags != null)
                                                {
                                                    foreach (PlaylistTag t in plElem.tags)
                                                    {
                                                        t.TcField.Value = plElem.VideoBorneIn.Value + t.TcField.Value;

                                                    }
                                                }

                                                // A fresh GUID for each virtual clip keeps its
                                                // pending operations apart from those of the
                                                // previous element.
                                                firstPendingOperationGuid = Guid.NewGuid();
                                                // Virtual clips are inserted here. The shared insert
                                                // further down is skipped for them unless they are
                                                // black.
                                                if (playlistXT.InsertVirtualClip(plElem, guidList, plElem.IsInGroupID.Value, plElem.IDLoop.Value != 0, firstPendingOperationGuid, false,plElem.VarID.Value, null, false))
                                                {
                                                    // Counted only when InsertVirtualClip returns true.
                                                    nbInsertedClips++;
                                                }
                                            }
                                            else
                                            {
                                                // Stores the asset ID chosen above, which may be the
                                                // result of the UmID lookup.
                                                plElem.AssetItemID.Value = assetItemIDFromUMID;
                                                AssetItem assetItem = new AssetItem();
                                                assetItem.ID.Value = assetItemIDFromUMID;
                                                // If the asset cannot be loaded, the imported bounds
                                                // are kept unchanged and the element is still
                                                // inserted below.
                                                if (assetItem.LoadFromDB(false))
                                                {
                                                    // For a fresh import the in point comes from the
                                                    // element LTC relative to the asset's time-of-day
                                                    // in. Example: TodTCIn 10:00:00:00 and LTC
                                                    // 10:00:02:00 give BorneIn + ToIRQ(2 s).
                                                    if (!_fromV2Import)
                                                    {
                                                        // Gives the element's in LTC the date of the asset's
                                                        // time-of-day in before it is compared with the
                                                        // asset limits below.
                                                        plElem.VideoTCInLTC.Value.SetDate(assetItem.AssetItemTodTCIn.Value.ToDateTime());
                                                        // An LTC that is empty or outside the asset's
                                                        // time-of-day limits falls back to BorneIn if the
                                                        // duration fits inside BorneIn..BorneOut. Otherwise
                                                        // it falls back to ProtectIn.
                                                        if (plElem.VideoTCInLTC.Value == TimeCode.Empty || plElem.VideoTCInLTC.Value < assetItem.AssetItemTodLimitIn.Value ||
                                                            plElem.VideoTCInLTC.Value > assetItem.AssetItemTodLimitOut.Value)
                                                        {
                                                            // Example: a 4 s duration with BorneOut − BorneIn
                                                            // worth 10 s keeps BorneIn. A 12 s duration does not
                                                            // fit and falls back to ProtectIn.
                                                            if (plElem.VideoTCDuration.Value != TimeCode.Empty && plElem.VideoTCDuration.Value.ToIRQ() <= assetItem.BorneOut.Value - assetItem.BorneIn.Value)
                                                            {
                                                                plElem.VideoBorneIn.Value = assetItem.BorneIn.Value;
                                                            }
                                                            else
                                                            {
                                                                plElem.VideoBorneIn.Value = assetItem.ProtectIn.Value;
                                                            }
                                                        }
                                                        else if (plElem.VideoTCInLTC.Value > assetItem.AssetItemTodTCIn.Value)
                                                        {
                                                            // GetDuration is called with the later time first,
                                                            // giving the positive gap that is added to BorneIn.
                                                            TimeCode tc = TimeCode.GetDuration(plElem.VideoTCInLTC.Value, assetItem.AssetItemTodTCIn.Value);
                                                            plElem.VideoBorneIn.Value = assetItem.BorneIn.Value + tc.ToIRQ();
                                                        }
                                                        else if (plElem.VideoTCInLTC.Value < assetItem.AssetItemTodTCIn.Value)
                                                        {
                                                            // Example: TodTCIn 10:00:00:00 and LTC 09:59:58:00
                                                            // give BorneIn − ToIRQ(2 s).
                                                            TimeCode tc = TimeCode.GetDuration(assetItem.AssetItemTodTCIn.Value, plElem.VideoTCInLTC.Value);
                                                            plElem.VideoBorneIn.Value = assetItem.BorneIn.Value - tc.ToIRQ();
                                                        }
                                                        else
                                                        {
                                                            // An LTC equal to the time-of-day in maps to BorneIn
                                                            // itself.
                                                            plElem.VideoBorneIn.Value = assetItem.BorneIn.Value;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // In a V2 import VideoBorneIn is an offset from
                                                        // ProtectIn. Tags hold offsets from the in point and
                                                        // are made absolute here. Example: In 1000 and tag
                                                        // 50 give 1050.
                                                        plElem.VideoBorneIn.Value = assetItem.ProtectIn.Value + plElem.VideoBorneIn.Value;
                                                        if (plElem.tags != null)
                                                        {
                                                            foreach (PlaylistTag t in plElem.tags)
                                                            {
                                                                t.TcField.Value = plElem.VideoBorneIn.Value + t.TcField.Value;
                                                            }
                                                        }
                                                    }

                                                    // The out point follows the same time-of-day mapping
                                                    // as the in point, measured against
                                                    // AssetItemTodTCOut and BorneOut.
                                                    if (plElem.VideoTCOutLTC.Value != TimeCode.Empty)
                                                    {
                                                        plElem.VideoTCOutLTC.Value.SetDate(assetItem.AssetItemTodTCOut.Value.ToDateTime());
                                                        // Out of limits: when the in LTC is set and earlier
                                                        // than the out LTC, the out is BorneIn plus the LTC
                                                        // span, otherwise ProtectOut. Example: LTC in
                                                        // 10:00:00:00 and out 10:00:06:00 give VideoBorneIn
                                                        // + ToIRQ(6 s). Here an LTC equal to the upper limit
                                                        // also counts as out of limits, unlike the in test.
                                                        if (plElem.VideoTCOutLTC.Value < assetItem.AssetItemTodLimitIn.Value || plElem.VideoTCOutLTC.Value >= assetItem.AssetItemTodLimitOut.Value)
                                                        {
                                                            if (plElem.VideoTCInLTC.Value != TimeCode.Empty && plElem.VideoTCOutLTC.Value > plElem.VideoTCInLTC.Value)
                                                            {
                                                                TimeCode tc = TimeCode.GetDuration(plElem.VideoTCOutLTC.Value, plElem.VideoTCInLTC.Value);
                                                                plElem.VideoBorneOut.Value = plElem.VideoBorneIn.Value + tc.ToIRQ();
                                                            }
                                                            else
                                                            {
                                                                plElem.VideoBorneOut.Value = assetItem.ProtectOut.Value;
                                                            }
                                                        }
                                                        else if (plElem.VideoTCOutLTC.Value > assetItem.AssetItemTodTCOut.Value)
                                                        {
                                                            // Example: TodTCOut 10:01:00:00 and an out LTC of
                                                            // 10:01:03:00 give BorneOut + ToIRQ(3 s). An out LTC
                                                            // of 10:00:58:00 would give BorneOut − ToIRQ(2 s).
                                                            plElem.VideoBorneOut.Value = assetItem.BorneOut.Value + TimeCode.GetDuration(plElem.VideoTCOutLTC.Value, assetItem.AssetItemTodTCOut.Value).ToIRQ();
                                                        }
                                                        else if (plElem.VideoTCOutLTC.Value < assetItem.AssetItemTodTCOut.Value)
                                                        {
                                                            plElem.VideoBorneOut.Value = assetItem.BorneOut.Value - TimeCode.GetDuration(assetItem.AssetItemTodTCOut.Value, plElem.VideoTCOutLTC.Value).ToIRQ();
                                                        }
                                                        else
                                                        {
                                                            plElem.VideoBorneOut.Value = assetItem.BorneOut.Value;
                                                        }


                                                    }
                                                    else
                                                    {
                                                        // Without an out LTC the out point is In + duration,
                                                        // or BorneOut when there is no duration. It is then
                                                        // clamped to ProtectOut.
                                                        if (plElem.VideoTCDuration.Value != TimeCode.Empty)
                                                        {
                                                            // Example: VideoBorneIn plus a duration that passes
                                                            // ProtectOut is cut back to ProtectOut by the clamp
                                                            // below.
                                                            plElem.VideoBorneOut.Value = plElem.VideoBorneIn.Value + plElem.VideoTCDuration.Value.ToIRQ();
                                                        }
                                                        else
                                                        {
                                                            plElem.VideoBorneOut.Value = assetItem.BorneOut.Value;
                                                        }
                                                        // The clamp applies to both fallbacks, so an asset
                                                        // BorneOut beyond ProtectOut is cut as well.
                                                        if (plElem.VideoBorneOut.Value >= assetItem.ProtectOut.Value)
                                                        {
                                                            plElem.VideoBorneOut.Value = assetItem.ProtectOut.Value;
                                                        }


                                                    }

                                                    //audio
                                                    if (plElem.AudioTCInLTC.Value != TimeCode.Empty)
                                                    {
                                                        // Audio in follows the video in mapping with one
                                                        // difference: an LTC outside the limits goes
                                                        // straight to ProtectIn, with no BorneIn fallback.
                                                        plElem.AudioTCInLTC.Value.SetDate(assetItem.AssetItemTodTCIn.Value.ToDateTime());
                                                        if (plElem.AudioTCInLTC.Value < assetItem.AssetItemTodLimitIn.Value || plElem.AudioTCInLTC.Value > assetItem.AssetItemTodLimitOut.Value)
                                                        {
                                                            plElem.AudioBorneIn.Value = assetItem.ProtectIn.Value;
                                                        }
                                                        else if (plElem.AudioTCInLTC.Value > assetItem.AssetItemTodTCIn.Value)
                                                        {
                                                            plElem.AudioBorneIn.Value = assetItem.BorneIn.Value + TimeCode.GetDuration(plElem.AudioTCInLTC.Value, assetItem.AssetItemTodTCIn.Value).ToIRQ();
                                                        }
                                                        else if (plElem.AudioTCInLTC.Value < assetItem.AssetItemTodTCIn.Value)
                                                        {
                                                            plElem.AudioBorneIn.Value = assetItem.BorneIn.Value - TimeCode.GetDuration(assetItem.AssetItemTodTCIn.Value, plElem.AudioTCInLTC.Value).ToIRQ();
                                                        }
                                                        else
                                                        {
                                                            plElem.AudioBorneIn.Value = assetItem.BorneIn.Value;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without an audio in LTC, AudioBorneIn is an offset
                                                        // from ProtectIn.
                                                        plElem.AudioBorneIn.Value = assetItem.ProtectIn.Value + plElem.AudioBorneIn.Value;
                                                    }

                                                    // Audio out follows the video out mapping, but an
                                                    // LTC outside the limits goes to ProtectOut with no
                                                    // span computed from the in LTC.
                                                    if (plElem.AudioTCOutLTC.Value != TimeCode.Empty)
                                                    {
                                                        plElem.AudioTCOutLTC.Value.SetDate(assetItem.AssetItemTodTCOut.Value.ToDateTime());
                                                        if (plElem.AudioTCOutLTC.Value < assetItem.AssetItemTodLimitIn.Value || plElem.AudioTCOutLTC.Value >= assetItem.AssetItemTodLimitOut.Value)
                                                        {
                                                            plElem.AudioBorneOut.Value = assetItem.ProtectOut.Value;
                                                        }
                                                        else if (plElem.AudioTCOutLTC.Value > assetItem.AssetItemTodTCOut.Value)
                                                        {
                                                            plElem.AudioBorneOut.Value = assetItem.BorneOut.Value + TimeCode.GetDuration(plElem.AudioTCOutLTC.Value, assetItem.AssetItemTodTCOut.Value).ToIRQ();
                                                        }
                                                        else if (plElem.AudioTCOutLTC.Value < assetItem.AssetItemTodTCOut.Value)
                                                        {
                                                            plElem.AudioBorneOut.Value = assetItem.BorneOut.Value - TimeCode.GetDuration(assetItem.AssetItemTodTCOut.Value, plElem.AudioTCOutLTC.Value).ToIRQ();
                                                        }
                                                        else
                                                        {
                                                            plElem.AudioBorneOut.Value = assetItem.BorneOut.Value;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Audio out falls back the same way as video out and
                                                        // is clamped to ProtectOut.
                                                        if (plElem.AudioTCDuration.Value != TimeCode.Empty)
                                                        {
                                                            // Example: AudioBorneIn plus AudioTCDuration, then
                                                            // clamped to ProtectOut like the video out.
                                                            plElem.AudioBorneOut.Value = plElem.AudioBorneIn.Value + plElem.AudioTCDuration.Value.ToIRQ();
                                                        }
                                                        else
                                                        {
                                                            plElem.AudioBorneOut.Value = assetItem.BorneOut.Value;
                                                        }
                                                        if (plElem.AudioBorneOut.Value >= assetItem.ProtectOut.Value)
                                                        {
                                                            plElem.AudioBorneOut.Value = assetItem.ProtectOut.Value;
                                                        }
                                                    }
                                                }
                                            }

                                            // The insert map keys every ganged playlist to
                                            // Guid.Empty, as for virtual clips.
                                            Dictionary<int, Guid> guidList1 = new Dictionary<int, Guid>();
                                            FillDicoWithThisGuid(plIdsGanms, Guid.Empty, guidList1);

                                            // Drawn for every clip element, even when the insert
                                            // below is skipped for a virtual clip.
                                            firstPendingOperationGuid = Guid.NewGuid();

                                            // Real and black clips are inserted with the restore
                                            // or preload action chosen at the top.
                                            if (plElem.IsBlackClip.Value || !plElem.IsVirtualClip.Value)
                                            {
                                                if (playlistXT.InsertElemPlaylist(plElem, guidList1, -1, false, 0, true, firstPendingOperationGuid, false, actionForRestore, false))
                                                {
                                                    // Custom fields and third-party ID are written
                                                    // directly only for a playlist with no server serial
                                                    // number.
                                                    if (playlistXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value <= 0)
                                                    {
                                                        playlistXT.UpdateCustomFieldsAndThirdParty(plElem.ElemGuid.Value, plElem.ThirdPartyID.Value, plElem.CustomField1.Value,
                                                            plElem.CustomField2.Value, plElem.CustomField3.Value, plElem.CustomField4.Value, plElem.CustomField5.Value, plElem.CustomField6.Value);
                                                    }
                                                    // Counted only when InsertElemPlaylist returns true.
                                                    // The custom field write above depends on the same
                                                    // result.
                                                    nbInsertedClips++;
                                                }
                                            }
                                        }

                                        // Flush of buffered comments at commentIndex. Every entry
                                        // in commentsList shares one fresh GUID and is anchored on
                                        // the current element's GUID in each ganged playlist.
                                        if (commentIndex > -1 && i == commentIndex)
                                        {//inserting of all comments
                                            FillDicoWithThisGuid(plIdsGanms, _paylistItem.PlaylistElems[i].Value.ElemGuid.Value, guidIn);//the comment in insertion order
                                            firstPendingOperationGuid = Guid.NewGuid();
                                            foreach (KeyValuePair<PlaylistCtrlPlaylistElem, bool> pair in commentsList)
                                            {
                                                // Each buffered comment takes the shared GUID as its
                                                // own element GUID before its commands are built.
                                                pair.Key.ElemGuid.Value = firstPendingOperationGuid;

                                                List<InsertCommentCommand> cmds = playlistXT.BuildInsertCommentCommand(pair.Key, guidIn, false, false, firstPendingOperationGuid);
                                                if (cmds != null)
                                                {
                                                    for (int j = 0; j < cmds.Count; j++)
                                                    {
                                                        cmds[j].PlaylistXT.AddCommandToUndoManager(cmds[j]);
                                                        cmds[j].PlaylistXT.AddPendingOperation(cmds[j]);
                                                    }
                                                }
                                            }

                                            // Resetting both lets a later buffer be flushed at its
                                            // own index.
                                            commentIndex = -1;
                                            commentsList.Clear();
                                        }
                                    }

                                }
                            }

                            playlistXT.MainPlaylist.m_NeedToUPdate = false;
                            try
                            {
                                // A failure while closing the ticket is logged, and the pending
                                // operations still run below.
                                if (playlistXT != null && playlistXT.MainPlaylist != null)
                                {
                                    // Matches the uint.MaxValue ticket added before the insert
                                    // loop.
                                    playlistXT.MainPlaylist.TreatOperationSucceed(uint.MaxValue);
                                }
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(m_LogType, e);
                            }

                            // Pending operations run only after the import ticket is closed.
                            playlistXT.ExecutePendingOperations();

                            // Copies the linked playlist's ID into the local playlist object,
                            // which is the stored one on the replace path. This happens before the
                            // fill type is restored and the row is saved.
                            playlist.ID.Value = playlistXT.MainPlaylist.PlaylistItem.PlaylistID.Value;
                            // Restores the fill type read from the imported playlist.
                            playlistXT.MainPlaylist.PlaylistItem.Playlist.FillKeyType.Value = (byte)m_FillType;
                            // Saved after the fill type is restored, so the stored row carries the
                            // imported fill type and not the Normal used by the link call.
                            playlistXT.MainPlaylist.PlaylistItem.Playlist.UpdateInDB(true);
                            // Gang links are set only when a gang GUID exists, the playlist has no
                            // master list yet, and more than one playlist shares the GUID.
                            if (playlist.GangGuid.Value != Guid.Empty && playlist.MSListID.Value <= 0)
                            {
                                List<int> plItd = new List<int>();
                                // Collects the IDs of every playlist sharing the gang GUID. A
                                // single result means only this playlist has it, and no link is
                                // made.
                                plItd.AddRange(CPlaylistControler.GetGangPlaylist((Guid)playlist.GangGuid));
                                if (plItd.Count > 1)
                                {
                                    SetGangPlaylist(plItd);
                                }
                            }

                            // Fill/key links are set only when a fill-key GUID exists and no
                            // fill-key ID is assigned.
                            if (playlist.FillKeyGuid.Value != Guid.Empty && playlist.FillKeyID.Value <= 0)
                            {
                                List<int> plItd = new List<int>();
                                // Asked with the fill-key GUID and this playlist's ID. Unlike the
                                // gang test, one match is enough to set the links.
                                plItd.AddRange(CPlaylistControler.GetFillKeyPlaylist(playlist.FillKeyGuid.Value, plIdOfLinkedPlaylist));
                                if (plItd.Count > 0)
                                {
                                    SetFillKeyPlaylist(plIdOfLinkedPlaylist, plItd);
                                }
                            }
                            // BIN MANAGER
                            if (_importCtxt.BinID > 0)
                            {
                                // A positive bin ID in the context adds the playlist to that bin.
                                BinManager.BinManager.Instance.InsertElemInBin(_importCtxt.BinID, plIdOfLinkedPlaylist, CIPRemoteConstants.BinElemType.ePlaylist);
                            }

                            // Becomes true once any make-online request is sent. If it stays
                            // false, bin rules run for an update of this playlist instead.
                            bool packetSendOrPreloadSent = false;
                            // Put online on the context server unless the playlist is already
                            // there or the server matches _lsmSerialNum.
                            if (_importCtxt.LsmSN > 0)
                            {
                                // Example: context server 7. A playlist already on 7 is skipped.
                                // One on 3 goes online on 7 unless _lsmSerialNum is also 7. A
                                // _lsmSerialNum of 0 does not block it.
                                if (playlistXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value != _importCtxt.LsmSN)
                                {
                                    if (_lsmSerialNum <= 0 || _lsmSerialNum != _importCtxt.LsmSN)
                                    {
                                        // The context server gets true and the restore action
                                        // chosen at the top.
                                        MakePlaylistOnline(plIdOfLinkedPlaylist, _importCtxt.LsmSN, true, actionForRestore);
                                        packetSendOrPreloadSent = true;
                                    }
                                }

                            }

                            // Each serial number in xtList is a channel that may also receive the
                            // playlist.
                            if (xtList.Count > 0)
                            {
                                // The pending make-online count is one more when the player's PGM
                                // channel is not among the target servers.
                                int offset = 0;
                                // Example: xtList {4, 5} with a PGM-linked player on channel 9
                                // registers an expected count of 3. With the player on channel 4
                                // the count stays 2.
                                if (_playListControler != null && _playListControler.PlayerControler != null && _playListControler.PlayerControler.IsLinkedToPGM
                                    && _playListControler.PlayerControler.CurrentChannelInfo.LsmSerialNumber > 0 && !xtList.Contains(_playListControler.PlayerControler.CurrentChannelInfo.LsmSerialNumber))
                                {
                                    offset = 1;
                                }
                                foreach (int plXtID in xtList)//Replace also playlist online on this channel
                                {
                                        // Channels already showing a playlist with the same VarID
                                        // are skipped.
                                        if (!CPlaylistControler.IsPlaylistOnlineBasedOnVarID(_paylistItem.VarID.Value, plXtID))
                                        {
                                            // The channel equal to _lsmSerialNum is skipped, as
                                            // for the context server above.
                                            if (_lsmSerialNum <= 0 || _lsmSerialNum != plXtID)
                                            {
                                                // The expected make-online count is registered once
                                                // per playlist, and only for a playlist with no
                                                // server.
                                                if (_paylistItem.LsmSerialNum.Value == 0 && !m_PendingMakeOnlineFromImport.ContainsKey(plIdOfLinkedPlaylist))
                                                {
                                                    // The registered count is xtList.Count plus offset.
                                                    // The ContainsKey test keeps a second channel from
                                                    // registering it again.
                                                    m_PendingMakeOnlineFromImport.Add(plIdOfLinkedPlaylist, xtList.Count+offset);
                                                }

                                                // On a low-res player the preload is deferred
                                                // through the pending dictionary instead of being
                                                // done directly below.
                                                if (_playListControler != null && _playListControler.PlayerControler != null && _playListControler.PlayerControler.IsLoResPlayer && !m_PendingMakeOnlineFromPreloadPl.ContainsKey(plIdOfLinkedPlaylist))
                                                {
                                                    insertClipInPlaylistAndPreloadWasDone = false;
                                                    // The player is stored against the playlist ID only
                                                    // once. A later channel finds the key and leaves the
                                                    // flag unchanged.
                                                    m_PendingMakeOnlineFromPreloadPl.Add(plIdOfLinkedPlaylist, _playListControler.PlayerControler);
                                                }

                                                // Sent for each qualifying channel with the same
                                                // restore action. The extra false argument is the
                                                // only difference from the context-server call.
                                                MakePlaylistOnline(plIdOfLinkedPlaylist, plXtID, true, actionForRestore, false);
                                                packetSendOrPreloadSent = true;
                                            }
                                        }
                                }
                            }

                            // BIN MANAGER
                            if (!packetSendOrPreloadSent)
                            {
                                // Nothing was sent online, so bin rules are applied directly as an
                                // update of this playlist.
                                BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.eUpdate, new int[] { plIdOfLinkedPlaylist });
                            }
                        }
                        else
                        {
                            // Linking failed, so nothing was inserted, saved or put online, and
                            // false is returned. The steps below still run.
                            res = false;
                        }

                        if ((plIDToReplace > 0 && _lsmSerialNum > 0) || (plIDToReplace <= 0 || _lsmSerialNum <= 0))
                        {
                            // Hands the linked playlist's ID back to the caller. It is -1 when the
                            // playlist to replace could not be loaded.
                            newplaylistId = plIdOfLinkedPlaylist;
                            // Preloading happens only for a controller linked to PGM. A player
                            // that is not linked to PGM is handled after this block.
                            if (_playListControler != null && _playListControler.PlayerControler != null && _playListControler.IsLinkedToPgm)
                            {
                                // A low-res player whose preload was deferred in the channel loop
                                // is not preloaded here.
                                if (!_playListControler.PlayerControler.IsLoResPlayer || insertClipInPlaylistAndPreloadWasDone)
                                {
                                    // A replaced list with a server serial number different from
                                    // the player's channel waits for the clip inserts before
                                    // preloading. Other cases preload at once.
                                    if (_paylistItem.PlaylistElems.Count > 0 && playlistXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value > 0 && plIDToReplace > 0
                                        && _playListControler.PlayerControler.CurrentChannelInfo.LsmSerialNumber != playlistXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value)
                                    {
                                        // Receives the new element count and the replaced playlist
                                        // ID, together with the player, the new ID and the restore
                                        // action.
                                        DoWaitInsertClipInPlaylistAndPreload(_paylistItem.PlaylistElems.Count, _playListControler.PlayerControler, newplaylistId, false, actionForRestore, plIDToReplace);
                                    }
                                    else
                                    {
                                        // New playlists, and replaced ones on the player's own
                                        // server, are preloaded at once.
                                        PreloadPlaylistOnThisPlayer(_playListControler.PlayerControler, newplaylistId, false, actionForRestore);
                                    }
                                }
                            }
                        }

                        // A player not linked to PGM is linked to the new playlist instead.
                        if (_playListControler != null && _playListControler.PlayerControler != null && !_playListControler.PlayerControler.IsLinkedToPGM)
                        {
                            _playListControler.LinkToPlaylist(newplaylistId);
                        }

                        // Notifies clients that the playlist changed.
                        m_IpConn.pAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(plIdOfLinkedPlaylist, new IpdDataObject.IpNumOpDB());

                        // Set to null so the finally block does not destroy it a second time.
                        playlistXT.Destroy();
                        playlistXT = null;

                        if (StaticWaitForm.Manager != null)
                        {
                            StaticWaitForm.Manager.SetOperationRunning(g, (byte)(2));
                        }
                    }

                }
                catch (Exception e)
                {
                    // Any exception from the import is logged and the result becomes false. The
                    // wait form is still cleaned up in finally.
                    CLog.Log.AddException(m_LogType, e);
                    res = false;
                }
                finally
                {
                    // Always releases the connection and playlistXT, and closes the wait form,
                    // even after an exception. A failure here is logged and does not change the
                    // result.
                    if (m_IpConn != null)
                    {
                        m_IpConn.Dispose();
                        m_IpConn = null;
                    }
                    if (playlistXT != null)
                    {
                        playlistXT.Destroy();
                        playlistXT = null;
                    }
                    try
                    {
                        if (StaticWaitForm.Manager != null)
                        {
                            // Removes the import operation before closing the form and clearing
                            // topmost.
                            StaticWaitForm.Manager.RemoveOperation(new List<Guid>() { g });
                            StaticWaitForm.Manager.CloseWaitingForm();
                            StaticWaitForm.Manager.SetTopMost(false);
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }

                // True after a completed import or a null item. False when linking failed or an
                // exception was caught.
                return res;
            }

            #endregion
        }
    }
