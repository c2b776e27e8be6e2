using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using IpDirector;
using LoggingManager;
using CIpRemoteCom;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// The logging screen (091 LoggingView) that the main window's DoOpenLogging opens on a
    /// logsheet behind the logger licence, which the XSAdd32 stand-in refuses: the screen is tried
    /// from the code the gate runs (FrmIpDirector.OpenLogging).
    /// </summary>
    public class LegacyLoggingScreenTests
    {
        private static bool WaitFor(Func<bool> _Condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!_Condition() && watch.ElapsedMilliseconds < 15000)
                Application.DoEvents();
            return _Condition();
        }

        [Fact]
        public void DoOpenLogging_StaysClosedWithoutAValidLicence()
        {
            FrmIpDirector main = new FrmIpDirector(null);
            try
            {
                IntPtr handle = main.Handle;
                main.DoOpenLogging(1);

                Assert.False(main.IsOptionValid(LicenceMgr.CLicenceMgr.IP_LOGGER));
                Assert.Empty(main.MdiChildren);
            }
            finally
            {
                main.Disconnect(true);
                main.Dispose();
            }
        }

        // Needs the SQL Server stand-in on this machine (CI starts it before the tests). As IP Director runs, with the
        // connection its Program.Main opens and the administrator logged in through the login dialog its window shows when
        // it loads; a logsheet saved as its characteristics dialog saves a new one: a live log taken on the PC clock and
        // saved in the log editor is written to the database, and the screen opens again on the logsheet, listing it.
        [Fact]
        public void OpenLogging_WritesALiveLogOnThePCClockToTheDatabase()
        {
            ProgramRunner.RunInProgramDomain(OpenLoggingJob);
        }

        private static void Pump(int _Milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < _Milliseconds)
                Application.DoEvents();
        }

        /// <summary>
        /// The start of IP Director's Program.Main, in a test's program domain. IpdConnection reads the version beside
        /// Application.StartupPath, the test host's folder here: the database is opened first with IPDirector.exe.config's
        /// settings and Version.config's version, and IpdConnection takes it; then the localised strings' manager, which
        /// the job initializes from the database.
        /// </summary>
        internal static IpdConnection.IpdConnection ConnectAsTheProgram(string _Name)
        {
            new CIpRemoteDb.CIpRemoteDb(_Name, "localhost", "IPDirector", "sa", "", 5, "IpRemoteDB 05.16.40", 2, 0);
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection(_Name, (int)Log.CLog.APPLICATIONS.CIpDirector,
                (int)SocketStaticType.ClientIP, (int)SocketStaticType.Multicam, (int)SocketStaticType.SynchroDB, (int)SocketStaticType.RemoteCtrl);
            Assert.True(WaitFor(() => connection.pIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED), "the SQL Server stand-in must run on 127.0.0.1:1433");
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            return connection;
        }

        private static void OpenLoggingJob()
        {
            IpdConnection.IpdConnection connection = ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            Logsheet logsheet = new Logsheet();
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                logsheet.Name.Value = "Logging screen " + Guid.NewGuid().ToString("N").Substring(0, 8);
                logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
                logsheet.Date.Value = DateTime.Now;
                logsheet.Description.Value = "";
                logsheet.Offset.Value = 0;
                LoggingManager.LoggingManager.Instance.DoUpdateLogSheet(logsheet, null, null, true);
                Assert.False(logsheet.ID.IsNull);

                LoggingView view = OpenLogging(main, logsheet);
                Assert.True(WaitFor(() => view.LoggingDataGrid.Modele != null));
                MenuStrip menu = view.Controls.OfType<MenuStrip>().Single();
                menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                    .Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.Menu.LINKTOPCTIMECODE)).PerformClick();
                // the PC clock ticks every 40 ms: the live time code follows it before the user takes a log
                Pump(500);
                Button newLive = view.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>())
                    .Single(b => b.Text.EndsWith(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.LIVE)));
                Assert.True(newLive.Enabled, "live logs on the PC clock");
                newLive.PerformClick();
                Application.OpenForms.OfType<frmEditLog>().Single().DoUpdateClick();
                Assert.True(WaitFor(() => logsheet.GetLogs().Count == 1), "the live log is in the database");

                view.ParentForm.Close();
                view = OpenLogging(main, logsheet);
                Assert.Equal(logsheet.Name.Value, view.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Label>()).First().Text.Split(new[] { " - " }, StringSplitOptions.None)[1]);
                Assert.True(WaitFor(() => view.LoggingDataGrid.Modele.PrincipalIndex.Count == 1), "the IP Logger grid lists the logsheet's log");
                Assert.True(WaitFor(() => Convert.ToString(view.LoggingDataGrid.IpdGrid.QTP_getRowDataByColumnName(0, JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_TCIN")))
                    == logsheet.GetLogs()[0].TimeCodePrimary.Value.ToString()), "the IP Logger grid shows the log in its columns");
            }
            finally
            {
                main.Disconnect(true);
                main.Dispose();
                if (!logsheet.ID.IsNull)
                    LoggingManager.LoggingManager.Instance.DeleteLogsheet(logsheet.ID.Value);
            }
        }

        // The logsheets as the logging screen's dialogs manage them (LoggingManager): a second logsheet moves under
        // the first, which cannot move under its own child; a logsheet is deactivated and reactivated; both are deleted.
        [Fact]
        public void Logsheets_AreMovedDeactivatedReactivatedAndDeleted()
        {
            ProgramRunner.RunInProgramDomain(LogsheetsJob);
        }

        private static void LogsheetsJob()
        {
            ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            LoggingManager.LoggingManager logging = LoggingManager.LoggingManager.Instance;
            Logsheet parent = new Logsheet(), child = new Logsheet();
            foreach (Logsheet logsheet in new[] { parent, child })
            {
                logsheet.Name.Value = "Logsheet " + Guid.NewGuid().ToString("N").Substring(0, 8);
                logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
                logsheet.Date.Value = DateTime.Now;
                logsheet.Description.Value = "";
                logsheet.Offset.Value = 0;
                logging.DoUpdateLogSheet(logsheet, null, null, true);
            }
            try
            {
                Assert.True(logging.DoMoveLogsheet(child.ID.Value, parent.ID.Value), "moved");
                Assert.False(logging.DoMoveLogsheet(parent.ID.Value, child.ID.Value), "a logsheet does not move under its own child");
                Logsheet read = new Logsheet();
                read.ID.Value = child.ID.Value;
                Assert.True(read.LoadFromDB(false), "read");
                Assert.Equal(parent.ID.Value, read.NParentID.Value);

                Assert.True(logging.SetLogsheetActivated(false, child.ID.Value), "deactivate");
                Assert.True(logging.IsLogsheetDeactivated(child.ID.Value), "deactivated");
                Assert.True(logging.DoReactivateLogsheet(child.ID.Value), "reactivate");
                Assert.False(logging.IsLogsheetDeactivated(child.ID.Value));

                Assert.True(logging.DeleteLogsheet(child.ID.Value), "delete child");
                Assert.True(logging.DeleteLogsheet(parent.ID.Value), "delete parent");
                Assert.False(read.LoadFromDB(false));
            }
            finally
            {
                logging.DeleteLogsheet(child.ID.Value);
                logging.DeleteLogsheet(parent.ID.Value);
            }
        }

        // A logsheet saved with automatic export is written as logsheet XML (V2) to the export folder that
        // the database names (LogExportPaths, a folder of the test's own); once the logsheet is deleted, the file imports
        // back as the same logsheet.
        [Fact]
        public void Logsheet_IsAutoExportedAsXmlAndImportedBack()
        {
            ProgramRunner.RunInProgramDomain(AutoExportJob);
        }

        private static void AutoExportJob()
        {
            IpdConnection.IpdConnection connection = ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            // a folder as the settings name it, ending with its separator
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ipd-logexport-" + Guid.NewGuid().ToString("N")) + System.IO.Path.DirectorySeparatorChar;
            System.IO.Directory.CreateDirectory(folder);
            int rows;
            connection.pIpRemoteDb.Insert(out rows, "INSERT INTO LogExportPaths (Name, DirectoryExport, Version) VALUES (@1, @2, @3)", folder, folder, (byte)2);
            LoggingManager.LoggingManager logging = LoggingManager.LoggingManager.Instance;
            Logsheet logsheet = new Logsheet(), imported = null;
            logsheet.Name.Value = "Exported " + Guid.NewGuid().ToString("N").Substring(0, 8);
            logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
            logsheet.Date.Value = DateTime.Now;
            logsheet.Description.Value = "two halves";
            logsheet.Offset.Value = 0;
            logsheet.AutomaticExport.Value = true;
            try
            {
                logging.DoUpdateLogSheet(logsheet, null, null, false);
                System.Xml.XmlDocument file = new System.Xml.XmlDocument();
                file.Load(System.IO.Directory.GetFiles(folder, "*.xml").Single());
                Assert.True(logging.DeleteLogsheet(logsheet.ID.Value));

                bool isNewVersion;
                System.Collections.Generic.List<XMLReturnCode> errors;
                Assert.True(logging.DoImportLogSheet(file.DocumentElement, CIPRemoteConstants.AutoExportMode.EXPORT, out imported, out isNewVersion, out errors));
                Logsheet read = new Logsheet();
                read.ID.Value = imported.ID.Value;
                Assert.True(read.LoadFromDB(false));
                Assert.Equal(logsheet.Name.Value, read.Name.Value);
                Assert.Equal("two halves", read.Description.Value);
            }
            finally
            {
                foreach (Logsheet created in new[] { logsheet, imported })
                    if (created != null && !created.ID.IsNull)
                        logging.DeleteLogsheet(created.ID.Value);
                connection.pIpRemoteDb.Delete(out rows, "DELETE FROM LogExportPaths WHERE Name = @1", folder);
                System.IO.Directory.Delete(folder, true);
            }
        }

        // A log dropped on a bin with the clip it logs (054's bin grid hands them to DoCreateClipForLog) gives that
        // clip's request, the log's time code within the user's pre and post marks, to 074 makeClip, which refuses it at
        // its licence gate (the clip selector options, refused by the XSAdd32 stand-in): an error naming the expired
        // licence, no clip. Behind the gate, makeClip sends the request to the SynchroDB that manages the XT
        // (LegacySynchroDBTests.MakeClipIsSavedAndAckedWithTheNewAssetItem).
        [Fact]
        public void ClipFromALog_ReachesTheClipManagersLicenceGate()
        {
            ProgramRunner.RunInProgramDomain(ClipFromLogJob);
        }

        private static void ClipFromLogJob()
        {
            IpdConnection.IpdConnection connection = ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            LoggingManager.LoggingManager logging = LoggingManager.LoggingManager.Instance;
            Logsheet logsheet = new Logsheet();
            string name = "Clip from log " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                logsheet.Name.Value = name;
                logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
                logsheet.Date.Value = DateTime.Now;
                logsheet.Description.Value = "";
                logsheet.Offset.Value = 0;
                logging.DoUpdateLogSheet(logsheet, null, null, true);
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(
                    DateTime.Today.AddHours(10), 0, false, CIPRemoteConstants.LSM_Video.PAL, CIPRemoteConstants.TC_TYPE.SMPTE);
                IpdDataObject.Log log = new IpdDataObject.Log();
                log.LogsheetID.Value = logsheet.ID.Value;
                log.TimeCodeGlobalInfo = new TimeCodeGlobalInfo(tc, tc, CIPRemoteConstants.TC_PRIMARY.TOD);
                log.Description.Value = name;
                log.FlagComment.Value = 0;
                log.Status.Value = CIPRemoteConstants.SQLStatus.NEW;
                // as the log editor saves it
                log.Chrono.Value = 0;
                log.TapeID.Value = "";
                log.InterestLevel.Value = 0;
                log.HighlightColor.Value = CIPRemoteConstants.LogColor.NONE;
                Assert.True(logging.DoUpdateLog(log, false, null, logsheet) == TorvoLinReturnCode.General.Default.OK, "the log");
                // the clip recorded on the XT that the log logs, online
                LegacyDatabaseJobsTests.Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status, BorneIn, BorneOut, IsTrain, VideoFormat) SELECT ID, Name, "
                    + (byte)CIPRemoteConstants.AssetItemType.CLIP + ", " + (byte)CIPRemoteConstants.Mode.HIRES + ", 1234, 101, 'A', 1, 1, 0, 500, 0, 1 FROM Asset WHERE Name = @1", name);
                AssetItem clip = new AssetItem();
                clip.ID.Value = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM AssetItem WHERE Name = @1", name));
                Assert.True(clip.LoadFromDB(false));
                Func<int> clips = () => Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM AssetItem WHERE LsmSerialNum = 1234 AND ID > @1", clip.ID.Value));

                int errors = ErrorManager.CErrorManager.ErrorManager.m_ErrorMsg.Count;
                logging.DoCreateClipForLog(log.ID.Value, 0, false, false, clip);
                Assert.True(WaitFor(() => ErrorManager.CErrorManager.ErrorManager.m_ErrorMsg.Count > errors), "refused");
                Assert.Equal(TorvoLinReturnCode.General.Default.LICENCE_EXPIRED.Description, ErrorManager.CErrorManager.ErrorManager.m_ErrorMsg.Last().m_Params[0]);
                Assert.Equal(0, clips());
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
                if (!logsheet.ID.IsNull)
                    logging.DeleteLogsheet(logsheet.ID.Value);
                main.Disconnect(true);
                main.Dispose();
            }
        }

        // A recorder associated with a logsheet in 091's relevant-recorders dialog (its Add: the log's primary time code
        // against the clip's time-of-day limits; OK), saved with the logsheet as the logging screen's controller saves it; a
        // clip that recorder recorded over a log of the logsheet is linked to the log by 025's association of the clip's
        // asset (LogAssetStatic): its LogAsset row.
        [Fact]
        public void RelevantRecorder_LinksALogToTheClipOfItsRecorder()
        {
            ProgramRunner.RunInProgramDomain(RelevantRecorderJob);
        }

        private static void RelevantRecorderJob()
        {
            IpdConnection.IpdConnection connection = ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            LoggingManager.LoggingManager logging = LoggingManager.LoggingManager.Instance;
            Logsheet logsheet = new Logsheet();
            string name = "Recorded " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                // the recorder's media and its live media item, whose LouthID the clips it records name as their source
                LegacyDatabaseJobsTests.Sql("INSERT INTO Media(Name) VALUES (@1)", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO MediaItem(Name, Type, Online, LsmSerialNum, LsmID, Camera, LouthID, MediaID) SELECT Name, "
                    + (byte)CIPRemoteConstants.MediaItemType.COMPLETE + ", 1, 1234, 0, 'A', Name, ID FROM Media WHERE Name = @1", name);
                Media recorder = new Media();
                recorder.ID.Value = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM Media WHERE Name = @1", name));
                logsheet.Name.Value = name;
                logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
                logsheet.Date.Value = DateTime.Now;
                logsheet.Description.Value = "";
                logsheet.Offset.Value = 0;
                logging.DoUpdateLogSheet(logsheet, null, null, true);
                frmRelevantRecorders dialog = new frmRelevantRecorders(logsheet.GetRelevantMedias(), true, true, logsheet, null);
                dialog.Show();
                dialog.AddMediaToRelevants(recorder);
                dialog.AcceptButton.PerformClick();
                dialog.Close();
                logging.DoUpdateLogSheet(logsheet, null, dialog.RelevantRecorders, true);

                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(
                    DateTime.Today.AddHours(10), 0, false, CIPRemoteConstants.LSM_Video.PAL, CIPRemoteConstants.TC_TYPE.SMPTE);
                IpdDataObject.Log log = new IpdDataObject.Log();
                log.LogsheetID.Value = logsheet.ID.Value;
                log.TimeCodeGlobalInfo = new TimeCodeGlobalInfo(tc, tc, CIPRemoteConstants.TC_PRIMARY.TOD);
                log.Description.Value = name;
                log.FlagComment.Value = 0;
                log.Status.Value = CIPRemoteConstants.SQLStatus.NEW;
                log.Chrono.Value = 0;
                log.TapeID.Value = "";
                log.InterestLevel.Value = 0;
                log.HighlightColor.Value = CIPRemoteConstants.LogColor.NONE;
                Assert.True(logging.DoUpdateLog(log, false, null, logsheet) == TorvoLinReturnCode.General.Default.OK, "the log");
                // the clip of the recorder, its time-of-day limits ten seconds around the log (a field is 16 in the database's form)
                long at = Convert.ToInt64(LegacyDatabaseJobsTests.Sql("SELECT DoNotUseTimeCodePrimaryWithoutTypeForOptimization FROM Log WHERE ID = @1", log.ID.Value));
                LegacyDatabaseJobsTests.Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status, IsTrain, CreatedForTimeLine, SourceLouthID, "
                    + "DoNotUseAssetItemTodLimitInWithoutTypeForOptimization, DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization) SELECT ID, Name, " + (byte)CIPRemoteConstants.AssetItemType.CLIP + ", "
                    + (byte)CIPRemoteConstants.Mode.HIRES + ", 1234, 101, 'A', 1, 1, 0, 0, Name, " + (at - 16 * 500) + ", " + (at + 16 * 500) + " FROM Asset WHERE Name = @1", name);
                int asset = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM Asset WHERE Name = @1", name));

                DataAccessServicesTests.WithLayeredDatabase(() => Assert.Equal(TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK,
                    TORBETOR.IPDirector.DataAccess.DAStatic.Instance.LogAssetStatic.CheckAssociatedAssetByAssetIdForAnAsset(asset, CIPRemoteConstants.AssetItemType.CLIP).ReturnCode));
                Assert.Equal(log.ID.Value, Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT LogID FROM LogAsset WHERE AssetID = @1", asset)));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM LogAsset WHERE AssetID IN (SELECT ID FROM Asset WHERE Name = @1); DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; "
                    + "DELETE FROM MediaItem WHERE Name = @1; DELETE FROM Media WHERE Name = @1; SELECT 0", name);
                if (!logsheet.ID.IsNull)
                    logging.DeleteLogsheet(logsheet.ID.Value);
                main.Disconnect(true);
                main.Dispose();
            }
        }

        // A clip associated with a logsheet (LoggingManager.AssociateAssetToLogsheet, as 071's ingest associates its
        // blocks) whose recorder the logsheet does not list yet: the recorder's media is added to the logsheet and the
        // clip is linked to it, its LogsheetAsset row.
        [Fact]
        public void ClipOfARecorderNewToTheLogsheetIsAssociatedWithIt()
        {
            ProgramRunner.RunInProgramDomain(AssociateClipJob);
        }

        // Protected media added to a logsheet by GUID (LoggingManager.DoAddProtectMedia): a GUID of no clip is passed
        // over and the clip of the next GUID is linked to the logsheet.
        [Fact]
        public void ProtectMediaPassesOverAGuidOfNoClip()
        {
            ProgramRunner.RunInProgramDomain(ProtectMediaJob);
        }

        // A clip dropped on a logsheet (LoggingManager.DoDropAssetInLogSheet) whose multi-clip question is answered No:
        // the clip is still linked to the logsheet, as unprotected media; so is a list of clips dropped (the logging screen's drop).
        [Fact]
        public void ClipDroppedOnALogsheetAndAnsweredNoIsAssociated()
        {
            ProgramRunner.RunInProgramDomain(DropClipJob);
        }

        private static void AssociateClipJob()
        {
            AssociateClip(false);
        }

        private static void ProtectMediaJob()
        {
            AssociateClip(true);
        }

        private static void DropClipJob()
        {
            AssociateClip(false, true);
        }

        private static void AssociateClip(bool _ByGuid, bool _Dropped = false)
        {
            ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            LoggingManager.LoggingManager logging = LoggingManager.LoggingManager.Instance;
            Logsheet logsheet = new Logsheet();
            string name = "Associated " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid clipGuid = Guid.NewGuid();
            try
            {
                // the recorder's media and its live media item, whose LouthID the clip names as its source
                LegacyDatabaseJobsTests.Sql("INSERT INTO Media(Name) VALUES (@1)", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO MediaItem(Name, Type, Online, LsmSerialNum, LsmID, Camera, LouthID, MediaID) SELECT Name, "
                    + (byte)CIPRemoteConstants.MediaItemType.COMPLETE + ", 1, 1234, 0, 'A', Name, ID FROM Media WHERE Name = @1", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status, IsTrain, SourceLouthID, Guid) SELECT ID, Name, "
                    + (byte)CIPRemoteConstants.AssetItemType.CLIP + ", " + (byte)CIPRemoteConstants.Mode.HIRES + ", 1234, 101, 'A', 1, 1, 0, Name, '" + clipGuid + "' FROM Asset WHERE Name = @1", name);
                int asset = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM Asset WHERE Name = @1", name));
                logsheet.Name.Value = name;
                logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
                logsheet.Date.Value = DateTime.Now;
                logsheet.Description.Value = "";
                logsheet.Offset.Value = 0;
                logging.DoUpdateLogSheet(logsheet, null, null, true);

                if (_Dropped)
                {
                    Answer<TORVOLINMessageBox.ZensaRo>(box => box.Visible, box => ((LorviDor.IpdButton)box.Controls.Find("pYesNobNo", true)[0]).PerformClick());
                    Assert.True(logging.DoDropAssetInLogSheet(asset, null, logsheet), "dropped");
                    Assert.False(Convert.ToBoolean(LegacyDatabaseJobsTests.Sql("SELECT ProtectedMedia FROM LogsheetAsset WHERE LogsheetID = @1", logsheet.ID.Value)));
                    // the logging screen's drop of a list of clips (CLogsheetControler), answered No the same way
                    LegacyDatabaseJobsTests.Sql("DELETE FROM LogsheetAsset WHERE LogsheetID = @1; SELECT 0", logsheet.ID.Value);
                    Answer<TORVOLINMessageBox.ZensaRo>(box => box.Visible, box => ((LorviDor.IpdButton)box.Controls.Find("pYesNobNo", true)[0]).PerformClick());
                    Assert.True(logging.DoDropAssetInLogSheet(new System.Collections.Generic.List<int> { asset }, null, logsheet), "list dropped");
                    Assert.False(Convert.ToBoolean(LegacyDatabaseJobsTests.Sql("SELECT ProtectedMedia FROM LogsheetAsset WHERE LogsheetID = @1", logsheet.ID.Value)));
                }
                else if (_ByGuid)
                    Assert.True(logging.DoAddProtectMedia(logsheet, new System.Collections.Generic.List<Guid> { Guid.NewGuid(), clipGuid }, true), "added");
                else
                    Assert.True(logging.AssociateAssetToLogsheet(asset, false, logsheet), "associated");
                Assert.Equal(asset, Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT AssetID FROM LogsheetAsset WHERE LogsheetID = @1", logsheet.ID.Value)));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM LogsheetAsset WHERE AssetID IN (SELECT ID FROM Asset WHERE Name = @1); DELETE FROM LogsheetAssetMaterielID WHERE AssetID IN (SELECT ID FROM Asset WHERE Name = @1); "
                    + "DELETE FROM LogsheetRelevantMedia WHERE MediaID IN (SELECT ID FROM Media WHERE Name = @1); DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; "
                    + "DELETE FROM MediaItem WHERE Name = @1; DELETE FROM Media WHERE Name = @1; SELECT 0", name);
                if (!logsheet.ID.IsNull)
                    logging.DeleteLogsheet(logsheet.ID.Value);
            }
        }

        // On the logging screen, two live logs are taken and the first is edited in the log editor; File >
        // Export writes the logsheet with its logs as logsheet XML (V2), legacy XML (V1) and CSV (no CSV profile saved: its columns
        // picked in the columns dialog, its logs in time code order) into a folder of the test's own; once the
        // logsheet is deleted, File > Import reads the V2 file back as the logsheet with its two logs.
        [Fact]
        public void LoggingScreen_ExportsAndImportsTheLogsheetAsXmlAndCsv()
        {
            ProgramRunner.RunInProgramDomain(ExportImportJob);
        }

        private static void ExportImportJob()
        {
            IpdConnection.IpdConnection connection = ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            LoggingManager.LoggingManager logging = LoggingManager.LoggingManager.Instance;
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ipd-logsheet-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            Logsheet logsheet = new Logsheet();
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                logsheet.Name.Value = "Exchanged " + Guid.NewGuid().ToString("N").Substring(0, 8);
                logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
                logsheet.Date.Value = DateTime.Now;
                logsheet.Description.Value = "";
                logsheet.Offset.Value = 0;
                logging.DoUpdateLogSheet(logsheet, null, null, true);

                LoggingView view = OpenLogging(main, logsheet);
                Assert.True(WaitFor(() => view.LoggingDataGrid.Modele != null));
                Func<JallaDex.Logging.Menu, ToolStripMenuItem> item = name => view.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                    .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(name));
                item(JallaDex.Logging.Menu.LINKTOPCTIMECODE).PerformClick();
                Pump(500);
                Button newLive = view.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>())
                    .Single(b => b.Text.EndsWith(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.LIVE)));
                foreach (string description in new[] { "first goal", "second goal" })
                {
                    newLive.PerformClick();
                    frmEditLog editor = Application.OpenForms.OfType<frmEditLog>().Single();
                    editor.Controls.Find("txtLogDescription", true).Single().Text = description;
                    editor.DoUpdateClick();
                    Pump(100);
                }
                Assert.True(WaitFor(() => logsheet.GetLogs().Count == 2), "two live logs");
                // the log editor on the first log, as the screen's grid opens it
                IpdDataObject.Log first = logsheet.GetLogs().Single(l => l.Description.Value == "first goal");
                logging.DoEditLog(first.ID.Value, view, null, null, logsheet);
                frmEditLog edit = Application.OpenForms.OfType<frmEditLog>().Single(f => f.LogID == first.ID.Value);
                edit.Controls.Find("txtLogDescription", true).Single().Text = "first goal, header";
                edit.DoUpdateClick();
                Assert.True(WaitFor(() => logsheet.GetLogs().Any(l => l.Description.Value == "first goal, header")), "the log is edited");

                string v2 = System.IO.Path.Combine(folder, "sheet.xml"), v1 = System.IO.Path.Combine(folder, "legacy.xml"), csv = System.IO.Path.Combine(folder, "sheet.csv");
                ToolStripMenuItem export = item(JallaDex.Logging.Menu.EXPORTLOGSHEET);
                AnswerFileDialog(v2, 1);
                export.PerformClick();
                AnswerFileDialog(v1, 2);
                export.PerformClick();
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument(), legacy = new System.Xml.XmlDocument();
                xml.Load(v2);
                legacy.Load(v1);
                Assert.Equal("2.0.1", xml.DocumentElement.GetAttribute("Version"));
                Assert.Equal("1.0.0", legacy.DocumentElement.GetAttribute("Version"));
                foreach (System.Xml.XmlDocument document in new[] { xml, legacy })
                {
                    Assert.Equal(logsheet.Name.Value, document.DocumentElement.FirstChild.SelectSingleNode("Name").InnerText);
                    Assert.Equal(2, document.DocumentElement.SelectSingleNode("Logs").ChildNodes.Count);
                }

                AnswerFileDialog(csv, 3);
                Answer<frmChooseColumns>(f => f.Visible, columns =>
                {
                    LorviDor.IpdTreeView available = (LorviDor.IpdTreeView)columns.Controls.Find("tvAvailableFields", true).Single();
                    foreach (LorviDor.IpdTreeNode node in available.Nodes.OfType<LorviDor.IpdTreeNode>().Where(n => n.Tag is IpdDataObject.Logsheet.FieldItem).ToList())
                        available.NodeselectedList.Add(node);
                    Control right = columns.Controls.Find("bMoveRigth", true).Single();
                    right.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(right, new object[] { EventArgs.Empty });
                    columns.AcceptButton.PerformClick();
                });
                export.PerformClick();
                string written = System.IO.Directory.GetFiles(folder, "sheet*.csv").Single();
                string text = System.IO.File.ReadAllText(written);
                Assert.Contains("first goal, header", text);
                Assert.Contains("second goal", text);

                Assert.True(logging.DeleteLogsheet(logsheet.ID.Value));
                AnswerFileDialog(v2, 1);
                item(JallaDex.Logging.Menu.IMPORT).PerformClick();
                Logsheet imported = new Logsheet();
                imported.Name.Value = logsheet.Name.Value;
                imported = imported.SelectFromDB<Logsheet>(false).Single();
                logsheet.ID.Value = imported.ID.Value;
                Assert.Equal(new[] { "first goal, header", "second goal" }, imported.GetLogs().Select(l => l.Description.Value).OrderBy(d => d));
            }
            finally
            {
                main.Disconnect(true);
                main.Dispose();
                if (!logsheet.ID.IsNull)
                    logging.DeleteLogsheet(logsheet.ID.Value);
                System.IO.Directory.Delete(folder, true);
            }
        }

        // 077 Log.SaveKeywords: a log's keyword whose text holds '_' is linked to a keyword of that very text, not
        // to another keyword that the '_' would match as a wildcard.
        [Fact]
        public void LogKeywordWithAnUnderscoreIsLinkedToItsOwnText()
        {
            ProgramRunner.RunInProgramDomain(LogKeywordJob);
        }

        private static void LogKeywordJob()
        {
            string name = "J26 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                int other = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("INSERT INTO Keyword(Value, Type) VALUES (@1, 0); SELECT ID FROM Keyword WHERE Value = @1", name + " 4-2"));
                int log = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("INSERT INTO Log(Description) VALUES (@1); SELECT ID FROM Log WHERE Description = @1", name));
                CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();

                IpdDataObject.Log saved = new IpdDataObject.Log();
                saved.ID.Value = log;
                Keyword keyword = new Keyword();
                keyword.Value.Value = name + " 4_2";
                saved.Keywords.Add(keyword);
                Assert.True(saved.SaveKeywords(db));

                int linked = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT KWID FROM LogKeyWord WHERE LogID = @1", log));
                Assert.NotEqual(other, linked);
                Assert.Equal(name + " 4_2", Convert.ToString(LegacyDatabaseJobsTests.Sql("SELECT Value FROM Keyword WHERE ID = @1", linked)).Trim());
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM LogKeyWord WHERE LogID IN (SELECT ID FROM Log WHERE Description = @1); DELETE FROM Log WHERE Description = @1; SELECT 0", name);
                LegacyDatabaseJobsTests.Sql("DELETE FROM Keyword WHERE Value LIKE @1; SELECT 0", name + " 4%");
            }
        }

        // 077 Logsheet.SaveKeywords (the logging screen's save, LoggingManager.DoUpdateLogSheet): a keyword with an
        // underscore is linked as itself, not as a stored keyword that the underscore would match as a wildcard.
        [Fact]
        public void LogsheetKeywordWithAnUnderscoreIsLinkedAsItself()
        {
            ProgramRunner.RunInProgramDomain(LogsheetKeywordJob);
        }

        private static void LogsheetKeywordJob()
        {
            ConnectAsTheProgram("LegacyLoggingScreenTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            LoggingManager.LoggingManager logging = LoggingManager.LoggingManager.Instance;
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            LegacyDatabaseJobsTests.Sql("INSERT INTO Keyword(Value, Type) VALUES (@1, 0)", tag + "xgoal");
            Logsheet logsheet = new Logsheet();
            logsheet.Name.Value = "Keywords " + tag;
            logsheet.Type.Value = RenlaNix.CIPRemoteConstants.EventType.LOGSHEET;
            logsheet.Date.Value = DateTime.Now;
            logsheet.Description.Value = "";
            logsheet.Offset.Value = 0;
            logsheet.InitKeywords();
            Keyword keyword = new Keyword();
            keyword.Value.Value = tag + "_goal";
            logsheet.Keywords.Add(keyword);
            try
            {
                logging.DoUpdateLogSheet(logsheet, null, null, true);
                Assert.False(logsheet.ID.IsNull);
                Assert.Equal(tag + "_goal", Convert.ToString(LegacyDatabaseJobsTests.Sql(
                    "SELECT k.Value FROM Keyword k JOIN LogsheetKeyWord l ON l.KWID = k.ID WHERE l.LogsheetID = @1", logsheet.ID.Value)).Trim());
            }
            finally
            {
                if (!logsheet.ID.IsNull)
                    logging.DeleteLogsheet(logsheet.ID.Value);
                LegacyDatabaseJobsTests.Sql("DELETE FROM Keyword WHERE Value LIKE @1", tag + "%");
            }
        }

        /// <summary>Answers the next dialog of type T that the program shows, on its thread.</summary>
        private static void Answer<T>(Func<T, bool> _Which, Action<T> _Answer) where T : Form
        {
            new Thread(delegate ()
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < 20000)
                {
                    try
                    {
                        T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.IsHandleCreated && _Which(f));
                        if (dialog != null)
                        {
                            dialog.BeginInvoke(new MethodInvoker(delegate { _Answer(dialog); }));
                            return;
                        }
                    }
                    catch (InvalidOperationException) { }
                    Thread.Sleep(100);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Answers Mono's next file dialog as a user does: the file's type and name, then Save or Open.</summary>
        private static void AnswerFileDialog(string _File, int _FilterIndex)
        {
            Answer<Form>(f => f.GetType().Name == "DialogForm" && f.Visible, form =>
            {
                System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                FileDialog dialog = (FileDialog)form.GetType().GetField("owner", hidden).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileTypeComboBox", hidden).GetValue(dialog)).SelectedIndex = _FilterIndex - 1;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog)).Text = _File;
                form.AcceptButton.PerformClick();
            });
        }

        private static LoggingView OpenLogging(FrmIpDirector _Main, Logsheet _Logsheet)
        {
            Form[] opened = _Main.MdiChildren;
            _Main.OpenLogging(_Logsheet.ID.Value);
            return _Main.MdiChildren.Except(opened).OfType<FormExtended>().Select(f => f.Panel).OfType<LoggingView>().Single();
        }
    }
}
