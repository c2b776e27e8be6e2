/*
 * Moves and copies clips and assets between storages, each storage identified by serial number,
 * with clips further identified by LSM ID and camera letter. The asset-level entry points select
 * every available, online item of an asset whose mode fits the destination storage. Each permitted
 * clip that shares a network with the destination goes on to the clip-level calls, and the asset
 * item is restored through the file manager when no clip result was produced. The ID-level entry
 * points load one item, check its state and storage mode, then either restore it or pass its LSM
 * identifier on. The identifier-level move validates the destination, writes a history job, sends
 * the command to the SynchroDB machine managing the destination and registers it in the
 * pending-operation list under s_LockOperationLists. Every entry point logs exceptions instead of
 * throwing and can report a non-OK result to the error manager.
 */
using General = TorvoLinReturnCode.General;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.IPClipManager;
using MonitoringManager;
using IpdDataObject;
using IpdConnection;
using UserManager;
using CIpDbParamManager;
using CIpRemoteCom;
using XFileManager;
using CIpRemoteDb;
using PlayerControler;
using ErrorManager;
using StatusPollingII;
using CLog = Log.CLog;
using KeywordOperations;

namespace IPClipManager
{
	public partial class CIPClipManager:IMonitorable
	{
        /// <summary>
        /// Moves every selected item of asset _AssetID to _IDLsmDest. The result is the last value
        /// written in the loop, either a clip move result or NOT_ALLOWED, so a later item can
        /// overwrite what an earlier one produced. With no matching rows the result stays NOT_OK.
        /// </summary>
        private TorvoLinCode moveAsset(int _AssetID, IDLSMEx _IDLsmDest, byte _ForceIDLsm, bool _DisplayError)
        {
            // The fallback after the loop depends on this starting value: it runs only if eRes is
            // still NOT_OK.
            TorvoLinCode eRes = General.Default.NOT_OK;
            try
            {
                
                    AssetItem assetToMove = new AssetItem();
                    List<AssetItem> Results = new List<AssetItem>();

                    // Keeps rows of this asset that are available and online and whose Mode the
                    // destination can take. That is the mode of the network the destination
                    // storage belongs to, or Mode.SD (parameter @5) when that storage has
                    // NetworkID 0. @4 appears twice, both times as the destination serial number.
                    string sRequest = "SELECT * FROM AssetItem WHERE AssetID = @1 " +
                        "AND Status = @2 " +
                        "AND Online = @3 " +
                        "AND Mode IN (SELECT NetworkStorage.Mode FROM NetworkStorage, Storage WHERE Storage.NetworkID = NetworkStorage.ID " +
                        "AND Storage.SerialNumber = @4 UNION SELECT @5 FROM Storage WHERE Storage.NetworkID = 0 " +
                        "AND Storage.SerialNumber = @4)";

                    // Requires an OK return and at least one row; otherwise nothing is moved and
                    // eRes stays NOT_OK.
                    if (assetToMove.SelectFromDB<AssetItem>(sRequest, new object[] { _AssetID, SQLStatus.Available, 
                        OnlineStatus.Online, _IDLsmDest.LsmSerialNum.Value, Mode.SD }, false, out Results) == General.Default.OK && Results != null && Results.Count>0)
                    {
                        // Keeps only the last ASSET-type row seen, so with several ASSET rows only
                        // the final one can be restored.
                        AssetItem assetToRestore = null;
                        foreach (AssetItem item in Results)
                        {
                            // Permission is checked per item, so one refused item sets NOT_ALLOWED
                            // even if others were moved, unless a later clip move overwrites it.
                            if( UserManager.CUserManager.UserManager.CanI( ASSET_ITEM.MOVE, item.ID.Value ) )
                            {
                                if (item.Type.Value == AssetItemType.CLIP)
                                {
                                    // A clip is moved only when its storage is on the same
                                    // physical network as the destination or is the destination
                                    // itself; any other clip is skipped without touching eRes.
                                    if (JalreDor.SdtiNetworkClient.Instance.IsOnSamePhysicalNetwork((uint)item.LsmSerialNum.Value, (uint)_IDLsmDest.LsmSerialNum.Value) // clip and asset belongs to the same network
                                        || item.LsmSerialNum.Value == _IDLsmDest.LsmSerialNum.Value) // clip and asset are in the same editing station
                                    {
                                        eRes = moveClip(item.GetIDLSMEx(), _IDLsmDest, _ForceIDLsm);
                                        // Skips the ASSET test below, which a CLIP item could not
                                        // pass anyway.
                                        continue;
                                    }
                                }
                                if( item.Type.Value == AssetItemType.ASSET )
                                    assetToRestore = item;
                            }
                            else
                            {
                                eRes = General.Default.NOT_ALLOWED;
                            }
                        }
                        // The restore runs only when the loop left eRes at NOT_OK, that is, no
                        // clip move returned another code and no item was refused. Example: rows
                        // {ASSET} give a restore and OK; rows {CLIP moved OK, ASSET} give OK with
                        // no restore.
                        if( eRes == General.Default.NOT_OK
                                && assetToRestore != null )
                        {
                            CXFileManager.XFileManager.RestoreAssetItem( _IDLsmDest, _ForceIDLsm, assetToRestore.ID.Value );
                            // OK is reported as soon as the restore call returns without throwing.
                            eRes = General.Default.OK;
                        }
                    }
            }
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
            // Also runs after the catch, so an exception leaves the last result set before it
            // (NOT_OK at the start) and reports it when _DisplayError is true.
            if (_DisplayError && eRes!=General.Default.OK)
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MOVECLIPREFUSED", eRes.Description);
            }
            return eRes;
        }

