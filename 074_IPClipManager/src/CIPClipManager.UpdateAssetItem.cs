/*
 * Updates a clip on every asset item that shares its asset, or on the clip's own item alone. It
 * resolves the clip's item ID and checks the user's update right. Under a lock on the shared group
 * cache s_AssetItemsQueryByGroup, it picks the group of items to update and refuses trims on
 * protected media. For each CLIP item it sends an update command through m_Connection to the
 * SynchroDB machine found for that item's serial number, queuing the operation when asked. When
 * the group holds no CLIP item, TRAVEL items are written through updateClipOnFile and an operation
 * is recorded as succeeded right away. GetUserID maps a login to a numeric ID, and the
 * GetUpdateClipOnFile overloads work out which kinds of fields changed.
 */
using System;
using RenlaNix;
using CIpRemoteDb;
using CIpDbParamManager;
using IpdConnection;
using JalreDor;
using IPClipManager;
using IpdDataObject;
using ErrorManager;
using CLog = Log.CLog;
using System.Collections.Generic;
using TorvoLinReturnCode;
using JallaDex;

namespace IPClipManager
{
    public partial class CIPClipManager : MonitoringManager.IMonitorable  
    {
        #region update

        /// <summary>
        /// update clip
        /// </summary>
        /// <param name="_clipToModify">Clip</param>
        /// <param name="_ForceIDLsm">update's origin (normal = 0, postapp = 1)</param>
        /// <returns>code return update reussi ?</returns>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateAssetItem(Clip _clipToModify, byte _ForceIDLsm, bool _DisplayError, bool _VerifyUser, bool _KeepOperationInformation, byte _OperationComeFrom, bool _updateClipForAllAssetItems, bool _DeleteAfterUpdate, bool _ExcludeClipModified, bool _FromImportXML,ClipMAJOperation _ClipMajOperation)
        {
            // Starts as NOT_OK and changes only when a later step sets it. The catch block does
            // not reset it, so an exception returns whatever code was set last.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            // Receives the value that updateClip returns. It is stored on the cached item and on a
            // queued operation only when the command returns OK.
            uint ticketSynchroDB = 0;
            uint id_SynchroAssigne = 0; // id SynchroDB
            // Stays -1 on the no-right path, because it is assigned only inside the granted
            // branch. sGetVirtualLsmID therefore receives -1 there.
            int assetID = -1;
            // Index into s_AssetItemsQueryByGroup of the group being updated. Every later loop and
            // the final TreatOperationSucceed call use it.
            int idxGUIDs = -1;
            bool assetlistIsNew = false;
            bool travellIsEnable = false;
            IPCMAssetItem assetItem=null;
            int numErrorToShow=0;
            
            ClipMAJOperation ClipMajOperation=null;
            
            
            try
            {
                // Stays null unless the caller supplies an operation. When null, it is computed
                // once from the first item in the loop below and then reused for every item and
                // for the TRAVEL path.
                ClipMajOperation = _ClipMajOperation;

                // A clip with no item ID but with serial number, LsmID and camera has its ID
                // resolved from those three values. The right check that follows then tests a real
                // ID.
                if (_clipToModify.IPClipID.IsNull && !_clipToModify.LsmSerialNum.IsNull && !_clipToModify.LsmID.IsNull && !_clipToModify.Camera.IsNull)
                {
                    _clipToModify.IPClipID.Value = GetAssetItemIDFromIDLsmEx(_clipToModify.LsmSerialNum.Value, _clipToModify.LsmID.Value, _clipToModify.Camera.Value);
                }

                // When _VerifyUser is false, the right check is skipped entirely and the update
                // always proceeds.
                if (!_VerifyUser || UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.UPDATE, new int[] { _clipToModify.IPClipID.Value }))
                {
                    lock (s_AssetItemsQueryByGroup) //immediately lock queryByGroup list
                    {
                        // The same lookup runs again here, while the group cache is held.
                        if (_clipToModify.IPClipID.IsNull && !_clipToModify.LsmSerialNum.IsNull && !_clipToModify.LsmID.IsNull && !_clipToModify.Camera.IsNull)
                        {
                            _clipToModify.IPClipID.Value = GetAssetItemIDFromIDLsmEx(_clipToModify.LsmSerialNum.Value, _clipToModify.LsmID.Value, _clipToModify.Camera.Value);
                        }


                        // -1 means the clip has no item ID. The asset is then taken from the
                        // clip's own AssetID instead of being looked up.
                        if (_clipToModify.IPClipID.Value != -1)
                        {
                            assetID = GetAssetIDFromAssetItemID(_clipToModify.IPClipID.Value);
                        }
                        else
                        {
                            assetID = _clipToModify.AssetID.Value;
                        }

                        if (_updateClipForAllAssetItems)//if on assetlist
                        {
                            // Loads every item of the asset into a group and returns the group's
                            // index. The loop below moves the item matching the clip's ID to
                            // position 0 so it is updated first. With _ExcludeClipModified set,
                            // that item is only removed, so only the other items are updated. If
                            // no item matches, the order is unchanged and assetItem stays the
                            // group's first element.
                            LoadAssetItemsFromOneAsset(assetID, false, out idxGUIDs, out assetlistIsNew);

                            //assetItem to modify is the first in this group, the rest are modified if necessary
                            assetItem = (IPCMAssetItem)s_AssetItemsQueryByGroup[idxGUIDs][0];
                            for (int i = 0; i < s_AssetItemsQueryByGroup[idxGUIDs].Count; i++)
                            {
                                if (s_AssetItemsQueryByGroup[idxGUIDs][i].ID.Value == _clipToModify.IPClipID.Value)//main assetItem
                                {
                                    assetItem = (IPCMAssetItem)s_AssetItemsQueryByGroup[idxGUIDs][i];
                                    s_AssetItemsQueryByGroup[idxGUIDs].Remove(assetItem);
                                    if (_ExcludeClipModified)
                                    {
                                        break;
                                    }
                                    s_AssetItemsQueryByGroup[idxGUIDs].Insert(0, assetItem);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Single-item path: builds a one-item group holding the clip's own
                            // item, loaded from the database.
                            IPCMAssetItem assetTMP = new IPCMAssetItem();
                            assetTMP.ID.Value = _clipToModify.IPClipID.Value;
                            // A new group is added only when the item loads. If loading fails,
                            // the update stops here.
                            if (assetTMP.LoadFromDB(false))
                            {
                                s_AssetItemsQueryByGroup.Add(new List<IPCMAssetItem>());
                            }
                            else
                            {
                                return ret;
                            }

                            // The group just added is the last one in the list, so the count minus
                            // one is its index.
                            s_AssetItemsQueryByGroup[s_AssetItemsQueryByGroup.Count - 1].Add(assetTMP);
                            idxGUIDs = s_AssetItemsQueryByGroup.Count - 1; // group id
                            assetItem = s_AssetItemsQueryByGroup[idxGUIDs][0];
                            assetlistIsNew = false;
                        }


                        // On protected media, changing TCIn, TCOut, LimitIn or LimitOut without
                        // also changing PrimaryType counts as a trim and is refused. For example,
                        // a clip with only TCOut changed returns CANNOT_TRIM_PROTECT_MEDIA, while
                        // one with TCOut and PrimaryType changed goes on to the update loop.
                        if (IsProtectMedia(_clipToModify.IPClipID.Value)) // si media est protege
                        {
                            if (!_clipToModify.PrimaryType.WasChanged && (_clipToModify.TCOut.WasChanged || _clipToModify.TCIn.WasChanged || _clipToModify.LimitIn.WasChanged || _clipToModify.LimitOut.WasChanged))
                            {
                                ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANNOT_TRIM_PROTECT_MEDIA;
                                // The error key code is fetched whatever _DisplayError is. It is
                                // only used when errors are shown and the update came from
                                // OPSYNC_DB.
                                numErrorToShow = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CANNOTTRIMPROTECTMEDIA").KeyCode;
                                if (_DisplayError)
                                {
                                    byte machineNumUser = 0;
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        machineNumUser = StaticMatrixFunction.matrix.GetMachineNumUser(_clipToModify.LsmSerialNum.Value);
                                    }
                                    string clipName = "";
                                    if (_clipToModify.IPClipName != null)
                                    {
                                        clipName = _clipToModify.IPClipName.Value;
                                    }

                                    // The third argument is built from LsmID padded to three
                                    // digits, then the camera, a slash and the machine number
                                    // padded to two. For example, LsmID 5, camera 'A' and machine
                                    // 2 give "005A/02".
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPREFUSED",
                                        clipName,
                                        string.Format("{0:D3}{1}/{2:D2}", _clipToModify.LsmID.Value, _clipToModify.Camera.Value, machineNumUser),
                                        ret.Description);  
                                    
                                    if (_OperationComeFrom == (byte)CLIPMAN_UPDATE_CAME_FROM.OPSYNC_DB)
                                    {
                                        // assetItem here is the group's chosen item: the matching
                                        // item moved to position 0, or the group's first element.
                                        UpdateAssetWithNumError((int)assetItem.ID, numErrorToShow);
                                    }
                                }
                                // Returns before any command is sent, leaving the group in the
                                // cache.
                                return ret;
                            }
                        }

                        // Becomes true as soon as any CLIP item is seen, or when a pending
                        // conflict drops the group. Either case skips the TRAVEL write below, so
                        // TRAVEL items are written only when the group has no CLIP item.
                        travellIsEnable = false;
                        for (int i = 0; i < s_AssetItemsQueryByGroup[idxGUIDs].Count; i++)
                        {
                            assetItem = s_AssetItemsQueryByGroup[idxGUIDs][i];

                            if (ClipMajOperation == null)
                            {
                                // The operation is derived from the first item's stored clip and
                                // then kept for the rest of the loop.
                                GetUpdateClipOnFile(_clipToModify, assetItem.ID.Value, out ClipMajOperation);
                            }

                            // Items that are not CLIP are skipped in this loop. If the group has
                            // none, ret keeps its earlier value until the TRAVEL step.
                            if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.CLIP)
                            {
                                travellIsEnable = true;

                                //init clone 
                                Clip _newClip = (Clip)_clipToModify.Clone();
                                _newClip.IPClipID.Value = assetItem.ID.Value;

                                // Reset for each item, so the returned code reflects the last CLIP
                                // item handled. Failures on earlier items surface only through
                                // AddError.
                                ret = TorvoLinReturnCode.General.Default.NOT_OK;

                                _newClip.LsmID.Value = assetItem.LsmID.Value;
                                if (!_newClip.LsmID.IsNull)
                                {
                                    _newClip.LsmID.WasChanged = true;
                                }
                                _newClip.Camera.Value = assetItem.Camera.Value;
                                if (!_newClip.Camera.IsNull)
                                {
                                    _newClip.Camera.WasChanged = true;
                                }
                                _newClip.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
                                if (!_newClip.LsmSerialNum.IsNull)
                                {
                                    _newClip.LsmSerialNum.WasChanged = true;
                                }

                                // When no SynchroDB machine is found for the serial number, the
                                // item gets LSM_NOT_MANAGED_BY_A_SYNCHRO_DB and no command is
                                // sent.
                                if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_newClip.LsmSerialNum.Value, out id_SynchroAssigne) && id_SynchroAssigne >= 0)
                                {
                                    // The operation record is filled in before the send. It is
                                    // added to the operation list only when
                                    // _KeepOperationInformation is set and the send returns OK.
                                    COperationClipLsm OpClipLsm = new COperationClipLsm();
                                    OpClipLsm.TypeOp = Constants.CMD_UPDATE_CLIP_V1;
                                    OpClipLsm.SourceIDLsm.LsmSerialNum.Value = Convert.ToInt32(assetItem.LsmSerialNum.Value);
                                    OpClipLsm.SourceIDLsm.LsmID.Value = Convert.ToInt16(assetItem.LsmID.Value);
                                    OpClipLsm.SourceIDLsm.Camera.Value = Convert.ToChar(assetItem.Camera.Value);
                                    OpClipLsm.SourceAssetItem = (IPCMAssetItem)assetItem.Clone();//memoriser assetItem data for replay error
                                    OpClipLsm.IDLsmOp.LsmSerialNum.Value = Convert.ToInt32(assetItem.LsmSerialNum.Value);
                                    OpClipLsm.IDLsmOp.LsmID.Value = Convert.ToInt16(assetItem.LsmID.Value);
                                    OpClipLsm.IDLsmOp.Camera.Value = Convert.ToChar(assetItem.Camera.Value);
                                    // The OR sets the LSM_CAM bit and keeps any bits already set.
                                    OpClipLsm.IDProvideByClientIP |= (byte)(COperationClipLsm.IPClientIDProvided.LSM_CAM);
                                    OpClipLsm.ForceIDLsm = _ForceIDLsm;
                                    OpClipLsm.IDLouthOp = "";
                                    OpClipLsm.SynchroDBMachineID = id_SynchroAssigne;
                                    OpClipLsm.SourceAssetItem = (IPCMAssetItem)assetItem.Clone();//memoriser assetItem data for replay error
                                    // clipToCreate holds the caller's original clip, not the
                                    // per-item clone.
                                    OpClipLsm.clipToCreate = _clipToModify;
                                    OpClipLsm.UserID = GetUserID(_newClip.Owner.Value);
                                    OpClipLsm.CategoryID = _newClip.Category.Value;
                                    OpClipLsm.DeleteAfterUpdate = _DeleteAfterUpdate;
                                    // Uses this item's own AssetID, which can differ from the
                                    // asset resolved for the main clip.
                                    OpClipLsm.AssetIdForDeleteAfterUpdate = assetItem.AssetID.Value;
                                    if (_newClip.MetadataController != null)
                                    {
                                        OpClipLsm.MetadataController = _newClip.MetadataController;
                                        OpClipLsm.MetadataWasChange = true;
                                        _newClip.MetadataWasChanged = true;
                                    }
                                    if (!_newClip.TapeID.IsNull)
                                    {
                                        OpClipLsm.AssetTapeID = _newClip.TapeID.Value;
                                        OpClipLsm.TapeIDWasChange = true;
                                    }

                                    OpClipLsm.FromImportXml = _FromImportXML;
                                    OpClipLsm.AssetItemIDFromImportXML = _clipToModify.IPClipID.Value;
				
                                    OpClipLsm.ClipMajOperation = ClipMajOperation;

                                    // s_LockOperationLists is held across the pending-operation
                                    // lookup, the send and the add. Another thread taking the same
                                    // lock cannot queue a matching operation between the check and
                                    // the add.
                                    lock (s_LockOperationLists)
                                    {
                                        {
                                            int index = GetOperationClipLsmListElemOnOpID(OpClipLsm.TypeOp, OpClipLsm.IDLsmOp, OpClipLsm.IDLouthOp);
                                            // The command is sent when no matching pending
                                            // operation exists. It is also sent when operation
                                            // information is not kept, in which case an existing
                                            // pending operation does not block it.
                                            if (index < 0 || !_KeepOperationInformation)
                                            {
                                                // When the item's Mode differs from the clip's, the
                                                // VarID and ClipLouthID change flags are cleared on
                                                // the clone before it is sent.
                                                if (assetItem.Mode.Value != _newClip.Mode.Value)
                                                {
                                                    _newClip.VarID.WasChanged = false;
                                                    _newClip.ClipLouthID.WasChanged = false;
                                                }

                                                // Logging sits in its own try, so a failure while
                                                // building the log text is recorded and the update
                                                // still goes ahead.
                                                try
                                                {
                                                    CLog.Log.AddLog(m_LogType, "CIPClipManager - --------------------------------");
                                                    CLog.Log.AddLog(m_LogType, "CIPClipManager - updateClip ---clip info BEGIN-->");
                                                    String Message = "_IDLsmSource : " + assetItem.LsmID.Value + assetItem.Camera.Value + "/" + assetItem.LsmSerialNum.Value;
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    Message = "_ForceIDLsm : " + _ForceIDLsm;
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    Message = "_clipToModify  NAME : " + (String)_newClip.IPClipName;
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    Message = "_clipToModify  LIMITIN : " + _newClip.LimitIn.Value.ToString();
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    Message = "_clipToModify  IN : " + _newClip.TCIn.Value.ToString();
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    Message = "_clipToModify  OUT : " + _newClip.TCOut.Value.ToString();
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    Message = "_clipToModify  LIMITOUT : " + _newClip.LimitOut.Value.ToString();
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    Message = "_clipToModify  DATEIN/DATEOUT : " + _newClip;
                                                    CLog.Log.AddLog(m_LogType, "---> " + Message);
                                                    CLog.Log.AddLog(m_LogType, "CIPClipManager - updateClip <--- END  clip info---");
                                                    CLog.Log.AddLog(m_LogType, "CIPClipManager - ---------------------------------");
                                                }
                                                catch (Exception ex)
                                                {
                                                    CLog.Log.AddException(m_LogType, ex);
                                                }

                                                // Sends the clone with this item's IDs, the history
                                                // reason MODIFY and the caller's origin byte.
                                                ret = m_Connection.pAVSP.IpClientClipCommand.updateClip(id_SynchroAssigne, (byte)4, assetItem.GetIDLSMEx(), _ForceIDLsm, _newClip, (byte)COperationClipLsm.MediaItemHistoryReason.MODIFY, _OperationComeFrom, out ticketSynchroDB);
                                                if (ret == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    assetItem.Ticket.Value = ticketSynchroDB;
                                                    // With operation information kept, the record gets
                                                    // the returned value and the next operation number
                                                    // and is added to the list. Metadata and tape ID are
                                                    // saved right here only in the else branch, against
                                                    // the clone's AssetID.
                                                    if (_KeepOperationInformation)//split clip
                                                    {
                                                        OpClipLsm.ticketSendOpSynchroDB = ticketSynchroDB;
                                                        OpClipLsm.NumRequestOperation = getNextOperationNum();
                                                        AddOperationToClipLSMList(OpClipLsm);
                                                        CLog.Log.AddLog(m_LogType, "CIPClipManager::updateClip - New Op Clip send to SynchroDB Op Type : " + OpClipLsm.TypeOp + " IDLsm : " + OpClipLsm.IDLsmOp.ToString() + " NumOpClipIP : " + OpClipLsm.NumOpDB);
                                                    }
                                                    else
                                                    {
                                                        if (_newClip.MetadataController != null)
                                                        {
                                                            _newClip.MetadataController.SaveValues(_newClip.AssetID.Value);
                                                        }
                                                        SaveTapeID(_newClip.AssetID.Value, OpClipLsm.AssetTapeID);
                                                    }
                                                }
                                            }
                                            else
                                            {

                                                ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING;
                                                // The message key code is kept for
                                                // UpdateAssetWithNumError when the origin is
                                                // OPSYNC_DB.
                                                numErrorToShow = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_OPERATIONALREADYPENDING").KeyCode;

                                                // The group is dropped from the cache while a
                                                // conflicting operation is pending. travellIsEnable
                                                // is set so the TRAVEL branch does not index the
                                                // removed group. The loop then stops after this
                                                // item is reported.
                                                s_AssetItemsQueryByGroup.RemoveAt(idxGUIDs);
                                                travellIsEnable = true;
                                            }

                                        }

                                    }
                                }
                                else
                                {
                                    // numErrorToShow is set so the OPSYNC_DB path below can record
                                    // this error on the item.
                                    ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                                    numErrorToShow = JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_LSMNOTMANAGEDBYSYNCHRO").KeyCode;
                                }

                                // Each failing CLIP item gets its own error, formatted with that
                                // item's LsmID, camera and machine number.
                                if (_DisplayError && ret != TorvoLinReturnCode.General.Default.OK)
                                {
                                    byte machineNumUser = 0;
                                    if (StaticMatrixFunction.matrix != null)
                                    {
                                        machineNumUser = StaticMatrixFunction.matrix.GetMachineNumUser(_newClip.LsmSerialNum.Value);
                                    }
                                    string clipName = "";
                                    if (_clipToModify.IPClipName != null)
                                    {
                                        clipName = _clipToModify.IPClipName.Value;
                                    }

                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPREFUSED",
                                        clipName,
                                        string.Format("{0:D3}{1}/{2:D2}", _newClip.LsmID.Value, _newClip.Camera.Value, machineNumUser),
                                        ret.Description);                                                

                                    if (_OperationComeFrom == (byte)CLIPMAN_UPDATE_CAME_FROM.OPSYNC_DB)
                                    {
                                        UpdateAssetWithNumError((int)assetItem.ID, numErrorToShow);
                                    }
                                }

                                // A pending conflict stops the loop, since the group has just been
                                // removed from the cache.
                                if (ret == TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING)
                                {
                                    break;
                                }
                            }
                        }


