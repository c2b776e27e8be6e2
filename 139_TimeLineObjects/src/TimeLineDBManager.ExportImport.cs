/*
 * Reads and writes timeline and clip rows in the IP remote database, and moves timelines between
 * the database and XML files. Export runs a save dialog, then passes the timeline key and file
 * path to a new thread, which asks EdlManager for an XmlDocument and writes it out. Import runs an
 * open dialog and parses each file into Timeline objects. It checks each timeline against the
 * target storage, saves it as a tree of timeline, tracks, elements, tags and locators, then brings
 * it online. Both dialogs start in the folder kept in m_LastIEDirectory. Errors are logged through
 * m_LogType and not rethrown, so callers get empty, -1, 0 or UNDEFINED results instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;
using IpdDataObject;
using CIpRemoteDb;
using System.Data.SqlClient ;
using System.Xml;
using System.Windows.Forms ;
using EdlManager;
using System.Threading;
using UserManager;
using Locators;
using TimeLineObjects;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    public partial class TimeLineDBManager
    {
        /// <summary>
        /// Thin public wrapper; getLinkedClipsFromDB explains how _isMsListID changes the meaning
        /// of _clipID.
        /// </summary>
        public List<IpdDataObject.AssetItem> GetLinkedClips(int _clipID, bool _isMsListID)
        {            
            return getLinkedClipsFromDB(_clipID,_isMsListID);
        }

        /// <summary>
        /// The other online clips of the given clip's MSListID (clips made from one material),
        /// ordered by MSListPos, within the user's rights. With _isMsListID, _clipID is the
        /// MSListID itself and no clip is excluded.
        /// </summary>
        private List<IpdDataObject.AssetItem> getLinkedClipsFromDB(int _clipID, bool _isMsListID)
        {
            // The list is returned on every path, so a missing clip, a failed select or an
            // exception all give an empty list rather than null.
            List<IpdDataObject.AssetItem> list = new List<IpdDataObject.AssetItem>();
            IpdConnection.IpdConnection bdd = null;
            SqlDataReader sqlReader = null;
            try
            {
                // In clip mode the clip's own MSListID is looked up first, and an unknown clip
                // returns the empty list before any connection is opened.
                int msListID = _clipID;
                if (!_isMsListID)
                {
                    ClipInfo clipInfo = getClipInfo(_clipID);
                    if (clipInfo == null)
                        return list;
                    msListID = clipInfo.MSListID;
                }
                else
                    _clipID = 0;
                // In MSListID mode _clipID has been set to 0, so the "AssetItem.ID != @1" filter
                // only drops a row whose ID is 0 and every clip of the list comes back.
                bdd = new IpdConnection.IpdConnection("getLinkedClipsFromDB", m_LogType);
                // Example: clip 42 in list 7 yields the online items of list 7 except 42, ordered
                // by MSListPos. Because of "Asset.MSListID != 0", a clip whose MSListID is 0 gets
                // no linked clips even though @2 would match list 0.
                string request = "SELECT AssetItem.ID, AssetItem.Name, AssetItem.VideoFormat, AssetItem.DisplayLsmKey, AssetItem.LsmSerialNum, " +
                    "AssetItem.Camera, AssetItem.LsmID, AssetItem.ClipLouthID, AssetItem.Mode, AssetItem.Type " +
                    "FROM AssetItem, Asset, MediaItem WHERE AssetItem.AssetId = Asset.ID AND AssetItem.MediaItemID = MediaItem.ID AND " +
                    "AssetItem.ID != @1 AND Asset.MSListID = @2 AND AssetItem.Online = @3 AND Asset.MSListID != 0 AND " +
                    CUserManager.UserManager.AssetItemClause + " ORDER BY MSListPos";
                // Parameters bind in order: @1 is the excluded clip ID, @2 is the MSListID, and @3
                // is the Online flag passed as the byte 1.
                if (bdd.pIpRemoteDb.Select(ref sqlReader, request, _clipID, msListID, (byte)1) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        IpdDataObject.AssetItem item = new IpdDataObject.AssetItem();
                        // ID and VideoFormat are read without a null check. A null there would
                        // throw, be logged, and leave only the rows read so far in the list.
                        item.ID.Value = sqlReader.GetInt32(0);
                        if (!sqlReader.IsDBNull(1)) item.Name.Value = sqlReader.GetString(1).TrimEnd();
                        item.VideoFormat.Value = sqlReader.GetByte(2);
                        if (!sqlReader.IsDBNull(3)) item.DisplayLsmKey.Value = sqlReader.GetString(3).Trim();
                        if (!sqlReader.IsDBNull(4)) item.LsmSerialNum.Value = sqlReader.GetInt32(4);
                        // Camera is stored as a string, and Convert.ToChar throws unless it has
                        // exactly one character, which ends the read loop through the catch.
                        if (!sqlReader.IsDBNull(5)) item.Camera.Value = Convert.ToChar(sqlReader.GetString(5));
                        if (!sqlReader.IsDBNull(6)) item.LsmID.Value = sqlReader.GetInt16(6);
                        if (!sqlReader.IsDBNull(7)) item.ClipLouthID.Value = sqlReader.GetString(7);
                        if (!sqlReader.IsDBNull(8)) item.Mode.Value = (CIPRemoteConstants.Mode)sqlReader.GetByte(8);
                        if (!sqlReader.IsDBNull(9)) item.Type.Value = (CIPRemoteConstants.AssetItemType)sqlReader.GetByte(9);
                        list.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The reader is closed before the connection is disposed, whether or not the
                // select succeeded.
                if (sqlReader != null)
                    sqlReader.Close();
                if (bdd != null)
                    bdd.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Sets one SQLStatus on a timeline and everything under it: its elements, then its tracks,
        /// then the timeline row. A failed update is only logged and the next one still runs, so a
        /// partial failure can leave the three levels with different statuses.
        /// </summary>
        public void updateTimelineStatus(int _id, CIPRemoteConstants.SQLStatus _status)
        {
            CIpRemoteDb.CIpRemoteDb pRemoteDb = null;
            int affectedRows = -1;
            
            try
            {
                // This connection is created and destroyed inside the method. The methods that
                // take a CIpRemoteDb parameter instead use the caller's connection and leave it
                // open.
                pRemoteDb = new CIpRemoteDb.CIpRemoteDb("updateTimelineStatus", m_LogType);

                //Update Timeline Elem
                string strReq = "Update TimeLineElem set SQLStatus = @1 where TrackID IN (Select TimeLineTrack.ID from TimeLineTrack,TimeLine where TimeLineTrack.TimeLineID = TimeLine.ID and TimeLine.ID = @2)";
                // Element rows are reached through TimeLineTrack.TimeLineID, so elements on
                // another timeline's tracks are untouched. affectedRows is not checked, so zero
                // matched rows counts as success and is not logged.
                if (pRemoteDb.Update(out affectedRows, strReq, _status, _id) != (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "updateTimelineStatus - error in update");
                }

                //Update Timeline track
                strReq = "Update TimeLineTrack set SQLStatus = @1 where TimeLineID = @2";
                if (pRemoteDb.Update(out affectedRows, strReq, _status, _id) != (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "updateTimelineStatus - error in update");
                }

                //Update Timeline
                strReq = "Update TimeLine set SQLStatus=@1 where ID = @2";
                if (pRemoteDb.Update(out affectedRows, strReq, _status, _id) != (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Timeline - updateTimelineStatus - Error while Updating timeline status - id=" + _id);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (pRemoteDb != null)
                    {
                        pRemoteDb.Destroy();
                        pRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Renames a timeline found by storage serial number and the storage's own timeline number,
        /// not by database ID. Only rows whose SQLStatus is 1 or 2 are renamed; other rows are left
        /// alone with no error.
        /// </summary>
        public void updateTimelineName(int _serialNum, int _timelineNum, string _name)
        {
            CIpRemoteDb.CIpRemoteDb pRemoteDb = null;
            int affectedRows = -1;

            try
            {
                pRemoteDb = new CIpRemoteDb.CIpRemoteDb("updateTimelineName", m_LogType);

                //Update Timeline
                string strReq = "Update TimeLine set Name=@1 where LsmSerialNum = @2 and LsmTimeLineNum = @3 and (SQLStatus = @4 OR SQLStatus = @5)";
                // Parameters: @1 is the new name, @2 the serial number, @3 the timeline number,
                // and @4 and @5 the two accepted status values 1 and 2.
                if (pRemoteDb.Update(out affectedRows, strReq, _name, _serialNum, _timelineNum, 1, 2) != (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Timeline - UpdateTimelineOwner - Error while Updating timeline");
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (pRemoteDb != null)
                    {
                        pRemoteDb.Destroy();
                        pRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }


        /// <summary>
        /// Returns the LouthID of the online MediaItem recorded from source item _id, or an empty
        /// string when the scalar call fails or throws. It uses the caller's connection and does
        /// not destroy it.
        /// </summary>
        public string getLouthIdForSource(int _id, CIpRemoteDb.CIpRemoteDb _pRemoteDb)
        {
            string strReq = "";
            object objFeedback = null;

            try
            {
                strReq = " SELECT LouthID FROM MediaItem WHERE (SourceItemID = @1) AND (Online = 1)";

                objFeedback = null;
                if (((int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK ==
                    _pRemoteDb.Scalar(ref objFeedback, strReq, _id)))
                {
                    // Convert.ToString turns null or DBNull into an empty string, so to the caller
                    // "no value" looks the same as a failure.
                    return Convert.ToString(objFeedback);
                }
            }
            catch (Exception oException)
            {
                Log.CLog.Log.AddException(m_LogType, oException);
            }

            return "";
        }

        /// <summary>
        /// Finds which recorder a clip came from by following ClipLouthID to its AssetItem, then to
        /// that item's MediaItem camera letter. Returns -1 when the scalar call fails or throws.
        /// </summary>
        public int getSourceRecorderForClip(string _louthID)
        {
            CIpRemoteDb.CIpRemoteDb pRemoteDb = null;
            string strReq;
            Object objTmp;
            int recorder;

            //GetClip
            try
            {
                pRemoteDb = new CIpRemoteDb.CIpRemoteDb("getSourceRecorderForClip", m_LogType);

                // ascii(camera) - 65 turns the camera letter into a zero-based index: 'A' gives 0,
                // 'B' gives 1, 'C' gives 2. If the inner select returns more than one row, SQL
                // Server raises an error, which is logged here and -1 is returned.
                strReq = "select ascii(camera) - 65 " +
                         "from mediaitem where id = (select mediaitemid from assetitem where cliplouthid = @1)";
                objTmp = null;

                if ((int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK == pRemoteDb.Scalar(ref objTmp, strReq, _louthID))
                {
                    // Convert.ToInt32 throws on DBNull, and the catch turns that into -1.
                    recorder = Convert.ToInt32(objTmp);
                    return recorder;
                }
            }
            catch (Exception err)
            {
                Log.CLog.Log.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    if (pRemoteDb != null)
                    {
                        pRemoteDb.Destroy();
                        pRemoteDb = null;
                    }
                }
                catch (Exception err)
                {
                    Log.CLog.Log.AddException(m_LogType, err);
                }
            }

            return -1;
        }

        /// <summary>
        /// Reads the asset's primary timecode type and the item's TOD and user In timecodes for a
        /// ClipLouthID, using the caller's connection. An out timecode stays null when its column
        /// is null or no row matches. The result is UNDEFINED when nothing is read or an exception
        /// occurs.
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY getPrimaryTypeForAssetitem(string _louthID, out TimeCode _todTcIn, out TimeCode _userTcIn, CIpRemoteDb.CIpRemoteDb _pRemoteDb)
        {
            SqlDataReader pRr = null;
            CIPRemoteConstants.TC_PRIMARY tmpTcType = CIPRemoteConstants.TC_PRIMARY.UNDEFINED;
             _todTcIn = null;
             _userTcIn = null;
             TimeCode _todTcOut = null;
             TimeCode _userTcOut = null;

            try
            {
                string strReq = " SELECT Asset.PrimaryType, AssetItem.VideoFormat, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemUserTCIn, " +
                                                " AssetItem.AssetItemTodTCOut, AssetItem.AssetItemUserTCOut " + 
                                " FROM Asset,AssetItem WHERE AssetItem.ClipLouthID = @1 and Asset.ID = AssetItem.AssetID";
                if (_pRemoteDb.Select(ref pRr, strReq, _louthID) == (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    // If several asset items share the ClipLouthID, each row overwrites the values
                    // of the previous one, so the last row read wins.
                    while (pRr.Read())
                    {
                        tmpTcType = (CIPRemoteConstants.TC_PRIMARY)pRr.GetByte(0);
                        Byte videoFormat = pRr.GetByte(1);
            
                        if (!pRr.IsDBNull(2))
                        {
                            _todTcIn = new TimeCode();
                            // Timecodes are stored as 64-bit integers and rebuilt through
                            // TimeCode.FromDB.
                            _todTcIn.FromDB((ulong)pRr.GetInt64(2));
                        }

                        if (!pRr.IsDBNull(3))
                        {
                            _userTcIn = new TimeCode();
                            _userTcIn.FromDB((ulong)pRr.GetInt64(3));
                        }

                        if (!pRr.IsDBNull(4))
                        {
                            _todTcOut = new TimeCode();
                            _todTcOut.FromDB((ulong)pRr.GetInt64(4));
                        }

                        if (!pRr.IsDBNull(5))
                        {
                            _userTcOut = new TimeCode();
                            _userTcOut.FromDB((ulong)pRr.GetInt64(5));
                        }
                    }
                }
                // Closing and nulling the reader here keeps the finally block from closing it a
                // second time on the success path.
                pRr.Close();
                pRr = null;

                return tmpTcType;
            }
            catch (Exception oException)
            {
                Log.CLog.Log.AddException(m_LogType, oException);
            }
            finally
            {
                try
                {
                    if (pRr != null)
                    {
                        pRr.Close();
                        pRr = null;
                    }
                }
                catch (Exception oException)
                {
                    Log.CLog.Log.AddException(m_LogType, oException);
                }
            }

            // Reached only after an exception, since the try block returns on every path that
            // completes normally.
            return CIPRemoteConstants.TC_PRIMARY.UNDEFINED;
        }

        #region Export / Import

        #region Export

        /// <summary>
        /// Exports each timeline in _tlId in turn, fetching its properties only to get a file name,
        /// so the user sees one save dialog per ID with a null owner. A null list does nothing, and
        /// an exception while fetching properties stops the remaining IDs.
        /// </summary>
        public void ExportTimeline(List<int> _tlId)
        {
            try
            {
                IpdDataObject.Timeline _Tl = new IpdDataObject.Timeline();
                if (_tlId != null)
                {
                    foreach (int _id in _tlId)
                    {
                        _Tl = getTimeLineProperties(_id);
                        ExportTimeline(null,_id, _Tl.Name.Value);
                    }
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same export, passing a null owner control for the dialog.
        /// </summary>
        public void ExportTimeline(int _tlId, string _tlName)
        {
            ExportTimeline(null, _tlId, _tlName);
        }
        /// <summary>
        /// tlId, _tlname : id is already known but needed for file name
        /// </summary>
        /// <param name="_Sender"></param>
        /// <param name="_tlId"></param>
        /// <param name="_tlName"></param>
        public void ExportTimeline(System.Windows.Forms.Control _Sender, int _tlId, string _tlName)
        {
            try
            {
                // Only the dialog runs on the calling thread. The file is written later on a
                // worker thread, so this method returns before the export is complete.
                SaveFileDialog oSave = new SaveFileDialog();
                 // ImportTimeline also uses m_LastIEDirectory, so the last folder used by either
                 // dialog becomes the starting folder of the next. A folder that no longer exists
                 // is ignored.
                 if (m_LastIEDirectory != "" && System.IO.Directory.Exists(m_LastIEDirectory))
                {
                    oSave.InitialDirectory = m_LastIEDirectory;
                }

                oSave.Title = JallaDex.JallaDex.RsxMgr.GetString("TIMELINE_TLVIEW_EXPORT");
                oSave.Filter = JallaDex.JallaDex.RsxMgr.GetString("XMLFILE") + " (*.xml)|*.xml";

                if ( _tlName != null && _tlName.Trim() != "")
                {
                  //file name is timeline name (escape ? and other forbidden chars)
                    string tmpName = _tlName;
                    // The nine characters Windows forbids in file names are removed, not replaced:
                    // "Match 1/2: Goals?" becomes "Match 12 Goals". A null or blank name leaves
                    // the dialog's file name empty.
                    tmpName = tmpName.Replace("?", "");
                    tmpName = tmpName.Replace("<", "");
                    tmpName = tmpName.Replace(">", "");
                    tmpName = tmpName.Replace("*", "");
                    tmpName = tmpName.Replace("/", "");
                    tmpName = tmpName.Replace(@"\", "");
                    tmpName = tmpName.Replace(@":", "");
                    tmpName = tmpName.Replace("\"", "");
                    tmpName = tmpName.Replace("|", "");
                    oSave.AddExtension = true;
                    oSave.FileName = tmpName ;
                }

                if (oSave.ShowDialog(_Sender) == DialogResult.OK)
                {
                    // The folder is everything before the last backslash: "C:\Exports\final.xml"
                    // gives "C:\Exports". A path with no backslash, or one at index 0, leaves the
                    // remembered folder unchanged.
                    int idx = oSave.FileName.LastIndexOf("\\");
                    if ((idx > 0) && (idx < oSave.FileName.Length))
                    {
                        m_LastIEDirectory = oSave.FileName.Substring(0, idx);
                    }
                    ExportTimelineToEdl((int)_tlId, oSave.FileName);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Starts a new thread for each export and returns at once. Thread defaults to IsBackground
        /// false, so the process stays alive until the write ends. Nothing reports completion or
        /// failure to the caller.
        /// </summary>
        public void ExportTimelineToEdl(int _PK, string _FileName)
        {
            try
            {
                // The key and the path travel to the thread inside one ExportThreadParam, since
                // Thread.Start passes a single object.
                TimeLineUtil.ExportThreadParam oParam = new TimeLineUtil.ExportThreadParam(_PK, _FileName);

                Thread oThread = new Thread(DoExportTimelineToEdl);
                oThread.Start(oParam);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Runs on the export thread. Any failure, including a null document from EdlManager, ends
        /// with no file and at most a log entry; nothing is shown to the user.
        /// </summary>
        private void DoExportTimelineToEdl(object _oExportThreadParameters)
        {
            try
            {
                if ((_oExportThreadParameters != null) && (_oExportThreadParameters is TimeLineUtil.ExportThreadParam))
                {
                    TimeLineUtil.ExportThreadParam oExportThreadParameters = (TimeLineUtil.ExportThreadParam)_oExportThreadParameters;
                    XmlDocument oXmlFileContent = EdlManager.EdlManager.ExportTimeline(oExportThreadParameters.PK);

                    if (oXmlFileContent != null)
                    {
                        oXmlFileContent.SaveTorbetor(oExportThreadParameters.DestinationFile);
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "Bad Parameters");
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        #endregion

        #region Import

        /// <summary>
        /// Lets the user pick one or more .xml or .edl files and imports them one after another
        /// into storage _LsmSerialNum. _returnCode and res are overwritten by each file, so the
        /// caller sees only the last file's results. A cancelled dialog returns 0 with res true.
        /// </summary>
        public uint  ImportTimeline(Control _Sender, int _LsmSerialNum, byte _InstanceNum, out bool res)
        {
            uint _returnCode = 0;
            res = true;
            try
            {
                OpenFileDialog oOpen = new OpenFileDialog();

                if (m_LastIEDirectory != "" && System.IO.Directory.Exists(m_LastIEDirectory))
                {
                    oOpen.InitialDirectory = m_LastIEDirectory;
                }

                // Both extensions are offered, but DoImportTimeline loads every file with
                // XmlDocument.Load, so an .edl file must also be well-formed XML to import.
                oOpen.Filter = JallaDex.JallaDex.RsxMgr.GetString("TIMELINE_FILE") + " (*.xml, *.edl)|*.xml;*.edl";
                oOpen.FilterIndex = 0;

                oOpen.AddExtension = true;
                oOpen.Multiselect = true;
                oOpen.Title = JallaDex.JallaDex.RsxMgr.GetString("TIMELINE_TLVIEW_IMPORT");

               if (oOpen.ShowDialog(_Sender) == DialogResult.OK)
                {
                    // With several files selected, FileName is the first one; they all come from
                    // one folder, and that folder is remembered for the next dialog.
                    int idx = oOpen.FileName.LastIndexOf("\\");
                    if ((idx > 0) && (idx < oOpen.FileName.Length))
                    {
                        m_LastIEDirectory = oOpen.FileName.Substring(0, idx);
                    }
                    if (oOpen.FileNames != null && oOpen.FileNames.Length > 0)
                    {
                        for (int i = 0; i < oOpen.FileNames.Length; i++)
                        {
                            _returnCode = DoImportTimeline(oOpen.FileNames[i], _LsmSerialNum, _InstanceNum, out res);
                        }
                    }
                    
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return _returnCode;
        }



        /// <summary>
        /// Imports every timeline found in one XML file. Each timeline must pass, in order, the
        /// video-format, storage, VarID and audio checks; the first failure returns 0 at once.
        /// Timelines from the same file that were already saved stay in the database. Each accepted
        /// timeline is saved and then brought online, and the return value is Makeonline's result
        /// for the last one.
        /// </summary>
        public uint DoImportTimeline(string _fileName, int _selectedStorage, byte _instanceNb, out bool res)
        {
            List<IpdDataObject.Timeline> _tlines = null;
            uint oReturn = 0;
            CIpRemoteDb.CIpRemoteDb pRemoteDb = null;

            res = true;

            try
            {
                // This connection is used only for the storage audio lookup;
                // SaveTimelineInDBReturnsOwner opens its own.
                pRemoteDb = new CIpRemoteDb.CIpRemoteDb("DoImportTL", m_LogType);

                XmlDocument _xml = new XmlDocument();
                _xml.Load(_fileName);
                // A null or empty list returns 0 with res still true and no message.
                _tlines = EdlManager.EdlManager.ImportTimelines(_xml);

                if (_tlines != null && _tlines.Count > 0)
                {
                    foreach (IpdDataObject.Timeline _tl in _tlines)
                    {
                        // Only the low three bits of the storage byte are compared with the
                        // timeline's InitialTC format. For example, a stored value of 0x0B masks
                        // to 3 and matches a timeline whose format is 3. The lookup runs again for
                        // each timeline with the same argument.
                        byte _currentStorageFormat = getFirstTrainVideoFormat(_selectedStorage);
                        //user is not allowed to import a timeline that is not in the same format 
                        //the format of the 1st asset/audio element is used for the check, 
                        //because the one that is at 0 is the lock. and the tl duration is equals to the lock duration
                        if ((int)_tl.InitialTC.Value.VideoFormat != (_currentStorageFormat & 0x7))
                        {
                            // A mismatch returns 0 for the whole file, so later timelines in it
                            // are neither checked nor saved.
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERRCODES_TLINE_INCORRECT_FORMAT"));
                            return 0;
                        }

                        //user selected a storage : overwrite storage value 
                        if (_selectedStorage != -1)
                        {
                            // A selected storage overrides whatever serial number the file
                            // carries. With -1, the file's own value must be present.
                            _tl.LsmSerialNum.Value = _selectedStorage; 
                        }
                        else
                        {
                            if (_tl.LsmSerialNum.IsNull)
                            {
                                // This check returns 0 with only a log entry, while the format and
                                // audio checks show a message box.
                                Log.CLog.Log.AddError(m_LogType, "Error during export: you have to define an xt");
                                return 0;
                            }
                        }

                        // A VarID already used on that storage stops the import with a warning
                        // added to the user message list, not a dialog.
                        if (CheckIfVarIDAlreadyUsed(_tl.VarID.Value, _tl.LsmSerialNum.Value))
                        {
                            StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "IpEdit - VarID Already exists", RenlaNix.UserMessageType.T_WARNING, -1);
                            return 0;
                        }

                        //check audio configuration
                        //get storage audio type 
                        byte _storageAudioType;
                        // The audio type is read for the storage the timeline will be saved to,
                        // after the override above. Storage type 8 accepts configurations 3, 6, 8
                        // and 11; type 4 accepts 2, 5, 9 and 10; any other type skips the check.
                        // For example, configuration 5 is rejected on type 8 storage.
                        _storageAudioType = TimeLineDBMgr.getStorageAudioType(_tl.LsmSerialNum.Value, pRemoteDb);
                        
                        if (_storageAudioType == 8)
                        {

                            if (_tl.AudioConfiguration.Value != 3 &&
                                        _tl.AudioConfiguration.Value != 6 &&
                                        _tl.AudioConfiguration.Value != 8 &&
                                        _tl.AudioConfiguration.Value != 11)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERRCODES_BAD_AUDIO_CONFIG"));
                                return 0;
                            }
                        }

                        if (_storageAudioType == 4)
                        {
                            if (_tl.AudioConfiguration.Value != 2 &&
                                       _tl.AudioConfiguration.Value != 5 &&
                                       _tl.AudioConfiguration.Value != 9 &&
                                       _tl.AudioConfiguration.Value != 10)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERRCODES_BAD_AUDIO_CONFIG"));
                                return 0;
                            }
                        }

                        int _ownerId = -1;
                        // The owner ID comes back from the save and is passed to Makeonline. res
                        // reflects this timeline's save only, so a later timeline overwrites it.
                        // Makeonline runs even when res is false.
                        res = SaveTimelineInDBReturnsOwner(_tl, out _ownerId);

                        oReturn = Makeonline(_tl, _instanceNb, _ownerId);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (pRemoteDb != null)
                    {
                        pRemoteDb.Destroy();
                        pRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return oReturn; 
        }

        /// <summary>
        /// Deletes a timeline and its dependent rows, children before parents, after first removing
        /// it from its bins. Delete return codes are not checked. An exception stops the remaining
        /// deletes, and rows already deleted stay deleted.
        /// </summary>
        public void DeleteTimelineFromDB(int _tlId)
        {
            CIpRemoteDb.CIpRemoteDb pRemoteDb = null;
            SqlDataReader pDataReader = null;
            String strReq = "";
            int rowsAffected = -1;

            try
            {
                pRemoteDb = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
                List<int> _idTl = new List<int>();
                _idTl.Add(_tlId);
                BinManager.BinManager.Instance.RemoveElemFromBin(_idTl.ToArray(), CIPRemoteConstants.BinElemType.TIMELINE );

                //timelinetag
                strReq = "Delete from TimeLineAccess where TimeLineID = @1";
                pRemoteDb.Delete(out rowsAffected, strReq, _tlId);
                // Locators must be deleted before TimelineElem rows, because this subquery finds
                // them through the elements and their tracks; once the elements are gone it would
                // match nothing.
                strReq = "Delete from Locators where ElementId in (Select id from TimelineElem where TrackId in (Select id from TimelineTrack where TimelineID = @1))"; 
                pRemoteDb.Delete(out rowsAffected, strReq, _tlId);
                strReq = "Delete from TimelineTag where TimelineID = @1";
                pRemoteDb.Delete(out rowsAffected, strReq, _tlId);

                //TimeLineElem
                strReq = "Delete from TimelineElem where TrackId in (Select id from TimelineTrack where TimelineID = @1)";
                // Elements are found through their tracks, so they are deleted before
                // TimelineTrack, and the Timeline row goes last once nothing refers to it.
                pRemoteDb.Delete(out rowsAffected, strReq, _tlId);

                //TimeLineTrack
                strReq = "Delete from TimelineTrack where TimelineID = @1";
                pRemoteDb.Delete(out rowsAffected, strReq, _tlId);

                //TimeLine
                strReq = "Delete from Timeline where ID = @1";
                pRemoteDb.Delete(out rowsAffected, strReq, _tlId);

            }

            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (pDataReader != null)
                    {
                        pDataReader.Close();
                        pDataReader = null;
                    }

                    if (pRemoteDb != null)
                    {
                        pRemoteDb.Destroy();
                        pRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion

        /// <summary>
        /// Saves an imported timeline and everything under it: header, bin memberships,
        /// publications, metadata and owner access, then tracks, elements, tags and locators.
        /// _ownerID receives the resolved owner, or -1 if the header save fails or yields no ID.
        /// The result turns false only when an element save fails or an exception is thrown;
        /// header, track, bin and tag failures leave it true.
        /// </summary>
        public bool SaveTimelineInDBReturnsOwner(IpdDataObject.Timeline _tl, out int _ownerID)
        {
            CIpRemoteDb.CIpRemoteDb pRemoteDb = null;
            SqlDataReader pDataReader = null;
            Boolean res = true;
            _ownerID = -1;

            try
            {
                pRemoteDb = new CIpRemoteDb.CIpRemoteDb("updateTimelineStatus", m_LogType);

                int _tlid = -1;
                // Every later step needs the new timeline ID from this save, which is why they are
                // all nested under it. A failed save or an ID of -1 skips them all.
                if (TimeLineDBMgr.SaveTimelineInDB(_tl, out _tlid) == true)
                {
                    if (_tlid != -1)
                    {
                        if (_tl.BinIds != null)
                        {
                            foreach (int _binId in _tl.BinIds)
                            {
                                // Bin IDs of zero or less are skipped, and a failed insert into a
                                // bin is ignored.
                                if (_binId > 0)
                                {
                                    if (BinManager.BinManager.Instance.InsertElemInBin(_binId, _tlid, CIPRemoteConstants.BinElemType.TIMELINE) != (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                    {
                                    }
                                }
                            }
                        }

                        if ((_tl.PublishedGroupIds != null) && (_tl.PublishedGroupIds.Count > 0))
                        {
                            PublishTimeline(_tlid, _tl.PublishedGroupIds.ToArray());
                        }

                        // Values are saved against the new timeline ID before SaveCurrentValues
                        // runs.
                        if (_tl.MetadataController != null)
                        {
                            _tl.MetadataController.SaveValues(_tlid);
                            _tl.MetadataController.SaveCurrentValues();
                        }



                        int trackid = -1;
                        int _eleid = -1;
                        int userId = CUserManager.UserManager.UserID;

                        string strReq = "";

                        //get owner id from owner name
                        int ownerId = userId;
                        // The owner starts as the current user. It is replaced only when a valid
                        // user of type User is found whose lowercased login equals the file's
                        // owner name; with no match, the current user stays owner.
                        if (_tl.Owner.Value != null &&_tl.Owner.Value.Trim() != "")
                        {
                            strReq = "SELECT ID, Login FROM Users WHERE Type = @1 AND Status=@2 AND LOWER(Login)=@3";
                            if (pRemoteDb.Select(ref pDataReader, strReq, (byte)CIPRemoteConstants.UserType.User, (byte)CIPRemoteConstants.UserStatus.Valid, _tl.Owner.Value) == (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                            {
                                if (pDataReader.Read())
                                {
                                    ownerId = pDataReader.GetInt32(0);
                                }
                                pDataReader.Close();
                                pDataReader = null;
                            }
                        }


                        if (ownerId != -1)
                        {
                            _ownerID = ownerId;

                            int Affected = -1;
                            strReq = "INSERT INTO TimelineAccess (UserID, TimelineID, IsProprio) VALUES (@1, @2, 1)";
                            // One TimelineAccess row marks the owner with IsProprio 1, and bin
                            // rules run only when this insert succeeds.
                            if (pRemoteDb.Insert(out Affected, strReq, ownerId, _tlid) == (int)TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                            {
                                //bins manage

                                uint numRoutageSyncBd = 0;

                                // The count from GetNumRoutageSynchroDBManagingThisLsm falls back
                                // to 0 when the call fails. It is passed to PerformBinRules
                                // together with the new timeline ID.
                                if (!JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_tl.LsmSerialNum.Value, out numRoutageSyncBd))
                                {
                                    numRoutageSyncBd = 0;
                                }
                                BinManager.BinManager.Instance.PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType.TIMELINE, new int[1]{_tlid}, numRoutageSyncBd);
                            }
                        }

                        // On insère les tracks de la timeline
                        if ((_tl.Tracks != null) && (_tl.Tracks.Count > 0))
                        {
                            foreach (IpdDataObject.TimelineTrack _trl in _tl.Tracks)
                            {
                                // Each track is stamped with the new timeline ID before saving,
                                // replacing any ID from the file. A track that fails to save is
                                // skipped along with its elements.
                                _trl.TimelineID.Value = _tlid;

                                trackid = -1;
                                if (TimeLineDBMgr.SaveTimelineTrackInDB(_trl, out trackid) == true)
                                {
                                    if (trackid != -1)
                                    {
                                        if ((_trl.Elems != null) && (_trl.Elems.Count > 0))
                                        {
                                            foreach (IpdDataObject.TimelineElem _ele in _trl.Elems)
                                            {
                                                _eleid = -1;
                                                // Each element is linked to the new track ID the
                                                // same way. A failed element save sets the result to
                                                // false, but the loop goes on with the next element.
                                                _ele.TimelineTrackID.Value = trackid;

                                                if (TimeLineDBMgr.SaveTimelineElemInDB(_ele, out _eleid) == true)
                                                {
                                                    if (_eleid != -1)
                                                    {
                                                        // tags

                                                        // effect GPI
                                                        if (_ele.TagsEffectGPI != null && _ele.TagsEffectGPI.Count > 0)
                                                        {

                                                            foreach (IpdDataObject.TimelineTag _tag in _ele.TagsEffectGPI)
                                                            {
                                                                // The five tag groups are saved the same way: each
                                                                // tag gets the track's number and the new timeline
                                                                // ID, and tag save results are ignored.
                                                                _tag.TrackNum.Value = _trl.TrackNumber.Value;
                                                                _tag.TimelineID.Value = _tlid;
                                                                TimeLineDBMgr.SaveTimelineTagInDB(_tag);
                                                            }
                                                        }

                                                        //GPI
                                                        if (_ele.TagsGPI != null && _ele.TagsGPI.Count > 0)
                                                        {

                                                            foreach (IpdDataObject.TimelineTag _tag in _ele.TagsGPI)
                                                            {
                                                                _tag.TrackNum.Value = _trl.TrackNumber.Value;
                                                                _tag.TimelineID.Value = _tlid;
                                                                TimeLineDBMgr.SaveTimelineTagInDB(_tag);
                                                            }
                                                        }

                                                        //levels in
                                                        if (_ele.TagsLevelIn != null && _ele.TagsLevelIn.Count > 0)
                                                        {

                                                            foreach (IpdDataObject.TimelineTag _tag in _ele.TagsLevelIn)
                                                            {
                                                                _tag.TrackNum.Value = _trl.TrackNumber.Value;
                                                                _tag.TimelineID.Value = _tlid;
                                                                TimeLineDBMgr.SaveTimelineTagInDB(_tag);
                                                            }
                                                        }

                                                        //level out
                                                        if (_ele.TagsLevelOut != null && _ele.TagsLevelOut.Count > 0)
                                                        {

                                                            foreach (IpdDataObject.TimelineTag _tag in _ele.TagsLevelOut)
                                                            {
                                                                _tag.TrackNum.Value = _trl.TrackNumber.Value;
                                                                _tag.TimelineID.Value = _tlid;
                                                                TimeLineDBMgr.SaveTimelineTagInDB(_tag);
                                                            }
                                                        }

                                                        // swap
                                                        if (_ele.TagsSwap != null && _ele.TagsSwap.Count > 0)
                                                        {

                                                            foreach (IpdDataObject.TimelineTag _tag in _ele.TagsSwap)
                                                            {
                                                                _tag.TrackNum.Value = _trl.TrackNumber.Value;
                                                                _tag.TimelineID.Value = _tlid;
                                                                TimeLineDBMgr.SaveTimelineTagInDB(_tag);
                                                            }
                                                        }

														// A locator's data is saved only after its tag row
														// saves. It first takes the element's ID, then
														// SaveIntoDB(false) writes it.
														if(_ele.Locators!=null && _ele.Locators.Count>0)
                                                        {
                                                            LocatorManager _locMgr = new LocatorManager(_tl.ID.Value, LocatorManager.ElementType.Timeline);
                                                            //end tags

                                                            // locators

                                                            foreach (IpdDataObject.TimelineTag _tag in _ele.Locators)
                                                            {
                                                                _tag.TrackNum.Value = _trl.TrackNumber.Value;
                                                                _tag.TimelineID.Value = _tlid;
                                                                if (SaveTimelineTagInDB(_tag))
                                                                {
                                                                    if (_tag.ExtendedType != null && _tag.ExtendedType is IpdDataObject.Locator)
                                                                    {
                                                                        IpdDataObject.Locator _loc = (IpdDataObject.Locator)_tag.ExtendedType;
                                                                        _loc.ElementId.Value = _ele.ID.Value;
                                                                            _loc.SaveIntoDB(false);
                                                                     }
                                                                }
                                                            }
                                                        }
                                                        // End Locators
                                                    }
                                                }
                                                else
                                                {
                                                    res = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception e)
            {
                // An exception anywhere, including inside a nested save, stops the remaining
                // tracks and elements, but rows already written stay in the database.
                Log.CLog.Log.AddException(m_LogType, e);
                res = false;
            }
            finally
            {
                try
                {
                    if (pDataReader != null)
                    {
                        pDataReader.Close();
                        pDataReader = null;
                    }

                    if (pRemoteDb != null)
                    {
                        pRemoteDb.Destroy();
                        pRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            return res;
        }

        #endregion
    }
}
