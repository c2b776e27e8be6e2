using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Threading;

namespace NetConfiguration
{
    /// <summary>
    /// One LAN range of the VpnConfiguration table.
    /// </summary>
    public class Range
    {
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
    /// </summary>
    public class CNetConfiguration : IDisposable
    {
        private static int m_LogType = Log.CLog.Log.AddCodeDefinedApplication("NetConfiguration");

        private readonly Dictionary<string, string> m_Parameters = new Dictionary<string, string>();
        private List<Range> m_LanRanges = new List<Range>();
        private List<IPAddress> m_VPNAddresses = new List<IPAddress>();
        private int m_MonitoringServerPort = -1;
        private bool m_ParametersLoaded;
        private Timer m_RetryTimer;

        public CNetConfiguration()
        {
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
            SqlConnectionStringBuilder l_Builder = new SqlConnectionStringBuilder();
            l_Builder.DataSource = _Server ?? "";
            l_Builder.InitialCatalog = _DataBaseName ?? "";
            l_Builder.UserID = _UserName ?? "";
            l_Builder.Password = _Password ?? "";
            string l_ConnectionString = l_Builder.ConnectionString;
            if (!LoadConfiguration(l_ConnectionString) && _RetryOnError)
            {
                m_RetryTimer = new Timer(delegate
                {
                    if (LoadConfiguration(l_ConnectionString) && m_RetryTimer != null)
                        m_RetryTimer.Dispose();
                }, null, 10000, 10000);
            }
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
                const string l_ParameterQuery = "SELECT ParameterKey, ParameterValue FROM Parameter WHERE ParameterKey LIKE 'Net[_]%'";
                const string l_VpnQuery = "SELECT Type, [From], [To] FROM VpnConfiguration";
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
                    l_Db = new CIpRemoteDb.CIpRemoteDb("CNetConfiguration", m_LogType);
                    if (l_Db.Select(ref l_Reader, l_ParameterQuery) != TorvoLinReturnCode.General.Default.OK)
                        return false;
                }
                while (l_Reader.Read())
                {
                    if (!l_Reader.IsDBNull(0) && !l_Reader.IsDBNull(1))
                        l_Parameters[l_Reader.GetString(0).Trim()] = l_Reader.GetString(1).Trim();
                }
                l_Reader.Close();

                if (l_Connection != null)
                    l_Reader = new SqlCommand(l_VpnQuery, l_Connection).ExecuteReader();
                else if (l_Db.Select(ref l_Reader, l_VpnQuery) != TorvoLinReturnCode.General.Default.OK)
                    return false;
                while (l_Reader.Read())
                {
                    IPAddress l_From = IPAddress.Parse(l_Reader.GetString(1));
                    // A range row without To holds a single address.
                    if (Convert.ToByte(l_Reader.GetValue(0)) == (byte)AddressType.Range)
                        l_LanRanges.Add(new Range(l_From, l_Reader.IsDBNull(2) ? l_From : IPAddress.Parse(l_Reader.GetString(2))));
                    else
                        l_VPNAddresses.Add(l_From);
                }

                lock (m_Parameters)
                {
                    m_Parameters.Clear();
                    foreach (KeyValuePair<string, string> l_Pair in l_Parameters)
                        m_Parameters.Add(l_Pair.Key, l_Pair.Value);
                    m_LanRanges = l_LanRanges;
                    m_VPNAddresses = l_VPNAddresses;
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
            get { return new int[] { GetPort("Net_SoftwarePlayerPortRangeMin", 100), GetPort("Net_SoftwarePlayerPortRangeMax", 110) }; }
        }

        /// <summary>
        /// The port the monitoring server listens on: MonitoringServerPortStart until the server
        /// moves on to the next free one.
        /// </summary>
        public int MonitoringServerPort
        {
            get { return m_MonitoringServerPort < 0 ? MonitoringServerPortStart : m_MonitoringServerPort; }
            set { m_MonitoringServerPort = value; }
        }

        public List<Range> LanRanges { get { return m_LanRanges; } }

        public List<IPAddress> VPNAddresses { get { return m_VPNAddresses; } }

        public void Dispose()
        {
            Timer l_Timer = m_RetryTimer;
            m_RetryTimer = null;
            if (l_Timer != null)
                l_Timer.Dispose();
        }
    }
}
