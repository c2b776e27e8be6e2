using System;
using System.Collections.Generic;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using RenlaNix;
using UserManager;
using Xunit;

namespace IPDirector.Tests
{
    // 123's Recorder Panel, as the main window's menu opens it, linked to the database's recorder channel of the XT
    // (DoOpenChannel, as its channel menu links it), records and stops on the record and stop shortcuts that the main
    // window hands it: 010 CRecorderControler and 122 RecordersXT send them through CAVSP and the routing service to the
    // XT stand-in (LegacyCommunicationTests.AvspHosts), whose recorder state the XT's GetInfoRec answer gives back; during
    // the recording it marks IN and OUT and saves the clip of the marks (refused at 074's licence gate).
    // 134 CSourceControler's selection is not tested here.
    public class LegacyRecorderTests
    {
        public LegacyRecorderTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void RecorderPanelStartsAndStopsARecordingOnTheXTRecorderChannel()
        {
            ProgramRunner.RunInProgramDomain(RecordJob);
        }

        private static void RecordJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint xt = LegacyCommunicationTests.AvspHosts.XtMachineID;
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            // the panel in a window of a UI thread of its own, as the main window shows it
            System.Windows.Forms.Form window = null;
            RecorderPanel.RecorderPanel panel = null;
            Thread ui = new Thread(() =>
            {
                panel = new RecorderPanel.RecorderPanel();
                window = new System.Windows.Forms.Form();
                window.Controls.Add(panel);
                // the main window's part (StaticMatrixFunction.FormMatrix): the controller's threads tell the panel on its thread
                RenlaNix.StaticMatrixFunction.FormMatrix = window;
                System.Windows.Forms.Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(WaitFor(() => window != null && window.IsHandleCreated, 20000), "window");
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)SocketStaticType.ClientIP);
            List<byte> states = new List<byte>();
            EventHandler onInfo = (s, e) =>
            {
                object[] fields = (object[])((object[])((RenlaNix.CEventData)e).objParameters)[1];
                lock (states) states.Add(((InfoRecorders)fields[1]).InfoRecorderList[0].Value.Status.Value);
            };
            MulticamRecRespond.Event_DataReceived += onInfo;
            Func<byte> state = () =>
            {
                uint ticket;
                lock (states) states.Clear();
                avsp.MulticamRecCommand.GetInfoRec(xt, (byte)SocketStaticType.Multicam, 1, 0xFF, new LsmSerialNum((int)LegacyCommunicationTests.AvspHosts.XtSerialNumber), out ticket);
                // a reply that does not come in time counts as no state
                WaitFor(() => { lock (states) return states.Count > 0; }, 2000);
                lock (states) return states.Count > 0 ? (byte)(states[0] & 0x0F) : (byte)0xFF;
            };
            try
            {
                Assert.True(WaitFor(() => avsp.GetStatus(xt, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                window.Invoke(new Action(() => panel.DoOpenChannel("XT1 REC1", (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber, 1)));

                Assert.True(WaitFor(() => { window.Invoke(new Action(() => panel.DoShortcut(Shortcut.CShortcutList.CONST.VIRTUALPLAYER_RECORDPLAY))); return state() == 12; }, 20000), "recording");
                // during the recording: the IN and OUT buttons mark the XT's recorder on the fly, the panel shows the marks
                // that the XT reports, and Save asks the clip manager for the clip of the marks (refused at its licence gate
                // under the XSAdd32 stand-in, with an error), then clears the marks
                Func<string, object> field = name => typeof(RecorderPanel.RecorderPanel).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
                Func<string, bool> marked = name => (bool)window.Invoke(new Func<bool>(() => ((LorviDor.TimeCodeEdit.IpdTimeCode)field(name)).Value.PrimaryTc.Value != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty));
                Assert.True(WaitFor(() => (bool)window.Invoke(new Func<bool>(() => ((LorviDor.IpdButton)field("ipdButtonMarkIn")).Enabled)), 20000), "mark enabled");
                window.Invoke(new Action(() => ((LorviDor.IpdButton)field("ipdButtonMarkIn")).PerformClick()));
                Assert.True(WaitFor(() => marked("tcIn"), 20000), "in");
                // the OUT a few frames after the IN, once the recording's time code has passed it
                Func<string, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> shown = name => (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)window.Invoke(new Func<object>(() => ((LorviDor.TimeCodeEdit.IpdTimeCode)field(name)).Value.PrimaryTc.Value));
                Assert.True(WaitFor(() => shown("tcCurrent") > shown("tcIn"), 20000), "running");
                window.Invoke(new Action(() => ((LorviDor.IpdButton)field("ipdButtonMarkOut")).PerformClick()));
                Assert.True(WaitFor(() => marked("tcOut"), 20000), "out");
                Assert.True(WaitFor(() => (bool)window.Invoke(new Func<bool>(() => ((LorviDor.IpdButton)field("ipdButtonSave")).Enabled)), 20000), "save enabled");
                int errors = ErrorManager.CErrorManager.ErrorManager.m_ErrorMsg.Count;
                window.Invoke(new Action(() => ((LorviDor.IpdButton)field("ipdButtonSave")).PerformClick()));
                Assert.True(WaitFor(() => ErrorManager.CErrorManager.ErrorManager.m_ErrorMsg.Count > errors, 20000), "refused");
                Assert.Equal(TorvoLinReturnCode.General.Default.LICENCE_EXPIRED.Description, System.Linq.Enumerable.Last(ErrorManager.CErrorManager.ErrorManager.m_ErrorMsg).m_Params[0]);
                Assert.True(WaitFor(() => !marked("tcIn") && !marked("tcOut"), 20000), "cleared");
                Assert.True(WaitFor(() => { window.Invoke(new Action(() => panel.DoShortcut(Shortcut.CShortcutList.CONST.VIRTUALPLAYER_RECORDSTOP))); return state() == 3; }, 20000), "idle");
            }
            finally
            {
                uint stopTicket;
                avsp.MulticamRecCommand.StopRec(xt, (byte)SocketStaticType.Multicam, 1, out stopTicket);
                MulticamRecRespond.Event_DataReceived -= onInfo;
                window.Invoke(new Action(() => window.Close()));
            }
        }

        // 123: a Recorder Panel recording on the XT's REC1, with its IN mark shown, keeps the mark when a second panel
        // links the XT's REC2: every panel hears every link, and only the panel of that channel takes it as its own.
        [Fact]
        public void RecorderPanelKeepsItsMarkWhenAnotherPanelLinksAnotherChannel()
        {
            ProgramRunner.RunInProgramDomain(SecondPanelJob);
        }

        private static void SecondPanelJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint xt = LegacyCommunicationTests.AvspHosts.XtMachineID;
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            System.Windows.Forms.Form window = null;
            RecorderPanel.RecorderPanel first = null, second = null;
            Thread ui = new Thread(() =>
            {
                first = new RecorderPanel.RecorderPanel();
                second = new RecorderPanel.RecorderPanel();
                window = new System.Windows.Forms.Form();
                window.Controls.Add(first);
                window.Controls.Add(second);
                RenlaNix.StaticMatrixFunction.FormMatrix = window;
                System.Windows.Forms.Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(WaitFor(() => window != null && window.IsHandleCreated, 20000), "window");
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)SocketStaticType.ClientIP);
            Func<RecorderPanel.RecorderPanel, string, object> field = (panel, name) => typeof(RecorderPanel.RecorderPanel).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(panel);
            try
            {
                Assert.True(WaitFor(() => avsp.GetStatus(xt, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                window.Invoke(new Action(() => first.DoOpenChannel("XT1 REC1", serial, 1)));
                // the first panel records and marks IN on the fly, the mark that the XT reports is shown
                Func<string, bool> enabled = name => (bool)window.Invoke(new Func<bool>(() => ((LorviDor.IpdButton)field(first, name)).Enabled));
                Assert.True(WaitFor(() => { window.Invoke(new Action(() => first.DoShortcut(Shortcut.CShortcutList.CONST.VIRTUALPLAYER_RECORDPLAY))); return enabled("ipdButtonMarkIn"); }, 20000), "recording");
                window.Invoke(new Action(() => ((LorviDor.IpdButton)field(first, "ipdButtonMarkIn")).PerformClick()));
                Func<bool> marked = () => (bool)window.Invoke(new Func<bool>(() => ((LorviDor.TimeCodeEdit.IpdTimeCode)field(first, "tcIn")).Value.PrimaryTc.Value != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty));
                Assert.True(WaitFor(marked, 20000), "in");

                window.Invoke(new Action(() => second.DoOpenChannel("XT1 REC2", serial, 2)));
                Assert.True((bool)window.Invoke(new Func<bool>(() => ((RecorderControler.CRecorderControler)field(second, "m_RecorderControler")).IsLinkedToRec)), "second linked");
                Assert.True(marked(), "the first panel's IN mark was cleared");
            }
            finally
            {
                uint stopTicket;
                avsp.MulticamRecCommand.StopRec(xt, (byte)SocketStaticType.Multicam, 1, out stopTicket);
                window.Invoke(new Action(() => window.Close()));
            }
        }

        // 114's CydaRia/OC recorder controller (nothing in the programs creates one: run from its entry), linked to the
        // database's OC recorder, saves the recording's clip and starts and stops its job through the SynchroDB stand-in
        // that manages the OC storage; it reads the job's status through 135's status polling, and tells its listeners
        // the recording's progress (134's progress event) as the SynchroDB reports it, each second.
        [Fact]
        public void OCRecorderRecordsThroughItsManagingSynchroDB()
        {
            ProgramRunner.RunInProgramDomain(OCRecordJob);
        }

        private static void OCRecordJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            object source = null, items = null;
            db.Scalar(ref source, "SELECT SourceID FROM SourceItem WHERE Name = @1", "OC1 REC1");
            CydaRiaController.OCController oc = new CydaRiaController.OCController();
            string name = "J69 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int progress = 0;
            oc.ProgressRecStatusChanged += (tc, status) => { if (status == CIPRemoteConstants.CydaRiaRecorderJobStatus.Recording) Interlocked.Increment(ref progress); };
            try
            {
                // the process's AVSP connection reaches the SynchroDB (machine 12, data.sql)
                CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)SocketStaticType.ClientIP);
                Assert.True(WaitFor(() => avsp.GetStatus(12, (byte)SocketStaticType.SynchroDB) == 7, 40000), "connected");
                oc.LinkToOCControler(Convert.ToInt32(source));
                Assert.True(WaitFor(() => oc.IsLinkToSource, 20000), "linked");
                Clip clip = new Clip();
                clip.IPClipName.Value = name;
                oc.StartRecord(clip, new int[0], new int[0], new int[0]);
                db.Scalar(ref items, "SELECT COUNT(*) FROM AssetItem WHERE Name = @1", name);
                Assert.Equal(1, Convert.ToInt32(items));
                Assert.True(WaitFor(() => oc.IsRecording, 30000), "recording");
                Assert.True(WaitFor(() => progress >= 3, 10000), "progress told " + progress + " times");
                oc.StopRecord();
                Assert.True(WaitFor(() => !oc.IsRecording, 30000), "stopped");
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name = @1)", name);
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                oc.Dispose();
            }
        }

        // 134's source controller gives a recorder source item the free space of the disk of its target's directory
        // (through the Scripting stand-in), in MB; a recorder item without a target or directory has none. Linked to the
        // ingest source, it finds the clip recording on the source's recorder channel as that channel's growing asset.
        [Fact]
        public void SourceControlerGivesARecordersFreeSpaceAndGrowingAsset()
        {
            ProgramRunner.RunInProgramDomain(DiskSpaceJob);
        }

        private static void DiskSpaceJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            string name = "J19 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string directory = System.IO.Path.GetTempPath();
            int inserted;
            object target = null, growing = null;
            db.Insert(out inserted, "INSERT INTO Target(Name, Type, Directory, LoResPath, SendAVMaterial, ExportEdlType, PLExportType, FCPXml) VALUES (@1, 0, @2, @2, @3, 0, 0, @3)", name, directory, false);
            db.Scalar(ref target, "SELECT ID FROM Target WHERE Name = @1", name);
            SourceControler.CSourceControler controler = new SourceControler.CSourceControler(null, false, false);
            try
            {
                SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                item.Type.Value = CIPRemoteConstants.SourceItemType.RecorderSourceItem;
                item.Mode.Value = CIPRemoteConstants.Mode.HiResMode;
                Assert.Equal(0f, controler.GetDiskFreeSpace(item));
                item.SourceItemTargetID.Value = Convert.ToInt32(target);
                float expected = new System.IO.DriveInfo(directory).AvailableFreeSpace / 1048576f;
                Assert.InRange(controler.GetDiskFreeSpace(item), expected * 0.9f, expected * 1.1f + 1);

                // a clip recording on the source's recorder channel (created, an IN before the SDTI time and no OUT yet) is
                // the channel's growing asset when the controller links the source
                db.Insert(out inserted, "INSERT INTO Asset(Name, FillAndKeyType, InterestLevel, PrimaryType) VALUES (@1, 0, 0, 0)", name);
                db.Insert(out inserted, "INSERT INTO AssetItem(AssetID, MediaItemID, Name, Type, Status, LsmSerialNum, LsmID, AssetItemTodLimitIn) SELECT Asset.ID, MediaItem.ID, @1, 1, 11, 1010, 999, 0 FROM Asset, MediaItem, SourceItem WHERE Asset.Name = @1 AND MediaItem.SourceItemID = SourceItem.ID AND SourceItem.Name = @2", name, "XT1 REC2");
                db.Scalar(ref growing, "SELECT ID FROM AssetItem WHERE Name = @1", name);
                object source = null;
                db.Scalar(ref source, "SELECT ID FROM Source WHERE Name = @1", "ENC1 IN1");
                Assert.True(WaitFor(() => StatusPollingII.StatusPollingClient.GetSDTITcIn() != null, 30000), "SDTI time");
                controler.LinkToSource(Convert.ToInt32(source), false, false);
                SourceCtrlSourceItem recorder = controler.CurrentSourceItems.Find(x => x.Name.Value.Trim() == "XT1 REC2");
                Assert.Equal(Convert.ToInt32(growing), recorder.AssetItemIDGrowing.Value);
                Assert.Equal(name, recorder.GrowingAssetName.Value);
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM Target WHERE Name = @1", name);
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                controler.Dispose();
            }
        }

