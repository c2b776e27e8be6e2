/*
 * Builds XFile job documents that update or cancel jobs already recorded in the database, and
 * turns archive requests into queued work for background loops. UpdateStream and CancelJob load
 * the TargetHistoryJob and its XMLUnit and check that the unit is accessible. They then build a
 * TORBETOR_XFile_Job_List document, push it onto m_XMLDocHiPriorityQueue at priority 2 and set
 * m_XMLDocEvent so a consumer picks it up. The ArchiveAssetItem, ArchiveAsset and Archive
 * overloads fill in defaults such as the current user, null timecodes and silent mode off, then
 * reach an Archive overload that resolves a backup unit to targets through GetTargetIDs and
 * enqueues one ArchiveThreadParameters per target. DoArchiveThread and DoRestoreThread drain their
 * queues when signalled, and also check them every five seconds.
 */
using General = TorvoLinReturnCode.General;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using CLog = Log.CLog;
using ThirdPartyMetadataManager;
using UserManager;
using System.Xml;
using BinManager;
using System.Linq;
using ScreenManager;
using System.Threading;
using IpdDataObject;
using MetadataII;
using StatusPollingII;
using ErrorManager;
using TimeLineObjects;
using VirtuelPlaylistElemManager;
using System.Windows.Forms;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using CIpRemoteDb;
using EdlManager;
using JalreDor;
using System.Data.SqlClient;
using CAVSP;
using System.IO;



namespace XFileManager
{
    public partial class CXFileManager : MonitoringManager.IMonitorable
    {
        #region Members
        #endregion
        #region Events
        #endregion
        #region Attributes
        #endregion
        #region Properties
        #endregion

