using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using UserManager;
using Xunit;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace IPDirector.Tests
{
    // 143: CUserManager.CanI on a user built in memory. A user's rights are those of its groups merged; an
    // administrator may do anything, except act on a train (a recorder item on LsmID 0), which can only be viewed.
    public class UserManagerTests
    {
        [Fact]
        public void UserMayDoWhatItsGroupsGrantAndNobodyActsOnATrain()
        {
            CRights console = new CRights();
            console.SetCanDo(Elements.Console, (byte)CONSOLE.CONSOLE_CONFIG, RightLevel.User);
            CUser user = new CUser();
            user.AddGroup(new CGroup { Rights = new CRights() });
            user.AddGroup(new CGroup { Rights = console });
            CUserManager manager = new CUserManager();
            manager.CurrentUser = user;

            Assert.True(manager.CanI(CONSOLE.CONSOLE_CONFIG));
            Assert.False(manager.CanI(CONSOLE.CONSOLE_DATABASE));

            AssetItem train = new AssetItem();
            train.LsmID.Value = 0;
            train.Type.Value = CIPRemoteConstants.AssetItemType.ptRecorder;
            manager.ForceAdminConnection();

            Assert.True(manager.CanI(CONSOLE.CONSOLE_DATABASE));
            Assert.True(manager.CanI(ASSET_ITEM.VIEW, train));
            Assert.False(manager.CanI(ASSET_ITEM.PUBLISH, train));
        }

        // J08: "User Manager.exe" as its README line starts it, on the SQL Server stand-in: once the administrator has
        // logged in, User > New asks for the profiles, then the user's record; a login the database already holds is
        // refused, a new one is saved and listed.
        [Fact]
        public void UserManagerProgram_CreatesAUserAndRefusesADuplicateLogin()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            Assert.Equal("admin refused, new user listed", (string)ProgramRunner.RunInDomain(exe, CreateAUserThroughTheMenu));
        }

        private static void CreateAUserThroughTheMenu()
        {
            string login = "j08" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
            main.BeginInvoke(new MethodInvoker(delegate { ((ToolStripMenuItem)menu.Items["parentBarItemUser"]).DropDownItems["barItemNewUser"].PerformClick(); }));
            IP_Director_User_Manager.frmProfile profile = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmProfile>();
            profile.BeginInvoke(new MethodInvoker(delegate { ((Button)profile.AcceptButton).PerformClick(); }));
            IP_Director_User_Manager.frmUser form = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmUser>();
            string result = Submit(form, "admin") ? "admin saved" : "admin refused";
            Submit(form, login);
            ListView users = (ListView)main.Controls.Find("listViewUser", true)[0];
            bool listed = false;
            for (int i = 0; i < 100 && !listed; i++)
            {
                Thread.Sleep(100);
                main.Invoke(new MethodInvoker(delegate { listed = users.Items.Cast<ListViewItem>().Any(item => item.Text == login); }));
            }
            AppDomain.CurrentDomain.SetData("result", result + (listed ? ", new user listed" : ", new user missing"));
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            int rows;
            db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1)", login);
            db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Login = @1)", login);
            db.Delete(out rows, "DELETE FROM Users WHERE Login = @1", login);
        }

        // J08: the rights editor. A user who may create bins is edited in the User Manager's window (Edit on the selected
        // user): its record shows the right ticked on the Clips, Bins and Play-lists page; unticked and saved, the user,
        // logged in again with its unchanged password, is refused a new bin in the Database Explorer's bin tree.
        [Fact]
        public void UserManagerProgram_RightsEditorTakesAwayARightTheLoginThenRefuses()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            Assert.Equal("ticked True, logged in True, new bin False", (string)ProgramRunner.RunInDomain(exe, TakeARightAway));
        }

        private static void TakeARightAway()
        {
            string name = "j08" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            CUser user = new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name };
            user.Rights.SetCanDo(Elements.BIN, (byte)BIN.CREATE_BIN, RightLevel.User);
            user.Save("pw", db);
            try
            {
                // the users without a group are listed under the first entry of the groups
                ListView groups = (ListView)main.Controls.Find("listViewGroups", true)[0];
                ListView users = (ListView)main.Controls.Find("listViewUser", true)[0];
                MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
                main.BeginInvoke(new MethodInvoker(delegate
                {
                    groups.Items[0].Selected = true;
                    users.Items.Cast<ListViewItem>().Single(item => item.Text == name).Selected = true;
                    ((ToolStripMenuItem)menu.Items["parentBarItemUser"]).DropDownItems["barItemModifyUser"].PerformClick();
                }));
                IP_Director_User_Manager.frmUser form = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmUser>();
                bool ticked = false;
                form.Invoke(new MethodInvoker(delegate
                {
                    CheckBox create = (CheckBox)form.Controls.Find("cbBinCreate", true)[0];
                    ticked = create.Checked;
                    create.Checked = false;
                }));
                form.BeginInvoke(new MethodInvoker(delegate { ((Button)form.Controls.Find("bSave", true)[0]).PerformClick(); }));
                SpinWait.SpinUntil(() => form.IsDisposed, 20000);
                CUserManager.UserManager.DisconnectUser();
                bool loggedIn = CUserManager.UserManager.AuthentifyUser(name, "pw");
                IpdContextMenu.BinTreeView bins = null;
                main.Invoke(new MethodInvoker(delegate { bins = new IpdContextMenu.BinTreeView(null, main) { IsRootNode = true }; }));
                AppDomain.CurrentDomain.SetData("result", "ticked " + ticked + ", logged in " + loggedIn + ", new bin " + bins.ICanCreateNewBin(0));
            }
            finally
            {
                int rows;
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM Users WHERE ID = @1", user.ID);
            }
        }

        /// <summary>Types the login and a password in the user's record and saves it; true once the dialog has closed.</summary>
        private static bool Submit(IP_Director_User_Manager.frmUser _Form, string _Login)
        {
            _Form.BeginInvoke(new MethodInvoker(delegate
            {
                _Form.Controls.Find("tbLogin", true)[0].Text = _Login;
                _Form.Controls.Find("tbPass", true)[0].Text = "pw";
                _Form.Controls.Find("tbPassConf", true)[0].Text = "pw";
                ((Button)_Form.Controls.Find("bSave", true)[0]).PerformClick();
            }));
            // a refusal is a message box over the record, which stays open
            TORVOLINMessageBox.ZensaRo box = null;
            for (int i = 0; i < 200 && box == null && !_Form.IsDisposed; i++)
            {
                Thread.Sleep(100);
                box = Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().FirstOrDefault(f => f.IsHandleCreated);
            }
            if (box == null)
                return true;
            box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = DialogResult.OK; }));
            for (int i = 0; i < 50 && Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().Any(); i++) Thread.Sleep(100);
            return _Form.IsDisposed;
        }

        // J38: a legacy program's login (143's dialog, here before the User Manager's window: in a test's application
        // domain the main window finds no Version.config, as Application.StartupPath is the test host's, and its database
        // refuses it). A user the database holds, member of a group whose rights allow creating bins (saved as the User
        // Manager saves them), is refused with a wrong password and logged in with the right one; the Database Explorer's
        // bin tree then offers a new bin. Once the User Manager has taken the right from the group, the same user, logged
        // in again, is refused it.
        [Fact]
        public void LegacyLogin_LogsInAGroupMemberAndRefusesTheRightTheGroupLost()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            Assert.Equal("wrong password refused, new bin True, new bin False", (string)ProgramRunner.RunInDomain(exe, LogInAGroupMember));
        }

        private static void LogInAGroupMember()
        {
            string name = "j38" + Guid.NewGuid().ToString("N").Substring(0, 8);
            UserManager.frmLogin login = ProgramRunner.WaitForForm<UserManager.frmLogin>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            CUser group = new CUser { ID = -1, Type = (byte)TorvoLinUserType.Group, Name = name };
            group.Rights.SetCanDo(Elements.BIN, (byte)BIN.CREATE_BIN, RightLevel.User);
            CUser user = new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name };
            group.Save("", db);
            user.ListID = new System.Collections.ArrayList { group.ID };
            user.Save("pw", db);
            try
            {
                login.BeginInvoke(new MethodInvoker(delegate { login.SpecialLogin = name; login.SpecialPassword = "wrong"; ((Button)login.AcceptButton).PerformClick(); }));
                TORVOLINMessageBox.ZensaRo box = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
                box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = DialogResult.OK; }));
                string result = CUserManager.UserManager.IsUserAuthentified ? "wrong password accepted" : "wrong password refused";
                login.BeginInvoke(new MethodInvoker(delegate { login.SpecialPassword = "pw"; ((Button)login.AcceptButton).PerformClick(); }));
                SpinWait.SpinUntil(() => CUserManager.UserManager.IsUserAuthentified && CUserManager.UserManager.UserLogin == name, 20000);
                IpdContextMenu.BinTreeView bins = null;
                IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
                main.Invoke(new MethodInvoker(delegate { bins = new IpdContextMenu.BinTreeView(null, main) { IsRootNode = true }; }));
                result += ", new bin " + bins.ICanCreateNewBin(0);

                group.Rights = new CRights();
                group.Save("", db);
                CUserManager.UserManager.DisconnectUser();
                CUserManager.UserManager.AuthentifyUser(name, "pw");
                AppDomain.CurrentDomain.SetData("result", result + ", new bin " + bins.ICanCreateNewBin(0));
            }
            finally
            {
                int rows;
                db.Delete(out rows, "DELETE FROM UserTree WHERE ChildID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (@1, @2)", user.ID, group.ID);
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM Users WHERE ID IN (@1, @2)", user.ID, group.ID);
            }
        }
    }
}
