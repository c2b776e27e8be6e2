using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator;
using Xunit;

namespace IPDirector.Tests
{
    // 022 and 016: each settings page of the Small Setup Configurator edits one controller-data object of the
    // configuration that the Logic loaded from the database (LoadDbInformation, the controller's ConnectDatabase);
    // Apply hands SmallConfig.To() to the Logic (SaveDbInformation, the controller's thExecuteApplyCommand), which
    // writes it to the database through 094's Configuration (its users, targets, nearlines and XML units). The configuration's collections are not filled here: under Mono their
    // InsertItem/ClearItems need WPF's Application (InfraLibrary.ObservableCollection.InvokeIfRequired), so each test
    // loads its item with the item's own From and puts its To() in the Logic's list, as the collection's To does.
    // Needs the SQL Server stand-in (127.0.0.1, database IPDirector, login sa).
    public class ControlerSetupPagesTests
    {
        private static ILogicSmallSetupConfigurator s_Logic;

        /// <summary>Logs in as the configurator does (with its config file's primary server), runs _Edit on the loaded
        /// configuration, applies it (saved and the scheduler jobs configured, or refused when _Saved is false) and leaves
        /// the process without a database, as the other tests expect.</summary>
        private static void LoadEditApply(Action<ILogicSmallConfig> _Edit, bool _Saved = true)
        {
            if (s_Logic == null)
            {
                s_Logic = LogicFactory.Instance.CreateILogicSmallSetupConfigurator("EasySetupConfigurator");
                s_Logic.LoadConfigFiles();
            }
            try
            {
                ReturnCodeGeneric<ILogicSmallConfig> loaded = s_Logic.LoadDbInformation("IPDirector", "127.0.0.1", "sa", "");
                Assert.Same(ReturnCode.OK, loaded.ReturnCode);
                _Edit(loaded.ReturnValue);
                ReturnCodeGeneric<string> saved = s_Logic.SaveDbInformation(loaded.ReturnValue);
                Assert.True((saved.ReturnCode == ReturnCode.OK) == _Saved, saved.ReturnValue);
                if (_Saved)
                {
                    // the apply's last step (its progress: "Configuring the scheduler jobs")
                    Assert.True(s_Logic.ConfigureIPSchedulerJobs().ReturnCode == ReturnCode.OK);
                }
            }
            finally
            {
                DAStatic.Instance.RemoteDB.ReinitGestConnectDb();
            }
        }

