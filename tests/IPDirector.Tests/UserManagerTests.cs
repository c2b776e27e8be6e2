/*
 * Exercises user rights, user and profile creation, per-user settings, shortcuts and login, partly
 * on objects in memory and mostly by driving the real programs' windows. Each window test passes a
 * static job to ProgramRunner.RunInDomain with a program's executable; the job clicks through
 * forms by queuing delegates on their UI thread, waits with WaitForForm and SpinWait, and stores a
 * text under the domain's "result" data, which the fact compares with the text it expects. Jobs
 * create their users, groups and bins under a random name and delete those rows in a finally
 * block. Tests spanning two programs pass the login through the environment variable named by
 * c_LoginVariable, because their jobs are static methods run in separate domains.
 */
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
            // Only CONSOLE_CONFIG is granted, at User level, and only through the second group;
            // the first group brings an empty rights set, so the merge has to keep a right that
            // any one group grants.
            CRights console = new CRights();
            console.SetCanDo(Elements.Console, (byte)CONSOLE.CONSOLE_CONFIG, RightLevel.User);
            CUser user = new CUser();
            user.AddGroup(new CGroup { Rights = new CRights() });
            user.AddGroup(new CGroup { Rights = console });
            CUserManager manager = new CUserManager();
            manager.CurrentUser = user;

            // Granted by the second group alone, while CONSOLE_DATABASE is in neither group and is
            // refused.
            Assert.True(manager.CanI(CONSOLE.CONSOLE_CONFIG));
            Assert.False(manager.CanI(CONSOLE.CONSOLE_DATABASE));

            // A recorder item with LsmID 0, the kind of item the class comment calls a train.
            AssetItem train = new AssetItem();
            train.LsmID.Value = 0;
            train.Type.Value = CIPRemoteConstants.AssetItemType.ptRecorder;
            // From here the manager acts as administrator: CONSOLE_DATABASE, refused just above,
            // is now granted, while the train may still be viewed but not published.
            manager.ForceAdminConnection();

            Assert.True(manager.CanI(CONSOLE.CONSOLE_DATABASE));
            Assert.True(manager.CanI(ASSET_ITEM.VIEW, train));
            Assert.False(manager.CanI(ASSET_ITEM.PUBLISH, train));
        }

        // 143 AssetItemClause: a user holding no asset-item right and not ViewAllRec gets a filter that the database takes.
        [Fact]
        public void AssetItemFilterOfAUserWithoutAssetRightsIsValidSql()
        {
            // The job makes its own assertions inside the program's domain and reports no result
            // text.
            ProgramRunner.RunInProgramDomain(AssetItemFilterJob);
        }

        private static void AssetItemFilterJob()
        {
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            object count = null;
            // A new CUser holds no rights, so its AssetItemClause is the restricting filter.
            // Appended after WHERE, the query returns OK from Scalar only if the clause parses and
            // runs; the count itself is never checked.
            Assert.True(db.Scalar(ref count, "SELECT COUNT(*) FROM AssetItem WHERE " + new CUser().AssetItemClause) == TorvoLinReturnCode.General.Default.OK);
        }

        // 143 CanI over several bins: a user who may delete only its own bins is refused the deletion of its bin with a bin of
        // another user whose access row has no ownership flag (NULL).
        [Fact]
        public void BinOfAnotherUserWithANullOwnershipFlagIsNotTheUsers()
        {
            ProgramRunner.RunInProgramDomain(NullOwnershipFlagJob);
        }

        private static void NullOwnershipFlagJob()
        {
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            // Eight hex characters of a new GUID keep the login unique from run to run.
            string name = "bins" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // ID -1 stands for a user not yet stored; the inserts and deletes below use user.ID
            // after Save, so they rely on Save putting the stored row's ID there.
            CUser user = new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name };
            user.Rights.SetCanDo(Elements.BIN, (byte)BIN.DELETE_BIN, RightLevel.User);
            user.Save("pw", db);
            // own and other start at 0 so the finally block has a value to delete by even if an
            // insert throws; admin is filled by the lookup of the administrator's ID.
            object own = 0, other = 0, admin = null;
            int rows;
            try
            {
                // Each insert returns the new bin's identity through SCOPE_IDENTITY cast to int,
                // which the (int) casts in the CanI call rely on.
                db.Scalar(ref own, "INSERT INTO Bin (Type, Name, [Left], [Right], Level) VALUES (@1, @2, 0, 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", (byte)RenlaNix.CIPRemoteConstants.BinType.Clip, name);
                // The second bin differs from the first only by a trailing "b" in its name.
                db.Scalar(ref other, "INSERT INTO Bin (Type, Name, [Left], [Right], Level) VALUES (@1, @2, 0, 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", (byte)RenlaNix.CIPRemoteConstants.BinType.Clip, name + "b");
                db.Scalar(ref admin, "SELECT ID FROM Users WHERE Login = @1", "admin");
                // The user's own bin: an access row for the user with IsProprio true.
                db.Insert(out rows, "INSERT INTO BinAccess (BinID, UserID, IsProprio) VALUES (@1, @2, @3)", own, user.ID, true);
                // The other bin gets an access row for the administrator with IsProprio left out,
                // the NULL flag the test comment describes.
                db.Insert(out rows, "INSERT INTO BinAccess (BinID, UserID) VALUES (@1, @2)", other, admin);

                // Both bins are asked about in one call; the answer must be false because one of
                // them is not the user's, so a NULL flag must not count as ownership.
                Assert.False(user.CanI(BIN.DELETE_BIN, db, (int)own, (int)other));
            }
            finally
            {
                // Access rows are removed before their bins, and the [Group] row carrying the
                // user's ID before the Users row.
                db.Delete(out rows, "DELETE FROM BinAccess WHERE BinID IN (@1, @2)", own, other);
                db.Delete(out rows, "DELETE FROM Bin WHERE ID IN (@1, @2)", own, other);
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM Users WHERE ID = @1", user.ID);
            }
        }

        // "User Manager.exe" as its README line starts it, on the SQL Server stand-in: once the administrator has
        // logged in, User > New asks for the profiles, then the user's record; a login the database already holds is
        // refused, a new one is saved and listed.
        [Fact]
        public void UserManagerProgram_CreatesAUserAndRefusesADuplicateLogin()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            // The expected text says the already-held login admin was refused and the new random
            // login then appeared in the user list.
            Assert.Equal("admin refused, new user listed", (string)ProgramRunner.RunInDomain(exe, CreateAUserThroughTheMenu));
        }

        private static void CreateAUserThroughTheMenu()
        {
            // The login that must end up saved; "j08" plus eight hex characters of a GUID.
            string login = "j08" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
            // BeginInvoke queues the click and returns at once; with Invoke this thread would wait
            // for the click handler to finish, and a handler that shows a dialog does not finish
            // until that dialog closes, so the dialog could never be driven from here.
            main.BeginInvoke(new MethodInvoker(delegate { ((ToolStripMenuItem)menu.Items["parentBarItemUser"]).DropDownItems["barItemNewUser"].PerformClick(); }));
            IP_Director_User_Manager.frmProfile profile = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmProfile>();
            // The profile dialog is accepted as it opens, with whatever it offers first.
            profile.BeginInvoke(new MethodInvoker(delegate { ((Button)profile.AcceptButton).PerformClick(); }));
            IP_Director_User_Manager.frmUser form = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmUser>();
            // First the login admin, which the database already holds: Submit gives false when a
            // message box refuses it and the record stays open, which lets the same form be
            // submitted again just after.
            string result = Submit(form, "admin") ? "admin saved" : "admin refused";
            // The return value is not kept; the list check below tells whether this login was
            // saved.
            Submit(form, login);
            ListView users = (ListView)main.Controls.Find("listViewUser", true)[0];
            bool listed = false;
            // Polls up to 100 times at 100 ms, about ten seconds; the items are read through
            // Invoke because a ListView must be read on the thread that owns it.
            for (int i = 0; i < 100 && !listed; i++)
            {
                Thread.Sleep(100);
                main.Invoke(new MethodInvoker(delegate { listed = users.Items.Cast<ListViewItem>().Any(item => item.Text == login); }));
            }
            // The result text is stored before the cleanup deletes run.
            AppDomain.CurrentDomain.SetData("result", result + (listed ? ", new user listed" : ", new user missing"));
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            int rows;
            // Settings and [Group] rows are found through the login's user ID, so the Users row
            // has to be deleted last or those lookups would match nothing.
            db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1)", login);
            db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Login = @1)", login);
            db.Delete(out rows, "DELETE FROM Users WHERE Login = @1", login);
        }

        // The rights editor. A user who may create bins is edited in the User Manager's window (Edit on the selected
        // user): its record shows the right ticked on the Clips, Bins and Play-lists page; unticked and saved, the user,
        // logged in at the main window ("IPDirector.exe") with its unchanged password, is refused a new bin in the
        // Database Explorer that the main window's menu opens.
        [Fact]
        public void UserManagerProgram_RightsEditorTakesAwayARightTheMainWindowThenRefuses()
        {
            // The two jobs below run in separate domains and are static methods with nothing
            // captured, so the generated login reaches both through a variable of the process
            // environment, which both domains see.
            Environment.SetEnvironmentVariable(c_LoginVariable, "j08" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string edited = (string)ProgramRunner.RunInDomain(Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe"), TakeARightAway);
            string refused = (string)ProgramRunner.RunInDomain(Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe"), AskTheExplorerForANewBin);
            // Joined so that one assertion checks both the ticked box seen in the User Manager and
            // the refusal seen in the main program.
            Assert.Equal("ticked True; new bin False", edited + "; " + refused);
        }

        /// <summary>
        /// Name of the environment variable holding the generated login; each fact that uses it
        /// sets it before starting its first domain.
        /// </summary>
        private const string c_LoginVariable = "USERMANAGERTESTS_LOGIN";

        private static void TakeARightAway()
        {
            string name = Environment.GetEnvironmentVariable(c_LoginVariable);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            // The user is saved with CREATE_BIN as its only right, so the record opened below must
            // show cbBinCreate ticked.
            CUser user = new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name };
            user.Rights.SetCanDo(Elements.BIN, (byte)BIN.CREATE_BIN, RightLevel.User);
            user.Save("pw", db);
            // the users without a group are listed under the first entry of the groups
            ListView groups = (ListView)main.Controls.Find("listViewGroups", true)[0];
            ListView users = (ListView)main.Controls.Find("listViewUser", true)[0];
            MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
            // Group selection, user selection and the Modify click sit in one queued delegate, so
            // they run in this order on the UI thread before the record opens.
            main.BeginInvoke(new MethodInvoker(delegate
            {
                groups.Items[0].Selected = true;
                // Single throws unless the new login appears exactly once in the list.
                users.Items.Cast<ListViewItem>().Single(item => item.Text == name).Selected = true;
                ((ToolStripMenuItem)menu.Items["parentBarItemUser"]).DropDownItems["barItemModifyUser"].PerformClick();
            }));
            IP_Director_User_Manager.frmUser form = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmUser>();
            bool ticked = false;
            // Invoke is used here because reading and clearing a checkbox opens no window; ticked
            // is therefore set before the save is queued.
            form.Invoke(new MethodInvoker(delegate
            {
                CheckBox create = (CheckBox)form.Controls.Find("cbBinCreate", true)[0];
                ticked = create.Checked;
                create.Checked = false;
            }));
            // The save is queued; the wait's outcome is not kept, and the result only carries what
            // the box showed on opening.
            form.BeginInvoke(new MethodInvoker(delegate { ((Button)form.Controls.Find("bSave", true)[0]).PerformClick(); }));
            SpinWait.SpinUntil(() => form.IsDisposed, 20000);
            // Only the first half of the expected text; the main program's job supplies the
            // refusal.
            AppDomain.CurrentDomain.SetData("result", "ticked " + ticked);
        }

        private static void AskTheExplorerForANewBin()
        {
            string name = Environment.GetEnvironmentVariable(c_LoginVariable);
            // In the main program the login dialog comes up first, and this job logs the edited
            // user in through it.
            UserManager.frmLogin login = ProgramRunner.WaitForForm<UserManager.frmLogin>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            try
            {
                // ICanCreateNewBin(0) asks about the tree's root; the expected text wants False
                // now that the right was cleared in the other domain.
                AppDomain.CurrentDomain.SetData("result", "new bin " + BinMenuOfTheExplorer(login, name, "pw").ICanCreateNewBin(0));
            }
            finally
            {
                int rows;
                // The user made in the other domain is removed here, after the check, whether or
                // not the check threw.
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                db.Delete(out rows, "DELETE FROM Users WHERE Login = @1", name);
            }
        }

        /// <summary>
        /// In the main window's domain: logs the user in through the login dialog over the window, opens the Database
        /// Explorer from the menu and gives the bin menu of its tree, at the root.
        /// </summary>
        private static IpdContextMenu.BinTreeView BinMenuOfTheExplorer(UserManager.frmLogin _Login, string _Name, string _Password)
        {
            // The login and password are set just before the accept click, in the same queued
            // delegate, so both are in place when the click runs.
            _Login.BeginInvoke(new MethodInvoker(delegate { _Login.SpecialLogin = _Name; _Login.SpecialPassword = _Password; ((Button)_Login.AcceptButton).PerformClick(); }));
            // the dialog goes once the user's settings, shortcuts and groups are loaded
            SpinWait.SpinUntil(() => _Login.IsDisposed && CUserManager.UserManager.UserLogin == _Name, 20000);
            IpDirector.FrmIpDirector main = ProgramRunner.WaitForForm<IpDirector.FrmIpDirector>();
            // The menu item is found on the UI thread and clicked there; BeginInvoke keeps this
            // thread free while the explorer opens.
            main.BeginInvoke(new MethodInvoker(delegate { MenuItem(main, JallaDex.IpDirector.Menu.DBEXPLORER).PerformClick(); }));
            IpdClientDB.ClientDB explorer = null;
            // The explorer is not a form of its own: it is the Panel of an open FormExtended,
            // polled for until one of them is a ClientDB or 20 seconds pass.
            SpinWait.SpinUntil(() => (explorer = Application.OpenForms.OfType<IpDirector.FormExtended>().Select(f => f.Panel).OfType<IpdClientDB.ClientDB>().FirstOrDefault()) != null, 20000);
            IpdContextMenu.BinTreeView bins = null;
            main.Invoke(new MethodInvoker(delegate
            {
                // Single: the explorer must hold exactly one IpdGridTreeView among all its nested
                // controls.
                IpdClientDB.IpdGridTreeView tree = Descendants(explorer).OfType<IpdClientDB.IpdGridTreeView>().Single();
                // The bin menu is built on the UI thread over that tree, with null as its first
                // argument and marked as the root node, so the caller's checks concern the tree's
                // root.
                bins = new IpdContextMenu.BinTreeView(null, tree) { IsRootNode = true };
            }));
            return bins;
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control _Parent)
        {
            // Depth first, each child followed by its own descendants. The sequence is lazy and
            // reads Controls only while it is being iterated, which the callers do inside
            // delegates run on the UI thread.
            return _Parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>The main window's menu item of this text (a top one, or one of the File menu).</summary>
        private static ToolStripItem MenuItem(Form _Main, JallaDex.IpDirector.Menu _Text)
        {
            // The text comes from the resource manager, so the match follows the program's current
            // language rather than a fixed string.
            string text = JallaDex.JallaDex.RsxMgr.GetString(_Text);
            ToolStripItem[] top = _Main.MainMenuStrip.Items.Cast<ToolStripItem>().ToArray();
            // Searches the top items, then the drop-down of the first top item only; First throws
            // if neither holds the text.
            return top.Concat(((ToolStripMenuItem)top[0]).DropDownItems.Cast<ToolStripItem>()).First(item => item.Text == text);
        }

        // The profile dialogs. Profiles > New saves a rights profile; User > New offers it, and the new user's record
        // shows its rights ticked.
        [Fact]
        public void UserManagerProgram_NewUserTakesTheRightsOfANewProfile()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            // A profile made through the menu must be offered by User > New and must hand its
            // bin-creation right to the new record.
            Assert.Equal("profile offered True, bin create ticked True", (string)ProgramRunner.RunInDomain(exe, MakeAUserFromANewProfile));
        }

        private static void MakeAUserFromANewProfile()
        {
            // The profile is saved with this as its Name and with the Profil type, which the
            // cleanup matches on.
            string name = "j08p" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
            // Profiles > New opens the same frmUser form that a user's record uses.
            main.BeginInvoke(new MethodInvoker(delegate { ((ToolStripMenuItem)menu.Items["parentBarItemProfile"]).DropDownItems["barItemNewProfile"].PerformClick(); }));
            IP_Director_User_Manager.frmUser profile = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmUser>();
            // The name, the tick and the save share one queued delegate, so the save runs after
            // both values are set.
            profile.BeginInvoke(new MethodInvoker(delegate
            {
                profile.Controls.Find("tbProfileName", true)[0].Text = name;
                ((CheckBox)profile.Controls.Find("cbBinCreate", true)[0]).Checked = true;
                ((Button)profile.Controls.Find("bSave", true)[0]).PerformClick();
            }));
            // The outcome of the wait is not kept; if the profile was not saved, the offer check
            // below fails instead.
            SpinWait.SpinUntil(() => profile.IsDisposed, 20000);
            try
            {
                main.BeginInvoke(new MethodInvoker(delegate { ((ToolStripMenuItem)menu.Items["parentBarItemUser"]).DropDownItems["barItemNewUser"].PerformClick(); }));
                IP_Director_User_Manager.frmProfile profiles = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmProfile>();
                bool offered = false;
                profiles.Invoke(new MethodInvoker(delegate
                {
                    // The profile list may be any combo box in the dialog: the first one whose
                    // items hold the exact name is taken, and offered stays false if none does.
                    ComboBox box = Descendants(profiles).OfType<ComboBox>().FirstOrDefault(combo => combo.FindStringExact(name) >= 0);
                    offered = box != null;
                    if (offered)
                        box.SelectedIndex = box.FindStringExact(name);
                }));
                profiles.BeginInvoke(new MethodInvoker(delegate { ((Button)profiles.AcceptButton).PerformClick(); }));
                IP_Director_User_Manager.frmUser record = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmUser>();
                bool ticked = false;
                // Only read: the record is cancelled next, so no user is saved from it and the
                // cleanup has only the profile to remove.
                record.Invoke(new MethodInvoker(delegate { ticked = ((CheckBox)record.Controls.Find("cbBinCreate", true)[0]).Checked; }));
                record.BeginInvoke(new MethodInvoker(delegate { ((Button)record.CancelButton).PerformClick(); }));
                AppDomain.CurrentDomain.SetData("result", "profile offered " + offered + ", bin create ticked " + ticked);
            }
            finally
            {
                int rows;
                // Restricted by the Profil type so that a user with the same Name is left alone.
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Name = @1 AND Type = @2)", name, (byte)RenlaNix.CIPRemoteConstants.UserType.Profil);
                db.Delete(out rows, "DELETE FROM Users WHERE Name = @1 AND Type = @2", name, (byte)RenlaNix.CIPRemoteConstants.UserType.Profil);
            }
        }

        // Settings profiles (Settings Profiles > New): a profile named and given a value (no grid text wrapping,
        // which the factory settings turn on); User > New offers it, and the new user saved from it has its value.
        [Fact]
        public void UserManagerProgram_NewUserTakesTheValuesOfANewSettingsProfile()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            // The expected False is the profile's value; the factory settings would give True.
            Assert.Equal("saved True, text wrapping False", (string)ProgramRunner.RunInDomain(exe, MakeAUserFromANewSettingsProfile));
        }

        private static void MakeAUserFromANewSettingsProfile()
        {
            string name = "j08s" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
            // Settings Profiles > New opens a frmNewProfile, not the frmUser form that rights
            // profiles use.
            main.BeginInvoke(new MethodInvoker(delegate { ((ToolStripMenuItem)menu.Items["parentBarSettingsProfiles"]).DropDownItems["barItemNewSettingsProfile"].PerformClick(); }));
            IP_Director_User_Manager.frmNewProfile profile = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmNewProfile>();
            SpinWait.SpinUntil(() => profile.Visible, 20000);
            profile.BeginInvoke(new MethodInvoker(delegate
            {
                // The name goes into the first TextBox in depth-first order of the dialog's
                // controls.
                Descendants(profile).OfType<TextBox>().First().Text = name;
                DataGridView grid = Descendants(profile).OfType<DataGridView>().Single();
                // The setting's row is found by the setting ID held in the Tag of its first cell;
                // column 3 holds the value, set to false.
                grid.Rows.Cast<DataGridViewRow>().Single(row => Settings.CSettingInfo.SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING.Equals(row.Cells[0].Tag)).Cells[3].Value = false;
                // OK is found by its caption, and Single throws unless exactly one button bears
                // it.
                Descendants(profile).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
            }));
            SpinWait.SpinUntil(() => profile.IsDisposed, 20000);
            try
            {
                main.BeginInvoke(new MethodInvoker(delegate { ((ToolStripMenuItem)menu.Items["parentBarItemUser"]).DropDownItems["barItemNewUser"].PerformClick(); }));
                IP_Director_User_Manager.frmProfile profiles = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmProfile>();
                profiles.Invoke(new MethodInvoker(delegate
                {
                    ComboBox box = Descendants(profiles).OfType<ComboBox>().First(combo => combo.FindStringExact(name) >= 0);
                    box.SelectedIndex = box.FindStringExact(name);
                }));
                profiles.BeginInvoke(new MethodInvoker(delegate { ((Button)profiles.AcceptButton).PerformClick(); }));
                // Submit types the profile's name as the login and the password "pw", then saves
                // the user made from the settings profile.
                bool saved = Submit(ProgramRunner.WaitForForm<IP_Director_User_Manager.frmUser>(), name);
                object user = 0;
                // The saved user's ID is looked up by login, since Submit does not return it.
                db.Scalar(ref user, "SELECT ID FROM Users WHERE Login = @1", name);
                // Reads the value stored for that user, falling back to the default; False can
                // only come from a value copied over from the profile.
                object wrapping = new Configuration.UserSetting(db, (int)user).GetUserSettingFromDBOtherWiseDefault(Settings.CSettingInfo.SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING).Value;
                AppDomain.CurrentDomain.SetData("result", "saved " + saved + ", text wrapping " + wrapping);
            }
            finally
            {
                int rows;
                // Name OR Login matches both rows the job created: the settings profile by its
                // name and the user by its login.
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID IN (SELECT ID FROM Users WHERE Name = @1 OR Login = @1)", name);
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Name = @1 OR Login = @1)", name);
                db.Delete(out rows, "DELETE FROM Users WHERE Name = @1 OR Login = @1", name);
            }
        }

        // The shortcut configuration (US CONFSHORTCUTS). Its General page lists the main window's shortcuts; a key
        // that another page holds is refused, a free one is taken, and OK saves it as the default of the main window's Go.
        // Its Ingest page lists the ingest shortcuts (143 files them under CIpTranscode) and takes a free key at once.
        [Fact]
        public void UserManagerProgram_ShortcutConfigurationChangesTheMainWindowsGoKey()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            // Keys printed as flags: Ctrl+Shift+G gives "G, Shift, Control" and Ctrl+Shift+D gives
            // "D, Shift, Control".
            Assert.Equal("listed Ctrl-G, Ctrl-K refused, ingest listed Ctrl-R, default G, Shift, Control, ingest D, Shift, Control", (string)ProgramRunner.RunInDomain(exe, ChangeTheDefaultGoKey));
        }

        private static void ChangeTheDefaultGoKey()
        {
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            // the window's start message first, then the menu of the window shown
            TORVOLINMessageBox.ZensaRo start = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
            // Setting DialogResult on a form shown modally closes it, so no button has to be
            // found.
            start.BeginInvoke(new MethodInvoker(delegate { start.DialogResult = DialogResult.OK; }));
            SpinWait.SpinUntil(() => start.IsDisposed && main.Visible, 20000);
            MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
            main.BeginInvoke(new MethodInvoker(delegate { menu.Items["barItemConfShortcuts"].PerformClick(); }));
            IP_Director_User_Manager.frmConfShortcuts form = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmConfShortcuts>();
            // The current user's shortcut store, used after OK to read the saved keys and in
            // finally to put the defaults back.
            Configuration.UserShortCut shortcuts = new Configuration.UserShortCut(db, CUserManager.UserManager.UserID);
            try
            {
                DataGridView general = (DataGridView)form.Controls.Find("dgvGeneral", true)[0];
                // Ctrl+K is pressed on Go's row, which showed Ctrl-G; a message box follows, the
                // refusal of a key another page holds.
                string result = "listed " + PressOnShortcut(form, general, Shortcut.CShortcutList.CONST.IPD_GO, "ctrl+k");
                TORVOLINMessageBox.ZensaRo box = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
                box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = DialogResult.OK; }));
                SpinWait.SpinUntil(() => box.IsDisposed, 20000);
                // PressOnShortcut gives the key shown before its press, so Ctrl-G here means the
                // earlier Ctrl+K changed nothing; this second press, Ctrl+Shift+G, should be
                // taken.
                result += ", Ctrl-K " + (PressOnShortcut(form, general, Shortcut.CShortcutList.CONST.IPD_GO, "ctrl+shift+g") == "Ctrl-G" ? "refused" : "taken");
                // Waits until the cell no longer shows Ctrl-G, that is until Ctrl+Shift+G is
                // taken; the cell is read on the UI thread through Invoke with a Func.
                SpinWait.SpinUntil(() => (string)form.Invoke(new Func<object>(() => general.CurrentRow.Cells[1].Value)) != "Ctrl-G", 20000);
                DataGridView ingest = (DataGridView)form.Controls.Find("dgvIngest", true)[0];
                // Invoke, not BeginInvoke, so the Ingest page is switched to before its grid is
                // pressed on.
                form.Invoke(new MethodInvoker(delegate { ((IButtonControl)form.Controls.Find("btnIngest", true)[0]).PerformClick(); }));
                // The ingest row for retry-delete showed Ctrl-R before the press of Ctrl+Shift+D.
                result += ", ingest listed " + PressOnShortcut(form, ingest, Shortcut.CShortcutList.CONST.ING_RETRY_DELETE, "ctrl+shift+d");
                SpinWait.SpinUntil(() => (string)form.Invoke(new Func<object>(() => ingest.CurrentRow.Cells[1].Value)) != "Ctrl-R", 20000);
                // OK is queued; it saves the changes and closes the form, which the next line
                // waits for.
                form.BeginInvoke(new MethodInvoker(delegate { ((IButtonControl)form.Controls.Find("btnOK", true)[0]).PerformClick(); }));
                SpinWait.SpinUntil(() => form.IsDisposed, 20000);
                // Start as None so a key that is not read back prints as None.
                Keys go = Keys.None, retry = Keys.None;
                Log.CLog.APPLICATIONS application = Log.CLog.APPLICATIONS.NONE, ingestApplication = Log.CLog.APPLICATIONS.NONE;
                shortcuts.GetDefKeyAndAppliFromDB(Shortcut.CShortcutList.CONST.IPD_GO, ref go, ref application);
                shortcuts.GetDefKeyAndAppliFromDB(Shortcut.CShortcutList.CONST.ING_RETRY_DELETE, ref retry, ref ingestApplication);
                // A key is reported only when it is stored under the expected application;
                // otherwise the application's name is printed instead, so a key filed under
                // another application fails the comparison.
                AppDomain.CurrentDomain.SetData("result", result + ", default " + (application == Log.CLog.APPLICATIONS.CIpDirector ? go.ToString() : application.ToString())
                    + ", ingest " + (ingestApplication == Log.CLog.APPLICATIONS.INGESTPANEL ? retry.ToString() : ingestApplication.ToString()));
            }
            finally
            {
                // Put back whatever the outcome: Ctrl+G for Go under the main program and Ctrl+R
                // for retry-delete under CIpTranscode, each key passed for both key arguments.
                shortcuts.UpdateKeyAndAppliShortcutInDB(Shortcut.CShortcutList.CONST.IPD_GO, Keys.G | Keys.Control, Keys.G | Keys.Control, Log.CLog.APPLICATIONS.CIpDirector);
                shortcuts.UpdateKeyAndAppliShortcutInDB(Shortcut.CShortcutList.CONST.ING_RETRY_DELETE, Keys.R | Keys.Control, Keys.R | Keys.Control, Log.CLog.APPLICATIONS.CIpTranscode);
            }
        }

        // The shortcut configuration (US CONFSHORTCUTS). A channel-management key changed on its page, then the
        // DB Explorer page opened (which shows that shortcut greyed, with the key the database held) and OK pressed:
        // the new key is saved as the channel management's.
        [Fact]
        public void UserManagerProgram_ChannelManagementKeyChangedBeforeTheExplorerPageOpensIsKept()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            // Ctrl+Shift+F7 prints as "F7, Shift, Control", and it counts only when stored under
            // CHANNELMGMT.
            Assert.Equal("default F7, Shift, Control", (string)ProgramRunner.RunInDomain(exe, ChangeAChannelManagementKey));
        }

        private static void ChangeAChannelManagementKey()
        {
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            TORVOLINMessageBox.ZensaRo start = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
            start.BeginInvoke(new MethodInvoker(delegate { start.DialogResult = DialogResult.OK; }));
            SpinWait.SpinUntil(() => start.IsDisposed && main.Visible, 20000);
            MenuStrip menu = (MenuStrip)main.Controls.Find("xpMenuBar", true)[0];
            main.BeginInvoke(new MethodInvoker(delegate { menu.Items["barItemConfShortcuts"].PerformClick(); }));
            IP_Director_User_Manager.frmConfShortcuts form = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmConfShortcuts>();
            Configuration.UserShortCut shortcuts = new Configuration.UserShortCut(db, CUserManager.UserManager.UserID);
            // The channel-management lock shortcut, the one changed and checked here.
            const Shortcut.CShortcutList.CONST cmLock = Shortcut.CShortcutList.CONST.CM_LOCK;
            Keys old = Keys.None;
            Log.CLog.APPLICATIONS oldApplication = Log.CLog.APPLICATIONS.NONE;
            // The key and application held before the test are read first so that finally can
            // restore them exactly.
            shortcuts.GetDefKeyAndAppliFromDB(cmLock, ref old, ref oldApplication);
            try
            {
                DataGridView channels = (DataGridView)form.Controls.Find("dgvChannelMgmt", true)[0];
                // Invoke switches to the channel-management page before its grid is pressed on.
                form.Invoke(new MethodInvoker(delegate { ((IButtonControl)form.Controls.Find("btnChannelMgmt", true)[0]).PerformClick(); }));
                // shown is the key before the press; the wait below ends once the cell shows
                // another key, meaning the press was taken.
                string shown = PressOnShortcut(form, channels, cmLock, "ctrl+shift+F7");
                SpinWait.SpinUntil(() => (string)form.Invoke(new Func<object>(() => channels.CurrentRow.Cells[1].Value)) != shown, 20000);
                // The DB Explorer page is opened after the change and before OK, the order this
                // test is about.
                form.Invoke(new MethodInvoker(delegate { ((IButtonControl)form.Controls.Find("btnDBExplorer", true)[0]).PerformClick(); }));
                form.BeginInvoke(new MethodInvoker(delegate { ((IButtonControl)form.Controls.Find("btnOK", true)[0]).PerformClick(); }));
                SpinWait.SpinUntil(() => form.IsDisposed, 20000);
                Keys key = Keys.None;
                Log.CLog.APPLICATIONS application = Log.CLog.APPLICATIONS.NONE;
                shortcuts.GetDefKeyAndAppliFromDB(cmLock, ref key, ref application);
                // The key counts only if it is stored under CHANNELMGMT; otherwise the
                // application's name is reported.
                AppDomain.CurrentDomain.SetData("result", "default " + (application == Log.CLog.APPLICATIONS.CHANNELMGMT ? key.ToString() : application.ToString()));
            }
            finally
            {
                // The old key is passed for both key arguments, with the application it had.
                shortcuts.UpdateKeyAndAppliShortcutInDB(cmLock, old, old, oldApplication);
            }
        }

        /// <summary>
        /// Selects the row of that shortcut in the form's grid and presses the keys (xdotool's names) on it, as a user
        /// does; gives the key the row showed before.
        /// </summary>
        private static string PressOnShortcut(Form _Form, DataGridView _Grid, Shortcut.CShortcutList.CONST _Shortcut, string _Keys)
        {
            string shown = null;
            long window = 0;
            _Form.Invoke(new MethodInvoker(delegate
            {
                // The row is found by the shortcut held in its Tag; Single throws unless exactly
                // one row carries it.
                DataGridViewRow row = _Grid.Rows.Cast<DataGridViewRow>().Single(r => _Shortcut.Equals(r.Tag));
                // Making the row's first cell current and focusing the grid is what sends the keys
                // to that row.
                _Grid.CurrentCell = row.Cells[0];
                _Grid.Focus();
                shown = (string)row.Cells[1].Value;
                // xdotool's --window takes the native window handle, read here as a number.
                window = _Form.Handle.ToInt64();
            }));
            // Runs on this thread after Invoke has returned, so the UI thread is free to handle
            // the keystrokes. Waiting for xdotool only means the keys were sent, not handled,
            // which is why the callers then wait for the cell to change.
            using (System.Diagnostics.Process xdotool = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", "key --window " + window + " " + _Keys) { UseShellExecute = false }))
                xdotool.WaitForExit();
            return shown;
        }

        // A user's own settings and shortcuts. Its record (User > Modify) turns grid text wrapping off on the
        // Preferences page and gives the main window's Go another key on the Shortcuts page (General: Ctrl+G); the main
        // window's login then reads that value and that key.
        [Fact]
        public void UserManagerProgram_PreferencesOfAUserAreReadAtTheMainWindowsLogin()
        {
            Environment.SetEnvironmentVariable(c_LoginVariable, "j38s" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string edited = (string)ProgramRunner.RunInDomain(Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe"), TurnTextWrappingOff);
            string read = (string)ProgramRunner.RunInDomain(Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe"), ReadTheSettingsAtLogin);
            // Go was Ctrl-G before the press; the main program must then read False for text
            // wrapping and Ctrl+Shift+G, printed as "G, Shift, Control".
            Assert.Equal("Go was Ctrl-G, saved True; text wrapping False, Go G, Shift, Control", edited + "; " + read);
        }

        private static void TurnTextWrappingOff()
        {
            string name = Environment.GetEnvironmentVariable(c_LoginVariable);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            // A user with no rights of its own, saved directly, so the record opened below exists
            // in the list.
            new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name }.Save("pw", ProgramRunner.WaitForDatabase());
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
            form.Invoke(new MethodInvoker(delegate
            {
                // The Preferences page is selected in its own Invoke, before its grid is touched
                // in the next one.
                TabControl tabs = (TabControl)form.Controls.Find("tabControl", true)[0];
                tabs.SelectedTab = tabs.TabPages["tabPreference"];
            }));
            form.Invoke(new MethodInvoker(delegate
            {
                DataGridView general = (DataGridView)form.Controls.Find("dgvGeneral", true)[0];
                DataGridViewCell cell = general.Rows.Cast<DataGridViewRow>().Single(row => Settings.CSettingInfo.SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING.Equals(row.Cells[0].Tag)).Cells[3];
                // The cell is made current before its value is set, as a user editing it would do.
                general.CurrentCell = cell;
                cell.Value = false;
                TabControl tabs = (TabControl)form.Controls.Find("tabControl", true)[0];
                tabs.SelectedTab = tabs.TabPages["tabShortcuts"];
            }));
            // The shortcut grid is taken from the Shortcuts page's own children rather than by a
            // form-wide Find, because dgvGeneral also names the settings grid edited above.
            DataGridView shortcuts = (DataGridView)form.Controls.Find("tabShortcuts", true)[0].Controls["dgvGeneral"];
            string go = PressOnShortcut(form, shortcuts, Shortcut.CShortcutList.CONST.IPD_GO, "ctrl+shift+g");
            // Waits until Go's cell no longer shows the key it had, meaning Ctrl+Shift+G was
            // taken.
            SpinWait.SpinUntil(() => (string)form.Invoke(new Func<object>(() => shortcuts.CurrentRow.Cells[1].Value)) != go, 20000);
            form.BeginInvoke(new MethodInvoker(delegate { ((Button)form.Controls.Find("bSave", true)[0]).PerformClick(); }));
            // "saved" is whether the record closed within 20 seconds of the save click.
            AppDomain.CurrentDomain.SetData("result", "Go was " + go + ", saved " + SpinWait.SpinUntil(() => form.IsDisposed, 20000));
        }

        private static void ReadTheSettingsAtLogin()
        {
            string name = Environment.GetEnvironmentVariable(c_LoginVariable);
            UserManager.frmLogin login = ProgramRunner.WaitForForm<UserManager.frmLogin>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            try
            {
                // The user's login and password are set just before the accept click, in the same
                // queued delegate.
                login.BeginInvoke(new MethodInvoker(delegate { login.SpecialLogin = name; login.SpecialPassword = "pw"; ((Button)login.AcceptButton).PerformClick(); }));
                SpinWait.SpinUntil(() => login.IsDisposed && CUserManager.UserManager.UserLogin == name, 20000);
                bool wrapping = true;
                // wrapping starts true, the default, so a false result can only come from the
                // value stored for this user.
                CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING, ref wrapping);
                Keys go = CUserManager.UserManager.GetShortcut(Shortcut.CShortcutList.CONST.IPD_GO, Log.CLog.APPLICATIONS.CIpDirector);
                AppDomain.CurrentDomain.SetData("result", "text wrapping " + wrapping + ", Go " + go);
            }
            finally
            {
                int rows;
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                // The per-user shortcut row written by the record's save is removed along with the
                // user's other rows.
                db.Delete(out rows, "DELETE FROM ConfigUserShortcut WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                db.Delete(out rows, "DELETE FROM Users WHERE Login = @1", name);
            }
        }

        /// <summary>
        /// The setting that the next two jobs store, read back and reset.
        /// </summary>
        private const Settings.CSettingInfo.SettingsID c_Wrapping = Settings.CSettingInfo.SettingsID.GENERAL_GRID_AUTO_TEXTWRAPPING;

        // The settings of the user logged in (read as the current user) give its own value of a per-user setting
        // (grid text wrapping, off), not the default (on).
        [Fact]
        public void CurrentUsersSettingsGiveItsOwnValueOfAPerUserSetting()
        {
            ProgramRunner.RunInProgramDomain(CurrentUsersSettingsJob);
        }

        private static void CurrentUsersSettingsJob()
        {
            // A fixed user ID, distinct from the 7702 and 7703 of the next jobs, so that no two
            // jobs share rows.
            const int user = 7701;
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            try
            {
                // Stores false for this user directly in the database; the call must report
                // success.
                Assert.True(new Configuration.UserSetting(db, user).UpdateUserSettingInDB(new Settings.BoolSetting(c_Wrapping, "", false, false), user));
                // The current user is set first so that the current-user settings built next
                // belong to ID 7701.
                CUserManager.UserManager.CurrentUser = new CUser { ID = user };
                Configuration.UserSetting current = new Configuration.UserSetting(db, CUserType.Type_CurrentUser);
                // Loaded once into memory and then read with GetUserSettingNoDB, so the value
                // comes from the loaded set rather than a new query.
                current.LoadUserSettingsIntoMemory();
                // Convert.ToString gives "False" for a bool false.
                Assert.Equal("False", Convert.ToString(current.GetUserSettingNoDB(c_Wrapping).Value));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM UserSettings WHERE UserID = @1", user);
            }
        }

        // Resetting one setting of a user gives it the default value again.
        [Fact]
        public void ResetOneUserSettingGivesTheDefaultBack()
        {
            ProgramRunner.RunInProgramDomain(ResetOneUserSettingJob);
        }

        private static void ResetOneUserSettingJob()
        {
            const int user = 7702;
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            try
            {
                Configuration.UserSetting settings = new Configuration.UserSetting(db, user);
                Assert.True(settings.UpdateUserSettingInDB(new Settings.BoolSetting(c_Wrapping, "", false, false), user));
                // Stored false first, so a True afterwards can only come from the reset.
                Assert.True(settings.ResetOneUserSetting(c_Wrapping));
                // True is the default, which the read falls back to once no value is stored for
                // the user.
                Assert.Equal("True", Convert.ToString(settings.GetUserSettingFromDBOtherWiseDefault(c_Wrapping).Value));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM UserSettings WHERE UserID = @1", user);
            }
        }

        // On a QWERTY keyboard (the test's), the playlist editor's keys, as loaded, are the QWERTY ones: Q advances
        // the ACLN by one (on AZERTY, A does).
        [Fact]
        public void PlaylistEditorKeysAreTheQwertyOnesOnAQwertyKeyboard()
        {
            ProgramRunner.RunInProgramDomain(PlaylistEditorKeysJob);
        }

        private static void PlaylistEditorKeysJob()
        {
            // The store for user 7703; the keyboard type it detects must be Qwerty on the test
            // machine.
            Configuration.UserShortCut shortcuts = new Configuration.UserShortCut(LegacyDatabaseJobsTests.OpenDatabase(), 7703);
            Assert.Equal(Configuration.KeyboardType.Qwerty, shortcuts.KeyboardType);
            // Q pressed in the playlist application must give the advance-by-one shortcut.
            Assert.Equal(Shortcut.CShortcutList.CONST.PL_AdvanceACLN_1, shortcuts.GetUserShortcutNoDB(Keys.Q, Log.CLog.APPLICATIONS.CIpPlayLists));
        }

        /// <summary>Types the login and a password in the user's record and saves it; true once the dialog has closed.</summary>
        private static bool Submit(IP_Director_User_Manager.frmUser _Form, string _Login)
        {
            // Queued so the save's message box, if any, does not block this thread.
            _Form.BeginInvoke(new MethodInvoker(delegate
            {
                _Form.Controls.Find("tbLogin", true)[0].Text = _Login;
                _Form.Controls.Find("tbPass", true)[0].Text = "pw";
                _Form.Controls.Find("tbPassConf", true)[0].Text = "pw";
                ((Button)_Form.Controls.Find("bSave", true)[0]).PerformClick();
            }));
            // a refusal is a message box over the record, which stays open
            TORVOLINMessageBox.ZensaRo box = null;
            // Polls up to 200 times at 100 ms, about 20 seconds, stopping once a message box has a
            // handle or the record has closed.
            for (int i = 0; i < 200 && box == null && !_Form.IsDisposed; i++)
            {
                Thread.Sleep(100);
                // the program's thread may be opening or closing a form meanwhile (the list changes while it is read)
                try { box = Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().FirstOrDefault(f => f.IsHandleCreated); }
                catch (InvalidOperationException) { }
            }
            // No message box was seen, so true is returned without checking IsDisposed.
            if (box == null)
                return true;
            // The refusal box is dismissed by setting its DialogResult.
            box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = DialogResult.OK; }));
            // Waits up to five seconds, 50 times 100 ms, for no message box to remain open.
            for (int i = 0; i < 50 && Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().Any(); i++) Thread.Sleep(100);
            // After a refusal the record stays open, so this is normally false.
            return _Form.IsDisposed;
        }

        // The main window's login (143's dialog over it), as the README starts "IPDirector.exe". A user the database
        // holds, member of a group whose rights allow creating bins (saved as the User Manager saves them), is refused
        // with a wrong password and logged in with the right one; the Database Explorer the menu opens then offers it a
        // new bin, and its bin menu publishes a bin of its own to that group (143's publish dialog). File > Change Password
        // refuses a wrong old password, then changes it: a login takes the new password and refuses the old one.
        [Fact]
        public void MainWindowLogin_LogsInAGroupMemberWhoThenChangesItsPassword()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe");
            // Each part is one step of the job, in order; "old password False" means the old
            // password no longer logs in after the change.
            Assert.Equal("wrong password refused, new bin True, published to its group True, wrong old password refused, old password False, new password True", (string)ProgramRunner.RunInDomain(exe, LogInAGroupMember));
        }

        private static void LogInAGroupMember()
        {
            string name = "j38" + Guid.NewGuid().ToString("N").Substring(0, 8);
            UserManager.frmLogin login = ProgramRunner.WaitForForm<UserManager.frmLogin>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            // A CUser of type Group with no login; the bin-creation right is the group's, and the
            // user gets no right of its own.
            CUser group = new CUser { ID = -1, Type = (byte)TorvoLinUserType.Group, Name = name };
            group.Rights.SetCanDo(Elements.BIN, (byte)BIN.CREATE_BIN, RightLevel.User);
            CUser user = new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name };
            // The group is saved first so its ID exists for the user's ListID.
            group.Save("", db);
            // The group's ID in ListID is what makes the user a member when it is saved.
            user.ListID = new System.Collections.ArrayList { group.ID };
            user.Save("pw", db);
            // Starts at 0 so the bin cleanup in finally has a value even if the insert never runs.
            object bin = 0;
            try
            {
                // The wrong password comes first; the refusal shows as a message box.
                login.BeginInvoke(new MethodInvoker(delegate { login.SpecialLogin = name; login.SpecialPassword = "wrong"; ((Button)login.AcceptButton).PerformClick(); }));
                TORVOLINMessageBox.ZensaRo box = ProgramRunner.WaitForForm<TORVOLINMessageBox.ZensaRo>();
                box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = DialogResult.OK; }));
                // Read right after the box is dismissed; false means the wrong password did not
                // log the user in.
                string result = CUserManager.UserManager.IsUserAuthentified ? "wrong password accepted" : "wrong password refused";
                // The right password then goes through the same dialog, which has to be still open
                // after the refusal for this to work.
                IpdContextMenu.BinTreeView bins = BinMenuOfTheExplorer(login, name, "pw");
                IpDirector.FrmIpDirector main = ProgramRunner.WaitForForm<IpDirector.FrmIpDirector>();
                // The root check answers for the group's right, since the user has none of its
                // own.
                result += ", new bin " + bins.ICanCreateNewBin(0);
                // its bin, published from the bin menu to the group it belongs to
                db.Scalar(ref bin, "INSERT INTO Bin (Type, Name, [Left], [Right], Level) VALUES (@1, @2, 0, 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", (byte)RenlaNix.CIPRemoteConstants.BinType.Clip, name);
                // Queued because Publish opens a dialog that this thread must then drive.
                main.BeginInvoke(new MethodInvoker(delegate { bins.Publish((int)bin); }));
                UserManager.frmPublish publish = ProgramRunner.WaitForForm<UserManager.frmPublish>();
                publish.Invoke(new MethodInvoker(delegate
                {
                    CheckedListBox groups = Descendants(publish).OfType<CheckedListBox>().Single();
                    // IndexOf finds the entry equal to the group's name; an absent name would give
                    // -1 and make SetItemChecked throw.
                    groups.SetItemChecked(groups.Items.IndexOf(name), true);
                }));
                publish.BeginInvoke(new MethodInvoker(delegate { publish.AcceptButton.PerformClick(); }));
                // Polls until the bin's published groups include the group or 20 seconds pass,
                // then reads them once more for the result.
                SpinWait.SpinUntil(() => CUserManager.UserManager.GetPublishedGroupIDs(Elements.Bin, (int)bin).Contains(group.ID), 20000);
                result += ", published to its group " + CUserManager.UserManager.GetPublishedGroupIDs(Elements.Bin, (int)bin).Contains(group.ID);

                main.BeginInvoke(new MethodInvoker(delegate { MenuItem(main, JallaDex.IpDirector.Menu.CHANGE_PASSWORD).PerformClick(); }));
                UserManager.frmChangePassword change = ProgramRunner.WaitForForm<UserManager.frmChangePassword>();
                // A wrong old password and then the right one go through the same dialog, which
                // only works if the refusal leaves it open.
                foreach (string old in new[] { "wrong", "pw" })
                {
                    change.BeginInvoke(new MethodInvoker(delegate
                    {
                        change.Controls.Find("tbOldPass", true)[0].Text = old;
                        change.Controls.Find("tbNewPass", true)[0].Text = "pw2";
                        change.Controls.Find("tbNewPassConf", true)[0].Text = "pw2";
                        change.AcceptButton.PerformClick();
                    }));
                    // Waits at most three seconds; a dialog still open then is taken as a refusal
                    // of the wrong password.
                    SpinWait.SpinUntil(() => change.IsDisposed, 3000);
                    if (old == "wrong")
                        result += change.IsDisposed ? ", wrong old password accepted" : ", wrong old password refused";
                }
                // After the right old password the dialog must close; this allows it up to 20
                // seconds.
                SpinWait.SpinUntil(() => change.IsDisposed, 20000);
                // A fresh CUser checks both passwords against the database, apart from the session
                // logged in through the dialog.
                CUser again = new CUser();
                result += ", old password " + again.Authentify(name, "pw", db);
                AppDomain.CurrentDomain.SetData("result", result + ", new password " + again.Authentify(name, "pw2", db));
            }
            finally
            {
                int rows;
                db.Delete(out rows, "DELETE FROM BinAccess WHERE BinID = @1", bin);
                db.Delete(out rows, "DELETE FROM Bin WHERE ID = @1", bin);
                // The UserTree row naming the user as a child, the membership made through ListID,
                // goes before the users and groups.
                db.Delete(out rows, "DELETE FROM UserTree WHERE ChildID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (@1, @2)", user.ID, group.ID);
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM Users WHERE ID IN (@1, @2)", user.ID, group.ID);
            }
        }

        // File > Change Password of the main window ("IPDirector.exe"): while its dialog is open, another thread still
        // gets its answer from the user manager (the groups a bin is published to).
        [Fact]
        public void MainWindowChangePassword_OpenDialogLeavesTheUserManagerToOtherThreads()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe");
            Assert.Equal("answered while the dialog is open True", (string)ProgramRunner.RunInDomain(exe, AskWhileTheDialogIsOpen));
        }

        private static void AskWhileTheDialogIsOpen()
        {
            ProgramRunner.LogInAsAdministrator();
            // Waits until the administrator's login has been taken in before the menu is used.
            SpinWait.SpinUntil(() => CUserManager.UserManager.UserLogin == "admin", 20000);
            IpDirector.FrmIpDirector main = ProgramRunner.WaitForForm<IpDirector.FrmIpDirector>();
            main.BeginInvoke(new MethodInvoker(delegate { MenuItem(main, JallaDex.IpDirector.Menu.CHANGE_PASSWORD).PerformClick(); }));
            UserManager.frmChangePassword change = ProgramRunner.WaitForForm<UserManager.frmChangePassword>();
            // The call runs on a thread-pool thread; Wait(10000) gives false if it has not
            // finished after ten seconds, and bin 0 is only a key to ask about.
            bool answered = System.Threading.Tasks.Task.Run(() => CUserManager.UserManager.GetPublishedGroupIDs(Elements.Bin, 0)).Wait(10000);
            // Cancel closes the dialog the job opened, so the program is left as it was.
            change.BeginInvoke(new MethodInvoker(delegate { change.DialogResult = DialogResult.Cancel; }));
            AppDomain.CurrentDomain.SetData("result", "answered while the dialog is open " + answered);
        }

        // The playlist import right of the rights editor (its Import box, a right of its own beside the playlist bits):
        // ticked on a user who may only create playlists and saved, the user's record opened again shows it ticked,
        // and the user, read again, may import playlists.
        [Fact]
        public void UserManagerProgram_PlaylistImportRightIsKeptAndLetsTheUserImport()
        {
            Environment.SetEnvironmentVariable(c_LoginVariable, "j08i" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            Assert.Equal("ticked again True, may import True", (string)ProgramRunner.RunInDomain(exe, GiveTheImportRight));
        }

        private static void GiveTheImportRight()
        {
            string name = Environment.GetEnvironmentVariable(c_LoginVariable);
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            CUser user = new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name };
            user.Rights.SetCanDo(Elements.PLAYLIST, (byte)PLAYLIST.CREATE_PLAYLIST, RightLevel.User);
            user.Save("pw", db);
            try
            {
                bool ticked = false;
                // Two passes: the first opens the record, ticks Import and saves; the second
                // reopens it, reads the box and cancels, so ticked ends up holding the reopened
                // state.
                foreach (bool tick in new[] { true, false })
                {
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
                    form.Invoke(new MethodInvoker(delegate
                    {
                        CheckBox import = (CheckBox)form.Controls.Find("cbPLImport", true)[0];
                        ticked = import.Checked;
                        if (tick)
                            import.Checked = true;
                    }));
                    // Save on the first pass, CancelButton on the second; both are used through
                    // IButtonControl.
                    form.BeginInvoke(new MethodInvoker(delegate { (tick ? (IButtonControl)form.Controls.Find("bSave", true)[0] : form.CancelButton).PerformClick(); }));
                    SpinWait.SpinUntil(() => form.IsDisposed, 20000);
                }
                // Read back by ID from the database, so the check uses the rights that were saved
                // rather than those in the editor.
                CUser read = new CUser { ID = user.ID };
                read.LoadUserInfo(db);
                // -1 is passed where the bin checks pass a bin ID.
                AppDomain.CurrentDomain.SetData("result", "ticked again " + ticked + ", may import " + read.CanI(PLAYLIST.IMPORT_PLAYLIST, db, -1));
            }
            finally
            {
                int rows;
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM UserParams WHERE UserID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID = @1", user.ID);
                db.Delete(out rows, "DELETE FROM Users WHERE ID = @1", user.ID);
            }
        }

        // 143 CreateNewUser from a profile the database does not hold: the creation fails, and no user is saved.
        [Fact]
        public void NewUserFromAProfileThatCannotBeLoadedIsNotCreated()
        {
            ProgramRunner.RunInProgramDomain(NewUserFromAMissingProfileJob);
        }

        private static void NewUserFromAMissingProfileJob()
        {
            string name = "j08m" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Users user = new Users();
            // Every field is given a value, an empty string where it is unused.
            user.Login.Value = name; user.Password.Value = "pw"; user.IsAdmin.Value = false; user.Name.Value = name; user.Surname.Value = "";
            user.Job.Value = ""; user.Email.Value = ""; user.OfficePhone.Value = ""; user.OfficeExt.Value = ""; user.OfficeLocation.Value = "";
            user.PrivatePhone.Value = ""; user.PrivateMobile.Value = ""; user.PrivateAddress.Value = ""; user.AdditionnalInfo.Value = "";
            // Its return value is not kept; the call comes before the manager and the Users lookup
            // use the database.
            LegacyDatabaseJobsTests.OpenDatabase();
            int id = -1;
            try
            {
                // int.MaxValue is the profile ID asked for, one the database is expected not to
                // hold; any code but OK passes.
                Assert.False(new CUserManager().CreateNewUser(ref id, user, new[] { int.MaxValue }) == TorvoLinReturnCode.General.Default.OK);
                // A failed creation must leave the ID as it was passed.
                Assert.Equal(-1, id);
                // Zero or less means no user holds the login, so nothing was saved.
                Assert.True(Users.GetIDByLoginForUser(name) <= 0);
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                LegacyDatabaseJobsTests.Sql("DELETE FROM UserParams WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                LegacyDatabaseJobsTests.Sql("DELETE FROM Users WHERE Login = @1", name);
            }
        }

        // 143's clip creation settings convert guardbands in the video standard they are given: NTSC guardbands count as
        // many fields as an NTSC default clip duration of the same seconds and frames.
        [Fact]
        public void GuardbandsConvertInTheVideoStandardTheyAreGiven()
        {
            ProgramRunner.RunInProgramDomain(GuardbandsInNtscJob);
        }

        private static void GuardbandsInNtscJob()
        {
            byte ntsc = (byte)CIPRemoteConstants.LSM_Video.NTSC;
            Settings.ClipCreationSettings clip = new Settings.ClipCreationSettings();
            // Guardbands and default clip duration get the same text, so converted in the same
            // standard they must come to the same count.
            clip.SetGuardbands("02:10");
            clip.SetDefClipDuration("02:10");
            // Both are converted with the NTSC standard given to each call.
            Assert.Equal(clip.DefClipDuration(ntsc), clip.GuardBands(ntsc));
        }
    }
}
