/*
 * Imports logsheets and logs from XML into the database, and also requests thumbnails and counts
 * export paths. Each public import exists in two forms: one opens its own CIpRemoteDb connection,
 * delegates, and destroys it in finally; the other uses a connection the caller passes in. The
 * import parses the logsheet or log with the V2 parser when the Version attribute is "2.0.1" and
 * with the V1 parser otherwise. On success it adds metadata, user fields and nested logs,
 * broadcasts created or updated events, and may auto-export. Clip and log associations are then
 * recomputed.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Xml;
using static RenlaNix.CUtilities;
using IpdDataObject;
using IpdDataObject.Classes;
using CIpRemoteDb;
using StatusPollingII;
using IpdConnection;

using CLog = Log.CLog;
using static XFileManager.CXFileManager;
using System.Windows.Forms;
using RenlaNix;
using MetadataII;
using UserManager;

namespace LoggingManager
{
    /// <summary>
    /// LoggingManager est la classe qui permet d'intéragir avec la base de données et qui permet de valider
    /// Si les informations saisies dans les modules de logging sont valides et cohérentes
    /// </summary>
    public partial class LoggingManager : IDisposable
    {
        /// <summary>
        /// Builds a map from each log id to its loaded log and its protected asset item, then
        /// passes the whole map to a single CreateThumbnailForLogs call. An id whose asset item is
        /// null or has a null ID is logged as an error and left out, so the rest of the batch still
        /// proceeds. An exception anywhere, including while loading a log, is logged and ends the
        /// call before any thumbnail is requested.
        /// </summary>
        public void GrabThumbnail(List<Int32> _Ids, Int32 _MediaID, Boolean _LaunchXFileError)
        {
            try
            {
                Dictionary<IpdDataObject.Log, AssetItem> LogsMedias = new Dictionary<IpdDataObject.Log, AssetItem>();
                IpdDataObject.Log _ExportLog;
                AssetItem l_AssetItem;
                foreach (Int32 id in _Ids)
                {
                    // A fresh Log is created for each id and filled from the database by its ID,
                    // so each map key is a separate instance.
                    _ExportLog = new IpdDataObject.Log();
                    _ExportLog.ID.Value = id;
                    _ExportLog.LoadFromDB();

                    // The asset is looked up by log id and media id, with the false flag passed
                    // through unchanged.
                    l_AssetItem = this.GetLogProtectedAssetItem(id, _MediaID, false);
                    if (l_AssetItem != null && !l_AssetItem.ID.IsNull)
                    {
                        LogsMedias.Add(_ExportLog, l_AssetItem);
                    }
                    else
                        CLog.Log.AddError(this.m_LogType, "No valid ProtectMedia for Log " + _ExportLog.ID.Value);
                }

                // Called even when the map is empty, for example when no id had a valid asset
                // item.
                XFileManager.CXFileManager.XFileManager.CreateThumbnailForLogs(LogsMedias, _LaunchXFileError);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }
        /// <summary>
        /// Single-log variant: it uses the supplied asset item when that item has an ID, and
        /// otherwise falls back to the log's protected asset item. For example, passing null for
        /// _AssetItem triggers the lookup below; if that also yields null or a null ID, only an
        /// error is logged.
        /// </summary>
        private void GrabThumbnail(IpdDataObject.Log _log, AssetItem _AssetItem, Boolean _launchXFileError)
        {
            try
            {
                if (_AssetItem == null || _AssetItem.ID.IsNull)
                {
                    _AssetItem = this.GetLogProtectedAssetItem(_log, false);
                }

                if (_AssetItem != null && !_AssetItem.ID.IsNull)
                {
                    XFileManager.CXFileManager.XFileManager.CreateThumbnailForLog(_log, _AssetItem, _launchXFileError);
                }
                else
                {
                    CLog.Log.AddError(this.m_LogType, "Could not generate Thumbnail for log " + _log.ID.Value + " : no ProtectMedia or preview media available");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Runs a scalar count over LogExportPaths on a short-lived connection. The result is 0
        /// when the return code is not OK or an exception is logged. The connection is destroyed in
        /// finally whether or not the query succeeded.
        /// </summary>
        public Int32 CountExportPaths()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;

            Object _procReturn = null;

            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;

            Int32 _count = 0;

            try
            {
                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("CountExportPaths", this.m_LogType);
                retCode = _ipRemoteDB.Scalar(ref _procReturn, "Select count(*) from LogExportPaths");
                // The scalar is read only on an OK return code; any other code leaves _count at 0.
                if (retCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    _count = (Int32)_procReturn;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            finally
            {

                // A failing Destroy is caught and logged on its own, so it does not replace the
                // count already computed.
                try
                {
                    if (_ipRemoteDB != null)
                    {
                        _ipRemoteDB.Destroy();
                        _ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }

            return _count;
        }


        /// <summary>
        /// Exécuté au import d'un logsheet avec tous ses logs
        /// </summary>
        public Boolean DoImportLogSheet(XmlElement _LogsheetNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out Logsheet _logsheet, out Boolean _isNewVersion, out List<XMLReturnCode> _errors)
        {
            // Same import with no parent control.
            return this.DoImportLogSheet(_LogsheetNode, _autoExportMode, out _logsheet, out _isNewVersion, out _errors, null);
        }
        /// <summary>
        /// Opens its own connection, delegates to the overload that takes a connection, and
        /// destroys the connection in finally. The out values are preset so they are defined even
        /// if creating the connection throws; in that case _logsheet and _errors stay null and the
        /// result is false.
        /// </summary>
        public Boolean DoImportLogSheet(XmlElement _LogsheetNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out Logsheet _logsheet, out Boolean _isNewVersion, out List<XMLReturnCode> _errors, Control _parent)
        {
            Boolean _result = false;
            _isNewVersion = false;
            _logsheet = null;
            _errors = null;

            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            try
            {
                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("DoImportLogSheet", this.m_LogType);

                // The connection is passed on so every database step of the import uses it.
                _result = DoImportLogSheet(_ipRemoteDB, _LogsheetNode, _autoExportMode, out _logsheet, out _isNewVersion, out _errors, _parent);

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                _result = false;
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
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            return _result;
        }
        public Boolean DoImportLogSheet(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, XmlElement _LogsheetNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out Logsheet _logsheet, out Boolean _isNewVersion, out List<XMLReturnCode> _errors)
        {
            // Same import on the caller's connection, with no parent control.
            return this.DoImportLogSheet(_ipRemoteDB, _LogsheetNode, _autoExportMode, out _logsheet, out _isNewVersion, out _errors, null);
        }

        /// <summary>
        /// Main logsheet import. In order it picks the metadata and user field nodes, parses the
        /// logsheet, and on success imports the profile header, user fields and nested logs. It
        /// then writes a summary log line, broadcasts changes, may auto-export, and finally
        /// recomputes clip associations. _logsheet and _errors are created before any parsing, so
        /// they are set even if an exception is logged early.
        /// </summary>
        public Boolean DoImportLogSheet(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, XmlElement _LogsheetNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out Logsheet _logsheet, out Boolean _isNewVersion, out List<XMLReturnCode> _errors, Control _parent)
        {
            Boolean _result = false;
            _isNewVersion = false;
            _logsheet = new Logsheet();
            // The logsheet date is set before parsing; DoImportLogV1 and DoImportLogV2 later copy
            // it into each nested log's primary timecode.
            _logsheet.Date.Value = StatusPollingII.StatusPollingClient.GetSDTIDateTime();
            _errors = new List<XMLReturnCode>();

            XmlNode MetadataNode;
            XmlNode UserFieldNode;
            // True by default and turned off only for the Logsheet_With_Log wrapper; the same
            // value goes to the logsheet parse and to every nested log parse.
            Boolean checkversion = true;
            try
            {
                // A Logsheet_With_Log element holds the logsheet data in its first child, so the
                // metadata and user field nodes are searched there. The Version test and the logs
                // lookup below still use the outer element.
                if (_LogsheetNode.Name == "Logsheet_With_Log")
                {
                    MetadataNode = _LogsheetNode.FirstChild.SelectSingleNode("MetadataDefinition");
                    UserFieldNode = _LogsheetNode.FirstChild.SelectSingleNode("UserFields");
                    checkversion = false;
                }
                else
                {
                    MetadataNode = _LogsheetNode.SelectSingleNode("MetadataDefinition");
                    UserFieldNode = _LogsheetNode.SelectSingleNode("UserFields");
                }

                // Only the exact string "2.0.1" selects the V2 path; a missing attribute or any
                // other value, such as "2.0", takes the V1 path.
                if (_LogsheetNode.HasAttribute("Version") && _LogsheetNode.GetAttribute("Version") == "2.0.1")
                {
                    /////Sauvegarde la info
                    _result = _logsheet.FromXmlV2(_ipRemoteDB, _LogsheetNode, (this.UserManager.UserID <= 0 ? (Int32?)null : this.UserManager.UserID), false, out _errors, this.m_LogHierarchy, out _isNewVersion, checkversion);


                    if (_result)
                    {
                        /////IMPORT DEL'ENTETE//////
                        if (MetadataNode != null)
                        {
                            // _ProfileID stays 0 only if no stored profile matches and the profile
                            // import does not set it.
                            Int32 _ProfileID = 0;
                            Int32 new_warningcount = 0;
                            Int32 new_nullcount = 0;

                            List<XMLReturnCode> ErrorList = new List<XMLReturnCode>();

                            List<string> createdProfessionalTypes = new List<string>();
                            // The profile is read from the first child of MetadataDefinition,
                            // taking the first LogsheetProfile element there.
                            XmlNode metaNodeRoot = MetadataNode.ChildNodes[0];
                            XmlNodeList LogsheetProfileNodelist = metaNodeRoot.SelectNodes("./LogsheetProfile");

                            // An existing meta profile is looked up first by GUID. A blank GUID or
                            // Guid.Empty falls back to a lookup by Name, which is tried only when
                            // exactly one Name element is present.
                            string GUID = CUtil.GetAttributeValue((XmlElement)LogsheetProfileNodelist[0], "GUID");
                            List<LogsheetMetaProfile> profiles = new List<LogsheetMetaProfile>(); ;
                            if (GUID.Trim() != "" && GUID != Guid.Empty.ToString())
                            {
                                profiles = new LogsheetMetaProfile() { Guid = { Value = new Guid(GUID) } }.SelectFromDB<LogsheetMetaProfile>(_ipRemoteDB, false);

                            }
                            else
                            {
                                XmlNodeList names = LogsheetProfileNodelist[0].SelectNodes("./Name");
                                if (names != null && names.Count == 1)
                                {
                                    profiles = new LogsheetMetaProfile() { Name = { Value = names[0].InnerText.Trim() } }.SelectFromDB<LogsheetMetaProfile>(_ipRemoteDB, false);
                                }
                            }
                            // When profiles match, the first one's ID is used; otherwise the
                            // profile node is imported as a new profile, which fills ErrorList and
                            // _ProfileID.
                            if (profiles.Count > 0)
                            {
                                _ProfileID = profiles[0].ID.Value;
                            }
                            else
                            {
                                // Of this call's outputs, only ErrorList is added to _errors
                                // further down.
                                MetadataII.MetadataManager.ImportLogSheetProfileNodeV2(MetadataNode, out ErrorList, out new_warningcount, out new_nullcount, createdProfessionalTypes, out _ProfileID, _parent, false);
                            }

                            // Reloads the profile by ID and copies its name, automatic keyword
                            // profile id and logsheet profile id onto the logsheet, then saves it.
                            // If the load fails, the logsheet keeps its parsed values.
                            LogsheetMetaProfile _meta = new LogsheetMetaProfile();
                            _meta.ID.Value = _ProfileID;
                            if (_meta.LoadFromDB())
                            {
                                _logsheet.MetaProfileName.Value = _meta.Name.Value;
                                // A null id is skipped so the value already on the logsheet is
                                // kept.
                                if (!_meta.AKProfileID.IsNull)
                                {
                                    _logsheet.AKProfileID.Value = _meta.AKProfileID.Value;
                                }
                                if (!_meta.LogsheetProfileID.IsNull)
                                {
                                    _logsheet.ProfileID.Value = _meta.LogsheetProfileID.Value;
                                }
                                _logsheet.UpdateInDB();
                            }

                            if (ErrorList.Count > 0)
                            {
                                _errors.AddRange(ErrorList);
                            }
                        }
                        /////IMPORT DES CHAMPS USAGERS ///////////////
                        if (UserFieldNode != null)
                        {
                            // The profile comes from _logsheet.ProfileID, which the header step
                            // above may just have changed, so that step must run first. Stored
                            // values are loaded, overwritten from the UserFields XML, and then
                            // saved back.
                            MetadataController metaController = new MetadataController();
                            metaController.LoadProfile(_logsheet.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Logsheet);
                            metaController.LoadValues(_logsheet.ID.Value);
                            List<XMLReturnCode> xmlreturnCodeList = new List<XMLReturnCode>();

                            metaController.CurrentProfile.DecodeDataXMLV2(UserFieldNode, out xmlreturnCodeList);
                            metaController.SaveValues(_logsheet.ID.Value);
                            if (xmlreturnCodeList.Count > 0)
                            {
                                _errors.AddRange(xmlreturnCodeList);
                            }
                        }



                        if (_LogsheetNode.Name == "Logsheet_With_Log")
                        {
                            // Both "logs" and "Logs" are accepted as the element name, with the
                            // lowercase form tried first.
                            XmlNode logsNode = _LogsheetNode.SelectSingleNode("logs");
                            if (logsNode == null)
                            {
                                logsNode = _LogsheetNode.SelectSingleNode("Logs");
                            }
                            if (logsNode != null)
                            {
                                // Each child node becomes a new Log under this logsheet; a failed
                                // log only adds to _errors and does not change _result.
                                foreach (XmlNode LogNode in logsNode.ChildNodes)
                                {
                                    List<XMLReturnCode> newErrors;
                                    IpdDataObject.Log _Newlog = new IpdDataObject.Log();
                                    // _isNewVersion is overwritten by each log, so after the loop
                                    // it holds the last nested log's value, or the logsheet
                                    // parse's value if there were none. That value also drives the
                                    // logsheet auto-export further down.
                                    DoImportLogV2(_ipRemoteDB, _logsheet, LogNode, checkversion, out _isNewVersion, out newErrors, ref _Newlog);
                                    _errors.AddRange(newErrors);
                                 
                                    // A log is exported when the logsheet asks for automatic
                                    // export and the mode is always, or ifNewVersion with this log
                                    // flagged as a new version. For example, mode ifNewVersion
                                    // with an unchanged log means no export.
                                    if( _logsheet.AutomaticExport.Value )
                                    {
                                        if (_autoExportMode == CIPRemoteConstants.AutoExportMode.always || 
                                            (_autoExportMode == CIPRemoteConstants.AutoExportMode.ifNewVersion && _isNewVersion != false  ) )
                                        {
                                            this.AutoExportLog(_Newlog, _logsheet);
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
                else
                {
                    /////Sauvegarde la info
                    _result = _logsheet.FromXml(_ipRemoteDB, _LogsheetNode, (this.UserManager.UserID <= 0 ? (Int32?)null : this.UserManager.UserID), false, out _errors, this.m_LogHierarchy, out _isNewVersion, checkversion);

                    if (_result)
                    {
                        ///////IMPORT DES CHAMPS USAGERS V1 ////////
                        if (UserFieldNode != null)
                        {
                            MetadataController metaController = new MetadataController();
                            metaController.LoadProfile(_logsheet.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Logsheet);
                            metaController.LoadValues(_logsheet.ID.Value);
                            List<XMLReturnCode> xmlreturnCodeList = new List<XMLReturnCode>();
                            // The V1 user field decode and save run only when a profile was
                            // loaded.
                            if (metaController.CurrentProfile != null)
                            {
                                metaController.CurrentProfile.DecodeDataXMLV1(UserFieldNode, out xmlreturnCodeList);
                                metaController.SaveValues(_logsheet.ID.Value);
                            }
                            
                        }

                        if (_LogsheetNode.Name == "Logsheet_With_Log")
                        {
                            XmlNode logsNode = _LogsheetNode.SelectSingleNode("logs");
                            if (logsNode == null)
                            {
                                logsNode = _LogsheetNode.SelectSingleNode("Logs");
                            }

                            if (logsNode != null)
                            {
                                // Unlike the V2 loop, nested V1 logs are imported with no
                                // auto-export step.
                                foreach (XmlNode LogNode in logsNode.ChildNodes)
                                {
                                    List<XMLReturnCode> newErrors;
                                    IpdDataObject.Log _Newlog = new IpdDataObject.Log();
                                    this.DoImportLogV1(_ipRemoteDB, _logsheet, LogNode, checkversion, out _isNewVersion, out newErrors, ref _Newlog);
                                    _errors.AddRange(newErrors);               
                                }
                            }
                        }
                    }
                }

                // Builds one message listing every XMLReturnCode on its own tab-indented line,
                // appended to the success or failure line.
                String errorMessage = "";
                if (_errors != null && _errors.Count > 0)
                {
                    errorMessage += "\r\n\t with logsheet errors :";
                    foreach (XMLReturnCode code in _errors)
                    {
                        errorMessage += "\r\n\t " + code.ToString();
                    }
                }
                if (_result)
                {
                    CLog.Log.AddLog(this.m_LogType, "Logsheet " + _logsheet.Name.Value + " succesfully imported." + errorMessage);
                }
                else
                {
                    CLog.Log.AddLog(this.m_LogType, " Failed to import logsheet " + _logsheet.Name.Value + "." + errorMessage);
                }

                if (_result)
                {
                    ///////NOTIFIE LES CLIENTS DES MODIFS///////////
                    if (_logsheet.ID.WasChanged)
                    {
                        //le log sheet est nouveau
                        this.m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventCreated(_logsheet.ID.Value, _logsheet.NParentID.Value, _logsheet);
                    }
                    else if (_logsheet.NParentID.WasChanged || _logsheet.Level.WasChanged)
                    {
                        //la position du log a été modifé
                        if (this.DoMoveLogsheet(_logsheet.ID.Value, _logsheet.NParentID.Value, _ipRemoteDB))
                        {
                            // This update event is sent only when DoMoveLogsheet succeeds.
                            this.m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventUpdated(_logsheet.ID.Value, _logsheet);
                        }
                    }
                    else
                    {
                        //informations modifiées
                        this.m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCasteventUpdated(_logsheet.ID.Value, _logsheet);
                    }

                    // A keyword whose ID changed was inserted during this import and is broadcast
                    // on its own.
                    foreach (Keyword wantedkeyword in _logsheet.Keywords)
                    {
                        if (wantedkeyword.ID.WasChanged)
                        {
                            //nouveau mot-clé
                            this.m_IPDConnection.pAVSP.IpClientKeywordNotify.BroadCastKeywordInserted(wantedkeyword);
                        }
                    }


                    // Same export rule as for nested logs, using _isNewVersion as the steps above
                    // left it.
                    if (_logsheet.AutomaticExport.Value)
                    {
                        if (_autoExportMode == CIPRemoteConstants.AutoExportMode.always ||
                            (_autoExportMode == CIPRemoteConstants.AutoExportMode.ifNewVersion && _isNewVersion != false ))
                        {
                            this.AutoExportLogsheet(_logsheet);
                        }
                    }
                }
                // Runs whether or not the import succeeded. A null flag counts as true, so
                // associations are recomputed unless the logsheet explicitly holds false.
                if (_logsheet.RecalculateClipLogAssociation.IsNull || _logsheet.RecalculateClipLogAssociation.Value)
                {
                    CreateAssociation(AssociationType.LOGSHEET, _logsheet.ID.Value);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Exécuté au import d'un log seulement
        /// </summary>
        public Boolean DoImportLog(XmlElement _LogNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out IpdDataObject.Log _log, out Boolean _isNewVersion, out List<XMLReturnCode> _errors)
        {
            Boolean _result = false;
            _isNewVersion = false;
            _log = null;
            _errors = null;

            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            try
            {
                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("DoImportLog", this.m_LogType);

                _result = DoImportLog(_ipRemoteDB, _LogNode, _autoExportMode, out _log, out _isNewVersion, out _errors);

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                _result = false;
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
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            return _result;
        }

        /// <summary>
        /// Imports one log that has no wrapping logsheet. The primary timecode dated here with the
        /// SDTI time is replaced by DoImportLogV1 or DoImportLogV2 with one dated from the parent
        /// logsheet. An empty Logsheet serves as the parent and is then used for the summary
        /// message and the export decision.
        /// </summary>
        public Boolean DoImportLog(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, XmlElement _LogNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out IpdDataObject.Log _log, out Boolean _isNewVersion, out List<XMLReturnCode> _errors)
        {
            Boolean _result = false;
            // This initial true is replaced by the out value of the V1 or V2 import.
            _isNewVersion = true;

            _log = new IpdDataObject.Log();
            _log.TimeCodePrimary.Value = new TimeCode();
            _log.TimeCodePrimary.Value.SetDate(StatusPollingII.StatusPollingClient.GetSDTIDateTime());
            _errors = new List<XMLReturnCode>();

            try
            {
                Logsheet _parentLogsheet = new Logsheet();
                // Same "2.0.1" rule as for logsheets.
                if (_LogNode.HasAttribute("Version") && _LogNode.GetAttribute("Version") == "2.0.1")
                {

                    // A standalone log is always parsed with version checking on.
                    _result = DoImportLogV2(_ipRemoteDB, _parentLogsheet, _LogNode, true, out _isNewVersion, out _errors, ref _log);
                }
                else
                {
                    _result = DoImportLogV1(_ipRemoteDB, _parentLogsheet, _LogNode, true, out _isNewVersion, out _errors, ref _log);
                }

                String errorMessage = "";
                if (_errors != null && _errors.Count > 0)
                {
                    errorMessage += "\r\n\t with log errors :";
                    foreach (XMLReturnCode code in _errors)
                    {
                        errorMessage += "\r\n\t " + code.ToString();
                    }
                }
                if (_result)
                {
                    CLog.Log.AddLog(this.m_LogType, "Log '" + _log.Description.Value + "' imported " + (_parentLogsheet != null ? " on logsheet " + _parentLogsheet.Name.Value : "") + " succesfully imported." + errorMessage);
                }
                else
                {
                    CLog.Log.AddLog(this.m_LogType, " Failed to import log '" + _log.Description.Value + "' " + (_parentLogsheet != null ? " on logsheet " + _parentLogsheet.Name.Value : "") + "." + errorMessage);
                }
                if (_result)
                {
                    // Notifie des changements
                    LogEventArg logArg = new LogEventArg();
                    // The event carries one entry with the log's logsheet id and log id; a changed
                    // log ID means a created event, otherwise an updated one.
                    logArg.LogEventArgEntries.Add(new LogEventArgEntry(_log.LogsheetID.Value, _log.ID.Value));
                    if (_log.ID.WasChanged)
                    {
                        this.m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogCreated(logArg);
                    }
                    else
                    {
                        this.m_IPDConnection.pAVSP.IpClientLoggingNotify.BroadCastlogUpdated(logArg);
                    }

                }
                // As in the logsheet import, only an imported log is exported; _parentLogsheet is
                // only the empty instance passed to the V1/V2 import, so its AutomaticExport is
                // whatever that import filled in.
                if (_result && _parentLogsheet.AutomaticExport.Value)
                {
                    if (_autoExportMode == CIPRemoteConstants.AutoExportMode.always ||
                        (_autoExportMode == CIPRemoteConstants.AutoExportMode.ifNewVersion && _isNewVersion != false ))
                    {
                        this.AutoExportLog(_log, _parentLogsheet);
                    }
                }
                // Runs whether or not the import succeeded, with no flag check, unlike the
                // logsheet path.
                this.CreateAssociation(AssociationType.LOG, _log.ID.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// V1 log parser. It dates the log's primary timecode from the parent logsheet and parses
        /// the node with FromXml. If parsing succeeds, an Auto_Keywords element exists and the log
        /// is a new version, it decodes those keywords into the log's metadata profile and saves
        /// them. It returns false on a failed parse or a logged exception.
        /// </summary>
        private Boolean DoImportLogV1(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, Logsheet ParentLogsheet, XmlNode LogNode, Boolean CheckVersion, out Boolean _isNewVersion, out List<XMLReturnCode> newErrors, ref IpdDataObject.Log _NewLog)
        {
            Boolean _result = true;
            _isNewVersion = false;
            newErrors = new List<XMLReturnCode>();
            try
            {
                XmlNode Automatickeywords = LogNode.SelectSingleNode("Auto_Keywords");
                _NewLog.TimeCodePrimary.Value = new TimeCode();
                _NewLog.TimeCodePrimary.Value.SetDate(ParentLogsheet.Date.Value);

                if (_NewLog.FromXml(_ipRemoteDB, (XmlElement)LogNode, ParentLogsheet, (this.UserManager.UserID <= 0 ? (Int32?)null : this.UserManager.UserID), false, out newErrors, out _isNewVersion, CheckVersion) == false)
                {
                    _result = false;
                }
                else
                {//selection des futurs automatic keyword

                    if (Automatickeywords != null)
                    {

                        // Keywords are written only for a new version, so re-importing an
                        // unchanged log leaves its stored automatic keywords as they are.
                        if (_isNewVersion)
                        {
                            // The parent's automatic keyword profile, when set, replaces the log's
                            // ProfileID; this must happen before LoadProfile reads it.
                            if (!ParentLogsheet.AKProfileID.IsNull)
                            {
                                _NewLog.ProfileID.Value = ParentLogsheet.AKProfileID.Value;
                            }
                            MetadataController metaController = new MetadataController();
                            metaController.LoadProfile(_NewLog.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Log);
                            metaController.LoadValues(_NewLog.ID.Value);
                            List<XMLReturnCode> XmlreturnCodeList = new List<XMLReturnCode>();
                            metaController.CurrentProfile.DecodeDataXMLV1(Automatickeywords, out XmlreturnCodeList);
                            metaController.SaveValues(_NewLog.ID.Value);

                        }
                    }

                }
            }
            catch (Exception q)
            {
                CLog.Log.AddException(this.m_LogType, q);
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// V2 counterpart of DoImportLogV1: it reads an AutomaticKeywords element and uses
        /// FromXmlV2 and DecodeDataXMLV2, with the same new-version and profile rules.
        /// </summary>
        private Boolean DoImportLogV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, Logsheet ParentLogsheet, XmlNode LogNode, Boolean CheckVersion, out Boolean _isNewVersion, out List<XMLReturnCode> newErrors, ref IpdDataObject.Log _NewLog)
        {
            Boolean _result = true;
            newErrors = new List<XMLReturnCode>();
            _isNewVersion = false;
            try
            {
                // The element name differs from V1, which looks for Auto_Keywords.
                XmlNode Automatickeywords = LogNode.SelectSingleNode("AutomaticKeywords");
                _NewLog.TimeCodePrimary.Value = new TimeCode();
                _NewLog.TimeCodePrimary.Value.SetDate(ParentLogsheet.Date.Value);


                if (_NewLog.FromXmlV2(_ipRemoteDB, (XmlElement)LogNode, ParentLogsheet, (this.UserManager.UserID <= 0 ? (Int32?)null : this.UserManager.UserID), false, out newErrors, out _isNewVersion, CheckVersion) == false)
                {
                    _result = false;
                }
                else
                {//selection des futurs automatic keyword

                    if (Automatickeywords != null)
                    {

                        if (_isNewVersion)
                        {
                            if (!ParentLogsheet.AKProfileID.IsNull)
                            {
                                _NewLog.ProfileID.Value = ParentLogsheet.AKProfileID.Value;
                            }
                            MetadataController metaController = new MetadataController();
                            metaController.LoadProfile(_NewLog.ProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.Log);
                            metaController.LoadValues(_NewLog.ID.Value);
                            List<XMLReturnCode> XmlreturnCodeList = new List<XMLReturnCode>();

                            metaController.CurrentProfile.DecodeDataXMLV2(Automatickeywords, out XmlreturnCodeList);
                            metaController.SaveValues(_NewLog.ID.Value);

                        }

                    }
                }
            }
            catch (Exception q)
            {
                CLog.Log.AddException(this.m_LogType, q);
                _result = false;
            }
            return _result;
        }

        /// <summary>
        /// Execute a l'import d'un logsheet delete
        /// </summary>
        public Boolean DoImportDeletedLogSheet(XmlElement _LogsheetNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out Boolean _HasBeenDeleted, out List<XMLReturnCode> _errors)
        {
            Boolean _result = false;
            _HasBeenDeleted = false;
            _errors = null;

            CIpRemoteDb.CIpRemoteDb _ipRemoteDB = null;
            try
            {
                _ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("DoImportDeletedLogSheet", this.m_LogType);

                _result = DoImportDeletedLogSheet(_ipRemoteDB, _LogsheetNode, _autoExportMode, out _HasBeenDeleted, out _errors);

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                _result = false;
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
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                    _result = false;
                }
            }
            return _result;
        }
        /// <summary>
        /// Delegates to the overload that also returns the old logsheet, which this overload
        /// discards.
        /// </summary>
        public Boolean DoImportDeletedLogSheet(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, XmlElement _LogsheetNode, CIPRemoteConstants.AutoExportMode _autoExportMode, out Boolean _HasBeenDeleted, out List<XMLReturnCode> _errors)
        {
            Logsheet _oldLogsheet;
            return this.DoImportDeletedLogSheet(_ipRemoteDB, _LogsheetNode, _autoExportMode, out _HasBeenDeleted, out _oldLogsheet, out _errors);
        }
        
    }
}
