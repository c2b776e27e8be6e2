/*
 * Represents one remote machine connected over a socket as a status tile, and runs the background
 * loops shared by every tile. Each constructor records the machine's IP address and creates empty
 * per-service config objects. It then registers the tile in a static list from a separate thread.
 * The first registered tile starts four static threads, and the last one removed stops them. The
 * sending thread wakes on a shared event or every five seconds and calls doSent on a snapshot of
 * all tiles. Read-only properties pick values from the config object that matches the machine's
 * ClientMode, and the tile's background color is recomputed from restart, framework, conflict and
 * warning state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;

using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CUtilities;
using LorviDor;
using CLog = Log.CLog;
using RemoteProtocol;
using MonitoringManager;
using CIpRemoteDb;
using RemotingManager;

using Version = System.Version;
namespace Remote_Installer
{
    public partial class ucClient : UserControl, IComparable
    {
        #region UI

        /// <summary>
        /// Backcolor
        /// </summary>
        public new System.Drawing.Color BackColor
        {
            // Hides the inherited Control.BackColor with `new`: it only reads and writes
            // m_BackColor and neither repaints nor updates the base property. Code that holds the
            // control as a Control or UserControl reaches the inherited property instead.
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        #endregion

        #region Attributes
        
        #region Threads
        /// <summary>
        /// These four threads are shared by every ucClient. InitializeThreads creates them when the
        /// first client registers, and StopThreads stops them when the last client is removed.
        /// </summary>
        static Thread s_ThreadCommunicationOut = null;
        static Thread s_ThreadCommunicationIn = null;
        static Thread s_ThreadRefreshInterface = null;
        static Thread s_ThreadGetInfo = null;
        #endregion

        /// <summary>
        /// Lock between all clients
        /// </summary>
        static List<ucClient> s_ucClients = new List<ucClient>();

        /// <summary>
        /// Wakes the shared sending loop early. doSentForAllClients waits on it for up to 5000 ms
        /// and then resets it, so a pass still runs every five seconds even when nothing sets it.
        /// </summary>
        static ManualResetEvent s_mreCommandToSend = new ManualResetEvent(false);

        /// <summary>
        /// The string keeps its surrounding double quotes and the %systemroot% variable unexpanded,
        /// exactly as written.
        /// </summary>
        static string s_FrameWork_3_5_FileToTest = "\"%systemroot%\\Microsoft.NET\\Framework\\v3.5\\MSBuild.exe\"";

        int m_LogWithMachineName = -1;

        /// <summary>
        /// Static size shared by all tiles; each constructor overwrites it with its own Size, so
        /// DefaultHeight and DefaultWidth report the most recently constructed tile.
        /// </summary>
        static int m_Heigth;
        static int m_Width;
        /// <summary>
        /// Category passed to every CLog.Log.AddException call in this class.
        /// </summary>
        static int m_LogType = 55;

        static string s_ServerWorkgroup = "";

        string m_RealServerDataBaseVersion = "";

        object m_LockGetInfo = new object();
        static string m_LastDirectory = "";

        /// <summary>
        /// Filled once by the static constructor; the order of the Images.Add calls there fixes
        /// each image's index, 0 to 3.
        /// </summary>
        static ImageList m_ImageListMachineType = null;
        string m_LastVersionSent = "";

        string m_LogZipFilePath = "";

        /// <summary>
        /// Starts true, so VersionReceived reports true until something clears it.
        /// </summary>
        bool m_VersionReceived = true;

        /// <summary>
        /// WantingForBlock returns this same list instance, so changes made by callers change this
        /// field.
        /// </summary>
        List<ushort> m_WaintingForBlock = new List<ushort>();
        static object m_SendNewFrameworkLock = new object();
        /// <summary>
        /// Static, so the framework path and upgrade answers are shared by every client tile rather
        /// than kept per machine.
        /// </summary>
        public static string m_FrameworkInstallPath = "";
        public static bool m_AcceptFrameworkUpgrade = true;
        public static bool m_AcceptFrameworkUpgradeHasBeenAsked = false;

        static bool s_FirstPSExecLaunch = true;
        static object s_LockCheckPsExec = new object();

        static object SendVersionLock = new object();
        static object AutoInstallLock = new object();
        /// <summary>
        /// Created signaled, so the first WaitOne on it returns at once and resets it; later
        /// waiters block until Set is called again.
        /// </summary>
        static AutoResetEvent AutoResetEventSendRIVersion = new AutoResetEvent(true);
        static object LockZipFile = new object();
        static object doSendVersionLock = new object();
        static object lockObj = new object();

        Socket m_SendRIVersionListener;
        Socket m_SendVersionListener;
        /// <summary>
        /// Connection given to the constructor; m_MachineIP is derived from its RemoteEndPoint.
        /// </summary>
        Socket m_ClientSocket;
        frmServer m_frmServer;
        /// <summary>
        /// Per-client queue of outgoing packets, created empty in the constructor.
        /// </summary>
        Queue<Packet> m_CommandToSend;
        string m_MachineName;
        string m_MachineIP;
        uint m_SerialNumber;
        Thread m_ThreadSendVersion;
        Thread m_ThreadSendRIVersion;
        ushort m_LastNumUser;
        string m_LastWorkGroup;

        RoutageConfig m_RoutageConfig;
        VtrEngineConfig m_VtrEngineConfig;
        SynchroDBConfig m_SynchroDBConfig;
        IPDirectorConfig m_IPDirectorConfig;
        IPDriveConfig m_IPDriveConfig;
        IpAPIConfig m_IpAPIConfig;
        OtherConfig m_OtherConfig;
        DataBase m_DataBase;
        RemoteInstallerInfos m_RemoteInstallerInfos;

        string m_IPSchedulerVersion;
        string m_LastDataBaseServer;
        string m_LastDataBaseName;
        string m_LastDataBaseVersion;
        string m_LastIpDirectorConfigDataBaseVersion;
        bool m_AlreadyTryToSendRIByMulticast;
        Form m_OpenedForm;
        bool m_Conflict;
        bool m_Warning;
        bool m_DoingOperation;
        bool m_AutoRefeshMode;
        int m_pbValue;
        int m_pbMaximum;
        string m_Message;
        Thread m_ThreadCheckInstalledFramework;
        bool m_AutoInstallSent;
        bool m_ISUpdatingRIUnicast;
        bool m_ISUpdatingRIMulticast;
        System.Drawing.Color m_BackColor;
        int m_AutoInstallCount;
        int m_SendCount;
        bool m_ReadyForPackageInstall;
        bool m_ReceivingVersion;
        bool m_NeededPacketSent;
        bool m_IsSynchroDBMaster;
        bool m_IsIPSchedulerMaster;
        bool m_IsAPIMaster;
        bool m_GoodFrameworkIsInstalled;
        bool m_FrameworkHasBeenTested;
        bool m_SendingNewFramework;
        bool m_MulticastIsNoAllowed;
        RoundedRectangle rr = new RoundedRectangle(0, 0, 0, 0, RoundedCorner.All, 16.0F);
        System.Drawing.Drawing2D.GraphicsPath gp;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lMachineName;
        private System.Windows.Forms.ContextMenuStrip contextMenuApp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAppStart;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAppStop;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAppKill;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1AppAndEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEditConfig;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMonitor;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdvancedMonitor;
        private System.Windows.Forms.ProgressBar pbOperation;
        private System.Windows.Forms.Label lMessage;
        private System.Windows.Forms.GroupBox gbSummary;
        private System.Windows.Forms.Label lSummarySynchro;
        private System.Windows.Forms.Label lSummaryRoutage;
        private System.Windows.Forms.ContextMenuStrip contextMenuucClien;
        private System.Windows.Forms.ToolStripMenuItem tsmisendVersion;
        private System.Windows.Forms.Label lRIVersion;
        private ToolStripMenuItem tsmisendCurrentRemoteInstallerVersion;
        private ToolStripMenuItem tsmiStartAll;
        private ToolStripMenuItem tsmiStopAll;
        private ToolStripSeparator toolStripSeparator1;
        private IpdLabel lIPScheduler;
        private IpdLabel lIPD;
        private IpdLabel lSynchroDb;
        private IpdLabel lRoutage;
        private IpdLabel lVtrEngine;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiConfigureDatabase;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiViewLogs;
        private ToolStripMenuItem tsmiGetTORBETORLogs;
        private Label lSummaryVtr;
        private ToolStripSeparator toolStripMenuItemSeparatorAutoStart;
        private ToolStripMenuItem MenuItemAutoStart;
        private ToolStripMenuItem tsmiClearLogs;
        private ToolStripMenuItem tsmiGetIPDirectorLogs;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmiRestartWindows;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem tsmiRemoteDesktop;
        private Label lDebug;
        private Label lblMachineType;
        private ContextMenuStrip contextMenuStripMachineType;
        private ToolStripMenuItem toolStripMenuItemIpd;
        private ToolStripMenuItem toolStripMenuItemStorage;
        private ToolStripMenuItem toolStripMenuItemAPIProxy;
        private ToolStripMenuItem restartRemoteInstallerToolStripMenuItem;
        private IpdLabel lblIPDrive;
        private ToolStripMenuItem tsmiConfigureViewNetworkInfo;
        private ToolStripMenuItem tsmiConfigureSerialCommunication;
        private Label lSummaryIPDrive;
        private Label lDescription;
        private IpdLabel lblIpAPI;
        private ToolTip toolTipMachineType;
        private Label lblSerialNumber;
        private ToolStripMenuItem tsmiConfigureSerialNumber;
        private ToolStripMenuItem toolStripMenuItemOther;
        #endregion

        #region Accessors
        /// <summary>
        /// Gets true if machine is Synchro DB Master
        /// </summary>
        public bool IsSynchroDBMaster
        {
            set { m_IsSynchroDBMaster = value; }
            get { return m_IsSynchroDBMaster; }
        }

        /// <summary>
        /// Gets true if machine is IPScheduler Master
        /// </summary>
        public bool IsIPSchedulerMaster
        {
            set { m_IsIPSchedulerMaster = value; }
            get { return m_IsIPSchedulerMaster; }
        }

        /// <summary>
        /// Gets true if machine is API Master
        /// </summary>
        public bool IsAPIMaster
        {
            set { m_IsAPIMaster = value; }
            get { return m_IsAPIMaster; }
        }

        public bool AlreadyTryToSendRIByMulticast
        {
            set { m_AlreadyTryToSendRIByMulticast = value; }
            get { return m_AlreadyTryToSendRIByMulticast; }
        }

        /// <summary>
        /// Read-only; the backing flag defaults to false and is not set anywhere in the code shown.
        /// </summary>
        public bool MulticastIsNoAllowed
        {
            get { return m_MulticastIsNoAllowed; }
        }
       
        /// <summary>
        /// Height
        /// </summary>
        public static int DefaultHeight
        {
            // Holds the height of the most recently constructed tile, not a fixed constant.
            get { return m_Heigth; }
        }

        /// <summary>
        /// Width
        /// </summary>
        public static int DefaultWidth
        {
            get { return m_Width; }
        }

        public string WorkstationDescription
        {
            get
            {
                // Only routage, IP drive and API modes carry a description; OtherMode and any
                // other mode give an empty string.
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.RoutageMode)
                    return m_RoutageConfig.WorkstationDescription;
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IpDriveMode)
                    return m_IPDriveConfig.WorkstationDescription;
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.APIMode)
                    return m_IpAPIConfig.WorkstationDescription;
                return string.Empty;
            }
        }

        /// <summary>
        /// Workgroup
        /// </summary>
        public string WorkGroup
        {
            get
            {
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.RoutageMode)
                    return m_RoutageConfig.WorkGroup;
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IpDriveMode)
                    return m_IPDriveConfig.WorkGroup;
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.APIMode)
                    return m_IpAPIConfig.WorkGroup;
                // Unlike WorkstationDescription, OtherMode has a workgroup taken from the
                // installer infos themselves.
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.OtherMode)
                    return m_RemoteInstallerInfos.WorkGroup;
                return string.Empty;
            }
        }

        /// <summary>
        /// Machine name
        /// </summary>
        public string MachineName
        {
            get { return m_MachineName; }
        }

        /// <summary>
        /// IP machine
        /// </summary>
        public string MachineIP
        {
            get { return m_MachineIP; }
        }

        /// <summary>
        /// NumUser
        /// </summary>
        public int NumUser
        {
            get 
            {
                // The user number exists only in routage mode, and -1 marks every other mode. This
                // differs from m_LastNumUser, whose sentinel is 0xffff (65535).
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.RoutageMode)
                    return m_RoutageConfig.NumUser;
                return -1;
            }
        }

        public OtherConfig OtherConfig
        {
            get { return m_OtherConfig; }
        }

        public uint SerialNumber
        {
            get
            {
                // Falls back to 0 when no installer infos are present.
                if (m_RemoteInstallerInfos != null)
                    return m_RemoteInstallerInfos.SerialNumber;
                return 0;
            }
        }

        public ClientModes ClientMode
        {
            get
            {
                if (m_RemoteInstallerInfos != null)
                    return m_RemoteInstallerInfos.ClientMode;
                // Falls back to RoutageMode when no installer infos are present, so callers always
                // get a mode.
                return ClientModes.RoutageMode;
            }
        }

        public RessourceShareConfig ShareLsmConfig
        {
            get { return m_SynchroDBConfig.ShareLsmConfig; }
        }

        public System.Collections.Generic.List<int> LsmToManage
        {
            get { return m_SynchroDBConfig.LsmToManage; }
        }

        /// <summary>
        /// Gets the Machine Name of Data Base server configured in Routage config file.
        /// </summary>
        public string DataBaseServer
        {
            get
            {
                // m_DataBase is not assigned in the constructor, so this returns an empty string
                // until a DataBase object is set.
                if (m_DataBase != null)
                    return m_DataBase.Server;
                return "";
            }
        }

        public DataBase DataBase
        {
            get { return m_DataBase; }
        }

        public String RealServerDataBaseVersion
        {
            set { m_RealServerDataBaseVersion = value; }
            get { return m_RealServerDataBaseVersion; }
        }

        /// <summary>
        /// Gets the version of database configured in IP Director Config file.
        /// </summary>
        public String IpDirectorConfigDatabaseVersion
        {
            get
            {
                // Empty string when no IP Director config is present.
                if (m_IPDirectorConfig != null)
                    return m_IPDirectorConfig.DatabaseVersion;
                return "";
            }
        }

        /// <summary>
        /// Gets if Client is doing operation.
        /// </summary>
        public bool isDoingOperation { get { return m_DoingOperation; } }

        public int OperationValue
        {
            // Reads the progress bar control directly rather than the m_pbValue field.
            get { return pbOperation.Value; }
        }
                
        public int OperationMaximum
        {
            get { return pbOperation.Maximum; }
        }

        public bool ISUpdatingRIUnicast
        {
            get { return m_ISUpdatingRIUnicast; }
        }

        public bool ISUpdatingRIMulticast
        {
            get { return m_ISUpdatingRIMulticast; }
            set { m_ISUpdatingRIMulticast = value; }
        }

        /// <summary>
        /// Change the color of the update panel.
        /// </summary>
        public bool Conflict
        {
            // Recomputes the tile color at once; a conflict only shows if no higher-priority state
            // (restart needed, bad framework) is active.
            set { m_Conflict = value; ChangeBackColor(); }
        }

        /// <summary>
        /// Change the color of the update panel.
        /// </summary>
        public bool Warning
        {
            set { m_Warning = value; ChangeBackColor(); }
        }

        /// <summary>
        /// Picks one color by fixed priority: restart needed is Orange, a tested but wrong
        /// framework is OrangeRed, a conflict is Red, a warning is Yellow, and otherwise
        /// frmServer.CUClientBackColor is used. For example, with both m_Conflict and m_Warning
        /// true the tile turns Red because the conflict branch is checked first. Each branch
        /// assigns and calls Invalidate only when the color actually changes, so repeated calls
        /// with an unchanged state do not repaint.
        /// </summary>
        void ChangeBackColor()
        {
            try
            {
                // Checked first, so a machine that needs a restart stays Orange whatever its
                // framework, conflict or warning state.
                if ((m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineNeedsToBeRestarted))
                {
                    if (m_BackColor != Color.Orange)
                    {
                        m_BackColor = Color.Orange;
                        lMessage.ForeColor = Color.White;
                        Invalidate();
                    }
                }
                else if (m_FrameworkHasBeenTested && !m_GoodFrameworkIsInstalled)
                {
                    if (m_BackColor != Color.OrangeRed)
                    {
                        m_BackColor = Color.OrangeRed;
                        lMessage.ForeColor = Color.White;
                        Invalidate();
                    }
                }
                else if (m_Conflict)
                {
                    if (m_BackColor != Color.Red)
                    {
                        m_BackColor = Color.Red;
                        lMessage.ForeColor = Color.White;
                        Invalidate();
                    }
                }
                else if (m_Warning)
                {
                    if (m_BackColor != Color.Yellow)
                    {
                        m_BackColor = Color.Yellow;
                        // Yellow is the only background that gets black message text; every other
                        // branch uses white.
                        lMessage.ForeColor = Color.Black;
                        Invalidate();
                    }
                }
                else if (m_BackColor != frmServer.CUClientBackColor)
                {
                    m_BackColor = frmServer.CUClientBackColor;
                    lMessage.ForeColor = Color.White;
                    Invalidate();
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed, so a failed color update leaves the previous
                // color in place.
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Gets if all services of the client are stopped.
        /// </summary>
        public bool ClientStopped
        {
            // Returns false as soon as any service looks active, checking each config only when it
            // is non-null. Routage, SynchroDB and VtrEngine count as stopped when their status is
            // Stopped, NotSynchronized or UnAvailableVersion. IP Director counts as stopped only
            // when Stopped or UnAvailableVersion, so NotSynchronized counts as running for it.
            get
            {
                if (m_RoutageConfig != null && m_RoutageConfig.Status != EnumStatus.Stopped 
                    && m_RoutageConfig.Status != EnumStatus.NotSynchronized && m_RoutageConfig.Status != EnumStatus.UnAvailableVersion)
                    return false;
                else if (m_SynchroDBConfig != null && m_SynchroDBConfig.Status != EnumStatus.Stopped && m_SynchroDBConfig.Status != EnumStatus.NotSynchronized && m_SynchroDBConfig.Status != EnumStatus.UnAvailableVersion)
                    return false;
                else if (m_IPDirectorConfig != null && m_IPDirectorConfig.Status != EnumStatus.Stopped && m_IPDirectorConfig.Status != EnumStatus.UnAvailableVersion)
                    return false;
                else if (lIPScheduler.BackGroundColorFrom == Color.Red || lblIPDrive.BackGroundColorFrom == Color.YellowGreen || lblIpAPI.BackGroundColorFrom == Color.Red || lblIpAPI.BackGroundColorFrom == Color.YellowGreen)
                    return false;
                else if (m_VtrEngineConfig != null && m_VtrEngineConfig.Status != EnumStatus.Stopped && m_VtrEngineConfig.Status != EnumStatus.NotSynchronized && m_VtrEngineConfig.Status != EnumStatus.UnAvailableVersion)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Gets if IPDirectorConfig is running.
        /// </summary>
        public bool IsIpDirectorRunning
        {
            get
            {
                // Unlike the SynchroDB, Routage and Vtr checks, NotSynchronized counts as running
                // here.
                if (m_IPDirectorConfig != null && m_IPDirectorConfig.Status != EnumStatus.Stopped && m_IPDirectorConfig.Status != EnumStatus.UnAvailableVersion)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets if SynchroDB is running.
        /// </summary>
        public bool IsSynchroDBRunning
        {
            get
            {
                if (m_SynchroDBConfig != null && m_SynchroDBConfig.Status != EnumStatus.Stopped && m_SynchroDBConfig.Status != EnumStatus.NotSynchronized && m_SynchroDBConfig.Status != EnumStatus.UnAvailableVersion)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets if Routage is running.
        /// </summary>
        public bool IsRoutageRunning
        {
            get
            {
                if (m_RoutageConfig != null && m_RoutageConfig.Status != EnumStatus.Stopped && m_RoutageConfig.Status != EnumStatus.NotSynchronized && m_RoutageConfig.Status != EnumStatus.UnAvailableVersion)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets if VtrEngine is running.
        /// </summary>
        public bool IsVtrRunning
        {
            get
            {
                if (m_VtrEngineConfig != null && m_VtrEngineConfig.Status != EnumStatus.Stopped && m_VtrEngineConfig.Status != EnumStatus.NotSynchronized && m_VtrEngineConfig.Status != EnumStatus.UnAvailableVersion)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets RemoteInstaller Infos.
        /// </summary>
        public RemoteInstallerInfos RemoteInstallerInfos
        {
            get
            {
                return m_RemoteInstallerInfos;
            }
        }

        /// <summary>
        /// Gets if machine needs to be restarted.
        /// </summary>
        public bool MachineNeedsToBeRestarted
        {
            get { return m_RemoteInstallerInfos.MachineNeedsToBeRestarted; }
        }

        /// <summary>
        /// Gets IPDrector informations.
        /// </summary>
        public string IPDirectorVersion
        {
            get
            {
                // Gives "Not Installed" when the config is missing or reports not installed.
                if (m_IPDirectorConfig != null && m_IPDirectorConfig.IsInstalled)
                    return m_IPDirectorConfig.Version;
                else
                    return "Not Installed";
            }
        }

        /// <summary>
        /// Gets SynchroDB informations.
        /// </summary>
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

        /// <summary>
        /// Gets IPDRIVE informations.
        /// </summary>
        public string IPDriveVersion
        {
            get
            {
                if (m_IPDriveConfig != null && m_IPDriveConfig.IsInstalled)
                    return m_IPDriveConfig.Version;
                else
                    return "Not Installed";
            }
        }

        /// <summary>
        /// Gets IP API informations.
        /// </summary>
        public string IpAPIVersion
        {
            get
            {
                if (m_IpAPIConfig != null && m_IpAPIConfig.IsInstalled)
                    return m_IpAPIConfig.Version;
                else
                    return "Not Installed";
            }
        }

        /// <summary>
        /// Gets IP Scheduler Version informations.
        /// </summary>
        public string IPSchedulerVersion
        {
            get
            {
                // Returned as stored; the field is null until something assigns it.
                return m_IPSchedulerVersion;
            }
        }

        /// <summary>
        /// Gets Routage informations.
        /// </summary>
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

        public bool IsApiSupported
        {
            get
            {
                // Parses the remote installer version with System.Version and accepts 5.70 or
                // later. For example, "5.70.1" gives true, "6.0" gives true, and "5.7" gives false
                // because its minor part is 7. A null, empty or malformed string throws inside the
                // try, is logged, and the property returns false.
                bool applianceApiIsSupported = false;
                try
                {
                    Version version = new Version(m_RemoteInstallerInfos.Version);
                    if (version.Major > 5 || (version.Major == 5 && version.Minor >= 70))
                        applianceApiIsSupported = true;
                }
                catch (System.Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
                return applianceApiIsSupported;
            }
        }

        /// <summary>
        /// Gets if one of the services of the client is not installed.
        /// </summary>
        public bool IsOneServiceNotInstalled
        {
            get
            {
                // An OrangeRed label is what marks a service here. In routage mode any of six
                // labels counts, but the API label only counts when IsApiSupported, so installers
                // below 5.70 are not flagged for a missing API. IP drive mode checks only its
                // label, API mode only the API label, and every other mode returns false.
                if ((m_RemoteInstallerInfos.ClientMode == ClientModes.RoutageMode &&
                    (lRoutage.BackGroundColorFrom == Color.OrangeRed || lSynchroDb.BackGroundColorFrom == Color.OrangeRed || lIPScheduler.BackGroundColorFrom == Color.OrangeRed ||
                    lVtrEngine.BackGroundColorFrom == Color.OrangeRed || lblIPDrive.BackGroundColorFrom == Color.OrangeRed || (lblIpAPI.BackGroundColorFrom == Color.OrangeRed && IsApiSupported))) ||
                    (m_RemoteInstallerInfos.ClientMode == ClientModes.IpDriveMode && lblIPDrive.BackGroundColorFrom == Color.OrangeRed) ||
                    (m_RemoteInstallerInfos.ClientMode == ClientModes.APIMode && lblIpAPI.BackGroundColorFrom == Color.OrangeRed))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets if client is localhost.
        /// </summary>
        public bool IsLocalMachine
        {
            // Compares the machine name reported by the remote installer with the local machine
            // name using ordinal, case-sensitive string equality.
            get { return m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineName == Environment.MachineName; }
        }


        public bool ReadyForPackageInstall
        {
            get { return m_ReadyForPackageInstall; }
        }

        public bool VersionReceived
        {
            get { return m_VersionReceived; }
        }

        public bool ReceivingVersion
        {
            get { return m_ReceivingVersion; }
        }

        public List<ushort> WantingForBlock
        {
            get
            {
                // Returns the live list rather than a copy.
                return m_WaintingForBlock;
            }
        }

        public bool NeededPacketSent
        {
            get
            {
                return m_NeededPacketSent;
            }
        }
        #endregion

        #region EventHandler
        //Check if the last operation is finished
        public static event EventHandler OnDoingOperationChanged;
        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Runs once before the first use of the class. It sets the log directory default and
        /// builds a 16x16, 32-bit image list from four images of the shared 32x32 list, which the
        /// ImageList scales to its ImageSize. If any step throws, the error is logged and the list
        /// may be left partly filled.
        /// </summary>
        static ucClient()
        {
            // Set before the try, so it is assigned even if building the image list fails.
            m_LastDirectory = CLog.Log.DefaultTORBETORLogDirectory;
            try
            {
                m_ImageListMachineType = new ImageList();
                m_ImageListMachineType.ImageSize = new Size(16, 16);
                m_ImageListMachineType.ColorDepth = ColorDepth.Depth32Bit;
                m_ImageListMachineType.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[226]);
                m_ImageListMachineType.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[224]);
                m_ImageListMachineType.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[225]);
                m_ImageListMachineType.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[227]);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Builds the tile's starting state, then registers it from a new thread. If anything
        /// throws, the error is only logged and the tile may be left partly initialized and not
        /// registered.
        /// </summary>
        public ucClient(frmServer _frmServer, Socket _ClientSocket)
        {
            try
            {
                InitializeComponent();

                lblSerialNumber.Text = "";

                m_BackColor = SystemColors.Control;
                // m_RemoteInstallerInfos is still null here and no conflict, warning or framework
                // state is set, so ChangeBackColor takes the last branch and switches to
                // frmServer.CUClientBackColor unless that already equals SystemColors.Control.
                ChangeBackColor();

                pbOperation.Visible = true;
                pbOperation.Step = 1;
                SetDoingOperation(false);

                m_Message = "";

                m_LastWorkGroup = "N/A";
                // 0xffff is the largest ushort value and serves as the starting last-seen user
                // number, paired with "N/A" as the starting workgroup.
                m_LastNumUser = 0xffff;

                // Creating every config object up front gives the accessors non-null objects to
                // read before any machine data arrives.
                m_RoutageConfig = new RoutageConfig();
                m_SynchroDBConfig = new SynchroDBConfig();
                m_IPDirectorConfig = new IPDirectorConfig();
                m_RemoteInstallerInfos = new RemoteInstallerInfos();
                m_VtrEngineConfig = new VtrEngineConfig();
                m_IPDriveConfig = new IPDriveConfig();
                m_IpAPIConfig = new IpAPIConfig();
                m_OtherConfig = new OtherConfig();

                m_LastDataBaseServer = "";
                m_LastDataBaseName = "";
                m_LastDataBaseVersion = "";
                m_LastIpDirectorConfigDataBaseVersion = "";

                // Each status label carries its software type in Tag, so code that receives a
                // label can tell which service it shows.
                lIPD.Tag = IPDirectorInfos.SoftwareType.IPDIRECTOR;
                lIPScheduler.Tag = IPDirectorInfos.SoftwareType.IPSCHEDULER;
                lSynchroDb.Tag = IPDirectorInfos.SoftwareType.SYNCHRODB;
                lRoutage.Tag = IPDirectorInfos.SoftwareType.ROUTAGE;
                lVtrEngine.Tag = IPDirectorInfos.SoftwareType.VTRENGINE;
                lblIPDrive.Tag = IPDirectorInfos.SoftwareType.IPDrive;
                lblIpAPI.Tag = IPDirectorInfos.SoftwareType.APIProxy;

                m_CommandToSend = new Queue<Packet>();

                // Overwrites the static default size shared by all tiles.
                m_Heigth = Size.Height;
                m_Width = Size.Width;
                m_frmServer = _frmServer;
                m_ClientSocket = _ClientSocket;
                // RemoteEndPoint prints as host:port; splitting on ':' and taking the first part
                // keeps only the host.
                m_MachineIP = _ClientSocket.RemoteEndPoint.ToString().Split(':')[0];
                // The name starts as the IP string and the label shows it.
                m_MachineName = m_MachineIP;
                lMachineName.Text = m_MachineName;
                // Registration runs on a new thread with a 10240-byte stack, so the constructor
                // does not wait for the s_ucClients lock. The tile may therefore not yet be in the
                // list when the constructor returns.
                new Thread(InitializeThreads, 10240).Start();
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        #region Threads

        /// <summary>
        /// Adds this tile to the shared list and, when the count becomes 1, starts the four shared
        /// threads. The count check and the thread starts happen under the same lock, so two tiles
        /// registering at once cannot both start them. If every tile has been removed, the next
        /// registration brings the count back to 1 and creates new threads.
        /// </summary>
        void InitializeThreads()
        {
            try
            {
                lock (s_ucClients)
                {
                    s_ucClients.Add(this);

                    //if first client, create threads
                    if (s_ucClients.Count == 1)
                    {
                        //start doRefreshInterfaceForAllClients, doSentForAllClients, doReceiveForAllClients, doGetInfoForAllClients
                        s_ThreadRefreshInterface = new Thread(doRefreshInterfaceForAllClients, 10240);
                        s_ThreadRefreshInterface.Start();

                        s_ThreadCommunicationOut = new Thread(doSentForAllClients, 10240);
                        s_ThreadCommunicationOut.Start();

                        s_ThreadCommunicationIn = new Thread(doReceiveForAllClients, 10240);
                        s_ThreadCommunicationIn.Start();

                        s_ThreadGetInfo = new Thread(doGetInfoForAllClients, 10240);
                        s_ThreadGetInfo.Start();
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Removes this tile under the shared lock and stops the four shared threads once the list
        /// is empty. Removing a tile that is not in the list changes nothing, so the threads are
        /// stopped only when the count is 0 after the removal.
        /// </summary>
        void StopThreads()
        {
            try
            {
                lock (s_ucClients)
                {
                    try
                    {
                        s_ucClients.Remove(this);
                        //if Remote Installer is close, stop all threads
                        if (s_ucClients.Count == 0)
                        {
                            CUtil.StopThread(s_ThreadRefreshInterface);
                            CUtil.StopThread(s_ThreadCommunicationOut);
                            CUtil.StopThread(s_ThreadCommunicationIn);
                            CUtil.StopThread(s_ThreadGetInfo);
                        }
                    }
                    catch (Exception exc)
                    {
                        CLog.Log.AddException(m_LogType, exc);
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Send command for all clients.
        /// </summary>
        void doSentForAllClients()
        {
            try
            {
                while (true)
                {
                    // Returns after a signal or after 5000 ms, whichever comes first. The Reset
                    // clears a signal that came just before it, leaving that work for the next
                    // pass, at most five seconds later. A Set that arrives during the pass stays
                    // set, so the next wait returns immediately.
                    s_mreCommandToSend.WaitOne(5000, true);
                    s_mreCommandToSend.Reset();
                    //to make sure that there is no blockage.

                    try
                    {
                        // A copy of the list is taken under its lock and walked, so clients added
                        // or removed meanwhile do not shift indexes during the pass.
                        List<ucClient> clients;
                        lock (s_ucClients)
                            clients = new List<ucClient>(s_ucClients);
                        for (int i = 0; i < clients.Count; i++)
                        {
                            try
                            {
                                // Each client is handled in its own try, so an exception from one
                                // client is logged and the pass continues with the rest.
                                clients[i].doSent();
                            }
                            catch (ThreadAbortException)
                            {
                                // A ThreadAbortException ends the loop and the thread, instead of
                                // being logged like other errors.
                                return;
                            }
                            catch (Exception exc)
                            {
                                CLog.Log.AddException(m_LogType, exc);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Errors raised while copying the list are logged and the loop waits again
                        // instead of ending.
                        CLog.Log.AddException(m_LogType, exc);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                
            }
            catch (Exception exc)
            {
                // Any other exception that reaches this point is logged, and the sending thread
                // ends.
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

    }
}
