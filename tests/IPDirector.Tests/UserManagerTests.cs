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

        // 051: "User Manager.exe" as its README line starts it, on the SQL Server stand-in (CI starts it before the
        // tests): the login comes first; once the database's administrator has logged in, the window lists the users.
        [Fact]
        public void UserManagerProgram_ListsTheUsersOnceTheAdministratorHasLoggedIn()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "UserManager", "User Manager.exe");
            Assert.Contains("admin", (string[])ProgramRunner.RunInDomain(exe, ReadTheUsersAfterTheLogin));
        }

        private static void ReadTheUsersAfterTheLogin()
        {
            ProgramRunner.LogInAsAdministrator();
            IP_Director_User_Manager.frmMain main = ProgramRunner.WaitForForm<IP_Director_User_Manager.frmMain>();
            ListView users = (ListView)typeof(IP_Director_User_Manager.frmMain).GetField("listViewUser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            string[] names = new string[0];
            for (int i = 0; i < 100 && names.Length == 0; i++)
            {
                Thread.Sleep(100);
                main.Invoke(new MethodInvoker(delegate { names = users.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray(); }));
            }
            AppDomain.CurrentDomain.SetData("result", names);
        }
    }
}
