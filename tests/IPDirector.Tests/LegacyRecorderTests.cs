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
    // J18: 123's Recorder Panel, as the main window's menu opens it, linked to the database's recorder channel of the XT
    // (DoOpenChannel, as its channel menu links it), records and stops on the record and stop shortcuts that the main
    // window hands it: 010 CRecorderControler and 122 RecordersXT send them through CAVSP and the routing service to the
    // XT stand-in (LegacyCommunicationTests.AvspHosts), whose recorder state the XT's GetInfoRec answer gives back.
    // 134 CSourceControler's source list and selection are not tested here.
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
                Assert.True(WaitFor(() => { window.Invoke(new Action(() => panel.DoShortcut(Shortcut.CShortcutList.CONST.VIRTUALPLAYER_RECORDSTOP))); return state() == 3; }, 20000), "idle");
            }
            finally
            {
                MulticamRecRespond.Event_DataReceived -= onInfo;
                window.Invoke(new Action(() => window.Close()));
            }
        }

        // J69: 114's CydaRia/OC recorder controller (nothing in the programs creates one: run from its entry), linked to the
        // database's OC recorder, saves the recording's clip and starts and stops its job through the SynchroDB stand-in
        // that manages the OC storage; it reads the job's status through 135's status polling.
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
    }
}
