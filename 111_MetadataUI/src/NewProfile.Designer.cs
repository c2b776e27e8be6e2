namespace MetadataUI
{
    partial class NewProfile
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
            Destroy();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbSelectedUF = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvSelectedUF = new System.Windows.Forms.DataGridView();
            this.UFName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UFType2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAddNew = new LorviDor.IpdButton();
            this.gbAvailableUF = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvAvailableUF = new System.Windows.Forms.DataGridView();
            this.UFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UFType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new LorviDor.IpdButton();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnToRight = new LorviDor.IpdButton();
            this.btnToLeft = new LorviDor.IpdButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnSave = new LorviDor.IpdButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlControls.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbSelectedUF.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedUF)).BeginInit();
            this.gbAvailableUF.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvailableUF)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbGeneral.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.tableLayoutPanel2);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(748, 713);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gbSelectedUF, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbAvailableUF, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 153);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(742, 523);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbSelectedUF
            // 
            this.gbSelectedUF.Controls.Add(this.tableLayoutPanel5);
            this.gbSelectedUF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSelectedUF.Location = new System.Drawing.Point(400, 3);
            this.gbSelectedUF.Name = "gbSelectedUF";
            this.gbSelectedUF.Size = new System.Drawing.Size(339, 517);
            this.gbSelectedUF.TabIndex = 2;
            this.gbSelectedUF.TabStop = false;
            this.gbSelectedUF.Text = "Selected User Fields";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.dgvSelectedUF, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnAddNew, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(333, 498);
            this.tableLayoutPanel5.TabIndex = 0;
            this.tableLayoutPanel5.Tag = "2";
            // 
            // dgvSelectedUF
            // 
            this.dgvSelectedUF.AllowDrop = true;
            this.dgvSelectedUF.AllowUserToAddRows = false;
            this.dgvSelectedUF.AllowUserToDeleteRows = false;
            this.dgvSelectedUF.AllowUserToResizeRows = false;
            this.dgvSelectedUF.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelectedUF.ColumnHeadersVisible = false;
            this.dgvSelectedUF.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UFName2,
            this.UFType2,
            this.Edit});
            this.dgvSelectedUF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelectedUF.Location = new System.Drawing.Point(3, 3);
            this.dgvSelectedUF.Name = "dgvSelectedUF";
            this.dgvSelectedUF.ReadOnly = true;
            this.dgvSelectedUF.RowHeadersVisible = false;
            this.dgvSelectedUF.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelectedUF.ShowCellErrors = false;
            this.dgvSelectedUF.ShowCellToolTips = false;
            this.dgvSelectedUF.ShowEditingIcon = false;
            this.dgvSelectedUF.ShowRowErrors = false;
            this.dgvSelectedUF.Size = new System.Drawing.Size(327, 464);
            this.dgvSelectedUF.TabIndex = 0;
            this.dgvSelectedUF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvSelectedUF_MouseDown);
            this.dgvSelectedUF.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelectedUF_CellDoubleClick);
            this.dgvSelectedUF.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvSelectedUF_MouseMove);
            this.dgvSelectedUF.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvSelectedUF_DragOver);
            this.dgvSelectedUF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvSelectedUF_MouseUp);
            this.dgvSelectedUF.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSelectedUF_CellClick);
            this.dgvSelectedUF.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvSelectedUF_DragDrop);
            // 
            // UFName2
            // 
            this.UFName2.HeaderText = "Name";
            this.UFName2.MinimumWidth = 190;
            this.UFName2.Name = "UFName2";
            this.UFName2.ReadOnly = true;
            this.UFName2.Width = 190;
            // 
            // UFType2
            // 
            this.UFType2.HeaderText = "Type";
            this.UFType2.MinimumWidth = 75;
            this.UFType2.Name = "UFType2";
            this.UFType2.ReadOnly = true;
            this.UFType2.Width = 75;
            // 
            // Edit
            // 
            this.Edit.HeaderText = "Edit";
            this.Edit.Name = "Edit";
            this.Edit.ReadOnly = true;
            this.Edit.Width = 50;
            // 
            // btnAddNew
            // 
            this.btnAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNew.AutoCheck = false;
            this.btnAddNew.AutoPaintButton = true;
            this.btnAddNew.BackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAddNew.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAddNew.Checked = false;
            this.btnAddNew.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnAddNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddNew.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnAddNew.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAddNew.EnabledColorTo = System.Drawing.Color.White;
            this.btnAddNew.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNew.ForeColorButton = System.Drawing.Color.Black;
            this.btnAddNew.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnAddNew.IndexImageChecked = -1;
            this.btnAddNew.IndexImageDisable = -1;
            this.btnAddNew.IndexImageEnable = -1;
            this.btnAddNew.IndexImageMouseHover = -1;
            this.btnAddNew.LinkSurroundToAutoCheck = false;
            this.btnAddNew.Location = new System.Drawing.Point(160, 473);
            this.btnAddNew.MyImageList = null;
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.NextControlToFocus = null;
            this.btnAddNew.PreviousControlToFocus = null;
            this.btnAddNew.RadiusButton = 2F;
            this.btnAddNew.ResizeSurroundedButton = 4;
            this.btnAddNew.ShowFocus = true;
            this.btnAddNew.Size = new System.Drawing.Size(170, 22);
            this.btnAddNew.SpaceSeparator = false;
            this.btnAddNew.Surround = false;
            this.btnAddNew.SurroundAllow = false;
            this.btnAddNew.SurroundColor = System.Drawing.Color.Empty;
            this.btnAddNew.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnAddNew.TabIndex = 4;
            this.btnAddNew.Text = "Add new User Field";
            this.btnAddNew.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnAddNew.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAddNew.TextButton = "Add new User Field";
            this.btnAddNew.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // gbAvailableUF
            // 
            this.gbAvailableUF.Controls.Add(this.tableLayoutPanel6);
            this.gbAvailableUF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAvailableUF.Location = new System.Drawing.Point(3, 3);
            this.gbAvailableUF.Name = "gbAvailableUF";
            this.gbAvailableUF.Size = new System.Drawing.Size(339, 517);
            this.gbAvailableUF.TabIndex = 1;
            this.gbAvailableUF.TabStop = false;
            this.gbAvailableUF.Text = "Available User Fields";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.dgvAvailableUF, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.btnDelete, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(333, 498);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // dgvAvailableUF
            // 
            this.dgvAvailableUF.AllowDrop = true;
            this.dgvAvailableUF.AllowUserToAddRows = false;
            this.dgvAvailableUF.AllowUserToDeleteRows = false;
            this.dgvAvailableUF.AllowUserToResizeRows = false;
            this.dgvAvailableUF.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAvailableUF.ColumnHeadersVisible = false;
            this.dgvAvailableUF.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UFName,
            this.UFType});
            this.dgvAvailableUF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAvailableUF.Location = new System.Drawing.Point(3, 36);
            this.dgvAvailableUF.Name = "dgvAvailableUF";
            this.dgvAvailableUF.ReadOnly = true;
            this.dgvAvailableUF.RowHeadersVisible = false;
            this.dgvAvailableUF.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAvailableUF.ShowCellErrors = false;
            this.dgvAvailableUF.ShowCellToolTips = false;
            this.dgvAvailableUF.ShowEditingIcon = false;
            this.dgvAvailableUF.ShowRowErrors = false;
            this.dgvAvailableUF.Size = new System.Drawing.Size(327, 431);
            this.dgvAvailableUF.TabIndex = 2;
            this.dgvAvailableUF.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAvailableUF_CellDoubleClick);
            this.dgvAvailableUF.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvAvailableUF_MouseMove);
            this.dgvAvailableUF.DragOver += new System.Windows.Forms.DragEventHandler(this.dgvAvailableUF_DragOver);
            this.dgvAvailableUF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAvailableUF_KeyDown);
            this.dgvAvailableUF.SelectionChanged += new System.EventHandler(this.dgvAvailableUF_SelectionChanged);
            this.dgvAvailableUF.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvAvailableUF_DragDrop);
            // 
            // UFName
            // 
            this.UFName.HeaderText = "Name";
            this.UFName.MinimumWidth = 200;
            this.UFName.Name = "UFName";
            this.UFName.ReadOnly = true;
            this.UFName.Width = 200;
            // 
            // UFType
            // 
            this.UFType.HeaderText = "Type";
            this.UFType.MinimumWidth = 75;
            this.UFType.Name = "UFType";
            this.UFType.ReadOnly = true;
            this.UFType.Width = 75;
            // 
            // btnDelete
            // 
            this.btnDelete.AutoCheck = false;
            this.btnDelete.AutoPaintButton = true;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ButtonColorFrom = System.Drawing.Color.White;
            this.btnDelete.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnDelete.Checked = false;
            this.btnDelete.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnDelete.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnDelete.EnabledColorTo = System.Drawing.Color.White;
            this.btnDelete.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColorButton = System.Drawing.Color.Black;
            this.btnDelete.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnDelete.IndexImageChecked = -1;
            this.btnDelete.IndexImageDisable = -1;
            this.btnDelete.IndexImageEnable = -1;
            this.btnDelete.IndexImageMouseHover = -1;
            this.btnDelete.LinkSurroundToAutoCheck = false;
            this.btnDelete.Location = new System.Drawing.Point(3, 473);
            this.btnDelete.MyImageList = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NextControlToFocus = null;
            this.btnDelete.PreviousControlToFocus = null;
            this.btnDelete.RadiusButton = 2F;
            this.btnDelete.ResizeSurroundedButton = 4;
            this.btnDelete.ShowFocus = true;
            this.btnDelete.Size = new System.Drawing.Size(170, 22);
            this.btnDelete.SpaceSeparator = false;
            this.btnDelete.Surround = false;
            this.btnDelete.SurroundAllow = false;
            this.btnDelete.SurroundColor = System.Drawing.Color.Empty;
            this.btnDelete.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete Selected User Field(s)";
            this.btnDelete.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnDelete.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnDelete.TextButton = "Delete Selected User Field(s)";
            this.btnDelete.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.txtFilter, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblFilter, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(327, 27);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // txtFilter
            // 
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFilter.Location = new System.Drawing.Point(98, 3);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(226, 20);
            this.txtFilter.TabIndex = 2;
            this.txtFilter.TabStop = false;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(3, 7);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(89, 13);
            this.lblFilter.TabIndex = 13;
            this.lblFilter.Text = "Filter";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btnToRight, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnToLeft, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(348, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(46, 517);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // btnToRight
            // 
            this.btnToRight.AutoCheck = false;
            this.btnToRight.AutoPaintButton = true;
            this.btnToRight.BackColor = System.Drawing.Color.Transparent;
            this.btnToRight.ButtonColorFrom = System.Drawing.Color.White;
            this.btnToRight.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnToRight.Checked = false;
            this.btnToRight.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnToRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnToRight.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnToRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnToRight.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnToRight.EnabledColorTo = System.Drawing.Color.White;
            this.btnToRight.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToRight.ForeColorButton = System.Drawing.Color.Black;
            this.btnToRight.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnToRight.IndexImageChecked = -1;
            this.btnToRight.IndexImageDisable = -1;
            this.btnToRight.IndexImageEnable = -1;
            this.btnToRight.IndexImageMouseHover = -1;
            this.btnToRight.LinkSurroundToAutoCheck = false;
            this.btnToRight.Location = new System.Drawing.Point(3, 201);
            this.btnToRight.MyImageList = null;
            this.btnToRight.Name = "btnToRight";
            this.btnToRight.NextControlToFocus = null;
            this.btnToRight.PreviousControlToFocus = null;
            this.btnToRight.RadiusButton = 2F;
            this.btnToRight.ResizeSurroundedButton = 4;
            this.btnToRight.ShowFocus = true;
            this.btnToRight.Size = new System.Drawing.Size(40, 44);
            this.btnToRight.SpaceSeparator = false;
            this.btnToRight.Surround = false;
            this.btnToRight.SurroundAllow = false;
            this.btnToRight.SurroundColor = System.Drawing.Color.Empty;
            this.btnToRight.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnToRight.TabIndex = 14;
            this.btnToRight.TabStop = false;
            this.btnToRight.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnToRight.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnToRight.TextButton = "";
            this.btnToRight.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnToRight.Click += new System.EventHandler(this.btnToRight_Click);
            // 
            // btnToLeft
            // 
            this.btnToLeft.AutoCheck = false;
            this.btnToLeft.AutoPaintButton = true;
            this.btnToLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnToLeft.ButtonColorFrom = System.Drawing.Color.White;
            this.btnToLeft.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnToLeft.Checked = false;
            this.btnToLeft.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnToLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnToLeft.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnToLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnToLeft.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnToLeft.EnabledColorTo = System.Drawing.Color.White;
            this.btnToLeft.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToLeft.ForeColorButton = System.Drawing.Color.Black;
            this.btnToLeft.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnToLeft.IndexImageChecked = -1;
            this.btnToLeft.IndexImageDisable = -1;
            this.btnToLeft.IndexImageEnable = -1;
            this.btnToLeft.IndexImageMouseHover = -1;
            this.btnToLeft.LinkSurroundToAutoCheck = false;
            this.btnToLeft.Location = new System.Drawing.Point(3, 271);
            this.btnToLeft.MyImageList = null;
            this.btnToLeft.Name = "btnToLeft";
            this.btnToLeft.NextControlToFocus = null;
            this.btnToLeft.PreviousControlToFocus = null;
            this.btnToLeft.RadiusButton = 2F;
            this.btnToLeft.ResizeSurroundedButton = 4;
            this.btnToLeft.ShowFocus = true;
            this.btnToLeft.Size = new System.Drawing.Size(40, 44);
            this.btnToLeft.SpaceSeparator = false;
            this.btnToLeft.Surround = false;
            this.btnToLeft.SurroundAllow = false;
            this.btnToLeft.SurroundColor = System.Drawing.Color.Empty;
            this.btnToLeft.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnToLeft.TabIndex = 14;
            this.btnToLeft.TabStop = false;
            this.btnToLeft.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnToLeft.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnToLeft.TextButton = "";
            this.btnToLeft.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnToLeft.Click += new System.EventHandler(this.btnToLeft_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.gbGeneral, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(748, 713);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.txtDescription);
            this.gbGeneral.Controls.Add(this.lblDescription);
            this.gbGeneral.Controls.Add(this.txtName);
            this.gbGeneral.Controls.Add(this.lblName);
            this.gbGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneral.Location = new System.Drawing.Point(3, 3);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(742, 144);
            this.gbGeneral.TabIndex = 11;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "General";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(113, 51);
            this.txtDescription.MaxLength = 512;
            this.txtDescription.MinimumSize = new System.Drawing.Size(620, 87);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(620, 87);
            this.txtDescription.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(8, 51);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(113, 16);
            this.txtName.MaxLength = 64;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(620, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(8, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 10;
            this.lblName.Text = "Name";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnSave, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 682);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(742, 28);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(645, 3);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(94, 22);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoCheck = false;
            this.btnSave.AutoPaintButton = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSave.Checked = false;
            this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSave.EnabledColorTo = System.Drawing.Color.White;
            this.btnSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColorButton = System.Drawing.Color.Black;
            this.btnSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSave.IndexImageChecked = -1;
            this.btnSave.IndexImageDisable = -1;
            this.btnSave.IndexImageEnable = -1;
            this.btnSave.IndexImageMouseHover = -1;
            this.btnSave.LinkSurroundToAutoCheck = false;
            this.btnSave.Location = new System.Drawing.Point(525, 3);
            this.btnSave.MyImageList = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NextControlToFocus = null;
            this.btnSave.PreviousControlToFocus = null;
            this.btnSave.RadiusButton = 2F;
            this.btnSave.ResizeSurroundedButton = 4;
            this.btnSave.ShowFocus = true;
            this.btnSave.Size = new System.Drawing.Size(94, 22);
            this.btnSave.SpaceSeparator = false;
            this.btnSave.Surround = false;
            this.btnSave.SurroundAllow = false;
            this.btnSave.SurroundColor = System.Drawing.Color.Empty;
            this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSave.TextButton = "Save";
            this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 240;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 240;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Type";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 75;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 75;
            // 
            // NewProfile
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeResize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(753, 736);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(753, 736);
            this.MinSize = new System.Drawing.Size(618, 736);
            this.Name = "NewProfile";
            this.Text = "NewProfile";
            this.Load += new System.EventHandler(this.NewProfile_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewProfile_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbSelectedUF.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelectedUF)).EndInit();
            this.gbAvailableUF.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvailableUF)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox gbSelectedUF;
        private System.Windows.Forms.GroupBox gbAvailableUF;
        private System.Windows.Forms.GroupBox gbGeneral;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private LorviDor.IpdButton btnToRight;
        private LorviDor.IpdButton btnToLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.DataGridView dgvSelectedUF;
        private LorviDor.IpdButton btnAddNew;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.DataGridView dgvAvailableUF;
        private LorviDor.IpdButton btnDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn UFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UFType;
        private System.Windows.Forms.DataGridViewTextBoxColumn UFName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn UFType2;
        private System.Windows.Forms.DataGridViewButtonColumn Edit;
    }
}
