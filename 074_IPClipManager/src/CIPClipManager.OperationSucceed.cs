/*
 * Finishes a clip operation that a machine has reported as succeeded. The pending
 * COperationClipLsm at _resultIndex in m_OperationClipLsmList is dispatched on its TypeOp to
 * create, XML, update, move, delete or delete-all handling. Create, update and delete results are
 * matched to the shared s_AssetItemsQueryByGroup groups through the operation's
 * ticketSendOpSynchroDB, so group-wide follow-up work runs only once no Media item of the group is
 * still pending. A normally created clip also goes through the s_TicketsForFillAndKeyClip groups,
 * then gets timecode, bins, playlists, metadata, tape ID and category before it is queued for
 * post-processing. Most branches raise a matching clip event, and the operation is then removed
 * from the list.
 */
namespace IPClipManager
{
	using System;
    using System.Collections.Generic;
	using RenlaNix;

	using IpdDataObject;
	using MetadataUI;
	using CLog = Log.CLog;
	using ErrorManager;
	using CIpRemoteDb;
    using MonitoringManager;
    using System.Runtime.Remoting.Messaging;
	
	///////////////////////////////////////////////////////////////////////
	///
	/// CIPClipManager
	/// 
    public partial class CIPClipManager : IMonitorable
	{
        /// <summary>
        /// Uses _resultIndex as the index of the pending operation in m_OperationClipLsmList.
        /// _IPClipID is the clip item the machine reported, and _GroupID is a group index in
        /// s_AssetItemsQueryByGroup, or -1 to look the group up by ticket. _idMachineSource feeds
        /// the bin rules, _LsmSN feeds the delete-all event and _numOpDB is only logged.
        /// _GroupPublished and _APIEventSender are passed on to makeClipOnFile and
        /// updateClipOnFile.
        /// </summary>
        private void TreatOperationSucceed(uint _idMachineSource, int _resultIndex, IpNumOpDB _numOpDB, LsmSerialNum _LsmSN, int _IPClipID, int _GroupID, int[] _GroupPublished, CIPClipManager _APIEventSender)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Ret = TorvoLinReturnCode.General.Default.OK;

            // Set when this operation's fill-and-key ticket group still has outstanding tickets.
            // In that case the playlist step of the normal creation path is skipped.
            bool postProcessWasAdded = false;
            // Collects the return codes of deleteClipOnFile for the remaining items of a delete
            // group, so failures can be reported after the loop.
            List<TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode> invalidDeletedAssets = new List<TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode>();

            bool l_ShouldClearOperation = true;
            CIpRemoteDb l_DatabaseManager = null;
            int newAssetID = -1;

            try
            {
                // One database connection serves every query in this call. The finally block
                // destroys it even when a branch throws.
                l_DatabaseManager = new CIpRemoteDb("TreatOperationSucceed", m_LogType);

                // Resolved for every operation type before the dispatch. Only the copy path reads
                // it, to save metadata and tape ID against the asset that owns the new clip item.
                newAssetID = GetAssetIDFromAssetItemID(_IPClipID);

                // Creation result. A clip made for copy skips all group coordination. Any other
                // clip takes part in group assembly and is then finished on the normal path.
                if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TypeOp == Constants.CMD_CREATE_CLIP_V1)
                {
                    // Copy path: metadata and tape ID are saved on the asset of _IPClipID, then
                    // ICreatedClipForCopy reports the clip together with the source LSM ID.
                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MakeForCopy)
                    {
                        if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MetadataController != null)
                        {
                            ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MetadataController.SaveValues(newAssetID);
                        }

                        SaveTapeID(newAssetID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).AssetTapeID);

