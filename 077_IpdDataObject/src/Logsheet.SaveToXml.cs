/*
 * Turns a logsheet and its logs into export forms: CSV text split into one or more named files,
 * two XML element layouts for the logsheet, and a small XML document that names a logsheet to
 * delete. ToCSV reads the logs through GetLogs and fetches the relevant media once. It asks
 * getLogSheetInfo for each logsheet-level cell and GetClipForALog for each associated-clip cell.
 * ToXmlV1, ToXmlV2 and GetClipForALog each open their own database connection and release it, with
 * any reader still open, in a finally block. Every public method logs exceptions and returns what
 * it has built so far instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RenlaNix;
using JallaDex;
using CLog = global::Log.CLog;

using MetadataII;

#region using IpRemoteDb

using CIpRemoteDb;

#endregion

using System.Xml;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public partial class Logsheet
    {
        /// <summary>
        /// Returns the text of one logsheet-level cell for a CSV export. When m_ProfileID is
        /// positive, a UserField item is looked up in the logsheet's metadata profile. The profile
        /// and this logsheet's values are loaded again on every call, and the value whose
        /// definition ID equals the item's UFID is returned. Anything else, including a UserField
        /// with no matching definition, falls through to the switch on ColonneName. An unknown
        /// column name, or an exception, which is logged, yields an empty string.
        /// </summary>
        private String getLogSheetInfo(List<LogsheetRelevantMedia> _relevantMedias, FieldItem _lsItem)
        {
            try
            {
                if (_lsItem.FieldType == FieldTypes.UserField && (Int32)m_ProfileID > 0)
                {
                    MetadataII.MetadataController controller = new MetadataII.MetadataController();
                    controller.LoadProfile((Int32)m_ProfileID, CIPRemoteConstants.ProfileType.LOGSHEET);
                    controller.LoadValues(m_ID.Value);
                    foreach (ProfileUFs uf in controller.ListUFs)
                    {
                        if (uf.UFProfileDefinitionID.Value == _lsItem.UFID)
                        {
                            return uf.Value.Value;
                        }
                    }
                }

                switch (_lsItem.ColonneName)
                {
                    case LSName:
                        return Name.Value;

                    case LSDate:
                        // ToShortDateString follows the current culture, so the same logsheet can
                        // export different date text on machines with different regional settings.
                        return Date.Value.ToShortDateString();

                    case LSDescription:
                        return Description.Value;

                    case LSKeywords:
                        if (Keywords == null || Keywords.Count == 0)
                        {
                            return "";
                        }
                        // Keywords are trimmed and each one is followed by ';', then the last ';'
                        // is cut: " Goal" and "Team " give "Goal;Team". This separator is fixed
                        // and does not follow CSVFormat.Delimiter.
                        String keywords = "";
                        for (int i = 0; i < Keywords.Count; i++)
                        {
                            keywords += Keywords[i].Value.Value.Trim() + ";";
                        }
                        return keywords.Remove(keywords.Length - 1, 1);

                    case LSRelevantRecorder:
                        if (_relevantMedias.Count == 0)
                        {
                            return "";
                        }
                        // Takes the Media name of each relevant media in list order and joins them
                        // the same way: recorders named A and B give "A;B". An empty list gives an
                        // empty cell.
                        String recorders = "";
                        for (int i = 0; i < _relevantMedias.Count; i++)
                        {
                            recorders += _relevantMedias[i].Media.Value.Name.Value + ";";
                        }
                        return recorders.Remove(recorders.Length - 1, 1);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return "";
        }

        /// <summary>
        /// Builds CSV text keyed by file name. Logs are ordered by primary timecode. With
        /// RepeatLSFields off, the logsheet-level fields are written once as a block at the top of
        /// each file; with it on, they become extra columns on every log row. With SeparateFiles
        /// and a Log Date separator, a new file starts whenever the next log's short date differs
        /// from the current one. Cells are wrapped in double quotes and separated by Delimiter.
        /// Each dictionary value is the whole text of one file.
        /// </summary>
        public Dictionary<String, String> ToCSV(CSVFormat _format)
        {
            Dictionary<String, String> files = new Dictionary<String, String>();
            try
            {
                List<Log> logs = GetLogs();
                String fileName = "";
                String lsHeader = "";
                String lsValues = "";
                // Lines end with CR LF on every platform.
                String newLine = "\r\n";
                String line = "";
                // Set only when SeparateFiles is on and a FieldList item has a ColonneName equal
                // to FieldSeparator; if several items match, the last one is used.
                FieldItem separatorField = null;

                // GetLogs already returns logs ascending by primary timecode. Non-TOBO formats
                // sort again on the same key. TOBO keeps that order and instead drops any log
                // whose timecode equals the last kept one.
                if (_format.Format != CSVFormat.ExportType.TOBO)
                {
                    logs.Sort((_log1, _log2) => _log1.TimeCodePrimary.Value.CompareTo(_log2.TimeCodePrimary.Value));
                }
                else
                {
                    // Because the input is ordered, equal timecodes sit next to each other, so
                    // comparing with the previous kept log is enough: timecodes 10, 10, 12 keep
                    // the first 10 and the 12.
                    Comparison<Log> comparer = (_log1, _log2) => _log1.TimeCodePrimary.Value.CompareTo(_log2.TimeCodePrimary.Value);
                    Log previousLog = null;
                    List<Log> allLogs = logs;
                    logs = new List<Log>();
                    foreach (Log log in allLogs)
                    {
                        if (previousLog == null || comparer(log, previousLog) != 0)
                        {
                            logs.Add(log);
                            previousLog = log;
                        }
                    }
                }

                // Fetched once and passed to every getLogSheetInfo call, so the recorder column
                // reads the same list for the header block and for repeated columns.
                List<LogsheetRelevantMedia> relevantMedias = GetRelevantMedias();

                // With no logs the dictionary stays empty, even when the logsheet has fields of
                // its own to show.
                if (logs.Count > 0)
                {
                    Boolean newFile = true;

                    // Header block mode. LogSheet and UserField items are collected into one
                    // header row and one value row. The values are computed now because they do
                    // not change from log to log. The separator item is searched for in the same
                    // pass.
                    if (!_format.RepeatLSFields)
                    {
                        for (int i = 0; i < _format.FieldList.Length; i++)
                        {
                            if (_format.FieldList[i].FieldType == FieldTypes.LogSheet || _format.FieldList[i].FieldType == FieldTypes.UserField)
                            {
                                lsHeader += "\"" + _format.FieldList[i].Header + "\"" + _format.Delimiter;
                                lsValues += "\"" + getLogSheetInfo(relevantMedias, _format.FieldList[i]) + "\"" + _format.Delimiter;
                            }
                            if (_format.SeparateFiles && _format.FieldList[i].ColonneName == _format.FieldSeparator)
                            {
                                separatorField = _format.FieldList[i];
                            }
                        }
                        // Each piece ended with the delimiter. One trailing character is cut,
                        // which removes the delimiter when Delimiter is one character long, as the
                        // default ';' is.
                        if (lsHeader != "")
                        {
                            lsHeader = lsHeader.Remove(lsHeader.Length - 1, 1);
                            lsValues = lsValues.Remove(lsValues.Length - 1, 1);
                        }
                    }
                    else if (_format.SeparateFiles)
                    {
                        for (int i = 0; i < _format.FieldList.Length; i++)
                        {
                            if (_format.FieldList[i].ColonneName == _format.FieldSeparator)
                            {
                                separatorField = _format.FieldList[i];
                            }
                        }
                    }

                    // currentLog is the row being written and nextLog the log after it, which the
                    // TC Out, duration and file-split cells need. When newFile is set, nextLog
                    // holds the log that opens the new file.
                    Log nextLog = null;
                    Log currentLog = null;
                    for (int i = 0; i < logs.Count; i++)
                    {
                        // A file is opened on the first log and after a date change flagged by the
                        // previous row. The header block, if any, and the column header row are
                        // written at the top of every file.
                        if (newFile)
                        {
                            newFile = false;
                            nextLog = logs[i];
                            if (_format.SeparateFiles)
                            {
                                // Only a Log Date separator produces a named file. The name uses
                                // the opening log's date as dd-MM-yy. Normal exports prefix it
                                // with "_", the separator's header and "_", giving
                                // "_Header_dd-MM-yy.csv"; other formats use "dd-MM-yy.csv". A log
                                // with a null timecode gives an empty date part.
                                if (separatorField.ColonneName == LDate)
                                {
                                    String date = nextLog.TimeCodePrimary.IsNull ? "" : nextLog.TimeCodePrimary.Value.ToDateTime().ToString("dd-MM-yy");
                                    if (_format.Format == CSVFormat.ExportType.Normal)
                                    {
                                        fileName = "_" + separatorField.Header + "_" + date + ".csv";
                                    }
                                    else
                                    {
                                        fileName = date + ".csv";
                                    }
                                }
                            }
                            else
                            {
                                fileName = "";
                            }

                            // Dictionary.Add throws when the name already exists. The outer catch
                            // then logs the exception and the files built so far are returned.
                            files.Add(fileName, "");

                            if (!_format.RepeatLSFields && lsHeader != "")
                            {
                                files[fileName] += lsHeader + newLine;
                                files[fileName] += lsValues + newLine;
                                files[fileName] += newLine;
                            }

                            // The column header row lists every item that gets a cell on log rows:
                            // all items when RepeatLSFields is set, otherwise all items except
                            // LogSheet and UserField ones.
                            line = "";
                            for (int j = 0; j < _format.FieldList.Length; j++)
                            {
                                if (_format.RepeatLSFields || (_format.FieldList[j].FieldType != FieldTypes.LogSheet && _format.FieldList[j].FieldType != FieldTypes.UserField))
                                {
                                    line += "\"" + _format.FieldList[j].Header + "\"" + _format.Delimiter;
                                }
                            }
                            // Guards the trim. With no log-level columns the row stays empty and
                            // is written as a blank line.
                            if (line.Length > 0)
                            {
                                line = line.Remove(line.Length - 1, 1);
                            }
                            files[fileName] += line + newLine;
                        }

                        // Moves the window forward: the log prepared as next becomes current, and
                        // the following entry, or null after the last log, becomes next.
                        currentLog = nextLog;
                        nextLog = null;
                        if (i + 1 < logs.Count)
                        {
                            nextLog = logs[i + 1];
                        }
                        // Loads this log's keywords so the manual and participant keyword cells
                        // below read current data.
                        currentLog.RetrieveKeywordsFromDB();

                        line = "";
                        for (int j = 0; j < _format.FieldList.Length; j++)
                        {
                            FieldItem field = _format.FieldList[j];

                            // Repeated logsheet columns call getLogSheetInfo again for each row,
                            // so a UserField cell reloads the metadata profile for every log.
                            if (_format.RepeatLSFields && (field.FieldType == FieldTypes.LogSheet || field.FieldType == FieldTypes.UserField))
                            {
                                line += "\"" + getLogSheetInfo(relevantMedias, field) + "\"" + _format.Delimiter;
                                continue;
                            }

                            // FieldTypes.LogFields and LogUF have the same value as Log, so items
                            // created with those names also reach this switch.
                            if (field.FieldType == FieldTypes.Log)
                            {
                                switch (field.ColonneName)
                                {
                                    case LDate:
                                        line += "\"" + currentLog.TimeCodePrimary.Value.ToDateTime().ToShortDateString() + "\"" + _format.Delimiter;
                                        // A change of short date between this log and the next
                                        // sets newFile, and the next iteration opens a new file.
                                        // The check runs only when this row contains the Log Date
                                        // column and that column is also the separator.
                                        if (_format.SeparateFiles && nextLog != null && _format.FieldSeparator == LDate
                                            && currentLog.TimeCodePrimary.Value.ToDateTime().ToShortDateString() != nextLog.TimeCodePrimary.Value.ToDateTime().ToShortDateString())
                                        {
                                            newFile = true;
                                        }
                                        break;

                                    case LTC:
                                        line += "\"" + currentLog.TimeCodePrimary.Value.ToString(true, false) + "\"" + _format.Delimiter;
                                        break;

                                    case LTCOut:
                                        // TC Out is the next log's primary timecode. The last log,
                                        // or a next log whose ID equals 0, uses its own timecode,
                                        // so it ends where it starts.
                                        if (nextLog != null && nextLog.ID != 0)
                                        {
                                            line += "\"" + nextLog.TimeCodePrimary.Value.ToString(true, false) + "\"" + _format.Delimiter;
                                        }
                                        else
                                        {
                                            line += "\"" + currentLog.TimeCodePrimary.Value.ToString(true, false) + "\"" + _format.Delimiter;
                                        }
                                        break;

                                    case LDuration:
                                        // The duration comes from TimeCode.GetDuration, given this
                                        // log's timecode and the next one's. A failure is logged
                                        // and writes an empty quoted cell, so the row keeps its
                                        // column count. For the last log the cell is a TimeCode
                                        // built from the video format alone.
                                        if (nextLog != null && nextLog.ID != 0)
                                        {
                                            try
                                            {
                                                TimeCode duration = TimeCode.GetDuration(currentLog.TimeCodePrimary.Value, nextLog.TimeCodePrimary.Value);
                                                line += "\"" + duration.ToString(true, false) + "\"" + _format.Delimiter;
                                            }
                                            catch (Exception _e)
                                            {
                                                CLog.Log.AddException(m_LogType, _e);
                                                line += "\"\"" + _format.Delimiter;
                                            }
                                        }
                                        else
                                        {
                                            line += "\"" + new TimeCode(currentLog.TimeCodePrimary.Value.VideoFormat).ToString(true, false) + "\"" + _format.Delimiter;
                                        }
                                        break;

                                    case LDescription:
                                        // Description is trimmed. The Interest and Tape ID cells
                                        // print their values unchanged.
                                        line += "\"" + currentLog.Description.Value.Trim() + "\"" + _format.Delimiter;
                                        break;

                                    case LInterest:
                                        line += "\"" + currentLog.InterestLevel.Value + "\"" + _format.Delimiter;
                                        break;

                                    // Only keywords of type MANUAL are listed, joined by ';'. The
                                    // flag records whether a trailing ';' exists to remove, so a
                                    // log without such keywords gives an empty quoted cell and the
                                    // trim never eats the opening quote.
                                    case LManualKeyword:
                                        {
                                            Boolean hasManualKeyword = false;
                                            line += "\"";
                                            for (int k = 0; k < currentLog.Keywords.Count; k++)
                                            {
                                                if (currentLog.Keywords[k].Type.Value == CIPRemoteConstants.KeywordType.MANUAL)
                                                {
                                                    hasManualKeyword = true;
                                                    line += currentLog.Keywords[k].Value.Value.Trim() + ";";
                                                }
                                            }
                                            if (hasManualKeyword)
                                            {
                                                line = line.Remove(line.Length - 1, 1);
                                            }
                                            line += "\"" + _format.Delimiter;
                                        }
                                        break;

                                    // Same joining rule as the manual keyword cell, applied to
                                    // PARTICIPANT keywords.
                                    case LParticipantKeyword:
                                        {
                                            Boolean hasParticipantKeyword = false;
                                            line += "\"";
                                            for (int k = 0; k < currentLog.Keywords.Count; k++)
                                            {
                                                if (currentLog.Keywords[k].Type.Value == CIPRemoteConstants.KeywordType.PARTICIPANT)
                                                {
                                                    hasParticipantKeyword = true;
                                                    line += currentLog.Keywords[k].Value.Value.Trim() + ";";
                                                }
                                            }
                                            if (hasParticipantKeyword)
                                            {
                                                line = line.Remove(line.Length - 1, 1);
                                            }
                                            line += "\"" + _format.Delimiter;
                                        }
                                        break;

                                    // Runs one database query per log row; see GetClipForALog.
                                    case LAssociatedClip:
                                        line += "\"" + GetClipForALog(currentLog.ID.Value) + "\"" + _format.Delimiter;
                                        break;

                                    case LTapeID:
                                        line += "\"" + currentLog.TapeID.Value + "\"" + _format.Delimiter;
                                        break;
                                }
                            }

                            // An automatic-keyword column is filled only when the logsheet has an
                            // AK profile. If no definition matches UFID, the cell is left empty.
                            if (field.FieldType == FieldTypes.AutomaticKeyword)
                            {
                                String akValue = "";
                                // The AK profile is loaded and its values read for this log's ID,
                                // once per automatic-keyword column per log. The loop has no
                                // break, so if several definitions share UFID, the last one read
                                // wins.
                                if ((Int32)m_AKProfileID > 0)
                                {
                                MetadataII.MetadataController akController = new MetadataII.MetadataController();
                                akController.LoadProfile((Int32)m_AKProfileID, CIPRemoteConstants.ProfileType.AUTOMATIC_KEYWORD);
                                akController.LoadValues(currentLog.ID.Value);
                                foreach (ProfileUFs uf in akController.ListUFs)
                                {
                                    if (uf.UFProfileDefinitionID.Value == field.UFID)
                                    {
                                        akValue = uf.Value.Value;
                                    }
                                }
                                }
                                line += "\"" + akValue + "\"" + _format.Delimiter;
                            }
                        }

                        // Cuts the delimiter after the last cell, under the same one-character
                        // rule as the header.
                        line = line.Remove(line.Length - 1, 1);
                        files[fileName] += line + newLine;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return files;
        }

        /// <summary>
        /// Lists the display keys of the clips tied to a log, separated by commas without spaces.
        /// It returns an empty string when none is found or the query fails. Candidates are the
        /// online items of assets whose source LouthID belongs to a relevant media of the log's
        /// logsheet. An asset counts only when a LogAsset row links it to the log with a null
        /// ProtectedMediaID. The user manager's asset-item clause narrows the rows further. Rows
        /// are ordered by IsPreview, then LimitDuration, both descending.
        /// </summary>
        private String GetClipForALog(Int32 _logID)
        {
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader objReader = null;
            String clips = String.Empty;
            try
            {
                objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetClipForALog", m_LogType);
                String strQuery = "SELECT AssetItem.DisplayLsmKey FROM LogsheetRelevantMedia, MediaItem, AssetItem, Asset "
                    + " WHERE AssetItem.AssetID = Asset.ID AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND AssetItem.SourceLouthID=MediaItem.LouthID "
                    + "\tAND AssetItem.Online=@2"
                    + "\tAND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) "
                    + "\tAND EXISTS (SELECT 0 FROM LogAsset WHERE LogID=@1 AND LogAsset.AssetID=AssetItem.AssetID AND ProtectedMediaID is NULL) "
                    + " AND " + UserManager.CUserManager.UserManager.AssetItemClause
                    + " ORDER BY IsPreview DESC, LimitDuration DESC";

                // @1 is the log ID, used twice, and @2 is the ONLINE status byte. Null keys are
                // skipped: keys K1, null, K2 give "K1,K2".
                if (objIpRemoteDb.Select(ref objReader, strQuery, _logID, (Byte)CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK && objReader != null)
                {
                    while (objReader.Read())
                    {
                        if (!objReader.IsDBNull(0))
                        {
                            clips += objReader.GetString(0) + ",";
                        }
                    }
                    if (clips.Length > 0)
                    {
                        clips = clips.Substring(0, clips.Length - 1);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Cleanup errors are caught and logged on their own, so the clip list gathered so
                // far is still returned.
                try
                {
                    if (objReader != null)
                    {
                        objReader.Close();
                        objReader = null;
                    }
                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return clips;
        }

        /// <summary>
        /// Writes the logsheet as a version 1.0.0 XML element with name, date, description,
        /// optional profile name, backup trains, keywords (text in a Label attribute) and
        /// recorders. The element is created in _doc but not attached to it; the caller places it.
        /// Identity attributes are added only when _AddThirdPartyID is set. FromXml reads the same
        /// element and attribute names.
        /// </summary>
        public XmlElement ToXmlV1(XmlDocument _doc, Boolean _AddThirdPartyID)
        {
            XmlElement LogsheetNode = null;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb=null;
            System.Data.SqlClient.SqlDataReader objReader = null;
            try
            {
                
                // The connection is needed only for the backup-train query, but it is opened first
                // and held until the finally block.
                objIpRemoteDb=new CIpRemoteDb.CIpRemoteDb("ToXml",m_LogType);
                LogsheetNode = _doc.CreateElement("Logsheet");
                LogsheetNode.SetAttribute("Version", "1.0.0");

                if (_AddThirdPartyID)
                {
                    if (ThirdParty_ID.IsNull == false)
                    {
                        LogsheetNode.SetAttribute("ThirdParty_ID", (String)ThirdParty_ID);
                    }
                    if (Guid.IsNull == false)
                    {
                        LogsheetNode.SetAttribute("Guid", Guid.ToString());
                    }
                }

                //Ajout du nom dans la logsheet XML
                XmlElement ele = _doc.CreateElement("Name");
                XmlTools.SetElementValue(ele,Name.Value);
                LogsheetNode.AppendChild(ele);

                //Ajout de la date dans la logsheet XML
                ele = _doc.CreateElement("Date");
				// The invariant culture and a fixed MM/dd/yyyy pattern keep the date text
				// identical on every machine, unlike the culture-dependent CSV dates.
				XmlTools.SetElementValue(ele,Date.Value.ToString("MM/dd/yyyy",System.Globalization.DateTimeFormatInfo.InvariantInfo));
                LogsheetNode.AppendChild(ele);

                //Ajout de la description dans la logsheet XML
                ele = _doc.CreateElement("Description");
                XmlTools.SetElementValue(ele,Description.Value);
                LogsheetNode.AppendChild(ele);
				
				// The Profile element is written only for a non-empty meta profile name. FromXml
				// looks that name up to restore the profile.
				if (MetaProfileName != null && MetaProfileName != "")
				{
					ele = _doc.CreateElement("Profile");
					XmlTools.SetElementValue(ele, (String)MetaProfileName);
					LogsheetNode.AppendChild(ele);
				}

                //Ajout element clips associés

                String strQuery = "SELECT ClipMaterialID, LogsheetAsset.ProtectedMedia FROM AssetItem " +
				                    "JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.assetID "+
				                  "WHERE LogsheetID=@1 AND ClipMaterialID is not null";

                // Backup trains are the logsheet's assets that have a clip material ID. Type "1"
                // marks a protected media row and "2" the others. FromXml maps 1 back to a
                // protected status and any other number to unprotected.
                if(objIpRemoteDb.Select(ref objReader, strQuery, ID.Value)==TorvoLinReturnCode.General.Default.OK)
                {
                    // The BackupTrains element is added only when the query returns rows. The
                    // reader is closed and nulled here, so the finally block has nothing left to
                    // close on this path.
                    if (objReader.HasRows)
                    {
                        XmlElement BackupTrains = _doc.CreateElement("BackupTrains");
                        while (objReader.Read())
                        {
                            ele = _doc.CreateElement("BackupTrain");
							ele.SetAttribute("ClipMaterialID", objReader.GetString(0));
                            Boolean protectedMedia = objReader.GetBoolean(1);
                            String _type = "2";
                            if (protectedMedia)
                            {
                                _type = "1";
                            }
                            ele.SetAttribute("Type", _type);
                            BackupTrains.AppendChild(ele);
                        }
                        LogsheetNode.AppendChild(BackupTrains);
                    }
                    objReader.Close();
                    objReader = null;
                }


                #region Keywords
                //Ajout element mot-cle automatique
                XmlElement KeywordsNode;

                // The keyword type is written in lower case and passed through
                // IPD_CapitalizeFirstChar. FromXml upper-cases it before Enum.Parse, so the case
                // of the text does not matter on import.
                if (Keywords != null && Keywords.Count > 0)
                {
                    KeywordsNode = _doc.CreateElement("Keywords");
                    LogsheetNode.AppendChild(KeywordsNode);

                    for (Int32 i = 0; i < this.Keywords.Count; i++)
                    {
                        ele = _doc.CreateElement("Keyword");
                        ele.SetAttribute("Label", this.Keywords[i].Value.Value.Trim());
                        ele.SetAttribute("Type", StringExtend.IPD_CapitalizeFirstChar(this.Keywords[i].Type.Value.ToString().ToLower()));
                        KeywordsNode.AppendChild(ele);
                    }
                }

                #endregion Keywords

                #region RelevantRecorders

                //Ajout element recorders
                List<LogsheetRelevantMedia> ls_LogsheetRelevantMedias = GetRelevantMedias();
                XmlElement RelevantRecorders;


                // For each relevant media, its recorder-type MediaItem rows are read, ordered by
                // Online and then Mode, both ascending, and only the first row is written. LSMID
                // is always "0". A media with no such row writes nothing. The Recorders element is
                // attached only when at least one Recorder was written.
                if (ls_LogsheetRelevantMedias.Count > 0)
                {
                    RelevantRecorders = _doc.CreateElement("Recorders");

                    for (Int32 i = 0; i < ls_LogsheetRelevantMedias.Count; i++)
                    {
                        // The MediaID and recorder type set on tmpMedia are what the select below
                        // receives, together with the ordering in mediaOrder.
                        MediaItem tmpMedia = new MediaItem();
                        tmpMedia.MediaID.Value = ls_LogsheetRelevantMedias[i].MediaID.Value;
                        tmpMedia.Type.Value = CIPRemoteConstants.MediaItemType.MEDIA_TYPE_RECORDER;
                        orderBy<MediaItem> mediaOrder = new orderBy<MediaItem>();
                        mediaOrder.Add(tmpMedia, tmpMedia.Online, OrderType.inc);
                        mediaOrder.Add(tmpMedia, tmpMedia.Mode, OrderType.inc);
                        List<MediaItem> lstMedia = tmpMedia.SelectFromDB<MediaItem>(false, mediaOrder);
                        if (lstMedia.Count > 0)
                        {
                            tmpMedia = lstMedia[0];
                            ele = _doc.CreateElement("Recorder");
                            ele.SetAttribute("SerialNumber", tmpMedia.LsmSerialNum.Value.ToString());
                            ele.SetAttribute("LSMID", "0");
                            ele.SetAttribute("LouthID", tmpMedia.LouthID.ToString());
                            ele.SetAttribute("Camera", tmpMedia.Camera.Value.ToString());
                            if (ls_LogsheetRelevantMedias[i].IsPreview.Value == true)
                            {
                                ele.SetAttribute("PreviewRecorder", "true");
                            }
                            RelevantRecorders.AppendChild(ele);
                        }
                    }
                    if (RelevantRecorders.ChildNodes.Count > 0)
                    {
                        LogsheetNode.AppendChild(RelevantRecorders);
                    }
                }

                #endregion RelevantRecorders

                #region UserFields
                
                // User fields are encoded by the current profile of the stored MetadataController.
                // EncodeXMLV1 receives the controller and _doc, not LogsheetNode. Without a
                // controller or a profile, only an error is logged.
                if (MetadataController != null && MetadataController.CurrentProfile != null)
                {
                    MetadataController.CurrentProfile.EncodeXMLV1(MetadataController, _doc);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "No Profile for this logsheet");
                }
                
                #endregion
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (objReader != null)
                    {
                        objReader.Close();
                        objReader = null;
                    }
                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return LogsheetNode;
        }

        /// <summary>
        /// Writes the version 2.0.1 layout that FromXmlV2 reads. Compared with ToXmlV1, it adds the
        /// primary timecode table and the clip-log association flag, puts keyword text in the
        /// element body, names the recorder key UmID, always writes Camera and adds each recorder's
        /// AssociationType. It writes no Profile element and no user fields.
        /// </summary>
        public XmlElement ToXmlV2(XmlDocument _doc, Boolean _AddThirdPartyID)
        {
            XmlElement LogsheetNode = null;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader objReader = null;
            try
            {

                objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("ToXml", m_LogType);
                LogsheetNode = _doc.CreateElement("Logsheet");
                LogsheetNode.SetAttribute("Version", "2.0.1");
				
				//Add LogsheetInfo
				if (_AddThirdPartyID)
                {
					if (Guid.IsNull == false)
					{
						LogsheetNode.SetAttribute("GUID", Guid.Value.ToString());
					}
                    if (ThirdParty_ID.IsNull ==false)
                    {
                        LogsheetNode.SetAttribute("ThirdParty_ID", (String)ThirdParty_ID);
                    }
					// DBVersion carries the stored version number. On import, a number higher than
					// the stored row's marks the incoming copy as newer. DB_GUID comes from the
					// open connection's GetGuid.
					LogsheetNode.SetAttribute("DBVersion", Version.Value.ToString());
					LogsheetNode.SetAttribute("DB_GUID", objIpRemoteDb.GetGuid());
				}
                
                //Ajout du nom dans la logsheet XML
                XmlElement ele = _doc.CreateElement("Name");
                XmlTools.SetElementValue(ele,Name.Value);
                LogsheetNode.AppendChild(ele);

                //Ajout de la date dans la logsheet XML
				ele = _doc.CreateElement("Date");
				// FromXmlV2 parses this text back with CUtil.DateStringToDateTime.
				XmlTools.SetElementValue(ele, RenlaNix.CUtilities.CUtil.DateTimeToDateString(Date.Value));
				LogsheetNode.AppendChild(ele);
				
				//Ajout de l'attribut Timecode primaire dans la logsheet XML
                ele = _doc.CreateElement("TCTable");
				// The TC_PRIMARY value is written as its byte number, which FromXmlV2 casts back
				// to the enum.
				XmlTools.SetElementValue(ele, ((Byte)m_PrimaryTCType.Value).ToString());
				LogsheetNode.AppendChild(ele);
				
				//Ajout de l'attribut de correlation des logs dans la logsheet XML
				ele = _doc.CreateElement("ClipLogAssociation");
				// Written as "1" or "0". FromXmlV2 treats only 1 as true.
				XmlTools.SetElementValue(ele, AutoAssociateClips.Value ? "1" : "0");
				LogsheetNode.AppendChild(ele);
				
                //Ajout de la description dans la logsheet XML
                ele = _doc.CreateElement("Description");
                XmlTools.SetElementValue(ele,Description.Value);
                LogsheetNode.AppendChild(ele);

                //Ajout element clips associés

                String strQuery = "SELECT ClipMaterialID, LogsheetAsset.ProtectedMedia FROM AssetItem " +
                                    "JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.assetID " +
                                  "WHERE LogsheetID=@1 AND ClipMaterialID is not null";

                if (objIpRemoteDb.Select(ref objReader, strQuery, ID.Value) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (objReader.HasRows)
                    {
                        XmlElement BackupTrains = _doc.CreateElement("BackupTrains");
                        while (objReader.Read())
                        {
                            ele = _doc.CreateElement("BackupTrain");
                            ele.SetAttribute("ClipMaterialID", objReader.GetString(0));
                            Boolean protectedMedia = objReader.GetBoolean(1);
                            String _type = "2";
                            if (protectedMedia)
                            {
                                _type = "1";
                            }
                            ele.SetAttribute("Type", _type);
                            BackupTrains.AppendChild(ele);
                        }
                        LogsheetNode.AppendChild(BackupTrains);
                    }
                    objReader.Close();
                    objReader = null;
                }

                
                #region Keywords
                //Ajout element mot-cle automatique   
                XmlElement KeywordsNode;

                if (Keywords != null && Keywords.Count > 0)
                {
                    KeywordsNode = _doc.CreateElement("Keywords");
                    LogsheetNode.AppendChild(KeywordsNode);

                    for (Int32 i = 0; i < this.Keywords.Count; i++)
                    {
                        ele = _doc.CreateElement("Keyword");
						// Unlike V1, the keyword text is the element's content, which FromXmlV2
						// reads and trims.
						XmlTools.SetElementValue(ele, this.Keywords[i].Value.Value.Trim());
                        ele.SetAttribute("Type", StringExtend.IPD_CapitalizeFirstChar(this.Keywords[i].Type.Value.ToString().ToLower()));
                        KeywordsNode.AppendChild(ele);
                    }
                }

                #endregion
                #region RelevantRecorders

                //Ajout element recorders
                List<LogsheetRelevantMedia> ls_LogsheetRelevantMedias = GetRelevantMedias();
                XmlElement RelevantsRecorders;

                if (ls_LogsheetRelevantMedias.Count > 0)
                {
                    RelevantsRecorders = _doc.CreateElement("Recorders");
                    for (Int32 i = 0; i < ls_LogsheetRelevantMedias.Count; i++)
                    {
                        MediaItem tmpMedia = new MediaItem();
                        tmpMedia.MediaID.Value = ls_LogsheetRelevantMedias[i].MediaID.Value;


                        tmpMedia.Type.Value = CIPRemoteConstants.MediaItemType.MEDIA_TYPE_RECORDER;
                        orderBy<MediaItem> mediaOrder = new orderBy<MediaItem>();
                        mediaOrder.Add(tmpMedia, tmpMedia.Online, OrderType.inc);
                        mediaOrder.Add(tmpMedia, tmpMedia.Mode, OrderType.inc);
                        List<MediaItem> lstMedia = tmpMedia.SelectFromDB<MediaItem>(false, mediaOrder);
                        if (lstMedia.Count > 0)
                        {
                            tmpMedia = lstMedia[0];
                            ele = _doc.CreateElement("Recorder");
                            ele.SetAttribute("SerialNumber", tmpMedia.LsmSerialNum.Value.ToString());
                            ele.SetAttribute("LSMID", "0");
                            // The LouthID value is written under the attribute name UmID, which
                            // FromXmlV2 reads back into LouthID.
                            ele.SetAttribute("UmID", tmpMedia.LouthID.ToString());
                            // A null camera becomes an empty attribute. FromXmlV2 then cannot take
                            // its first character and leaves Camera unset.
                            if (tmpMedia.Camera.IsNull == false)
                            {
                                ele.SetAttribute("Camera", tmpMedia.Camera.Value.ToString());
                            }
                            else
                            {
                                ele.SetAttribute("Camera", "");
                            }
                            
                            if (ls_LogsheetRelevantMedias[i].IsPreview.Value == true)
                            {
                                ele.SetAttribute("PreviewRecorder", "true");
                            }
                            // AssociationType is written as its byte value. FromXmlV2 uses these
                            // values only when their count equals the number of recorders it
                            // keeps.
                            ele.SetAttribute("AssociationType", ((Byte)ls_LogsheetRelevantMedias[i].AssociationType.Value).ToString());
                            RelevantsRecorders.AppendChild(ele);
                        }
                    }
                    if (RelevantsRecorders.ChildNodes.Count > 0)
                    {
                        LogsheetNode.AppendChild(RelevantsRecorders);
                    }
                }

                #endregion RelevantRecorders
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (objReader != null)
                    {
                        objReader.Close();
                        objReader = null;
                    }
                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return LogsheetNode;
        }

		#region XmlDelete
		/// <summary>
		/// Builds a standalone document with a UTF-8 declaration and a DeleteLogsheet root carrying
		/// the Guid and, when set, the ThirdParty_ID. On an exception it logs it and returns the
		/// partly built document.
		/// </summary>
		public XmlDocument ToXMLDelete()
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
				// With a null reference node, InsertBefore places the declaration at the start of
				// the still-empty document.
				xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);

                XmlElement root = xmlDoc.CreateElement("DeleteLogsheet");
                if (m_ThirdParty_ID.IsNull == false)
                {
                    root.SetAttribute("ThirdParty_ID", m_ThirdParty_ID.Value);
                }
                
                root.SetAttribute("Guid", m_Guid.Value.ToString());
                xmlDoc.AppendChild(root);
            }
			catch (Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}

			return xmlDoc;
		}
		#endregion XmlDelete
    }
}
