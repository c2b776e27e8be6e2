/*
 * Deletes clips (asset items) and shifts clip groups in time in the remote database, then notifies
 * other clients. DeleteClip only queues InternalDeleteClip. That method widens the requested IDs
 * to whole groups and to matching Xfile-mode items, then deletes each item in one of two ways:
 * online items go through DeleteBlockInDB's stored procedure and per-item broadcast, and the
 * others go through the clip manager's deleteAssetItem. The static DeleteAssetItem does a similar
 * group-wide delete without the wait form or queue. MoveGroup adds an offset to the TCIn/TCOut of
 * every asset in a group and broadcasts the change for each affected item.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Log;
using UserManager;
using CIpRemoteDb;
using IpdDataObject;
using MonitoringManager;
using RenlaNix;
using System.Windows.Forms;
using JallaDex;

namespace SourceControler
{
    /// <summary>
    ///  Delete / MoveGroup / Delete
    /// </summary>
    public partial class CSourceControler : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// Returns the first AssetItem row that matches the asset ID, online status and mode, or
        /// null when no row matches, the select does not return OK, or an exception is thrown and
        /// logged. When _TakeCareOfType is true the type must also match; when it is false, rows
        /// are sorted by Type in descending order, so TOP 1 picks the highest type value for that
        /// asset. InternalDeleteClip uses it with eModeXfile to find the Xfile counterpart of an
        /// IP-mode item.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode, CIPRemoteConstants.AssetItemType _AssetItemType, bool _TakeCareOfType, CIPRemoteConstants.OnlineStatus _OnlineStatus)
        {
            AssetItem lAsset = null;
            try
            {
                AssetItem lAssetItem = new AssetItem();
                List<AssetItem> alistAssetItem;
                string lRequest = "SELECT Top 1 * FROM AssetItem WHERE AssetID=@1 AND Online=@2 AND Mode=@3 ";
                if (_TakeCareOfType)
                {
                    // The type is appended as its numeric byte value rather than as a parameter.
                    // The ORDER BY in the else branch is placed after the WHERE conditions, so the
                    // two branches cannot both apply.
                    lRequest += " AND Type=" + (byte)_AssetItemType;
                }
                else
                {
                    lRequest += " ORDER BY Type DESC";
                }
                // The object array fills @1, @2 and @3 in order: asset ID, online status byte,
                // mode byte. The boolean argument and the list filling are handled by
                // SelectFromDB.
                if (lAssetItem.SelectFromDB(lRequest, new object[] { _AssetID, (byte)_OnlineStatus, (byte)_Mode }, true, out alistAssetItem) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (alistAssetItem.Count > 0)
                    {
                        lAsset = alistAssetItem[0];
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return lAsset;
        }

        /// <summary>
        /// Queues the deletion on the global command queue and returns at once, so the caller never
        /// waits for the database work. It returns true in every case, because the outcome of
        /// InternalDeleteClip is only known later, when the queue runs the command.
        /// </summary>
        public bool DeleteClip(List<int> _AssetItemIDsToDelete, bool _DeleteAllClipOfGroup)
        {
            try
            {
                // The lambda captures the caller's list and flag. If the caller changes the list
                // before the queued command runs, the deletion sees those changes.
                CommandQueuing.CommandQueue.GlobalInstance.Enqueue(new CommandQueuing.Command("DeleteClip", m_LogType, () =>
                    {
                        InternalDeleteClip(_AssetItemIDsToDelete, _DeleteAllClipOfGroup);
                    }, null));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return true;
        }

        /// <summary>
        /// FONCTION PRIVEE
        /// </summary>
        internal bool InternalDeleteClip(List<int> _AssetItemIDsToDelete, bool _DeleteAllClipOfGroup)
        {
            // Nothing below assigns lReturn again, so the value returned here is the initial one.
            bool lReturn = false;

            CIpRemoteDb.CIpRemoteDb lDB = null;
            SqlDataReader lSqlData = null;
            IPClipManager.CIPClipManager ipclipmanager = null;
            // Zero-based index of the item being processed, used only to compute the wait form's
            // progress percentage.
            int lCurrenOperationIndex = new int();
            List<Operation> lListOp = null;
            // Stays Guid.Empty when no wait form manager exists. The progress and cleanup calls
            // below are guarded by the same null check, so they never use the empty Guid.
            Guid lOperationGuid = Guid.Empty;

            try
            {
                #region creation wait form
                // Wait Form Operation
                if (StaticWaitForm.Manager != null)
                {
                    // One operation is registered for the whole batch. Its Guid is kept so the
                    // loop can report progress against it and the finally block can close it.
                    lListOp = new List<Operation>();
                    Operation lOp = new Operation(Operation.OperationType.eOperationTypeDelete, JallaDex.JallaDex.RsxMgr.GetString("OPERATION_DELETE_INGEST_CLIP"));
                    lOperationGuid = lOp.Guid;
                    lListOp.Add(lOp);
                    StaticWaitForm.Manager.AddOperation(lListOp);
                    StaticWaitForm.Manager.SetOperationRunning(lOperationGuid);

                }
                #endregion

                // This single connection serves the initial select. It is destroyed in the finally
                // block on every exit path.
                lDB = new CIpRemoteDb.CIpRemoteDb("DeleteClip", m_LogType);

                #region Get All AssetItems to delete
                IpdDataObject.AssetItem lLocalAssetItem = new AssetItem();
                List<IpdDataObject.AssetItem> lAssetItemListToDelete = null;
                // This value is always replaced by one of the two queries built below, before any
                // select runs.
                string lRequest = "SELECT DISTINCT * From AssetItem WHERE GroupGuid In (SELECT GroupGuid From AssetItem WHERE ID IN (194121,194122))";
                // The clip manager is used for non-online items and for the progex deletion path.
                // Both are deletions that do not go through the stored procedure.
                ipclipmanager = new IPClipManager.CIPClipManager(this, "SourceControler", "");
                string lAssetItems = "";
                // Builds a comma-separated ID list for the IN clause. For example, [12, 15]
                // produces "12,15," and the Substring below trims the trailing comma to give
                // "12,15".
                foreach (int lAssetItemID in _AssetItemIDsToDelete)
                {
                    lAssetItems += lAssetItemID.ToString() + ",";
                }
                    lAssetItems = lAssetItems.Substring(0, lAssetItems.Length - 1);
                if (_DeleteAllClipOfGroup)
                {
                    // With the group flag set, the query returns every item that shares a
                    // GroupGuid with any requested ID. The OR adds the requested items themselves,
                    // so items with a null GroupGuid are still included. DISTINCT removes
                    // duplicate rows.
                    lRequest = "SELECT DISTINCT * From AssetItem WHERE GroupGuid In (SELECT GroupGuid From AssetItem WHERE ID IN ("+ lAssetItems + ")) OR ID  IN (" + lAssetItems + ")";
                }
                else
                {
                    lRequest = "SELECT DISTINCT * From AssetItem WHERE ID IN (" + lAssetItems + ")";
                }
                
                // If the select does not return OK, the list stays null, so the whole delete block
                // is skipped. The final broadcast still runs.
                if (lDB.Select(ref lSqlData, lRequest) == TorvoLinReturnCode.General.Default.OK)
                {
                    lLocalAssetItem = new AssetItem();
                    lAssetItemListToDelete = lLocalAssetItem.FillObjects<AssetItem>(lSqlData, false);
                    // The reader is closed and nulled as soon as the rows are materialized, so the
                    // finally block does not close it a second time.
                    lSqlData.Close(); lSqlData = null;
                }
                #endregion

                #region delete AssetItems
                if(lAssetItemListToDelete != null)
                {
                     
                    #region get type for the assetItem list
                    // The loop re-reads Count on every pass, so it also visits the items it
                    // appends. Appended items come from an eModeXfile query and fail the eModeIP
                    // test, so they add nothing further and the loop ends.
                    for (int i = 0; i < lAssetItemListToDelete.Count; i++) 
                    {
                        if (lAssetItemListToDelete[i].Mode.Value == CIPRemoteConstants.Mode.eModeIP)
                        {

                            // For each IP-mode item, looks up the online Xfile-mode item of the
                            // same asset and the same type, so that both modes of a clip are
                            // deleted together.
                            lLocalAssetItem = GetAssetItem(lAssetItemListToDelete[i].AssetID.Value, CIPRemoteConstants.Mode.eModeXfile, lAssetItemListToDelete[i].Type.Value, true, CIPRemoteConstants.OnlineStatus.eOnline);
                            if(lLocalAssetItem != null)
                            {
                                // Contains keeps an item from being added when an equal item is
                                // already listed.
                                if(!lAssetItemListToDelete.Contains(lLocalAssetItem)) lAssetItemListToDelete.Add(lLocalAssetItem);
                            }

                        }                            
                    }
                    #endregion
                    


                    #region delete all assetItems


                    // Progress starts at 0 for this loop.
                    lCurrenOperationIndex = 0;
                    // Collects the IDs handled by the progex path, including the other-mode
                    // counterparts of those items, so later iterations skip them.
                    List<int> lDeletedAssetItemIDs = new List<int>();
                    
                    foreach (AssetItem lCurrentAssetItem in lAssetItemListToDelete)
                    {
                        if (StaticWaitForm.Manager != null)
                        {
                            // The expression reduces to index * 100 / Count, evaluated before the
                            // increment. With 4 items the reported values are 0, 25, 50 and 75.
                            // The final 100% is not reported here; the finally block closes the
                            // operation instead.
                            StaticWaitForm.Manager.SetOperationRunning(lOperationGuid, (byte)(((lAssetItemListToDelete.Count) - (lAssetItemListToDelete.Count - lCurrenOperationIndex)) * 100 / (lAssetItemListToDelete.Count)));
                            
                        }
                        
                        lCurrenOperationIndex++;
                        

                        // Items already marked as deleted by an earlier progex deletion are
                        // skipped entirely, so they reach neither the progex path nor the normal
                        // deletion path.
                        if (lDeletedAssetItemIDs.Contains(lCurrentAssetItem.ID.Value)) continue;
                        bool lBrandNewProgexPXD = false;

                        #region deleting legacy pxd export (only for progex clips)
                        // The progex path applies only to progex metadata items with a non-null
                        // DiffStatus equal to eStatusNew. All other items fall through to the
                        // normal deletion below.
                        if (lCurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.eProgexMetaData
                            && !lCurrentAssetItem.DiffStatus.IsNull
                            && lCurrentAssetItem.DiffStatus.Value == (byte)CIPRemoteConstants.DiffStatus.eStatusNew)
                        {
                            // A result of -1 means no related item ID was found. In that case
                            // lBrandNewProgexPXD stays false and the item is deleted normally.
                            int lProgexAIID = GetAssetItemIDFromStream(lCurrentAssetItem.ID.Value);

                            if (lProgexAIID != -1)
                            {
                                // Deletes the related item through the clip manager. The current
                                // item's ID is recorded as deleted only when that call returns OK.
                                if (ipclipmanager.deleteAssetItem(lProgexAIID, (byte)0) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    lDeletedAssetItemIDs.Add(lCurrentAssetItem.ID.Value);
                                    #region broadcast to xtreme
                                    try
                                    {
                                        // Counterparts are marked only when the user's clip mode
                                        // is IP or Xfile. They are progex items of the same asset
                                        // in the other mode, and marking them means the later
                                        // iteration skips them instead of deleting them again.
                                        if (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.eModeIP || CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.eModeXfile)
                                        {
                                            for (int i = 0; i < lAssetItemListToDelete.Count;i++)
                                            {
                                                if (lAssetItemListToDelete[i].Type.Value == CIPRemoteConstants.AssetItemType.eProgexMetaData &&
                                                    lCurrentAssetItem.Mode.Value != lAssetItemListToDelete[i].Mode.Value &&
                                                    lCurrentAssetItem.AssetID.Value == lAssetItemListToDelete[i].AssetID.Value)
                                                {
                                                    lDeletedAssetItemIDs.Add(lAssetItemListToDelete[i].ID.Value);
                                                }
                                            }
                                            
                                        }
                                    }
                                    catch(Exception e)
                                    {
                                        // A failure while marking counterparts is logged and does
                                        // not stop the deletion loop.
                                        CLog.Log.AddException(m_LogType, e);
                                    }
                                    #endregion
                                }
                                // Set whenever a related ID was found, even if deleteAssetItem
                                // failed. Either way the item does not go through the normal
                                // deletion below.
                                lBrandNewProgexPXD = true;
                            }    
                        }
                        #endregion

                        #region deleting (NOT DELETED YET) assetItem from central database
                        if (!lBrandNewProgexPXD)
                        {

                            // Explicitly requested items are always deleted. Online items are
                            // logically deleted through the stored procedure, and all other items
                            // go through the clip manager.
                            if (_AssetItemIDsToDelete.Contains(lCurrentAssetItem.ID.Value))
                            {
                                if (lCurrentAssetItem.Online.Value == CIPRemoteConstants.OnlineStatus.eOnline)
                                {
                                    DeleteBlockInDB(lCurrentAssetItem);
                                }
                                else
                                {
                                    ipclipmanager.deleteAssetItem(lCurrentAssetItem.ID.Value, (byte)0);
                                }
                            }
                            else
                            {
                                // Group members that were not requested are deleted only if they
                                // are online and their DiffStatus is null or eStatusNone. Offline
                                // group members, and those with any other DiffStatus, are left in
                                // place.
                                if (lCurrentAssetItem.Online.Value == CIPRemoteConstants.OnlineStatus.eOnline)
                                {
                                    if (lCurrentAssetItem.DiffStatus.IsNull || lCurrentAssetItem.DiffStatus.Value == (byte)CIPRemoteConstants.DiffStatus.eStatusNone)
                                    {
                                        DeleteBlockInDB(lCurrentAssetItem);
                                    }
                                }
                            }

                        }
                        #endregion
                        
                    }

                    
                   
                    #endregion
                }

                #region report deleted clip Ids to other clients

                // Sends one general update after the loop. It runs even when the select failed or
                // nothing was deleted, but not when an earlier exception skipped the rest of the
                // try block.
                s_AVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
                #endregion
                #endregion



            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                #region destruction wait form
                // Wait Form Operation
                try
                {
                    // Runs on every exit path, including after an exception: the operation gets
                    // its final status, is removed, and the waiting form is closed. Errors raised
                    // here are discarded, so the resource cleanup below still runs.
                    if (StaticWaitForm.Manager != null)
                    {
                        StaticWaitForm.Manager.SetOperationStatus(lOperationGuid, Operation.OperationStatus.eTraitementReussi);
                        StaticWaitForm.Manager.RemoveOperation(lListOp);
                        StaticWaitForm.Manager.CloseWaitingForm();
                    }
                }
                catch
                {
                }
                #endregion

                try
                {
                    // The reader is non-null here only if an exception was thrown between the
                    // select and the close above.
                    if (lSqlData != null)
                    {
                        lSqlData.Close(); lSqlData = null;
                    }
                    if (lDB != null)
                    {
                        lDB.Destroy(); lDB = null;
                    }
                    ipclipmanager = null;
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return lReturn;
        }

        private bool DeleteBlockInDB(AssetItem _assetItem)
        {
            CIpRemoteDb.CIpRemoteDb lDB = null;
            int lReturnValue = -1;
            bool lReturn = false;
            Guid lAssetGuid = Guid.Empty;
            try
            {
                // The asset GUID is read before the delete so that the broadcast can still carry
                // it.
                lAssetGuid = Asset.GetGuidByID((int)_assetItem.AssetID.Value);
                lDB = new CIpRemoteDb.CIpRemoteDb("DeleteClip", m_LogType);
                ParameterData[] lParam = new ParameterData[4];
                lParam[0] = new ParameterData("@assetItemID", _assetItem.ID.Value, ParameterDirection.Input, SqlDbType.Int);
                lParam[1] = new ParameterData("@SQLStatusValid", (byte)RenlaNix.CIPRemoteConstants.SQLStatus.Online, ParameterDirection.Input, SqlDbType.TinyInt);
                lParam[2] = new ParameterData("@SQLStatusToDelete", (byte)RenlaNix.CIPRemoteConstants.SQLStatus.kSQLToDelete, ParameterDirection.Input, SqlDbType.TinyInt);
                // @RetVal is bound as the return value, and ExecuteProcedure hands its value back
                // through lReturnValue.
                lParam[3] = new ParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int);

                if (lDB.ExecuteProcedure(out lReturnValue, "TorbetorSp_LogicalDeleteAssetItemFromID", lParam) == TorvoLinReturnCode.General.Default.OK)
                {
                    lReturn = true;
                    #region business logic
                    // A fresh, unpopulated IpNumOpDB is passed to the broadcast.
                    IpNumOpDB lUserUpdateSrcAssetItemInfoValue = new IpNumOpDB();
                    Clip lIpClip = new Clip();
                    // Only non-null fields are copied, so the broadcast Clip leaves absent values
                    // unset instead of failing on a null read.
                    if (!_assetItem.ID.IsNull) lIpClip.IPClipID.Value = _assetItem.ID.Value;
                    if (!_assetItem.AssetID.IsNull) lIpClip.AssetID.Value = _assetItem.AssetID.Value;
                    if (!_assetItem.Guid.IsNull) lIpClip.Guid.Value = _assetItem.Guid.Value;
                    lIpClip.AssetGuid.Value = lAssetGuid;
                    if (!_assetItem.Name.IsNull) lIpClip.IPClipName.Value = _assetItem.Name.Value;
                    if (!_assetItem.LsmSerialNum.IsNull) lIpClip.LsmSerialNum.Value = _assetItem.LsmSerialNum.Value;
                    if (!_assetItem.LsmID.IsNull) lIpClip.LsmID.Value = _assetItem.LsmID.Value;
                    if (!_assetItem.ClipLouthID.IsNull) lIpClip.ClipLouthID.Value = _assetItem.ClipLouthID.Value;
                    if (!_assetItem.VarID.IsNull) lIpClip.VarID.Value = _assetItem.VarID.Value;
                    if (!_assetItem.ClipMaterialID.IsNull) lIpClip.ClipMaterialID.Value = _assetItem.ClipMaterialID.Value;
                    if (!_assetItem.Type.IsNull) lIpClip.AssetItemType.Value = _assetItem.Type.Value;
                    // The ID, AssetID and Guid arguments are read directly, without the null
                    // checks used for the Clip fields above.
                    s_AVSP.IpClientAssetItemNotify.BroadCastAssetItemDeleted(_assetItem.ID.Value, lUserUpdateSrcAssetItemInfoValue, CUserManager.UserManager.UserID, _assetItem.AssetID.Value, _assetItem.Guid.Value, lAssetGuid, lIpClip);
                    #endregion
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
                    if (lDB != null)
                    {
                        lDB.Destroy(); lDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return lReturn;
        }

        /// <summary>
        /// Static variant of group deletion that works without a CSourceControler instance. For
        /// each requested ID it deletes every item sharing that item's GroupGuid, then the
        /// requested item itself. Online items are logically deleted through the stored procedure
        /// and broadcast, and other items are deleted through the supplied clip manager. It returns
        /// true if at least one stored procedure call returned OK.
        /// </summary>
        public static bool DeleteAssetItem(List<int> _assetItemIDList, IPClipManager.CIPClipManager _ipclipmanager)
        {
            int lReturnValue = -1;
            bool lReturn = false;
            CAVSP.CAVSP lAVSP = null;
            AssetItem lAssetItem = null;
            Guid lAssetGuid = Guid.Empty;
            string lRequest = string.Empty;
            bool lAVSPLocal = false;
            AssetItem lIPClip = null;
            CIpRemoteDb.CIpRemoteDb lDB = null;
            SqlDataReader lIpClips = null;
            try
            {
                // Uses the shared s_AVSP instance when it exists. Otherwise it creates a private
                // one and sets lAVSPLocal, so that only this private instance is disposed in
                // finally.
                if (s_AVSP != null)
                {
                    lAVSP = s_AVSP;
                }
                else
                {
                    lAVSP = new CAVSP.CAVSP();
                    lAVSPLocal = true;
                }
                
                    lDB = new CIpRemoteDb.CIpRemoteDb("DeleteClip", m_LogType);

                    // Column order used by the reads below: 0 ID, 1 AssetID, 2 item Guid, 3 asset
                    // Guid, 4 Name, 5 LsmSerialNum, 6 LsmID, 7 ClipLouthID, 8 VarID, 9
                    // ClipMaterialID, 10 Type.
                    lRequest = "SELECT AssetItem.ID, AssetItem.AssetID, AssetItem.Guid, Asset.Guid , AssetItem.Name, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.ClipLouthID " +
                                        " , AssetItem.VarID, AssetItem.ClipMaterialID, AssetItem.[Type]" +
                                        "FROM AssetItem JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                                        "WHERE GroupGuid = @1";


                    foreach (int lAssetItemID in _assetItemIDList)
                    {
                        lAssetItem = new AssetItem();
                        lAssetItem.ID.Value = lAssetItemID;
                        // IDs that fail to load are skipped silently. No group query or deletion
                        // runs for them.
                        if (lAssetItem.LoadFromDB(true))
                        {
                            // The query selects on the requested item's GroupGuid, so the results
                            // include the requested item itself if it belongs to a group.
                            if (lDB.Select(ref lIpClips, lRequest, new object[] { lAssetItem.GroupGuid.Value }) == TorvoLinReturnCode.General.Default.OK)
                            {
                                while (lIpClips.Read())
                                {
                                    lIPClip = new AssetItem();
                                    lIPClip.ID.Value = lIpClips.GetInt32(0);
                                    
                                    // Optional columns are copied only when they are not DBNull.
                                    // The typed getters match the columns' SQL types: GetInt16 for
                                    // LsmID and GetByte for Type.
                                    if (!lIpClips.IsDBNull(4))
                                        lIPClip.Name.Value = lIpClips.GetString(4);
                                    if (!lIpClips.IsDBNull(5))
                                        lIPClip.LsmSerialNum.Value = lIpClips.GetInt32(5);
                                    if (!lIpClips.IsDBNull(6))
                                        lIPClip.LsmID.Value = lIpClips.GetInt16(6);
                                    if (!lIpClips.IsDBNull(7))
                                        lIPClip.ClipLouthID.Value = lIpClips.GetString(7);
                                    if (!lIpClips.IsDBNull(8))
                                        lIPClip.VarID.Value = lIpClips.GetString(8);
                                    if (!lIpClips.IsDBNull(9))
                                        lIPClip.ClipMaterialID.Value = lIpClips.GetString(9);
                                    if (!lIpClips.IsDBNull(10))
                                        lIPClip.Type.Value = (CIPRemoteConstants.AssetItemType)lIpClips.GetByte(10);


                                    // LoadFromDB is called on the new object, which holds only the
                                    // ID and the copied columns. Its success decides whether the
                                    // online/offline branch runs at all.
                                    if (lIPClip.LoadFromDB(false))
                                    {
                                        if (lIPClip.Online.Value == CIPRemoteConstants.OnlineStatus.eOnline)
                                        {
                                            ParameterData[] lParam = new ParameterData[4];
                                            lParam[0] = new ParameterData("@assetItemID", lIPClip.ID.Value, ParameterDirection.Input, SqlDbType.Int);
                                            lParam[1] = new ParameterData("@SQLStatusValid", (byte)RenlaNix.CIPRemoteConstants.SQLStatus.Online, ParameterDirection.Input, SqlDbType.TinyInt);
                                            lParam[2] = new ParameterData("@SQLStatusToDelete", (byte)RenlaNix.CIPRemoteConstants.SQLStatus.kSQLToDelete, ParameterDirection.Input, SqlDbType.TinyInt);
                                            lParam[3] = new ParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int);

                                            if (lDB.ExecuteProcedure(out lReturnValue, "TorbetorSp_LogicalDeleteAssetItemFromID", lParam) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                lReturn = true;
                                                IpNumOpDB lUserUpdateSrcAssetItemInfoValue = new IpNumOpDB();

                                                #region business logic
                                                Guid lItemGuid = Guid.Empty;
                                                // The GUIDs come straight from the current reader
                                                // row. A null column becomes Guid.Empty in the
                                                // broadcast.
                                                if (!lIpClips.IsDBNull(2))
                                                {
                                                    lItemGuid = lIpClips.GetGuid(2);
                                                }
                                                lAssetGuid = Guid.Empty;
                                                if (!lIpClips.IsDBNull(3))
                                                {
                                                    lAssetGuid = lIpClips.GetGuid(3);
                                                }
                                                Clip lIpClip = new Clip();
                                                lIpClip.IPClipID.Value = lIPClip.ID.Value;
                                                // AssetID is read without a DBNull check, unlike the
                                                // optional columns.
                                                lIpClip.AssetID.Value = lIpClips.GetInt32(1);
                                                lIpClip.Guid.Value = lItemGuid;
                                                lIpClip.AssetGuid.Value = lAssetGuid;

                                                lIpClip.IPClipName.Value = lIPClip.Name.Value;
                                                lIpClip.LsmSerialNum.Value = lIPClip.LsmSerialNum.Value;
                                                lIpClip.LsmID.Value = lIPClip.LsmID.Value;
                                                lIpClip.ClipLouthID.Value = lIPClip.ClipLouthID.Value;
                                                lIpClip.VarID.Value = lIPClip.VarID.Value;
                                                lIpClip.ClipMaterialID.Value = lIPClip.ClipMaterialID.Value;

                                                lIpClip.AssetItemType.Value = lIPClip.Type.Value;

                                                lAVSP.IpClientAssetItemNotify.BroadCastAssetItemDeleted(lIPClip.ID.Value, lUserUpdateSrcAssetItemInfoValue, CUserManager.UserManager.UserID, lIpClip.AssetID.Value, lIpClip.Guid.Value, lIpClip.AssetGuid.Value, lIpClip);
                                                #endregion
                                            }
                                        }
                                        else
                                        {
                                            _ipclipmanager.deleteAssetItem(lIPClip.ID.Value, (byte)0);
                                        }
                                    }
                                }
                                // The reader must be closed before the next Select below reuses
                                // the same variable and connection.
                                if (lIpClips != null)
                                {
                                    lIpClips.Close();
                                    lIpClips = null;
                                }
                            }

                            // After the group pass, the requested item itself is deleted using the
                            // same online/offline rule.
                            if (lAssetItem.Online.Value == CIPRemoteConstants.OnlineStatus.eOnline)
                            {
                                ParameterData[] lParam = new ParameterData[4];
                                lParam[0] = new ParameterData("@assetItemID", lAssetItem.ID.Value, ParameterDirection.Input, SqlDbType.Int);
                                lParam[1] = new ParameterData("@SQLStatusValid", (byte)RenlaNix.CIPRemoteConstants.SQLStatus.Online, ParameterDirection.Input, SqlDbType.TinyInt);
                                lParam[2] = new ParameterData("@SQLStatusToDelete", (byte)RenlaNix.CIPRemoteConstants.SQLStatus.kSQLToDelete, ParameterDirection.Input, SqlDbType.TinyInt);
                                lParam[3] = new ParameterData("@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int);

                                if (lDB.ExecuteProcedure(out lReturnValue, "TorbetorSp_LogicalDeleteAssetItemFromID", lParam) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    lReturn = true;
                                    IpNumOpDB lUserUpdateSrcAssetItemInfoValue = new IpNumOpDB();

                                    #region business logic
                                    // Re-reads the item after the logical delete to build the
                                    // broadcast payload. Columns here start at AssetID (index 0),
                                    // so every index is one lower than in the group query above.
                                    lRequest = "SELECT AssetItem.AssetID, AssetItem.Guid, Asset.Guid , AssetItem.Name, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.ClipLouthID " +
                                        " , AssetItem.VarID, AssetItem.ClipMaterialID, AssetItem.[Type]" +
                                        "FROM AssetItem JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                                        "WHERE AssetItem.ID = @1";

                                    if (lDB.Select(ref lIpClips, lRequest, new object[] { lAssetItem.ID.Value }) == TorvoLinReturnCode.General.Default.OK)
                                        if (lIpClips.Read())
                                        {
                                            Clip lDeletedClip = new Clip();
                                            lDeletedClip.IPClipID.Value = lAssetItem.ID.Value;

                                            if (!lIpClips.IsDBNull(0))
                                            {
                                                lDeletedClip.AssetID.Value = lIpClips.GetInt32(0);
                                            }

                                            // The item Guid is copied only when it is present and
                                            // not Guid.Empty.
                                            if (!lIpClips.IsDBNull(1) && lIpClips.GetGuid(1) != Guid.Empty)// Clip masteclip
                                            {
                                                lDeletedClip.Guid.Value = lIpClips.GetGuid(1);
                                            }

                                            if (!lIpClips.IsDBNull(2))
                                            {
                                                lDeletedClip.AssetGuid.Value = lIpClips.GetGuid(2);
                                            }
                                            if (!lIpClips.IsDBNull(3))
                                            {
                                                lDeletedClip.IPClipName.Value = lIpClips.GetString(3);
                                            }
                                            if (!lIpClips.IsDBNull(4))
                                            {
                                                lDeletedClip.LsmSerialNum.Value = lIpClips.GetInt32(4);
                                            }
                                            if (!lIpClips.IsDBNull(5))
                                            {
                                                lDeletedClip.LsmID.Value = lIpClips.GetInt16(5);
                                            }
                                            if (!lIpClips.IsDBNull(6))
                                            {
                                                lDeletedClip.ClipLouthID.Value = lIpClips.GetString(6);
                                            }
                                            if (!lIpClips.IsDBNull(7))
                                            {
                                                lDeletedClip.VarID.Value = lIpClips.GetString(7);
                                            }
                                            if (!lIpClips.IsDBNull(8))
                                            {
                                                lDeletedClip.ClipMaterialID.Value = lIpClips.GetString(8);
                                            }
                                            if (!lIpClips.IsDBNull(9))
                                            {
                                                lDeletedClip.AssetItemType.Value = (CIPRemoteConstants.AssetItemType)lIpClips.GetByte(9);
                                            }
                                            lAVSP.IpClientAssetItemNotify.BroadCastAssetItemDeleted(lAssetItem.ID.Value, lUserUpdateSrcAssetItemInfoValue, CUserManager.UserManager.UserID, lDeletedClip.AssetID.Value, lDeletedClip.Guid.Value, lDeletedClip.AssetGuid.Value, lDeletedClip);
                                        }
                                    #endregion
                                }
                                // This path releases the reader with Dispose, while the other
                                // paths use Close. Both release it before the next iteration's
                                // Select.
                                if (lIpClips != null)
                                {
                                    lIpClips.Dispose();
                                    lIpClips = null;
                                }
                            }
                            else
                            {
                                _ipclipmanager.deleteAssetItem(lAssetItem.ID.Value, (byte)0);
                            }
                        }
                    }
                // One general update is sent after all IDs are processed. An exception skips it.
                lAVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

            }
            finally
            {
                try
                {
                    if (lIpClips != null)
                    {
                        lIpClips.Close();
                        lIpClips = null;
                    }
                    if (lDB != null)
                    {
                        lDB.Destroy(); lDB = null;
                    }
                    // Only an instance created by this call is disposed. The shared s_AVSP is left
                    // untouched.
                    if (lAVSPLocal && lAVSP != null)
                    {
                        lAVSP.Dispose();
                        lAVSP = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return lReturn;
        }

        /// <summary>
        /// Shifts a group in time. It collects the distinct asset IDs in the group, adds _offSet to
        /// each asset's TCIn and TCOut, saves the asset, and broadcasts an update for every item of
        /// each saved asset. For example, with TCIn 1000, TCOut 1500 and an offset of -200, the
        /// asset becomes 800 to 1300.
        /// </summary>
        public void MoveGroup(string _groupGuid, int _offSet)
        {
            List<int> lListOfAssetIDs = new List<int>();
            CIpRemoteDb.CIpRemoteDb lDB = null;
            SqlDataReader lListOfIDs = null;
            try
            {
                lDB = new CIpRemoteDb.CIpRemoteDb("MoveGroup", m_LogType);
                // DISTINCT ensures that each asset is shifted once, even when several of its items
                // share the group.
                string lRequest = "Select distinct AssetItem.AssetID from AssetItem where GroupGuid = @1";
                if (lDB.Select(ref lListOfIDs, lRequest, new object[] { _groupGuid }) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (lListOfIDs.Read())
                    {
                        lListOfAssetIDs.Add(lListOfIDs.GetInt32(0));
                    }
                }
                // The reader is closed before the loop reuses lListOfIDs for per-asset queries on
                // the same connection.
                if (lListOfIDs != null)
                {
                    lListOfIDs.Close();
                    lListOfIDs = null;
                }

                //update assets
                foreach (int assetID in lListOfAssetIDs)
                {
                    Asset lAsset = new Asset();
                    lAsset.ID.Value = assetID;
                    // The offset is applied only when the load succeeds.
                    if (lAsset.LoadFromDB(true))
                    {
                        lAsset.TCIn.Value = lAsset.TCIn.Value + _offSet;
                        lAsset.TCOut.Value = lAsset.TCOut.Value + _offSet;
                    }
                    // An update failure is logged, that asset gets no per-item broadcasts, and the
                    // loop moves on to the next asset.
                    if (lAsset.UpdateInDB(true))
                    {
                        // Keyed by item ID. Each value carries the item's LSM ID, serial number,
                        // and camera character for the update broadcast.
                        Dictionary<int, IDLSMEx> lClips = new Dictionary<int, IDLSMEx>();
                        lRequest = "Select AssetItem.ID,AssetItem.LsmSerialNum,AssetItem.Camera,AssetItem.LsmID  from AssetItem where AssetItem.AssetID = @1";
                        if (lDB.Select(ref lListOfIDs, lRequest, new object[] { lAsset.ID.Value }) == TorvoLinReturnCode.General.Default.OK)
                        {
                            while (lListOfIDs.Read())
                            {
                                IDLSMEx lLSM = new IDLSMEx();
                                lLSM.LsmID.Value = lListOfIDs.GetInt16(3);
                                lLSM.LsmSerialNum.Value = lListOfIDs.GetInt32(1);
                                // Camera is trimmed, and only its first character is kept.
                                lLSM.Camera.Value = (lListOfIDs.GetString(2).Trim())[0];
                                lClips.Add(lListOfIDs.GetInt32(0), lLSM);
                            }
                        }
                        // Closing here lets the next asset's Select reuse the variable and the
                        // connection.
                        if (lListOfIDs != null)
                        {
                            lListOfIDs.Close();
                            lListOfIDs = null;
                        }

                        foreach (KeyValuePair<int, IDLSMEx> pair in lClips)
                        {
                            // Each item of the moved asset is announced separately, with a fresh
                            // IpNumOpDB and the asset ID.
                            s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(pair.Key, new IpNumOpDB(), pair.Value, lAsset.ID.Value);
                        }
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "Error during MoveGroup: Update Clip " + (string)lAsset.Name + " failed");
                    }
                }
                // Sent once after all assets are processed, as in the delete methods.
                s_AVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

            }
            finally
            {

                try
                {
                    // Covers an exception thrown while a reader was still open, before its normal
                    // close ran.
                    if (lListOfIDs != null)
                    {
                        lListOfIDs.Close();
                        lListOfIDs = null;

                    }
                    if (lDB != null)
                    {
                        lDB.Destroy(); lDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

        }
    }
}
