namespace Remote_Installer
{
    partial class frmEditConfig
    {
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle112 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle113 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle114 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle167 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle168 = new System.Windows.Forms.DataGridViewCellStyle();
            ((System.ComponentModel.ISupportInitialize)(this.gridXFile)).BeginInit();
            this.tabPageTargets.SuspendLayout();
            this.panel19.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.pTargetsGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTargets)).BeginInit();
            this.pTargetsFilter.SuspendLayout();
            this.pTargetBraverenComment.SuspendLayout();
            this.pTargetsButtons.SuspendLayout();
            this.tabPageVTREngine.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tabControlVtrs.SuspendLayout();
            this.tabPageVTR1.SuspendLayout();
            this.tabPageVTR2.SuspendLayout();
            this.tabPageVTR3.SuspendLayout();
            this.tabPageVTR4.SuspendLayout();
            this.tabExportAutomatic.SuspendLayout();
            this.panel24.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridExport)).BeginInit();
            this.tabPageLoResEncoder.SuspendLayout();
            this.panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCDM)).BeginInit();
            this.tabPageNearLine.SuspendLayout();
            this.pNearLine.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNearLine)).BeginInit();
            this.pNearLineButtons.SuspendLayout();
            this.pNearLineLabel.SuspendLayout();
            this.tabPageSTDINetwork.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDefaultPageForClipRestore)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel27.SuspendLayout();
            this.tabPageLoResProfile.SuspendLayout();
            this.pnlLoResAssociations.SuspendLayout();
            this.pnlLoResConfiguration.SuspendLayout();
            this.gbLoResAuto.SuspendLayout();
            this.gbLoResDefault.SuspendLayout();
            this.gbLoResProfile.SuspendLayout();
            this.tabPageIPDrive.SuspendLayout();
            this.panel28.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageSerialCommunication.SuspendLayout();
            this.panel65.SuspendLayout();
            this.groupBox58.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSGrid)).BeginInit();
            this.tabAsWillRunLog.SuspendLayout();
            this.panel67.SuspendLayout();
            this.groupBox57.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAsWillRunLogChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileRefreshInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxElemInFile)).BeginInit();
            this.tabGroupVarID.SuspendLayout();
            this.contextMenuTreeView.SuspendLayout();
            this.tabPlaylist.SuspendLayout();
            this.tabRedundancy.SuspendLayout();
            this.panel70.SuspendLayout();
            this.gbRedundancy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRedundancy)).BeginInit();
            this.tabPageIPApi.SuspendLayout();
            this.panel71.SuspendLayout();
            this.panel_API_GLOBAL.SuspendLayout();
            this.panel74.SuspendLayout();
            this.panel_API_MACHINE.SuspendLayout();
            this.panel73.SuspendLayout();
            this.tabPageCydaRia.SuspendLayout();
            this.panel78.SuspendLayout();
            this.panel80.SuspendLayout();
            this.panel79.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrid_CydaRia_SourceItem)).BeginInit();
            this.panel85.SuspendLayout();
            this.pCydaRiaButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCydaRia)).BeginInit();
            this.panel.SuspendLayout();
            this.tabPageDirectorsCut.SuspendLayout();
            this.panel81.SuspendLayout();
            this.groupBox65.SuspendLayout();
            this.panel82.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGateway)).BeginInit();
            this.pDirectorsCutButtons.SuspendLayout();
            this.panel84.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.panel21.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.panel29.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel30.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel32.SuspendLayout();
            this.groupBox31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel34.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.panel35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.panel36.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panel37.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel38.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.panel39.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox37.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.panel40.SuspendLayout();
            this.groupBox38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.groupBox39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            this.groupBox40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            this.tabPage13.SuspendLayout();
            this.panel41.SuspendLayout();
            this.groupBox41.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.panel42.SuspendLayout();
            this.groupBox43.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.panel43.SuspendLayout();
            this.groupBox44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            this.panel44.SuspendLayout();
            this.tabPage16.SuspendLayout();
            this.panel45.SuspendLayout();
            this.groupBox45.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel47.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            this.tabPage17.SuspendLayout();
            this.panel48.SuspendLayout();
            this.groupBox47.SuspendLayout();
            this.panel49.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            this.panel50.SuspendLayout();
            this.panel51.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.panel52.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage19.SuspendLayout();
            this.tabPage20.SuspendLayout();
            this.tabPage21.SuspendLayout();
            this.tabPage22.SuspendLayout();
            this.tabPage23.SuspendLayout();
            this.panel53.SuspendLayout();
            this.groupBox48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            this.tabPage24.SuspendLayout();
            this.panel54.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            this.tabPage25.SuspendLayout();
            this.panel55.SuspendLayout();
            this.groupBox49.SuspendLayout();
            this.panel56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            this.panel57.SuspendLayout();
            this.panel58.SuspendLayout();
            this.tabPage26.SuspendLayout();
            this.panel59.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.panel60.SuspendLayout();
            this.panel61.SuspendLayout();
            this.tabPage27.SuspendLayout();
            this.panel62.SuspendLayout();
            this.panel63.SuspendLayout();
            this.groupBox50.SuspendLayout();
            this.groupBox51.SuspendLayout();
            this.groupBox52.SuspendLayout();
            this.tabPage28.SuspendLayout();
            this.panel64.SuspendLayout();
            this.groupBox53.SuspendLayout();
            this.groupBox54.SuspendLayout();
            this.groupBox55.SuspendLayout();
            this.panel66.SuspendLayout();
            this.groupBox56.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).BeginInit();
            this.panel68.SuspendLayout();
            this.panel69.SuspendLayout();
            this.groupBox59.SuspendLayout();
            this.groupBox60.SuspendLayout();
            this.groupBox61.SuspendLayout();
            this.groupBox62.SuspendLayout();
            this.panel72.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView14)).BeginInit();
            this.panel75.SuspendLayout();
            this.panel76.SuspendLayout();
            this.panel77.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchrRetentionDays)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlConfig
            // 
            this.tabControlConfig.Controls.Add(this.tabPageRoutage);
            this.tabControlConfig.Controls.Add(this.tabPageSynchroDB);
            this.tabControlConfig.Controls.Add(this.tabPageIPDirector);
            this.tabControlConfig.Controls.Add(this.tabPageIPScheduler);
            this.tabControlConfig.Controls.Add(this.tabPageServicesConfig);
            this.tabControlConfig.Controls.Add(this.tabPageDataBase);
            this.tabControlConfig.Controls.Add(this.tabPageGeneral);
            this.tabControlConfig.Controls.Add(this.tabPageVPN);
            this.tabControlConfig.Controls.Add(this.tabPageLoadBalancing);
            this.tabControlConfig.Controls.Add(this.tabPageSynchroDBStatusPooling);
            this.tabControlConfig.Controls.Add(this.tabPageThumbnails);
            this.tabControlConfig.Controls.Add(this.tabPageBackupUnit);
            this.tabControlConfig.Controls.Add(this.tabPageTargets);
            this.tabControlConfig.Controls.Add(this.tabPageVTREngine);
            this.tabControlConfig.Controls.Add(this.tabExportAutomatic);
            this.tabControlConfig.Controls.Add(this.tabPageLoResEncoder);
            this.tabControlConfig.Controls.Add(this.tabPageNearLine);
            this.tabControlConfig.Controls.Add(this.tabPageSTDINetwork);
            this.tabControlConfig.Controls.Add(this.tabPageLoResProfile);
            this.tabControlConfig.Controls.Add(this.tabPageIPDrive);
            this.tabControlConfig.Controls.Add(this.tabPageSerialCommunication);
            this.tabControlConfig.Controls.Add(this.tabAsWillRunLog);
            this.tabControlConfig.Controls.Add(this.tabGroupVarID);
            this.tabControlConfig.Controls.Add(this.tabPlaylist);
            this.tabControlConfig.Controls.Add(this.tabRedundancy);
            this.tabControlConfig.Controls.Add(this.tabPageIPApi);
            this.tabControlConfig.Controls.Add(this.tabPageCydaRia);
            this.tabControlConfig.Controls.Add(this.tabPageDirectorsCut);
            this.tabControlConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlConfig.ImageList = this.imageListApp;
            this.tabControlConfig.Location = new System.Drawing.Point(0, 0);
            this.tabControlConfig.Name = "tabControlConfig";
            this.tabControlConfig.SelectedIndex = 0;
            this.tabControlConfig.Size = new System.Drawing.Size(961, 602);
            this.tabControlConfig.TabIndex = 0;
            this.tabControlConfig.SelectedIndexChanged += new System.EventHandler(this.tabControlConfig_SelectedIndexChanged);
            this.tabControlConfig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditConfig_KeyDown);
            // 
            // tabPageRoutage
            // 
            this.tabPageRoutage.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageRoutage.Controls.Add(this.label1);
            this.tabPageRoutage.Controls.Add(this.panel5);
            this.tabPageRoutage.ImageIndex = 0;
            this.tabPageRoutage.Location = new System.Drawing.Point(4, 23);
            this.tabPageRoutage.Name = "tabPageRoutage";
            this.tabPageRoutage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoutage.Size = new System.Drawing.Size(953, 575);
            this.tabPageRoutage.TabIndex = 0;
            this.tabPageRoutage.Text = "IPD-Routing";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Location = new System.Drawing.Point(185, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(662, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Routing Service Configuration";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Location = new System.Drawing.Point(82, 70);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(867, 509);
            this.panel5.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAdvanceConnection);
            this.groupBox1.Controls.Add(this.bClearAll);
            this.groupBox1.Controls.Add(this.clbConnexion);
            this.groupBox1.Location = new System.Drawing.Point(212, 131);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(442, 247);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connections";
            // 
            // btnAdvanceConnection
            // 
            this.btnAdvanceConnection.Location = new System.Drawing.Point(246, 217);
            this.btnAdvanceConnection.Name = "btnAdvanceConnection";
            this.btnAdvanceConnection.Size = new System.Drawing.Size(75, 23);
            this.btnAdvanceConnection.TabIndex = 4;
            this.btnAdvanceConnection.Text = "Advanced";
            this.btnAdvanceConnection.UseVisualStyleBackColor = true;
            this.btnAdvanceConnection.Click += new System.EventHandler(this.btnAdvanceConnection_Click);
            // 
            // bClearAll
            // 
            this.bClearAll.Location = new System.Drawing.Point(122, 218);
            this.bClearAll.Name = "bClearAll";
            this.bClearAll.Size = new System.Drawing.Size(75, 23);
            this.bClearAll.TabIndex = 3;
            this.bClearAll.Text = "Clear All";
            this.bClearAll.UseVisualStyleBackColor = true;
            this.bClearAll.Click += new System.EventHandler(this.bClearAll_Click);
            // 
            // clbConnexion
            // 
            this.clbConnexion.CheckOnClick = true;
            this.clbConnexion.FormattingEnabled = true;
            this.clbConnexion.Location = new System.Drawing.Point(26, 28);
            this.clbConnexion.Name = "clbConnexion";
            this.clbConnexion.Size = new System.Drawing.Size(389, 184);
            this.clbConnexion.TabIndex = 2;
            // 
            // tabPageSynchroDB
            // 
            this.tabPageSynchroDB.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageSynchroDB.Controls.Add(this.panel1);
            this.tabPageSynchroDB.Controls.Add(this.label2);
            this.tabPageSynchroDB.ImageIndex = 1;
            this.tabPageSynchroDB.Location = new System.Drawing.Point(4, 23);
            this.tabPageSynchroDB.Name = "tabPageSynchroDB";
            this.tabPageSynchroDB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSynchroDB.Size = new System.Drawing.Size(953, 575);
            this.tabPageSynchroDB.TabIndex = 1;
            this.tabPageSynchroDB.Text = "SynchroDB";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.groupBox23);
            this.panel1.Controls.Add(this.groupBox12);
            this.panel1.Controls.Add(this.groupBox13);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.gbMachineList);
            this.panel1.Location = new System.Drawing.Point(82, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(867, 505);
            this.panel1.TabIndex = 2;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.cblDirectory);
            this.groupBox23.Location = new System.Drawing.Point(495, 197);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(355, 130);
            this.groupBox23.TabIndex = 9;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Directory List";
            // 
            // cblDirectory
            // 
            this.cblDirectory.CheckOnClick = true;
            this.cblDirectory.FormattingEnabled = true;
            this.cblDirectory.Location = new System.Drawing.Point(16, 15);
            this.cblDirectory.Name = "cblDirectory";
            this.cblDirectory.Size = new System.Drawing.Size(333, 109);
            this.cblDirectory.TabIndex = 0;
            this.cblDirectory.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cblDirectory_ItemCheck);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cbMasterCandidate);
            this.groupBox12.Location = new System.Drawing.Point(9, 384);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(467, 61);
            this.groupBox12.TabIndex = 8;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Master Management";
            // 
            // cbMasterCandidate
            // 
            this.cbMasterCandidate.AutoSize = true;
            this.cbMasterCandidate.Location = new System.Drawing.Point(31, 28);
            this.cbMasterCandidate.Name = "cbMasterCandidate";
            this.cbMasterCandidate.Size = new System.Drawing.Size(109, 17);
            this.cbMasterCandidate.TabIndex = 7;
            this.cbMasterCandidate.Text = "Master Candidate";
            this.cbMasterCandidate.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label31);
            this.groupBox13.Controls.Add(this.rbDirectoryNone);
            this.groupBox13.Controls.Add(this.rbDirectoryNetwork);
            this.groupBox13.Controls.Add(this.label51);
            this.groupBox13.Controls.Add(this.label52);
            this.groupBox13.Controls.Add(this.rbDirectoryRestrictedStandAlone);
            this.groupBox13.Location = new System.Drawing.Point(9, 197);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(467, 130);
            this.groupBox13.TabIndex = 5;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Directory Sharing Configuration";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label31.Location = new System.Drawing.Point(74, 105);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(163, 18);
            this.label31.TabIndex = 7;
            this.label31.Text = "SynchroDB will not manage any directory";
            // 
            // rbDirectoryNone
            // 
            this.rbDirectoryNone.AutoSize = true;
            this.rbDirectoryNone.Location = new System.Drawing.Point(32, 85);
            this.rbDirectoryNone.Name = "rbDirectoryNone";
            this.rbDirectoryNone.Size = new System.Drawing.Size(51, 17);
            this.rbDirectoryNone.TabIndex = 3;
            this.rbDirectoryNone.TabStop = true;
            this.rbDirectoryNone.Text = "None";
            this.rbDirectoryNone.UseVisualStyleBackColor = true;
            this.rbDirectoryNone.CheckedChanged += new System.EventHandler(this.rbDirectoryNone_CheckedChanged);
            // 
            // rbDirectoryNetwork
            // 
            this.rbDirectoryNetwork.AutoSize = true;
            this.rbDirectoryNetwork.Location = new System.Drawing.Point(32, 53);
            this.rbDirectoryNetwork.Name = "rbDirectoryNetwork";
            this.rbDirectoryNetwork.Size = new System.Drawing.Size(65, 17);
            this.rbDirectoryNetwork.TabIndex = 2;
            this.rbDirectoryNetwork.TabStop = true;
            this.rbDirectoryNetwork.Text = "Network";
            this.rbDirectoryNetwork.UseVisualStyleBackColor = true;
            this.rbDirectoryNetwork.CheckedChanged += new System.EventHandler(this.rbDirectoryNetwork_CheckedChanged);
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label51.Location = new System.Drawing.Point(74, 72);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(392, 43);
            this.label51.TabIndex = 6;
            this.label51.Text = "SynchroDB will automatically share the management of the directories not managed";
            // 
            // label52
            // 
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label52.Location = new System.Drawing.Point(73, 39);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(330, 22);
            this.label52.TabIndex = 5;
            this.label52.Text = "SynchroDB will only manage directories which are specified in the list";
            // 
            // rbDirectoryRestrictedStandAlone
            // 
            this.rbDirectoryRestrictedStandAlone.AutoSize = true;
            this.rbDirectoryRestrictedStandAlone.Location = new System.Drawing.Point(31, 19);
            this.rbDirectoryRestrictedStandAlone.Name = "rbDirectoryRestrictedStandAlone";
            this.rbDirectoryRestrictedStandAlone.Size = new System.Drawing.Size(134, 17);
            this.rbDirectoryRestrictedStandAlone.TabIndex = 1;
            this.rbDirectoryRestrictedStandAlone.TabStop = true;
            this.rbDirectoryRestrictedStandAlone.Text = "Restricted Stand-Alone";
            this.rbDirectoryRestrictedStandAlone.UseVisualStyleBackColor = true;
            this.rbDirectoryRestrictedStandAlone.CheckedChanged += new System.EventHandler(this.rbDirectoryRestrictedStandAlone_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.rbXTNone);
            this.groupBox4.Controls.Add(this.rbXTNetwork);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.rbXTRestrictedStandAlone);
            this.groupBox4.Location = new System.Drawing.Point(9, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(467, 130);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Lsm Sharing Configuration";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label15.Location = new System.Drawing.Point(74, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(163, 18);
            this.label15.TabIndex = 7;
            this.label15.Text = "SynchroDB will not manage any XT";
            // 
            // rbXTNone
            // 
            this.rbXTNone.AutoSize = true;
            this.rbXTNone.Location = new System.Drawing.Point(32, 85);
            this.rbXTNone.Name = "rbXTNone";
            this.rbXTNone.Size = new System.Drawing.Size(51, 17);
            this.rbXTNone.TabIndex = 3;
            this.rbXTNone.TabStop = true;
            this.rbXTNone.Text = "None";
            this.rbXTNone.UseVisualStyleBackColor = true;
            this.rbXTNone.CheckedChanged += new System.EventHandler(this.rbNone_CheckedChanged);
            // 
            // rbXTNetwork
            // 
            this.rbXTNetwork.AutoSize = true;
            this.rbXTNetwork.Location = new System.Drawing.Point(32, 53);
            this.rbXTNetwork.Name = "rbXTNetwork";
            this.rbXTNetwork.Size = new System.Drawing.Size(65, 17);
            this.rbXTNetwork.TabIndex = 2;
            this.rbXTNetwork.TabStop = true;
            this.rbXTNetwork.Text = "Network";
            this.rbXTNetwork.UseVisualStyleBackColor = true;
            this.rbXTNetwork.CheckedChanged += new System.EventHandler(this.rbNetwork_CheckedChanged);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label14.Location = new System.Drawing.Point(74, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(392, 43);
            this.label14.TabIndex = 6;
            this.label14.Text = "SynchroDB will automatically share the management of the XT not managed in the routing table";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label13.Location = new System.Drawing.Point(73, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(330, 22);
            this.label13.TabIndex = 5;
            this.label13.Text = "SynchroDB will only manage XT servers which are specified in the list";
            // 
            // rbXTRestrictedStandAlone
            // 
            this.rbXTRestrictedStandAlone.AutoSize = true;
            this.rbXTRestrictedStandAlone.Location = new System.Drawing.Point(31, 19);
            this.rbXTRestrictedStandAlone.Name = "rbXTRestrictedStandAlone";
            this.rbXTRestrictedStandAlone.Size = new System.Drawing.Size(134, 17);
            this.rbXTRestrictedStandAlone.TabIndex = 1;
            this.rbXTRestrictedStandAlone.TabStop = true;
            this.rbXTRestrictedStandAlone.Text = "Restricted Stand-Alone";
            this.rbXTRestrictedStandAlone.UseVisualStyleBackColor = true;
            this.rbXTRestrictedStandAlone.CheckedChanged += new System.EventHandler(this.rbRestrictedStandAlone_CheckedChanged);
            // 
            // gbMachineList
            // 
            this.gbMachineList.Controls.Add(this.bRemoveAllSerialNum);
            this.gbMachineList.Controls.Add(this.bRemoveSerialNum);
            this.gbMachineList.Controls.Add(this.lvSerialNum);
            this.gbMachineList.Controls.Add(this.bAdd);
            this.gbMachineList.Controls.Add(this.tbSerialNumber);
            this.gbMachineList.Controls.Add(this.label16);
            this.gbMachineList.Location = new System.Drawing.Point(495, 8);
            this.gbMachineList.Name = "gbMachineList";
            this.gbMachineList.Size = new System.Drawing.Size(355, 130);
            this.gbMachineList.TabIndex = 6;
            this.gbMachineList.TabStop = false;
            this.gbMachineList.Text = "Lsm Serial Number List";
            // 
            // bRemoveAllSerialNum
            // 
            this.bRemoveAllSerialNum.Location = new System.Drawing.Point(204, 105);
            this.bRemoveAllSerialNum.Name = "bRemoveAllSerialNum";
            this.bRemoveAllSerialNum.Size = new System.Drawing.Size(75, 23);
            this.bRemoveAllSerialNum.TabIndex = 5;
            this.bRemoveAllSerialNum.Text = "Remove All";
            this.bRemoveAllSerialNum.UseVisualStyleBackColor = true;
            this.bRemoveAllSerialNum.Click += new System.EventHandler(this.bRemoveAllSerialNum_Click);
            // 
            // bRemoveSerialNum
            // 
            this.bRemoveSerialNum.Location = new System.Drawing.Point(98, 105);
            this.bRemoveSerialNum.Name = "bRemoveSerialNum";
            this.bRemoveSerialNum.Size = new System.Drawing.Size(75, 23);
            this.bRemoveSerialNum.TabIndex = 4;
            this.bRemoveSerialNum.Text = "Remove";
            this.bRemoveSerialNum.UseVisualStyleBackColor = true;
            this.bRemoveSerialNum.Click += new System.EventHandler(this.bRemoveSerialNum_Click);
            // 
            // lvSerialNum
            // 
            this.lvSerialNum.Location = new System.Drawing.Point(16, 37);
            this.lvSerialNum.Name = "lvSerialNum";
            this.lvSerialNum.Size = new System.Drawing.Size(333, 65);
            this.lvSerialNum.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvSerialNum.TabIndex = 3;
            this.lvSerialNum.UseCompatibleStateImageBehavior = false;
            this.lvSerialNum.View = System.Windows.Forms.View.List;
            this.lvSerialNum.SelectedIndexChanged += new System.EventHandler(this.lvSerialNum_SelectedIndexChanged);
            this.lvSerialNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSerialNumber_KeyDown);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(204, 13);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(36, 23);
            this.bAdd.TabIndex = 2;
            this.bAdd.Text = "Add";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Location = new System.Drawing.Point(98, 15);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.Size = new System.Drawing.Size(100, 20);
            this.tbSerialNumber.TabIndex = 1;
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.tbSerialNumber_TextChanged);
            this.tbSerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSerialNumber_KeyDown);
            this.tbSerialNumber.Leave += new System.EventHandler(this.tbSerialNumber_Leave);
            this.tbSerialNumber.Enter += new System.EventHandler(this.tbSerialNumber_Enter);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(13, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Serial Number :";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.SteelBlue;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Location = new System.Drawing.Point(185, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(662, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "SynchroDB Configuration";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageIPDirector
            // 
            this.tabPageIPDirector.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageIPDirector.Controls.Add(this.panel3);
            this.tabPageIPDirector.ImageIndex = 2;
            this.tabPageIPDirector.Location = new System.Drawing.Point(4, 23);
            this.tabPageIPDirector.Name = "tabPageIPDirector";
            this.tabPageIPDirector.Size = new System.Drawing.Size(953, 575);
            this.tabPageIPDirector.TabIndex = 2;
            this.tabPageIPDirector.Text = "IP-Director";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(953, 575);
            this.panel3.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label3.Location = new System.Drawing.Point(185, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(662, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "IP-Director Configuration";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.groupBox11);
            this.panel2.Location = new System.Drawing.Point(82, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(867, 509);
            this.panel2.TabIndex = 2;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.dgvChannelManagement);
            this.groupBox11.Location = new System.Drawing.Point(10, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(846, 496);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Channel Management";
            // 
            // dgvChannelManagement
            // 
            this.dgvChannelManagement.AllowUserToAddRows = false;
            dataGridViewCellStyle112.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvChannelManagement.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle112;
            this.dgvChannelManagement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChannelManagement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIsLinkedToMachine,
            this.ColChannel,
            this.ColVideoDisplay});
            this.dgvChannelManagement.Location = new System.Drawing.Point(7, 20);
            this.dgvChannelManagement.MultiSelect = false;
            this.dgvChannelManagement.Name = "dgvChannelManagement";
            this.dgvChannelManagement.RowHeadersVisible = false;
            this.dgvChannelManagement.Size = new System.Drawing.Size(833, 470);
            this.dgvChannelManagement.TabIndex = 0;
            this.dgvChannelManagement.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannelManagement_CellValidated);
            // 
            // ColIsLinkedToMachine
            // 
            this.ColIsLinkedToMachine.HeaderText = "Linked";
            this.ColIsLinkedToMachine.Name = "ColIsLinkedToMachine";
            this.ColIsLinkedToMachine.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColIsLinkedToMachine.Width = 50;
            // 
            // ColChannel
            // 
            dataGridViewCellStyle113.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColChannel.DefaultCellStyle = dataGridViewCellStyle113;
            this.ColChannel.HeaderText = "Channel";
            this.ColChannel.Name = "ColChannel";
            this.ColChannel.ReadOnly = true;
            this.ColChannel.Width = 350;
            // 
            // ColVideoDisplay
            // 
            this.ColVideoDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle114.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColVideoDisplay.DefaultCellStyle = dataGridViewCellStyle114;
            this.ColVideoDisplay.HeaderText = "Video Display";
            this.ColVideoDisplay.Name = "ColVideoDisplay";
            this.ColVideoDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColVideoDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabPageIPScheduler
            // 
            this.tabPageIPScheduler.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageIPScheduler.Controls.Add(this.panel4);
            this.tabPageIPScheduler.ImageIndex = 3;
            this.tabPageIPScheduler.Location = new System.Drawing.Point(4, 23);
            this.tabPageIPScheduler.Name = "tabPageIPScheduler";
            this.tabPageIPScheduler.Size = new System.Drawing.Size(953, 575);
            this.tabPageIPScheduler.TabIndex = 3;
            this.tabPageIPScheduler.Text = "IP-Scheduler";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Controls.Add(this.panel25);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(953, 575);
            this.panel4.TabIndex = 1;
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.SystemColors.Control;
            this.panel25.Controls.Add(this.groupBox21);
            this.panel25.Location = new System.Drawing.Point(107, 70);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(850, 509);
            this.panel25.TabIndex = 15;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.panel26);
            this.groupBox21.Controls.Add(this.pnlIPSchedulerButtons);
            this.groupBox21.Location = new System.Drawing.Point(1, 23);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(839, 479);
            this.groupBox21.TabIndex = 9;
            this.groupBox21.TabStop = false;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.gridIPSchedulerJob);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel26.Location = new System.Drawing.Point(3, 16);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(833, 427);
            this.panel26.TabIndex = 16;
            // 
            // gridIPSchedulerJob
            // 
            this.gridIPSchedulerJob.AllowUserToAddRows = false;
            this.gridIPSchedulerJob.AllowUserToDeleteRows = false;
            this.gridIPSchedulerJob.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridIPSchedulerJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridIPSchedulerJob.Location = new System.Drawing.Point(0, 0);
            this.gridIPSchedulerJob.MultiSelect = false;
            this.gridIPSchedulerJob.Name = "gridIPSchedulerJob";
            this.gridIPSchedulerJob.Size = new System.Drawing.Size(833, 427);
            this.gridIPSchedulerJob.TabIndex = 11;
            this.gridIPSchedulerJob.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridIPSchedulerJob_CellValueChanged);
            this.gridIPSchedulerJob.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridIPSchedulerJob_RowsAdded);
            this.gridIPSchedulerJob.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridIPSchedulerJob_CellClick);
            this.gridIPSchedulerJob.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridIPSchedulerJob_DataError);
            this.gridIPSchedulerJob.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridIPSchedulerJob_CellEnter);
            this.gridIPSchedulerJob.SelectionChanged += new System.EventHandler(this.gridIPSchedulerJob_SelectionChanged);
            // 
            // pnlIPSchedulerButtons
            // 
            this.pnlIPSchedulerButtons.Controls.Add(this.btnIPSchedulerJobDel);
            this.pnlIPSchedulerButtons.Controls.Add(this.btnIPSchedulerJobNew);
            this.pnlIPSchedulerButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlIPSchedulerButtons.Location = new System.Drawing.Point(3, 443);
            this.pnlIPSchedulerButtons.Name = "pnlIPSchedulerButtons";
            this.pnlIPSchedulerButtons.Size = new System.Drawing.Size(833, 33);
            this.pnlIPSchedulerButtons.TabIndex = 18;
            // 
            // btnIPSchedulerJobDel
            // 
            this.btnIPSchedulerJobDel.Enabled = false;
            this.btnIPSchedulerJobDel.Location = new System.Drawing.Point(456, 7);
            this.btnIPSchedulerJobDel.Name = "btnIPSchedulerJobDel";
            this.btnIPSchedulerJobDel.Size = new System.Drawing.Size(75, 23);
            this.btnIPSchedulerJobDel.TabIndex = 10;
            this.btnIPSchedulerJobDel.Text = "Delete";
            this.btnIPSchedulerJobDel.UseVisualStyleBackColor = true;
            this.btnIPSchedulerJobDel.Click += new System.EventHandler(this.btnIPSchedulerJobDel_Click);
            // 
            // btnIPSchedulerJobNew
            // 
            this.btnIPSchedulerJobNew.Location = new System.Drawing.Point(303, 7);
            this.btnIPSchedulerJobNew.Name = "btnIPSchedulerJobNew";
            this.btnIPSchedulerJobNew.Size = new System.Drawing.Size(74, 23);
            this.btnIPSchedulerJobNew.TabIndex = 9;
            this.btnIPSchedulerJobNew.Text = "New";
            this.btnIPSchedulerJobNew.UseVisualStyleBackColor = true;
            this.btnIPSchedulerJobNew.Click += new System.EventHandler(this.btnIPSchedulerJobNew_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.SteelBlue;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label4.Location = new System.Drawing.Point(185, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(662, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "IP-Scheduler Configuration";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageServicesConfig
            // 
            this.tabPageServicesConfig.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageServicesConfig.Controls.Add(this.label41);
            this.tabPageServicesConfig.Controls.Add(this.panel20);
            this.tabPageServicesConfig.Location = new System.Drawing.Point(4, 23);
            this.tabPageServicesConfig.Name = "tabPageServicesConfig";
            this.tabPageServicesConfig.Size = new System.Drawing.Size(953, 575);
            this.tabPageServicesConfig.TabIndex = 15;
            this.tabPageServicesConfig.Text = "Services";
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label41.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label41.Location = new System.Drawing.Point(185, 25);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(662, 23);
            this.label41.TabIndex = 7;
            this.label41.Text = "Services Configuration";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.SystemColors.Control;
            this.panel20.Controls.Add(this.groupBox19);
            this.panel20.Location = new System.Drawing.Point(82, 70);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(867, 509);
            this.panel20.TabIndex = 6;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.txtServicePassword);
            this.groupBox19.Controls.Add(this.txtServiceLogin);
            this.groupBox19.Controls.Add(this.cbAutoCreateUser);
            this.groupBox19.Controls.Add(this.label43);
            this.groupBox19.Controls.Add(this.label42);
            this.groupBox19.Location = new System.Drawing.Point(310, 165);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(247, 179);
            this.groupBox19.TabIndex = 0;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Services will be logged on as";
            // 
            // txtServicePassword
            // 
            this.txtServicePassword.Location = new System.Drawing.Point(101, 75);
            this.txtServicePassword.Name = "txtServicePassword";
            this.txtServicePassword.PasswordChar = '*';
            this.txtServicePassword.Size = new System.Drawing.Size(100, 20);
            this.txtServicePassword.TabIndex = 1;
            this.txtServicePassword.Text = "PASSWORD_PLACEHOLDER";
            // 
            // txtServiceLogin
            // 
            this.txtServiceLogin.Location = new System.Drawing.Point(101, 48);
            this.txtServiceLogin.Name = "txtServiceLogin";
            this.txtServiceLogin.Size = new System.Drawing.Size(100, 20);
            this.txtServiceLogin.TabIndex = 0;
            this.txtServiceLogin.Text = "dvb";
            // 
            // cbAutoCreateUser
            // 
            this.cbAutoCreateUser.AutoSize = true;
            this.cbAutoCreateUser.Location = new System.Drawing.Point(83, 113);
            this.cbAutoCreateUser.Name = "cbAutoCreateUser";
            this.cbAutoCreateUser.Size = new System.Drawing.Size(122, 17);
            this.cbAutoCreateUser.TabIndex = 2;
            this.cbAutoCreateUser.Text = "Auto create the user";
            this.cbAutoCreateUser.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(42, 78);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(59, 13);
            this.label43.TabIndex = 0;
            this.label43.Text = "Password :";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(42, 51);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(39, 13);
            this.label42.TabIndex = 0;
            this.label42.Text = "Login :";
            // 
            // tabPageDataBase
            // 
            this.tabPageDataBase.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageDataBase.Controls.Add(this.label6);
            this.tabPageDataBase.Controls.Add(this.panel7);
            this.tabPageDataBase.ImageIndex = 4;
            this.tabPageDataBase.Location = new System.Drawing.Point(4, 23);
            this.tabPageDataBase.Name = "tabPageDataBase";
            this.tabPageDataBase.Size = new System.Drawing.Size(953, 575);
            this.tabPageDataBase.TabIndex = 4;
            this.tabPageDataBase.Text = "Database";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label6.Location = new System.Drawing.Point(185, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(662, 23);
            this.label6.TabIndex = 5;
            this.label6.Text = "Database";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.Controls.Add(this.groupBox3);
            this.panel7.Location = new System.Drawing.Point(82, 70);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(867, 509);
            this.panel7.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbPassword);
            this.groupBox3.Controls.Add(this.tbDataBase);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.tbUsername);
            this.groupBox3.Controls.Add(this.tbServer);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(212, 148);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(442, 213);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Database Information";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(175, 152);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(225, 20);
            this.tbPassword.TabIndex = 3;
            // 
            // tbDataBase
            // 
            this.tbDataBase.Location = new System.Drawing.Point(175, 40);
            this.tbDataBase.Name = "tbDataBase";
            this.tbDataBase.Size = new System.Drawing.Size(225, 20);
            this.tbDataBase.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(42, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Database Name";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point(175, 126);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(225, 20);
            this.tbUsername.TabIndex = 2;
            // 
            // tbServer
            // 
            this.tbServer.Location = new System.Drawing.Point(175, 66);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(225, 20);
            this.tbServer.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(42, 152);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Password";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(42, 129);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Username";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(42, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Server";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageGeneral.Controls.Add(this.label17);
            this.tabPageGeneral.Controls.Add(this.panel8);
            this.tabPageGeneral.ImageIndex = 4;
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 23);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Size = new System.Drawing.Size(953, 575);
            this.tabPageGeneral.TabIndex = 5;
            this.tabPageGeneral.Text = "General";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label17.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label17.Location = new System.Drawing.Point(185, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(662, 23);
            this.label17.TabIndex = 5;
            this.label17.Text = "General Parameters";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            this.panel8.Controls.Add(this.groupBox15);
            this.panel8.Controls.Add(this.groupBox6);
            this.panel8.Controls.Add(this.groupBox5);
            this.panel8.Location = new System.Drawing.Point(107, 70);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(850, 509);
            this.panel8.TabIndex = 4;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label209);
            this.groupBox15.Controls.Add(this.label207);
            this.groupBox15.Controls.Add(this.numericUpDownSearchrRetentionDays);
            this.groupBox15.Controls.Add(this.cbAutoRefreshFilter);
            this.groupBox15.Controls.Add(this.cbAutoRefreshTree);
            this.groupBox15.Controls.Add(this.textBoxMaxFound);
            this.groupBox15.Controls.Add(this.label21);
            this.groupBox15.Location = new System.Drawing.Point(13, 355);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(825, 76);
            this.groupBox15.TabIndex = 3;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Database Explorer";
            // 
            // cbAutoRefreshFilter
            // 
            this.cbAutoRefreshFilter.AutoSize = true;
            this.cbAutoRefreshFilter.Location = new System.Drawing.Point(154, 42);
            this.cbAutoRefreshFilter.Name = "cbAutoRefreshFilter";
            this.cbAutoRefreshFilter.Size = new System.Drawing.Size(145, 17);
            this.cbAutoRefreshFilter.TabIndex = 6;
            this.cbAutoRefreshFilter.Text = "Auto-refresh in filter mode";
            this.cbAutoRefreshFilter.UseVisualStyleBackColor = true;
            // 
            // cbAutoRefreshTree
            // 
            this.cbAutoRefreshTree.AutoSize = true;
            this.cbAutoRefreshTree.Location = new System.Drawing.Point(154, 19);
            this.cbAutoRefreshTree.Name = "cbAutoRefreshTree";
            this.cbAutoRefreshTree.Size = new System.Drawing.Size(214, 17);
            this.cbAutoRefreshTree.TabIndex = 5;
            this.cbAutoRefreshTree.Text = "Auto-refresh mode of Database Explorer";
            this.cbAutoRefreshTree.UseVisualStyleBackColor = true;
            // 
            // textBoxMaxFound
            // 
            this.textBoxMaxFound.Location = new System.Drawing.Point(612, 20);
            this.textBoxMaxFound.Name = "textBoxMaxFound";
            this.textBoxMaxFound.Size = new System.Drawing.Size(59, 20);
            this.textBoxMaxFound.TabIndex = 4;
            this.textBoxMaxFound.Text = "1000";
            this.textBoxMaxFound.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(429, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(163, 29);
            this.label21.TabIndex = 3;
            this.label21.Text = "Max number of items to display in browser (if activated)";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxAutoLeveltoClip);
            this.groupBox6.Controls.Add(this.checkBoxAutoKeywordstoClip);
            this.groupBox6.Controls.Add(this.cbAutoAssociatedClipAtStartUp);
            this.groupBox6.Controls.Add(this.checkBoxNotifyAssociation);
            this.groupBox6.Controls.Add(this.checkBoxAutoCliptoLog);
            this.groupBox6.Location = new System.Drawing.Point(13, 434);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(825, 68);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Associations";
            // 
            // checkBoxAutoLeveltoClip
            // 
            this.checkBoxAutoLeveltoClip.AutoSize = true;
            this.checkBoxAutoLeveltoClip.Location = new System.Drawing.Point(332, 42);
            this.checkBoxAutoLeveltoClip.Name = "checkBoxAutoLeveltoClip";
            this.checkBoxAutoLeveltoClip.Size = new System.Drawing.Size(186, 17);
            this.checkBoxAutoLeveltoClip.TabIndex = 0;
            this.checkBoxAutoLeveltoClip.Text = "Auto-associate level rating to clips";
            this.checkBoxAutoLeveltoClip.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoKeywordstoClip
            // 
            this.checkBoxAutoKeywordstoClip.AutoSize = true;
            this.checkBoxAutoKeywordstoClip.Location = new System.Drawing.Point(332, 19);
            this.checkBoxAutoKeywordstoClip.Name = "checkBoxAutoKeywordstoClip";
            this.checkBoxAutoKeywordstoClip.Size = new System.Drawing.Size(181, 17);
            this.checkBoxAutoKeywordstoClip.TabIndex = 0;
            this.checkBoxAutoKeywordstoClip.Text = "Auto-associate Keywords to clips";
            this.checkBoxAutoKeywordstoClip.UseVisualStyleBackColor = true;
            // 
            // cbAutoAssociatedClipAtStartUp
            // 
            this.cbAutoAssociatedClipAtStartUp.AutoSize = true;
            this.cbAutoAssociatedClipAtStartUp.Location = new System.Drawing.Point(106, 42);
            this.cbAutoAssociatedClipAtStartUp.Name = "cbAutoAssociatedClipAtStartUp";
            this.cbAutoAssociatedClipAtStartUp.Size = new System.Drawing.Size(164, 17);
            this.cbAutoAssociatedClipAtStartUp.TabIndex = 0;
            this.cbAutoAssociatedClipAtStartUp.Text = "Auto-associate clip at startUp";
            this.cbAutoAssociatedClipAtStartUp.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotifyAssociation
            // 
            this.checkBoxNotifyAssociation.AutoSize = true;
            this.checkBoxNotifyAssociation.Location = new System.Drawing.Point(604, 19);
            this.checkBoxNotifyAssociation.Name = "checkBoxNotifyAssociation";
            this.checkBoxNotifyAssociation.Size = new System.Drawing.Size(115, 17);
            this.checkBoxNotifyAssociation.TabIndex = 0;
            this.checkBoxNotifyAssociation.Text = "Notify Associations";
            this.checkBoxNotifyAssociation.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoCliptoLog
            // 
            this.checkBoxAutoCliptoLog.AutoSize = true;
            this.checkBoxAutoCliptoLog.Location = new System.Drawing.Point(106, 19);
            this.checkBoxAutoCliptoLog.Name = "checkBoxAutoCliptoLog";
            this.checkBoxAutoCliptoLog.Size = new System.Drawing.Size(154, 17);
            this.checkBoxAutoCliptoLog.TabIndex = 0;
            this.checkBoxAutoCliptoLog.Text = "Auto-associate clips to logs";
            this.checkBoxAutoCliptoLog.UseVisualStyleBackColor = true;
            this.checkBoxAutoCliptoLog.CheckedChanged += new System.EventHandler(this.checkBoxAutoCliptoLog_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblExcludeGrowingFromTransfer);
            this.groupBox5.Controls.Add(this.chkExcludeGrowingFromTransfer);
            this.groupBox5.Controls.Add(this.btnStorageTypeDown);
            this.groupBox5.Controls.Add(this.btnStorageTypeUp);
            this.groupBox5.Controls.Add(this.gridPriority);
            this.groupBox5.Controls.Add(this.checkBoxActivateIPEditChecksum);
            this.groupBox5.Controls.Add(this.label69);
            this.groupBox5.Controls.Add(this.txtPurgeHistory);
            this.groupBox5.Controls.Add(this.lblNbPingBeforeFailure);
            this.groupBox5.Controls.Add(this.lblPingTimeout);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.txtNbPingBeforeFailure);
            this.groupBox5.Controls.Add(this.label66);
            this.groupBox5.Controls.Add(this.txtPingTimeout);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.txtDBConnectionTimeout);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.tbMaxNumberOfLogger);
            this.groupBox5.Controls.Add(this.tbMaxNumberOfDBExplorer);
            this.groupBox5.Controls.Add(this.button3);
            this.groupBox5.Controls.Add(this.buttonBrowseLiveBitFolder);
            this.groupBox5.Controls.Add(this.txtXmlUnitHistoryFileFolder);
            this.groupBox5.Controls.Add(this.textBoxLiveBitFolder);
            this.groupBox5.Controls.Add(this.label64);
            this.groupBox5.Controls.Add(this.checkBoxActivateLiveBit);
            this.groupBox5.Controls.Add(this.cboCSVDelimiter);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.textBoxAutoDisconnectTime);
            this.groupBox5.Controls.Add(this.cbAutoDisconnect);
            this.groupBox5.Controls.Add(this.lWarning);
            this.groupBox5.Controls.Add(this.cbKeyword64);
            this.groupBox5.Controls.Add(this.checkBoxAutoArchiveProtectMedia);
            this.groupBox5.Location = new System.Drawing.Point(13, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(825, 346);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "General";
            // 
            // lblExcludeGrowingFromTransfer
            // 
            this.lblExcludeGrowingFromTransfer.AutoSize = true;
            this.lblExcludeGrowingFromTransfer.Location = new System.Drawing.Point(487, 315);
            this.lblExcludeGrowingFromTransfer.Name = "lblExcludeGrowingFromTransfer";
            this.lblExcludeGrowingFromTransfer.Size = new System.Drawing.Size(248, 26);
            this.lblExcludeGrowingFromTransfer.TabIndex = 23;
            this.lblExcludeGrowingFromTransfer.Text = "If you choose this option, files that are being written\r\nwill not be used in the p" +
    "riority list for transfers.";
            // 
            // chkExcludeGrowingFromTransfer
            // 
            this.chkExcludeGrowingFromTransfer.AutoSize = true;
            this.chkExcludeGrowingFromTransfer.Location = new System.Drawing.Point(487, 293);
            this.chkExcludeGrowingFromTransfer.Name = "chkExcludeGrowingFromTransfer";
            this.chkExcludeGrowingFromTransfer.Size = new System.Drawing.Size(178, 17);
            this.chkExcludeGrowingFromTransfer.TabIndex = 22;
            this.chkExcludeGrowingFromTransfer.Text = "Exclude open files from transfers";
            this.chkExcludeGrowingFromTransfer.UseVisualStyleBackColor = true;
            // 
            // btnStorageTypeDown
            // 
            this.btnStorageTypeDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStorageTypeDown.BackgroundImage")));
            this.btnStorageTypeDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStorageTypeDown.Location = new System.Drawing.Point(671, 260);
            this.btnStorageTypeDown.Name = "btnStorageTypeDown";
            this.btnStorageTypeDown.Size = new System.Drawing.Size(31, 23);
            this.btnStorageTypeDown.TabIndex = 21;
            this.btnStorageTypeDown.UseVisualStyleBackColor = true;
            this.btnStorageTypeDown.Click += new System.EventHandler(this.btnStorageTypeDown_Click);
            // 
            // btnStorageTypeUp
            // 
            this.btnStorageTypeUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStorageTypeUp.BackgroundImage")));
            this.btnStorageTypeUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStorageTypeUp.Location = new System.Drawing.Point(671, 231);
            this.btnStorageTypeUp.Name = "btnStorageTypeUp";
            this.btnStorageTypeUp.Size = new System.Drawing.Size(31, 23);
            this.btnStorageTypeUp.TabIndex = 21;
            this.btnStorageTypeUp.UseVisualStyleBackColor = true;
            this.btnStorageTypeUp.Click += new System.EventHandler(this.btnStorageTypeUp_Click);
            // 
            // gridPriority
            // 
            this.gridPriority.AllowDrop = true;
            this.gridPriority.AllowUserToAddRows = false;
            this.gridPriority.AllowUserToDeleteRows = false;
            this.gridPriority.AllowUserToResizeColumns = false;
            this.gridPriority.AllowUserToResizeRows = false;
            this.gridPriority.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridPriority.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcStoragePriority});
            this.gridPriority.Location = new System.Drawing.Point(487, 196);
            this.gridPriority.MultiSelect = false;
            this.gridPriority.Name = "gridPriority";
            dataGridViewCellStyle167.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle167.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle167.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle167.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle167.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle167.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle167.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPriority.RowHeadersDefaultCellStyle = dataGridViewCellStyle167;
            this.gridPriority.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridPriority.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPriority.Size = new System.Drawing.Size(164, 92);
            this.gridPriority.TabIndex = 20;
            this.gridPriority.SelectionChanged += new System.EventHandler(this.gridPriority_SelectionChanged);
            // 
            // dgvcStoragePriority
            // 
            dataGridViewCellStyle168.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle168.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvcStoragePriority.DefaultCellStyle = dataGridViewCellStyle168;
            this.dgvcStoragePriority.FillWeight = 120F;
            this.dgvcStoragePriority.HeaderText = "Storage Priority";
            this.dgvcStoragePriority.Name = "dgvcStoragePriority";
            this.dgvcStoragePriority.ReadOnly = true;
            this.dgvcStoragePriority.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvcStoragePriority.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvcStoragePriority.Width = 120;
            // 
            // checkBoxActivateIPEditChecksum
            // 
            this.checkBoxActivateIPEditChecksum.AutoSize = true;
            this.checkBoxActivateIPEditChecksum.Location = new System.Drawing.Point(487, 168);
            this.checkBoxActivateIPEditChecksum.Name = "checkBoxActivateIPEditChecksum";
            this.checkBoxActivateIPEditChecksum.Size = new System.Drawing.Size(147, 17);
            this.checkBoxActivateIPEditChecksum.TabIndex = 19;
            this.checkBoxActivateIPEditChecksum.Text = "Activate IpEdit checksum";
            this.checkBoxActivateIPEditChecksum.UseVisualStyleBackColor = true;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(15, 302);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(134, 13);
            this.label69.TabIndex = 18;
            this.label69.Text = "Purge Frequency (in hours)";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPurgeHistory
            // 
            this.txtPurgeHistory.Location = new System.Drawing.Point(175, 299);
            this.txtPurgeHistory.Name = "txtPurgeHistory";
        }
    }
}