                        if (!travellIsEnable)//send directly to LDB 'Cause IPSynchroDB doesn't made update on Travell LDB
                        {
                            // Runs only when no CLIP item was handled. Any single TRAVEL write
                            // that succeeds sets ret to OK; items that fail leave it unchanged.
                            for (int i = 0; i < s_AssetItemsQueryByGroup[idxGUIDs].Count; i++)
                            {
                                assetItem = s_AssetItemsQueryByGroup[idxGUIDs][i];

                                if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.TRAVEL)
                                {
                                    assetItem = s_AssetItemsQueryByGroup[idxGUIDs][i];

                                    // With _ExcludeClipModified set, the item whose ID matches the
                                    // clip is skipped.
                                    if (!_ExcludeClipModified || assetItem.ID.Value != _clipToModify.IPClipID.Value)
                                    {
                                        // The clip's own ID is passed only for an XML import;
                                        // otherwise -1 is passed.
                                        if (updateClipOnFile(assetItem, _clipToModify, assetID, GetUserID(_clipToModify.Owner.Value), _FromImportXML ? _clipToModify.IPClipID.Value : -1, ClipMajOperation, this))
                                        {
                                            ret = TorvoLinReturnCode.General.Default.OK;
                                        }
                                    }
                                }
                            }

                            //maj travel don't generate opID
                            COperationClipLsm opClipLsm = new COperationClipLsm();
                            // The record is built even when no TRAVEL item was written. assetItem
                            // is whatever the loop above left, which is the group's last item when
                            // the group is not empty.
                            opClipLsm.TypeOp = Constants.CMD_UPDATE_CLIP_V1;
                            opClipLsm.SourceAssetItem = (IPCMAssetItem)assetItem.Clone();//memoriser assetItem data for replay error
                            opClipLsm.clipToCreate = _clipToModify;
                            opClipLsm.UserID = GetUserID(_clipToModify.Owner.Value);
                            if (_clipToModify.MetadataController != null)
                            {
                                opClipLsm.MetadataController = _clipToModify.MetadataController;
                            }
                            if (!_clipToModify.TapeID.IsNull)
                            {
                                opClipLsm.AssetTapeID = _clipToModify.TapeID.Value;
                            }

