/*
 * Handles the logging side of the UI: dropping assets or recorders onto a logsheet, editing a
 * logsheet's timecode offset, checking that logs share a profile, and reacting to server, clip and
 * user events. Drops and offset changes write relevant-media rows or the logsheet through the data
 * objects, then call CreateAssociation for the logsheet. Server notifications update the in-memory
 * m_LogHierarchy and restart a timer, so a burst of changes raises HierarchyChanged once, after
 * the timer's next tick. Clip-manager events drain m_aBackupTrains, which maps a pending message
 * id to its logsheet id, and call NotifyEndOfPMCreation once a logsheet has no pending message
 * left.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using JallaDex;
using ScreenManager;
using RenlaNix;
using MetadataII;
using System.IO;
using CLog = Log.CLog;
using XFileManager;
using IpdDataObject.Classes;
using ComponentManager;
using ErrorManager;
using UserManager;
using KeywordOperations;
using CIpRemoteDb;
using IPClipManager;
using System.Data.SqlClient;
using IpdUtilities;
using System.Linq;
using System.Runtime.CompilerServices;

namespace LoggingManager
{
    /// <summary>
    /// Singleton
    /// </summary>
    public partial class LoggingManager : IDisposable
    {
        /// <summary>
        /// Static, so it is shared by every instance; it starts at the minimum hierarchy refresh
        /// interval and is set back to that value on each user change.
        /// </summary>
        private static int s_RangeForSearch = m_MIN_TIME_BETWEEN_HIERARCHY_REFRESH;

        #region Notification commands
        /// <summary>
        /// Command codes compared with CEventData.intCommande in
        /// IpClientLoggingNotify_Event_DataReceived; a code outside 3 to 8 matches no case and is
        /// ignored.
        /// </summary>
        private const int m_NOTIFY_LOG_CHANGED = 3;
        private const int m_NOTIFY_INSERT = 4;
        private const int m_NOTIFY_UPDATE = 5;
        private const int m_NOTIFY_DELETE = 6;
        private const int m_NOTIFY_MOVE = 7;
        private const int m_NOTIFY_HIERARCHY_REFRESH = 8;
        #endregion Notification commands

        #region Public type
        /// <summary>
        /// Type of association use in DoDrop<...> function
        /// </summary>
        public enum AssociationType
        {
            /// <summary>
            /// The values are explicit and leave gaps (4 to 6 are unused), so a new member must not
            /// silently take 7 or reuse a number.
            /// </summary>
            ALL_CLIPS = 0,
            LOG = 1,
            LOGSHEET = 2,
            CLIP = 3,
            LOGSHEET_COVERAGE = 7,
        }
        /// <summary>
        /// Allow to keep in memory the version of xml logging where an autoexport is generated. Allow also to store the offset TC.
        /// </summary>
        public class AutoExportFilenameWithXmlVersion
        {
            public string Path;
            public byte XmlVersion;
            public string OffsetTC;

            /// <summary>
            /// The path-only constructor falls through to version 2 and an empty offset; the
            /// two-argument one adds only the empty offset.
            /// </summary>
            public AutoExportFilenameWithXmlVersion(string _path) : this(_path, (byte)RenlaNix.CIPRemoteConstants.XML_VERSION.M_VERSION_2) { }
            public AutoExportFilenameWithXmlVersion(string _path, byte _version) : this(_path, _version, string.Empty) { }
            public AutoExportFilenameWithXmlVersion(string _path, byte _version, string _offsetTC)
            {
                Path = _path;
                XmlVersion = _version;
                OffsetTC = _offsetTC;
            }
        }

        // Type of export xml files
        private enum EnumTypeOfFile
        {
            LogSheet = 0,
            Log = 1,
            DeleteLog = 2,
            DeleteLogsheet = 3
        }
        #endregion


        #region Public methode

        #region Drop information in a logsheet
        /// <summary>
        /// Verify it is a recorder before adding recorder in creationMode
        /// </summary>
        public bool DoDropAssetInLogSheet(int _AssetID, Control _parent, Logsheet _logsheet)
        {
            // Starts true and is only changed by AssociateAssetToLogsheet, so an exception caught
            // below leaves the result true.
            bool bOk = true;

            try
            {
                var rsxMgr = JallaDex.JallaDex.RsxMgr;
                string caption = rsxMgr.GetString("LOGGING_CAPTIONMSGBOX");

                bool doAssociatePreview = false;

                // Load current Asset and its Media
                AssetItem lAssetItem = new AssetItem();
                // Only AssetID is set on the query object, so SelectFromDB returns the rows
                // matching that ID; only the first row is inspected.
                lAssetItem.AssetID.Value = _AssetID;
                List<AssetItem> alAssetItem = lAssetItem.SelectFromDB<AssetItem>();

                // A train asset is a recorder, not a clip: it goes to DoDropRecorderInLogsheet
                // with a 1-based channel number derived from its Camera letter ('A' gives 0 + 1 =
                // 1). The early return skips the clip question and the association below, but the
                // finally block still runs.
                if (alAssetItem.Count > 0 && alAssetItem[0].IsTrain.Value)
                {
                    DoDropRecorderInLogsheet(alAssetItem[0].LsmSerialNum.Value, alAssetItem[0].Camera.Value.CompareTo('A') + 1, alAssetItem[0].Name.Value, alAssetItem[0].PrimaryTypeTCSource.Value, _logsheet);
                    return true;
                }

                Asset lAsset = new Asset();
                Media lMedia = new Media();
                // Fills lMedia and lAsset, replacing the empty objects created above.
                LoadAssetData(_AssetID, out lMedia, out lAsset);

                // Ask for multi clips asscoation or not
                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_parent, JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_ASSOCIATE_CLIPS_MESSAGE"),
                    JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_ASSOCIATE_CLIPS_TITLE"),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    doAssociatePreview = true;
                }
                if (bOk)
                {
                    // The stored relevant-media count is refreshed from the database before the
                    // new association is made.
                    UpdateLogsheetNbRelevantMedia(_logsheet);
                    bOk = AssociateAssetToLogsheet(_AssetID, doAssociatePreview, lMedia, lAsset, _parent,
                        _logsheet, false /*_doRefreshLogHierarchy*/, false /*_yieldXMLSave*/);
                    // Runs even when AssociateAssetToLogsheet returned false.
                    CreateAssociation(AssociationType.LOGSHEET, _logsheet.ID.Value);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Shortcuts are reactivated on every exit path, including the recorder early
                    // return and caught exceptions; its own try keeps a failure here from escaping
                    // the method.
                    StaticMatrixFunction.matrix.ActivateShortcut();
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return bOk;
        }

        /// <summary>
        /// Associate a Recoder Media to a Logsheet
        /// </summary>
        /// <param name="_lsmSerialNum">Serial number of the server holding the recorder</param>
        /// <param name="_ChannelNumber">Recorder channel number</param>
        /// <param name="_name">Recorder name used in the messages</param>
        /// <param name="_TcPrimary">Primary timecode type of the recorder</param>
        /// <param name="_logsheet">Logsheet where selected media wil be associated</param>
        public void DoDropRecorderInLogsheet(int _lsmSerialNum, int _ChannelNumber, string _name, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TcPrimary, Logsheet _logsheet)
        {
            CIpRemoteDb.CIpRemoteDb dbRequest = null;
            try
            {
                dbRequest = new CIpRemoteDb.CIpRemoteDb("DoDropRecorderInLogsheet", m_LogType);
                List<LogsheetRelevantMedia> listLRM = _logsheet.GetRelevantMedias();
                // The 1-based channel number is turned back into the camera character stored in
                // MediaItem.Camera.
                char channelForDb = CConvert.Converter.GetCamByNum((byte)_ChannelNumber);
                // Selects the media of an online recorder (train asset, LsmID 0) for the given
                // server serial number and camera; Scalar yields the first column of the first
                // row.
                string sql = " SELECT MediaItem.MediaID FROM " +
                             "    MediaItem Join AssetItem ON MediaItem.ID = AssetItem.MediaItemID " +
                             "  WHERE MediaItem.Online = 1 " +
                             "   AND AssetItem.IsTrain = 1 " +
                             "    AND MediaITem.LsmID = 0 " +
                             "   AND MediaItem.LsmSerialNum = @1 " +
                             "      AND MediaItem.Camera = @2";

                object objMediaId = null;
                if (dbRequest.Scalar(ref objMediaId, sql, _lsmSerialNum, channelForDb) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    int mediaId = (int)objMediaId;
                    // The duplicate check runs against the logsheet's current relevant media; a
                    // duplicate is reported to the user through ErrorManager and nothing is saved.
                    if (ExistRelevantMedia(listLRM, mediaId))
                    {
                        CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_RECORDERALREADYEXISTS", _name, _logsheet.Name.Value);
                    }
                    else
                    {
                        LogsheetRelevantMedia newMedia = new LogsheetRelevantMedia();
                        newMedia.MediaID.Value = mediaId;
                        newMedia.LogsheetID.Value = _logsheet.ID.Value;
                        // The first recorder dropped on a logsheet with no relevant media becomes
                        // its preview; later ones do not.
                        newMedia.IsPreview.Value = (listLRM.Count == 0);
                        newMedia.DisplayForPreview.Value = true;
                        // A recorder with a REC primary timecode is stored as a RECORDER
                        // association; any other primary type (LSM) is stored as EVENT.
                        if (_TcPrimary == RenlaNix.CIPRemoteConstants.TC_PRIMARY.M_TC_REC)
                            newMedia.AssociationType.Value = RenlaNix.CIPRemoteConstants.AssociationType.RECORDER;
                        else
                            // M_TC_LSM
                            newMedia.AssociationType.Value = RenlaNix.CIPRemoteConstants.AssociationType.EVENT;

                        newMedia.SaveIntoDB(false);

                        listLRM.Add(newMedia);
                        CErrorManager.ErrorManager.AddError(null, "LOGGING_ERROR_RECORDERADDED", _name, _logsheet.Name.Value);
                        // Logsheets flagged for automatic export are re-exported right after the
                        // new media is saved.
                        if (_logsheet.AutomaticExport.Value)
                        {
                            this.AutoExportLogsheet(_logsheet);
                        }

                        // The event is raised through DoBeginInvoke, so subscribers receive the
                        // logsheet ID asynchronously rather than inside this call.
                        if (RelevantRecorderChanged != null) StaticMatrixFunction.DoBeginInvoke(RelevantRecorderChanged, _logsheet.ID.Value);
                    }
                }
                else
                {
                    // Reached when the query does not return OK; the serial number and camera are
                    // logged to identify the missing recorder.
                    Log.CLog.Log.AddError(m_LogType, "Database error - Select MediaID Where SerialNum = " + _lsmSerialNum + " and Camera = " + channelForDb);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The database request is destroyed on every path, and its own try keeps a
                    // cleanup failure from propagating.
                    if (dbRequest != null)
                    {
                        dbRequest.Destroy();
                        dbRequest = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion drop

        #region "Offset"
        /// <summary>
        /// Linear scan by MediaID; a null list returns false.
        /// </summary>
        private bool ExistRelevantMedia(List<LogsheetRelevantMedia> _relevantMediaList, int _MediaId)
        {
            bool bRes = false;
            try
            {
                if (_relevantMediaList != null)
                {
                    foreach (LogsheetRelevantMedia lrm in _relevantMediaList)
                    {
                        if (lrm.MediaID.Value == _MediaId)
                        {
                            bRes = true;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return bRes;
        }

        public void DoSetOffset(Control _ParentForm, Logsheet _Logsheet)
        {
            try
            {
                frmEnterOffset lfrmEnterOffset = new frmEnterOffset();
                // A logsheet without a Guid is reloaded from the database before its offset and
                // logs are read.
                if (_Logsheet.Guid.IsNull)
                    _Logsheet.LoadFromDB(true);
                ScreenManager.ScreenManager.SetFormLocation(lfrmEnterOffset, _ParentForm);

                // Logs are ordered by time-of-day timecode ascending so that the first one gives
                // the earliest primary timecode.
                TimeCode tcLsh = new TimeCode();
                orderBy<IpdDataObject.Log> order = new orderBy<IpdDataObject.Log>();
                IpdDataObject.Log lLog = new IpdDataObject.Log();
                order.Add(lLog, lLog.TimeCodeTod, OrderType.Ascending);

                List<IpdDataObject.Log> listLog=_Logsheet.GetLogs(order);
                // With no logs, tcLsh keeps the fresh TimeCode created above, so the form is still
                // filled below.
                if (listLog != null && listLog.Count > 0)
                    tcLsh = listLog[0].TimeCodeGlobalInfo.PrimaryTc.Value;

                if (tcLsh != null)
                {
                    // The form shows the clip timecode, the stored offset and the logsheet
                    // timecode (clip timecode minus offset); with offset 100 and first-log
                    // timecode T, TCLogsheet is T - 100.
                    lfrmEnterOffset.TCLogsheet = TimeCode.AddTimeCode(tcLsh, -_Logsheet.Offset.Value);
                    lfrmEnterOffset.TCOffset = _Logsheet.Offset.Value;
                    lfrmEnterOffset.TCClip = tcLsh;
                }

                // Only OK applies the offset the user entered; any other result leaves the
                // logsheet unchanged.
                if (lfrmEnterOffset.ShowDialog(_ParentForm) == DialogResult.OK)
                    SetOffset(lfrmEnterOffset.TCOffset,_Logsheet);
                if (lfrmEnterOffset != null)
                {
                    lfrmEnterOffset.Dispose();
                    lfrmEnterOffset = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        /// <summary>
        /// Saves the offset into the logsheet row, then calls CreateAssociation for the logsheet
        /// again after the change.
        /// </summary>
        public  void SetOffset(long _Offset,Logsheet _Logsheet)
        {
            try
            {

                _Logsheet.Offset.Value = _Offset;
                _Logsheet.SaveIntoDB(true);
                CreateAssociation(AssociationType.LOGSHEET, _Logsheet.ID.Value);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Allow to check if all logs come from the same profile
        /// </summary>
        /// <param name="logIds">List of ids with the log which we need to check</param>
        /// <param name="ProfileID">output parameter which giv id profile of all logs or -1 and return false
        /// if the logs didn't have the same profila</param>
        /// <returns>true if logs have the same, false else</returns>
        private bool CheckLogsAsSameProfile(List<int> logIds, out int ProfileID)
        {
            // Returns true with the shared profile ID when every returned log has the same
            // non-null ProfileID. A null or differing ProfileID returns false with -1, and a
            // failed query or empty result returns true with -1.
            CIpRemoteDb.CIpRemoteDb dbRequest = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            bool bRes = true;

            List<Int32> temp= new List<Int32>();
            ProfileID = -1;
            try
            {
                dbRequest = new CIpRemoteDb.CIpRemoteDb("CheckLogsAsSameProfile", m_LogType);

                string sql = "Select ProfileID from Log where ID in(";
                // logIds must not be empty: with no IDs the trim below removes the opening
                // parenthesis instead of a comma.
                for (int i = 0; i < logIds.Count; i++)
                {
                    sql += logIds[i].ToString() + ',';
                }
                // Drops the trailing comma, e.g. IDs 4 and 9 give "in(4,9," then "in(4,9)".
                sql = sql.Substring(0, sql.Length - 1);
                sql += ")";

                if (dbRequest.Select(ref dataReader, sql) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while(dataReader.Read())
                    {
                        // The first non-null profile is kept in temp as the reference; each later
                        // row must match it, so temp never holds more than one value.
                        if(!dataReader.IsDBNull(0) && (temp.Count == 0 || temp.Contains(dataReader.GetInt32(0))))
                        {
                            ProfileID = dataReader.GetInt32(0);
                            if (temp.Count == 0)
                                temp.Add(dataReader.GetInt32(0));
                        }
                        else
                        {
                            ProfileID = -1;
                            bRes = false;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is closed before the request is destroyed, each only if it was
                    // created.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if(dbRequest!=null)
                    {
                        dbRequest.Destroy();
                        dbRequest = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return bRes;
        }
        #endregion

        public void UpdateLogsheetNbRelevantMedia(Logsheet _logsheet)
        {
            CIpRemoteDb.CIpRemoteDb dbRequest = null;
            object objScalar = null;

            int nbRelevantMedia = 0;

            try
            {
                dbRequest = new CIpRemoteDb.CIpRemoteDb("UpdateLogsheetNbRelevantMedia", m_LogType);
                // Counts the relevant-media rows of the logsheet; the result is used only when the
                // call succeeds and returns a boxed int, otherwise 0 is written.
                if (dbRequest.Scalar(ref objScalar, "SELECT Count(0) FROM logsheetrelevantmedia WHERE logsheetid = @1", _logsheet.ID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                    && objScalar != null && objScalar != System.DBNull.Value && objScalar is int)
                {
                    nbRelevantMedia = (int)objScalar;
                }
                _logsheet.NbRelevantMedia.Value = nbRelevantMedia;
                // The logsheet row is updated with the new count even when the count query failed.
                _logsheet.UpdateInDB(false);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbRequest != null)
                    {
                        dbRequest.Destroy();
                        dbRequest = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion Public methode

        #region Event Handler
        public void IpClientLoggingNotify_Event_DataReceived(object _o, EventArgs _e)
        {
            int _iSrcId = -1;
            int _idChange = -1;
            bool _idRefreshDisplay = false;
            Logsheet logsheet = null;
            CEventData lEData = null;
            try
            {
                // The payload is the object[] at index 1 of objParameters; the position of each
                // value inside it depends on the command.
                lEData = (CEventData)_e;
                switch (lEData.intCommande)
                {
                    case m_NOTIFY_INSERT:
                        // Insert payload: index 1 is the source ID passed to InsertInMemory and
                        // index 2 the logsheet itself.
                        _iSrcId = (int)((object[])((object[])lEData.objParameters)[1])[1];
                        logsheet = (Logsheet)((object[])((object[])lEData.objParameters)[1])[2];
                        // Each hierarchy change is applied in memory only if the current user may
                        // update that logsheet, but the display refresh is requested either way.
                        if (UserManager.CanI(EVENT.LOGGING_LOGSHEET_UPDATE, logsheet.ID.Value))
                            m_LogHierarchy.InsertInMemory(logsheet,_iSrcId);
                        _idRefreshDisplay = true;
                        break;
                    case m_NOTIFY_MOVE:
                        // Move payload: index 0 is the moved logsheet ID and index 1 the ID passed
                        // as the second argument of MoveInMemory.
                        _idChange = (int)((object[])((object[])lEData.objParameters)[1])[0];
                        _iSrcId = (int)((object[])((object[])lEData.objParameters)[1])[1];
                        if (UserManager.CanI(EVENT.LOGGING_LOGSHEET_UPDATE, _idChange))
                            m_LogHierarchy.MoveInMemory(_idChange, _iSrcId);
                        _idRefreshDisplay = true;
                        break;
                    case m_NOTIFY_DELETE:
                        // Delete payload: index 0 is the logsheet ID, removed recursively from the
                        // in-memory hierarchy.
                        _idChange = (int)((object[])((object[])lEData.objParameters)[1])[0];
                        if (UserManager.CanI(EVENT.LOGGING_LOGSHEET_UPDATE, _idChange))
                            m_LogHierarchy.RemoveRecursivInMemory(_idChange);
                        _idRefreshDisplay = true;
                        break;
                    case m_NOTIFY_UPDATE:
                        // Update payload: index 0 is the ID used for the permission check and
                        // index 1 the updated logsheet.
                        _idChange = (int)((object[])((object[])lEData.objParameters)[1])[0];
                        logsheet = (Logsheet)((object[])((object[])lEData.objParameters)[1])[1];
                        if (UserManager.CanI(EVENT.LOGGING_LOGSHEET_UPDATE, _idChange))
                            m_LogHierarchy.UpdateInMemory(logsheet);
                        _idRefreshDisplay = true;
                        break;
                    case m_NOTIFY_LOG_CHANGED:
                        // Closes the open log edit form if the log it edits (a non-zero ID) is
                        // among the changed entries; the close is marshalled through DoBeginInvoke
                        // and the field is cleared so the form is not closed twice.
                        IpdDataObject.Classes.LogEventArg lLogArg = (IpdDataObject.Classes.LogEventArg)((object[])((object[])lEData.objParameters)[1])[0];
                        for (int i = 0; i < lLogArg.LogEventArgEntries.Count; i++)
                        {
                            if (m_frmEditLog != null)
                                if (m_frmEditLog.LogID == lLogArg.LogEventArgEntries[i].LogID && m_frmEditLog.LogID != 0)
                                {
                                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_frmEditLog.Close));
                                    m_frmEditLog = null;
                                    break;
                                }
                        }
                        break;
                    case m_NOTIFY_HIERARCHY_REFRESH:
                        // A full refresh does not set the display flag, so it does not restart the
                        // timer here.
                        RefreshHierarchy();
                        break;
                }

                if (_idRefreshDisplay && HierarchyChanged != null)
                {
                    // RestartTimer is marshalled through DoBeginInvoke; every restart pushes back
                    // the tick, so a burst of notifications raises HierarchyChanged once.
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(RestartTimer));
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void RestartTimer()
        {
            try
            {
                // Stopping a running timer before Start resets its interval, so the tick counts
                // from the latest notification.
                if (m_RefreshHierachyChangedTimer.Enabled)
                {
                    m_RefreshHierachyChangedTimer.Stop();
                }
                m_RefreshHierachyChangedTimer.Start();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_RefreshHierachyChangedTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes each restart raise HierarchyChanged at most once.
                m_RefreshHierachyChangedTimer.Stop();
                if (HierarchyChanged != null) HierarchyChanged(this);
            }
            catch (System.Exception evt)
            {
                CLog.Log.AddException(m_LogType, evt);
            }
        }

        private void CIPClipManager_m_EventNACKReceived(object sender, EventArgs e)
        {
            uint messageId = uint.MaxValue;
            CEventData data= (CEventData)e;
            try
            {
                // Index 1 of the parameters must be a boxed uint, or the unboxing cast throws and
                // is logged.
                messageId = (uint)((object[])data.objParameters)[1];
                if (m_aBackupTrains.TryGetValue(messageId, out int logsheetId) && m_aBackupTrains.ContainsKey(messageId))
                {
                    // The pending message is removed and the error event carries the logsheet ID
                    // as the second parameter.
                    m_aBackupTrains.Remove(messageId);
                    m_EventLogsheetUpdatedAPIError?.Invoke(this, new CEventData(0, new object[] { 0, logsheetId }));

                    // No more backup clip in progress, end of all
                    if (!m_aBackupTrains.ContainsValue(logsheetId))
                    {
                        // Only when no other pending message still maps to this logsheet is the
                        // end of creation notified, so a logsheet with three pending clips is
                        // notified after the last one is answered.
                        NotifyEndOfPMCreation(logsheetId);
                    }
                }
            }
            catch (System.Exception evt)
            {
                CLog.Log.AddException(m_LogType, evt);
            }
        }

        private void CIPClipManager_m_EventClipMakedError(object sender, EventArgs e)
        {
            try
            {
                CEventData data = (CEventData)e;
                // Fewer than two parameters are ignored; index 0 must be a boxed ushort error code
                // and index 1 a boxed uint message id.
                if (((object[])data.objParameters).Length >= 2)
                {
                    uint messageId = 0;
                    ushort errorCode = (ushort)((object[])data.objParameters)[0];
                    messageId = (uint)((object[])data.objParameters)[1];
                    if (m_aBackupTrains.TryGetValue(messageId, out int logsheetId))
                    {
                        if (m_aBackupTrains.ContainsKey(messageId))
                        {
                            // Same draining as a NACK, but no API error event is raised.
                            m_aBackupTrains.Remove(messageId);
                            // No more backup clip in progress, end of all
                            if (!m_aBackupTrains.ContainsValue(logsheetId))
                            {
                                NotifyEndOfPMCreation(logsheetId);
                            }
                        }
                    }
                }
            }
            catch (System.Exception evt)
            {
                CLog.Log.AddException(m_LogType, evt);
            }
        }

        private void CIPClipManager_m_EventClipMaked(object sender, EventArgs e)
        {
            try
            {
                CEventData data = (CEventData)e; int channelGrid; uint messageId;
                // Index 0 is the grid channel and index 1 the message id; both are handed to
                // ProcessSaveClipNotify.
                channelGrid = (int)((object[])data.objParameters)[0];
                messageId = (uint)((object[])data.objParameters)[1];
                ProcessSaveClipNotify(channelGrid, messageId);
            }
            catch (System.Exception evt)
            {
                CLog.Log.AddException(m_LogType, evt);
            }
        }
        #endregion "Event handler"

        #region "UserManager event handler"
        void UserManager_UserHasChanged(int _NewUserID)
        {
            try
            {
                // A user ID of -1 skips the hierarchy refresh, but the search range is reset in
                // every case.
                if (_NewUserID != -1)
                    RefreshHierarchy();
                s_RangeForSearch = m_MIN_TIME_BETWEEN_HIERARCHY_REFRESH;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion UserManager event handler

        #region Destructor

        public void Dispose()
        {
            try
            {
                // Removing with a new delegate instance works because delegates compare equal on
                // target and method.
                CAVSP.IpClientLoggingNotify.Event_DataReceived -= new EventHandler(IpClientLoggingNotify_Event_DataReceived);
                // The inner try lets a failure in the connection or the later unsubscriptions be
                // logged separately from the first unsubscription.
                try
                {
                    if (m_IPDConnection != null)
                    {
                        m_IPDConnection.Dispose();
                        m_IPDConnection = null;
                    }
                    IPClipManager.CIPClipManager.m_EventNACKReceived -= new EventHandler(CIPClipManager_m_EventNACKReceived);
                    IPClipManager.CIPClipManager.m_EventClipMaked -= new EventHandler(CIPClipManager_m_EventClipMaked);
                    IPClipManager.CIPClipManager.m_EventClipMakedError -= new EventHandler(CIPClipManager_m_EventClipMakedError);

                    this.UserManager.UserHasChanged -= new global::UserManager.CUserManager.UserHasChangedHandler(this.UserManager_UserHasChanged);
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion "Destructor"

        /// <summary>
        /// Predicate form suits List searches such as Find for the preview media.
        /// </summary>
        private static bool IsPreviewMedia(LogsheetRelevantMedia _m)
        {
            return _m.IsPreview.Value;
        }

        /// <summary>
        /// HierarchyChanged passes this manager; RelevantRecorderChanged passes the ID of the
        /// logsheet that got a recorder.
        /// </summary>
        public delegate void HierarchyChangedHandler(LoggingManager _manager);
        public delegate void RelevantRecorderChangedHandler(int _logsheetId);

        /// <summary>
        /// Created by the static initializer, so the single instance exists as soon as the type is
        /// first used.
        /// </summary>
        private static LoggingManager m_Instance = new LoggingManager();

        /// <summary>
        /// Three-character separator: a semicolon with a space on each side.
        /// </summary>
        public static readonly string KEYWORD_DELIMITER = " ; ";
    }
}
