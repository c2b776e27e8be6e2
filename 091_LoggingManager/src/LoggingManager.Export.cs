/*
 * Removes log sheets and logs named in an imported XML node, and writes a log sheet out as XML or
 * CSV. The delete methods read the ThirdParty_ID and Guid attributes, look up the matching
 * database ID, delete that row, and report problems both as an XMLReturnCode list and as a log
 * line. They use a connection that is either passed in or opened and destroyed by a wrapper
 * overload. DoExport asks the user for a file and format, then hands off to the version 1 or
 * version 2 XML writer or to ExportToCsv. GetExportDirectory reads the configured auto-export
 * folders, each with its XML version and time code offset. Exceptions are logged through CLog
 * rather than thrown to callers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using RenlaNix;
using CLog = Log.CLog;
using IpdDataObject;
using MetadataII;
using ErrorManager;

namespace LoggingManager
{
    public partial class LoggingManager : System.IDisposable
    {
        #region Functions to export

        /// <summary>
        /// Finds the log sheet named by the node, deletes it through DeleteLogsheet and removes it
        /// from m_LogHierarchy. Returns true only when DeleteLogsheet succeeds, and _HasBeenDeleted
        /// follows that result. _DeletedLogSheet holds the keys read from the node, and _errors
        /// lists lookup and delete problems. The connection is used as given and is not destroyed
        /// here.
        /// </summary>
        public bool DoImportDeletedLogSheet(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, XmlElement _LogsheetNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out bool _HasBeenDeleted, out Logsheet _DeletedLogSheet, out List<XMLReturnCode> _errors)
        {
            bool returnCode = false;
            _HasBeenDeleted = false;
            _errors = null;
            SqlDataReader _DataReader = null;
            _DeletedLogSheet = null;

            try
            {
                // Created first in the try block, so every later path, including the catch, leaves
                // callers a list rather than null.
                _errors = new List<XMLReturnCode>();

                // Starts as NOT_OK, so when no lookup query runs the code below records a database
                // error and then a not-found error.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _DbReturnCode = TorvoLinReturnCode.General.Default.NOT_OK;

                Logsheet _ls = new Logsheet();
                // Handed out before the Guid is parsed, so the caller still gets the partly filled
                // log sheet if parsing throws.
                _DeletedLogSheet = _ls;

                if (_LogsheetNode.HasAttribute("ThirdParty_ID"))
                {
                    _ls.ThirdParty_ID.Value = _LogsheetNode.GetAttribute("ThirdParty_ID");
                }

                if (CUtilities.CUtil.HasNodeAttribute(_LogsheetNode, "Guid"))
                {
                    // new Guid throws FormatException on a malformed value; the outer catch logs
                    // it and the method returns false without touching the database.
                    _ls.Guid.Value = new Guid(CUtilities.CUtil.GetAttributeValue(_LogsheetNode, "Guid"));
                }

                object objectID;
                string sqlQuery;

                // When the connection's Status is not 1, no lookup or delete is tried; the method
                // falls through and logs a failure with an empty error list.
                if (_ipRemoteDB.Status == 1)
                {
                    //Search the database to see if the logsheet exists
                    objectID = null;

                    // Lookups go in the order ThirdParty_ID, then Guid, then ID, and each later
                    // one runs only while objectID is still null, so the first key that matches
                    // wins. The return code kept is the one from the last query that ran.
                    if ((!_ls.ThirdParty_ID.IsNull || !_ls.ID.IsNull || !_ls.Guid.IsNull))
                    {
                        // An empty ThirdParty_ID string is skipped here, so the Guid lookup is
                        // used instead.
                        if (!_ls.ThirdParty_ID.IsNull && _ls.ThirdParty_ID != "")
                        {
                            sqlQuery = "SELECT ID FROM Logsheet WHERE ThirdParty_ID LIKE @1";
                            _DbReturnCode = _ipRemoteDB.Scalar(ref objectID, sqlQuery, new object[] { _ls.ThirdParty_ID.Value });
                        }

                        if ((objectID == null) && !_ls.Guid.IsNull)
                        {
                            sqlQuery = "SELECT ID FROM Logsheet WHERE Guid LIKE @1";
                            _DbReturnCode = _ipRemoteDB.Scalar(ref objectID, sqlQuery, new object[] { _ls.Guid.Value });
                        }

                        if ((objectID == null) && !_ls.ID.IsNull)
                        {
                            sqlQuery = "SELECT ID FROM Logsheet WHERE ID=@1";
                            _DbReturnCode = _ipRemoteDB.Scalar(ref objectID, sqlQuery, new object[] { _ls.ID.Value });
                        }

                        // Cleared so that ID only holds a value produced by a successful lookup
                        // below; a conversion failure leaves it null and the sheet is reported as
                        // not found.
                        _ls.ID.SetToNull();

                        if (_DbReturnCode == TorvoLinReturnCode.General.Default.OK)
                        {
                            try
                            {
                                // If objectID is still null, Convert.ToInt32 returns 0, which the
                                // next step turns into Int32.MaxValue.
                                _ls.ID.Value = Convert.ToInt32(objectID);

                                // 0 is mapped to Int32.MaxValue as a marker that the check below
                                // treats as not found. For example, a lookup that found nothing
                                // gives 0, then MaxValue, then an UnknownLogSheet error.
                                if (_ls.ID.Value == 0)
                                {
                                    _ls.ID.Value = Int32.MaxValue;
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DataBaseError, "", "", "Db error getting logsheet"));
                            CLog.Log.AddError(m_LogType, "Verify if logsheet alreadey exists");
                        }

                        if (!_ls.ID.IsNull && _ls.ID.Value != Int32.MaxValue)
                        {
                            // Passes the auto-export mode through, and DeleteLogsheet's result
                            // becomes this method's result.
                            returnCode = DeleteLogsheet(_ls.ID.Value, _autoExportMode);

                            if (!returnCode)
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DataBaseError, _ls.ToString(), "", "Db error deleting logsheet"));
                            }
                            else
                            {
                                _HasBeenDeleted = true;
                            }

                            // The entry is removed from the in-memory hierarchy whether or not the
                            // database delete succeeded.
                            m_LogHierarchy.Remove(_ls.ID.Value);
                        }
                        else
                        {
                            // Reached when no key was given, the query failed, nothing matched, or
                            // the ID was 0. A database error may already be in the list from the
                            // step above.
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.UnknownLogSheet, _ls.ToString(), "", "logsheet not found"));
                        }
                    }
                }

                string resultsString = "";

                // Builds one indented line per error for the log entry; with no errors the suffix
                // stays empty.
                if (_errors != null && _errors.Count > 0)
                {
                    resultsString += "\r\n\t with logsheet errors :";

                    foreach (XMLReturnCode error in _errors)
                    {
                        resultsString = resultsString + "\r\n\t " + error.ToString();
                    }
                }

                if (returnCode)
                {
                    // Only the Guid read from the node identifies the sheet in these messages, not
                    // its database ID.
                    CLog.Log.AddLog(m_LogType, "Logsheet " + _ls.Guid.Value + " succesfully deleted." + resultsString);
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, " Failed to delete logsheet " + _ls.Guid.Value + "." + resultsString);
                }

            }

            catch (Exception ex)
            {
                // returnCode is not reset here, so it keeps whatever value it had reached before
                // the throw.
                CLog.Log.AddException(m_LogType, ex);
            }


            if (_DataReader != null)
            {
                CLog.Log.AddError(m_LogType, "_DataReader was still opened!! It has been closed.");
                _DataReader.Close();
                _DataReader = null;
            }

            return returnCode;
        }

        /// <summary>
        /// Opens its own connection for a single log deletion, delegates to the overload that takes
        /// a connection, and destroys the connection in finally even if the delete throws. If the
        /// connection constructor itself throws, the result is false and _errors stays null.
        /// </summary>
        public bool DoImportDeletedLog(XmlElement _LogNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out bool _HasBeenDeleted, out List<XMLReturnCode> _errors)
        {
            bool returnCode = false;
            _HasBeenDeleted = false;
            _errors = null;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;

            try
            {
                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("DoImportDeletedLog", m_LogType);

                returnCode = DoImportDeletedLog(_ipRemoteDB, _LogNode, _autoExportMode, out _HasBeenDeleted, out _errors);
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                returnCode = false;
            }

            finally
            {
                try
                {
                    if (_ipRemoteDB != null)
                    {
                        // Destroy is guarded on its own, so a failure while closing is logged
                        // rather than replacing the result.
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// For callers that do not need the deleted Log object; the local variable receives it and
        /// is then discarded.
        /// </summary>
        public bool DoImportDeletedLog(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, XmlElement _LogNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out bool _HasBeenDeleted, out List<XMLReturnCode> _errors )
        {
            IpdDataObject.Log _log = null;
            return DoImportDeletedLog(_ipRemoteDB, _LogNode, _autoExportMode, out _HasBeenDeleted, out _log, out _errors);
        }

        /// <summary>
        /// Import deleted Log in database
        /// </summary>
        /// <param name="_HasBeenDeleted">return True if the log has been deleted</param>
        /// <param name="_DeletedLog">return the deleted log</param>
        public bool DoImportDeletedLog(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, XmlElement _LogNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out bool _HasBeenDeleted, out IpdDataObject.Log _DeletedLog, out List<XMLReturnCode> _errors)
        {
            // Like the log sheet variant, this starts as false and only becomes true after
            // DeleteLog succeeds.
            _HasBeenDeleted = false;
            bool returnCode = false;
            _errors = null;
            SqlDataReader _DataReader = null;
            _DeletedLog = null;

            try
            {
                // Same contract as the log sheet variant: callers get a list, possibly empty, on
                // every path past this line.
                _errors = new List<XMLReturnCode>();

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _DbReturnCode = TorvoLinReturnCode.General.Default.NOT_OK;

                IpdDataObject.Log _log = new IpdDataObject.Log();
                // Handed out before the Guid is parsed, so a caller can see the keys read even
                // when parsing throws.
                _DeletedLog = _log;

                if (_LogNode.HasAttribute("ThirdParty_ID"))
                {
                    _log.ThirdParty_ID.Value = _LogNode.GetAttribute("ThirdParty_ID");
                }

                if (CUtilities.CUtil.HasNodeAttribute(_LogNode, "Guid"))
                {
                    _log.Guid.Value = new Guid(CUtilities.CUtil.GetAttributeValue(_LogNode, "Guid"));
                }

                object objectID;
                string sqlQuery;

                // As with log sheets, a Status other than 1 skips lookup and delete and only logs
                // a failure.
                if (_ipRemoteDB.Status == 1)
                {
                    //Search the database to see if the log exists
                    objectID = new object();

                    // Unlike the log sheet lookup, this is a single choice: only the first key
                    // present is tried, in the order ThirdParty_ID, Guid, ID, with no fallback if
                    // it matches nothing. An empty but non-null ThirdParty_ID is still used here.
                    if (!_log.ThirdParty_ID.IsNull)
                    {
                        sqlQuery = "SELECT ID FROM Log WHERE ThirdParty_ID LIKE @1";
                        _DbReturnCode = _ipRemoteDB.Scalar(ref objectID, sqlQuery, new object[] { _log.ThirdParty_ID.Value });
                    }
                    else if (!_log.Guid.IsNull)
                    {
                        sqlQuery = "SELECT ID FROM Log WHERE Guid LIKE @1";
                        _DbReturnCode = _ipRemoteDB.Scalar(ref objectID, sqlQuery, new object[] { _log.Guid.Value });
                    }
                    else if (!_log.ID.IsNull)
                    {
                        sqlQuery = "SELECT ID FROM Log WHERE ID=@1";
                        _DbReturnCode = _ipRemoteDB.Scalar(ref objectID, sqlQuery, new object[] { _log.ID.Value });
                    }

                    // Cleared so that only a converted lookup result can set it. A value that
                    // Convert.ToInt32 rejects is swallowed by the empty catch, and the log is then
                    // reported as not found. Unlike the log sheet path, a converted 0 is not
                    // treated specially.
                    _log.ID.SetToNull();

                    // If no key was present, _DbReturnCode is still NOT_OK, so both a database
                    // error and the not-found error below are recorded.
                    if (_DbReturnCode == TorvoLinReturnCode.General.Default.OK)
                    {
                        try
                        {
                            // A missing row leaves the ID null, so the log is reported as not
                            // found.
                            if (objectID != null)
                            {
                                _log.ID.Value = Convert.ToInt32(objectID);
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DataBaseError, "", "", "Db error retrieving log"));
                        CLog.Log.AddError(m_LogType, "Verify if log exists");
                    }

                    if (!_log.ID.IsNull)
                    {
                        // DeleteLog takes only the ID. The auto-export mode is not passed on, and
                        // nothing is removed from m_LogHierarchy on this path.
                        returnCode = DeleteLog(_log.ID.Value);

                        if (!returnCode)
                        {
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.DataBaseError, _log.ToString(), "", "DB error deleting log"));
                        }
                        else
                        {
                            _HasBeenDeleted = true;
                        }
                    }
                    else
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.UnknownLog, _log.ToString(), "", "log not found"));
                    }
                }

                string resultsString = "";

                // Same summary format as the log sheet path, with a log-specific heading.
                if (_errors != null && _errors.Count > 0)
                {
                    resultsString += "\r\n\t with log errors :";

                    foreach (XMLReturnCode error in _errors)
                    {
                        resultsString = resultsString + "\r\n\t " + error.ToString();
                    }
                }

                if (returnCode)
                {
                    CLog.Log.AddLog(m_LogType, "Log " + _log.Guid.Value + " succesfully deleted." + resultsString);
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, " Failed to delete log " + _log.Guid.Value + "." + resultsString);
                }

            }

            catch (Exception ex)
            {
                // returnCode is not reset, matching the log sheet variant.
                CLog.Log.AddException(m_LogType, ex);
            }

            finally
            {
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Dispose();
                        _DataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Interactive export of one log sheet: asks for a file and format, loads the sheet's
        /// keywords, then writes XML version 2, legacy XML version 1, or CSV. The last used
        /// directory is offered only if it still exists. Any exception is logged and the flow
        /// simply ends.
        /// </summary>
        public void DoExport(Logsheet _ls, System.Windows.Forms.Control _Sender)
        {
            try
            {
                string logSheetName = _ls.Name.Value;
                SaveFileDialog _SaveFileDialog = new SaveFileDialog();
                if (m_LastDirectory != "" && System.IO.Directory.Exists(m_LastDirectory))
                {
                    _SaveFileDialog.InitialDirectory = m_LastDirectory;
                }
                // The filter order defines the FilterIndex values used below: 1 is XML, 2 is
                // legacy XML, 3 is CSV. Each entry is a display text and pattern pair separated by
                // '|'.
                _SaveFileDialog.Filter = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_XMLFILE") + " (*.xml)|*.xml|" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LEGACY_XMLFILE") + " (*.xml)|*.xml|" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_CSVFILE") + " (*.csv)|*.csv";
                _SaveFileDialog.FilterIndex = 0;
                _SaveFileDialog.AddExtension = true;
                
                // Strips characters Windows forbids in file names from the trimmed log sheet name;
                // for example, 'Run 1: A/B?' becomes 'Run 1 AB'.
                string fileName = logSheetName.Trim();
                fileName = fileName.Replace("?", "");
                fileName = fileName.Replace("<", "");
                fileName = fileName.Replace(">", "");
                fileName = fileName.Replace("*", "");
                fileName = fileName.Replace("/", "");
                fileName = fileName.Replace("\\", "");
                fileName = fileName.Replace(":", "");
                fileName = fileName.Replace("\"", "");
                fileName = fileName.Replace("|", "");
                _SaveFileDialog.FileName = fileName;

                _SaveFileDialog.Title = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_EXPORTLS");

                // The sender owns the dialog. Cancelling leaves the sheet and all files untouched.
                if (_SaveFileDialog.ShowDialog(_Sender) == DialogResult.OK)
                {
                    // Keywords are loaded only after the user confirms, and before any format
                    // branch runs, so every writer sees them.
                    _ls.RetrieveKeywordsFromDB();

                    // FilterIndex is 1-based and reflects the filter the user picked in the
                    // dialog.
                    switch (_SaveFileDialog.FilterIndex)
                    {
                        case 1:
                            // Passing true selects the wrapped export that also includes the
                            // sheet's logs.
                            ExportToXmlV2(_SaveFileDialog.FileName, _ls, true);
                            break;

                        case 2:
                            ExportToXmlV1(_SaveFileDialog.FileName, _ls, true);
                            break;

                        case 3:
                            // CSV output gets a key appended to the base name. The chosen name is
                            // therefore rejected while any file starting with the base name plus
                            // '_' exists in that folder. The user picks again, or cancelling
                            // returns without exporting. For example, 'sheet.csv' is refused while
                            // 'sheet_1.csv' is present.
                            string[] x;
                            do
                            {
                                FileInfo _fi = new FileInfo(_SaveFileDialog.FileName);
                                x = System.IO.Directory.GetFiles(_fi.DirectoryName, _fi.Name.Replace(".csv", "") + "_*");
                                if (x.Length > 0)
                                {
                                    // The sender's parent is cast to Form so it can own the error
                                    // message.
                                    CErrorManager.ErrorManager.AddError((Form)_Sender.Parent, "LOGGING_ERROR_BADFILENAMECHOOSEANOTHER", new object[0]);
                                    if (_SaveFileDialog.ShowDialog(_Sender) != DialogResult.OK)
                                    {
                                        return;
                                    }
                                }
                            } while (x.Length != 0);

                            // AllInOneFile replaces existing output files; the loop above has
                            // already refused names that clash with '_'-suffixed files.
                            ExportToCsv(_Sender, _SaveFileDialog.FileName, Logsheet.CSVFormat.ExportType.AllInOneFile, _ls);
                            break;
                        case 4:
                            // OneFilePerTcOffset keeps existing files and gives new ones a
                            // numbered suffix instead.
                            ExportToCsv(_Sender, _SaveFileDialog.FileName, Logsheet.CSVFormat.ExportType.OneFilePerTcOffset, _ls);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Defaults to a bare log sheet export without logs.
        /// </summary>
        private void ExportToXmlV1(string _FileName, Logsheet _ls)
        {
            ExportToXmlV1(_FileName, _ls, false);
            
        }

        /// <summary>
        /// Uses an empty time code offset.
        /// </summary>
        private void ExportToXmlV1(string _FileName, Logsheet _ls, bool ExportManual)
        {
            ExportToXmlV1(_FileName, _ls, ExportManual, string.Empty);
        }

        /// <summary>
        /// Writes the legacy XML form. Without ExportManual, the log sheet element is the document
        /// root. With it, a Logsheet_With_Log element versioned 1.0.0 wraps the sheet and a Logs
        /// list built from GetLogs. Errors are only logged, and an empty file name writes nothing.
        /// </summary>
        private void ExportToXmlV1(string _FileName, Logsheet _ls, bool ExportManual, string _offsetTC)
        {
            try
            {
                if (_FileName.Length > 0)
                {
                    // The extension check ignores case, so 'a.XML' is kept as is while 'a' becomes
                    // 'a.xml'.
                    if (!_FileName.ToLower().EndsWith(".xml"))
                    {
                        _FileName += ".xml";
                    }

                    // Any existing file is removed before the new document is built, so a later
                    // failure leaves no file at that path.
                    if (File.Exists(_FileName))
                    {
                        File.Delete(_FileName);
                    }

                    XmlDocument XDoc = null;
                    XDoc = new XmlDocument();

                    XmlElement XWrapperNode = null;
                    XmlElement XLogSheetNode = null;

                    XmlDeclaration dec = XDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                    XDoc.InsertBefore(dec, XDoc.DocumentElement);

                    if (ExportManual)
                    {
                        XWrapperNode = XDoc.CreateElement("Logsheet_With_Log");
                        XWrapperNode.SetAttribute("Version", "1.0.0");
                        XDoc.AppendChild(XWrapperNode);

                        // Both branches use the same ToXmlV1 call; only the parent node differs.
                        XLogSheetNode = _ls.ToXmlV1(XDoc, true);
                        XWrapperNode.AppendChild(XLogSheetNode);
                    }
                    else
                    {
                        XLogSheetNode = _ls.ToXmlV1(XDoc, true);
                        XDoc.AppendChild(XLogSheetNode);
                    }

                    // V1 adds sheet metadata only when both ProfileID and AKProfileID are set,
                    // while V2 needs just one of them. Values are loaded for the sheet's own ID
                    // under the logsheet profile.
                    if (_ls.ProfileID.IsNull == false && _ls.AKProfileID.IsNull == false)
                    {
                        MetadataController _mdc = new MetadataController();
                        _mdc.LoadProfile(_ls.ProfileID.Value, CIPRemoteConstants.ProfileType.Logsheet);
                        _mdc.LoadValues(_ls.ID.Value);
                        // The encoded values go inside the log sheet element, not inside the
                        // wrapper.
                        XLogSheetNode.AppendChild(_mdc.CurrentProfile.EncodeDataXMLV1(_mdc, XDoc));
                    }

                    if (ExportManual)
                    {
                        if (_ls.GetNumberOfLogs() > 0)
                        {
                            // Checked through GetNumberOfLogs first, so a sheet without logs gets
                            // no Logs element at all.
                            List<IpdDataObject.Log> _Logs = _ls.GetLogs();

                            XmlElement XLogsNode = XDoc.CreateElement("Logs");
                            XWrapperNode.AppendChild(XLogsNode);

                            // One controller serves every log. The automatic keyword profile is
                            // loaded once; each pass then loads that log's values and attaches the
                            // controller. ToXmlV1 must therefore run before the next LoadValues
                            // overwrites those values.
                            MetadataController _akmdc = new MetadataController();
                            if (!_ls.AKProfileID.IsNull && _ls.AKProfileID.Value > 0)
                            {
                                _akmdc.LoadProfile(_ls.AKProfileID.Value, CIPRemoteConstants.ProfileType.SmartView);
                                _akmdc.CurrentProfile.IsAutomaticKeyword = true;
                            }

                            for (int i = 0; i < _Logs.Count; i++)
                            {
                                if (!_ls.AKProfileID.IsNull)
                                {
                                    _akmdc.LoadValues(_Logs[i].ID.Value);
                                }
                                _Logs[i].MetadataController = _akmdc;

                                // Exclude the Logsheet node when exporting log sheets (false)
                                XmlElement XLogNode = _Logs[i].ToXmlV1(XDoc, true, _ls, false, _offsetTC);
                                XLogsNode.AppendChild(XLogNode);
                            }
                        }
                    }

                    // Saved only after every node is attached, so nothing is written if an earlier
                    // step throws.
                    XmlDocumentExtender.SaveTorbetor(XDoc, _FileName);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Bare sheet export: no logs and an empty offset.
        /// </summary>
        private void ExportToXmlV2(string _FileName, Logsheet _ls)
        {

            ExportToXmlV2(_FileName, _ls, false, String.Empty);
        }

        /// <summary>
        /// Same as above, but lets the caller choose whether to include logs.
        /// </summary>
        private void ExportToXmlV2(string _FileName, Logsheet _ls, bool exportManual)
        {

            ExportToXmlV2(_FileName, _ls, exportManual, string.Empty);
        }

        /// <summary>
        /// Writes the XML version 2 form. The structure matches ExportToXmlV1 except for three
        /// things: the wrapper version is 2.0.1, a profile definition node is added, and empty
        /// metadata values are left out.
        /// </summary>
        private void ExportToXmlV2(string _FileName, Logsheet _ls, bool exportManual, string _offsetTC)
        {
            try
            {
                if (_FileName.Length > 0)
                {
                    if (!_FileName.ToLower().EndsWith(".xml"))
                    {
                        _FileName += ".xml";
                    }

                    if (File.Exists(_FileName))
                    {
                        File.Delete(_FileName);
                    }

                    XmlDocument XDoc = null;
                    XDoc = new XmlDocument();

                    XmlElement XWrapperNode = null;
                    XmlElement XLogSheetNode = null;

                    XmlDeclaration dec = XDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                    XDoc.InsertBefore(dec, XDoc.DocumentElement);

                    if (exportManual)
                    {
                        XWrapperNode = XDoc.CreateElement("Logsheet_With_Log");
                        XWrapperNode.SetAttribute("Version", "2.0.1");
                        XDoc.AppendChild(XWrapperNode);

                        XLogSheetNode = _ls.ToXmlV2(XDoc, true);
                        XWrapperNode.AppendChild(XLogSheetNode);
                    }
                    else
                    {
                        XLogSheetNode = _ls.ToXmlV2(XDoc, true);
                        XDoc.AppendChild(XLogSheetNode);
                    }

                    // Either profile being set is enough here. The meta profile rows matching the
                    // sheet's MetaProfileName are exported as a profile node. The sheet's own
                    // values follow only when ProfileID is positive.
                    if (_ls.ProfileID.IsNull == false || _ls.AKProfileID.IsNull == false)
                    {
                        LogsheetMetaProfile _lsmp = new LogsheetMetaProfile();
                        _lsmp.Name.Value = (string)_ls.MetaProfileName;
                        List<LogsheetMetaProfile> _Profiles = _lsmp.SelectFromDB<LogsheetMetaProfile>(false);

                        XLogSheetNode.AppendChild(MetadataII.MetadataManager.ExportLogsheetProfileNodeV2(XDoc, _Profiles));

                        MetadataController _mdc = new MetadataController();
                        if (_ls.ProfileID.IsNull == false && _ls.ProfileID.Value > 0)
                        {
                            _mdc.LoadProfile(_ls.ProfileID.Value, CIPRemoteConstants.ProfileType.Logsheet);
                            _mdc.LoadValues(_ls.ID.Value);
                            XmlNode XLogSheetValueNode = _mdc.CurrentProfile.EncodeDataXMLV2(_mdc, XDoc);
                            // A value node with no text is dropped, so a sheet with no entered
                            // metadata carries only the profile definition.
                            if (!string.IsNullOrEmpty(XLogSheetValueNode.InnerText))
                            {
                                XLogSheetNode.AppendChild(XLogSheetValueNode);
                            }
                        }
                    }

                    if (exportManual)
                    {
                        if (_ls.GetNumberOfLogs() > 0)
                        {
                            List<IpdDataObject.Log> _Logs = _ls.GetLogs();

                            XmlElement XLogsNode = XDoc.CreateElement("Logs");
                            XWrapperNode.AppendChild(XLogsNode);

                            // Same shared-controller pattern as V1, but values load only when
                            // AKProfileID is positive.
                            MetadataController _akmdc = new MetadataController();
                            if (!_ls.AKProfileID.IsNull && _ls.AKProfileID.Value > 0)
                            {
                                _akmdc.LoadProfile(_ls.AKProfileID.Value, CIPRemoteConstants.ProfileType.SmartView);
                                _akmdc.CurrentProfile.IsAutomaticKeyword = true;
                            }

                            for (int i = 0; i < _Logs.Count; i++)
                            {
                                if (!_ls.AKProfileID.IsNull && _ls.AKProfileID.Value > 0)
                                {
                                    _akmdc.LoadValues(_Logs[i].ID.Value);
                                }
                                _Logs[i].MetadataController = _akmdc;

                                // Exclude the Logsheet node when exporting log sheets (false)
                                XmlElement XLogNode = _Logs[i].ToXmlV2(XDoc, true, _ls, false, false, _offsetTC);

                                XLogsNode.AppendChild(XLogNode);
                            }
                        }
                    }
                    XmlDocumentExtender.SaveTorbetor(XDoc, _FileName);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Asks for a CSV profile, then for columns, and reads the delimiter from the database
        /// parameter CSVDelimiter. It then writes one file for each entry of the dictionary
        /// returned by ToCSV. Cancelling either dialog ends without writing anything.
        /// </summary>
        private void ExportToCsv(System.Windows.Forms.Control _Sender, string _FileName, Logsheet.CSVFormat.ExportType _exportType, Logsheet _ls)
        {
            try
            {
                Logsheet.CSVFormat _format = new Logsheet.CSVFormat();

                string newFilename;
                frmChooseProfile _chooseProfile = new frmChooseProfile();
                ScreenManager.ScreenManager.SetFormLocation(_chooseProfile);
                if (_chooseProfile.ShowDialog(_Sender) == DialogResult.OK)
                {
                    CSVProfileItem _csvProfile = _chooseProfile.SelectedProfile;

                    // The columns form receives the export type and the sheet ID. It is given a
                    // stored profile only when the chosen item's ID is not -1.
                    frmChooseColumns _ColForm = new frmChooseColumns(_Sender, _exportType, _ls.ID.Value);

                    if (_csvProfile.ID != -1)
                    {
                        _ColForm.CsvProfileID = _csvProfile.ID;
                    }

                    ScreenManager.ScreenManager.SetFormLocation(_ColForm);
                    if (_ColForm.ShowDialog(_Sender) == DialogResult.OK)
                    {
                        _format = _ColForm.GetFormat();

                        //Delimiter
                        CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;

                        // A short-lived connection only reads the delimiter and is destroyed
                        // before any file is written. If the read fails, the delimiter left by
                        // GetFormat goes through the mapping below.
                        try
                        {
                            _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("Export to CSV", m_LogType);
                            _ipRemoteDB.GetParameter("CSVDelimiter", out _format.Delimiter);
                        }

                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }

                        finally
                        {
                            try
                            {
                                if (_ipRemoteDB != null)
                                {
                                    _ipRemoteDB.Destroy();
                                    _ipRemoteDB = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                        }

                        // Stored names are mapped to characters. Empty, unknown or null values
                        // fall back to ';', since a null string goes to the default case.
                        if (_format.Delimiter == "")
                        {
                            _format.Delimiter = ";";
                        }
                        else
                        {
                            switch (_format.Delimiter)
                            {
                                case "SEMICOLON":
                                    _format.Delimiter = ";";
                                    break;
                                case "COMMA":
                                    _format.Delimiter = ",";
                                    break;
                                case "TAB":
                                    _format.Delimiter = "\t";
                                    break;
                                case "SPACE":
                                    _format.Delimiter = " ";
                                    break;
                                default:
                                    _format.Delimiter = ";";
                                    break;
                            }
                        }

                        // Each key is a file name suffix, and each value is the full CSV text for
                        // that file.
                        Dictionary<string, string> x = _ls.ToCSV(_format);
                        foreach (string y in x.Keys)
                        {
                            // Each key is inserted before the extension. For example,
                            // "C:\out\sheet.csv" with key "_1" gives "C:\out\sheet_1.csv". Only a
                            // trailing ".csv" extension, in any case, is removed.
                            newFilename = (_FileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase) ? _FileName.Substring(0, _FileName.Length - 4) : _FileName) + y + ".csv";
                            // With AllInOneFile an existing file is replaced. Otherwise a free '
                            // (n)' suffix is chosen; for example, with 'sheet_1.csv' and 'sheet_1
                            // (1).csv' present, the data goes to 'sheet_1 (2).csv'.
                            if (File.Exists(newFilename))
                            {
                                if (_exportType == Logsheet.CSVFormat.ExportType.AllInOneFile)
                                {
                                    File.Delete(newFilename);
                                }
                                else
                                {
                                    int i = 1;
                                    // Counts up from 1 until the numbered name is free.
                                    while (File.Exists(newFilename.Substring(0, newFilename.Length - 4) + " (" + i + ").csv"))
                                    {
                                        i++;
                                    }
                                    newFilename = newFilename.Substring(0, newFilename.Length - 4) + " (" + i + ").csv";
                                }
                            }

                            // StreamWriter(string) writes UTF-8 and truncates any file still at
                            // the path.
                            StreamWriter _sw = new StreamWriter(newFilename);
                            _sw.Write(x[y]);
                            _sw.Close();
                            _sw.Dispose();
                            _sw = null;
                        }
                    }
                    // The column form is disposed whether or not the user confirmed it.
                    _ColForm?.Dispose();
                }
                else
                {
                    _chooseProfile?.Dispose();
                    return;
                }
                _chooseProfile?.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Exports the meta profile rows matching the sheet's profile name and IDs through
        /// MetadataManager.ExportLogSheetProfile, with a localized title. A ProfileID or
        /// AKProfileID of 0 or less is set to null on the filter object instead of being copied.
        /// </summary>
        public void DoExportLogSheetProfile(System.Windows.Forms.Control _Sender, Logsheet _ls)
        {
            try
            {
                LogsheetMetaProfile _lsmp = new LogsheetMetaProfile();

                _lsmp.Name.Value = _ls.MetaProfileName.Value;

                if (_ls.ProfileID.Value <= 0)
                {
                    _lsmp.LogsheetProfileID.SetToNull();
                }
                else
                {
                    _lsmp.LogsheetProfileID.Value = _ls.ProfileID.Value;
                }

                if (_ls.AKProfileID.Value <= 0)
                {
                    _lsmp.AKProfileID.SetToNull();
                }
                else
                {
                    _lsmp.AKProfileID.Value = _ls.AKProfileID.Value;
                }
                List<LogsheetMetaProfile> x = _lsmp.SelectFromDB<LogsheetMetaProfile>(false);
                MetadataII.MetadataManager.ExportLogSheetProfile(JallaDex.JallaDex.RsxMgr.GetString("METADATA_EXPORT_EXPORT_PROFILES"), x);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens a connection for the lookup and always destroys it. The finally block runs after
        /// the inner result is taken, so the list returned is complete. null is returned only when
        /// opening the connection or the call throws out of this method.
        /// </summary>
        public List<AutoExportFilenameWithXmlVersion> GetExportDirectory()
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;

            try
            {
                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("AutoExportLogsheet", m_LogType);

                return GetExportDirectory(_ipRemoteDB);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);

                return null;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        
        /// <summary>
        /// Reads every row of LogExportPaths and keeps those whose directory
        /// CPing.Ping.DirectoryExist accepts. A failed query gives an empty list, and an exception
        /// part way through returns the rows read so far. The reader is closed on both paths.
        /// </summary>
        public List<AutoExportFilenameWithXmlVersion> GetExportDirectory(CIpRemoteDb.CIpRemoteDb _ipRemoteDB)
        {
            SqlDataReader _DataReader = null;
            List<AutoExportFilenameWithXmlVersion> returnList = null;

            try
            {
                returnList = new List<AutoExportFilenameWithXmlVersion>();

                string sqlQuery = "SELECT DirectoryExport, version, TCOffset FROM LogExportPaths";

                if (_ipRemoteDB.Select(ref _DataReader, sqlQuery, new object[] { }) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (_DataReader.Read())
                    {
                        string filename = _DataReader.GetString(0);
                        Byte xmlversion;
                        if (!_DataReader.IsDBNull(1))
                        {
                            xmlversion = _DataReader.GetByte(1);
                        }
                        else
                        {
                            // A null version defaults to 2, the current XML format.
                            xmlversion = 2;
                        }

                        string exportTCOffset;
                        if (!_DataReader.IsDBNull(2))
                        {
                            // The offset is padded to eight digits; for example, 3600 becomes
                            // '00003600'. A null offset gives an empty string, the same value the
                            // XML writers use when no offset is given.
                            exportTCOffset =_DataReader.GetInt64(2).ToString("D8");
                        }
                        else
                        {
                            exportTCOffset = string.Empty;
                        }

                        // Directories that fail this check are left out of the list without any
                        // message.
                        if (CPing.Ping.DirectoryExist(filename))
                        {
                            returnList.Add(new AutoExportFilenameWithXmlVersion(filename, xmlversion, exportTCOffset));
                        }
                    }

                    // Closed and nulled here so the finally block does not close it a second time.
                    _DataReader.Close();
                    _DataReader = null;
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            finally
            {
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return returnList;
        }

        #endregion
    }
}
