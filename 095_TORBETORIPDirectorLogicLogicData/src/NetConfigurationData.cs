/*
 * Takes a snapshot of the network settings from a data-access object when it is built: ports, LAN
 * ranges, VPN addresses, multicast addresses and the workgroup. Lists, arrays and addresses are
 * taken from new collections or Clone results, not from references shared with the source object.
 * If any read throws, the exception is logged and not rethrown, so properties after the failing
 * line keep their defaults (0, null or false). Most setters are protected, so the values are fixed
 * after construction. MonitoringServerPort, RemoteInstallerServerPort and ServiceManagerPort have
 * public setters and can be changed later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class NetConfigurationData : ILogicNetConfigurationData
    {
        /// <summary>
        /// Category name passed to the log when the constructor catches an exception.
        /// </summary>
        protected string m_LogType = "LogicNetConfigurationData";

        public NetConfigurationData(DataAccess.DANetConfiguration.IDANetConfiguration _da)
        {
            try
            {
                // Assignments run in order inside one try block. A throw at any line leaves every
                // later property unset, with no signal to the caller other than the log entry.
                Cdm2RemotePort = _da.Cdm2RemotePort;
                DriveDetectorPort = _da.DriveDetectorPort;
                IPDirectorPort = _da.IPDirectorPort;
                IPTestClient = _da.IPTestClient;
                IPWSServicePort = _da.IPWSServicePort;
                IPWSServicePortClient = _da.IPWSServicePortClient;
                IpDirctorCloseAppPort = _da.IpDirctorCloseAppPort;
                IpSchedulerRemotePort = _da.IpSchedulerRemotePort;
                IpdCommPort = _da.IpdCommPort;
                // ToList gives this object its own list, so adding to or removing from the source
                // list later does not change LanRanges.
                LanRanges = _da.LanRanges.DeepClone().ToList();
                MonitoringServerPort = _da.MonitoringServerPort;
                MonitoringServerPortEnd = _da.MonitoringServerPortEnd;
                MonitoringServerPortStart = _da.MonitoringServerPortStart;
                ParametersLoaded = _da.ParametersLoaded;
                RemoteInstallerClientInstallPort = _da.RemoteInstallerClientInstallPort;
                RemoteInstallerClientPort = _da.RemoteInstallerClientPort;
                // The addresses are stored from Clone results, not from references to the source
                // object's address instances.
                RemoteInstallerInstallMulticastAddress = _da.RemoteInstallerInstallMulticastAddress.Clone();
                RemoteInstallerMulticastAddress = _da.RemoteInstallerMulticastAddress.Clone();
                RemoteInstallerServerPort = _da.RemoteInstallerServerPort;
                RemoteInstallerServerPortEnd = _da.RemoteInstallerServerPortEnd;
                RemoteInstallerServerPortStart = _da.RemoteInstallerServerPortStart;
                RoutageMulticastAddress = _da.RoutageMulticastAddress.Clone();
                RoutagePort = _da.RoutagePort;
                RoutageRemotePort = _da.RoutageRemotePort;
                RoutageUdpServerPort = _da.RoutageUdpServerPort;
                ServiceManagerPort = _da.ServiceManagerPort;
                SoftwarePlayerPort = _da.SoftwarePlayerPort;
                SynchroDBRemotePort = _da.SynchroDBRemotePort;
                // Select builds a new list of cloned addresses, so VPNAddresses shares neither the
                // list nor its elements with the data-access object.
                VPNAddresses = _da.VPNAddresses.Select(ad => ad.Clone()).ToList();
                VtrEngineRemotePort = _da.VtrEngineRemotePort;
                // ToArray copies the port range into a new array, so writes to either array do not
                // affect the other.
                SoftwarePlayerPortRange = _da.SoftwarePlayerPortRange.ToArray();
                IpBrowseRemotePort = _da.IpBrowseRemotePort;
                DBActiveXRemotePort = _da.DBActiveXRemotePort;
                // Workgroup is read last, so it stays null if any earlier read threw.
                Workgroup = _da.Workgroup;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the partly filled object is still
                // returned to whoever constructed it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #region ILogicNetConfigurationData Membres

        public int Cdm2RemotePort { get; protected set; }

        public int DriveDetectorPort { get; protected set; }

        public int IPDirectorPort { get; protected set; }

        public int IPTestClient { get; protected set; }

        public int IPWSServicePort { get; protected set; }

        public int IPWSServicePortClient { get; protected set; }

        public int IpDirctorCloseAppPort { get; protected set; }

        public int IpSchedulerRemotePort { get; protected set; }

        public int IpdCommPort { get; protected set; }

        public List<Infrastructure.InfraLibrary.IPAddressRange> LanRanges { get; protected set; }

        /// <summary>
        /// Unlike most members, this one has a public setter, so callers may override the value
        /// read at construction.
        /// </summary>
        public int MonitoringServerPort { get; set; }

        public int MonitoringServerPortEnd { get; protected set; }

        public int MonitoringServerPortStart { get; protected set; }

        /// <summary>
        /// Copied as-is from the source. The constructor does not set it from the outcome of its
        /// own copy, so it can read true even when a later line threw.
        /// </summary>
        public bool ParametersLoaded { get; protected set; }

        public int RemoteInstallerClientInstallPort { get; protected set; }

        //Remote Installer Client Port
        public int RemoteInstallerClientPort { get; protected set; }

        public System.Net.IPAddress RemoteInstallerInstallMulticastAddress { get; protected set; }

        public System.Net.IPAddress RemoteInstallerMulticastAddress { get; protected set; }

        //Remote Installer Server Port
        public int RemoteInstallerServerPort { get; set; }

        //Remote Installer Server Port End
        public int RemoteInstallerServerPortEnd { get; protected set; }

        //Remote Installer Server Port Start
        public int RemoteInstallerServerPortStart { get; protected set; }

        public System.Net.IPAddress RoutageMulticastAddress { get; protected set; }

        public int RoutagePort { get; protected set; }

        public int RoutageRemotePort { get; protected set; }

        public int RoutageUdpServerPort { get; protected set; }

        /// <summary>
        /// Also publicly settable after construction.
        /// </summary>
        public int ServiceManagerPort { get; set; }

        public int SoftwarePlayerPort { get; protected set; }

        public int SynchroDBRemotePort { get; protected set; }

        public List<System.Net.IPAddress> VPNAddresses { get; protected set; }

        public int VtrEngineRemotePort { get; protected set; }

        /// <summary>
        /// Holds the array copy made in the constructor.
        /// </summary>
        public int[] SoftwarePlayerPortRange { get; protected set; }
        public int IpBrowseRemotePort { get; protected set; }
        public int DBActiveXRemotePort { get; protected set; }
        public string Workgroup { get; protected set; }

        #endregion
    }
}
