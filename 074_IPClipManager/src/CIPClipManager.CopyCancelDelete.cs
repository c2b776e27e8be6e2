/*
 * Copies a clip from one LSM location to another and handles the cancel and delete requests for
 * clips and asset items. copyClip runs a fixed chain of checks: user rights, the synchro DB
 * routing for the destination, the source AssetItem row, the full clip load, and the destination
 * address. Only then does it build a COperationClipLsm and, when it can, a TargetHistoryJob. It
 * sends the clip through makeClip and, on success, records the operation in the shared operation
 * list under s_LockOperationLists. cancelClip only checks the clip's serial number and routing,
 * and the deleteAssetItem overloads fill in default flags before calling the full overload.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

using CLog = Log.CLog;
using ErrorManager;
using CIpRemoteDb;
using MonitoringManager;
using IpdDataObject;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteCom;
using IpdConnection;
using MetadataII;
using XFileManager;
using Clip = IpdDataObject.Clip;
using ZaltaRel;

using UserManager;
using StatusPollingII;

namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {
        /// <summary>
        /// Returns OK only when makeClip accepts the copy; each refused check maps to its own
        /// return code. _NumRequestCopyClipAsked is 0 unless the operation was registered, and then
        /// it holds the new operation number. When _DisplayError is set, any result other than OK
        /// is also shown through the error manager. _IDLsmDest is changed in place: its camera
        /// letter is upper-cased, and an LsmID from 1000 to 1099 is reduced by 1000, so the caller
        /// sees the translated values afterwards.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode copyClip(IDLSMEx _IDLsmSource, LsmSerialNum _LsmSerialNumTcRef
            , byte _CamTCRef, byte _ExtendedTc, byte _videoFormatTc, IDLSMEx _IDLsmDest, byte _ForceIDLsm, bool _DisplayError
            , out uint _NumRequestCopyClipAsked ) 
            {
            // Reader for the AssetItem lookup. The finally block closes it if an exception leaves
            // it open.
            SqlDataReader q = null;

            Clip clip = new Clip();
            // Starts at NOT_OK, so an exception before any assignment still reports a failure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = TorvoLinReturnCode.General.Default.NOT_OK;
            string sqlQuery;
            int clipID = -1;
            uint addr = 0;
            uint ticketSendOpToSynchroDB;
            bool DestInfoIsGood = false;
            // Starts as the caller's forced value. It is zeroed for array destinations (LsmID 0)
            // and then passed both to the operation and to makeClip.
            byte CameraPref = _ForceIDLsm;

            string AssetTapeID = "";
            int AssetID = -1;
            int borneOut = 0;

            try
            {
                // An out parameter must be assigned on every path, so it is set first, before
                // anything can throw.
                _NumRequestCopyClipAsked = 0;

                // Checks the remote copy right against the source location, not the destination.
                if (CUserManager.UserManager.CanI(ASSET_ITEM.REMOTE_COPY, _IDLsmSource))
                {
                    // Finds which synchro DB routes the destination serial number. addr is then
                    // reused as the target machine for makeClip and is stored on the operation.
                    if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_IDLsmDest.LsmSerialNum.Value, out addr) && addr >= 0)
                    {
                        // Uses the source's serial number, LsmID and camera, and takes only rows
                        // whose status is OK. Columns, in order: item ID, tape ID, asset ID,
                        // BorneOut.
                        sqlQuery = "SELECT AssetItem.ID, Asset.TapeID, Asset.ID,AssetItem.BorneOut FROM dbo.AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND AssetItem.LsmSerialNum = @1 AND AssetItem.LsmID = @2 AND AssetItem.Camera = @3 AND AssetItem.Status = @4";

                        clipID = -1;
                        AssetTapeID = "";
                        // The camera is passed as a string and the LsmID as Int16, to match the
                        // parameter types the query expects.
                        if (m_Connection.pIpRemoteDb.Select(ref q, sqlQuery, Convert.ToInt32(_IDLsmSource.LsmSerialNum.Value), Convert.ToInt16(_IDLsmSource.LsmID.Value)
                            , Convert.ToString(_IDLsmSource.Camera.Value), (int)CIPRemoteConstants.SQLStatus.OK) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Only the first matching row is read. If several rows match, the rest
                            // are ignored.
                            if (q.HasRows && q.Read())
                            {
                                clipID = q.GetInt32(0);
                                AssetID = q.GetInt32(2);
                                if (!q.IsDBNull(1))
                                {
                                    AssetTapeID = q.GetString(1);
                                }
                                // A null TapeID leaves AssetTapeID as an empty string, but
                                // BorneOut is read without a null check.
                                borneOut = q.GetInt32(3);
                            }
                            // Closes the reader and clears the reference right away, so the
                            // finally block does not close it a second time.
                            q.Close();
                            q = null;
                        }
                        // clipID stays -1 when the query failed or found no row. Both cases end as
                        // CLIP_ID_NOT_FOUND.
                        if (clipID != -1)
                        {
                            // A row whose BorneOut is 0 is refused with the same CLIP_ID_NOT_FOUND
                            // code as a missing row.
                            if (borneOut != 0)
                            {
                                clip.IPClipID.Value = clipID;
                                // The loaded clip must still carry the ID that was asked for.
                                // Otherwise the clip is treated as not found.
                                if (clip.LoadFromDBEx(false) && clipID == clip.IPClipID.Value)
                                {
                                    // Only the serial number is taken from the destination at this
                                    // point. LsmID and camera depend on whether the destination is
                                    // an array (LsmID 0) or a single location.
                                    clip.LsmSerialNum.Value = _IDLsmDest.LsmSerialNum.Value;
                                    // A destination LsmID of 0 takes the else branch, which clears
                                    // the LsmID and camera on the clip.
                                    if (_IDLsmDest.LsmID.Value != 0)
                                    {
                                        // Upper-cases the camera so that a lower-case letter such
                                        // as 'b' passes the 'A'..maximum range check as 'B'.
                                        _IDLsmDest.Camera.Value = char.ToUpper(_IDLsmDest.Camera.Value);
                                        // Cas ou LSMID est entre 1000 et 1100 (array LSM maj camera retir= 1000 et cherche array LSM)
                                        if (_IDLsmDest.LsmID.Value >= 1000 && _IDLsmDest.LsmID.Value < 1100)
                                        {
                                            // Example: 1050 becomes 50 and can pass the check
                                            // below. 1005 becomes 5, which is below 10, so the
                                            // copy is refused with BAD_CLIP_ID.
                                            _IDLsmDest.LsmID.Value = Convert.ToInt16(_IDLsmDest.LsmID.Value - 1000);
                                        }
                                        // The LsmID must be between 10 and 999, and the camera
                                        // between 'A' and the maximum letter returned by
                                        // CUtilities.GetCameraMaximum.
                                        if (_IDLsmDest.LsmID.Value >= 10 && _IDLsmDest.LsmID.Value <= 999
                                            && _IDLsmDest.Camera.Value >= 'A' && _IDLsmDest.Camera.Value <= CUtilities.GetCameraMaximum())
                                        {
                                            clip.LsmID.Value = _IDLsmDest.LsmID.Value;
                                            clip.Camera.Value = _IDLsmDest.Camera.Value;
                                            DestInfoIsGood = true; // Destination information good after translation if needed
                                        }
                                        else
                                        {
                                            // An out-of-range destination leads to BAD_CLIP_ID
                                            // further down. Nothing is sent.
                                            DestInfoIsGood = false;
                                        }
                                    }
                                    else
                                    {
                                        // Do not rebuilt dest because Array type
                                        clip.LsmID.Reset();
                                        // With LsmID and camera reset, the clip carries only the
                                        // destination serial number, and CameraPref is cleared to
                                        // match.
                                        clip.Camera.Reset();
                                        CameraPref = 0;
                                        DestInfoIsGood = true;
                                    }
                                    // Everything from here on runs only with a valid destination
                                    // address.
                                    if (DestInfoIsGood)
                                    {
                                        // Make name for new Op
                                        COperationClipLsm newOperation = new COperationClipLsm();
                                        // TypeOp and IDLsmOp are the key used by the
                                        // pending-operation lookup below, together with the empty
                                        // IDLouthOp.
                                        newOperation.TypeOp = 1;
                                        newOperation.MakeForCopy = true;
                                        newOperation.SourceIDLsm.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                                        newOperation.SourceIDLsm.LsmID.Value = _IDLsmSource.LsmID.Value;
                                        newOperation.SourceIDLsm.Camera.Value = _IDLsmSource.Camera.Value;
                                        newOperation.IDLsmOp.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                                        newOperation.IDLsmOp.LsmID.Value = _IDLsmSource.LsmID.Value;
                                        newOperation.IDLsmOp.Camera.Value = _IDLsmSource.Camera.Value;
                                        // Sets the lowest bit of IDProvideByClientIP and leaves
                                        // any other bits as they are.
                                        newOperation.IDProvideByClientIP |= 1;
                                        // Is 0 when the destination is an array, and otherwise the
                                        // caller's _ForceIDLsm.
                                        newOperation.ForceIDLsm = CameraPref;
                                        newOperation.IDLouthOp = "";
                                        newOperation.SynchroDBMachineID = addr;
                                        // This value is replaced further down by
                                        // GetTapeID(AssetID) before the operation is sent.
                                        newOperation.AssetTapeID = (string)AssetTapeID.Clone();
                                        // ADD IN LIST to monitor new operation except if operation already pending for the same directory
                                        lock (s_LockOperationLists)
                                        {
                                            // The lookup and the later AddOperationToClipLSMList
                                            // both run under the same lock. Two concurrent copies
                                            // of the same source therefore cannot both pass this
                                            // check. A negative result means no match.
                                            int operationInList = GetOperationClipLsmListElemOnOpID(newOperation.TypeOp, newOperation.IDLsmOp, newOperation.IDLouthOp);
                                            // A match means an operation is already pending for
                                            // this source, and the result is
                                            // AN_OTHER_OP_ALREADY_PENDING.
                                            if (operationInList < 0) // Operation is not yet pending
                                            {
                                                // Clip to create
                                                clip.IPClipName.Value = Convert.ToString(clip.IPClipName.Value);
                                                clip.ClipMaterialID.Value = Convert.ToString(clip.ClipMaterialID.Value);
                                                clip.LimitIn.Value = clip.LimitIn.Value; // sync DropFrame according to current MaterialID
                                                clip.LimitOut.Value = clip.LimitOut.Value; // sync DropFrame according to current MaterialID
                                                clip.TCIn.Value = clip.TCIn.Value; // sync DropFrame according to current MaterialID
                                                clip.TCOut.Value = clip.TCOut.Value; // sync DropFrame according to current MaterialID
                                                clip.AudioType.Value = Convert.ToByte(clip.AudioType.Value);
                                                clip.InterestLevel.Value = Convert.ToByte(clip.InterestLevel.Value);
                                                clip.CameraPref.Value = Convert.ToByte(clip.CameraPref.Value);
                                                clip.FillAndKeyType.Value = Convert.ToByte(clip.FillAndKeyType.Value);
                                                // Runs once for each keyword slot. An empty array
                                                // skips the loop.
                                                for (int k = 0; k < clip.Keywords.Length; k++)
                                                {
                                                    clip.Keywords[k].Value = Convert.ToString(clip.Keywords[k].Value);
                                                }
                                                
                                                // Metadata is copied only when the clip has a
                                                // positive, non-null profile ID. Otherwise
                                                // MetadataController is left unset.
                                                if (!clip.ProfileID.IsNull && clip.ProfileID.Value > 0)
                                                {
                                                    newOperation.MetadataController = new MetadataController();
                                                    // The profile is loaded as an asset profile, and its
                                                    // values come from the source asset found by the
                                                    // first query.
                                                    if(newOperation.MetadataController.LoadProfile(clip.ProfileID.Value, CIPRemoteConstants.ProfileType.ASSET_PROFILE_TYPE))
                                                    {
                                                        newOperation.MetadataController.LoadValues(AssetID);
                                                        newOperation.MetadataWasChange = true;
                                                    }
                                                    else
                                                    {
                                                        // If the profile cannot be loaded, the controller is
                                                        // dropped and MetadataWasChange is not set.
                                                        newOperation.MetadataController = null;
                                                    }
                                                }

                                                // Set the TapeID from the source clip
                                                newOperation.TapeIDWasChange = true;
                                                // The tape ID is read again for AssetID, and this
                                                // value is the one the operation carries.
                                                newOperation.AssetTapeID = GetTapeID(AssetID);

                                                // The clone is taken before the WasChanged flags
                                                // below are set. Those flags are set on clip, the
                                                // object that makeClip receives.
                                                newOperation.clipToCreate = (Clip)(clip.Clone());
                                                // Marks the fields that makeClip is to treat as
                                                // changed. CameraPref and XFileStatus are set to
                                                // false instead.
                                                clip.IPClipName.WasChanged = true;
                                                clip.ClipMaterialID.WasChanged = true;
                                                clip.LimitIn.WasChanged = true;
                                                clip.LimitOut.WasChanged = true;
                                                clip.TCIn.WasChanged = true;
                                                clip.TCOut.WasChanged = true;
                                                clip.AudioType.WasChanged = true;
                                                clip.InterestLevel.WasChanged = true;
                                                clip.LsmID.WasChanged = true;
                                                clip.Camera.WasChanged = true;
                                                clip.LsmSerialNum.WasChanged = true;
                                                clip.CameraPref.WasChanged = false;
                                                clip.XFileStatus.WasChanged = false;
                                                clip.FillAndKeyType.WasChanged = true;
                                                clip.FillAndKeyLouthID.WasChanged = true;


                                                // IPCM-1229 Store the 'Copy'
                                                TargetHistoryJob copyOperation = null;
                                                // The history job is built only when the database
                                                // status is 1. Otherwise an error is logged,
                                                // copyOperation stays null and the copy still goes
                                                // ahead.
                                                if (m_Connection.pIpRemoteDb.Status == 1)
                                                {
                                                    object q2 = null;

                                                    // Test if the destination is a DPR (BFDashboard cant handle this, caution)
                                                    bool DestIsDPR = false;
                                                    // Checks whether the destination storage is
                                                    // reachable only over SDTI. No history job is
                                                    // created for such a destination.
                                                    sqlQuery = "SELECT AccessOnlyViaSDTI FROM Storage WHERE SerialNumber=@1";
                                                    // The flag counts only when it comes back as a byte.
                                                    // A null, a DBNull or any other type leaves
                                                    // DestIsDPR false.
                                                    if (m_Connection.pIpRemoteDb.Scalar(ref q2, sqlQuery, _IDLsmDest.LsmSerialNum.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                                                        && q2 != null && q2 != DBNull.Value && q2 is byte)
                                                    {
                                                        DestIsDPR = (byte)q2 == 1;
                                                    }

                                                    // When DestIsDPR is true, copyOperation stays null,
                                                    // so no history is saved or broadcast. The copy
                                                    // itself is not refused.
                                                    if (!DestIsDPR)
                                                    {
                                                        string sourceClipName;
                                                        sqlQuery = "SELECT Name FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Status = @4";
                                                        // Reuses res. A failure here only logs an error and
                                                        // empties the name, and makeClip overwrites res
                                                        // later.
                                                        res = m_Connection.pIpRemoteDb.Scalar(ref q2, sqlQuery,
                                                            _IDLsmSource.LsmSerialNum.Value,
                                                            _IDLsmSource.LsmID.Value,
                                                            _IDLsmSource.Camera.Value.ToString(),
                                                            CIPRemoteConstants.SQLStatus.OK);
                                                        // A successful query that returns null or DBNull
                                                        // also gives an empty source clip name.
                                                        if (res == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                        {
                                                            if (q2 != null && q2 != DBNull.Value)
                                                            {
                                                                sourceClipName = q2.ToString();
                                                            }
                                                            else
                                                            {
                                                                sourceClipName = "";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            CLog.Log.AddError(m_LogType, "Error to retrieve clipName for Move informations");
                                                            sourceClipName = "";
                                                        }


                                                        // The source fields are filled only when exactly one
                                                        // AssetItem matches. Zero or several matches leave
                                                        // ElementID and the other source fields unset.
                                                        copyOperation = new TargetHistoryJob();

#region We try to retrieve the file ID in AssetItem with the information (lsm, lsm ID, camera)
                                                        AssetItem tmpSrcAssetItem = new AssetItem();
                                                        tmpSrcAssetItem.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                                                        tmpSrcAssetItem.LsmID.Value = _IDLsmSource.LsmID.Value;
                                                        tmpSrcAssetItem.Camera.Value = _IDLsmSource.Camera.Value;
                                                        tmpSrcAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.CLIP;
                                                        // The selection is only on LsmSerialNum, LsmIDHi, LsmIDLo and Camera
                                                        List<AssetItem> selectedSources = tmpSrcAssetItem.SelectFromDB<AssetItem>(false);
                                                        // The filter uses the source serial number, LsmID
                                                        // and camera with the CLIP type.
                                                        if (selectedSources != null && selectedSources.Count == 1)
                                                        {
                                                            copyOperation.ElementID.Value = selectedSources[0].ID.Value;

                                                            copyOperation.SourceLouthID.Value = selectedSources[0].ClipLouthID.Value;
                                                            copyOperation.SourceMaterialID.Value = selectedSources[0].ClipMaterialID.Value;
                                                            copyOperation.SourceNumUser.Value = selectedSources[0].LsmNum.Value;
                                                            copyOperation.SourceStorageID.Value = selectedSources[0].StorageID.Value;
                                                        }
#endregion

                                                        // The job is recorded as a COPY, while its target
                                                        // type is XFileBackupType.MOVE.
                                                        copyOperation.ElementType.Value = CIPRemoteConstants.DragDropItemType.CLIP;
                                                        copyOperation.SourceType.Value = CIPRemoteConstants.TargetSourceType.LSM;
                                                        copyOperation.SourceDescription.Value = JalreDor.SdtiNetworkClient.Instance.GetPhysicalNetworkName((uint)_IDLsmSource.LsmSerialNum.Value) + " " + _IDLsmSource.ToString();
                                                        copyOperation.TransfertType.Value = CIPRemoteConstants.TargetJobHistoryType.COPY;
                                                        // We set the XFileBackupType to MOVE because the monitoring is not the same.
                                                        copyOperation.TargetType.Value = CIPRemoteConstants.XFileBackupType.MOVE;

                                                        // The target name carries the machine user number
                                                        // only when a matrix exists and returns a number
                                                        // other than 0.
                                                        if (StaticMatrixFunction.matrix != null)
                                                        {
                                                            byte addrElmt = StaticMatrixFunction.matrix.GetMachineNumUser(_IDLsmDest.LsmSerialNum.Value);
                                                            if (addrElmt != 0)
                                                            {
                                                                // Example: user number 3 and serial 12345 give
                                                                // "03_12345". D2 pads numbers below 10 with a
                                                                // leading zero.
                                                                copyOperation.TargetName.Value = string.Format("{0:D2}_{1}", addrElmt, _IDLsmDest.LsmSerialNum.Value);
                                                            }
                                                            else
                                                            {
                                                                copyOperation.TargetName.Value = string.Format("{0}", _IDLsmDest.LsmSerialNum.Value);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            copyOperation.TargetName.Value = string.Format("{0}", _IDLsmDest.LsmSerialNum.Value);
                                                        }
                                                        copyOperation.ElementName.Value = sourceClipName;
                                                        copyOperation.SourceSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                                                        copyOperation.SourceLsmID.Value = _IDLsmSource.LsmID.Value;
                                                        copyOperation.SourceCamera.Value = _IDLsmSource.Camera.Value;
                                                        copyOperation.DestinationSerialNum.Value = _IDLsmDest.LsmSerialNum.Value;
                                                        copyOperation.DestinationLsmID.Value = _IDLsmDest.LsmID.Value;
                                                        copyOperation.DestinationCamera.Value = _IDLsmDest.Camera.Value;

                                                        // Load the storageID with the SerialNumber
                                                        Storage stor = new Storage();
                                                        // If no storage matches the destination serial
                                                        // number, DestinationStorageID is left unset.
                                                        if (stor.LoadFromXTSerial(_IDLsmDest.LsmSerialNum.Value))
                                                        {
                                                            copyOperation.DestinationStorageID.Value = stor.ID.Value;
                                                        }

                                                        copyOperation.UserID.Value = CUserManager.UserManager.UserID;
                                                        copyOperation.ProgressPCT.Value = 0;
                                                        copyOperation.Status.Value = CIPRemoteConstants.TargetJobHistoryStatus.WAITING;
                                                        // A single SDTI timestamp is used for creation,
                                                        // start and last update, so all three are equal when
                                                        // the job is created.
                                                        copyOperation.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();
                                                        copyOperation.StartTime.Value = copyOperation.CreationDate.Value;
                                                        copyOperation.LastUpdate.Value = copyOperation.CreationDate.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    CLog.Log.AddError(m_LogType, "Connection to DB failled while treating Move");
                                                }


                                                // The copy is sent to the synchro DB at addr, with
                                                // the source location, the video format, CameraPref
                                                // and the modified clip. The ticket it returns is
                                                // saved on the operation only when the call
                                                // succeeds.
                                                res = m_Connection.pAVSP.IpClientClipCommand.makeClip(addr, (byte)CIPRemoteConstants.ProviderType.DDD,
                                                    _IDLsmSource, _videoFormatTc, CameraPref, clip, CUserManager.UserManager.UserID, new int[0], 0, out ticketSendOpToSynchroDB);
                                                // On any other result, res carries the makeClip
                                                // error. The operation is not added and the out
                                                // number stays 0.
                                                if (res == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    newOperation.ticketSendOpSynchroDB = ticketSendOpToSynchroDB;
                                                    // The history job is stored only once the copy has been accepted.
                                                    // If the save fails, nothing is broadcast. The copy still continues.
                                                    if (copyOperation != null)
                                                    {
                                                        // A failed save is only logged: there is no
                                                        // broadcast, and the copy still goes ahead with res
                                                        // still OK.
                                                        if (copyOperation.SaveIntoDB(false) == false)
                                                        {
                                                            CLog.Log.AddError(m_LogType, "Error to insert Copy informations in DB");
                                                        }
                                                        else
                                                        {
                                                            m_Connection.pAVSP.IpClientTargetHistoryJobNotify.BroadcastCreated(copyOperation);
                                                        }
                                                    }
                                                    // The operation gets its number and is added to the
                                                    // list while the lock taken above is still held.
                                                    newOperation.IsCopyMoveOperation = true;
                                                    // SET IP CLIP OP NUM (LIKE XFileBackup)
                                                    newOperation.NumRequestOperation = getNextOperationNum();
                                                    AddOperationToClipLSMList(newOperation);
                                                    // The caller receives the same number that was
                                                    // stored on the operation.
                                                    _NumRequestCopyClipAsked = newOperation.NumRequestOperation;
                                                    
                                                    CLog.Log.AddLog(m_LogType,"CIPClipManager::CopyClip - New Op Clip send to SynchroDB Op Type : "+ newOperation.TypeOp + " IDLsm : " + newOperation.IDLsmOp + " NumOpClipIP : " + newOperation.NumOpDB);
                                                }

                                            }
                                            else
                                            {
                                                // Reached when the pending-operation lookup found a
                                                // match for the same source and type.
                                                res = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The destination LsmID or camera was out of range, even
                                        // after the 1000 offset was removed.
                                        res = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.BAD_CLIP_ID;
                                    }
                                }
                                else
                                {
                                    // Either the clip could not be loaded, or the clip loaded has
                                    // a different ID from the one asked for.
                                    res = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND; 
                                }
                            }
                            else
                            {
                                // No AssetItem row was found, the query failed, or the row's
                                // BorneOut was 0.
                                res = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CLIP_ID_NOT_FOUND; 
                            }
                        }
                          else
                        {
                            // The routing was found, but this branch uses the general NOT_ALLOWED
                            // code.
                            res = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                       }
                    }
                     else
                     {
                         // No synchro DB could be found for the destination serial number.
                         res = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                    }
                }
                 else
                {
                    // The user lacks the remote copy right on the source.
                    res = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                }
            }
            catch (Exception e)
            {
                // res keeps whatever value it held when the exception was thrown, and the out
                // number is reset to 0.
                CLog.Log.AddException(m_LogType, e);
                _NumRequestCopyClipAsked = 0;
            }
             finally
            {
                try
                {
                    // Closes the reader only if an exception left it open. Any error while closing
                    // is swallowed so that the result is still returned.
                    if (q != null) 
                    {
                        q.Close();
                        q = null;
                    }
                }
                catch
                {}
            }
            // Runs after the try block has finished, so exceptions and refusals both show the
            // refusal message with the code's description.
            if (_DisplayError && res != TorvoLinReturnCode.General.Default.OK)
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_COPYCLIPREFUSED", res.Description);
            }
            return res;
        }

        /// <summary>
        /// Checks that the clip carries a changed serial number and that a synchro DB routes it.
        /// Only the two refusal cases assign a specific code. When _DisplayError is set, any result
        /// other than OK is reported, as in copyClip.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cancelClip(Clip _clipToCancel, bool _DisplayError)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = TorvoLinReturnCode.General.Default.NOT_OK;
            uint numRoutageDBToConnect = 0;

            try
            {
                // Whether a serial number is present is judged by its WasChanged flag, not by its
                // value. A clip whose serial was never set gets NO_LSM_ID.
                if (_clipToCancel.LsmSerialNum.WasChanged)
                {
                    // The out value is the synchro DB routing number for the clip's serial number.
                    if (!JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_clipToCancel.LsmSerialNum.Value, out numRoutageDBToConnect) || numRoutageDBToConnect < 0)
                    {
                        res = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                    }
                }
                else
                {
                    // This branch skips the routing lookup entirely.
                    res = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NO_LSM_ID;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // An exception is logged and leaves res at NOT_OK, so it is also reported here when
            // _DisplayError is set.
            if (_DisplayError && res != TorvoLinReturnCode.General.Default.OK)
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_CANCELCLIPREFUSED", res.Description);
            }
            return res;
        }

        /// <summary>
        /// Default overload: passes true for _UpdateXML, and through the next overload false for
        /// the last flag.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAssetItem(int _AssetItemID, byte _forceDelete, bool _DisplayError)
        {
            return deleteAssetItem(_AssetItemID, _forceDelete, _DisplayError, true);
        }

        /// <summary>
        /// Passes false for the fifth argument of the full overload and forwards the other
        /// arguments unchanged.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAssetItem(int _AssetItemID,
            byte _forceDelete, bool _DisplayError, bool _UpdateXML)
        {
            return deleteAssetItem(_AssetItemID, _forceDelete, _DisplayError, _UpdateXML, false);
        }
    }
}
