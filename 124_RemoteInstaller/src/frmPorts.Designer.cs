namespace Remote_Installer
{
    partial class frmPorts
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbPorts = new System.Windows.Forms.GroupBox();
            this.txtSWPPortRangeMax = new System.Windows.Forms.MaskedTextBox();
            this.txtSWPPortRangeMin = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSoftwarePlayer = new System.Windows.Forms.MaskedTextBox();
            this.lbSoftwarePlayer = new System.Windows.Forms.Label();
            this.txtIPWSClient = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtIPWSRemote = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRemoteInstallerClientInstallPort = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMonitoringServerEnd = new System.Windows.Forms.MaskedTextBox();
            this.txtRemoteInstallerServerEnd = new System.Windows.Forms.MaskedTextBox();
            this.txtMonitoringServerStart = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDriveDetectorRemote = new System.Windows.Forms.MaskedTextBox();
            this.txtRoutageRemote = new System.Windows.Forms.MaskedTextBox();
            this.txtVtrEngineRemote = new System.Windows.Forms.MaskedTextBox();
            this.txtIpSchedulerRemote = new System.Windows.Forms.MaskedTextBox();
            this.txtDBActiveXRemote = new System.Windows.Forms.MaskedTextBox();
            this.txtSynchroDBRemote = new System.Windows.Forms.MaskedTextBox();
            this.txtIpDirctorCloseApp = new System.Windows.Forms.MaskedTextBox();
            this.txtRemoteInstallerServerStart = new System.Windows.Forms.MaskedTextBox();
            this.txtRemoteInstallerClient = new System.Windows.Forms.MaskedTextBox();
            this.txtRoutageUdpServer = new System.Windows.Forms.MaskedTextBox();
            this.txtRoutage = new System.Windows.Forms.MaskedTextBox();
            this.txtIpdComm = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRoutageRemote = new System.Windows.Forms.Label();
            this.lblVtrEngineRemote = new System.Windows.Forms.Label();
            this.lblDBActiveXRemote = new System.Windows.Forms.Label();
            this.lblIpSchedulerRemote = new System.Windows.Forms.Label();
            this.lblSynchroDBRemote = new System.Windows.Forms.Label();
            this.lblIpDirctorCloseApp = new System.Windows.Forms.Label();
            this.lblRemoteInstallerServer = new System.Windows.Forms.Label();
            this.lblRemoteInstallerClient = new System.Windows.Forms.Label();
            this.lblRoutageUdpServer = new System.Windows.Forms.Label();
            this.lblRoutage = new System.Windows.Forms.Label();
            this.lblIpdComm = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.bfMulticast = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.panel18 = new System.Windows.Forms.Panel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerInstallMulticast3 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerMulticast3 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerInstallMulticast2 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerMulticast2 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerInstallMulticast1 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerMulticast1 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerInstallMulticast0 = new System.Windows.Forms.NumericUpDown();
            this.txtRemoteInstallerMulticast0 = new System.Windows.Forms.NumericUpDown();
            this.txtRoutageMulticast3 = new System.Windows.Forms.NumericUpDown();
            this.txtRoutageMulticast2 = new System.Windows.Forms.NumericUpDown();
            this.txtRoutageMulticast1 = new System.Windows.Forms.NumericUpDown();
            this.txtRoutageMulticast0 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRemoteInstallerMulticast = new System.Windows.Forms.Label();
            this.lblRoutageMulticast = new System.Windows.Forms.Label();
            this.gbPorts.SuspendLayout();
            this.bfMulticast.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast0)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPorts
            // 
            this.gbPorts.Controls.Add(this.txtSWPPortRangeMax);
            this.gbPorts.Controls.Add(this.txtSWPPortRangeMin);
            this.gbPorts.Controls.Add(this.label7);
            this.gbPorts.Controls.Add(this.txtSoftwarePlayer);
            this.gbPorts.Controls.Add(this.lbSoftwarePlayer);
            this.gbPorts.Controls.Add(this.txtIPWSClient);
            this.gbPorts.Controls.Add(this.label6);
            this.gbPorts.Controls.Add(this.txtIPWSRemote);
            this.gbPorts.Controls.Add(this.label5);
            this.gbPorts.Controls.Add(this.txtRemoteInstallerClientInstallPort);
            this.gbPorts.Controls.Add(this.label4);
            this.gbPorts.Controls.Add(this.txtMonitoringServerEnd);
            this.gbPorts.Controls.Add(this.txtRemoteInstallerServerEnd);
            this.gbPorts.Controls.Add(this.txtMonitoringServerStart);
            this.gbPorts.Controls.Add(this.label3);
            this.gbPorts.Controls.Add(this.txtDriveDetectorRemote);
            this.gbPorts.Controls.Add(this.txtRoutageRemote);
            this.gbPorts.Controls.Add(this.txtVtrEngineRemote);
            this.gbPorts.Controls.Add(this.txtIpSchedulerRemote);
            this.gbPorts.Controls.Add(this.txtDBActiveXRemote);
            this.gbPorts.Controls.Add(this.txtSynchroDBRemote);
            this.gbPorts.Controls.Add(this.txtIpDirctorCloseApp);
            this.gbPorts.Controls.Add(this.txtRemoteInstallerServerStart);
            this.gbPorts.Controls.Add(this.txtRemoteInstallerClient);
            this.gbPorts.Controls.Add(this.txtRoutageUdpServer);
            this.gbPorts.Controls.Add(this.txtRoutage);
            this.gbPorts.Controls.Add(this.txtIpdComm);
            this.gbPorts.Controls.Add(this.label2);
            this.gbPorts.Controls.Add(this.lblRoutageRemote);
            this.gbPorts.Controls.Add(this.lblVtrEngineRemote);
            this.gbPorts.Controls.Add(this.lblDBActiveXRemote);
            this.gbPorts.Controls.Add(this.lblIpSchedulerRemote);
            this.gbPorts.Controls.Add(this.lblSynchroDBRemote);
            this.gbPorts.Controls.Add(this.lblIpDirctorCloseApp);
            this.gbPorts.Controls.Add(this.lblRemoteInstallerServer);
            this.gbPorts.Controls.Add(this.lblRemoteInstallerClient);
            this.gbPorts.Controls.Add(this.lblRoutageUdpServer);
            this.gbPorts.Controls.Add(this.lblRoutage);
            this.gbPorts.Controls.Add(this.lblIpdComm);
            this.gbPorts.Location = new System.Drawing.Point(40, 12);
            this.gbPorts.Name = "gbPorts";
            this.gbPorts.Size = new System.Drawing.Size(579, 269);
            this.gbPorts.TabIndex = 2;
            this.gbPorts.TabStop = false;
            this.gbPorts.Text = "Ports";
            // 
            // txtSWPPortRangeMax
            // 
            this.txtSWPPortRangeMax.AsciiOnly = true;
            this.txtSWPPortRangeMax.HidePromptOnLeave = true;
            this.txtSWPPortRangeMax.Location = new System.Drawing.Point(242, 236);
            this.txtSWPPortRangeMax.Mask = "99999";
            this.txtSWPPortRangeMax.Name = "txtSWPPortRangeMax";
            this.txtSWPPortRangeMax.PromptChar = ' ';
            this.txtSWPPortRangeMax.Size = new System.Drawing.Size(43, 20);
            this.txtSWPPortRangeMax.TabIndex = 28;
            // 
            // txtSWPPortRangeMin
            // 
            this.txtSWPPortRangeMin.AsciiOnly = true;
            this.txtSWPPortRangeMin.HidePromptOnLeave = true;
            this.txtSWPPortRangeMin.Location = new System.Drawing.Point(185, 236);
            this.txtSWPPortRangeMin.Mask = "99999";
            this.txtSWPPortRangeMin.Name = "txtSWPPortRangeMin";
            this.txtSWPPortRangeMin.PromptChar = ' ';
            this.txtSWPPortRangeMin.Size = new System.Drawing.Size(43, 20);
            this.txtSWPPortRangeMin.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 239);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "SWP range added from ... to ...:";
            // 
            // txtSoftwarePlayer
            // 
            this.txtSoftwarePlayer.AsciiOnly = true;
            this.txtSoftwarePlayer.HidePromptOnLeave = true;
            this.txtSoftwarePlayer.Location = new System.Drawing.Point(471, 212);
            this.txtSoftwarePlayer.Mask = "99999";
            this.txtSoftwarePlayer.Name = "txtSoftwarePlayer";
            this.txtSoftwarePlayer.PromptChar = ' ';
            this.txtSoftwarePlayer.Size = new System.Drawing.Size(100, 20);
            this.txtSoftwarePlayer.TabIndex = 17;
            // 
            // lbSoftwarePlayer
            // 
            this.lbSoftwarePlayer.AutoSize = true;
            this.lbSoftwarePlayer.Location = new System.Drawing.Point(298, 215);
            this.lbSoftwarePlayer.Name = "lbSoftwarePlayer";
            this.lbSoftwarePlayer.Size = new System.Drawing.Size(108, 13);
            this.lbSoftwarePlayer.TabIndex = 25;
            this.lbSoftwarePlayer.Text = "Software Player port :";
            // 
            // txtIPWSClient
            // 
            this.txtIPWSClient.AsciiOnly = true;
            this.txtIPWSClient.HidePromptOnLeave = true;
            this.txtIPWSClient.Location = new System.Drawing.Point(185, 108);
            this.txtIPWSClient.Mask = "99999";
            this.txtIPWSClient.Name = "txtIPWSClient";
            this.txtIPWSClient.PromptChar = ' ';
            this.txtIPWSClient.Size = new System.Drawing.Size(100, 20);
            this.txtIPWSClient.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "IPWS Server :";
            // 
            // txtIPWSRemote
            // 
            this.txtIPWSRemote.AsciiOnly = true;
            this.txtIPWSRemote.HidePromptOnLeave = true;
            this.txtIPWSRemote.Location = new System.Drawing.Point(471, 186);
            this.txtIPWSRemote.Mask = "99999";
            this.txtIPWSRemote.Name = "txtIPWSRemote";
            this.txtIPWSRemote.PromptChar = ' ';
            this.txtIPWSRemote.Size = new System.Drawing.Size(100, 20);
            this.txtIPWSRemote.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(298, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "IPWS User Interface :";
            // 
            // txtRemoteInstallerClientInstallPort
            // 
            this.txtRemoteInstallerClientInstallPort.AsciiOnly = true;
            this.txtRemoteInstallerClientInstallPort.HidePromptOnLeave = true;
            this.txtRemoteInstallerClientInstallPort.Location = new System.Drawing.Point(185, 160);
            this.txtRemoteInstallerClientInstallPort.Mask = "99999";
            this.txtRemoteInstallerClientInstallPort.Name = "txtRemoteInstallerClientInstallPort";
            this.txtRemoteInstallerClientInstallPort.PromptChar = ' ';
            this.txtRemoteInstallerClientInstallPort.Size = new System.Drawing.Size(100, 20);
            this.txtRemoteInstallerClientInstallPort.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Remote Installer Port :";
            // 
            // txtMonitoringServerEnd
            // 
            this.txtMonitoringServerEnd.AsciiOnly = true;
            this.txtMonitoringServerEnd.HidePromptOnLeave = true;
            this.txtMonitoringServerEnd.Location = new System.Drawing.Point(242, 210);
            this.txtMonitoringServerEnd.Mask = "99999";
            this.txtMonitoringServerEnd.Name = "txtMonitoringServerEnd";
            this.txtMonitoringServerEnd.PromptChar = ' ';
            this.txtMonitoringServerEnd.Size = new System.Drawing.Size(43, 20);
            this.txtMonitoringServerEnd.TabIndex = 9;
            // 
            // txtRemoteInstallerServerEnd
            // 
            this.txtRemoteInstallerServerEnd.AsciiOnly = true;
            this.txtRemoteInstallerServerEnd.HidePromptOnLeave = true;
            this.txtRemoteInstallerServerEnd.Location = new System.Drawing.Point(242, 186);
            this.txtRemoteInstallerServerEnd.Mask = "99999";
            this.txtRemoteInstallerServerEnd.Name = "txtRemoteInstallerServerEnd";
            this.txtRemoteInstallerServerEnd.PromptChar = ' ';
            this.txtRemoteInstallerServerEnd.Size = new System.Drawing.Size(43, 20);
            this.txtRemoteInstallerServerEnd.TabIndex = 7;
            // 
            // txtMonitoringServerStart
            // 
            this.txtMonitoringServerStart.AsciiOnly = true;
            this.txtMonitoringServerStart.HidePromptOnLeave = true;
            this.txtMonitoringServerStart.Location = new System.Drawing.Point(185, 210);
            this.txtMonitoringServerStart.Mask = "99999";
            this.txtMonitoringServerStart.Name = "txtMonitoringServerStart";
            this.txtMonitoringServerStart.PromptChar = ' ';
            this.txtMonitoringServerStart.Size = new System.Drawing.Size(43, 20);
            this.txtMonitoringServerStart.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 213);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Monitoring Server from ... to ... :";
            // 
            // txtDriveDetectorRemote
            // 
            this.txtDriveDetectorRemote.AsciiOnly = true;
            this.txtDriveDetectorRemote.HidePromptOnLeave = true;
            this.txtDriveDetectorRemote.Location = new System.Drawing.Point(471, 160);
            this.txtDriveDetectorRemote.Mask = "99999";
            this.txtDriveDetectorRemote.Name = "txtDriveDetectorRemote";
            this.txtDriveDetectorRemote.PromptChar = ' ';
            this.txtDriveDetectorRemote.Size = new System.Drawing.Size(100, 20);
            this.txtDriveDetectorRemote.TabIndex = 15;
            this.txtDriveDetectorRemote.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtDriveDetectorRemote.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtRoutageRemote
            // 
            this.txtRoutageRemote.AsciiOnly = true;
            this.txtRoutageRemote.HidePromptOnLeave = true;
            this.txtRoutageRemote.Location = new System.Drawing.Point(471, 134);
            this.txtRoutageRemote.Mask = "99999";
            this.txtRoutageRemote.Name = "txtRoutageRemote";
            this.txtRoutageRemote.PromptChar = ' ';
            this.txtRoutageRemote.Size = new System.Drawing.Size(100, 20);
            this.txtRoutageRemote.TabIndex = 14;
            this.txtRoutageRemote.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtRoutageRemote.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtVtrEngineRemote
            // 
            this.txtVtrEngineRemote.AsciiOnly = true;
            this.txtVtrEngineRemote.HidePromptOnLeave = true;
            this.txtVtrEngineRemote.Location = new System.Drawing.Point(471, 108);
            this.txtVtrEngineRemote.Mask = "99999";
            this.txtVtrEngineRemote.Name = "txtVtrEngineRemote";
            this.txtVtrEngineRemote.PromptChar = ' ';
            this.txtVtrEngineRemote.Size = new System.Drawing.Size(100, 20);
            this.txtVtrEngineRemote.TabIndex = 13;
            this.txtVtrEngineRemote.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtVtrEngineRemote.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtIpSchedulerRemote
            // 
            this.txtIpSchedulerRemote.AsciiOnly = true;
            this.txtIpSchedulerRemote.HidePromptOnLeave = true;
            this.txtIpSchedulerRemote.Location = new System.Drawing.Point(471, 82);
            this.txtIpSchedulerRemote.Mask = "99999";
            this.txtIpSchedulerRemote.Name = "txtIpSchedulerRemote";
            this.txtIpSchedulerRemote.PromptChar = ' ';
            this.txtIpSchedulerRemote.Size = new System.Drawing.Size(100, 20);
            this.txtIpSchedulerRemote.TabIndex = 12;
            this.txtIpSchedulerRemote.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtIpSchedulerRemote.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtDBActiveXRemote
            // 
            this.txtDBActiveXRemote.AsciiOnly = true;
            this.txtDBActiveXRemote.HidePromptOnLeave = true;
            this.txtDBActiveXRemote.Location = new System.Drawing.Point(471, 238);
            this.txtDBActiveXRemote.Mask = "99999";
            this.txtDBActiveXRemote.Name = "txtDBActiveXRemote";
            this.txtDBActiveXRemote.PromptChar = ' ';
            this.txtDBActiveXRemote.Size = new System.Drawing.Size(100, 20);
            this.txtDBActiveXRemote.TabIndex = 11;
            this.txtDBActiveXRemote.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtDBActiveXRemote.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtSynchroDBRemote
            // 
            this.txtSynchroDBRemote.AsciiOnly = true;
            this.txtSynchroDBRemote.HidePromptOnLeave = true;
            this.txtSynchroDBRemote.Location = new System.Drawing.Point(471, 56);
            this.txtSynchroDBRemote.Mask = "99999";
            this.txtSynchroDBRemote.Name = "txtSynchroDBRemote";
            this.txtSynchroDBRemote.PromptChar = ' ';
            this.txtSynchroDBRemote.Size = new System.Drawing.Size(100, 20);
            this.txtSynchroDBRemote.TabIndex = 11;
            this.txtSynchroDBRemote.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtSynchroDBRemote.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtIpDirctorCloseApp
            // 
            this.txtIpDirctorCloseApp.AsciiOnly = true;
            this.txtIpDirctorCloseApp.HidePromptOnLeave = true;
            this.txtIpDirctorCloseApp.Location = new System.Drawing.Point(471, 30);
            this.txtIpDirctorCloseApp.Mask = "99999";
            this.txtIpDirctorCloseApp.Name = "txtIpDirctorCloseApp";
            this.txtIpDirctorCloseApp.PromptChar = ' ';
            this.txtIpDirctorCloseApp.Size = new System.Drawing.Size(100, 20);
            this.txtIpDirctorCloseApp.TabIndex = 10;
            this.txtIpDirctorCloseApp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtIpDirctorCloseApp.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtRemoteInstallerServerStart
            // 
            this.txtRemoteInstallerServerStart.AsciiOnly = true;
            this.txtRemoteInstallerServerStart.HidePromptOnLeave = true;
            this.txtRemoteInstallerServerStart.Location = new System.Drawing.Point(185, 186);
            this.txtRemoteInstallerServerStart.Mask = "99999";
            this.txtRemoteInstallerServerStart.Name = "txtRemoteInstallerServerStart";
            this.txtRemoteInstallerServerStart.PromptChar = ' ';
            this.txtRemoteInstallerServerStart.Size = new System.Drawing.Size(43, 20);
            this.txtRemoteInstallerServerStart.TabIndex = 6;
            this.txtRemoteInstallerServerStart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtRemoteInstallerServerStart.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtRemoteInstallerClient
            // 
            this.txtRemoteInstallerClient.AsciiOnly = true;
            this.txtRemoteInstallerClient.HidePromptOnLeave = true;
            this.txtRemoteInstallerClient.Location = new System.Drawing.Point(185, 134);
            this.txtRemoteInstallerClient.Mask = "99999";
            this.txtRemoteInstallerClient.Name = "txtRemoteInstallerClient";
            this.txtRemoteInstallerClient.PromptChar = ' ';
            this.txtRemoteInstallerClient.Size = new System.Drawing.Size(100, 20);
            this.txtRemoteInstallerClient.TabIndex = 4;
            this.txtRemoteInstallerClient.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtRemoteInstallerClient.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtRoutageUdpServer
            // 
            this.txtRoutageUdpServer.AsciiOnly = true;
            this.txtRoutageUdpServer.HidePromptOnLeave = true;
            this.txtRoutageUdpServer.Location = new System.Drawing.Point(185, 82);
            this.txtRoutageUdpServer.Mask = "99999";
            this.txtRoutageUdpServer.Name = "txtRoutageUdpServer";
            this.txtRoutageUdpServer.PromptChar = ' ';
            this.txtRoutageUdpServer.Size = new System.Drawing.Size(100, 20);
            this.txtRoutageUdpServer.TabIndex = 2;
            this.txtRoutageUdpServer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtRoutageUdpServer.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtRoutage
            // 
            this.txtRoutage.AsciiOnly = true;
            this.txtRoutage.HidePromptOnLeave = true;
            this.txtRoutage.Location = new System.Drawing.Point(185, 56);
            this.txtRoutage.Mask = "99999";
            this.txtRoutage.Name = "txtRoutage";
            this.txtRoutage.PromptChar = ' ';
            this.txtRoutage.Size = new System.Drawing.Size(100, 20);
            this.txtRoutage.TabIndex = 1;
            this.txtRoutage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtRoutage.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // txtIpdComm
            // 
            this.txtIpdComm.AsciiOnly = true;
            this.txtIpdComm.HidePromptOnLeave = true;
            this.txtIpdComm.Location = new System.Drawing.Point(185, 30);
            this.txtIpdComm.Mask = "99999";
            this.txtIpdComm.Name = "txtIpdComm";
            this.txtIpdComm.PromptChar = ' ';
            this.txtIpdComm.Size = new System.Drawing.Size(100, 20);
            this.txtIpdComm.TabIndex = 0;
            this.txtIpdComm.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutage_MouseUp);
            this.txtIpdComm.Enter += new System.EventHandler(this.txtIpdComm_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(298, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(157, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Drive Detection User Interface :";
            // 
            // lblRoutageRemote
            // 
            this.lblRoutageRemote.AutoSize = true;
            this.lblRoutageRemote.Location = new System.Drawing.Point(298, 137);
            this.lblRoutageRemote.Name = "lblRoutageRemote";
            this.lblRoutageRemote.Size = new System.Drawing.Size(120, 13);
            this.lblRoutageRemote.TabIndex = 9;
            this.lblRoutageRemote.Text = "Routing User Interface :";
            // 
            // lblVtrEngineRemote
            // 
            this.lblVtrEngineRemote.AutoSize = true;
            this.lblVtrEngineRemote.Location = new System.Drawing.Point(298, 111);
            this.lblVtrEngineRemote.Name = "lblVtrEngineRemote";
            this.lblVtrEngineRemote.Size = new System.Drawing.Size(129, 13);
            this.lblVtrEngineRemote.TabIndex = 8;
            this.lblVtrEngineRemote.Text = "VtrEngine User Interface :";
            // 
            // lblDBActiveXRemote
            // 
            this.lblDBActiveXRemote.AutoSize = true;
            this.lblDBActiveXRemote.Location = new System.Drawing.Point(298, 241);
            this.lblDBActiveXRemote.Name = "lblDBActiveXRemote";
            this.lblDBActiveXRemote.Size = new System.Drawing.Size(133, 13);
            this.lblDBActiveXRemote.TabIndex = 6;
            this.lblDBActiveXRemote.Text = "IPD Plugin User Interface :";
            // 
            // lblIpSchedulerRemote
            // 
            this.lblIpSchedulerRemote.AutoSize = true;
            this.lblIpSchedulerRemote.Location = new System.Drawing.Point(298, 85);
            this.lblIpSchedulerRemote.Name = "lblIpSchedulerRemote";
            this.lblIpSchedulerRemote.Size = new System.Drawing.Size(140, 13);
            this.lblIpSchedulerRemote.TabIndex = 7;
            this.lblIpSchedulerRemote.Text = "IpScheduler User Interface :";
            // 
            // lblSynchroDBRemote
            // 
            this.lblSynchroDBRemote.AutoSize = true;
            this.lblSynchroDBRemote.Location = new System.Drawing.Point(298, 59);
            this.lblSynchroDBRemote.Name = "lblSynchroDBRemote";
            this.lblSynchroDBRemote.Size = new System.Drawing.Size(137, 13);
            this.lblSynchroDBRemote.TabIndex = 6;
            this.lblSynchroDBRemote.Text = "SynchroDB User Interface :";
            // 
            // lblIpDirctorCloseApp
            // 
            this.lblIpDirctorCloseApp.AutoSize = true;
            this.lblIpDirctorCloseApp.Location = new System.Drawing.Point(298, 33);
            this.lblIpDirctorCloseApp.Name = "lblIpDirctorCloseApp";
            this.lblIpDirctorCloseApp.Size = new System.Drawing.Size(110, 13);
            this.lblIpDirctorCloseApp.TabIndex = 5;
            this.lblIpDirctorCloseApp.Text = "IpDirector Close App :";
            // 
            // lblRemoteInstallerServer
            // 
            this.lblRemoteInstallerServer.AutoSize = true;
            this.lblRemoteInstallerServer.Location = new System.Drawing.Point(32, 189);
            this.lblRemoteInstallerServer.Name = "lblRemoteInstallerServer";
            this.lblRemoteInstallerServer.Size = new System.Drawing.Size(120, 13);
            this.lblRemoteInstallerServer.TabIndex = 0;
            this.lblRemoteInstallerServer.Text = "RI Server From ... to ... :";
            // 
            // lblRemoteInstallerClient
            // 
            this.lblRemoteInstallerClient.AutoSize = true;
            this.lblRemoteInstallerClient.Location = new System.Drawing.Point(32, 137);
            this.lblRemoteInstallerClient.Name = "lblRemoteInstallerClient";
            this.lblRemoteInstallerClient.Size = new System.Drawing.Size(118, 13);
            this.lblRemoteInstallerClient.TabIndex = 0;
            this.lblRemoteInstallerClient.Text = "Remote Installer Client :";
            // 
            // lblRoutageUdpServer
            // 
            this.lblRoutageUdpServer.AutoSize = true;
            this.lblRoutageUdpServer.Location = new System.Drawing.Point(32, 85);
            this.lblRoutageUdpServer.Name = "lblRoutageUdpServer";
            this.lblRoutageUdpServer.Size = new System.Drawing.Size(146, 13);
            this.lblRoutageUdpServer.TabIndex = 0;
            this.lblRoutageUdpServer.Text = "Routing Service Udp Server :";
            // 
            // lblRoutage
            // 
            this.lblRoutage.AutoSize = true;
            this.lblRoutage.Location = new System.Drawing.Point(32, 59);
            this.lblRoutage.Name = "lblRoutage";
            this.lblRoutage.Size = new System.Drawing.Size(89, 13);
            this.lblRoutage.TabIndex = 0;
            this.lblRoutage.Text = "Routing Service :";
            // 
            // lblIpdComm
            // 
            this.lblIpdComm.AutoSize = true;
            this.lblIpdComm.Location = new System.Drawing.Point(32, 33);
            this.lblIpdComm.Name = "lblIpdComm";
            this.lblIpdComm.Size = new System.Drawing.Size(57, 13);
            this.lblIpdComm.TabIndex = 3;
            this.lblIpdComm.Text = "IpdComm :";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(785, 295);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(701, 295);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bfMulticast
            // 
            this.bfMulticast.Controls.Add(this.panel1);
            this.bfMulticast.Controls.Add(this.panel19);
            this.bfMulticast.Controls.Add(this.numericUpDown7);
            this.bfMulticast.Controls.Add(this.numericUpDown2);
            this.bfMulticast.Controls.Add(this.panel18);
            this.bfMulticast.Controls.Add(this.numericUpDown1);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerInstallMulticast3);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerMulticast3);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerInstallMulticast2);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerMulticast2);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerInstallMulticast1);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerMulticast1);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerInstallMulticast0);
            this.bfMulticast.Controls.Add(this.txtRemoteInstallerMulticast0);
            this.bfMulticast.Controls.Add(this.txtRoutageMulticast3);
            this.bfMulticast.Controls.Add(this.txtRoutageMulticast2);
            this.bfMulticast.Controls.Add(this.txtRoutageMulticast1);
            this.bfMulticast.Controls.Add(this.txtRoutageMulticast0);
            this.bfMulticast.Controls.Add(this.label1);
            this.bfMulticast.Controls.Add(this.lblRemoteInstallerMulticast);
            this.bfMulticast.Controls.Add(this.lblRoutageMulticast);
            this.bfMulticast.Location = new System.Drawing.Point(629, 12);
            this.bfMulticast.Name = "bfMulticast";
            this.bfMulticast.Size = new System.Drawing.Size(231, 269);
            this.bfMulticast.TabIndex = 5;
            this.bfMulticast.TabStop = false;
            this.bfMulticast.Text = "Multicast";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(155, 143);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(50, 28);
            this.panel1.TabIndex = 11;
            // 
            // panel19
            // 
            this.panel19.Location = new System.Drawing.Point(154, 102);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(50, 28);
            this.panel19.TabIndex = 4;
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Location = new System.Drawing.Point(154, 146);
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(43, 20);
            this.numericUpDown7.TabIndex = 12;
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(153, 105);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(43, 20);
            this.numericUpDown2.TabIndex = 12;
            // 
            // panel18
            // 
            this.panel18.Location = new System.Drawing.Point(154, 50);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(50, 28);
            this.panel18.TabIndex = 4;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(153, 52);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(43, 20);
            this.numericUpDown1.TabIndex = 10;
            // 
            // txtRemoteInstallerInstallMulticast3
            // 
            this.txtRemoteInstallerInstallMulticast3.InterceptArrowKeys = false;
            this.txtRemoteInstallerInstallMulticast3.Location = new System.Drawing.Point(128, 146);
            this.txtRemoteInstallerInstallMulticast3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast3.Name = "txtRemoteInstallerInstallMulticast3";
            this.txtRemoteInstallerInstallMulticast3.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerInstallMulticast3.TabIndex = 8;
            this.txtRemoteInstallerInstallMulticast3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerInstallMulticast3.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast3.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerInstallMulticast3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerInstallMulticast3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerInstallMulticast3_KeyDown);
            // 
            // txtRemoteInstallerMulticast3
            // 
            this.txtRemoteInstallerMulticast3.InterceptArrowKeys = false;
            this.txtRemoteInstallerMulticast3.Location = new System.Drawing.Point(127, 105);
            this.txtRemoteInstallerMulticast3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast3.Name = "txtRemoteInstallerMulticast3";
            this.txtRemoteInstallerMulticast3.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerMulticast3.TabIndex = 3;
            this.txtRemoteInstallerMulticast3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerMulticast3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast3.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerMulticast3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerMulticast3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerMulticast3_KeyDown);
            // 
            // txtRemoteInstallerInstallMulticast2
            // 
            this.txtRemoteInstallerInstallMulticast2.InterceptArrowKeys = false;
            this.txtRemoteInstallerInstallMulticast2.Location = new System.Drawing.Point(103, 146);
            this.txtRemoteInstallerInstallMulticast2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast2.Name = "txtRemoteInstallerInstallMulticast2";
            this.txtRemoteInstallerInstallMulticast2.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerInstallMulticast2.TabIndex = 7;
            this.txtRemoteInstallerInstallMulticast2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerInstallMulticast2.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerInstallMulticast2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerInstallMulticast2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerInstallMulticast2_KeyDown);
            // 
            // txtRemoteInstallerMulticast2
            // 
            this.txtRemoteInstallerMulticast2.InterceptArrowKeys = false;
            this.txtRemoteInstallerMulticast2.Location = new System.Drawing.Point(102, 105);
            this.txtRemoteInstallerMulticast2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast2.Name = "txtRemoteInstallerMulticast2";
            this.txtRemoteInstallerMulticast2.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerMulticast2.TabIndex = 2;
            this.txtRemoteInstallerMulticast2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerMulticast2.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerMulticast2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerMulticast2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerMulticast2_KeyDown);
            // 
            // txtRemoteInstallerInstallMulticast1
            // 
            this.txtRemoteInstallerInstallMulticast1.InterceptArrowKeys = false;
            this.txtRemoteInstallerInstallMulticast1.Location = new System.Drawing.Point(77, 146);
            this.txtRemoteInstallerInstallMulticast1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast1.Name = "txtRemoteInstallerInstallMulticast1";
            this.txtRemoteInstallerInstallMulticast1.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerInstallMulticast1.TabIndex = 6;
            this.txtRemoteInstallerInstallMulticast1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerInstallMulticast1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast1.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerInstallMulticast1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerInstallMulticast1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerInstallMulticast1_KeyDown);
            // 
            // txtRemoteInstallerMulticast1
            // 
            this.txtRemoteInstallerMulticast1.InterceptArrowKeys = false;
            this.txtRemoteInstallerMulticast1.Location = new System.Drawing.Point(76, 105);
            this.txtRemoteInstallerMulticast1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast1.Name = "txtRemoteInstallerMulticast1";
            this.txtRemoteInstallerMulticast1.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerMulticast1.TabIndex = 1;
            this.txtRemoteInstallerMulticast1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerMulticast1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast1.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerMulticast1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerMulticast1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerMulticast1_KeyDown);
            // 
            // txtRemoteInstallerInstallMulticast0
            // 
            this.txtRemoteInstallerInstallMulticast0.InterceptArrowKeys = false;
            this.txtRemoteInstallerInstallMulticast0.Location = new System.Drawing.Point(51, 146);
            this.txtRemoteInstallerInstallMulticast0.Maximum = new decimal(new int[] {
            239,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast0.Minimum = new decimal(new int[] {
            224,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast0.Name = "txtRemoteInstallerInstallMulticast0";
            this.txtRemoteInstallerInstallMulticast0.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerInstallMulticast0.TabIndex = 5;
            this.txtRemoteInstallerInstallMulticast0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerInstallMulticast0.Value = new decimal(new int[] {
            224,
            0,
            0,
            0});
            this.txtRemoteInstallerInstallMulticast0.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerInstallMulticast0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerInstallMulticast0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerInstallMulticast0_KeyDown);
            // 
            // txtRemoteInstallerMulticast0
            // 
            this.txtRemoteInstallerMulticast0.InterceptArrowKeys = false;
            this.txtRemoteInstallerMulticast0.Location = new System.Drawing.Point(50, 105);
            this.txtRemoteInstallerMulticast0.Maximum = new decimal(new int[] {
            239,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast0.Minimum = new decimal(new int[] {
            224,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast0.Name = "txtRemoteInstallerMulticast0";
            this.txtRemoteInstallerMulticast0.Size = new System.Drawing.Size(44, 20);
            this.txtRemoteInstallerMulticast0.TabIndex = 0;
            this.txtRemoteInstallerMulticast0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRemoteInstallerMulticast0.Value = new decimal(new int[] {
            224,
            0,
            0,
            0});
            this.txtRemoteInstallerMulticast0.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRemoteInstallerMulticast0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRemoteInstallerMulticast0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteInstallerMulticast0_KeyDown);
            // 
            // txtRoutageMulticast3
            // 
            this.txtRoutageMulticast3.InterceptArrowKeys = false;
            this.txtRoutageMulticast3.Location = new System.Drawing.Point(127, 52);
            this.txtRoutageMulticast3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRoutageMulticast3.Name = "txtRoutageMulticast3";
            this.txtRoutageMulticast3.Size = new System.Drawing.Size(44, 20);
            this.txtRoutageMulticast3.TabIndex = 3;
            this.txtRoutageMulticast3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRoutageMulticast3.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRoutageMulticast3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRoutageMulticast3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRoutageMulticast3_KeyDown);
            // 
            // txtRoutageMulticast2
            // 
            this.txtRoutageMulticast2.InterceptArrowKeys = false;
            this.txtRoutageMulticast2.Location = new System.Drawing.Point(102, 52);
            this.txtRoutageMulticast2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRoutageMulticast2.Name = "txtRoutageMulticast2";
            this.txtRoutageMulticast2.Size = new System.Drawing.Size(44, 20);
            this.txtRoutageMulticast2.TabIndex = 2;
            this.txtRoutageMulticast2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRoutageMulticast2.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRoutageMulticast2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRoutageMulticast2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRoutageMulticast2_KeyDown);
            // 
            // txtRoutageMulticast1
            // 
            this.txtRoutageMulticast1.InterceptArrowKeys = false;
            this.txtRoutageMulticast1.Location = new System.Drawing.Point(76, 52);
            this.txtRoutageMulticast1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtRoutageMulticast1.Name = "txtRoutageMulticast1";
            this.txtRoutageMulticast1.Size = new System.Drawing.Size(44, 20);
            this.txtRoutageMulticast1.TabIndex = 1;
            this.txtRoutageMulticast1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRoutageMulticast1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtRoutageMulticast1.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRoutageMulticast1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRoutageMulticast1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRoutageMulticast1_KeyDown);
            // 
            // txtRoutageMulticast0
            // 
            this.txtRoutageMulticast0.InterceptArrowKeys = false;
            this.txtRoutageMulticast0.Location = new System.Drawing.Point(50, 52);
            this.txtRoutageMulticast0.Maximum = new decimal(new int[] {
            239,
            0,
            0,
            0});
            this.txtRoutageMulticast0.Minimum = new decimal(new int[] {
            224,
            0,
            0,
            0});
            this.txtRoutageMulticast0.Name = "txtRoutageMulticast0";
            this.txtRoutageMulticast0.Size = new System.Drawing.Size(44, 20);
            this.txtRoutageMulticast0.TabIndex = 0;
            this.txtRoutageMulticast0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRoutageMulticast0.Value = new decimal(new int[] {
            224,
            0,
            0,
            0});
            this.txtRoutageMulticast0.Enter += new System.EventHandler(this.txtRoutageMulticast_Enter);
            this.txtRoutageMulticast0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRoutageMulticast_MouseUp);
            this.txtRoutageMulticast0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRoutageMulticast0_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Remote Installer Install :";
            // 
            // lblRemoteInstallerMulticast
            // 
            this.lblRemoteInstallerMulticast.AutoSize = true;
            this.lblRemoteInstallerMulticast.Location = new System.Drawing.Point(30, 87);
            this.lblRemoteInstallerMulticast.Name = "lblRemoteInstallerMulticast";
            this.lblRemoteInstallerMulticast.Size = new System.Drawing.Size(89, 13);
            this.lblRemoteInstallerMulticast.TabIndex = 0;
            this.lblRemoteInstallerMulticast.Text = "Remote Installer :";
            // 
            // lblRoutageMulticast
            // 
            this.lblRoutageMulticast.AutoSize = true;
            this.lblRoutageMulticast.Location = new System.Drawing.Point(30, 35);
            this.lblRoutageMulticast.Name = "lblRoutageMulticast";
            this.lblRoutageMulticast.Size = new System.Drawing.Size(89, 13);
            this.lblRoutageMulticast.TabIndex = 0;
            this.lblRoutageMulticast.Text = "Routing Service :";
            // 
            // frmPorts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 330);
            this.Controls.Add(this.bfMulticast);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbPorts);
            this.Name = "frmPorts";
            this.Text = "Ports";
            this.gbPorts.ResumeLayout(false);
            this.gbPorts.PerformLayout();
            this.bfMulticast.ResumeLayout(false);
            this.bfMulticast.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerInstallMulticast0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteInstallerMulticast0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoutageMulticast0)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPorts;
        private System.Windows.Forms.MaskedTextBox txtRoutageRemote;
        private System.Windows.Forms.MaskedTextBox txtVtrEngineRemote;
        private System.Windows.Forms.MaskedTextBox txtIpSchedulerRemote;
        private System.Windows.Forms.MaskedTextBox txtSynchroDBRemote;
        private System.Windows.Forms.MaskedTextBox txtIpDirctorCloseApp;
        private System.Windows.Forms.MaskedTextBox txtRemoteInstallerServerStart;
        private System.Windows.Forms.MaskedTextBox txtRemoteInstallerClient;
        private System.Windows.Forms.MaskedTextBox txtRoutageUdpServer;
        private System.Windows.Forms.MaskedTextBox txtRoutage;
        private System.Windows.Forms.MaskedTextBox txtIpdComm;
        private System.Windows.Forms.Label lblRoutageRemote;
        private System.Windows.Forms.Label lblVtrEngineRemote;
        private System.Windows.Forms.Label lblIpSchedulerRemote;
        private System.Windows.Forms.Label lblSynchroDBRemote;
        private System.Windows.Forms.Label lblIpDirctorCloseApp;
        private System.Windows.Forms.Label lblRemoteInstallerServer;
        private System.Windows.Forms.Label lblRemoteInstallerClient;
        private System.Windows.Forms.Label lblRoutageUdpServer;
        private System.Windows.Forms.Label lblRoutage;
        private System.Windows.Forms.Label lblIpdComm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox bfMulticast;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerMulticast3;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerMulticast2;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerMulticast1;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerMulticast0;
        private System.Windows.Forms.NumericUpDown txtRoutageMulticast3;
        private System.Windows.Forms.NumericUpDown txtRoutageMulticast2;
        private System.Windows.Forms.NumericUpDown txtRoutageMulticast1;
        private System.Windows.Forms.NumericUpDown txtRoutageMulticast0;
        private System.Windows.Forms.Label lblRemoteInstallerMulticast;
        private System.Windows.Forms.Label lblRoutageMulticast;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerInstallMulticast3;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerInstallMulticast2;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerInstallMulticast1;
        private System.Windows.Forms.NumericUpDown txtRemoteInstallerInstallMulticast0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtDriveDetectorRemote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtMonitoringServerStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtMonitoringServerEnd;
        private System.Windows.Forms.MaskedTextBox txtRemoteInstallerServerEnd;
        private System.Windows.Forms.MaskedTextBox txtRemoteInstallerClientInstallPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox txtIPWSRemote;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox txtIPWSClient;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox txtSoftwarePlayer;
        private System.Windows.Forms.Label lbSoftwarePlayer;
        private System.Windows.Forms.MaskedTextBox txtSWPPortRangeMax;
        private System.Windows.Forms.MaskedTextBox txtSWPPortRangeMin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox txtDBActiveXRemote;
        private System.Windows.Forms.Label lblDBActiveXRemote;
    }
}
