namespace MetadataUI
{
    partial class ProfileManagement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileManagement));
            this.tabProfiles = new System.Windows.Forms.TabControl();
            this.tabPageProfiles = new System.Windows.Forms.TabPage();
            this.cbFilterApply = new System.Windows.Forms.ComboBox();
            this.lblApplyTo = new System.Windows.Forms.Label();
            this.listProfiles = new System.Windows.Forms.ListView();
            this.colHeaderDefault = new System.Windows.Forms.ColumnHeader();
            this.ColHeaderNameProfile = new System.Windows.Forms.ColumnHeader();
            this.ColHeaderDescriptionProfile = new System.Windows.Forms.ColumnHeader();
            this.colHeaderCreationDate = new System.Windows.Forms.ColumnHeader();
            this.cmsProfileManagement = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsNewProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectedProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsEditProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdCopyProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemUndelete = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSearchProfile = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.tabPageLogsheet = new System.Windows.Forms.TabPage();
            this.cbLogsheetProfileApplyTo = new System.Windows.Forms.ComboBox();
            this.lbLogsheetProfileApplyTo = new System.Windows.Forms.Label();
            this.txtLogsheetProfileSearch = new System.Windows.Forms.TextBox();
            this.lbLogsheetProfileSearch = new System.Windows.Forms.Label();
            this.lblLogsheetProfileExplanation = new System.Windows.Forms.Label();
            this.dgvLogsheetProfiles = new System.Windows.Forms.DataGridView();
            this.defaultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logsheetProfileIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.LogsheetProfileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.aKProfileIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AKProfileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.creationDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsLogsheetProfiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNewProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDeleteLogsheetProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.logsheetMetaProfileWrapperBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsBtnNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.importProfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectedProfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCurrentProfilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonFileLogsheet = new System.Windows.Forms.ToolStripDropDownButton();
            this.newLogsheetProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiImportProfiles = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectedProfilesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiexportCurrentProfilesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonEdit = new System.Windows.Forms.ToolStripDropDownButton();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabProfiles.SuspendLayout();
            this.tabPageProfiles.SuspendLayout();
            this.cmsProfileManagement.SuspendLayout();
            this.tabPageLogsheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogsheetProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogsheetProfileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AKProfileBindingSource)).BeginInit();
            this.cmsLogsheetProfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsheetMetaProfileWrapperBindingSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabProfiles
            // 
            this.tabProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabProfiles.Controls.Add(this.tabPageProfiles);
            this.tabProfiles.Controls.Add(this.tabPageLogsheet);
            this.tabProfiles.Location = new System.Drawing.Point(12, 34);
            this.tabProfiles.Name = "tabProfiles";
            this.tabProfiles.SelectedIndex = 0;
            this.tabProfiles.Size = new System.Drawing.Size(838, 593);
            this.tabProfiles.TabIndex = 0;
            this.tabProfiles.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabProfiles_Deselecting);
            this.tabProfiles.SelectedIndexChanged += new System.EventHandler(this.tabProfiles_SelectedIndexChanged_1);
            // 
            // tabPageProfiles
            // 
            this.tabPageProfiles.Controls.Add(this.cbFilterApply);
            this.tabPageProfiles.Controls.Add(this.lblApplyTo);
            this.tabPageProfiles.Controls.Add(this.listProfiles);
            this.tabPageProfiles.Controls.Add(this.txtSearchProfile);
            this.tabPageProfiles.Controls.Add(this.lblSearch);
            this.tabPageProfiles.Location = new System.Drawing.Point(4, 22);
            this.tabPageProfiles.Name = "tabPageProfiles";
            this.tabPageProfiles.Size = new System.Drawing.Size(830, 567);
            this.tabPageProfiles.TabIndex = 0;
            this.tabPageProfiles.Text = "Profiles";
            this.tabPageProfiles.UseVisualStyleBackColor = true;
            // 
            // cbFilterApply
            // 
            this.cbFilterApply.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterApply.FormattingEnabled = true;
            this.cbFilterApply.Location = new System.Drawing.Point(656, 18);
            this.cbFilterApply.Name = "cbFilterApply";
            this.cbFilterApply.Size = new System.Drawing.Size(162, 21);
            this.cbFilterApply.TabIndex = 1;
            // 
            // lblApplyTo
            // 
            this.lblApplyTo.Location = new System.Drawing.Point(544, 22);
            this.lblApplyTo.Name = "lblApplyTo";
            this.lblApplyTo.Size = new System.Drawing.Size(106, 13);
            this.lblApplyTo.TabIndex = 4;
            this.lblApplyTo.Text = "Apply To :";
            this.lblApplyTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // listProfiles
            // 
            this.listProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listProfiles.CheckBoxes = true;
            this.listProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderDefault,
            this.ColHeaderNameProfile,
            this.ColHeaderDescriptionProfile,
            this.colHeaderCreationDate});
            this.listProfiles.ContextMenuStrip = this.cmsProfileManagement;
            this.listProfiles.FullRowSelect = true;
            this.listProfiles.HideSelection = false;
            this.listProfiles.Location = new System.Drawing.Point(9, 45);
            this.listProfiles.Name = "listProfiles";
            this.listProfiles.Size = new System.Drawing.Size(823, 505);
            this.listProfiles.TabIndex = 2;
            this.listProfiles.UseCompatibleStateImageBehavior = false;
            this.listProfiles.View = System.Windows.Forms.View.Details;
            this.listProfiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listProfiles_MouseClick);
            this.listProfiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listProfiles_ColumnClick);
            this.listProfiles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listProfiles_ItemSelectionChanged);
            this.listProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listProfiles_KeyDown);
            // 
            // colHeaderDefault
            // 
            this.colHeaderDefault.Text = "Default";
            // 
            // ColHeaderNameProfile
            // 
            this.ColHeaderNameProfile.Text = "Name";
            this.ColHeaderNameProfile.Width = 188;
            // 
            // ColHeaderDescriptionProfile
            // 
            this.ColHeaderDescriptionProfile.Text = "Description";
            this.ColHeaderDescriptionProfile.Width = 366;
            // 
            // colHeaderCreationDate
            // 
            this.colHeaderCreationDate.Text = "Creation Date";
            this.colHeaderCreationDate.Width = 120;
            // 
            // cmsProfileManagement
            // 
            this.cmsProfileManagement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsNewProfile,
            this.exportSelectedProfileToolStripMenuItem,
            this.toolStripSeparator1,
            this.cmsEditProfile,
            this.toolStripSeparator2,
            this.cmdCopyProfile,
            this.MenuItemDelete,
            this.MenuItemUndelete});
            this.cmsProfileManagement.Name = "cmsGrid";
            this.cmsProfileManagement.Size = new System.Drawing.Size(195, 148);
            // 
            // cmsNewProfile
            // 
            this.cmsNewProfile.Name = "cmsNewProfile";
            this.cmsNewProfile.Size = new System.Drawing.Size(194, 22);
            this.cmsNewProfile.Text = "New";
            this.cmsNewProfile.Click += new System.EventHandler(this.cmsNewProfile_Click);
            // 
            // exportSelectedProfileToolStripMenuItem
            // 
            this.exportSelectedProfileToolStripMenuItem.Name = "exportSelectedProfileToolStripMenuItem";
            this.exportSelectedProfileToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.exportSelectedProfileToolStripMenuItem.Text = "Export Selected Profile";
            this.exportSelectedProfileToolStripMenuItem.Click += new System.EventHandler(this.exportSelectedProfilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // cmsEditProfile
            // 
            this.cmsEditProfile.Name = "cmsEditProfile";
            this.cmsEditProfile.Size = new System.Drawing.Size(194, 22);
            this.cmsEditProfile.Text = "Edit";
            this.cmsEditProfile.Click += new System.EventHandler(this.cmsEditProfile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(191, 6);
            // 
            // cmdCopyProfile
            // 
            this.cmdCopyProfile.Name = "cmdCopyProfile";
            this.cmdCopyProfile.Size = new System.Drawing.Size(194, 22);
            this.cmdCopyProfile.Text = "Copy";
            this.cmdCopyProfile.Click += new System.EventHandler(this.cmsCopyProfile_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(194, 22);
            this.MenuItemDelete.Text = "Delete";
            this.MenuItemDelete.Click += new System.EventHandler(this.cmsDeleteProfile_Click);
            // 
            // MenuItemUndelete
            // 
            this.MenuItemUndelete.Name = "MenuItemUndelete";
            this.MenuItemUndelete.Size = new System.Drawing.Size(194, 22);
            this.MenuItemUndelete.Text = "Undelete";
            this.MenuItemUndelete.Click += new System.EventHandler(this.cmsUnDeleteProfile_Click);
            // 
            // txtSearchProfile
            // 
            this.txtSearchProfile.Location = new System.Drawing.Point(74, 18);
            this.txtSearchProfile.Name = "txtSearchProfile";
            this.txtSearchProfile.Size = new System.Drawing.Size(300, 20);
            this.txtSearchProfile.TabIndex = 0;
            this.txtSearchProfile.TextChanged += new System.EventHandler(this.txtSearchClip_TextChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(6, 22);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(62, 13);
            this.lblSearch.TabIndex = 3;
            this.lblSearch.Text = "Search";
            // 
            // tabPageLogsheet
            // 
            this.tabPageLogsheet.Controls.Add(this.cbLogsheetProfileApplyTo);
            this.tabPageLogsheet.Controls.Add(this.lbLogsheetProfileApplyTo);
            this.tabPageLogsheet.Controls.Add(this.txtLogsheetProfileSearch);
            this.tabPageLogsheet.Controls.Add(this.lbLogsheetProfileSearch);
            this.tabPageLogsheet.Controls.Add(this.lblLogsheetProfileExplanation);
            this.tabPageLogsheet.Controls.Add(this.dgvLogsheetProfiles);
            this.tabPageLogsheet.Location = new System.Drawing.Point(4, 22);
            this.tabPageLogsheet.Name = "tabPageLogsheet";
            this.tabPageLogsheet.Size = new System.Drawing.Size(830, 567);
            this.tabPageLogsheet.TabIndex = 1;
            this.tabPageLogsheet.Text = "Logsheet profiles";
            this.tabPageLogsheet.UseVisualStyleBackColor = true;
            // 
            // cbLogsheetProfileApplyTo
            // 
            this.cbLogsheetProfileApplyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogsheetProfileApplyTo.FormattingEnabled = true;
            this.cbLogsheetProfileApplyTo.Location = new System.Drawing.Point(633, 64);
            this.cbLogsheetProfileApplyTo.Name = "cbLogsheetProfileApplyTo";
            this.cbLogsheetProfileApplyTo.Size = new System.Drawing.Size(162, 21);
            this.cbLogsheetProfileApplyTo.TabIndex = 2;
            // 
            // lbLogsheetProfileApplyTo
            // 
            this.lbLogsheetProfileApplyTo.Location = new System.Drawing.Point(510, 68);
            this.lbLogsheetProfileApplyTo.Name = "lbLogsheetProfileApplyTo";
            this.lbLogsheetProfileApplyTo.Size = new System.Drawing.Size(117, 13);
            this.lbLogsheetProfileApplyTo.TabIndex = 27;
            this.lbLogsheetProfileApplyTo.Text = "Apply To :";
            this.lbLogsheetProfileApplyTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLogsheetProfileSearch
            // 
            this.txtLogsheetProfileSearch.Location = new System.Drawing.Point(74, 64);
            this.txtLogsheetProfileSearch.Name = "txtLogsheetProfileSearch";
            this.txtLogsheetProfileSearch.Size = new System.Drawing.Size(300, 20);
            this.txtLogsheetProfileSearch.TabIndex = 1;
            this.txtLogsheetProfileSearch.TextChanged += new System.EventHandler(this.txtLogsheetProfileSearch_TextChanged);
            // 
            // lbLogsheetProfileSearch
            // 
            this.lbLogsheetProfileSearch.Location = new System.Drawing.Point(8, 68);
            this.lbLogsheetProfileSearch.Name = "lbLogsheetProfileSearch";
            this.lbLogsheetProfileSearch.Size = new System.Drawing.Size(60, 13);
            this.lbLogsheetProfileSearch.TabIndex = 26;
            this.lbLogsheetProfileSearch.Text = "Search";
            // 
            // lblLogsheetProfileExplanation
            // 
            this.lblLogsheetProfileExplanation.Location = new System.Drawing.Point(6, 12);
            this.lblLogsheetProfileExplanation.Name = "lblLogsheetProfileExplanation";
            this.lblLogsheetProfileExplanation.Size = new System.Drawing.Size(811, 36);
            this.lblLogsheetProfileExplanation.TabIndex = 1;
            this.lblLogsheetProfileExplanation.Text = "Define your logsheet profiles by giving them a name, a description and choosing " +
                "which profile to use for the logsheet User Fields and/or for the Automatic Keywo" +
                "rds.";
            this.lblLogsheetProfileExplanation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvLogsheetProfiles
            // 
            this.dgvLogsheetProfiles.AllowUserToAddRows = false;
            this.dgvLogsheetProfiles.AllowUserToDeleteRows = false;
            this.dgvLogsheetProfiles.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkGray;
            this.dgvLogsheetProfiles.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLogsheetProfiles.AutoGenerateColumns = false;
            this.dgvLogsheetProfiles.BackgroundColor = System.Drawing.Color.Gray;
            this.dgvLogsheetProfiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvLogsheetProfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLogsheetProfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.defaultDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.logsheetProfileIDDataGridViewTextBoxColumn,
            this.aKProfileIDDataGridViewTextBoxColumn,
            this.creationDateDataGridViewTextBoxColumn});
            this.dgvLogsheetProfiles.ContextMenuStrip = this.cmsLogsheetProfiles;
            this.dgvLogsheetProfiles.DataSource = this.logsheetMetaProfileWrapperBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLogsheetProfiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLogsheetProfiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLogsheetProfiles.Location = new System.Drawing.Point(6, 101);
            this.dgvLogsheetProfiles.Name = "dgvLogsheetProfiles";
            this.dgvLogsheetProfiles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvLogsheetProfiles.RowHeadersVisible = false;
            this.dgvLogsheetProfiles.RowHeadersWidth = 4;
            this.dgvLogsheetProfiles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgvLogsheetProfiles.RowTemplate.Height = 18;
            this.dgvLogsheetProfiles.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLogsheetProfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogsheetProfiles.Size = new System.Drawing.Size(811, 455);
            this.dgvLogsheetProfiles.TabIndex = 3;
            this.dgvLogsheetProfiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvLogsheetProfiles_MouseDown);
            this.dgvLogsheetProfiles.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvLogsheetProfiles_RowValidating);
            this.dgvLogsheetProfiles.Leave += new System.EventHandler(this.dgvLogsheetProfiles_Leave);
            this.dgvLogsheetProfiles.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogsheetProfiles_RowValidated);
            this.dgvLogsheetProfiles.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLogsheetProfiles_DataError);
            this.dgvLogsheetProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLogsheetProfiles_KeyDown);
            this.dgvLogsheetProfiles.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogsheetProfiles_CellClick);
            this.dgvLogsheetProfiles.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogsheetProfiles_CellValueChanged);
            this.dgvLogsheetProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // defaultDataGridViewTextBoxColumn
            // 
            this.defaultDataGridViewTextBoxColumn.DataPropertyName = "Default";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.NullValue = false;
            this.defaultDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.defaultDataGridViewTextBoxColumn.FalseValue = false;
            this.defaultDataGridViewTextBoxColumn.HeaderText = "Default";
            this.defaultDataGridViewTextBoxColumn.Name = "defaultDataGridViewTextBoxColumn";
            this.defaultDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.defaultDataGridViewTextBoxColumn.TrueValue = true;
            this.defaultDataGridViewTextBoxColumn.Width = 50;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.MaxInputLength = 64;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.MaxInputLength = 512;
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.Width = 180;
            // 
            // logsheetProfileIDDataGridViewTextBoxColumn
            // 
            this.logsheetProfileIDDataGridViewTextBoxColumn.DataPropertyName = "LogsheetProfileID";
            this.logsheetProfileIDDataGridViewTextBoxColumn.DataSource = this.LogsheetProfileBindingSource;
            this.logsheetProfileIDDataGridViewTextBoxColumn.DisplayMember = "Name";
            this.logsheetProfileIDDataGridViewTextBoxColumn.HeaderText = "Profile for Logsheet User Fields";
            this.logsheetProfileIDDataGridViewTextBoxColumn.Name = "logsheetProfileIDDataGridViewTextBoxColumn";
            this.logsheetProfileIDDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.logsheetProfileIDDataGridViewTextBoxColumn.ValueMember = "ID";
            this.logsheetProfileIDDataGridViewTextBoxColumn.Width = 180;
            // 
            // LogsheetProfileBindingSource
            // 
            this.LogsheetProfileBindingSource.DataSource = typeof(MetadataUI.ProfileWrapper);
            this.LogsheetProfileBindingSource.DataError += new System.Windows.Forms.BindingManagerDataErrorEventHandler(this.LogsheetProfileBindingSource_DataError);
            // 
            // aKProfileIDDataGridViewTextBoxColumn
            // 
            this.aKProfileIDDataGridViewTextBoxColumn.DataPropertyName = "AKProfileID";
            this.aKProfileIDDataGridViewTextBoxColumn.DataSource = this.AKProfileBindingSource;
            this.aKProfileIDDataGridViewTextBoxColumn.DisplayMember = "Name";
            this.aKProfileIDDataGridViewTextBoxColumn.HeaderText = "Profile for Automatic Keywords";
            this.aKProfileIDDataGridViewTextBoxColumn.Name = "aKProfileIDDataGridViewTextBoxColumn";
            this.aKProfileIDDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aKProfileIDDataGridViewTextBoxColumn.ValueMember = "ID";
            this.aKProfileIDDataGridViewTextBoxColumn.Width = 180;
            // 
            // AKProfileBindingSource
            // 
            this.AKProfileBindingSource.DataSource = typeof(MetadataUI.ProfileWrapper);
            this.AKProfileBindingSource.DataError += new System.Windows.Forms.BindingManagerDataErrorEventHandler(this.AKProfileBindingSource_DataError);
            // 
            // creationDateDataGridViewTextBoxColumn
            // 
            this.creationDateDataGridViewTextBoxColumn.DataPropertyName = "CreationDate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Format = "dd-MMM-yyyy";
            dataGridViewCellStyle4.NullValue = "01-Jan-1970";
            this.creationDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.creationDateDataGridViewTextBoxColumn.HeaderText = "Creation Date";
            this.creationDateDataGridViewTextBoxColumn.Name = "creationDateDataGridViewTextBoxColumn";
            this.creationDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.creationDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.creationDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // cmsLogsheetProfiles
            // 
            this.cmsLogsheetProfiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNewProfile,
            this.toolStripMenuItemExportProfile,
            this.toolStripMenuItemSeparator,
            this.toolStripMenuItemDeleteLogsheetProfile});
            this.cmsLogsheetProfiles.Name = "cmsGrid";
            this.cmsLogsheetProfiles.Size = new System.Drawing.Size(194, 76);
            this.cmsLogsheetProfiles.Opening += new System.ComponentModel.CancelEventHandler(this.cmsLogsheetProfiles_Opening);
            // 
            // toolStripMenuItemNewProfile
            // 
            this.toolStripMenuItemNewProfile.Name = "toolStripMenuItemNewProfile";
            this.toolStripMenuItemNewProfile.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItemNewProfile.Text = "New";
            this.toolStripMenuItemNewProfile.Click += new System.EventHandler(this.cmsNewMetaProfile_Click);
            // 
            // toolStripMenuItemExportProfile
            // 
            this.toolStripMenuItemExportProfile.Name = "toolStripMenuItemExportProfile";
            this.toolStripMenuItemExportProfile.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItemExportProfile.Text = "Export selected profile";
            this.toolStripMenuItemExportProfile.Click += new System.EventHandler(this.cmsExportMetaProfile_Click);
            // 
            // toolStripMenuItemSeparator
            // 
            this.toolStripMenuItemSeparator.Name = "toolStripMenuItemSeparator";
            this.toolStripMenuItemSeparator.Size = new System.Drawing.Size(190, 6);
            // 
            // toolStripMenuItemDeleteLogsheetProfile
            // 
            this.toolStripMenuItemDeleteLogsheetProfile.Name = "toolStripMenuItemDeleteLogsheetProfile";
            this.toolStripMenuItemDeleteLogsheetProfile.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItemDeleteLogsheetProfile.Text = "Delete";
            this.toolStripMenuItemDeleteLogsheetProfile.Click += new System.EventHandler(this.toolStripMenuItemDeleteLogsheetProfile_Click);
            // 
            // logsheetMetaProfileWrapperBindingSource
            // 
            this.logsheetMetaProfileWrapperBindingSource.DataSource = typeof(MetadataUI.LogsheetMetaProfileWrapper);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnFile,
            this.toolStripDropDownButtonFileLogsheet,
            this.toolStripDropDownButtonEdit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(862, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "tsProfileManagement";
            // 
            // tsBtnFile
            // 
            this.tsBtnFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBtnFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnNew,
            this.tsBtnEdit,
            this.importProfilesToolStripMenuItem,
            this.exportSelectedProfilesToolStripMenuItem,
            this.exportCurrentProfilesToolStripMenuItem});
            this.tsBtnFile.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFile.Image")));
            this.tsBtnFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFile.Name = "tsBtnFile";
            this.tsBtnFile.Size = new System.Drawing.Size(36, 22);
            this.tsBtnFile.Text = "File";
            // 
            // tsBtnNew
            // 
            this.tsBtnNew.Name = "tsBtnNew";
            this.tsBtnNew.Size = new System.Drawing.Size(198, 22);
            this.tsBtnNew.Text = "New";
            this.tsBtnNew.Click += new System.EventHandler(this.tsBtnNew_Click);
            // 
            // tsBtnEdit
            // 
            this.tsBtnEdit.Name = "tsBtnEdit";
            this.tsBtnEdit.Size = new System.Drawing.Size(198, 22);
            this.tsBtnEdit.Text = "Edit";
            this.tsBtnEdit.Click += new System.EventHandler(this.tsBtnEdit_Click);
            // 
            // importProfilesToolStripMenuItem
            // 
            this.importProfilesToolStripMenuItem.Name = "importProfilesToolStripMenuItem";
            this.importProfilesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.importProfilesToolStripMenuItem.Text = "Import Profiles";
            this.importProfilesToolStripMenuItem.Click += new System.EventHandler(this.tsBtnImport_Click);
            // 
            // exportSelectedProfilesToolStripMenuItem
            // 
            this.exportSelectedProfilesToolStripMenuItem.Name = "exportSelectedProfilesToolStripMenuItem";
            this.exportSelectedProfilesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.exportSelectedProfilesToolStripMenuItem.Text = "Export selected profiles";
            this.exportSelectedProfilesToolStripMenuItem.Click += new System.EventHandler(this.exportSelectedProfilesToolStripMenuItem_Click);
            // 
            // exportCurrentProfilesToolStripMenuItem
            // 
            this.exportCurrentProfilesToolStripMenuItem.Name = "exportCurrentProfilesToolStripMenuItem";
            this.exportCurrentProfilesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.exportCurrentProfilesToolStripMenuItem.Text = "Export Current Profiles";
            this.exportCurrentProfilesToolStripMenuItem.Click += new System.EventHandler(this.tsBtnExport_Click);
            // 
            // toolStripDropDownButtonFileLogsheet
            // 
            this.toolStripDropDownButtonFileLogsheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonFileLogsheet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newLogsheetProfileToolStripMenuItem,
            this.tmiImportProfiles,
            this.exportSelectedProfilesToolStripMenuItem1,
            this.tmiexportCurrentProfilesToolStripMenuItem1});
            this.toolStripDropDownButtonFileLogsheet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonFileLogsheet.Image")));
            this.toolStripDropDownButtonFileLogsheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonFileLogsheet.Name = "toolStripDropDownButtonFileLogsheet";
            this.toolStripDropDownButtonFileLogsheet.Size = new System.Drawing.Size(36, 22);
            this.toolStripDropDownButtonFileLogsheet.Text = "File";
            this.toolStripDropDownButtonFileLogsheet.Visible = false;
            // 
            // newLogsheetProfileToolStripMenuItem
            // 
            this.newLogsheetProfileToolStripMenuItem.Name = "newLogsheetProfileToolStripMenuItem";
            this.newLogsheetProfileToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.newLogsheetProfileToolStripMenuItem.Text = "New";
            this.newLogsheetProfileToolStripMenuItem.Click += new System.EventHandler(this.tsBtnNewMeta_Click);
            // 
            // tmiImportProfiles
            // 
            this.tmiImportProfiles.Name = "tmiImportProfiles";
            this.tmiImportProfiles.Size = new System.Drawing.Size(198, 22);
            this.tmiImportProfiles.Text = "Import Profiles";
            this.tmiImportProfiles.Click += new System.EventHandler(this.tsImportMeta_Click);
            // 
            // exportSelectedProfilesToolStripMenuItem1
            // 
            this.exportSelectedProfilesToolStripMenuItem1.Name = "exportSelectedProfilesToolStripMenuItem1";
            this.exportSelectedProfilesToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.exportSelectedProfilesToolStripMenuItem1.Text = "Export selected profiles";
            this.exportSelectedProfilesToolStripMenuItem1.Click += new System.EventHandler(this.exportSelectedProfilesToolStripMenuItem1_Click);
            // 
            // tmiexportCurrentProfilesToolStripMenuItem1
            // 
            this.tmiexportCurrentProfilesToolStripMenuItem1.Name = "tmiexportCurrentProfilesToolStripMenuItem1";
            this.tmiexportCurrentProfilesToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.tmiexportCurrentProfilesToolStripMenuItem1.Text = "Export Current Profiles";
            this.tmiexportCurrentProfilesToolStripMenuItem1.Click += new System.EventHandler(this.tsBtnExport_Click);
            // 
            // toolStripDropDownButtonEdit
            // 
            this.toolStripDropDownButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.undeleteToolStripMenuItem});
            this.toolStripDropDownButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonEdit.Image")));
            this.toolStripDropDownButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonEdit.Name = "toolStripDropDownButtonEdit";
            this.toolStripDropDownButtonEdit.Size = new System.Drawing.Size(38, 22);
            this.toolStripDropDownButtonEdit.Text = "Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.tsBtnCopy_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.tsBtnDelete_Click);
            // 
            // undeleteToolStripMenuItem
            // 
            this.undeleteToolStripMenuItem.Name = "undeleteToolStripMenuItem";
            this.undeleteToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.undeleteToolStripMenuItem.Text = "Undelete";
            this.undeleteToolStripMenuItem.Click += new System.EventHandler(this.tsBtnUnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(777, 633);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ProfileManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabProfiles);
            this.Controls.Add(this.btnOK);
            this.Location = new System.Drawing.Point(2, 20);
            this.Name = "ProfileManagement";
            this.Size = new System.Drawing.Size(862, 670);
            this.Load += new System.EventHandler(this.ProfileManagement_Load);
            this.tabProfiles.ResumeLayout(false);
            this.tabPageProfiles.ResumeLayout(false);
            this.tabPageProfiles.PerformLayout();
            this.cmsProfileManagement.ResumeLayout(false);
            this.tabPageLogsheet.ResumeLayout(false);
            this.tabPageLogsheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogsheetProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogsheetProfileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AKProfileBindingSource)).EndInit();
            this.cmsLogsheetProfiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logsheetMetaProfileWrapperBindingSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabProfiles;
        private System.Windows.Forms.TabPage tabPageProfiles;
        private System.Windows.Forms.TabPage tabPageLogsheet;
        private System.Windows.Forms.ListView listProfiles;
        private System.Windows.Forms.ColumnHeader ColHeaderNameProfile;
        private System.Windows.Forms.ColumnHeader ColHeaderDescriptionProfile;
        private System.Windows.Forms.TextBox txtSearchProfile;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton tsBtnFile;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonEdit;
        private System.Windows.Forms.ToolStripMenuItem exportSelectedProfilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsBtnNew;
        private System.Windows.Forms.ToolStripMenuItem tsBtnEdit;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undeleteToolStripMenuItem;
        private System.Windows.Forms.Label lblApplyTo;
        private System.Windows.Forms.ColumnHeader colHeaderDefault;
        private System.Windows.Forms.ColumnHeader colHeaderCreationDate;
        private System.Windows.Forms.ComboBox cbFilterApply;
        private System.Windows.Forms.ToolStripMenuItem importProfilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportCurrentProfilesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsProfileManagement;
        private System.Windows.Forms.ToolStripMenuItem cmsNewProfile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmsEditProfile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmdCopyProfile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUndelete;

        private System.Windows.Forms.DataGridView dgvLogsheetProfiles;
        private System.Windows.Forms.Label lblLogsheetProfileExplanation;

        private System.Windows.Forms.BindingSource LogsheetProfileBindingSource;
        private System.Windows.Forms.BindingSource AKProfileBindingSource;
        private System.Windows.Forms.BindingSource logsheetMetaProfileWrapperBindingSource;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonFileLogsheet;
        private System.Windows.Forms.ToolStripMenuItem newLogsheetProfileToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsLogsheetProfiles;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewProfile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportProfile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteLogsheetProfile;
        private System.Windows.Forms.ComboBox cbLogsheetProfileApplyTo;
        private System.Windows.Forms.Label lbLogsheetProfileApplyTo;
        private System.Windows.Forms.TextBox txtLogsheetProfileSearch;
        private System.Windows.Forms.Label lbLogsheetProfileSearch;
        private System.Windows.Forms.DataGridViewCheckBoxColumn defaultDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn logsheetProfileIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn aKProfileIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn creationDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripMenuItem tmiImportProfiles;
        private System.Windows.Forms.ToolStripMenuItem exportSelectedProfilesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tmiexportCurrentProfilesToolStripMenuItem1;




        private System.Windows.Forms.ToolStripMenuItem exportSelectedProfileToolStripMenuItem;

    }
}
