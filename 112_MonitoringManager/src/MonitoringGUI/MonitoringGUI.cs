/*
 * Windows Forms window that shows the state of the services on one monitored machine. The
 * constructor retries getting a monitoring client for the given IP and falls back to the local IP.
 * It then builds the controls, applies the colour theme and initialises the remoting singleton. On
 * load, InitControl waits for the client's database information, fills the host list and loads the
 * detail panes of services that are up. InitGeneralInfo then titles and colours the per-service
 * status labels, and SetView adapts the view to the software type. Every method reads the shared
 * m_currentClient, and connection progress is reported through balloon tips on the tray icon
 * passed in.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using LorviDor;
using CLog = Log.CLog.Log;
using static RenlaNix.TorvoLinSystemColors;

namespace MonitoringManager.MonitoringGUI
{
    public partial class MonitoringGUI : Form
    {
        #region Fields

        /// <summary>
        /// Declared alongside the other form state; nothing in this file reads or writes it.
        /// </summary>
        ApplicationList m_currentApplication;
        /// <summary>
        /// Client whose data fills every pane and label. It is null until the constructor's
        /// connection loop succeeds. Every Init and Refresh method dereferences it without a null
        /// check and relies on the surrounding try/catch.
        /// </summary>
        MonitoringConnection.MonitoringClient m_currentClient;
        /// <summary>
        /// Log category passed to every CLog call in this file. Keep it unchanged if errors from
        /// this window must stay grouped with the rest of the monitoring log.
        /// </summary>
        int m_LogType = 119;

        /// <summary>
        /// Created in the constructor. InitHostList enumerates its MonitoringClientList to fill the
        /// host combo box.
        /// </summary>
        MonitoringConnection.MonitoringServer m_MonitoringServer;

        /// <summary>
        /// Stored by the constructor and passed to SetView when the form loads.
        /// </summary>
        RemoteProtocol.IPDirectorInfos.SoftwareType m_SoftwareType;
        /// <summary>
        /// IP requested at construction. The client actually used may belong to the local IP
        /// instead if this one never answers.
        /// </summary>
        String m_machineIp;

        /// <summary>
        /// Tray icon owned by the caller. This form uses it only to show connection-progress
        /// balloons.
        /// </summary>
        private NotifyIcon m_niRemoteInstall;

        /// <summary>
        /// Five refresh-thread fields, one per monitored area; none is started or joined in this
        /// file.
        /// </summary>
        private Thread m_ThreadRefreshRouting;
        private Thread m_ThreadRefreshScheduler;
        private Thread m_ThreadRefreshSyncho;
        private Thread m_ThreadRefreshVtr;
        private Thread m_ThreadRefreshPingList;

        private System.ComponentModel.IContainer components;
        private ipdComboBox cbHost;
        private GroupBox gbGeneralInfo;
        private IpdButton btnRouting;
        private IpdButton btnDriveDetection;
        private IpdButton btnVTR;
        private IpdButton btnScheduler;
        private IpdButton btnSynchro;
        private TabControl tabMonitoring;
        private TabPage pageSyncGeneral;
        private TabPage pageSyncShareLsm;
        private TabPage pageSyncDirEngine;
        private TabPage pageSyncSDTINetwork;
        private TabPage pageSyncXmlUnit;
        private IpdPanel ipdPanel1;
        private IpdButton btnRefresh;
        private TabPage pageRoutingGal;
        private TabPage pageRoutingPCLink;
        private TabPage pageRoutingXTLink;
        private TabPage PageRoutingAppli;
        private TabPage pageRoutingErrors;
        private TabPage pageSchedulerGal;
        private TabPage pageSchedulerRunningJob;
        private TabPage pageSchedulerExistingJob;
        private GroupBox gbSyncStatus;
        private IpdLabel lblStatus;
        private TextBox txtMasterRole;
        private TextBox txtDirSharing;
        private TextBox txtLsmSharing;
        private TextBox txtStatus;
        private IpdLabel lblDirSharingMode;
        private IpdLabel lblSharingMode;
        private IpdLabel lblMasterRole;
        private GroupBox gbSyncCx;
        private TextBox txtSyncStaticSocket;
        private IpdLabel lblSyncSocket;
        private TextBox txtSyncMasterID;
        private IpdLabel lblSyncMasterID;
        private TextBox txtDBServer;
        private TextBox txtSyncMachineID;
        private TextBox txtSyncAVSPCxStatus;
        private TextBox txtSyncDBCxStatus;
        private IpdLabel lblSyncMachineID;
        private IpdLabel lblAvspCxStatus;
        private IpdLabel lblSyncDBServer;
        private IpdLabel lblDBCx;
        private GroupBox gbSyncMgt;
        private IpdLabel lblSyncDirMgt;
        private IpdDataGridView dgvSyncDirMgt;
        private IpdLabel lblSyncLsmMgt;
        private IpdDataGridView dgvSyncLsmMgt;
        private IpdDataGridView dgvSyncShareLsmList;
        private IpdDataGridView dgvSyncDirEngineList;
        private IpdDataGridView dgvSyncSDTINetwork;
        private GroupBox gbRoutingCount;
        private TextBox txtRoutingXTCount;
        private TextBox txtRoutingPCCount;
        private IpdLabel lblRoutingXT;
        private IpdLabel lblRoutingPC;
        private GroupBox gbRoutingWg;
        private TextBox txtWorkgroup;
        private TextBox txtRoutingID;
        private IpdLabel lblRoutingWg;
        private IpdLabel lblRoutingID;
        private GroupBox gbRoutingCx;
        private IpdLabel lblRoutingUP;
        private TextBox txtRoutingXTUP;
        private TextBox txtRoutingPCUP;
        private IpdLabel lblRoutingPCCount;
        private GroupBox gbRoutingLostLink;
        private TextBox txtRoutingSerialLostLink;
        private TextBox txtRoutingTcpLostLink;
        private IpdLabel lblRoutingSerialLostLink;
        private IpdLabel lblRoutingTCPLostLink;
        private IpdDataGridView dgvRoutingPcLink;
        private IpdDataGridView dgvRoutingXTLink;
        private GroupBox gbSchedulerStatus;
        private IpdLabel lblSchedulerRole;
        private IpdLabel lblSchedulerMasterID;
        private IpdLabel lblSchedulSatus;
        private GroupBox gbSchedulerCx;
        private TextBox txtSchedulerSocket;
        private TextBox txtSchedulerMachineID;
        private TextBox txtSchedulerAvspCx;
        private IpdLabel lblSchedulerMachineID;
        private IpdLabel lblSchedulerSocket;
        private IpdLabel lblSchedulerAvspCx;
        private TextBox txtSchedulerMasterId;
        private TextBox txtSchedulerRole;
        private TextBox txtSchedulerStatus;
        private TextBox txtSchedulerServer;
        private TextBox txtSchedulerDbCx;
        private TextBox txtSchedulerSynchroCx;
        private IpdLabel lblSchedulerDbCx;
        private IpdLabel lblSchedulerServer;
        private IpdLabel lblSchedulerSynchroCx;
        private IpdDataGridView dgvRoutingApplications;
        private IpdLabel lblSyncIpDirector;
        private IpdLabel lblSyncAutoAssoc;
        private IpdLabel lblSyncNotifAssoc;
        private IpdLabel lblSyncKwd;
        private IpdLabel lblSyncLevel;
        private IpdLabel lblSyncStartup;
        private IpdDataGridView dgvIpdSchedulerRunningJobs;
        private IpdDataGridView dgvIpSchedulerExistintJob;
        private TabPage pageVtrEngineGeneral;
        private TabPage pageVTRList;
        private GroupBox gbVtrConnection;
        private TextBox tbVtrServer;
        private TextBox tbVtrDBConnection;
        private TextBox tbVtrSynchroConnection;
        private IpdLabel ipdLabel1;
        private IpdLabel ipdLabel2;
        private IpdLabel ipdLabel3;
        private TextBox tbVtrSocket;
        private TextBox tbVtrMachineID;
        private TextBox tbVtrAVSPConnection;
        private IpdLabel ipdLabel4;
        private IpdLabel ipdLabel5;
        private IpdLabel ipdLabel6;
        private IpdDataGridView dgvVtrList;
        private IpdDataGridView dgvXmlUnits;
        private GroupBox groupBox1;
        private IpdLabel lblDatabase;
        private IpdLabel lblWorkgroup;
        private IpdLabel lblVTR;
        private IpdLabel lblSynchro;
        private IpdLabel lblScheduler;
        private IpdLabel lblIpDirector;
        private IpdLabel lRoutage;
        private IpdLabel lblHost;
        private IpdDataGridView dgvRoutingConnections;
        private DataGridViewTextBoxColumn Port;
        private DataGridViewTextBoxColumn RSPort;
        private DataGridViewTextBoxColumn HostID;
        private DataGridViewTextBoxColumn Watchdog;
        private DataGridViewTextBoxColumn Status;
        private ContextMenuStrip ContextMenuAdvanced;
        private ToolStripMenuItem MIAdvanced;
        private IpdLabel lblDriveDetection;
        private RichTextBox txtPingResponse;
        private IpdLabel lblIPDirectorAPI;
        private IpdButton btnIPDirectorAPI;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs on the caller's thread and blocks it with 500 ms sleeps until a client is found or
        /// the retries run out. InitializeComponent is called only after the connection attempt, so
        /// no control exists yet during the loop; only the tray icon can give feedback.
        /// </summary>
        public MonitoringGUI(RemoteProtocol.IPDirectorInfos.SoftwareType _SoftwareType, String _machineIp, NotifyIcon _niRemoteInstall)
        {
            // Counts failed attempts. It is compared with 20 only after being incremented, so the
            // loop ends when it reaches 21.
            int nTry = 0;
            m_MonitoringServer = new MonitoringConnection.MonitoringServer();
            m_SoftwareType = _SoftwareType;
            m_machineIp = _machineIp;
            m_niRemoteInstall = _niRemoteInstall;

            // The first balloon is shown before any attempt, so the user sees "0/20" even if the
            // first call succeeds.
            m_niRemoteInstall.ShowBalloonTip(10, "Remote Installer - Monitoring", "Connecting Client - try " + "0" + "/20", ToolTipIcon.Info);
            // Trace: each failed GetClient adds one to nTry. The break fires when nTry becomes 21,
            // after 21 calls and about 10.5 s of sleeping. The last balloon therefore reads
            // "21/20".
            while (m_currentClient == null)
            {
                m_currentClient = GetClient(_machineIp);
                if (m_currentClient == null)
                {
                    System.Threading.Thread.Sleep(500);
                    nTry++;
                    m_niRemoteInstall.ShowBalloonTip(10, "Remote Installer - Monitoring", "Connecting Client - try " + nTry.ToString() + "/20", ToolTipIcon.Info);
                    if (nTry > 20)
                    {
                        // After logging, the loop is left with m_currentClient still null, which
                        // leads into the local-IP fallback below.
                        CLog.AddError(m_LogType, "Error with Monitoring Connection");
                        break;
                    }
                }
            }
            // Fallback to the local machine. Its result is not checked, so a null client here
            // surfaces later as exceptions caught and logged in InitControl and InitGeneralInfo.
            if (m_currentClient == null)
            {
                m_currentClient = GetClient(GetLocalIp());
            }

            // Creates the designer controls. It must precede ChangeColors, which needs the
            // controls to exist in order to recolour them.
            InitializeComponent();

            ChangeColors();

            // The guard keeps the shared RemotingManager singleton from being initialised again
            // when another instance of this form is created.
            if (!(RemotingManager.RemotingManager.Instance.IsInitialized))
                RemotingManager.RemotingManager.Instance.Init(0);
        }

        #endregion

        #region Method

        #region Init Controle

        /// <summary>
        /// Called from the Load handler, so its waiting loop sleeps on the thread that raised the
        /// event. Order matters: the refresh calls run before InitGeneralInfo, which reads text
        /// boxes those panes may have filled.
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Same retry pattern as the constructor. The sleep comes first, so even a database
                // that is already present costs nothing, but a missing one costs at least 500 ms
                // per try.
                int nTry = 0;
                m_niRemoteInstall.ShowBalloonTip(10, "Remote Installer - Monitoring", "Connecting Database - try " + "0" + "/20", ToolTipIcon.Info);
                // Waits for the client's DataBase object to appear, which the client fills in on
                // its own; this loop only polls it.
                while (m_currentClient.DataBase == null)
                {
                    System.Threading.Thread.Sleep(500);
                    if (m_currentClient.DataBase == null)
                    {
                        nTry++;
                        m_niRemoteInstall.ShowBalloonTip(10, "Remote Installer - Monitoring", "Connecting Database - try " + nTry.ToString() + "/20", ToolTipIcon.Info);
                        // Breaking here leaves DataBase null. InitGeneralInfo checks for that and
                        // skips the database label.
                        if (nTry > 20)
                        {
                            CLog.AddError(m_LogType, "Error with Monitoring Connection");
                            break;
                        }
                    }
                }
                // Shown whether or not the database wait timed out, so it marks the end of
                // waiting, not success.
                m_niRemoteInstall.ShowBalloonTip(1, "Remote Installer - Monitoring", "Monitoring Started", ToolTipIcon.Info);

                // The host list is rebuilt from the server's current clients before the panes are
                // loaded.
                InitHostList();

                // Each service's detail pane is loaded only when that service reports OK or
                // RUNNING; for ERROR, NOTRUNNING or NOTFOUND the pane keeps its previous or empty
                // content. A null SynchroDBConfig, RoutageConfig or VtrEngineConfig object leaves
                // its pane unloaded.
                if (m_currentClient.SynchroDBConfig != null && (m_currentClient.SynchroDBConfig.Status == RemoteProtocol.EnumStatus.OK || m_currentClient.SynchroDBConfig.Status == RemoteProtocol.EnumStatus.RUNNING))
                {
                    RefreshSynchroData();
                }

                if (m_currentClient.RoutageConfig != null && (m_currentClient.RoutageConfig.Status == RemoteProtocol.EnumStatus.OK || m_currentClient.RoutageConfig.Status == RemoteProtocol.EnumStatus.RUNNING))
                {
                    RefreshRoutingData();
                }

                // The scheduler state lives directly on the client as a status value, so there is
                // no config object to null-check here, unlike the other services.
                if (m_currentClient.IPSchedulerStatus == RemoteProtocol.EnumStatus.OK || m_currentClient.IPSchedulerStatus == RemoteProtocol.EnumStatus.RUNNING)
                {
                    RefreshIpSchedulerData();
                }

                if (m_currentClient.VtrEngineConfig != null && (m_currentClient.VtrEngineConfig.Status == RemoteProtocol.EnumStatus.OK || m_currentClient.VtrEngineConfig.Status == RemoteProtocol.EnumStatus.RUNNING))
                {
                    RefreshVtrData();
                }

                // Runs after the refreshes so that the Synchro OK case can compare the machine and
                // master IDs those panes display.
                InitGeneralInfo();

            }
            catch (Exception ex)
            {
                // Any exception, including one from a null client, ends initialisation here. Later
                // steps are skipped, but the form still loads and SetView still runs.
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Initialyse la comboBox contenant la liste des ordinateurs connecté
        /// </summary>
        private void InitHostList()
        {
            try
            {
                // Cleared first so that repeated calls do not duplicate hosts.
                cbHost.Items.Clear();
                // Recherche les client connectés
                foreach (MonitoringConnection.MonitoringClient currentclient in m_MonitoringServer.MonitoringClientList)
                {
                    // The client objects themselves are stored as items, not their names.
                    cbHost.Items.Add(currentclient);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the title text and gradient start colour of each service label from the current
        /// client's status, and fills the database, workgroup, host and group-box captions. Each
        /// service block is skipped when its config object is null, leaving that label as it was.
        /// </summary>
        private void InitGeneralInfo()
        {
            try
            {
                // A null DataBase, such as after InitControl's wait timed out, leaves the database
                // label untouched.
                if (m_currentClient.DataBase != null)
                {
                    this.lblDatabase.Text = "Database: " + m_currentClient.DataBase.Server;
                    // An empty server name still updates the text but keeps the label's existing
                    // colour. Only a non-empty name turns it YellowGreen.
                    if (m_currentClient.DataBase.Server != "")
                        this.lblDatabase.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                }

                if (m_currentClient.RoutageConfig != null)
                {
                    this.lblWorkgroup.Text = "Workgroup: " + m_currentClient.RoutageConfig.WorkGroup;
                }

                // Sets the combo box text directly to the machine name, whether or not an item
                // with that name was added by InitHostList.
                cbHost.Text = m_currentClient.MachineName;

                // The user-number prefix needs all three conditions: a routing config, NumUser not
                // equal to 65535, and the AC_IPD_NETWORK client mode. RemoteInstallerInfos is read
                // without a null check.
                if ((m_currentClient.RoutageConfig != null)&&(m_currentClient.RoutageConfig.NumUser != 65535)&&(m_currentClient.RemoteInstallerInfos.ClientMode==RemoteProtocol.ClientModes.AC_IPD_NETWORK))
                {
                    // Example: NumUser 3 on machine HOST gives "3_HOST (" followed by the machine
                    // IP and ")". Otherwise the prefix and underscore are dropped.
                    groupBox1.Text = m_currentClient.RoutageConfig.NumUser + "_" + m_currentClient.MachineName + " (" + m_currentClient.MachineIP + ")";
                }
                else
                    groupBox1.Text = m_currentClient.MachineName + " (" + m_currentClient.MachineIP + ")";

                if (m_currentClient.SynchroDBConfig != null)
                {
                    this.lblSynchro.Text = "SynchroDB \r\n" + m_currentClient.SynchroDBConfig.Version;
                    // Colour mapping shared by the service labels: ERROR OrangeRed, NOTRUNNING
                    // White, NOTFOUND Red, OK YellowGreen. Any other status, RUNNING included,
                    // hits default and keeps the previous colour. Each assignment runs only when
                    // the colour differs, so an unchanged status leaves the setter alone.
                    switch (m_currentClient.SynchroDBConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.ERROR:
                            if (lblSynchro.BackGroundColorFrom != System.Drawing.Color.OrangeRed)
                                lblSynchro.BackGroundColorFrom = System.Drawing.Color.OrangeRed;
                            break;
                        case RemoteProtocol.EnumStatus.NOTRUNNING:
                            if (lblSynchro.BackGroundColorFrom != System.Drawing.Color.White)
                                lblSynchro.BackGroundColorFrom = System.Drawing.Color.White;
                            break;
                        case RemoteProtocol.EnumStatus.NOTFOUND:
                            if (lblSynchro.BackGroundColorFrom != System.Drawing.Color.Red)
                                lblSynchro.BackGroundColorFrom = System.Drawing.Color.Red;
                            break;
                        case RemoteProtocol.EnumStatus.OK:
                            // OK turns DarkGreen only when both Synchro ID boxes are non-empty and
                            // equal after trimming. Example: machine ID "2 " and master ID "2"
                            // give DarkGreen. An empty box, such as after ClearInterface, gives
                            // YellowGreen.
                            if ((this.txtSyncMachineID.Text != "") && (this.txtSyncMasterID.Text != "") && (this.txtSyncMachineID.Text.Trim() == this.txtSyncMasterID.Text.Trim()))
                            {
                                if (lblSynchro.BackGroundColorFrom != System.Drawing.Color.DarkGreen)
                                    lblSynchro.BackGroundColorFrom = System.Drawing.Color.DarkGreen;
                            }
                            else if (lblSynchro.BackGroundColorFrom != System.Drawing.Color.YellowGreen)
                                lblSynchro.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            break;
                    }
                }



                if (m_currentClient.RoutageConfig != null)
                {
                    this.lRoutage.Text = "Routing \r\n" + m_currentClient.RoutageConfig.Version;
                    // Same mapping as Synchro, but OK always gives YellowGreen; there is no master
                    // comparison for routing.
                    switch (m_currentClient.RoutageConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.ERROR:
                            if (lRoutage.BackGroundColorFrom != System.Drawing.Color.OrangeRed)
                                lRoutage.BackGroundColorFrom = System.Drawing.Color.OrangeRed;
                            break;
                        case RemoteProtocol.EnumStatus.NOTRUNNING:
                            if (lRoutage.BackGroundColorFrom != System.Drawing.Color.White)
                                lRoutage.BackGroundColorFrom = System.Drawing.Color.White;
                            break;
                        case RemoteProtocol.EnumStatus.NOTFOUND:
                            if (lRoutage.BackGroundColorFrom != System.Drawing.Color.Red)
                                lRoutage.BackGroundColorFrom = System.Drawing.Color.Red;
                            break;
                        case RemoteProtocol.EnumStatus.OK:
                            if (lRoutage.BackGroundColorFrom != System.Drawing.Color.YellowGreen)
                                lRoutage.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            break;
                    }
                }


                // The scheduler label is always retitled, since its version and status are read
                // straight from the client. A null version appends nothing after the line break.
                this.lblScheduler.Text = "IPScheduler \r\n" + m_currentClient.IPSchedulerVersion;
                switch (m_currentClient.IPSchedulerStatus)
                {
                    case RemoteProtocol.EnumStatus.ERROR:
                        if (lblScheduler.BackGroundColorFrom != System.Drawing.Color.OrangeRed)
                            lblScheduler.BackGroundColorFrom = System.Drawing.Color.OrangeRed;
                        break;
                    case RemoteProtocol.EnumStatus.NOTRUNNING:
                        if (lblScheduler.BackGroundColorFrom != System.Drawing.Color.White)
                            lblScheduler.BackGroundColorFrom = System.Drawing.Color.White;
                        break;
                    case RemoteProtocol.EnumStatus.NOTFOUND:
                        if (lblScheduler.BackGroundColorFrom != System.Drawing.Color.Red)
                            lblScheduler.BackGroundColorFrom = System.Drawing.Color.Red;
                        break;
                    case RemoteProtocol.EnumStatus.OK:
                        if (lblScheduler.BackGroundColorFrom != System.Drawing.Color.YellowGreen)
                            lblScheduler.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                        break;
                    default:
                        break;
                }


                // VTREngine follows the same four-colour mapping as Routing.
                if (m_currentClient.VtrEngineConfig != null)
                {
                    this.lblVTR.Text = "VTREngine \r\n" + m_currentClient.VtrEngineConfig.Version;
                    switch (m_currentClient.VtrEngineConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.ERROR:
                            if (lblVTR.BackGroundColorFrom != System.Drawing.Color.OrangeRed)
                                lblVTR.BackGroundColorFrom = System.Drawing.Color.OrangeRed;
                            break;
                        case RemoteProtocol.EnumStatus.NOTRUNNING:
                            if (lblVTR.BackGroundColorFrom != System.Drawing.Color.White)
                                lblVTR.BackGroundColorFrom = System.Drawing.Color.White;
                            break;
                        case RemoteProtocol.EnumStatus.NOTFOUND:
                            if (lblVTR.BackGroundColorFrom != System.Drawing.Color.Red)
                                lblVTR.BackGroundColorFrom = System.Drawing.Color.Red;
                            break;
                        case RemoteProtocol.EnumStatus.OK:
                            if (lblVTR.BackGroundColorFrom != System.Drawing.Color.YellowGreen)
                                lblVTR.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            break;
                    }
                }

                if (m_currentClient.IPDirectorConfig != null)
                {
                    this.lblIpDirector.Text = "IPDirector \r\n" + m_currentClient.IPDirectorConfig.Version;
                    // This switch and the two below have no ERROR case. An ERROR status for
                    // IPDirector, Drive Detection or IPDirector API falls to default and keeps the
                    // label's previous colour.
                    switch (m_currentClient.IPDirectorConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.NOTRUNNING:
                            if (lblIpDirector.BackGroundColorFrom != System.Drawing.Color.White)
                                lblIpDirector.BackGroundColorFrom = System.Drawing.Color.White;
                            break;
                        case RemoteProtocol.EnumStatus.NOTFOUND:
                            if (lblIpDirector.BackGroundColorFrom != System.Drawing.Color.Red)
                                lblIpDirector.BackGroundColorFrom = System.Drawing.Color.Red;
                            break;
                        case RemoteProtocol.EnumStatus.OK:
                            if (lblIpDirector.BackGroundColorFrom != System.Drawing.Color.YellowGreen)
                                lblIpDirector.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            break;
                    }
                }

                // Drive Detection: the same three-case mapping as IPDirector.
                if (m_currentClient.IPDriveConfig != null)
                {
                    this.lblDriveDetection.Text = "Drive Detection \r\n" + m_currentClient.IPDriveConfig.Version;
                    switch (m_currentClient.IPDriveConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.NOTRUNNING:
                            if (lblDriveDetection.BackGroundColorFrom != System.Drawing.Color.White)
                                lblDriveDetection.BackGroundColorFrom = System.Drawing.Color.White;
                            break;
                        case RemoteProtocol.EnumStatus.NOTFOUND:
                            if (lblDriveDetection.BackGroundColorFrom != System.Drawing.Color.Red)
                                lblDriveDetection.BackGroundColorFrom = System.Drawing.Color.Red;
                            break;
                        case RemoteProtocol.EnumStatus.OK:
                            if (lblDriveDetection.BackGroundColorFrom != System.Drawing.Color.YellowGreen)
                                lblDriveDetection.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            break;
                    }
                }


                // IPDirector API: the same three-case mapping; a null config leaves the label's
                // designer text and colour.
                if (m_currentClient.IPDirectorAPIConfig != null)
                {
                    this.lblIPDirectorAPI.Text = "IPDirector API \r\n" + m_currentClient.IPDirectorAPIConfig.Version;
                    switch (m_currentClient.IPDirectorAPIConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.NOTRUNNING:
                            if (lblIPDirectorAPI.BackGroundColorFrom != System.Drawing.Color.White)
                                lblIPDirectorAPI.BackGroundColorFrom = System.Drawing.Color.White;
                            break;
                        case RemoteProtocol.EnumStatus.NOTFOUND:
                            if (lblIPDirectorAPI.BackGroundColorFrom != System.Drawing.Color.Red)
                                lblIPDirectorAPI.BackGroundColorFrom = System.Drawing.Color.Red;
                            break;
                        case RemoteProtocol.EnumStatus.OK:
                            if (lblIPDirectorAPI.BackGroundColorFrom != System.Drawing.Color.YellowGreen)
                                lblIPDirectorAPI.BackGroundColorFrom = System.Drawing.Color.YellowGreen;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Public so the colour theme can be reapplied from outside, not only from the constructor.
        /// Errors from the theme helper are logged and otherwise ignored.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Applies the TorvoLinSystemColor theme to this form; the call needs the controls
                // already created.
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Resets the detail panes to an empty state. Text boxes are emptied and set to a white
        /// background, grid rows are removed, and the six Synchro flag labels go back to a
        /// white-to-gray gradient. The per-service status labels at the top and their captions are
        /// not touched here.
        /// </summary>
        private void ClearInterface()
        {
            try
            {
                // Synchro
                txtMasterRole.Clear(); txtMasterRole.BackColor = Color.White;
                txtDirSharing.Clear(); txtDirSharing.BackColor = Color.White;
                txtLsmSharing.Clear(); txtLsmSharing.BackColor = Color.White;
                txtStatus.Clear(); txtStatus.BackColor = Color.White;

                txtSyncStaticSocket.Clear(); txtSyncStaticSocket.BackColor = Color.White;
                txtSyncMasterID.Clear(); txtSyncMasterID.BackColor = Color.White;
                txtDBServer.Clear(); txtDBServer.BackColor = Color.White;
                txtSyncMachineID.Clear(); txtSyncMachineID.BackColor = Color.White;
                txtSyncAVSPCxStatus.Clear(); txtSyncAVSPCxStatus.BackColor = Color.White;
                txtSyncDBCxStatus.Clear(); txtSyncDBCxStatus.BackColor = Color.White;

                // Rows.Clear removes only the rows; the grid columns defined in the designer stay.
                dgvSyncDirMgt.Rows.Clear();
                dgvSyncLsmMgt.Rows.Clear();

                dgvSyncShareLsmList.Rows.Clear();
                dgvSyncDirEngineList.Rows.Clear();
                dgvSyncSDTINetwork.Rows.Clear();

                // Routing
                txtRoutingXTCount.Clear(); txtRoutingXTCount.BackColor = Color.White;
                txtRoutingPCCount.Clear();
                txtWorkgroup.Clear(); txtWorkgroup.BackColor = Color.White;
                txtRoutingID.Clear(); txtRoutingID.BackColor = Color.White;
                txtRoutingXTUP.Clear(); txtRoutingXTUP.BackColor = Color.White;
                txtRoutingPCUP.Clear(); txtRoutingPCUP.BackColor = Color.White;

                txtRoutingSerialLostLink.Clear(); txtRoutingSerialLostLink.BackColor = Color.White;
                txtRoutingTcpLostLink.Clear(); txtRoutingTcpLostLink.BackColor = Color.White;

                dgvRoutingPcLink.Rows.Clear();
                dgvRoutingXTLink.Rows.Clear();

                // Scheduler
                txtSchedulerSocket.Clear(); txtSchedulerSocket.BackColor = Color.White;
                txtSchedulerMachineID.Clear(); txtSchedulerMachineID.BackColor = Color.White;
                txtSchedulerAvspCx.Clear(); txtSchedulerAvspCx.BackColor = Color.White;
                txtSchedulerMasterId.Clear(); txtSchedulerMasterId.BackColor = Color.White;
                txtSchedulerRole.Clear(); txtSchedulerRole.BackColor = Color.White;
                txtSchedulerStatus.Clear(); txtSchedulerStatus.BackColor = Color.White;
                txtSchedulerServer.Clear(); txtSchedulerServer.BackColor = Color.White;
                txtSchedulerDbCx.Clear(); txtSchedulerDbCx.BackColor = Color.White;
                txtSchedulerSynchroCx.Clear(); txtSchedulerSynchroCx.BackColor = Color.White;

                dgvRoutingApplications.Rows.Clear();

                // Both gradient ends are reset so that a flag label shows no previous state until
                // it is set again.
                lblSyncIpDirector.BackGroundColorFrom = System.Drawing.Color.White;
                lblSyncIpDirector.BackGroundColorTo = System.Drawing.Color.Gray;

                lblSyncAutoAssoc.BackGroundColorFrom = System.Drawing.Color.White;
                lblSyncAutoAssoc.BackGroundColorTo = System.Drawing.Color.Gray;

                lblSyncNotifAssoc.BackGroundColorFrom = System.Drawing.Color.White;
                lblSyncNotifAssoc.BackGroundColorTo = System.Drawing.Color.Gray;

                lblSyncKwd.BackGroundColorFrom = System.Drawing.Color.White;
                lblSyncKwd.BackGroundColorTo = System.Drawing.Color.Gray;

                lblSyncLevel.BackGroundColorFrom = System.Drawing.Color.White;
                lblSyncLevel.BackGroundColorTo = System.Drawing.Color.Gray;

                lblSyncStartup.BackGroundColorFrom = System.Drawing.Color.White;
                lblSyncStartup.BackGroundColorTo = System.Drawing.Color.Gray;


                // The scheduler job grids are emptied together with the scheduler text boxes
                // above.
                dgvIpdSchedulerRunningJobs.Rows.Clear();
                dgvIpSchedulerExistintJob.Rows.Clear();

                // VTREngine
                tbVtrServer.Clear(); tbVtrServer.BackColor = Color.White;
                tbVtrDBConnection.Clear(); tbVtrDBConnection.BackColor = Color.White;
                tbVtrSynchroConnection.Clear(); tbVtrSynchroConnection.BackColor = Color.White;

                tbVtrSocket.Clear(); tbVtrSocket.BackColor = Color.White;
                tbVtrMachineID.Clear(); tbVtrMachineID.BackColor = Color.White;
                tbVtrAVSPConnection.Clear(); tbVtrAVSPConnection.BackColor = Color.White;

                dgvVtrList.Rows.Clear();
                dgvXmlUnits.Rows.Clear();

                // The routing connections grid has designer columns Port, RSPort, HostID, Watchdog
                // and Status; only its rows are removed.
                dgvRoutingConnections.Rows.Clear();

                //NetInfo
                txtPingResponse.Clear();

                // Forces an immediate repaint so the emptied panes show before any later, possibly
                // slow, refresh.
                Refresh();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Form load handler. All blocking waits in InitControl happen here, before the form is
        /// first shown.
        /// </summary>
        private void MonitoringGUI_Load(object sender, EventArgs e)
        {
            try
            {
                // InitControl logs its own exceptions, so SetView below still runs after a failed
                // initialisation.
                InitControl();
                // Applies the software type stored by the constructor once the panes have been
                // filled.
                SetView(m_SoftwareType);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
    }
}
