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
    /// Issue 38, the logging screen (091 LoggingView) that the main window's DoOpenLogging opens on a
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

        private static void OpenLoggingJob()
        {
            // IpdConnection reads the version beside Application.StartupPath, the test host's folder here: the database
            // is opened first with IPDirector.exe.config's settings and Version.config's version, and IpdConnection takes it;
            // then the rest of Program.Main: the localised strings from the database, the main window.
            new CIpRemoteDb.CIpRemoteDb("LegacyLoggingScreenTests", "localhost", "IPDirector", "sa", "", 5, "05.16.40", 2, 0);
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection("LegacyLoggingScreenTests", (int)Log.CLog.APPLICATIONS.CIpDirector,
                (int)SocketStaticType.ClientIP, (int)SocketStaticType.Multicam, (int)SocketStaticType.SynchroDB, (int)SocketStaticType.RemoteCtrl);
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            Logsheet logsheet = new Logsheet();
            try
            {
                Assert.True(WaitFor(() => connection.pIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED), "the SQL Server stand-in must run on 127.0.0.1:1433");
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
            }
            finally
            {
                main.Disconnect(true);
                main.Dispose();
                if (!logsheet.ID.IsNull)
                    LoggingManager.LoggingManager.Instance.DeleteLogsheet(logsheet.ID.Value);
            }
        }

        private static LoggingView OpenLogging(FrmIpDirector _Main, Logsheet _Logsheet)
        {
            Form[] opened = _Main.MdiChildren;
            _Main.OpenLogging(_Logsheet.ID.Value);
            return _Main.MdiChildren.Except(opened).OfType<FormExtended>().Select(f => f.Panel).OfType<LoggingView>().Single();
        }
    }
}