        /// <summary>
        /// Update a steam of type IPDP
        /// </summary>
        /// <param name="_assetItem">asset item to update</param>
        /// <param name="_tcOut">out timecode</param>
        /// <param name="_ErrorCode">>error code</param>
        /// <returns></returns>
        public TorvoLinReturnDefinition.TorvoLinCode UpdateStream(AssetItem _assetItem, TimeCode _tcOut, out string _ErrorCode)
        {
            // The update job is located through the asset item's ID, and the XMLUnit that job
            // points to decides where the XFile goes and which backup path is used as the log
            // path. On success _ErrorCode stays null. Every failure returns NOT_OK with one of
            // several error codes, and any exception maps to XFILEMANAGER_ERROR_INTERNALERROR.
            string prefix_name;
            string logFilePath;
            TargetHistoryJob targetJob;
            List<TargetHistoryJob> targetJobs;
            XMLUnit xmlUnit;
            XmlDocument xmlDoc;
            XmlElement jobListXmlElement;
            XmlElement fileXmlElement;
            XmlElement valueXmlElement;
            DateTime dtSource;
            TimeSpan tsDiff;
            XmlDeclaration xmldecl;
            byte curntValue;
            try
            {
                _ErrorCode = null;
                if (_assetItem == null)
                {
                    _ErrorCode = "XFILEMANAGER_ERROR_UPDATESTREAMCLIPNOTFOUND";
                    return General.Default.NOT_OK;
                }
                // The template carries the asset item ID and the ASSETITEM element type, and
                // SelectFromDB is run on it to find the job that was created for this asset item.
                targetJob = new TargetHistoryJob();
                targetJobs = new List<TargetHistoryJob>();
                targetJob.ElementID.Value = _assetItem.ID.Value;
                targetJob.ElementType.Value = CIPRemoteConstants.DragDropItemType.ASSETITEM;
                targetJobs = targetJob.SelectFromDB<TargetHistoryJob>();
                // Exactly one match is required. An empty result, a null result or several matches
                // all fail with XFILEMANAGER_ERROR_UPDATESTREAMGETTINGJOB.
                if (targetJobs != null && targetJobs.Count == 1)
                {
                    targetJob = targetJobs[0];
                    targetJobs = null;
                }
                else
                {
                    targetJobs = null;
                    _ErrorCode = "XFILEMANAGER_ERROR_UPDATESTREAMGETTINGJOB";
                    return General.Default.NOT_OK;
                }

                xmlUnit = new XMLUnit();
                xmlUnit.ID.Value = targetJob.XMLUnitID.Value;
                // A failed load is both returned as an error code and reported through
                // CErrorManager.
                if (!xmlUnit.LoadFromDB())
                {
                    _ErrorCode = "XFILEMANAGER_ERROR_UPDATESTREAMXMLUNITNOTFOUND";
                    CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_UPDATESTREAMXMLUNITNOTFOUND");
                    return General.Default.NOT_OK;
                }

                // The returned code is XFILEMANAGER_ERROR_XFILENOTACCESSIBLE, while the error
                // reported to CErrorManager is XFILEMANAGER_ERROR_XMLUNITNOTACCESSIBLE with the
                // unit name as its argument.
                if (!IsXFileAccessible(xmlUnit))
                {
                    _ErrorCode = "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE";
                    CErrorManager.ErrorManager.AddError(null
                        , "XFILEMANAGER_ERROR_XMLUNITNOTACCESSIBLE"
                        , xmlUnit.Name.Value);
                    return General.Default.NOT_OK;
                }

                // With an empty prefix, the name given to the queued document is just
                // "UPDATE_stream_IPDP_".
                prefix_name = string.Empty;
                logFilePath = xmlUnit.BackupPath.Value;


                // Job_Creation_Time is written as whole seconds since this epoch. For example, a
                // UTC time exactly one day after it gives 86400, and the cast to long drops any
                // fractional second.
                dtSource = new DateTime(1970, 1, 1);
                xmlDoc = new XmlDocument();

                // No root exists yet, so DocumentElement is null and InsertBefore places the
                // declaration as the first node. The root element appended next follows it.
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                jobListXmlElement = xmlDoc.CreateElement("TORBETOR_XFile_Job_List");
                xmlDoc.AppendChild(jobListXmlElement);
                fileXmlElement = xmlDoc.CreateElement("TORBETOR_XFile_Job");
                jobListXmlElement.AppendChild(fileXmlElement);

                // This job's own Job_Id is written as 0. The job being changed is identified
                // separately in Job_Id_To_Update.
                valueXmlElement = xmlDoc.CreateElement("Job_Id");
                valueXmlElement.InnerText = ((ulong)0).ToString();
                fileXmlElement.AppendChild(valueXmlElement);

                valueXmlElement = xmlDoc.CreateElement("Job_Creation_Time");
                // The creation time comes from StatusPollingClient.GetSDTIDateTime converted to
                // UTC. CancelJob uses the original job's CreationDate instead.
                tsDiff = StatusPollingClient.GetSDTIDateTime().ToUniversalTime() - dtSource;
                valueXmlElement.InnerText = ((long)tsDiff.TotalSeconds).ToString();
                fileXmlElement.AppendChild(valueXmlElement);

                valueXmlElement = xmlDoc.CreateElement("Job_Type");
                // Enum values are written as their numeric byte value, not as their names.
                curntValue = (byte)CIPRemoteConstants.XFileJobType.UPDATE;
                valueXmlElement.InnerText = curntValue.ToString();
                fileXmlElement.AppendChild(valueXmlElement);

                valueXmlElement = xmlDoc.CreateElement("Job_Id_To_Update");
                valueXmlElement.InnerText = targetJob.ID.Value.ToString();
                fileXmlElement.AppendChild(valueXmlElement);

                valueXmlElement = xmlDoc.CreateElement("Job_Type_To_Update");
                // The original job's type is echoed so the receiver knows what kind of job
                // Job_Id_To_Update refers to.
                curntValue = (byte)targetJob.XFileJobType.Value;
                valueXmlElement.InnerText = curntValue.ToString();
                fileXmlElement.AppendChild(valueXmlElement);

                // The in point is always taken from the asset item's AssetItemTodTCIn. Only the
                // out point comes from the caller.
                fileXmlElement.AppendChild(_assetItem.AssetItemTodTCIn.Value.ToXMLTagMediaTeam(xmlDoc, "Job_Train_In_DTC"));

                // A null TimeCode or one whose IsNull is set does not leave the tag out.
                // Job_Train_Out_DTC is written with the literal text "-3".
                if (_tcOut != null && !_tcOut.IsNull)
                {
                    fileXmlElement.AppendChild(_tcOut.ToXMLTagMediaTeam(xmlDoc, "Job_Train_Out_DTC"));
                }
                else
                {
                    valueXmlElement = xmlDoc.CreateElement("Job_Train_Out_DTC");
                    valueXmlElement.InnerText = "-3";
                    fileXmlElement.AppendChild(valueXmlElement);
                }
                AddInitiatorDeviceTag(xmlUnit, xmlDoc, fileXmlElement);





                // The secondary priority value is the original job's type. QueueData bundles the
                // document, its name prefix, the log path and the Xfile type. The push must happen
                // before the event is set, so the woken consumer finds the element.
                m_XMLDocHiPriorityQueue.Push(new IpdDataObject.PriorityQueueElement<QueueData>(2
                    , (int)targetJob.XFileJobType.Value
                    , new QueueData(xmlDoc, prefix_name + "UPDATE_stream_IPDP_", logFilePath, QueueDataTypes.Xfile)));


                m_XMLDocEvent.Set();



                // The asset item is marked STATUS_04_SUCCESS as soon as the document is queued,
                // before anything has processed it.
                _assetItem.Status.Value = CIPRemoteConstants.SQLStatus.STATUS_04_SUCCESS;

                _assetItem.UpdateInDB(true);

                return General.Default.OK;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                _ErrorCode = "XFILEMANAGER_ERROR_INTERNALERROR";
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Cancel a job
        /// </summary>
        /// <param name="_targetJobHistoryID">target history job ID</param>
        /// <returns></returns>
        public TorvoLinReturnDefinition.TorvoLinCode CancelJob(Int32 _targetJobHistoryID)
        {
            try
            {
                // Loads the job by ID and hands it to the TargetHistoryJob overload. An unknown ID
                // is logged and returns NOT_OK without building anything.
                TargetHistoryJob targetJobHistory = new TargetHistoryJob();
                targetJobHistory.ID.Value = _targetJobHistoryID;
                if (!targetJobHistory.LoadFromDB())
                {
                    CLog.Log.AddError(m_LogType, "Unable to fetch TargetHistoryJob with ID:" + _targetJobHistoryID.ToString());
                    return General.Default.NOT_OK;
                }
                return CancelJob(targetJobHistory);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Cancel a job
        /// </summary>
        /// <param name="_targetJobHistory">target history job</param>
        /// <returns></returns>
        public TorvoLinReturnDefinition.TorvoLinCode CancelJob(TargetHistoryJob _targetJobHistory)
        {
            string prefix_name;
            string logFilePath;
            XMLUnit xmlUnit;
            XmlDocument xmlDoc;
            XmlElement xmlJobListElement;
            XmlElement xmlFileElement;
            XmlElement xmlElement;
            XmlElement xmlSrcAppDataElement;
            DateTime dtSource;
            TimeSpan tsDiff;
            XmlDeclaration xmldecl;
            byte curntValue;
            try
            {
                // Only PENDING, STOPPED and IN_PROGRESS jobs can be cancelled. Any other status is
                // logged and refused. A null argument throws here and ends up as NOT_OK in the
                // catch.
                if (_targetJobHistory.Status.Value != CIPRemoteConstants.TargetJobHistoryStatus.PENDING
                    && _targetJobHistory.Status.Value != CIPRemoteConstants.TargetJobHistoryStatus.STOPPED
                    && _targetJobHistory.Status.Value != CIPRemoteConstants.TargetJobHistoryStatus.IN_PROGRESS)
                {
                    CLog.Log.AddError(m_LogType, string.Format("Cannot cancel job {0} because its status is {1}", _targetJobHistory.ID.Value, _targetJobHistory.Status.Value));
                    return General.Default.NOT_OK;
                }

                xmlUnit = new XMLUnit();
                xmlUnit.ID.Value = _targetJobHistory.XMLUnitID.Value;
                if (!xmlUnit.LoadFromDB())
                {
                    CLog.Log.AddError(m_LogType, "Unable to fetch XMLUnit with ID:" + _targetJobHistory.XMLUnitID.Value.ToString());
                    return General.Default.NOT_OK;
                }

                if (!IsXFileAccessible(xmlUnit))
                {
                    CErrorManager.ErrorManager.AddError(null
                        , "XFILEMANAGER_ERROR_XMLUNITNOTACCESSIBLE"
                        , xmlUnit.Name.Value);
                    return General.Default.NOT_OK;
                }

                // Unlike UpdateStream, this path reports no error code to the caller. Failures are
                // only logged or passed to CErrorManager.
                prefix_name = string.Empty;
                logFilePath = xmlUnit.BackupPath.Value;


                dtSource = new DateTime(1970, 1, 1);
                xmlDoc = new XmlDocument();

                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                xmlJobListElement = xmlDoc.CreateElement("TORBETOR_XFile_Job_List");
                xmlDoc.AppendChild(xmlJobListElement);
                xmlFileElement = xmlDoc.CreateElement("TORBETOR_XFile_Job");
                xmlJobListElement.AppendChild(xmlFileElement);

                xmlElement = xmlDoc.CreateElement("Job_Id");
                xmlElement.InnerText = ((ulong)0).ToString();
                xmlFileElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("Job_Creation_Time");
                // The creation time is the cancelled job's own CreationDate converted to UTC,
                // counted in whole seconds from the epoch above.
                tsDiff = _targetJobHistory.CreationDate.Value.ToUniversalTime() - dtSource;
                xmlElement.InnerText = ((long)tsDiff.TotalSeconds).ToString();
                xmlFileElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("Job_Type");
                curntValue = (byte)CIPRemoteConstants.XFileJobType.CANCEL;
                xmlElement.InnerText = curntValue.ToString();
                xmlFileElement.AppendChild(xmlElement);

                // Job_Id_To_Cancel and Job_Type_To_Cancel identify the job being cancelled, in the
                // same way the update document uses its _To_Update tags.
                xmlElement = xmlDoc.CreateElement("Job_Id_To_Cancel");
                xmlElement.InnerText = _targetJobHistory.ID.Value.ToString();
                xmlFileElement.AppendChild(xmlElement);

                xmlElement = xmlDoc.CreateElement("Job_Type_To_Cancel");
                curntValue = (byte)_targetJobHistory.XFileJobType.Value;
                xmlElement.InnerText = curntValue.ToString();
                xmlFileElement.AppendChild(xmlElement);

                // Only the cancel document carries Job_Src_App_Data, holding the user ID of the
                // user currently known to CUserManager.
                xmlSrcAppDataElement = xmlDoc.CreateElement("Job_Src_App_Data");
                xmlFileElement.AppendChild(xmlSrcAppDataElement);
                xmlElement = xmlDoc.CreateElement("UserID");
                xmlElement.InnerText = UserManager.CUserManager.UserManager.UserID.ToString();
                xmlSrcAppDataElement.AppendChild(xmlElement);

                AddInitiatorDeviceTag(xmlUnit, xmlDoc, xmlFileElement);



                // The secondary priority value here is the CANCEL type itself, not the cancelled
                // job's type. The name prefix is "UPDATE_Cancel_IPDP_".
                m_XMLDocHiPriorityQueue.Push(new IpdDataObject.PriorityQueueElement<QueueData>(2
                    , (int)CIPRemoteConstants.XFileJobType.CANCEL
                    , new QueueData(xmlDoc, prefix_name + "UPDATE_Cancel_IPDP_", logFilePath, QueueDataTypes.Xfile)));
                m_XMLDocEvent.Set();

                // Only STOPPED jobs are removed from the database once the cancel is queued.
                // PENDING and IN_PROGRESS rows stay. The method returns OK whatever DeleteFromDB
                // reports in errorID.
                if (_targetJobHistory.Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.STOPPED)
                {
                    _targetJobHistory.ID.WasChanged = true;
                    int errorID = -1;
                    _targetJobHistory.DeleteFromDB(out errorID);
                }

                return General.Default.OK;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return General.Default.NOT_OK;
            }
        }


        /// <summary>
        /// Get a thumbnail path from the DB.
        /// </summary>
        /// <param name="_grabType">grab type of the thumbnail</param>
        /// <param name="_path">the location of the thumbnail</param>
        /// <param name="_xmlUnit">xml unit to get</param>
        /// <returns></returns>
        private Boolean GetThumbnailPath(CIPRemoteConstants.XFileThumbnailUnitType _grabType, out String _path, out XMLUnit _xmlUnit)
        {
            // Both outputs are reset first, so every false return leaves _xmlUnit null and _path
            // empty.
            _xmlUnit = null;
            _path = string.Empty;
            try
            {
                // Both the thumbnail query and the XMLUnit load run on the shared m_IpRemoteDb
                // while holding its lock, so other users of that connection are kept out until
                // both finish.
                lock (m_IpRemoteDb)
                {
                    Thumbnail thumbnail = new Thumbnail();
                    thumbnail.GrabType.Value = _grabType;
                    List<Thumbnail> thumbnails = thumbnail.SelectFromDB<Thumbnail>(m_IpRemoteDb, false);
                    thumbnail = null;
                    // The query uses only the grab type. If several thumbnails match, the first
                    // row decides both the path and the unit.
                    if (thumbnails == null || thumbnails.Count == 0)
                    {
                        thumbnails = null;
                        CLog.Log.AddError(m_LogType, "CXFileManager --- GetThumbnailPath() --- No XMLUnit for thumbnail found (type:" + (byte)_grabType + ")");
                        return false;
                    }

                    // A null database path becomes an empty string, so callers never receive a
                    // null path on success.
                    if (!thumbnails[0].Path.IsNull)
                    {
                        _path = thumbnails[0].Path.Value;
                    }
                    else
                    {
                        _path = string.Empty;
                    }
                    XMLUnit xmlUnit = new XMLUnit();
                    xmlUnit.ID.Value = thumbnails[0].XMLUnitID.Value;
                    // A unit that cannot be loaded makes the whole lookup fail, and unlike the
                    // no-thumbnail case, nothing is logged.
                    if (!xmlUnit.LoadFromDB(m_IpRemoteDb))
                    {
                        xmlUnit = null;
                        thumbnails = null;

                        return false;
                    }

                    _xmlUnit = xmlUnit;
                    thumbnails = null;

                }
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Archives with no timecodes, going through the overload that supplies the current user's
        /// ID.
        /// </summary>
        public void ArchiveAssetItem(int _BackupUnitID, Control _Parent, params int[] _AssetItemIDs)
        {
            ArchiveAssetItem(_BackupUnitID, _Parent, null, null, _AssetItemIDs);
        }

        /// <summary>
        /// Supplies null timecodes and forwards the caller's user, lookup mode and silent flag to
        /// the full overload.
        /// </summary>
        public void ArchiveAssetItem(int _BackupUnitID, int UserID, Control _Parent, bool _FindByAsset, bool _silentMode, params int[] _AssetItemIDs)
        {
            try
            {
                ArchiveAssetItem(_BackupUnitID, UserID, _Parent, null, null, _FindByAsset, _silentMode, _AssetItemIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Supplies null timecodes and the caller's user. Silent mode ends up false through the
        /// shorter overloads.
        /// </summary>
        public void ArchiveAssetItem(int _BackupUnitID, int UserID, Control _Parent, bool _FindByAsset, params int[] _AssetItemIDs)
        {
            try
            {
                ArchiveAssetItem(_BackupUnitID, UserID, _Parent, null, null, _FindByAsset, _AssetItemIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Replaces the missing user with the ID of the user currently known to CUserManager.
        /// </summary>
        public void ArchiveAssetItem(int _BackupUnitID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            try
            {
                ArchiveAssetItem(_BackupUnitID, UserManager.CUserManager.UserManager.UserID, _Parent, _tcIn, _tcOut, _AssetItemIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Adds _FindByAsset as false, so the given asset items are forwarded as forced items.
        /// </summary>
        public void ArchiveAssetItem(int _BackupUnitID, int UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            ArchiveAssetItem(_BackupUnitID, UserID, _Parent, _tcIn, _tcOut, false, _AssetItemIDs);
        }

        /// <summary>
        /// Adds silent mode as false.
        /// </summary>
        public void ArchiveAssetItem(int _BackupUnitID, int UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, bool _FindByAsset, params int[] _AssetItemIDs)
        {
            ArchiveAssetItem(_BackupUnitID, UserID, _Parent, _tcIn, _tcOut, _FindByAsset, false, _AssetItemIDs);
        }

        /// <summary>
        /// Maps asset item IDs to their asset IDs with one query, then hands both lists to
        /// ArchiveAsset. An empty ID array does nothing and opens no connection. All exceptions are
        /// logged, never thrown.
        /// </summary>
        public void ArchiveAssetItem(int _BackupUnitID, int UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, bool _FindByAsset, bool _silentMode, params int[] _AssetItemIDs)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            string sqlQuery = string.Empty;
            List<int> assetIDs = new List<int>();
            List<int> assetItemIDs = new List<int>();
            try
            {
                if (_AssetItemIDs.Length > 0)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ArchiveAssetItem", m_LogType);
                    // The IN list is built from the integer IDs. For IDs 5 and 9 the loop gives
                    // "...IN (5,9," and the trailing comma is cut before ")" is added, giving "IN
                    // (5,9)".
                    sqlQuery = "SELECT AssetID, ID FROM AssetItem where ID IN (";

                    foreach (int assetItemID in _AssetItemIDs)
                    {
                        sqlQuery += string.Format("{0},", assetItemID);
                    }
                    sqlQuery = sqlQuery.Substring(0, sqlQuery.Length - 1);
                    sqlQuery += ")";

                    if (ipRemoteDb.Select(ref sqlDataReader, sqlQuery) == General.Default.OK)
                    {
                        // assetIDs and assetItemIDs are filled in step, one entry per returned
                        // row, so two items of the same asset put that asset ID in the list twice.
                        // IDs not found in AssetItem are simply absent.
                        while (sqlDataReader.Read())
                        {
                            assetIDs.Add(sqlDataReader.GetInt32(0));
                            assetItemIDs.Add(sqlDataReader.GetInt32(1));
                        }
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }

                    if (assetIDs.Count > 0)
                    {
                        // With _FindByAsset the whole assets are archived and no forced items are
                        // passed. Otherwise the found asset item IDs are passed as forced items
                        // alongside their assets.
                        if (_FindByAsset)
                        {
                            ArchiveAsset(_BackupUnitID, UserID, _Parent, _tcIn, _tcOut, _silentMode, assetIDs.ToArray());
                        }
                        else
                        {
                            ArchiveAsset(_BackupUnitID, UserID, _Parent, _tcIn, _tcOut, _silentMode, assetIDs.ToArray(), assetItemIDs.ToArray());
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
                // The reader and the per-call database object are released here, even when the
                // query or the archive call threw.
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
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
        }

        /// <summary>
        /// Uses the current user and no timecodes through the Archive overload without forced
        /// items.
        /// </summary>
        public void ArchiveAsset(int _BackupUnitID, Control _Parent, params int[] _AssetIDs)
        {
            try
            {
                Archive(_BackupUnitID, _Parent, _AssetIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards to the Archive overload that logs its arguments and queues work without
        /// timecodes or a silent flag.
        /// </summary>
        public void ArchiveAsset(int _BackupUnitID, int _UserID, Control _Parent, params int[] _AssetIDs)
        {
            try
            {
                Archive(_BackupUnitID, _UserID, _Parent, _AssetIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Passes silent mode off and an empty forced-item array.
        /// </summary>
        public void ArchiveAsset(int _BackupUnitID, int _UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
        {
            ArchiveAsset(_BackupUnitID, _UserID, _Parent, _tcIn, _tcOut, false, _AssetIDs, new int[] { });
        }

        /// <summary>
        /// An empty forced-item array is passed, not null, unlike the Archive overload that takes
        /// timecodes without forced items.
        /// </summary>
        public void ArchiveAsset(int _BackupUnitID, int _UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, bool _silentMode, params int[] _AssetIDs)
        {
            ArchiveAsset(_BackupUnitID, _UserID, _Parent, _tcIn, _tcOut, _silentMode, _AssetIDs, new int[] { });
        }

        /// <summary>
        /// Passes silent mode off. The forced items are forwarded unchanged.
        /// </summary>
        public void ArchiveAsset(int _BackupUnitID, int UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _AssetIDs, int[] _ForcedAssetItemIDs)
        {
            Archive(_BackupUnitID, UserID, _Parent, _tcIn, _tcOut, false, _AssetIDs, _ForcedAssetItemIDs);
        }

        /// <summary>
        /// Forwards every argument unchanged to the Archive overload that enqueues the work.
        /// </summary>
        public void ArchiveAsset(int _BackupUnitID, int UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, bool _silentMode, int[] _AssetIDs, int[] _ForcedAssetItemIDs)
        {
            Archive(_BackupUnitID, UserID, _Parent, _tcIn, _tcOut, _silentMode, _AssetIDs, _ForcedAssetItemIDs);
        }

        /// <summary>
        /// Fills in the current user's ID and then goes through the path that passes null forced
        /// items.
        /// </summary>
        public void Archive(int _BackupUnitID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
        {
            try
            {
                Archive(_BackupUnitID, UserManager.CUserManager.UserManager.UserID, _Parent, _tcIn, _tcOut, _AssetIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Fills in the current user's ID for the simple, timecode-free Archive overload.
        /// </summary>
        public void Archive(int _BackupUnitID, Control _Parent, params int[] _AssetIDs)
        {
            try
            {
                Archive(_BackupUnitID, UserManager.CUserManager.UserManager.UserID, _Parent, _AssetIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Forced items are passed as null here.
        /// </summary>
        public void Archive(int _BackupUnitID, int _UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetIDs)
        {
            Archive(_BackupUnitID, _UserID, _Parent, _tcIn, _tcOut, _AssetIDs, null);
        }

        public void Archive(int _BackupUnitID, int _UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, int[] _AssetIDs, int[] _ForcedAssetItemIDs)
        {
            // This overload passes false for silent mode and forwards _ForcedAssetItemIDs as
            // given.
            Archive(_BackupUnitID, _UserID, _Parent, _tcIn, _tcOut, false, _AssetIDs, _ForcedAssetItemIDs);
        }

        /// <summary>
        /// Each target of the backup unit gets its own queued ArchiveThreadParameters carrying the
        /// same assets, timecodes and flags. A null or empty target list queues nothing and logs
        /// nothing.
        /// </summary>
        public void Archive(int _BackupUnitID, int UserID, Control _Parent, TimeCode _tcIn, TimeCode _tcOut, bool _silentMode, int[] _AssetIDs, int[] _ForcedAssetItemIDs)
        {
            try
            {
                List<int> targetIDs = GetTargetIDs(_BackupUnitID);
                if (targetIDs != null && targetIDs.Count > 0)
                {
                    // The queue is locked while enqueuing because DoArchiveThread dequeues from it
                    // on another thread. The event is set after each enqueue so the worker wakes
                    // up.
                    lock (m_ArchiveThreadParametersQueue)
                    {
                        foreach (int targetID in targetIDs)
                        {
                            m_ArchiveThreadParametersQueue.Enqueue(new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.BackupUnit, targetID, UserID, _Parent, _tcIn, _tcOut, _silentMode, _AssetIDs, _ForcedAssetItemIDs));
                            m_ArchiveThreadParametersManualResetEvent.Set();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same fan-out as the timecode overload, but it uses the ArchiveThreadParameters
        /// constructor without timecodes, silent flag or forced items. It logs its arguments first.
        /// </summary>
        public void Archive(int _BackupUnitID, int UserID, Control _Parent, params int[] _AssetIDs)
        {
            try
            {
                // Asset IDs are logged joined by "-". For IDs 3 and 7 the log shows "3-7", and a
                // null array shows "null".
                CLog.Log.AddLog(m_LogType, string.Format("Archive - _BackupUnitID = {0}, UserID = {1}, _Parent = {2}, _AssetIDs = {3}", _BackupUnitID, UserID, _Parent, _AssetIDs == null ? "null" : string.Join("-", _AssetIDs.Select(ai => ai.ToString()).ToArray())));

                List<int> targetIDs = GetTargetIDs(_BackupUnitID);
                if (targetIDs != null && targetIDs.Count > 0)
                {

                    lock (m_ArchiveThreadParametersQueue)
                    {

                        foreach (int targetID in targetIDs)
                        {
                            m_ArchiveThreadParametersQueue.Enqueue(new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.BackupUnit, targetID, UserID, _Parent, _AssetIDs));
                            m_ArchiveThreadParametersManualResetEvent.Set();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns the member target IDs when the given target is a GROUP, or the target's own ID
        /// when it is any other type. An unknown ID or a failed Select gives an empty list, and an
        /// exception gives null.
        /// </summary>
        private List<int> GetTargetIDs(int _backupUnitID)
        {
            // The first SELECT lists the TargetGroup rows whose TargetGroupID is the given GROUP
            // target. The second returns that target's own ID when its type is not GROUP, so only
            // one branch can contribute rows.
            string sqlQuery =
                @"SELECT TargetGroup.TargetID FROM Target 
                  INNER JOIN TargetGROUP ON Target.ID=TargetGroup.TargetGroupID
                  WHERE Target.ID=@1 AND Target.Type=@2
                  UNION
                  SELECT Target.ID FROM Target
                  WHERE Target.ID=@1
                  AND Target.Type!=@2
                 ";
            List<int> targetIDs = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetTargetIDs", m_LogType);
                targetIDs = new List<int>();
                // The backup unit ID and the GROUP type byte are passed as the query's arguments,
                // matching the two placeholders.
                if (ipRemoteDb.Select(ref sqlDataReader, sqlQuery, _backupUnitID, (byte)CIPRemoteConstants.XFileTargetType.GROUP) == General.Default.OK)
                {
                    while (sqlDataReader.Read())
                    {
                        targetIDs.Add(sqlDataReader.GetInt32(0));
                    }
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
            }
            catch (Exception e)
            {
                targetIDs = null;
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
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
            return targetIDs;
        }

        /// <summary>
        /// Runs a worker loop that hands each queued ArchiveThreadParameters to ArchiveThread, one
        /// at a time and in queue order. It only ends when the thread is aborted.
        /// </summary>
        public void DoArchiveThread()
        {
            try
            {
                while (true)
                {
                    // The 5000 ms timeout makes the loop recheck the queue at least every five
                    // seconds, even when the event is not set.
                    if (m_ArchiveThreadParametersQueue.Count == 0)
                        m_ArchiveThreadParametersManualResetEvent.WaitOne(5000, true);

                    try
                    {
                        ArchiveThreadParameters archiveParametres;
                        while (m_ArchiveThreadParametersQueue.Count != 0)
                        {
                            // Only the dequeue is done under the lock. ArchiveThread runs outside
                            // it, so producers can keep enqueuing during a long archive.
                            lock (m_ArchiveThreadParametersQueue)
                                archiveParametres = m_ArchiveThreadParametersQueue.Dequeue();
                            ArchiveThread(archiveParametres);
                        }
                        // The event is reset only if the queue is still empty, so work added while
                        // the loop drained is not left waiting for the timeout.
                        lock (m_ArchiveThreadParametersManualResetEvent)
                        {
                            if (m_ArchiveThreadParametersQueue.Count == 0)
                                m_ArchiveThreadParametersManualResetEvent.Reset();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException) { } //No Nothing on Exit
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Mirrors DoArchiveThread for restore requests, feeding RestoreThread from
        /// m_RestoreThreadParametersQueue. Restore requests use the same ArchiveThreadParameters
        /// type.
        /// </summary>
        public void DoRestoreThread()
        {
            try
            {
                while (true)
                {
                    if (m_RestoreThreadParametersQueue.Count == 0)
                        m_RestoreThreadParametersManualResetEvent.WaitOne(5000, true);

                    try
                    {
                        ArchiveThreadParameters archiveParametres;
                        while (m_RestoreThreadParametersQueue.Count != 0)
                        {
                            // As in the archive loop, only the dequeue holds the queue lock.
                            // RestoreThread runs outside it.
                            lock (m_RestoreThreadParametersQueue)
                                archiveParametres = m_RestoreThreadParametersQueue.Dequeue();
                            RestoreThread(archiveParametres);
                        }
                        // The restore event is reset only when its queue is confirmed empty.
                        lock (m_RestoreThreadParametersManualResetEvent)
                        {
                            if (m_RestoreThreadParametersQueue.Count == 0)
                                m_RestoreThreadParametersManualResetEvent.Reset();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException) { } //No Nothing on Exit
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }


    }
}
