/*
 * Part of LoggingManager that writes logsheets, logs and their deletions to XML files in every
 * configured export directory, runs SQL lookups for the asset items and media linked to a log or
 * logsheet, keeps the logsheet hierarchy refreshed through the global command queue, and drops
 * dragged assets into a logsheet. Each export method strips the name, asks GetFileNamesForGUID for
 * one free path per entry of GetExportDirectory, writes V1, V2 or delete XML to each path and
 * archives it through JobHistory.ArchiveXMLFile. Hierarchy refreshes share m_isRefreshingHierarchy
 * under m_lockRefreshingHierarchy, so at most one refresh is queued until RefreshHierarchyAfter
 * clears the flag. Almost every method catches and logs its own exceptions and returns a default
 * value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DragDropManager;
using static RenlaNix.CUtilities;
using static RenlaNix.CCShowDelegate;
using ScreenManager;
using XFileManager;
using UserManager;
using CommandQueuing;
using TorvoLinReturnCode;
using JallaDex;
using CLog = Log.CLog;
using IpdDataObject;
using CIpRemoteDb;
using IpdContextMenu;
using System.Xml;
using RenlaNix;
using MetadataII;
using IpdDataGridControl;
using KeywordOperations;
using IPClipManager;
using LorviDor;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using System.Security.Principal;
using ErrorManager;


namespace LoggingManager
{
    /// <summary>
    /// Contains all the operation for the logManager
    /// </summary>
    public partial class LoggingManager : IDisposable
    {
        #region private functions

        /// <summary>
        ///  Get the names of the files where we'll export the log or logsheet
        /// </summary>
        /// <param name="_EnumTypeOfFile">Type of the document</param>
        /// <param name="_name">Log or logsheet name</param>
        /// <param name="_Guid">GUID</param>
        /// <returns>File names</returns>
        private List<AutoExportFilenameWithXmlVersion> GetFileNamesForGUID(EnumTypeOfFile _EnumTypeOfFile, string _name, Guid _Guid)
        {
            // aPathList receives the export destinations, and aPathListRetour stays null unless at
            // least one destination exists, so callers get null both on an exception and when no
            // export directory is configured.
            List<AutoExportFilenameWithXmlVersion> aPathList = null;
        
            List<AutoExportFilenameWithXmlVersion> aPathListRetour = null;
            string path = String.Empty;
            string fileName = String.Empty;
            // Only names holding a unicode character are replaced, so all such names share the
            // same text and the GUID alone keeps their files apart.
            string sNameModified = _name;
            try
            {
                //check if the string contain unicode character
                if(CUtil.StringContainsUnicodeChar(_name))
                {
                    // Example: a logsheet whose name holds any unicode character gets
                    // "LS_UnicodeName_" followed by its GUID as its base name.
                    sNameModified = "UnicodeName";
                }

                // The prefix depends on the document type, and the two delete types ignore the
                // name entirely; an enum value with no case leaves fileName empty, so the path
                // becomes the directory followed by ".xml".
                switch (_EnumTypeOfFile)
                {
                    case EnumTypeOfFile.LogSheet:
                        fileName = "LS_";
                        // Example: name "Match1" gives "LS_Match1_" plus the GUID in its default
                        // hyphenated form, before the directory and ".xml" are added.
                        fileName += sNameModified + "_" + _Guid.ToString();
                        break;

                    case EnumTypeOfFile.Log:
                        fileName = "LOG_";
                        fileName += sNameModified + "_" + _Guid.ToString();
                        break;

                    case EnumTypeOfFile.DeleteLog:
                        fileName = "DELETE_LOG_";
                        fileName += _Guid.ToString();
                        break;

                    case EnumTypeOfFile.DeleteLogsheet:
                        fileName = "DELETE_LOGSHEET_";
                        fileName += _Guid.ToString();
                        break;
                }
                

                // Each destination carries Path, XmlVersion and OffsetTC; Path is joined to the
                // file name with plain concatenation, so it has to end with a directory separator
                // already.
                aPathList = GetExportDirectory();


                //Verify if we have path
                if (aPathList != null && aPathList.Count > 0)
                {
                    aPathListRetour = new List<AutoExportFilenameWithXmlVersion>();

                    // Records the paths chosen earlier in this call, so two destinations that
                    // point to the same directory still receive different file names.
                    List<string> aPathString = new List<string>();

                    foreach (AutoExportFilenameWithXmlVersion ePath in aPathList)
                    {
                        // Base candidate for this destination, before any collision suffix is
                        // added.
                        path = ePath.Path + fileName + ".xml";

                        //Verify if the file exist and if we don't already have the file name in the list
                        if (RenlaNix.CPing.Ping.FileExist(path) || aPathString.Contains(path))
                        {
                            // The counter starts at 1 and grows until neither the disk nor this
                            // call's earlier picks use the name; example: if "LOG_A_g.xml" and
                            // "LOG_A_g_1.xml" exist, _1 is tried and rejected, then
                            // "LOG_A_g_2.xml" is chosen.
                            int count = 1;

                            while (RenlaNix.CPing.Ping.FileExist(path.Replace(".xml", "_" + count + ".xml")) || aPathString.Contains(path.Replace(".xml", "_" + count + ".xml")))
                            {
                                count++;
                            }

                            path = path.Replace(".xml", "_" + count + ".xml");
                        }

                        aPathString.Add(path);
                        // The chosen path keeps its destination's XmlVersion and OffsetTC, so each
                        // caller can choose the output format per destination.
                        aPathListRetour.Add(new AutoExportFilenameWithXmlVersion(path, ePath.XmlVersion, ePath.OffsetTC));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as one from the file existence check, drops the partly built
                // list and makes the caller see null.
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            return aPathListRetour;
        }
        
        #endregion

        #region public function

        /// <summary>
        /// Public function that automatically export the logsheet based its name
        /// </summary>
        /// <param name="_logsheetID">Logsheet ID to export</param>
        public void AutoExportLogsheet(int _logsheetID)
        {
            try
            {
                Logsheet dataLosheet = new Logsheet();
                // Only the ID is set; every other field comes from the database load below.
                dataLosheet.ID.Value = _logsheetID;

                // Load the data
                if (dataLosheet.LoadFromDBEx(false) && dataLosheet.AutomaticExport.Value)
                {
                    // The && short-circuits, so AutomaticExport is read only after a successful
                    // load; the overload taking a Logsheet object exports without checking that
                    // flag.
                    AutoExportLogsheet(dataLosheet);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Public function that automatically export the logsheet based its name
        /// </summary>
        /// <param name="_logsheetData">Logsheet object to export</param>
        public void AutoExportLogsheet(Logsheet _logsheetData)
        {
            try
            {
                Logsheet logSheet = _logsheetData;
                // The nine characters ? < > * / \ : " | are stripped from the name one Replace at
                // a time; example: "Day 1: A/B" becomes "Day 1 AB", which is used both in the file
                // name and in the archive description.
                string stringModified = logSheet.Name.Value;
                // Remove the restricted characters which can't be in the file name.
                stringModified = stringModified.Replace("?", "");
                stringModified = stringModified.Replace("<", "");
                stringModified = stringModified.Replace(">", "");
                stringModified = stringModified.Replace("*", "");
                stringModified = stringModified.Replace("/", "");
                stringModified = stringModified.Replace(@"\", "");
                stringModified = stringModified.Replace(@":", "");
                stringModified = stringModified.Replace("\"", "");
                stringModified = stringModified.Replace("|", "");
                // Get the name of the files where the logsheet will be export.
                List<AutoExportFilenameWithXmlVersion> aPathList = GetFileNamesForGUID(EnumTypeOfFile.LogSheet, stringModified, logSheet.Guid.Value);

                //If atleast 1 file name is found
                if (aPathList != null)
                {
                    //For each file found
                    foreach (AutoExportFilenameWithXmlVersion filenameWithXmlVersion in aPathList)
                    {
                        // Only XmlVersion 2 selects V2; any other value, including 0, is written
                        // as V1. Each file is archived right after it is written, and because
                        // there is no try inside this loop, an exception on one destination ends
                        // the export for all remaining destinations.
                        if (filenameWithXmlVersion.XmlVersion == 2)// V2 version
                        {
                            //Save the file
                            ExportToXmlV2(filenameWithXmlVersion.Path, logSheet, false, filenameWithXmlVersion.OffsetTC);
                        }
                        else // V1 version
                        {
                            //Save the file
                            ExportToXmlV1(filenameWithXmlVersion.Path, logSheet, false, filenameWithXmlVersion.OffsetTC);
                        }

                        //Archive the file
                        JobHistory.ArchiveXMLFile(filenameWithXmlVersion.Path, JobHistory.BackupDirectoryType.eAvsConfigXml, RenlaNix.CIPRemoteConstants.operationType.eAutoExportLogsheet, RenlaNix.CIPRemoteConstants.JobHistoryStatus.jhsSuccessfull, true, "Autoexport Logsheet " + stringModified, -1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no indication that the export stopped.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Automatically export the log
        /// </summary>
        /// <param name="_log">Log to export</param>
        /// <param name="_parentLogsheet">Parent logheet to use for extraction proficle</param>
        public void AutoExportLog(IpdDataObject.Log _log, Logsheet _parentLogsheet)
        {
            try
            {
                // The file name is built from the parent logsheet's name and the log's own GUID,
                // so the result looks like "LOG_" plus the logsheet name, "_", the log GUID and
                // ".xml".
                string stringModified = _parentLogsheet.Name.Value;
                // Remove the restricted characters which can't be in the file name.
                stringModified = stringModified.Replace("?", "");
                stringModified = stringModified.Replace("<", "");
                stringModified = stringModified.Replace(">", "");
                stringModified = stringModified.Replace("*", "");
                stringModified = stringModified.Replace("/", "");
                stringModified = stringModified.Replace(@"\", "");
                stringModified = stringModified.Replace(@":", "");
                stringModified = stringModified.Replace("\"", "");
                stringModified = stringModified.Replace("|", "");
                // Get the name of the files where the log will be export.
                List<AutoExportFilenameWithXmlVersion> aPathList = GetFileNamesForGUID(EnumTypeOfFile.Log, stringModified, _log.Guid.Value);

                // Both documents are recreated inside the loop for each destination, so no XML is
                // shared between files.
                XmlDocument document = null;
                XmlDocument document2 = null;
                // A controller is attached to the log even when ProfileID is 0 or negative, in
                // which case it is a new controller with no profile loaded.
                MetadataController controller = new MetadataController();
                //Load the profile
                if (_log.ProfileID.Value > 0)
                {

                    // The LOG-type profile is loaded first and then the stored values for this
                    // log's ID are read into it, before the automatic keyword flag is set on the
                    // current profile.
                    controller.LoadProfile(_log.ProfileID.Value, CIPRemoteConstants.ProfileType.LOG);
                    controller.LoadValues(_log.ID.Value);
                    controller.CurrentProfile.IsAutomaticKeyword = true;
                }
                //Put the metadataController inside the log
                _log.MetadataController = controller;

                //If atleast 1 file name is found 
                if (aPathList != null)
                {
                    //For each file found
                    foreach (AutoExportFilenameWithXmlVersion filenameWithXmlVersion in aPathList)
                    {
                        // This inner try limits a failure to one destination: the exception is
                        // logged, that file is not archived, and the loop moves on to the next
                        // path.
                        try
                        {
                            XmlDeclaration dec;

                            if (filenameWithXmlVersion.XmlVersion == 2)// V2 version
                            {
                                // The declaration uses version "1.0" and the UTF-8 encoding's
                                // BodyName; on a new document DocumentElement is null, so
                                // InsertBefore places the declaration as the first node and the
                                // root appended next follows it.
                                document2 = new XmlDocument();
                                dec = document2.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                                document2.InsertBefore(dec, document2.DocumentElement);

                                // The node returned by ToXmlV2 becomes the document root; it
                                // receives the parent logsheet and this destination's OffsetTC.
                                document2.AppendChild(_log.ToXmlV2(document2, true, _parentLogsheet, false, true, filenameWithXmlVersion.OffsetTC));

                                //Save the file
                                document2.SaveTorbetor(filenameWithXmlVersion.Path);
                            }
                            else // V1 version
                            {
                                // The V1 branch builds the document the same way, but through
                                // ToXmlV1, which takes one flag fewer.
                                document = new XmlDocument();
                                dec = document.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                                document.InsertBefore(dec, document.DocumentElement);

                                document.AppendChild(_log.ToXmlV1(document, true, _parentLogsheet, false, filenameWithXmlVersion.OffsetTC));

                                //Save the file
                                document.SaveTorbetor(filenameWithXmlVersion.Path);
                            }

                            //Archive the file
                            JobHistory.ArchiveXMLFile(filenameWithXmlVersion.Path, JobHistory.BackupDirectoryType.eAvsConfigXml, RenlaNix.CIPRemoteConstants.operationType.eAutoExportLog, RenlaNix.CIPRemoteConstants.JobHistoryStatus.jhsSuccessfull, true, "Autoexport Log " + stringModified, -1);
                        }
                        catch (Exception ex)
                        {
                            // Only this destination is skipped; the outer catch handles failures
                            // that happen before the loop, such as loading the profile.
                            CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Automatically export the deleted logsheet
        /// </summary>
        /// <param name="_logsheet"> deleted Logsheet to export</param>
        public void AutoExportDeletedLogsheet(Logsheet _logsheet)
        {
            try
            {
                // The stripped name has no effect on the path, because GetFileNamesForGUID ignores
                // the name for DeleteLogsheet; it appears only in the archive description.
                string stringModified = _logsheet.Name.Value;
                // Remove the restricted characters which can't be in the file name.
                stringModified = stringModified.Replace("?", "");
                stringModified = stringModified.Replace("<", "");
                stringModified = stringModified.Replace(">", "");
                stringModified = stringModified.Replace("*", "");
                stringModified = stringModified.Replace("/", "");
                stringModified = stringModified.Replace(@"\", "");
                stringModified = stringModified.Replace(@":", "");
                stringModified = stringModified.Replace("\"", "");
                stringModified = stringModified.Replace("|", "");
                // Get the name of the files where the logsheet will be export.
                List<AutoExportFilenameWithXmlVersion> aPathList = GetFileNamesForGUID(EnumTypeOfFile.DeleteLogsheet, stringModified, _logsheet.Guid.Value);

                // One delete document is built once and saved unchanged to every destination,
                // whatever that destination's XmlVersion is.
                XmlDocument document = _logsheet.ToXMLDelete();
                //For each file found
                foreach (AutoExportFilenameWithXmlVersion filePathWithVersion in aPathList)
                {
                    //Save the file
                    document.SaveTorbetor(filePathWithVersion.Path);
                    //Archive the file
                    JobHistory.ArchiveXMLFile(filePathWithVersion.Path, JobHistory.BackupDirectoryType.eAvsConfigXml, RenlaNix.CIPRemoteConstants.operationType.eAutoExportDeleteLogsheet, RenlaNix.CIPRemoteConstants.JobHistoryStatus.jhsSuccessfull, true, "Autoexport DeleteLogsheet " + stringModified, -1);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Automatically export the deleted log
        /// </summary>
        /// <param name="_log"> deleted log to export</param>
        public void AutoExportDeletedLog(IpdDataObject.Log _log)
        {
            try
            {
                // Get the name of the files where the log will be export.
                List<AutoExportFilenameWithXmlVersion> aPathList = GetFileNamesForGUID(EnumTypeOfFile.DeleteLog, "", _log.Guid.Value);

                // As with logsheets, a single delete document serves every destination.
                XmlDocument document = _log.ToXMLDelete();
                //For each file found
                foreach (AutoExportFilenameWithXmlVersion filePathWithVersion  in aPathList)
                {
                    //Save the file
                    document.SaveTorbetor(filePathWithVersion.Path);
                    //Archive the file
                    JobHistory.ArchiveXMLFile(filePathWithVersion.Path, JobHistory.BackupDirectoryType.eAvsConfigXml, RenlaNix.CIPRemoteConstants.operationType.eAutoExportDeleteLog, RenlaNix.CIPRemoteConstants.JobHistoryStatus.jhsSuccessfull, true, "Autoexport DeleteLog " + _log.Guid.Value, -1);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Get all linked asset to the log
        /// </summary>
        /// <param name="_logID">Log id</param>
        /// <param name="_UseRightClause">to filter data with right</param>
        /// <returns></returns>
        public List<AssetItem> GetAllLogProtectedAssetItem(int _logID, bool _UseRightClause)
        {
            // Starts as an empty list; SelectFromDB then assigns it through its out argument, and
            // that result is returned as it is even when the call reports failure.
            List<AssetItem> aRetour = new List<AssetItem>();
            string sSqlQuery = "";
            
            try
            {
                // The outer select adds ProtectedMedia, IsPreview and a Duration equal to LimitOut
                // minus LimitIn to every asset item column, purely to drive the ORDER BY; the LEFT
                // joins keep items whose flags are missing.
                sSqlQuery = " SELECT LogSheetAsset.ProtectedMedia, LogsheetRelevantMedia.IsPreview ,(AssetItem.AssetItemTodLimitOut - AssetItem.AssetItemTodLimitIn) as Duration, AssetItem.* FROM AssetItem ";
                sSqlQuery += " LEFT JOIN MediaItem ON MediaItem.LouthID = AssetItem.SourceLouthID ";
                sSqlQuery += " LEFT OUTER JOIN LogSheetAsset ON AssetItem.AssetID = LogSheetAsset.AssetID ";
                sSqlQuery += " LEFT OUTER JOIN LogsheetRelevantMedia ON (LogsheetRelevantMedia.MediaID = MediaItem.MediaID ";
                // The nested select finds the log's logsheet, so IsPreview comes only from that
                // logsheet's relevant-media rows.
                sSqlQuery += " AND LogsheetRelevantMedia.LogSheetID = (SELECT LogSheetID FROM LOG WHERE Log.ID = @1)) ";
                sSqlQuery += " WHERE ";
                // The IN list is the union of two sets: clips linked to both the log and its
                // logsheet, and trains whose SourceLouthID matches a media item of one of the
                // logsheet's relevant media.
                sSqlQuery += " AssetItem.ID IN ";
                sSqlQuery += " ( ";
                sSqlQuery += "   SELECT AssetItem.ID " ;
                sSqlQuery += "   FROM AssetItem, LogSheetAsset, LogAsset, Log ";
	            sSqlQuery += "   WHERE  Log.ID = @1 ";
		        sSqlQuery += "   AND LogAsset.LogID = Log.ID ";
		        sSqlQuery += "   AND LogSheetAsset.LogsheetID = Log.LogSheetID ";
		        sSqlQuery += "   AND LogSheetAsset.AssetID = AssetItem.AssetID ";
		        sSqlQuery += "   AND LogAsset.AssetID = AssetItem.AssetID ";
                sSqlQuery += "   AND AssetItem.OnLine = 1 ";
                sSqlQuery += "   AND AssetItem.Status = 1 ";
                // Both branches keep only items with OnLine = 1, Status = 1 and the requested
                // Mode.
                sSqlQuery += "   AND AssetItem.Mode = @2 ";
                if (_UseRightClause)
                {
                    // The rights clause is raw SQL text from UserManager, appended to each branch
                    // of the union separately rather than passed as a parameter.
                    sSqlQuery += " AND " + this.UserManager.AssetItemClause;
                }
                sSqlQuery += "   UNION ";
	            sSqlQuery += "   SELECT AssetItem.ID " ;
                sSqlQuery += "   FROM AssetItem, Log, Media, MediaItem, LogsheetRelevantMedia ";
	            sSqlQuery += "   WHERE Log.ID = @1 ";
		        sSqlQuery += "   AND LogsheetRelevantMedia.LogsheetID = Log.LogsheetID ";
		        sSqlQuery += "   AND Media.ID = LogsheetRelevantMedia.MediaID ";
		        sSqlQuery += "   AND MediaItem.MediaID = Media.ID ";
		        sSqlQuery += "   AND MediaItem.LouthID = AssetItem.SourceLouthID ";
		        // The second branch admits only trains (IsTrain = 1), reached through relevant
		        // media, then media item, then the LouthID match.
		        sSqlQuery += "   AND AssetItem.IsTrain = 1 ";
                sSqlQuery += "   AND AssetItem.OnLine = 1 ";
                sSqlQuery += "   AND AssetItem.Status = 1 ";
                sSqlQuery += "   AND AssetItem.Mode = @2 ";
                if (_UseRightClause)
                {
                    sSqlQuery += " AND " + this.UserManager.AssetItemClause;
                }
                sSqlQuery += " ) ";
                // Protected items come first, then preview ones, then the longest; example: a
                // protected 10-second clip sorts above an unprotected 60-second train.
                sSqlQuery += " ORDER BY LogSheetAsset.ProtectedMedia DESC, LogsheetRelevantMedia.IsPreview DESC, Duration DESC ";

                // Load the object...
                Asset asset = new Asset();
                // Select...
                if (asset.SelectFromDB(sSqlQuery, new object[] { _logID, CIPRemoteConstants.Mode.MODE_VIDEO }, false, out aRetour) != TorvoLinReturnCode.General.Default.OK)
                {
                    // @1 is bound to the log ID and @2 to MODE_VIDEO, so only video-mode items are
                    // returned; a non-OK code is logged and the list is still returned.
                    CLog.Log.AddError(m_LogType, "GetAllLogProtectedAssetItem : Query failed ");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return aRetour;
        }


          /// <summary>
        /// Get all linked asset to the log
        /// </summary>
        public List<Int32> GetAllLogSheetProtectedAssetItemID(int _logSheetID, bool _UseRightClause)
        {
            // The connection and reader are declared outside the try so the finally block can
            // close them whatever happens.
            CIpRemoteDb.CIpRemoteDb cipsql = null;
            System.Data.SqlClient.SqlDataReader rd = null;
            string sSqlQuery = "";
            List<int> retour = new List<int>();

            try
            {
                cipsql = new CIpRemoteDb.CIpRemoteDb("GetAllLogSheetProtectedAssetItemID", m_LogType);
                // The query returns each asset item ID once: it starts from the logsheet's
                // relevant media and joins the logsheet's logs and their media items.
                sSqlQuery = "SELECT Distinct AssetItem.ID FROM LogsheetRelevantMedia ";
                sSqlQuery += "  JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID  ";

                sSqlQuery += "  JOIN Log  ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID   ";
                // The outer join matches logsheet clips on the same relevant media whose LimitIn
                // to LimitOut range contains a log's TimeCodePrimary.
                sSqlQuery += "  LEFT OUTER JOIN   ( LogsheetAsset ";
                sSqlQuery += "  JOIN Asset clip ";
                sSqlQuery += "  ON LogsheetAsset.AssetID = Clip.ID) ";
                sSqlQuery += "  ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID  ";
                sSqlQuery += "  AND Clip.LimitIn <= Log.TimeCodePrimary AND Clip.LimitOut >= Log.TimeCodePrimary ";
                // The AssetItem join requires a non-null AssetID, which drops the rows where the
                // outer join found no clip, so only clips covering at least one log's timecode
                // remain.
                sSqlQuery += "  JOIN AssetItem ON (LogsheetAsset.AssetID is not null AND   Clip.ID = AssetItem.AssetID ) ";
                
                // @1 is bound to _logSheetID and selects every log of that logsheet.
                sSqlQuery += " WHERE Log.LogsheetID = @1 ";

                if (_UseRightClause)
                {
                    // When rights are requested, the user's asset-item clause is appended as raw
                    // SQL.
                    sSqlQuery += " AND " + this.UserManager.AssetItemClause;
                }

                // Select...
                if (cipsql.Select(ref rd, sSqlQuery, new object[] { _logSheetID })
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    // Column 0 is read twice per row; the Contains check skips repeated IDs, and
                    // the IDs keep the order in which the reader returns them.
                    while (rd.Read())
                    {
                        if (!retour.Contains(rd.GetInt32(0)))
                        {
                            retour.Add(rd.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Its own try keeps a failing Close or Destroy from escaping the finally; the
                // reader is closed before the connection is destroyed.
                try
                {
                    if (rd != null)
                    {
                        rd.Close();
                        rd = null;
                    }
                    if (cipsql != null)
                    {
                        cipsql.Destroy();
                        cipsql = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return retour;
        }


        /// <summary>
        /// Get the first linked media to the log
        /// </summary>
        /// <param name="_logID">Log id</param>
        /// <returns></returns>
        private AssetItem GetLogProtectedAssetItem(int _logID, int _mediaID, bool _UseRights)
        {
            // Starts as a blank AssetItem that also runs the queries, so the method never returns
            // null; with no match or on error, callers get this blank instance.
            AssetItem retour = new AssetItem();
            string sSqlQuery = "";

            try
            {
                // Query 1/2 : Select the direct source of the log (the ones with a TC of the log, from a still or a video)...
                sSqlQuery = "SELECT AssetItem.* "
                    + "FROM  AssetItem "
                    + "JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.AssetID "
                    + " JOIN Asset ON AssetItem.AssetID = Asset.ID "
                    + " JOIN LogsheetRelevantMedia ON LogsheetAsset.LogsheetRelevantMediaID = LogsheetRelevantMedia.ID "
                    + " JOIN Log  ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID  "
                    + " AND Asset.LimitIn <= Log.TimeCodePrimary AND Asset.LimitOut >= Log.TimeCodePrimary " // We must ensure that the asset does contain the log TC.
                    + " WHERE Log.ID = @1 AND LogsheetRelevantMedia.MediaID = @2 AND AssetItem.Online = @3 ";
                // The rights clause limits only this first, direct-source query.
                if (_UseRights)
                {
                    sSqlQuery += " AND " + this.UserManager.AssetItemClause;
                }
                // Rows are sorted by Mode, so cl[0] is the matching item with the lowest Mode
                // value.
                sSqlQuery += " ORDER BY AssetItem.Mode";

                List<AssetItem> cl = new List<AssetItem>();
                // @1 is the log, @2 the relevant media and @3 ONLINE, so offline items are never
                // returned.
                if (retour.SelectFromDB(sSqlQuery, new object[] { _logID, _mediaID, CIPRemoteConstants.OnlineStatus.ONLINE }, false, out cl) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We have the asset item
                    if (cl.Count > 0)
                    {
                        // The first row wins; later rows for the same log are ignored.
                        retour = (AssetItem)cl[0];
                    }
                    // If we got no results, there is no direct source for the log. This log was probably added in a logsheet where all sources were protected (only train in the logsheet).
                    //   So to get train again, load train with LSM = 0 ..
                    else if (retour.SelectFromDB("SELECT AssetItem.* "
                        + "FROM  LogsheetRelevantMedia "
                        + " JOIN MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID "
                        + " JOIN AssetItem ON AssetItem.MediaItemID = MediaItem.ID " // Join on train
                        + " AND AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 "
                        + " JOIN Log ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID  "
                        + " WHERE Log.ID = @1 AND LogsheetRelevantMedia.MediaID = @2 AND AssetItem.Online = @3 "
                        + " ORDER BY AssetItem.Mode" // List the Mode.... We must ensure that it's the full train that is selected
                        , new object[] { _logID, _mediaID, CIPRemoteConstants.OnlineStatus.ONLINE }, false, out cl) == TorvoLinReturnCode.General.Default.OK
                        && cl.Count > 0)
                    {
                        // We have the large train item
                        retour = (AssetItem)cl[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // The result is whichever item was found, or the blank starting object.
            return retour;
        }

        /// <summary>
        /// Get the first linked media to the log
        /// </summary>
        /// <param name="_log">log</param>
        /// <returns></returns>
        private AssetItem GetLogProtectedAssetItem(IpdDataObject.Log _log, bool _UseRights)
        {
            // A blank item is returned when the logsheet has no preview relevant media.
            AssetItem retour = new AssetItem();

            try
            {
                //Get the relevant media list of the logsheet
                Logsheet dataLosheet = new Logsheet();
                // Only the ID is set on the logsheet before GetRelevantMedias is called on it.
                dataLosheet.ID.Value = _log.LogsheetID.Value;
                List<LogsheetRelevantMedia> relevantMediaList = dataLosheet.GetRelevantMedias();
                //Take the preview relevant media 
                LogsheetRelevantMedia logsheetRelevantMedia = relevantMediaList.Find(delegate(LogsheetRelevantMedia m)
                {
                    // List.Find returns the first preview entry, or null when none is flagged, and
                    // that null skips the lookup below.
                    return m.IsPreview.Value == true;
                });
                //have a logsheet relevant media
                if (logsheetRelevantMedia != null)
                {
                    // Delegates to the ID-based overload with the preview media, so only a source
                    // on the preview media can be found.
                    retour = GetLogProtectedAssetItem(_log.ID.Value, logsheetRelevantMedia.MediaID.Value, _UseRights);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return retour;
        }

        /// <summary>
        /// Get all the media of the logsheet
        /// </summary>
        /// <param name="_logID">Log id</param>
        /// <returns></returns>
        public List<Media> GetLogRelevantMedia(int _logID)
        {
            // SelectFromDB's return code is not checked; the caller gets whatever list it puts
            // into the out argument, ordered by media name.
            List<Media> retour = new List<Media>();

            try
            {
                Media selectMedia = new Media();

                selectMedia.SelectFromDB("SELECT Media.* "
                    + "FROM Media "
                    + "JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.MediaID = Media.ID "
                    + "JOIN Log ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID "
                    + "WHERE Log.ID = @1" + " Order By Media.Name",
                    new object[] { _logID }, false, out retour);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return retour;
        }

        /// <summary>
        /// Returns true only when the player has a current asset item, SpeedN is 0, and that item
        /// belongs to the log: a train must be a media item of the log's logsheet relevant media,
        /// and a clip must be linked to the log through LogAsset.
        /// </summary>
        public bool IsLogSynchronizableWithPlayer(int _logID, PlayerControler.CPlayerControler _player)
        {
            bool bRetour = false;
            try
            {
                // Check if the item is loaded on the player..
                if (_player.CurrentAssetItem != null && _player.SpeedN == 0)
                {
                    // Select the log and the asset..
                    AssetItem assetItem = _player.CurrentAssetItem;
                    // Declared inside the guarded block, so no database connection is opened while
                    // the player is moving or empty.
                    CIpRemoteDb.CIpRemoteDb cipSql = null;
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode resultat = TorvoLinReturnCode.General.Default.OK;
                    object oRes = null;

                    try
                    {
                        cipSql = new CIpRemoteDb.CIpRemoteDb("IsLogSynchronizableWithPlayer", m_LogType);

                        // TRAIN
                        if (assetItem.IsTrain.Value)
                        {
                            // Train case: counts links from the log's logsheet, through its
                            // relevant media, to the player item's MediaItemID.
                            resultat = cipSql.Scalar(ref oRes, "SELECT Count(*) " +
                                " FROM Log JOIN LogsheetRelevantMedia ON Log.LogsheetID = LogsheetRelevantMedia.LogsheetID " +
                                " Join MediaItem ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID " + 
                                " WHERE Log.ID = @1 AND MediaItem.ID = @2", new object[] { _logID, assetItem.MediaItemID.Value });
                            if (resultat == TorvoLinReturnCode.General.Default.OK)
                            {
                                // COUNT(*) comes back as a boxed int, so the cast unboxes it
                                // directly; any count above zero means the log can follow the
                                // player.
                                if (oRes != null && (int)oRes > 0)
                                {
                                    bRetour = true;
                                }
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, "Error SQL when Selecting Protected Train ");
                            }
                        }
                        else // CLIP
                        {
                            // Clip case: counts direct LogAsset links between the log and the
                            // player item's AssetID.
                            resultat = cipSql.Scalar(ref oRes, "SELECT Count(*) " +
                                " FROM Log JOIN LogAsset ON Log.ID = LogAsset.LogID " +
                                " WHERE Log.ID = @1 AND LogAsset.AssetID = @2", new object[] { _logID, assetItem.AssetID.Value });
                            if (resultat == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (oRes != null && (int)oRes > 0)
                                {
                                    bRetour = true;
                                }
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, "Error SQL when Selecting Associated clips ");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        // Destroying the connection has its own try, so a failure there is logged
                        // and the result already computed is still returned.
                        try
                        {
                            if (cipSql != null)
                            {
                                cipSql.Destroy();
                                cipSql = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return bRetour;
        }

        /// <summary>
        /// Check if we are in 64 keyword mode
        /// </summary>
        public void InitKeywordLength()
        {
            try
            {
                // The parameter "kw64" is read into str; an empty value counts as missing.
                string str = "";
                bool is64 = false;

                //check the paramater
                CIpRemoteDb.CIpRemoteDb dbUtils = new CIpRemoteDb.CIpRemoteDb("LoggingManager", m_LogType);
                dbUtils.GetParameter("kw64", out str);

                //if the paramater exist we try to parse the paramater
                if (str != "" && Boolean.TryParse(str, out is64))
                {
                    //check paramater value
                    if (is64)
                    {
                        m_KEYWORD_VALUE_MAX_LENGTH = 64;
                    }
                    else
                    {
                        m_KEYWORD_VALUE_MAX_LENGTH = 12;
                    }
                }
                else
                {
                    // set to 12 keywords
                    m_KEYWORD_VALUE_MAX_LENGTH = 12;
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs before an assignment, m_KEYWORD_VALUE_MAX_LENGTH keeps
                // its previous value.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load the log hierarchy
        /// </summary>
        public void RefreshHierarchy()
        {
            bool bWillRefresh = false;
            try
            {
                // The lock makes the check and the setting of m_isRefreshingHierarchy one step, so
                // concurrent callers queue at most one refresh; a call made while a refresh is
                // pending is dropped, not deferred.
                lock (m_lockRefreshingHierarchy)
                {
                    if (!m_isRefreshingHierarchy)
                    {
                        // The query text is set before queuing and is restricted by the user's
                        // logsheet clause; Left is bracketed because LEFT is an SQL keyword.
                        m_LogHierarchy.SQLQuery = "SELECT Logsheet.* FROM Logsheet WHERE " + this.UserManager.LogsheetClause + " ORDER BY Logsheet.[Left] ";
                        m_isRefreshingHierarchy = true;
                        bWillRefresh = true;
                    }
                }
                if (bWillRefresh)
                {
                    // Queuing happens outside the lock; InternalRefreshHierarchy runs the load on
                    // the queue, and RefreshEnded runs when the command completes.
                    CommandQueuing.CommandQueue.GlobalInstance.Enqueue("RefreshHierarchy", m_LogType, new Command.VoidDelegate(InternalRefreshHierarchy), RefreshEnded);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Refresh method executed when hierarchy is currently refreshing.
        /// Only one query at a time is performed.
        /// </summary>
        private void InternalRefreshHierarchy()
        {
            try
            {
                // Runs the SQLQuery set in RefreshHierarchy and reloads the hierarchy from the
                // database.
                m_LogHierarchy.RefreshFromDB();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Enqueued method has just been executed
        /// </summary>
        /// <param name="command"></param>
        private void RefreshEnded(Command command)
        {
            try
            {

                // Listeners are notified only when at least one handler is attached.
                if (HierarchyChanged != null)
                {
                    // Listeners are told on the UI thread through HierarchyChanged before the flag is cleared.
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(HierarchyChanged, this);
                }
                //Resend the refresh instruction to stay up to date.

                DelegateDo del = new DelegateDo(RefreshHierarchyAfter);
                // BeginInvoke runs RefreshHierarchyAfter asynchronously; clearing the flag there
                // is what lets the next RefreshHierarchy call queue again, and without it every
                // later refresh request would be ignored.
                del.BeginInvoke(null, this);


            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void RefreshHierarchyAfter()
        {
            try
            {
                // After this assignment, the next RefreshHierarchy call can build and queue a new
                // query.
                m_isRefreshingHierarchy = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Tells if the given ID is a son of the Father's ID
        /// </summary>
        /// <param name="_IDFather"></param>
        /// <param name="_IDSon"></param>
        /// <returns></returns>
        public bool IsSonOf(int _IDFather, int _IDSon)
        {
            // Returns false when the father ID is not in the loaded hierarchy, or when anything
            // fails.
            bool retour = false;
            try
            {
                Logsheet Father = GetLogsheetInHierarchy(_IDFather);

                if (Father != null)
                {
                    // The father found anywhere below the root then has its own subtree searched
                    // for the son.
                    retour = IsSonOf(Father, _IDSon);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// Tells if the given ID is a son of the Father's ID
        /// </summary>
        /// <param name="_Father"></param>
        /// <param name="_IDSon"></param>
        /// <returns></returns>
        private bool IsSonOf(Logsheet _Father, int _IDSon)
        {
            bool retour = false;
            try
            {

                // Any depth counts, not just direct children, and the father itself never matches
                // because only its descendants are searched; example: Root, then A, then B, then C
                // gives IsSonOf(A, C) true and IsSonOf(C, A) false.
                retour =     GetLogsheetInHierarchy(_IDSon, _Father) != null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }


        /// <summary>
        /// Find the logsheet corresponding of the given ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private Logsheet GetLogsheetInHierarchy(int _ID)
        {
            Logsheet retour = null;
            try
            {
                // Returns null while no hierarchy object exists.
                if (m_LogHierarchy != null)
                {
                    // The search starts at Root's children, so the root node itself is never
                    // returned.
                    retour = GetLogsheetInHierarchy(_ID, m_LogHierarchy.Root);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// Find the logsheet corresponding of the given ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private Logsheet GetLogsheetInHierarchy(int _ID, Logsheet _Recursiv)
        {
            Logsheet retour = null;
            try
            {
                if (_Recursiv != null)
                {
                    // All direct children are checked before any recursion; example: with children
                    // X and Y where Y has ID 5 and a grandchild under X also has ID 5, Y is
                    // returned.
                    for (int i = 0; i < _Recursiv.Children.Count; i++)
                    {
                        if (_Recursiv.Children[i].ID.Value == _ID)
                        {
                            retour = _Recursiv.Children[i];
                            break;
                        }
                    }

                    if (retour == null)
                    {
                        // If no direct child matches, each child's subtree is searched depth-first
                        // in list order, and the first hit stops the loop; the recursion goes as
                        // deep as the tree.
                        for (int i = 0; i < _Recursiv.Children.Count; i++)
                        {
                            retour = GetLogsheetInHierarchy(_ID, _Recursiv.Children[i]);
                            if (retour != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in one branch is logged and returns null for that branch, so the
                // parent loop continues with the next sibling.
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// Function that wait for the pm creation
        /// </summary>
        /// <param name="_tickets"> tickets concerned</param>
        /// <param name="_logsheetID">logsheet id</param>
        public void WaitPMCreation(uint[] _tickets, int _logsheetID)
        {
            try
            {
                // Each ticket is mapped to the same logsheet ID in m_aBackupTrains; if Add throws,
                // the tickets already added stay and the remaining ones are not added.
                foreach (uint ticket in _tickets)
                {
                    //Add the ticket in the dico with the logsheetID
                    m_aBackupTrains.Add(ticket,_logsheetID);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Do the drop in logSheet job
        /// </summary>
        /// <param name="_listAssetID"> List of media to drop in the logSheet</param>
        /// <param name="_parent">parent </param>
        /// <param name="_logsheet">selelcted logsheet</param>
        /// <returns></returns>
        public bool DoDropAssetInLogSheet(List<int> _listAssetID, Control _parent, Logsheet _logsheet)
        {
            // bOK is only ever set to true, so the loop condition never stops early and every path
            // shown returns true, even when an exception was logged.
            bool bOK = true;

            try
            {
                Asset assetTmp = null;
                Media mediaTmp = null;

                // The confirmation text includes the logsheet name through a formatted resource
                // string.
                string msgCaption = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_ASSOCIATE_CLIPS_MESSAGE", _logsheet.Name.Value);
                DialogResult dResult = TORVOLINMessageBox.ZensaRo.MessageBox.Show(_parent, msgCaption, JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INFOMSG_ASSOCIATE_CLIPS_TITLE"), MessageBoxButtons.YesNo);
                // The answer says whether the clips are associated as protected media (Yes) or not (No).
                if (dResult == DialogResult.Yes || dResult == DialogResult.No)
                {
                    // All assets are processed in list order; once the loop finishes,
                    // CreateAssociation is called once for the whole logsheet.
                    for (int i = 0; i < _listAssetID.Count && bOK != false; i++)
                    {
                        // The object initializer sets only AssetID, so the query returns every
                        // item of that asset, and only the first item decides whether it is
                        // handled as a train or a clip.
                        List<AssetItem> aAssetItemByID = new AssetItem() { AssetID = { Value = _listAssetID[i] } }.SelectFromDB<AssetItem>(false);

                        // Train path: the camera index is Camera.CompareTo('A') + 1, which, with
                        // Char.CompareTo returning the character difference, makes camera 'A' give
                        // 1 and 'C' give 3; an asset with no items takes the clip path.
                        if (aAssetItemByID.Count > 0 && aAssetItemByID[0].IsTrain.Value)
                        {
                            //Add the train into the logsheet
                            DoDropRecorderInLogsheet(aAssetItemByID[0].LsmSerialNum.Value, aAssetItemByID[0].Camera.Value.CompareTo('A') + 1, aAssetItemByID[0].Name.Value, aAssetItemByID[0].PrimaryTypeTCSource.Value, _logsheet);
                            bOK = true;
                        }
                        else
                        {
                            // Add the clip into the logsheet
                            assetTmp = new Asset();
                            // These new instances are placeholders; LoadAssetData overwrites both
                            // through its out parameters.
                            mediaTmp = new Media();

                            LoadAssetData(_listAssetID[i], out mediaTmp, out assetTmp);

                            // The logsheet's relevant-media count is updated before each clip
                            // association, not once for the whole drop.
                            UpdateLogsheetNbRelevantMedia(_logsheet);
                            // The user's answer is passed as a boolean for every clip in the drop.
                            AssociateAssetToLogsheet(_listAssetID[i], dResult == DialogResult.Yes, mediaTmp, assetTmp, _parent, _logsheet, false, false);
                        }
                    }

                    //Create the logsheet association!
                    CreateAssociation(AssociationType.LOGSHEET, _logsheet.ID.Value);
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
                    // Shortcuts are reactivated in finally, so this also happens after a declined
                    // dialog or a logged exception.
                    StaticMatrixFunction.matrix.ActivateShortcut();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return bOK;
        }
        #endregion
    }
}
