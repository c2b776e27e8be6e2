using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicInitializer;
using TORBETOR.IPDirector.Logic.LogicLicenceManagement;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using Xunit;

namespace IPDirector.Tests
{
    // 099, 101 and 093: the layered Logic start (Initializer), its licence check and a bin action.
    public class LogicTests
    {
        // 002 App: the small setup configurator subscribes, then starts the infrastructure; with no asynchronous
        // section (database, network) the Initializer reports it initialized at once.
        [Fact]
        public void InitializerReportsTheSmallSetupConfiguratorInitialized()
        {
            bool? initialized = null;
            ManualResetEvent raised = new ManualResetEvent(false);
            IPEvent<ILogicInitializer, bool>.IPEventEventHandler handler = (_sender, _data) => { initialized = _data; raised.Set(); };
            LogicStatic.Instance.Initializer.eInfrastructureInitialized += handler;
            try
            {
                LogicStatic.Instance.Initializer.InitializeInfrastructure(LogicApplicationList.e_AppSmallSetupConfigurator);

                Assert.True(raised.WaitOne(10000));
                Assert.True(initialized);
            }
            finally
            {
                LogicStatic.Instance.Initializer.eInfrastructureInitialized -= handler;
            }
        }

        // 099 Initializer phase 2 (no program calls it: run from its entry, in a process of its own as a program's
        // start would, with this process's configuration naming the SQL Server stand-in): after phase 1 of
        // IP Director (the database, the Net_* parameters), phase 2 starts the licence check, which the licence key
        // refuses, and the IPDP client, which the routing stand-in (stubs/start-avsp.sh) gives a machine ID. Both phases
        // report NOT_OK: sections that cannot start here (working set, software player, Windows firewall, network
        // client) fail, and a phase with a failed section does not report OK.
        [Fact]
        public void InitializerPhaseTwoStartsTheIpdpClientAndRefusesTheLicence()
        {
            ProgramRunner.RunInProgramDomain(InitializerPhaseTwoJob);
        }

        private static void InitializerPhaseTwoJob()
        {
            Assert.Equal("NOT_OK NOT_OK " + RoutingProtocol.RoutingService.DefaultMachineID + " False", InIPDirectorDomain(null, null));
        }

        /// <summary>
        /// In a job of ProgramRunner.RunInProgramDomain (a process of its own: an application domain unloaded in the test
        /// host waited without end for the Logic's threads to abort): starts IP Director's Logic (Initializer phases 1 and 2,
        /// with the database's resource strings), then runs _Job; gives what the domain keeps under "result" (first the
        /// phases' codes, the IPDP machine ID and the core module's licence). _Before, if given, runs before the Logic starts.
        /// </summary>
        private static object InIPDirectorDomain(CrossAppDomainDelegate _Before, CrossAppDomainDelegate _Job, params object[] _Data)
        {
            System.AppDomain.CurrentDomain.SetData("data", _Data);
            if (_Before != null)
            {
                _Before();
            }
            InitializeIPDirector();
            if (_Job != null)
            {
                _Job();
            }
            return System.AppDomain.CurrentDomain.GetData("result");
        }

        /// <summary>What a test gives its job's process (the job's data).</summary>
        private const string c_DataVariable = "LOGICTESTS_DATA";

        private static void InitializeIPDirector()
        {
            ILogicInitializer initializer = LogicStatic.Instance.Initializer;
            ManualResetEvent infrastructure = new ManualResetEvent(false);
            initializer.eInfrastructureInitialized += (_sender, _data) => infrastructure.Set();
            ReturnCode first = initializer.InitializeInfrastructure(LogicApplicationList.IPDirector);
            infrastructure.WaitOne(20000);
            ReturnCode second = initializer.InitializeLogic(LogicApplicationList.IPDirector);
            SpinWait.SpinUntil(() => LogicStaticInternal.Instance.IpdpStatic.MyMachineID != 0, 20000);
            System.AppDomain.CurrentDomain.SetData("result", first + " " + second + " " + LogicStaticInternal.Instance.IpdpStatic.MyMachineID + " " + LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceCodeModule.CoreModule));
        }

        // 099 NetworkClientConfig in IP Director (started as above), behind the database's licence gate as
        // AddError is: the network client (LogicStatic.NetworkClient) reads the SDTI network of the active XTs, so the
        // status polling client finds two XTs of one SDTI network on the same physical network and one of another
        // network not. Needs the SQL Server stand-in and the routing stand-in.
        [Fact]
        public void NetworkClientFindsTheXtsOfOneSdtiNetwork()
        {
            int serial = 7000000 + new Random().Next(999999);
            string name = "sdti " + serial;
            Count("INSERT INTO Storage (Type, State, Name, SerialNumber, SdtiNetworkId, CreationDate, DateLastUpdate) VALUES (1, 2, @1, @2, 7, GETDATE(), GETDATE()), (1, 2, @1, @2 + 1, 7, GETDATE(), GETDATE()), (1, 2, @1, @2 + 2, 8, GETDATE(), GETDATE()); SELECT 0", name, serial);
            Environment.SetEnvironmentVariable(c_DataVariable, serial.ToString());
            try
            {
                ProgramRunner.RunInProgramDomain(NetworkClientJob);
            }
            finally
            {
                Count("DELETE FROM Storage WHERE Name = @1; SELECT 0", name);
            }
        }

        private static void NetworkClientJob()
        {
            Assert.Equal("OK True False", InIPDirectorDomain(null, InitNetworkClient, int.Parse(Environment.GetEnvironmentVariable(c_DataVariable))));
        }

        private static void InitNetworkClient()
        {
            uint serial = (uint)(int)((object[])System.AppDomain.CurrentDomain.GetData("data"))[0];
            DataAccessServicesTests.WithLayeredDatabase(() =>
            {
                ReturnCodeGeneric<object> configured = new NetworkClientConfig().Initialize();
                TORBETOR.IPDirector.Logic.LogicNetwork.ILogicNetworkClientInternal client = LogicStaticInternal.Instance.NetworkClient;
                System.AppDomain.CurrentDomain.SetData("result", configured.ReturnCode + " " + client.IsOnSamePhysicalNetwork(serial, serial + 1) + " " + client.IsOnSamePhysicalNetwork(serial, serial + 2));
            });
        }