                            opClipLsm.FromImportXml = _FromImportXML;
                            opClipLsm.AssetItemIDFromImportXML = _clipToModify.IPClipID.Value;
                            lock (s_LockOperationLists)
                            {
                                // The index returned by the add is passed straight to
                                // TreatOperationSucceed, along with zero and empty operation and
                                // serial numbers and the group index. The operation is therefore
                                // completed at once instead of waiting for a SynchroDB reply.
                                int index = AddOperationToClipLSMList(opClipLsm);
                                TreatOperationSucceed((uint)0, index, new IpNumOpDB(), new LsmSerialNum(), assetItem.ID.Value, idxGUIDs);
                            }
                        }
                    }
                }
                else
                {
                    //lastRightAccessError
                    ret = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                    // numErrorToShow is still 0 on this path, and assetItem is still null at this
                    // point, so the asset error is recorded against the clip's own ID.
                    if (_DisplayError)
                    {
                        //addErrorMessage
                        if (UserManager.CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.IPDIRECTOR) == UserManager.CUserManager.LsmIDMode.VIRTUAL)
                        {
                            // In virtual mode, the error names the virtual ID when
                            // sGetVirtualLsmID succeeds for assetID. Otherwise it falls back to
                            // the clip's DisplayLsmKey.
                            String myVirtualLsm;
                            Int16 myLsmId;
                            char myCamera;
                            int myLsmSN;
                            if (Asset.sGetVirtualLsmID(assetID, out myVirtualLsm, out myLsmId, out myCamera, out myLsmSN))
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPNORIGHT", _clipToModify.IPClipName.Value, myVirtualLsm);
                            }
                            else
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPNORIGHT", _clipToModify.IPClipName.Value, _clipToModify.DisplayLsmKey.Value);
                            }
                        }
                        else
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPNORIGHT", _clipToModify.IPClipName.Value, _clipToModify.DisplayLsmKey.Value);
                        }
                        if (_OperationComeFrom == (byte)CLIPMAN_UPDATE_CAME_FROM.OPSYNC_DB)
                        {
                            UpdateAssetWithNumError(_clipToModify.IPClipID.Value, numErrorToShow);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // The exception is logged and ret keeps its last value. The lock statements
                // release their locks as the exception leaves them.
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

    /// <summary>
    /// Get the ID of a user from his login
    /// </summary>
    /// <param name="user"></param>
    /// <returns></returns>
    private int GetUserID(string  user)
    {
            // Opens a new CIpRemoteDb for each call and destroys it in the finally block. The
            // login goes into the query as the @1 parameter.
            CIpRemoteDb.CIpRemoteDb ipConnection = null;
        object value = null;
        // Stays 0 when no row is found, when the query fails, when the value is not an int, or
        // when an exception is thrown.
        int ret = 0;
        try
        {
                ipConnection = new CIpRemoteDb.CIpRemoteDb("GetUserID", m_LogType);
            string script = "SELECT ID FROM Users WHERE Login=@1";
                if (ipConnection.Scalar(ref value, script, user) == TorvoLinReturnCode.General.Default.OK)
            {
                // Only a boxed int is accepted. A null, DBNull or value of any other type leaves
                // the result at 0.
                if (value != null && value != System.DBNull.Value && value is int)
                    ret = (int)value; 
            }
        }
        catch (Exception e)
        {
            CLog.Log.AddException(m_LogType, e);
        }
        finally
        {
                // Cleanup has its own try, so an error from Destroy is logged instead of escaping
                // the finally block.
                try
                {
                    if (ipConnection != null)
                    {
                        ipConnection.Destroy();
                        ipConnection = null;
                    }
                }
      
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
        }
        return ret;
    }

        /// <summary>
        /// Get if IPClip File for clip been update is necessary
        /// </summary>
        /// <param name="_clipToModify"></param>
        /// <returns></returns>
        private bool GetUpdateClipOnFile(Clip _clipToModify, out Boolean _idModified, out Boolean _tcModified, out Boolean _metadataModified)
        {
            // Returns true unless an exception is thrown, so a true result says nothing about
            // whether any field changed. The three flags carry that.
            bool ret = true;

            _idModified = false;
            _tcModified = false;
            _metadataModified = false;

            try
            {
                //on regarde ce qui a été modifier
                if (_clipToModify.ClipLouthID.WasChanged || _clipToModify.VarID.WasChanged || _clipToModify.AssetGuid.WasChanged)
                {
                    _idModified = true;
                }
                // A PrimaryType change counts as a timecode change alongside the TC fields.
                if (_clipToModify.TCIn.WasChanged || _clipToModify.TCOut.WasChanged || _clipToModify.TCDuration.WasChanged || _clipToModify.TCInTOD.WasChanged || _clipToModify.TCInUSR.WasChanged || _clipToModify.TCOutTOD.WasChanged || _clipToModify.TCOutUSR.WasChanged || _clipToModify.PrimaryType.WasChanged)
                {
                    _tcModified = true;
                }
                // A non-null MetadataController counts as a metadata change even when no field
                // flag is set.
                if (_clipToModify.InterestLevel.WasChanged || _clipToModify.IPClipName.WasChanged || _clipToModify.FillAndKeyType.WasChanged || _clipToModify.FillAndKeyLouthID.WasChanged || _clipToModify.FillAndKeyGuid.WasChanged || _clipToModify.GangGuid.WasChanged || _clipToModify.MSListPos.WasChanged || _clipToModify.ThumbnailTCRefPath.WasChanged ||
                    _clipToModify.TapeID.WasChanged || _clipToModify.Category.WasChanged || _clipToModify.Owner.WasChanged || _clipToModify.Profile.WasChanged || _clipToModify.MetadataController != null)
                {
                    _metadataModified = true;
                }
                else
                {
                    // Keywords are checked only when no other metadata field changed, stopping at
                    // the first changed one. A null Keywords array throws, and the method then
                    // returns false with the flags already cleared.
                    for (int k = 0; k < _clipToModify.Keywords.Length; k++)
                    {
                        if (_clipToModify.Keywords[k].WasChanged)
                        {
                            _metadataModified = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                ret = false;
            }

            return ret;
        }
   
         /// <summary>
        /// Get if IPClip File for clip been update is necessary
        /// </summary>
        /// <param name="_newClip"></param>
        /// <param name="_ipClipId"></param>
        /// <returns></returns>
        public bool GetUpdateClipOnFile(Clip _newClip,int _ipClipId,out ClipMAJOperation _ClipMAJOperation)
        {
            // Returns true with a null operation when the stored clip cannot be loaded.
            bool ret = true;
            _ClipMAJOperation = null;
            try
            {
                Clip ClipOnDb = new Clip();
                ClipOnDb.IPClipID.Value = _ipClipId;
                // Loads the stored clip by ID and passes both the new clip and the loaded one to
                // the overload taking two clips. That overload sets the operation and supplies the
                // returned result.
                if (ClipOnDb.LoadFromDBEx(false))
                {
                    ret = GetUpdateClipOnFile(_newClip, ClipOnDb, out _ClipMAJOperation);
                }
            }
            catch (Exception e)
            {
                // An exception returns false and leaves the operation at whatever value it held
                // when the exception was thrown.
                ret = false;
                CLog.Log.AddException(m_LogType, e);
            }

            return ret;
        }
        #endregion //update
    }
}
