/*
 * Reads, updates and deletes log data in a remote database, for single logs, batches of logs and
 * logsheet links. Single-log updates can be queued: the asynchronous overloads wrap DoUpdateLog in
 * a Command on CommandQueue.GlobalInstance. When that command runs, it saves the log and its
 * metadata, broadcasts a created or updated event, creates an association and may auto-export.
 * DoUpdateMultiLog applies one template log's edited fields, keywords and metadata to a list of
 * log IDs. It can report progress to a shared wait form while doing so. Each database method opens
 * its own CIpRemoteDb, logs exceptions through CLog instead of throwing, and closes the reader and
 * destroys the connection in a finally block.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using IpdDataObject.Classes;
using CIpRemoteDb;
using CommandQueuing;
using IPClipManager;
using IpdConnection;
using ScreenManager;
using JallaDex;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace LoggingManager
{
    public partial class LoggingManager : IDisposable
    {
        /// <summary>
        /// Returns the IDs of all logs on the given logsheet, or an empty list when the select
        /// fails. An exception partway through the read is logged, and the IDs gathered before it
        /// are still returned.
        /// </summary>
        public List<Int32> GetLogs(int _LogSheetID)
        {
            List<Int32> result = new List<int>();

            string sQuery = "";
            CIpRemoteDb.CIpRemoteDb cIPRemDB = null;
            System.Data.SqlClient.SqlDataReader oDBReader = null;

            try
            {
                cIPRemDB = new CIpRemoteDb.CIpRemoteDb("GetNbrLog", m_LogType);

                sQuery = "SELECT ID FROM Log WHERE LogSheetID = @1";
                // Rows are read only when Select reports OK; @1 is bound to _LogSheetID.
                if (cIPRemDB.Select(ref oDBReader, sQuery, _LogSheetID) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (oDBReader.Read())
                    {
                        // The value comes back as SqlInt32 and is cast to int. A NULL ID would
                        // make the cast throw, which the catch below logs, ending the loop early.
                        result.Add((int)(System.Data.SqlTypes.SqlInt32)oDBReader.GetSqlValue(0));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so a failing Close or Destroy is logged and cannot
                // escape the finally block. The reader is closed before its connection is
                // destroyed.
                try
                {
                    if (oDBReader != null)
                    {
                        oDBReader.Close();
                        oDBReader = null;
                    }

                    if (cIPRemDB != null)
                    {
                        cIPRemDB.Destroy();
                        cIPRemDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// The overloads chain toward the five-argument one, passing null for the callback and then
        /// for the logsheet. Only the last one actually enqueues.
        /// </summary>
        public void DoUpdateLogAsynchronous(IpdDataObject.Log _log, bool _generateThumbnail, AssetItem _AssetItem) 
        {
            try
            {
                DoUpdateLogAsynchronous(_log, _generateThumbnail, _AssetItem, null);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DoUpdateLogAsynchronous(IpdDataObject.Log _log, bool _generateThumbnail, AssetItem _AssetItem, Command.CallbackDelegate _callback)
        {
            try
            {
                DoUpdateLogAsynchronous(_log, _generateThumbnail, _AssetItem, null, _callback);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DoUpdateLogAsynchronous(IpdDataObject.Log _log, bool _generateThumbnail, AssetItem _AssetItem, Logsheet _LogSheet, Command.CallbackDelegate _callback)
        {
            try
            {
                // The lambda captures the arguments, so DoUpdateLog reads _log when the queue runs
                // the command, not at enqueue time. Changes the caller makes to the object
                // afterwards can therefore be saved. The TorvoLinCode that DoUpdateLog returns is
                // discarded by the void delegate, so only _callback tells the caller that the
                // command ran.
                Command command = new Command("DoUpdateLog", m_LogType, new Command.VoidDelegate(() => DoUpdateLog(_log, _generateThumbnail, _AssetItem, _LogSheet)), _callback);
                CommandQueue.GlobalInstance.Enqueue(command);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Queues the public two-argument DoUpdateMultiLog, so the batch runs without a wait form
        /// and no callback is attached.
        /// </summary>
        public void DoUpdateMultiLogAsynchronous(IpdDataObject.Log _log, List<int> _ListID)
        {
            try
            {
                Command command = new Command("DoUpdateMultiLog", m_LogType, new Command.VoidDelegate(() => DoUpdateMultiLog(_log, _ListID)), null);
                CommandQueue.GlobalInstance.Enqueue(command);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Passes null for the logsheet, so DoUpdateLog loads it from the database when it is
        /// needed.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DoUpdateLog(IpdDataObject.Log _log, bool _generateThumbnail, AssetItem _AssetItem)
        {
            return DoUpdateLog(_log, _generateThumbnail, _AssetItem, null);
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DoUpdateLog(IpdDataObject.Log _log, bool _generateThumbnail, AssetItem _AssetItem,Logsheet _LogSheet)
        {
            Guid newLogID = Guid.Empty;
            // The new log's GUID is written into a local that is then dropped; callers that need
            // it use the ref overload.
            return DoUpdateLog(ref newLogID, _log, _generateThumbnail, _AssetItem, _LogSheet);            
        }

        /// <summary>
        /// Returns OK only when SaveIntoDBEx succeeds and no exception follows; in that case
        /// _NewLogID receives the log's GUID. A failed save returns a code built from the localized
        /// error message. An exception returns NOT_OK, even when it happens after the row was
        /// already stored.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DoUpdateLog(ref Guid _NewLogID,IpdDataObject.Log _log, bool _generateThumbnail, AssetItem _AssetItem, Logsheet _LogSheet)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                bool insert;

                // the log id is null for a new log: we want to know if it's a new log or an update
                insert = _log.ID.IsNull;

                // The in-memory version goes up by one on each call, before the save is attempted.
                _log.Version.Value += 1;
                if (_generateThumbnail)
                {
                    // Clearing both thumbnail fields and flagging them as changed makes the save
                    // write nulls for them.
                    _log.ThumbnailLastQuery.SetToNull();
                    _log.ThumbnailLastQuery.WasChanged = true;
                    _log.ThumbnailTCRefPath.SetToNull();
                    // Marked changed even when it was already null, so the cleared path is saved.
                    _log.ThumbnailTCRefPath.WasChanged = true;
                }

                // insert has to be captured before this call: after a successful save,
                // _log.ID.Value is used as the stored ID, so the null test would no longer tell a
                // new log from an existing one.
                if (_log.SaveIntoDBEx(true/*Will update profil and keyword*/,UserManager.UserID) == true)
                {
                    // A metadata failure is only logged; the broadcast, the association and the
                    // auto-export below still run.
                    try
                    {
                        _log.MetadataController.SaveValues(_log.ID.Value);
                        // Only a newly created log also stores its values through
                        // SaveCurrentValues, keyed by its logsheet ID.
                        if (insert == true)
                            _log.MetadataController.SaveCurrentValues(_log.LogsheetID.Value);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }

                    // The event carries a single (logsheet ID, log ID) entry for this log.
                    LogEventArg logEventArg = new LogEventArg();
                    logEventArg.LogEventArgEntries.Add(new LogEventArgEntry(_log.LogsheetID.Value, _log.ID.Value));
                    if (insert == true)
                    {
                        Log.CLog.Log.AddLog(m_LogType, "BroadCastlogCreated _log.LogsheetID.Value:" + _log.LogsheetID.Value + "_log.ID.Value :" + _log.ID.Value);
                        m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogCreated(logEventArg);
                    }
                    else
                        m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogUpdated(logEventArg);

                    	
                    Logsheet LS = null;
                    // A logsheet passed in by the caller is used as is; otherwise it is loaded by
                    // the log's LogsheetID.
                    if (_LogSheet == null)
                    {
                        LS = new Logsheet();
                        LS.ID.Value = _log.LogsheetID.Value;
                        LS.LoadFromDB(false);
                    }
                    else
                        LS = _LogSheet;

                    // Runs after every successful save, whether the log was inserted or updated.
                    CreateAssociation(AssociationType.LOG, _log.ID.Value);

                    if (LS.AutomaticExport.Value == true)
                    {
                        // The log to export is reloaded from the database by ID, so the export
                        // sees the stored row. The metadata controller is taken from the in-memory
                        // log rather than loaded again.
                        IpdDataObject.Log AutoExLog = new IpdDataObject.Log();
                        AutoExLog.ID.Value = _log.ID.Value;
                        AutoExLog.LoadFromDBEx(true);
                        AutoExLog.MetadataController = _log.MetadataController;
                        AutoExportLog(AutoExLog, LS);
                    }
                    // The GUID is looked up from the stored row after all the steps above have
                    // run.
                    _NewLogID = IpdDataObject.Log.GetGuidByID(_log.ID.Value);
                    retVal = TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // The error is recorded with the error manager, and the same message text
                    // becomes the returned code.
                    ErrorManager.CErrorManager.ErrorManager.AddError(m_LogType, null, "LOGGING_ERROR_COULDNOTSAVELOG");
                    retVal = new TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode(ErrorManager.CErrorManager.ErrorManager.GetMessage("LOGGING_ERROR_COULDNOTSAVELOG"));
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves retVal at NOT_OK and _NewLogID unchanged.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Runs the batch update on the caller's thread, without progress reporting.
        /// </summary>
        public void DoUpdateMultiLog(IpdDataObject.Log _log, List<int> _ListIDs)
        {
            DoUpdateMultiLog(_log, _ListIDs, false);            
        }

        /// <summary>
        /// Starts a dedicated thread with a 10240-byte maximum stack size and returns at once. It
        /// gives no completion signal; progress is visible only through the wait form. The thread
        /// is a foreground thread by default.
        /// </summary>
        public void DoUpdateMultiLogWithWaitingForm(IpdDataObject.Log _log, List<int> _ListIDs)
        {
            Thread Thr = new Thread(DoUpdateMultiLogWithWaitingFormThread, 10240);
            Thr.Start(new DoUpdateMultiLogParams() { Log = _log, ListIDs = _ListIDs });
        }

        /// <summary>
        /// Bundles the two arguments, because a parameterized thread start takes a single object.
        /// </summary>
        struct DoUpdateMultiLogParams
        {
            public IpdDataObject.Log Log;
            public List<int> ListIDs;
        }

        private void DoUpdateMultiLogWithWaitingFormThread(object _param)
        {
            DoUpdateMultiLogParams? param = null;

            // The as-cast to the nullable struct unboxes a boxed DoUpdateMultiLogParams. Any other
            // object gives null, and the thread ends without doing anything.
            if ((param = _param as DoUpdateMultiLogParams?) == null)
                return;

            DoUpdateMultiLog(param.Value.Log, param.Value.ListIDs, true);
        }


        /// <summary>
        /// Applies the edits on the template _log to every log in _ListIDs, in a fixed order. The
        /// order is: keywords, then metadata, then changed columns plus a version bump, then an
        /// updated broadcast, then auto-export. isModified decides whether the broadcast is sent.
        /// log_Changed decides whether a version-only update runs when no column changed. With the
        /// wait form, progress runs 1, 5, 10, 15, 20, then 20 to 99 across the export loop, and
        /// finally 100.
        /// </summary>
        private void DoUpdateMultiLog(IpdDataObject.Log _log, List<int> _ListIDs, bool _withWaitingForm)
        {
            string sQuery = "";
            string sQueryLogID = "";
            int nRows = 0;
            bool isModified = false;
            List<object> args = null;
            CIpRemoteDb.CIpRemoteDb cIPRemDB = null;
            System.Data.SqlClient.SqlDataReader oDBReader = null;
            bool log_Changed = false;
            int prfID = 0;
            MetadataII.MetadataController mcsrc;
            List<int> kwID = new List<int>();

            // Progress is reported only when the caller asked for the wait form and a wait-form
            // manager exists.
            bool showMsgBox = _withWaitingForm && RenlaNix.StaticWaitForm.Manager != null;

            Guid operationGuid = Guid.Empty;

            List<RenlaNix.XMLReturnCode> LXRCs = new List<RenlaNix.XMLReturnCode>();
            int res = 0;


            try
            {
                // A null template, a null list or an empty list does nothing at all, not even the
                // wait form.
                if (_log != null && _ListIDs != null && _ListIDs.Count > 0)
                {
                    if (showMsgBox == true)
                    { 
                        // The operation's GUID identifies it in every later progress, status and
                        // removal call on the manager.
                        RenlaNix.Operation operation = new RenlaNix.Operation(RenlaNix.Operation.OperationType.OPERATION_TYPE_CUSTOM_PROGRESSIVE, JallaDex.JallaDex.RsxMgr.GetString("OPERATION_UPDATING_LOGS"));
                        operationGuid = operation.Guid;
                        RenlaNix.StaticWaitForm.Manager.AddOperation(new List<RenlaNix.Operation>() { operation });
                        RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid);
                    }


                    cIPRemDB = new CIpRemoteDb.CIpRemoteDb("DoUpdateMultiLog", m_LogType);
                    // prfID is used below: the merge of the template's metadata with each target
                    // log's values runs only when prfID is above zero.
                    CheckLogsAsSameProfile(_ListIDs, out prfID);

                    mcsrc = new MetadataII.MetadataController();
                    mcsrc.LoadProfile(prfID, RenlaNix.CIPRemoteConstants.ProfileType.COMMON_PROFILE_TYPE_LOG);

                    // Builds the IN list shared by the keyword delete and the log update. For
                    // example, IDs [4, 7] give " IN (4,7)".
                    sQueryLogID += " IN (";
                    for (int i = 0; i < _ListIDs.Count; i++)
                    {
                        sQueryLogID += _ListIDs[i].ToString() + ",";
                    }

                    sQueryLogID = sQueryLogID.TrimEnd(new char[] { ',' }) + ")";

                    if (showMsgBox == true)
                        RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid, 1);

                    // Keywords are replaced wholesale. Every LogKeyword row of every selected log
                    // is deleted, then the template's list is inserted for each log. A template
                    // with the change flag set and no keywords therefore removes all keywords from
                    // the selected logs.
                    if (_log.IsKeywordChange == true)
                    {
                        isModified = true;
                        cIPRemDB.Delete(out nRows, "DELETE FROM LogKeyword WHERE LogID " + sQueryLogID);

                        if (nRows > 0)
                            log_Changed = true;

                        if (_log.Keywords.Count > 0)
                        {

                            for (int i = 0; i < _log.Keywords.Count; i++)
                            {
                                res = 0;

                                // A keyword without a positive ID is looked up by its trimmed,
                                // lower-cased text; a match gives it the stored ID and reloads it.
                                if (_log.Keywords[i].ID.IsNull || _log.Keywords[i].ID.Value <= 0)
                                {
                                    object keywordIDValue = null;
                                    try
                                    {
                                        string Query = "SELECT ID From Keyword WHERE LOWER(RTRIM(Value)) = @1";


                                        // The text is compared for equality, so % or _ inside a
                                        // keyword are matched literally.
                                        if (cIPRemDB.Scalar(ref keywordIDValue, Query, _log.Keywords[i].Value.Value.Trim().ToLower()) == TorvoLinReturnCode.General.Default.OK && keywordIDValue != DBNull.Value && keywordIDValue != null && keywordIDValue is Int32)
                                        {
                                            // Only an Int32 result is accepted; NULL, DBNull or
                                            // any other type leaves res at 0.
                                            res = (int)keywordIDValue;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, ex);
                                    }

                                    if (res > 0)
                                    {
                                        _log.Keywords[i].ID.Value = res;
                                        _log.Keywords[i].LoadFromDB(false);
                                    }
                                    else
                                    {
                                        // An ID of zero or less is cleared, so the keyword is
                                        // loaded or inserted below.
                                        _log.Keywords[i].ID.SetToNull();
                                    }
                                }

                                // A keyword still without an ID is typed as a log keyword, loaded
                                // by value if possible, and inserted otherwise. When both fail,
                                // the error is logged and added to LXRCs. That list reaches the
                                // wait form only in the failure path below.
                                if (_log.Keywords[i].ID.IsNull == true)
                                {
                                    _log.Keywords[i].Type.Value = RenlaNix.CIPRemoteConstants.KeywordType.TORBETOR_KEYWORD_TYPE_LOG;
                                    if (!_log.Keywords[i].LoadFromDB(false) && !_log.Keywords[i].InsertInDB(false))
                                    {
                                        Log.CLog.Log.AddError(m_LogType, " Save Log : error saving keywords in database!!!");
                                        LXRCs.Add(new RenlaNix.XMLReturnCode(RenlaNix.XMLReturnCode.Severity.XMLRETURNCODE_SEVERITY_ERROR, RenlaNix.XMLReturnCode.Code.XMLRETURNCODE_CODE_REMOTE_DB_FAILED, String.Empty, String.Empty, "Save Log : error saving keywords in database!!!"));
                                    }
                                }

                                // Set for every keyword processed, so a non-empty template list
                                // always leads to the version update below.
                                if (log_Changed == false)
                                    log_Changed = true;

                                // If the insert failed, the ID is still null and the keyword
                                // is skipped.
                                if (_log.Keywords[i].ID.IsNull == false)
                                    kwID.Add(_log.Keywords[i].ID.Value);
                            }
                            #region InsertAll
                            // One LogKeyWord row is built for each (log, keyword) pair, and Num
                            // restarts at 0 for each log, so every log gets the template's keyword
                            // order. For example, 2 logs and 3 keywords give 6 rows, with Num 0,
                            // 1, 2 for each log.
                            if (kwID.Count > 0)
                            {
                                ListDataObjectBase tobeins = new ListDataObjectBase();
                                foreach (int l in _ListIDs)
                                {
                                    byte keywordOrder = 0;

                                    foreach (int k in kwID)
                                    {
                                        LogKeyWord lkw = new LogKeyWord();
                                        lkw.LogID.Value = l;
                                        lkw.KWID.Value = k;
                                        lkw.Num.Value = keywordOrder++;
                                        ((List<DataObjectBase>)tobeins).Add(lkw);
                                    }
                                }
                                if (((List<DataObjectBase>)tobeins).Count > 0)
                                {
                                    // All rows are inserted in one call through the same
                                    // connection.
                                    tobeins.InsertAll(cIPRemDB);
                                    log_Changed = true;
                                }
                            }
                            #endregion
                        }
                    }

                    if (showMsgBox == true)
                        RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid, 5);

                    //mise a jour du profile associee si on a coche la case concerne

                    for (int i = 0; i < _ListIDs.Count; i++)
                    {
                        // Metadata is saved for each log whenever the template has a controller.
                        // When prfID is 0 the merge is skipped, and the template's values are
                        // saved as they are.
                        if (_log.MetadataController != null)
                        {
                            if (prfID > 0) //le profile associe au log est mis a jour seulement si tous le log on le meme profile associe
                            {
                                // mcsrc is loaded with the target log's stored values. Each
                                // template field not marked MultiEditChange is then overwritten
                                // with that log's own value, so SaveValues writes it back
                                // unchanged. Fields marked MultiEditChange keep the template's
                                // value and overwrite the log's value. The template's fields are
                                // rewritten again for each log in the list.
                                mcsrc.LoadValues(_ListIDs[i]);
                                //case a cocher pour ecraser les valeurs existantes
                                foreach (IpdDataObject.ProfileUFs _UFSRC in _log.MetadataController.CurrentProfile.ProfileUFs)
                                {
                                    if (_UFSRC.MultiEditChange == false)
                                    {
                                        foreach (IpdDataObject.ProfileUFs _UFTARG in mcsrc.CurrentProfile.ProfileUFs)
                                        {
                                            if (_UFTARG.UFProfileDefinitionID == _UFSRC.UFProfileDefinitionID && _UFTARG.Value != _UFSRC.Value && _UFSRC.MultiEditChange == false)
                                            {
                                                _UFSRC.Value.Value = (string)_UFTARG.Value;
                                                log_Changed = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any field the user changed marks the batch as modified,
                                        // so the updated event is broadcast.
                                        isModified = true;
                                    }
                                }
                            }

                            _log.MetadataController.SaveValues(_ListIDs[i]);
                        }
                    }

                    if (showMsgBox == true)
                        RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid, 10);

                    // Only columns whose WasChanged flag is set are written, and parameters are
                    // numbered in the order they are added. For example, a changed Description and
                    // InterestLevel give "UPDATE Log SET  Description = @1, InterestLevel = @2,
                    // Version=Version+1 WHERE ID  IN (4,7)".
                    sQuery = "UPDATE Log SET ";
                    args = new List<object>();

                    if (_log.Description.WasChanged == true)
                    {
                        if (args.Count > 0)
                        {
                            sQuery += ",";
                        }
                        sQuery += " Description = @" + (args.Count + 1);
                        args.Add(_log.Description.Value);
                    }
                    if (_log.TapeID.WasChanged == true)
                    {
                        if (args.Count > 0)
                        {
                            sQuery += ",";
                        }
                        sQuery += " TapeID = @" + (args.Count + 1);
                        args.Add(_log.TapeID.Value);
                    }

                    if (_log.FlagComment.WasChanged == true)
                    {
                        if (args.Count > 0)
                        {
                            sQuery += ",";
                        }

                        sQuery += " FlagComment = @" + (args.Count + 1);
                        args.Add(_log.FlagComment.Value);
                    }

                    if (_log.HighlightColor.WasChanged == true)
                    {
                        if (args.Count > 0)
                        {
                            sQuery += ",";
                        }
                        sQuery += " HighlightColor = @" + (args.Count + 1);
                        args.Add(_log.HighlightColor.Value);
                    }


                    if (_log.InterestLevel.WasChanged == true)
                    {
                        if (args.Count > 0)
                        {
                            sQuery += ",";
                        }
                        sQuery += " InterestLevel = @" + (args.Count + 1);
                        args.Add(_log.InterestLevel.Value);
                    }

                    if (args.Count > 0)
                    {
                        sQuery += ", Version=Version+1 WHERE ID " + sQueryLogID;
                        cIPRemDB.Update(out nRows, sQuery, args.ToArray());
                        isModified = true;
                    }
                    else if (log_Changed == true)
                    {
                        // No column changed, but keywords or metadata did, so only the version is
                        // raised.
                        string QueryNOCASE = "UPDATE Log SET Version= Version+1 WHERE ID " + sQueryLogID;
                        cIPRemDB.Update(out nRows, QueryNOCASE);
                        isModified = true;
                    }

                    if (showMsgBox == true)
                        RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid, 15);

                    // One updated event is broadcast with an entry for each selected log that
                    // still exists. Each entry's logsheet ID is read from the database rather than
                    // from the template.
                    if (isModified == true)
                    {
                        sQuery = "SELECT Log.ID, Log.LogsheetID FROM Log WHERE Log.ID IN (";
                        for (int i = 0; i < _ListIDs.Count; i++)
                        {
                            sQuery += _ListIDs[i].ToString() + ",";
                        }

                        sQuery = sQuery.TrimEnd(new char[]{','}) + ")";

                        // This reader stays open until the finally block closes it.
                        if (cIPRemDB.Select(ref oDBReader, sQuery) == TorvoLinReturnCode.General.Default.OK)
                        {
                            LogEventArg logEventArg = new LogEventArg();

                            while (oDBReader.Read())
                            {
                                logEventArg.LogEventArgEntries.Add(new LogEventArgEntry(oDBReader.GetInt32(1), oDBReader.GetInt32(0)));
                            }

                            m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogUpdated(logEventArg);
                        }
                    }

                    if (showMsgBox == true)
                        RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid, 20);

                        IpdDataObject.Log log2;
                        Logsheet LSheet;
                        // Caches logsheets by ID so each is loaded once for the batch. A logsheet
                        // that fails to load is not cached, so the load is tried again for each
                        // log on that sheet.
                        Dictionary<int, Logsheet> dictLS = new Dictionary<int, Logsheet>();

                        // Auto-export runs for every listed log whose logsheet has AutomaticExport
                        // set, whether or not anything was modified above.
                        for (int i = 0; i < _ListIDs.Count; i++)
                        {
                            log2 = new IpdDataObject.Log();
                            log2.ID.Value = _ListIDs[i];

                            if (log2.LoadFromDB(false) == true && log2.LogsheetID.IsNull == false)
                            {
                                if (dictLS.ContainsKey(log2.LogsheetID) == false)
                                {
                                    LSheet = new Logsheet();
                                    LSheet.ID.Value = log2.LogsheetID.Value;

                                    if (LSheet.LoadFromDB(false) == true)
                                    {
                                        dictLS.Add(LSheet.ID.Value, LSheet);
                                    }

                                }
                                // If the sheet failed to load, it is missing from dictLS and the
                                // log is skipped.
                                if (dictLS.ContainsKey(log2.LogsheetID.Value) && dictLS[log2.LogsheetID.Value].AutomaticExport == true)
                                {
                                    AutoExportLog(log2, dictLS[log2.LogsheetID.Value]);
                                }
                            }

                            if (showMsgBox == true)
                            {
                                // Progress goes from 20 to 100 across the loop, capped at 99. For
                                // example, with 4 logs, i = 0, 1, 2, 3 report 20, 40, 60 and 80;
                                // the 100 is set after the loop.
                                RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid, (byte)Math.Min(Convert.ToByte(20 + Math.Floor((double)i / (double)_ListIDs.Count * (double)80)), (byte)99));
                            }
                        }

                        if (showMsgBox == true)
                        {
                            RenlaNix.StaticWaitForm.Manager.SetOperationRunning(operationGuid, 100);
                            RenlaNix.StaticWaitForm.Manager.SetOperationStatus(operationGuid, RenlaNix.Operation.OperationStatus.OPERATION_STATUS_SUCCESSFULLNESS);
                        }
                }
            }
            catch (Exception ex2)
            {
                // The failure is logged, and the wait form is marked failed with the keyword
                // errors collected so far. Errors from the wait form itself are ignored.
                Log.CLog.Log.AddException(m_LogType, ex2);

                try
                {
                    if (showMsgBox == true)
                        RenlaNix.StaticWaitForm.Manager.SetOperationStatus(operationGuid, RenlaNix.Operation.OperationStatus.OPERATION_STATUS_FAILURE, LXRCs);
                }
                catch
                {
                }
            }
            finally
            {
                // The reader is closed before the connection is destroyed, and failures here are
                // logged.
                try
                {
                    if (oDBReader != null)
                    {
                        oDBReader.Close();
                        oDBReader = null;
                    }

                    if(cIPRemDB != null)
                    {
                        cIPRemDB.Destroy();
                        cIPRemDB = null;
                    }
                }
                catch (Exception ex2)
                {
                    Log.CLog.Log.AddException(m_LogType, ex2);
                }

                // The operation is removed from the wait form on success and on failure alike;
                // errors doing so are ignored.
                try
                {
                    if (showMsgBox == true)
                        RenlaNix.StaticWaitForm.Manager.RemoveOperation(new List<Guid>() { operationGuid });
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// Returns false when the log is missing, the query fails or an exception occurs. A DBNull
        /// result makes the bool cast throw, which is caught and logged, so that case also returns
        /// false.
        /// </summary>
        public bool IsLogDeactivated(int _logID)
        {
            CIpRemoteDb.CIpRemoteDb cIPRemDB = null;
            bool retVal = false;

            try
            {
                cIPRemDB = new CIpRemoteDb.CIpRemoteDb("IsLogDeactivated", m_LogType);

                object deactivatedValue = null;
                if (cIPRemDB.Scalar(ref deactivatedValue, "SELECT Deactivated FROM Log WHERE ID = @1", _logID) == TorvoLinReturnCode.General.Default.OK && deactivatedValue != null)
                {
                    retVal = (bool)deactivatedValue;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cIPRemDB != null)
                    {
                        cIPRemDB.Destroy();
                        cIPRemDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns true when at least one of the logs is deactivated. An empty list returns false
        /// without touching the database, and a null list throws into the catch, which also gives
        /// false.
        /// </summary>
        public bool IsLogDeactivated(List<int> _logIDs)
        {
            CIpRemoteDb.CIpRemoteDb cIPRemDB = null;
            bool retVal = false;

            try
            {
                if (_logIDs.Count > 0)
                {
                    cIPRemDB = new CIpRemoteDb.CIpRemoteDb("IsLogDeactivated", m_LogType);

                    object deactivatedCount = null;
                    string ids = "";
                    _logIDs.ForEach(i => ids += i.ToString() + ",");
                    // The trailing comma is dropped; for example, [3, 9] gives "3,9".
                    ids = ids.Remove(ids.Length - 1);

                    // SUM counts the deactivated rows. When no ID matches, SUM yields NULL, the
                    // int cast throws, and the method logs it and returns false.
                    if (cIPRemDB.Scalar(ref deactivatedCount, "SELECT  SUM(CASE WHEN Deactivated = 1 THEN  1 ELSE 0 END)  FROM Log WHERE ID IN (" + ids + ")") == TorvoLinReturnCode.General.Default.OK && deactivatedCount != null)
                    {
                        retVal = (int)deactivatedCount > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cIPRemDB != null)
                    {
                        cIPRemDB.Destroy();
                        cIPRemDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Removes the links between a logsheet and the given assets from LogsheetAsset and
        /// LogsheetAssetMaterielID. When _API is false, the user must confirm in a dialog first,
        /// and cancelling leaves everything unchanged. Returns true once both deletes succeed, and
        /// an empty asset list returns false.
        /// </summary>
        public bool DoDeleteLogsheetAsset(int _logsheetID, List<int> _assetID, IWin32Window _owner, Control _ParentControl,bool _API)
        {
            bool retVal = false;
            frmAskForPMRemove FrmAskPMR = null;
            try
            {
                if (_assetID.Count > 0)
                {
                    if (_API == false)
                    {
                        FrmAskPMR = new frmAskForPMRemove();
                        ScreenManager.ScreenManager.SetFormLocation(FrmAskPMR, _ParentControl);
                    }

                    if (_API == true || FrmAskPMR.ShowDialog(_owner) == DialogResult.OK)
                    {
                        CIpRemoteDb.CIpRemoteDb cIPRemDB = null;
                        try
                        {
                            cIPRemDB = new CIpRemoteDb.CIpRemoteDb("DoDeleteLogsheetAsset", m_LogType);

                            int rows = 0;
                            string sQuery = " (";
                            foreach (int i in _assetID)
                            {
                                sQuery += i + ",";
                            }

                            // The trailing comma is replaced by the closing parenthesis; for
                            // example, [5, 8] gives " (5,8)".
                            sQuery = sQuery.Substring(0, sQuery.Length - 1) + ")";

                            if (cIPRemDB.Delete(out rows, "DELETE FROM LogsheetAsset WHERE LogsheetID = @1 AND AssetID IN " + sQuery,_logsheetID) == TorvoLinReturnCode.General.Default.OK)
                            {
                                // The second table is touched only when the first delete reports
                                // OK.
                                if (cIPRemDB.Delete(out rows, "DELETE FROM LogsheetAssetMaterielID WHERE LogsheetID = @1 AND AssetID IN " + sQuery, _logsheetID) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    retVal = true;

                                    string infoMessage = string.Empty;
                                    string infoMessageTitle = string.Empty;
                                    // The message is formatted with the number of assets removed.
                                    infoMessage = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETECLIP", _assetID.Count);
                                    infoMessageTitle = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETECLIP_TITLE");

                                    // Only in interactive mode, with the dialog's DeleteClip
                                    // option chosen and Yes answered, is each asset updated with a
                                    // clip whose ProtectedStatus is 0.
                                    if (_API == false && FrmAskPMR.DeleteClip == true && TORVOLINMessageBox.ZensaRo.MessageBox.Show(_owner, infoMessage, infoMessageTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        retVal = true;
                                        // The clip manager is disposed on leaving the using block.
                                        // An exception stops the remaining updates and is logged,
                                        // while retVal stays true.
                                        using (CIPClipManager m_IPClipManager = new CIPClipManager(this, "LoggingManager", ""))
                                        {
                                            try
                                            {
                                                foreach (int i in _assetID)
                                                {
                                                    Clip clip = new Clip();
                                                    clip.ProtectedStatus.Value = 0;
                                                    m_IPClipManager.updateAsset(i, clip, true);
                                                }
                                            }
                                            catch (Exception ex2)
                                            {
                                                Log.CLog.Log.AddException(m_LogType, ex2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, ex);
                        }
                        finally
                        {
                            try
                            {
                                if (cIPRemDB != null)
                                {
                                    cIPRemDB.Destroy();
                                    cIPRemDB = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The dialog is disposed on every path, including when _API was true and none was
                // created.
                if (FrmAskPMR != null)
                    FrmAskPMR.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Returns false when the media has no ID, or when the direct delete by ID does not report
        /// OK. Otherwise the result is the return value of DeleteFromDB. That call is made on a
        /// fresh object carrying the same ID, after the direct delete has already run.
        /// </summary>
        public bool DoDeleteLogsheetRelevantMedia(LogsheetRelevantMedia _toDelete)
        {
            bool retVal = false;

            CIpRemoteDb.CIpRemoteDb cIPRemDB = null;
            LogsheetRelevantMedia oLSRM = null;
            int rows = 0;

            try
            {
                if (_toDelete.ID.IsNull == false)
                {
                    cIPRemDB = new CIpRemoteDb.CIpRemoteDb("DoDeleteLogsheetRelevantMedia", m_LogType);

                    if (cIPRemDB.Delete(out rows, "DELETE LogsheetRelevantMedia WHERE ID = @1", _toDelete.ID.Value) != TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "LoggingManager.DoDeleteLogsheetRelevantMedia - Unable To delete Relevant Media  : " + _toDelete.ToString());
                    }
                    else
                    {
                        oLSRM = new LogsheetRelevantMedia();
                        oLSRM.ID.Value = _toDelete.ID.Value;
                        retVal = oLSRM.DeleteFromDB(out rows);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cIPRemDB != null)
                    {
                        cIPRemDB.Destroy();
                        cIPRemDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Delegates to the two-argument overload, passing null as the second argument.
        /// </summary>
        public bool DoDeleteLogSheet(int _LogsheetID)
        {
            return DoDeleteLogSheet(_LogsheetID, null);
        }

        
    }
}
