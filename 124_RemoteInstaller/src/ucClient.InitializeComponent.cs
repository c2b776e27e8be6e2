/*
 * Builds the control's labels and three context menus and wires their events; seven status labels
 * share one application menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;

namespace Remote_Installer
{
    public partial class ucClient : UserControl, IComparable
    {
        /// <summary>
        /// Layout stays suspended while every control is configured, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lMachineName = new System.Windows.Forms.Label();
            this.contextMenuucClien = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStartAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStopAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmisendVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmisendCurrentRemoteInstallerVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiConfigureDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfigureViewNetworkInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfigureSerialCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfigureSerialNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiViewLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGetTORBETORLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGetIPDirectorLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRestartWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.restartRemoteInstallerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRemoteDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuApp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAppStart = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAppKill = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAppStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1AppAndEdit = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemEditConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAdvancedMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSeparatorAutoStart = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAutoStart = new System.Windows.Forms.ToolStripMenuItem();
            this.pbOperation = new System.Windows.Forms.ProgressBar();
            this.lMessage = new System.Windows.Forms.Label();
            this.gbSummary = new System.Windows.Forms.GroupBox();
            this.lSummaryIPDrive = new System.Windows.Forms.Label();
            this.lSummaryVtr = new System.Windows.Forms.Label();
            this.lSummarySynchro = new System.Windows.Forms.Label();
            this.lSummaryRoutage = new System.Windows.Forms.Label();
            this.lRIVersion = new System.Windows.Forms.Label();
            this.lDebug = new System.Windows.Forms.Label();
            this.lblMachineType = new System.Windows.Forms.Label();
            this.contextMenuStripMachineType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemIpd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStorage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAPIProxy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOther = new System.Windows.Forms.ToolStripMenuItem();
            this.lDescription = new System.Windows.Forms.Label();
            this.toolTipMachineType = new System.Windows.Forms.ToolTip(this.components);
            this.lblIpAPI = new LorviDor.IpdLabel();
            this.lRoutage = new LorviDor.IpdLabel();
            this.lSynchroDb = new LorviDor.IpdLabel();
            this.lIPD = new LorviDor.IpdLabel();
            this.lIPScheduler = new LorviDor.IpdLabel();
            this.lVtrEngine = new LorviDor.IpdLabel();
            this.lblIPDrive = new LorviDor.IpdLabel();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.contextMenuucClien.SuspendLayout();
            this.contextMenuApp.SuspendLayout();
            this.gbSummary.SuspendLayout();
            this.contextMenuStripMachineType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lMachineName
            // 
            this.lMachineName.AutoSize = true;
            this.lMachineName.BackColor = System.Drawing.Color.Transparent;
            this.lMachineName.ContextMenuStrip = this.contextMenuucClien;
            this.lMachineName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lMachineName.Location = new System.Drawing.Point(38, 11);
            this.lMachineName.Name = "lMachineName";
            this.lMachineName.Size = new System.Drawing.Size(35, 13);
            this.lMachineName.TabIndex = 0;
            this.lMachineName.Text = "label1";
            // 
            // contextMenuucClien
            // 
            this.contextMenuucClien.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStartAll,
            this.tsmiStopAll,
            this.toolStripSeparator1,
            this.tsmisendVersion,
            this.tsmisendCurrentRemoteInstallerVersion,
            this.toolStripSeparator2,
            this.tsmiConfigureDatabase,
            this.tsmiConfigureViewNetworkInfo,
            this.tsmiConfigureSerialCommunication,
            this.tsmiConfigureSerialNumber,
            this.toolStripSeparator3,
            this.tsmiViewLogs,
            this.tsmiGetTORBETORLogs,
            this.tsmiGetIPDirectorLogs,
            this.tsmiClearLogs,
            this.toolStripSeparator4,
            this.tsmiRestartWindows,
            this.restartRemoteInstallerToolStripMenuItem,
            this.toolStripSeparator5,
            this.tsmiRemoteDesktop});
            this.contextMenuucClien.Name = "contextMenuucClient";
            this.contextMenuucClien.Size = new System.Drawing.Size(270, 364);
            this.contextMenuucClien.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuucClient_Opening);
            // 
            // tsmiStartAll
            // 
            this.tsmiStartAll.Name = "tsmiStartAll";
            this.tsmiStartAll.Size = new System.Drawing.Size(269, 22);
            this.tsmiStartAll.Text = "Start All";
            this.tsmiStartAll.Click += new System.EventHandler(this.tsmiStartAll_Click);
            // 
            // tsmiStopAll
            // 
            this.tsmiStopAll.Name = "tsmiStopAll";
            this.tsmiStopAll.Size = new System.Drawing.Size(269, 22);
            this.tsmiStopAll.Text = "Stop All";
            this.tsmiStopAll.Click += new System.EventHandler(this.tsmiStopAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(266, 6);
            // 
            // tsmisendVersion
            // 
            this.tsmisendVersion.Name = "tsmisendVersion";
            this.tsmisendVersion.Size = new System.Drawing.Size(269, 22);
            this.tsmisendVersion.Text = "Send Version";
            this.tsmisendVersion.Click += new System.EventHandler(this.tsmisendVersion_Click);
            // 
            // tsmisendCurrentRemoteInstallerVersion
            // 
            this.tsmisendCurrentRemoteInstallerVersion.Name = "tsmisendCurrentRemoteInstallerVersion";
            this.tsmisendCurrentRemoteInstallerVersion.Size = new System.Drawing.Size(269, 22);
            this.tsmisendCurrentRemoteInstallerVersion.Text = "Send Current Remote Installer Version";
            this.tsmisendCurrentRemoteInstallerVersion.Click += new System.EventHandler(this.tsmisendCurrentRemoteInstallerVersion_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(266, 6);
            // 
            // tsmiConfigureDatabase
            // 
            this.tsmiConfigureDatabase.Name = "tsmiConfigureDatabase";
            this.tsmiConfigureDatabase.Size = new System.Drawing.Size(269, 22);
            this.tsmiConfigureDatabase.Text = "Configure Database";
            this.tsmiConfigureDatabase.Click += new System.EventHandler(this.tsmiConfigureDatabase_Click);
            // 
            // tsmiConfigureViewNetworkInfo
            // 
            this.tsmiConfigureViewNetworkInfo.Name = "tsmiConfigureViewNetworkInfo";
            this.tsmiConfigureViewNetworkInfo.Size = new System.Drawing.Size(269, 22);
            this.tsmiConfigureViewNetworkInfo.Text = "Configure Network Information";
            this.tsmiConfigureViewNetworkInfo.Click += new System.EventHandler(this.tsmiConfigureViewNetworkInfo_Click);
            // 
            // tsmiConfigureSerialCommunication
            // 
            this.tsmiConfigureSerialCommunication.Name = "tsmiConfigureSerialCommunication";
            this.tsmiConfigureSerialCommunication.Size = new System.Drawing.Size(269, 22);
            this.tsmiConfigureSerialCommunication.Text = "Configure Serial Communication";
            this.tsmiConfigureSerialCommunication.Click += new System.EventHandler(this.tsmiConfigureSerialCommunication_Click);
            // 
            // tsmiConfigureSerialNumber
            // 
            this.tsmiConfigureSerialNumber.Name = "tsmiConfigureSerialNumber";
            this.tsmiConfigureSerialNumber.Size = new System.Drawing.Size(269, 22);
            this.tsmiConfigureSerialNumber.Text = "Configure Serial Number";
            this.tsmiConfigureSerialNumber.Click += new System.EventHandler(this.tsmiConfigureSerialNumber_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(266, 6);
            // 
            // tsmiViewLogs
            // 
            this.tsmiViewLogs.Name = "tsmiViewLogs";
            this.tsmiViewLogs.Size = new System.Drawing.Size(269, 22);
            this.tsmiViewLogs.Text = "View IPD Logs";
            this.tsmiViewLogs.Click += new System.EventHandler(this.tsmiViewLogs_Click);
            // 
            // tsmiGetTORBETORLogs
            // 
            this.tsmiGetTORBETORLogs.Name = "tsmiGetLogs";
            this.tsmiGetTORBETORLogs.Size = new System.Drawing.Size(269, 22);
            this.tsmiGetTORBETORLogs.Text = "Get TORBETOR Logs";
            this.tsmiGetTORBETORLogs.Click += new System.EventHandler(this.tsmiGetTORBETORLogs_Click);
            // 
            // tsmiGetIPDirectorLogs
            // 
            this.tsmiGetIPDirectorLogs.Name = "tsmiGetIPDirectorLogs";
            this.tsmiGetIPDirectorLogs.Size = new System.Drawing.Size(269, 22);
            this.tsmiGetIPDirectorLogs.Text = "Get IPDirector Logs";
            this.tsmiGetIPDirectorLogs.Click += new System.EventHandler(this.tsmiGetIPDirectorLogs_Click);
            // 
            // tsmiClearLogs
            // 
            this.tsmiClearLogs.Name = "tsmiClearLogs";
            this.tsmiClearLogs.Size = new System.Drawing.Size(269, 22);
            this.tsmiClearLogs.Text = "Clear IPDirector Logs";
            this.tsmiClearLogs.Click += new System.EventHandler(this.tsmiClearLogs_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(266, 6);
            // 
            // tsmiRestartWindows
            // 
            this.tsmiRestartWindows.Name = "tsmiRestartWindows";
            this.tsmiRestartWindows.Size = new System.Drawing.Size(269, 22);
            this.tsmiRestartWindows.Text = "Restart Machine";
            this.tsmiRestartWindows.Click += new System.EventHandler(this.tsmiRestartWindows_Click);
            // 
            // restartRemoteInstallerToolStripMenuItem
            // 
            this.restartRemoteInstallerToolStripMenuItem.Name = "restartRemoteInstallerToolStripMenuItem";
            this.restartRemoteInstallerToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.restartRemoteInstallerToolStripMenuItem.Text = "Restart Remote Installer";
            this.restartRemoteInstallerToolStripMenuItem.Click += new System.EventHandler(this.restartRemoteInstallerToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(266, 6);
            // 
            // tsmiRemoteDesktop
            // 
            this.tsmiRemoteDesktop.Name = "tsmiRemoteDesktop";
            this.tsmiRemoteDesktop.Size = new System.Drawing.Size(269, 22);
            this.tsmiRemoteDesktop.Text = "Remote Desktop";
            this.tsmiRemoteDesktop.Click += new System.EventHandler(this.tsmiRemoteDesktop_Click);
            // 
            // contextMenuApp
            // 
            this.contextMenuApp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAppStart,
            this.MenuItemAppKill,
            this.MenuItemAppStop,
            this.toolStripSeparator1AppAndEdit,
            this.MenuItemEditConfig,
            this.MenuItemMonitor,
            this.MenuItemAdvancedMonitor,
            this.toolStripMenuItemSeparatorAutoStart,
            this.MenuItemAutoStart});
            this.contextMenuApp.Name = "contextMenuApp";
            this.contextMenuApp.Size = new System.Drawing.Size(173, 170);
            this.contextMenuApp.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuApp_Opening);
            // 
            // MenuItemAppStart
            // 
            this.MenuItemAppStart.Name = "MenuItemAppStart";
            this.MenuItemAppStart.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAppStart.Text = "Start";
            this.MenuItemAppStart.Click += new System.EventHandler(this.MenuItemAppStart_Click);
            // 
            // MenuItemAppKill
            // 
            this.MenuItemAppKill.Name = "MenuItemAppKill";
            this.MenuItemAppKill.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAppKill.Text = "Kill";
            this.MenuItemAppKill.Click += new System.EventHandler(this.MenuItemAppKill_Click);
            // 
            // MenuItemAppStop
            // 
            this.MenuItemAppStop.Name = "MenuItemAppStop";
            this.MenuItemAppStop.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAppStop.Text = "Stop";
            this.MenuItemAppStop.Click += new System.EventHandler(this.MenuItemStop_Click);
            // 
            // toolStripSeparator1AppAndEdit
            // 
            this.toolStripSeparator1AppAndEdit.Name = "toolStripSeparator1AppAndEdit";
            this.toolStripSeparator1AppAndEdit.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemEditConfig
            // 
            this.MenuItemEditConfig.Name = "MenuItemEditConfig";
            this.MenuItemEditConfig.Size = new System.Drawing.Size(172, 22);
            this.MenuItemEditConfig.Text = "Edit Config";
            this.MenuItemEditConfig.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // MenuItemMonitor
            // 
            this.MenuItemMonitor.Name = "MenuItemMonitor";
            this.MenuItemMonitor.Size = new System.Drawing.Size(172, 22);
            this.MenuItemMonitor.Text = "Monitor";
            this.MenuItemMonitor.Click += new System.EventHandler(this.MenuItemMonitor_Click);
            // 
            // MenuItemAdvancedMonitor
            // 
            this.MenuItemAdvancedMonitor.Name = "MenuItemAdvancedMonitor";
            this.MenuItemAdvancedMonitor.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAdvancedMonitor.Text = "Advanced Monitor";
            this.MenuItemAdvancedMonitor.Click += new System.EventHandler(this.MenuItemAdvancedMonitor_Click);
            // 
            // toolStripMenuItemSeparatorAutoStart
            // 
            this.toolStripMenuItemSeparatorAutoStart.Name = "toolStripMenuItemSeparatorAutoStart";
            this.toolStripMenuItemSeparatorAutoStart.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemAutoStart
            // 
            this.MenuItemAutoStart.CheckOnClick = true;
            this.MenuItemAutoStart.Name = "MenuItemAutoStart";
            this.MenuItemAutoStart.Size = new System.Drawing.Size(172, 22);
            this.MenuItemAutoStart.Text = "Auto Start";
            this.MenuItemAutoStart.CheckedChanged += new System.EventHandler(this.MenuItemAutoStart_CheckedChanged);
            // 
            // pbOperation
            // 
            this.pbOperation.Location = new System.Drawing.Point(1099, 82);
            this.pbOperation.Name = "pbOperation";
            this.pbOperation.Size = new System.Drawing.Size(87, 14);
            this.pbOperation.TabIndex = 2;
            // 
            // lMessage
            // 
            this.lMessage.BackColor = System.Drawing.Color.Transparent;
            this.lMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lMessage.ForeColor = System.Drawing.Color.White;
            this.lMessage.Location = new System.Drawing.Point(1092, 24);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(166, 55);
            this.lMessage.TabIndex = 3;
            this.lMessage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // gbSummary
            // 
            this.gbSummary.Controls.Add(this.lSummaryIPDrive);
            this.gbSummary.Controls.Add(this.lSummaryVtr);
            this.gbSummary.Controls.Add(this.lSummarySynchro);
            this.gbSummary.Controls.Add(this.lSummaryRoutage);
            this.gbSummary.Location = new System.Drawing.Point(562, 3);
            this.gbSummary.Name = "gbSummary";
            this.gbSummary.Size = new System.Drawing.Size(533, 93);
            this.gbSummary.TabIndex = 4;
            this.gbSummary.TabStop = false;
            this.gbSummary.Text = "Summary";
            // 
            // lSummaryIPDrive
            // 
            this.lSummaryIPDrive.AutoSize = true;
            this.lSummaryIPDrive.Location = new System.Drawing.Point(41, 75);
            this.lSummaryIPDrive.Name = "lSummaryIPDrive";
            this.lSummaryIPDrive.Size = new System.Drawing.Size(0, 13);
            this.lSummaryIPDrive.TabIndex = 1;
            // 
            // lSummaryVtr
            // 
            this.lSummaryVtr.AutoSize = true;
            this.lSummaryVtr.Location = new System.Drawing.Point(41, 56);
            this.lSummaryVtr.Name = "lSummaryVtr";
            this.lSummaryVtr.Size = new System.Drawing.Size(0, 13);
            this.lSummaryVtr.TabIndex = 0;
            this.lSummaryVtr.Click += new System.EventHandler(this.lSummarySynchro_Click);
            // 
            // lSummarySynchro
            // 
            this.lSummarySynchro.AutoSize = true;
            this.lSummarySynchro.Location = new System.Drawing.Point(41, 37);
            this.lSummarySynchro.Name = "lSummarySynchro";
            this.lSummarySynchro.Size = new System.Drawing.Size(0, 13);
            this.lSummarySynchro.TabIndex = 0;
            this.lSummarySynchro.Click += new System.EventHandler(this.lSummarySynchro_Click);
            // 
            // lSummaryRoutage
            // 
            this.lSummaryRoutage.AutoSize = true;
            this.lSummaryRoutage.Location = new System.Drawing.Point(41, 18);
            this.lSummaryRoutage.Name = "lSummaryRoutage";
            this.lSummaryRoutage.Size = new System.Drawing.Size(0, 13);
            this.lSummaryRoutage.TabIndex = 0;
            this.lSummaryRoutage.Click += new System.EventHandler(this.lSummaryRoutage_Click);
            // 
            // lRIVersion
            // 
            this.lRIVersion.AutoSize = true;
            this.lRIVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.lRIVersion.Location = new System.Drawing.Point(1191, 84);
            this.lRIVersion.Name = "lRIVersion";
            this.lRIVersion.Size = new System.Drawing.Size(49, 12);
            this.lRIVersion.TabIndex = 6;
            this.lRIVersion.Text = "v 00.00.00";
            // 
            // lDebug
            // 
            this.lDebug.AutoSize = true;
            this.lDebug.BackColor = System.Drawing.Color.Transparent;
            this.lDebug.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lDebug.Location = new System.Drawing.Point(100, 83);
            this.lDebug.Name = "lDebug";
            this.lDebug.Size = new System.Drawing.Size(0, 13);
            this.lDebug.TabIndex = 0;
            // 
            // lblMachineType
            // 
            this.lblMachineType.ContextMenuStrip = this.contextMenuStripMachineType;
            this.lblMachineType.Location = new System.Drawing.Point(13, 11);
            this.lblMachineType.Name = "lblMachineType";
            this.lblMachineType.Size = new System.Drawing.Size(16, 16);
            this.lblMachineType.TabIndex = 8;
            this.toolTipMachineType.SetToolTip(this.lblMachineType, "You need to restart the machine");
            // 
            // contextMenuStripMachineType
            // 
            this.contextMenuStripMachineType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIpd,
            this.toolStripMenuItemStorage,
            this.toolStripMenuItemAPIProxy,
            this.toolStripMenuItemOther});
            this.contextMenuStripMachineType.Name = "contextMenuStripMachineType";
            this.contextMenuStripMachineType.Size = new System.Drawing.Size(138, 92);
            this.contextMenuStripMachineType.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMachineType_Opening);
            // 
            // toolStripMenuItemIpd
            // 
            this.toolStripMenuItemIpd.Name = "toolStripMenuItemIpd";
            this.toolStripMenuItemIpd.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemIpd.Text = "IP-Director";
            this.toolStripMenuItemIpd.Click += new System.EventHandler(this.toolStripMenuItemIpd_Click);
            // 
            // toolStripMenuItemStorage
            // 
            this.toolStripMenuItemStorage.Name = "toolStripMenuItemStorage";
            this.toolStripMenuItemStorage.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemStorage.Text = "Storage";
            this.toolStripMenuItemStorage.Click += new System.EventHandler(this.toolStripMenuItemStorage_Click);
            // 
            // toolStripMenuItemAPIProxy
            // 
            this.toolStripMenuItemAPIProxy.Name = "toolStripMenuItemAPIProxy";
            this.toolStripMenuItemAPIProxy.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemAPIProxy.Text = "API Proxy";
            this.toolStripMenuItemAPIProxy.Click += new System.EventHandler(this.toolStripMenuItemAPIProxy_Click);
            // 
            // toolStripMenuItemOther
            // 
            this.toolStripMenuItemOther.Name = "toolStripMenuItemOther";
            this.toolStripMenuItemOther.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemOther.Text = "Other";
            this.toolStripMenuItemOther.Click += new System.EventHandler(this.toolStripMenuItemOther_Click);
            // 
            // lDescription
            // 
            this.lDescription.AutoSize = true;
            this.lDescription.BackColor = System.Drawing.Color.Transparent;
            this.lDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lDescription.Location = new System.Drawing.Point(112, 11);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(41, 13);
            this.lDescription.TabIndex = 0;
            this.lDescription.Text = "label2";
            // 
            // lblIpAPI
            // 
            this.lblIpAPI.AutoPaintButton = true;
            this.lblIpAPI.BackColor = System.Drawing.Color.Transparent;
            this.lblIpAPI.BackGroundColorFrom = System.Drawing.Color.White;
            this.lblIpAPI.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lblIpAPI.ContextMenuStrip = this.contextMenuApp;
            this.lblIpAPI.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpAPI.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lblIpAPI.IndexImage = -1;
            this.lblIpAPI.LabelForeColor = System.Drawing.Color.Black;
            this.lblIpAPI.Location = new System.Drawing.Point(483, 36);
            this.lblIpAPI.MyImageList = null;
            this.lblIpAPI.Name = "lblIpAPI";
            this.lblIpAPI.Radius = 5F;
            this.lblIpAPI.Size = new System.Drawing.Size(76, 37);
            this.lblIpAPI.TabIndex = 9;
            this.lblIpAPI.Text = "IP API";
            this.lblIpAPI.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lblIpAPI.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            // 
            // lRoutage
            // 
            this.lRoutage.AutoPaintButton = true;
            this.lRoutage.BackColor = System.Drawing.Color.Transparent;
            this.lRoutage.BackGroundColorFrom = System.Drawing.Color.White;
            this.lRoutage.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lRoutage.ContextMenuStrip = this.contextMenuApp;
            this.lRoutage.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRoutage.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lRoutage.IndexImage = -1;
            this.lRoutage.LabelForeColor = System.Drawing.Color.Black;
            this.lRoutage.Location = new System.Drawing.Point(2, 36);
            this.lRoutage.MyImageList = null;
            this.lRoutage.Name = "lRoutage";
            this.lRoutage.Radius = 5F;
            this.lRoutage.Size = new System.Drawing.Size(76, 37);
            this.lRoutage.TabIndex = 7;
            this.lRoutage.Text = "IPDRouting";
            this.lRoutage.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lRoutage.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            this.lRoutage.GotFocus += new System.EventHandler(this.label_GotFocus);
            // 
            // lSynchroDb
            // 
            this.lSynchroDb.AutoPaintButton = true;
            this.lSynchroDb.BackColor = System.Drawing.Color.Transparent;
            this.lSynchroDb.BackGroundColorFrom = System.Drawing.Color.White;
            this.lSynchroDb.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lSynchroDb.ContextMenuStrip = this.contextMenuApp;
            this.lSynchroDb.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSynchroDb.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lSynchroDb.IndexImage = -1;
            this.lSynchroDb.LabelForeColor = System.Drawing.Color.Black;
            this.lSynchroDb.Location = new System.Drawing.Point(82, 36);
            this.lSynchroDb.MyImageList = null;
            this.lSynchroDb.Name = "lSynchroDb";
            this.lSynchroDb.Radius = 5F;
            this.lSynchroDb.Size = new System.Drawing.Size(76, 37);
            this.lSynchroDb.TabIndex = 7;
            this.lSynchroDb.Text = "SynchroDB";
            this.lSynchroDb.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lSynchroDb.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            this.lSynchroDb.GotFocus += new System.EventHandler(this.label_GotFocus);
            // 
            // lIPD
            // 
            this.lIPD.AutoPaintButton = true;
            this.lIPD.BackColor = System.Drawing.Color.Transparent;
            this.lIPD.BackGroundColorFrom = System.Drawing.Color.White;
            this.lIPD.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lIPD.ContextMenuStrip = this.contextMenuApp;
            this.lIPD.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIPD.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lIPD.IndexImage = -1;
            this.lIPD.LabelForeColor = System.Drawing.Color.Black;
            this.lIPD.Location = new System.Drawing.Point(162, 36);
            this.lIPD.MyImageList = null;
            this.lIPD.Name = "lIPD";
            this.lIPD.Radius = 5F;
            this.lIPD.Size = new System.Drawing.Size(76, 37);
            this.lIPD.TabIndex = 7;
            this.lIPD.Text = "IP-Director";
            this.lIPD.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lIPD.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            this.lIPD.GotFocus += new System.EventHandler(this.label_GotFocus);
            // 
            // lIPScheduler
            // 
            this.lIPScheduler.AutoPaintButton = true;
            this.lIPScheduler.BackColor = System.Drawing.Color.Transparent;
            this.lIPScheduler.BackGroundColorFrom = System.Drawing.Color.White;
            this.lIPScheduler.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lIPScheduler.ContextMenuStrip = this.contextMenuApp;
            this.lIPScheduler.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIPScheduler.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lIPScheduler.IndexImage = -1;
            this.lIPScheduler.LabelForeColor = System.Drawing.Color.Black;
            this.lIPScheduler.Location = new System.Drawing.Point(243, 36);
            this.lIPScheduler.MyImageList = null;
            this.lIPScheduler.Name = "lIPScheduler";
            this.lIPScheduler.Radius = 5F;
            this.lIPScheduler.Size = new System.Drawing.Size(76, 37);
            this.lIPScheduler.TabIndex = 7;
            this.lIPScheduler.Text = "IP-Scheduler";
            this.lIPScheduler.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lIPScheduler.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            this.lIPScheduler.GotFocus += new System.EventHandler(this.label_GotFocus);
            // 
            // lVtrEngine
            // 
            this.lVtrEngine.AutoPaintButton = true;
            this.lVtrEngine.BackColor = System.Drawing.Color.Transparent;
            this.lVtrEngine.BackGroundColorFrom = System.Drawing.Color.White;
            this.lVtrEngine.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lVtrEngine.ContextMenuStrip = this.contextMenuApp;
            this.lVtrEngine.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVtrEngine.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lVtrEngine.IndexImage = -1;
            this.lVtrEngine.LabelForeColor = System.Drawing.Color.Black;
            this.lVtrEngine.Location = new System.Drawing.Point(324, 36);
            this.lVtrEngine.MyImageList = null;
            this.lVtrEngine.Name = "lVtrEngine";
            this.lVtrEngine.Radius = 5F;
            this.lVtrEngine.Size = new System.Drawing.Size(76, 37);
            this.lVtrEngine.TabIndex = 7;
            this.lVtrEngine.Text = "VTR Engine";
            this.lVtrEngine.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lVtrEngine.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            this.lVtrEngine.GotFocus += new System.EventHandler(this.label_GotFocus);
            // 
            // lblIPDrive
            // 
            this.lblIPDrive.AutoPaintButton = true;
            this.lblIPDrive.BackColor = System.Drawing.Color.Transparent;
            this.lblIPDrive.BackGroundColorFrom = System.Drawing.Color.White;
            this.lblIPDrive.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lblIPDrive.ContextMenuStrip = this.contextMenuApp;
            this.lblIPDrive.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPDrive.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lblIPDrive.IndexImage = -1;
            this.lblIPDrive.LabelForeColor = System.Drawing.Color.Black;
            this.lblIPDrive.Location = new System.Drawing.Point(404, 36);
            this.lblIPDrive.MyImageList = null;
            this.lblIPDrive.Name = "lblIPDrive";
            this.lblIPDrive.Radius = 5F;
            this.lblIPDrive.Size = new System.Drawing.Size(76, 37);
            this.lblIPDrive.TabIndex = 7;
            this.lblIPDrive.Text = "IP Drive";
            this.lblIPDrive.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lblIPDrive.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            this.lblIPDrive.GotFocus += new System.EventHandler(this.label_GotFocus);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(3, 84);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(51, 13);
            this.lblSerialNumber.TabIndex = 10;
            this.lblSerialNumber.Text = "SN : N/A";
            // 
            // ucClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.lblIpAPI);
            this.Controls.Add(this.lblMachineType);
            this.Controls.Add(this.gbSummary);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.pbOperation);
            this.Controls.Add(this.lMachineName);
            this.Controls.Add(this.lRoutage);
            this.Controls.Add(this.lDebug);
            this.Controls.Add(this.lDescription);
            this.Controls.Add(this.lRIVersion);
            this.Controls.Add(this.lSynchroDb);
            this.Controls.Add(this.lIPD);
            this.Controls.Add(this.lIPScheduler);
            this.Controls.Add(this.lVtrEngine);
            this.Controls.Add(this.lblIPDrive);
            this.DoubleBuffered = true;
            this.Name = "ucClient";
            this.Size = new System.Drawing.Size(1247, 105);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucClient_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucClient_MouseClick);
            this.Resize += new System.EventHandler(this.ucClient_Resize);
            this.contextMenuucClien.ResumeLayout(false);
            this.contextMenuApp.ResumeLayout(false);
            this.gbSummary.ResumeLayout(false);
            this.gbSummary.PerformLayout();
            this.contextMenuStripMachineType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
