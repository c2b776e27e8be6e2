using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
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

        // J34: a clip of the database sent to an XML target from the Send To menu that the panels' context menus hold
        // (045's SendTo, on an asset): 150's archive thread writes the job of the send (TargetHistoryJob, done) and the
        // clip's XtLink file in the target's folder.
        [Fact]
        public void SendToAnXmlTarget_WritesTheClipsXtLinkFileAndItsJob()
        {
            ProgramRunner.RunInProgramDomain(XmlTargetJob);
        }

        private static void XmlTargetJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyTransferMonitoringTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            string name = "XML target " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = Path.Combine(Path.GetTempPath(), name.Replace(' ', '_'));
            Directory.CreateDirectory(folder);
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                LegacyDatabaseJobsTests.Sql("INSERT INTO Target(Name, Type, Directory) VALUES (@1, " + (byte)RenlaNix.CIPRemoteConstants.XFileBackupType.XML + ", '" + folder + "/')", name);
                // a clip of the XT in the database: its hi-res asset item, ID 101A
                LegacyDatabaseJobsTests.Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status, BorneIn, BorneOut, IsTrain, ClipMaterialID, VarID, "
                    + "ClipLouthID, MaterialCreationDate, AssetItemTodTCIn, AssetItemTodTCOut, AssetItemTodLimitIn, AssetItemTodLimitOut, VideoFormat, CameraPref) SELECT ID, Name, "
                    + (byte)RenlaNix.CIPRemoteConstants.AssetItemType.CLIP + ", " + (byte)RenlaNix.CIPRemoteConstants.Mode.HIRES
                    + ", 1234, 101, 'A', 1, 1, 0, 500, 0, 'MATERIAL1', 'VARID1', 'UMID1', GETDATE(), 100, 400, 0, 500, 0, 0 FROM Asset WHERE Name = @1", name);
                int asset = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM Asset WHERE Name = @1", name));

                ToolStripMenuItem sendToMenu = new ToolStripMenuItem("Send to");
                IpdContextMenu.SendTo sendTo = new IpdContextMenu.SendTo(sendToMenu, null, RenlaNix.CIPRemoteConstants.GridElementType.ASSET);
                sendTo.ListID = new List<int> { asset };
                sendTo.ParentControl = main;
                new ContextMenuStrip { Items = { sendToMenu } }.Show(main, 10, 10);
                sendToMenu.ShowDropDown();
                sendToMenu.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == name).PerformClick();

                Stopwatch watch = Stopwatch.StartNew();
                while (Directory.GetFiles(folder, "*.xml").Length == 0 && watch.ElapsedMilliseconds < 30000)
                    Application.DoEvents();
                XmlDocument xtLink = new XmlDocument();
                xtLink.Load(Directory.GetFiles(folder, "*.xml").Single());
                Assert.Equal("101", xtLink.SelectSingleNode("/XtLink/ClipNumber").InnerText);
                Assert.Equal("MATERIAL1", xtLink.SelectSingleNode("/XtLink/MaterialID").InnerText);
                Assert.Equal((int)RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.DONE_SUCCESS,
                    Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT Status FROM TargetHistoryJob WHERE TargetName = @1", name)));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM TargetHistoryJob WHERE TargetName = @1; DELETE FROM Target WHERE Name = @1; "
                    + "DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; SELECT 0", name);
                Directory.Delete(folder, true);
                main.Disconnect(true);
                main.Dispose();
            }
        }
    }
}
