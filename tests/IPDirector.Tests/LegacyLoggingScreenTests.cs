using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IpdDataObject;
using IpDirector;
using LoggingManager;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// Issue 38, the logging screen (091 LoggingView) that the main window's DoOpenLogging opens on a
    /// logsheet behind the logger licence, which the XSAdd32 stand-in refuses: the screen is tried
    /// from the code the gate runs (FrmIpDirector.OpenLogging).
    /// </summary>
    public class LegacyLoggingScreenTests : IDisposable
    {
        private readonly FrmIpDirector m_Main;

        public LegacyLoggingScreenTests()
        {
            m_Main = new FrmIpDirector(null);
            IntPtr handle = m_Main.Handle;
        }

        public void Dispose()
        {
            m_Main.Disconnect(true);
            m_Main.Dispose();
        }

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
            m_Main.DoOpenLogging(1);

            Assert.False(m_Main.IsOptionValid(LicenceMgr.CLicenceMgr.IP_LOGGER));
            Assert.Empty(m_Main.MdiChildren);
        }

        // Needs the SQL Server stand-in on this machine (CI starts it before the tests): the screen
        // lists the logsheet's log, and a live log taken on the PC clock and saved in the log editor
        // is written to the database.
        [Fact]
        public void OpenLogging_ListsTheLogsheetsLogsAndWritesALiveLogOnThePCClock()
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyLoggingScreenTests", "127.0.0.1", "IPDirector", "sa", "", 5, "", 2500, 0);
            Logsheet logsheet = new Logsheet();
            logsheet.Name.Value = "Logging screen " + Guid.NewGuid().ToString("N").Substring(0, 8);
            logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
            Assert.True(logsheet.SaveIntoDBEx(db, true, null), "the SQL Server stand-in must run on 127.0.0.1:1433");
            IpdDataObject.Log first = new IpdDataObject.Log();
            first.LogsheetID.Value = logsheet.ID.Value;
            first.Description.Value = "first";
            Assert.True(first.SaveIntoDBEx(db, true, null));

            typeof(FrmIpDirector).GetMethod("OpenLogging", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Main, new object[] { logsheet.ID.Value });

            LoggingView view = m_Main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<LoggingView>().Single();
            Assert.True(WaitFor(() => view.LoggingDataGrid.Modele != null && view.LoggingDataGrid.Modele.Datas.Count == 1));

            MenuStrip menu = view.Controls.OfType<MenuStrip>().Single();
            ToolStripMenuItem linkToPC = menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.Menu.LINKTOPCTIMECODE));
            linkToPC.PerformClick();
            Button newLive = view.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>())
                .Single(b => b.Text.EndsWith(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Logging.LIVE)));
            Assert.True(newLive.Enabled);
            newLive.PerformClick();
            frmEditLog editor = Application.OpenForms.OfType<frmEditLog>().Single();
            editor.DoUpdateClick();

            Assert.True(WaitFor(() => logsheet.GetLogs().Count == 2));
        }
    }
}
