/*
 * Publishes the clip manager's runtime state to the monitoring screen and provides helpers keyed
 * by an asset or asset item ID. GetData reports queue lengths, thread states and three lists from
 * fields shared with the rest of the class: pending clip operations, asset items grouped for HiLo
 * queries, and scheduled post-process entries. ExecuteCommand answers the "Cancel All Operations"
 * command that GetData attaches to the operations list by clearing that state. Several helpers
 * open their own CIpRemoteDb connection, run parameterized queries and destroy the connection in
 * finally. They drain the to-do tables, change a clip's protected status and read IsTrain, while
 * CreateClipByTrain builds a clip window around a timecode.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using IpdDataObject;
using LorviDor;
using System.Windows.Forms;
using MonitoringManager;
using PlayerControler;
using PlaylistControler;

namespace IPClipManager
{
    /// <summary>
    /// classe qui gère les clips
    /// </summary>
    public partial class CIPClipManager : MonitoringManager.IMonitorable
    {
        #region Private Nested Type
        //**********************************************************************
        // Private Nested Type
        //**********************************************************************
        #endregion

        #region Private Const And Members
        //**********************************************************************
        // Private Const And Members
        //**********************************************************************
        const string c_Name = "CIPClipManager";

        /// <summary>
        /// Label of the grid value that shows how many AVSP events are waiting in s_AVSPEventQueue.
        /// </summary>
        const string c_AVSPEventQueueName = "AVSP Event Queue Length";

        /// <summary>
        /// Title of the monitoring list that shows one row per entry in s_PostProcessOperations.
        /// </summary>
        const string c_PostProcessOperationsName = "Post Process Operations";

        /// <summary>
        /// Column header in the HiLo list, filled with each asset item's ToString text.
        /// </summary>
        const string c_NameColAssetItem = "AssetItem";

        /// <summary>
        /// Column header in the HiLo list, filled with the index of the group the asset item
        /// belongs to.
        /// </summary>
        const string c_NameColGroup = "GroupID";

        /// <summary>
        /// Column header in the post-process list, filled with the clip ID each entry will process.
        /// </summary>
        const string c_NameColIPClipID = "IPClipID";
        #endregion
        #region PostProcess
        /// <summary>
        /// Column header for the seconds left until a post-process entry is due; the value is
        /// negative once the due time has passed.
        /// </summary>
        private const string c_NameColPurgeTime = "Remaining Time";
        /// <summary>
        /// Column header for the date and time at which a post-process entry is due.
        /// </summary>
        private const string c_NameColDateToExcecutePostProcess = "Date To Excecute";
        #endregion

        #region HiLo
        /// <summary>
        /// Title of the monitoring list built from s_AssetItemsQueryByGroup.
        /// </summary>
        const string c_AssetItemQueryByGroupName = "HiLo's Operations";
        #endregion


        /// <summary>
        /// Supprime les entrees dans la table playlistToDo associees a l'asset item passe en param
        /// </summary>
        /// <param name="_AssetItemID"></param>
        public void CheckPlaylistAndTargetToDo(int _AssetItemID)
        {
            // A connection is opened on every call and destroyed in finally, so no connection
            // outlives the method.
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;

            // Receives the affected row count from each Delete; the count is not checked, only the
            // return code.
            int v;

            int playlistID, targetID, assetID, directoryID;


            try
            {
                // The connection is tagged with the method name and the class log type, as in the
                // other helpers.
                db = new CIpRemoteDb.CIpRemoteDb("CheckPlaylistAndTargetToDo", m_LogType);

                string query = "";

                // When the database is not connected, none of the three work tables is touched and
                // nothing is logged.
                if (db.Status == (int)global::CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // On envoit tte les playlists concernees par l'AssetItemID passe en param 
                    query = "Select PlaylistIDToUpdate from PlaylistToDo where AssetItemID = @1";

                    // Stage one drains PlaylistToDo. If the select fails, the matching rows are
                    // not deleted and stay for a later call; the later stages still run.
                    if (db.Select(ref reader, query, _AssetItemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Each row adds this asset item to one playlist, so an asset item queued
                        // for three playlists causes three appends.
                        while (reader.Read())
                        {
                            playlistID = reader.GetInt32(0);
                            // Ici, le plugin playlist est charge dans possiblement un thread different ->
                            // on passe par le thread main de l'application
                            if (RenlaNix.StaticMatrixFunction.FormMatrix != null)
                            {
                                // The append is marshalled through DoInvoke when the main form
                                // exists; without it the call runs on the current thread.
                                delegateAppendToPlaylist d = new delegateAppendToPlaylist(PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist);
                                RenlaNix.StaticMatrixFunction.DoInvoke(d, new object[] { playlistID, _AssetItemID });
                            }
                            else
                            {
                                // Same append as the marshalled branch, run directly because there
                                // is no main form to invoke on.
                                PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(playlistID, _AssetItemID);
                            }

                        }
                        // The reader is closed and nulled before the next command, so the finally
                        // block does not close it again.
                        reader.Close(); reader = null;

                        // The rows are deleted only after every row has been handled. An exception
                        // during the loop skips this delete, so those rows are read again on the
                        // next call.
                        query = "Delete From PlaylistToDo where AssetItemID = @1";

                        // A failed delete is only logged, and processing moves on to the target
                        // stage.
                        if (db.Delete(out v, query, _AssetItemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "Delete failed from PlaylistToDo where AssetItemID = " + _AssetItemID.ToString());
                        }

                    }

                    // On envoit tte les DirectoryID, on se sert du ASSETID de la table peer to peer
                    query = "Select TargetID, AssetID from TargetToDo where AssetID in (Select AssetID from AssetItem where ID = @1)";

                    // Stage two drains TargetToDo. That table is keyed by asset ID, so the
                    // subquery maps the asset item to its asset.
                    if (db.Select(ref reader, query, _AssetItemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {

                        while (reader.Read())
                        {
                            // Column 0 is the archive target and column 1 the asset, matching the
                            // order of the select list.
                            targetID = reader.GetInt32(0);
                            assetID = reader.GetInt32(1);

                            // A target of -1 selects the default archive, which is given the asset
                            // item ID rather than the asset ID read from the row.
                            if (targetID == -1)
                            {
                                // On archive l'asset calqu sur le comportement du playlist editor
                                XFileManager.CXFileManager.XFileManager.ArchiveDefault(false, new int[] { _AssetItemID });
                            }
                            else
                            {
                                // Ici, le plugin XFILEMANAGER est charge dans possiblement un thread different ->
                                // on passe par le thread main de l'application
                                if (RenlaNix.StaticMatrixFunction.FormMatrix != null)
                                {
                                    // A real target archives the asset ID from the row, marshalled
                                    // to the main thread when the form exists.
                                    delegateArchive d = new delegateArchive(XFileManager.CXFileManager.XFileManager.Archive);
                                    RenlaNix.StaticMatrixFunction.DoInvoke(d, new object[] { targetID, RenlaNix.StaticMatrixFunction.FormMatrix, new int[] { assetID } });
                                }
                                else
                                {
                                    // Without a main form the archive runs on the current thread,
                                    // and FormMatrix is passed as null here.
                                    XFileManager.CXFileManager.XFileManager.Archive(targetID, RenlaNix.StaticMatrixFunction.FormMatrix, new int[] { assetID });
                                }
                            }
                        }

                        // Closed before the delete for the same reason as after the playlist loop.
                        reader.Close(); reader = null;

                        // Uses the same asset subquery as the select, so exactly the rows that
                        // were read are removed.
                        query = "Delete From TargetToDo where AssetID in (Select AssetID from AssetItem where ID = @1)";

                        // A failed delete is logged and the nearline stage still runs.
                        if (db.Delete(out v, query, _AssetItemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "Delete failed from TargetToDo where AssetItemID = " + _AssetItemID.ToString());
                        }
                    }

                    // On envoit tte les DirectoryID, on se sert du ASSETID de la table peer to peer
                    query = "Select DirectoryID, AssetID from NearlineToDo where AssetID in (Select AssetID from AssetItem where ID = @1)";

                    // Stage three drains NearlineToDo, again resolving the asset through the
                    // AssetItem table.
                    if (db.Select(ref reader, query, _AssetItemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {

                        while (reader.Read())
                        {
                            // Column 0 is the destination directory and column 1 the asset.
                            directoryID = reader.GetInt32(0);
                            assetID = reader.GetInt32(1);

                            // Unlike the two stages above, this copy is not routed through
                            // DoInvoke and always runs on the current thread.
                            XFileManager.CXFileManager.XFileManager.CopyAssetToDirectory(directoryID, RenlaNix.StaticMatrixFunction.FormMatrix, new int[] { assetID });
                        }

                        // Closed before the final delete so that the connection is free for it.
                        reader.Close(); reader = null;

                        // Removes the nearline rows for this asset once every copy request has
                        // been issued.
                        query = "Delete From NearlineToDo where AssetID in (Select AssetID from AssetItem where ID = @1)";

                        // As in the other stages, a failure is only logged.
                        if (db.Delete(out v, query, _AssetItemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "Delete failed from NearlineToDo where AssetItemID = " + _AssetItemID.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception stops the remaining stages. Rows already handled but not yet
                // deleted stay in their tables.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so an error while closing is logged instead of escaping
                // from finally.
                try
                {
                    // la connexion est en mode connect
                    if (reader != null)
                    {
                        // Still set only if an exception left a reader open between a select and
                        // its close.
                        reader.Close(); reader = null;
                    }

                    if (db != null)
                    {
                        // Destroy releases the connection; nulling the local avoids a second
                        // release.
                        db.Destroy(); db = null;
                    }

                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Applies a protected status to an asset through its first asset item. If
        /// GetFirstAssetItemFromAsset returns -1, nothing is changed and NOT_OK is returned.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetAssetProtectedStatus(int _AssetID, short _protectedStatus)
        {
            // Stays NOT_OK unless SetClipProtectedStatus is reached and succeeds; exceptions are
            // logged and also give NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
            int assetItemID = -1;

            try
            {
                assetItemID = GetFirstAssetItemFromAsset(_AssetID);
                if (assetItemID != -1)
                {
                    retCode = SetClipProtectedStatus(assetItemID, _protectedStatus);
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        /// <summary>
        /// Patch reseau ultra lent en local.
        /// On effectue la modif de protection avt la MaJ et on recupere juste apres le resultat de la MaJ.
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <param name="_protectedStatus"></param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetClipProtectedStatus(int _assetItemID, short _protectedStatus)
        {
            // The connection is opened for every call and destroyed in finally.
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            // Remains NOT_OK when the ID is negative, the database is not connected, no row is
            // found, or the status is already the requested one.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("SetClipProtectedStatus", m_LogType);
                // A negative asset item ID skips the query, and the connection is still opened and
                // destroyed.
                if (_assetItemID >= 0 && db.Status == (int)global::CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // On recupere le LSMserialNumber, pour garantir l'unicite de la clause where.
                    String query = "SELECT AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.ProtectedStatus, AssetItem.Name, Asset.Category ";
                    // The join to Asset supplies the Category, which is copied into the update
                    // along with the LSM identity.
                    query += "FROM AssetItem, Asset WHERE (AssetItem.ID = @1 and Asset.ID = AssetItem.AssetID)";

                    // The result columns are read by position: 0 LsmSerialNum, 1 LsmID, 2 Camera,
                    // 3 ProtectedStatus, 4 Name, 5 Category.
                    if (db.Select(ref reader, query, _assetItemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only the first row is used; the ID condition selects a single asset
                        // item.
                        if (reader.Read())
                        {
                            //On verifie que l'etat a modifier est bien different de l'etat en base:
                            short l_currentProtectedStatus = 0xFF;
                            // A NULL status stays at 0xFF (255), so any other requested value
                            // counts as a change and is written.
                            if (!reader.IsDBNull(3))
                            {
                                l_currentProtectedStatus = reader.GetInt16(3);
                            }
                            // When the stored status already equals the request, no update is sent
                            // and the method returns NOT_OK.
                            if (l_currentProtectedStatus != _protectedStatus)
                            {
                                // Builds a Clip that carries the clip's identity and the new
                                // status, for updateAssetItem to apply.
                                IpdDataObject.Clip l_clip = new IpdDataObject.Clip();
                                if (!reader.IsDBNull(0))
                                {
                                    // Convert is used because the column's stored type is not
                                    // assumed; NULL columns leave the Clip field at its default.
                                    l_clip.LsmSerialNum.Value = Convert.ToInt32(reader.GetValue(0));
                                }
                                if (!reader.IsDBNull(1))
                                {
                                    l_clip.LsmID.Value = Convert.ToInt16(reader.GetValue(1));
                                }
                                if (!reader.IsDBNull(2))
                                {
                                    l_clip.Camera.Value = Convert.ToChar(reader.GetValue(2));
                                }
                                // The requested status is written, not the one read from the
                                // database.
                                l_clip.ProtectedStatus.Value = _protectedStatus;
                                l_clip.IPClipID.Value = _assetItemID;
                                // A NULL name becomes an empty string instead of leaving the field
                                // unset.
                                l_clip.IPClipName.Value = reader.IsDBNull(4) ? String.Empty : reader.GetString(4);
                                if (!reader.IsDBNull(5))
                                {
                                    l_clip.Category.Value = reader.GetInt32(5);
                                }

                                // The result of updateAssetItem becomes the method's return code.
                                retCode = updateAssetItem(l_clip);
                            }
                        }
                        // Closed here on the normal path; finally covers the exception path.
                        reader.Close(); reader = null;

                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close(); reader = null;
                }

                if (db != null)
                {
                    db.Destroy(); db = null;
                }
            }
            return retCode;
        }

        /// <summary>
        /// Handles commands from the monitoring screen. Grid commands are ignored.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            try
            {
                if (_Command.Type != MonitoringManager.ValueType.Grid)
                {
                    // ID 0 with command number 0 matches the "Cancel All Operations" command that
                    // GetData adds to the operations list with AddCommand(0, ...).
                    if (_Command.ID == 0 && _Command.NumCommand == 0)
                    {
                        // Cancels every pending clip operation, then empties the HiLo group lists
                        // so that the next GetData shows no groups.
                        DeleteAllClipOperation();

                        s_AssetItemsQueryByGroup.Clear();
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Fills the monitoring grid with status values and adds three lists: clip operations, HiLo
        /// groups and post-process entries. An exception is logged, and whatever was already added
        /// stays in the grid and lists.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            const string c_NameColLsmID = "ID Lsm";
            const string c_NameColLouthID = "ID Louth";
            const string c_NameListTypeOpLocal = "Clip's Operations";

            const string c_NameColTicketSendOpSynchroDB = "Tck Send SynchroDB";
            const string c_NameColNumOpDB = "ID Op Client IP";
            const string c_NameColFlagProvideIDOp = "ID Provide";
            // These strings are reassigned for each operation row before that row is added.
            string l_strTypeOp = "";
            string l_strIDLsmOp = "";
            string l_strFlagProvideIDOp = "";
            string l_strIDLouthOp = "";
            string l_strIDLSMComp = "";
            string l_strTicketSendOpSynchroDB = "";
            string l_strNumOpDB = "";

            try
            {
                // Counts and thread states are read at call time, so each call shows a snapshot.
                _Grid.AddValue(c_AVSPEventQueueName, s_AVSPEventQueue.Count.ToString());

                _Grid.AddValue("AVSP Event Thread Status ", s_StatusThreadDequeueAVSPEvent.ToString());
                _Grid.AddValue("AVSP Event Thread Operation In Progress ", s_AVSPEventQueueOpInProgress.ToString());

                _Grid.AddValue("Post Process Queue Length", s_PostProcessOperations.Count.ToString());
                // The post-process thread may not exist, and then the text "Null" is shown instead
                // of a thread state.
                if (s_ThreadExcecutePostProcess != null)
                {
                    _Grid.AddValue("Post Process Thread Status", s_ThreadExcecutePostProcess.ThreadState.ToString());
                }
                else
                {
                    _Grid.AddValue("Post Process Thread Status", "Null");
                }
                _Grid.AddValue("Post Process Counter", s_ThreadExcecutePostProcessCounter.ToString());


                // Default shown when reading the parameter throws; the exception is logged and 5 s
                // is displayed.
                int l_postProcessDelayInSecond = 5;
                try
                {
                    l_postProcessDelayInSecond = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.PostProcessDelayInSecond;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                _Grid.AddValue("Post Process Delay", l_postProcessDelayInSecond.ToString() + " s");

                // Each of the seven columns receives exactly one value per row in AddRow below, in
                // the same order.
                List l_ListOp = new List(0, c_NameListTypeOpLocal);
                l_ListOp.AddColumn("Type Op");
                l_ListOp.AddColumn("Serial Number");
                l_ListOp.AddColumn(c_NameColFlagProvideIDOp);
                l_ListOp.AddColumn(c_NameColLsmID);
                l_ListOp.AddColumn(c_NameColLouthID);
                l_ListOp.AddColumn(c_NameColTicketSendOpSynchroDB);
                l_ListOp.AddColumn(c_NameColNumOpDB);

                int i = 0;
                {
                    // One row per entry in OperationClipLsmList, in list order.
                    for (i = 0; i < OperationClipLsmList.Count; i++)
                    {
                        switch (((COperationClipLsm)(OperationClipLsmList[i])).TypeOp)
                        {
                            // A make done for a copy is shown as "Copy clip" followed by the
                            // operation's LSM identity.
                            case DEFINE.OC_MAKE:
                                if (((COperationClipLsm)(OperationClipLsmList[i])).MakeForCopy)
                                {
                                    l_strTypeOp = "Copy clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                }
                                else
                                    l_strTypeOp = "Make clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();								
                                break;
                            // The update flags are checked in order: UpdateForMove first, then
                            // UpdateAfterCopy, then UpdateAfterMake. An update that is both for a
                            // move and after a copy is shown as "Move clip".
                            case DEFINE.OC_UPDATE:
                                if (((COperationClipLsm)(OperationClipLsmList[i])).UpdateForMove)
                                {
                                    l_strTypeOp = "Move clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                }
                                else
                                {
                                    if (((COperationClipLsm)(OperationClipLsmList[i])).UpdateAfterCopy)
                                    {
                                        l_strTypeOp = "Copy clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                    }
                                    else if (((COperationClipLsm)(OperationClipLsmList[i])).UpdateAfterMake)
                                    {
                                        l_strTypeOp = "Make clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                    }
                                    else
                                        l_strTypeOp = "Update clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                }
                                break;
                            case DEFINE.OC_MOVE:
                                l_strTypeOp = "Move clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                break;
                            case DEFINE.OC_CANCEL:
                                l_strTypeOp = "Cancel operation clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                break;
                            case DEFINE.OC_DELETE:
                                l_strTypeOp = "Delete clip " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.ToString();
                                break;
                            // A delete-all operation shows only the LSM serial number, since it
                            // covers every clip on that LSM.
                            case DEFINE.OC_DELETE_LSM_ALL:
                                l_strTypeOp = "Delete all clip for Lsm " + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.LsmSerialNum.Value.ToString();
                                break;
                            // An unrecognized TypeOp still produces a row, labelled "Unknown Cmd".
                            default:
                                l_strTypeOp = "Unknown Cmd";
                                break;
                        }

                        // The serial number column is filled for every operation type.
                        l_strIDLsmOp = ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.LsmSerialNum.Value.ToString();
                        // Bit 0x01 marks an LSM ID supplied by the client and bit 0x02 a Louth ID.
                        // With both bits clear the text is empty, since the string is reset per
                        // row.
                        l_strFlagProvideIDOp = "";
                        if ((((COperationClipLsm)(OperationClipLsmList[i])).IDProvideByClientIP & 0x01) == 0x01)
                        {
                            if ((((COperationClipLsm)(OperationClipLsmList[i])).IDProvideByClientIP & 0x02) == 0x02)
                            {
                                l_strFlagProvideIDOp = "Lsm + Louth";
                            }
                            else
                            {
                                l_strFlagProvideIDOp = "Lsm";
                            }
                        }
                        else
                        {
                            if ((((COperationClipLsm)(OperationClipLsmList[i])).IDProvideByClientIP & 0x02) == 0x02)
                            {
                                l_strFlagProvideIDOp = "Louth";
                            }
                        }

                        // LSM ID and camera are concatenated without a separator; for example
                        // LsmID 12 and camera 'A' give "12A".
                        l_strIDLSMComp = ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.LsmID.Value.ToString() + ((COperationClipLsm)(OperationClipLsmList[i])).IDLsmOp.Camera.Value.ToString();
                        l_strIDLouthOp = ((COperationClipLsm)(OperationClipLsmList[i])).IDLouthOp.ToString();
                        l_strTicketSendOpSynchroDB = ((COperationClipLsm)(OperationClipLsmList[i])).ticketSendOpSynchroDB.ToString();
                        l_strNumOpDB = ((COperationClipLsm)(OperationClipLsmList[i])).NumOpDB.ToString();

                        l_ListOp.AddRow(System.Drawing.Color.White, l_strTypeOp, l_strIDLsmOp, l_strFlagProvideIDOp, l_strIDLSMComp,
                                                                                        l_strIDLouthOp,
                                                                                        l_strTicketSendOpSynchroDB, l_strNumOpDB);
                    }
                }

                // Command 0 is the one ExecuteCommand recognizes as cancel-all.
                l_ListOp.AddCommand(0, "Cancel All Operations");
                _List.AddList(l_ListOp);

                // One row per asset item. The group column is the index of its group in
                // s_AssetItemsQueryByGroup, so items in the same group share a number.
                List l_AssetsQueryByGroupLocal = new List(0, c_AssetItemQueryByGroupName);

                l_AssetsQueryByGroupLocal.AddColumn(c_NameColGroup);
                l_AssetsQueryByGroupLocal.AddColumn(c_NameColAssetItem);

                for (i = 0; i < s_AssetItemsQueryByGroup.Count; i++)
                {
                    // An empty group adds no rows, so its index does not appear in the list.
                    foreach (IpdDataObject.IPCMAssetItem l_AssetItem in s_AssetItemsQueryByGroup[i])
                    {
                        l_AssetsQueryByGroupLocal.AddRow(System.Drawing.Color.White, i.ToString(), l_AssetItem.ToString());
                    }
                }

                _List.AddList(l_AssetsQueryByGroupLocal);
                {
                    // One row per scheduled post-process entry, in queue order.
                    List l_PostProcessOperations = new List(0, c_PostProcessOperationsName);

                    l_PostProcessOperations.AddColumn(c_NameColIPClipID);
                    l_PostProcessOperations.AddColumn(c_NameColDateToExcecutePostProcess);
                    l_PostProcessOperations.AddColumn(c_NameColPurgeTime);

                    for (i = 0; i < s_PostProcessOperations.Count; i++)
                    {
                        // Remaining time is the due time minus now in seconds. For example, an
                        // entry due 3.5 seconds from now shows "3.5 s", and one due 2 seconds ago
                        // shows "-2 s".
                        l_PostProcessOperations.AddRow(s_PostProcessOperations[i].IPClipIDForPostProcess.ToString(),
                                                       s_PostProcessOperations[i].DateTimeToExcecutePostProcess.ToString(),
                                                       (s_PostProcessOperations[i].DateTimeToExcecutePostProcess - DateTime.Now).TotalSeconds + " s" );
                    }
                    _List.AddList(l_PostProcessOperations);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Name under which this object is shown to the monitoring manager.
        /// </summary>
        public string GetName()
        {
            return (c_Name);
        }

        /// <summary>
        /// Permet de connaitre si l'asset est en lecture ou non
        /// </summary>
        /// <param name="_Id">AssetID ou AssetItemID</param>
        /// <param name="_IsAsset">True = AssetID, sinon AssetItemID</param>
        /// <returns></returns>
        public static bool IsTrain(int _Id, bool _IsAsset)
        {
            // Stays false when no row matches, the column is NULL, the query fails or an exception
            // is thrown.
            bool ret = false;
            String query = "";
            object isTrainValue = null;

            CIpRemoteDb.CIpRemoteDb db = null;

            try
            {

                // TOP 1 is used because an asset ID can match several asset items; the value of
                // the first row returned is taken.
                query = "SELECT TOP 1 IsTrain FROM AssetItem WHERE ";
                if (_IsAsset)
                    query += "AssetID = @1";
                else
                    query += "ID = @1";


                // The connection is created only after the query text is built and is destroyed in
                // finally.
                db = new CIpRemoteDb.CIpRemoteDb("IsTrain", m_LogType);

                if (db.ExecScalar(ref isTrainValue, query, true, _Id) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The scalar is compared as text with true.ToString(), which is "True", so
                    // only a value whose text is exactly "True" gives true.
                    if (isTrainValue != null)
                        ret = (isTrainValue.ToString() == true.ToString());
                }

            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        // Destroy is wrapped in its own try, so a cleanup error is logged and the
                        // result computed above is still returned.
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }

        /// <summary>
        /// Creation clip par le train
        /// </summary>
        /// <param name="_Id">AssetID ou AssetItemID</param>
        /// <param name="_Tc">TC In</param>
        /// <param name="_IsAsset">True = AssetID, sinon AssetItemID</param>
        /// <param name="_BinID">ID du bin de creation</param>
        public void CreateClipByTrain(int _Id, TimeCode _Tc, bool _IsAsset, int _BinID, bool _SaveWindow, IMetadataController _metadataCtrl, bool _ConserveSendTo)
        {
            // Set directly from _Id when it is already an asset item ID, otherwise resolved from
            // the asset ID.
            int assetItemID = 0;
            Clip clip = null;
            AssetItem assetItem = null;

            TimeCode predelay = TimeCode.Empty;
            TimeCode postdelay = TimeCode.Empty;
            TimeCode guardbands = TimeCode.Empty;

            uint[] clipIDs = null;

            try
            {
                // With _IsAsset, GetOneAssetItemIDFromAssetID picks the asset item from the asset
                // ID.
                if (_IsAsset)
                    assetItemID = GetOneAssetItemIDFromAssetID(_Id);
                else
                    assetItemID = _Id;

                assetItem = new AssetItem();
                assetItem.ID.Value = assetItemID;

                // If the asset item cannot be loaded, no clip is created and nothing is logged.
                if (assetItem.LoadFromDB(false))
                {
                    // Pre-mark, post-mark and guard bands come from the current user's settings,
                    // so the same timecode can give different clips for different users.
                    predelay = UserManager.CUserManager.UserSetting.Clip_PreMark;
                    postdelay = UserManager.CUserManager.UserSetting.Clip_PostMark;
                    guardbands = UserManager.CUserManager.UserSetting.Clip_GuardBands;

                    // Creation Clip a partir du TC
                    clip = new Clip();
                    // The in and out points are built from the train timecode combined with the
                    // user's pre-mark and post-mark.
                    clip.TCIn.Value = TimeCode.SubTimeCode(_Tc, predelay);
                    clip.TCOut.Value = TimeCode.AddTimeCode(_Tc, postdelay);
                    // If the marks leave in and out equal, out is moved one unit past in so that
                    // the clip never has zero length.
                    if (clip.TCIn.Value == clip.TCOut.Value)
                        clip.TCOut.Value = clip.TCIn.Value + 1;
                    // Limits are built from the in and out points with the guard bands on each
                    // side, forming the outer window around the clip.
                    clip.LimitIn.Value = TimeCode.SubTimeCode(clip.TCIn.Value, guardbands);
                    clip.LimitOut.Value = TimeCode.AddTimeCode(clip.TCOut.Value, guardbands);

                    // With _SaveWindow the clip goes through makeClipWithForm, using the asset
                    // item's LSM serial number and preferred camera; otherwise makeClip is used
                    // without the form.
                    if (_SaveWindow)
                        makeClipWithForm(assetItemID, new LsmSerialNum(assetItem.LsmSerialNum.Value), assetItem.CameraPref.Value, 0,
                                      (Byte)_Tc.VideoFormat, clip, _metadataCtrl, _ConserveSendTo,
                            new int[] {_BinID});
                    else
                    {
                        // On this path the metadata controller travels on the clip itself rather
                        // than as a separate argument.
                        clip.MetadataController = _metadataCtrl;
                        // The created clip IDs are returned in clipIDs but are not used
                        // afterwards; the clip is placed in the single given bin.
                        makeClip(assetItemID, (Byte)_Tc.VideoFormat, clip, 
                            false, true, 0, out clipIDs, new int[] {_BinID});
                    }

                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Creation clip par le train
        /// </summary>
        /// <param name="_Id">AssetID ou AssetItemID</param>
        /// <param name="_Tc">TC In</param>
        /// <param name="_IsAsset">True = AssetID, sinon AssetItemID</param>
        /// <param name="_BinID">ID du bin de creation</param>
        public void CreateClipByTrain(int _Id, TimeCode _Tc, bool _IsAsset, int _BinID, bool _SaveWindow, IMetadataController _metadataCtrl)
        {
            try
            {
                // Same as the full overload with _ConserveSendTo set to true.
                CreateClipByTrain(_Id, _Tc, _IsAsset, _BinID, _SaveWindow, _metadataCtrl, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void AssociateAssetsAsFillAndKey(int _AssetIDKey, List<int> _AssetIDsFill)
        {
            // Forwards with the Clip asset item type and false for the last flag of the full
            // overload.
            AssociateAssetsAsFillAndKey(_AssetIDKey, _AssetIDsFill, RenlaNix.CIPRemoteConstants.AssetItemType.Clip, false);
        }
    }
}
