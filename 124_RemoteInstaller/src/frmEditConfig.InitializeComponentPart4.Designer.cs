namespace Remote_Installer {
    partial class frmEditConfig {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // label185
            // 
            label185.Text = "Braveren Ingest device and Workspace name have to be filled in when working with a Transfer Manager.";
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(28, 13);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(523, 13);
            this.label184.TabIndex = 0;
            this.label184.Text = "Please choose whether you are working with a Transfer Manager, web services or a" +
    " stand-alone Braveren system.\r\n";
            // 
            // pTargetsButtons
            // 
            this.pTargetsButtons.Controls.Add((System.Windows.Forms.Control)(this.btnTargetsDelete));
            this.pTargetsButtons.Controls.Add((System.Windows.Forms.Control)(this.btnTargetsAdd));
            this.pTargetsButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pTargetsButtons.Location = new System.Drawing.Point(3, 443);
            this.pTargetsButtons.Name = "pTargetsButtons";
            this.pTargetsButtons.Size = new System.Drawing.Size(833, 33);
            this.pTargetsButtons.TabIndex = 18;
            // 
            // btnTargetsDelete
            // 
            this.btnTargetsDelete.Location = new System.Drawing.Point(456, 7);
            this.btnTargetsDelete.Name = "btnTargetsDelete";
            this.btnTargetsDelete.Size = new System.Drawing.Size(75, 23);
            this.btnTargetsDelete.TabIndex = 10;
            this.btnTargetsDelete.Text = "Delete";
            this.btnTargetsDelete.UseVisualStyleBackColor = true;
            this.btnTargetsDelete.Click += new System.EventHandler(this.btnTargetsDelete_Click);
            // 
            // btnTargetsAdd
            // 
            this.btnTargetsAdd.Location = new System.Drawing.Point(302, 7);
            this.btnTargetsAdd.Name = "btnTargetsAdd";
            this.btnTargetsAdd.Size = new System.Drawing.Size(75, 23);
            this.btnTargetsAdd.TabIndex = 9;
            this.btnTargetsAdd.Text = "New";
            this.btnTargetsAdd.UseVisualStyleBackColor = true;
            this.btnTargetsAdd.Click += new System.EventHandler(this.btnTargetsAdd_Click);
            // 
            // btnSendToGroup
            // 
            this.btnSendToGroup.Location = new System.Drawing.Point(6, 456);
            this.btnSendToGroup.Name = "btnSendToGroup";
            this.btnSendToGroup.Size = new System.Drawing.Size(98, 34);
            this.btnSendToGroup.TabIndex = 14;
            this.btnSendToGroup.Tag = frmEditConfig.TargetsMode.Group;
            this.btnSendToGroup.Text = "Group of targets";
            this.btnSendToGroup.UseVisualStyleBackColor = true;
            this.btnSendToGroup.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // btnSendToXMLFile
            // 
            this.btnSendToXMLFile.Location = new System.Drawing.Point(3, 381);
            this.btnSendToXMLFile.Name = "btnSendToXMLFile";
            this.btnSendToXMLFile.Size = new System.Drawing.Size(98, 34);
            this.btnSendToXMLFile.TabIndex = 14;
            this.btnSendToXMLFile.Tag = frmEditConfig.TargetsMode.XML;
            this.btnSendToXMLFile.Text = "XML File on Shared Drive";
            this.btnSendToXMLFile.UseVisualStyleBackColor = true;
            this.btnSendToXMLFile.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // btnSendToAnotherXT
            // 
            this.btnSendToAnotherXT.Location = new System.Drawing.Point(3, 304);
            this.btnSendToAnotherXT.Name = "btnSendToAnotherXT";
            this.btnSendToAnotherXT.Size = new System.Drawing.Size(98, 34);
            this.btnSendToAnotherXT.TabIndex = 14;
            this.btnSendToAnotherXT.Tag = frmEditConfig.TargetsMode.XT;
            this.btnSendToAnotherXT.Text = "An XT on another network";
            this.btnSendToAnotherXT.UseVisualStyleBackColor = true;
            this.btnSendToAnotherXT.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // btnSendToCleanEdit
            // 
            this.btnSendToCleanEdit.Location = new System.Drawing.Point(3, 264);
            this.btnSendToCleanEdit.Name = "btnSendToCleanEdit";
            this.btnSendToCleanEdit.Size = new System.Drawing.Size(98, 34);
            this.btnSendToCleanEdit.TabIndex = 14;
            this.btnSendToCleanEdit.Tag = frmEditConfig.TargetsMode.CE;
            this.btnSendToCleanEdit.Text = "Clean Edit";
            this.btnSendToCleanEdit.UseVisualStyleBackColor = true;
            this.btnSendToCleanEdit.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // btnSendToFinalCut
            // 
            this.btnSendToFinalCut.Location = new System.Drawing.Point(3, 224);
            this.btnSendToFinalCut.Name = "btnSendToFinalCut";
            this.btnSendToFinalCut.Size = new System.Drawing.Size(98, 34);
            this.btnSendToFinalCut.TabIndex = 14;
            this.btnSendToFinalCut.Tag = frmEditConfig.TargetsMode.FCP;
            this.btnSendToFinalCut.Text = "Final Cut Pro";
            this.btnSendToFinalCut.UseVisualStyleBackColor = true;
            this.btnSendToFinalCut.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // btnSendToBraveren
            // 
            this.btnSendToBraveren.Location = new System.Drawing.Point(3, 184);
            this.btnSendToBraveren.Name = "btnSendToBraveren";
            this.btnSendToBraveren.Size = new System.Drawing.Size(98, 34);
            this.btnSendToBraveren.TabIndex = 14;
            this.btnSendToBraveren.Tag = frmEditConfig.TargetsMode.Braveren;
            this.btnSendToBraveren.Text = "Braveren";
            this.btnSendToBraveren.UseVisualStyleBackColor = true;
            this.btnSendToBraveren.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // btnSendToSharedDrive
            // 
            this.btnSendToSharedDrive.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSendToSharedDrive.Location = new System.Drawing.Point(3, 144);
            this.btnSendToSharedDrive.Name = "btnSendToSharedDrive";
            this.btnSendToSharedDrive.Size = new System.Drawing.Size(98, 34);
            this.btnSendToSharedDrive.TabIndex = 14;
            this.btnSendToSharedDrive.Tag = frmEditConfig.TargetsMode.SharedDrive;
            this.btnSendToSharedDrive.Text = "File On Shared Drive";
            this.btnSendToSharedDrive.UseVisualStyleBackColor = false;
            this.btnSendToSharedDrive.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // btnShowAllTargets
            // 
            this.btnShowAllTargets.Location = new System.Drawing.Point(3, 67);
            this.btnShowAllTargets.Name = "btnShowAllTargets";
            this.btnShowAllTargets.Size = new System.Drawing.Size(98, 34);
            this.btnShowAllTargets.TabIndex = 14;
            this.btnShowAllTargets.Tag = frmEditConfig.TargetsMode.All;
            this.btnShowAllTargets.Text = "Show All Targets";
            this.btnShowAllTargets.UseVisualStyleBackColor = true;
            this.btnShowAllTargets.Click += new System.EventHandler(this.TargetsModeChangeClick);
            // 
            // tabPageVTREngine
            // 
            this.tabPageVTREngine.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageVTREngine.Controls.Add((System.Windows.Forms.Control)(this.label32));
            this.tabPageVTREngine.Controls.Add((System.Windows.Forms.Control)(this.panel16));
            this.tabPageVTREngine.Location = new System.Drawing.Point(4, 23);
            this.tabPageVTREngine.Name = "tabPageVTREngine";
            this.tabPageVTREngine.Size = new System.Drawing.Size(953, 575);
            this.tabPageVTREngine.TabIndex = 13;
            this.tabPageVTREngine.Text = "VTR Engine";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label32.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label32.Location = new System.Drawing.Point(185, 25);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(662, 23);
            this.label32.TabIndex = 6;
            this.label32.Text = "VTR Engine Configuration";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.SystemColors.Control;
            this.panel16.Controls.Add((System.Windows.Forms.Control)(this.tabControlVtrs));
            this.panel16.Location = new System.Drawing.Point(82, 70);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(875, 509);
            this.panel16.TabIndex = 4;
            // 
            // tabControlVtrs
            // 
            this.tabControlVtrs.Controls.Add((System.Windows.Forms.Control)(this.tabPageVTR1));
            this.tabControlVtrs.Controls.Add((System.Windows.Forms.Control)(this.tabPageVTR2));
            this.tabControlVtrs.Controls.Add((System.Windows.Forms.Control)(this.tabPageVTR3));
            this.tabControlVtrs.Controls.Add((System.Windows.Forms.Control)(this.tabPageVTR4));
            this.tabControlVtrs.Location = new System.Drawing.Point(166, 167);
            this.tabControlVtrs.Name = "tabControlVtrs";
            this.tabControlVtrs.SelectedIndex = 0;
            this.tabControlVtrs.Size = new System.Drawing.Size(543, 174);
            this.tabControlVtrs.TabIndex = 0;
            // 
            // tabPageVTR1
            // 
            this.tabPageVTR1.Controls.Add((System.Windows.Forms.Control)(this.ucVtrTabVTR1));
            this.tabPageVTR1.Location = new System.Drawing.Point(4, 22);
            this.tabPageVTR1.Name = "tabPageVTR1";
            this.tabPageVTR1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVTR1.Size = new System.Drawing.Size(535, 148);
            this.tabPageVTR1.TabIndex = 0;
            this.tabPageVTR1.Text = "VTR1";
            this.tabPageVTR1.UseVisualStyleBackColor = true;
            // 
            // ucVtrTabVTR1
            // 
            this.ucVtrTabVTR1.BackColor = System.Drawing.SystemColors.Control;
            this.ucVtrTabVTR1.Location = new System.Drawing.Point(0, 1);
            this.ucVtrTabVTR1.Name = "ucVtrTabVTR1";
            this.ucVtrTabVTR1.Size = new System.Drawing.Size(535, 146);
            this.ucVtrTabVTR1.TabIndex = 0;
            // 
            // tabPageVTR2
            // 
            this.tabPageVTR2.Controls.Add((System.Windows.Forms.Control)(this.ucVtrTabVTR2));
            this.tabPageVTR2.Location = new System.Drawing.Point(4, 22);
            this.tabPageVTR2.Name = "tabPageVTR2";
            this.tabPageVTR2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVTR2.Size = new System.Drawing.Size(535, 148);
            this.tabPageVTR2.TabIndex = 1;
            this.tabPageVTR2.Text = "VTR2";
            this.tabPageVTR2.UseVisualStyleBackColor = true;
            // 
            // ucVtrTabVTR2
            // 
            this.ucVtrTabVTR2.BackColor = System.Drawing.SystemColors.Control;
            this.ucVtrTabVTR2.Location = new System.Drawing.Point(0, 1);
            this.ucVtrTabVTR2.Name = "ucVtrTabVTR2";
            this.ucVtrTabVTR2.Size = new System.Drawing.Size(535, 146);
            this.ucVtrTabVTR2.TabIndex = 1;
            // 
            // tabPageVTR3
            // 
            this.tabPageVTR3.Controls.Add((System.Windows.Forms.Control)(this.ucVtrTabVTR3));
            this.tabPageVTR3.Location = new System.Drawing.Point(4, 22);
            this.tabPageVTR3.Name = "tabPageVTR3";
            this.tabPageVTR3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVTR3.Size = new System.Drawing.Size(535, 148);
            this.tabPageVTR3.TabIndex = 2;
            this.tabPageVTR3.Text = "VTR3";
            this.tabPageVTR3.UseVisualStyleBackColor = true;
            // 
            // ucVtrTabVTR3
            // 
            this.ucVtrTabVTR3.BackColor = System.Drawing.SystemColors.Control;
            this.ucVtrTabVTR3.Location = new System.Drawing.Point(0, 1);
            this.ucVtrTabVTR3.Name = "ucVtrTabVTR3";
            this.ucVtrTabVTR3.Size = new System.Drawing.Size(535, 146);
            this.ucVtrTabVTR3.TabIndex = 1;
            // 
            // tabPageVTR4
            // 
            this.tabPageVTR4.Controls.Add((System.Windows.Forms.Control)(this.ucVtrTabVTR4));
            this.tabPageVTR4.Location = new System.Drawing.Point(4, 22);
            this.tabPageVTR4.Name = "tabPageVTR4";
            this.tabPageVTR4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVTR4.Size = new System.Drawing.Size(535, 148);
            this.tabPageVTR4.TabIndex = 3;
            this.tabPageVTR4.Text = "VTR4";
            this.tabPageVTR4.UseVisualStyleBackColor = true;
            // 
            // ucVtrTabVTR4
            // 
            this.ucVtrTabVTR4.BackColor = System.Drawing.SystemColors.Control;
            this.ucVtrTabVTR4.Location = new System.Drawing.Point(0, 1);
            this.ucVtrTabVTR4.Name = "ucVtrTabVTR4";
            this.ucVtrTabVTR4.Size = new System.Drawing.Size(535, 146);
            this.ucVtrTabVTR4.TabIndex = 1;
            // 
            // tabExportAutomatic
            // 
            this.tabExportAutomatic.BackColor = System.Drawing.Color.SteelBlue;
            this.tabExportAutomatic.Controls.Add((System.Windows.Forms.Control)(this.label47));
            this.tabExportAutomatic.Controls.Add((System.Windows.Forms.Control)(this.panel24));
            this.tabExportAutomatic.Location = new System.Drawing.Point(4, 23);
            this.tabExportAutomatic.Name = "tabExportAutomatic";
            this.tabExportAutomatic.Padding = new System.Windows.Forms.Padding(3);
            this.tabExportAutomatic.Size = new System.Drawing.Size(953, 575);
            this.tabExportAutomatic.TabIndex = 17;
            this.tabExportAutomatic.Text = "IP Logger Export";
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label47.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label47.Location = new System.Drawing.Point(172, 25);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(662, 23);
            this.label47.TabIndex = 8;
            this.label47.Text = "Automatic IP Logger Export Directories";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.SystemColors.Control;
            this.panel24.Controls.Add((System.Windows.Forms.Control)(this.groupBox20));
            this.panel24.Location = new System.Drawing.Point(107, 70);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(850, 509);
            this.panel24.TabIndex = 6;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add((System.Windows.Forms.Control)(this.chbAutomaticExportLog));
            this.groupBox20.Controls.Add((System.Windows.Forms.Control)(this.gridExport));
            this.groupBox20.Controls.Add((System.Windows.Forms.Control)(this.btnDeleteExportPath));
            this.groupBox20.Controls.Add((System.Windows.Forms.Control)(this.btnNewExportPath));
            this.groupBox20.Location = new System.Drawing.Point(3, 3);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(840, 502);
            this.groupBox20.TabIndex = 10;
            this.groupBox20.TabStop = false;
            // 
            // chbAutomaticExportLog
            // 
            this.chbAutomaticExportLog.AutoSize = true;
            this.chbAutomaticExportLog.Location = new System.Drawing.Point(6, 19);
            this.chbAutomaticExportLog.Name = "chbAutomaticExportLog";
            this.chbAutomaticExportLog.Size = new System.Drawing.Size(283, 17);
            this.chbAutomaticExportLog.TabIndex = 11;
            this.chbAutomaticExportLog.Text = "Automatically export all logsheet to 3rd party directories";
            this.chbAutomaticExportLog.UseVisualStyleBackColor = true;
            // 
            // gridExport
            // 
            this.gridExport.AllowUserToAddRows = false;
            this.gridExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridExportColumnName,
            this.gridExportColumnDirectory,
            this.gridExportColumnOffset,
            this.gridExportColumnVersion});
            this.gridExport.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridExport.Location = new System.Drawing.Point(6, 42);
            this.gridExport.MultiSelect = false;
            this.gridExport.Name = "gridExport";
            this.gridExport.Size = new System.Drawing.Size(829, 425);
            this.gridExport.TabIndex = 10;
            this.gridExport.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridExport_CurrentCellValidating);
            this.gridExport.SelectionChanged += new System.EventHandler(this.gridExport_SelectionChanged);
            // 
            // gridExportColumnName
            // 
            this.gridExportColumnName.HeaderText = "Name";
            this.gridExportColumnName.Name = "gridExportColumnName";
            this.gridExportColumnName.Width = 250;
            // 
            // gridExportColumnDirectory
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.gridExportColumnDirectory.DefaultCellStyle = dataGridViewCellStyle4;
            this.gridExportColumnDirectory.HeaderText = "Directory path";
            this.gridExportColumnDirectory.Name = "gridExportColumnDirectory";
            this.gridExportColumnDirectory.Width = 300;
            // 
            // gridExportColumnOffset
            // 
            this.gridExportColumnOffset.HeaderText = "T/C Offset";
            this.gridExportColumnOffset.IncludeLiterals = false;
            this.gridExportColumnOffset.IncludePrompt = false;
            this.gridExportColumnOffset.Mask = "#00:00:00:00";
            this.gridExportColumnOffset.maskType = LorviDor.IpdMaskedColumn.MaskedTextBoxColumn.MaskType.TimeCode;
            this.gridExportColumnOffset.Name = "gridExportColumnOffset";
            this.gridExportColumnOffset.PromptChar = '_';
            this.gridExportColumnOffset.ValidatingType = null;
            this.gridExportColumnOffset.VideoFormat = 0;
            this.gridExportColumnOffset.Width = 150;
            // 
            // gridExportColumnVersion
            // 
            this.gridExportColumnVersion.HeaderText = "Version";
            this.gridExportColumnVersion.Name = "gridExportColumnVersion";
            this.gridExportColumnVersion.Width = 65;
            // 
            // btnDeleteExportPath
            // 
            this.btnDeleteExportPath.Location = new System.Drawing.Point(395, 473);
            this.btnDeleteExportPath.Name = "btnDeleteExportPath";
            this.btnDeleteExportPath.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteExportPath.TabIndex = 8;
            this.btnDeleteExportPath.Text = "Delete";
            this.btnDeleteExportPath.UseVisualStyleBackColor = true;
            this.btnDeleteExportPath.Click += new System.EventHandler(this.btnDeleteExportPath_Click);
            // 
            // btnNewExportPath
            // 
            this.btnNewExportPath.Location = new System.Drawing.Point(281, 473);
            this.btnNewExportPath.Name = "btnNewExportPath";
            this.btnNewExportPath.Size = new System.Drawing.Size(75, 23);
            this.btnNewExportPath.TabIndex = 7;
            this.btnNewExportPath.Text = "New";
            this.btnNewExportPath.UseVisualStyleBackColor = true;
            this.btnNewExportPath.Click += new System.EventHandler(this.btnNewExportPath_Click);
            // 
            // tabPageLoResEncoder
            // 
            this.tabPageLoResEncoder.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageLoResEncoder.Controls.Add((System.Windows.Forms.Control)(this.panel18));
            this.tabPageLoResEncoder.Controls.Add((System.Windows.Forms.Control)(this.label50));
            this.tabPageLoResEncoder.Location = new System.Drawing.Point(4, 23);
            this.tabPageLoResEncoder.Name = "tabPageLoResEncoder";
            this.tabPageLoResEncoder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLoResEncoder.Size = new System.Drawing.Size(953, 575);
            this.tabPageLoResEncoder.TabIndex = 18;
            this.tabPageLoResEncoder.Text = "CDM Lo-res Encoders";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.SystemColors.Control;
            this.panel18.Controls.Add((System.Windows.Forms.Control)(this.gridCDM));
            this.panel18.Controls.Add((System.Windows.Forms.Control)(this.bAddCDM));
            this.panel18.Location = new System.Drawing.Point(82, 70);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(875, 509);
            this.panel18.TabIndex = 5;
            // 
            // gridCDM
            // 
            this.gridCDM.AllowDrop = true;
            this.gridCDM.AllowUserToAddRows = false;
            this.gridCDM.AllowUserToDeleteRows = false;
            this.gridCDM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridCDM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridCDMColumnName,
            this.gridCdmColumnIP,
            this.gridCDMColumnDestPath,
            this.gridCDMColumnHiResChannel,
            this.gridCDMColumnConfig,
            this.gridCDMColumnDelete,
            this.gridCDMColumnSourceID,
            this.gridCDMColumnProfile});
            this.gridCDM.Location = new System.Drawing.Point(3, 3);
            this.gridCDM.Name = "gridCDM";
            this.gridCDM.Size = new System.Drawing.Size(868, 467);
            this.gridCDM.TabIndex = 7;
            this.gridCDM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCDM_MouseDown);
            this.gridCDM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridCDM_MouseMove);
            this.gridCDM.DragOver += new System.Windows.Forms.DragEventHandler(this.gridCDM_DragOver);
            this.gridCDM.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCDM_CellClick);
            this.gridCDM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridCDM_KeyPress);
            this.gridCDM.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridCDM_DragDrop);
            // 
            // GridCDMColumnName
            // 
            this.GridCDMColumnName.HeaderText = "Encoder Name";
            this.GridCDMColumnName.Name = "GridCDMColumnName";
            // 
            // gridCdmColumnIP
            // 
            this.gridCdmColumnIP.HeaderText = "IP Adress";
            this.gridCdmColumnIP.Name = "gridCdmColumnIP";
            // 
            // gridCDMColumnDestPath
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.gridCDMColumnDestPath.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridCDMColumnDestPath.HeaderText = "Destination Path";
            this.gridCDMColumnDestPath.Name = "gridCDMColumnDestPath";
            this.gridCDMColumnDestPath.Width = 200;
            // 
            // gridCDMColumnHiResChannel
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.gridCDMColumnHiResChannel.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridCDMColumnHiResChannel.HeaderText = "Corresponding Hi-Res Channel";
            this.gridCDMColumnHiResChannel.Name = "gridCDMColumnHiResChannel";
            this.gridCDMColumnHiResChannel.ReadOnly = true;
            this.gridCDMColumnHiResChannel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCDMColumnHiResChannel.Width = 200;
            // 
            // gridCDMColumnConfig
            // 
            this.gridCDMColumnConfig.HeaderText = "";
            this.gridCDMColumnConfig.Name = "gridCDMColumnConfig";
            this.gridCDMColumnConfig.Text = "Configure";
            this.gridCDMColumnConfig.UseColumnTextForButtonValue = true;
            // 
            // gridCDMColumnDelete
            // 
            this.gridCDMColumnDelete.HeaderText = "";
            this.gridCDMColumnDelete.Name = "gridCDMColumnDelete";
            this.gridCDMColumnDelete.Text = "Delete";
            this.gridCDMColumnDelete.UseColumnTextForButtonValue = true;
            // 
            // gridCDMColumnSourceID
            // 
            this.gridCDMColumnSourceID.HeaderText = "SourceID";
            this.gridCDMColumnSourceID.Name = "gridCDMColumnSourceID";
            this.gridCDMColumnSourceID.Visible = false;
            // 
            // gridCDMColumnProfile
            // 
            this.gridCDMColumnProfile.HeaderText = "";
            this.gridCDMColumnProfile.Name = "gridCDMColumnProfile";
            this.gridCDMColumnProfile.Visible = false;
            // 
            // bAddCDM
            // 
            this.bAddCDM.Location = new System.Drawing.Point(395, 476);
            this.bAddCDM.Name = "bAddCDM";
            this.bAddCDM.Size = new System.Drawing.Size(123, 23);
            this.bAddCDM.TabIndex = 8;
            this.bAddCDM.Text = "Add Encoder";
            this.bAddCDM.UseVisualStyleBackColor = true;
            this.bAddCDM.Click += new System.EventHandler(this.bAddCDM_Click);
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label50.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label50.Location = new System.Drawing.Point(185, 25);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(662, 23);
            this.label50.TabIndex = 4;
            this.label50.Text = "Lo-res Encoders Configuration";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageNearLine
            // 
            this.tabPageNearLine.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageNearLine.Controls.Add((System.Windows.Forms.Control)(this.lblNearLineConfiguration));
            this.tabPageNearLine.Controls.Add((System.Windows.Forms.Control)(this.pNearLine));
            this.tabPageNearLine.Location = new System.Drawing.Point(4, 23);
            this.tabPageNearLine.Name = "tabPageNearLine";
            this.tabPageNearLine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNearLine.Size = new System.Drawing.Size(953, 575);
            this.tabPageNearLine.TabIndex = 20;
            this.tabPageNearLine.Text = "Near Line Management";
            // 
            // lblNearLineConfiguration
            // 
            this.lblNearLineConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.lblNearLineConfiguration.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblNearLineConfiguration.Location = new System.Drawing.Point(185, 25);
            this.lblNearLineConfiguration.Name = "lblNearLineConfiguration";
            this.lblNearLineConfiguration.Size = new System.Drawing.Size(662, 23);
            this.lblNearLineConfiguration.TabIndex = 15;
            this.lblNearLineConfiguration.Text = "Near Line Directories";
            this.lblNearLineConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pNearLine
            // 
            this.pNearLine.BackColor = System.Drawing.SystemColors.Control;
            this.pNearLine.Controls.Add((System.Windows.Forms.Control)(this.groupBox24));
            this.pNearLine.Location = new System.Drawing.Point(107, 70);
            this.pNearLine.Name = "pNearLine";
            this.pNearLine.Size = new System.Drawing.Size(850, 509);
            this.pNearLine.TabIndex = 14;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add((System.Windows.Forms.Control)(this.panel13));
            this.groupBox24.Controls.Add((System.Windows.Forms.Control)(this.pNearLineButtons));
            this.groupBox24.Controls.Add((System.Windows.Forms.Control)(this.pNearLineLabel));
            this.groupBox24.Location = new System.Drawing.Point(1, 23);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(839, 479);
            this.groupBox24.TabIndex = 9;
            this.groupBox24.TabStop = false;
            // 
            // panel13
            // 
            this.panel13.Controls.Add((System.Windows.Forms.Control)(this.gridNearLine));
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(3, 62);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(833, 381);
            this.panel13.TabIndex = 16;
            // 
            // gridNearLine
            // 
            this.gridNearLine.AllowUserToAddRows = false;
            this.gridNearLine.AllowUserToDeleteRows = false;
            this.gridNearLine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridNearLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNearLine.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridNearLine.Location = new System.Drawing.Point(0, 0);
            this.gridNearLine.MultiSelect = false;
            this.gridNearLine.Name = "gridNearLine";
            this.gridNearLine.Size = new System.Drawing.Size(833, 381);
            this.gridNearLine.TabIndex = 11;
            this.gridNearLine.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNearLine_CellValueChanged);
            this.gridNearLine.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNearLine_CellValidated);
            this.gridNearLine.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridNearLine_CellValidating);
            this.gridNearLine.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridNearLine_RowsAdded);
            this.gridNearLine.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNearLine_CellClick);
            this.gridNearLine.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridNearLine_CurrentCellDirtyStateChanged);
            this.gridNearLine.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNearLine_CellEnter);
            this.gridNearLine.SelectionChanged += new System.EventHandler(this.gridNearLine_SelectionChanged);
            // 
            // pNearLineButtons
            // 
            this.pNearLineButtons.Controls.Add((System.Windows.Forms.Control)(this.btnNearLineDelete));
            this.pNearLineButtons.Controls.Add((System.Windows.Forms.Control)(this.btnNearLineAdd));
            this.pNearLineButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pNearLineButtons.Location = new System.Drawing.Point(3, 443);
            this.pNearLineButtons.Name = "pNearLineButtons";
            this.pNearLineButtons.Size = new System.Drawing.Size(833, 33);
            this.pNearLineButtons.TabIndex = 18;
            // 
            // btnNearLineDelete
            // 
            this.btnNearLineDelete.Enabled = false;
            this.btnNearLineDelete.Location = new System.Drawing.Point(456, 7);
            this.btnNearLineDelete.Name = "btnNearLineDelete";
            this.btnNearLineDelete.Size = new System.Drawing.Size(75, 23);
            this.btnNearLineDelete.TabIndex = 10;
            this.btnNearLineDelete.Text = "Delete";
            this.btnNearLineDelete.UseVisualStyleBackColor = true;
            this.btnNearLineDelete.Click += new System.EventHandler(this.btnNearLineDel_Click);
            // 
            // btnNearLineAdd
            // 
            this.btnNearLineAdd.Location = new System.Drawing.Point(302, 7);
            this.btnNearLineAdd.Name = "btnNearLineAdd";
            this.btnNearLineAdd.Size = new System.Drawing.Size(75, 23);
            this.btnNearLineAdd.TabIndex = 9;
            this.btnNearLineAdd.Text = "New";
            this.btnNearLineAdd.UseVisualStyleBackColor = true;
            this.btnNearLineAdd.Click += new System.EventHandler(this.btnNearLineAdd_Click);
            // 
            // pNearLineLabel
            // 
            this.pNearLineLabel.Controls.Add((System.Windows.Forms.Control)(this.label54));
            this.pNearLineLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pNearLineLabel.Location = new System.Drawing.Point(3, 16);
            this.pNearLineLabel.Name = "pNearLineLabel";
            this.pNearLineLabel.Padding = new System.Windows.Forms.Padding(5);
            this.pNearLineLabel.Size = new System.Drawing.Size(833, 46);
            this.pNearLineLabel.TabIndex = 19;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Dock = System.Windows.Forms.DockStyle.Left;
            this.label54.Location = new System.Drawing.Point(5, 5);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(215, 13);
            this.label54.TabIndex = 0;
            this.label54.Text = "Add the directories that you want to manage";
            // 
            // tabPageSTDINetwork
            // 
            this.tabPageSTDINetwork.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageSTDINetwork.Controls.Add((System.Windows.Forms.Control)(this.panel12));
            this.tabPageSTDINetwork.Controls.Add((System.Windows.Forms.Control)(this.label55));
            this.tabPageSTDINetwork.Location = new System.Drawing.Point(4, 23);
            this.tabPageSTDINetwork.Name = "tabPageSTDINetwork";
            this.tabPageSTDINetwork.Padding = new System.Windows.Forms.Padding(125, 75, 0, 0);
            this.tabPageSTDINetwork.Size = new System.Drawing.Size(953, 575);
            this.tabPageSTDINetwork.TabIndex = 21;
            this.tabPageSTDINetwork.Text = "XT Networks";
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.Control;
            this.panel12.Controls.Add((System.Windows.Forms.Control)(this.upDefaultPageForClipRestore));
            this.panel12.Controls.Add((System.Windows.Forms.Control)(this.label62));
            this.panel12.Controls.Add((System.Windows.Forms.Control)(this.richTextBox1));
            this.panel12.Controls.Add((System.Windows.Forms.Control)(this.label61));
            this.panel12.Controls.Add((System.Windows.Forms.Control)(this.panel6));
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(125, 75);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(828, 500);
            this.panel12.TabIndex = 17;
            // 
            // upDefaultPageForClipRestore
            // 
            this.upDefaultPageForClipRestore.Location = new System.Drawing.Point(182, 227);
            this.upDefaultPageForClipRestore.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDefaultPageForClipRestore.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDefaultPageForClipRestore.Name = "upDefaultPageForClipRestore";
            this.upDefaultPageForClipRestore.Size = new System.Drawing.Size(38, 20);
            this.upDefaultPageForClipRestore.TabIndex = 5;
            this.upDefaultPageForClipRestore.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(17, 229);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(159, 13);
            this.label62.TabIndex = 4;
            this.label62.Text = "Default page for restores of clips";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(20, 48);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(277, 169);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(17, 23);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(246, 13);
            this.label61.TabIndex = 2;
            this.label61.Text = "Arrange your machines in logical networks";
            // 
            // panel6
            // 
            this.panel6.Controls.Add((System.Windows.Forms.Control)(this.sdtInetworkTree1));
            this.panel6.Controls.Add((System.Windows.Forms.Control)(this.panel27));
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(444, 0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(5);
            this.panel6.Size = new System.Drawing.Size(384, 500);
            this.panel6.TabIndex = 1;
            // 
            // sdtInetworkTree1
            // 
            this.sdtInetworkTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sdtInetworkTree1.Location = new System.Drawing.Point(5, 5);
            this.sdtInetworkTree1.Name = "sdtInetworkTree1";
            this.sdtInetworkTree1.ReadOnly = false;
            this.sdtInetworkTree1.Size = new System.Drawing.Size(374, 446);
            this.sdtInetworkTree1.TabIndex = 1;
            // 
            // panel27
            // 
            this.panel27.Controls.Add((System.Windows.Forms.Control)(this.btnStorageNetworkAutoDetect));
            this.panel27.Controls.Add((System.Windows.Forms.Control)(this.btnStorageNetworkAdd));
            this.panel27.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel27.Location = new System.Drawing.Point(5, 451);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(374, 44);
            this.panel27.TabIndex = 0;
            // 
            // btnStorageNetworkAutoDetect
            // 
            this.btnStorageNetworkAutoDetect.Location = new System.Drawing.Point(95, 11);
            this.btnStorageNetworkAutoDetect.Name = "btnStorageNetworkAutoDetect";
            this.btnStorageNetworkAutoDetect.Size = new System.Drawing.Size(152, 23);
            this.btnStorageNetworkAutoDetect.TabIndex = 0;
            this.btnStorageNetworkAutoDetect.Text = "Auto Detect SDTI networks";
            this.btnStorageNetworkAutoDetect.UseVisualStyleBackColor = true;
            this.btnStorageNetworkAutoDetect.Visible = false;
            this.btnStorageNetworkAutoDetect.Click += new System.EventHandler(this.btnStorageNetworkAdd_Click);
            // 
            // btnStorageNetworkAdd
            // 
            this.btnStorageNetworkAdd.Location = new System.Drawing.Point(275, 11);
            this.btnStorageNetworkAdd.Name = "btnStorageNetworkAdd";
            this.btnStorageNetworkAdd.Size = new System.Drawing.Size(96, 23);
            this.btnStorageNetworkAdd.TabIndex = 0;
            this.btnStorageNetworkAdd.Text = "Add network";
            this.btnStorageNetworkAdd.UseVisualStyleBackColor = true;
            this.btnStorageNetworkAdd.Click += new System.EventHandler(this.btnStorageNetworkAdd_Click);
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label55.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label55.Location = new System.Drawing.Point(185, 25);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(662, 23);
            this.label55.TabIndex = 16;
            this.label55.Text = "SDTI Network Configuration";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageLoResProfile
            // 
            this.tabPageLoResProfile.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.pnlLoResAssociations));
            this.tabPageLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.btnLoResMgmtResetToDefault));
            this.tabPageLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.label22));
            this.tabPageLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.btnLoResConfiguration));
            this.tabPageLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.pnlLoResConfiguration));
            this.tabPageLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.btnLoResAssociation));
            this.tabPageLoResProfile.Location = new System.Drawing.Point(4, 23);
            this.tabPageLoResProfile.Name = "tabPageLoResProfile";
            this.tabPageLoResProfile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLoResProfile.Size = new System.Drawing.Size(953, 575);
            this.tabPageLoResProfile.TabIndex = 22;
            this.tabPageLoResProfile.Text = "Lo-Res Management";
            // 
            // pnlLoResAssociations
            // 
            this.pnlLoResAssociations.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLoResAssociations.Controls.Add((System.Windows.Forms.Control)(this.label60));
            this.pnlLoResAssociations.Controls.Add((System.Windows.Forms.Control)(this.label48));
            this.pnlLoResAssociations.Controls.Add((System.Windows.Forms.Control)(this.hiLoAssociation1));
            this.pnlLoResAssociations.Controls.Add((System.Windows.Forms.Control)(this.loResMgmt1));
            this.pnlLoResAssociations.Location = new System.Drawing.Point(107, 70);
            this.pnlLoResAssociations.Name = "pnlLoResAssociations";
            this.pnlLoResAssociations.Size = new System.Drawing.Size(850, 509);
            this.pnlLoResAssociations.TabIndex = 8;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new System.Drawing.Point(547, 19);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(98, 13);
            this.label60.TabIndex = 12;
            this.label60.Text = "LoRes channels";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(25, 19);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(119, 13);
            this.label48.TabIndex = 12;
            this.label48.Text = "Hi - Lo associations";
            // 
            // hiLoAssociation1
            // 
            this.hiLoAssociation1.Location = new System.Drawing.Point(25, 38);
            this.hiLoAssociation1.Name = "hiLoAssociation1";
            this.hiLoAssociation1.ReadOnly = false;
            this.hiLoAssociation1.Size = new System.Drawing.Size(502, 453);
            this.hiLoAssociation1.Sources = null;
            this.hiLoAssociation1.TabIndex = 11;
            this.hiLoAssociation1.SourceItemRemoved += new HiLoAssociation.SourceItemEventHandler(this.hiLoAssociation1_SourceItemRemoved);
            this.hiLoAssociation1.SourceItemAdded += new HiLoAssociation.SourceItemEventHandler(this.hiLoAssociation1_SourceItemAdded);
            // 
            // loResMgmt1
            // 
            this.loResMgmt1.Location = new System.Drawing.Point(550, 38);
            this.loResMgmt1.Name = "loResMgmt1";
            this.loResMgmt1.ReadOnly = false;
            this.loResMgmt1.Size = new System.Drawing.Size(288, 453);
            this.loResMgmt1.TabIndex = 0;
            // 
            // btnLoResMgmtResetToDefault
            // 
            this.btnLoResMgmtResetToDefault.Location = new System.Drawing.Point(3, 515);
            this.btnLoResMgmtResetToDefault.Name = "btnLoResMgmtResetToDefault";
            this.btnLoResMgmtResetToDefault.Size = new System.Drawing.Size(98, 57);
            this.btnLoResMgmtResetToDefault.TabIndex = 10;
            this.btnLoResMgmtResetToDefault.Text = "Reset to default Recorder && Player";
            this.btnLoResMgmtResetToDefault.UseVisualStyleBackColor = true;
            this.btnLoResMgmtResetToDefault.Visible = false;
            this.btnLoResMgmtResetToDefault.Click += new System.EventHandler(this.btnLoResMgmtResetToDefault_Click);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label22.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label22.Location = new System.Drawing.Point(206, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(662, 23);
            this.label22.TabIndex = 11;
            this.label22.Text = "Configure Lo-Res management";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLoResConfiguration
            // 
            this.btnLoResConfiguration.Location = new System.Drawing.Point(3, 261);
            this.btnLoResConfiguration.Name = "btnLoResConfiguration";
            this.btnLoResConfiguration.Size = new System.Drawing.Size(98, 34);
            this.btnLoResConfiguration.TabIndex = 9;
            this.btnLoResConfiguration.Text = "Configuration";
            this.btnLoResConfiguration.UseVisualStyleBackColor = true;
            this.btnLoResConfiguration.Visible = false;
            this.btnLoResConfiguration.Click += new System.EventHandler(this.btnLoResConfiguration_Click);
            // 
            // pnlLoResConfiguration
            // 
            this.pnlLoResConfiguration.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLoResConfiguration.Controls.Add((System.Windows.Forms.Control)(this.gbLoResAuto));
            this.pnlLoResConfiguration.Controls.Add((System.Windows.Forms.Control)(this.gbLoResDefault));
            this.pnlLoResConfiguration.Controls.Add((System.Windows.Forms.Control)(this.gbLoResProfile));
            this.pnlLoResConfiguration.Location = new System.Drawing.Point(107, 70);
            this.pnlLoResConfiguration.Name = "pnlLoResConfiguration";
            this.pnlLoResConfiguration.Size = new System.Drawing.Size(850, 509);
            this.pnlLoResConfiguration.TabIndex = 9;
            this.pnlLoResConfiguration.Visible = false;
            // 
            // gbLoResAuto
            // 
            this.gbLoResAuto.Controls.Add((System.Windows.Forms.Control)(this.label59));
            this.gbLoResAuto.Controls.Add((System.Windows.Forms.Control)(this.btnLoResAutoGenPathBrowse));
            this.gbLoResAuto.Controls.Add((System.Windows.Forms.Control)(this.rbLoResAutoGenUsingPathNProfile));
            this.gbLoResAuto.Controls.Add((System.Windows.Forms.Control)(this.tbLoResAutoGenPath));
            this.gbLoResAuto.Controls.Add((System.Windows.Forms.Control)(this.rbLoResAutoGenDefault));
            this.gbLoResAuto.Controls.Add((System.Windows.Forms.Control)(this.rbLoResAutoGenNone));
            this.gbLoResAuto.Controls.Add((System.Windows.Forms.Control)(this.cbLoResAutoGenProfile));
            this.gbLoResAuto.Location = new System.Drawing.Point(13, 274);
            this.gbLoResAuto.Name = "gbLoResAuto";
            this.gbLoResAuto.Size = new System.Drawing.Size(820, 122);
            this.gbLoResAuto.TabIndex = 5;
            this.gbLoResAuto.TabStop = false;
            this.gbLoResAuto.Text = "Automatic LoRes generation";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Enabled = false;
            this.label59.Location = new System.Drawing.Point(464, 77);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(66, 13);
            this.label59.TabIndex = 1;
            this.label59.Text = "Using Profile";
            // 
            // btnLoResAutoGenPathBrowse
            // 
            this.btnLoResAutoGenPathBrowse.Enabled = false;
            this.btnLoResAutoGenPathBrowse.Location = new System.Drawing.Point(408, 72);
            this.btnLoResAutoGenPathBrowse.Name = "btnLoResAutoGenPathBrowse";
            this.btnLoResAutoGenPathBrowse.Size = new System.Drawing.Size(24, 23);
            this.btnLoResAutoGenPathBrowse.TabIndex = 23;
            this.btnLoResAutoGenPathBrowse.Text = "...";
            this.btnLoResAutoGenPathBrowse.UseVisualStyleBackColor = true;
            // 
            // rbLoResAutoGenUsingPathNProfile
            // 
            this.rbLoResAutoGenUsingPathNProfile.AutoSize = true;
            this.rbLoResAutoGenUsingPathNProfile.Location = new System.Drawing.Point(12, 75);
            this.rbLoResAutoGenUsingPathNProfile.Name = "rbLoResAutoGenUsingPathNProfile";
            this.rbLoResAutoGenUsingPathNProfile.Size = new System.Drawing.Size(134, 17);
            this.rbLoResAutoGenUsingPathNProfile.TabIndex = 0;
            this.rbLoResAutoGenUsingPathNProfile.TabStop = true;
            this.rbLoResAutoGenUsingPathNProfile.Tag = "3";
            this.rbLoResAutoGenUsingPathNProfile.Text = "At clip creation, to path";
            this.rbLoResAutoGenUsingPathNProfile.UseVisualStyleBackColor = true;
            this.rbLoResAutoGenUsingPathNProfile.Validating += new System.ComponentModel.CancelEventHandler(this.rbLoResProfileAutoGenMode_Validating);
            this.rbLoResAutoGenUsingPathNProfile.CheckedChanged += new System.EventHandler(this.rbLoResProfileAutoGenMode_CheckedChanged);
            // 
            // tbLoResAutoGenPath
            // 
            this.tbLoResAutoGenPath.Enabled = false;
            this.tbLoResAutoGenPath.Location = new System.Drawing.Point(152, 74);
            this.tbLoResAutoGenPath.Name = "tbLoResAutoGenPath";
            this.tbLoResAutoGenPath.Size = new System.Drawing.Size(247, 20);
            this.tbLoResAutoGenPath.TabIndex = 22;
            this.tbLoResAutoGenPath.Validating += new System.ComponentModel.CancelEventHandler(this.tbLoResAutoGenPath_Validating);
            // 
            // rbLoResAutoGenDefault
            // 
            this.rbLoResAutoGenDefault.AutoSize = true;
            this.rbLoResAutoGenDefault.Location = new System.Drawing.Point(12, 52);
            this.rbLoResAutoGenDefault.Name = "rbLoResAutoGenDefault";
            this.rbLoResAutoGenDefault.Size = new System.Drawing.Size(203, 17);
            this.rbLoResAutoGenDefault.TabIndex = 0;
            this.rbLoResAutoGenDefault.TabStop = true;
            this.rbLoResAutoGenDefault.Tag = "2";
            this.rbLoResAutoGenDefault.Text = "At clip creation (using default settings)";
            this.rbLoResAutoGenDefault.UseVisualStyleBackColor = true;
            this.rbLoResAutoGenDefault.Validating += new System.ComponentModel.CancelEventHandler(this.rbLoResProfileAutoGenMode_Validating);
            this.rbLoResAutoGenDefault.CheckedChanged += new System.EventHandler(this.rbLoResProfileAutoGenMode_CheckedChanged);
            // 
            // rbLoResAutoGenNone
            // 
            this.rbLoResAutoGenNone.AutoSize = true;
            this.rbLoResAutoGenNone.Location = new System.Drawing.Point(12, 29);
            this.rbLoResAutoGenNone.Name = "rbLoResAutoGenNone";
            this.rbLoResAutoGenNone.Size = new System.Drawing.Size(51, 17);
            this.rbLoResAutoGenNone.TabIndex = 0;
            this.rbLoResAutoGenNone.TabStop = true;
            this.rbLoResAutoGenNone.Tag = "1";
            this.rbLoResAutoGenNone.Text = "None";
            this.rbLoResAutoGenNone.UseVisualStyleBackColor = true;
            this.rbLoResAutoGenNone.Validating += new System.ComponentModel.CancelEventHandler(this.rbLoResProfileAutoGenMode_Validating);
            this.rbLoResAutoGenNone.CheckedChanged += new System.EventHandler(this.rbLoResProfileAutoGenMode_CheckedChanged);
            // 
            // cbLoResAutoGenProfile
            // 
            this.cbLoResAutoGenProfile.DisplayMember = "Name";
            this.cbLoResAutoGenProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoResAutoGenProfile.Enabled = false;
            this.cbLoResAutoGenProfile.FormattingEnabled = true;
            this.cbLoResAutoGenProfile.Location = new System.Drawing.Point(536, 74);
            this.cbLoResAutoGenProfile.Name = "cbLoResAutoGenProfile";
            this.cbLoResAutoGenProfile.Size = new System.Drawing.Size(273, 21);
            this.cbLoResAutoGenProfile.TabIndex = 1;
            this.cbLoResAutoGenProfile.ValueMember = "ID";
            // 
            // gbLoResDefault
            // 
            this.gbLoResDefault.Controls.Add((System.Windows.Forms.Control)(this.label58));
            this.gbLoResDefault.Controls.Add((System.Windows.Forms.Control)(this.btnLoResDefaultPathBrowse));
            this.gbLoResDefault.Controls.Add((System.Windows.Forms.Control)(this.tbLoResDefaultPath));
            this.gbLoResDefault.Controls.Add((System.Windows.Forms.Control)(this.label45));
            this.gbLoResDefault.Controls.Add((System.Windows.Forms.Control)(this.label57));
            this.gbLoResDefault.Controls.Add((System.Windows.Forms.Control)(this.cbLoResDefaultProfile));
            this.gbLoResDefault.Location = new System.Drawing.Point(12, 126);
            this.gbLoResDefault.Name = "gbLoResDefault";
            this.gbLoResDefault.Size = new System.Drawing.Size(825, 142);
            this.gbLoResDefault.TabIndex = 4;
            this.gbLoResDefault.TabStop = false;
            this.gbLoResDefault.Text = "Default LoRes settings";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(9, 32);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(476, 13);
            this.label58.TabIndex = 26;
            this.label58.Text = "These settings will be used for automatic LoRes generation or the manual \"generat" +
    "e LoRes\" option.";
            // 
            // btnLoResDefaultPathBrowse
            // 
            this.btnLoResDefaultPathBrowse.Location = new System.Drawing.Point(508, 66);
            this.btnLoResDefaultPathBrowse.Name = "btnLoResDefaultPathBrowse";
            this.btnLoResDefaultPathBrowse.Size = new System.Drawing.Size(24, 23);
            this.btnLoResDefaultPathBrowse.TabIndex = 23;
            this.btnLoResDefaultPathBrowse.Text = "...";
            this.btnLoResDefaultPathBrowse.UseVisualStyleBackColor = true;
            // 
            // tbLoResDefaultPath
            // 
            this.tbLoResDefaultPath.Location = new System.Drawing.Point(108, 66);
            this.tbLoResDefaultPath.Name = "tbLoResDefaultPath";
            this.tbLoResDefaultPath.Size = new System.Drawing.Size(386, 20);
            this.tbLoResDefaultPath.TabIndex = 22;
            this.tbLoResDefaultPath.Validating += new System.ComponentModel.CancelEventHandler(this.tbLoResDefaultPath_Validating);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(9, 100);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(36, 13);
            this.label45.TabIndex = 0;
            this.label45.Text = "Profile";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(9, 66);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(29, 13);
            this.label57.TabIndex = 0;
            this.label57.Text = "Path";
            // 
            // cbLoResDefaultProfile
            // 
            this.cbLoResDefaultProfile.DisplayMember = "Name";
            this.cbLoResDefaultProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoResDefaultProfile.FormattingEnabled = true;
            this.cbLoResDefaultProfile.Location = new System.Drawing.Point(108, 97);
            this.cbLoResDefaultProfile.Name = "cbLoResDefaultProfile";
            this.cbLoResDefaultProfile.Size = new System.Drawing.Size(253, 21);
            this.cbLoResDefaultProfile.TabIndex = 1;
            this.cbLoResDefaultProfile.ValueMember = "ID";
            // 
            // gbLoResProfile
            // 
            this.gbLoResProfile.BackColor = System.Drawing.Color.Transparent;
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.lblLoResProfileDescription));
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.label49));
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.bExportProfile));
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.bImportProfile));
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.bDelProfile));
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.bEditProfile));
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.bNewProfile));
            this.gbLoResProfile.Controls.Add((System.Windows.Forms.Control)(this.cbProfiles));
            this.gbLoResProfile.Location = new System.Drawing.Point(13, 13);
            this.gbLoResProfile.Name = "gbLoResProfile";
            this.gbLoResProfile.Size = new System.Drawing.Size(823, 107);
            this.gbLoResProfile.TabIndex = 1;
            this.gbLoResProfile.TabStop = false;
            this.gbLoResProfile.Text = "LoRes Profiles";
            // 
            // lblLoResProfileDescription
            // 
            this.lblLoResProfileDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLoResProfileDescription.Location = new System.Drawing.Point(408, 37);
            this.lblLoResProfileDescription.Name = "lblLoResProfileDescription";
            this.lblLoResProfileDescription.Size = new System.Drawing.Size(328, 54);
            this.lblLoResProfileDescription.TabIndex = 12;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(405, 16);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(60, 13);
            this.label49.TabIndex = 10;
            this.label49.Text = "Description";
            // 
            // bExportProfile
            // 
            this.bExportProfile.Location = new System.Drawing.Point(745, 68);
            this.bExportProfile.Name = "bExportProfile";
            this.bExportProfile.Size = new System.Drawing.Size(75, 23);
            this.bExportProfile.TabIndex = 6;
            this.bExportProfile.Text = "Export";
            this.bExportProfile.UseVisualStyleBackColor = true;
            this.bExportProfile.Click += new System.EventHandler(this.bExportProfile_Click);
            // 
            // bImportProfile
            // 
            this.bImportProfile.Location = new System.Drawing.Point(745, 37);
            this.bImportProfile.Name = "bImportProfile";
            this.bImportProfile.Size = new System.Drawing.Size(75, 23);
            this.bImportProfile.TabIndex = 5;
            this.bImportProfile.Text = "Import";
            this.bImportProfile.UseVisualStyleBackColor = true;
            this.bImportProfile.Click += new System.EventHandler(this.bImportProfile_Click);
            // 
            // bDelProfile
            // 
            this.bDelProfile.Location = new System.Drawing.Point(190, 68);
            this.bDelProfile.Name = "bDelProfile";
            this.bDelProfile.Size = new System.Drawing.Size(75, 23);
            this.bDelProfile.TabIndex = 4;
            this.bDelProfile.Text = "Delete";
            this.bDelProfile.UseVisualStyleBackColor = true;
            this.bDelProfile.Click += new System.EventHandler(this.bDelProfile_Click);
            // 
            // bEditProfile
            // 
            this.bEditProfile.Location = new System.Drawing.Point(97, 68);
            this.bEditProfile.Name = "bEditProfile";
            this.bEditProfile.Size = new System.Drawing.Size(75, 23);
            this.bEditProfile.TabIndex = 3;
            this.bEditProfile.Text = "Edit";
            this.bEditProfile.UseVisualStyleBackColor = true;
            this.bEditProfile.Click += new System.EventHandler(this.bEditProfile_Click);
            // 
            // bNewProfile
            // 
            this.bNewProfile.Location = new System.Drawing.Point(12, 68);
            this.bNewProfile.Name = "bNewProfile";
            this.bNewProfile.Size = new System.Drawing.Size(75, 23);
            this.bNewProfile.TabIndex = 2;
            this.bNewProfile.Text = "New";
            this.bNewProfile.UseVisualStyleBackColor = true;
            this.bNewProfile.Click += new System.EventHandler(this.bNewProfile_Click);
            // 
            // cbProfiles
            // 
            this.cbProfiles.DisplayMember = "Name";
            this.cbProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfiles.FormattingEnabled = true;
            this.cbProfiles.Location = new System.Drawing.Point(12, 37);
            this.cbProfiles.Name = "cbProfiles";
            this.cbProfiles.Size = new System.Drawing.Size(253, 21);
            this.cbProfiles.TabIndex = 1;
            this.cbProfiles.ValueMember = "ID";
            this.cbProfiles.SelectedIndexChanged += new System.EventHandler(this.cbProfiles_SelectedIndexChanged);
            // 
            // btnLoResAssociation
            // 
            this.btnLoResAssociation.Location = new System.Drawing.Point(6, 120);
            this.btnLoResAssociation.Name = "btnLoResAssociation";
            this.btnLoResAssociation.Size = new System.Drawing.Size(98, 34);
            this.btnLoResAssociation.TabIndex = 10;
            this.btnLoResAssociation.Text = "Hi-Lo channel\r\nassociations";
            this.btnLoResAssociation.UseVisualStyleBackColor = true;
            this.btnLoResAssociation.Visible = false;
            this.btnLoResAssociation.Click += new System.EventHandler(this.btnLoResAssociation_Click);
            // 
            // tabPageIPDrive
            // 
            this.tabPageIPDrive.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageIPDrive.Controls.Add((System.Windows.Forms.Control)(this.panel28));
            this.tabPageIPDrive.Controls.Add((System.Windows.Forms.Control)(this.label28));
            this.tabPageIPDrive.Location = new System.Drawing.Point(4, 23);
            this.tabPageIPDrive.Name = "tabPageIPDrive";
            this.tabPageIPDrive.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIPDrive.Size = new System.Drawing.Size(953, 575);
            this.tabPageIPDrive.TabIndex = 23;
            this.tabPageIPDrive.Text = "IP Drive";
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.SystemColors.Control;
            this.panel28.Controls.Add((System.Windows.Forms.Control)(this.groupBox25));
            this.panel28.Controls.Add((System.Windows.Forms.Control)(this.groupBox10));
            this.panel28.Controls.Add((System.Windows.Forms.Control)(this.groupBox2));
            this.panel28.Location = new System.Drawing.Point(107, 70);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(850, 509);
            this.panel28.TabIndex = 12;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add((System.Windows.Forms.Control)(this.cbIpDrivePlBackupType));
            this.groupBox25.Controls.Add((System.Windows.Forms.Control)(this.label170));
            this.groupBox25.Controls.Add((System.Windows.Forms.Control)(this.cbIPDriveDefaultXmlUnit));
            this.groupBox25.Controls.Add((System.Windows.Forms.Control)(this.label65));
            this.groupBox25.Controls.Add((System.Windows.Forms.Control)(this.cbIPDriveDefaultFileFormat));
            this.groupBox25.Controls.Add((System.Windows.Forms.Control)(this.label63));
            this.groupBox25.Location = new System.Drawing.Point(421, 350);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(422, 126);
            this.groupBox25.TabIndex = 1;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Settings";
            // 
            // cbIpDrivePlBackupType
            // 
            this.cbIpDrivePlBackupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIpDrivePlBackupType.FormattingEnabled = true;
            this.cbIpDrivePlBackupType.Location = new System.Drawing.Point(129, 95);
            this.cbIpDrivePlBackupType.Name = "cbIpDrivePlBackupType";
            this.cbIpDrivePlBackupType.Size = new System.Drawing.Size(121, 21);
            this.cbIpDrivePlBackupType.TabIndex = 5;
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(6, 98);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(106, 13);
            this.label170.TabIndex = 4;
            this.label170.Text = "Playlist Backup Type";
            // 
            // cbIPDriveDefaultXmlUnit
            // 
            this.cbIPDriveDefaultXmlUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPDriveDefaultXmlUnit.FormattingEnabled = true;
            this.cbIPDriveDefaultXmlUnit.Location = new System.Drawing.Point(129, 61);
            this.cbIPDriveDefaultXmlUnit.Name = "cbIPDriveDefaultXmlUnit";
            this.cbIPDriveDefaultXmlUnit.Size = new System.Drawing.Size(121, 21);
            this.cbIPDriveDefaultXmlUnit.TabIndex = 3;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 64);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(51, 13);
            this.label65.TabIndex = 2;
            this.label65.Text = "XML Unit";
            // 
            // cbIPDriveDefaultFileFormat
            // 
            this.cbIPDriveDefaultFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIPDriveDefaultFileFormat.FormattingEnabled = true;
            this.cbIPDriveDefaultFileFormat.Location = new System.Drawing.Point(129, 31);
            this.cbIPDriveDefaultFileFormat.Name = "cbIPDriveDefaultFileFormat";
            this.cbIPDriveDefaultFileFormat.Size = new System.Drawing.Size(121, 21);
            this.cbIPDriveDefaultFileFormat.TabIndex = 1;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(6, 34);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(89, 13);
            this.label63.TabIndex = 0;
            this.label63.Text = "Default file format";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add((System.Windows.Forms.Control)(this.ucAccessRights1));
            this.groupBox10.Controls.Add((System.Windows.Forms.Control)(this.btnClearAccessRightsSelection));
            this.groupBox10.Location = new System.Drawing.Point(421, 17);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(422, 281);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Access Rights";
            // 
            // ucAccessRights1
            // 
            this.ucAccessRights1.Location = new System.Drawing.Point(6, 19);
            this.ucAccessRights1.Name = "ucAccessRights1";
            this.ucAccessRights1.Size = new System.Drawing.Size(407, 225);
            this.ucAccessRights1.TabIndex = 0;
            // 
            // btnClearAccessRightsSelection
            // 
            this.btnClearAccessRightsSelection.Location = new System.Drawing.Point(314, 250);
            this.btnClearAccessRightsSelection.Name = "btnClearAccessRightsSelection";
            this.btnClearAccessRightsSelection.Size = new System.Drawing.Size(99, 23);
            this.btnClearAccessRightsSelection.TabIndex = 2;
            this.btnClearAccessRightsSelection.Text = "Clear Selection";
            this.btnClearAccessRightsSelection.UseVisualStyleBackColor = true;
            this.btnClearAccessRightsSelection.Click += new System.EventHandler(this.btnClearAccessRightsSelection_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add((System.Windows.Forms.Control)(this.btnAvailable));
            this.groupBox2.Controls.Add((System.Windows.Forms.Control)(this.btnDriveExclude));
            this.groupBox2.Controls.Add((System.Windows.Forms.Control)(this.lbxExcludedDrives));
            this.groupBox2.Controls.Add((System.Windows.Forms.Control)(this.lbxAvailableDrives));
            this.groupBox2.Controls.Add((System.Windows.Forms.Control)(this.label53));
            this.groupBox2.Controls.Add((System.Windows.Forms.Control)(this.label7));
            this.groupBox2.Controls.Add((System.Windows.Forms.Control)(this.label5));
            this.groupBox2.Location = new System.Drawing.Point(32, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(362, 482);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "General";
            // 
            // btnAvailable
            // 
            this.btnAvailable.Location = new System.Drawing.Point(149, 297);
            this.btnAvailable.Name = "btnAvailable";
            this.btnAvailable.Size = new System.Drawing.Size(64, 66);
            this.btnAvailable.TabIndex = 4;
            this.btnAvailable.Text = "<";
            this.btnAvailable.UseVisualStyleBackColor = true;
            this.btnAvailable.Click += new System.EventHandler(this.btnAvailable_Click);
            // 
            // btnDriveExclude
            // 
            this.btnDriveExclude.Location = new System.Drawing.Point(149, 215);
            this.btnDriveExclude.Name = "btnDriveExclude";
            this.btnDriveExclude.Size = new System.Drawing.Size(64, 66);
            this.btnDriveExclude.TabIndex = 4;
            this.btnDriveExclude.Text = ">";
            this.btnDriveExclude.UseVisualStyleBackColor = true;
            this.btnDriveExclude.Click += new System.EventHandler(this.btnDriveExclude_Click);
            // 
            // lbxExcludedDrives
            // 
            this.lbxExcludedDrives.FormattingEnabled = true;
            this.lbxExcludedDrives.Location = new System.Drawing.Point(237, 104);
            this.lbxExcludedDrives.Name = "lbxExcludedDrives";
            this.lbxExcludedDrives.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxExcludedDrives.Size = new System.Drawing.Size(106, 355);
            this.lbxExcludedDrives.TabIndex = 3;
            // 
            // lbxAvailableDrives
            // 
            this.lbxAvailableDrives.FormattingEnabled = true;
            this.lbxAvailableDrives.Location = new System.Drawing.Point(20, 104);
            this.lbxAvailableDrives.Name = "lbxAvailableDrives";
            this.lbxAvailableDrives.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxAvailableDrives.Size = new System.Drawing.Size(106, 355);
            this.lbxAvailableDrives.TabIndex = 3;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(238, 88);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(82, 13);
            this.label53.TabIndex = 2;
            this.label53.Text = "Excluded drives";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Available drives";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(21, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(299, 69);
            this.label5.TabIndex = 0;
            this.label5.Text = "Choose the drives to exclude from the automatic drive detection (system drives fo" +
    "r exemple).\r\nPlease note that at run time, network drives and system drives will" +
    " automatically excluded";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label28.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label28.Location = new System.Drawing.Point(185, 25);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(662, 23);
            this.label28.TabIndex = 14;
            this.label28.Text = "IP Drive Service Configuration";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageSerialCommunication
            // 
            this.tabPageSerialCommunication.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageSerialCommunication.Controls.Add((System.Windows.Forms.Control)(this.panel65));
            this.tabPageSerialCommunication.Controls.Add((System.Windows.Forms.Control)(this.label152));
            this.tabPageSerialCommunication.Location = new System.Drawing.Point(4, 23);
            this.tabPageSerialCommunication.Name = "tabPageSerialCommunication";
            this.tabPageSerialCommunication.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSerialCommunication.Size = new System.Drawing.Size(953, 575);
            this.tabPageSerialCommunication.TabIndex = 24;
            this.tabPageSerialCommunication.Text = "Serial Communication";
            // 
            // panel65
            // 
            this.panel65.BackColor = System.Drawing.SystemColors.Control;
            this.panel65.Controls.Add((System.Windows.Forms.Control)(this.groupBox58));
            this.panel65.Location = new System.Drawing.Point(107, 70);
            this.panel65.Name = "panel65";
            this.panel65.Size = new System.Drawing.Size(850, 509);
            this.panel65.TabIndex = 16;
            // 
            // groupBox58
            // 
            this.groupBox58.Controls.Add((System.Windows.Forms.Control)(this.SCSGrid));
            this.groupBox58.Controls.Add((System.Windows.Forms.Control)(this.button50));
            this.groupBox58.Location = new System.Drawing.Point(223, 78);
            this.groupBox58.Name = "groupBox58";
            this.groupBox58.Size = new System.Drawing.Size(380, 355);
            this.groupBox58.TabIndex = 0;
            this.groupBox58.TabStop = false;
            this.groupBox58.Text = "Serial Communication Settings";
            // 
            // SCSGrid
            // 
            this.SCSGrid.AllowUserToAddRows = false;
            this.SCSGrid.AllowUserToDeleteRows = false;
            this.SCSGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        #endregion

    }
}