        // 134's source controller, linking the ingest source, gives a recorder channel whose clip failed its creation (a clip
        // the application asked for, in creation error, with no OUT yet) that clip as its growing clip in error, with its asset.
        [Fact]
        public void SourceControlerGivesTheGrowingClipInErrorItsAsset()
        {
            ProgramRunner.RunInProgramDomain(GrowingInErrorJob);
        }

        private static void GrowingInErrorJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            string name = "SRC " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int inserted;
            object asset = null, inError = null, source = null;
            SourceControler.CSourceControler controler = new SourceControler.CSourceControler(null, false, false);
            try
            {
                db.Insert(out inserted, "INSERT INTO Asset(Name, FillAndKeyType, InterestLevel, PrimaryType) VALUES (@1, 0, 0, 0)", name);
                db.Insert(out inserted, "INSERT INTO AssetItem(AssetID, MediaItemID, Name, Type, Status, LsmSerialNum, LsmID, AssetItemTodLimitIn, OperationAskedFrom) SELECT Asset.ID, MediaItem.ID, @1, 1, @3, 1010, 999, 0, @4 FROM Asset, MediaItem, SourceItem WHERE Asset.Name = @1 AND MediaItem.SourceItemID = SourceItem.ID AND SourceItem.Name = @2",
                    name, "XT1 REC2", (byte)CIPRemoteConstants.AssetItemStatus.CreatingError, (byte)CIPRemoteConstants.OperationAskedFrom.APPLICATION);
                db.Scalar(ref asset, "SELECT ID FROM Asset WHERE Name = @1", name);
                db.Scalar(ref inError, "SELECT ID FROM AssetItem WHERE Name = @1", name);
                db.Scalar(ref source, "SELECT ID FROM Source WHERE Name = @1", "ENC1 IN1");
                Assert.True(WaitFor(() => StatusPollingII.StatusPollingClient.GetSDTITcIn() != null, 30000), "SDTI time");
                controler.LinkToSource(Convert.ToInt32(source), false, false);
                SourceCtrlSourceItem recorder = controler.CurrentSourceItems.Find(x => x.Name.Value.Trim() == "XT1 REC2");
                Assert.Equal(Convert.ToInt32(inError), recorder.AssetItemIDGrowingInError.Value);
                Assert.Equal(Convert.ToInt32(asset), recorder.AssetIDGrowing.Value);
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                controler.Dispose();
            }
        }

