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
    /// The transfer monitoring panel that IP Director's menu opens (150's frmTransferMonitoring): its grid (054's
    /// transfer monitoring plugin) lists the transfer jobs of the user logged in (TargetHistoryJob). Needs the SQL Server
    /// stand-in (CI starts it).
    /// </summary>
    public class LegacyTransferMonitoringTests
    {
        // A clip of the database sent to an XML target from the Send To menu that the panels' context menus hold
        // (045's SendTo, on an asset): 150's archive thread writes the clip's XtLink file in the target's folder and the
        // job of the send (TargetHistoryJob, done), which the transfer monitoring panel that IP Director's menu opens
        // (150's frmTransferMonitoring, 054's transfer monitoring plugin) lists for the user logged in, with its status.
        [Fact]
        public void SendToAnXmlTarget_WritesTheClipsXtLinkFileAndTransferMonitoringListsItsJob()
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
                ToolStripMenuItem sendToMenu = SendToMenuOfAClip(main, name);
                sendToMenu.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == name).PerformClick();

                XmlDocument xtLink = XtLinkFileIn(folder);
                Assert.Equal("101", xtLink.SelectSingleNode("/XtLink/ClipNumber").InnerText);
                Assert.Equal("MATERIAL1", xtLink.SelectSingleNode("/XtLink/MaterialID").InnerText);

                main.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                    .Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IpDirector.Menu.TRANSFER_MONITORING)).PerformClick();
                IpdDataGridView grid = main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<XFileManager.frmTransferMonitoring>().Single()
                    .Controls.Find("ipdGridView1", true).OfType<IpdGridView>().Single().IpdGrid;
                // the grid fills its rows from its loading thread: the job's row is read once it stands in it
                Func<string, int, string> cell = (header, row) => Convert.ToString(grid.QTP_getRowDataByColumnName(row, JallaDex.JallaDex.RsxMgr.GetString(header))).Trim();
                Func<int> jobRow = () => Enumerable.Range(0, Math.Max(0, grid.RowCount)).Where(row => cell("GRIDCTRL_COLUMN_NAME", row) == name).DefaultIfEmpty(-1).First();
                Stopwatch watch = Stopwatch.StartNew();
                while (jobRow() < 0 && watch.ElapsedMilliseconds < 15000)
                    Application.DoEvents();
                Assert.True(jobRow() >= 0, "the job of the send is listed");
                Assert.Equal(RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Completed.ToString(), cell("GRIDCTRL_COLUMN_STATUS", jobRow()));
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

        /// <summary>The XtLink file a send writes in the folder, once it is written whole (30 s at most).</summary>
        private static XmlDocument XtLinkFileIn(string folder)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                Application.DoEvents();
                string[] files = Directory.GetFiles(folder, "*.xml");
                try
                {
                    XmlDocument xtLink = new XmlDocument();
                    xtLink.Load(files.Single());
                    return xtLink;
                }
                catch (Exception) when (watch.ElapsedMilliseconds < 30000) { Thread.Sleep(100); }
            }
        }

        // a clip of the XT in the database (its hi-res asset item, ID 101A, on the storage XT1) and the Send To menu
        // that the panels' context menus hold for it (045's SendTo, on an asset), opened
        private static ToolStripMenuItem SendToMenuOfAClip(FrmIpDirector main, string name)
        {
            LegacyDatabaseJobsTests.Sql("INSERT INTO Asset(Name, InterestLevel) VALUES (@1, 0)", name);
            LegacyDatabaseJobsTests.Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status, BorneIn, BorneOut, IsTrain, ClipMaterialID, VarID, "
                + "ClipLouthID, MaterialCreationDate, AssetItemTodTCIn, AssetItemTodTCOut, AssetItemTodLimitIn, AssetItemTodLimitOut, VideoFormat, CameraPref, StorageID) SELECT ID, Name, "
                + (byte)RenlaNix.CIPRemoteConstants.AssetItemType.CLIP + ", " + (byte)RenlaNix.CIPRemoteConstants.Mode.HIRES
                + ", 1010, 101, 'A', 1, 1, 0, 500, 0, 'MATERIAL1', 'VARID1', 'UMID1', GETDATE(), 100, 400, 0, 500, 0, 0, (SELECT ID FROM Storage WHERE Name = 'XT1') FROM Asset WHERE Name = @1", name);
            ToolStripMenuItem sendToMenu = new ToolStripMenuItem("Send to");
            IpdContextMenu.SendTo sendTo = new IpdContextMenu.SendTo(sendToMenu, null, RenlaNix.CIPRemoteConstants.GridElementType.ASSET);
            sendTo.ListID = new List<int> { Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM Asset WHERE Name = @1", name)) };
            sendTo.ParentControl = main;
            new ContextMenuStrip { Items = { sendToMenu } }.Show(main, 10, 10);
            sendToMenu.ShowDropDown();
            return sendToMenu;
        }

        // The Send To menu lists the XT targets, the Clean Edit, Braveren and FCP targets and the groups of targets
        // that the Remote Installer's configuration editor writes (Target.Type 4, 1, 2, 3 and 6). A clip sent to a group
        // goes to each target of the group: here an XML target, in whose folder 150 writes the clip's XtLink file. (A clip
        // sent to an XT, Clean Edit, Braveren or FCP target stops at the check of the target's XFile unit, 009
        // CPing.DirectoryWritable, which reads Windows access control lists: not tested, its error box was not seen in
        // time in full runs.)
        [Fact]
        public void SendToListsTheXtTargetAndAGroupSendReachesItsTargets()
        {
            ProgramRunner.RunInProgramDomain(XtTargetAndGroupJob);
        }

        private static void XtTargetAndGroupJob()
        {
            string name = "XT target " + Guid.NewGuid().ToString("N").Substring(0, 8), group = name + " group", xml = name + " XML";
            string folder = Path.Combine(Path.GetTempPath(), name.Replace(' ', '_'));
            Directory.CreateDirectory(folder);
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyTransferMonitoringTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                // the targets as 124's configuration editor writes them: an XT target on an XFile unit, an XML target and
                // a group of the XML target
                LegacyDatabaseJobsTests.Sql("INSERT INTO XMLUnit(Name, BackupPath, XFileAlive, BackupUnitType) VALUES (@1, '" + folder + "/', true, "
                    + (byte)RenlaNix.CIPRemoteConstants.XFileBackupUnitType.DiskBaseUnit + ")", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO Target(Name, Type, XMLUnitID, XT_IPAddress1, XT_Port1) SELECT @1, 4, ID, '127.0.0.1', 21 FROM XMLUnit WHERE Name = @1", name);
                LegacyDatabaseJobsTests.Sql("INSERT INTO Target(Name, Type, Directory) VALUES (@1, 5, '" + folder + "/')", xml);
                LegacyDatabaseJobsTests.Sql("INSERT INTO Target(Name, Type) VALUES (@1, 6)", group);
                string[] editors = { name + " CE", name + " Braveren", name + " FCP" };
                for (int type = 1; type <= 3; type++)
                    LegacyDatabaseJobsTests.Sql("INSERT INTO Target(Name, Type, Directory) VALUES (@1, " + type + ", '" + folder + "/')", editors[type - 1]);
                LegacyDatabaseJobsTests.Sql("INSERT INTO TargetGroup(TargetGroupID, TargetID) SELECT g.ID, t.ID FROM Target g, Target t WHERE g.Name LIKE @1 AND g.Type = 6 AND t.Name LIKE @1 AND t.Type = 5", name + " %");

                ToolStripMenuItem sendToMenu = SendToMenuOfAClip(main, name);
                foreach (string target in editors.Concat(new[] { name }))
                    Assert.Single(sendToMenu.DropDownItems.OfType<ToolStripMenuItem>(), i => i.Text == target);
                sendToMenu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == group).PerformClick();
                XmlDocument xtLink = XtLinkFileIn(folder);
                Assert.Equal("101", xtLink.SelectSingleNode("/XtLink/ClipNumber").InnerText);
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM TargetHistoryJob WHERE TargetName LIKE @1; DELETE FROM TargetGroup WHERE TargetGroupID IN (SELECT ID FROM Target WHERE Name LIKE @1); "
                    + "DELETE FROM Target WHERE Name LIKE @1; DELETE FROM XMLUnit WHERE Name LIKE @1; DELETE FROM AssetItem WHERE Name LIKE @1; DELETE FROM Asset WHERE Name LIKE @1; SELECT 0", name + "%");
                Directory.Delete(folder, true);
                main.Disconnect(true);
                main.Dispose();
            }
        }

        // The transfer monitoring panel that IP Director's menu opens, for the administrator (who may view all
        // transfers): its display type combo offers its two choices (own transfers, all transfers) after the panel
        // takes the language again, and all transfers can be picked.
        [Fact]
        public void TransferMonitoringDisplayTypeKeepsItsChoicesWhenTheLanguageIsSetAgain()
        {
            ProgramRunner.RunInProgramDomain(DisplayTypeJob);
        }

        private static void DisplayTypeJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyTransferMonitoringTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                main.OpenTransferMonitoring();
                XFileManager.frmTransferMonitoring panel = main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<XFileManager.frmTransferMonitoring>().Single();
                ComboBox displayType = panel.Controls.Find("ipdComboBox1", true).OfType<ComboBox>().Single();
                Assert.True(displayType.Visible, "the administrator sees the display type");

                panel.ChangeLanguage();

                Assert.Equal(2, displayType.Items.Count);
                displayType.SelectedIndex = 1;
                Assert.Equal("AllTransfers", Convert.ToString(displayType.SelectedValue));
            }
            finally
            {
                main.Disconnect(true);
                main.Dispose();
            }
        }

        // 150's backup units listed by name (074's send-to tree asks first) and then by type (015's Send To menu):
        // the second list comes in the order it asks for, not in the first one's.
        [Fact]
        public void BackupUnitsListedByTypeAfterAListByName()
        {
            ProgramRunner.RunInProgramDomain(BackupUnitsOrderJob);
        }

        private static void BackupUnitsOrderJob()
        {
            LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyTransferMonitoringTests");
            UserManager.CUserManager.UserManager.ForceAdminConnection();
            string name = "Order target " + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                // an XML target (Type 5) named before a Clean Edit target (Type 1)
                LegacyDatabaseJobsTests.Sql("INSERT INTO Target(Name, Type, Directory) VALUES (@1, 5, '/tmp/')", name + " A");
                LegacyDatabaseJobsTests.Sql("INSERT INTO Target(Name, Type, Directory) VALUES (@1, 1, '/tmp/')", name + " B");
                Func<bool, string[]> units = byType => XFileManager.CXFileManager.XFileManager.GetBackupUnits(byType)
                    .Select(unit => unit.Name).Where(unitName => unitName.StartsWith(name)).ToArray();
                Assert.Equal(new[] { name + " A", name + " B" }, units(false));
                Assert.Equal(new[] { name + " B", name + " A" }, units(true));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM Target WHERE Name LIKE @1; SELECT 0", name + "%");
            }
        }

        // An XFile unit using 2 of its 8 stream channels has 75 % of its stream capacity free.
        [Fact]
        public void XFileStreamCapacityIsAPercentage()
        {
            IpdDataObject.XMLUnit unit = new IpdDataObject.XMLUnit();
            unit.XFileAlive.Value = true;
            unit.FunctStream.Value = true;
            unit.XFileNbChannelTot.Value = 8;
            unit.XFileNbChannelStreamInUse.Value = 2;
            Assert.Equal(75, unit.GetPercentageStreamAvailable());
        }
    }
}
