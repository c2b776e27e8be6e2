/*
 * Turns a list of playlist or timeline IDs into transfer work for one backup target, on a worker
 * thread that holds a lock on the shared remote-database object. The method resolves the target
 * and normalises its folder. Unless the export type is VirtuelPlaylistElemEdl, it also checks that
 * the XML exchange folder can be reached, then handles each ID in turn. Most targets get a
 * job-list XML document, built with EDL and metadata nodes from helper methods; it is pushed onto
 * m_XMLDocQueue and m_XMLDocEvent is signalled. CleanEdit targets and the VirtuelPlaylistElemEdl
 * export type instead have an EDL file written into the target folder, archived, and their history
 * row closed.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;

// TORBETOR assemblies
using MonitoringManager;
using CLog = Log.CLog;
using CIpRemoteDb;
using ErrorManager;
using IpdDataObject;
using IpdDataGridControl;
using TorvoLinReturnCode;
using RenlaNix;
using CIpDbParamManager;
using PriorityManager;
using PlaylistControler;
using JalreDor;
using UserManager;
using Settings;
using IpdUtilities;
using TimeLineObjects;
using EdlManager;
using BinManager;
using ScreenManager;
using PlayerControler;
using ThirdPartyMetadataManager;
using VirtuelPlaylistElemManager;
using StatusPollingII;

namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region "Private Methods"
        /// <summary>
        /// Thread body that expects an ArchiveThreadParameters object and reports problems through
        /// the log or the error manager instead of a result. An early return inside the loop ends
        /// the run, but items already queued or written stay where they are, since nothing here
        /// undoes them.
        /// </summary>
        private void ArchivePlayListThread(object _oparameters)
        {
            // Any other object, null included, fails the type test, so the method logs and returns
            // before taking the lock.
            if ((_oparameters is ArchiveThreadParameters) == false)
            {
                CLog.Log.AddError(m_LogType, "CXFileManager --- ArchivePlayListThread() --- Bad Parameter");
                return;
            }

            // Held for the whole run, so two send runs, or other code locking the same database
            // object, cannot interleave their reads and history-row writes. Every return inside
            // the block still releases it.
            lock (m_IpRemoteDb)
            {
                // A failure while reading the parameter is swallowed, and m_SendToInterval keeps
                // whatever value it already had.
                try
                {
                    m_SendToInterval = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.SendToInterval;
                }
                catch
                {
                }

                // One manager instance serves all items: it supplies the timecode track for
                // playlist EDL nodes and performs the direct playlist EDL exports in the second
                // path.
                PlaylistElemManager cPlayListManager = new PlaylistElemManager();

                ArchiveThreadParameters aParameters = (ArchiveThreadParameters)_oparameters;

                int _iBackupUnitID = aParameters.DestinationID;

                Control _Parent = aParameters.Parent;

                int[] _piPlaylistIDs = aParameters.AssetIDs;

                bool bIsTimeline = aParameters.IsTimeLine;

                String _sPath = "";

                String _sDirectory = "";

                // Used when the target row has no wrapping format; it then feeds
                // Job_Dest_File_Format for targets other than OpenIPController.
                CIPRemoteConstants.XFileWrappingFormat _wrappingFormat = CIPRemoteConstants.XFileWrappingFormat.MXF;

                // Always overwritten from the target row before its first read.
                RenlaNix.CIPRemoteConstants.PlExportType plExportType = CIPRemoteConstants.PlExportType.PLServer;

                String sMetadata = string.Empty;
                int iStorage = -1;
                // Never reassigned in this method, so the JobIdHistory element of each job carries
                // -1.
                int _iLockID = -1;
                int iXMLUnitID = -1;
                int iLogger = -1;

                // Set only when the export type is not VirtuelPlaylistElemEdl. The job-queue path
                // runs only in that case, so AddInitiatorDeviceTag always gets a loaded unit,
                // while the direct EDL path may pass null to the history-row helpers.
                XMLUnit cXMLUnit = null;
                byte numUser = 0;
                Int32 serialNumber = 0;
                Int16 numClip = 0;
                Int16 numAudioTrack = -1;
                String BackupHistoryAppData = "";
                string CleanEditXMLBackupHistory = "";
                string sFileName = "";
                // Shared by both metadata queries. Each query closes and clears it, and the
                // finally block closes it again if an exception left it open.
                SqlDataReader reader = null;
                // Holds the history row of the current item; a job node is built only when it is
                // non-null.
                TargetHistoryJob cHistoryJob = null;

                try
                {
                    // Status 1 is the only state in which anything is done. Any other value skips
                    // the whole run, including the broadcast after the loop.
                    if (m_IpRemoteDb.Status == 1)
                    {
                        IpdDataObject.Target cTarget = new IpdDataObject.Target();

                        // Directory destinations are resolved from near-line storage and also
                        // yield iStorage; CopyGbEth destinations come from the LSM serial and
                        // page; any other kind loads the target row directly.
                        if (aParameters.DestinationType == ArchiveThreadParameters.DestinationTypes.Directory)
                        {
                            cTarget = GetTargetForNearLine(_iBackupUnitID, false, out iStorage);
                        }
                        else if (aParameters.DestinationType == ArchiveThreadParameters.DestinationTypes.CopyGbEth)
                        {
                            // An invalid page is passed on as 255.
                            if (!aParameters.DestinationLsmID.IsPageValid)
                                cTarget = GetTargetForCopyGigE(aParameters.DestinationLsmID.LsmSerialNum, 255);
                            else
                                cTarget = GetTargetForCopyGigE(aParameters.DestinationLsmID.LsmSerialNum, aParameters.DestinationLsmID.Page);
                        }
                        else
                        {
                            // The backup unit ID is used as the target row ID here.
                            cTarget.ID.Value = _iBackupUnitID;
                            cTarget.LoadFromDB(false);
                        }

                        if (!cTarget.Directory.IsNull)
                        {
                            _sDirectory = cTarget.Directory.Value;
                            if (_sDirectory.ToLower().StartsWith("ftp://") == false)
                            {
                                if (_sDirectory.Trim().EndsWith("\\") == false)
                                    _sDirectory = _sDirectory + "\\";
                            }
                            else
                            {
                                if (_sDirectory.Trim().EndsWith("/") == false)
                                    _sDirectory = _sDirectory + "/";
                            }
                        }
                        // The stored integer is cast straight to the export-type enum. It decides
                        // between the job-queue path and the direct EDL path below, and whether
                        // the XML unit is looked up.
                        plExportType = (CIPRemoteConstants.PlExportType)(int)cTarget.PLExportType.Value;
                        if (!cTarget.WrappingFormat.IsNull)
                            _wrappingFormat = cTarget.WrappingFormat.Value;

                        if (!cTarget.XMLUnitID.IsNull)
                            iXMLUnitID = (Int32)cTarget.XMLUnitID.Value;

                        // An empty folder ends the run only for target types that need one;
                        // OpenIPController, CleanEdit and CopyGigE targets may carry none.
                        if ((_sDirectory == "") && (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.OpenIPController) && (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.CleanEdit) && (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.CopyGigE))
                        {
                            CLog.Log.AddError(m_LogType, "CXFileManager --- ArchivePlayListThread() --- Failed to retreive BackupUnit Info where id=" + _iBackupUnitID);
                            return;
                        }

                        // The XML exchange unit and its folder are needed only for queued jobs, so
                        // the VirtuelPlaylistElemEdl export type skips this block and leaves
                        // _sPath empty.
                        if (plExportType != CIPRemoteConstants.PlExportType.VirtuelPlaylistElemEdl)
                        {
                            XMLUnit cUnit = new XMLUnit();

                            Storage cStorageDB = null;
                            // iStorage is set only for Directory destinations; for the others the
                            // unit is looked up without a storage row.
                            if (iStorage != -1)
                            {
                                cStorageDB = new Storage();
                                cStorageDB.ID.Value = iStorage;
                                cStorageDB.LoadFromDB(false);
                            }

                            // The initial -1, or any negative ID, becomes 0 before the lookup. The
                            // unit actually returned then supplies the ID used for the folder
                            // path.
                            if (iXMLUnitID < 0) iXMLUnitID = 0;
                            cXMLUnit = GetXMLUnit(iXMLUnitID, null, cStorageDB);

                            // Without a unit there is no place to drop jobs, so the run ends
                            // without logging here.
                            if (cXMLUnit == null)
                                return;
                            iXMLUnitID = cXMLUnit.ID.Value;
                            cUnit = cXMLUnit;

                            GetXFileDirectory(false, iXMLUnitID, out _sPath);

                            // An exchange folder that cannot be reached ends the run with a
                            // user-facing error before any item is touched.
                            if (CPing.Ping.DirectoryExist(_sPath, true) == false)
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XFILENOTACCESSIBLE");
                                return;
                            }
                        }
                        // EDLs cannot be sent to this Braveren target kind; it is refused before any
                        // item is processed.
                        if ((cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.OpenIPController) && (cTarget.BraverenType.Value == CIPRemoteConstants.BraverenTargetType.TM))
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_CANNOTSENDEDLTOTM");
                            return;
                        }
                        // Unix epoch base for Job_Creation_Time, created once for all items.
                        DateTime dtBase = new DateTime(1970, 1, 1);
                        // Items are handled in the given order. A continue skips only the current
                        // item, while any return ends the run and also skips the broadcast after
                        // the loop.
                        for (int i = 0; i < _piPlaylistIDs.Length; i++)
                        {
                            PlaylistItem cMSpl = null;
                            Playlist cPl = null;
                            Timeline Obj_TimeLine = null;

                            iLogger = _piPlaylistIDs[i];

                            if (bIsTimeline == false)
                            {
                                // Playlist mode loads the item, then its parent playlist through
                                // PlaylistID; the autoname helper takes both.
                                cMSpl = new PlaylistItem();
                                cMSpl.ID.Value = _piPlaylistIDs[i];
                                cMSpl.LoadFromDBEx(false);

                                cPl = new Playlist();
                                cPl.ID.Value = cMSpl.PlaylistID.Value;
                                cPl.LoadFromDB(false);

                                // Collects the serial numbers of every storage whose machine type
                                // is xt. The LSM records are fetched again for each item.
                                List<Storage> storages = JalreDor.SdtiNetworkClient.Instance.getLsmRecords(-1, false);
                                List<int> xtId = new List<int>();
                                if (storages != null)
                                {
                                    foreach (Storage st in storages)
                                    {
                                        if (st.TypeMachine.Value == CIPRemoteConstants.TypeMachine.xt)
                                            xtId.Add(st.SerialNumber.Value);
                                    }
                                }
                                // One element recorded on any of those serials aborts the whole
                                // run, not just this item. The error names the item, using its
                                // trimmed name followed by the display playlist number when one is
                                // set.
                                foreach (PlaylistCtrlPlaylistElem clip in cMSpl.PlaylistElems)
                                {
                                    if (xtId.Contains(clip.LsmSerialNum.Value))
                                    {
                                        string strItemName1;
                                        if (!cMSpl.DisplayLsmPlaylistNum.IsNull)
                                            strItemName1 = string.Format("{0} {1}", cMSpl.Name.Value.Trim(), cMSpl.DisplayLsmPlaylistNum);
                                        else
                                            strItemName1 = cMSpl.Name.Value.Trim();
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_CANNOTSENDXFILECLIPTOXTA", new object[] { strItemName1 });
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Timeline mode loads the timeline over the shared database
                                // object. cMSpl and cPl stay null, so every later branch tests
                                // bIsTimeline before touching them.
                                Obj_TimeLine = TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(_piPlaylistIDs[i], m_IpRemoteDb);
                            }

                            SourceCtrlSourceItem autonameSource = new SourceCtrlSourceItem();
                            // A generated name is used only when the GeneratedFileName user
                            // setting exists and is not empty; otherwise the name stays empty. The
                            // source handed to the autoname helper carries only the LSM serial of
                            // the item or timeline.
                            if (UserManager.CUserManager.UserSetting != null && UserManager.CUserManager.UserSetting.GetUserSettingNoDB(Settings.CSettingInfo.SettingsID.GeneratedFileName) != null
                                && UserManager.CUserManager.UserSetting.GetUserSettingNoDB(Settings.CSettingInfo.SettingsID.GeneratedFileName).ToString() != string.Empty)
                            {
                                if (!bIsTimeline)
                                {
                                    autonameSource.LsmSerialNum.Value = cMSpl.LsmSerialNum.Value;
                                    sFileName = CAutoname.Instance().PlaylistAutoname(cMSpl, cPl, autonameSource);
                                }
                                else
                                {
                                    autonameSource.LsmSerialNum.Value = Obj_TimeLine.LsmSerialNum.Value;
                                    sFileName = CAutoname.Instance().TimeLineAutoname(Obj_TimeLine, autonameSource);
                                }
                            }
                            else
                            {
                                sFileName = "";
                            }

                            // EDL outputs always end in .edl.xml, and an empty name becomes
                            // noname, so an empty autoname gives noname.edl.xml.
                            if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.CleanEdit ||
                                plExportType == CIPRemoteConstants.PlExportType.VirtuelPlaylistElemEdl)
                            {
                                if (sFileName == "")
                                    sFileName = "noname";
                                sFileName = sFileName + ".edl.xml";
                            }

                            // Path 1: builds an TORBETOR_XFile_Job_List document that is queued for the
                            // background file service. Direct EDL writes are handled in the else
                            // branch further down.
                            if (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.CleanEdit &&
                                    plExportType != CIPRemoteConstants.PlExportType.VirtuelPlaylistElemEdl)
                            {
                                // A fresh document is built per item, so each queued job list
                                // holds at most one job node.
                                XmlDocument XmlTree = new XmlDocument();
                                XmlTree.PrependChild(XmlTree.CreateXmlDeclaration("1.0", null, null));
                                XmlElement TORBETOR_XFile_Job_List = XmlTree.CreateElement("TORBETOR_XFile_Job_List");
                                XmlTree.AppendChild(TORBETOR_XFile_Job_List);
                                XmlElement Plnode = null;
                                if (!bIsTimeline)
                                {
                                    // The EDL node is built before anything else so that a failed
                                    // build skips the item with nothing queued. Playlists pass the
                                    // timecode track obtained from the parent control.
                                    Plnode = EdlManager.EdlManager.CreatePlNode(cMSpl, cPlayListManager.GetTcTrack(_Parent, _piPlaylistIDs[i]), XmlTree, CIPRemoteConstants.EdlExportMode.VirtuelPlaylistElemEdl);
                                }
                                else
                                {
                                    Plnode = EdlManager.EdlManager.CreateTimelineNode(Obj_TimeLine, XmlTree, CIPRemoteConstants.EdlExportMode.VirtuelPlaylistElemEdl);
                                }
                                // Skipping here also skips the half-second pause at the end of the
                                // loop.
                                if (Plnode == null)
                                    continue;


                                if (!bIsTimeline)
                                {
                                    // Joins the item to its storage on the LSM serial to read the
                                    // source user number, the LSM playlist number, the output
                                    // audio count and the storage serial. The last two are read
                                    // only when not NULL.
                                    sMetadata = "SELECT NumUser,LsmPlaylistNum, NbOutputAudio, SerialNumber FROM PlaylistItem,Storage WHERE LsmSerialNum = SerialNumber AND PlaylistItem.ID = @1";
                                    if (m_IpRemoteDb.Select(ref reader, sMetadata, new object[] { _piPlaylistIDs[i] }) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        if (reader.Read())
                                        {
                                            numUser = reader.GetByte(0);
                                            // The history tag is the user number padded to two
                                            // digits, so user 3 gives XT03 and later the history
                                            // name backup_XT03.
                                            BackupHistoryAppData = "XT" + numUser.ToString("00");
                                            numClip = reader.GetInt16(1);
                                            if (!reader.IsDBNull(2))
                                                numAudioTrack = reader.GetInt16(2);
                                            if (!reader.IsDBNull(3))
                                                serialNumber = reader.GetInt32(3);
                                        }
                                    }
                                    // Closed at once so the reader variable is free for the next
                                    // query or item.
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                }
                                if (bIsTimeline)
                                {
                                    // Timelines read only the user number and LSM timeline number,
                                    // so numAudioTrack and serialNumber are not set by this query.
                                    sMetadata = "SELECT NumUser,LsmTimeLineNum FROM TimeLine,Storage WHERE LsmSerialNum = SerialNumber AND TimeLine.ID = @1";
                                    if (m_IpRemoteDb.Select(ref reader, sMetadata, new object[] { _piPlaylistIDs[i] }) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        if (reader.Read())
                                        {
                                            numUser = reader.GetByte(0);
                                            BackupHistoryAppData = "XT" + numUser.ToString("00");
                                            numClip = reader.GetInt16(1);
                                        }
                                    }
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                }

                                StatusPollingClient.GetSDTIDateTime();
                                cHistoryJob = null;
                                // A history row is created only while the database is still
                                // connected. Without one no job node is written and nothing is
                                // queued for this item, though the pause still runs.
                                if (m_IpRemoteDb.Status == 1)
                                {
                                    if (!bIsTimeline)
                                    {
                                        cHistoryJob = CreateTargetHistoryJobForPlaylist(cTarget, cMSpl, GetStorage(cMSpl), cXMLUnit, aParameters);

                                    }
                                    else
                                    {
                                        cHistoryJob = CreateTargetHistoryJobForTimeline(cTarget, Obj_TimeLine, GetStorage(Obj_TimeLine.LsmSerialNum), cXMLUnit, aParameters);
                                    }
                                }

                                if (cHistoryJob != null)
                                {
                                    // Job_Id carries the new history row's ID, which ties the
                                    // queued job to its record.
                                    XmlElement xmlJob_node = XmlTree.CreateElement("TORBETOR_XFile_Job");
                                    TORBETOR_XFile_Job_List.AppendChild(xmlJob_node);
                                    XmlElement xmlSubNode = XmlTree.CreateElement("Job_Id");
                                    xmlSubNode.InnerText = cHistoryJob.ID.Value.ToString();
                                    xmlJob_node.AppendChild(xmlSubNode);

                                    if ((cTarget.PLExportType.Value == (int)CIPRemoteConstants.PlExportType.PL_EDL) ||
                                        (cTarget.PLExportType.Value == (int)CIPRemoteConstants.PlExportType.PLServer))
                                    {
                                        // Written only for PL_EDL and PLServer exports with a
                                        // known audio count. 2, 4 and 8 channels map to the listed
                                        // zero-based indices; any other count leaves the element
                                        // empty.
                                        if (numAudioTrack != -1)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_Audio_Channels_Map");
                                            string sSonsString = "";
                                            if (numAudioTrack == 2)
                                                sSonsString = "0 1";
                                            else if (numAudioTrack == 4)
                                                sSonsString = "0 1 2 3";
                                            else if (numAudioTrack == 8)
                                                sSonsString = "0 1 2 3 4 5 6 7";

                                            xmlSubNode.InnerText = sSonsString;
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                    }

                                    // CopyGigE targets take the reduced field set in the else
                                    // branch; all other targets get source, destination and format
                                    // fields.
                                    if (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.CopyGigE)
                                    {
                                        xmlSubNode = XmlTree.CreateElement("Job_Creation_Time");
                                        DateTime now = DateTime.Now;
                                        // Whole seconds since the Unix epoch in UTC, with
                                        // fractions truncated, so 90.7 seconds after the base
                                        // gives 90.
                                        TimeSpan span = now.ToUniversalTime() - dtBase;
                                        xmlSubNode.InnerText = ((long)span.TotalSeconds).ToString();
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        xmlSubNode = XmlTree.CreateElement("Job_Type");
                                        xmlSubNode.InnerText = ((byte)cHistoryJob.XFileJobType.Value).ToString();
                                        // Prefixes backup_ to the user tag; the result travels to
                                        // the queue with the document.
                                        CleanEditXMLBackupHistory = "backup_" + BackupHistoryAppData;
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        xmlSubNode = XmlTree.CreateElement("Job_Src_User_Nb");
                                        xmlSubNode.InnerText = numUser.ToString();
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        xmlSubNode = XmlTree.CreateElement("Job_Src_Clip_Nb");
                                        xmlSubNode.InnerText = numClip.ToString();
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        // The storage serial read by the playlist query; timelines
                                        // send whatever value the variable holds.
                                        xmlSubNode = XmlTree.CreateElement("Job_Src_XT_SerialNumber");
                                        xmlSubNode.InnerText = serialNumber.ToString();
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        // A destination file is written for every
                                        // non-OpenIPController target, and for OpenIPController
                                        // only with the external-output Braveren types.
                                        if (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.OpenIPController
                                            || cTarget.BraverenType.Value == CIPRemoteConstants.BraverenTargetType.ExternalOutput
                                            || cTarget.BraverenType.Value == CIPRemoteConstants.BraverenTargetType.ExternalOutput_Metadata
                                            )
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_File");
                                            while (_sDirectory.EndsWith("\\"))
                                                _sDirectory = _sDirectory.Remove(_sDirectory.Length - 1, 1);
                                            while (_sDirectory.EndsWith("/"))
                                                _sDirectory = _sDirectory.Remove(_sDirectory.Length - 1, 1);
                                            if (_sDirectory.ToLower().StartsWith("ftp://") == false)
                                                _sDirectory = _sDirectory + "\\";
                                            else
                                                _sDirectory = _sDirectory + "/";

                                            // VP_NRX exports name only the folder. All other
                                            // exports add the file name, which is empty when no
                                            // autoname applies, so the element then also ends with
                                            // the separator.
                                            if (cTarget.PLExportType.Value == (int)CIPRemoteConstants.PlExportType.VP_NRX)
                                            {
                                                xmlSubNode.InnerText = _sDirectory;
                                            }
                                            else
                                            {
                                                xmlSubNode.InnerText = _sDirectory + sFileName;
                                            }
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }

                                        // For OpenCleanEditController targets the three DSN
                                        // elements are always written, and left empty when the
                                        // stored value is null or blank.
                                        if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.OpenCleanEditController)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_CleanEditDB_DSN_Name");
                                            if (cTarget.DSN_DB.Value != null && cTarget.DSN_DB.Value.Trim() != "")
                                                xmlSubNode.InnerText = cTarget.DSN_DB.Value;
                                            xmlJob_node.AppendChild(xmlSubNode);

                                            xmlSubNode = XmlTree.CreateElement("Job_CleanEditDB_DSN_User");
                                            if (cTarget.DSN_User.Value != null && cTarget.DSN_User.Value.Trim() != "")
                                                xmlSubNode.InnerText = cTarget.DSN_User.Value;
                                            xmlJob_node.AppendChild(xmlSubNode);

                                            xmlSubNode = XmlTree.CreateElement("Job_CleanEditDB_DSN_Password");
                                            if (cTarget.DSN_Pwd.Value != null && cTarget.DSN_Pwd.Value.Trim() != "")
                                                xmlSubNode.InnerText = cTarget.DSN_Pwd.Value;
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }

                                        // Carries the item ID, the backup target ID and the lock
                                        // ID as child elements.
                                        xmlSubNode = XmlTree.CreateElement("Job_Src_App_Data");
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        XmlElement XmlTree_Child = XmlTree.CreateElement("PlayListID");
                                        XmlTree_Child.InnerText = _piPlaylistIDs[i].ToString();
                                        xmlSubNode.AppendChild(XmlTree_Child);

                                        XmlTree_Child = XmlTree.CreateElement("BackupUnitID");
                                        XmlTree_Child.InnerText = _iBackupUnitID.ToString();
                                        xmlSubNode.AppendChild(XmlTree_Child);

                                        XmlTree_Child = XmlTree.CreateElement("JobIdHistory");
                                        XmlTree_Child.InnerText = _iLockID.ToString();
                                        xmlSubNode.AppendChild(XmlTree_Child);

                                        // OpenIPController targets always get BinaryRaw. Other
                                        // targets get their own wrapping format, or MXF when the
                                        // target had none.
                                        if (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.OpenIPController)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_File_Format");
                                            xmlSubNode.InnerText = GetWrappingFormat(_wrappingFormat);
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                        else
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_File_Format");
                                            xmlSubNode.InnerText = GetWrappingFormat(CIPRemoteConstants.XFileWrappingFormat.BinaryRaw);
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                    }
                                    else
                                    {
                                        // CopyGigE jobs carry the job type, an optional XML
                                        // referencing path, and the destination XT addresses and
                                        // login details instead of a destination file.
                                        xmlSubNode = XmlTree.CreateElement("Job_Type");
                                        xmlSubNode.InnerText = ((byte)cHistoryJob.XFileJobType.Value).ToString();
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        if (cTarget.XMLPath.IsNull == false && cTarget.XMLPath.Value != string.Empty)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_XML_Referencing_Path");
                                            xmlSubNode.InnerText = cTarget.XMLPath.Value;
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                        // When both addresses are set, both slots are filled. When
                                        // only the second is set, it is written in the first slot
                                        // together with the second port. When neither is set, no
                                        // address element appears.
                                        if (cTarget.XT_IPAddress1.Value != string.Empty)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_IP_Address1");
                                            xmlSubNode.InnerText = cTarget.XT_IPAddress1.Value;
                                            xmlJob_node.AppendChild(xmlSubNode);

                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_Port1");
                                            xmlSubNode.InnerText = cTarget.XT_Port1.Value.ToString();
                                            xmlJob_node.AppendChild(xmlSubNode);

                                            if (cTarget.XT_IPAddress2.Value != string.Empty)
                                            {
                                                xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_IP_Address2");
                                                xmlSubNode.InnerText = cTarget.XT_IPAddress2.Value;
                                                xmlJob_node.AppendChild(xmlSubNode);

                                                xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_Port2");
                                                xmlSubNode.InnerText = cTarget.XT_Port2.Value.ToString();
                                                xmlJob_node.AppendChild(xmlSubNode);
                                            }
                                        }
                                        else if (cTarget.XT_IPAddress2.Value != string.Empty)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_IP_Address1");
                                            xmlSubNode.InnerText = cTarget.XT_IPAddress2.Value;
                                            xmlJob_node.AppendChild(xmlSubNode);

                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_Port1");
                                            xmlSubNode.InnerText = cTarget.XT_Port2.Value.ToString();
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }

                                        // Login, password and page are written whether or not any
                                        // address was written.
                                        xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_FTP_Login");
                                        xmlSubNode.InnerText = cTarget.XT_Login.Value;
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        xmlSubNode = XmlTree.CreateElement("Job_Dest_XT_FTP_Password");
                                        xmlSubNode.InnerText = cTarget.XT_Password.Value;
                                        xmlJob_node.AppendChild(xmlSubNode);

                                        xmlSubNode = XmlTree.CreateElement("Job_Dest_Page");
                                        xmlSubNode.InnerText = cTarget.XT_Dest_Page.Value.ToString();
                                        xmlJob_node.AppendChild(xmlSubNode);
                                    }



                                    // Extra settings for FinalCutProController targets: the FCP
                                    // XML flag as 1 or 0 when set, the trimmed local movie path
                                    // when not blank, the audio bit depth and the audio mode.
                                    if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.FinalCutProController)
                                    {
                                        if (!cTarget.FCPXml.IsNull)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_Generate_FCP_XML");
                                            if (cTarget.FCPXml.Value)
                                            {
                                                xmlSubNode.InnerText = "1";
                                            }
                                            else
                                            {
                                                xmlSubNode.InnerText = "0";
                                            }
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                        if (!cTarget.QTMovieLocalPath.IsNull && cTarget.QTMovieLocalPath.Value.Trim().Length > 0)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_QT_Local_Path");
                                            xmlSubNode.InnerText = cTarget.QTMovieLocalPath.Value.Trim();
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                        // Only values strictly between Unknown and Last qualify.
                                        // The switch names 16 and 24 bits, so any other value in
                                        // that range yields an empty element.
                                        if (!cTarget.FCPAudioBitsNumber.IsNull && cTarget.FCPAudioBitsNumber.Value > (byte)CIPRemoteConstants.FCPAudioBitsNumber.Unknown && cTarget.FCPAudioBitsNumber.Value < (byte)CIPRemoteConstants.FCPAudioBitsNumber.Last)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_Nb_Audio_Bits");
                                            switch (cTarget.FCPAudioBitsNumber.Value)
                                            {
                                                case (byte)CIPRemoteConstants.FCPAudioBitsNumber._16bits:
                                                    xmlSubNode.InnerText = "16";
                                                    break;
                                                case (byte)CIPRemoteConstants.FCPAudioBitsNumber._24bits:
                                                    xmlSubNode.InnerText = "24";
                                                    break;
                                            }
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                        // Accepts only 1 and 2, and writes the number unchanged.
                                        if (!cTarget.FCPStereoMono.IsNull && cTarget.FCPStereoMono.Value > 0 && cTarget.FCPStereoMono.Value < 3)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_FCP_Audio_Mode");
                                            xmlSubNode.InnerText = cTarget.FCPStereoMono.Value.ToString();
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                    }

                                    // Job_Dest_Generate_XML_Metadata is always present: 1 when the
                                    // target enables it and is one of the three listed controller
                                    // types, 0 in every other case.
                                    if (cTarget.XMLMetaData.Value)
                                    {
                                        if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.OpenCleanEditController ||
                                            cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.XtremiaController ||
                                            cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.FinalCutProController)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_Generate_XML_Metadata");
                                            xmlSubNode.InnerText = "1";
                                            xmlJob_node.AppendChild(xmlSubNode);

                                            // The metadata path element is left out for
                                            // FinalCutProController targets, and also when XMLPath
                                            // is null or empty.
                                            if (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.FinalCutProController)
                                            {
                                                xmlSubNode = XmlTree.CreateElement("Job_Dest_XML_Metadata_Path");
                                                if (!cTarget.XMLPath.IsNull && cTarget.XMLPath.Value != "")
                                                {
                                                    xmlSubNode.InnerText = cTarget.XMLPath.Value;

                                                    if (!xmlSubNode.InnerText.ToLower().StartsWith("ftp://"))
                                                    {
                                                        if (xmlSubNode.InnerText.EndsWith("\\") == false)
                                                            xmlSubNode.InnerText = xmlSubNode.InnerText + "\\";
                                                    }
                                                    else
                                                    {
                                                        while (xmlSubNode.InnerText.EndsWith("/"))
                                                            xmlSubNode.InnerText = xmlSubNode.InnerText.Remove(xmlSubNode.InnerText.Length - 1, 1);
                                                    }
                                                    xmlJob_node.AppendChild(xmlSubNode);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            xmlSubNode = XmlTree.CreateElement("Job_Dest_Generate_XML_Metadata");
                                            xmlSubNode.InnerText = "0";
                                            xmlJob_node.AppendChild(xmlSubNode);
                                        }
                                    }
                                    else
                                    {
                                        xmlSubNode = XmlTree.CreateElement("Job_Dest_Generate_XML_Metadata");
                                        xmlSubNode.InnerText = "0";
                                        xmlJob_node.AppendChild(xmlSubNode);
                                    }
                                    // An NLE node is added only for exports other than PLServer,
                                    // to targets that are neither CopyGigE nor OpenIPController.
                                    // Its name attribute follows the target type, and it carries
                                    // the EDL destination.
                                    if (cTarget.PLExportType.Value != (byte)CIPRemoteConstants.PlExportType.PLServer
                                        && cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.CopyGigE
                                        && cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.OpenIPController)
                                    {

                                        XmlElement xmlNle_node = XmlTree.CreateElement("NLE");
                                        if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.FinalCutProController)
                                        {
                                            xmlNle_node.SetAttribute("name", "FinalCutPro");

                                            XmlElement xmlTargetPathChild;
                                            if (!cTarget.QTMovieLocalPath.IsNull && cTarget.QTMovieLocalPath.Value.Trim().Length > 0)
                                            {
                                                xmlTargetPathChild = XmlTree.CreateElement("QTLocalPath");
                                                xmlTargetPathChild.InnerText = cTarget.QTMovieLocalPath.Value.Trim();
                                                xmlNle_node.AppendChild(xmlTargetPathChild);
                                            }
                                            // The EDL path prefers the target's XMLPath and falls
                                            // back to the target folder, using the same separator
                                            // rule as the metadata path.
                                            if (!cTarget.XMLPath.IsNull && cTarget.XMLPath.Value != "")
                                            {
                                                XmlElement xmlTargetPathChild2 = XmlTree.CreateElement("EDLTargetPath");
                                                xmlTargetPathChild2.InnerText = cTarget.XMLPath.Value;
                                                if (!xmlTargetPathChild2.InnerText.ToLower().StartsWith("ftp://"))
                                                {
                                                    if (xmlTargetPathChild2.InnerText.EndsWith("\\") == false)
                                                        xmlTargetPathChild2.InnerText = xmlTargetPathChild2.InnerText + "\\";

                                                }
                                                else
                                                {
                                                    while (xmlTargetPathChild2.InnerText.EndsWith("/"))
                                                        xmlTargetPathChild2.InnerText = xmlTargetPathChild2.InnerText.Remove(xmlTargetPathChild2.InnerText.Length - 1, 1);
                                                }
                                                xmlNle_node.AppendChild(xmlTargetPathChild2);

                                            }
                                            else
                                            {
                                                XmlElement xmlTargetPathChild2 = XmlTree.CreateElement("EDLTargetPath");

                                                xmlTargetPathChild2.InnerText = _sDirectory;
                                                if (!xmlTargetPathChild2.InnerText.ToLower().StartsWith("ftp://"))
                                                {
                                                    if (xmlTargetPathChild2.InnerText.EndsWith("\\") == false)
                                                        xmlTargetPathChild2.InnerText = xmlTargetPathChild2.InnerText + "\\";

                                                }
                                                else
                                                {
                                                    while (xmlTargetPathChild2.InnerText.EndsWith("/"))
                                                        xmlTargetPathChild2.InnerText = xmlTargetPathChild2.InnerText.Remove(xmlTargetPathChild2.InnerText.Length - 1, 1);
                                                }
                                                xmlNle_node.AppendChild(xmlTargetPathChild2);
                                            }
                                        }
                                        else if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.OpenCleanEditController)
                                        {
                                            xmlNle_node.SetAttribute("name", "CleanEdit");
                                        }
                                        else
                                        {
                                            xmlNle_node.SetAttribute("name", "TORBETOR EDL");
                                        }
                                        xmlJob_node.AppendChild(xmlNle_node);
                                        // For every other NLE target the EDLTargetPath goes inside
                                        // the NLE node. StringIsNullOrEmptyOrSpaces treats an
                                        // XMLPath made only of whitespace as unset, unlike the
                                        // null-or-empty tests above.
                                        if (cTarget.Type.Value != CIPRemoteConstants.XFileBackupType.FinalCutProController)
                                        {
                                            xmlSubNode = XmlTree.CreateElement("EDLTargetPath");
                                            if (!RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(cTarget.XMLPath.Value))
                                            {
                                                xmlSubNode.InnerText = cTarget.XMLPath.Value;

                                                if (!xmlSubNode.InnerText.ToLower().StartsWith("ftp://"))
                                                {
                                                    if (xmlSubNode.InnerText.EndsWith("\\") == false)
                                                        xmlSubNode.InnerText = xmlSubNode.InnerText + "\\";

                                                }
                                                else
                                                {
                                                    while (xmlSubNode.InnerText.EndsWith("/"))
                                                        xmlSubNode.InnerText = xmlSubNode.InnerText.Remove(xmlSubNode.InnerText.Length - 1, 1);
                                                }
                                            }
                                            else
                                            {
                                                xmlSubNode.InnerText = _sDirectory;
                                                if (!xmlSubNode.InnerText.ToLower().StartsWith("ftp://"))
                                                {
                                                    if (xmlSubNode.InnerText.EndsWith("\\") == false)
                                                        xmlSubNode.InnerText = xmlSubNode.InnerText + "\\";

                                                }
                                                else
                                                {
                                                    while (xmlSubNode.InnerText.EndsWith("/"))
                                                        xmlSubNode.InnerText = xmlSubNode.InnerText.Remove(xmlSubNode.InnerText.Length - 1, 1);

                                                }
                                            }
                                            xmlNle_node.AppendChild(xmlSubNode);
                                        }
                                    }

                                    else if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.OpenIPController)
                                    {
                                        if (cTarget.BraverenType.Value == CIPRemoteConstants.BraverenTargetType.ExternalOutput ||
                                            cTarget.BraverenType.Value == CIPRemoteConstants.BraverenTargetType.ExternalOutput_Metadata)
                                        {
                                            // The Braveren NLE node is appended only when it holds a
                                            // check-in or an AAF path. An ExternalOutput_Metadata
                                            // target with an empty AAF path gets no NLE node.
                                            bool sendToOpen = true;
                                            XmlElement xmlNle_node = XmlTree.CreateElement("NLE");
                                            xmlNle_node.SetAttribute("name", "Braveren");
                                            // ExternalOutput targets get a CheckIn child whose
                                            // attributes carry the stored user name, password, TM
                                            // host name and workspace URI.
                                            if (cTarget.BraverenType.Value == CIPRemoteConstants.BraverenTargetType.ExternalOutput)
                                            {
                                                sendToOpen = false;
                                                XmlElement xmlTargetPathChild = XmlTree.CreateElement("CheckIn");
                                                xmlTargetPathChild.SetAttribute("username", cTarget.BraverenUser.Value);
                                                xmlTargetPathChild.SetAttribute("password", cTarget.BraverenPassword.Value);
                                                xmlTargetPathChild.SetAttribute("host", cTarget.TMName.Value);
                                                xmlTargetPathChild.SetAttribute("uri", cTarget.WorkspaceName.Value);
                                                xmlNle_node.AppendChild(xmlTargetPathChild);
                                            }

                                            // A non-blank AAF path is added as the EDL destination
                                            // for either external-output type.
                                            if (cTarget.AAFFilePath.Value.Trim() != "")
                                            {
                                                sendToOpen = false;
                                                XmlElement xmlTargetPathChild2 = XmlTree.CreateElement("EDLTargetPath");
                                                xmlTargetPathChild2.InnerText = cTarget.AAFFilePath.Value;
                                                xmlNle_node.AppendChild(xmlTargetPathChild2);
                                            }

                                            if (!sendToOpen)
                                            {
                                                xmlJob_node.AppendChild(xmlNle_node);
                                            }
                                        }
                                    }

                                    // Metadata for backup is left out only for CopyGigE targets
                                    // whose KeepIDs is explicitly false; a null KeepIDs keeps it
                                    // on.
                                    bool bCreateMetadataForBackup = true;
                                    if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.CopyGigE)
                                    {
                                        if ((cTarget.KeepIDs.IsNull == false) && (cTarget.KeepIDs.Value == false))
                                        {
                                            bCreateMetadataForBackup = false;
                                        }
                                    }

                                    if (!bIsTimeline)
                                    {
                                        // Metadata tags go in before the EDL node, which fixes the
                                        // child order of the job element.
                                        AddMetadataTags(cMSpl, XmlTree, xmlJob_node, Guid.Empty, false, bCreateMetadataForBackup);
                                    }

                                    else
                                    {
                                        AddMetadataTags(Obj_TimeLine, XmlTree, xmlJob_node, Guid.Empty, false, bCreateMetadataForBackup);
                                    }

                                    if (Plnode != null)
                                        xmlJob_node.AppendChild(Plnode);
                                    // The initiating-device tag comes last, built from the XML
                                    // unit resolved before the loop.
                                    AddInitiatorDeviceTag(cXMLUnit, XmlTree, xmlJob_node);
                                    // Pushed with 1 and the job type as its two ordering values.
                                    // QueueData bundles the document, the history name and the
                                    // Jobs_Incoming folder under the unit's XML path, tagged as
                                    // XML.
                                    m_XMLDocQueue.Push(new PriorityQueueElement<QueueData>(1, (int)cHistoryJob.XFileJobType.Value, new QueueData(XmlTree, CleanEditXMLBackupHistory, _sPath + "Jobs_Incoming\\", QueueDataTypes.XML)));
                                    // The push comes first, so the document is already in the
                                    // queue when whatever waits on the event wakes.
                                    m_XMLDocEvent.Set();
                                }
                            }
                            else
                            {
                                // Path 2 writes the EDL file itself, so the target folder must be
                                // reachable; if it is not, the run ends.
                                if (CPing.Ping.DirectoryExist(_sDirectory) == false)
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_TARGETNOTACCESSIBLE");
                                    return;
                                }
                                XmlDocument xmlEDL = null;
                                if (!bIsTimeline)
                                {


                                    // CleanEdit targets use ExportPlaylistToEdl; other direct EDL
                                    // targets use ExportPlaylistToEdlV2 in VirtuelPlaylistElemEdl
                                    // mode. Both take the timecode track from the parent control.
                                    if (cTarget.Type.Value == CIPRemoteConstants.XFileBackupType.CleanEdit)
                                    {
                                        xmlEDL = cPlayListManager.ExportPlaylistToEdl(_piPlaylistIDs[i], cPlayListManager.GetTcTrack(_Parent, _piPlaylistIDs[i]));
                                    }
                                    else
                                    {
                                        xmlEDL = cPlayListManager.ExportPlaylistToEdlV2(_piPlaylistIDs[i], cPlayListManager.GetTcTrack(_Parent, _piPlaylistIDs[i]), CIPRemoteConstants.EdlExportMode.VirtuelPlaylistElemEdl);
                                    }

                                    // A history row is created only after a successful export, so
                                    // a failed export leaves no row and writes no file.
                                    if (xmlEDL != null)
                                        cHistoryJob = CreateTargetHistoryJobForPlaylist(cTarget, cMSpl, GetStorage(cMSpl), cXMLUnit, aParameters);
                                }
                                else
                                {
                                    // Timelines are exported by ID through EdlManager with a fixed
                                    // export mode, whatever the target type.
                                    xmlEDL = EdlManager.EdlManager.ExportTimeline(_piPlaylistIDs[i], CIPRemoteConstants.EdlExportMode.Torbetor);
                                    if (xmlEDL != null)
                                    {
                                        cHistoryJob = CreateTargetHistoryJobForTimeline(cTarget, Obj_TimeLine, GetStorage(Obj_TimeLine.LsmSerialNum), cXMLUnit, aParameters);
                                    }
                                }

                                if (xmlEDL != null)
                                {
                                    if (!cTarget.XMLPath.IsNull && cTarget.XMLPath.Value.Trim() != "")
                                    {
                                        _sDirectory = cTarget.XMLPath.Value;
                                        if (!_sDirectory.EndsWith("\\") && !_sDirectory.EndsWith("/"))
                                            _sDirectory = _sDirectory + (_sDirectory.ToLower().StartsWith("ftp://") ? "/" : "\\");
                                    }
                                    // An existing name gets a three-digit counter: if clip.edl.xml
                                    // exists, clip (000).edl.xml is tried, then clip
                                    // (001).edl.xml, until a free name is found.
                                    if (CPing.Ping.FileExist(_sDirectory + sFileName))
                                    {
                                        int index = 0;
                                        while (CPing.Ping.FileExist(_sDirectory + sFileName.Replace(".edl.xml", " (" + index.ToString("000") + ").edl.xml")))
                                            index++;
                                        sFileName = sFileName.Replace(".edl.xml", " (" + index.ToString("000") + ").edl.xml");
                                    }
                                    // Empty namespace declarations are removed from the document
                                    // before it is saved under the chosen folder and name.
                                    RenlaNix.XmlTools.RemoveXmlEmptyNamespace(xmlEDL.DocumentElement);
                                    RenlaNix.XmlDocumentExtender.SaveTorbetor(xmlEDL, _sDirectory + sFileName);
                                    CLog.Log.AddLog(m_LogType, "File '" + _sDirectory + sFileName + "' sent");

                                    DateTime cNow = DateTime.Now;
                                    // The archived copy gets a stamp before the suffix: two-digit
                                    // day and month, four-digit year, an underscore, hours,
                                    // minutes and seconds, then the raw tick count. So
                                    // clip.edl.xml becomes clip-DDMMYYYY_HHMMSS followed by the
                                    // ticks and .edl.xml.
                                    sFileName = sFileName.Replace(".edl.xml", "-" + string.Format("{0:D2}", cNow.Day) + string.Format("{0:D2}", cNow.Month) + string.Format("{0:D4}", cNow.Year) + "_" + string.Format("{0:D2}", cNow.Hour) + string.Format("{0:D2}", cNow.Minute) + string.Format("{0:D2}", cNow.Second)
                                        + cNow.Ticks + ".edl.xml");
                                    // Records the sent document in the outgoing job history under
                                    // the stamped name, with status OK.
                                    JobHistory.ArchiveXMLFile(_sDirectory + sFileName, JobHistory.BackupDirectoryType.Out, CIPRemoteConstants.operationType.autoPostEndToVclip, CIPRemoteConstants.JobHistoryStatus.OK, true, "Send xmlFile " + sFileName, 0, xmlEDL);
                                    // Without a history job (already queued, or not created) there
                                    // is no row to update; the next item is sent.
                                    if (cHistoryJob == null)
                                        continue;
                                    // Closes the row: it is marked changed, its last update and
                                    // end time get the same poll-client time, and its status
                                    // becomes OK.
                                    cHistoryJob.ID.WasChanged = true;
                                    cHistoryJob.LastUpdate.Value = StatusPollingClient.GetSDTIDateTime();
                                    cHistoryJob.Status.Value = CIPRemoteConstants.TargetJobHistoryStatus.OK;
                                    cHistoryJob.EndTime.Value = cHistoryJob.LastUpdate.Value;

                                    //Calcule Duration
                                    if (!cHistoryJob.StartTime.IsNull && DateTime.Compare(cHistoryJob.StartTime.Value, cHistoryJob.EndTime.Value) < 0)
                                    {
                                        // Duration is computed only when a start time exists and
                                        // comes before the end. Days, hours, minutes and whole
                                        // seconds are added to a PAL timecode, which is stored as
                                        // its ToIRQ value. Milliseconds are dropped, so 1 min 5.8
                                        // s is entered as 1 minute and 5 seconds.
                                        TimeSpan duration = cHistoryJob.EndTime.Value - cHistoryJob.StartTime.Value;
                                        TimeCode cTc = new TimeCode(CIPRemoteConstants.LSM_Video.LSM_VIDEO_PAL);

                                        cTc.AddDay((uint)duration.Days);
                                        cTc.AddHour((uint)duration.Hours);
                                        cTc.AddMinute((uint)duration.Minutes);
                                        cTc.AddSecond((uint)duration.Seconds);
                                        cHistoryJob.Duration.Value = (int)cTc.ToIRQ();
                                    }
                                    // Saved only after every field above has been set.
                                    cHistoryJob.SaveIntoDB(false);
                                }
                            }
                            // Half-second pause between items; any item that leaves early through
                            // continue does not reach it.
                            Thread.Sleep(500);
                        }
                        // Sent once, after all IDs have been handled, with the current user's ID;
                        // any early return skips it.
                        m_AVSP.IpClientUserNotify.BroadCastBeginSendToFromUser(UserManager.CUserManager.UserManager.UserID);
                    }
                }
                catch (Exception e)
                {
                    // Any exception ends the run and is only logged. Items already queued or
                    // written remain.
                    CLog.Log.AddException(m_LogType, e);
                }
                finally
                {
                    try
                    {
                        // Closes a reader that an exception left open during a query. A failure
                        // while closing is logged and never rethrown.
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
        }
        #endregion
    }
}
