using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ErrorManager;
using IpDirector;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// 036's error display as IP Director hosts it: an error the code adds by its number reads its text from the
    /// error catalogue of the database (RessourcesErrorStrings), shows in the main window's status bar and is listed in
    /// the error list window that the main window's menu opens. Needs the SQL Server stand-in (CI starts it).
    /// </summary>
    public class LegacyErrorDisplayTests
    {
        [Fact]
        public void AnErrorShowsInTheStatusBarAndTheErrorList()
        {
            ProgramRunner.RunInProgramDomain(ErrorJob);
        }

        private static void ErrorJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyErrorDisplayTests");
            CIpRemoteDb.CIpRemoteDb db = connection.pIpRemoteDb;
            // a code that goes to the status bar and not to a popup, with a catalogue entry of the test's own
            ErrorCode code = ErrorCode.General.XTNotYetManagedBySynchroDB;
            string key = "LEGACYERRORDISPLAYTESTS_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int rows;
            db.Insert(out rows, "INSERT INTO RessourcesErrorStrings (Key, CodeKey, English, Category, InTaskBar, InPopup, InLogFile, WithOSB, BroadCastError, CanRetry) VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9, @10)",
                key, code.CodeNumber, "XT %1 is not yet managed", (byte)0, true, false, true, false, false, false);
            FrmIpDirector main = null;
            try
            {
                JallaDex.JallaDex.RessourceManager.Initialize();
                main = new FrmIpDirector(connection);
                IntPtr handle = main.Handle;

                main.AddErrorMessage(code.CodeNumber, "XT1");

                Assert.EndsWith("XT XT1 is not yet managed", main.Controls.OfType<StatusStrip>().Single().Items[1].Text);
                main.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                    .Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IpDirector.Menu.ERROR_LIST)).PerformClick();
                FormErrorView list = Application.OpenForms.OfType<FormErrorView>().Single();
                DataGridView grid = list.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<DataGridView>()).Single();
                Stopwatch watch = Stopwatch.StartNew();
                Func<DataGridViewRow> listed = () => grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => ("0x" + code.CodeNumber.ToString("X")).Equals(r.Cells[1].Value));
                while (listed() == null && watch.ElapsedMilliseconds < 5000)
                    Application.DoEvents();
                DataGridViewRow row = listed();
                Assert.Equal("0x" + code.CodeNumber.ToString("X"), row.Cells[1].Value);
                Assert.Equal("XT XT1 is not yet managed", row.Cells[3].Value);
                list.Close();
            }
            finally
            {
                db.Delete(out rows, "DELETE FROM RessourcesErrorStrings WHERE Key = @1", key);
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
            }
        }

        // 036 ErrorCode: a number looked up before its nested class was touched (an XML unit code, as a device
        // reports it) is found.
        [Fact]
        public void ErrorCodeOfAnUntouchedClassIsFoundByItsNumber()
        {
            ProgramRunner.RunInProgramDomain(LookUpUntouchedCode);
        }

        private static void LookUpUntouchedCode()
        {
            ErrorCode code = ErrorCode.GetErrorCodeFromErrorID(0x00400010);
            Assert.NotNull(code);
            Assert.Equal(0x00400010, code.CodeNumber);
        }

        // An error added by its key whose catalogue entry asks for a popup (InPopup) shows its text, with its
        // argument, in a message box over the main window that shows it, as the program's panels add theirs.
        [Fact]
        public void AnErrorOfThePopupCatalogueShowsInAMessageBox()
        {
            ProgramRunner.RunInProgramDomain(PopupJob);
        }

        private static void PopupJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyErrorDisplayTests");
            CIpRemoteDb.CIpRemoteDb db = connection.pIpRemoteDb;
            string key = "LEGACYERRORDISPLAYTESTS_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int rows;
            db.Insert(out rows, "INSERT INTO RessourcesErrorStrings (Key, CodeKey, English, Category, InTaskBar, InPopup, InLogFile, WithOSB, BroadCastError, CanRetry) VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9, @10)",
                key, 0x7F0001, "Clip %1 cannot be sent", (byte)0, false, true, false, false, false, false);
            FrmIpDirector main = null;
            try
            {
                JallaDex.JallaDex.RessourceManager.Initialize();
                main = new FrmIpDirector(connection);
                new System.Threading.Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");

                // the box is modal: it is read and answered from another thread, as a user does
                string shown = null;
                new System.Threading.Thread(delegate ()
                {
                    // the boxes of other messages are answered too
                    while (shown == null || !shown.Contains("101A/01"))
                    {
                        TORVOLINMessageBox.ZensaRo box = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
                        box.Invoke(new MethodInvoker(delegate
                        {
                            shown = box.Controls.Find("lMessage", true).Single().Text;
                            box.DialogResult = DialogResult.OK;
                        }));
                    }
                }) { IsBackground = true }.Start();
                CErrorManager.ErrorManager.AddError(main, key, "101A/01");
                Stopwatch watch = Stopwatch.StartNew();
                while ((shown == null || !shown.Contains("101A/01")) && watch.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                Assert.Equal("Clip 101A/01 cannot be sent", shown);
            }
            finally
            {
                db.Delete(out rows, "DELETE FROM RessourcesErrorStrings WHERE Key = @1", key);
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
            }
        }

        // An error of the broadcast catalogue (BroadCastError) that IP Director adds goes out over its AVSP connection
        // (the routing service) and another station's error manager, an application of another socket type on this
        // machine, receives it: its error list window shows the text, looked up in its own catalogue with the argument.
        [Fact]
        public void ABroadcastErrorReachesAnotherStationsErrorList()
        {
            File.Delete(BroadcastReceived);
            System.Threading.Tasks.Task receiver = System.Threading.Tasks.Task.Run(() => ProgramRunner.RunInProgramDomain(BroadcastReceiverJob));
            ProgramRunner.RunInProgramDomain(BroadcastSenderJob);
            receiver.Wait();
            string outcome = File.Exists(BroadcastReceived) ? File.ReadAllText(BroadcastReceived) : "no outcome";
            Assert.True(outcome == "received", "the other station received the error: " + outcome);
            File.Delete(BroadcastReceived);
        }

        private const string BroadcastKey = "LEGACYERRORDISPLAYTESTS_BROADCAST";
        private const int BroadcastCode = 0x7F0002;
        private static readonly string BroadcastReceived = Path.Combine(Path.GetTempPath(), "ipd-error-broadcast-received");

        private static void BroadcastSenderJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyErrorDisplayTests");
            CIpRemoteDb.CIpRemoteDb db = connection.pIpRemoteDb;
            int rows;
            db.Delete(out rows, "DELETE FROM RessourcesErrorStrings WHERE Key = @1", BroadcastKey);
            db.Insert(out rows, "INSERT INTO RessourcesErrorStrings (Key, CodeKey, English, Category, InTaskBar, InPopup, InLogFile, WithOSB, BroadCastError, CanRetry) VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9, @10)",
                BroadcastKey, BroadcastCode, "Clip %1 lost", (byte)0, true, false, false, false, true, false);
            FrmIpDirector main = null;
            try
            {
                JallaDex.JallaDex.RessourceManager.Initialize();
                main = new FrmIpDirector(connection);
                IntPtr handle = main.Handle;
                // the error is added again until the other station has it or has stopped waiting for it (both join the
                // routing service after a while, each at its own pace)
                Stopwatch watch = Stopwatch.StartNew();
                while (!File.Exists(BroadcastReceived) && watch.ElapsedMilliseconds < 300000)
                {
                    if (connection.pAVSP.IsConnected)
                        CErrorManager.ErrorManager.AddError(main, BroadcastKey, "101A/01");
                    Stopwatch pause = Stopwatch.StartNew();
                    while (pause.ElapsedMilliseconds < 2000)
                        Application.DoEvents();
                }
               
            }
            finally
            {
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
            }
        }

        /// <summary>The other station: a program of another socket type (a test application) with 036's error list.</summary>
        private static void BroadcastReceiverJob()
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyErrorDisplayTests", "localhost", "IPDirector", "sa", "", 5, "IpRemoteDB 05.16.40", 2, 0);
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection("LegacyErrorDisplayTests", (int)Log.CLog.APPLICATIONS.CIpDirector,
                (int)CIpRemoteCom.SocketStaticType.IPDTest, (int)CIpRemoteCom.SocketStaticType.ClientIP);
            Stopwatch watch = Stopwatch.StartNew();
            object catalogued = null;
            while ((catalogued == null || Convert.ToInt32(catalogued) == 0) && watch.ElapsedMilliseconds < 60000)
            {
                Thread.Sleep(500);
                db.Scalar(ref catalogued, "SELECT COUNT(*) FROM RessourcesErrorStrings WHERE Key = @1", BroadcastKey);
            }
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            JallaDex.JallaDex.RessourceManager.Initialize();
            int added = 0;
            CErrorManager.ErrorManager.ErrorListUpdated += () => added++;
            FormErrorView list = new FormErrorView();
            list.Show();
            DataGridView grid = list.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<DataGridView>()).Single();
            Func<bool> received = () => grid.Rows.Cast<DataGridViewRow>().Any(row => "Clip 101A/01 lost".Equals(row.Cells[3].Value));
            watch.Restart();
            while (!received() && watch.ElapsedMilliseconds < 120000)
                Application.DoEvents();
            // the sender stops adding once it reads the outcome; a miss tells what this station had
            File.WriteAllText(BroadcastReceived, received() ? "received" : "not received (AVSP connected: " + connection.pAVSP.IsConnected + ", errors added: " + added
                + ", listed: " + string.Join(" | ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[3].Value)) + ")");
            list.Close();
            int rows;
            db.Delete(out rows, "DELETE FROM RessourcesErrorStrings WHERE Key = @1", BroadcastKey);
        }
    }
}
