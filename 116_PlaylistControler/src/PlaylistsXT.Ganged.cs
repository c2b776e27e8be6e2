/*
 * Inserts one element into every playlist ganged with the main playlist, handing each actual
 * insertion to the per-playlist InsertElemPlaylist or InsertBlackClip. Before inserting, it asks
 * the gang manager for the group and loop ids in each playlist that match the caller's. It then
 * scans each destination playlist around the target guid to choose the loop id the new element
 * joins. A black-clip request goes unchanged to every linked playlist; any other request follows
 * the action list the gang manager derives, which can substitute a linked asset or a black clip
 * per playlist. Results are ANDed so one failed playlist yields false, and exceptions are logged
 * rather than thrown.
 */
namespace PlaylistControler
{
    using CLog = Log.CLog;
    using static PlaylistControler.PlaylistElemManager;
    using RenlaNix;
    using static RenlaNix.CIPRemoteConstants;
    using global::Log.CLog;
    using global::MagicManager;
    using global::MonitoringManager;
    using global::UndoManager;
    using IpdDataObject;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Concurrent;
    using TimeLineObjects;

    public partial class PlaylistsXT : IMonitorable
    {
        #region Methods

        #region Elem Begin

        /// <summary>
        /// Insert synchronously a clip in all playlists if requested
        /// </summary>
        /// <param name="_ElemPlaylist">element to add / replace</param>
        /// <param name="_ElemGuidDestDico">Element guid positions for each playlist</param>
        /// <param name="_AppendGroupID">Group id for all clips</param>
        /// <param name="_appendInLoop">if true, add clip in a loop</param>
        /// <param name="_appendLoopID">If not 0 Loop id for append in loop case for all playlist</param>
        /// <param name="_IsANewElemPlaylistButKeepCurrentInfo">If True the clip will be considered as a new playlist element but will keep every information is was previously setted</param>
        /// <param name="_OperationGroupGuid">UndoGroupGuidOperationAction.s_NoAffectation if a standalone operation otherwise the group guid.</param>
        /// <param name="_IsFromReplaceByLinkedClip">if from replace by linked clip function, then use Linked action</param>
        internal bool InsertElemPlaylist(PlaylistCtrlPlaylistElem _ElemPlaylist, Dictionary<int, Guid> _ElemGuidDestDico,
            int _AppendGroupID, bool _appendInLoop, int _appendLoopID, bool _IsANewElemPlaylistButKeepCurrentInfo, Guid _OperationGroupGuid, bool _IsFromReplaceByLinkedClip, ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist,bool _OperationComeFromIP)
        {
            // Holds the result of the most recent per-playlist insertion; it stays false when
            // GangManager is null or no playlist is visited, so those cases return false.
            bool bResult = false;
            // Accumulates every per-playlist result with &=; it starts true and only turns false
            // after a failed insertion.
            bool bAllInserted = true;
            try
            {
                // Without a gang manager nothing is inserted, not even into the main playlist, and
                // the method returns false.
                if (GangManager != null)
                {
                    // Loop id handed to each insertion; it is overwritten per playlist by the loop
                    // map lookup and by the neighbour scan below.
                    UInt32 MediaID;
                    //first create a special action to see what kind of element is linked to the current playlist element and if this ActionClip is allowed or not to be inserted
                    GangedPlaylistManager.PlaylistElemAction Action = new GangedPlaylistManager.PlaylistElemAction(this.m_MainPlaylist.PlaylistItem, GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Insert, _ElemPlaylist.AssetItemID.Value, _ElemGuidDestDico);
                    // The action is built from the main playlist and the requested asset, and the
                    // gang manager expands it into per-playlist actions. Each action's Operation
                    // and Element decide below whether the same element, a linked asset's element
                    // or a black clip is inserted. Only the non-black branch reads this list.
                    List<GangedPlaylistManager.PlaylistElemAction> ClipAction = this.GangManager.GetActionsForPlaylistElem(Action, null, _IsFromReplaceByLinkedClip ? GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.LinkedAction : GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.NoOp, false);
                    // Asset id of the last Insert action processed, passed to InsertBlackClip; a
                    // black-clip action met before any Insert action gets -1.
                    Int32 MasterAssetId = -1;
                    // MediaID starts as the requested loop id. In the non-black branch each
                    // playlist then takes its own entry from the loop map before its scan.
                    MediaID = (uint)_appendLoopID;
                    // A single destination instance shared by all Insert actions; when the
                    // requested element already exists, it is reloaded and overwritten for each
                    // linked asset rather than recreated.
                    PlaylistCtrlPlaylistElem InfoClipDest = new PlaylistCtrlPlaylistElem(); 
                    // Reference state of the requested element, loaded on the first linked-asset
                    // insertion and reused for the rest of the call.
                    PlaylistCtrlPlaylistElem PlaylistToUpdate = null;
                    //load group id for linked playlist, loop id is already known because we are in the same controler
                    Dictionary<int, int> PlaylistsCorrespondingGroupIDDico = new Dictionary<int, int>();
                    // Maps playlist id to the loop id that corresponds to the caller's loop in
                    // that playlist; it stays empty for a single playlist or a loop id of 0.
                    Dictionary<int, uint> PlaylistsCorrespondingLoopIDDico = new Dictionary<int, uint>();
                    // Group ids are only translated when there is a group and more than one linked
                    // playlist; otherwise the caller's group id is used as is.
                    if (_AppendGroupID > 0 && this.GangManager.GetAllLinkedPlaylistss().Count > 1)
                    {//get the first element of the playlist by its group id because all element have the same group id
                      PlaylistsCorrespondingGroupIDDico = this.GangManager.GetCorrespondingGroupIDForAllPlaylist(CPlaylistControler.GetPlaylistElemGuid(_AppendGroupID), _AppendGroupID);

                    }

                    // The loop is located by its first element in the main playlist, and the
                    // manager returns the matching loop id for each linked playlist.
                    if (_appendLoopID > 0 && this.GangManager.GetAllLinkedPlaylistss().Count > 1)
                    {
                        PlaylistsCorrespondingLoopIDDico = this.GangManager.GetCorrespondingLoopIDForAllPlaylist(CPlaylistControler.GetFirstPlaylistElemGuidFromLoop(_appendLoopID, this.m_MainPlaylist.PlaylistItem.ID.Value), (uint)_appendLoopID);
                    }

                    // Default group id for each insertion; with several linked playlists it is
                    // replaced by that playlist's entry from the group map.
                    Int32 groupID = _AppendGroupID;
                    // Guid of a destination element found inside the requested loop. It is not
                    // cleared between playlists, so a later playlist whose destination has the
                    // same guid and is itself in a loop is treated as inside the requested loop.
                    Guid beginElemLoopToSearchGuid = Guid.Empty;
                    // A black clip is inserted as is in every linked playlist, without consulting
                    // the action list.
                    if (_ElemPlaylist.IsBlackClip.Value)
                    {
                        foreach (PlaylistItem item in this.GangManager.GetAllLinkedPlaylistss())
                        {
                            // The playlist instance is resolved by id through the shared playlist
                            // list for this controller.
                            PlaylistXT PlsXT = s_PlaylistList.GetPlaylist(item.ID.Value,this);
                            // When the playlist has no entry in the loop map, TryGetValue writes 0
                            // into MediaID, so the caller's loop id only survives through the map
                            // or the scan.
                            PlaylistsCorrespondingLoopIDDico.TryGetValue(item.ID.Value, out MediaID);
                            for (int j = 0; j < PlsXT.PlaylistItem.PlaylistElems.Count; j++)
                            {
                                // Only the element whose guid is the destination for this playlist
                                // drives the loop choice; every other position is passed over.
                                if (_ElemGuidDestDico[item.ID.Value] == PlsXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value)
                                {
                                    // The destination and the element after it both belong to a
                                    // loop, so the insertion point is inside that loop. Example:
                                    // elements 3 and 4 with IDLoop 5 give MediaID 5.
                                    if (PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop > 0 && (j + 1) < PlsXT.PlaylistItem.PlaylistElems.Count && PlsXT.PlaylistItem.PlaylistElems[j + 1].Value.IDLoop > 0)
                                    {
                                        MediaID = PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                    }
                                    else if (_appendInLoop)
                                    {
                                        // When appending into a loop, a destination in the
                                        // requested loop, or one matching the remembered element,
                                        // supplies its own loop id. Example: _appendLoopID 5 and a
                                        // destination with IDLoop 5 that ends the loop give
                                        // MediaID 5.
                                        if (PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop > 0)
                                        {
                                            if (_appendLoopID == PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop || (beginElemLoopToSearchGuid != Guid.Empty && beginElemLoopToSearchGuid == PlsXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value && PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop > 0))
                                            {
                                                MediaID = PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                                if (_appendLoopID == PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop)
                                                {
                                                    beginElemLoopToSearchGuid = PlsXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value;
                                                }
                                                // Skips the previous-element check below, which
                                                // would otherwise replace the loop id just chosen.
                                                continue;
                                            }
                                        }

                                        // Otherwise the element before the destination decides: if
                                        // it is in a loop, the new element joins that loop. For
                                        // example, element 2 with IDLoop 7 before an unlooped
                                        // destination gives 7.
                                        if (j > 0 && PlsXT.PlaylistItem.PlaylistElems[j - 1].Value.IDLoop > 0)
                                        {
                                            MediaID = PlsXT.PlaylistItem.PlaylistElems[j - 1].Value.IDLoop.Value;
                                        }
                                    }

                                }
                            }
                            // With several linked playlists the group id is looked up per
                            // playlist; a playlist missing from the map gets 0 from TryGetValue,
                            // not -1.
                            if (this.GangManager.GetAllLinkedPlaylistss().Count > 1)
                            {
                                groupID = -1;
                                PlaylistsCorrespondingGroupIDDico.TryGetValue(item.ID.Value, out groupID);
                            }

                            // The destination guid is read from the dictionary by playlist id; a
                            // missing key throws, ends the loop in the catch block and leaves
                            // earlier insertions in place.
                            bResult = PlsXT.InsertElemPlaylist(_ElemPlaylist,
                                _ElemGuidDestDico[PlsXT.PlaylistItem.ID.Value],
                                PlaylistElemMgr.LicencedPlaylistActivated,
                                groupID,
                                MediaID,
                                _IsANewElemPlaylistButKeepCurrentInfo,
                                _OperationGroupGuid,
                                _ActionRestoreForElemPlaylist,
                                _OperationComeFromIP);
                            bAllInserted &= bResult;
                        }

                        // A failure in any playlist makes the result false.
                        return (bResult && bAllInserted);
                    }
                    else
                    {
                        // Resets the remembered loop element before the per-action loop; as in the
                        // black-clip branch, it then carries over from one action to the next.
                        beginElemLoopToSearchGuid = Guid.Empty;
                        foreach (GangedPlaylistManager.PlaylistElemAction Act in ClipAction)
                        {
                            // Each action names its target playlist, so the gang manager decides
                            // which playlists are visited and in what order.
                            PlaylistXT PlsXT = s_PlaylistList.GetPlaylist(Act.Playlist.ID.Value,this);
                            // The caller's loop id is restored only when there is a single linked
                            // playlist; with several, a playlist missing from the loop map keeps
                            // MediaID 0.
                            if (!PlaylistsCorrespondingLoopIDDico.TryGetValue(Act.Playlist.ID.Value, out MediaID) && this.GangManager.GetAllLinkedPlaylistss().Count <= 1)
                            {
                                MediaID = (uint)_appendLoopID;
                            }
                            // Same neighbour scan as in the black-clip branch, choosing the loop
                            // id from the destination element and its neighbours.
                            for (int j = 0; j < PlsXT.PlaylistItem.PlaylistElems.Count; j++)
                            {
                                if (_ElemGuidDestDico[Act.Playlist.ID.Value] == PlsXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value)
                                {
                                    if (PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop > 0 && (j + 1) < PlsXT.PlaylistItem.PlaylistElems.Count && PlsXT.PlaylistItem.PlaylistElems[j + 1].Value.IDLoop > 0)
                                    {
                                        MediaID = PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                    }
                                    else if (_appendInLoop)
                                    {
                                        if (PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop > 0)
                                        {
                                            if (_appendLoopID == PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop || (beginElemLoopToSearchGuid != Guid.Empty && beginElemLoopToSearchGuid == PlsXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value && PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop > 0))
                                            {
                                                MediaID = PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop.Value;
                                                if (_appendLoopID == PlsXT.PlaylistItem.PlaylistElems[j].Value.IDLoop)
                                                {
                                                    beginElemLoopToSearchGuid = PlsXT.PlaylistItem.PlaylistElems[j].Value.ElemGuid.Value;
                                                }
                                                continue;
                                            }
                                        }

                                        if (j > 0 && PlsXT.PlaylistItem.PlaylistElems[j - 1].Value.IDLoop > 0)
                                        {
                                            MediaID = PlsXT.PlaylistItem.PlaylistElems[j - 1].Value.IDLoop.Value;
                                        }
                                    }
                                }
                            }
                            // Operations other than Insert and InsertBlackClip do nothing and
                            // leave the combined result unchanged.
                            switch (Act.Operation)
                            {
                                case GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Insert:
                                    // Unless the requested element carries the virtual clip id,
                                    // its ClipLouthID is overwritten with the action asset's. This
                                    // changes the caller's object, and the value from the last
                                    // Insert action is the one that remains.
                                    if (_ElemPlaylist.ClipLouthID.Value != CUtilities.s_VirtualClipLouthID)
                                    {
                                        _ElemPlaylist.ClipLouthID.Value = ((AssetItem)Act.Element).ClipLouthID.Value;
                                    }
                                    // The action points to a different asset than the one
                                    // requested, as for a linked asset in another playlist, so a
                                    // new element for that asset is built.
                                    if (((AssetItem)Act.Element).ID.Value != _ElemPlaylist.AssetItemID.Value)
                                    {
                                        // For an element that already exists, its stored settings
                                        // are kept and only the bounds, protection, asset and clip
                                        // name are taken from the linked asset's clip info.
                                        if (_ElemPlaylist.ID.Value > 0)
                                        {
                                            InfoClipDest.ID.Value = _ElemPlaylist.ID.Value;
                                            InfoClipDest.LoadFromDBEx();
                                            // Clip info for the linked asset is loaded in the
                                            // context of the main playlist.
                                            PlaylistCtrlPlaylistElem newElemInfo = CPlaylistControler.LoadClipInfoInElemPls(((AssetItem)Act.Element).ID.Value, this.m_MainPlaylist.PlaylistItem);
                                            InfoClipDest.VideoBorneIn.Value = newElemInfo.VideoBorneIn.Value;
                                            InfoClipDest.VideoBorneOut.Value = newElemInfo.VideoBorneOut.Value;
                                            InfoClipDest.AudioBorneIn.Value = newElemInfo.AudioBorneIn.Value;
                                            InfoClipDest.AudioBorneOut.Value = newElemInfo.AudioBorneOut.Value;
                                            InfoClipDest.AudioBorneOut.Value = newElemInfo.AudioBorneOut.Value;
                                            InfoClipDest.AssetItemID.Value = newElemInfo.AssetItemID.Value;
                                            InfoClipDest.ClipName.Value = newElemInfo.ClipName.Value;
                                            InfoClipDest.ProtectIn.Value = newElemInfo.ProtectIn.Value;
                                            InfoClipDest.ProtectOut.Value = newElemInfo.ProtectOut.Value;
                                        }
                                        else
                                        {
                                            // For a new element, the linked asset's clip info
                                            // becomes the whole destination.
                                            InfoClipDest = CPlaylistControler.LoadClipInfoInElemPls(((AssetItem)Act.Element).ID.Value, this.m_MainPlaylist.PlaylistItem);
                                        }

                                        // Loaded once per call: from the database when the element
                                        // exists, or from the requested asset's clip info
                                        // otherwise.
                                        if (PlaylistToUpdate == null)
                                        {
                                            if (_ElemPlaylist.ID.Value > 0)
                                            {
                                                PlaylistToUpdate = new PlaylistCtrlPlaylistElem();
                                                PlaylistToUpdate.ID.Value = _ElemPlaylist.ID.Value;
                                                PlaylistToUpdate.LoadFromDBEx();
                                            }
                                            else
                                            {
                                                PlaylistToUpdate = CPlaylistControler.LoadClipInfoInElemPls(_ElemPlaylist.AssetItemID.Value, this.m_MainPlaylist.PlaylistItem);
        }
                                        }

                                        // Compares the requested element with its reference state
                                        // and the destination; it runs while InfoClipDest still
                                        // holds its loaded ID and playlist id, which are reset
                                        // just after.
                                        CPlaylistControler.ComparePlaylistElemForUpdate(_ElemPlaylist, PlaylistToUpdate, InfoClipDest, true, false, false);

                                        // Turns the destination into a new element of the linked
                                        // asset: ID 0 and no playlist id, while it shares the
                                        // requested element's guid.
                                        InfoClipDest.AssetItemID.Value = ((AssetItem)Act.Element).ID.Value;
                                        InfoClipDest.ID.Value = 0;
                                        InfoClipDest.PlaylistItemID.SetToNull();
                                        InfoClipDest.ElemGuid.Value = _ElemPlaylist.ElemGuid.Value;

                                        // Tags are dropped so the linked element starts without
                                        // any.
                                        if (InfoClipDest.tags.Count > 0)
                                        {
                                            InfoClipDest.tags.Clear();
                                        }

                                        if (this.GangManager.GetAllLinkedPlaylistss().Count > 1)
                                        {
                                            groupID = -1;
                                            PlaylistsCorrespondingGroupIDDico.TryGetValue(Act.Playlist.ID.Value, out groupID);
                                        }

                                        // When the requested element already exists, the
                                        // keep-current-info flag is forced true so the reloaded
                                        // settings are preserved.
                                        bResult = PlsXT.InsertElemPlaylist(InfoClipDest,
                                            _ElemGuidDestDico[PlsXT.PlaylistItem.ID.Value],
                                            PlaylistElemMgr.LicencedPlaylistActivated,
                                            groupID,
                                            MediaID,
                                            _ElemPlaylist.ID.Value > 0 ? true : _IsANewElemPlaylistButKeepCurrentInfo,
                                            _OperationGroupGuid,
                                            _ActionRestoreForElemPlaylist,
                                            _OperationComeFromIP);
                                    }
                                    else
                                    {
                                        if (this.GangManager.GetAllLinkedPlaylistss().Count > 1)
                                        {
                                            groupID = -1;
                                            PlaylistsCorrespondingGroupIDDico.TryGetValue(Act.Playlist.ID.Value, out groupID);
                                        }

                                        // Same asset as requested: the element is inserted
                                        // unchanged into this playlist.
                                        bResult = PlsXT.InsertElemPlaylist(_ElemPlaylist,
                                            _ElemGuidDestDico[PlsXT.PlaylistItem.ID.Value],
                                            PlaylistElemMgr.LicencedPlaylistActivated,
                                            groupID,
                                            MediaID,
                                            _IsANewElemPlaylistButKeepCurrentInfo,
                                            _OperationGroupGuid,
                                            _ActionRestoreForElemPlaylist,
                                            _OperationComeFromIP);
                                    }
                                    bAllInserted &= bResult;
                                    // Remembered for the following black-clip actions, which
                                    // reference the asset they stand in for.
                                    MasterAssetId = ((AssetItem)Act.Element).ID.Value;
                                    break;
                                // The gang manager asked for a black clip in this playlist; its
                                // parameters are built from the requested element's bounds.
                                case GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.InsertBlackClip:
                                    if (this.GangManager.GetAllLinkedPlaylistss().Count > 1)
                                    {
                                        groupID = -1;
                                        PlaylistsCorrespondingGroupIDDico.TryGetValue(Act.Playlist.ID.Value, out groupID);
                                    }

                                     PlaylistCtrlPlaylistElem blackclipParameters = null;

                                                // Starts empty, or from the stored element when the
                                                // requested element already exists, so fields not
                                                // set below come from the database.
                                                blackclipParameters = new PlaylistCtrlPlaylistElem();

                                                if (_ElemPlaylist.ID.Value > 0)
                                                {
                                                    blackclipParameters.ID.Value = _ElemPlaylist.ID.Value;
                                                    blackclipParameters.LoadFromDBEx();
                                                }

                                        // For a train, both delays are cleared and both bound
                                        // types are set constant; the bounds are then derived from
                                        // the train delay and its duration.
                                        if (_ElemPlaylist.isTrain.Value)
                                        {
                                                            blackclipParameters.TrainDelay.SetToNull();
                                                            blackclipParameters.TrainDelayDuration.SetToNull();
                                                            blackclipParameters.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.BORNEIN_CONSTANTE;
                                                            blackclipParameters.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.BORNEOUT_CONSTANTE;

                                                    // With a delay, the black clip starts at 0 and lasts
                                                    // TrainDelayDuration; for example, a duration of 50
                                                    // gives out bounds of 50. Without a duration, the
                                                    // out bounds are 0xFFFFFFFF and ProtectOut is 0.
                                                    if (_ElemPlaylist.TrainDelay.Value > 0)
                                                    {
                                                                blackclipParameters.VideoBorneIn.Value = 0;
                                                                blackclipParameters.AudioBorneIn.Value = 0;
                                                                blackclipParameters.ProtectIn.Value = 0;

                                                        if (_ElemPlaylist.TrainDelayDuration.Value > 0)
                                                        {
                                                                    blackclipParameters.VideoBorneOut.Value = _ElemPlaylist.TrainDelayDuration.Value;
                                                                    blackclipParameters.AudioBorneOut.Value = _ElemPlaylist.TrainDelayDuration.Value;
                                                                    blackclipParameters.ProtectOut.Value = _ElemPlaylist.TrainDelayDuration.Value;
                                                        }
                                                        else if (_ElemPlaylist.VideoBorneOut.Value > 0)
                                                        {
                                                                    // Both remaining delay cases give the same out
                                                                    // bounds, whatever VideoBorneOut holds.
                                                                    blackclipParameters.VideoBorneOut.Value = 0xFFFFFFFF;
                                                                    blackclipParameters.AudioBorneOut.Value = 0xFFFFFFFF;
                                                                    blackclipParameters.ProtectOut.Value = 0;

                                                        }
                                                        else
                                                        {
                                                                    blackclipParameters.VideoBorneOut.Value = 0xFFFFFFFF;
                                                                    blackclipParameters.AudioBorneOut.Value = 0xFFFFFFFF;
                                                                    blackclipParameters.ProtectOut.Value = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                                // Without a delay, the black clip starts at the
                                                                // requested VideoBorneIn; the audio in bound and
                                                                // ProtectIn take the video value too.
                                                                blackclipParameters.VideoBorneIn.Value = _ElemPlaylist.VideoBorneIn.Value;
                                                                blackclipParameters.AudioBorneIn.Value = _ElemPlaylist.VideoBorneIn.Value;
                                                                blackclipParameters.ProtectIn.Value = _ElemPlaylist.VideoBorneIn.Value;


                                                        if (_ElemPlaylist.TrainDelayDuration.Value > 0)
                                                        {
                                                                    // Example: VideoBorneIn 100 with TrainDelayDuration
                                                                    // 50 gives 150 for the video, audio and protected
                                                                    // out bounds.
                                                                    blackclipParameters.VideoBorneOut.Value = (_ElemPlaylist.VideoBorneIn.Value + _ElemPlaylist.TrainDelayDuration.Value);
                                                                    blackclipParameters.AudioBorneOut.Value = (_ElemPlaylist.VideoBorneIn.Value + _ElemPlaylist.TrainDelayDuration.Value);
                                                                    blackclipParameters.ProtectOut.Value = (_ElemPlaylist.VideoBorneIn.Value + _ElemPlaylist.TrainDelayDuration.Value);
                                                    }
                                                        else if (_ElemPlaylist.VideoBorneOut.Value > 0)
                                                    {
                                                                    // Without a duration, the requested VideoBorneOut
                                                                    // ends the black clip; if that is 0, the out bounds
                                                                    // become 0xFFFFFFFF.
                                                                    blackclipParameters.VideoBorneOut.Value = _ElemPlaylist.VideoBorneOut.Value;
                                                                    blackclipParameters.AudioBorneOut.Value = _ElemPlaylist.VideoBorneOut.Value;
                                                                    blackclipParameters.ProtectOut.Value = _ElemPlaylist.VideoBorneOut.Value;

                                                    }
                                                    else
                                                    {
                                                                    blackclipParameters.VideoBorneOut.Value = 0xFFFFFFFF;
                                                                    blackclipParameters.AudioBorneOut.Value = 0xFFFFFFFF;
                                                                    blackclipParameters.ProtectOut.Value = 0;

                                                        }
                                                        }

                                        }
                                        else
                                        {
                                                            // A non-train black clip copies the requested
                                                            // bounds; ProtectIn and ProtectOut follow the video
                                                            // bounds, not the audio ones.
                                                            blackclipParameters.VideoBorneIn.Value = _ElemPlaylist.VideoBorneIn.Value;
                                                            blackclipParameters.VideoBorneOut.Value = _ElemPlaylist.VideoBorneOut.Value;
                                                            blackclipParameters.AudioBorneIn.Value = _ElemPlaylist.AudioBorneIn.Value;
                                                            blackclipParameters.AudioBorneOut.Value = _ElemPlaylist.AudioBorneOut.Value;
                                                            blackclipParameters.AudioBorneOut.Value = _ElemPlaylist.AudioBorneOut.Value;
                                                            blackclipParameters.ProtectIn.Value = _ElemPlaylist.VideoBorneIn.Value;
                                                            blackclipParameters.ProtectOut.Value = _ElemPlaylist.VideoBorneOut.Value;

                                        }

                                        // Tags are dropped so the black clip starts without any.
                                        if (blackclipParameters.tags.Count > 0)
                                        {
                                            blackclipParameters.tags.Clear();
                                        }

                                    // MasterAssetId, the requested element's guid and the
                                    // destination guid tie the black clip to the clip it stands in
                                    // for; MediaID and groupID come from the scan and maps above.
                                    bResult = PlsXT.InsertBlackClip(
                                        MasterAssetId,
                                        (Guid)_ElemPlaylist.ElemGuid,
                                        _ElemGuidDestDico[PlsXT.PlaylistItem.ID.Value],
                                        PlaylistElemMgr.LicencedPlaylistActivated,
                                        groupID,
                                        MediaID,
                                        _OperationGroupGuid,
                                        blackclipParameters);
                                    bAllInserted &= bResult;
                                    break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; the result then reflects only the
                // insertions made before it.
                CLog.Log.AddException(m_LogType, ex);
            }

            // Reached by the non-black branch, a null gang manager or an exception; it is false
            // unless the last insertion and all earlier ones succeeded.
            return (bResult && bAllInserted);
        }

        #endregion Elem Begin

        #endregion Methods

    }
}
