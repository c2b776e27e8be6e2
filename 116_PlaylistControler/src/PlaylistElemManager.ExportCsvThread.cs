/*
 * Writes one playlist to a delimited text file. It loads the playlist whose ID is the parameters'
 * PK, optionally writes a playlist summary block, then a column header row built from the chosen
 * column items, then one row for each clip element. A running timecode that starts at RelativeTC
 * is advanced by each exported element's duration, so the T/C column shows where each clip starts.
 * When logs are requested, each clip row is followed by an extra header and one row per log linked
 * to the clip's asset, carrying keywords and profile user-field values. One database object and
 * one shared data reader serve the queries, and the outer finally releases both.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using ZaltaRel;
using RenlaNix;
using IpdDataObject;
using MetadataII;
using CIpRemoteDb;
using ComponentManager;
using ScreenManager;
using DragDropManager;
using BinManager;
using LorviDor;

using QuickFilterManager;
using IpdUtilities;


namespace PlaylistControler
{
    /// <summary>
    /// Manages the operations on playlist and playlist elements in the database such as CRUD and export.
    /// </summary>
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// The single object parameter fits the ParameterizedThreadStart signature. Any argument
        /// that is not an ExportThreadParameters makes the method return without writing or logging
        /// anything. Exceptions are logged and never rethrown, so a caller learns of a failure only
        /// through the log, and a partly written file can be left on disk.
        /// </summary>
        private void ThreadExportPlaylistToCsv(object _oExportThreadParameters)
        {
            // Declared before the try so the outer finally can call Destroy on it, even when the
            // failure happened partway through the export.
            CIpRemoteDb.CIpRemoteDb oCipDb = null;
            string localDelimiter;
            // Running start timecode for the next exported clip. It is seeded from RelativeTC and
            // grows by each clip's duration.
            TimeCode currentTc = TimeCode.Empty;
            string strSqlSelect = "";
            PlaylistItem pLdz = new PlaylistItem();
            // One reader variable is reused by every query in this method. Each use closes it and
            // sets it to null before the next query, and the finally closes whatever is still
            // open.
            SqlDataReader oDataReader = null;

            try
            {
                if (_oExportThreadParameters != null && _oExportThreadParameters is ExportThreadParameters)
                {
                    ExportThreadParameters pTh = (ExportThreadParameters)_oExportThreadParameters;
                    currentTc = pTh.RelativeTC;
                    // The label passed in carries the playlist PK, so entries logged for this
                    // connection can be tied to the export.
                    oCipDb = new CIpRemoteDb.CIpRemoteDb("Export PlayList to Csv : " + pTh.PK, this.m_LogType);
                    // When the connection status is not OK, control goes to the else branch, which
                    // logs "Bad Parameters" and writes no file.
                    if (oCipDb.Status == (Int32)TorvoLinReturnCode.General.Default.OK)
                    {
                        // The delimiter is read once and used for every row. The header trimming
                        // below removes a single trailing character, so it relies on the delimiter
                        // being one character long.
                        localDelimiter = GetCSVDelimiter();

                        // An empty destination path ends the export silently: nothing is written
                        // and nothing is logged.
                        if (pTh.DestinationFile.Length > 0)
                        {
                            pLdz.ID.Value = pTh.PK;

                            // Loads the playlist record and its element list. Both the
                            // video-format scan and the row loop below read PlaylistElems after
                            // this call.
                            if (pLdz.LoadFromDBEx() == true)
                            {
                                // A playlist with no elements logs "ClipListRecords ... not found"
                                // and creates no file, not even an empty one.
                                if (pLdz.PlaylistElems.Count > 0)
                                {
                                    string line;
                                    TimeCode playlistDur;
                                    string playlistDurStr = "N/A";
                                    // GetDuration takes these sizes by reference but only its
                                    // duration output is used. The same two variables are passed
                                    // for every element.
                                    Int16 dummyWaferWidth = 300;
                                    Int16 dummyHeight = 300;
                                    // Default format for every timecode built below. It is
                                    // replaced by the format of the first qualifying element in
                                    // the scan that follows.
                                    byte videoFormat = (byte)currentTc.VideoFormat;
                                    bool rc;

                                    // Opened with append set to false, so an existing file at this
                                    // path is overwritten. The finally below disposes the writer,
                                    // which flushes buffered rows even when an exception ends the
                                    // loop early.
                                    StreamWriter oStreamWrt = new StreamWriter(((ExportThreadParameters)_oExportThreadParameters).DestinationFile, false);
                                    try
                                    {


                                        if (pLdz.PlaylistElems != null && pLdz.PlaylistElems.Count > 0)
                                        {
                                            // Scans for the first Variation element whose
                                            // VideoFormat is above zero. The break keeps that
                                            // first match, so later elements never override it. If
                                            // no element qualifies, the format of RelativeTC is
                                            // kept.
                                            for (int i = 0; i < pLdz.PlaylistElems.Count; ++i)
                                            {
                                                if (pLdz.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Variation &&
                                                    pLdz.PlaylistElems[i].Value.VideoFormat.Value > 0)
                                                {
                                                    videoFormat = pLdz.PlaylistElems[i].Value.VideoFormat.Value;
                                                    break;
                                                }
                                            }
                                        }

                                        // Playlist summary: a header row of the tag fields, then
                                        // one quoted data row. Both are written before the column
                                        // header, and only when ExportPLData is set.
                                        if (pTh.ExportPLData == true)
                                        {
                                            // Playlist info there are String type columns => wrap quotation marks around
                                            string plHeader = m_PlaylistNameTag + localDelimiter				//Playlist name
                                                    + m_PlaylistDescriptionTag + localDelimiter					//Playlist description
                                                    + m_PlaylistLsmIDTag + localDelimiter						//Playlist ID
                                                    + m_PlaylistVideoFormatTag + localDelimiter					//Playlist Video Format
                                                    + m_PlaylistDurationTag + localDelimiter					//Playlist Total Duration
                                                    + m_PlaylistClipCountTag + localDelimiter					//Playlist Total Clips
                                                    + m_PlaylistAuxiliaryClipTag + localDelimiter				//Playlist Aux clip
                                                    + m_PlaylistOwnerTag + localDelimiter               		//Playlist owner
                                                    + m_PlaylistCreationDateTag;                                //Playlist creation date

                                            // Scalar SQL function that returns the playlist's
                                            // total video duration as an integer counter. @1 is
                                            // bound to the playlist ID passed to Select.
                                            string traceSqlTCWOP = "SELECT [dbo].[TorbetorFct_GetPLTotalVideoDuration] (@1)";

                                            if (oCipDb.Select(ref oDataReader, traceSqlTCWOP, pLdz.ID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                // The function returns a single row; the loop leaves
                                                // the last value read in Duration. If the Select
                                                // does not return OK, Duration keeps the value
                                                // loaded with the playlist.
                                                while (oDataReader.Read())
                                                {
                                                    pLdz.Duration.Value = oDataReader.GetInt32(0);
                                                }
                                            }

                                            // Closed at once because the same reader variable is
                                            // used again by the per-log keyword query further
                                            // down.
                                            if (oDataReader != null)
                                            {
                                                oDataReader.Close();
                                                oDataReader = null;
                                            }

                                            // A duration of -1 leaves playlistDurStr at "N/A". Any
                                            // other value is turned into a timecode in the
                                            // playlist's chosen video format and formatted.
                                            if (pLdz.Duration.Value == -1)
                                            {
                                                playlistDur = TimeCode.Empty;
                                            }
                                            else
                                            {
                                                // The integer counter is cast to unsigned and loaded
                                                // through SetIRQ. The element offsets in the main
                                                // loop are built the same way, so both use one unit.
                                                UInt32 totalCounter = (UInt32)pLdz.Duration.Value;
                                                playlistDur = new TimeCode(videoFormat);
                                                playlistDur.SetIRQ(totalCounter);
                                                playlistDurStr = playlistDur.ToString(true);
                                            }
                                            string plNum = "";
                                            // A null display number leaves plNum empty, which
                                            // gives an empty quoted cell rather than a missing
                                            // one.
                                            if (pLdz.DisplayLsmPlaylistNum.IsNull == false)
                                            {
                                                plNum = pLdz.DisplayLsmPlaylistNum.Value.Trim();
                                            }

                                            string strName = String.Empty;
                                            // The trimmed name is round-tripped through a byte
                                            // buffer sized by PlaylistNameSize. The rc flag set by
                                            // the first call is handed to the second, which
                                            // rebuilds the string written to the file.
                                            Byte[] buffer = CConvert.Converter.StringToByteArray(pLdz.Name.Value.Trim(), CIPRemoteConstants.PlaylistNameSize, out rc);
                                            strName = CConvert.Converter.ByteArrayToString(rc, buffer);

                                            // Every value is wrapped in double quotes and followed
                                            // by the delimiter, except the last. CRLF pairs in the
                                            // description become spaces so the row stays on one
                                            // line. With ";" as delimiter the row begins
                                            // "Name";"Description";"Num"... in the same order as
                                            // plHeader.
                                            line = "\"" + strName //name
                                                + "\"" + localDelimiter + "\"" + pLdz.Description.Value.Replace("\r\n", " ")
                                                + "\"" + localDelimiter + "\"" + plNum
                                                + "\"" + localDelimiter + "\"" + videoFormat
                                                + "\"" + localDelimiter + "\"" + playlistDurStr
                                                + "\"" + localDelimiter + "\"" + pLdz.ClipCount.Value
                                                + "\"" + localDelimiter + "\"" + pLdz.AuxTrackID.Value.Trim()
                                                + "\"" + localDelimiter + "\"" + (string)pLdz.Owner
                                                + "\"" + localDelimiter + "\"" + pLdz.creationDate.Value
                                                + "\"";

                                            oStreamWrt.WriteLine(plHeader);
                                            oStreamWrt.WriteLine(line);
                                        }
                                        //Write header
                                        line = "";
                                        // Builds the column header from the selected items in
                                        // their list order. Every cell in the element rows below
                                        // follows the same order, one cell per item.
                                        for (int i = 0; i < pTh.lItems.Count; ++i)
                                        {
                                            line += "\"" + pTh.lItems[i].Header + "\"" + localDelimiter;
                                        }

                                        // Drops the trailing delimiter. With items Clip and TC and
                                        // ";" as delimiter, "Clip";"TC"; becomes "Clip";"TC". An
                                        // empty item list leaves an empty string, Remove throws,
                                        // and the outer catch logs it before any element row is
                                        // written.
                                        line = line.Remove(line.Length - 1, 1);
                                        oStreamWrt.WriteLine(line);

                                        //Write Playlist Elem to file
                                        string playlistElemStr;
                                        string comment;
                                        string tcInsertStr;
                                        string spaceHolder;
                                        bool bfirstOne;
                                        string ufdata;
                                        string traceSqlTCODDroped;
                                        for (int i = 0; i < pLdz.PlaylistElems.Count; ++i)
                                        {
                                            // Only Variation elements that are not trains produce
                                            // a row. Any other element is skipped entirely,
                                            // including the timecode advance at the end of this
                                            // block, so it adds no time to the T/C column.
                                            if (pLdz.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Variation &&
                                                pLdz.PlaylistElems[i].Value.isTrain.Value == false)// For OpenMedia Doesn't show trains only clips
                                            {
                                                line = "";
                                                // Builds one cell per selected column. Each branch
                                                // appends its quoted value plus a delimiter, and the
                                                // last delimiter is removed after the loop.
                                                for (int j = 0; j < pTh.lItems.Count; ++j)
                                                {
                                                    // The comment cell joins several grid values, each
                                                    // followed by a space. For a comment C with jump
                                                    // mark "On Time" and forced delay D, the cell is "C
                                                    // On Time D ". "Stop_TransitionTimer" also adds the
                                                    // transition timer value right after the comment.
                                                    if (pTh.lItems[j].PlColType == CIPRemoteConstants.PlaylistColumnsType.PLCTComment)
                                                    {
                                                        comment = pLdz.PlaylistElems[i].Value.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.PLCTComment);
                                                        tcInsertStr = comment + " ";
                                                        if (comment == "Stop_TransitionTimer")
                                                        {
                                                            //| Stop/TransitionTimer n | TimerValue 
                                                            tcInsertStr += pLdz.PlaylistElems[i].Value.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.PLCTTransitionTimer) + " ";
                                                        }

                                                        spaceHolder = pLdz.PlaylistElems[i].Value.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.PLCTJumpMark);
                                                        tcInsertStr += spaceHolder + " ";

                                                        // The forced delay is appended only for the two
                                                        // on-time jump marks. Any other jump mark text is
                                                        // written alone, followed by its space.
                                                        if (spaceHolder == "On Time" || spaceHolder == "Jump On Time")
                                                        {
                                                            tcInsertStr += pLdz.PlaylistElems[i].Value.ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType.PLCTForcedDelay) + " ";
                                                        }

                                                        line += "\"" + tcInsertStr + "\"" + localDelimiter;
                                                    }
                                                    else if (pTh.lItems[j].PlColType == CIPRemoteConstants.PlaylistColumnsType.PLCTTC)
                                                    {
                                                        // Writes the running timecode before this element's
                                                        // duration is added, so the cell is the clip's
                                                        // start. The first row shows RelativeTC, and the
                                                        // second shows RelativeTC plus the first clip's
                                                        // duration.
                                                        line += "\"" + currentTc.ToString(true) + "\"" + localDelimiter;
                                                    }
                                                    else if (pTh.lItems[j].PlColType == CIPRemoteConstants.PlaylistColumnsType.PLCTKeyword)
                                                    {
                                                        // manage keywords
                                                        bfirstOne = false;
                                                        // Looks up the clip's keywords by its asset item ID.
                                                        // Only entries of type Keyword are kept here; parent
                                                        // keywords go to the next branch.
                                                        List<Keyword> list = CPlaylistControler.GetKeywordsOfAClip(pLdz.PlaylistElems[i].Value.AssetItemID.Value);
                                                        if (list != null && list.Count > 0)
                                                        {
                                                            line += "\"";
                                                            foreach (Keyword keyw in list)
                                                            {
                                                                // Each kept keyword is trimmed and followed by ";".
                                                                // For Goal and Foul, the cell text becomes
                                                                // "Goal;Foul;" before the last semicolon is removed.
                                                                if (keyw.Type.Value == CIPRemoteConstants.KeywordType.Keyword)
                                                                {
                                                                    bfirstOne = true;
                                                                    line += keyw.Value.Value.Trim() + ";";
                                                                }
                                                            }
                                                        }
                                                        // Set only when at least one matching keyword was
                                                        // appended, so the character removed is always the
                                                        // trailing ";". When the list holds only other
                                                        // types, nothing is removed and the cell closes as
                                                        // "".
                                                        if (bfirstOne == true)
                                                        {
                                                            line = line.Remove(line.Length - 1, 1);
                                                        }

                                                        line += "\"" + localDelimiter;
                                                    }
                                                    else if (pTh.lItems[j].PlColType == CIPRemoteConstants.PlaylistColumnsType.PLCTParentKeyword)
                                                    {
                                                        // manage keywords
                                                        bfirstOne = false;
                                                        // Same construction as the keyword branch, but it
                                                        // keeps only ParentKeyword entries from the same
                                                        // lookup.
                                                        List<Keyword> list = CPlaylistControler.GetKeywordsOfAClip(pLdz.PlaylistElems[i].Value.AssetItemID.Value);
                                                        if (list != null && list.Count > 0)
                                                        {
                                                            line += "\"";
                                                            foreach (Keyword keyw in list)
                                                            {
                                                                if (keyw.Type.Value == CIPRemoteConstants.KeywordType.ParentKeyword)
                                                                {
                                                                    bfirstOne = true;
                                                                    line += keyw.Value.Value.Trim() + ";";
                                                                }
                                                            }
                                                        }
                                                        if (bfirstOne == true)
                                                        {
                                                            line = line.Remove(line.Length - 1, 1);
                                                        }

                                                        line += "\"" + localDelimiter;
                                                    }
                                                    else if (pTh.lItems[j].PlColType == CIPRemoteConstants.PlaylistColumnsType.PLCTClip)
                                                    {
                                                        line += "\"";
                                                        // The clip name is formatted by the element itself
                                                        // for this column type. When the text is not empty,
                                                        // it is round-tripped through a byte buffer sized by
                                                        // ClipNameSize and then trimmed.
                                                        string currentDatStr = pLdz.PlaylistElems[i].Value.ConvertElemDataToGridData(pTh.lItems[j].PlColType);
                                                        // Workaround for clip name
                                                        // Avoid to show the space marker at end of empty string in the CSV file
                                                        if (!String.IsNullOrEmpty(currentDatStr))
                                                        {
                                                            string strName = String.Empty;
                                                            // As with the playlist name, rc from the encoding
                                                            // call tells ByteArrayToString how to rebuild the
                                                            // text.
                                                            Byte[] buffer = CConvert.Converter.StringToByteArray(currentDatStr, CIPRemoteConstants.ClipNameSize, out rc);
                                                            
                                                            strName = CConvert.Converter.ByteArrayToString(rc, buffer);
                                                            line += strName.Trim();
                                                        }

                                                        line = line ?? "";
                                                        line += "\"" + localDelimiter;
                                                    }
                                                    else
                                                    {
                                                        line += "\"";
                                                        // Every other column type takes the element's own
                                                        // grid text for that column, trimmed. Null or empty
                                                        // text gives an empty quoted cell.
                                                        string currentDatStr = pLdz.PlaylistElems[i].Value.ConvertElemDataToGridData(pTh.lItems[j].PlColType);
                                                        if (currentDatStr != null && currentDatStr != "")
                                                        {
                                                            line += currentDatStr.Trim();
                                                        }

                                                        line = line ?? "";
                                                        line += "\"" + localDelimiter;
                                                    }
                                                }

                                                // Removes the last cell's trailing delimiter before
                                                // the row is written.
                                                line = line.Remove(line.Length - 1, 1);
                                                oStreamWrt.WriteLine(line);

                                                Int32 duree = 0;
                                                bool bIsLoop = false;
                                                // Only the duration output is used. It is in the
                                                // same counter unit as the playlist total and
                                                // advances currentTc by this clip's length, in the
                                                // chosen video format.
                                                GetDuration(pLdz.PlaylistElems[i].Value, null, false, ref dummyWaferWidth, ref dummyHeight, ref duree, ref bIsLoop);
                                                TimeCode offsetTC = new TimeCode(videoFormat);
                                                offsetTC.SetIRQ((UInt32)duree);
                                                // TimeCode addition: after this line currentTc holds
                                                // the start of the next exported clip.
                                                currentTc += offsetTC;

                                                //metadata
                                                if (pTh.ExportWithLogs == true)
                                                {
                                                    // Log export runs once per exported element. It
                                                    // writes an extra header row followed by one row per
                                                    // log, right after that element's own row.
                                                    List<IpdDataObject.Log> LogList = new List<IpdDataObject.Log>();
                                                    IpdDataObject.Log oLog = new IpdDataObject.Log();
                                                    Logsheet logsheet = new Logsheet();
                                                    Profile userfieldP = new Profile();
                                                    Profile analK = new Profile();
                                                    Int32 countAK = 0;
                                                    Int32 countUF = 0;

                                                    // Selects logs linked, through LogAsset, to the
                                                    // asset behind this element's asset item. DISTINCT
                                                    // keeps one row per log.
                                                    strSqlSelect = "Select distinct [Log].* from [Log],LogAsset,LogSheet,AssetItem where " +
                                                    " LogAsset.AssetID in (select AssetItem.AssetID FROM AssetItem  where AssetItem.ID = @1) and LogAsset.LogID = [Log].ID";

                                                    // The asset item ID binds to @1. If the call does
                                                    // not return OK or finds no logs, nothing is written
                                                    // after the element's row.
                                                    if (oLog.SelectFromDB(strSqlSelect, new object[] { pLdz.PlaylistElems[i].Value.AssetItemID.Value }, false, out LogList) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                    {
                                                        MetadataController metadataAnal = new MetadataController();
                                                        MetadataController metadaUF = new MetadataController();

                                                        // First pass over the logs. It loads each one's
                                                        // logsheet and records the largest user-field count
                                                        // and the largest automatic-keyword count, so the
                                                        // extra header has enough columns for the widest
                                                        // logsheet.
                                                        if (LogList.Count > 0)
                                                        {
                                                            foreach (IpdDataObject.Log oItem in LogList)
                                                            {
                                                                logsheet.ID.Value = oItem.LogsheetID.Value;
                                                                if (logsheet.LoadFromDBEx() == true)
                                                                {
                                                                    // A profile ID above zero means the logsheet has
                                                                    // user fields. An automatic-keyword profile is
                                                                    // checked the same way on its own ID just below.
                                                                    if (logsheet.ProfileID.Value > 0)// have Userfield
                                                                    {
                                                                        metadaUF.LoadProfile(logsheet.ProfileID.Value, CIPRemoteConstants.ProfileType.UserField);
                                                                        userfieldP.ID.Value = logsheet.ProfileID.Value;
                                                                        Int32 tmpCount = metadaUF.ListUFs.Count;
                                                                        if (tmpCount > countUF)
                                                                        {
                                                                            countUF = tmpCount;
                                                                        }
                                                                    }
                                                                    if (logsheet.AKProfileID.Value > 0) // have analytic
                                                                    {
                                                                        analK.ID.Value = logsheet.AKProfileID.Value;
                                                                        metadataAnal.LoadProfile(logsheet.AKProfileID.Value, CIPRemoteConstants.ProfileType.AutomaticKeyword);
                                                                        Int32 tmpCount = metadataAnal.ListUFs.Count;
                                                                        if (tmpCount > countAK)
                                                                        {
                                                                            countAK = tmpCount;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // add extra header
                                                            playlistElemStr = localDelimiter + "\"Event Name\"" + localDelimiter + "\"Date\""
                                                                + localDelimiter + "\"T/C\"" + localDelimiter + "\"Description\"" + localDelimiter + "\"Interest Level\"" + localDelimiter + "\"Keywords\""
                                                                + localDelimiter + "\"Participants\"" + localDelimiter + "\"Parent Keywords\"" + localDelimiter;

                                                            // Add metadata columns
                                                            for (int k = 0; k < countAK; k++)
                                                            {
                                                                // One numbered column per automatic-keyword field.
                                                                // With countAK of 2 and countUF of 0, the header
                                                                // ends "Automatic Keyword 1";"Automatic Keyword 2";
                                                                // including the trailing delimiter.
                                                                playlistElemStr += "\"Automatic Keyword " + (k + 1) + "\"" + localDelimiter;
                                                            }

                                                            for (int k = 0; k < countUF; k++)
                                                            {
                                                                // Only the last user-field header skips its
                                                                // delimiter. When countUF is zero, the header keeps
                                                                // the delimiter left by the previous part.
                                                                if (k == countUF - 1)
                                                                {
                                                                    playlistElemStr += "\"User Field " + (k + 1) + "\"";
                                                                }
                                                                else
                                                                {
                                                                    playlistElemStr += "\"User Field " + (k + 1) + "\"" + localDelimiter;
                                                                }
                                                            }

                                                            oStreamWrt.WriteLine(playlistElemStr);
                                                            playlistElemStr = "";

                                                            // Second pass: one row per log. The cells are
                                                            // logsheet name, date, primary timecode,
                                                            // description, interest level, two keyword cells,
                                                            // logsheet keywords, analytic values, then
                                                            // user-field values.
                                                            foreach (IpdDataObject.Log oItem in LogList)
                                                            {
                                                                // Add log & WorkFlow info

                                                                logsheet = new Logsheet();
                                                                // A fresh Logsheet is loaded for each log, so
                                                                // nothing from the previous log's logsheet carries
                                                                // over into this row.
                                                                logsheet.ID.Value = (int)oItem.LogsheetID;
                                                                logsheet.LoadFromDBEx();

                                                                playlistElemStr += localDelimiter + "\"" + logsheet.Name.Value.Trim() + "\"";
                                                                // The date comes from the log's primary timecode
                                                                // converted to a DateTime. ToLongDateString uses the
                                                                // current culture, so the text depends on the
                                                                // machine's regional settings.
                                                                playlistElemStr += localDelimiter + "\"" + oItem.TimeCodePrimary.Value.ToDateTime().ToLongDateString() + "\"";
                                                                playlistElemStr += localDelimiter + "\"" + oItem.TimeCodePrimary.Value + "\"";


                                                                // Add description User Field
                                                                playlistElemStr += localDelimiter + "\"" + oItem.Description.Value.Trim() + "\"";

                                                                // Add interest level
                                                                playlistElemStr += localDelimiter + "\"" + oItem.InterestLevel + "\"";

                                                                // Add event keywords strisng  - regular and persons
                                                                string keyw1 = "";
                                                                string personKeyword = "";
                                                                // Reads the log's keyword IDs in their Num order.
                                                                // Each ID is loaded and, when found, added to the
                                                                // log's Keywords list, which feeds the two keyword
                                                                // cells below.
                                                                traceSqlTCODDroped = "Select KWID from LogKeyWord where LogID = @1 order by Num";
                                                                if (oCipDb.Select(ref oDataReader, traceSqlTCODDroped, oItem.ID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                {
                                                                    while (oDataReader.Read())
                                                                    {
                                                                        Keyword keyword = new Keyword();
                                                                        keyword.ID.Value = oDataReader.GetInt32(0);

                                                                        if (keyword.LoadFromDB() == true)
                                                                        {
                                                                            oItem.Keywords.Add(keyword);
                                                                        }
                                                                    }
                                                                }

                                                                // Closed before the next log's query because the
                                                                // reader variable is shared.
                                                                if (oDataReader != null)
                                                                {
                                                                    oDataReader.Close();
                                                                    oDataReader = null;
                                                                }

                                                                if (oItem.Keywords.Count > 0)
                                                                {
                                                                    foreach (Keyword keyw in oItem.Keywords)
                                                                    {
                                                                        // Parent keywords collect in personKeyword and all
                                                                        // others in keyw1. The separator is ";" when the
                                                                        // delimiter is "," and "," otherwise, so it never
                                                                        // equals a comma delimiter. With ";" as delimiter,
                                                                        // Goal and Foul give "Goal,Foul".
                                                                        if (keyw.Type.Value == CIPRemoteConstants.KeywordType.ParentKeyword)
                                                                        {
                                                                            personKeyword += keyw.Value.Value;
                                                                            if (localDelimiter == ",")
                                                                            {
                                                                                personKeyword += ";";
                                                                            }
                                                                            else
                                                                            {
                                                                                personKeyword += ",";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            keyw1 += keyw.Value.Value;
                                                                            if (localDelimiter == ",")
                                                                            {
                                                                                keyw1 += ";";
                                                                            }
                                                                            else
                                                                            {
                                                                                keyw1 += ",";
                                                                            }
                                                                        }
                                                                    }

                                                                    // Each list carries one trailing separator.
                                                                    // Substring removes it only when the list is not
                                                                    // empty.
                                                                    if (keyw1.Length > 0)
                                                                    {
                                                                        keyw1 = keyw1.Substring(0, keyw1.Length - 1);
                                                                    }

                                                                    if (personKeyword.Length > 0)
                                                                    {
                                                                        personKeyword = personKeyword.Substring(0, personKeyword.Length - 1);
                                                                    }

                                                                    playlistElemStr += localDelimiter + "\"" + keyw1 + "\"";
                                                                    playlistElemStr += localDelimiter + "\"" + personKeyword + "\"";
                                                                }
                                                                else
                                                                {
                                                                    // A log with no keywords gets two unquoted
                                                                    // single-space cells in place of the two quoted
                                                                    // keyword cells, which keeps the column count.
                                                                    playlistElemStr += localDelimiter + " ";
                                                                    playlistElemStr += localDelimiter + " ";
                                                                }


                                                                // analytic keywords
                                                                if (logsheet.Keywords.Count > 0)
                                                                {
                                                                    keyw1 = "";
                                                                    foreach (Keyword keyw in logsheet.Keywords)
                                                                    {
                                                                        keyw1 += keyw.Value.Value;
                                                                        if (localDelimiter == ",")
                                                                        {
                                                                            keyw1 += ";";
                                                                        }
                                                                        else
                                                                        {
                                                                            keyw1 += ",";
                                                                        }
                                                                    }

                                                                    if (keyw1.Length > 0)
                                                                    {
                                                                        keyw1 = keyw1.Substring(0, keyw1.Length - 1);
                                                                    }

                                                                    playlistElemStr += localDelimiter + "\"" + keyw1 + "\"";
                                                                }
                                                                else
                                                                {
                                                                    playlistElemStr += localDelimiter + " ";
                                                                }


                                                                ufdata = "";
                                                                // The automatic-keyword profile is reloaded for this
                                                                // row's logsheet. Its values are loaded by the log's
                                                                // ID, and each profile field adds one cell: a quoted
                                                                // value, or an unquoted space when the field has no
                                                                // value.
                                                                analK.ID.Value = logsheet.AKProfileID.Value;
                                                                if (analK.LoadFromDB() == true)
                                                                {
                                                                    metadataAnal.LoadProfile(logsheet.AKProfileID.Value, CIPRemoteConstants.ProfileType.AutomaticKeyword);
                                                                    if (metadataAnal.CurrentProfile != null && metadataAnal.CurrentProfile.ProfileUFs != null)
                                                                    {
                                                                        // Analytic
                                                                        metadataAnal.LoadValues(oItem.ID.Value);

                                                                        foreach (ProfileUFs uf in metadataAnal.CurrentProfile.ProfileUFs)
                                                                        {
                                                                            if (uf != null && uf.Value != null && uf.Value.IsNull == false)
                                                                            {
                                                                                ufdata = uf.Value.Value.Trim();

                                                                                // Timecode fields hold a number, which is parsed as
                                                                                // UInt64 and turned into a TimeCode through FromDB.
                                                                                // A value that is not an unsigned integer makes
                                                                                // Parse throw, which ends the whole export through
                                                                                // the outer catch.
                                                                                if (uf.UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.Timecode)
                                                                                {
                                                                                    TimeCode helpTC = new TimeCode();
                                                                                    helpTC.FromDB(UInt64.Parse(uf.Value.Value));
                                                                                    ufdata = helpTC.ToString();
                                                                                }

                                                                                playlistElemStr += localDelimiter + "\"" + ufdata + "\"";
                                                                            }
                                                                            else
                                                                            {
                                                                                playlistElemStr += localDelimiter + " ";
                                                                            }
                                                                        }
                                                                    }
                                                                }


                                                                // User-field cells follow the analytic ones. Here
                                                                // the values are loaded by the logsheet's ID rather
                                                                // than the log's, and each field adds one cell under
                                                                // the same quoted or space rule.
                                                                if (logsheet.ProfileID.Value > 0)
                                                                {
                                                                    userfieldP.ID.Value = logsheet.ProfileID.Value;

                                                                    if (userfieldP.LoadFromDB() == true)
                                                                    {
                                                                        metadaUF.LoadProfile(logsheet.ProfileID.Value, CIPRemoteConstants.ProfileType.UserField);
                                                                        if (metadaUF.CurrentProfile != null && metadaUF.CurrentProfile.ProfileUFs != null)
                                                                        {
                                                                            metadaUF.LoadValues(logsheet.ID.Value);

                                                                            ufdata = "";
                                                                            foreach (ProfileUFs uf in metadaUF.CurrentProfile.ProfileUFs)
                                                                            {
                                                                                if (uf != null && uf.Value != null && uf.Value.IsNull == false)
                                                                                {
                                                                                    ufdata = uf.Value.Value.Trim();

                                                                                    if (uf.UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.Timecode)
                                                                                    {
                                                                                        TimeCode helpTC = new TimeCode();
                                                                                        helpTC.FromDB(UInt64.Parse(uf.Value.Value));
                                                                                        ufdata = helpTC.ToString();
                                                                                    }

                                                                                    playlistElemStr += localDelimiter + "\"" + ufdata + "\"";
                                                                                }
                                                                                else
                                                                                {
                                                                                    playlistElemStr += localDelimiter + " ";
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // Writes the finished log row. The string is then
                                                                // cleared because it is reused for the next log.
                                                                oStreamWrt.WriteLine(playlistElemStr);
                                                                playlistElemStr = "";
                                                            }
                                                        }
                                                    } // no logs found for this element
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (oStreamWrt != null)
                                        {
                                            // Disposing the writer flushes and closes the file
                                            // whether the rows finished or an exception was
                                            // thrown.
                                            oStreamWrt.Dispose();
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached when the playlist loaded but has no elements.
                                    Log.CLog.Log.AddError(m_LogType, "ClipListRecords for Playlist " + pTh.PK + " not found");
                                }
                            }
                            else
                            {
                                // Reached when the playlist with this PK could not be loaded.
                                Log.CLog.Log.AddError(m_LogType, "Playlist " + pTh.PK + " not found");
                            }
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "Bad Parameters");
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows any failure in loading, querying, formatting or writing. Rows
                // written before the failure stay in the file, because the writer's finally has
                // already disposed it.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing the reader or destroying
                // the database object is logged rather than escaping the method.
                try
                {
                    if (oDataReader != null)
                    {
                        oDataReader.Close();
                        oDataReader = null;
                    }

                    if (oCipDb != null)
                    {
                        // Releases the connection created at the start of the export, whichever
                        // path was taken through the method.
                        oCipDb.Destroy();
                        oCipDb = null;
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