        // 134's first source controller in the process gives the shared status polling its AVSP connection, through
        // which the status polling asks an XT whether a channel is on air (as 116's playlist controller asks): channel 8
        // of the XT (none of the XT stand-in's players), set on air.
        [Fact]
        public void FirstSourceControlerLetsTheStatusPollingAskTheXTWhatIsOnAir()
        {
            ProgramRunner.RunInProgramDomain(OnAirJob);
        }

        private static void OnAirJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint xt = LegacyCommunicationTests.AvspHosts.XtMachineID, ticket;
            SourceControler.CSourceControler controler = new SourceControler.CSourceControler(null, false, false);
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)SocketStaticType.ClientIP);
            try
            {
                Assert.True(WaitFor(() => avsp.GetStatus(xt, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                IPDirectorZalneVel onAir = new IPDirectorZalneVel();
                onAir.OnAir.Value = true;
                avsp.MulticamSystemCommand.SetIPDirectorZalneVel(xt, 1, (ushort)(1 << 7), onAir, out ticket);

                Assert.True(WaitFor(() => StatusPollingII.StatusPollingClient.IsPlayerOnAir(xt, 7), 20000), "on air");
            }
            finally
            {
                IPDirectorZalneVel offAir = new IPDirectorZalneVel();
                offAir.OnAir.Value = false;
                avsp.MulticamSystemCommand.SetIPDirectorZalneVel(xt, 1, (ushort)(1 << 7), offAir, out ticket);
                controler.Dispose();
            }
        }

        private static bool WaitFor(Func<bool> _Condition, int _Milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(_Milliseconds);
            while (!_Condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        // 134 CalculatedGang: of three sources, the two that share an MSList ID other than the first one's are ganged
        // together (the same new MSList ID), and the first, with no partner, is not.
        [Fact]
        public void SourceControlerGangsTheLaterSourcesThatShareAnotherMSListID()
        {
            ProgramRunner.RunInProgramDomain(GangJob);
        }

        private static void GangJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            string name = "SRC " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int inserted;
            List<SourceCtrlSourceItem> items = new List<SourceCtrlSourceItem>();
            try
            {
                foreach (int msList in new int[] { 97501, 97502, 97502 })
                {
                    object id = null;
                    db.Insert(out inserted, "INSERT INTO Source(Name, MSListID) VALUES (@1, @2)", name + items.Count, msList);
                    db.Scalar(ref id, "SELECT ID FROM Source WHERE Name = @1", name + items.Count);
                    SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                    item.SourceID.Value = Convert.ToInt32(id);
                    items.Add(item);
                }

                SourceControler.CSourceControler.CalculatedGang(1, new List<SourceCtrlSourceItem>(items), false);

                Assert.False(items[0].IsGanged.Value);
                Assert.True(items[1].IsGanged.Value, "second source ganged");
                Assert.True(items[2].IsGanged.Value, "third source ganged");
                Assert.Equal(items[1].MSListIDList, items[2].MSListIDList);
                Assert.Single(items[1].MSListIDList);
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM Source WHERE Name LIKE @1", name + "%");
            }
        }

        // 134 getAllSources: a source whose live encoder items are not next to each other in the storage's order
        // (another source's item between them) is listed once.
        [Fact]
        public void SourceControlerListsASourceOnceWhenItsItemsAreApart()
        {
            ProgramRunner.RunInProgramDomain(SourceListJob);
        }

        private static void SourceListJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            string name = "SRC " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int inserted;
            object apart = null;
            SourceControler.CSourceControler controler = new SourceControler.CSourceControler(null, false, false);
            try
            {
                // on the configuration storage ENC1 (data.sql), offline and never online (no ingest track): items 901
                // and 903 of one source, 902 of another
                db.Insert(out inserted, "INSERT INTO Source(Name) VALUES (@1)", name + "X");
                db.Insert(out inserted, "INSERT INTO Source(Name) VALUES (@1)", name + "Y");
                foreach (object[] row in new object[][] { new object[] { "X", 901 }, new object[] { "Y", 902 }, new object[] { "X", 903 } })
                    db.Insert(out inserted, "INSERT INTO SourceItem(SourceID, Name, Type, Status, Online, LsmSerialNum, Num, Mode, HasAlreadyBeenOnline) SELECT ID, @1, 17, 0, 0, 2010, @2, 47, @3 FROM Source WHERE Name = @1", name + row[0], row[1], false);
                db.Scalar(ref apart, "SELECT ID FROM Source WHERE Name = @1", name + "X");

                List<Source> sources = controler.getAllSources();

                Assert.Single(sources.FindAll(s => s.ID.Value == Convert.ToInt32(apart)));
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM SourceItem WHERE Name LIKE @1", name + "%");
                db.Delete(out removed, "DELETE FROM Source WHERE Name LIKE @1", name + "%");
                controler.Dispose();
            }
        }

        // 134 sCreateOfflineAsset (makeClip): a schedule sent to two targets and two nearline directories gets a to-do
        // for each of them, not only for the first.
        [Fact]
        public void SourceControlerScheduleGivesEachTargetAToDo()
        {
            ProgramRunner.RunInProgramDomain(ToDoJob);
        }

        private static void ToDoJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            string name = "SRC " + Guid.NewGuid().ToString("N").Substring(0, 8);
            object itemID = null, count = null;
            List<int> assets = new List<int>();
            // the scheduler's source controller, whose AVSP connection the schedule's notices go through
            SourceControler.CSourceControler controler = new SourceControler.CSourceControler(null, false, false);
            try
            {
                Assert.True(WaitFor(() => StatusPollingII.StatusPollingClient.GetSDTITcIn() != null, 30000), "SDTI time");
                db.Scalar(ref itemID, "SELECT ID FROM SourceItem WHERE Name = @1", "XT1 REC2");
                SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                item.ID.Value = Convert.ToInt32(itemID);
                item.LoadFromDB();
                item.CurrentMediaItemID.Value = item.GetCorrespondingMediaItemID();
                // a schedule an hour from now, for 6 minutes
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn = StatusPollingII.StatusPollingClient.GetSDTIDate() + 180000;
                Clip clip = new Clip();
                clip.IPClipName.Value = name;
                clip.TCInTOD.Value = tcIn;
                clip.TCIn.Value = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)tcIn.Clone();
                clip.TCOutTOD.Value = tcIn + 18000;
                clip.TCOut.Value = tcIn + 18000;

                assets = SourceControler.CSourceControler.sCreateOfflineAsset(new List<Clip> { clip }, new List<SourceCtrlSourceItem> { item }, new int[0], new int[0], new int[] { 97511, 97513 }, new int[0], new int[] { 97512, 97514 }, "", CIPRemoteConstants.MakeClipSource.Ingest);

                Assert.Single(assets);
                db.Scalar(ref count, "SELECT COUNT(*) FROM TargetToDo WHERE AssetID = @1 AND TargetID = @2", assets[0], 97511);
                Assert.True(Convert.ToInt32(count) == 1, "to-do of the first target: " + count);
                db.Scalar(ref count, "SELECT COUNT(*) FROM TargetToDo WHERE AssetID = @1 AND TargetID = @2", assets[0], 97513);
                Assert.True(Convert.ToInt32(count) == 1, "to-do of the second target: " + count);
                db.Scalar(ref count, "SELECT COUNT(*) FROM NearlineToDo WHERE AssetID = @1 AND DirectoryID = @2", assets[0], 97512);
                Assert.True(Convert.ToInt32(count) == 1, "to-do of the first directory: " + count);
                db.Scalar(ref count, "SELECT COUNT(*) FROM NearlineToDo WHERE AssetID = @1 AND DirectoryID = @2", assets[0], 97514);
                Assert.True(Convert.ToInt32(count) == 1, "to-do of the second directory: " + count);
            }
            finally
            {
                int removed;
                foreach (int asset in assets)
                {
                    db.Delete(out removed, "DELETE FROM TargetToDo WHERE AssetID = @1", asset);
                    db.Delete(out removed, "DELETE FROM NearlineToDo WHERE AssetID = @1", asset);
                    db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE AssetID = @1)", asset);
                    db.Delete(out removed, "DELETE FROM AssetItem WHERE AssetID = @1", asset);
                    db.Delete(out removed, "DELETE FROM Asset WHERE ID = @1", asset);
                }
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                controler.Dispose();
            }
        }
    }
}