                        if (ICreatedClipForCopy != null)
                        {
                            ICreatedClipForCopy(this, new RenlaNix.CEventData(0, _IPClipID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumRequestOperation, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceIDLsm));
                        }
                    }
                    else
                    {
                        // True while another Media item of the same group has not finished. It
                        // holds back asset merging, group removal, the normal finishing steps and,
                        // in virtual LSM ID mode, the creation event.
                        bool l_bOtherOperationWaitingExist = false;

                        int l_GroupeID = -1;
                        // With no group given, the group is found by ticket, and the matching item
                        // is marked finished and given the new clip ID so that later results see
                        // it as done. With a group index given, that index is used as-is and no
                        // item is marked here.
                        if (_GroupID == -1)
                        {
                            for (int i = 0; i < s_AssetItemsQueryByGroup.Count; i++)
                            {
                                for (int j = 0; j < s_AssetItemsQueryByGroup[i].Count; j++)
                                {
                                    if (s_AssetItemsQueryByGroup[i][j].Ticket.Value == ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).ticketSendOpSynchroDB)
                                    {
                                        l_GroupeID = i;
                                        s_AssetItemsQueryByGroup[i][j].OpFinished.Value = true;
                                        s_AssetItemsQueryByGroup[i][j].ID.Value = _IPClipID;
                                        break;
                                    }
                                }

                                // The break inside the loop leaves only the inner loop, so this
                                // second check stops the scan of further groups once a match is
                                // found.
                                if (l_GroupeID != -1)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            l_GroupeID = _GroupID;
                        }

                        // If no group matched, l_GroupeID stays -1. All group work is then
                        // skipped, and the waiting flag stays false, so the clip is still finished
                        // normally below.
                        if (l_GroupeID > -1)
                        {
                            // Example: a group holds Media items A and B and a Synchronisation
                            // item. When A's result arrives, B is still unfinished, so the flag
                            // becomes true and the group is left in place until B reports.
                            for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                            {
                                if (s_AssetItemsQueryByGroup[l_GroupeID][i].Type.Value == CIPRemoteConstants.AssetItemType.Media && !s_AssetItemsQueryByGroup[l_GroupeID][i].OpFinished.Value)
                                {
                                    l_bOtherOperationWaitingExist = true;
                                    break;
                                }
                            }

                            if (l_bOtherOperationWaitingExist == false)
                            {
                                object assetID = null;
                                // Builds an IN list of every item that finished without error. For
                                // IDs 12 and 15 the query becomes "... WHERE ID IN (12,15) order
                                // by AssetID", and TOP 1 picks the lowest AssetID among them as
                                // the asset the group will share.
                                string query = "SELECT top 1 AssetID FROM AssetItem WHERE ID IN (";

                                List<int> listAssetItemFinishWithoutError = new List<int>();
                                for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                                {
                                    if (s_AssetItemsQueryByGroup[l_GroupeID][i].OpFinished.Value && !s_AssetItemsQueryByGroup[l_GroupeID][i].OpFinishedWithError.Value)
                                    {
                                        listAssetItemFinishWithoutError.Add(s_AssetItemsQueryByGroup[l_GroupeID][i].ID.Value);
                                        query = query + s_AssetItemsQueryByGroup[l_GroupeID][i].ID.Value + ",";
                                    }
                                }

                                // Drops the comma left after the last appended ID before the list
                                // is closed.
                                query = query.Substring(0, query.Length - 1);
                                query += ") order by AssetID";

                                // If the scalar query fails, merging, synchronisation creation and
                                // the virtual LSM ID update are skipped without a log. The group
                                // is still removed further down.
                                if (l_DatabaseManager.Scalar(ref assetID, query) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    if (assetID != null && assetID != DBNull.Value && assetID is int)
                                    {
                                        #region Si il y a plusieurs materiel dans un clip, on le passe a song avec un Gang_GUID
                                        //Si il ya plusieurs materiel dans un clip on les passe a song
                                        if (s_AssetItemsQueryByGroup[l_GroupeID].Count > 1)
                                        {
                                            // For groups of more than one item, every asset that
                                            // owns a successfully finished item, apart from the
                                            // chosen assetID, gets a GangGuid generated by
                                            // newid(). The chosen asset keeps its own value.
                                            if (listAssetItemFinishWithoutError.Count > 0)
                                            {
                                                int nbAssetUpdate;

                                                l_DatabaseManager.Update(out nbAssetUpdate, "UPDATE Asset" +
                                                                                             " SET GangGuid=newid()" +
                                                                                             " WHERE ID <> " + assetID +
                                                                                             " AND ID IN (SELECT AssetID FROM AssetItem WHERE ID IN (" + string.Join(",", listAssetItemFinishWithoutError.ConvertAll<string>(Convert.ToString).ToArray())+ "))"
                                                                                            );
                                            }

                                            // Next, every Media item that did not finish with
                                            // error is moved under the chosen asset, with @1 bound
                                            // to assetID. For example, items 12 and 15 are both
                                            // given AssetID 7 if 7 was the lowest.
                                            query = "UPDATE AssetItem SET AssetID=@1 WHERE ID IN(";
                                            bool s_bAssetItemMediaWaiting = false;

                                            for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                                            {
                                                if (s_AssetItemsQueryByGroup[l_GroupeID][i].Type.Value == CIPRemoteConstants.AssetItemType.Media && !s_AssetItemsQueryByGroup[l_GroupeID][i].OpFinishedWithError.Value)
                                                {
                                                    query = query + s_AssetItemsQueryByGroup[l_GroupeID][i].ID.Value.ToString() + ",";
                                                    s_bAssetItemMediaWaiting = true;
                                                }
                                            }

                                            // The update runs only when at least one Media item
                                            // qualified, so the IN list is never left empty.
                                            if (s_bAssetItemMediaWaiting == true)
                                            {
                                                query = query.Remove((query.Length - 1), 1) + ")";

                                                int affectedRows = 0;
                                                if (l_DatabaseManager.Update(out affectedRows, query, assetID) != TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    // A failed reassignment is only logged, and the
                                                    // remaining group steps still run.
                                                    CLog.Log.AddError(m_LogType, "Failed to put all Clip Element is The same Clip");
                                                }
                                            }
                                        }
                                        #endregion

                                        // Each Synchronisation item still open is built on file
                                        // under the chosen asset. It is paired with the first
                                        // Media item of the same Mode, and s_OpAssetID stays -1
                                        // when no such Media item exists.
                                        for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                                        {
                                            if (s_AssetItemsQueryByGroup[l_GroupeID][i].Type.Value == CIPRemoteConstants.AssetItemType.Synchronisation && !s_AssetItemsQueryByGroup[l_GroupeID][i].OpFinished.Value)
                                            {
                                                int s_OpAssetID = -1;
                                                for (int j = 0; j < s_AssetItemsQueryByGroup[l_GroupeID].Count; j++)
                                                {
                                                    if (s_AssetItemsQueryByGroup[l_GroupeID][j].Type.Value == CIPRemoteConstants.AssetItemType.Media && s_AssetItemsQueryByGroup[l_GroupeID][j].Mode.Value == s_AssetItemsQueryByGroup[l_GroupeID][i].Mode.Value)
                                                    {
                                                        s_OpAssetID = s_AssetItemsQueryByGroup[l_GroupeID][j].ID.Value;
                                                        break;
                                                    }
                                                }

                                                // The two out values of makeClipOnFile are
                                                // discarded.
                                                makeClipOnFile(s_AssetItemsQueryByGroup[l_GroupeID][i], ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate, (int)assetID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).UserID, s_OpAssetID, _GroupPublished, out _, out _);
                                            }
                                        }

                                        // After a merge, the asset's virtual LSM ID is recomputed.
                                        // Clients are notified only when the update succeeded and
                                        // the value actually changed.
                                        if (s_AssetItemsQueryByGroup[l_GroupeID].Count > 1)
                                        {
                                            if (Asset.UpdateVirtualLsmIDFromAsset((int)assetID, out bool s_bVirtualLsmIDWasChange) == true)
                                            {
                                                if (s_bVirtualLsmIDWasChange == true)
                                                {
                                                    m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetUpdated((int)assetID);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The scalar query succeeded but gave no integer AssetID,
                                        // so only an error is logged.
                                        CLog.Log.AddError(m_LogType, "Failed to found AssetID of AssetItem n°" + _IPClipID);
                                    }
                                }
                            }

                            // The fill-and-key pass runs once the group no longer waits, whether
                            // or not the asset lookup above succeeded.
                            int l_GroupeFillAndKeyID = -1;

                            // Removes this operation's ticket from the fill-and-key group that
                            // holds it. The break leaves only the inner loop, so later groups are
                            // still scanned.
                            for (int k = 0; k < s_TicketsForFillAndKeyClip.Count; k++)
                            {
                                for (int l = 0; l < s_TicketsForFillAndKeyClip[k].Count; l++)
                                {
                                    if (s_TicketsForFillAndKeyClip[k][l] == ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).ticketSendOpSynchroDB)
                                    {
                                        l_GroupeFillAndKeyID = k;
                                        s_TicketsForFillAndKeyClip[k].Remove(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).ticketSendOpSynchroDB);
                                        break;
                                    }
                                }
                            }

                            if (l_GroupeFillAndKeyID > -1)
                            {
                                // The group is complete only when its last ticket has been
                                // removed. Example: for a fill and key pair, the first success
                                // leaves one ticket, so postProcessWasAdded is set. The second
                                // success empties the list and triggers the association.
                                if (s_TicketsForFillAndKeyClip[l_GroupeFillAndKeyID].Count == 0)
                                {
                                    #region FillAndKey
                                    int fillAssetID = 0;
                                    var keyAssetIDs = new List<int>();
                                    // Association needs a nonzero FillAndKeyType and a
                                    // FillAndKeyGuid that is neither null nor Guid.Empty.
                                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyType.Value != 0 &&
                                        !((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyGuid.IsNull &&
                                        ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyGuid.Value != Guid.Empty)
                                    {
                                        // Loads every asset that shares the GUID and ignores any
                                        // that fail to load. A later Fill asset overwrites an
                                        // earlier one, while every Key asset is collected.
                                        var assetList = GetAssetFromFillAnKeyGuid(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyGuid.Value);
                                        for (int l = 0; l < assetList.Count; l++)
                                        {
                                            if (assetList[l].LoadFromDB(false))
                                            {
                                                if (assetList[l].FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Fill)
                                                {
                                                    fillAssetID = assetList[l].ID.Value;
                                                }
                                                else if (assetList[l].FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.Key)
                                                {
                                                    keyAssetIDs.Add(assetList[l].ID.Value);
                                                }
                                            }
                                        }

                                        // Nothing is associated unless both a Fill asset and at
                                        // least one Key asset were found.
                                        if (fillAssetID > 0 && keyAssetIDs.Count > 0)
                                        {
                                            AssociateAssetsAsFillAndKey(fillAssetID, keyAssetIDs, CIPRemoteConstants.AssetItemType.Media, true);
                                        }
                                    }
                                    #endregion

                                    // The emptied ticket group is removed. Any ticket group after
                                    // it moves down one index.
                                    s_TicketsForFillAndKeyClip.RemoveAt(l_GroupeFillAndKeyID);
                                }
                                else
                                    postProcessWasAdded = true;
                            }

                            if (l_bOtherOperationWaitingExist == false)
                            {
                                // The finished group is dropped. Removal by index shifts every
                                // later group down by one.
                                s_AssetItemsQueryByGroup.RemoveAt(l_GroupeID);
                            }
                        }

                        // Records whether the clip was targeted at the def archive, for the
                        // post-process stored on the operation.
                        bool sendToDefArchive = false;
                        #region Clip Normal (non rusher)

                        // The normal finishing steps run only when no Media item of the group is
                        // still pending, or when no group was found.
                        if (l_bOtherOperationWaitingExist == false)
                        {
                            #region Update Tc
                            // The item is loaded only for a positive clip ID. Otherwise it stays a
                            // fresh AssetItem.
                            AssetItem assetItem = new AssetItem();

                            if (_IPClipID > 0)
                            {
                                assetItem.ID.Value = _IPClipID;
                                assetItem.LoadFromDB(false);
                            }

                            if (_IPClipID > 0)
                            {
                                bool tcWasChange = false;

                                // Carries only the identifying fields plus any timecode changes.
                                // It is written back through updateAssetItem only when something
                                // changed.
                                Clip clipForUpdateTC = new Clip();
                                clipForUpdateTC.IPClipID.Value = assetItem.ID.Value;
                                clipForUpdateTC.LsmID.Value = assetItem.LsmID.Value;
                                clipForUpdateTC.Camera.Value = assetItem.Camera.Value;
                                clipForUpdateTC.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;

                                if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arTargetIdToCreateIn != null)
                                {
                                    for (int k = 0; k < ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arTargetIdToCreateIn.Length; k++)
                                    {
                                        // Si la def archive est dans la target, on prend en compte le tc
                                        if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arTargetIdToCreateIn[k] == -1)
                                        {
                                            sendToDefArchive = true;

                                            // Sets the lowest bit of XFileStatus and keeps the
                                            // other bits. The loop stops at the first -1 target.
                                            clipForUpdateTC.XFileStatus.Value |= 1;

                                            tcWasChange = true;
                                            break;
                                        }
                                    }
                                }


                                // Any primary timecode choice other than NONE rewrites TC in from
                                // the item's TOD and user limits in, and forces the write-back.
                                if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TcPrimary != CIPRemoteConstants.TC_PRIMARY.NONE)
                                {
                                    ModifyTCIn(clipForUpdateTC, assetItem.AssetItemTodLimitIn.Value, assetItem.AssetItemUserLimitIn.Value, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TcPrimary);
                                    tcWasChange = true;
                                }

                                if (tcWasChange == true)
                                {
                                    updateAssetItem(clipForUpdateTC, false);
                                }
                            }
                            #endregion

                            #region Update Bin
                            // Adds the clip's asset to every requested bin. When no user is
                            // authenticated, the call gets an extra true argument.
                            if (_IPClipID > 0 && ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arBinIdToCreateIn != null)
                            {
                                for (int i = 0; i < ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arBinIdToCreateIn.Length; i++)
                                {
                                    int id_bin = ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arBinIdToCreateIn[i];

                                    if (UserManager.CUserManager.UserManager.IsUserAuthentified)
                                    {
                                        BinManager.BinManager.Instance.InsertElemInBin(id_bin, assetItem.AssetID.Value, CIPRemoteConstants.BinElemType.Asset);
                                    }
                                    else
                                    {
                                        BinManager.BinManager.Instance.InsertElemInBin(id_bin, assetItem.AssetID.Value, CIPRemoteConstants.BinElemType.Asset, true);
                                    }
                                }
                            }
                            #endregion

                            #region Update Playlist
                            // Skipped while the fill-and-key group still waits
                            // (postProcessWasAdded). Otherwise the asset is appended to every
                            // requested playlist.
                            if (!postProcessWasAdded && _IPClipID > 0 && ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arPlaylistIdToCreateIn != null)
                            {
                                int id_playlist = 0;
                                for (int i = 0; i < ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arPlaylistIdToCreateIn.Length; ++i)
                                {
                                    id_playlist = ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).arPlaylistIdToCreateIn[i];

                                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyType.Value != 0 &&
                                        !((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyGuid.IsNull &&
                                        ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyGuid.Value != Guid.Empty)
                                    {
                                        // Finds, among the items of playlists that share the given
                                        // item's nonzero FillKeyID, plus the given item itself,
                                        // the first one by FillKeyType. The sort direction is
                                        // appended below.
                                        string query = "SELECT TOP 1 PlaylistItem.ID FROM PlaylistItem, Playlist " +
                                        " WHERE PlaylistID=Playlist.ID " +
                                        " AND ((Playlist.FillKeyID = (SELECT FillKeyID FROM PlaylistItem,Playlist WHERE PlaylistID=Playlist.ID " +
                                        " AND PlaylistItem.ID=@1) " +
                                        " AND Playlist.FillKeyID is not null AND Playlist.FillKeyID !=0) OR PlaylistItem.ID=@1) " +
                                        " ORDER BY FillKeyType ";

                                        // Si on a a creer le clip en tenant compte de FK, on prend la playlist avec FK en fill en priorité
                                        if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.FillAndKeyType.Value == 1)
                                        {
                                            query += @" ASC";
                                        }
                                        else
                                        {
                                            query += @" DESC";
                                        }

                                        // Example: for a clip with FillAndKeyType 1 the sort is
                                        // ascending, so the item with the lowest FillKeyType wins.
                                        // If the query fails or returns no integer, the requested
                                        // ID is kept.
                                        object objIDPlaylistToInput = null;
                                        if (l_DatabaseManager.Scalar(ref objIDPlaylistToInput, query, id_playlist) == TorvoLinReturnCode.General.Default.OK && objIDPlaylistToInput != null && objIDPlaylistToInput != DBNull.Value && objIDPlaylistToInput is int)
                                        {
                                            id_playlist = (int)objIDPlaylistToInput;
                                        }
                                    }

                                    // When a FormMatrix exists, the append goes through
                                    // StaticMatrixFunction.DoInvoke with a delegate. Otherwise it
                                    // is called directly.
                                    if (StaticMatrixFunction.FormMatrix != null)
                                    {
                                        delegateAppendAssetToPlaylist l_AppendAssetToPlaylist = new delegateAppendAssetToPlaylist(PlaylistControler.PlaylistElemManager.PlaylistElemMgr.AppenAssetToPlaylist);
                                        StaticMatrixFunction.DoInvoke(l_AppendAssetToPlaylist, id_playlist, assetItem.AssetID.Value, false);
                                    }
                                    else
                                    {
                                        PlaylistControler.PlaylistElemManager.PlaylistElemMgr.AppenAssetToPlaylist(id_playlist, assetItem.AssetID.Value, false);
                                    }
                                }
                            }
                            #endregion

                            // Metadata, tape ID and category are saved against the loaded item's
                            // asset and clip, in that order.
                            if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MetadataController != null)
                            {
                                ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MetadataController.SaveValues(assetItem.AssetID.Value);
                            }

                            SaveTapeID(assetItem.AssetID.Value, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).AssetTapeID);

                            int categoryID = ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).CategoryID;
                            // The out result of SaveClipCategory is discarded here. The update
                            // branch uses it.
                            SaveClipCategory(_IPClipID, categoryID, out _);

                            ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).IPClipIDForPostProcess = _IPClipID;
                            ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SendToDefArchiveProcessed = sendToDefArchive;

                            // The delay defaults to 5 seconds and is overridden by the database
                            // parameter. If reading the parameter throws, the exception is logged
                            // and 5 is kept. With a delay of zero or less, the execution time is
                            // left untouched.
                            int nb_second_delay = 5;
                            try
                            {
                                nb_second_delay = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.PostProcessDelayInSecond;
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }

                            if (nb_second_delay > 0)
                                ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).DateTimeToExcecutePostProcess = DateTime.Now.AddSeconds(nb_second_delay);

                            // Queues the operation object itself, which now carries
                            // IPClipIDForPostProcess and SendToDefArchiveProcessed. The object
                            // stays referenced by the queue after it is removed from the list
                            // below.
                            EnqueuePostProcessOperation(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]));
                        }
                        #endregion

                        // In virtual LSM ID mode, ICreatedClip is raised only once the whole group
                        // has finished. In the other mode it is raised for every result, even
                        // while the group waits.
                        if (UserManager.CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.AutoIngestOrMassRecord) == UserManager.CUserManager.LsmIDMode.Virtual)
                        {
                            {
                                if (l_bOtherOperationWaitingExist == false)
                                {
                                    if (ICreatedClip != null)
                                        ICreatedClip(this, new RenlaNix.CEventData(0, _IPClipID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumRequestOperation));
                                }
                            }
                        }
                        else
                        {
                            if (ICreatedClip != null)
                                ICreatedClip(this, new RenlaNix.CEventData(0, _IPClipID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumRequestOperation));
                        }
                    }

                    // Bin rules run for every created clip, on the copy path and while a group
                    // waits.
                    BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.Asset, _IPClipID, _idMachineSource);
                }
                else if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TypeOp == Constants.CMD_MAKE_CLIP_XML_V1)
                {
                    // An XML-made clip only triggers bin rules.
                    BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.Asset, _IPClipID, _idMachineSource);
                }

                else if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TypeOp == Constants.CMD_UPDATE_CLIP_V1)
                {
                    // wait_asset_update decides the item broadcast below. wait_metadata_save
                    // collects the metadata, tape and category outcomes.
                    bool wait_metadata_save = false;
                    bool wait_asset_update = false;

                    CLog.Log.AddLog(m_LogType, "Message - >>> TreatOperationSucceed CMD_UPDATE_CLIP_V1 with OP " + _numOpDB + " - ClipID " + _IPClipID);

                    #region Proprio
                    // Update Proprietaire de Clip
                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).UserID > 0)
                    {
                        // The owner is rewritten only when it differs from the requested user. The
                        // broadcast flag is set only if SetUserValue reports success.
                        int assetProprioUserID = GetClipProprioUserID(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem.ID.Value);

                        if (assetProprioUserID != ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).UserID)
                        {
                            if (AssetItem.SetUserValue(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).UserID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem.ID.Value) == true)
                            {
                                wait_asset_update = true;
                            }
                        }
                    }
                    #endregion

                    // Metadata is saved only when marked as changed, and against the source item's
                    // asset.
                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MetadataWasChange && ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MetadataController != null)
                    {
                        ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).MetadataController.SaveValues(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem.AssetID.Value);

                        wait_metadata_save = true;
                    }

                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TapeIDWasChange)
                    {
                        // The tape ID goes to clipToCreate's AssetID, not to the source item's
                        // asset.
                        SaveTapeID(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate.AssetID.Value, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).AssetTapeID);

                        wait_metadata_save = true;
                    }

                    int categoryID = ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).CategoryID;
                    // SaveClipCategory reports through its out value whether it changed anything.
                    // That value is merged into wait_metadata_save.
                    SaveClipCategory(_IPClipID, categoryID, out bool wait_category_update);
                    if (wait_category_update == true)
                    {
                        wait_metadata_save = true;
                    }


                    if (wait_asset_update == true)
                    {
                        // The broadcast uses a fresh IpNumOpDB rather than _numOpDB.
                        m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem.ID.Value, new IpNumOpDB(), ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).IDLsmOp, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem.AssetID.Value);
                    }


                    // An update made for a move raises only IMovedClip. Group handling and
                    // IUpdatedClip are skipped.
                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).UpdateForMove)
                    {
                        if (IMovedClip != null)
                            IMovedClip(this, new RenlaNix.CEventData(0, _IPClipID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumRequestOperation, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceIDLsm));
                    }
                    else
                    {
                        // Unlike the create branch, the matched source item is removed from its
                        // group instead of being marked finished. When a group index is passed in,
                        // nothing is removed.
                        bool l_bOtherOperationWaitingExist = false;

                        int l_GroupeID = -1;
                        if (_GroupID == -1)
                        {
                            for (int i = 0; i < s_AssetItemsQueryByGroup.Count; i++)
                            {
                                for (int j = 0; j < s_AssetItemsQueryByGroup[i].Count; j++)
                                {
                                    if (s_AssetItemsQueryByGroup[i][j].Ticket.Value == ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).ticketSendOpSynchroDB)
                                    {
                                        l_GroupeID = i;
                                        s_AssetItemsQueryByGroup[i].Remove(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem);
                                        break;
                                    }
                                }

                                if (l_GroupeID != -1)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            l_GroupeID = _GroupID;
                        }

                        if (l_GroupeID > -1)
                        {
                            for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                            {
                                // Finished items have already been removed, so any Media item left
                                // in the group means another update is still pending.
                                if (s_AssetItemsQueryByGroup[l_GroupeID][i].Type.Value == CIPRemoteConstants.AssetItemType.Media)
                                {
                                    l_bOtherOperationWaitingExist = true;
                                    break;
                                }
                            }

                            // Once no Media item remains, every remaining item of the group is
                            // updated on file. A ClipMajOperation stored on the operation is used
                            // if present. Otherwise one is computed from the first item and reused
                            // for the rest.
                            if (l_bOtherOperationWaitingExist == false && s_AssetItemsQueryByGroup[l_GroupeID].Count > 0)
                            {
                                ClipMAJOperation clipMajOperation = null;
                                clipMajOperation = ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).ClipMajOperation;


                                for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                                {
                                    // The proxy search uses the import-XML item ID when the
                                    // operation came from an XML import, and -1 otherwise.
                                    int l_idAiToSearchProxy = -1;
                                    if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).FromImportXml)
                                        l_idAiToSearchProxy = ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).AssetItemIDFromImportXML;

                                    if (clipMajOperation == null)
                                        GetUpdateClipOnFile(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate, s_AssetItemsQueryByGroup[l_GroupeID][i].ID.Value, out clipMajOperation);

                                    updateClipOnFile(s_AssetItemsQueryByGroup[l_GroupeID][i], ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).clipToCreate, -1, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).UserID, l_idAiToSearchProxy, clipMajOperation, _APIEventSender);
                                }
                            }

                            // The group is dropped once complete. The asset queued for deletion
                            // after the update is then deleted, and the call's result is
                            // discarded.
                            if (l_bOtherOperationWaitingExist == false)
                            {
                                s_AssetItemsQueryByGroup.RemoveAt(l_GroupeID);

                                if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).DeleteAfterUpdate)
                                {
                                    _ = deleteAsset(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).AssetIdForDeleteAfterUpdate, (byte)0);
                                }
                            }
                        }

                        // IUpdatedClip is raised for every non-move update, including while the
                        // group still waits.
                        if (IUpdatedClip != null)
                            IUpdatedClip(this, new RenlaNix.CEventData(0, _IPClipID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumRequestOperation));
                    }

                    // Bin rules for an update are keyed by the source item's AssetID with the
                    // AssetItem element type.
                    BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.AssetItem, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem.AssetID.Value, _idMachineSource);
                }
                else if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TypeOp == Constants.CMD_MOVE_CLIP_V1)
                {
                    CLog.Log.AddLog(m_LogType, "Message - >>> TreatOperationSucceed CMD_MOVE_CLIP_V1 with OP " + _numOpDB + " - ClipID " + _IPClipID);
                    if (IMovedClip != null)
                        IMovedClip(this, new RenlaNix.CEventData(0, _IPClipID, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumRequestOperation, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceIDLsm));
                }
                else if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TypeOp == Constants.CMD_DELETE_CLIP_V1)
                {
                    CLog.Log.AddLog(m_LogType, "Message - >>> TreatOperationSucceed CMD_DELETE_CLIP_V1 with OP " + _numOpDB + " - ClipID " + _IPClipID);

                    // The delete branch always finds the group by ticket and never reads _GroupID.
                    // The source item is removed from the group it is found in.
                    bool otherOperationWaitingExist = false;

                    int l_GroupeID = -1;
                    for (int i = 0; i < s_AssetItemsQueryByGroup.Count; i++)
                    {
                        for (int j = 0; j < s_AssetItemsQueryByGroup[i].Count; j++)
                        {
                            if (s_AssetItemsQueryByGroup[i][j].Ticket.Value == ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).ticketSendOpSynchroDB)
                            {
                                l_GroupeID = i;
                                s_AssetItemsQueryByGroup[i].Remove(((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).SourceAssetItem);
                                break;
                            }
                        }

                        if (l_GroupeID != -1)
                        {
                            break;
                        }
                    }
                    if (l_GroupeID > -1)
                    {
                        for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                        {
                            if (s_AssetItemsQueryByGroup[l_GroupeID][i].Type.Value == CIPRemoteConstants.AssetItemType.Media)
                            {
                                otherOperationWaitingExist = true;
                                break;
                            }
                        }

                        // When no Media item remains, every other item still in the group is
                        // deleted on file. The ticket returned for each is stored back on the item
                        // and each return code is collected.
                        if (otherOperationWaitingExist == false && s_AssetItemsQueryByGroup[l_GroupeID].Count > 0)
                        {
                            for (int i = 0; i < s_AssetItemsQueryByGroup[l_GroupeID].Count; i++)
                            {
                                uint ticket = 0;
                                invalidDeletedAssets.Add(deleteClipOnFile(s_AssetItemsQueryByGroup[l_GroupeID][i], false, true, out ticket));
                                s_AssetItemsQueryByGroup[l_GroupeID][i].Ticket.Value = ticket;
                            }
                        }

                        // The group is dropped once no Media item remains, whether or not any
                        // deletion succeeded.
                        if (otherOperationWaitingExist == false)
                        {
                            s_AssetItemsQueryByGroup.RemoveAt(l_GroupeID);
                        }

                        for (int i = 0; i < invalidDeletedAssets.Count; i++)
                        {
                            // Each deletion that did not return OK is reported to the error
                            // manager with its description.
                            if (invalidDeletedAssets[i] != TorvoLinReturnCode.General.Default.OK)
                            {
                                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_DELETECLIPREFUSED", invalidDeletedAssets[i].Description);
                            }
                        }
                    }

                    // The event is raised only when a group was found. In virtual LSM ID mode it
                    // is held back while Media items remain, and it then carries
                    // VirtualSourceIDLsm instead of SourceIDLsm.
                    if (l_GroupeID > -1 && IDeletedClip != null)
                    {
                        bool l_useVirtualLsmID = UserManager.CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.AutoIngestOrMassRecord) == UserManager.CUserManager.LsmIDMode.Virtual;
                        if (!l_useVirtualLsmID || !otherOperationWaitingExist)
                        {
                            COperationClipLsm operationClipLsm = (COperationClipLsm)m_OperationClipLsmList[_resultIndex];
                            IDLSMEx l_IDLsmForInvoke = l_useVirtualLsmID ? operationClipLsm.VirtualSourceIDLsm : operationClipLsm.SourceIDLsm;

                            string l_Name = null;

                            // Name and VarID fall back to null when the source item is missing or
                            // the field is null.
                            if (operationClipLsm.SourceAssetItem != null &&
                                !operationClipLsm.SourceAssetItem.Name.IsNull)
                                l_Name = operationClipLsm.SourceAssetItem.Name.Value;

                            string l_VarFileID = null;

                            if (operationClipLsm.SourceAssetItem != null &&
                                !operationClipLsm.SourceAssetItem.VarID.IsNull)
                                l_VarFileID = operationClipLsm.SourceAssetItem.VarID.Value;

                            IDeletedClip(this, new RenlaNix.CEventData(0, _IPClipID, operationClipLsm.NumRequestOperation, l_IDLsmForInvoke, l_Name, l_VarFileID));
                        }
                    }
                }
                else if (((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TypeOp == Constants.CMD_DELETE_ALL_CLIP_V1)
                {
                    // A delete-all result only raises ICleanedIngestCM, keyed by the serial number
                    // rather than by a clip.
                    CLog.Log.AddLog(m_LogType, "Message - >>> TreatOperationSucceed CMD_DELETE_ALL_CLIP_V1 with OP " + _numOpDB + " - ClipID " + _IPClipID);
                    if (ICleanedIngestCM != null)
                    {
                        ICleanedIngestCM(this, new RenlaNix.CEventData(0, _LsmSN, ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumRequestOperation));
                    }
                }
                {
                    // This block is not part of the else-if chain, so it runs after every TypeOp,
                    // including unmatched ones. Removing the entry shifts every later operation
                    // down one index.
                    if (l_ShouldClearOperation == true)
                    {
                        // Clear Operation
                        CLog.Log.AddLog(m_LogType, "CIPClipManager::TreatOperationSucceed - Clear Operation Clip Type : " + ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).TypeOp + " IDLsm : " + ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).IDLsmOp + " NumOpClipIP : " + ((COperationClipLsm)m_OperationClipLsmList[_resultIndex]).NumOpDB);
                        m_OperationClipLsmList.RemoveAt(_resultIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere above skips the removal, so the operation stays in
                // m_OperationClipLsmList. The exception is only logged.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so a failing Destroy is logged instead of escaping from
                // the finally block.
                try
                {
                    if (l_DatabaseManager != null)
                    {
                        l_DatabaseManager.Destroy();
                        l_DatabaseManager = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
    }
}
