/*
 * Deletes asset items and their media, and feeds incoming AVSP events to a single worker thread.
 * deleteClipOnFile takes one of two paths. Items mastered on an LSM, or recorded clips, are
 * deleted logically through a stored procedure and then announced by a broadcast and two events.
 * Other items must be storage masters the user may write to; after a confirmation dialog and a
 * growing-file check, a DeleteFiles request goes to the machine that manages the storage. The
 * event handlers wrap each CEventData into a CAVSPEvent on s_AVSPEventQueue, and
 * DoWorkDequeueAVSPEvent drains that queue and dispatches each event by command family.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using CLog = Log.CLog;
using ErrorManager;
using RenlaNix;
using IpdDataObject;
using IpdConnection;
using BinManager;
using ScreenManager;
using UserManager;
using JalreDor;
using StatusPollingII;
using LicenceMgr;
using MonitoringManager;
using TORVOLINMessageBox;
using CAVSP;
using CIpRemoteDb;
using KeywordOperations;

using ComponentManager;

namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {
        //Verify existing master media for this asset item and handle storage eligibility to delete the file if Master media does not have association with another asset item and its associated storage has "DeleteFile" access right for the user.
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteClipOnFile(IPCMAssetItem currentAssetItem, bool _DontDelete, bool _Silent, bool _UpdateXML, out uint _ticket)
        {
            // Created inside the try so that the finally block can Destroy it on every exit; a
            // null here means there is nothing to release.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            CIpRemoteDb.ParameterData[] ls_RemoteDbParam;
            object retVal = null;
            // Stays -1 when the owner query fails or returns no int, and that -1 is then passed as
            // the owner to BroadCastAssetItemDeleted.
            int synchroDBManaging = -1;
            // Receives the stored procedure's own return code, which is separate from whether
            // ExecuteProcedure itself succeeded.
            int actualStreamDeleted = -1;
            int numRoutageSynchroDBMaster = 0;
            string mediaPath = string.Empty;
            // Starts as OK, so some paths return OK without deleting anything: the user declines,
            // _DontDelete is set, or no media path was found.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode logicalDeleteRetCode = TorvoLinReturnCode.General.Default.OK;
            // An out parameter has to be assigned on every path. Only a successful DeleteFiles
            // leaves a non-zero ticket here.
            _ticket = 0;
            //get the actual synchroDBManaging value of the asset item ( needed to verify if there are others asset items linked to the master media file )

            object result_Execute2 = null;
            
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("deleteClipOnFile", m_LogType);
                // Reads the user flagged as owner (IsProprio=1) of this asset item. The value is
                // only sent in the deletion broadcast.
                if (ipRemoteDb.Scalar(ref retVal,
                    "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=1",
                    currentAssetItem.ID.Value) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only a boxed int is accepted. A null, DBNull or any other type leaves
                    // synchroDBManaging at -1.
                    if ((retVal != null) && (retVal != DBNull.Value) && (retVal is int))
                    {
                        synchroDBManaging = (int)retVal;
                    }
                }

                // LSM-mastered items and recorded clips take the logical-delete path, which needs
                // no file-delete right. Every other item needs CanIDeleteFile, or the result is
                // NO_RIGHTS_TO_DELETE_FILE.
                if ((currentAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.ASSETITEM_MASTER_ON_LSM) ||
                    (currentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSETITEM_TYPE_MEDIACLIP_RECORDED))
                {


                    // Read before the stored procedure runs so that the end event can report it. A
                    // null is replaced by an empty IDLSMEx when the event is raised.
                    IDLSMEx operationIdLsm = currentAssetItem.GetIDLSMEx();

                    // Looked up by item id ahead of the delete and passed unchanged to the
                    // EVENT_DELETECLIP_END event.
                    string varId = AssetItem.GetVarIDByID(currentAssetItem.ID.Value);

                    if (_UpdateXML)
                    {
                        // Builds HISTO_MEDIA_DELETED history entries for this item, tagged with
                        // the current user name. This happens only when _UpdateXML is set.
                        List<MediaItemHistory> operations = MediaItemHistory.GetOperationForAssetItem(
                            currentAssetItem.ID.Value,
                            CIPRemoteConstants.XmlUpdateOperationType.HISTO_MEDIA_DELETED,
                            UserManager.CUserManager.UserManager.UserName);

                        // Stores the history entries through the same ipRemoteDb instance, before
                        // the logical delete runs.
                        MediaItemHistory.AddOperation((CIpRemoteDb.CIpRemoteDb) ipRemoteDb, operations, false);
                    }

                    // Index 3 is the return-value slot. It is read back after the call, so the
                    // order of these four entries must match the reads below.
                    ls_RemoteDbParam = new CIpRemoteDb.ParameterData[4];
                    ls_RemoteDbParam[0] = new CIpRemoteDb.ParameterData("@assetItemID", currentAssetItem.ID.Value, ParameterDirection.Input, SqlDbType.Int);
                    ls_RemoteDbParam[1] = new CIpRemoteDb.ParameterData("@SQLStatusValid",
                                                       ((byte)(CIPRemoteConstants.ExistenceCliptStatus.STATUS_EXISTENCE_VALIDATED_CLIP)),
                                                       ParameterDirection.Input,
                                                       SqlDbType.TinyInt);
                    ls_RemoteDbParam[2] = new CIpRemoteDb.ParameterData("@SQLStatusToDelete",
                                                       ((byte)(CIPRemoteConstants.ExistenceCliptStatus.STATUS_EXISTENCE_TO_BE_DELETED)),
                                                       ParameterDirection.Input,
                                                       SqlDbType.TinyInt);
                    // With ReturnValue direction, the procedure's RETURN code lands in
                    // ls_RemoteDbParam[3].Value once ExecuteProcedure completes.
                    ls_RemoteDbParam[3] = new CIpRemoteDb.ParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int);
                    if (ipRemoteDb.ExecuteProcedure(out numRoutageSynchroDBMaster, "TorbetorSp_LogicalDeleteAssetItemFromID", ls_RemoteDbParam) == TorvoLinReturnCode.General.Default.OK)
                    {
                        //if the procedure returns OK or JOB_OPERATIONS_PREVENT_DELETING(some onair jobs are working on the clip (without onair jobs, it is ok))
                        if ((ls_RemoteDbParam[3].Value != DBNull.Value))
                        {
                            // Convert.ToInt32 accepts any boxed numeric type, so the code can be
                            // compared with the return-code constants below.
                            actualStreamDeleted = Convert.ToInt32(ls_RemoteDbParam[3].Value);
                            // Any other return code skips every notification and makes the result
                            // NOT_OK.
                            if ((actualStreamDeleted == (int)TorvoLinReturnCode.General.Default.OK) ||
                                (actualStreamDeleted == (int)TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.JOB_OPERATIONS_PREVENT_DELETING))
                            {
                                // Placeholder that GetNumRoutageSynchroDBMaster overwrites through
                                // its out parameter.
                                uint SynchroDBMachineID = uint.MaxValue;

                                //we enumerate all the synchro db which are in routes with the current synchroDB
                                if (PlaylistControler.CPlaylistControler.GetNumRoutageSynchroDBMaster(out SynchroDBMachineID, m_Connection.pAVSP.MyMachineID) && (SynchroDBMachineID >= 0))
                                {
                                    // Runs only when a routed synchro DB is found. It asks that
                                    // machine to re-check playlist elements for this clip id at
                                    // the bach-read status position; -1 and false are passed as
                                    // they stand.
                                    uint checkCount = 0;
                                    m_Connection.pAVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBestByClipID(
                                        SynchroDBMachineID, 
                                        (byte) CIPRemoteConstants.StatusPosition.POSITION_STATUS_AMONG_BACHREAD,
                                        currentAssetItem.ID.Value,
                                        -1,
                                        false,
                                        out checkCount);

                                }

                                //In order to update the resume when the file is deleted
                                int[] assetIdArray = new int[1];
                                // The asset that owns the deleted item is refreshed through
                                // UpdateAssetItemResume, which takes an array; here it holds one
                                // id.
                                assetIdArray[0] = currentAssetItem.AssetID.Value;
                                IpdDataObject.Asset.UpdateAssetItemResume(assetIdArray);

                                // The Clip snapshot copies only non-null fields, so any null field
                                // keeps the Clip default. It goes out as the broadcast payload.
                                Clip clip = new Clip();
                                if (!currentAssetItem.ID.IsNull) clip.IPClipID.Value = currentAssetItem.ID.Value;
                                if (!currentAssetItem.AssetID.IsNull) clip.AssetID.Value = currentAssetItem.AssetID.Value;
                                if (!currentAssetItem.Guid.IsNull) clip.Guid.Value = currentAssetItem.Guid.Value;
                                // The asset Guid is fetched from the database by asset id, because
                                // the item does not carry it. This is one extra query per delete.
                                if (!currentAssetItem.AssetID.IsNull) clip.AssetGuid.Value = IpdDataObject.Asset.GetGuidByID(currentAssetItem.AssetID.Value);
                                if (!currentAssetItem.Name.IsNull) clip.IPClipName.Value = currentAssetItem.Name.Value;
                                if (!currentAssetItem.LsmSerialNum.IsNull) clip.LsmSerialNum.Value = currentAssetItem.LsmSerialNum.Value;
                                if (!currentAssetItem.LsmID.IsNull) clip.LsmID.Value = currentAssetItem.LsmID.Value;
                                if (!currentAssetItem.ClipLouthID.IsNull) clip.ClipLouthID.Value = currentAssetItem.ClipLouthID.Value;
                                if (!currentAssetItem.VarID.IsNull) clip.VarID.Value = currentAssetItem.VarID.Value;
                                if (!currentAssetItem.ClipMaterialID.IsNull) clip.ClipMaterialID.Value = currentAssetItem.ClipMaterialID.Value;
                                if (!currentAssetItem.Type.IsNull) clip.AssetItemType.Value = currentAssetItem.Type.Value;

                                // Tells other clients that the item is gone. It sends the owner id
                                // found earlier (-1 if unknown), a fresh empty IpNumOpDB and the
                                // snapshot built above.
                                m_Connection.pAVSP.IpClientAssetItemNotify.BroadCastAssetItemDeleted(
                                    currentAssetItem.ID.Value,
                                    new IpNumOpDB(),                                    
                                    synchroDBManaging,
                                    currentAssetItem.AssetID.Value,
                                    currentAssetItem.Guid.Value,
                                    (Guid) clip.AssetGuid,
                                    clip );

                                // Subscribers run synchronously on this thread, after the
                                // broadcast and before the method returns. The null check covers
                                // the case of no subscribers.
                                if (m_EventClipDeleted != null)
                                {
                                    // Reports EVENT_DELETECLIP_END with result STREAMDELETE, along
                                    // with the LSM id, name and VarID read before the delete.
                                    m_EventClipDeleted(
                                        this,
                                        new CEventData((int) CIPRemoteConstants.Events.EVENT_DELETECLIP_END, 
                                        currentAssetItem.ID.Value, 
                                        (int) CIPRemoteConstants.Events.EVENT_DELETECLIP_RESULT_STREAMDELETE,
                                        operationIdLsm ?? new IDLSMEx(),
                                        currentAssetItem.Name.Value,
                                        varId
                                        ));
                                }
                                // The API event carries only the asset item id, in its third slot;
                                // the first two values are zero.
                                if (m_EventClipDeletedAPI != null)
                                {
                                    m_EventClipDeletedAPI(
                                        this,
                                        new CEventData
                                            (
                                                (int) 0,
                                                (int) 0,
                                                (int) currentAssetItem.ID.Value
                                            )
                                    );
                                }

                            }
                            else
                            {
                                //an error occured in logical delete sp
                                logicalDeleteRetCode = TorvoLinReturnCode.General.Default.NOT_OK;
                            }
                        }
                    }
                }
                else if (UserManager.CUserManager.UserManager.CanIDeleteFile())
                {
                    // Becomes true only for a storage master whose storage the user may write to.
                    // Any other item type on this branch ends as NO_RIGHTS_TO_DELETE_FILE.
                    bool canDelete = false;

                    // Check for the storage for master media
                    if (currentAssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.ASSETITEM_MASTER_ON_STORAGE)
                    {
                        if (UserManager.CUserManager.UserManager.CanWriteOnStorage(currentAssetItem.StorageID.Value))
                        {
                            canDelete = true;
                        }
                    }
       
                    if (canDelete)
                    {
                        // Loads the media record to get its full path. If the load fails,
                        // mediaPath stays empty: the dialog can still appear, but the deletion
                        // condition below blocks the file delete.
                        MediaItem mediaItem = new MediaItem();
                        mediaItem.ID.Value = currentAssetItem.MediaItemID.Value;
                        if(mediaItem.LoadFromDB(false)){
                            mediaPath = mediaItem.FullPath.Value;
                        }
                        else
                        {
                            // Logged only; execution continues with an empty mediaPath.
                            CLog.Log.AddError(m_LogType, 
                                string.Format(
                                    "Could not find MediaItem ({0}) from Assetitem ({1})", 
                                    currentAssetItem.MediaItemID.Value, 
                                    currentAssetItem.ID.Value));
                        }

                        object result_Execute = null;
                        int numClipLinked = 0;
                        // Counts the asset items that point at this media item, for display in the
                        // confirmation text. The count includes this item's own row, so 3 means
                        // this item plus two others. It stays 0 if the query fails.
                        if (ipRemoteDb.Scalar(ref result_Execute,
                            "SELECT Count(*) FROM AssetItem WHERE MediaItemID=@1",
                            currentAssetItem.MediaItemID.Value) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if ((result_Execute != null) && (result_Execute != DBNull.Value) && (result_Execute is int))
                            {
                                numClipLinked = (int)result_Execute;
                            }
                        }

                        // Silent mode skips the dialog entirely; _Silent alone then authorizes the
                        // delete in the condition below.
                        if (_Silent == false)
                        {
                            // Ask user for confirmation
                            if ((DateTime.Compare(DateTime.Now.AddSeconds(-1), m_DeleteMasterAssetItemMsgBoxLastTime) > 0) ||
                                ((m_DeleteMasterAssetItemMsgBoxLastResult != TORVOLINMessageBox.YesNoAllResult.YesToAll) &&
                                 (m_DeleteMasterAssetItemMsgBoxLastResult != TORVOLINMessageBox.YesNoAllResult.NoToAll)))
                            {
                                // The dialog is skipped only when the previous answer was YesToAll
                                // or NoToAll and the previous call ended within the last second.
                                // For example, YesToAll on the first of ten quick deletes lets the
                                // next nine reuse it. A plain Yes or No always asks again.
                                YesNoAllMessageInfo deleteAssetItemDlgInfo = new YesNoAllMessageInfo(
                                    string.Format(
                                        JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_MASTER_ASSET_MSG"),
                                        currentAssetItem.Name.Value,
                                        mediaItem.FileName.Value,
                                        numClipLinked));
                                // The answer is stored in a field so that later calls can reuse a
                                // to-all answer. A -1 from a failed dialog matches neither Yes nor
                                // YesToAll, so no file is deleted.
                                m_DeleteMasterAssetItemMsgBoxLastResult = ShowDeleteMasterAssetWindow(deleteAssetItemDlgInfo, 
                                    m_ParentLink as Control);
                            }
                        }

                        // All three conditions must hold: an approval (YesToAll, Yes or silent), a
                        // non-empty media path, and _DontDelete false. If any one fails, the
                        // result stays OK and the ticket stays 0.
                        if (((m_DeleteMasterAssetItemMsgBoxLastResult == TORVOLINMessageBox.YesNoAllResult.YesToAll) || 
                            (m_DeleteMasterAssetItemMsgBoxLastResult == TORVOLINMessageBox.YesNoAllResult.Yes) || 
                            (_Silent == true)) && 
                                (mediaPath.Length > 0) && 
                                (!_DontDelete))
                        {
                            // DeleteFiles takes an array of media ids; this call sends only this
                            // item's media.
                            int[] mediaItemIDs = { mediaItem.ID.Value };
                            // GetStreamStatus also returns STATUS_ON_RECORDING when the status
                            // can't be read. An unknown status therefore refuses the delete as a
                            // growing file.
                            if (GetStreamStatus(currentAssetItem.AssetID.Value) ==
                                CIPRemoteConstants.LsmClipStatus.STATUS_ON_RECORDING)
                            {
                                logicalDeleteRetCode =
                                    TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANNOT_DELETE_GROWING_FILE;
                            }
                            else
                            {

                                //Delete file on multi ipclip manager
                                UInt32 SynchroDBMachineID = m_Connection.pAVSP.MyMachineID;

                                // Finds the machine that manages the media's storage. If nothing
                                // usable is found, the request goes to this machine's own id.
                                if (ipRemoteDb.Scalar(ref result_Execute2,
                                    "SELECT SynchroManaging FROM dbo.RessourceManagement WHERE RessourceType=@1 AND RessourceID=@2",
                                    (byte) 3,
                                    mediaItem.StorageID.Value) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    if ((result_Execute2 != null) && (result_Execute2 != DBNull.Value) &&
                                        (result_Execute2 is int))
                                    {
                                        // Called with the managing machine id and the
                                        // IP_CLIP_MANAGER application type before that id is
                                        // adopted. Its return value is not used here.
                                        m_Connection.pAVSP.GetInfoApplication((UInt32) (int) result_Execute2,
                                            (byte)CIpdAvsp.ApplicationType.IP_CLIP_MANAGER);
                                        SynchroDBMachineID = (UInt32)(int)result_Execute2;
                                    }
                                }
                                // Built before the request, but added to the pending list only
                                // when DeleteFiles succeeds.
                                COperationClipLsm op = new COperationClipLsm();
                                // Sends the delete for the media ids to the chosen machine as the
                                // current user, and gets back a ticket for the request.
                                logicalDeleteRetCode = m_Connection.pAVSP.IpClientFileCommand.DeleteFiles(
                                    SynchroDBMachineID, 
                                    (byte)CIpdAvsp.ApplicationType.IP_CLIP_MANAGER, 
                                    mediaItemIDs, 
                                    UserManager.CUserManager.UserManager.UserID, 
                                    out _ticket);

                                // The pending operation keeps the ticket together with the source
                                // item, and AddOperationToClipLSMList stores the pair.
                                if (logicalDeleteRetCode == TorvoLinReturnCode.General.Default.OK)
                                {
                                    op.ticketSendOpSynchroDB = _ticket;
                                    op.SourceAssetItem = currentAssetItem;
                                    AddOperationToClipLSMList(op);
                                }
                                else
                                {
                                    // A failed request must not leave a ticket behind, so the
                                    // caller gets 0 together with the error code.
                                    _ticket = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the item is not a storage master or the user lacks write
                        // rights on its storage.
                        logicalDeleteRetCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NO_RIGHTS_TO_DELETE_FILE;
                    }
                }
                else
                {
                    // Reached when the user lacks the general file-delete right.
                    logicalDeleteRetCode = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NO_RIGHTS_TO_DELETE_FILE;
                }
            }
            catch (Exception e)
            {
                // Any exception, from either path, is logged and turned into NOT_OK.
                CLog.Log.AddException(m_LogType, e);
                logicalDeleteRetCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            finally
            {
                // Stamped on every exit, including failures and the logical path. This time starts
                // the one-second window in which a later call may reuse a to-all answer.
                m_DeleteMasterAssetItemMsgBoxLastTime = DateTime.Now;
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    // A cleanup failure is only logged; it does not replace the result already
                    // chosen.
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return logicalDeleteRetCode;
        }

        /// <summary>
        /// Returns the DiffStatus of the asset's recorded media clip item. If there is no row, the
        /// value is not a byte, or an exception occurs, it returns STATUS_ON_RECORDING, which makes
        /// callers refuse the delete.
        /// </summary>
        private CIPRemoteConstants.LsmClipStatus GetStreamStatus(int _assetID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            object retVal = null;
            CIPRemoteConstants.LsmClipStatus status = CIPRemoteConstants.LsmClipStatus.STATUS_ON_RECORDING;
            try
            {
                // Uses its own short-lived connection, which the finally block destroys whatever
                // happens.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetStreamStatus", m_LogType);
                string cmd = "Select DiffStatus from AssetItem where AssetID = @1 and Type = @2";

                if(ipRemoteDb.Scalar(ref retVal,
                    cmd,
                    _assetID,
                    (byte)CIPRemoteConstants.AssetItemType.ASSETITEM_TYPE_MEDIACLIP_RECORDED) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only a boxed byte is cast to the status enum; anything else keeps the
                    // STATUS_ON_RECORDING default.
                    if ((retVal != null) && (retVal != DBNull.Value) && (retVal is byte))
                    {
                        status = (CIPRemoteConstants.LsmClipStatus) (byte) retVal;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return status;
        }

        /// <summary>
        /// Shows the yes/no/all confirmation dialog on the thread that owns FormMatrix and returns
        /// the answer as an int. Exceptions are logged and give -1.
        /// </summary>
        private int ShowDeleteMasterAssetWindow(YesNoAllMessageInfo _messageInfo, Control _parent)
        {
            try
            {
                // Check if we are not the main thread
                if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    // Invoke blocks the worker thread until the UI thread has run this method
                    // again and the modal dialog has closed.
                    object result = StaticMatrixFunction.FormMatrix.Invoke(
                        new ShowDeleteMasterAssetWindowDelegate(ShowDeleteMasterAssetWindow),
                        new object[] { _messageInfo, _parent });
                    // A result that is not an int becomes -1, which the caller never treats as an
                    // approval.
                    return result is int ? (int)result : -1;
                }


                // The using block disposes the form once the modal dialog closes.
                using (MessageBoxYesNoAll messageBoxYesNoAll = new MessageBoxYesNoAll(
                    _messageInfo,
                    JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_MASTER_ASSET_TITLE")))
                {
                    // _parent can be null when m_ParentLink is not a Control; both calls still
                    // receive that null.
                    ScreenManager.ScreenManager.SetFormLocation(messageBoxYesNoAll, _parent);
                    messageBoxYesNoAll.ShowDialog(_parent);
                }

                // The answer is read from _messageInfo after the dialog closes, not from
                // ShowDialog's return value.
                return _messageInfo.DialogResult;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return -1;
            }
        }

        /// <summary>
        /// Returns true when at least one LogsheetAsset row references the asset. A failed query, a
        /// non-int count or an exception all give false.
        /// </summary>
        private bool CheckIfProtectMedia(int _assetId)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader dbReader = null;
            bool isProtectedMedia = false;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckIfProtectMedia", m_LogType);
                // count(0) counts every matching row, so any link at all makes the media count as
                // protected.
                string cmd = "Select count(0) from LogsheetAsset where AssetID = @1";
                object retVal = null;

                if (ipRemoteDb.Scalar(ref retVal,
                    cmd,
                    _assetId) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The count is used only when it comes back as a boxed int; otherwise the
                    // default of false stands.
                    if ((retVal != null) && (retVal is int))
                    {
                        if ((int) retVal > 0)
                        {
                            isProtectedMedia = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbReader != null)
                    {
                        dbReader.Close();
                        dbReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return isProtectedMedia;
        }

        //Do enumeration of synchro db done to identify the ip_Clip_Manager. This machine is sending the request to all these synchro db
        //asking them to execute the request deleteAllClip on a particular lsm. In order to have the same numOperation between the
        //delete request preview on theses machines and the delete request, this numOperation is given in the request.
        //if the _DisplayError is true an error dialog box is raised in case of error
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAllClip(LsmSerialNum _numLsm, byte _forceDelete, bool _DisplayError)
        {
            // Stays NOT_OK if an exception occurs. That NOT_OK still reaches the error dialog
            // below when _DisplayError is set.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = TorvoLinReturnCode.General.Default.NOT_OK;
            uint SynchroDBMachineID = 0;
            // A local variable despite its prefix; it receives the operation number that the
            // delete-all request returns.
            uint m_CurrentNumOperationClip = 0;
            try
            {
                // Only administrators may send this request; everyone else gets NOT_ALLOWED.
                if (CUserManager.UserManager.IsUserAdmin)
                {
                    // Finds the synchro DB machine that manages this LSM serial. A failed lookup
                    // gives LSM_NOT_MANAGED_BY_A_SYNCHRO_DB.
                    if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_numLsm.SerialNum.Value, out SynchroDBMachineID) == true && (SynchroDBMachineID >= 0))
                    {
                        // A serial of zero or less gives NO_LSM_ID. This check runs after the
                        // lookup above.
                        if (_numLsm.SerialNum.Value > 0)
                        {
                            // Describes a CLIP_DELETEALLCLIPS operation whose source and target
                            // are both this LSM serial, tagged with this application type and the
                            // managing machine.
                            COperationClipLsm newOperation = new COperationClipLsm();
                            newOperation.TypeOp = (byte)CIPRemoteConstants.OperationClipType.CLIP_DELETEALLCLIPS;
                            newOperation.SourceIDLsm.LsmSerialNum.Value = _numLsm.SerialNum.Value;
                            newOperation.IDLsmOp.LsmSerialNum.Value = _numLsm.SerialNum.Value;
                            newOperation.IDProvideByClientIP = (byte)CIpdAvsp.ApplicationType.IP_CLIP_MANAGER;
                            newOperation.SynchroDBMachineID = SynchroDBMachineID;
                            int index;
                            // Holding s_LockOperationLists across the lookup, the send and the
                            // registration makes this check-and-add atomic for any other code that
                            // takes the same lock.
                            lock (s_LockOperationLists)
                            {
                                // Searches by operation type, LSM id and IDLouthOp, which is left
                                // unset here. A match gives AN_OTHER_OP_ALREADY_PENDING and
                                // nothing is sent.
                                index = GetOperationClipLsmListElemOnOpID(newOperation.TypeOp, newOperation.IDLsmOp, newOperation.IDLouthOp);

                                if (index < 0)
                                {
                                    // Sends the request to the managing machine, which passes
                                    // _forceDelete through and returns the operation number.
                                    result = m_Connection.pAVSP.IpClientClipCommand.deleteAllClip(SynchroDBMachineID,
                                        (byte)CIpdAvsp.ApplicationType.IP_CLIP_MANAGER,
                                        _numLsm,
                                        _forceDelete,
                                        out m_CurrentNumOperationClip);
                                    if (result == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        //On ajoute l'operation dans une liste en attendant la reponse de Syncho DB pour associer Onair avec cetet operation
                                        newOperation.ticketSendOpSynchroDB = m_CurrentNumOperationClip;

                                        // Each registered operation gets its own request number
                                        // from getNextOperationNum.
                                        newOperation.NumRequestOperation = this.getNextOperationNum();

                                        AddOperationToClipLSMList(newOperation);
                                        CLog.Log.AddLog(m_LogType, "CIPClipManager::deleteAllClip - New Op Clip send to SynchroDB Op Type : "
                                        + newOperation.TypeOp + " IDLsm : " + newOperation.IDLsmOp + " NumOpClipIP : " + newOperation.NumOpDB);
                                    }
                                }
                                else result = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.AN_OTHER_OP_ALREADY_PENDING;
                            }
                        }
                        else result = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.NO_LSM_ID;
                    }
                    else result = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                }
                else result = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // The error is shown for every non-OK result, including the NOT_OK left by an
            // exception.
            if (_DisplayError && result != TorvoLinReturnCode.General.Default.OK)
            {
                CErrorManager.ErrorManager.AddError(null,
                    "IPCLIPMANAGER_ERROR_DELETEALLCLIPSREFUSED",
                    result.Description);
            }

            return result;
        }

        /// <summary>
        /// Returns true when the asset owning this item id has a LogsheetAsset row with
        /// ProtectedMedia = 1. It uses the shared m_Connection.pIpRemoteDb, so nothing is destroyed
        /// here. Errors give false.
        /// </summary>
        private bool IsProtectMedia(int _IPClipID)
        {
            bool result = false;
            try
            {
                object retVal = null;
                // The subquery turns the item id into its asset id; TOP 1 is used because only
                // existence matters.
                if (m_Connection.pIpRemoteDb.Scalar(ref retVal, "SELECT TOP 1 LogsheetID FROM LogsheetAsset WHERE AssetID = (SELECT TOP 1 AssetID FROM AssetItem WHERE ID = @1) AND ProtectedMedia = 1", _IPClipID) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (retVal != null && retVal != DBNull.Value)
                        result = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Selects the target history jobs in HISTORY_ERROR status that match the operation's
        /// source LSM serial, LSM id and camera. It sets each to HISTORY_DELETED with 0 progress
        /// and broadcasts every update that succeeds.
        /// </summary>
        private void SetTargetHistoryJobToError(COperationClipLsm _operation)
        {
            try
            {
                TargetHistoryJob targetHistoryJob = new TargetHistoryJob();
                targetHistoryJob.Status.Value = CIPRemoteConstants.TargetJobHistoryStatus.HISTORY_ERROR;
                targetHistoryJob.SourceSerialNum.Value = _operation.SourceIDLsm.LsmSerialNum.Value;
                targetHistoryJob.SourceLsmID.Value = _operation.SourceIDLsm.LsmID.Value;
                targetHistoryJob.SourceCamera.Value = _operation.SourceIDLsm.Camera.Value;

                // The status and source fields set above on targetHistoryJob are passed with this
                // SelectFromDB call.
                List<TargetHistoryJob> targetHistoryJobList = targetHistoryJob.SelectFromDB<TargetHistoryJob>(true);
                foreach (TargetHistoryJob targetHistory in targetHistoryJobList)
                {
                    targetHistory.ProgressPCT.Value = 0;
                    targetHistory.Status.Value = CIPRemoteConstants.TargetJobHistoryStatus.HISTORY_DELETED;

                    // A failed update is logged and not broadcast, and the loop moves on to the
                    // next job.
                    if (!targetHistory.UpdateInDB(false))
                    {
                        CLog.Log.AddError(m_LogType, "Error to delete CopyMoveFailed information");
                    }
                    else
                    {
                        m_Connection.pAVSP.IpClientTargetHistoryJobNotify.BroadcastUpdated(targetHistory);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        #region "Treatment AVSP Event"

        #region "DoWorkDequeueAVSPEvent()"

        /// <summary>
        /// Worker loop that never returns. When the queue is empty, it waits up to 250 ms on the
        /// reset event, then drains every queued event in order. An exception is logged and the
        /// outer loop carries on, so one bad event does not stop the thread.
        /// </summary>
        private void DoWorkDequeueAVSPEvent()
        {
            while (true)
            {
                try
                {
                    // The 250 ms timeout means the queue is polled even if the event is never set;
                    // nothing in this file sets it.
                    if (s_AVSPEventQueue.Count == 0) s_ManualResetDequeueAVSPEvent.WaitOne(250, true);

                    while (s_AVSPEventQueue.Count != 0)
                    {
                        object eventObject = s_AVSPEventQueue.Dequeue();

                        if (eventObject != null)
                        {
                            // A ushort counter that moves once per non-null event and wraps from
                            // 65535 back to 0 instead of overflowing.
                            if (s_StatusThreadDequeueAVSPEvent == ushort.MaxValue)
                            {
                                s_StatusThreadDequeueAVSPEvent = 0;
                            }
                            else
                            {
                                s_StatusThreadDequeueAVSPEvent += 1;
                            }

                            // The cast expects only CAVSPEvent objects in the queue. Any other
                            // type throws, is logged, and ends the current drain pass.
                            CAVSPEvent eventTmp = (CAVSPEvent)eventObject;

                            // Each family has a normal handler and an error handler, chosen by
                            // DecodeError. Events of any family not listed are dequeued and
                            // dropped.
                            switch (eventTmp.Famille)
                            {
                                case CIpdAvsp.CommandFamily.NACK:

                                    if (!eventTmp.DecodeError)
                                    {
                                        // Records which handler is running, for outside
                                        // inspection, until it is set back to IDLE after the
                                        // event.
                                        s_AVSPEventQueueOpInProgress = "Treatment_NACKRespond";
                                        Treatment_NACKRespond(eventTmp);
                                    }
                                    else
                                    {
                                        s_AVSPEventQueueOpInProgress = "Treatment_NACKRespondError";
                                        Treatment_NACKRespondError(eventTmp);
                                    }
                                    break;

                                case CIpdAvsp.CommandFamily.CLIP:

                                    if (!eventTmp.DecodeError)
                                    {
                                        s_AVSPEventQueueOpInProgress = "Treatment_IpClientClipRespond";
                                        Treatment_IpClientClipRespond(eventTmp);
                                    }
                                    else
                                    {
                                        s_AVSPEventQueueOpInProgress = "Treatment_IpClientClipRespondError";
                                        Treatment_IpClientClipRespondError(eventTmp);
                                    }
                                    break;

                                case CIpdAvsp.CommandFamily.STREAMFILE_NOTIFY:

                                    if (!eventTmp.DecodeError)
                                    {
                                        s_AVSPEventQueueOpInProgress = "Treatment_IpClientAssetItemNotify";
                                        Treatment_IpClientAssetItemNotify(eventTmp);
                                    }
                                    else
                                    {
                                        s_AVSPEventQueueOpInProgress = "Treatment_IpClientAssetItemNotifyError";
                                        Treatment_IpClientAssetItemNotifyError(eventTmp);
                                    }
                                    break;

                                // Directory notifications always go to
                                // Treatment_IpClientDirectoryNotify, whatever their DecodeError
                                // value.
                                case CIpdAvsp.CommandFamily.DIRECTORY_NOTIFY:
                                    {
                                        s_AVSPEventQueueOpInProgress = "Treatment_IpClientAssetItemNotify";
                                        Treatment_IpClientDirectoryNotify(eventTmp);
                                        break;
                                    }
                            }
                        }

                        // Reset after every dequeued event, including null ones.
                        s_AVSPEventQueueOpInProgress = "IDLE";
                    }

                    // Resets the event only when the queue is empty, so the next pass waits again.
                    if (s_AVSPEventQueue.Count == 0) s_ManualResetDequeueAVSPEvent.Reset();
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion

        #region "AVSP Event Definition"

        /// <summary>
        /// Like the other handlers below, it queues the event and returns at once; handling happens
        /// later on the worker thread. A cast failure is logged and the event is lost.
        /// </summary>
        private void Event_NACKRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData bctd = (CEventData)e;
                CAVSPEvent avsp = new CAVSPEvent(CIpdAvsp.CommandFamily.NACK, bctd, false);
                s_AVSPEventQueue.Enqueue(avsp);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Directory notifications are queued with true as the third argument, unlike the other
        /// non-error handlers.
        /// </summary>
        private void IpClientDirectoryNotify_Event_DataReceived(object sender, EventArgs e)
        {
            try
            {
                CEventData bctd = (CEventData)e;
                CAVSPEvent avsp = new CAVSPEvent(CIpdAvsp.CommandFamily.DIRECTORY_NOTIFY, bctd, true);
                s_AVSPEventQueue.Enqueue(avsp);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Queues the NACK with true where Event_NACKRespond passes false; the worker then chooses
        /// between their handlers by DecodeError.
        /// </summary>
        private void Event_NACKRespondError(object sender, EventArgs e)
        {
            try
            {
                CEventData bctd = (CEventData)e;
                CAVSPEvent avsp = new CAVSPEvent(CIpdAvsp.CommandFamily.NACK, bctd, true);
                s_AVSPEventQueue.Enqueue(avsp);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Clip responses go to the CLIP family with false as the third argument.
        /// </summary>
        private void Event_IpClientClipRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData bctd = (CEventData)e;
                CAVSPEvent avsp = new CAVSPEvent(CIpdAvsp.CommandFamily.CLIP, bctd, false);
                s_AVSPEventQueue.Enqueue(avsp);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Clip response errors use the same CLIP family with true.
        /// </summary>
        private void Event_IpClientClipRespondError(object sender, EventArgs e)
        {
            try
            {
                CEventData bctd = (CEventData)e;
                CAVSPEvent avsp = new CAVSPEvent(CIpdAvsp.CommandFamily.CLIP, bctd, true);
                s_AVSPEventQueue.Enqueue(avsp);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Asset item notifications are queued as STREAMFILE_NOTIFY with false.
        /// </summary>
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData bctd = (CEventData)e;
                CAVSPEvent avsp = new CAVSPEvent(CIpdAvsp.CommandFamily.STREAMFILE_NOTIFY, bctd, false);
                s_AVSPEventQueue.Enqueue(avsp);

            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// The error form of the asset item notification is queued with true, so
        /// Treatment_IpClientAssetItemNotifyError handles it.
        /// </summary>
        private void Event_IpClientAssetItemNotifyError(object sender, EventArgs e)
        {
            try
            {
                CEventData bctd = (CEventData)e;
                CAVSPEvent avsp = new CAVSPEvent(CIpdAvsp.CommandFamily.STREAMFILE_NOTIFY, bctd, true);
                s_AVSPEventQueue.Enqueue(avsp);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        #endregion

        #endregion
    }
}
