using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    /// <summary>
    /// Remote client for Remote Installer
    /// </summary>
    internal interface ILogicRemoteClient : ICloneable
    {
        /// <summary>
        /// Set the current workgroup
        /// </summary>
        /// <param name="_NewWorkGroup">refresh requests that include workgroup</param>
        void ChangeWorkGroup(string _NewWorkGroup);
        /// <summary>
        /// Specific case for un-opened Remote Installer. 
        /// pass the int connection from a temporary clientList as a argument 
        /// to be able to communcate with this client
        /// </summary>
        /// <param name="_NewWorkGroup">the available workgroup</param>
        /// <param name="_NumUser">the server's current numUser</param>
        void ChangeWorkGroupBasedOnTempConfig(string _NewWorkGroup, ushort _NumUser, List<ILogicConnection> _Connections);
        /// <summary>
        /// Current Remote Installer ClientMode
        /// </summary>
        ClientModes ClientMode { get; }
        /// <summary>
        /// DataBase Config of this client
        /// </summary>
        ILogicDataBase DataBase { get; set; }
        /// <summary>
        /// Returns the String DB server name
        /// </summary>
        string DataBaseServer { get; }
        /// <summary>
        /// Cleans the client from it's network locks
        /// </summary>
        void Dispose();
        /// <summary>
        /// Has the client anything to receive
        /// </summary>
        bool doReceive();
        /// <summary>
        /// Sends data from the queue to the server
        /// </summary>
        void doSent();
        /// <summary>
        /// Waits for a transfert in the queue
        /// </summary>
        /// <param name="_PacketToSend">transfert to add</param>
        void EnQueueCommand(ILogicPacket _PacketToSend);
        /// <summary>
        /// Generates the current ipdirector.cfg using the matice.usr file
        /// </summary>
        void ConfigureFolders();
        /// <summary>
        /// Sends a command to restart the client and asks the server to check services status
        /// </summary>
        void StopAllApplication();
        /// <summary>
        /// Asks the client to start all services
        /// </summary>
        void StartAllApplication();
        /// <summary>
        /// Sends a command to restart the client and ask the server to check services status and then restart User Manager
        /// </summary>
        void StartUserManagerApplication();
        /// <summary>
        /// Sends a command to restart the client and ask the server to check services status and then restart Remote Installer
        /// </summary>
        void StartRemoteInstallerEditConfig();
        /// <summary>
        /// Sends a command to disconnect the client from the server
        /// </summary>
        void SentDisconnectToServer();
        /// <summary>
        /// Updates Local VtrEngineConfig Values and generates a UpdateVtrEngineConfig command for the donee machine
        /// </summary>
        /// <param name="_VtrEngineConfig">new VtrEngineConfig</param>
        void UpdateVtrEngineConfig(ILogicVtrEngineConfig _VtrEngineConfig);
        /// <summary>
        /// Updates Local RoutageConfig Values and generates a UpdateRoutageConfig command for the donee machine
        /// </summary>
        /// <param name="_RoutageConfig">new RoutageConfig</param>
        void UpdateRoutageConfig(ILogicRoutageConfig _RoutageConfig);
        /// <summary>
        /// Updates Local SynchroDBConfig Values and generates a UpdateSynchroDBConfig command for the donee machine
        /// </summary>
        /// <param name="_SynchroDBConfig">new SynchroDBConfig</param>
        void UpdateSynchroDBConfig(ILogicSynchroDBConfig _SynchroDBConfig);
        /// <summary>
        /// Updates Local IPDirectorConfig Values and generates a UpdateIPDirectorConfig command for the donee machine
        /// </summary>
        /// <param name="_IPDirectorConfig">new IPDirectorConfig</param>
        void UpdateIPDirectorConfig(ILogicIPDirectorConfig _IPDirectorConfig);
        /// <summary>
        /// Updates Local IPDriveConfig Values and generates a UpdateIPDriveConfig command for the donee machine
        /// </summary>
        /// <param name="_IPDriveConfig">new IPDriveConfig</param>
        void UpdateIPDriveConfig(ILogicIPDriveConfig _IPDriveConfig);
        /// <summary>
        /// Updates Local IPApiConfig Values and generates a UpdateIPApiConfig command for the donee machine
        /// </summary>
        /// <param name="_IPAPIConfig">new IPApiConfig</param>
        void UpdateIpAPIConfig(ILogicIpAPIConfig _IPAPIConfig);
        /// <summary>
        /// Updates Local DatabaseConfig Values and generates a UpdateDatabaseConfig command for the donee machine
        /// </summary>
        /// <param name="_DatabaseConfig">new DatabaseConfig</param>
        void UpdateDatabaseConfig(ILogicDataBase _DatabaseConfig);
        /// <summary>
        /// Gets the Infos this client's current infos
        /// </summary>
        /// <param name="_ShowSPVersion">If true the Remote Installer is sent a SoftwarePlayer Version</param>
        /// <param name="_SoftwarePlayerVersionFromFile">Specific use only</param>
        void GetInfos(bool _ShowSPVersion = false, string _SoftwarePlayerVersionFromFile = "");
        /// <summary>
        /// Each event passes the raising client as its sender, together with a typed payload.
        /// </summary>
        event IPEvent<ILogicRemoteClient, string>.IPEventEventHandler eAddDebugInfo;
        event IPEvent<ILogicRemoteClient, ILogicAskForBlockData>.IPEventEventHandler eAskForBlock;
        event IPEvent<ILogicRemoteClient, ILogicByeData>.IPEventEventHandler eBye;
        event IPEvent<ILogicRemoteClient, int>.IPEventEventHandler eClientAskDisconnect;
        event IPEvent<ILogicRemoteClient, ILogicCloseConnectionToServerData>.IPEventEventHandler eCloseConnectionToServer;
        event IPEvent<ILogicRemoteClient, bool>.IPEventEventHandler eCommandToSendChanged;
        event IPEvent<ILogicRemoteClient, ILogicDataBase>.IPEventEventHandler eDatabaseConfigChanged;
        event IPEvent<ILogicRemoteClient, ILogicDoingOperationData>.IPEventEventHandler eDoingOperationChanged;
        event IPEvent<ILogicRemoteClient, ILogicIpAPIConfig>.IPEventEventHandler eIpAPIConfigChanged;
        event IPEvent<ILogicRemoteClient, ILogicIPDirectorConfig>.IPEventEventHandler eIPDirectorConfigChanged;
        event IPEvent<ILogicRemoteClient, ILogicIPDriveConfig>.IPEventEventHandler eIPDriveConfigChanged;
        event IPEvent<ILogicRemoteClient, ILogicIPSchedulerConfig>.IPEventEventHandler eIPSchedulerConfigChanged;
        event IPEvent<ILogicRemoteClient, string>.IPEventEventHandler eMessageChanged;
        event IPEvent<ILogicRemoteClient, ILogicNeededPacketsSentData>.IPEventEventHandler eNeededPacketsSent;
        event IPEvent<ILogicRemoteClient, ILogicOkForSendVersionData>.IPEventEventHandler eOkForSendVersion;
        event IPEvent<ILogicRemoteClient, ILogicReceivingVersionData>.IPEventEventHandler eReceivingVersion;
        event IPEvent<ILogicRemoteClient, ILogicRemoteInstallerInfos>.IPEventEventHandler eRemoteInstallerInfoChanged;
        event IPEvent<ILogicRemoteClient, ILogicResendRIVersionData>.IPEventEventHandler eResendRIVersion;
        event IPEvent<ILogicRemoteClient, ILogicResendVersionData>.IPEventEventHandler eResendVersion;
        event IPEvent<ILogicRemoteClient, ILogicRoutageConfig>.IPEventEventHandler eRoutageConfigChanged;
        event IPEvent<ILogicRemoteClient, ILogicSynchroDBConfig>.IPEventEventHandler eSynchroDBConfigChanged;
        event IPEvent<ILogicRemoteClient, ILogicVersionReceivedData>.IPEventEventHandler eVersionReceived;
        event IPEvent<ILogicRemoteClient, ILogicVtrEngineConfig>.IPEventEventHandler eVtrEngineConfigChanged;
        event IPEvent<ILogicRemoteClient, ILogicZipLogsData>.IPEventEventHandler eZipLogs;
        /// <summary>
        /// Get this client's IP API Version (can be handled differently if across several remote installer version)
        /// </summary>
        string IpAPIVersion { get; }
        /// <summary>
        /// Get this client's IP Director COnfig Database Version (can be handled differently if across several remote installer version)
        /// </summary>
        string IpDirectorConfigDatabaseVersion { get; }
        /// <summary>
        /// Get this client's IP Director Version (can be handled differently if across several remote installer version)
        /// </summary>
        string IPDirectorVersion { get; }
        /// <summary>
        /// Get this client's IP Drive Version (can be handled differently if across several remote installer version)
        /// </summary>
        string IPDriveVersion { get; }
        /// <summary>
        /// Get this client's IP Scheduler Version (can be handled differently if across several remote installer version)
        /// </summary>
        string IPSchedulerVersion { get; }
        /// <summary>
        /// Get this client's Api Supported Information (can be handled differently if across several remote installer version)
        /// </summary>
        bool IsApiSupported { get; }
        /// <summary>
        /// Is the client doing an operation
        /// </summary>
        bool isDoingOperation { get; set; }
        /// <summary>
        /// Is this client's IP Director Service installed
        /// </summary>
        bool IsIpDirectorRunning { get; }
        /// <summary>
        /// Is this client the executing server for remote installer
        /// </summary>
        bool IsLocalMachine { get; }
        /// <summary>
        /// Is this client's Routage Service installed
        /// </summary>
        bool IsRoutageRunning { get; }
        /// <summary>
        /// Is this client's SynchroDB Service installed
        /// </summary>
        bool IsSynchroDBRunning { get; }
        /// <summary>
        /// Is this client's VTREngine Service installed
        /// </summary>
        bool IsVtrRunning { get; }
        /// <summary>
        /// Is this client's IP Api Service installed
        /// </summary>
        bool IsAPIRunning { get; }
        /// <summary>
        /// Is this client's IP Drive Service installed
        /// </summary>
        bool IsIPDriveRunning { get; }
        /// <summary>
        /// Is this client's IP Scheduler Service installed
        /// </summary>
        bool IsIPSchedulerRunning { get; }
        /// <summary>
        /// Is this client still connect to the server
        /// </summary>
        bool IsClientStillRunning { get; }
        /// <summary>
        /// Get this client' selected Lsm to manage
        /// </summary>
        List<int> LsmToManage { get; }
        /// <summary>
        /// Get and Set this client's IP Address
        /// </summary>
        string MachineIP { get; set; }
        /// <summary>
        /// Get and Set this client's machine name
        /// </summary>
        string MachineName { get; set; }
        /// <summary>
        /// Returns wether this client needs a machine restart to be up to date
        /// </summary>
        bool MachineNeedsToBeRestarted { get; }
        /// <summary>
        /// Get this client's current numuser
        /// </summary>
        int NumUser { get; }
        /// <summary>
        /// Get and Set this client's Remote Installer Config
        /// </summary>
        ILogicRemoteInstallerInfos RemoteInstallerInfos { get; set; }
        /// <summary>
        /// Get and Set this client's Vtr Engine Config
        /// </summary>
        ILogicVtrEngineConfig VtrEngineConfig { get; set; }
        /// <summary>
        /// Get and Set this client's Routage Config
        /// </summary>
        ILogicRoutageConfig RoutageConfig { get; set; }
        /// <summary>
        /// Get and Set this client's SynchroDB Config
        /// </summary>
        ILogicSynchroDBConfig SynchroDBConfig { get; set; }
        /// <summary>
        /// Get and Set this client's IP Director Config
        /// </summary>
        ILogicIPDirectorConfig IPDirectorConfig { get; set; }
        /// <summary>
        /// Get and Set this client's IP Drive Config
        /// </summary>
        ILogicIPDriveConfig IPDriveConfig { get; set; }
        /// <summary>
        /// Get and Set this client's Ip API Config
        /// </summary>
        ILogicIpAPIConfig IpAPIConfig { get; set; }
        /// <summary>
        /// Get and Set this client's IP Scheduler Config
        /// </summary>
        ILogicIPSchedulerConfig IPSchedulerConfig { get; set; }
        /// <summary>
        /// Get and Set this client's Database Config
        /// </summary>
        ILogicDataBase DataBaseConfig { get; set; }
        /// <summary>
        /// Is this client to be stopped when user activates a panel.
        /// </summary>
        bool RequireApplicationStop { get; set; }

        /// <summary>
        /// Get and Set this client's tempIp Director Config
        /// </summary>
        ILogicIPDirectorConfig TempIPDirectorConfig { get; set; }
        /// <summary>
        /// Get and Set this client's tempIp API Config
        /// </summary>
        ILogicIpAPIConfig TempIpAPIConfig { get; set; }
        /// <summary>
        /// Get and Set this client's temp IP Drive Config
        /// </summary>
        ILogicIPDriveConfig TempIPDriveConfig { get; set; }
        /// <summary>
        /// Get and Set this client's temp Remote Installer Config
        /// </summary>
        ILogicRemoteInstallerInfos TempRemoteInstallerInfos { get; set; }
        /// <summary>
        /// Get and Set this client's temp Vtr Engine Config
        /// </summary>
        ILogicVtrEngineConfig TempVtrEngineConfig { get; set; }
        /// <summary>
        /// Get and Set this client's temp Routage Config
        /// </summary>
        ILogicRoutageConfig TempRoutageConfig { get; set; }
        /// <summary>
        /// Get and Set this client's temp SynchroDB Config
        /// </summary>
        ILogicSynchroDBConfig TempSynchroDBConfig { get; set; }
        /// <summary>
        /// Get and Set this client's temp IP Scheduler Config
        /// </summary>
        ILogicIPSchedulerConfig TempIPSchedulerConfig { get; set; }
        /// <summary>
        /// Get and Set this client's temp Database Config
        /// </summary>
        ILogicDataBase TempDataBaseConfig { get; set; }
        /// <summary>
        /// Get this client's Routage Version
        /// </summary>
        string RoutageVersion { get; }
        /// <summary>
        /// Get this client's machine Serial Number
        /// </summary>
        uint SerialNumber { get; }
        /// <summary>
        /// Get this client's Lsm Share Config for Synchrodb
        /// </summary>
        CIPRemoteConstants.RessourceShareConfig ShareLsmConfig { get; }
        /// <summary>
        /// Get this client's SynchroDB Version
        /// </summary>
        string SynchroDBVersion { get; }
        /// <summary>
        /// Get this client's Workgroup
        /// </summary>
        string WorkGroup { get; }
        /// <summary>
        /// Get and Set this client's current message
        /// </summary>
        string Message { get; set; }
        /// <summary>
        /// Is this client's config loaded
        /// </summary>
        bool ConfigLoaded { get; set; }

    }
}
