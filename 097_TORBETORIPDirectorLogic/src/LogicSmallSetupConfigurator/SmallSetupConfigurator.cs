using System;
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
    /// targets, layouts, XML units, nearlines) through LogicConfiguration.
    /// </summary>
    internal class SmallSetupConfigurator : ILogicSmallSetupConfigurator
    {
        #region Fields
        private const int cstSqlServerPort = 1433;
        private const int cstConnectTimeoutMs = 10000;
        private readonly string m_LogType = "LogicSmallSetupConfigurator";
        private string m_PrimaryServer = String.Empty;
        private string m_WorkgroupName = String.Empty;
        private bool m_UserAuthentified;
        private IPEvent<ILogicSmallSetupConfigurator, ILogicRemoteClient> m_eCloseConnectionToServer = new IPEvent<ILogicSmallSetupConfigurator, ILogicRemoteClient>(false);
        #endregion

        #region Constructor
        public SmallSetupConfigurator()
        {
            DatabaseName = String.Empty;
            LocalMachineName = Environment.MachineName;
            LocalIP = IPAddress.Loopback.ToString();
            try
            {
                IPAddress address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                if (address != null)
                {
                    LocalIP = address.ToString();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Init / config files / server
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
                m_PrimaryServer = section.ServerName ?? String.Empty;
                DatabaseName = section.DatabaseName ?? String.Empty;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void Load()
        {
            LoadConfigFiles();
        }

        public bool IsPrimaryServer(string _address)
        {
            return SameHost(_address, m_PrimaryServer);
        }

        public bool IsWorkgroup(string _workgroupName)
        {
            return String.Equals((_workgroupName ?? String.Empty).Trim(), m_WorkgroupName, StringComparison.OrdinalIgnoreCase);
        }

        private static bool SameHost(string _a, string _b)
        {
            if (String.IsNullOrEmpty(_a) || String.IsNullOrEmpty(_b))
            {
                return false;
            }
            if (String.Equals(_a.Trim(), _b.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            try
            {
                IPAddress[] first = Dns.GetHostAddresses(_a.Trim());
                IPAddress[] second = Dns.GetHostAddresses(_b.Trim());
                return first.Intersect(second).Any();
            }
            catch (SocketException)
            {
                return false;
            }
        }
        #endregion

        #region Properties
        public bool UserAuthentified
        {
            get { return m_UserAuthentified; }
        }

        public bool DatabaseAvailable { get; set; }
        public string DatabaseName { get; set; }

        public string PrimaryServer
        {
            get { return m_PrimaryServer; }
        }

        public string LocalIP { get; set; }
        public string LocalMachineName { get; set; }
        public ILogicRemoteClient CurrentRemoteClient { get; set; }
        public bool AutoAskInfo { get; set; }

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
            ReturnCodeGeneric<ILogicSmallConfig> ret = new ReturnCodeGeneric<ILogicSmallConfig>(ReturnCode.NOT_OK, null);
            try
            {
                m_UserAuthentified = false;
                if (!IsDatabaseAvailable(_dbName, _dbServer).ReturnValue)
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return ret;
                }
                DAConnectionStatus status = Connect(_dbName, _dbServer, _login, _password);
                if (status != DAConnectionStatus.CONNECTED)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadDbInformation: " + _dbName + " on " + _dbServer + " answered " + status);
                    return ret;
                }
                m_UserAuthentified = true;
                DatabaseName = _dbName;

                ILogicConfiguration configuration = LogicStatic.Instance.LogicConfiguration;
                ILogicSmallConfig smallConfig = LogicFactory.Instance.CreateILogicSmallConfig(m_LogType);
                smallConfig.DatabaseServerName = _dbName;
                smallConfig.DatabaseServerIPAddress = _dbServer;
                smallConfig.WorkgroupName = m_WorkgroupName;
                smallConfig.Users = configuration.GetUsers();
                smallConfig.UserProfiles = configuration.GetUserProfiles();
                smallConfig.Targets = configuration.GetAllTargets();
                smallConfig.Layouts = configuration.GetAllLayouts();
                smallConfig.LayoutFolders = configuration.GetAllLayoutFolders();
                smallConfig.Nearlines = configuration.GetNearlines();
                ReturnCodeGeneric<System.Collections.Generic.List<ILogicXMLUnit>> xmlUnits = configuration.GetXMLUnits();
                if (xmlUnits.ReturnValue != null)
                {
                    smallConfig.XMLUnits = xmlUnits.ReturnValue;
                }
                configuration.GetUsersLayouts(smallConfig.Users, smallConfig.Layouts);
                ret.ReturnValue = smallConfig;
                ret.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Connects the shared data access connection and waits until its test reports a status.
        /// </summary>
        private DAConnectionStatus Connect(string _dbName, string _dbServer, string _login, string _password)
        {
            DAConnectionStatus status = DAConnectionStatus.NOT_CONNECTED;
            using (ManualResetEvent answered = new ManualResetEvent(false))
            {
                IPEvent<IDARemoteDB, DAConnectionStatus>.IPEventEventHandler handler = (_sender, _status) =>
                {
                    status = _status;
                    answered.Set();
                };
                DAStatic.Instance.RemoteDB.eTestConnectionStatusChanged += handler;
                try
                {
                    DAStatic.Instance.RemoteDB.Connect(GetType().Name, _dbServer, _dbName, _login, _password, 5, String.Empty, 2500, m_LogType, false, DatabaseType.SQLServer);
                    if (!answered.WaitOne(cstConnectTimeoutMs))
                    {
                        status = DAStatic.Instance.RemoteDB.Status;
                    }
                }
                finally
                {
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
            ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.OK, false);
            try
            {
                if (!String.IsNullOrEmpty(_dbName) && !String.IsNullOrEmpty(_dbServer))
                {
                    using (TcpClient client = new TcpClient())
                    {
                        IAsyncResult result = client.BeginConnect(_dbServer, cstSqlServerPort, null, null);
                        ret.ReturnValue = result.AsyncWaitHandle.WaitOne(2000) && client.Connected;
                    }
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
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
                ret = configuration.SaveUsers(_smallConfig.Users);
                if (ret) ret = configuration.SaveTargets(_smallConfig.Targets, _smallConfig.CleanMode);
                if (ret) ret = configuration.SaveNearlines(_smallConfig.Nearlines);
                if (ret) ret = configuration.SaveXMLUnits(_smallConfig.XMLUnits, new System.Collections.Generic.List<ILogicXMLUnit>());
                if (ret) ret = configuration.LinkUsersLayouts(_smallConfig.Users, _smallConfig.LayoutFolders);
                if (ret) m_WorkgroupName = _smallConfig.WorkgroupName ?? String.Empty;
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// The warning rules of the configuration are not part of this program: none is raised.
        /// </summary>
        public ReturnCodeGeneric<bool> GetWarnings(ILogicSmallConfig _smallConfig)
        {
            if (_smallConfig != null && _smallConfig.Warnings == null)
            {
                _smallConfig.Warnings = new System.Collections.Generic.List<ILogicSmallConfigWarning>();
            }
            return new ReturnCodeGeneric<bool>(ReturnCode.OK, _smallConfig != null);
        }

        /// <summary>
        /// Restores a backup file over the database, through the master database of the server.
        /// </summary>
        public ReturnCodeGeneric<bool> RestoreDatabase(string _fileName, string _dbName, string _dbServer, string _login, string _password)
        {
            ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                if (String.IsNullOrEmpty(_fileName) || !File.Exists(_fileName) || String.IsNullOrEmpty(_dbName))
                {
                    return ret;
                }
                System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
                builder.DataSource = _dbServer;
                builder.InitialCatalog = "master";
                builder.UserID = _login;
                builder.Password = _password;
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(builder.ConnectionString))
                using (System.Data.SqlClient.SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "DECLARE @sql nvarchar(max) = N'RESTORE DATABASE ' + QUOTENAME(@db) + N' FROM DISK = @file WITH REPLACE'; EXEC sp_executesql @sql, N'@file nvarchar(4000)', @file";
                    command.Parameters.AddWithValue("@db", _dbName);
                    command.Parameters.AddWithValue("@file", _fileName);
                    command.CommandTimeout = 600;
                    connection.Open();
                    command.ExecuteNonQuery();
                }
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
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Clean.bak");
        }

        public ReturnCodeGeneric<string> ConfigureIPSchedulerJobs()
        {
            return LogicStatic.Instance.LogicConfiguration.UpdateXMLFileHistoryParameter(m_PrimaryServer);
        }

        /// <summary>
        /// Ends the link to the selected clients; each one is announced through eCloseConnectionToServer.
        /// </summary>
        public ReturnCodeGeneric<bool> CloseConnectionToServer(ILogicSmallConfig _smallConfig)
        {
            if (_smallConfig != null && _smallConfig.SelectedRemoteClients != null)
            {
                foreach (ILogicRemoteClient client in _smallConfig.SelectedRemoteClients)
                {
                    m_eCloseConnectionToServer.RaiseEvent(this, client);
                }
            }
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
                    smallConfig.XMLUnits = units.ReturnValue ?? smallConfig.XMLUnits;
                }
                else
                {
                    smallConfig.XMLUnits = configuration.GetAllXMLUnits();
                }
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
        }
    }
}