        /// <summary>
        /// Moves one asset item given by database ID. A failed load, or an item not available or
        /// not online, returns NOT_OK. ASSET items are restored at the destination and CLIP items
        /// are forwarded by their LSM identifier; any other type stays NOT_OK.
        /// </summary>
        private TorvoLinCode moveClip(int _AssetItemID, IDLSMEx _IDLsmDest, byte _ForceIDLsm, bool _DisplayError)
        {
            TorvoLinCode eRes = General.Default.NOT_OK;
            try
            {
                if (UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.MOVE, _AssetItemID))
                {
                    AssetItem asset = new AssetItem();
                    asset.ID.Value = _AssetItemID;
                    // LoadFromDB is evaluated first, so Status and Online are only read from an
                    // item that loaded.
                    if (asset.LoadFromDB() && asset.Status.Value == SQLStatus.Available && asset.Online.Value == OnlineStatus.Online)
                    {
                        // The destination storage is looked up by type LSM and serial number, and
                        // Mode equality plays the role of the mode filter used by the asset-level
                        // query.
                        Storage storageDest = new Storage();
                        storageDest.Type.Value = StorageType.LSM;
                        storageDest.SerialNumber.Value = _IDLsmDest.LsmSerialNum.Value;
                        if (storageDest.LoadFromDB() && storageDest.Mode.Value == asset.Mode.Value)
                        {
                            switch (asset.Type.Value)
                            {
                                case AssetItemType.ASSET:
                                        CXFileManager.XFileManager.RestoreAssetItem( _IDLsmDest, _ForceIDLsm, _AssetItemID );
                                        eRes = General.Default.OK;
                                    break;
                                case AssetItemType.CLIP:
                                        eRes = moveClip(asset.GetIDLSMEx(), _IDLsmDest, _ForceIDLsm);
                                    break;
                            }
                        }
                        else
                        {
                            // NO_STORAGE covers both a destination storage that does not load and
                            // one whose Mode differs from the item's.
                            eRes = IP_CLIP_MANAGER.NO_STORAGE;
                        }
                    }
                }
                else
                {
                    eRes = General.Default.NOT_ALLOWED;
                }
				
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
            if (_DisplayError && eRes != General.Default.OK)
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MOVECLIPREFUSED", eRes.Description);
            }
            return eRes;
        }

		/// <summary>
		/// Moves the clip identified by _IDLsmSource to _IDLsmDest through the SynchroDB machine
		/// that manages the destination. It checks permission on the source, finds the managing
		/// machine, normalises and validates the destination, writes a TargetHistoryJob row unless
		/// the destination is reachable only via SDTI, sends the command and, on OK, adds the
		/// operation to the pending list. It returns NOT_ALLOWED, LSM_NOT_MANAGED_BY_A_SYNCHRO_DB,
		/// BAD_CLIP_ID, AN_OTHER_OP_ALREADY_PENDING, or the code of the send command.
		/// </summary>
		private TorvoLinCode moveClip(IDLSMEx _IDLsmSource,IDLSMEx _IDLsmDest,byte _ForceIDLsm,bool _DisplayError)
		{
			// Filled only for a move within the same LSM, where it carries the new LsmID and
			// camera to updateClip; in the other cases it is not sent.
			IpdDataObject.Clip ClipItemTemp=new IpdDataObject.Clip();
			TorvoLinCode Res = General.Default.NOT_OK;
			uint machineID = 0;
            uint nOpNum = 0;
			// Records whether the destination passed validation; false ends the call with
			// BAD_CLIP_ID before anything is queued.
			bool bOk=false;
			string sClipName=string.Empty;
			try
			{
                if (UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.MOVE, _IDLsmSource))
                {
                    // machineID receives the routing number of the SynchroDB managing the
                    // destination LSM; it is stored in the operation and used as the target of the
                    // command.
                    if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_IDLsmDest.LsmSerialNum.Value, out machineID) && machineID >= 0)
                    {
                        // Same serial number means the clip stays on its LSM and only its LsmID
                        // and camera change, so the destination must be a valid clip identifier.
                        if (_IDLsmSource.LsmSerialNum.Value == _IDLsmDest.LsmSerialNum.Value) // Move From LSM To same LSM
                        {
                            // The camera letter is upper-cased before the range test, so 'c' is
                            // accepted as 'C'. The change is written into _IDLsmDest itself, and
                            // that normalised value is what later goes into the command and the
                            // history row.
                            _IDLsmDest.Camera.Value = Char.ToUpper(_IDLsmDest.Camera.Value);
                            // LsmID values 1000 to 1099 are brought back by subtracting 1000: 1042
                            // becomes 42 and passes the check below, while 1005 becomes 5 and is
                            // refused.
                            if (_IDLsmDest.LsmID.Value >= 1000 && _IDLsmDest.LsmID.Value < 1100)
                            {
                                // Masked Camera
                                _IDLsmDest.LsmID.Value = Convert.ToInt16(_IDLsmDest.LsmID.Value - 1000);
                            }
                            // Accepted destinations have LsmID 10 to 999 and a camera from 'A' up
                            // to CUtilities.GetCameraMaximum(); anything else ends with
                            // BAD_CLIP_ID.
                            if (_IDLsmDest.LsmID.Value >= 10 && _IDLsmDest.LsmID.Value <= 999
                                && _IDLsmDest.Camera.Value >= 'A' && _IDLsmDest.Camera.Value <= CUtilities.GetCameraMaximum())
                            {
                                //Update clip ID
                                ClipItemTemp.LsmSerialNum.Value = _IDLsmDest.LsmSerialNum.Value;
                                ClipItemTemp.LsmID.Value = _IDLsmDest.LsmID.Value;
                                ClipItemTemp.Camera.Value = _IDLsmDest.Camera.Value;
                                bOk = true;
                            }
                            else
                            {
                                //Incorrect cliptDest informations for update mission number clip
                                bOk = false;
                            }
                        }
                        else if (_IDLsmDest.LsmID.Value != 0) // Move from LSM to MO
                        {
                            // A non-zero destination LsmID on another LSM gets the same
                            // normalisation and range check, but ClipItemTemp stays empty because
                            // the move command takes _IDLsmDest directly.
                            _IDLsmDest.Camera.Value = Char.ToUpper(_IDLsmDest.Camera.Value);
                            if (_IDLsmDest.LsmID.Value >= 1000 && _IDLsmDest.LsmID.Value < 1100)
                            {
                                // Masked Camera
                                _IDLsmDest.LsmID.Value = Convert.ToInt16(_IDLsmDest.LsmID.Value - 1000);
                            }

                            if (_IDLsmDest.LsmID.Value >= 10 && _IDLsmDest.LsmID.Value <= 999
                                && _IDLsmDest.Camera.Value >= 'A' && _IDLsmDest.Camera.Value <= CUtilities.GetCameraMaximum())
                            {
                                bOk = true;
                            }
                            else
                            {
                                //Incorrect cliptDest informations for update mission number clip
                                bOk = false;
                            }
                        }
                        else
                        {
                            // A destination LsmID of 0 on another LSM is accepted with no check on
                            // the camera.
                            bOk = true;
                        }
                        if (bOk)
                        {
                            //Add Op to List
                            COperationClipLsm OpMove = new COperationClipLsm();
                            //operation ne peut etre une copie vers le meme lsm (sinon empeche Undo)
                            if (_IDLsmSource.LsmSerialNum.Value != _IDLsmDest.LsmSerialNum.Value)
                            {
                                // Between two LSMs the operation is recorded as MOVE; on the same
                                // LSM it is recorded as UPDATECLIPLSM flagged UpdateForMove,
                                // following the rule in the comment above.
                                OpMove.TypeOp = CIPRemoteConstants.OperationClipLsmType.MOVE;
                            }
                            else
                            {
                                OpMove.TypeOp = CIPRemoteConstants.OperationClipLsmType.UPDATECLIPLSM;
                                OpMove.UpdateForMove = true;
                            }
                            OpMove.SourceIDLsm.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                            OpMove.SourceIDLsm.LsmID.Value = _IDLsmSource.LsmID.Value;
                            OpMove.SourceIDLsm.Camera.Value = _IDLsmSource.Camera.Value;

                            // IDLsmOp is also the source clip; it is part of the key used below to
                            // find an operation already pending.
                            OpMove.IDLsmOp.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                            OpMove.IDLsmOp.LsmID.Value = _IDLsmSource.LsmID.Value;
                            OpMove.IDLsmOp.Camera.Value = _IDLsmSource.Camera.Value;

                            OpMove.IDProvideByClientIP |= 1; // id d'op vient de ce client
                            OpMove.ForceIDLsm = _ForceIDLsm;
                            // An empty IDLouthOp is the third part of the lookup key, with TypeOp
                            // and IDLsmOp.
                            OpMove.IDLouthOp = "";
                            OpMove.SynchroDBMachineID = machineID;

                            string sQuery;
                            object oVal;
                            bool bAccessOnlyViaSDTI = false;
                            // The lock spans the duplicate check, the database work, the send and
                            // the insertion into the list, so two calls of this method with the
                            // same key cannot both pass the check.
                            lock (s_LockOperationLists)
                            {
                                // A negative index means no operation with this type, source
                                // identifier and Louth ID is pending.
                                int nIndex = GetOperationClipLsmListElemOnOpID(OpMove.TypeOp, OpMove.IDLsmOp, OpMove.IDLouthOp);
                                //Test if this op is already in progress
                                if (nIndex < 0)
                                {
                                    // The database work below only feeds the history row. When the
                                    // remote database is not connected, this is logged and the
                                    // command is still sent to the SynchroDB.
                                    if (m_Connection.pIpRemoteDb.Status == (int)global::CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                                    {
                                        oVal = null;
                                        sQuery = "SELECT AccessOnlyViaSDTI FROM Storage WHERE SerialNumber=@1";
                                        // Only a byte value of exactly 1 sets bAccessOnlyViaSDTI;
                                        // a failed query, NULL or any other type leaves it false,
                                        // so the history row is written.
                                        if (m_Connection.pIpRemoteDb.Scalar(ref oVal, sQuery, _IDLsmDest.LsmSerialNum.Value) == General.Default.OK && oVal != null && oVal != System.DBNull.Value && oVal is byte)
                                        {
                                            bAccessOnlyViaSDTI = (byte)oVal == 1;
                                        }
                                        sQuery = "SELECT Name FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Status = @4";
                                        // This Res only decides between the clip name and an empty
                                        // name; it is overwritten by the send result further down.
                                        Res =m_Connection.pIpRemoteDb.Scalar(ref oVal, sQuery, _IDLsmSource.LsmSerialNum.Value, _IDLsmSource.LsmID.Value, _IDLsmSource.Camera.Value, SQLStatus.Available);
                                        if (Res == General.Default.OK)
                                        {
                                            if (oVal != null && oVal != System.DBNull.Value)
                                            {
                                                sClipName = oVal.ToString();
                                            }
                                            else
                                            {
                                                sClipName = "";
                                            }

                                        }
                                        else
                                        {
                                            CLog.Log.AddError(m_LogType, "Error to retrieve clipName for Move informations");
                                            sClipName = "";
                                        } 
                                        // No history job is created for a destination reachable
                                        // only via SDTI.
                                        if(!bAccessOnlyViaSDTI)
                                        {
                                            TargetHistoryJob newTarget = new TargetHistoryJob();

                                            AssetItem assetToMove = new AssetItem();
                                            assetToMove.LsmSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                                            assetToMove.LsmID.Value = _IDLsmSource.LsmID.Value;
                                            assetToMove.Camera.Value = _IDLsmSource.Camera.Value;
                                            List<AssetItem> Results = assetToMove.SelectFromDB<AssetItem>(false);

                                            // The element and source fields are copied only when
                                            // the lookup returns exactly one row; zero or several
                                            // rows leave them unset.
                                            if (Results != null && Results.Count == 1)
                                            {
                                                newTarget.ElementID.Value = Results[0].ID.Value;
                                                newTarget.SourceLouthID.Value = Results[0].ClipLouthID.Value;
                                                newTarget.SourceMaterialID.Value = Results[0].ClipMaterialID.Value;
                                                newTarget.SourceNumUser.Value = Results[0].LsmNum.Value;
                                                newTarget.SourceStorageID.Value = Results[0].StorageID.Value;
                                            }
                                            newTarget.ElementType.Value = DragDropItemType.CLIP;
                                            newTarget.SourceType.Value = TargetSourceType.LSM;
                                            // SourceDescription joins the physical network name of
                                            // the source LSM and the source identifier text with
                                            // one space.
                                            newTarget.SourceDescription.Value = JalreDor.SdtiNetworkClient.Instance.GetPhysicalNetworkName((uint)_IDLsmSource.LsmSerialNum.Value) + " " + _IDLsmSource.ToString();
                                            newTarget.TransfertType.Value = TargetJobHistoryType.MOVE;
                                            newTarget.TargetType.Value = XFileBackupType.LSM;
                                            // TargetName gets the destination machine's two-digit
                                            // user number as a prefix when the matrix exists and
                                            // that number is non-zero: user 3 on serial 1234 gives
                                            // "03_1234", otherwise just "1234".
                                            if (StaticMatrixFunction.matrix != null)
                                            {
                                                byte numUser = StaticMatrixFunction.matrix.GetMachineNumUser(_IDLsmDest.LsmSerialNum.Value);
                                                if (numUser != 0x00)
                                                {
                                                    newTarget.TargetName.Value = string.Format("{0:D2}_{1}", numUser, _IDLsmDest.LsmSerialNum.Value);

                                                }
                                                else
                                                {
                                                    newTarget.TargetName.Value = string.Format("{0}", _IDLsmDest.LsmSerialNum.Value);
                                                }

                                            }
                                            else
                                            {

                                                newTarget.TargetName.Value = string.Format("{0}", _IDLsmDest.LsmSerialNum.Value);
                                            }
                                            newTarget.ElementName.Value = sClipName;
                                            newTarget.SourceSerialNum.Value = _IDLsmSource.LsmSerialNum.Value;
                                            newTarget.SourceLsmID.Value = _IDLsmSource.LsmID.Value;
                                            newTarget.SourceCamera.Value = _IDLsmSource.Camera.Value;
                                            newTarget.DestinationSerialNum.Value = _IDLsmDest.LsmSerialNum.Value;
                                            newTarget.DestinationLsmID.Value = _IDLsmDest.LsmID.Value;
                                            newTarget.DestinationCamera.Value = _IDLsmDest.Camera.Value;

                                            // DestinationStorageID is set only when a storage
                                            // loads for the destination serial number.
                                            Storage stDest = new Storage();
                                            if (stDest.LoadFromXTSerial(_IDLsmDest.LsmSerialNum.Value))
                                            {
                                                newTarget.DestinationStorageID.Value = stDest.ID.Value;
                                            }

                                            newTarget.UserID.Value = UserManager.CUserManager.UserManager.UserID;
                                            newTarget.ProgressPCT.Value = 0;
                                            newTarget.Status.Value = TargetJobHistoryStatus.INPROGRESS;
                                            newTarget.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();
                                            newTarget.StartTime.Value = newTarget.CreationDate.Value; // the creation date and the start time are the same (the job starts now)
                                            // LastUpdate also takes the creation time, so a new
                                            // job starts with all three stamps equal and 0 percent
                                            // progress.
                                            newTarget.LastUpdate.Value = newTarget.CreationDate.Value;
                                            // A failed save is only logged and the move goes on;
                                            // other clients are told about the job only after a
                                            // successful save.
                                            if (!newTarget.SaveIntoDB())
                                            {
                                                CLog.Log.AddError(m_LogType, "Error to insert Move informations in DB");
                                            }
                                            else
                                            {
                                                m_Connection.pAVSP.IpClientTargetHistoryJobNotify.BroadcastCreated(newTarget);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        CLog.Log.AddError(m_LogType, "Connection to DB failled while treating Move");
                                    }
    								//send Op to SynchroDB

                                    if (_IDLsmSource.LsmSerialNum.Value != _IDLsmDest.LsmSerialNum.Value)
                                    {
                                        // Both branches address the SynchroDB by CREATECLIPLSM,
                                        // while the local operation type set above is MOVE or
                                        // UPDATECLIPLSM.
                                        Res = m_Connection.pAVSP.IpClientClipCommand.moveClip(machineID, (byte)OperationClipLsmType.CREATECLIPLSM, _IDLsmSource, _IDLsmDest, _ForceIDLsm, out nOpNum);
                                    }
                                    else
                                    {
                                        // On the same LSM the clip is updated in place with
                                        // ClipItemTemp's new LsmID and camera; in both branches
                                        // nOpNum receives the SynchroDB ticket.
                                        Res = m_Connection.pAVSP.IpClientClipCommand.updateClip(machineID, (byte)OperationClipLsmType.CREATECLIPLSM, _IDLsmSource, _ForceIDLsm, ClipItemTemp, 0, 0, out nOpNum);
                                    }
                                    // Only an accepted command enters the pending list, with its
                                    // ticket and a new request number from getNextOperationNum().
                                    // A refused command returns its code and leaves the list as it
                                    // was, so a retry is not taken for a pending operation.
                                    if (Res == General.Default.OK)
                                    {
                                        OpMove.ticketSendOpSynchroDB = nOpNum;
                                        OpMove.IsCopyMoveOperation = true;
                                        OpMove.NumRequestOperation = getNextOperationNum();
                                        AddOperationToClipLSMList(OpMove);
                                        CLog.Log.AddLog(m_LogType, "CIPClipManager::moveClip - New Op Clip send to SynchroDB Op Type : " + OpMove.TypeOp.ToString()
                                            + " IDLsm : " + OpMove.IDLsmOp.ToString() + " NumOpClipIP : " + OpMove.NumOpDB);
                                    }
                                }
                                else
                                {
                                    // Nothing is sent, because an operation with the same type,
                                    // source and Louth ID is already in the list.
                                    Res = IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING;
                                }
                            }
                        }
                        else
                        {
                            Res = IP_CLIP_MANAGER.BAD_CLIP_ID;
                        }
                    }
                    else
                    {
                        // Returned when no SynchroDB manages the destination LSM, before any
                        // validation or lookup.
                        Res = IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                    }
                }
                else
                {
                    Res = General.Default.NOT_ALLOWED;
                }
				
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
            if (_DisplayError && Res != General.Default.OK)
            {
                CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MOVECLIPREFUSED", Res.Description);
            }
            return Res;
		}

        /// <summary>
        /// Copies the items of asset _AssetID to _IDLsmDest with the same selection and fallback as
        /// moveAsset. It differs in three ways: the right needed is COPY, an item also needs a
        /// non-null BorneOut above 0, and a clip must be on the same physical network as the
        /// destination with no separate same-storage test. _NumRequestCopyClipAsked starts at 0 and
        /// holds the value set by the last clip copy.
        /// </summary>
        private TorvoLinCode copyAsset(int _AssetID, IDLSMEx _IDLsmDest, byte _ForceIDLsm, bool _DisplayError, out uint _NumRequestCopyClipAsked )
        {
            _NumRequestCopyClipAsked = 0;
            TorvoLinCode eRes = General.Default.NOT_OK;
            try
            {
                AssetItem assetToCopy = new AssetItem();
                List<AssetItem> Results = new List<AssetItem>();

                // Same filter and parameters as the query in moveAsset.
                string sRequest = "SELECT * FROM AssetItem WHERE AssetID = @1 " +
                    "AND Status = @2 " +
                    "AND Online = @3 " +
                    "AND Mode IN (SELECT NetworkStorage.Mode FROM NetworkStorage, Storage WHERE Storage.NetworkID = NetworkStorage.ID " +
                    "AND Storage.SerialNumber = @4 UNION SELECT @5 FROM Storage WHERE Storage.NetworkID = 0 " +
                    "AND Storage.SerialNumber = @4)";

                if( assetToCopy.SelectFromDB<AssetItem>( sRequest, new object[]{ _AssetID, SQLStatus.Available, 
                    OnlineStatus.Online, _IDLsmDest.LsmSerialNum.Value, Mode.SD }, false, out Results ) == General.Default.OK && Results != null && Results.Count > 0 )
                {
                    AssetItem assetToRestore = null;
                    foreach(AssetItem item in Results)
                    {
                        // An item whose BorneOut is null or 0 counts as refused and sets
                        // NOT_ALLOWED, just like a missing COPY right.
                        if( UserManager.CUserManager.UserManager.CanI( ASSET_ITEM.COPY, item.ID.Value )
                            && !item.BorneOut.IsNull && item.BorneOut.Value > 0 )
                        {
                            if( item.Type.Value == AssetItemType.CLIP && JalreDor.SdtiNetworkClient.Instance.IsOnSamePhysicalNetwork( (uint)item.LsmSerialNum.Value, 
                                (uint)_IDLsmDest.LsmSerialNum.Value ) )
                            {
                                // The copy receives the clip's own serial number, its preferred
                                // camera, 0, and only the time-code bits of its video format, kept
                                // by masking with LSMVideo.TimeCodeMask.
                                eRes = copyClip( item.GetIDLSMEx(), 
                                        new LsmSerialNum( item.LsmSerialNum.Value ), 
                                        item.CameraPref.Value,
                                        0, 
                                        (byte)(item.VideoFormat .Value& (byte)LorviDor.LSMVideo.TimeCodeMask),
                                        _IDLsmDest, 
                                        _ForceIDLsm, 
                                        out _NumRequestCopyClipAsked );
                            }
                            else if( item.Type.Value == AssetItemType.ASSET )
                                assetToRestore = item;
                        }
                        else
                        {
                            eRes = General.Default.NOT_ALLOWED;
                        }
                    }
                    // As in moveAsset, the restore runs only when no clip copy and no refusal
                    // changed the starting NOT_OK.
                    if( eRes == General.Default.NOT_OK
                            && assetToRestore != null )
                    {
                        CXFileManager.XFileManager.RestoreAssetItem( _IDLsmDest, _ForceIDLsm, assetToRestore.ID.Value );
                        eRes = General.Default.OK;
                    }
                }
            }
            catch( Exception e )
            {
                CLog.Log.AddException( m_LogType, e );
            }
            if( _DisplayError && eRes != General.Default.OK )
            {
                CErrorManager.ErrorManager.AddError( null, "IPCLIPMANAGER_ERROR_COPYCLIPREFUSED", eRes.Description );
            }
            return eRes;
        }

        /// <summary>
        /// Copies one asset item given by database ID with the checks of the ID-level moveClip,
        /// except that it needs the COPY right. A missing or mismatching destination storage leaves
        /// NOT_OK instead of returning NO_STORAGE. ASSET items are restored and report OK with
        /// request number 0; CLIP items are copied with the same arguments that copyAsset builds.
        /// </summary>
        private TorvoLinCode copyClip(int _AssetItemID, IDLSMEx _IDLsmDest, byte _ForceIDLsm, bool _DisplayError, out uint _NumRequestCopyClipAsked )
        {
            _NumRequestCopyClipAsked = 0;
            TorvoLinCode eRes = General.Default.NOT_OK;
            try
            {
                if( UserManager.CUserManager.UserManager.CanI( ASSET_ITEM.COPY, _AssetItemID ) )
                {
                    AssetItem asset = new AssetItem();
                    asset.ID.Value = _AssetItemID;
                    if( asset.LoadFromDB() && asset.Status.Value == SQLStatus.Available && asset.Online.Value == OnlineStatus.Online )
                    {
                        Storage storageDest = new Storage();
                        storageDest.Type.Value = StorageType.LSM;
                        storageDest.SerialNumber.Value = _IDLsmDest.LsmSerialNum.Value;
                        if( storageDest.LoadFromDB() && storageDest.Mode.Value == asset.Mode.Value )
                        {
                            switch( asset.Type.Value )
                            {
                                case AssetItemType.ASSET:
                                    CXFileManager.XFileManager.RestoreAssetItem( _IDLsmDest, _ForceIDLsm, _AssetItemID );
                                    eRes = General.Default.OK;
                                    break;
                                case AssetItemType.CLIP:
                                    eRes = copyClip( asset.GetIDLSMEx(), 
                                            new LsmSerialNum( asset.LsmSerialNum.Value ), 
                                            asset.CameraPref.Value,
                                            0, 
                                            (byte)(asset.VideoFormat.Value & (byte)LorviDor.LSMVideo.TimeCodeMask),
                                            _IDLsmDest, 
                                            _ForceIDLsm, 
                                            out _NumRequestCopyClipAsked );
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    eRes = General.Default.NOT_ALLOWED;
                }

            }
            catch( Exception e )
            {
                CLog.Log.AddException( m_LogType, e );
            }
            if( _DisplayError && eRes != General.Default.OK )
            {
                CErrorManager.ErrorManager.AddError( null, "IPCLIPMANAGER_ERROR_COPYCLIPREFUSED", eRes.Description );
            }
            return eRes;
        }

    }       
}
