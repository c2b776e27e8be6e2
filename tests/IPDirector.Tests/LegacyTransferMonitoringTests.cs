using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IpdDataGridControl;
using IpDirector;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// J34, the transfer monitoring panel that IP Director's menu opens (150's frmTransferMonitoring): its grid (054's
    /// transfer monitoring plugin) lists the transfer jobs of the user logged in (TargetHistoryJob). Needs the SQL Server
    /// stand-in (CI starts it).
    /// </summary>
    public class LegacyTransferMonitoringTests
    {
        [Fact]
        public void TransferMonitoring_ListsTheTransferJobsOfTheUser()
        {
            ProgramRunner.RunInProgramDomain(TransferMonitoringJob);
        }

        private static void TransferMonitoringJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyTransferMonitoringTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            string name = "Transfer " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int rows;
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                // a job of the user (a playlist element, ElementType 52), waiting (status 0) at 40 %
                connection.pIpRemoteDb.Insert(out rows, "INSERT INTO TargetHistoryJob (ElementType, ElementName, UserID, Deleted, Status, ProgressPCT, CreationDate) VALUES (@1, @2, @3, @4, @5, @6, @7)",
                    (byte)52, name, UserManager.CUserManager.UserManager.UserID, false, (byte)0, 40, DateTime.Now);
                object id = null;
                connection.pIpRemoteDb.Scalar(ref id, "SELECT ID FROM TargetHistoryJob WHERE ElementName = @1", name);

                main.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                    .Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IpDirector.Menu.TRANSFER_MONITORING)).PerformClick();
                IpdGridView grid = main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<XFileManager.frmTransferMonitoring>().Single()
                    .Controls.Find("ipdGridView1", true).OfType<IpdGridView>().Single();
                // the grid fills its index from its loading thread: it is read once the job's row stands in it
                Func<bool> listed = () =>
                {
                    try { return grid.Modele != null && grid.Modele.PrincipalIndex.ToArray().Any(job => job != null && job.ID == Convert.ToInt32(id)); }
                    catch (ArgumentException) { return false; }
                };
                Stopwatch watch = Stopwatch.StartNew();
                while (!listed() && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.True(listed(), "the user's transfer job is listed");
            }
            finally
            {
                connection.pIpRemoteDb.Delete(out rows, "DELETE FROM TargetHistoryJob WHERE ElementName = @1", name);
                main.Disconnect(true);
                main.Dispose();
            }
        }
    }
}
