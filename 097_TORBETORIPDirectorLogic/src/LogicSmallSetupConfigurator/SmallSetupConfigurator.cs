/*
 * Drives the configurator's database round trip. LoadConfigFiles takes the primary server and
 * database name from the config file. LoadDbInformation probes the server's SQL port, connects and
 * reads the configuration into an ILogicSmallConfig, and it starts the remote installer server if
 * none runs yet, then waits for machines to join. GetWarnings checks an edited configuration,
 * SaveDbInformation writes it back and pushes flagged settings to the selected machines, and
 * CloseConnectionToServer asks them to disconnect, folding their answers into one event. Anything
 * that touches remote clients needs a successful LoadDbInformation first, because only that call
 * creates the installer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using TORBETOR.IPDirector.Logic.LogicConfiguration;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;

namespace TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator
{
    /// <summary>
    /// Logic behind the Small Setup Configurator controller (022): reads the database settings of the
    /// program's config file, connects to the chosen database and loads its configuration (users,
    /// targets, layouts, XML units, nearlines) through LogicConfiguration. The remote clients are the
    /// machines that join its remote installer server (103), started once the database is loaded.
    /// </summary>
    internal class SmallSetupConfigurator : ILogicSmallSetupConfigurator
    {
        #region Fields
        /// <summary>
        /// Default SQL Server TCP port. IsDatabaseAvailable probes only this port, with the server
        /// name exactly as given.
        /// </summary>
        private const int cstSqlServerPort = 1433;
        /// <summary>
        /// How long Connect waits for the data access layer to raise a status before it reads the
        /// Status property instead.
        /// </summary>
        private const int cstConnectTimeoutMs = 10000;
        /// <summary>
        /// StartRemoteInstaller blocks the calling thread this long after starting the server, so
        /// machines can join before LoadDbInformation copies the client list.
        /// </summary>
        private const int cstAnnouncePeriodMs = 6000;
        private readonly string m_LogType = "LogicSmallSetupConfigurator";
        /// <summary>
        /// Set only by LoadConfigFiles. IsPrimaryServer compares against it and
        /// ConfigureIPSchedulerJobs passes it on, so both see an empty string until a config
        /// section names a server.
        /// </summary>
        private string m_PrimaryServer = String.Empty;
        /// <summary>
        /// Empty until LoadDbInformation finds the local machine in a workgroup or
        /// SaveDbInformation succeeds. While it is empty, LoadDbInformation preselects no machine.
        /// </summary>
        private string m_WorkgroupName = String.Empty;
        /// <summary>
        /// Cleared at the start of every LoadDbInformation and set only once Connect reports
        /// CONNECTED. A failure after that point leaves it true, while the load itself returns
        /// NOT_OK.
        /// </summary>
        private bool m_UserAuthentified;
        /// <summary>
        /// Backing store of the public eCloseConnectionToServer event;
        /// RemoteClient_eCloseConnectionToServer is the only place it is raised.
        /// </summary>
        private IPEvent<ILogicSmallSetupConfigurator, ILogicRemoteClient> m_eCloseConnectionToServer = new IPEvent<ILogicSmallSetupConfigurator, ILogicRemoteClient>(false);
        /// <summary>
        /// Created by StartRemoteInstaller only while it is null. Dispose disposes and clears it,
        /// after which the next load builds a new one.
        /// </summary>
        private ILogicRemoteInstaller m_RemoteInstaller;
        /// <summary>
        /// Machines that CloseConnectionToServer has asked and that have not answered yet. Every
        /// access locks the set itself, since answers arrive through client events.
        /// </summary>
        private readonly HashSet<ILogicRemoteClient> m_ClientsAskedToClose = new HashSet<ILogicRemoteClient>();
        #endregion

        #region Constructor
        public SmallSetupConfigurator()
        {
            DatabaseName = String.Empty;
            // LocalIP falls back to the loopback address when DNS gives no other IPv4 address or
            // throws. StartRemoteInstaller then tells the server it runs on loopback.
            LocalMachineName = Environment.MachineName;
            LocalIP = IPAddress.Loopback.ToString();
            try
            {
                // Takes the first IPv4 address of this host's DNS entry that is not loopback. IPv6
                // addresses are skipped, and on a machine with several adapters the first one DNS
                // returns wins.
                IPAddress address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                if (address != null)
                {
                    LocalIP = address.ToString();
                }
            }
            catch (Exception ex)
            {
                // A lookup failure is only logged; the constructor keeps the loopback default and
                // does not throw.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Init / config files / server
        /// <summary>
        /// Init and Load both only reread the config file; neither touches the database or the
        /// remote installer.
        /// </summary>
        public void Init()
        {
            LoadConfigFiles();
        }

        /// <summary>
        /// The "Database" section of the program's config file names the primary server and the
        /// database; both are the starting values of the configurator.
        /// </summary>
        public void LoadConfigFiles()
        {
            try
            {
                DatabaseConfigSection section = new DatabaseConfigSection();
                // A section without a server or database name gives empty strings, never null. An
                // empty primary server makes IsPrimaryServer answer false.
                m_PrimaryServer = section.ServerName ?? String.Empty;
                DatabaseName = section.DatabaseName ?? String.Empty;
            }
            catch (Exception ex)
            {
                // On failure the previous server and database name stay in place.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void Load()
        {
            LoadConfigFiles();
        }

        /// <summary>
        /// Matches by text first, then by resolved addresses. "alpha" and "ALPHA " match without
        /// DNS, while an alias and the host name it resolves to match through a shared address.
        /// </summary>
        public bool IsPrimaryServer(string _address)
        {
            return SameHost(_address, m_PrimaryServer);
        }

        public bool IsWorkgroup(string _workgroupName)
        {
            // Only the argument is trimmed and null-safe, so a null or blank argument matches
            // while the remembered workgroup is empty; LoadDbInformation guards that case when
            // preselecting. Example: " Studio " matches a remembered "studio".
            return String.Equals((_workgroupName ?? String.Empty).Trim(), m_WorkgroupName, StringComparison.OrdinalIgnoreCase);
        }

        private static bool SameHost(string _a, string _b)
        {
            // Two empty values never match, so an unset primary server matches nothing.
            if (String.IsNullOrEmpty(_a) || String.IsNullOrEmpty(_b))
            {
                return false;
            }
            // The case-insensitive text match spares two DNS lookups when the names are written
            // alike.
            if (String.Equals(_a.Trim(), _b.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            try
            {
                IPAddress[] first = Dns.GetHostAddresses(_a.Trim());
                IPAddress[] second = Dns.GetHostAddresses(_b.Trim());
                // Any single shared address is enough. IPAddress compares by value, so separate
                // lookups returning the same address still match.
                return first.Intersect(second).Any();
            }
            catch (SocketException)
            {
                // A name that does not resolve makes the two hosts different rather than failing
                // the caller.
                return false;
            }
        }
        #endregion

        #region Properties
        public bool UserAuthentified
        {
            get { return m_UserAuthentified; }
        }

        /// <summary>
        /// Overwritten by every IsDatabaseAvailable call, including those made by LoadDbInformation
        /// and GetWarnings, so it reflects only the latest probe.
        /// </summary>
        public bool DatabaseAvailable { get; set; }
        /// <summary>
        /// Starts empty, then takes the config file's name. After a successful connection it takes
        /// the name LoadDbInformation was given.
        /// </summary>
        public string DatabaseName { get; set; }

        public string PrimaryServer
        {
            get { return m_PrimaryServer; }
        }

        /// <summary>
        /// Must hold an IP literal, because StartRemoteInstaller parses it with IPAddress.Parse. A
        /// host name there throws inside LoadDbInformation's catch, and the load ends as NOT_OK.
        /// </summary>
        public string LocalIP { get; set; }
        public string LocalMachineName { get; set; }
        /// <summary>
        /// Set by each LoadDbInformation that reaches the client list, to the machine flagged as
        /// local or to null.
        /// </summary>
        public ILogicRemoteClient CurrentRemoteClient { get; set; }
        public bool AutoAskInfo { get; set; }

        /// <summary>
        /// Subscriptions go straight to the IPEvent field, which is raised with this configurator
        /// and the answering machine.
        /// </summary>
        public event IPEvent<ILogicSmallSetupConfigurator, ILogicRemoteClient>.IPEventEventHandler eCloseConnectionToServer
        {
            add { m_eCloseConnectionToServer.eEvent += value; }
            remove { m_eCloseConnectionToServer.eEvent -= value; }
        }
        #endregion

        #region Db information
        /// <summary>
        /// Connects the data access layer to the database and reads its configuration. A database
        /// that answers with a bad version, bad parameters or an expired licence is not loaded.
        /// </summary>
        public ReturnCodeGeneric<ILogicSmallConfig> LoadDbInformation(string _dbName, string _dbServer, string _login, string _password)
        {
            // Stays NOT_OK with a null value on every early exit and on exception; only the full
            // path sets OK.
            ReturnCodeGeneric<ILogicSmallConfig> ret = new ReturnCodeGeneric<ILogicSmallConfig>(ReturnCode.NOT_OK, null);
            try
            {
                m_UserAuthentified = false;
                // The TCP probe, taking up to two seconds, runs before the connection attempt. An
                // unreachable server is reported as NONE_DATABASE_CONNECTED rather than plain
                // NOT_OK.
                if (!IsDatabaseAvailable(_dbName, _dbServer).ReturnValue)
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return ret;
                }
                // Blocks for up to ten seconds waiting for the connection status.
                DAConnectionStatus status = Connect(_dbName, _dbServer, _login, _password);
                if (status != DAConnectionStatus.CONNECTED)
                {
                    // Any status other than CONNECTED is logged and returned as NOT_OK.
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadDbInformation: " + _dbName + " on " + _dbServer + " answered " + status);
                    return ret;
                }
                m_UserAuthentified = true;
                // DatabaseName moves to the new database only once the connection has succeeded.
                DatabaseName = _dbName;

                ILogicConfiguration configuration = LogicStatic.Instance.LogicConfiguration;
                ILogicSmallConfig smallConfig = LogicFactory.Instance.CreateILogicSmallConfig(m_LogType);
                // The names stand as they are: DatabaseServerName carries the database name and
                // DatabaseServerIPAddress the server. GetWarnings and SendClientConfigurations
                // read them the same way round.
                smallConfig.DatabaseServerName = _dbName;
                smallConfig.DatabaseServerIPAddress = _dbServer;
                smallConfig.Users = configuration.GetUsers();
                smallConfig.UserProfiles = configuration.GetUserProfiles();
                smallConfig.Targets = configuration.GetAllTargets();
                smallConfig.Layouts = configuration.GetAllLayouts();
                smallConfig.LayoutFolders = configuration.GetAllLayoutFolders();
                smallConfig.Nearlines = configuration.GetNearlines();
                ReturnCodeGeneric<System.Collections.Generic.List<ILogicXMLUnit>> xmlUnits = configuration.GetXMLUnits();
                // A null list from GetXMLUnits leaves the XMLUnits that the factory gave the new
                // config.
                if (xmlUnits.ReturnValue != null)
                {
                    smallConfig.XMLUnits = xmlUnits.ReturnValue;
                }
                configuration.GetUsersLayouts(smallConfig.Users, smallConfig.Layouts);
                // Only the first call that gets a network configuration starts the server and
                // waits the announcement period; later calls return at once.
                StartRemoteInstaller(_dbServer, _dbName, _login, _password);
                // The config gets its own list, so machines that join later do not change it. With
                // no server, the list is empty.
                smallConfig.RemoteClients = new List<ILogicRemoteClient>(m_RemoteInstaller != null ? m_RemoteInstaller.RemoteClients : new List<ILogicRemoteClient>());
                // The first machine flagged as local becomes current. Its workgroup, if it has
                // one, replaces the remembered name.
                CurrentRemoteClient = smallConfig.RemoteClients.FirstOrDefault(c => c.IsLocalMachine);
                if (CurrentRemoteClient != null && !String.IsNullOrEmpty(CurrentRemoteClient.WorkGroup))
                {
                    m_WorkgroupName = CurrentRemoteClient.WorkGroup;
                }
                smallConfig.WorkgroupName = m_WorkgroupName;
                // Preselects the machines in the remembered workgroup. The length test matters
                // because IsWorkgroup treats a null or blank workgroup as equal to an empty name.
                // Without it, an unset workgroup would select every machine that has none.
                smallConfig.SelectedRemoteClients = smallConfig.RemoteClients.Where(c => m_WorkgroupName.Length > 0 && IsWorkgroup(c.WorkGroup)).ToList();
                ret.ReturnValue = smallConfig;
                ret.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                // An exception here, even after the connection succeeded, returns NOT_OK with a
                // null value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Opens the remote installer server once, with the network settings of the database, and
        /// gives the machines one announcement period to join it. A machine that asks this server
        /// to close its connection is announced through eCloseConnectionToServer.
        /// </summary>
        private void StartRemoteInstaller(string _dbServer, string _dbName, string _login, string _password)
        {
            // Repeat loads skip both the server creation and the wait.
            if (m_RemoteInstaller != null)
            {
                return;
            }
            // The network configuration object is disposed once the server has been built from its
            // data.
            using (LogicNetConfiguration.ILogicNetConfiguration netConfiguration = LogicFactory.Instance.CreateILogicNetConfiguration(m_LogType))
            {
                ReturnCodeGeneric<ILogicNetConfigurationData> netData = netConfiguration.LoadConfiguration(_dbServer, _dbName, _login, _password);
                // Without network data the installer stays null. The load goes on with an empty
                // client list, and the next load tries again.
                if (!netData)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "No network configuration in " + _dbName + ": no remote installer server");
                    return;
                }
                // The last argument is true when LocalIP is loopback, which is the case when the
                // constructor found no other IPv4 address.
                ILogicServer server = LogicFactory.Instance.CreateILogicServer(m_LogType, netData.ReturnValue, LocalIP, IPAddress.IsLoopback(IPAddress.Parse(LocalIP)));
                m_RemoteInstaller = LogicFactory.Instance.CreateILogicRemoteInstaller(m_LogType, server);
            }
            // Handlers are attached before Start, so a machine that joins as soon as the server
            // runs still gets its close handler.
            m_RemoteInstaller.eClientAdded += RemoteInstaller_eClientAdded;
            m_RemoteInstaller.eClientRemoved += RemoteInstaller_eClientRemoved;
            m_RemoteInstaller.Start();
            // Blocks the thread that called LoadDbInformation for the whole announcement period.
            Thread.Sleep(cstAnnouncePeriodMs);
        }

        private void RemoteInstaller_eClientAdded(ILogicRemoteInstaller _sender, ILogicRemoteClient _client)
        {
            // Every joining machine routes its close answer to the single handler below; removal
            // undoes the subscription.
            _client.eCloseConnectionToServer += RemoteClient_eCloseConnectionToServer;
        }

        private void RemoteInstaller_eClientRemoved(ILogicRemoteInstaller _sender, ILogicRemoteClient _client)
        {
            _client.eCloseConnectionToServer -= RemoteClient_eCloseConnectionToServer;
        }

        /// <summary>
        /// A machine closes its link to this server: the answers to CloseConnectionToServer make one
        /// announcement, given by the last machine asked; a machine that was not asked is announced at once.
        /// </summary>
        private void RemoteClient_eCloseConnectionToServer(ILogicRemoteClient _sender, ILogicCloseConnectionToServerData _data)
        {
            lock (m_ClientsAskedToClose)
            {
                // Trace: machines A and B were asked. A answers: it is removed, one remains, and
                // no event is raised. B answers: it is removed, none remain, and the event is
                // raised once with B. A machine that was never asked is not in the set, so its
                // answer is raised at once.
                if (m_ClientsAskedToClose.Remove(_sender) && m_ClientsAskedToClose.Count > 0)
                {
                    return;
                }
            }
            // Raised outside the lock, so subscribers never run while holding it.
            m_eCloseConnectionToServer.RaiseEvent(this, _sender);
        }

        /// <summary>
        /// Connects the shared data access connection, for the database version of the program
        /// (Version.config, as the Initializer's DatabaseConfig), and waits until its test reports a status.
        /// </summary>
        private DAConnectionStatus Connect(string _dbName, string _dbServer, string _login, string _password)
        {
            // Overwritten either by the status event or, on timeout, by RemoteDB.Status.
            DAConnectionStatus status = DAConnectionStatus.NOT_CONNECTED;
            using (ManualResetEvent answered = new ManualResetEvent(false))
            {
                IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler handler = (_sender, _status) =>
                {
                    status = _status;
                    answered.Set();
                };
                // Subscribed before Connect, so a status raised during the call itself is not
                // missed.
                DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged += handler;
                try
                {
                    // The expected database version comes from VersionsConfigSection().Database.
                    // The handler sets the wait handle when the connection test reports a status.
                    DAStatic.Instance.RemoteDB.Connect(GetType().Name, _dbServer, _dbName, _login, _password, 5, new VersionsConfigSection().Database, 2500, m_LogType, false, DatabaseType.SQLServer);
                    // On a ten-second timeout, the status is read directly from RemoteDB.
                    if (!answered.WaitOne(cstConnectTimeoutMs))
                    {
                        status = DAStatic.Instance.RemoteDB.Status;
                    }
                }
                finally
                {
                    // Unsubscribed in finally, before the using block disposes the wait handle, so
                    // a late status event cannot call Set on a disposed handle.
                    DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged -= handler;
                }
            }
            return status;
        }

        /// <summary>
        /// The database server is available when its SQL Server port accepts a connection.
        /// </summary>
        public ReturnCodeGeneric<bool> IsDatabaseAvailable(string _dbName, string _dbServer)
        {
            // An empty database name or server gives OK with false, without a probe.
            ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.OK, false);
            try
            {
                if (!String.IsNullOrEmpty(_dbName) && !String.IsNullOrEmpty(_dbServer))
                {
                    using (TcpClient client = new TcpClient())
                    {
                        // The two-second wait bounds the probe. Connected is true only if the
                        // asynchronous connect finished successfully within it.
                        IAsyncResult result = client.BeginConnect(_dbServer, cstSqlServerPort, null, null);
                        ret.ReturnValue = result.AsyncWaitHandle.WaitOne(2000) && client.Connected;
                    }
                }
            }
            catch (Exception ex)
            {
                // A connect that throws, such as one to a server name that does not resolve,
                // reports NOT_OK with false.
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Recorded even when the probe failed or threw.
            DatabaseAvailable = ret.ReturnValue;
            return ret;
        }

        /// <summary>
        /// Writes the users, targets, nearlines and XML units of the configuration to the database.
        /// The first failure stops the save; its message is the value returned.
        /// </summary>
        public ReturnCodeGeneric<string> SaveDbInformation(ILogicSmallConfig _smallConfig)
        {
            ReturnCodeGeneric<string> ret = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, String.Empty);
            try
            {
                ILogicConfiguration configuration = LogicStatic.Instance.LogicConfiguration;
                // Users are saved unconditionally. Every later step runs only while ret still
                // reports success, so the first failure's message is what comes back.
                ret = configuration.SaveUsers(_smallConfig.Users);
                // A unit added on the page (negative ID) gets its ID from the database before the targets and
                // nearlines that chose it are saved with it.
                Dictionary<int, ILogicXMLUnit> added = _smallConfig.XMLUnits.Where(u => u != null && !u.ID.IsNull && u.ID.Value < 0).ToDictionary(u => u.ID.Value);
                // The added units were collected, keyed by their negative IDs, before this save
                // runs.
                if (ret) ret = configuration.SaveXMLUnits(_smallConfig.XMLUnits, new System.Collections.Generic.List<ILogicXMLUnit>());
                // Trace: a unit added with ID -1 is saved and gets ID 42. A target and a nearline
                // whose XMLUnitID is -1 are set to 42 here, before SaveTargets and SaveNearlines
                // write them. Assigning Value on the loop variable compiles only for a reference
                // type, so the change lands on the object the target or nearline holds.
                foreach (DataPrimitif<int> unitID in _smallConfig.Targets.Where(t => t != null).Select(t => t.XMLUnitID).Concat(_smallConfig.Nearlines.Where(n => n != null).Select(n => n.XMLUnitID)))
                {
                    if (!unitID.IsNull && added.ContainsKey(unitID.Value)) unitID.Value = added[unitID.Value].ID.Value;
                }
                // CleanMode, set by RefreshListXmlUnits, goes to SaveTargets along with the
                // targets.
                if (ret) ret = configuration.SaveTargets(_smallConfig.Targets, _smallConfig.CleanMode);
                if (ret) ret = configuration.SaveNearlines(_smallConfig.Nearlines);
                if (ret) ret = configuration.LinkUsersLayouts(_smallConfig.Users, _smallConfig.LayoutFolders);
                // The workgroup is remembered only after every database write succeeded; a null
                // name becomes empty.
                if (ret) m_WorkgroupName = _smallConfig.WorkgroupName ?? String.Empty;
                // Machines are updated last, only after the database writes succeed, and their
                // results do not change ret.
                if (ret) SendClientConfigurations(_smallConfig);
            }
            catch (Exception ex)
            {
                // An exception marks the result NOT_OK but keeps whatever message the last step
                // left in it.
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Sends each selected machine the parts of its configuration that the flags mark as changed:
        /// ports (VTR engine and IPDirector remote entries), IPDrive start, database and workgroup. The VTR
        /// engine's and IPDrive's go only to a machine that has them installed: its agent writes them
        /// into the program's folder, which it has not otherwise (and stops at the packet).
        /// </summary>
        private static void SendClientConfigurations(ILogicSmallConfig _smallConfig)
        {
            // A null selection sends nothing. Each update below is sent when ApplyAllUpdates or
            // its own flag is set.
            foreach (ILogicRemoteClient client in (_smallConfig.SelectedRemoteClients ?? new List<ILogicRemoteClient>()).Where(c => c != null))
            {
                if ((_smallConfig.ApplyAllUpdates || _smallConfig.ModifyPorts) && client.VtrEngineConfig != null && client.VtrEngineConfig.IsInstalled)
                {
                    client.UpdateVtrEngineConfig(client.VtrEngineConfig);
                }
                // The IPDirector settings go out on a port or an IPDrive change, with no installed
                // check, unlike the VTR engine and IPDrive settings.
                if ((_smallConfig.ApplyAllUpdates || _smallConfig.ModifyPorts || _smallConfig.ModifyIPDrive) && client.IPDirectorConfig != null)
                {
                    client.UpdateIPDirectorConfig(client.IPDirectorConfig);
                }
                if ((_smallConfig.ApplyAllUpdates || _smallConfig.ModifyIPDrive) && client.IPDriveConfig != null && client.IPDriveConfig.IsInstalled)
                {
                    client.UpdateIPDriveConfig(client.IPDriveConfig);
                }
                if ((_smallConfig.ApplyAllUpdates || _smallConfig.ChangeDatabase) && client.DataBaseConfig != null)
                {
                    // The machine's database settings are overwritten with the config's server and
                    // database before being sent.
                    client.DataBaseConfig.Server = _smallConfig.DatabaseServerIPAddress;
                    client.DataBaseConfig.DataBaseName = _smallConfig.DatabaseServerName;
                    client.UpdateDatabaseConfig(client.DataBaseConfig);
                }
                if (_smallConfig.ApplyAllUpdates || _smallConfig.ChangeWorkgroup)
                {
                    // The workgroup change goes to every selected machine whenever the flag is
                    // set, with no per-machine condition.
                    client.ChangeWorkGroup(_smallConfig.WorkgroupName);
                }
            }
        }

        /// <summary>
        /// Checks the configuration before it is applied and lists what is wrong in its Warnings: the
        /// database, the backup devices (XML units), the nearlines, the targets and the selected
        /// machines. The value returned is true when no warning is raised.
        /// </summary>
        public ReturnCodeGeneric<bool> GetWarnings(ILogicSmallConfig _smallConfig)
        {
            // NOT_OK with false is left in place only when an exception stops the checks.
            ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                List<ILogicSmallConfigWarning> warnings = new List<ILogicSmallConfigWarning>();
                // Warnings is attached before it is filled, so after an exception the config still
                // holds the warnings found so far.
                _smallConfig.Warnings = warnings;
                // Re-probes the SQL port, taking up to two seconds and updating DatabaseAvailable.
                if (!IsDatabaseAvailable(_smallConfig.DatabaseServerName, _smallConfig.DatabaseServerIPAddress).ReturnValue)
                {
                    AddWarning(warnings, LogicSmallConfigWarningID.DatabaseNotAvailable, LogicSmallConfigTabID.Database, "Database not available", "Database '" + _smallConfig.DatabaseServerName + "' on " + _smallConfig.DatabaseServerIPAddress);
                }

                List<ILogicXMLUnit> units = (_smallConfig.XMLUnits ?? new List<ILogicXMLUnit>()).Where(u => u != null).ToList();
                if (units.Count == 0)
                {
                    AddWarning(warnings, LogicSmallConfigWarningID.NoBackupDevicesFound, LogicSmallConfigTabID.BackupDevices, "No backup device", "No backup device is configured");
                }
                else if (!units.Any(u => u.Default != null && u.Default.Value))
                {
                    // A unit whose Default is null counts as not default.
                    AddWarning(warnings, LogicSmallConfigWarningID.NoDefaultBackupDeviceFound, LogicSmallConfigTabID.BackupDevices, "No default backup device", "None of the backup devices is the default one");
                }
                // Names and paths are trimmed by Text, and an empty path is not checked.
                CheckPaths(warnings, units.Select(u => new KeyValuePair<string, string>(Text(u.Name), Text(u.BackupPath))), LogicSmallConfigWarningID.BackupDevicePathUnreachable, LogicSmallConfigTabID.BackupDevices, "Backup device path unreachable");

                List<ILogicStorage> nearlines = (_smallConfig.Nearlines ?? new List<ILogicStorage>()).Where(n => n != null).ToList();
                CheckNames(warnings, nearlines.Select(n => Text(n.Name)), LogicSmallConfigWarningID.NearlineNameEmpty, LogicSmallConfigWarningID.NearlineNameDuplicate, LogicSmallConfigTabID.Nearlines, "Nearline");
                CheckPaths(warnings, nearlines.Select(n => new KeyValuePair<string, string>(Text(n.Name), Text(n.UncPath))), LogicSmallConfigWarningID.NearlinePathUnreachable, LogicSmallConfigTabID.Nearlines, "Nearline path unreachable");

                List<ILogicTarget> targets = (_smallConfig.Targets ?? new List<ILogicTarget>()).Where(t => t != null).ToList();
                CheckNames(warnings, targets.Select(t => Text(t.Name)), LogicSmallConfigWarningID.TargetNameEmpty, LogicSmallConfigWarningID.TargetNameDuplicate, LogicSmallConfigTabID.Targets, "Target");
                CheckPaths(warnings, targets.Select(t => new KeyValuePair<string, string>(Text(t.Name), Text(t.Directory))), LogicSmallConfigWarningID.DestinationPathUnreachable, LogicSmallConfigTabID.Targets, "Destination path unreachable");

                List<ILogicRemoteClient> clients = (_smallConfig.SelectedRemoteClients ?? new List<ILogicRemoteClient>()).Where(c => c != null).ToList();
                // Versions are compared as exact strings, with empty ones left out. "5.1" and
                // "5.10" count as two versions and raise the warning, which lists both.
                List<string> versions = clients.Select(c => c.IPDirectorVersion).Where(v => !String.IsNullOrEmpty(v)).Distinct().ToList();
                if (versions.Count > 1)
                {
                    AddWarning(warnings, LogicSmallConfigWarningID.DifferentIPDirectorVersion, LogicSmallConfigTabID.None, "Different IPDirector versions", String.Join(", ", versions));
                }
                // Server numbers are made distinct per machine first, so one machine listing
                // server 3 twice does not count. Servers 3 and 7, each listed by two machines,
                // give "Server(s) 3, 7".
                List<int> sharedServers = clients.SelectMany(c => (c.LsmToManage ?? new List<int>()).Distinct()).GroupBy(l => l).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
                if (sharedServers.Count > 0)
                {
                    AddWarning(warnings, LogicSmallConfigWarningID.ServerManagedByTwoIPDirectors, LogicSmallConfigTabID.None, "Server managed by two IPDirectors", "Server(s) " + String.Join(", ", sharedServers));
                }
                // True only when no check raised a warning.
                ret.ReturnValue = warnings.Count == 0;
                ret.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        private static string Text(DataPrimitif<string> _value)
        {
            // Both a missing wrapper and a null value read as empty, so the name and path checks
            // never meet null.
            return _value == null || _value.Value == null ? String.Empty : _value.Value.Trim();
        }

        private static void AddWarning(List<ILogicSmallConfigWarning> _warnings, LogicSmallConfigWarningID _id, LogicSmallConfigTabID _tab, string _title, string _description)
        {
            // The log type is written out because this static method cannot read the instance
            // field.
            ILogicSmallConfigWarning warning = LogicFactory.Instance.CreateILogicSmallConfigWarning("LogicSmallSetupConfigurator");
            warning.ID = _id;
            warning.GotoTab = _tab;
            warning.Title = _title;
            warning.Description = _description;
            _warnings.Add(warning);
        }

        /// <summary>
        /// One warning for the empty names, one for the names given twice (case aside).
        /// </summary>
        private static void CheckNames(List<ILogicSmallConfigWarning> _warnings, IEnumerable<string> _names, LogicSmallConfigWarningID _emptyID, LogicSmallConfigWarningID _duplicateID, LogicSmallConfigTabID _tab, string _kind)
        {
            List<string> names = _names.ToList();
            // One warning, however many names are empty.
            if (names.Any(n => n.Length == 0))
            {
                AddWarning(_warnings, _emptyID, _tab, _kind + " name empty", _kind + " without a name");
            }
            // Grouping ignores case, and the key is the spelling seen first: "Edit" then "EDIT"
            // gives one warning listing "Edit".
            List<string> duplicates = names.Where(n => n.Length > 0).GroupBy(n => n, StringComparer.OrdinalIgnoreCase).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            if (duplicates.Count > 0)
            {
                AddWarning(_warnings, _duplicateID, _tab, _kind + " name duplicate", String.Join(", ", duplicates));
            }
        }

        /// <summary>
        /// One warning for the (name, path) entries whose path is given and cannot be reached.
        /// </summary>
        private static void CheckPaths(List<ILogicSmallConfigWarning> _warnings, IEnumerable<KeyValuePair<string, string>> _namePaths, LogicSmallConfigWarningID _id, LogicSmallConfigTabID _tab, string _title)
        {
            // Directory.Exists answers false rather than throwing for a missing, malformed or
            // inaccessible path. Each unreachable entry is listed as name (path) in one warning.
            List<string> unreachable = _namePaths.Where(np => np.Value.Length > 0 && !System.IO.Directory.Exists(np.Value)).Select(np => np.Key + " (" + np.Value + ")").ToList();
            if (unreachable.Count > 0)
            {
                AddWarning(_warnings, _id, _tab, _title, String.Join(", ", unreachable));
            }
        }

        /// <summary>
        /// Restores a backup file over the database, through the master database of the server.
        /// </summary>
        public ReturnCodeGeneric<bool> RestoreDatabase(string _fileName, string _dbName, string _dbServer, string _login, string _password)
        {
            ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                // A missing file or database name returns NOT_OK at once. The file is tested on
                // this machine, but RESTORE reads it on the SQL Server machine, so the path must
                // name the same file from both.
                if (String.IsNullOrEmpty(_fileName) || !File.Exists(_fileName) || String.IsNullOrEmpty(_dbName))
                {
                    return ret;
                }
                System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
                builder.DataSource = _dbServer;
                // Connects to master, since a database cannot be restored while the connection is
                // using it.
                builder.InitialCatalog = "master";
                // SQL Server authentication with the given login and password.
                builder.UserID = _login;
                builder.Password = _password;
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(builder.ConnectionString))
                using (System.Data.SqlClient.SqlCommand command = connection.CreateCommand())
                {
                    // The database name and file are passed as parameters. QUOTENAME brackets the
                    // name in the built statement, and WITH REPLACE overwrites an existing
                    // database of that name.
                    command.CommandText = "DECLARE @sql nvarchar(max) = N'RESTORE DATABASE ' + QUOTENAME(@db) + N' FROM DISK = @file WITH REPLACE'; EXEC sp_executesql @sql, N'@file nvarchar(4000)', @file";
                    command.Parameters.AddWithValue("@db", _dbName);
                    command.Parameters.AddWithValue("@file", _fileName);
                    // Ten minutes for the restore command, given in seconds.
                    command.CommandTimeout = 600;
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                // Reached only when the restore ran without throwing.
                ret.ReturnCode = ReturnCode.OK;
                ret.ReturnValue = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// The clean database backup ships beside the program.
        /// </summary>
        public string GetCleanDatabasePath()
        {
            // Resolves to a Database folder under the program's base directory. The file's
            // existence is not checked here; RestoreDatabase returns NOT_OK for a missing one.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Clean.bak");
        }

        public ReturnCodeGeneric<string> ConfigureIPSchedulerJobs()
        {
            // Passes the primary server read from the config file, which is empty if none was
            // named.
            return LogicStatic.Instance.LogicConfiguration.UpdateXMLFileHistoryParameter(m_PrimaryServer);
        }

        /// <summary>
        /// Asks the selected clients to end their link to this server; their answers come back
        /// through eCloseConnectionToServer.
        /// </summary>
        public ReturnCodeGeneric<bool> CloseConnectionToServer(ILogicSmallConfig _smallConfig)
        {
            if (_smallConfig != null && _smallConfig.SelectedRemoteClients != null)
            {
                lock (m_ClientsAskedToClose)
                {
                    // Recorded before any disconnect is sent, so an answer that comes back at once
                    // finds its machine in the set.
                    m_ClientsAskedToClose.UnionWith(_smallConfig.SelectedRemoteClients.Where(c => c != null));
                }
                foreach (ILogicRemoteClient client in _smallConfig.SelectedRemoteClients.Where(c => c != null))
                {
                    client.SentDisconnectToServer();
                }
            }
            // Always OK with true, even with a null config or selection.
            return new ReturnCodeGeneric<bool>(ReturnCode.OK, true);
        }

        /// <summary>
        /// Reads the XML units again; _clean keeps only the units of the database itself.
        /// </summary>
        public ReturnCodeGeneric<ILogicSmallConfig> RefreshListXmlUnits(bool _clean)
        {
            ReturnCodeGeneric<ILogicSmallConfig> ret = new ReturnCodeGeneric<ILogicSmallConfig>(ReturnCode.NOT_OK, null);
            try
            {
                ILogicConfiguration configuration = LogicStatic.Instance.LogicConfiguration;
                ILogicSmallConfig smallConfig = LogicFactory.Instance.CreateILogicSmallConfig(m_LogType);
                if (_clean)
                {
                    ReturnCodeGeneric<System.Collections.Generic.List<ILogicXMLUnit>> units = configuration.GetXMLUnits();
                    // A null list keeps the XMLUnits that the factory gave the new config.
                    smallConfig.XMLUnits = units.ReturnValue ?? smallConfig.XMLUnits;
                }
                else
                {
                    smallConfig.XMLUnits = configuration.GetAllXMLUnits();
                }
                // CleanMode travels with the config, so SaveDbInformation passes it to
                // SaveTargets.
                smallConfig.CleanMode = _clean;
                ret.ReturnValue = smallConfig;
                ret.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        #endregion

        public void Dispose()
        {
            // Only the remote installer is released; nulling it lets a later LoadDbInformation
            // start a new one.
            if (m_RemoteInstaller != null)
            {
                m_RemoteInstaller.Dispose();
                m_RemoteInstaller = null;
            }
        }
    }
}
