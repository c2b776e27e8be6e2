/*
 * Deletes clip asset items and whole assets, and returns a TorvoLinCode for each request.
 * deleteAssetItem checks the user's right and, unless forced, refuses items still used in a
 * playlist or timeline. It then gathers the item's siblings of the same type in other modes and
 * either deletes them one by one or hands the whole asset to deleteAsset when they are the asset's
 * last items. For each video item, a type-5 COperationClipLsm is sent to the SynchroDB machine
 * that manages its LSM and is registered in the shared operation list under s_LockOperationLists;
 * file items go through deleteClipOnFile. deleteAsset works on the shared s_AssetItemsQueryByGroup
 * lists while holding their lock.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows;

using TorvoLinReturnCode;
using JalreDor;
using CLog = Log.CLog;
using ErrorManager;
using RenlaNix;
using IpdConnection;
using IpdDataObject;
using UserManager;
using CIpRemoteDb;
using LicenceMgr;
using ComponentManager;
using MonitoringManager;

namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {
        /// <summary>
        /// Deletes one asset item, and its sibling items where the clip mode allows, returning OK
        /// or the code that stopped the request. When _DisplayError is set, a non-OK result is also
        /// reported through ErrorManager. The early returns from the playlist and timeline checks
        /// leave through the finally block, so the database is still released, but they skip that
        /// error report.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAssetItem(int _AssetItemID, byte _forceDelete, bool _DisplayError, bool _UpdateXML, bool _Silent)
        {
            // Filled by GetNumRoutageSynchroDBManagingThisLsm for each video item and stored on
            // the operation so the delete goes to the machine that owns that LSM.
            uint TheSynchroDBMachineID = 0;
            CIpRemoteDb.CIpRemoteDb DB = null;
            // Starts as NOT_OK, so a failed LoadFromDB or a failed count query falls through and
            // returns NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cRC = TorvoLinReturnCode.General.Default.NOT_OK;
            System.Data.SqlClient.SqlDataReader dr = null;
            string qry, varPath;
            short LsmId;
            char camera;
            int SerialNum;
            try
            {
                // One connection serves every query and load in this method; the finally block
                // destroys it on every exit path.
                DB = new CIpRemoteDb.CIpRemoteDb("deleteAssetItem", m_LogType);

                // Without the ASSET_ITEM.DELETE right for this ID, nothing is loaded and the
                // result is NOT_ALLOWED.
                if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.DELETE, _AssetItemID))
                {
                    IPCMAssetItem currentAssetItem = new IPCMAssetItem();
                    currentAssetItem.ID.Value = _AssetItemID;

                    // The item must load from the database; its AssetID, Mode and Type drive the
                    // sibling query and the final choice between item-by-item deletion and
                    // deleteAsset.
                    if (currentAssetItem.LoadFromDB(DB, false))

                    {
                        //si pas de force delete alors on check les enregistrement en playlist ou timeline
                        if (_forceDelete == 0)
                        {
                            // Only the first item is checked here; the siblings collected below
                            // are not checked against playlists or timelines. A hit returns
                            // INSERTED_IN_PL before any deletion starts.
                            if (CheckClipInPlaylist(currentAssetItem.ID.Value, true, currentAssetItem.Type.Value))
                                return TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.INSERTED_IN_PL;
                            else if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIDEO)
                            {
                                // Video items are refused with INSERTED_IN_TL when used in a
                                // timeline. When they are used as an auxiliary playlist clip, the
                                // method returns the still-NOT_OK cRC instead of a specific code.
                                if (CheckClipInTimeline(currentAssetItem.ID.Value))
                                    return TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.INSERTED_IN_TL;
                                else if (CheckClipInPlaylistAuxClip(currentAssetItem.ID.Value, true))
                                    return cRC;
                            }
                            else if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.FILE)
                            {
                                // For file items, this second playlist check passes false instead
                                // of true, and a hit returns the default NOT_OK.
                                if (CheckClipInPlaylist(currentAssetItem.ID.Value, false, currentAssetItem.Type.Value))
                                    return cRC;
                            }
                        }

                        // récupération des id à supprimer
                        // on commence par l'id sélectionné mais après on sélectionne également tous les autres réalisés
                        // pendant l'enregistrment de la même chose
                        List<int> selectIds = new List<int>();
                        // The list always starts with the requested ID, so its count is at least 1
                        // when compared with the asset's item count.
                        selectIds.Add(_AssetItemID);

                        // Siblings are added only in NORMAL or BACKGROUND clip mode; in any other
                        // mode, only the requested item is considered.
                        if (UserManager.CUserManager.UserManager.ClipMode == RenlaNix.CIPRemoteConstants.Mode.NORMAL
                            || UserManager.CUserManager.UserManager.ClipMode == RenlaNix.CIPRemoteConstants.Mode.BACKGROUND)
                        {
                            // Selects items of the same asset and type whose Mode differs from the
                            // requested item's Mode, which keeps the requested item itself out of
                            // the result. For example, deleting a NORMAL video picks up the
                            // BACKGROUND video of the same asset.
                            qry = "SELECT ID FROM AssetItem WHERE AssetID=@1 AND Mode != @2 AND Type = @3";
                            if (DB.Select(ref dr, qry, currentAssetItem.AssetID.Value, currentAssetItem.Mode.Value, currentAssetItem.Type.Value) == TorvoLinReturnCode.General.Default.OK)
                            {
                                while (dr.Read())
                                {
                                    selectIds.Add(dr.GetInt32(0));
                                }
                            }

                            // The reader is closed here, before the next query reuses the
                            // connection; the finally block handles the case where an exception
                            // skips this step.
                            if (dr != null)
                            {
                                dr.Close();
                                dr = null;
                            }
                        }

                        // Counts every item of the asset, whatever its type or mode, to decide
                        // whether the selected IDs are all that remain.
                        qry = "SELECT Count(*) FROM AssetItem WHERE AssetID = @1";
                        object res = null;
                        if (DB.Scalar(ref res, qry, currentAssetItem.AssetID.Value) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Example: an asset holds a NORMAL video, a BACKGROUND video and a
                            // file. Deleting the NORMAL video selects 2 IDs while the count is 3,
                            // so each video is deleted on its own. If the file were absent, 2
                            // would equal 2 and the whole asset would go through deleteAsset
                            // instead.
                            if (Convert.ToInt32(res) > selectIds.Count)  //il reste d'autres AssetItems à supprimer dans la DB => c'est pas nous qui allons supprimer les infos dans la DB et le XML. On délègue
                            {

                                // on demande maintenant la suppression des items relatifs aux IDs sélectionnés
                                for (int i = 0; i < selectIds.Count; i++)
                                {
                                    // Each ID is reloaded fresh. cRC is overwritten for every
                                    // video or file item, so the returned code is that of the last
                                    // handled item.
                                    currentAssetItem = new IPCMAssetItem();
                                    currentAssetItem.ID.Value = selectIds[i];
                                    if (currentAssetItem.LoadFromDB(DB, false))
                                    {
                                        if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIDEO)
                                        {
                                            // Without a SynchroDB route for the item's LSM serial
                                            // number, the item gets
                                            // LSM_NOT_MANAGED_BY_A_SYNCHRO_DB and no request is
                                            // sent.
                                            if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(currentAssetItem.LsmSerialNum.Value, out TheSynchroDBMachineID) && TheSynchroDBMachineID >= 0)
                                            {
                                                // The item must carry a positive serial number, a
                                                // non-zero LSM ID and a camera other than a space;
                                                // otherwise its result is NO_CLIP_ID.
                                                if (currentAssetItem.LsmSerialNum.Value > 0 && currentAssetItem.LsmID.Value != 0 && currentAssetItem.Camera.Value != ' ')

                                                {
                                                    COperationClipLsm op = new COperationClipLsm();
                                                    // Type 5 is also the key used by the
                                                    // pending-operation lookup below, together with
                                                    // IDLsmOp and IDLouthOp.
                                                    op.TypeOp = 5;

                                                    // A clone is stored, so later changes to
                                                    // currentAssetItem in this loop do not reach the
                                                    // queued operation.
                                                    op.SourceAssetItem = (IPCMAssetItem)currentAssetItem.Clone();
                                                    op.SourceDisplayLsmKey = currentAssetItem.DisplayLsmKey.Value;
                                                    op.SourceIDLsm.LsmSerialNum.Value = currentAssetItem.LsmSerialNum.Value;
                                                    op.SourceIDLsm.LsmID.Value = currentAssetItem.LsmID.Value;
                                                    op.SourceIDLsm.Camera.Value = currentAssetItem.Camera.Value;

                                                    // The virtual source fields are filled only when
                                                    // this lookup succeeds; otherwise they keep their
                                                    // defaults.
                                                    if (IpdDataObject.Asset.sGetVirtualLsmIDFromAssetItemID(currentAssetItem.ID.Value, out varPath, out LsmId, out camera, out SerialNum))
                                                    {
                                                        // An empty path is shown as the fixed text "----/--"
                                                        // instead of an empty key.
                                                        if (string.IsNullOrEmpty(varPath))
                                                        {
                                                            op.SourceVirtualDisplayLsmKey = "----/--";
                                                        }
                                                        else
                                                        {
                                                            op.SourceVirtualDisplayLsmKey = varPath;
                                                        }
                                                        op.VirtualSourceIDLsm.LsmSerialNum.Value = SerialNum;
                                                        op.VirtualSourceIDLsm.LsmID.Value = LsmId;
                                                        op.VirtualSourceIDLsm.Camera.Value = camera;
                                                    }

                                                    op.IDLsmOp.LsmSerialNum.Value = currentAssetItem.LsmSerialNum.Value;
                                                    op.IDLsmOp.LsmID.Value = currentAssetItem.LsmID.Value;
                                                    op.IDLsmOp.Camera.Value = currentAssetItem.Camera.Value;
                                                    // Only the lowest bit of IDProvideByClientIP is set;
                                                    // any other bits already set are kept.
                                                    op.IDProvideByClientIP |= 0x1;

                                                    op.IDLouthOp = "";
                                                    if (op.SourceAssetItem != null)
                                                    {
                                                        // VarID is read again by ID and written onto the
                                                        // clone, not onto currentAssetItem.
                                                        op.SourceAssetItem.VarID.Value = IpdDataObject.AssetItem.GetVarIDByID(op.SourceAssetItem.ID.Value);
                                                    }
                                                    op.SynchroDBMachineID = TheSynchroDBMachineID;

                                                    // The lookup for a pending operation and the
                                                    // registration of the new one happen under the same
                                                    // lock, so another caller taking this lock cannot
                                                    // queue a second operation of the same type on the
                                                    // same LSM ID in between.
                                                    lock (s_LockOperationLists)
                                                    {
                                                        int currOp = GetOperationClipLsmListElemOnOpID(op.TypeOp, op.IDLsmOp, op.IDLouthOp);
                                                        if (currOp < 0) // pas d'operation encours sur cette fiche
                                                        {
                                                            uint newTicket = 0;
                                                            // The delete request goes to the routed machine. On
                                                            // failure, cRC keeps the command's error code and
                                                            // the operation is not registered.
                                                            cRC = m_Connection.pAVSP.IpClientClipCommand.deleteClip(TheSynchroDBMachineID, 4, op.SourceIDLsm, _forceDelete, out newTicket);
                                                            if (cRC == TorvoLinReturnCode.General.Default.OK)
                                                            {
                                                                // The ticket returned by the command is kept on the
                                                                // operation before it joins the shared list.
                                                                op.ticketSendOpSynchroDB = newTicket;
                                                                op.NumRequestOperation = getNextOperationNum();
                                                                AddOperationToClipLSMList(op);
                                                                CLog.Log.AddLog(m_LogType, "CIPClipManager::deleteClip - New Op Clip send to SynchroDB Op Type : " + op.TypeOp + " IDLsm : " + op.IDLsmOp + " NumOpClipIP : " + op.NumOpDB);
                                                            }
                                                        }
                                                        else // il y a deja une operation encours sur cette ressource
                                                        {
                                                            // The delete is not sent while an operation with the
                                                            // same key is still in the list.
                                                            cRC = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    cRC = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NO_CLIP_ID;
                                                }
                                            }
                                            else
                                            {
                                                cRC = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                                            }
                                        }
                                        else if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.FILE)//file
                                        {
                                            // File items are deleted directly; this four-argument
                                            // call passes _UpdateXML through, and the ticket is
                                            // discarded.
                                            cRC = deleteClipOnFile(currentAssetItem, false, _Silent, _UpdateXML);
                                        }
                                    }
                                }
                            }
                            else //il ne reste plus d'AssetItem pour cette fiche => on vire la fiche dans la DB et le XML
                            {
                                // When the selected IDs cover all of the asset's items, the whole
                                // asset is deleted instead, and the forced flag is passed on.
                                cRC = deleteAsset(currentAssetItem.AssetID.Value, _forceDelete, _Silent);
                            }
                        }
                    }
                }
                else
                {
                    // The user lacks the ASSET_ITEM.DELETE right for this ID.
                    cRC = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are logged and not rethrown; cRC is set to NOT_OK so a partial
                // deletion is not reported as success.
                CLog.Log.AddException(m_LogType, e);
                cRC = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing the reader or destroying the
                // connection is only logged and does not replace cRC.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);

                }
            }
            // Only reached by paths that did not return early; the error key is fixed and the
            // code's Description supplies the details.
            if (_DisplayError && cRC != TorvoLinReturnCode.General.Default.OK)
            {
                ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_DELETECLIPREFUSED", cRC.Description);
            }
            return cRC;
        }

        /// <summary>
        /// Convenience overload: it runs the full deleteAsset as not silent and without the growing
        /// or protected-media check, with a fresh empty ticket dictionary.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAsset(int _AssetID, byte _forceDelete, bool _DisplayError, SelectedAssetItemsChoice _userChoice)
        {
            Dictionary<int, uint> dico = new Dictionary<int, uint>();
            // The dictionary is empty, so the ContainsKey checks in the full overload never match
            // and no ticket is recorded.
            return deleteAsset(_AssetID, _forceDelete, _DisplayError, _userChoice, false, false, ref dico);
        }
        /// <summary>
        /// Deletes the items of one asset, optionally filtered by _userChoice. Tickets are written
        /// into _ticketsDico only for AssetIDs already present as keys; no keys are ever added.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAsset(int _AssetID, byte _forceDelete, bool _DisplayError, SelectedAssetItemsChoice _userChoice, bool _Silent, bool _checkGrowingAndPM, ref Dictionary<int, uint> _ticketsDico)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cRC = TorvoLinReturnCode.General.Default.NOT_OK;
            uint machineID = 0;
            uint newTicket = 0;
            // Receives the index of the group list in s_AssetItemsQueryByGroup that
            // LoadAssetItemsFromOneAsset fills for this asset.
            int assetItemsQueryGroup = -1;
            bool _loadAudio = false;
            IPCMAssetItem currentAssetItem = null;
            string varPath;
            short LsmId;
            char camera;
            int SerialNum;

            try
            {
                // test des droits
                if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.DELETE, _AssetID))
                {
                    // The group lists are shared, and this method removes entries from them, so
                    // loading, filtering and deleting all happen under this lock. Early returns
                    // release it on exit.
                    lock (s_AssetItemsQueryByGroup)
                    {
                        LoadAssetItemsFromOneAsset(_AssetID, false, out assetItemsQueryGroup, out _loadAudio);
                        // Stays true only if no video item survives the filter; this selects which
                        // of the two file passes runs after the loop.
                        bool NoThingToDo = true;
                        for (int j = 0; j < s_AssetItemsQueryByGroup[assetItemsQueryGroup].Count; j++)
                        {
                            currentAssetItem = s_AssetItemsQueryByGroup[assetItemsQueryGroup][j];

                            // A null choice keeps every item. Otherwise the code treats BACKGROUND
                            // as low resolution and NORMAL as high resolution, and removes the
                            // items the user did not select from the shared list itself.
                            if (_userChoice != null)
                            {
                                if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIDEO)
                                {
                                    if ((!_userChoice.LRClip && currentAssetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.BACKGROUND) ||
                                        (!_userChoice.HRClip && currentAssetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.NORMAL))
                                    {
                                        // Stepping j back after RemoveAt keeps the loop from
                                        // skipping the item that moves into slot j.
                                        s_AssetItemsQueryByGroup[assetItemsQueryGroup].RemoveAt(j);
                                        j--;
                                        continue;
                                    }
                                }
                                if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.FILE)
                                {
                                    if ((!_userChoice.LRFile && currentAssetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.BACKGROUND) ||
                                        (!_userChoice.HRFile && currentAssetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.NORMAL))
                                    {
                                        s_AssetItemsQueryByGroup[assetItemsQueryGroup].RemoveAt(j);
                                        j--;
                                        continue;
                                    }
                                }
                            }

                            //si pas de force delete alors on check les enregistrements en playlist ou timeline
                            if (_forceDelete == 0)
                            {
                                // Unlike in deleteAssetItem, every refusal here returns the
                                // default NOT_OK, so callers cannot tell a playlist use from a
                                // timeline use. Video items already sent earlier in the loop stay
                                // sent.
                                if (CheckClipInPlaylist(currentAssetItem.ID.Value, true, currentAssetItem.Type.Value))
                                    return cRC;
                                else if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIDEO)
                                {
                                    if (CheckClipInTimeline(currentAssetItem.ID.Value))
                                        return cRC;
                                    else if (CheckClipInPlaylistAuxClip(currentAssetItem.ID.Value, true))
                                        return cRC;
                                }
                                else if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.FILE)
                                {
                                    if (CheckClipInPlaylist(currentAssetItem.ID.Value, false, currentAssetItem.Type.Value))
                                        return cRC;
                                }
                            }

                            // Only checked when requested. CheckIfProtectMedia takes the asset ID,
                            // so a true result blocks the request on the first item that survives
                            // the filter.
                            if (_checkGrowingAndPM == true)
                            {
                                if (CheckIfProtectMedia(_AssetID))
                                {
                                    return TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANNOT_DELETE_GROWING_FILE;
                                }
                                // An item whose out-limit timecode equals TimeCode.Empty is
                                // refused with the same CANNOT_DELETE_GROWING_FILE code.
                                if (currentAssetItem.AssetItemTodLimitOut.Value == TimeCode.Empty)
                                {
                                    return TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANNOT_DELETE_GROWING_FILE;
                                }

                            }

                            // Video items are sent one by one inside the loop, as in
                            // deleteAssetItem, while file and image items wait for the passes
                            // after the loop.
                            if (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.VIDEO)
                            {
                                NoThingToDo = false; // si on trouve du VIDEO on n'a pas nothing to do

                                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(currentAssetItem.LsmSerialNum.Value, out machineID) && machineID >= 0)
                                {
                                    if (currentAssetItem.LsmSerialNum.Value > 0 && currentAssetItem.LsmID.Value != 0 && currentAssetItem.Camera.Value != ' ')

                                    {
                                        COperationClipLsm op = new COperationClipLsm();
                                        op.TypeOp = 5;
                                        op.SourceAssetItem = (IPCMAssetItem)currentAssetItem.Clone();
                                        op.SourceDisplayLsmKey = currentAssetItem.DisplayLsmKey.Value;
                                        op.SourceIDLsm.LsmSerialNum.Value = currentAssetItem.LsmSerialNum.Value;
                                        op.SourceIDLsm.LsmID.Value = currentAssetItem.LsmID.Value;
                                        op.SourceIDLsm.Camera.Value = currentAssetItem.Camera.Value;

                                        if (IpdDataObject.Asset.sGetVirtualLsmIDFromAssetItemID(currentAssetItem.ID.Value, out varPath, out LsmId, out camera, out SerialNum))
                                        {
                                            if (string.IsNullOrEmpty(varPath))
                                            {
                                                op.SourceVirtualDisplayLsmKey = "----/--";
                                            }
                                            else
                                            {
                                                op.SourceVirtualDisplayLsmKey = varPath;
                                            }
                                            op.VirtualSourceIDLsm.LsmSerialNum.Value = SerialNum;
                                            op.VirtualSourceIDLsm.LsmID.Value = LsmId;
                                            op.VirtualSourceIDLsm.Camera.Value = camera;
                                        }

                                        op.IDLsmOp.LsmSerialNum.Value = currentAssetItem.LsmSerialNum.Value;
                                        op.IDLsmOp.LsmID.Value = currentAssetItem.LsmID.Value;
                                        op.IDLsmOp.Camera.Value = currentAssetItem.Camera.Value;
                                        op.IDProvideByClientIP |= 0x1;

                                        op.IDLouthOp = "";
                                        if (op.SourceAssetItem != null)
                                        {
                                            op.SourceAssetItem.VarID.Value = IpdDataObject.AssetItem.GetVarIDByID(op.SourceAssetItem.ID.Value);
                                        }
                                        op.SynchroDBMachineID = machineID;

                                        lock (s_LockOperationLists)
                                        {
                                            int currOp = GetOperationClipLsmListElemOnOpID(op.TypeOp, op.IDLsmOp, op.IDLouthOp);
                                            if (currOp < 0) // pas d'operation encours sur cette fiche
                                            {
                                                cRC = m_Connection.pAVSP.IpClientClipCommand.deleteClip(machineID, 4, op.SourceIDLsm, _forceDelete, out newTicket);
                                                if (cRC == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    op.ticketSendOpSynchroDB = newTicket;
                                                    // Unlike the operation's clone, this ticket is
                                                    // written on the live entry in the shared group
                                                    // list.
                                                    currentAssetItem.Ticket.Value = newTicket;
                                                    // Only an existing key is updated; with several
                                                    // videos per asset, the last ticket sent wins.
                                                    if (_ticketsDico.ContainsKey(currentAssetItem.AssetID.Value))
                                                    {
                                                        _ticketsDico[currentAssetItem.AssetID.Value] = newTicket;
                                                    }
                                                    op.NumRequestOperation = getNextOperationNum();
                                                    AddOperationToClipLSMList(op);
                                                    CLog.Log.AddLog(m_LogType, "CIPClipManager::deleteClip - New Op Clip send to SynchroDB Op Type : " + op.TypeOp + " IDLsm : " + op.IDLsmOp + " NumOpClipIP : " + op.NumOpDB);
                                                }
                                            }
                                            else // il y a deja une operation encours sur cette ressource
                                            {
                                                cRC = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        cRC = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NO_CLIP_ID;
                                    }
                                }
                                else
                                {
                                    cRC = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                                }
                            }
                        }

                        // An asset with no items, or with every item filtered out, returns
                        // NOTHING_TO_DO.
                        if (s_AssetItemsQueryByGroup[assetItemsQueryGroup].Count > 0)
                        {
                            // With no video present, every file and image item is deleted; cRC and
                            // the recorded ticket end up with those of the last such item.
                            if (NoThingToDo)
                            {
                                for (int j = 0; j < s_AssetItemsQueryByGroup[assetItemsQueryGroup].Count; j++)
                                {
                                    currentAssetItem = s_AssetItemsQueryByGroup[assetItemsQueryGroup][j];
                                    if ((currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.FILE) ||
                                        (currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.IMAGE))//file
                                    {
                                        currentAssetItem = s_AssetItemsQueryByGroup[assetItemsQueryGroup][j];
                                        // The _DontDelete flag is false here, and the ticket
                                        // returned is copied into the dictionary below when the
                                        // asset's key is present.
                                        cRC = deleteClipOnFile(currentAssetItem, false, _Silent, out newTicket);
                                        if (_ticketsDico.ContainsKey(currentAssetItem.AssetID.Value))
                                        {
                                            _ticketsDico[currentAssetItem.AssetID.Value] = newTicket;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // When videos were sent, only master file items are passed on,
                                // with _DontDelete set to true; non-master files and images are
                                // left alone in this pass.
                                for (int j = 0; j < s_AssetItemsQueryByGroup[assetItemsQueryGroup].Count; j++)
                                {
                                    currentAssetItem = s_AssetItemsQueryByGroup[assetItemsQueryGroup][j];

                                    if (currentAssetItem.IsMaster.Value == RenlaNix.CIPRemoteConstants.AssetItemMaster.MASTER && currentAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.FILE)
                                    {
                                        cRC = deleteClipOnFile(currentAssetItem, true, _Silent, out newTicket);
                                        // The entry is dropped from the shared group list when
                                        // m_DeleteMasterAssetItemMsgBoxLastResult holds 3 or 4
                                        // after the call, and j steps back as in the filter loop.
                                        if (m_DeleteMasterAssetItemMsgBoxLastResult == 3 || m_DeleteMasterAssetItemMsgBoxLastResult == 4)
                                        {
                                            s_AssetItemsQueryByGroup[assetItemsQueryGroup].RemoveAt(j);
                                            j--;
                                        }


                                    }

                                }

                            }
                        }
                        else
                        {
                            // Reached when the group list is empty after loading and filtering.
                            cRC = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NOTHING_TO_DO;
                        }
                    }
                }
                else
                {
                    cRC = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // A partial run, where some videos may already have been sent, is reported as
                // NOT_OK.
                cRC = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            finally
            {

                // Runs on every exit, including the early returns, so this timestamp records the
                // end of each deleteAsset call.
                m_DeleteMasterAssetItemMsgBoxLastTime = System.DateTime.Now;

            }
            // As in deleteAssetItem, the early returns above skip this report.
            if (_DisplayError && cRC != TorvoLinReturnCode.General.Default.OK)
            {
                ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_DELETECLIPREFUSED", cRC.Description);
            }
            return cRC;
        }

        /// <summary>
        /// Updates the XML and discards the ticket; both are chosen here for the caller.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteClipOnFile(IPCMAssetItem currentAssetItem, bool _DontDelete, bool _Silent)
        {
            uint pTicket = 0;
            return deleteClipOnFile(currentAssetItem, _DontDelete, _Silent, true, out pTicket);
        }
        /// <summary>
        /// Updates the XML and hands the ticket back to the caller, as deleteAsset needs for its
        /// ticket dictionary.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteClipOnFile(IPCMAssetItem currentAssetItem, bool _DontDelete, bool _Silent, out uint _ticket)
        {
            return deleteClipOnFile(currentAssetItem, _DontDelete, _Silent, true, out _ticket);
        }
        /// <summary>
        /// Lets the caller choose whether the XML is updated, and discards the ticket;
        /// deleteAssetItem reaches this overload through its bool fourth argument.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteClipOnFile(IPCMAssetItem currentAssetItem, bool _DontDelete, bool _Silent, bool _UpdateXML)
        {
            uint pTicket = 0;
            return deleteClipOnFile(currentAssetItem, _DontDelete, _Silent, _UpdateXML, out pTicket);
        }
    }
}
