namespace IP_Director_User_Manager
{
    public partial class ucUserInfo
        : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        private void InitializeComponentPart4()
        {
            cbLogModifyGroup.Location = new System.Drawing.Point(146, 72);
            cbLogModifyGroup.Name = "cbLogModifyGroup";
            cbLogModifyGroup.Size = new System.Drawing.Size(20, 24);
            cbLogModifyGroup.TabIndex = 12;
            cbLogModifyGroup.CheckedChanged += new System.EventHandler(this.cbLogModifyGroup_CheckedChanged);
            // 
            // cbLogModifyAll
            // 
            cbLogModifyAll.Location = new System.Drawing.Point(80, 72);
            cbLogModifyAll.Name = "cbLogModifyAll";
            cbLogModifyAll.Size = new System.Drawing.Size(16, 24);
            cbLogModifyAll.TabIndex = 11;
            cbLogModifyAll.CheckedChanged += new System.EventHandler(this.cbLogModifyAll_CheckedChanged);
            // 
            // cbLogCreate
            // 
            cbLogCreate.Location = new System.Drawing.Point(80, 24);
            cbLogCreate.Name = "cbLogCreate";
            cbLogCreate.Size = new System.Drawing.Size(16, 24);
            cbLogCreate.TabIndex = 9;
            // 
            // label48
            // 
            label48.Location = new System.Drawing.Point(8, 72);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(48, 23);
            label48.TabIndex = 6;
            label48.Text = "Modify";
            label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label49
            // 
            label49.Location = new System.Drawing.Point(8, 96);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(48, 23);
            label49.TabIndex = 5;
            label49.Text = "Delete";
            label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label51
            // 
            label51.Location = new System.Drawing.Point(8, 24);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(48, 23);
            label51.TabIndex = 3;
            label51.Text = "Create";
            label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lLogUser
            // 
            lLogUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lLogUser.Location = new System.Drawing.Point(200, 48);
            lLogUser.Name = "lLogUser";
            lLogUser.Size = new System.Drawing.Size(56, 23);
            lLogUser.TabIndex = 2;
            lLogUser.Text = "User";
            lLogUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lLogUser.DoubleClick += new System.EventHandler(this.lLogUser_DoubleClick);
            // 
            // lLogGroup
            // 
            lLogGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lLogGroup.Location = new System.Drawing.Point(128, 48);
            lLogGroup.Name = "lLogGroup";
            lLogGroup.Size = new System.Drawing.Size(56, 23);
            lLogGroup.TabIndex = 1;
            lLogGroup.Text = "Group(s)";
            lLogGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lLogGroup.DoubleClick += new System.EventHandler(this.lLogGroup_DoubleClick);
            // 
            // lLogAll
            // 
            lLogAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lLogAll.Location = new System.Drawing.Point(72, 48);
            lLogAll.Name = "lLogAll";
            lLogAll.Size = new System.Drawing.Size(32, 23);
            lLogAll.TabIndex = 0;
            lLogAll.Text = "All";
            lLogAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lLogAll.DoubleClick += new System.EventHandler(this.lLogAll_DoubleClick);
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(cbDicoPublishNone);
            groupBox12.Controls.Add(cbDicoPublishUser);
            groupBox12.Controls.Add(cbDicoPublishGroup);
            groupBox12.Controls.Add(cbDicoPublishAll);
            groupBox12.Controls.Add(label90);
            groupBox12.Controls.Add(cbDicoViewNone);
            groupBox12.Controls.Add(cbDicoViewUser);
            groupBox12.Controls.Add(cbDicoViewGroup);
            groupBox12.Controls.Add(cbDicoViewAll);
            groupBox12.Controls.Add(label91);
            groupBox12.Controls.Add(cbDicoExportNone);
            groupBox12.Controls.Add(cbDicoDeleteNone);
            groupBox12.Controls.Add(cbDicoModifyNone);
            groupBox12.Controls.Add(lKTNone);
            groupBox12.Controls.Add(cbDicoExportUser);
            groupBox12.Controls.Add(cbDicoExportGroup);
            groupBox12.Controls.Add(cbDicoExportAll);
            groupBox12.Controls.Add(label93);
            groupBox12.Controls.Add(cbDicoImport);
            groupBox12.Controls.Add(cbDicoDeleteUser);
            groupBox12.Controls.Add(cbDicoDeleteGroup);
            groupBox12.Controls.Add(cbDicoDeleteAll);
            groupBox12.Controls.Add(cbDicoModifyUser);
            groupBox12.Controls.Add(cbDicoModifyGroup);
            groupBox12.Controls.Add(cbDicoModifyAll);
            groupBox12.Controls.Add(cbDicoCreate);
            groupBox12.Controls.Add(label94);
            groupBox12.Controls.Add(label95);
            groupBox12.Controls.Add(label96);
            groupBox12.Controls.Add(label97);
            groupBox12.Controls.Add(lKTUser);
            groupBox12.Controls.Add(lKTGroup);
            groupBox12.Controls.Add(lKTAll);
            groupBox12.Location = new System.Drawing.Point(912, 334);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(328, 224);
            groupBox12.TabIndex = 10;
            groupBox12.TabStop = false;
            groupBox12.Text = "Dictionary";
            // 
            // cbDicoPublishNone
            // 
            cbDicoPublishNone.Checked = true;
            cbDicoPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbDicoPublishNone.Location = new System.Drawing.Point(284, 168);
            cbDicoPublishNone.Name = "cbDicoPublishNone";
            cbDicoPublishNone.Size = new System.Drawing.Size(16, 24);
            cbDicoPublishNone.TabIndex = 48;
            cbDicoPublishNone.CheckedChanged += new System.EventHandler(this.cbDicoPublishNone_CheckedChanged);
            // 
            // cbDicoPublishUser
            // 
            cbDicoPublishUser.Location = new System.Drawing.Point(220, 168);
            cbDicoPublishUser.Name = "cbDicoPublishUser";
            cbDicoPublishUser.Size = new System.Drawing.Size(16, 24);
            cbDicoPublishUser.TabIndex = 47;
            cbDicoPublishUser.CheckedChanged += new System.EventHandler(this.cbDicoPublishUser_CheckedChanged);
            // 
            // cbDicoPublishGroup
            // 
            cbDicoPublishGroup.Location = new System.Drawing.Point(146, 168);
            cbDicoPublishGroup.Name = "cbDicoPublishGroup";
            cbDicoPublishGroup.Size = new System.Drawing.Size(20, 24);
            cbDicoPublishGroup.TabIndex = 46;
            cbDicoPublishGroup.CheckedChanged += new System.EventHandler(this.cbDicoPublishGroup_CheckedChanged);
            // 
            // cbDicoPublishAll
            // 
            cbDicoPublishAll.Location = new System.Drawing.Point(80, 168);
            cbDicoPublishAll.Name = "cbDicoPublishAll";
            cbDicoPublishAll.Size = new System.Drawing.Size(16, 24);
            cbDicoPublishAll.TabIndex = 45;
            cbDicoPublishAll.CheckedChanged += new System.EventHandler(this.cbDicoPublishAll_CheckedChanged);
            // 
            // label90
            // 
            label90.Location = new System.Drawing.Point(8, 168);
            label90.Name = "label90";
            label90.Size = new System.Drawing.Size(48, 23);
            label90.TabIndex = 44;
            label90.Text = "Publish";
            label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDicoViewNone
            // 
            cbDicoViewNone.Checked = true;
            cbDicoViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbDicoViewNone.Location = new System.Drawing.Point(284, 192);
            cbDicoViewNone.Name = "cbDicoViewNone";
            cbDicoViewNone.Size = new System.Drawing.Size(16, 24);
            cbDicoViewNone.TabIndex = 42;
            cbDicoViewNone.CheckedChanged += new System.EventHandler(this.cbDicoViewNone_CheckedChanged);
            // 
            // cbDicoViewUser
            // 
            cbDicoViewUser.Location = new System.Drawing.Point(220, 192);
            cbDicoViewUser.Name = "cbDicoViewUser";
            cbDicoViewUser.Size = new System.Drawing.Size(16, 24);
            cbDicoViewUser.TabIndex = 43;
            cbDicoViewUser.CheckedChanged += new System.EventHandler(this.cbDicoViewUser_CheckedChanged);
            // 
            // cbDicoViewGroup
            // 
            cbDicoViewGroup.Location = new System.Drawing.Point(146, 192);
            cbDicoViewGroup.Name = "cbDicoViewGroup";
            cbDicoViewGroup.Size = new System.Drawing.Size(20, 24);
            cbDicoViewGroup.TabIndex = 41;
            cbDicoViewGroup.CheckedChanged += new System.EventHandler(this.cbDicoViewGroup_CheckedChanged);
            // 
            // cbDicoViewAll
            // 
            cbDicoViewAll.Location = new System.Drawing.Point(80, 192);
            cbDicoViewAll.Name = "cbDicoViewAll";
            cbDicoViewAll.Size = new System.Drawing.Size(16, 24);
            cbDicoViewAll.TabIndex = 40;
            cbDicoViewAll.CheckedChanged += new System.EventHandler(this.cbDicoViewAll_CheckedChanged);
            // 
            // label91
            // 
            label91.Location = new System.Drawing.Point(8, 192);
            label91.Name = "label91";
            label91.Size = new System.Drawing.Size(48, 23);
            label91.TabIndex = 39;
            label91.Text = "Visibility";
            label91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDicoExportNone
            // 
            cbDicoExportNone.Checked = true;
            cbDicoExportNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbDicoExportNone.Location = new System.Drawing.Point(284, 144);
            cbDicoExportNone.Name = "cbDicoExportNone";
            cbDicoExportNone.Size = new System.Drawing.Size(16, 24);
            cbDicoExportNone.TabIndex = 32;
            cbDicoExportNone.CheckedChanged += new System.EventHandler(this.cbDicoExportNone_CheckedChanged);
            // 
            // cbDicoDeleteNone
            // 
            cbDicoDeleteNone.Checked = true;
            cbDicoDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbDicoDeleteNone.Location = new System.Drawing.Point(284, 120);
            cbDicoDeleteNone.Name = "cbDicoDeleteNone";
            cbDicoDeleteNone.Size = new System.Drawing.Size(16, 24);
            cbDicoDeleteNone.TabIndex = 31;
            cbDicoDeleteNone.CheckedChanged += new System.EventHandler(this.cbDicoDeleteNone_CheckedChanged);
            // 
            // cbDicoModifyNone
            // 
            cbDicoModifyNone.Checked = true;
            cbDicoModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbDicoModifyNone.Location = new System.Drawing.Point(284, 96);
            cbDicoModifyNone.Name = "cbDicoModifyNone";
            cbDicoModifyNone.Size = new System.Drawing.Size(16, 24);
            cbDicoModifyNone.TabIndex = 30;
            cbDicoModifyNone.CheckedChanged += new System.EventHandler(this.cbDicoModifyNone_CheckedChanged);
            // 
            // lKTNone
            // 
            lKTNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKTNone.Location = new System.Drawing.Point(264, 72);
            lKTNone.Name = "lKTNone";
            lKTNone.Size = new System.Drawing.Size(56, 23);
            lKTNone.TabIndex = 29;
            lKTNone.Text = "None";
            lKTNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKTNone.DoubleClick += new System.EventHandler(this.lKTNone_DoubleClick);
            // 
            // cbDicoExportUser
            // 
            cbDicoExportUser.Location = new System.Drawing.Point(220, 144);
            cbDicoExportUser.Name = "cbDicoExportUser";
            cbDicoExportUser.Size = new System.Drawing.Size(16, 24);
            cbDicoExportUser.TabIndex = 23;
            cbDicoExportUser.CheckedChanged += new System.EventHandler(this.cbDicoExportUser_CheckedChanged);
            // 
            // cbDicoExportGroup
            // 
            cbDicoExportGroup.Location = new System.Drawing.Point(146, 144);
            cbDicoExportGroup.Name = "cbDicoExportGroup";
            cbDicoExportGroup.Size = new System.Drawing.Size(20, 24);
            cbDicoExportGroup.TabIndex = 22;
            cbDicoExportGroup.CheckedChanged += new System.EventHandler(this.cbDicoExportGroup_CheckedChanged);
            // 
            // cbDicoExportAll
            // 
            cbDicoExportAll.Location = new System.Drawing.Point(80, 144);
            cbDicoExportAll.Name = "cbDicoExportAll";
            cbDicoExportAll.Size = new System.Drawing.Size(16, 24);
            cbDicoExportAll.TabIndex = 21;
            cbDicoExportAll.CheckedChanged += new System.EventHandler(this.cbDicoExportAll_CheckedChanged);
            // 
            // label93
            // 
            label93.Location = new System.Drawing.Point(8, 144);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(48, 23);
            label93.TabIndex = 20;
            label93.Text = "Export";
            label93.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDicoImport
            // 
            cbDicoImport.Location = new System.Drawing.Point(80, 48);
            cbDicoImport.Name = "cbDicoImport";
            cbDicoImport.Size = new System.Drawing.Size(16, 24);
            cbDicoImport.TabIndex = 17;
            // 
            // cbDicoDeleteUser
            // 
            cbDicoDeleteUser.Location = new System.Drawing.Point(220, 120);
            cbDicoDeleteUser.Name = "cbDicoDeleteUser";
            cbDicoDeleteUser.Size = new System.Drawing.Size(16, 24);
            cbDicoDeleteUser.TabIndex = 16;
            cbDicoDeleteUser.CheckedChanged += new System.EventHandler(this.cbDicoDeleteUser_CheckedChanged);
            // 
            // cbDicoDeleteGroup
            // 
            cbDicoDeleteGroup.Location = new System.Drawing.Point(146, 120);
            cbDicoDeleteGroup.Name = "cbDicoDeleteGroup";
            cbDicoDeleteGroup.Size = new System.Drawing.Size(20, 24);
            cbDicoDeleteGroup.TabIndex = 15;
            cbDicoDeleteGroup.CheckedChanged += new System.EventHandler(this.cbDicoDeleteGroup_CheckedChanged);
            // 
            // cbDicoDeleteAll
            // 
            cbDicoDeleteAll.Location = new System.Drawing.Point(80, 120);
            cbDicoDeleteAll.Name = "cbDicoDeleteAll";
            cbDicoDeleteAll.Size = new System.Drawing.Size(16, 24);
            cbDicoDeleteAll.TabIndex = 14;
            cbDicoDeleteAll.CheckedChanged += new System.EventHandler(this.cbDicoDeleteAll_CheckedChanged);
            // 
            // cbDicoModifyUser
            // 
            cbDicoModifyUser.Location = new System.Drawing.Point(220, 96);
            cbDicoModifyUser.Name = "cbDicoModifyUser";
            cbDicoModifyUser.Size = new System.Drawing.Size(16, 24);
            cbDicoModifyUser.TabIndex = 13;
            cbDicoModifyUser.CheckedChanged += new System.EventHandler(this.cbDicoModifyUser_CheckedChanged);
            // 
            // cbDicoModifyGroup
            // 
            cbDicoModifyGroup.Location = new System.Drawing.Point(146, 96);
            cbDicoModifyGroup.Name = "cbDicoModifyGroup";
            cbDicoModifyGroup.Size = new System.Drawing.Size(20, 24);
            cbDicoModifyGroup.TabIndex = 12;
            cbDicoModifyGroup.CheckedChanged += new System.EventHandler(this.cbDicoModifyGroup_CheckedChanged);
            // 
            // cbDicoModifyAll
            // 
            cbDicoModifyAll.Location = new System.Drawing.Point(80, 96);
            cbDicoModifyAll.Name = "cbDicoModifyAll";
            cbDicoModifyAll.Size = new System.Drawing.Size(16, 24);
            cbDicoModifyAll.TabIndex = 11;
            cbDicoModifyAll.CheckedChanged += new System.EventHandler(this.cbDicoModifyAll_CheckedChanged);
            // 
            // cbDicoCreate
            // 
            cbDicoCreate.Location = new System.Drawing.Point(80, 24);
            cbDicoCreate.Name = "cbDicoCreate";
            cbDicoCreate.Size = new System.Drawing.Size(16, 24);
            cbDicoCreate.TabIndex = 9;
            // 
            // label94
            // 
            label94.Location = new System.Drawing.Point(8, 96);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(48, 23);
            label94.TabIndex = 6;
            label94.Text = "Modify";
            label94.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label95
            // 
            label95.Location = new System.Drawing.Point(8, 120);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(48, 23);
            label95.TabIndex = 5;
            label95.Text = "Delete";
            label95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label96
            // 
            label96.Location = new System.Drawing.Point(8, 48);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(48, 23);
            label96.TabIndex = 4;
            label96.Text = "Import";
            label96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label97
            // 
            label97.Location = new System.Drawing.Point(8, 24);
            label97.Name = "label97";
            label97.Size = new System.Drawing.Size(48, 23);
            label97.TabIndex = 3;
            label97.Text = "Create";
            label97.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lKTUser
            // 
            lKTUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKTUser.Location = new System.Drawing.Point(200, 72);
            lKTUser.Name = "lKTUser";
            lKTUser.Size = new System.Drawing.Size(56, 23);
            lKTUser.TabIndex = 2;
            lKTUser.Text = "User";
            lKTUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKTUser.DoubleClick += new System.EventHandler(this.lKTUser_DoubleClick);
            // 
            // lKTGroup
            // 
            lKTGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKTGroup.Location = new System.Drawing.Point(128, 72);
            lKTGroup.Name = "lKTGroup";
            lKTGroup.Size = new System.Drawing.Size(56, 23);
            lKTGroup.TabIndex = 1;
            lKTGroup.Text = "Group(s)";
            lKTGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKTGroup.DoubleClick += new System.EventHandler(this.lKTGroup_DoubleClick);
            // 
            // lKTAll
            // 
            lKTAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKTAll.Location = new System.Drawing.Point(72, 72);
            lKTAll.Name = "lKTAll";
            lKTAll.Size = new System.Drawing.Size(32, 23);
            lKTAll.TabIndex = 0;
            lKTAll.Text = "All";
            lKTAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKTAll.DoubleClick += new System.EventHandler(this.lKTAll_DoubleClick);
            // 
            // groupBoxKeywordGrid
            // 
            groupBoxKeywordGrid.Controls.Add(cbKGPublishNone);
            groupBoxKeywordGrid.Controls.Add(cbKGPublishUser);
            groupBoxKeywordGrid.Controls.Add(cbKGPublishGroup);
            groupBoxKeywordGrid.Controls.Add(cbKGPublishAll);
            groupBoxKeywordGrid.Controls.Add(label79);
            groupBoxKeywordGrid.Controls.Add(cbKGViewNone);
            groupBoxKeywordGrid.Controls.Add(cbKGViewUser);
            groupBoxKeywordGrid.Controls.Add(cbKGViewGroup);
            groupBoxKeywordGrid.Controls.Add(cbKGViewAll);
            groupBoxKeywordGrid.Controls.Add(label80);
            groupBoxKeywordGrid.Controls.Add(cbKGExportNone);
            groupBoxKeywordGrid.Controls.Add(cbKGDeleteNone);
            groupBoxKeywordGrid.Controls.Add(cbKGModifyNone);
            groupBoxKeywordGrid.Controls.Add(lKGNone);
            groupBoxKeywordGrid.Controls.Add(cbKGExportUser);
            groupBoxKeywordGrid.Controls.Add(cbKGExportGroup);
            groupBoxKeywordGrid.Controls.Add(cbKGExportAll);
            groupBoxKeywordGrid.Controls.Add(label82);
            groupBoxKeywordGrid.Controls.Add(cbKGImport);
            groupBoxKeywordGrid.Controls.Add(cbKGDeleteUser);
            groupBoxKeywordGrid.Controls.Add(cbKGDeleteGroup);
            groupBoxKeywordGrid.Controls.Add(cbKGDeleteAll);
            groupBoxKeywordGrid.Controls.Add(cbKGModifyUser);
            groupBoxKeywordGrid.Controls.Add(cbKGModifyGroup);
            groupBoxKeywordGrid.Controls.Add(cbKGModifyAll);
            groupBoxKeywordGrid.Controls.Add(cbKGCreate);
            groupBoxKeywordGrid.Controls.Add(label83);
            groupBoxKeywordGrid.Controls.Add(label84);
            groupBoxKeywordGrid.Controls.Add(label85);
            groupBoxKeywordGrid.Controls.Add(label86);
            groupBoxKeywordGrid.Controls.Add(lKGUser);
            groupBoxKeywordGrid.Controls.Add(lKGGroup);
            groupBoxKeywordGrid.Controls.Add(lKGAll);
            groupBoxKeywordGrid.Location = new System.Drawing.Point(912, 110);
            groupBoxKeywordGrid.Name = "groupBoxKeywordGrid";
            groupBoxKeywordGrid.Size = new System.Drawing.Size(328, 224);
            groupBoxKeywordGrid.TabIndex = 10;
            groupBoxKeywordGrid.TabStop = false;
            groupBoxKeywordGrid.Text = "Keyword Grid";
            // 
            // cbKGPublishNone
            // 
            cbKGPublishNone.Checked = true;
            cbKGPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbKGPublishNone.Location = new System.Drawing.Point(284, 168);
            cbKGPublishNone.Name = "cbKGPublishNone";
            cbKGPublishNone.Size = new System.Drawing.Size(16, 24);
            cbKGPublishNone.TabIndex = 48;
            cbKGPublishNone.CheckedChanged += new System.EventHandler(this.cbKGPublishNone_CheckedChanged);
            // 
            // cbKGPublishUser
            // 
            cbKGPublishUser.Location = new System.Drawing.Point(220, 168);
            cbKGPublishUser.Name = "cbKGPublishUser";
            cbKGPublishUser.Size = new System.Drawing.Size(16, 24);
            cbKGPublishUser.TabIndex = 47;
            cbKGPublishUser.CheckedChanged += new System.EventHandler(this.cbKGPublishUser_CheckedChanged);
            // 
            // cbKGPublishGroup
            // 
            cbKGPublishGroup.Location = new System.Drawing.Point(146, 168);
            cbKGPublishGroup.Name = "cbKGPublishGroup";
            cbKGPublishGroup.Size = new System.Drawing.Size(20, 24);
            cbKGPublishGroup.TabIndex = 46;
            cbKGPublishGroup.CheckedChanged += new System.EventHandler(this.cbKGPublishGroup_CheckedChanged);
            // 
            // cbKGPublishAll
            // 
            cbKGPublishAll.Location = new System.Drawing.Point(80, 168);
            cbKGPublishAll.Name = "cbKGPublishAll";
            cbKGPublishAll.Size = new System.Drawing.Size(16, 24);
            cbKGPublishAll.TabIndex = 45;
            cbKGPublishAll.CheckedChanged += new System.EventHandler(this.cbKGPublishAll_CheckedChanged);
            // 
            // label79
            // 
            label79.Location = new System.Drawing.Point(8, 168);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(48, 23);
            label79.TabIndex = 44;
            label79.Text = "Publish";
            label79.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbKGViewNone
            // 
            cbKGViewNone.Checked = true;
            cbKGViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbKGViewNone.Location = new System.Drawing.Point(284, 192);
            cbKGViewNone.Name = "cbKGViewNone";
            cbKGViewNone.Size = new System.Drawing.Size(16, 24);
            cbKGViewNone.TabIndex = 42;
            cbKGViewNone.CheckedChanged += new System.EventHandler(this.cbKGViewNone_CheckedChanged);
            // 
            // cbKGViewUser
            // 
            cbKGViewUser.Location = new System.Drawing.Point(220, 192);
            cbKGViewUser.Name = "cbKGViewUser";
            cbKGViewUser.Size = new System.Drawing.Size(16, 24);
            cbKGViewUser.TabIndex = 43;
            cbKGViewUser.CheckedChanged += new System.EventHandler(this.cbKGViewUser_CheckedChanged);
            // 
            // cbKGViewGroup
            // 
            cbKGViewGroup.Location = new System.Drawing.Point(146, 192);
            cbKGViewGroup.Name = "cbKGViewGroup";
            cbKGViewGroup.Size = new System.Drawing.Size(20, 24);
            cbKGViewGroup.TabIndex = 41;
            cbKGViewGroup.CheckedChanged += new System.EventHandler(this.cbKGViewGroup_CheckedChanged);
            // 
            // cbKGViewAll
            // 
            cbKGViewAll.Location = new System.Drawing.Point(80, 192);
            cbKGViewAll.Name = "cbKGViewAll";
            cbKGViewAll.Size = new System.Drawing.Size(16, 24);
            cbKGViewAll.TabIndex = 40;
            cbKGViewAll.CheckedChanged += new System.EventHandler(this.cbKGViewAll_CheckedChanged);
            // 
            // label80
            // 
            label80.Location = new System.Drawing.Point(8, 192);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(48, 23);
            label80.TabIndex = 39;
            label80.Text = "Visibility";
            label80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbKGExportNone
            // 
            cbKGExportNone.Checked = true;
            cbKGExportNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbKGExportNone.Location = new System.Drawing.Point(284, 144);
            cbKGExportNone.Name = "cbKGExportNone";
            cbKGExportNone.Size = new System.Drawing.Size(16, 24);
            cbKGExportNone.TabIndex = 32;
            cbKGExportNone.CheckedChanged += new System.EventHandler(this.cbKGExportNone_CheckedChanged);
            // 
            // cbKGDeleteNone
            // 
            cbKGDeleteNone.Checked = true;
            cbKGDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbKGDeleteNone.Location = new System.Drawing.Point(284, 120);
            cbKGDeleteNone.Name = "cbKGDeleteNone";
            cbKGDeleteNone.Size = new System.Drawing.Size(16, 24);
            cbKGDeleteNone.TabIndex = 31;
            cbKGDeleteNone.CheckedChanged += new System.EventHandler(this.cbKGDeleteNone_CheckedChanged);
            // 
            // cbKGModifyNone
            // 
            cbKGModifyNone.Checked = true;
            cbKGModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbKGModifyNone.Location = new System.Drawing.Point(284, 96);
            cbKGModifyNone.Name = "cbKGModifyNone";
            cbKGModifyNone.Size = new System.Drawing.Size(16, 24);
            cbKGModifyNone.TabIndex = 30;
            cbKGModifyNone.CheckedChanged += new System.EventHandler(this.cbKGModifyNone_CheckedChanged);
            // 
            // lKGNone
            // 
            lKGNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKGNone.Location = new System.Drawing.Point(264, 72);
            lKGNone.Name = "lKGNone";
            lKGNone.Size = new System.Drawing.Size(56, 23);
            lKGNone.TabIndex = 29;
            lKGNone.Text = "None";
            lKGNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKGNone.DoubleClick += new System.EventHandler(this.lKGNone_DoubleClick);
            // 
            // cbKGExportUser
            // 
            cbKGExportUser.Location = new System.Drawing.Point(220, 144);
            cbKGExportUser.Name = "cbKGExportUser";
            cbKGExportUser.Size = new System.Drawing.Size(16, 24);
            cbKGExportUser.TabIndex = 23;
            cbKGExportUser.CheckedChanged += new System.EventHandler(this.cbKGExportUser_CheckedChanged);
            // 
            // cbKGExportGroup
            // 
            cbKGExportGroup.Location = new System.Drawing.Point(146, 144);
            cbKGExportGroup.Name = "cbKGExportGroup";
            cbKGExportGroup.Size = new System.Drawing.Size(20, 24);
            cbKGExportGroup.TabIndex = 22;
            cbKGExportGroup.CheckedChanged += new System.EventHandler(this.cbKGExportGroup_CheckedChanged);
            // 
            // cbKGExportAll
            // 
            cbKGExportAll.Location = new System.Drawing.Point(80, 144);
            cbKGExportAll.Name = "cbKGExportAll";
            cbKGExportAll.Size = new System.Drawing.Size(16, 24);
            cbKGExportAll.TabIndex = 21;
            cbKGExportAll.CheckedChanged += new System.EventHandler(this.cbKGExportAll_CheckedChanged);
            // 
            // label82
            // 
            label82.Location = new System.Drawing.Point(8, 144);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(48, 23);
            label82.TabIndex = 20;
            label82.Text = "Export";
            label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbKGImport
            // 
            cbKGImport.Location = new System.Drawing.Point(80, 48);
            cbKGImport.Name = "cbKGImport";
            cbKGImport.Size = new System.Drawing.Size(16, 24);
            cbKGImport.TabIndex = 17;
            // 
            // cbKGDeleteUser
            // 
            cbKGDeleteUser.Location = new System.Drawing.Point(220, 120);
            cbKGDeleteUser.Name = "cbKGDeleteUser";
            cbKGDeleteUser.Size = new System.Drawing.Size(16, 24);
            cbKGDeleteUser.TabIndex = 16;
            cbKGDeleteUser.CheckedChanged += new System.EventHandler(this.cbKGDeleteUser_CheckedChanged);
            // 
            // cbKGDeleteGroup
            // 
            cbKGDeleteGroup.Location = new System.Drawing.Point(146, 120);
            cbKGDeleteGroup.Name = "cbKGDeleteGroup";
            cbKGDeleteGroup.Size = new System.Drawing.Size(20, 24);
            cbKGDeleteGroup.TabIndex = 15;
            cbKGDeleteGroup.CheckedChanged += new System.EventHandler(this.cbKGDeleteGroup_CheckedChanged);
            // 
            // cbKGDeleteAll
            // 
            cbKGDeleteAll.Location = new System.Drawing.Point(80, 120);
            cbKGDeleteAll.Name = "cbKGDeleteAll";
            cbKGDeleteAll.Size = new System.Drawing.Size(16, 24);
            cbKGDeleteAll.TabIndex = 14;
            cbKGDeleteAll.CheckedChanged += new System.EventHandler(this.cbKGDeleteAll_CheckedChanged);
            // 
            // cbKGModifyUser
            // 
            cbKGModifyUser.Location = new System.Drawing.Point(220, 96);
            cbKGModifyUser.Name = "cbKGModifyUser";
            cbKGModifyUser.Size = new System.Drawing.Size(16, 24);
            cbKGModifyUser.TabIndex = 13;
            cbKGModifyUser.CheckedChanged += new System.EventHandler(this.cbKGModifyUser_CheckedChanged);
            // 
            // cbKGModifyGroup
            // 
            cbKGModifyGroup.Location = new System.Drawing.Point(146, 96);
            cbKGModifyGroup.Name = "cbKGModifyGroup";
            cbKGModifyGroup.Size = new System.Drawing.Size(20, 24);
            cbKGModifyGroup.TabIndex = 12;
            cbKGModifyGroup.CheckedChanged += new System.EventHandler(this.cbKGModifyGroup_CheckedChanged);
            // 
            // cbKGModifyAll
            // 
            cbKGModifyAll.Location = new System.Drawing.Point(80, 96);
            cbKGModifyAll.Name = "cbKGModifyAll";
            cbKGModifyAll.Size = new System.Drawing.Size(16, 24);
            cbKGModifyAll.TabIndex = 11;
            cbKGModifyAll.CheckedChanged += new System.EventHandler(this.cbKGModifyAll_CheckedChanged);
            // 
            // cbKGCreate
            // 
            cbKGCreate.Location = new System.Drawing.Point(80, 24);
            cbKGCreate.Name = "cbKGCreate";
            cbKGCreate.Size = new System.Drawing.Size(16, 24);
            cbKGCreate.TabIndex = 9;
            // 
            // label83
            // 
            label83.Location = new System.Drawing.Point(8, 96);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(48, 23);
            label83.TabIndex = 6;
            label83.Text = "Modify";
            label83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label84
            // 
            label84.Location = new System.Drawing.Point(8, 120);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(48, 23);
            label84.TabIndex = 5;
            label84.Text = "Delete";
            label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label85
            // 
            label85.Location = new System.Drawing.Point(8, 48);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(48, 23);
            label85.TabIndex = 4;
            label85.Text = "Import";
            label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label86
            // 
            label86.Location = new System.Drawing.Point(8, 24);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(48, 23);
            label86.TabIndex = 3;
            label86.Text = "Create";
            label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lKGUser
            // 
            lKGUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKGUser.Location = new System.Drawing.Point(200, 72);
            lKGUser.Name = "lKGUser";
            lKGUser.Size = new System.Drawing.Size(56, 23);
            lKGUser.TabIndex = 2;
            lKGUser.Text = "User";
            lKGUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKGUser.DoubleClick += new System.EventHandler(this.lKGUser_DoubleClick);
            // 
            // lKGGroup
            // 
            lKGGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKGGroup.Location = new System.Drawing.Point(128, 72);
            lKGGroup.Name = "lKGGroup";
            lKGGroup.Size = new System.Drawing.Size(56, 23);
            lKGGroup.TabIndex = 1;
            lKGGroup.Text = "Group(s)";
            lKGGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKGGroup.DoubleClick += new System.EventHandler(this.lKGGroup_DoubleClick);
            // 
            // lKGAll
            // 
            lKGAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lKGAll.Location = new System.Drawing.Point(72, 72);
            lKGAll.Name = "lKGAll";
            lKGAll.Size = new System.Drawing.Size(32, 23);
            lKGAll.TabIndex = 0;
            lKGAll.Text = "All";
            lKGAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lKGAll.DoubleClick += new System.EventHandler(this.lKGAll_DoubleClick);
            // 
            // gbLS
            // 
            gbLS.Controls.Add(cbLSPublishNone);
            gbLS.Controls.Add(cbLSPublishUser);
            gbLS.Controls.Add(cbLSPublishGroup);
            gbLS.Controls.Add(cbLSPublishAll);
            gbLS.Controls.Add(label20);
            gbLS.Controls.Add(cbLSViewNone);
            gbLS.Controls.Add(cbLSViewUser);
            gbLS.Controls.Add(cbLSViewGroup);
            gbLS.Controls.Add(cbLSViewAll);
            gbLS.Controls.Add(label70);
            gbLS.Controls.Add(cbLSDeleteNone);
            gbLS.Controls.Add(cbLSModifyNone);
            gbLS.Controls.Add(lLSNone);
            gbLS.Controls.Add(cbLSExport);
            gbLS.Controls.Add(label55);
            gbLS.Controls.Add(cbLSImport);
            gbLS.Controls.Add(cbLSDeleteUser);
            gbLS.Controls.Add(cbLSDeleteGroup);
            gbLS.Controls.Add(cbLSDeleteAll);
            gbLS.Controls.Add(cbLSModifyUser);
            gbLS.Controls.Add(cbLSModifyGroup);
            gbLS.Controls.Add(cbLSModifyAll);
            gbLS.Controls.Add(cbLSCreate);
            gbLS.Controls.Add(label57);
            gbLS.Controls.Add(label58);
            gbLS.Controls.Add(label59);
            gbLS.Controls.Add(label60);
            gbLS.Controls.Add(lLSUser);
            gbLS.Controls.Add(lLSGroup);
            gbLS.Controls.Add(lLSAll);
            gbLS.Location = new System.Drawing.Point(43, 139);
            gbLS.Name = "gbLS";
            gbLS.Size = new System.Drawing.Size(328, 224);
            gbLS.TabIndex = 10;
            gbLS.TabStop = false;
            gbLS.Text = "Log Sheet";
            // 
            // cbLSPublishNone
            // 
            cbLSPublishNone.Checked = true;
            cbLSPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLSPublishNone.Location = new System.Drawing.Point(284, 168);
            cbLSPublishNone.Name = "cbLSPublishNone";
            cbLSPublishNone.Size = new System.Drawing.Size(16, 24);
            cbLSPublishNone.TabIndex = 48;
            cbLSPublishNone.CheckedChanged += new System.EventHandler(this.cbLSPublishNone_CheckedChanged);
            // 
            // cbLSPublishUser
            // 
            cbLSPublishUser.Location = new System.Drawing.Point(220, 168);
            cbLSPublishUser.Name = "cbLSPublishUser";
            cbLSPublishUser.Size = new System.Drawing.Size(16, 24);
            cbLSPublishUser.TabIndex = 47;
            cbLSPublishUser.CheckedChanged += new System.EventHandler(this.cbLSPublishUser_CheckedChanged);
            // 
            // cbLSPublishGroup
            // 
            cbLSPublishGroup.Location = new System.Drawing.Point(146, 168);
            cbLSPublishGroup.Name = "cbLSPublishGroup";
            cbLSPublishGroup.Size = new System.Drawing.Size(20, 24);
            cbLSPublishGroup.TabIndex = 46;
            cbLSPublishGroup.CheckedChanged += new System.EventHandler(this.cbLSPublishGroup_CheckedChanged);
            // 
            // cbLSPublishAll
            // 
            cbLSPublishAll.Location = new System.Drawing.Point(80, 168);
            cbLSPublishAll.Name = "cbLSPublishAll";
            cbLSPublishAll.Size = new System.Drawing.Size(16, 24);
            cbLSPublishAll.TabIndex = 45;
            cbLSPublishAll.CheckedChanged += new System.EventHandler(this.cbLSPublishAll_CheckedChanged);
            // 
            // label20
            // 
            label20.Location = new System.Drawing.Point(8, 168);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(48, 23);
            label20.TabIndex = 44;
            label20.Text = "Publish";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLSViewNone
            // 
            cbLSViewNone.Checked = true;
            cbLSViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLSViewNone.Location = new System.Drawing.Point(284, 192);
            cbLSViewNone.Name = "cbLSViewNone";
            cbLSViewNone.Size = new System.Drawing.Size(16, 24);
            cbLSViewNone.TabIndex = 42;
            cbLSViewNone.CheckedChanged += new System.EventHandler(this.cbLSViewNone_CheckedChanged);
            // 
            // cbLSViewUser
            // 
            cbLSViewUser.Location = new System.Drawing.Point(220, 192);
            cbLSViewUser.Name = "cbLSViewUser";
            cbLSViewUser.Size = new System.Drawing.Size(16, 24);
            cbLSViewUser.TabIndex = 43;
            cbLSViewUser.CheckedChanged += new System.EventHandler(this.cbLSViewUser_CheckedChanged);
            // 
            // cbLSViewGroup
            // 
            cbLSViewGroup.Location = new System.Drawing.Point(146, 192);
            cbLSViewGroup.Name = "cbLSViewGroup";
            cbLSViewGroup.Size = new System.Drawing.Size(20, 24);
            cbLSViewGroup.TabIndex = 41;
            cbLSViewGroup.CheckedChanged += new System.EventHandler(this.cbLSViewGroup_CheckedChanged);
            // 
            // cbLSViewAll
            // 
            cbLSViewAll.Location = new System.Drawing.Point(80, 192);
            cbLSViewAll.Name = "cbLSViewAll";
            cbLSViewAll.Size = new System.Drawing.Size(16, 24);
            cbLSViewAll.TabIndex = 40;
            cbLSViewAll.CheckedChanged += new System.EventHandler(this.cbLSViewAll_CheckedChanged);
            // 
            // label70
            // 
            label70.Location = new System.Drawing.Point(8, 192);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(48, 23);
            label70.TabIndex = 39;
            label70.Text = "Visibility";
            label70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLSDeleteNone
            // 
            cbLSDeleteNone.Checked = true;
            cbLSDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLSDeleteNone.Location = new System.Drawing.Point(284, 144);
            cbLSDeleteNone.Name = "cbLSDeleteNone";
            cbLSDeleteNone.Size = new System.Drawing.Size(16, 24);
            cbLSDeleteNone.TabIndex = 31;
            cbLSDeleteNone.CheckedChanged += new System.EventHandler(this.cbLSDeleteNone_CheckedChanged);
            // 
            // cbLSModifyNone
            // 
            cbLSModifyNone.Checked = true;
            cbLSModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbLSModifyNone.Location = new System.Drawing.Point(284, 120);
            cbLSModifyNone.Name = "cbLSModifyNone";
            cbLSModifyNone.Size = new System.Drawing.Size(16, 24);
            cbLSModifyNone.TabIndex = 30;
            cbLSModifyNone.CheckedChanged += new System.EventHandler(this.cbLSModifyNone_CheckedChanged);
            // 
            // lLSNone
            // 
            lLSNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lLSNone.Location = new System.Drawing.Point(264, 96);
            lLSNone.Name = "lLSNone";
            lLSNone.Size = new System.Drawing.Size(56, 23);
            lLSNone.TabIndex = 29;
            lLSNone.Text = "None";
            lLSNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lLSNone.DoubleClick += new System.EventHandler(this.lLSNone_DoubleClick);
            // 
            // cbLSExport
            // 
            cbLSExport.Location = new System.Drawing.Point(80, 72);
            cbLSExport.Name = "cbLSExport";
            cbLSExport.Size = new System.Drawing.Size(16, 24);
            cbLSExport.TabIndex = 21;
            // 
            // label55
            // 
            label55.Location = new System.Drawing.Point(8, 72);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(48, 23);
            label55.TabIndex = 20;
            label55.Text = "Export";
            label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLSImport
            // 
            cbLSImport.Location = new System.Drawing.Point(80, 48);
            cbLSImport.Name = "cbLSImport";
            cbLSImport.Size = new System.Drawing.Size(16, 24);
            cbLSImport.TabIndex = 17;
            // 
            // cbLSDeleteUser
            // 
            cbLSDeleteUser.Location = new System.Drawing.Point(220, 144);
            cbLSDeleteUser.Name = "cbLSDeleteUser";
            cbLSDeleteUser.Size = new System.Drawing.Size(16, 24);
            cbLSDeleteUser.TabIndex = 16;
            cbLSDeleteUser.CheckedChanged += new System.EventHandler(this.cbLSDeleteUser_CheckedChanged);
            // 
            // cbLSDeleteGroup
            // 
            cbLSDeleteGroup.Location = new System.Drawing.Point(146, 144);
            cbLSDeleteGroup.Name = "cbLSDeleteGroup";
            cbLSDeleteGroup.Size = new System.Drawing.Size(20, 24);
            cbLSDeleteGroup.TabIndex = 15;
            cbLSDeleteGroup.CheckedChanged += new System.EventHandler(this.cbLSDeleteGroup_CheckedChanged);
            // 
            // cbLSDeleteAll
            // 
            cbLSDeleteAll.Location = new System.Drawing.Point(80, 144);
            cbLSDeleteAll.Name = "cbLSDeleteAll";
            cbLSDeleteAll.Size = new System.Drawing.Size(16, 24);
            cbLSDeleteAll.TabIndex = 14;
            cbLSDeleteAll.CheckedChanged += new System.EventHandler(this.cbLSDeleteAll_CheckedChanged);
            // 
            // cbLSModifyUser
            // 
            cbLSModifyUser.Location = new System.Drawing.Point(220, 120);
            cbLSModifyUser.Name = "cbLSModifyUser";
            cbLSModifyUser.Size = new System.Drawing.Size(16, 24);
            cbLSModifyUser.TabIndex = 13;
            cbLSModifyUser.CheckedChanged += new System.EventHandler(this.cbLSModifyUser_CheckedChanged);
            // 
            // cbLSModifyGroup
            // 
            cbLSModifyGroup.Location = new System.Drawing.Point(146, 120);
            cbLSModifyGroup.Name = "cbLSModifyGroup";
            cbLSModifyGroup.Size = new System.Drawing.Size(20, 24);
            cbLSModifyGroup.TabIndex = 12;
            cbLSModifyGroup.CheckedChanged += new System.EventHandler(this.cbLSModifyGroup_CheckedChanged);
            // 
            // cbLSModifyAll
            // 
            cbLSModifyAll.Location = new System.Drawing.Point(80, 120);
            cbLSModifyAll.Name = "cbLSModifyAll";
            cbLSModifyAll.Size = new System.Drawing.Size(16, 24);
            cbLSModifyAll.TabIndex = 11;
            cbLSModifyAll.CheckedChanged += new System.EventHandler(this.cbLSModifyAll_CheckedChanged);
            // 
            // cbLSCreate
            // 
            cbLSCreate.Location = new System.Drawing.Point(80, 24);
            cbLSCreate.Name = "cbLSCreate";
            cbLSCreate.Size = new System.Drawing.Size(16, 24);
            cbLSCreate.TabIndex = 9;
            // 
            // label57
            // 
            label57.Location = new System.Drawing.Point(8, 120);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(48, 23);
            label57.TabIndex = 6;
            label57.Text = "Modify";
            label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            label58.Location = new System.Drawing.Point(8, 144);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(48, 23);
            label58.TabIndex = 5;
            label58.Text = "Delete";
            label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label59
            // 
            label59.Location = new System.Drawing.Point(8, 48);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(48, 23);
            label59.TabIndex = 4;
            label59.Text = "Import";
            label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label60
            // 
            label60.Location = new System.Drawing.Point(8, 24);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(48, 23);
            label60.TabIndex = 3;
            label60.Text = "Create";
            label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lLSUser
            // 
            lLSUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lLSUser.Location = new System.Drawing.Point(200, 96);
            lLSUser.Name = "lLSUser";
            lLSUser.Size = new System.Drawing.Size(56, 23);
            lLSUser.TabIndex = 2;
            lLSUser.Text = "User";
            lLSUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lLSUser.DoubleClick += new System.EventHandler(this.lLSUser_DoubleClick);
            // 
            // lLSGroup
            // 
            lLSGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lLSGroup.Location = new System.Drawing.Point(128, 96);
            lLSGroup.Name = "lLSGroup";
            lLSGroup.Size = new System.Drawing.Size(56, 23);
            lLSGroup.TabIndex = 1;
            lLSGroup.Text = "Group(s)";
            lLSGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lLSGroup.DoubleClick += new System.EventHandler(this.lLSGroup_DoubleClick);
            // 
            // lLSAll
            // 
            lLSAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lLSAll.Location = new System.Drawing.Point(72, 96);
            lLSAll.Name = "lLSAll";
            lLSAll.Size = new System.Drawing.Size(32, 23);
            lLSAll.TabIndex = 0;
            lLSAll.Text = "All";
            lLSAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lLSAll.DoubleClick += new System.EventHandler(this.lLSAll_DoubleClick);
            // 
            // label32
            // 
            label32.Location = new System.Drawing.Point(152, 112);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(1088, 24);
            label32.TabIndex = 22;
            label32.Text = "the user can not delete/modify/... an element.";
            // 
            // label71
            // 
            label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label71.Location = new System.Drawing.Point(64, 112);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(72, 23);
            label71.TabIndex = 21;
            label71.Text = "None :";
            // 
            // label72
            // 
            label72.Location = new System.Drawing.Point(152, 88);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(1088, 40);
            label72.TabIndex = 20;
            label72.Text = "the user can only delete/modify/... an element he has created.";
            // 
            // label73
            // 
            label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label73.Location = new System.Drawing.Point(64, 88);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(72, 23);
            label73.TabIndex = 19;
            label73.Text = "User :";
            // 
            // label74
            // 
            label74.Location = new System.Drawing.Point(152, 64);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(1032, 32);
            label74.TabIndex = 18;
            label74.Text = "the user can only delete/modify/... an element created by a member of the group(s" +
                ") he belongs to.";
            // 
            // label75
            // 
            label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label75.Location = new System.Drawing.Point(64, 64);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(96, 23);
            label75.TabIndex = 17;
            label75.Text = "Group(s) :";
            // 
            // label76
            // 
            label76.Location = new System.Drawing.Point(152, 40);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(1032, 32);
            label76.TabIndex = 16;
            label76.Text = "the user can delete/modify/... an element whoever is the owner of this element.";
            // 
            // label77
            // 
            label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label77.Location = new System.Drawing.Point(64, 40);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(72, 23);
            label77.TabIndex = 15;
            label77.Text = "All :";
            // 
            // label78
            // 
            label78.Location = new System.Drawing.Point(40, 16);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(472, 40);
            label78.TabIndex = 14;
            label78.Text = "Define all actions the user is allowed to perform for each type of elements :";
            // 
            // tabTarget
            // 
            tabTarget.BackColor = System.Drawing.Color.Transparent;
            tabTarget.Controls.Add(gbRestoreToXT);
            tabTarget.Controls.Add(label108);
            tabTarget.Controls.Add(label129);
            tabTarget.Controls.Add(label130);
            tabTarget.Controls.Add(label131);
            tabTarget.Controls.Add(label132);
            tabTarget.Controls.Add(label133);
            tabTarget.Controls.Add(label134);
            tabTarget.Controls.Add(label135);
            tabTarget.Controls.Add(label136);
            tabTarget.Controls.Add(groupBox15);
            tabTarget.Location = new System.Drawing.Point(4, 22);
            tabTarget.Name = "tabTarget";
            tabTarget.Size = new System.Drawing.Size(1272, 598);
            tabTarget.TabIndex = 9;
            tabTarget.Text = "Targets and Restore";
            tabTarget.UseVisualStyleBackColor = true;
            // 
            // gbRestoreToXT
            // 
            gbRestoreToXT.Controls.Add(cbRestoreViewNone);
            gbRestoreToXT.Controls.Add(cbRestoreViewGroup);
            gbRestoreToXT.Controls.Add(cbRestoreViewAll);
            gbRestoreToXT.Controls.Add(label107);
            gbRestoreToXT.Controls.Add(label114);
            gbRestoreToXT.Controls.Add(label127);
            gbRestoreToXT.Controls.Add(label128);
            gbRestoreToXT.Location = new System.Drawing.Point(472, 187);
            gbRestoreToXT.Name = "gbRestoreToXT";
            gbRestoreToXT.Size = new System.Drawing.Size(192, 224);
            gbRestoreToXT.TabIndex = 23;
            gbRestoreToXT.TabStop = false;
            gbRestoreToXT.Text = "Restore to XT";
            // 
            // cbRestoreViewNone
            // 
            cbRestoreViewNone.Checked = true;
            cbRestoreViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbRestoreViewNone.Location = new System.Drawing.Point(146, 125);
            cbRestoreViewNone.Name = "cbRestoreViewNone";
            cbRestoreViewNone.Size = new System.Drawing.Size(16, 24);
            cbRestoreViewNone.TabIndex = 68;
            cbRestoreViewNone.CheckedChanged += new System.EventHandler(this.cbRestoreViewNone_CheckedChanged);
            // 
            // cbRestoreViewGroup
            // 
            cbRestoreViewGroup.Location = new System.Drawing.Point(28, 61);
            cbRestoreViewGroup.Name = "cbRestoreViewGroup";
            cbRestoreViewGroup.Size = new System.Drawing.Size(20, 24);
            cbRestoreViewGroup.TabIndex = 67;
            cbRestoreViewGroup.Visible = false;
            cbRestoreViewGroup.CheckedChanged += new System.EventHandler(this.cbRestoreViewGroup_CheckedChanged);
            // 
            // cbRestoreViewAll
            // 
            cbRestoreViewAll.Location = new System.Drawing.Point(80, 125);
            cbRestoreViewAll.Name = "cbRestoreViewAll";
            cbRestoreViewAll.Size = new System.Drawing.Size(16, 24);
            cbRestoreViewAll.TabIndex = 66;
            cbRestoreViewAll.CheckedChanged += new System.EventHandler(this.cbRestoreViewAll_CheckedChanged);
            // 
            // label107
            // 
            label107.Location = new System.Drawing.Point(8, 125);
            label107.Name = "label107";
            label107.Size = new System.Drawing.Size(48, 23);
            label107.TabIndex = 65;
            label107.Text = "Visibility";
            label107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label114
            // 
            label114.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label114.Location = new System.Drawing.Point(126, 92);
            label114.Name = "label114";
            label114.Size = new System.Drawing.Size(56, 23);
            label114.TabIndex = 61;
            label114.Text = "None";
            label114.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label127
            // 
            label127.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label127.Location = new System.Drawing.Point(8, 28);
            label127.Name = "label127";
            label127.Size = new System.Drawing.Size(109, 23);
            label127.TabIndex = 45;
            label127.Text = "[hidden] Group(s)";
            label127.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label127.Visible = false;
            // 
            // label128
            // 
            label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label128.Location = new System.Drawing.Point(72, 92);
            label128.Name = "label128";
            label128.Size = new System.Drawing.Size(32, 23);
            label128.TabIndex = 44;
            label128.Text = "All";
            label128.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label108
            // 
            label108.Location = new System.Drawing.Point(152, 112);
            label108.Name = "label108";
            label108.Size = new System.Drawing.Size(1088, 24);
            label108.TabIndex = 22;
            label108.Text = "the user can not delete/modify/... an element.";
            // 
            // label129
            // 
            label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label129.Location = new System.Drawing.Point(64, 112);
            label129.Name = "label129";
            label129.Size = new System.Drawing.Size(72, 23);
            label129.TabIndex = 21;
            label129.Text = "None :";
            // 
            // label130
            // 
            label130.Location = new System.Drawing.Point(152, 88);
            label130.Name = "label130";
            label130.Size = new System.Drawing.Size(1088, 40);
            label130.TabIndex = 20;
            label130.Text = "the user can only delete/modify/... an element he has created.";
            // 
            // label131
            // 
            label131.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label131.Location = new System.Drawing.Point(64, 88);
            label131.Name = "label131";
            label131.Size = new System.Drawing.Size(72, 23);
            label131.TabIndex = 19;
            label131.Text = "User :";
            // 
            // label132
            // 
            label132.Location = new System.Drawing.Point(152, 64);
            label132.Name = "label132";
            label132.Size = new System.Drawing.Size(1032, 32);
            label132.TabIndex = 18;
            label132.Text = "the user can only delete/modify/... an element created by a member of the group(s" +
                ") he belongs to.";
            // 
            // label133
            // 
            label133.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label133.Location = new System.Drawing.Point(64, 64);
            label133.Name = "label133";
            label133.Size = new System.Drawing.Size(96, 23);
            label133.TabIndex = 17;
            label133.Text = "Group(s) :";
            // 
            // label134
            // 
            label134.BackColor = System.Drawing.SystemColors.Control;
            label134.Location = new System.Drawing.Point(152, 40);
            label134.Name = "label134";
            label134.Size = new System.Drawing.Size(1032, 32);
            label134.TabIndex = 16;
            label134.Text = "the user can delete/modify/... an element whoever is the owner of this element.";
            // 
            // label135
            // 
            label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label135.Location = new System.Drawing.Point(64, 40);
            label135.Name = "label135";
            label135.Size = new System.Drawing.Size(72, 23);
            label135.TabIndex = 15;
            label135.Text = "All :";
            // 
            // label136
            // 
            label136.Location = new System.Drawing.Point(40, 16);
            label136.Name = "label136";
            label136.Size = new System.Drawing.Size(472, 40);
            label136.TabIndex = 14;
            label136.Text = "Define all actions the user is allowed to perform for each type of elements :";
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(cbTargetViewNone);
            groupBox15.Controls.Add(cbTargetViewUser);
            groupBox15.Controls.Add(cbTargetViewGroup);
            groupBox15.Controls.Add(cbTargetViewAll);
            groupBox15.Controls.Add(label105);
            groupBox15.Controls.Add(cbTargetDeleteNone);
            groupBox15.Controls.Add(lTargetNone);
            groupBox15.Controls.Add(cbTargetDeleteUser);
            groupBox15.Controls.Add(cbTargetDeleteGroup);
            groupBox15.Controls.Add(cbTargetDeleteAll);
            groupBox15.Controls.Add(cbTargetCreate);
            groupBox15.Controls.Add(label109);
            groupBox15.Controls.Add(label110);
            groupBox15.Controls.Add(lTargetUser);
            groupBox15.Controls.Add(lTargetGroup);
            groupBox15.Controls.Add(lTargetAll);
            groupBox15.Location = new System.Drawing.Point(28, 187);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new System.Drawing.Size(328, 224);
            groupBox15.TabIndex = 0;
            groupBox15.TabStop = false;
            groupBox15.Text = "Targets";
            // 
            // cbTargetViewNone
            // 
            cbTargetViewNone.Checked = true;
            cbTargetViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            cbTargetViewNone.Location = new System.Drawing.Point(284, 125);
            cbTargetViewNone.Name = "cbTargetViewNone";
            cbTargetViewNone.Size = new System.Drawing.Size(16, 24);
            cbTargetViewNone.TabIndex = 68;
            cbTargetViewNone.CheckedChanged += new System.EventHandler(this.cbTargetViewNone_CheckedChanged);
            // 
            // cbTargetViewUser
            // 
            cbTargetViewUser.Location = new System.Drawing.Point(220, 125);
            cbTargetViewUser.Name = "cbTargetViewUser";
            cbTargetViewUser.Size = new System.Drawing.Size(16, 24);
            cbTargetViewUser.TabIndex = 69;
            cbTargetViewUser.CheckedChanged += new System.EventHandler(this.cbTargetViewUser_CheckedChanged);
            // 
            // cbTargetViewGroup
            // 
            cbTargetViewGroup.Location = new System.Drawing.Point(146, 125);
            cbTargetViewGroup.Name = "cbTargetViewGroup";
            cbTargetViewGroup.Size = new System.Drawing.Size(20, 24);
            cbTargetViewGroup.TabIndex = 67;
            cbTargetViewGroup.CheckedChanged += new System.EventHandler(this.cbTargetViewGroup_CheckedChanged);
            // 
            // cbTargetViewAll
            // 
            cbTargetViewAll.Location = new System.Drawing.Point(80, 125);
            cbTargetViewAll.Name = "cbTargetViewAll";
            cbTargetViewAll.Size = new System.Drawing.Size(16, 24);
            cbTargetViewAll.TabIndex = 66;
            cbTargetViewAll.CheckedChanged += new System.EventHandler(this.cbTargetViewAll_CheckedChanged);
            // 
            // label105
            // 
            label105.Location = new System.Drawing.Point(8, 125);
            label105.Name = "label105";
        }
        #endregion
    }
}
