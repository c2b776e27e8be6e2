/*
 * Exposes network settings as values that are mostly read-only. These are port numbers for the
 * various services, LAN ranges, VPN and multicast addresses, a Workgroup name and a
 * ParametersLoaded flag. Only MonitoringServerPort, RemoteInstallerServerPort and
 * ServiceManagerPort have setters. The first two of these each sit beside Start and End members of
 * the same name.
 */
using System.Collections.Generic;
using System.Net;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicNetConfigurationData
    {
        int Cdm2RemotePort { get; }
        int DriveDetectorPort { get; }
        int IpdCommPort { get; }
        int IpDirctorCloseAppPort { get; }
        int IPDirectorPort { get; }
        int IpSchedulerRemotePort { get; }
        int IPTestClient { get; }
        int IPWSServicePort { get; }
        int IPWSServicePortClient { get; }
        List<IPAddressRange> LanRanges { get; }
        /// <summary>
        /// One of only three settable members; MonitoringServerPortStart and
        /// MonitoringServerPortEnd are its read-only companions.
        /// </summary>
        int MonitoringServerPort { get; set; }
        int MonitoringServerPortEnd { get; }
        int MonitoringServerPortStart { get; }
        /// <summary>
        /// A flag callers can test before relying on the other values.
        /// </summary>
        bool ParametersLoaded { get; }
        int RemoteInstallerClientInstallPort { get; }
        int RemoteInstallerClientPort { get; }
        IPAddress RemoteInstallerInstallMulticastAddress { get; }
        IPAddress RemoteInstallerMulticastAddress { get; }
        int RemoteInstallerServerPort { get; set; }
        int RemoteInstallerServerPortEnd { get; }
        int RemoteInstallerServerPortStart { get; }
        IPAddress RoutageMulticastAddress { get; }
        int RoutagePort { get; }
        int RoutageRemotePort { get; }
        int RoutageUdpServerPort { get; }
        int ServiceManagerPort { get; set; }
        int SoftwarePlayerPort { get; }
        int SynchroDBRemotePort { get; }
        List<IPAddress> VPNAddresses { get; }
        int VtrEngineRemotePort { get; }
        /// <summary>
        /// An int array rather than a single port like SoftwarePlayerPort, so callers must handle
        /// its length themselves.
        /// </summary>
        int[] SoftwarePlayerPortRange { get; }
        int IpBrowseRemotePort { get; }
        int DBActiveXRemotePort { get; }
        string Workgroup { get; }
    }
}