        // 096 ErrorServer in IP Director (started as above): an error added by its key is listed first, in the
        // task bar's list too, with the database's text and its parameters (RessourcesErrorStrings), and, as its row
        // asks, broadcast over IPDP: this process's IPDP client receives the system command (11) with the error's code.
        // Needs the SQL Server stand-in and the routing stand-in.
        [Fact]
        public void ErrorServerListsAnErrorWithItsTextAndBroadcastsIt()
        {
            LogicIpdpTests.Ipdp();
            string key = "LOGICTESTS_" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            int code = 900000 + new Random().Next(99999);
            Count("INSERT INTO RessourcesErrorStrings ([Key], CodeKey, English, Category, InTaskBar, InPopup, InLogFile, WithOSB, BroadCastError, CanRetry) VALUES (@1, @2, 'Clip %1 lost', 0, 1, 0, 0, 0, 1, 0); SELECT 0", key, code);
            List<int> received = new List<int>();
            IPEvent<TORBETOR.IPDirector.Logic.LogicIpdp.ILogicSystemCommand, TORBETOR.IPDirector.Logic.LogicIpdp.ILogicEventData>.IPEventEventHandler handler = (_sender, _data) =>
            {
                if (_data.Commande == 11) lock (received) received.Add((int)((object[])_data.Parameters[1])[0]);
            };
            LogicStaticInternal.Instance.SystemCommandStatic.Event_DataReceived += handler;
            Environment.SetEnvironmentVariable(c_DataVariable, key);
            try
            {
                ProgramRunner.RunInProgramDomain(ErrorServerJob);
                Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Contains(code); }, 10000));
            }
            finally
            {
                LogicStaticInternal.Instance.SystemCommandStatic.Event_DataReceived -= handler;
                Count("DELETE FROM RessourcesErrorStrings WHERE [Key] = @1; SELECT 0", key);
            }
        }

        private static void ErrorServerJob()
        {
            Assert.Equal("Clip A lost|Clip A lost", InIPDirectorDomain(ConnectBehindTheGate, AddError, Environment.GetEnvironmentVariable(c_DataVariable)));
        }

        /// <summary>The database connection of the DataAccess tests, made before the Initializer's (which the licence
        /// refuses, and whose refusal a later connection of the same domain keeps), so that the Initializer keeps it.</summary>
        private static void ConnectBehindTheGate()
        {
            TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Connect("DataAccessServicesTests", "127.0.0.1", "IPDirector", "sa", "", 5, "IpRemoteDB 00.00.00", 2500, string.Empty, true, TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection.DatabaseType.SQLSERVER);
            SpinWait.SpinUntil(() => TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status == TORBETOR.IPDirector.DataAccess.DADataObject.DAConnectionStatus.CONNECTED, 20000);
        }

        private static void AddError()
        {
            // behind the database's licence gate (the stand-in's licence procedure refuses IP Director's connection), as
            // the DataAccess tests connect; the strings the Initializer installed load once the database answers
            DataAccessServicesTests.WithLayeredDatabase(() =>
            {
                ((TORBETOR.IPDirector.DataAccess.DARessourceStringManagement.IDARessourceStringManagement)TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement).Initialize();
                TORBETOR.IPDirector.Logic.LogicErrorServer.ILogicErrorServer errors = LogicStatic.Instance.ErrorServer;
                errors.AddError(Guid.NewGuid(), (string)((object[])System.AppDomain.CurrentDomain.GetData("data"))[0], "A");
                System.AppDomain.CurrentDomain.SetData("result", errors.ErrorMsg[0].ErrorMessage + "|" + errors.TaskBarErrorMsg[0].ErrorMessage);
            });
        }

        // 099 LicenceConfig and 101 (created through 097's LogicFactory, reached through LogicStatic): an
        // application that checks licences locally is refused a module whose licence the licence key (absent here)
        // refuses; one that checks none (DBActiveX) gets every module.
        [Fact]
        public void LicenceManagerRefusesAModuleItsLicenceRefuses()
        {
            ILogicLicenceConfig config = LogicFactory.Instance.CreateInstance<ILogicLicenceConfig>("LogicTests");
            ILogicLicenceManagement licences = LogicStatic.Instance.LicenceManagement;
            bool local = licences.UseLocalLicences, floating = licences.UseFloatingLicences;
            try
            {
                config.Load(LogicApplicationList.DBActiveX);
                config.Initialize();
                Assert.True(LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceCodeModule.CoreModule));

                config.Load(LogicApplicationList.IPDirector);
                config.Initialize();
                Assert.False(LogicStatic.Instance.LicenceManagement.IsOptionValid(LogicLicenceCodeModule.CoreModule));
            }
            finally
            {
                licences.UseLocalLicences = local;
                licences.UseFloatingLicences = floating;
            }
        }

        // 099 NetConfigurationConfig: the Initializer loads the Net_* parameters of the database through the
        // Logic (102) and the DataAccess's IDANetConfiguration (the legacy CNetConfiguration, 113).
        // Needs the SQL Server stand-in (127.0.0.1, database IPDirector).
        [Fact]
        public void InitializerLoadsTheNetParametersOfTheDatabase()
        {
            object stored = SetParameter("Net_IpdCommPort", "31099");
            try
            {
                NetConfigurationConfig config = new NetConfigurationConfig { ServerName = "127.0.0.1", DatabaseName = "IPDirector", Username = "sa", Password = "" };

                ReturnCodeGeneric<object> loaded = config.Initialize();

                Assert.True(loaded.ReturnCode == ReturnCode.OK);
                Assert.Equal(31099, ((ILogicNetConfigurationData)loaded.ReturnValue).IpdCommPort);
            }
            finally
            {
                SetParameter("Net_IpdCommPort", stored);
            }
        }

        /// <summary>Sets (null: removes) a row of the Parameter table of the stand-in's database; gives the value it replaces.</summary>
        private static object SetParameter(string _Key, object _Value)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @Key", connection);
                command.Parameters.AddWithValue("@Key", _Key);
                object stored = command.ExecuteScalar();
                command.CommandText = "DELETE FROM Parameter WHERE ParameterKey = @Key" + (_Value == null ? "" : "; INSERT INTO Parameter (ParameterKey, ParameterValue) VALUES (@Key, @Value)");
                command.Parameters.AddWithValue("@Value", _Value ?? System.DBNull.Value);
                command.ExecuteNonQuery();
                return stored;
            }
        }

        // 104 RoutageConfig: reading the routing configuration probes COM1-8 and USB1-4 through the layered
        // serial port (the legacy ZenviTroPort, 052); this machine has no COMn name and no D2XX adapter.
        [Fact]
        public void RoutingConfigurationProbesTheSerialAndUsbPorts()
        {
            RoutageConfig config = new RoutageConfig();
            string missing = Path.Combine(Path.GetTempPath(), "LogicTests-none.xml");

            Assert.True(config.ReadConfigFile(missing, missing, missing));
            Assert.Empty(config.AvailableConnections);
        }

        // 106 UserManager over 031: login through the Logic's AuthentifyUser action (the MD5 of the password
        // against the Users row), refused for a wrong password; the administrator then may manage profiles (CanI...).
        // Needs the SQL Server stand-in.
        [Fact]
        public void AdministratorLogsInWithItsPasswordOnly()
        {
            DataAccessServicesTests.WithLayeredDatabase(() =>
            {
                ILogicUserManagerInternal users = (ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic;

                Assert.False(Login(users, "admin", "wrong"));
                Assert.True(Login(users, "admin", "admin"));
                Assert.Equal("admin", users.DAUserManager.UserLogin);
                Assert.True(users.CanIManageProfile());
            });
        }

        // 106 UserManager and 097 MetaDataStatic: a user who is not an administrator logs in; it has no current
        // clip profile, so the login makes the database's default profile its current one (SaveProfileAsCurrentProfiles).
        // Needs the SQL Server stand-in.
        [Fact]
        public void UserLogsInAndGetsTheDefaultProfileAsItsCurrentOne()
        {
            string login = "user" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            string password = System.BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret"))).Replace("-", "");
            try
            {
                int user = Count("INSERT INTO Users (Type, Name, Login, Password, IsAdmin, Status, Guid, UserRightChanged) VALUES (1, @1, @1, @2, 0, 0, NEWID(), 0); SELECT @@IDENTITY", login, password);
                int profile = Count("INSERT INTO Profile (Name, [Default], Type, CreationDate) VALUES (@1, 1, 4, GETDATE()); SELECT @@IDENTITY", login);
                Count("INSERT INTO UserSessionProfiles (UserID) VALUES (@1); SELECT 0", user);
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    ILogicUserManagerInternal users = (ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic;

                    Assert.True(Login(users, login, "secret"), "login");
                    Assert.False(users.CanIChangeProfile(), "rights");
                    Assert.Equal(profile, Count("SELECT AssetProfile FROM UserSessionProfiles WHERE UserID = @1", user));
                    Assert.True(Login(users, "admin", "admin"), "admin");
                });
            }
            finally
            {
                Count("DELETE FROM UserSessionProfiles WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1); DELETE FROM Profile WHERE Name = @1; DELETE FROM Users WHERE Login = @1; SELECT 0", login);
            }
        }

        /// <summary>A login through the Logic's action; once it succeeds, waits for the work after the login (its
        /// thread ends by raising the user's default playlist), which the next test's database reset would race.</summary>
        private static bool Login(ILogicUserManagerInternal _Users, string _Login, string _Password)
        {
            int raised = 0;
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager, TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpdBasedPlaylistItem>.IPEventEventHandler handler = (_sender, _playlist) => Interlocked.Increment(ref raised);
            _Users.DAUserManager.DefaultPlaylistChanged += handler;
            try
            {
                ReturnCodeGeneric<ILogicAuthentifyUserCheck> check = _Users.CreateAuthentifyUserAction(_Login, _Password);
                bool done = check.ReturnCode == ReturnCode.OK && _Users.Execute(check.ReturnValue).ReturnCode == ReturnCode.OK && _Users.DAUserManager.IsUserAuthentified;
                int atLogin = raised;
                return done && SpinWait.SpinUntil(() => raised > atLogin, 20000);
            }
            finally
            {
                _Users.DAUserManager.DefaultPlaylistChanged -= handler;
            }
        }

        // 106 UserMacroCommandes: the user's macro commands are saved as rows of XML (the DataAccess's
        // IDAMacroCommande) and come back as the commands of their action type. Needs the SQL Server stand-in.
        [Fact]
        public void UserMacroCommandsComeBackFromTheDatabase()
        {
            DataAccessServicesTests.WithLayeredDatabase(() =>
            {
                ILogicUserMacroCommandes macros = LogicStatic.Instance.UserMacroCommandesStatic;
                ILogicMacroCommandeDefaultTransition transition = LogicFactory.Instance.CreateILogicMacroCommandeDefaultTransition("LogicTests");
                transition.Comment = "cut to black";
                macros.CommandesDico.Clear();
                macros.AddCommandeToDictionnary(7, transition);
                Assert.True(macros.SaveDicoInDB());

                macros.LoadCommandes();

                Assert.Equal("cut to black", Assert.IsAssignableFrom<ILogicMacroCommandeDefaultTransition>(Assert.Single(macros.CommandesDico).Value).Comment);

                macros.CommandesDico.Clear();
                macros.SaveDicoInDB();
            });
        }

        // 095 MacroCommandeReplace: a replace macro's XML (ToXml, as saved in the macro's row) read back with
        // FromXml keeps the macro's comment.
        [Fact]
        public void ReplaceMacroKeepsItsCommentThroughItsXml()
        {
            ILogicMacroCommandeReplace replace = LogicFactory.Instance.CreateILogicMacroCommandeReplace("LogicTests");
            replace.Comment = "replace on cam 2";
            replace.PreRollDuration = new TimeCode();
            replace.PostRollDuration = new TimeCode();
            replace.SwapMatrix1 = replace.SwapMatrix2 = replace.SwapMatrix3 = replace.SwapMatrix4 = new byte[16];

            ILogicMacroCommandeReplace loaded = LogicFactory.Instance.CreateILogicMacroCommandeReplace("LogicTests");
            loaded.FromXml(replace.ToXml());

            Assert.Equal("replace on cam 2", loaded.Comment);
        }

        // 095 MacroCommandeTag: a tag macro's XML (ToXml, as saved in the macro's row) read back with FromXml
        // keeps the playlist element its tag belongs to.
        [Fact]
        public void TagMacroKeepsItsPlaylistElementThroughItsXml()
        {
            ILogicMacroCommandeTag tag = LogicFactory.Instance.CreateILogicMacroCommandeTag("LogicTests");
            tag.XTTag = LogicFactory.Instance.CreateILogicIpdBasedPlaylistTag("LogicTests");
            tag.XTTag.IpdBasedPlaylistElemID.Value = 42;
            tag.XTTag.LsmTagNum.Value = 3;

            ILogicMacroCommandeTag loaded = LogicFactory.Instance.CreateILogicMacroCommandeTag("LogicTests");
            loaded.FromXml(tag.ToXml());

            Assert.Equal(3, loaded.XTTag.LsmTagNum.Value);
            Assert.Equal(42, loaded.XTTag.IpdBasedPlaylistElemID.Value);
        }

        // 095 BatchItem: a batch item loaded from its stored record (IDAVtrBatchItem) and written back with To() keeps
        // its batch list, clip name format, guardband and postfix counter flag.
        [Fact]
        public void BatchItemLoadedFromItsRecordWritesItsStoredValuesBack()
        {
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrBatchItem record = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAVtrBatchItem("LogicTests");
            record.TcIn.Value = new TimeCode();
            record.TcOut.Value = new TimeCode();
            record.BatchListID.Value = 7;
            record.ClipNameFormatString.Value = "Tape_%N";
            record.Guardband.Value = 25;
            record.UsePostfixNameCounter.Value = false;

            ILogicInternalBatchItem item = (ILogicInternalBatchItem)LogicFactoryInternal.Instance.CreateILogicBatchItem("LogicTests", record);
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrBatchItem saved = item.To();

            Assert.Equal(7, saved.BatchListID.Value);
            Assert.Equal("Tape_%N", saved.ClipNameFormatString.Value);
            Assert.Equal((short)25, saved.Guardband.Value);
            Assert.False(saved.UsePostfixNameCounter.Value);
        }

        // 095 IpdBasedPlaylistItem: a playlist item refreshed from its stored record (From, without reloading its
        // playlist) and written back with To() keeps its operation type.
        [Fact]
        public void PlaylistItemRefreshedFromItsRecordWritesItsOperationTypeBack()
        {
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpdBasedPlaylistItem record = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("LogicTests");
            record.IpdBasedPlaylistID.Value = 12;
            record.OperationType.Value = CIPRemoteConstants.PlsOperationType.Add;

            ILogicInternalIpdBasedPlaylistItem item = (ILogicInternalIpdBasedPlaylistItem)LogicFactory.Instance.CreateILogicIpdBasedPlaylistItem("LogicTests");
            item.From(record, false);
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAIpdBasedPlaylistItem saved = item.To();

            Assert.Equal(CIPRemoteConstants.PlsOperationType.Add, item.OperationType.Value);
            Assert.Equal(CIPRemoteConstants.PlsOperationType.Add, saved.OperationType.Value);
        }

        // 106 UserShortCut: after the login builds the user's shortcuts, a ClipLogging key is looked up in the
        // table of the keyboard's layout (QWERTY's insert key is M, AZERTY's the comma), not in the default AZERTY
        // table the build last walked. Needs the SQL Server stand-in.
        [Fact]
        public void ClipLoggingShortcutFollowsTheKeyboardLayout()
        {
            DataAccessServicesTests.WithLayeredDatabase(() =>
            {
                ILogicUserManagerInternal users = (ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic;
                Assert.True(Login(users, "admin", "admin"));
                bool azerty = System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.EnglishName.Contains("French");

                Assert.Equal(LogicShortcutCommand.Cliplogging_Insert, users.GetShortcut(azerty ? System.Windows.Forms.Keys.Oemcomma : System.Windows.Forms.Keys.M, LogicShortcutApplicationTarget.ClipLogging));
            });
        }

        // 106 UserSetting: the login's settings hold the user's own language (Users.Language), built on the
        // default LANG row of Settings, not that row's default language. Needs the SQL Server stand-in.
        [Fact]
        public void UserSettingsHoldTheUsersOwnLanguage()
        {
            Count("INSERT INTO Settings (ID, Name, DefaultValue, Type, IsGlobal) VALUES (1101, 'LANG', 'English', 1011, 1); UPDATE Users SET Language = 'French' WHERE Login = 'admin'; SELECT 0");
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    ILogicUserManagerInternal users = (ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic;
                    Assert.True(Login(users, "admin", "admin"));

                    ReturnCodeGeneric<LogicLanguage> language = users.GetSettingValue<LogicLanguage>(LogicSettings.LANG);
                    Assert.Same(ReturnCode.OK, language.ReturnCode);
                    Assert.Equal(LogicLanguage.French, language.ReturnValue);
                });
            }
            finally
            {
                Count("DELETE FROM Settings WHERE Name = 'LANG'; UPDATE Users SET Language = NULL WHERE Login = 'admin'; SELECT 0");
            }
        }

        // 095 XTServerConfigInfo: the Logic form of an XT server's configuration names its codec, resolution and
        // bit rate through the DataAccess's codec manager and tables (DAStatic.CodecManager/CodecManagerData, which
        // are the legacy CodecManagerII and CodecManagerIIData of 013). Codec word 0x00010000 is the low-resolution MJPEG.
        [Fact]
        public void XtConfigurationNamesItsCodecThroughTheCodecManager()
        {
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAXtServerConfigInfo source = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAXtServerConfigInfo("LogicTests");
            source.CodecType.Value = 0x00010000;
            source.BitRate.Value = 100;

            ILogicXTServerConfigInfo config = LogicFactoryInternal.Instance.CreateILogicXTServerConfigInfo("LogicTests", source);

            Assert.Equal(CodecManager.CodecManagerIIData.GetVideoCodec((int)CodecManager.IpDirectorVideoCodec.MJPeg_LoRes).Text, config.sCodecType);
            Assert.Equal(CodecManager.CodecManagerIIData.GetResolution((int)CodecManager.IpDirectorResolution.LoRes).Text, config.sVideoResolution);
            Assert.Equal(CodecManager.CodecManagerIIData.GetVideoBitRate(100).Text, config.sBitRate);
            Assert.NotEqual(CodecManager.CodecManagerIIDataItem.Empty().Text, config.sCodecType);
        }

        // 093 BinManager, the administrator logged in, with the IPDP client started (the new bin is announced): a new
        // bin goes into the bin tree of the database under the root; deleting it asks the user to confirm, and Execute
        // follows the answer (No keeps the row, Yes removes it, with the bin's rules, which the bin manager lists no more).
        // A bin type that cannot be deleted is refused at the check. Needs the SQL Server stand-in.
        [Fact]
        public void NewBinIsStoredInTheDatabaseBinTreeAndDeletedOnConfirmation()
        {
            LogicIpdpTests.Ipdp();
            string name = "bin " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            int binID = 0;
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, "admin", "admin"));
                    ILogicInternalBinManager manager = LogicStaticInternal.Instance.Bin;

                    ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> create = manager.CreateNewBinAction(null, name, CIPRemoteConstants.BinType.BIN);
                    Assert.True(create.ReturnCode == ReturnCode.OK);
                    ReturnCodeGeneric<ILogicNewBinExecute> created = manager.Execute(create.ReturnValue);
                    Assert.True(created.ReturnCode == ReturnCode.OK);
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM Bin WHERE Name = @1", name));
                    ILogicBin bin = created.ReturnValue.NewBin;
                    binID = bin.ID.Value;
                    Assert.Equal(name, bin.Name.Value);

                    ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> check = manager.CreateDeleteBinAction(bin);
                    Assert.True(check.ReturnCode == ReturnCode.OK);
                    ILogicQuery query = Assert.Single(check.ReturnValue.QueryList);
                    Assert.Equal(LogicActionGuid.Query.LogicBin_DeleteBin, query.Guid);
                    ILogicQueryItem question = Assert.Single(query.QueryList);
                    question.UserAnswer = query.AnswerList.Find(_answer => _answer.Guid == LogicActionGuid.Answer.General_NO);
                    Assert.True(manager.Execute(check.ReturnValue).ReturnCode == ReturnCode.OK);
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM Bin WHERE Name = @1", name));
                    // the bin's rules, in the database and as a station announces them (its IPDP bin notify), are listed by
                    // the bin manager; deleting the bin deletes them and announces it
                    Count("INSERT INTO BinRules(BinID, ValidityFrom, ValidityTo, IsFilter, IsPostProcess) VALUES (@1, GETDATE(), DATEADD(day, 1, GETDATE()), 1, 0); SELECT 0", bin.ID.Value);
                    LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinRulesCreated(bin.ID.Value, LogicBinRulesFilter.Asset, LogicBinRulesFilter.None, DateTime.Now, DateTime.Now.AddDays(1));
                    Assert.True(SpinWait.SpinUntil(() => manager.ExistBinRules(bin.ID.Value) != null, 10000));
                    question.UserAnswer = query.AnswerList.Find(_answer => _answer.Guid == LogicActionGuid.Answer.General_YES);
                    Assert.True(manager.Execute(check.ReturnValue).ReturnCode == ReturnCode.OK);
                    Assert.Equal(0, Count("SELECT COUNT(*) FROM Bin WHERE Name = @1", name));
                    Assert.Equal(0, Count("SELECT COUNT(*) FROM BinRules WHERE BinID = @1", bin.ID.Value));
                    Assert.True(SpinWait.SpinUntil(() => manager.ExistBinRules(bin.ID.Value) == null, 10000));

                    bin.Type.Value = CIPRemoteConstants.BinType.MultiBin_Unique;
                    Assert.True(manager.CreateDeleteBinAction(bin).ReturnCode == ReturnCode.NOT_ALLOWED);
                });
            }
            finally
            {
                Count("DELETE FROM BinRules WHERE BinID = @2; DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; SELECT 0", name, binID);
            }
        }

        // 093 BinManager, the administrator logged in: inserting at a given position an element the bin already holds
        // leaves the positions as they were; a new element inserted there takes the position and those after it move
        // up by one. Needs the SQL Server stand-in.
        [Fact]
        public void ElementInsertedAtAPositionMovesUpOnlyTheElementsAfterIt()
        {
            LogicIpdpTests.Ipdp();
            string name = "bin " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, "admin", "admin"));
                    ILogicInternalBinManager manager = LogicStaticInternal.Instance.Bin;
                    ILogicBin bin = manager.Execute(manager.CreateNewBinAction(null, name, CIPRemoteConstants.BinType.BIN).ReturnValue).ReturnValue.NewBin;
                    Count("INSERT INTO BinElem(BinID, ElemID, ElemType, UserOrder) VALUES (@1, 1, @2, 0), (@1, 2, @2, 1), (@1, 3, @2, 2); SELECT 0", bin.ID.Value, (byte)CIPRemoteConstants.BinElemType.CLIP);
                    Func<string> orders = () => string.Join(",", new[] { 1, 2, 3, 4 }.Select(_id => Count("SELECT COALESCE(MAX(UserOrder), -1) FROM BinElem WHERE BinID = @1 AND ElemID = @2", bin.ID.Value, _id)));

                    manager.Execute(manager.CreateInsertElemInBinAction(bin, new[] { LogicFactoryInternal.Instance.CreateILogicBinElem("LogicTests", CIPRemoteConstants.BinElemType.CLIP, 2) }, 1, false).ReturnValue);
                    Assert.Equal("0,1,2,-1", orders());

                    manager.Execute(manager.CreateInsertElemInBinAction(bin, new[] { LogicFactoryInternal.Instance.CreateILogicBinElem("LogicTests", CIPRemoteConstants.BinElemType.CLIP, 4) }, 1, false).ReturnValue);
                    Assert.Equal("0,2,3,1", orders());
                });
            }
            finally
            {
                Count("DELETE FROM BinElem WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; SELECT 0", name);
            }
        }

        // 095 FilterEnumConversionStatic: the saved type of a locator column reads back as a locator column.
        [Fact]
        public void LocatorColumnSavedTypeReadsBackAsALocator()
        {
            ILogicFilterEnumConversionStatic conversion = LogicStaticInternal.Instance.FilterEnumConversion;
            Assert.Equal(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicLocator,
                conversion.ConvertLogicColumnTypeToSave(conversion.ConvertSaveColumnTypeToLogic(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin.LogicLocator)));
        }

        // 095 InfoGPIOuts and InfoGPIIns: a table of GPI outputs or inputs made new gives the data layer its eight
        // entries, each with the values of a new output or input.
        [Fact]
        public void NewGpiTablesGiveTheDataLayerTheirEightEntries()
        {
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAInfoGPIOuts outs = ((ILogicInfoGPIOutsInternal)LogicFactory.Instance.CreateILogicInfoGPIOuts("LogicTests")).To();
            TORBETOR.IPDirector.DataAccess.DADataObject.IDAInfoGPIIns ins = ((ILogicInfoGPIInsInternal)LogicFactory.Instance.CreateILogicInfoGPIIns("LogicTests")).To();

            Assert.Equal(8, outs.InfoGPIOutList.Length);
            Assert.All(outs.InfoGPIOutList, _slot => Assert.Equal(0, _slot.Value.Enabled.Value));
            Assert.Equal(8, ins.InfoGPIInList.Length);
            Assert.All(ins.InfoGPIInList, _slot => Assert.Equal(0, _slot.Value.Enabled.Value));
        }

        // 095 PlayerItem: a player item gives the data layer an item with its values.
        [Fact]
        public void PlayerItemGivesTheDataLayerItsValues()
        {
            ILogicPlayerItemInternal player = (ILogicPlayerItemInternal)LogicFactory.Instance.CreateILogicPlayerItem("LogicTests");
            player.Name.Value = "Player A";
            player.Num.Value = 3;

            TORBETOR.IPDirector.DataAccess.DADataObject.IDAPlayerItem item = player.To();

            Assert.NotNull(item);
            Assert.Equal("Player A", item.Name.Value);
            Assert.Equal(3, item.Num.Value);
        }

        // 093 BinManager and 106 UserManager over 031's rights: a user who is not an administrator, whose group
        // grants the bin rights on his own bins (BinUser) but modify and delete, makes a bin, which is his and which its
        // notification puts in his bin tree (106's bin check, asked as READ), and is refused its rename and its
        // deletion; once his group grants both, his next login renames it and deletes it on Yes. Needs the SQL Server stand-in.
        [Fact]
        public void UserDeletesHisOwnBinWithHisGroupsDeleteRight()
        {
            LogicIpdpTests.Ipdp();
            string login = "user" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            string password = System.BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret"))).Replace("-", "");
            try
            {
                int user = Count("INSERT INTO Users (Type, Name, Login, Password, IsAdmin, Status, Guid, UserRightChanged) VALUES (1, @1, @1, @2, 0, 0, NEWID(), 0); SELECT @@IDENTITY", login, password);
                Count("INSERT INTO [Group] (Name, BinAll, BinGroup, BinUser) VALUES (@1, 0, 0, 17); INSERT INTO UserGroup (GroupID, UserID) SELECT MAX(ID), @2 FROM [Group] WHERE Name = @1; SELECT 0", login, user);
                Count("INSERT INTO Profile (Name, [Default], Type, CreationDate) VALUES (@1, 1, 4, GETDATE()); INSERT INTO UserSessionProfiles (UserID) VALUES (@2); SELECT 0", login, user);
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, login, "secret"), "login");
                    ILogicInternalBinManager manager = LogicStaticInternal.Instance.Bin;
                    ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> create = manager.CreateNewBinAction(null, login, CIPRemoteConstants.BinType.BIN);
                    Assert.True(create.ReturnCode == ReturnCode.OK, "create " + create.ReturnCode);
                    ReturnCodeGeneric<ILogicNewBinExecute> created = manager.Execute(create.ReturnValue);
                    Assert.True(created.ReturnCode == ReturnCode.OK, "created " + created.ReturnCode);
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM BinAccess WHERE UserID = @1 AND IsProprio = 1", user));

                    Assert.True(manager.CreateDeleteBinAction(created.ReturnValue.NewBin).ReturnCode == ReturnCode.NOT_ALLOWED, "refused");
                    Assert.True(SpinWait.SpinUntil(() => manager.GetBin(created.ReturnValue.NewBin.ID.Value) != null, 10000), "in his bin tree");
                    created.ReturnValue.NewBin.Name.Value = login + "r";
                    Assert.False(manager.Execute(manager.CreateRenameBinAction(created.ReturnValue.NewBin).ReturnValue).ReturnCode == ReturnCode.OK, "rename refused");
                    Assert.Equal(0, Count("SELECT COUNT(*) FROM Bin WHERE Name = @1", login + "r"));
                    // without the modify right, removing an element of his bin on Yes is refused and the element stays
                    Count("INSERT INTO BinElem(BinID, ElemID, ElemType) VALUES (@1, @2, @3); SELECT 0", created.ReturnValue.NewBin.ID.Value, user, (byte)CIPRemoteConstants.BinElemType.CLIP);
                    ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck> remove = manager.CreateDeleteOrRemoveBinElemAction(created.ReturnValue.NewBin,
                        new List<ILogicBinElem> { LogicFactoryInternal.Instance.CreateILogicBinElem("LogicTests", CIPRemoteConstants.BinElemType.CLIP, user) });
                    Assert.True(remove.ReturnCode == ReturnCode.OK, "remove " + remove.ReturnCode);
                    ILogicQuery removeQuery = Assert.Single(remove.ReturnValue.QueryList);
                    Assert.Single(removeQuery.QueryList).UserAnswer = removeQuery.AnswerList.Find(_answer => _answer.Guid == LogicActionGuid.Answer.General_YES);
                    Assert.False(manager.Execute(remove.ReturnValue).ReturnCode == ReturnCode.OK, "removal refused");
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM BinElem WHERE BinID = @1", created.ReturnValue.NewBin.ID.Value));
                    Count("UPDATE [Group] SET BinUser = 23 WHERE Name = @1; SELECT 0", login);
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, login, "secret"), "login again");
                    Assert.True(manager.Execute(manager.CreateRenameBinAction(created.ReturnValue.NewBin).ReturnValue).ReturnCode == ReturnCode.OK, "renamed");
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM Bin WHERE Name = @1", login + "r"));
                    ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> check = manager.CreateDeleteBinAction(created.ReturnValue.NewBin);
                    Assert.True(check.ReturnCode == ReturnCode.OK, "delete " + check.ReturnCode);
                    ILogicQuery query = Assert.Single(check.ReturnValue.QueryList);
                    Assert.Single(query.QueryList).UserAnswer = query.AnswerList.Find(_answer => _answer.Guid == LogicActionGuid.Answer.General_YES);
                    Assert.True(manager.Execute(check.ReturnValue).ReturnCode == ReturnCode.OK, "deleted");
                    Assert.Equal(0, Count("SELECT COUNT(*) FROM Bin WHERE Name = @1", login + "r"));
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, "admin", "admin"), "admin");
                });
            }
            finally
            {
                Count("DELETE FROM BinElem WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1 OR Name = @2); SELECT 0", login, login + "r");
                Count("DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; SELECT 0", login + "r");
                Count("DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @1); DELETE FROM Bin WHERE Name = @1; DELETE FROM UserSessionProfiles WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1); " +
                    "DELETE FROM Profile WHERE Name = @1; DELETE FROM UserGroup WHERE GroupID IN (SELECT ID FROM [Group] WHERE Name = @1); DELETE FROM [Group] WHERE Name = @1; DELETE FROM Users WHERE Login = @1; SELECT 0", login);
            }
        }

        // 106 UserManager over 031's rights: a user who is not an administrator owns an asset's clip; his group's
        // asset item rights without modify and view refuse him the asset's update (031's update clause, asked as ASSET) and
        // the clip's view (106's item check, asked as CONTROL); once his group grants both, his next login allows both.
        // Needs the SQL Server stand-in.
        [Fact]
        public void UserEditsAndSeesHisAssetWithHisGroupsAssetRights()
        {
            LogicIpdpTests.Ipdp();
            string login = "asset" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            string password = System.BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret"))).Replace("-", "");
            try
            {
                int user = Count("INSERT INTO Users (Type, Name, Login, Password, IsAdmin, Status, Guid, UserRightChanged) VALUES (1, @1, @1, @2, 0, 0, NEWID(), 0); SELECT @@IDENTITY", login, password);
                Count("INSERT INTO [Group] (Name, AssetItemAll, AssetItemGroup, AssetItemUser) VALUES (@1, 0, 0, 1); INSERT INTO UserGroup (GroupID, UserID) SELECT MAX(ID), @2 FROM [Group] WHERE Name = @1; SELECT 0", login, user);
                Count("INSERT INTO Profile (Name, [Default], Type, CreationDate) VALUES (@1, 1, 4, GETDATE()); INSERT INTO UserSessionProfiles (UserID) VALUES (@2); SELECT 0", login, user);
                int asset = Count("INSERT INTO Asset (Name) VALUES (@1); SELECT MAX(ID) FROM Asset WHERE Name = @1", login);
                int item = Count("INSERT INTO AssetItem (AssetID, Name, Type, LsmID, Online, Status) VALUES (@1, @2, 0, 1, 1, 0); SELECT MAX(ID) FROM AssetItem WHERE Name = @2", asset, login);
                Count("INSERT INTO AssetItemAccess (UserID, AssetItemID, IsProprio) VALUES (@1, @2, 1); SELECT 0", user, item);
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    ILogicUserManagerInternal users = (ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic;
                    Assert.True(Login(users, login, "secret"), "login");
                    Assert.False(users.CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET.MODIFY, asset), "update refused");
                    Assert.False(users.CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM.VIEW, item), "view refused");

                    Count("UPDATE [Group] SET AssetItemUser = 67 WHERE Name = @1; SELECT 0", login);
                    Assert.True(Login(users, login, "secret"), "login again");
                    Assert.True(users.CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET.MODIFY, asset), "update");
                    Assert.True(users.CanI(TORBETOR.IPDirector.DataAccess.DAUserManager.DAASSET_ITEM.VIEW, item), "view");
                    Assert.True(Login(users, "admin", "admin"), "admin");
                });
            }
            finally
            {
                Count("DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name = @1); DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1; " +
                    "DELETE FROM UserSessionProfiles WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1); DELETE FROM Profile WHERE Name = @1; DELETE FROM UserGroup WHERE GroupID IN (SELECT ID FROM [Group] WHERE Name = @1); " +
                    "DELETE FROM [Group] WHERE Name = @1; DELETE FROM Users WHERE Login = @1; SELECT 0", login);
            }
        }

        // 093 BinManager's user bin structure, which the login of a user who may create bin folders makes (106) and
        // the floating licence gates: the stand-in refuses the seat, so the test begins behind the gate, with the step that
        // makes the system directory ("Users Bin") in a transaction; the bin manager then finds it by its type.
        // Needs the SQL Server stand-in.
        [Fact]
        public void SystemDirectoryTheUserBinStructureMakesIsFoundByItsType()
        {
            LogicIpdpTests.Ipdp();
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, "admin", "admin"));
                    ILogicInternalBinManager manager = LogicStaticInternal.Instance.Bin;
                    Assert.False(manager.CreateUserBinStructure() == ReturnCode.OK);
                    Assert.Null(((ILogicBinManager)manager).GetSystemDirectory().ReturnValue);

                    TORBETOR.IPDirector.DataAccess.DADataObject.IDADBTransaction transaction = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDADBTransaction("LogicTests");
                    transaction.BeginTransaction(System.Data.IsolationLevel.Serializable);
                    object made = manager.GetType().GetMethod("CreateSystemDirectory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(manager, new object[] { transaction, ((ILogicBinManager)manager).BinHierarchy.Root.Item });
                    transaction.CommitTransaction();
                    int id = ((ReturnCodeGeneric<ILogicBin>)made).ReturnValue.ID.Value;

                    Assert.Equal(id, ((ILogicBinManager)manager).GetSystemDirectory().ReturnValue.ID.Value);
                });
            }
            finally
            {
                Count("DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = 'Users Bin'); DELETE FROM Bin WHERE Name = 'Users Bin'; SELECT 0");
            }
        }

        // 093 BinManager: moving a bin puts it under its new parent in the database's bin tree and republishes it
        // to the groups it is published to, which the user manager looks up in BinAccess through 095's element
        // conversion (BIN is the data-access Bin). Needs the SQL Server stand-in.
        [Fact]
        public void MovedBinGoesUnderItsNewParentAndKeepsItsGroups()
        {
            LogicIpdpTests.Ipdp();
            string name = "bin " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, "admin", "admin"));
                    ILogicInternalBinManager manager = LogicStaticInternal.Instance.Bin;
                    ILogicBin moved = manager.Execute(manager.CreateNewBinAction(null, name + " a", CIPRemoteConstants.BinType.BIN).ReturnValue).ReturnValue.NewBin;
                    ILogicBin parent = manager.Execute(manager.CreateNewBinAction(null, name + " b", CIPRemoteConstants.BinType.BIN).ReturnValue).ReturnValue.NewBin;
                    Count("INSERT INTO Users(Type, Name, Status) VALUES (0, @1, 0); INSERT INTO BinAccess(UserID, BinID, IsProprio) SELECT ID, @2, 0 FROM Users WHERE Name = @1; SELECT 0", name, moved.ID.Value);

                    ReturnCodeGeneric<ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>> check = manager.CreateMoveBinAction(parent, moved);
                    Assert.True(check.ReturnCode == ReturnCode.OK);
                    Assert.True(manager.Execute(check.ReturnValue).ReturnCode == ReturnCode.OK);
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM Bin a, Bin b WHERE a.ID = @1 AND b.ID = @2 AND a.[Left] > b.[Left] AND a.[Right] < b.[Right]", moved.ID.Value, parent.ID.Value));
                    ReturnCodeGeneric<List<ILogicUser>> groups = LogicStatic.Instance.UserManagerStatic.GetGroupOfVisibilityForElements(LogicElements.BIN, moved.ID.Value);
                    Assert.Equal(name, Assert.Single(groups.ReturnValue).Name.Value);
                });
            }
            finally
            {
                Count("DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name LIKE @1); DELETE FROM Bin WHERE Name LIKE @1; DELETE FROM Users WHERE Name = @2; SELECT 0", name + " %", name);
            }
        }

        // 093 BinManager and 097 ClipManager, the administrator logged in, with the IPDP client started: clearing a
        // bin, once confirmed, deletes the clips the user owns (the clip manager asks the SynchroDB stand-in that
        // manages their XT, which marks the clip to delete) and not those of another user. Needs the SQL Server
        // stand-in and the AVSP stand-ins.
        [Fact]
        public void ClearedBinDeletesTheUsersOwnClipsThroughTheSynchroDB()
        {
            LogicIpdpTests.Ipdp();
            string name = "clip " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            short lsmID = (short)(1000 + new Random().Next(3000)); // 12 bits on the wire
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(Login((ILogicUserManagerInternal)LogicStatic.Instance.UserManagerStatic, "admin", "admin"));
                    ILogicInternalBinManager manager = LogicStaticInternal.Instance.Bin;
                    ILogicBin bin = manager.Execute(manager.CreateNewBinAction(null, name, CIPRemoteConstants.BinType.BIN).ReturnValue).ReturnValue.NewBin;
                    // (the SynchroDB stand-in manages the XT once it has started: start-avsp.sh does not wait for it)
                    Assert.True(SpinWait.SpinUntil(() => Count("SELECT COUNT(*) FROM RessourceManagement WHERE SynchroManaging <> -1") > 0, 60000));
                    // two clips of the XT in the bin: the first the administrator's, the second another user's
                    Count("INSERT INTO Users(Type, Name, Status) VALUES (1, @1, 0); SELECT 0", name);
                    for (int i = 0; i < 2; i++)
                    {
                        Count("INSERT INTO Asset(Name) VALUES (@1); INSERT INTO AssetItem(AssetID, Name, Type, Mode, LsmSerialNum, LsmID, Camera, Online, Status) SELECT MAX(ID), @1, @2, @3, 1010, @4, 'A', @5, @6 FROM Asset WHERE Name = @1; " +
                            "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) SELECT u.ID, i.ID, 1 FROM Users u, AssetItem i WHERE (u.Login = @7 OR u.Name = @7) AND i.Name = @1; " +
                            "INSERT INTO BinElem(BinID, ElemID, ElemType) SELECT @8, AssetID, @9 FROM AssetItem WHERE Name = @1; SELECT 0",
                            name + " " + i, (byte)CIPRemoteConstants.AssetItemType.VIDEO, (byte)CIPRemoteConstants.Mode.NORMAL, lsmID + i, (byte)CIPRemoteConstants.OnlineStatus.ONLINE,
                            (byte)CIPRemoteConstants.SQLStatus.Online, i == 0 ? "admin" : name, bin.ID.Value, (byte)CIPRemoteConstants.BinElemType.CLIP);
                    }

                    ReturnCodeGeneric<ILogicClearBinCheck> check = manager.CreateClearBinAction(bin);
                    Assert.True(check.ReturnCode == ReturnCode.OK);
                    ILogicQuery query = Assert.Single(check.ReturnValue.QueryList);
                    Assert.Single(query.QueryList).UserAnswer = query.AnswerList.Find(_answer => _answer.Guid == LogicActionGuid.Answer.General_YES);
                    // (its Execute sets no code of success: it reports NOT_OK when done as when refused)
                    manager.Execute(check.ReturnValue);

                    Assert.True(SpinWait.SpinUntil(() => Count("SELECT COUNT(*) FROM AssetItem WHERE Name = @1 AND Status = @2", name + " 0", (byte)CIPRemoteConstants.SQLStatus.kSQLToDelete) == 1, 20000));
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM AssetItem WHERE Name = @1 AND Status = @2", name + " 1", (byte)CIPRemoteConstants.SQLStatus.Online));
                });
            }
            finally
            {
                Count("DELETE FROM BinElem WHERE ElemID IN (SELECT AssetID FROM AssetItem WHERE Name LIKE @1); DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name LIKE @1); " +
                    "DELETE FROM AssetItem WHERE Name LIKE @1; DELETE FROM Asset WHERE Name LIKE @1; DELETE FROM BinAccess WHERE BinID IN (SELECT ID FROM Bin WHERE Name = @2); DELETE FROM Bin WHERE Name = @2; DELETE FROM Users WHERE Name = @2; SELECT 0",
                    name + " %", name);
            }
        }

        // 103 Server and RemoteInstaller (no program starts them: run from their entry, with the Net_* ports of the
        // database as the Initializer loads them): the Remote Installer's agent (124, a process of its own) hears the
        // server's call on the loopback and connects, and the server lists it as a client, whose infos name this machine.
        // Needs the SQL Server stand-in.
        [Fact]
        public void RemoteInstallerServerListsTheAgentThatConnects()
        {
            NetConfigurationConfig net = new NetConfigurationConfig { ServerName = "127.0.0.1", DatabaseName = "IPDirector", Username = "sa", Password = "" };
            ILogicNetConfigurationData ports = (ILogicNetConfigurationData)net.Initialize().ReturnValue;
            Agent agent = new Agent();
            // the server's address is one of this machine's (the server looks it up among them) and it also calls the loopback
            string me = System.Array.Find(System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName()).AddressList, _a => _a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).ToString();
            ILogicRemoteInstaller server = LogicFactory.Instance.CreateILogicRemoteInstaller("LogicTests", LogicFactory.Instance.CreateILogicServer("LogicTests", ports, me, true));
            ILogicRemoteClient added = null;
            server.eClientAdded += (_sender, _client) => added = _client;
            try
            {
                server.Start();
                Assert.True(SpinWait.SpinUntil(() => added != null, 60000));
                // the agent's infos follow, which name its machine: this one
                Assert.True(SpinWait.SpinUntil(() => added.IsLocalMachine, 30000));
            }
            finally
            {
                server.Stop();
                agent.Dispose();
            }
        }

        /// <summary>The Remote Installer's agent (124) started as its README line says, from a copy of its folder; Dispose ends it.
        /// _IpAdress, when given, is its setting IpAdress: the interface it joins the server's multicast on.</summary>
        internal sealed class Agent : IDisposable
        {
            /// <summary>The installation's base folder (Paths.ini's `..`), which holds the agent's folder.</summary>
            public readonly string m_Folder = Path.Combine(Path.GetTempPath(), "LogicTests-agent-" + System.Guid.NewGuid().ToString("N"));
            private readonly System.Diagnostics.Process m_Process;

            public Agent(string _IpAdress = null, bool _WithIPDirector = false)
            {
                string agent = Path.Combine(m_Folder, "Remote Installer");
                System.IO.Directory.CreateDirectory(agent);
                foreach (string file in System.IO.Directory.GetFiles(Path.Combine(ProgramRunner.RepoBin, "RemoteInstaller")))
                    File.Copy(file, Path.Combine(agent, Path.GetFileName(file)));
                if (_WithIPDirector)
                    RemoteInstallerTests.InstallIPDirector(m_Folder);
                if (_IpAdress != null)
                {
                    System.Xml.XmlDocument config = new System.Xml.XmlDocument();
                    string path = Path.Combine(agent, "Remote Installer.exe.config");
                    config.Load(path);
                    ((System.Xml.XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='IpAdress']")).SetAttribute("value", _IpAdress);
                    config.Save(path);
                }
                System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "\"Remote Installer.exe\"") { WorkingDirectory = agent, UseShellExecute = false };
                start.EnvironmentVariables.Remove("MONO_IOMAP");
                m_Process = System.Diagnostics.Process.Start(start);
            }

            public void Dispose()
            {
                try { m_Process.Kill(); } catch (InvalidOperationException) { }
                m_Process.WaitForExit(10000);
                try { System.IO.Directory.Delete(m_Folder, true); } catch (IOException) { }
            }
        }

        private static int Count(string _Sql, params object[] _Values)
        {
            using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                SqlCommand command = new SqlCommand(_Sql, connection);
                for (int i = 0; i < _Values.Length; i++) command.Parameters.AddWithValue("@" + (i + 1), _Values[i]);
                return System.Convert.ToInt32(command.ExecuteScalar());
            }
        }

        // 105 StatusPollingClient: an application that registers a recorder channel of an XT asks the status
        // polling server for it through the database: a StatusPollingRequest row from this machine (its IPDP machine ID)
        // for the XT, with the channel's bit in its recorder mask; the recorder's status follows as the XT gives it.
        // Needs the SQL Server stand-in and the AVSP stand-ins (the XT and SynchroDB).
        [Fact]
        public void RegisteredRecorderChannelGetsTheStatusTheXtGives()
        {
            LogicIpdpTests.Ipdp();
            string me = LogicStaticInternal.Instance.IpdpStatic.MachineID.ToString();
            System.Guid application = System.Guid.NewGuid();
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // requests that the programs of earlier jobs on this machine left (their processes ended without
                    // unregistering) are removed first
                    Count("DELETE FROM StatusPollingRequest WHERE RequestByMachine = CAST(@1 AS bigint); SELECT 0", me);
                    TORBETOR.IPDirector.Logic.LogicStatusPollingClient.ILogicStatusPollingClientInternal polling = LogicStaticInternal.Instance.StatusPollingClient;
                    polling.Register(application, true);
                    try
                    {
                        Assert.True(polling.RegisterRecChannel(application, 1, 1010) == ReturnCode.OK);
                        Assert.Equal(1, Count("SELECT MaskRec FROM StatusPollingRequest WHERE RequestForMachine = 1010 AND RequestByMachine = CAST(@1 AS bigint)", me));
                        // the SynchroDB stand-in's status polling server polls the XT for it and broadcasts what the XT
                        // answers: its recorder 1 is idle (status 3, the XT stand-in's)
                        Assert.True(SpinWait.SpinUntil(() =>
                        {
                            TORBETOR.IPDirector.DataAccess.DADataObject.IDAInfoRecorders info = polling.GetInfoRecorders(1010);
                            return info != null && info.InfoRecorderList[0].Value != null && (info.InfoRecorderList[0].Value.Status.Value & 0x0F) == 3;
                        }, 30000));
                    }
                    finally
                    {
                        polling.UnRegister(application, false);
                    }
                });
            }
            finally
            {
                Count("DELETE FROM StatusPollingRequest WHERE RequestByMachine = CAST(@1 AS bigint); SELECT 0", me);
            }
        }

        // 105 StatusPollingClient: unregistering all recorder channels also clears a channel on the upper byte of the
        // 16-bit recorder mask, so the XT is no longer asked for. Needs the SQL Server stand-in.
        [Fact]
        public void UnregisteringAllRecorderChannelsClearsAChannelOfTheUpperByte()
        {
            LogicIpdpTests.Ipdp();
            string me = LogicStaticInternal.Instance.IpdpStatic.MachineID.ToString();
            System.Guid application = System.Guid.NewGuid();
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    TORBETOR.IPDirector.Logic.LogicStatusPollingClient.ILogicStatusPollingClientInternal polling = LogicStaticInternal.Instance.StatusPollingClient;
                    polling.Register(application, true);
                    try
                    {
                        polling.RegisterRecChannel(application, 0x0100, 1010);
                        Assert.True(polling.GetRegistrationRecChannel(application, 0x0100, 1010));
                        Assert.True(polling.UnregisterAllRecChannel(application) == ReturnCode.OK);
                        Assert.False(polling.GetRegistrationRecChannel(application, 0x0100, 1010));
                    }
                    finally
                    {
                        polling.UnRegister(application, false);
                    }
                });
            }
            finally
            {
                Count("DELETE FROM StatusPollingRequest WHERE RequestByMachine = CAST(@1 AS bigint); SELECT 0", me);
            }
        }

        // 105 InfoPlayerCalculcated: between polls, the calculated timecode of a player playing at normal speed on a
        // PAL channel moves at 50 fields a second (the refresh thread steps it about every 50 ms).
        [Fact]
        public void CalculatedTimecodeOfAPlayingPlayerKeepsPace()
        {
            TORBETOR.IPDirector.Logic.LogicStatusPollingClient.InfoPlayerCalculcated player = new TORBETOR.IPDirector.Logic.LogicStatusPollingClient.InfoPlayerCalculcated("test");
            try
            {
                TimeCode polled = new TimeCode(CIPRemoteConstants.LSM_Video.LSM_Video_PAL) + 180000L;
                player.SetValue(new TimeCodeGlobalInfo(polled, (TimeCode)polled.Clone(), CIPRemoteConstants.TC_PRIMARY.TOD), 1, 1, true);
                Thread.Sleep(300);
                long first = player.TC_Calculated.TOD - polled;
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                Thread.Sleep(3000);
                long advance = (player.TC_Calculated.TOD - polled) - first;
                double expected = 50 * watch.Elapsed.TotalSeconds;

                Assert.InRange(advance, expected - 5, expected + 5);
            }
            finally
            {
                player.Dispose(true);
            }
        }

        // 104 Packet: an empty string argument keeps its zero size on the wire, so the next argument reads right.
        [Fact]
        public void LayeredPacketCarriesAnEmptyStringArgument()
        {
            byte[] data = new TORBETOR.IPDirector.Logic.LogicRemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Connection.BroadCast, "", 5).ToBytes();
            TORBETOR.IPDirector.Logic.LogicRemoteProtocol.Packet received = new TORBETOR.IPDirector.Logic.LogicRemoteProtocol.Packet();

            Assert.Equal(data.Length, received.FromBytes(null, data, 0, data.Length));
            Assert.Equal("", received.Arg1);
            Assert.Equal(5, received.Arg2);
        }
    }
}
