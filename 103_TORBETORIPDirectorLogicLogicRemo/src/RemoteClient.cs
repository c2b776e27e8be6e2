/*
 * Tracks one remote installer peer connected over a Socket: it caches the configuration and status
 * of each subsystem the peer reports, derives status values such as workgroup, versions and
 * running flags from them, and turns caller requests into packets. Outgoing work always passes
 * through m_CommandToSend: request methods call EnQueueCommand, which raises
 * eCommandToSendChanged, and doSent later drains the queue onto the socket in FIFO order. Incoming
 * data is pulled by polling doReceive, which parses every packet in one read, swaps cached configs
 * and raises a change event only when the new content differs. The constructor seeds every cache
 * with factory defaults and queues a GetInfos request. Dispose queues Bye, then shuts down and
 * releases the socket, after which both doSent and doReceive do nothing.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic;
using LogicProtocol = RemoteProtocol.Protocol;


namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    /// <summary>
    /// One instance per connected peer socket, with three roles: a cache of the peer's reported
    /// state, a send queue for requests to it, and a set of events for whoever displays or reacts
    /// to that state.
    /// </summary>
    internal class RemoteClient : IDisposable, ILogicRemoteClient, ICloneable
    {
        #region variables
        /// <summary>
        /// Each private IPEvent backs the public event of the same name; the public add/remove
        /// accessors only forward handlers to its eEvent, and the class fires it with
        /// RaiseEvent(this, payload) so handlers receive this client as sender.
        /// </summary>
        IPEvent<ILogicRemoteClient, String>            m_AddDebugInfo = new IPEvent<ILogicRemoteClient, string>(false);
        IPEvent<ILogicRemoteClient, int>               m_ClientAskDisconnect = new IPEvent<ILogicRemoteClient, int>(false);
        IPEvent<ILogicRemoteClient, ILogicByeData>                  m_Bye = new IPEvent<ILogicRemoteClient, ILogicByeData>(false);
        IPEvent<ILogicRemoteClient, ILogicCloseConnectionToServerData>               m_CloseConnectionToServer = new IPEvent<ILogicRemoteClient, ILogicCloseConnectionToServerData>(false);

        /// <summary>
        /// Subscribing here attaches the handler to m_AddDebugInfo, which doSent and doReceive fire
        /// with a text line for each packet sent, each read and each packet parsed.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, String>.IPEventEventHandler eAddDebugInfo
        {
            add { m_AddDebugInfo.eEvent += value; }
            remove { m_AddDebugInfo.eEvent -= value; }
        }
        /// <summary>
        /// Fired with the socket error code when a send or receive hits a disconnect-class error,
        /// or with 0 when the peer sends Bye.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, int>.IPEventEventHandler eClientAskDisconnect
        {
            add { m_ClientAskDisconnect.eEvent += value; }
            remove { m_ClientAskDisconnect.eEvent -= value; }
        }
        /// <summary>
        /// Nothing in this class raises m_Bye; a received Bye is reported through
        /// eClientAskDisconnect instead.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, ILogicByeData>.IPEventEventHandler eBye
        {
            add { m_Bye.eEvent += value; }
            remove { m_Bye.eEvent -= value; }
        }
        /// <summary>
        /// Fired by doReceive when the peer sends CloseConnectionToServer, the same command
        /// SentDisconnectToServer queues towards the peer.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, ILogicCloseConnectionToServerData>.IPEventEventHandler eCloseConnectionToServer
        {
            add { m_CloseConnectionToServer.eEvent += value; }
            remove { m_CloseConnectionToServer.eEvent -= value; }
        }

        /// <summary>
        /// Fired from doReceive only after the matching cached config has been replaced with
        /// content that differs by Equals; the payload is the newly stored object.
        /// </summary>
        IPEvent<ILogicRemoteClient, ILogicIPDirectorConfig>    m_IPDirectorConfigChanged = new IPEvent<ILogicRemoteClient, ILogicIPDirectorConfig>(false);
        IPEvent<ILogicRemoteClient, ILogicSynchroDBConfig>     m_SynchroDBConfigChanged = new IPEvent<ILogicRemoteClient, ILogicSynchroDBConfig>(false);
        IPEvent<ILogicRemoteClient, ILogicIPDriveConfig>       m_IPDriveConfigChanged = new IPEvent<ILogicRemoteClient, ILogicIPDriveConfig>(false);
        IPEvent<ILogicRemoteClient, ILogicIpAPIConfig>         m_IpAPIConfigChanged = new IPEvent<ILogicRemoteClient, ILogicIpAPIConfig>(false);
        IPEvent<ILogicRemoteClient, ILogicIPSchedulerConfig>   m_IPSchedulerConfigChanged = new IPEvent<ILogicRemoteClient, ILogicIPSchedulerConfig>(false);
        IPEvent<ILogicRemoteClient, ILogicRoutageConfig>       m_RoutageConfigChanged = new IPEvent<ILogicRemoteClient, ILogicRoutageConfig>(false);
        IPEvent<ILogicRemoteClient, ILogicVtrEngineConfig>     m_VtrEngineConfigChanged = new IPEvent<ILogicRemoteClient, ILogicVtrEngineConfig>(false);
        IPEvent<ILogicRemoteClient, ILogicDataBase>            m_DatabaseConfigChanged = new IPEvent<ILogicRemoteClient, ILogicDataBase>(false);
        IPEvent<ILogicRemoteClient, ILogicRemoteInstallerInfos>      m_RemoteInstallerInfoChanged = new IPEvent<ILogicRemoteClient, ILogicRemoteInstallerInfos>(false);
        /// <summary>
        /// Carries the running-operation text from a RunningOp reply; it fires only when the text
        /// differs from m_Message.
        /// </summary>
        IPEvent<ILogicRemoteClient, String>                    m_MessageChanged = new IPEvent<ILogicRemoteClient, String>(false);
        /// <summary>
        /// Fired with scaled progress from RunningOp, and with fresh operation data after
        /// StopRunningOp, each Update* reply and before some workgroup updates are queued.
        /// </summary>
        IPEvent<ILogicRemoteClient, ILogicDoingOperationData>                  m_DoingOperationChanged = new IPEvent<ILogicRemoteClient, ILogicDoingOperationData>(false);
        /// <summary>
        /// The events from here to m_AskForBlock carry no comparison: each matching inbound command
        /// always raises its event with a new factory-made payload.
        /// </summary>
        IPEvent<ILogicRemoteClient, ILogicResendRIVersionData>                 m_ResendRIVersion = new IPEvent<ILogicRemoteClient, ILogicResendRIVersionData>(false);
        IPEvent<ILogicRemoteClient, ILogicResendVersionData>                   m_ResendVersion = new IPEvent<ILogicRemoteClient, ILogicResendVersionData>(false);
        IPEvent<ILogicRemoteClient, ILogicZipLogsData>                         m_ZipLogs = new IPEvent<ILogicRemoteClient, ILogicZipLogsData>(false);
        IPEvent<ILogicRemoteClient, ILogicOkForSendVersionData>                m_OkForSendVersion = new IPEvent<ILogicRemoteClient, ILogicOkForSendVersionData>(false);
        IPEvent<ILogicRemoteClient, ILogicReceivingVersionData>                m_ReceivingVersion = new IPEvent<ILogicRemoteClient, ILogicReceivingVersionData>(false);
        IPEvent<ILogicRemoteClient, ILogicVersionReceivedData>                 m_VersionReceived = new IPEvent<ILogicRemoteClient, ILogicVersionReceivedData>(false);
        IPEvent<ILogicRemoteClient, ILogicNeededPacketsSentData>               m_NeededPacketsSent = new IPEvent<ILogicRemoteClient, ILogicNeededPacketsSentData>(false);
        IPEvent<ILogicRemoteClient, ILogicAskForBlockData>                     m_AskForBlock = new IPEvent<ILogicRemoteClient, ILogicAskForBlockData>(false);

        /// <summary>
        /// The events below, down to eAskForBlock, all forward the same way to their private
        /// IPEvent; only the payload type differs.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, ILogicIPDirectorConfig>.IPEventEventHandler     eIPDirectorConfigChanged
        {
            add { m_IPDirectorConfigChanged.eEvent += value; }
            remove { m_IPDirectorConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicSynchroDBConfig>.IPEventEventHandler      eSynchroDBConfigChanged
        {
            add { m_SynchroDBConfigChanged.eEvent += value; }
            remove { m_SynchroDBConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicIPDriveConfig>.IPEventEventHandler        eIPDriveConfigChanged
        {
            add { m_IPDriveConfigChanged.eEvent += value; }
            remove { m_IPDriveConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicIpAPIConfig>.IPEventEventHandler          eIpAPIConfigChanged
        {
            add { m_IpAPIConfigChanged.eEvent += value; }
            remove { m_IpAPIConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicIPSchedulerConfig>.IPEventEventHandler    eIPSchedulerConfigChanged
        {
            add { m_IPSchedulerConfigChanged.eEvent += value; }
            remove { m_IPSchedulerConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicRoutageConfig>.IPEventEventHandler        eRoutageConfigChanged
        {
            add { m_RoutageConfigChanged.eEvent += value; }
            remove { m_RoutageConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicVtrEngineConfig>.IPEventEventHandler      eVtrEngineConfigChanged
        {
            add { m_VtrEngineConfigChanged.eEvent += value; }
            remove { m_VtrEngineConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicDataBase>.IPEventEventHandler             eDatabaseConfigChanged
        {
            add { m_DatabaseConfigChanged.eEvent += value; }
            remove { m_DatabaseConfigChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicRemoteInstallerInfos>.IPEventEventHandler eRemoteInstallerInfoChanged
        {
            add { m_RemoteInstallerInfoChanged.eEvent += value; }
            remove { m_RemoteInstallerInfoChanged.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, String>.IPEventEventHandler                     eMessageChanged
        {
            add { m_MessageChanged.eEvent += value; }
            remove { m_MessageChanged.eEvent -= value; }
        }
        /// <summary>
        /// Handlers here cannot rely on isDoingOperation, because doReceive sets m_DoingOperation
        /// only for RunningOp, not for the replies that end an operation.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, ILogicDoingOperationData>.IPEventEventHandler                   eDoingOperationChanged
        {
            add { m_DoingOperationChanged.eEvent += value; }
            remove { m_DoingOperationChanged.eEvent -= value; }
        }
        /// <summary>
        /// Raised when a ResendRIVersion reply arrives; the payload is empty factory data, so the
        /// event itself is the signal.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, ILogicResendRIVersionData>.IPEventEventHandler                  eResendRIVersion
        {
            add { m_ResendRIVersion.eEvent += value; }
            remove { m_ResendRIVersion.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicResendVersionData>.IPEventEventHandler                    eResendVersion
        {
            add { m_ResendVersion.eEvent += value; }
            remove { m_ResendVersion.eEvent -= value; }
        }
        /// <summary>
        /// Its payload is built straight from the packet's three arguments, so a packet whose
        /// arguments have other types fails the cast and never reaches handlers.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, ILogicZipLogsData>.IPEventEventHandler                          eZipLogs
        {
            add { m_ZipLogs.eEvent += value; }
            remove { m_ZipLogs.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicOkForSendVersionData>.IPEventEventHandler                 eOkForSendVersion
        {
            add { m_OkForSendVersion.eEvent += value; }
            remove { m_OkForSendVersion.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicReceivingVersionData>.IPEventEventHandler                 eReceivingVersion
        {
            add { m_ReceivingVersion.eEvent += value; }
            remove { m_ReceivingVersion.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicVersionReceivedData>.IPEventEventHandler                  eVersionReceived
        {
            add { m_VersionReceived.eEvent += value; }
            remove { m_VersionReceived.eEvent -= value; }
        }
        public event IPEvent<ILogicRemoteClient, ILogicNeededPacketsSentData>.IPEventEventHandler                eNeededPacketsSent
        {
            add { m_NeededPacketsSent.eEvent += value; }
            remove { m_NeededPacketsSent.eEvent -= value; }
        }
        /// <summary>
        /// Handlers get an AskForBlockData holding a block number narrowed to UInt16 in doReceive.
        /// </summary>
        public event IPEvent<ILogicRemoteClient, ILogicAskForBlockData>.IPEventEventHandler                      eAskForBlock
        {
            add { m_AskForBlock.eEvent += value; }
            remove { m_AskForBlock.eEvent -= value; }
        }

        /// <summary>
        /// Fired with true after every EnQueueCommand, signalling that the queue holds packets for
        /// doSent to flush.
        /// </summary>
        IPEvent<ILogicRemoteClient, bool> m_CommandToSendChanged = new IPEvent<ILogicRemoteClient, bool>(false);
        public event IPEvent<ILogicRemoteClient, bool>.IPEventEventHandler eCommandToSendChanged
        {
            add { m_CommandToSendChanged.eEvent += value; }
            remove { m_CommandToSendChanged.eEvent -= value; }
        }

        /// <summary>
        /// Category tag passed with every logged exception; being a field initializer, it is set
        /// before the constructor body runs, so the constructor's own catch can use it.
        /// </summary>
        protected string m_LogType = "REMOTE_INSTALLER_CLIENT";

        #endregion

        /// <summary>
        /// Picks the workgroup from the config that matches the peer's client mode; any other mode
        /// yields an empty string. It reads m_RemoteInstallerInfos without a null check, unlike
        /// SerialNumber and ClientMode.
        /// </summary>
        public string WorkGroup
        {
            get
            {
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.Routage)
                    return m_RoutageConfig.WorkGroup;
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IPDrive)
                    return m_IPDriveConfig.WorkGroup;
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IpAPI)
                    return m_IpAPIConfig.WorkGroup;
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// Starts as the IP text taken from the socket endpoint; only callers or Clone change it,
        /// since doReceive never writes it.
        /// </summary>
        public string MachineName
        {
            get { return m_MachineName; } set { m_MachineName = value; }
        }
        public string MachineIP
        {
            get { return m_MachineIP; } set { m_MachineIP = value; }
        }
        /// <summary>
        /// Only Routage mode has a user number here; every other mode returns -1.
        /// </summary>
        public int NumUser
        {
            get
            {
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.Routage)
                    return m_RoutageConfig.NumUser;
                else
                    return -1;
            }
        }
        /// <summary>
        /// Returns 0 when no installer info is held, instead of throwing.
        /// </summary>
        public uint SerialNumber
        {
            get { if( m_RemoteInstallerInfos != null) return m_RemoteInstallerInfos.SerialNumber; else return 0;  }
        }
        /// <summary>
        /// Falls back to Routage when no installer info is held, so code switching on ClientMode
        /// treats an unknown peer as a Routage client.
        /// </summary>
        public ClientModes ClientMode
        {
            get { if (m_RemoteInstallerInfos != null) return m_RemoteInstallerInfos.ClientMode; else return ClientModes.Routage; }
        }
        /// <summary>
        /// Reads straight through the cached SynchroDB config, so it throws if SynchroDBConfig was
        /// set to null.
        /// </summary>
        public CIPRemoteConstants.RessourceShareConfig ShareLsmConfig
        {
            get { return m_SynchroDBConfig.ShareLsmConfig; }
        }
        /// <summary>
        /// Returns the cached config's own list, not a copy, so changes made by a caller land in
        /// the cached object.
        /// </summary>
        public List<Int32> LsmToManage
        {
            get { return m_SynchroDBConfig.LsmToManage; }
        }
        /// <summary>
        /// Empty string when no database config is held.
        /// </summary>
        public string DataBaseServer
        {
            get { if (m_DataBaseConfig != null) return m_DataBaseConfig.Server; else return ""; }
        }
        /// <summary>
        /// DataBase and DataBaseConfig both read and write m_DataBaseConfig, so setting either one
        /// replaces the value seen through the other.
        /// </summary>
        public ILogicDataBase DataBase
        {
            get { return m_DataBaseConfig; } set { m_DataBaseConfig = value; }
        }
        public string IpDirectorConfigDatabaseVersion
        {
            get { if (m_IPDirectorConfig != null) return m_IPDirectorConfig.DatabaseVersion; else return ""; }
        }
        /// <summary>
        /// The delegate named EventHandler declared just below hides System.EventHandler inside
        /// this class, so this static event takes handlers with no parameters; the class itself
        /// never raises it.
        /// </summary>
        public static event EventHandler OnDoingOperationChanged;
        public delegate void EventHandler();
        /// <summary>
        /// False until the first RunningOp reply with progress arguments creates m_DoingOperation;
        /// before that, setting this property changes nothing.
        /// </summary>
        public bool isDoingOperation
        {
            get { return (m_DoingOperation != null && m_DoingOperation.OperationInProgress); }
            set { if (m_DoingOperation != null) m_DoingOperation.OperationInProgress = value; }
        }

        // Informations of sub process to know if he is still running
        public bool IsIpDirectorRunning
        {
            get
            {
                // Counts IPDirector as running unless it is NotInstalled or ProcessDisable; unlike
                // the checks below, a Stop status is not excluded here.
                if (m_IPDirectorConfig != null && (m_IPDirectorConfig.Status != EnumStatus.NotInstalled && m_IPDirectorConfig.Status != EnumStatus.ProcessDisable))
                    return true;
                else
                    return false;
            }
        }
        public bool IsSynchroDBRunning
        {
            get
            {
                // Running means any status other than NotInstalled, Stop or ProcessDisable, so
                // NotResponding counts as running; a null config counts as not running.
                if (m_SynchroDBConfig != null && (m_SynchroDBConfig.Status != EnumStatus.NotInstalled && m_SynchroDBConfig.Status != EnumStatus.Stop && m_SynchroDBConfig.Status != EnumStatus.ProcessDisable))
                    return true;
                else
                    return false;
            }
        }
        public bool IsRoutageRunning
        {
            get
            {
                // Same rule as SynchroDB: every status except NotInstalled, Stop and
                // ProcessDisable counts as running.
                if (m_RoutageConfig != null && (m_RoutageConfig.Status != EnumStatus.NotInstalled && m_RoutageConfig.Status != EnumStatus.Stop && m_RoutageConfig.Status != EnumStatus.ProcessDisable))
                    return true;
                else
                    return false;
            }
        }
        public bool IsVtrRunning
        {
            get
            {
                // Same three excluded statuses as the other subsystem checks.
                if (m_VtrEngineConfig != null && (m_VtrEngineConfig.Status != EnumStatus.NotInstalled && m_VtrEngineConfig.Status != EnumStatus.Stop && m_VtrEngineConfig.Status != EnumStatus.ProcessDisable))
                    return true;
                else
                    return false;
            }
        }
        public bool IsAPIRunning
        {
            get
            {
                // Same rule for the API subsystem: every status outside the three excluded ones
                // counts as running.
                if (m_IpAPIConfig != null && (m_IpAPIConfig.Status != EnumStatus.NotInstalled && m_IpAPIConfig.Status != EnumStatus.Stop && m_IpAPIConfig.Status != EnumStatus.ProcessDisable))
                    return true;
                else
                    return false;
            }
        }
        public bool IsIPDriveRunning
        {
            get
            {
                // Same rule for IPDrive: a null config or one of the three excluded statuses means
                // not running.
                if (m_IPDriveConfig != null && (m_IPDriveConfig.Status != EnumStatus.NotInstalled && m_IPDriveConfig.Status != EnumStatus.Stop && m_IPDriveConfig.Status != EnumStatus.ProcessDisable))
                    return true;
                else
                    return false;
            }
        }
        public bool IsIPSchedulerRunning
        {
            get
            {
                // For IPScheduler, doReceive maps the text "Service Not Installed" to Stop, so
                // that case counts as not running here.
                if (m_IPSchedulerConfig != null && (m_IPSchedulerConfig.Status != EnumStatus.NotInstalled && m_IPSchedulerConfig.Status != EnumStatus.Stop && m_IPSchedulerConfig.Status != EnumStatus.ProcessDisable))
                    return true;
                else
                    return false;
            }
        }

        public bool IsClientStillRunning
        {
            get
            {
                // True as soon as any one subsystem check passes; for example, a peer with only
                // SynchroDB reporting Running gives true even if every other config says
                // NotInstalled.
                if (IsIpDirectorRunning || IsRoutageRunning || IsSynchroDBRunning || IsIPSchedulerRunning || IsVtrRunning || IsIPDriveRunning || IsAPIRunning)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Plain accessors over the cached configs, used by Clone to copy state onto another
        /// client; setters replace the cache without raising any change event.
        /// </summary>
        public ILogicRemoteInstallerInfos RemoteInstallerInfos
        {
            get { return m_RemoteInstallerInfos; } set { m_RemoteInstallerInfos = value; }
        }
        public ILogicVtrEngineConfig VtrEngineConfig
        {
            get { return m_VtrEngineConfig; } set { m_VtrEngineConfig = value; }
        }
        public ILogicRoutageConfig RoutageConfig
        {
            get { return m_RoutageConfig; } set { m_RoutageConfig = value; }
        }
        public ILogicSynchroDBConfig SynchroDBConfig
        {
            get { return m_SynchroDBConfig; } set { m_SynchroDBConfig = value; }
        }
        public ILogicIPDirectorConfig IPDirectorConfig
        {
            get { return m_IPDirectorConfig; } set { m_IPDirectorConfig = value; }
        }
        public ILogicIPDriveConfig IPDriveConfig
        {
            get { return m_IPDriveConfig; } set { m_IPDriveConfig = value; }
        }
        public ILogicIpAPIConfig IpAPIConfig
        {
            get { return m_IpAPIConfig; } set { m_IpAPIConfig = value; }
        }
        public ILogicIPSchedulerConfig IPSchedulerConfig
        {
            get { return m_IPSchedulerConfig; } set { m_IPSchedulerConfig = value; }
        }
        public ILogicDataBase DataBaseConfig
        {
            get { return m_DataBaseConfig; } set { m_DataBaseConfig = value; }
        }
        /// <summary>
        /// The Temp* properties are plain auto-properties that doReceive never writes; they stay
        /// null until a caller sets them, and ChangeWorkGroupBasedOnTempConfig reads the installer
        /// infos and the Routage, IPDrive and API ones.
        /// </summary>
        public ILogicRemoteInstallerInfos TempRemoteInstallerInfos { get; set; }
        public ILogicVtrEngineConfig TempVtrEngineConfig { get; set; }
        public ILogicRoutageConfig TempRoutageConfig { get; set; }
        public ILogicSynchroDBConfig TempSynchroDBConfig { get; set; }
        public ILogicIPDirectorConfig TempIPDirectorConfig { get; set; }
        public ILogicIPDriveConfig TempIPDriveConfig { get; set; }
        public ILogicIpAPIConfig TempIpAPIConfig { get; set; }
        public ILogicIPSchedulerConfig TempIPSchedulerConfig { get; set; }
        public ILogicDataBase TempDataBaseConfig { get; set; }
        /// <summary>
        /// No null check: throws if RemoteInstallerInfos has been set to null.
        /// </summary>
        public bool MachineNeedsToBeRestarted
        {
            get { return m_RemoteInstallerInfos.MachineNeedsToBeRestarted; }
        }
        /// <summary>
        /// Shows "Not Installed" both when the config is missing and when it reports IsInstalled
        /// false; the other version getters follow the same rule, except IPSchedulerVersion.
        /// </summary>
        public string IPDirectorVersion
        {
            get
            {
                if (m_IPDirectorConfig != null && m_IPDirectorConfig.IsInstalled)
                    return m_IPDirectorConfig.Version;
                else
                    return "Not Installed";
            }
        }
        public string SynchroDBVersion
        {
            get
            {
                if (m_SynchroDBConfig != null && m_SynchroDBConfig.IsInstalled)
                    return m_SynchroDBConfig.Version;
                else
                    return "Not Installed";
            }
        }
        public string IPDriveVersion
        {
            get { if (m_IPDriveConfig != null && m_IPDriveConfig.IsInstalled) return m_IPDriveConfig.Version; else return "Not Installed"; }
        }
        public string IpAPIVersion
        {
            get { if (m_IpAPIConfig != null && m_IpAPIConfig.IsInstalled) return m_IpAPIConfig.Version; else return "Not Installed"; }
        }
        public string IPSchedulerVersion
        {
            // Unlike the other version getters, this one ignores IsInstalled and returns an empty
            // string only when the config is null.
            get { if (m_IPSchedulerConfig != null) return m_IPSchedulerConfig.Version; else return ""; }
        }
        public string RoutageVersion
        {
            get
            {
                if (m_RoutageConfig != null && m_RoutageConfig.IsInstalled)
                    return m_RoutageConfig.Version;
                else
                    return "Not Installed";
            }
        }
        /// <summary>
        /// Decides from the peer's installer version whether the API is available: major above 5,
        /// or major 5 with minor at least 70.
        /// </summary>
        public bool IsApiSupported
        {
            get
            {
                bool bIsApiSupported = false;
                try
                {

                    // System.Version parses each dotted part as a whole integer: "5.70" gives
                    // Major 5, Minor 70 and true; "5.9" gives Minor 9, not 90, and false; "6.0"
                    // gives true. A null or malformed string throws, is logged, and the result
                    // stays false.
                    Version RemoteVersion = new Version(m_RemoteInstallerInfos.Version);
                    if (RemoteVersion.Major > 5 || (RemoteVersion.Major == 5 && RemoteVersion.Minor >= 70))
                        bIsApiSupported = true;
                }
                catch (Exception ex)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return bIsApiSupported;
            }
        }
        public bool IsLocalMachine
        {
            // Compares the name the peer reported with this machine's name using ordinary
            // case-sensitive string equality; with no installer info it returns false.
            get { if (m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineName == Environment.MachineName) return true; else return false; }
        }
        public string Message
        {
            get { return m_Message; } set { m_Message = value; }
        }

        public bool ConfigLoaded
        {
            get { return m_ConfigLoaded; } set { m_ConfigLoaded = value; }
        }
        public bool RequireApplicationStop
        {
            get { return m_RequireApplicationStop; } set { m_RequireApplicationStop = value; }
        }
        #region private member
        /// <summary>
        /// Owned by this instance: Dispose shuts it down, closes it and sets it to null, and doSent
        /// and doReceive test for null before using it.
        /// </summary>
        private Socket m_ClientSocket;
        /// <summary>
        /// Shared by the thread that enqueues and the one that runs doSent; both lock on this queue
        /// object, which is never replaced after construction.
        /// </summary>
        private Queue<ILogicPacket> m_CommandToSend;

        private string m_MachineName;
        private string m_MachineIP;
        private uint m_SerialNumber;
        private UInt16 m_LastNumUser;
        private string m_LastWorkGroup;

        private ILogicRoutageConfig m_RoutageConfig;
        private ILogicVtrEngineConfig m_VtrEngineConfig;
        private ILogicSynchroDBConfig m_SynchroDBConfig;
        private ILogicIPDirectorConfig m_IPDirectorConfig;
        private ILogicIPDriveConfig m_IPDriveConfig;
        private ILogicIpAPIConfig m_IpAPIConfig;
        private ILogicIPSchedulerConfig m_IPSchedulerConfig;
        private ILogicDataBase m_DataBaseConfig;
        private ILogicRemoteInstallerInfos m_RemoteInstallerInfos;

        private string m_LastDataBaseServer;
        private string m_LastDataBaseName;
        private string m_LastDataBaseVersion;
        private string m_LastIpDirectorConfigDataBaseVersion;
        /// <summary>
        /// Null until the first RunningOp reply that carries both progress arguments.
        /// </summary>
        private ILogicDoingOperationData m_DoingOperation;
        private string m_Message;
        private bool m_ConfigLoaded;
        /// <summary>
        /// m_AutoInstallSent, m_SerialNumber and the m_Last* fields are only assigned in the
        /// constructor or not at all; none of them feeds any getter or method.
        /// </summary>
        private bool m_AutoInstallSent;
        private bool m_RequireApplicationStop;


        #endregion

        #region Public And Internal Method



        /// <summary>
        /// Builds the client around an accepted socket; everything runs in one try block, so a
        /// failure is logged and leaves a partly set-up instance instead of throwing to the caller.
        /// </summary>
        public RemoteClient(Socket _ClientSocket)
        {
            try
            {
                m_Message = "";
                m_ConfigLoaded = false;
                m_RequireApplicationStop = false;

                m_LastWorkGroup = "N/A";
                // 65535 is UInt16.MaxValue, the largest value the field can hold.
                m_LastNumUser = 65535;

                // Every cache starts as a non-null factory object, so the Equals comparisons and
                // lock statements in doReceive have an object to work on before the peer's first
                // reply; a lock on a null reference would throw.
                m_RoutageConfig = LogicFactory.Instance.CreateILogicRoutageConfig("RemoteClient");
                m_SynchroDBConfig = LogicFactory.Instance.CreateILogicSynchroDBConfig("RemoteClient");
                m_IPDirectorConfig = LogicFactory.Instance.CreateILogicIPDirectorConfig("RemoteClient");
                m_RemoteInstallerInfos = LogicFactory.Instance.CreateILogicRemoteInstallerInfos("RemoteClient");
                m_VtrEngineConfig = LogicFactory.Instance.CreateILogicVtrEngineConfig("RemoteClient");
                m_IPDriveConfig = LogicFactory.Instance.CreateILogicIPDriveConfig("RemoteClient");
                m_IpAPIConfig = LogicFactory.Instance.CreateILogicIpAPIConfig("RemoteClient");
                m_IPSchedulerConfig = LogicFactory.Instance.CreateILogicIPSchedulerConfig("RemoteClient");
                m_DataBaseConfig = LogicFactory.Instance.CreateILogicDataBase("RemoteClient");

                m_LastDataBaseServer = "";
                m_LastDataBaseName = "";
                m_LastDataBaseVersion = "";
                m_LastIpDirectorConfigDataBaseVersion = "";
                // The queue must exist before GetInfos below, which enqueues into it.
                m_CommandToSend = new Queue<ILogicPacket>();

                m_ClientSocket = _ClientSocket;
                if (_ClientSocket != null)
                    m_MachineIP = _ClientSocket.RemoteEndPoint.ToString().Split(':')[0];
                m_MachineName = m_MachineIP;
                // Queues the first request at once; the peer's Info replies, parsed later by
                // doReceive, replace the default caches.
                GetInfos();
            }
            catch (Exception E)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Flushes every queued packet onto the socket in the order it was enqueued. Nothing is
        /// sent until something calls this method, typically in response to eCommandToSendChanged.
        /// </summary>
        public void doSent()
        {
            ILogicPacket _Command;

            try
            {
                if (m_ClientSocket != null)
                {
                    // Sets the IP don't-fragment flag on the socket before each flush.
                    m_ClientSocket.DontFragment = true;

                    try
                    {
                        // Holding the queue lock for the whole drain makes EnQueueCommand on other
                        // threads wait until every pending packet has been handed to Send.
                        lock (m_CommandToSend)
                        {
                            while (m_CommandToSend.Count != 0)
                            {
                                _Command = m_CommandToSend.Dequeue();
                                // The command is shown as eight hex digits, for example 42 becomes
                                // 0x0000002A.
                                m_AddDebugInfo.RaiseEvent(this, "Sending 0x" + string.Format("{0:X8} ", _Command.Command) + " to " + m_ClientSocket.RemoteEndPoint.ToString());

                                // Send is a blocking call on the full byte image from ToBytes; the
                                // packet was already dequeued, so if Send throws, that packet is
                                // not retried.
                                m_ClientSocket.Send(_Command.ToBytes());
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        return;
                    }
                    catch (SocketException SocExcpt)
                    {
                        // These three codes are treated as the peer having gone: listeners get
                        // eClientAskDisconnect with the code, and any packets still queued stay
                        // there. Any other socket error is only logged.
                        if (SocExcpt.ErrorCode == 10054 || SocExcpt.ErrorCode == 10053 || SocExcpt.ErrorCode == 10004)	// what's 10004
                        {
                            m_ClientAskDisconnect.RaiseEvent(this, SocExcpt.ErrorCode);
                            return;
                        }
                        else
                        {
                            Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, SocExcpt);
                        }
                    }
                    catch (Exception Exct)
                    {
                        Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
                    }
                }
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Polls the socket once: returns false only when there is no socket or no data waiting,
        /// and true after reading and parsing a buffer or after handling an error. On that basis a
        /// caller can tell an idle poll from one that did work.
        /// </summary>
        public bool doReceive()
        {
            try
            {
                try
                {
                    if (m_ClientSocket == null || m_ClientSocket.Available == 0)
                        return false;
                    // One Receive reads at most 10240 bytes; the loop below parses every packet
                    // found in that read.
                    const int BufferLength = 10240;
                    byte[] ReceiveBuffer = new byte[BufferLength];

                    #region init buffers
                    int iRec = 0;	// received size
                    // Parse offset into the buffer; a UInt16 is enough because the buffer is 10240
                    // bytes long.
                    UInt16 i = 0;
                    ReceiveBuffer.Initialize();
                    iRec = m_ClientSocket.Receive(ReceiveBuffer);
                    m_AddDebugInfo.RaiseEvent(this, "Received " + iRec + " bytes");

                    #endregion
                    while (i < iRec)
                    {
                        ILogicPacket _Command = LogicFactory.Instance.CreateILogicPacket("RemoteClient");
                        // FromBytes decodes one packet starting at offset i, reading no further
                        // than iRec, and returns the offset just past it; the loop ends when that
                        // offset reaches the received count.
                        i = _Command.FromBytes(m_ClientSocket.RemoteEndPoint, ReceiveBuffer, i, iRec);
                        m_AddDebugInfo.RaiseEvent(this, string.Format("Treatment Command 0x{0:X8}", _Command.Command));
                        // A Bye stops parsing at once: listeners get eClientAskDisconnect with 0,
                        // and any bytes after this packet in the buffer are dropped.
                        if (_Command.Command == LogicProtocol.Request.Connection.Bye)
                        {
                            m_ClientAskDisconnect.RaiseEvent(this, 0);
                            return true;
                        }
                        else if (_Command.Command == LogicProtocol.Request.Connection.CloseConnectionToServer)
                        {
                            m_CloseConnectionToServer.RaiseEvent(this, LogicFactory.Instance.CreateILogicCloseConnectionToServerData("RemoteClient"));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.IPDirector)
                        {
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                // Every config reply follows the same pattern: compare the cached
                                // object with the incoming one using Equals, store the incoming
                                // reference even when they are equal, and raise the change event
                                // only if they differed.
                                if (m_IPDirectorConfig == null || !m_IPDirectorConfig.Equals((ILogicIPDirectorConfig)_Command.Arg1))
                                    bChanged = true;

                                lock (m_IPDirectorConfig) { m_IPDirectorConfig = (ILogicIPDirectorConfig)_Command.Arg1; }
                                if (bChanged)
                                    m_IPDirectorConfigChanged.RaiseEvent(this, m_IPDirectorConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.SynchroDB)
                        {
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                if (m_SynchroDBConfig == null || !m_SynchroDBConfig.Equals((ILogicSynchroDBConfig)_Command.Arg1))
                                    bChanged = true;

                                lock (m_SynchroDBConfig) { m_SynchroDBConfig = (ILogicSynchroDBConfig)_Command.Arg1; }
                                if (bChanged)
                                    m_SynchroDBConfigChanged.RaiseEvent(this, m_SynchroDBConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.IPDriveConfig)
                        {
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                if (m_IPDriveConfig == null || !m_IPDriveConfig.Equals((ILogicIPDriveConfig)_Command.Arg1))
                                    bChanged = true;

                                lock (m_IPDriveConfig) { m_IPDriveConfig = (ILogicIPDriveConfig)_Command.Arg1; }
                                if (bChanged)
                                    m_IPDriveConfigChanged.RaiseEvent(this, m_IPDriveConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.IpAPIConfig)
                        {
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                if (m_IpAPIConfig == null || !m_IpAPIConfig.Equals((ILogicIpAPIConfig)_Command.Arg1))
                                    bChanged = true;

                                lock (m_IpAPIConfig) { m_IpAPIConfig = (ILogicIpAPIConfig)_Command.Arg1; }
                                if (bChanged)
                                    m_IpAPIConfigChanged.RaiseEvent(this, m_IpAPIConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.IPScheduler)
                        {
                            // Older scheduler reply: Arg1 is a status text and Arg2 a version
                            // string. Only Arg2 is null-checked; a null Arg1 casts to a null
                            // string, and a switch on null goes to default, giving NotInstalled.
                            if (_Command.Arg2 != null)
                            {
                                bool bChanged = false;
                                ILogicIPSchedulerConfig _sysSchedulerStatus = LogicFactory.Instance.CreateILogicIPSchedulerConfig("RemoteClient");
                                switch ((string)_Command.Arg1)
                                {
                                    case "Running":
                                        _sysSchedulerStatus.Status = EnumStatus.Running;
                                        break;
                                    case "Not Responding":
                                        _sysSchedulerStatus.Status = EnumStatus.NotResponding;
                                        break;
                                    // This text maps to Stop, not NotInstalled, so
                                    // IsIPSchedulerRunning reports false while IPSchedulerVersion
                                    // still returns the version.
                                    case "Service Not Installed":
                                        _sysSchedulerStatus.Status = EnumStatus.Stop;
                                        break;
                                    default:
                                        _sysSchedulerStatus.Status = EnumStatus.NotInstalled;
                                        break;
                                }
                                _sysSchedulerStatus.Version = (string)_Command.Arg2;
                                if (m_IPSchedulerConfig == null || !m_IPSchedulerConfig.Equals(_sysSchedulerStatus))
                                    bChanged = true;

                                lock (m_IPSchedulerConfig) { m_IPSchedulerConfig = _sysSchedulerStatus; }
                                if (bChanged)
                                    m_IPSchedulerConfigChanged.RaiseEvent(this, m_IPSchedulerConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.IPSchedulerV2)
                        {
                            // Newer scheduler reply: Arg1 already holds a boxed EnumStatus, so it
                            // is unboxed directly instead of being mapped from text.
                            if (_Command.Arg2 != null)
                            {
                                bool bChanged = false;
                                ILogicIPSchedulerConfig _sysSchedulerStatus = LogicFactory.Instance.CreateILogicIPSchedulerConfig("RemoteClient");
                                _sysSchedulerStatus.Status = (EnumStatus)_Command.Arg1;
                                _sysSchedulerStatus.Version = (string)_Command.Arg2;
                                if (m_IPSchedulerConfig == null || !m_IPSchedulerConfig.Equals(_sysSchedulerStatus))
                                    bChanged = true;

                                lock (m_IPSchedulerConfig) { m_IPSchedulerConfig = _sysSchedulerStatus; }
                                if (bChanged)
                                    m_IPSchedulerConfigChanged.RaiseEvent(this, m_IPSchedulerConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.Routage)
                        {
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                if (m_RoutageConfig == null || !m_RoutageConfig.Equals((ILogicRoutageConfig)_Command.Arg1))
                                    bChanged = true;

                                lock (m_RoutageConfig) { m_RoutageConfig = (ILogicRoutageConfig)_Command.Arg1; }
                                if (bChanged)
                                    m_RoutageConfigChanged.RaiseEvent(this, m_RoutageConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.Vtr)
                        {
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                if (_Command == null || !m_VtrEngineConfig.Equals((ILogicVtrEngineConfig)_Command.Arg1))
                                    bChanged = true;

                                lock (m_VtrEngineConfig) { m_VtrEngineConfig = (ILogicVtrEngineConfig)_Command.Arg1; }
                                if (bChanged)
                                    m_VtrEngineConfigChanged.RaiseEvent(this, m_VtrEngineConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.DataBase)
                        {
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                if (m_DataBaseConfig == null || !m_DataBaseConfig.Equals((ILogicDataBase)_Command.Arg1))
                                    bChanged = true;

                                lock (m_DataBaseConfig) { m_DataBaseConfig = (ILogicDataBase)_Command.Arg1; }
                                if (bChanged)
                                    m_DatabaseConfigChanged.RaiseEvent(this, m_DataBaseConfig);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.RemoteInstallerInfo)
                        {
                            // Besides replacing the cache, this reply sets m_ConfigLoaded to true
                            // every time, even when the content has not changed.
                            if (_Command.Arg1 != null)
                            {
                                bool bChanged = false;
                                if (m_RemoteInstallerInfos == null || !m_RemoteInstallerInfos.Equals((ILogicRemoteInstallerInfos)_Command.Arg1))
                                    bChanged = true;

                                lock (m_RemoteInstallerInfos)
                                {
                                    m_RemoteInstallerInfos = (ILogicRemoteInstallerInfos)_Command.Arg1;
                                    m_ConfigLoaded = true;
                                }
                                if (bChanged)
                                    m_RemoteInstallerInfoChanged.RaiseEvent(this, m_RemoteInstallerInfos);
                            }
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.RunningOp)
                        {
                            // RunningOp carries the status text in Arg1 and, optionally, the
                            // current and maximum progress in Arg2 and Arg3 as UInt64. The message
                            // is handled first and fires eMessageChanged on its own, before any
                            // progress is looked at.
                            bool bChanged = false;
                            if (_Command.Arg1 != null)
                            {
                                if (m_Message == null || !m_Message.Equals((String)_Command.Arg1))
                                    bChanged = true;
                                m_Message = (String)_Command.Arg1;
                            }
                            if (bChanged)
                                m_MessageChanged.RaiseEvent(this, m_Message);

                            if (_Command.Arg2 != null && _Command.Arg3 != null)
                            {
                                ILogicDoingOperationData _DoingOperation = LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", true, false, 0, 0);
                                bChanged = false;
                                // Both progress values arrive as UInt64 but the operation data
                                // holds Int32, so they are scaled by a shared power of two.
                                UInt64 _Value = (UInt64)_Command.Arg2;
                                UInt64 _MaxValue = (UInt64)_Command.Arg3;
                                Int32 _iValue = 0;
                                Int32 _iMaxValue = 0;
                                UInt64 _diviser = 1;
                                bool first = true;

                                // Each pass tries a checked cast of MaxValue / divisor; an
                                // OverflowException doubles the divisor and retries. For example,
                                // max 5,000,000,000 fails at 1 and 2 and fits at 4
                                // (1,250,000,000), so a value of 3,000,000,000 becomes 750,000,000
                                // and the ratio is kept.
                                while (first)
                                {
                                    try
                                    {
                                        first = false;
                                        _iMaxValue = checked((Int32)(_MaxValue / _diviser));
                                    }
                                    catch
                                    {
                                        first = true;

                                        _diviser = _diviser * 2;
                                    }
                                }
                                // The current value uses the same divisor so progress stays
                                // proportional; this cast is not checked.
                                _iValue = (Int32)(_Value / _diviser);

                                _DoingOperation.Value = _iValue;
                                _DoingOperation.MaxValue = _iMaxValue;
                                if (m_DoingOperation == null || !m_DoingOperation.Equals(_DoingOperation))
                                    bChanged = true;

                                // Replaced even when equal, like the config caches; the event
                                // fires only when Equals reports a difference.
                                m_DoingOperation = _DoingOperation;
                                if (bChanged)
                                    m_DoingOperationChanged.RaiseEvent(this, m_DoingOperation);

                            }

                        }
                        else if (_Command.Command == LogicProtocol.Reply.Info.StopRunningOp)
                        {
                            // StopRunningOp and every Update* reply below raise fresh operation
                            // data built with false as the first flag, the opposite of the true
                            // data that ChangeWorkGroup raises; m_DoingOperation is not touched,
                            // so isDoingOperation keeps its last RunningOp value.
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateDatabase)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateRoutageConfig)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateRemoteInstallerConfig)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateSerialNumber)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateIPDriveConfig)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateIPAPIConfig)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateSynchroDBConfig)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateVtrConfig)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.UpdateIpDirectorConfig)
                        {
                            m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", false, false, 0, 0));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.ResendVersion)
                        {
                            // The replies from here down turn straight into their events with
                            // fresh factory payloads; no cached state changes.
                            m_ResendVersion.RaiseEvent(this, LogicFactory.Instance.CreateILogicResendVersionData("RemoteClient"));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.ResendRIVersion)
                        {
                            m_ResendRIVersion.RaiseEvent(this, LogicFactory.Instance.CreateILogicResendRIVersionData("RemoteClient"));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.ZipLogs)
                        {
                            // The casts require Arg1 and Arg3 to be strings and Arg2 a
                            // ZipLogMessageType; any other type throws, which the catch below
                            // logs, and the rest of this buffer is not parsed.
                            m_ZipLogs.RaiseEvent(this, LogicFactory.Instance.CreateILogicZipLogsData("RemoteClient", (string)_Command.Arg1, (ZipLogMessageType)_Command.Arg2, (string)_Command.Arg3));
                        }
                        else if (_Command.Command == LogicProtocol.Reply.Action.OkForSendVersion)
                        {
                            m_OkForSendVersion.RaiseEvent(this, LogicFactory.Instance.CreateILogicOkForSendVersionData("RemoteClient"));
                        }
                        else if (_Command.Command == LogicProtocol.Notify.Info.ReceivingVersion)
                        {
                            m_ReceivingVersion.RaiseEvent(this, LogicFactory.Instance.CreateILogicReceivingVersionData("RemoteClient"));
                        }
                        else if (_Command.Command == LogicProtocol.Notify.Info.VersionReceived)
                        {
                            m_VersionReceived.RaiseEvent(this, LogicFactory.Instance.CreateILogicVersionReceivedData("RemoteClient"));
                        }
                        else if (_Command.Command == LogicProtocol.Notify.Info.NeededPacketsSent)
                        {
                            m_NeededPacketsSent.RaiseEvent(this, LogicFactory.Instance.CreateILogicNeededPacketsSentData("RemoteClient"));
                        }
                        else if (_Command.Command == LogicProtocol.Notify.Info.AskForBlock)
                        {
                            // Arg1 is unboxed as int and then narrowed to UInt16 without a check,
                            // so a value of 70000 would arrive as 4464.
                            m_AskForBlock.RaiseEvent(this, new AskForBlockData((UInt16)(int)_Command.Arg1));
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // On thread abort the method returns true without logging.
                    return true;
                }
                catch (SocketException SocExcpt)
                {
                    // The same three codes as in doSent mean disconnect and raise
                    // eClientAskDisconnect; the two codes in the next branch are ignored and the
                    // method falls through to return true; every other socket error is logged and
                    // also raises eClientAskDisconnect.
                    if (SocExcpt.ErrorCode == 10054 || SocExcpt.ErrorCode == 10053 || SocExcpt.ErrorCode == 10004)	// what's 10004
                    {
                        m_ClientAskDisconnect.RaiseEvent(this, SocExcpt.ErrorCode);
                        return true;
                    }
                    else if (SocExcpt.ErrorCode == 10060 || SocExcpt.ErrorCode == 10035)	// Waiting request time out
                    { }
                    else
                    {
                        Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, SocExcpt);
                        m_ClientAskDisconnect.RaiseEvent(this, SocExcpt.ErrorCode);
                        return true;
                    }
                }
                catch (Exception Exct)
                {
                    // Any non-socket failure while parsing, such as a bad cast, is logged; packets
                    // after the failing one in this buffer are lost, and the method still returns
                    // true.
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
                }
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
            // Reached after normal parsing and after the ignored or logged errors, so true means
            // this call consumed data or handled a problem, not that every packet was processed.
            return true;
        }

        /// <summary>
        /// Adds a packet under the queue lock and then raises eCommandToSendChanged outside the
        /// lock, so handlers run without holding it; the packet goes out only when doSent is next
        /// called.
        /// </summary>
        public void EnQueueCommand(ILogicPacket _PacketToSend)
        {
            try
            {
                lock (m_CommandToSend)
                {
                    m_CommandToSend.Enqueue(_PacketToSend);
                }
                m_CommandToSendChanged.RaiseEvent(this, true);

            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }

        /// <summary>
        /// Asks the peer to change its workgroup by sending a modified clone of the current config.
        /// The cache itself stays unchanged until the peer's next Info reply replaces it, and
        /// nothing is sent if the matching subsystem is not installed or the mode is none of the
        /// three.
        /// </summary>
        public void ChangeWorkGroup(string _NewWorkGroup)
        {
            ILogicRoutageConfig RoutageConfig;
            ILogicIPDriveConfig IPDriveConfig;
            ILogicIpAPIConfig IPAPIConfig;
            try
            {
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.Routage)
                {
                    if (m_RoutageConfig.IsInstalled)
                    {
                        // Only the Routage branch clones under a lock; the IPDrive and API
                        // branches clone without one.
                        lock (m_RoutageConfig)
                            RoutageConfig = m_RoutageConfig.Clone();
                        RoutageConfig.WorkGroup = _NewWorkGroup;
                        EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateRoutageConfig, RoutageConfig, null, null, null));
                    }
                }
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IPDrive)
                {
                    if (m_IPDriveConfig.IsInstalled)
                    {
                        IPDriveConfig = m_IPDriveConfig.Clone();
                        IPDriveConfig.WorkGroup = _NewWorkGroup;
                        // For IPDrive and IpAPI an operation-in-progress event is raised before
                        // queuing; the Routage branch queues without raising it.
                        m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", true, false, 0, 0));
                        EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateIPDriveConfig, IPDriveConfig, null, null, null));
                    }
                }
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IpAPI && m_IpAPIConfig.IsInstalled)
                {
                    IPAPIConfig = m_IpAPIConfig.Clone();
                    IPAPIConfig.WorkGroup = _NewWorkGroup;
                    m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", true, false, 0, 0));
                    EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateIPAPIConfig, IPAPIConfig, null, null, null));
                }
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Like ChangeWorkGroup, but the source of the clone is the caller-supplied Temp* configs
        /// instead of the peer's cache. In Routage mode it also replaces NumUser and the whole
        /// connection list; for IPDrive and IpAPI those two arguments are ignored.
        /// </summary>
        public void ChangeWorkGroupBasedOnTempConfig(string _NewWorkGroup, UInt16 _NumUser, List<ILogicConnection> _Connections)
        {
            try
            {
                ILogicRoutageConfig RoutageConfig;
                ILogicIPDriveConfig IPDriveConfig;
                ILogicIpAPIConfig IPAPIConfig;
                // Throws, and is logged, if TempRemoteInstallerInfos or the matching Temp config
                // was never set.
                if (TempRemoteInstallerInfos.ClientMode == ClientModes.Routage)
                {
                    if (TempRoutageConfig.IsInstalled)
                    {
                        RoutageConfig = TempRoutageConfig.Clone();
                        RoutageConfig.WorkGroup = _NewWorkGroup;
                        RoutageConfig.NumUser = _NumUser;
                        // The clone's Connections list is cleared and refilled, so the list ends
                        // up holding exactly the given connections; a null _Connections throws in
                        // the foreach and nothing is queued.
                        RoutageConfig.Connections.Clear();
                        foreach (ILogicConnection conn in _Connections)
                        {
                            RoutageConfig.Connections.Add(conn);
                        }
                        EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateRoutageConfig, RoutageConfig, null, null, null));
                    }
                }
                else if (TempRemoteInstallerInfos.ClientMode == ClientModes.IPDrive)
                {
                    if (TempIPDriveConfig.IsInstalled)
                    {
                        IPDriveConfig = TempIPDriveConfig.Clone();
                        IPDriveConfig.WorkGroup = _NewWorkGroup;
                        m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", true, false, 0, 0));
                        EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateIPDriveConfig, IPDriveConfig, null, null, null));
                    }
                }
                else if (TempRemoteInstallerInfos.ClientMode == ClientModes.IpAPI && TempIpAPIConfig.IsInstalled)
                {
                    IPAPIConfig = TempIpAPIConfig.Clone();
                    IPAPIConfig.WorkGroup = _NewWorkGroup;
                    m_DoingOperationChanged.RaiseEvent(this, LogicFactory.Instance.CreateILogicDoingOperationData("RemoteClient", true, false, 0, 0));
                    EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateIPAPIConfig, IPAPIConfig, null, null, null));
                }
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }

        /// <summary>
        /// Requests a full status report; the two optional values travel as Arg1 and Arg2, and the
        /// peer's answers come back as the Reply.Info packets that doReceive parses.
        /// </summary>
        public void GetInfos(bool _ShowSPVersion = false, string _SoftwarePlayerVersionFromFile = "")
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("ucClient", LogicProtocol.Request.Info.GetInfos, _ShowSPVersion, _SoftwarePlayerVersionFromFile, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Queues a ConfigureFolders request with no arguments; doReceive has no reply branch for
        /// this command.
        /// </summary>
        public void ConfigureFolders()
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.ConfigureFolders, null, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Queues a request with no arguments; unlike StartAllApplication, it does not depend on
        /// the client mode.
        /// </summary>
        public void StopAllApplication()
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Reply.Action.StopAllApplication, null, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Chooses which group of software to start from the client mode; for any other mode
        /// nothing is queued.
        /// </summary>
        public void StartAllApplication()
        {
            try
            {
                if( m_RemoteInstallerInfos.ClientMode == ClientModes.Routage )
                    EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.Start, SoftwareType.AllRoutage, null, null, null));
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IPDrive)
                    EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.Start, SoftwareType.AllIPDrive, null, null, null));
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IpAPI)
                    EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.Start, SoftwareType.AllIpAPI, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Starts a single named piece of software, whatever the client mode.
        /// </summary>
        public void StartUserManagerApplication()
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.Start, SoftwareType.UserManager, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Starts the RemoteInstaller software on the peer through the same Start request used
        /// above.
        /// </summary>
        public void StartRemoteInstallerEditConfig()
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.Start, SoftwareType.RemoteInstaller, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Asks the peer to drop its connection to the server; when the peer sends this same
        /// command back, doReceive raises eCloseConnectionToServer.
        /// </summary>
        public void SentDisconnectToServer()
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Connection.CloseConnectionToServer, null, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// The Update* methods queue the given config as Arg1 without touching the cache; the
        /// peer's matching Update* reply raises eDoingOperationChanged, and a later Info reply
        /// refreshes the cached copy.
        /// </summary>
        public void UpdateVtrEngineConfig(ILogicVtrEngineConfig _VtrEngineConfig)
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateVtrConfig, _VtrEngineConfig, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// The config object is referenced by the queued packet until doSent turns it into bytes,
        /// so changes made to it before the flush end up in what is sent.
        /// </summary>
        public void UpdateRoutageConfig(ILogicRoutageConfig _RoutageConfig)
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateRoutageConfig, _RoutageConfig, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Queued as is, with no check that the client mode matches the subsystem being updated.
        /// </summary>
        public void UpdateSynchroDBConfig(ILogicSynchroDBConfig _SynchroDBConfig)
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateSynchroDBConfig, _SynchroDBConfig, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// Queued without any null check on the argument; Arg1 may therefore be null.
        /// </summary>
        public void UpdateIPDirectorConfig(ILogicIPDirectorConfig _IPDirectorConfig)
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateIpDirectorConfig, _IPDirectorConfig, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// The database config travels as the UpdateDatabase command, whose reply doReceive maps to
        /// an operation-ended event.
        /// </summary>
        public void UpdateDatabaseConfig(ILogicDataBase _DatabaseConfig)
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateDatabase, _DatabaseConfig, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// The IPDrive config is sent whole; ChangeWorkGroup uses the same command when it changes
        /// only the workgroup.
        /// </summary>
        public void UpdateIPDriveConfig(ILogicIPDriveConfig _IPDriveConfig)
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateIPDriveConfig, _IPDriveConfig, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        /// <summary>
        /// The API config is sent whole; ChangeWorkGroup uses the same command when it changes only
        /// the workgroup.
        /// </summary>
        public void UpdateIpAPIConfig(ILogicIpAPIConfig _IPAPIConfig)
        {
            try
            {
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Action.UpdateIPAPIConfig, _IPAPIConfig, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }
        #endregion
        public void Dispose()
        {
            // Ask to the client to close the connection with the server before shutting down its socket 
            // So the client will be able to be notify that the server is no longer available.
            try
            {
                // Dispose only enqueues Bye; it does not call doSent itself before the socket is
                // shut down below.
                EnQueueCommand(LogicFactory.Instance.CreateILogicPacket("RemoteClient", LogicProtocol.Request.Connection.Bye, null, null, null, null));
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
            try
            {
                // Shutting down both directions before Close, then clearing the field, makes every
                // later doSent and doReceive return early on their null checks; a second Dispose
                // skips this block.
                if (m_ClientSocket != null)
                {
                    m_ClientSocket.Shutdown(SocketShutdown.Both);
                    m_ClientSocket.Close();
                    m_ClientSocket = null;
                }
            }
            catch (Exception Exct)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Exct);
            }
        }

        /// <summary>
        /// Builds another client through the factory around the same Socket reference, then copies
        /// clones of every cached config plus the simple values. The Temp* configs, ConfigLoaded,
        /// RequireApplicationStop and any queued packets are not copied.
        /// </summary>
        public object Clone()
        {
            ILogicRemoteClient _NewInstance = LogicFactory.Instance.CreateILogicRemoteClient("RemoteClient - Clone", m_ClientSocket);
            if (_NewInstance != null)
            {
                // Each Clone() call below throws if the matching cache is null; nothing here
                // catches it, so the exception reaches the caller.
                _NewInstance.DataBase = this.DataBase.Clone();
                _NewInstance.DataBaseConfig = this.DataBaseConfig.Clone();
                _NewInstance.RoutageConfig = this.RoutageConfig.Clone();
                _NewInstance.RemoteInstallerInfos = this.RemoteInstallerInfos.Clone();
                _NewInstance.VtrEngineConfig = this.VtrEngineConfig.Clone();
                _NewInstance.SynchroDBConfig = this.SynchroDBConfig.Clone();
                _NewInstance.IPDirectorConfig = this.IPDirectorConfig.Clone();
                _NewInstance.IPDriveConfig = this.IPDriveConfig.Clone();
                _NewInstance.IpAPIConfig = this.IpAPIConfig.Clone();
                _NewInstance.IPSchedulerConfig = this.IPSchedulerConfig.Clone();
                // Through the setter, this takes effect only if the new instance already holds
                // operation data.
                _NewInstance.isDoingOperation = this.isDoingOperation;
                _NewInstance.MachineIP = this.MachineIP;
                _NewInstance.MachineName = this.MachineName;
                _NewInstance.Message = this.Message;

                
            }
            // Returns null when the factory yields no instance.
            return _NewInstance;
        }

    }
}
