/*
 * Reads the installation's network settings from a SQL Server database and serves them as typed
 * values. LoadConfiguration runs two queries. The Net_ rows of Parameter go into a key/value
 * dictionary, and the VpnConfiguration rows go into LAN ranges and VPN addresses. All of them are
 * swapped into the object in one locked step. Port and address properties look keys up in that
 * dictionary through GetPort and GetAddress, falling back to a per-key default when a key is
 * missing or does not parse. For an object made to retry, Load keeps a 10-second timer running
 * until a load succeeds and the change event fires, and Dispose stops that timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Threading;
using TORBETOR.IPDirector.DataAccess.DANetConfiguration;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace NetConfiguration
{
    /// <summary>
    /// One LAN range of the VpnConfiguration table.
    /// </summary>
    public class Range
    {
        /// <summary>
        /// Both ends are stored as given, with no check of their order; a VpnConfiguration row
        /// without To puts the same address object in both.
        /// </summary>
        public IPAddress IPFrom;
        public IPAddress IPTo;

        public Range(IPAddress _IPFrom, IPAddress _IPTo)
        {
            IPFrom = _IPFrom;
            IPTo = _IPTo;
        }
    }

    /// <summary>
    /// The network settings of the installation, as the Remote Installer stores them in the
    /// database: the ports and multicast addresses in the Parameter table (keys "Net_..."), the
    /// LAN ranges and VPN addresses in the VpnConfiguration table. A key that is absent keeps its
    /// default. Without credentials the process's own database connection (CIpRemoteDb) is used.
    /// It is also the layered DataAccess's IDANetConfiguration (027), which the Logic (102) loads.
    /// </summary>
    public class CNetConfiguration : IDisposable, IDANetConfiguration
    {
        /// <summary>
        /// Registered once for the type when it is first used; every instance logs its load
        /// exceptions under it and passes it to CIpRemoteDb.
        /// </summary>
        private static int m_LogType = Log.CLog.Log.AddCodeDefinedApplication("NetConfiguration");

        /// <summary>
        /// Serves both as the key/value store and as the lock object for every read and reload; it
        /// is readonly so the lock target never changes, while its content is cleared and refilled
        /// on each successful load.
        /// </summary>
        private readonly Dictionary<string, string> m_Parameters = new Dictionary<string, string>();
        /// <summary>
        /// Replaced as a whole list, never edited, on each successful load; callers that kept the
        /// old reference keep seeing the old rows.
        /// </summary>
        private List<Range> m_LanRanges = new List<Range>();
        private List<IPAddress> m_VPNAddresses = new List<IPAddress>();
        /// <summary>
        /// -1 means no assigned port, and MonitoringServerPort then falls back to
        /// MonitoringServerPortStart; each successful load resets it to -1.
        /// </summary>
        private int m_MonitoringServerPort = -1;
        private bool m_ParametersLoaded;
        /// <summary>
        /// Created only by Load for a retrying object, at most one at a time; Dispose sets it to
        /// null, which the timer callback checks before raising the event.
        /// </summary>
        private Timer m_RetryTimer;
        private readonly bool m_RetryOnError;
        /// <summary>
        /// This field and m_ServiceManagerPort use -1 for not assigned; unlike
        /// m_MonitoringServerPort, a reload leaves an assigned value in place.
        /// </summary>
        private int m_RemoteInstallerServerPort = -1;
        private int m_ServiceManagerPort = -1;
        /// <summary>
        /// Raised only from the retry timer's callback after a retried load succeeds; a load that
        /// succeeds on its first try raises nothing.
        /// </summary>
        private readonly IPEvent<IDANetConfiguration, object> m_ConfigurationChanged = new IPEvent<IDANetConfiguration, object>(false);

        public CNetConfiguration()
        {
            // Uses the process's own database connection with no retry; if this load fails the
            // object keeps its defaults and ParametersLoaded stays false.
            LoadConfiguration(null);
        }

        public CNetConfiguration(string _Server, string _DataBaseName, string _UserName, string _Password)
            : this(_Server, _DataBaseName, _UserName, _Password, false)
        {
        }

        /// <summary>
        /// With _RetryOnError, a load that fails is tried again every 10 seconds until it succeeds
        /// or the object is disposed.
        /// </summary>
        public CNetConfiguration(string _Server, string _DataBaseName, string _UserName, string _Password, bool _RetryOnError)
        {
            m_RetryOnError = _RetryOnError;
            Load(_Server, _DataBaseName, _UserName, _Password);
        }

        /// <summary>The layered DataAccess's creation (DAFactory.CreateIDANetConfiguration): loaded by LoadConfiguration.</summary>
        public CNetConfiguration(bool _RetryOnError)
        {
            // No load here: until IDANetConfiguration.LoadConfiguration is called, every getter
            // returns its default and ParametersLoaded is false.
            m_RetryOnError = _RetryOnError;
        }

        /// <summary>
        /// A load that fails is tried again every 10 seconds when the object retries on error; the
        /// load that succeeds then tells ConfigurationChanged.
        /// </summary>
        private bool Load(string _Server, string _DataBaseName, string _UserName, string _Password)
        {
            SqlConnectionStringBuilder l_Builder = new SqlConnectionStringBuilder();
            // A null argument becomes an empty string, so the builder never receives null; the
            // result names a SQL login with the given user and password.
            l_Builder.DataSource = _Server ?? "";
            l_Builder.InitialCatalog = _DataBaseName ?? "";
            l_Builder.UserID = _UserName ?? "";
            l_Builder.Password = _Password ?? "";
            string l_ConnectionString = l_Builder.ConnectionString;
            if (LoadConfiguration(l_ConnectionString))
                return true;
            // The timer test stops a second failed Load from starting another timer while one is
            // already retrying.
            if (m_RetryOnError && m_RetryTimer == null)
            {
                // The callback reuses the captured connection string, so every retry targets the
                // same server and credentials; it runs on a thread-pool thread, first after 10000
                // ms and then every 10000 ms.
                m_RetryTimer = new Timer(delegate
                {
                    // The null check makes a retry that succeeds after Dispose skip the event.
                    if (LoadConfiguration(l_ConnectionString) && m_RetryTimer != null)
                    {
                        m_RetryTimer.Dispose();
                        m_ConfigurationChanged.RaiseEvent(this, this);
                    }
                }, null, 10000, 10000);
            }
            return false;
        }

        ReturnCode IDANetConfiguration.LoadConfiguration(string _DatabaseServer, string _DatabaseName, string _UserName, string _Password)
        {
            // Maps success to ReturnCode.OK and any failure, including one that starts a retry
            // timer, to NOT_OK.
            return Load(_DatabaseServer, _DatabaseName, _UserName, _Password) ? ReturnCode.OK : ReturnCode.NOT_OK;
        }

        event IPEvent<IDANetConfiguration, object>.IPEventEventHandler IDANetConfiguration.ConfigurationChanged
        {
            // Handlers go straight onto the shared IPEvent, which the retry callback raises with
            // this object as both sender and argument.
            add { m_ConfigurationChanged.eEvent += value; }
            remove { m_ConfigurationChanged.eEvent -= value; }
        }

        /// <summary>
        /// Reads both tables, through a connection of its own when a connection string is given.
        /// Returns true once the parameters are loaded.
        /// </summary>
        private bool LoadConfiguration(string _ConnectionString)
        {
            SqlConnection l_Connection = null;
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_Reader = null;
            try
            {
                const string l_ParameterQuery = "SELECT ParameterKey, ParameterValue FROM Parameter WHERE ParameterKey LIKE 'Net_%'";
                const string l_VpnQuery = "SELECT Type, [From], [To] FROM VpnConfiguration";
                // Results gather in locals first; the members change only after both queries have
                // been read, so any exception or failed Select leaves the previous configuration
                // in place.
                Dictionary<string, string> l_Parameters = new Dictionary<string, string>();
                List<Range> l_LanRanges = new List<Range>();
                List<IPAddress> l_VPNAddresses = new List<IPAddress>();

                if (_ConnectionString != null)
                {
                    l_Connection = new SqlConnection(_ConnectionString);
                    l_Connection.Open();
                    l_Reader = new SqlCommand(l_ParameterQuery, l_Connection).ExecuteReader();
                }
                else
                {
                    // Without a connection string, reading goes through CIpRemoteDb, which is
                    // destroyed in finally.
                    l_Db = new CIpRemoteDb.CIpRemoteDb("CNetConfiguration", m_LogType);
                    if (l_Db.Select(ref l_Reader, l_ParameterQuery) != TorvoLinReturnCode.General.Default.OK)
                        return false;
                }
                while (l_Reader.Read())
                {
                    // Rows with a null key or value are skipped; both sides are trimmed, and a key
                    // that repeats after trimming keeps the last value read, e.g. "Net_RoutagePort
                    // " and "Net_RoutagePort" give one entry.
                    if (!l_Reader.IsDBNull(0) && !l_Reader.IsDBNull(1))
                        l_Parameters[l_Reader.GetString(0).Trim()] = l_Reader.GetString(1).Trim();
                }
                // The first reader is closed before the second query, since both commands use one
                // connection.
                l_Reader.Close();

                if (l_Connection != null)
                    l_Reader = new SqlCommand(l_VpnQuery, l_Connection).ExecuteReader();
                else if (l_Db.Select(ref l_Reader, l_VpnQuery) != TorvoLinReturnCode.General.Default.OK)
                    return false;
                while (l_Reader.Read())
                {
                    // An unparsable or null From (or To) throws, so one bad row makes the whole
                    // load fail and return false.
                    IPAddress l_From = IPAddress.Parse(l_Reader.GetString(1));
                    // A range row without To holds a single address.
                    if (Convert.ToByte(l_Reader.GetValue(0)) == (byte)AddressType.Range)
                        l_LanRanges.Add(new Range(l_From, l_Reader.IsDBNull(2) ? l_From : IPAddress.Parse(l_Reader.GetString(2))));
                    else
                        l_VPNAddresses.Add(l_From);
                }

                lock (m_Parameters)
                {
                    // Cleared and refilled rather than replaced because the dictionary is also the
                    // lock object.
                    m_Parameters.Clear();
                    foreach (KeyValuePair<string, string> l_Pair in l_Parameters)
                        m_Parameters.Add(l_Pair.Key, l_Pair.Value);
                    m_LanRanges = l_LanRanges;
                    m_VPNAddresses = l_VPNAddresses;
                    // Dropping the assigned monitoring port lets MonitoringServerPort follow the
                    // newly loaded start value.
                    m_MonitoringServerPort = -1;
                    m_ParametersLoaded = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns after a failed Select; the
                // reader may already be closed, which Close tolerates.
                if (l_Reader != null)
                    l_Reader.Close();
                if (l_Connection != null)
                    l_Connection.Close();
                if (l_Db != null)
                    l_Db.Destroy();
            }
        }

        private int GetPort(string _Key, int _Default)
        {
            string l_Value;
            int l_Port;
            lock (m_Parameters)
            {
                // A stored value that is not an integer falls back to the default, but a stored 0
                // or negative number is returned as is; e.g. Net_IPDirectorRemotePort absent gives
                // 31013, while "32000" gives 32000.
                if (m_Parameters.TryGetValue(_Key, out l_Value) && int.TryParse(l_Value, out l_Port))
                    return l_Port;
            }
            return _Default;
        }

        /// <summary>An address that is absent or unreadable gives IPAddress.None.</summary>
        private IPAddress GetAddress(string _Key)
        {
            string l_Value;
            IPAddress l_Address;
            lock (m_Parameters)
            {
                if (m_Parameters.TryGetValue(_Key, out l_Value) && IPAddress.TryParse(l_Value, out l_Address))
                    return l_Address;
            }
            return IPAddress.None;
        }

        /// <summary>True once the tables have been read.</summary>
        public bool ParametersLoaded { get { return m_ParametersLoaded; } }

        public int IpdCommPort { get { return GetPort("Net_IpdCommPort", 0); } }
        public int IpDirctorCloseAppPort { get { return GetPort("Net_IpDirctorCloseAppPort", 0); } }
        public int IPDirectorPort { get { return GetPort("Net_IPDirectorRemotePort", 31013); } }
        public int IpSchedulerRemotePort { get { return GetPort("Net_IpSchedulerRemotePort", 31008); } }
        public int SynchroDBRemotePort { get { return GetPort("Net_SynchroDBRemotePort", 31007); } }
        public int VtrEngineRemotePort { get { return GetPort("Net_VtrEngineRemotePort", 31009); } }
        public int DriveDetectorPort { get { return GetPort("Net_DriveDetectorPort", 31014); } }
        public int DBActiveXRemotePort { get { return GetPort("Net_DBActiveXRemotePort", 0); } }
        public int RoutagePort { get { return GetPort("Net_RoutagePort", 0); } }
        public int RoutageRemotePort { get { return GetPort("Net_RoutageRemotePort", 31010); } }
        public int RoutageUdpServerPort { get { return GetPort("Net_RoutageUdpServerPort", 0); } }
        public IPAddress RoutageMulticastAddress { get { return GetAddress("Net_RoutageMulticastAddress"); } }
        public int RemoteInstallerClientPort { get { return GetPort("Net_RemoteInstallerClientPort", 0); } }
        public int RemoteInstallerClientInstallPort { get { return GetPort("Net_RemoteInstallerClientInstallPort", 0); } }
        public int RemoteInstallerServerPortStart { get { return GetPort("Net_RemoteInstallerServerPortStart", 0); } }
        public int RemoteInstallerServerPortEnd { get { return GetPort("Net_RemoteInstallerServerPortEnd", 0); } }
        public IPAddress RemoteInstallerMulticastAddress { get { return GetAddress("Net_RemoteInstallerMulticastAddress"); } }
        public IPAddress RemoteInstallerInstallMulticastAddress { get { return GetAddress("Net_RemoteInstallerInstallMultiCastAdr"); } }
        public int MonitoringServerPortStart { get { return GetPort("Net_MonitoringServerPortStart", 0); } }
        public int MonitoringServerPortEnd { get { return GetPort("Net_MonitoringServerPortEnd", 0); } }
        public int IPWSServicePort { get { return GetPort("Net_IPWSServicePort", 0); } }
        public int IPWSServicePortClient { get { return GetPort("Net_IPWSServicePortClient", 0); } }
        public int SoftwarePlayerPort { get { return GetPort("Net_SoftwarePlayerPort", 0); } }

        /// <summary>Minimum (index 0) and maximum (index 1) of the software player ports.</summary>
        public int[] SoftwarePlayerPortRange
        {
            // Each end is looked up separately, so a missing Min and a stored Max of 120 give
            // {100, 120}; the pair is not checked for order, and a new array is built on each
            // read.
            get { return new int[] { GetPort("Net_SoftwarePlayerPortRangeMin", 100), GetPort("Net_SoftwarePlayerPortRangeMax", 110) }; }
        }

        /// <summary>
        /// The port the monitoring server listens on: MonitoringServerPortStart until the server
        /// moves on to the next free one.
        /// </summary>
        public int MonitoringServerPort
        {
            // Any negative value, whether set or reset by a reload, means not assigned. With Start
            // stored as 40000 and nothing set, the result is 40000; after setting 40002 it is
            // 40002 until the next successful load.
            get { return m_MonitoringServerPort < 0 ? MonitoringServerPortStart : m_MonitoringServerPort; }
            set { m_MonitoringServerPort = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy; a reload swaps in a new list rather than changing
        /// this one.
        /// </summary>
        public List<Range> LanRanges { get { return m_LanRanges; } }

        List<IPAddressRange> IDANetConfiguration.LanRanges
        {
            // Builds a new list of IPAddressRange on each call from the current ranges, so changes
            // to it do not reach this object.
            get { return m_LanRanges.Select(l_Range => new IPAddressRange { From = l_Range.IPFrom, To = l_Range.IPTo }).ToList(); }
        }

        // The other ports the layered interface names; the assignable ones as MonitoringServerPort.
        public int Cdm2RemotePort { get { return GetPort("Net_Cdm2RemotePort", 0); } }
        public int IPTestClient { get { return GetPort("Net_IPTestClient", 0); } }
        public int IpBrowseRemotePort { get { return GetPort("Net_IpBrowseRemotePort", 0); } }
        public int RemoteInstallerServerPort
        {
            // Three-level fallback: an assigned value, then Net_RemoteInstallerServerPort, then
            // RemoteInstallerServerPortStart, which is itself 0 when absent.
            get { return m_RemoteInstallerServerPort < 0 ? GetPort("Net_RemoteInstallerServerPort", RemoteInstallerServerPortStart) : m_RemoteInstallerServerPort; }
            set { m_RemoteInstallerServerPort = value; }
        }
        public int ServiceManagerPort
        {
            get { return m_ServiceManagerPort < 0 ? GetPort("Net_ServiceManagerPort", 0) : m_ServiceManagerPort; }
            set { m_ServiceManagerPort = value; }
        }

        /// <summary>The workgroup the Remote Installer stores (Net_Workgroup); empty when none is.</summary>
        public string Workgroup
        {
            get
            {
                string l_Value;
                lock (m_Parameters)
                    return m_Parameters.TryGetValue("Net_Workgroup", out l_Value) ? l_Value : string.Empty;
            }
        }

        /// <summary>
        /// Also the live list that a reload replaces rather than edits.
        /// </summary>
        public List<IPAddress> VPNAddresses { get { return m_VPNAddresses; } }

        public void Dispose()
        {
            // The field is cleared before the timer is disposed, so a callback that checks it
            // afterwards sees null and does not raise ConfigurationChanged.
            Timer l_Timer = m_RetryTimer;
            m_RetryTimer = null;
            if (l_Timer != null)
                l_Timer.Dispose();
        }
    }
}
