using System;
using System.Collections.Generic;
using System.Net;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DANetConfiguration
{
    /// <summary>
    /// Interface d'accès à la configuration réseau de IpDirector
    /// La connexion à la base de donnée doit être correctement configurée avant tout chargement de la configuration réseau
    /// Tous les ports statiques (n'ayant pas pu être défini dans la remote manager sont chargés depuis la base de données)
    /// </summary>
    interface IDANetConfiguration : IDisposable
    {
        /// <summary>
        /// Port numbers are read-only here except the monitoring, remote installer server and
        /// service manager ports, which can be assigned.
        /// </summary>
        int                         Cdm2RemotePort      { get; }
        /// <summary>
        /// Permet d'observer les changements de configuration et de faire les mise à jour nécessaires
        /// </summary>
        event IPEvent<IDANetConfiguration, object>.IPEventEventHandler    ConfigurationChanged;
        int                         DriveDetectorPort   { get; }
        int                         IpdCommPort         { get; }
        int                         IpDirctorCloseAppPort { get; } // "close app port" command to redirect to IP Director
        int                         IPDirectorPort { get; }
        int                         IpSchedulerRemotePort { get; }       // Port d'écoute des requêtes RPC de IpScheduler
        int                         IPTestClient { get; }
        int                         IPWSServicePort { get; }
        int                         IPWSServicePortClient { get; }
        /// <summary>
        /// Returns the list of All IP address ranges considered to be in the LAN
        /// </summary>
        List<IPAddressRange>        LanRanges { get; }
        /// <summary>
        /// Charge la configuration depuis la base de données
        /// </summary>
        ReturnCode                  LoadConfiguration(string _DatabaseServer, string _DatabaseName, string _UserName, string _Password);
        int                         MonitoringServerPort { get; set; }
        /// <summary>
        /// The start and end values give the range the matching assignable port is taken from.
        /// </summary>
        int                         MonitoringServerPortEnd { get; }
        int                         MonitoringServerPortStart { get; }
        /// <summary>
        /// Indique si les paramètres ont été correctement chargés depuis la remote manager
        /// </summary>
        bool                        ParametersLoaded { get; }
        int                         RemoteInstallerClientInstallPort { get; }        // Listening port of RemoteInstallerClient for the Install Packages
        int                         RemoteInstallerClientPort { get; }      // Listening port of RemoteInstallerClient for the look up packages
        /// <summary>
        /// Multicast address used to by RemoteInstaller Client to look up RemoteInstaller Server to answer to its
        /// request
        /// </summary>
        IPAddress                   RemoteInstallerInstallMulticastAddress { get; }
        /// <summary>
        /// Multicast address used to by RemoteInstaller Client to look up RemoteInstaller Server to answer to its
        /// request
        /// </summary>
        IPAddress                   RemoteInstallerMulticastAddress { get; }
        int                         RemoteInstallerServerPort { get; set; }
        int                         RemoteInstallerServerPortEnd { get; }
        int                         RemoteInstallerServerPortStart { get; }
        /// <summary>
        /// Multicast address used to discover remote IpDirector servers
        /// </summary>
        IPAddress                   RoutageMulticastAddress { get; }
        int                         RoutagePort { get; }
        /// <summary>
        /// Port used for RPC communication in routage
        /// </summary>
        int                         RoutageRemotePort { get; }
        /// <summary>
        /// Port used for UDP clients to get the IP adress of the RPC server
        /// </summary>
        int                         RoutageUdpServerPort { get; }
        /// <summary>
        /// Port d'accès au service manager
        /// </summary>
        int                         ServiceManagerPort { get; set; }
        /// <summary>
        /// Default port used by The software player for connections
        /// </summary>
        int                         SoftwarePlayerPort { get; }
        /// <summary>
        /// Port d'écoute du service de synchronisation de la base de donnée IpDirector 
        /// </summary>
        int                         SynchroDBRemotePort { get; }  // Port d'écoute du service de synchro de la base de donnée
        /// <summary>
        /// Returns the list of All IP address considered to be VPN addresses
        /// </summary>
        List<IPAddress>             VPNAddresses { get; }
        /// <summary>
        /// This is the port where VtrEngine listens for IPD requests
        /// </summary>
        int                         VtrEngineRemotePort { get;} // Port d'écoute des requêtes RPC vis à vis de VtrEngine
        /// <summary>
        /// Range of ports the software player may use beyond its default port.
        /// </summary>
        int[]                       SoftwarePlayerPortRange { get; }
        int IpBrowseRemotePort { get; }
        int DBActiveXRemotePort { get; }
        /// <summary>
        /// Workgroup name taken from the network configuration.
        /// </summary>
        string Workgroup { get; }
    }
}
