using System.Windows.Forms;

namespace Remote_Installer
{
    // The controls of the server window: the menu, the machine list (pUCControls), the status strip and the
    // context menus that the labels of the machine list open (database, versions; the workgroup one is
    // filled when it opens, frmServer.MenuCommands.cs).
    public partial class frmServer
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemRefresh;
        private ToolStripMenuItem toolStripMenuItemChangeNetworkInterface;
        private ToolStripMenuItem toolStripMenuItemRestartAllRemoteInstaller;
        private ToolStripMenuItem toolStripMenuItemStartEasySetupConfigurator;
        private ToolStripMenuItem ToolStripMenuItemMonitoringInfo;
        private ToolStripMenuItem tsmiShowSPVersion;
        private Panel pUCControls;
        private StatusStrip statusStrip;
        internal ToolStripStatusLabel toolStripStatusLabelSumary;
        internal ToolStripStatusLabel toolStripStatusLabelDatabase;
        internal ToolStripStatusLabel toolStripStatusLabelSynchroDB;
        internal ToolStripStatusLabel toolStripStatusLabelNumUser;
        internal ToolStripStatusLabel toolStripStatusLabelSerialNumber;
        internal ToolStripStatusLabel toolStripStatusLabelMachineNeedsToBeRestarted;
        internal ToolStripStatusLabel toolStripStatusLabelSendVersion;
        private ToolStripProgressBar toolStripProgress;
        internal ContextMenuStrip contextMenuStripDataBase;
        private ToolStripMenuItem toolStripMenuItemDBConfigure;
        private ToolStripMenuItem toolStripMenuItemDBBackup;
        private ToolStripMenuItem toolStripMenuItemDBRestore;
        private ToolStripMenuItem toolStripMenuItemDBClean;
        private ToolStripMenuItem toolStripMenuItemDBExcecScript;
        private ToolStripMenuItem toolStripMenuItemDBUpgradeDatabase;
        internal ContextMenuStrip contextMenuStripInstallVersion;
        internal ToolStripMenuItem ToolStripMenuItemInstallPackage;
        internal ToolStripMenuItem ToolStripMenuIteminstallRemoteInstallerVersion;
        internal ContextMenuStrip contextMenuStripWorkGroups;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem("File");
            this.exitToolStripMenuItem = new ToolStripMenuItem("Exit", null, exitToolStripMenuItem_Click);
            this.toolsToolStripMenuItem = new ToolStripMenuItem("Tools");
            this.ToolStripMenuItemRefresh = new ToolStripMenuItem("Refresh", null, ToolStripMenuItemRefresh_Click);
            this.toolStripMenuItemChangeNetworkInterface = new ToolStripMenuItem("Change network interface", null, toolStripMenuItemChangeNetworkInterface_Click);
            this.toolStripMenuItemRestartAllRemoteInstaller = new ToolStripMenuItem("Restart all Remote Installers", null, toolStripMenuItemRestartAllRemoteInstaller_Click);
            this.toolStripMenuItemStartEasySetupConfigurator = new ToolStripMenuItem("Start Easy Setup Configurator", null, toolStripMenuItemStartEasySetupConfigurator_Click);
            this.ToolStripMenuItemMonitoringInfo = new ToolStripMenuItem("Monitoring information");
            this.tsmiShowSPVersion = new ToolStripMenuItem("Show software player version");
            this.pUCControls = new Panel();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabelSumary = new ToolStripStatusLabel();
            this.toolStripStatusLabelDatabase = new ToolStripStatusLabel("Database");
            this.toolStripStatusLabelSynchroDB = new ToolStripStatusLabel("SynchroDB");
            this.toolStripStatusLabelNumUser = new ToolStripStatusLabel("NumUser");
            this.toolStripStatusLabelSerialNumber = new ToolStripStatusLabel("Serial number");
            this.toolStripStatusLabelMachineNeedsToBeRestarted = new ToolStripStatusLabel("Restart");
            this.toolStripStatusLabelSendVersion = new ToolStripStatusLabel();
            this.toolStripProgress = new ToolStripProgressBar();
            this.contextMenuStripDataBase = new ContextMenuStrip(this.components);
            this.toolStripMenuItemDBConfigure = new ToolStripMenuItem("Configure", null, toolStripMenuItemDBConfigure_Click);
            this.toolStripMenuItemDBBackup = new ToolStripMenuItem("Backup", null, toolStripMenuItemDBBackup_Click);
            this.toolStripMenuItemDBRestore = new ToolStripMenuItem("Restore", null, toolStripMenuItemDBRestore_Click);
            this.toolStripMenuItemDBClean = new ToolStripMenuItem("Clean", null, toolStripMenuItemDBClean_Click);
            this.toolStripMenuItemDBExcecScript = new ToolStripMenuItem("Execute script", null, toolStripMenuItemDBExcecScript_Click);
            this.toolStripMenuItemDBUpgradeDatabase = new ToolStripMenuItem("Upgrade database", null, toolStripMenuItemDBUpgradeDatabase_Click);
            this.contextMenuStripInstallVersion = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemInstallPackage = new ToolStripMenuItem("Install package", null, ToolStripMenuItemInstallPackage_Click);
            this.ToolStripMenuIteminstallRemoteInstallerVersion = new ToolStripMenuItem("Install Remote Installer version", null, ToolStripMenuIteminstallRemoteInstallerVersion_Click);
            this.contextMenuStripWorkGroups = new ContextMenuStrip(this.components);
            this.SuspendLayout();

            this.ToolStripMenuItemMonitoringInfo.CheckOnClick = true;
            this.ToolStripMenuItemMonitoringInfo.CheckedChanged += ToolStripMenuItemMonitoringInfo_CheckedChanged;
            this.tsmiShowSPVersion.CheckOnClick = true;
            this.tsmiShowSPVersion.CheckedChanged += tsmiShowSPVersion_CheckedChanged;
            this.fileToolStripMenuItem.DropDownItems.Add(this.exitToolStripMenuItem);
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.ToolStripMenuItemRefresh,
                this.toolStripMenuItemChangeNetworkInterface, this.toolStripMenuItemRestartAllRemoteInstaller,
                this.toolStripMenuItemStartEasySetupConfigurator, this.ToolStripMenuItemMonitoringInfo, this.tsmiShowSPVersion });
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.toolsToolStripMenuItem });

            this.pUCControls.Dock = DockStyle.Fill;
            this.pUCControls.AutoScroll = true;
            this.pUCControls.Paint += pUCControls_Paint;

            this.toolStripStatusLabelSumary.Spring = true;
            this.toolStripStatusLabelSumary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripProgress.Visible = false;
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabelSumary, this.toolStripStatusLabelSendVersion,
                this.toolStripProgress, this.toolStripStatusLabelDatabase, this.toolStripStatusLabelSynchroDB, this.toolStripStatusLabelNumUser,
                this.toolStripStatusLabelSerialNumber, this.toolStripStatusLabelMachineNeedsToBeRestarted });

            this.contextMenuStripDataBase.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemDBConfigure, this.toolStripMenuItemDBBackup,
                this.toolStripMenuItemDBRestore, this.toolStripMenuItemDBClean, this.toolStripMenuItemDBExcecScript, this.toolStripMenuItemDBUpgradeDatabase });
            this.contextMenuStripInstallVersion.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItemInstallPackage,
                this.ToolStripMenuIteminstallRemoteInstallerVersion });

            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.pUCControls);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Text = "Remote Installer - Server";
            this.Paint += frmServer_Paint;
            this.LocationChanged += frmServer_LocationChanged;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
