using System;
using System.Collections.Generic;
using System.Net;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    /// <summary>
    /// Port and address configuration. It inherits IDisposable, so instances can be used in a using
    /// statement.
    /// </summary>
    internal interface IInfraRoutingConfiguration : IDisposable
    {
        /// <summary>
        /// Will be true when the parameters are loaded from XML file
        /// </summary>
        bool ParametersLoaded { get; }
        /// <summary>
        /// IPDirector Application port to communicate between each other
        /// </summary>
        int IpdCommPort { get; }
        /// <summary>
        /// To deprecated, will be in IPDirectorService
        /// </summary>
        int RoutagePort { get; }
        /// <summary>
        /// To deprecated, used to communicate between Routages
        /// </summary>
        int RoutageUdpServerPort { get; }
        /// <summary>
        /// Client RemoteInstaller Port
        /// </summary>
        int RemoteInstallerClientPort { get; }
        /// <summary>
        /// Client RemoteInstaller port used for Updating
        /// </summary>
        int RemoteInstallerClientInstallPort { get; }
        /// <summary>
        /// Port used for remote installation for starting port value
        /// </summary>
        int RemoteInstallerServerPortStart { get; }
        /// <summary>
        /// Port used for remote installation for ending port value
        /// </summary>
        int RemoteInstallerServerPortEnd { get; }
        /// <summary>
        /// Port to close a remotely a aplication
        /// </summary>
        int IpDirctorCloseAppPort { get; }
        /// <summary>
        /// Port to SynchroDB to check status of other applications
        /// </summary>
        int SynchroDBRemotePort { get; }
        /// <summary>
        /// to deprecated
        /// </summary>
        int IpSchedulerRemotePort { get; }
        /// <summary>
        /// to deprecated
        /// </summary>
        int VtrEngineRemotePort { get; }
        /// <summary>
        /// to deprecated
        /// </summary>
        int Cdm2RemotePort { get; }
        /// <summary>
        /// IPDirector Server port
        /// </summary>
        int IPDirectorPort { get; }
        /// <summary>
        /// DriveDetector Server port
        /// </summary>
        int DriveDetectorPort { get; }
        /// <summary>
        /// Port for IPWSService talking for example to SynchroDB
        /// </summary>
        int IPWSServicePort { get; }
        /// <summary>
        /// Port for User to connect to the IPWSService
        /// </summary>
        int IPWSServicePortClient { get; }
        /// <summary>
        /// Port for testing with IPWSService when used in Stand Alone mode
        /// </summary>
        int IPTestClient { get; }
        /// <summary>
        /// Start of the port range for Monitoring Servers
        /// </summary>
        int MonitoringServerPortStart { get; }
        /// <summary>
        /// End of the port range for Monitoring Servers
        /// </summary>
        int MonitoringServerPortEnd { get; }
        /// <summary>
        /// To deprecated
        /// </summary>
        int SoftwarePlayerPort { get; }
        /// <summary>
        /// To deprecated
        /// </summary>
        int[] SoftwarePlayerPortRange { get; }

        /// <summary>
        /// Port used by RemoteInstaller for remote Installation of the applications
        /// </summary>
        int RemoteInstallerServerPort { get; set; }
        /// <summary>
        /// Port used by MonitoringServer to get Images from video cards, must be in the range from MonitoringServerPortStart and MonitoringServerPortEnd
        /// </summary>
        int MonitoringServerPort { get; set; }
        /// <summary>
        /// Used by IpDirector and IPWSService when not used in Monocast mode
        /// </summary>
        int RoutageRemotePort { get; }
        /// <summary>
        /// Used by ServiceMonitor to know status of Services
        /// </summary>
        int ServiceManagerPort { get; set; }

        /// <summary>
        /// Address to Broadcast the RoutageUdpServer
        /// </summary>
        IPAddress RoutageMulticastAddress { get; }
        /// <summary>
        /// to deprecated
        /// </summary>
        IPAddress RemoteInstallerMulticastAddress { get; }
        /// <summary>
        /// to deprecated
        /// </summary>
        IPAddress RemoteInstallerInstallMulticastAddress { get; }
        /// <summary>
        /// List of Ip Address Range for the Lan, if not set (empty) then the IP used for routing will be the first one that responding to localhost request (default order quering), only IpV4 will be taken in count here
        /// </summary>
        List<InfraIPAddressRange> LanRanges{get;}
        /// <summary>
        /// List of VPN Ip Addresses
        /// </summary>
        List<IPAddress> VPNAddresses { get; }

    }
}