        private static object[] Row(string _Sql, params object[] _Values)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(_Sql, connection);
                for (int i = 0; i < _Values.Length; i++) command.Parameters.AddWithValue("@" + (i + 1), _Values[i]);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read()) return null;
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    return row;
                }
            }
        }

        // Apply's last step (094 UpdateXMLFileHistoryParameter, 026 ParameterManagement): the XML history folder of
        // the primary server that the configurator's config file names (127.0.0.1) replaces the database's parameter.
        [Fact]
        public void ApplySavesTheXmlHistoryFolderOfThePrimaryServer()
        {
            object[] stored = Row("SELECT ParameterValue FROM Parameter WHERE ParameterKey = 'XMLFileHistoryFolder'");
            Row("DELETE FROM Parameter WHERE ParameterKey = 'XMLFileHistoryFolder'; INSERT INTO Parameter (ParameterKey, ParameterValue) VALUES ('XMLFileHistoryFolder', 'none')");
            try
            {
                LoadEditApply(_config => { });

                Assert.Equal(new object[] { @"\\127.0.0.1\XMLHistory" }, Row("SELECT ParameterValue FROM Parameter WHERE ParameterKey = 'XMLFileHistoryFolder'"));
            }
            finally
            {
                Row("DELETE FROM Parameter WHERE ParameterKey = 'XMLFileHistoryFolder'" + (stored == null ? "" : "; INSERT INTO Parameter (ParameterKey, ParameterValue) VALUES ('XMLFileHistoryFolder', @1)"), stored == null ? new object[0] : stored);
            }
        }

        // Target settings of an XT target (TargetSettingsCommand, CtrlType XTFile) of the loaded configuration: the page
        // copies the target into its working copy (Target setter: Set), the view edits the XT server settings and OK
        // copies them back (Set); Apply writes them to the target's row. XTTargetSettings itself is not constructed: it
        // holds a DelegateCommand<SelectionChangedEventArgs> (WPF, absent under Mono).
        [Fact]
        public void XtTargetPageSettingsReachTheDatabaseTarget()
        {
            string name = "XT " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Row("INSERT INTO Target (Name, Type) VALUES (@1, 1)", name);
            try
            {
                LoadEditApply(_config =>
                {
                    ICtrlTargetInternal target = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("ControlerSetupPagesTests");
                    target.From(_config.Targets.Single(_target => _target.Name.Value == name));
                    target.CtrlType = CtrlTargetType.XTFile;

                    ICtrlTargetInternal working = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("XTTargetSettings");
                    working.Set(target);
                    working.XTIPAddress1 = "127.0.0.1";
                    working.XTPort1 = 2100;
                    working.XTLogin = "xt";
                    working.XTDestPage = 2;
                    target.Set(working);
                    _config.Targets = _config.Targets.Select(_target => _target.Name.Value == name ? target.To() : _target).ToList();
                });

                object[] row = Row("SELECT XT_IPAddress1, XT_Port1, XT_Login, XT_Dest_Page FROM Target WHERE Name = @1", name);
                Assert.Equal(new object[] { "127.0.0.1", 2100, "xt", 2 }, new object[] { row[0], Convert.ToInt32(row[1]), row[2], Convert.ToInt32(row[3]) });
            }
            finally
            {
                Row("DELETE FROM Target WHERE Name = @1", name);
            }
        }

        // Target settings of a new target (AddTargetCommand makes a File target, TargetSettingsCommand opens the File
        // page): the page's working copy and OK (Set) change its directory and XML unit; its Logic form is a file
        // (XFILE) target with them. FileTargetSettings itself is not constructed: it holds a
        // DelegateCommand<SelectionChangedEventArgs> (WPF, absent under Mono).
        [Fact]
        public void NewFileTargetReachesTheLogicAsAFileTargetWithThePageSettings()
        {
            ICtrlTargetInternal target = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("ExecuteAddTargetCommand");
            target.Name = "new target";
            target.WrappingFormat = CIPRemoteConstants.XFileWrappingFormat.MXF;
            target.CtrlType = CtrlTargetType.File;

            ICtrlTargetInternal working = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget("FileTargetSettings");
            working.Set(target);
            working.Directory = @"\\server\export";
            working.XMLUnitID = 4;
            target.Set(working);

            ILogicTarget saved = target.To();
            Assert.Equal(CIPRemoteConstants.XFileBackupType.XFILE, saved.Type.Value);
            Assert.Equal(@"\\server\export", saved.Directory.Value);
            Assert.Equal(4, saved.XMLUnitID.Value);
        }

        // Nearline settings (NearlineSettingsCommand) of a loaded nearline: working copy (Set), the view's UNC settings,
        // OK (Set); Apply writes them to the nearline's row. NearlineSettings itself is not constructed: it holds a
        // DelegateCommand<SelectionChangedEventArgs> (WPF, absent under Mono).
        [Fact]
        public void NearlinePageSettingsReachTheDatabaseNearline()
        {
            string name = "nearline " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Row("INSERT INTO Storage (Name, Type, CreationDate, DateLastUpdate) VALUES (@1, @2, GETDATE(), GETDATE())", name, (int)CIPRemoteConstants.StorageType.NEARLINE);
            try
            {
                LoadEditApply(_config =>
                {
                    ILogicStorage loaded = _config.Nearlines.Single(_nearline => _nearline.Name.Value == name);
                    ICtrlStorageInternal nearline = (ICtrlStorageInternal)CtrlFactory.Instance.CreateICtrlStorage("ControlerSetupPagesTests");
                    nearline.From(loaded);

                    ICtrlStorageInternal working = (ICtrlStorageInternal)CtrlFactory.Instance.CreateICtrlStorage("NearlineSettings");
                    working.Set(nearline);
                    working.UncPath = @"\\nas\nearline";
                    working.UncUser = "storage";
                    nearline.Set(working);
                    _config.Nearlines[_config.Nearlines.IndexOf(loaded)] = nearline.To();
                });

                object[] row = Row("SELECT UncPath, UncUser FROM Storage WHERE Name = @1", name);
                Assert.Equal(new object[] { @"\\nas\nearline", "storage" }, row);
            }
            finally
            {
                Row("DELETE FROM Storage WHERE Name = @1", name);
            }
        }

        // Users page: AddUserCommand makes an easy-setup user of the dialog's login and password; Apply
        // (094 SaveUsers, 031 CreateNewUser) creates its Users row. The same login added again is refused by the
        // DataAccess's check (UsersStatic.GetIDByLoginForUser), and the database keeps one row.
        [Fact]
        public void NewUserOfTheUsersPageIsCreatedByApplyOnce()
        {
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Func<ILogicUser> newUser = () =>
            {
                ICtrlUserInternal user = (ICtrlUserInternal)CtrlFactory.Instance.CreateICtrlUser("ExecuteAddUserCommand");
                user.Login = login;
                user.Password = "secret";
                user.Type = CIPRemoteConstants.UserType.USR_TYPE_EASY_SETUP;
                return user.To();
            };
            try
            {
                LoadEditApply(_config => _config.Users.Add(newUser()));
                Assert.Equal(1L, Convert.ToInt64(Row("SELECT COUNT(*) FROM Users WHERE Login = @1", login)[0]));

                LoadEditApply(_config => _config.Users.Add(newUser()), false);
                Assert.Equal(1L, Convert.ToInt64(Row("SELECT COUNT(*) FROM Users WHERE Login = @1", login)[0]));
                Assert.Equal(1L, Convert.ToInt64(Row("SELECT COUNT(*) FROM Users WHERE Login = 'admin' AND Status = 0")[0]));
            }
            finally
            {
                Row("DELETE FROM UserTree WHERE ChildID IN (SELECT ID FROM Users WHERE Login = @1); DELETE FROM Users WHERE Login = @1", login);
            }
        }

        // Users page: two new users in one Apply, the second of a login the database holds (admin), which
        // CreateNewUser refuses; the first keeps the default layout it was given (094 SaveUsers, UserParams.LatestLayout).
        [Fact]
        public void RefusedNewUserLeavesTheDefaultLayoutOfTheUserCreatedBeforeIt()
        {
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int layoutID = Convert.ToInt32(Row("INSERT INTO Layout (Name, Type, IsFixed, Date) VALUES (@1, 0, @2, GETDATE()); SELECT CAST(SCOPE_IDENTITY() AS int)", login, false)[0]);
            Func<string, int, ILogicUser> newUser = (_login, _layout) =>
            {
                ICtrlUserInternal user = (ICtrlUserInternal)CtrlFactory.Instance.CreateICtrlUser("ExecuteAddUserCommand");
                user.Login = _login;
                user.Password = "secret";
                user.Type = CIPRemoteConstants.UserType.USR_TYPE_EASY_SETUP;
                user.DefaultLayoutID = _layout;
                return user.To();
            };
            try
            {
                LoadEditApply(_config => { _config.Users.Add(newUser(login, layoutID)); _config.Users.Add(newUser("admin", 0)); }, false);
                Assert.Equal(layoutID, Convert.ToInt32(Row("SELECT UserParams.LatestLayout FROM UserParams, Users WHERE UserParams.UserID = Users.ID AND Users.Login = @1", login)[0]));
            }
            finally
            {
                Row("DELETE FROM UserParams WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1); DELETE FROM UserTree WHERE ChildID IN (SELECT ID FROM Users WHERE Login = @1); DELETE FROM Users WHERE Login = @1; DELETE FROM Layout WHERE Name = @1", login);
            }
        }

        // Users page (UserLayoutCommand): a layout of the database given to a user is linked to the user by
        // Apply (094 LinkUsersLayouts, 025 LayoutStatic: its LayoutAccess row) and is the user's at the next login
        // (GetUsersLayouts). The page's collection cannot take items under Mono: the layout goes in the Logic user's list.
        [Fact]
        public void UserLayoutOfTheUsersPageIsLinkedByApply()
        {
            string name = "layout" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Row("INSERT INTO Layout (Name, Type, IsFixed, Date) VALUES (@1, 0, @2, GETDATE()); INSERT INTO Users (Type, Name, Login, Status, IsAdmin, Guid, UserRightChanged) VALUES (1, @1, @1, 0, 0, NEWID(), 0)", name, false);
            try
            {
                LoadEditApply(_config => _config.Users.Single(_user => _user.Name.Value == name).UserLayouts.Add(_config.Layouts.Single(_layout => _layout.Name.Value == name)));

                Assert.NotNull(Row("SELECT LayoutAccess.UserID FROM LayoutAccess, Layout, Users WHERE LayoutAccess.LayoutID = Layout.ID AND LayoutAccess.UserID = Users.ID AND Layout.Name = @1 AND Users.Name = @1", name));
                LoadEditApply(_config => Assert.Equal(name, Assert.Single(_config.Users.Single(_user => _user.Name.Value == name).UserLayouts).Name.Value));
            }
            finally
            {
                Row("DELETE FROM LayoutAccess WHERE LayoutID IN (SELECT ID FROM Layout WHERE Name = @1); DELETE FROM UserTree WHERE ChildID IN (SELECT ID FROM Users WHERE Name = @1); DELETE FROM Layout WHERE Name = @1; DELETE FROM Users WHERE Name = @1", name);
            }
        }

        // Machines pages (ports, IPDrive, workgroup): the login starts the Logic's Remote Installer server with
        // the database's Net_* ports, and the machines whose agents join it are listed; this machine's agent (124, a
        // process of its own) is the current machine. An agent reports the applications installed in the folders of its
        // Paths.ini (112's MonitoringServer), here an IP Director; Apply sends the page's change of that IP Director's
        // configuration (an Auto Start) to the agent, which writes it into the installed IP Director's configuration file.
        [Fact]
        public void MachinesPagesApplyToTheIPDirectorInstalledOnThisMachine()
        {
            if (s_Logic == null)
            {
                s_Logic = LogicFactory.Instance.CreateILogicSmallSetupConfigurator("EasySetupConfigurator");
                s_Logic.LoadConfigFiles();
            }
            // the agent of this machine is set up on the address the configurator serves on (its setting IpAdress)
            using (LogicTests.Agent agent = new LogicTests.Agent(s_Logic.LocalIP, true))
            {
                try
                {
                    ILogicSmallConfig config = null;
                    Assert.True(System.Threading.SpinWait.SpinUntil(() =>
                    {
                        config = s_Logic.LoadDbInformation("IPDirector", "127.0.0.1", "sa", "").ReturnValue;
                        if (config.RemoteClients.Any(_client => _client.IsLocalMachine && _client.IPDirectorConfig != null && _client.IPDirectorConfig.IsInstalled)) return true;
                        System.Threading.Thread.Sleep(2000);
                        return false;
                    }, 90000));
                    Assert.Same(config.RemoteClients.Single(_client => _client.IsLocalMachine), s_Logic.CurrentRemoteClient);
                    Assert.False(s_Logic.CurrentRemoteClient.RoutageConfig.IsInstalled);

                    string file = System.IO.Path.Combine(agent.m_Folder, "IPDirector", "CurrentVersion", "IpDirector.exe.config");
                    s_Logic.CurrentRemoteClient.IPDirectorConfig.AutoStartIPScheduler = true;
                    config.SelectedRemoteClients = new List<TORBETOR.IPDirector.Logic.LogicRemoteInstaller.ILogicRemoteClient> { s_Logic.CurrentRemoteClient };
                    config.ModifyPorts = true;
                    Assert.True(s_Logic.SaveDbInformation(config).ReturnCode == ReturnCode.OK);
                    Func<bool> written = () => { try { return System.IO.File.ReadAllText(file).Contains("<add key=\"AutoStartIPScheduler\" value=\"True\" />"); } catch (System.IO.IOException) { return false; } };
                    Assert.True(System.Threading.SpinWait.SpinUntil(written, 30000), "the Auto Start did not reach the IP Director's configuration");
                }
                finally
                {
                    DAStatic.Instance.RemoteDB.ReinitGestConnectDb();
                }
            }
        }

        // Backup devices page: AddXMLUnitCommand makes a unit "new XMLUnit" with a negative ID (the first new
        // one -2, GetNextNewXMLUnitID); the user names it, gives its backup path and file prefix and makes it the default; Apply
        // (094 SaveXMLUnits) creates its XMLUnit row, and a nearline whose page chose the new unit is saved with the
        // unit's new ID.
        [Fact]
        public void NewXmlUnitOfTheBackupDevicesPageIsCreatedByApply()
        {
            string name = "XML unit " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Row("INSERT INTO Storage (Name, Type, CreationDate, DateLastUpdate) VALUES (@1, @2, GETDATE(), GETDATE())", name, (int)CIPRemoteConstants.StorageType.NEARLINE);
            try
            {
                LoadEditApply(_config =>
                {
                    ILogicStorage loaded = _config.Nearlines.Single(_nearline => _nearline.Name.Value == name);
                    ICtrlStorageInternal nearline = (ICtrlStorageInternal)CtrlFactory.Instance.CreateICtrlStorage("ControlerSetupPagesTests");
                    nearline.From(loaded);
                    nearline.XMLUnitID = -2;
                    _config.Nearlines[_config.Nearlines.IndexOf(loaded)] = nearline.To();

                    ICtrlXMLUnitInternal unit = (ICtrlXMLUnitInternal)CtrlFactory.Instance.CreateICtrlXMLUnit("ExecuteAddXMLUnitCommand");
                    unit.Name = "new XMLUnit";
                    unit.ID = -2;
                    unit.Name = name;
                    unit.BackupPath = @"\\nas\xml";
                    unit.XMLFilePrefix = "news";
                    unit.Default = true;
                    _config.XMLUnits.Add(unit.To());
                });

                object[] row = Row("SELECT BackupPath, [Default] FROM XMLUnit WHERE Name = @1", name);
                Assert.Equal(new object[] { @"\\nas\xml", true }, row);
                Assert.NotNull(Row("SELECT Storage.ID FROM Storage, XMLUnit WHERE Storage.Name = @1 AND XMLUnit.Name = @1 AND Storage.XMLUnitID = XMLUnit.ID", name));
            }
            finally
            {
                Row("DELETE FROM Storage WHERE Name = @1; DELETE FROM XMLUnit WHERE Name = @1", name);
            }
        }
    }
}
