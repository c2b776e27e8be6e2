using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using IpDirector;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// The logsheets as the Database Explorer's tree manages them: its logsheets menu (045's LogSheetsTreeView, which
    /// 075's tree opens on a node with the node's type) creates a folder at the root and renames it in 091's name dialog,
    /// which refuses an empty name; a logsheet's menu deactivates it after its question, reactivates it and deletes it,
    /// and the folder's menu deletes the folder. Needs the SQL Server stand-in (CI starts it).
    /// </summary>
    public class LegacyLogsheetDialogsTests
    {
        [Fact]
        public void LogsheetsMenu_CreatesRenamesDeactivatesReactivatesAndDeletes()
        {
            ProgramRunner.RunInProgramDomain(LogsheetsMenuJob);
        }

        private static void LogsheetsMenuJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyLogsheetDialogsTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            CIpRemoteDb.CIpRemoteDb db = connection.pIpRemoteDb;
            string folder = "Folder " + Guid.NewGuid().ToString("N").Substring(0, 8), renamed = folder + " renamed";
            Logsheet logsheet = new Logsheet();
            object id = null, type = null;
            int rows;
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                main.DoOpenClientDB(new LayOutForm());
                Control explorer = main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<IpdClientDB.ClientDB>().Single();
                IpdClientDB.IpdGridTreeView tree = Descendants(explorer).OfType<IpdClientDB.IpdGridTreeView>().Single();
                IpdContextMenu.LogSheetsTreeView menu = tree.McLogsheets;

                // the root's New Directory: the name dialog refuses an empty name, then makes the folder
                bool emptyRefused = false;
                Answer<frmInputData>(dialog =>
                {
                    TextBox box = dialog.Controls.OfType<TextBox>().First();
                    box.Text = " ";
                    emptyRefused = !((Button)dialog.AcceptButton).Enabled;
                    box.Text = folder;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                Click(menu, tree, new List<int> { 0 }, CIPRemoteConstants.EventType.NONE, "tsmNewDirectory");
                Assert.True(emptyRefused, "an empty name is refused");
                db.Scalar(ref id, "SELECT ID FROM Logsheet WHERE Name = @1", folder);
                db.Scalar(ref type, "SELECT Type FROM Logsheet WHERE Name = @1", folder);
                Assert.Equal((byte)CIPRemoteConstants.EventType.eCategory, Convert.ToByte(type));
                int folderID = Convert.ToInt32(id);

                // the folder's Rename
                Answer<frmInputData>(dialog =>
                {
                    dialog.Controls.OfType<TextBox>().First().Text = renamed;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                Click(menu, tree, new List<int> { folderID }, CIPRemoteConstants.EventType.eCategory, "tsmRenameDirectory");
                object name = null;
                db.Scalar(ref name, "SELECT Name FROM Logsheet WHERE ID = @1", folderID);
                Assert.Equal(renamed, Convert.ToString(name).Trim());

                // a logsheet, saved as its characteristics dialog saves it behind the logger licence: its menu deactivates it
                // once its question is answered, reactivates it and deletes it after its warning
                logsheet.Name.Value = "Logsheet " + Guid.NewGuid().ToString("N").Substring(0, 8);
                logsheet.Type.Value = CIPRemoteConstants.EventType.LOGSHEET;
                logsheet.Date.Value = DateTime.Now;
                logsheet.Description.Value = "";
                logsheet.Offset.Value = 0;
                LoggingManager.LoggingManager.Instance.DoUpdateLogSheet(logsheet, null, null, true);
                List<int> selected = new List<int> { logsheet.ID.Value };
                Answer<TORVOLINMessageBox.MessageBoxWithCheckBox>(question => question.DialogResult = DialogResult.Yes);
                Click(menu, tree, selected, CIPRemoteConstants.EventType.eLogSheet, "tsmDeactivate");
                Assert.True(LoggingManager.LoggingManager.Instance.IsLogsheetDeactivated(logsheet.ID.Value), "deactivated");
                Click(menu, tree, selected, CIPRemoteConstants.EventType.eLogSheet, "tsmReactivate");
                Assert.False(LoggingManager.LoggingManager.Instance.IsLogsheetDeactivated(logsheet.ID.Value), "reactivated");
                foreach (int deleted in new[] { logsheet.ID.Value, folderID })
                {
                    Answer<TORVOLINMessageBox.ZensaRo>(warning => warning.DialogResult = DialogResult.Yes);
                    Click(menu, tree, new List<int> { deleted }, deleted == folderID ? CIPRemoteConstants.EventType.eCategory : CIPRemoteConstants.EventType.eLogSheet, "tsmDelete");
                    object left = null;
                    db.Scalar(ref left, "SELECT COUNT(*) FROM Logsheet WHERE ID = @1", deleted);
                    Assert.Equal(0, Convert.ToInt32(left));
                }
            }
            finally
            {
                db.Delete(out rows, "DELETE FROM Logsheet WHERE Name = @1 OR Name = @2 OR Name = @3", folder, renamed, logsheet.Name.IsNull ? "" : logsheet.Name.Value);
                main.Disconnect(true);
                main.Dispose();
            }
        }

        /// <summary>As 075's tree does on a right click: the node's IDs and type, then the menu, then the item.</summary>
        private static void Click(IpdContextMenu.LogSheetsTreeView _Menu, Control _Tree, List<int> _IDs, CIPRemoteConstants.EventType _Type, string _Item)
        {
            _Menu.ListID = _IDs;
            _Menu.CurrentLogsheetType = _Type;
            _Menu.Show(_Tree, new System.Drawing.Point(10, 10));
            ToolStripItem item = _Menu.Items[_Item];
            Assert.True(item.Visible && item.Enabled, _Item + " is offered");
            item.PerformClick();
            _Menu.Close();
        }

        /// <summary>Answers the next dialog of type T, from another thread, once the program shows it.</summary>
        private static void Answer<T>(Action<T> _Answer) where T : Form
        {
            new Thread(delegate ()
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < 20000)
                {
                    try
                    {
                        T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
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

        private static IEnumerable<Control> Descendants(Control _Parent)
        {
            return _Parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
