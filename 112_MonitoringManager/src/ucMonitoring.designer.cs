namespace MonitoringManager
{
    partial class ucMonitoring
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LorviDor.IpdPanel pnlActionMessage;
        private LorviDor.IpdPanel pnlSelect;
        private LorviDor.IpdPanel pnlMessageText;
        private System.Windows.Forms.DataGridView dgvMessage;
        private LorviDor.IpdPanel pnlMessageBtn;
        private LorviDor.IpdPanel pnlMessageBtnRight;
        private LorviDor.IpdButton btnClearMessage;
        private LorviDor.IpdPanel pnlTab;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ComboBox cbxComponent;
        private System.Windows.Forms.CheckBox chkAutoRefreshMessage;
        private LorviDor.IpdButton btnRefreshMessage;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Panel pnlExecuteAction;
        private System.Windows.Forms.Panel pnlExecuteActionBtn;
        private System.Windows.Forms.Panel pnlExecuteActionLbl;
        private System.Windows.Forms.Label lblAction;
        private LorviDor.IpdButton btnExecute;
        private System.Windows.Forms.ComboBox cbxAction;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.Panel pnlExecuteActionCmb;
        private System.Windows.Forms.Panel pnlComponent;
        private LorviDor.IpdPanel pnlComponentText;
        private System.Windows.Forms.Panel pnlComboComponent;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private LorviDor.IpdPanel ipdPanel1;
        private LorviDor.IpdPanel ipdPanel2;
        private System.Windows.Forms.CheckBox chkDebugModeGrid;
        private LorviDor.IpdButton btnRefreshGrid;
        private System.Windows.Forms.CheckBox chkAutoRefreshGrid;

       

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlActionMessage = new LorviDor.IpdPanel();
            this.pnlMessageText = new LorviDor.IpdPanel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.dgvMessage = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlExecuteAction = new System.Windows.Forms.Panel();
            this.pnlExecuteActionCmb = new System.Windows.Forms.Panel();
            this.cbxAction = new System.Windows.Forms.ComboBox();
            this.pnlExecuteActionBtn = new System.Windows.Forms.Panel();
            this.btnExecute = new LorviDor.IpdButton();
            this.pnlExecuteActionLbl = new System.Windows.Forms.Panel();
            this.lblAction = new System.Windows.Forms.Label();
            this.pnlMessageBtn = new LorviDor.IpdPanel();
            this.btnClearMessage = new LorviDor.IpdButton();
            this.pnlMessageBtnRight = new LorviDor.IpdPanel();
            this.btnRefreshMessage = new LorviDor.IpdButton();
            this.chkAutoRefreshMessage = new System.Windows.Forms.CheckBox();
            this.cbxComponent = new System.Windows.Forms.ComboBox();
            this.pnlSelect = new LorviDor.IpdPanel();
            this.pnlComponent = new System.Windows.Forms.Panel();
            this.pnlComboComponent = new System.Windows.Forms.Panel();
            this.pnlComponentText = new LorviDor.IpdPanel();
            this.pnlTab = new LorviDor.IpdPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ipdPanel1 = new LorviDor.IpdPanel();
            this.ipdPanel2 = new LorviDor.IpdPanel();
            this.chkDebugModeGrid = new System.Windows.Forms.CheckBox();
            this.btnRefreshGrid = new LorviDor.IpdButton();
            this.chkAutoRefreshGrid = new System.Windows.Forms.CheckBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlActionMessage.SuspendLayout();
            this.pnlMessageText.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessage)).BeginInit();
            this.pnlExecuteAction.SuspendLayout();
            this.pnlExecuteActionCmb.SuspendLayout();
            this.pnlExecuteActionBtn.SuspendLayout();
            this.pnlExecuteActionLbl.SuspendLayout();
            this.pnlMessageBtn.SuspendLayout();
            this.pnlMessageBtnRight.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.pnlComponent.SuspendLayout();
            this.pnlComboComponent.SuspendLayout();
            this.pnlTab.SuspendLayout();
            this.ipdPanel1.SuspendLayout();
            this.ipdPanel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlActionMessage
            // 
            this.pnlActionMessage.AutoPaintButton = true;
            this.pnlActionMessage.BackColor = System.Drawing.Color.Transparent;
            this.pnlActionMessage.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.pnlActionMessage.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.pnlActionMessage.Controls.Add(this.pnlMessageText);
            this.pnlActionMessage.Controls.Add(this.pnlMessageBtn);
            this.pnlActionMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActionMessage.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlActionMessage.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlActionMessage.IndexImage = -1;
            this.pnlActionMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlActionMessage.MyImageList = null;
            this.pnlActionMessage.Name = "pnlActionMessage";
            this.pnlActionMessage.PanelForeColor = System.Drawing.Color.Black;
            this.pnlActionMessage.Radius = 5F;
            this.pnlActionMessage.Size = new System.Drawing.Size(921, 324);
            this.pnlActionMessage.TabIndex = 0;
            this.pnlActionMessage.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlActionMessage.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // pnlMessageText
            // 
            this.pnlMessageText.AutoPaintButton = true;
            this.pnlMessageText.BackColor = System.Drawing.Color.Transparent;
            this.pnlMessageText.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.pnlMessageText.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.pnlMessageText.Controls.Add(this.pnlMessage);
            this.pnlMessageText.Controls.Add(this.pnlExecuteAction);
            this.pnlMessageText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessageText.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMessageText.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlMessageText.IndexImage = -1;
            this.pnlMessageText.Location = new System.Drawing.Point(0, 0);
            this.pnlMessageText.MyImageList = null;
            this.pnlMessageText.Name = "pnlMessageText";
            this.pnlMessageText.PanelForeColor = System.Drawing.Color.Black;
            this.pnlMessageText.Radius = 5F;
            this.pnlMessageText.Size = new System.Drawing.Size(921, 298);
            this.pnlMessageText.TabIndex = 1;
            this.pnlMessageText.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlMessageText.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.dgvMessage);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(0, 25);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(921, 273);
            this.pnlMessage.TabIndex = 4;
            // 
            // dgvMessage
            // 
            this.dgvMessage.AllowUserToAddRows = false;
            this.dgvMessage.AllowUserToDeleteRows = false;
            this.dgvMessage.AllowUserToResizeRows = false;
            this.dgvMessage.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Time,
            this.Value});
            this.dgvMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMessage.Location = new System.Drawing.Point(0, 0);
            this.dgvMessage.MultiSelect = false;
            this.dgvMessage.Name = "dgvMessage";
            this.dgvMessage.ReadOnly = true;
            this.dgvMessage.RowHeadersVisible = false;
            this.dgvMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMessage.Size = new System.Drawing.Size(921, 273);
            this.dgvMessage.TabIndex = 0;
            // 
            // ID
            // 
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID.Width = 24;
            // 
            // Time
            // 
            this.Time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Time.Width = 36;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlExecuteAction
            // 
            this.pnlExecuteAction.Controls.Add(this.pnlExecuteActionCmb);
            this.pnlExecuteAction.Controls.Add(this.pnlExecuteActionBtn);
            this.pnlExecuteAction.Controls.Add(this.pnlExecuteActionLbl);
            this.pnlExecuteAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExecuteAction.Location = new System.Drawing.Point(0, 0);
            this.pnlExecuteAction.Name = "pnlExecuteAction";
            this.pnlExecuteAction.Size = new System.Drawing.Size(921, 25);
            this.pnlExecuteAction.TabIndex = 3;
            // 
            // pnlExecuteActionCmb
            // 
            this.pnlExecuteActionCmb.Controls.Add(this.cbxAction);
            this.pnlExecuteActionCmb.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExecuteActionCmb.Location = new System.Drawing.Point(55, 0);
            this.pnlExecuteActionCmb.Name = "pnlExecuteActionCmb";
            this.pnlExecuteActionCmb.Size = new System.Drawing.Size(777, 23);
            this.pnlExecuteActionCmb.TabIndex = 5;
            // 
            // cbxAction
            // 
            this.cbxAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.FormattingEnabled = true;
            this.cbxAction.Location = new System.Drawing.Point(0, 2);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(777, 21);
            this.cbxAction.TabIndex = 1;
            // 
            // pnlExecuteActionBtn
            // 
            this.pnlExecuteActionBtn.Controls.Add(this.btnExecute);
            this.pnlExecuteActionBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlExecuteActionBtn.Location = new System.Drawing.Point(832, 0);
            this.pnlExecuteActionBtn.Name = "pnlExecuteActionBtn";
            this.pnlExecuteActionBtn.Size = new System.Drawing.Size(89, 25);
            this.pnlExecuteActionBtn.TabIndex = 4;
            // 
            // btnExecute
            // 
            this.btnExecute.AutoCheck = false;
            this.btnExecute.AutoPaintButton = true;
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.ButtonColorFrom = System.Drawing.Color.White;
            this.btnExecute.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnExecute.Checked = false;
            this.btnExecute.CheckedState = LorviDor.IpdButton.enumCheckState.Fill;
            this.btnExecute.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExecute.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnExecute.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnExecute.EnabledColorTo = System.Drawing.Color.White;
            this.btnExecute.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExecute.ForeColorButton = System.Drawing.Color.Black;
            this.btnExecute.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnExecute.IndexImageChecked = -1;
            this.btnExecute.IndexImageDisable = -1;
            this.btnExecute.IndexImageEnable = -1;
            this.btnExecute.IndexImageMouseHover = -1;
            this.btnExecute.LinkSurroundToAutoCheck = false;
            this.btnExecute.Location = new System.Drawing.Point(7, 2);
            this.btnExecute.MyImageList = null;
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.NextControlToFocus = null;
            this.btnExecute.PreviousControlToFocus = null;
            this.btnExecute.RadiusButton = 10F;
            this.btnExecute.ResizeSurroundedButton = 4;
            this.btnExecute.ShowFocus = true;
            this.btnExecute.Size = new System.Drawing.Size(77, 20);
            this.btnExecute.SpaceSeparator = false;
            this.btnExecute.Surround = false;
            this.btnExecute.SurroundAllow = false;
            this.btnExecute.SurroundColor = System.Drawing.Color.Empty;
            this.btnExecute.SurroundType = LorviDor.IpdButton.enumSurroundType.Larger;
            this.btnExecute.TabIndex = 2;
            this.btnExecute.TabStop = false;
            this.btnExecute.Text = "Execute";
            this.btnExecute.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnExecute.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnExecute.TextButton = "Execute";
            this.btnExecute.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // pnlExecuteActionLbl
            // 
            this.pnlExecuteActionLbl.Controls.Add(this.lblAction);
            this.pnlExecuteActionLbl.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExecuteActionLbl.Location = new System.Drawing.Point(0, 0);
            this.pnlExecuteActionLbl.Name = "pnlExecuteActionLbl";
            this.pnlExecuteActionLbl.Size = new System.Drawing.Size(55, 25);
            this.pnlExecuteActionLbl.TabIndex = 3;
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(3, 5);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(48, 13);
            this.lblAction.TabIndex = 2;
            this.lblAction.Text = "Actions :";
            // 
            // pnlMessageBtn
            // 
            this.pnlMessageBtn.AutoPaintButton = true;
            this.pnlMessageBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlMessageBtn.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.pnlMessageBtn.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.pnlMessageBtn.Controls.Add(this.btnClearMessage);
            this.pnlMessageBtn.Controls.Add(this.pnlMessageBtnRight);
            this.pnlMessageBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMessageBtn.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMessageBtn.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlMessageBtn.IndexImage = -1;
            this.pnlMessageBtn.Location = new System.Drawing.Point(0, 298);
            this.pnlMessageBtn.MyImageList = null;
            this.pnlMessageBtn.Name = "pnlMessageBtn";
            this.pnlMessageBtn.PanelForeColor = System.Drawing.Color.Black;
            this.pnlMessageBtn.Radius = 5F;
            this.pnlMessageBtn.Size = new System.Drawing.Size(921, 26);
            this.pnlMessageBtn.TabIndex = 0;
            this.pnlMessageBtn.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlMessageBtn.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // btnClearMessage
            // 
            this.btnClearMessage.AutoCheck = false;
            this.btnClearMessage.AutoPaintButton = true;
            this.btnClearMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnClearMessage.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearMessage.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearMessage.Checked = false;
            this.btnClearMessage.CheckedState = LorviDor.IpdButton.enumCheckState.Fill;
            this.btnClearMessage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearMessage.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnClearMessage.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearMessage.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearMessage.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearMessage.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearMessage.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClearMessage.IndexImageChecked = -1;
            this.btnClearMessage.IndexImageDisable = -1;
            this.btnClearMessage.IndexImageEnable = -1;
            this.btnClearMessage.IndexImageMouseHover = -1;
            this.btnClearMessage.LinkSurroundToAutoCheck = false;
            this.btnClearMessage.Location = new System.Drawing.Point(4, 3);
            this.btnClearMessage.MyImageList = null;
            this.btnClearMessage.Name = "btnClearMessage";
            this.btnClearMessage.NextControlToFocus = null;
            this.btnClearMessage.PreviousControlToFocus = null;
            this.btnClearMessage.RadiusButton = 10F;
            this.btnClearMessage.ResizeSurroundedButton = 4;
            this.btnClearMessage.ShowFocus = true;
            this.btnClearMessage.Size = new System.Drawing.Size(77, 20);
            this.btnClearMessage.SpaceSeparator = false;
            this.btnClearMessage.Surround = false;
            this.btnClearMessage.SurroundAllow = false;
            this.btnClearMessage.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearMessage.SurroundType = LorviDor.IpdButton.enumSurroundType.Larger;
            this.btnClearMessage.TabIndex = 0;
            this.btnClearMessage.TabStop = false;
            this.btnClearMessage.Text = "Clear";
            this.btnClearMessage.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnClearMessage.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClearMessage.TextButton = "Clear";
            this.btnClearMessage.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClearMessage.Click += new System.EventHandler(this.btnClearMessage_Click);
            // 
            // pnlMessageBtnRight
            // 
            this.pnlMessageBtnRight.AutoPaintButton = true;
            this.pnlMessageBtnRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlMessageBtnRight.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.pnlMessageBtnRight.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.pnlMessageBtnRight.Controls.Add(this.btnRefreshMessage);
            this.pnlMessageBtnRight.Controls.Add(this.chkAutoRefreshMessage);
            this.pnlMessageBtnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMessageBtnRight.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMessageBtnRight.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlMessageBtnRight.IndexImage = -1;
            this.pnlMessageBtnRight.Location = new System.Drawing.Point(607, 0);
            this.pnlMessageBtnRight.MyImageList = null;
            this.pnlMessageBtnRight.Name = "pnlMessageBtnRight";
            this.pnlMessageBtnRight.PanelForeColor = System.Drawing.Color.Black;
            this.pnlMessageBtnRight.Radius = 5F;
            this.pnlMessageBtnRight.Size = new System.Drawing.Size(314, 26);
            this.pnlMessageBtnRight.TabIndex = 0;
            this.pnlMessageBtnRight.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlMessageBtnRight.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // btnRefreshMessage
            // 
            this.btnRefreshMessage.AutoCheck = false;
            this.btnRefreshMessage.AutoPaintButton = true;
            this.btnRefreshMessage.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshMessage.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRefreshMessage.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRefreshMessage.Checked = false;
            this.btnRefreshMessage.CheckedState = LorviDor.IpdButton.enumCheckState.Fill;
            this.btnRefreshMessage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefreshMessage.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnRefreshMessage.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRefreshMessage.EnabledColorTo = System.Drawing.Color.White;
            this.btnRefreshMessage.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshMessage.ForeColorButton = System.Drawing.Color.Black;
            this.btnRefreshMessage.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnRefreshMessage.IndexImageChecked = -1;
            this.btnRefreshMessage.IndexImageDisable = -1;
            this.btnRefreshMessage.IndexImageEnable = -1;
            this.btnRefreshMessage.IndexImageMouseHover = -1;
            this.btnRefreshMessage.LinkSurroundToAutoCheck = false;
            this.btnRefreshMessage.Location = new System.Drawing.Point(231, 4);
            this.btnRefreshMessage.MyImageList = null;
            this.btnRefreshMessage.Name = "btnRefreshMessage";
            this.btnRefreshMessage.NextControlToFocus = null;
            this.btnRefreshMessage.PreviousControlToFocus = null;
            this.btnRefreshMessage.RadiusButton = 10F;
            this.btnRefreshMessage.ResizeSurroundedButton = 4;
            this.btnRefreshMessage.ShowFocus = true;
            this.btnRefreshMessage.Size = new System.Drawing.Size(77, 20);
            this.btnRefreshMessage.SpaceSeparator = false;
            this.btnRefreshMessage.Surround = false;
            this.btnRefreshMessage.SurroundAllow = false;
            this.btnRefreshMessage.SurroundColor = System.Drawing.Color.Empty;
            this.btnRefreshMessage.SurroundType = LorviDor.IpdButton.enumSurroundType.Larger;
            this.btnRefreshMessage.TabIndex = 1;
            this.btnRefreshMessage.TabStop = false;
            this.btnRefreshMessage.Text = "Refresh";
            this.btnRefreshMessage.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnRefreshMessage.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnRefreshMessage.TextButton = "Refresh";
            this.btnRefreshMessage.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnRefreshMessage.Click += new System.EventHandler(this.btnRefreshMessage_Click);
            // 
            // chkAutoRefreshMessage
            // 
            this.chkAutoRefreshMessage.AutoSize = true;
            this.chkAutoRefreshMessage.Location = new System.Drawing.Point(108, 6);
            this.chkAutoRefreshMessage.Name = "chkAutoRefreshMessage";
            this.chkAutoRefreshMessage.Size = new System.Drawing.Size(88, 17);
            this.chkAutoRefreshMessage.TabIndex = 2;
            this.chkAutoRefreshMessage.Text = "Auto Refresh";
            this.chkAutoRefreshMessage.UseVisualStyleBackColor = true;
            this.chkAutoRefreshMessage.CheckedChanged += new System.EventHandler(this.chkAutoRefreshMessage_CheckedChanged);
            // 
            // cbxComponent
            // 
            this.cbxComponent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cbxComponent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxComponent.FormattingEnabled = true;
            this.cbxComponent.Location = new System.Drawing.Point(0, 5);
            this.cbxComponent.Name = "cbxComponent";
            this.cbxComponent.Size = new System.Drawing.Size(799, 21);
            this.cbxComponent.TabIndex = 2;
            this.cbxComponent.SelectedIndexChanged += new System.EventHandler(this.cbxComponent_SelectedIndexChanged);
            // 
            // pnlSelect
            // 
            this.pnlSelect.AutoPaintButton = true;
            this.pnlSelect.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelect.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.pnlSelect.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.pnlSelect.Controls.Add(this.pnlComponent);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelect.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSelect.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlSelect.IndexImage = -1;
            this.pnlSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlSelect.MyImageList = null;
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.PanelForeColor = System.Drawing.Color.Black;
            this.pnlSelect.Radius = 5F;
            this.pnlSelect.Size = new System.Drawing.Size(921, 35);
            this.pnlSelect.TabIndex = 1;
            this.pnlSelect.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlSelect.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // pnlComponent
            // 
            this.pnlComponent.Controls.Add(this.pnlComboComponent);
            this.pnlComponent.Controls.Add(this.pnlComponentText);
            this.pnlComponent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComponent.Location = new System.Drawing.Point(0, 0);
            this.pnlComponent.Name = "pnlComponent";
            this.pnlComponent.Size = new System.Drawing.Size(921, 26);
            this.pnlComponent.TabIndex = 5;
            // 
            // pnlComboComponent
            // 
            this.pnlComboComponent.Controls.Add(this.cbxComponent);
            this.pnlComboComponent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComboComponent.Location = new System.Drawing.Point(122, 0);
            this.pnlComboComponent.Name = "pnlComboComponent";
            this.pnlComboComponent.Size = new System.Drawing.Size(799, 26);
            this.pnlComboComponent.TabIndex = 1;
            // 
            // pnlComponentText
            // 
            this.pnlComponentText.AutoPaintButton = true;
            this.pnlComponentText.BackColor = System.Drawing.Color.Transparent;
            this.pnlComponentText.BackGroundColorFrom = System.Drawing.Color.DarkGray;
            this.pnlComponentText.BackGroundColorTo = System.Drawing.Color.DarkGray;
            this.pnlComponentText.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlComponentText.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlComponentText.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlComponentText.IndexImage = -1;
            this.pnlComponentText.Location = new System.Drawing.Point(0, 0);
            this.pnlComponentText.MyImageList = null;
            this.pnlComponentText.Name = "pnlComponentText";
            this.pnlComponentText.PanelForeColor = System.Drawing.Color.Black;
            this.pnlComponentText.Radius = 20F;
            this.pnlComponentText.Size = new System.Drawing.Size(122, 26);
            this.pnlComponentText.TabIndex = 0;
            this.pnlComponentText.Text = "Component :";
            this.pnlComponentText.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlComponentText.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // pnlTab
            // 
            this.pnlTab.AutoPaintButton = true;
            this.pnlTab.BackColor = System.Drawing.Color.Transparent;
            this.pnlTab.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.pnlTab.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.pnlTab.Controls.Add(this.tabControl1);
            this.pnlTab.Controls.Add(this.ipdPanel1);
            this.pnlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTab.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTab.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlTab.IndexImage = -1;
            this.pnlTab.Location = new System.Drawing.Point(0, 35);
            this.pnlTab.MyImageList = null;
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.PanelForeColor = System.Drawing.Color.Black;
            this.pnlTab.Radius = 5F;
            this.pnlTab.Size = new System.Drawing.Size(921, 290);
            this.pnlTab.TabIndex = 2;
            this.pnlTab.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlTab.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(921, 264);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // ipdPanel1
            // 
            this.ipdPanel1.AutoPaintButton = true;
            this.ipdPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel1.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.ipdPanel1.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.ipdPanel1.Controls.Add(this.ipdPanel2);
            this.ipdPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ipdPanel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel1.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel1.IndexImage = -1;
            this.ipdPanel1.Location = new System.Drawing.Point(0, 264);
            this.ipdPanel1.MyImageList = null;
            this.ipdPanel1.Name = "ipdPanel1";
            this.ipdPanel1.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel1.Radius = 5F;
            this.ipdPanel1.Size = new System.Drawing.Size(921, 26);
            this.ipdPanel1.TabIndex = 1;
            this.ipdPanel1.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel1.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // ipdPanel2
            // 
            this.ipdPanel2.AutoPaintButton = true;
            this.ipdPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel2.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.ipdPanel2.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.ipdPanel2.Controls.Add(this.chkDebugModeGrid);
            this.ipdPanel2.Controls.Add(this.btnRefreshGrid);
            this.ipdPanel2.Controls.Add(this.chkAutoRefreshGrid);
            this.ipdPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ipdPanel2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel2.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel2.IndexImage = -1;
            this.ipdPanel2.Location = new System.Drawing.Point(607, 0);
            this.ipdPanel2.MyImageList = null;
            this.ipdPanel2.Name = "ipdPanel2";
            this.ipdPanel2.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel2.Radius = 5F;
            this.ipdPanel2.Size = new System.Drawing.Size(314, 26);
            this.ipdPanel2.TabIndex = 0;
            this.ipdPanel2.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel2.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // chkDebugModeGrid
            // 
            this.chkDebugModeGrid.AutoSize = true;
            this.chkDebugModeGrid.Location = new System.Drawing.Point(2, 6);
            this.chkDebugModeGrid.Name = "chkDebugModeGrid";
            this.chkDebugModeGrid.Size = new System.Drawing.Size(88, 17);
            this.chkDebugModeGrid.TabIndex = 3;
            this.chkDebugModeGrid.Text = "Debug Mode";
            this.chkDebugModeGrid.UseVisualStyleBackColor = true;
            this.chkDebugModeGrid.CheckedChanged += new System.EventHandler(this.chkDebugModeGrid_CheckedChanged);
            // 
            // btnRefreshGrid
            // 
            this.btnRefreshGrid.AutoCheck = false;
            this.btnRefreshGrid.AutoPaintButton = true;
            this.btnRefreshGrid.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshGrid.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRefreshGrid.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRefreshGrid.Checked = false;
            this.btnRefreshGrid.CheckedState = LorviDor.IpdButton.enumCheckState.Fill;
            this.btnRefreshGrid.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefreshGrid.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnRefreshGrid.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRefreshGrid.EnabledColorTo = System.Drawing.Color.White;
            this.btnRefreshGrid.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshGrid.ForeColorButton = System.Drawing.Color.Black;
            this.btnRefreshGrid.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnRefreshGrid.IndexImageChecked = -1;
            this.btnRefreshGrid.IndexImageDisable = -1;
            this.btnRefreshGrid.IndexImageEnable = -1;
            this.btnRefreshGrid.IndexImageMouseHover = -1;
            this.btnRefreshGrid.LinkSurroundToAutoCheck = false;
            this.btnRefreshGrid.Location = new System.Drawing.Point(231, 4);
            this.btnRefreshGrid.MyImageList = null;
            this.btnRefreshGrid.Name = "btnRefreshGrid";
            this.btnRefreshGrid.NextControlToFocus = null;
            this.btnRefreshGrid.PreviousControlToFocus = null;
            this.btnRefreshGrid.RadiusButton = 10F;
            this.btnRefreshGrid.ResizeSurroundedButton = 4;
            this.btnRefreshGrid.ShowFocus = true;
            this.btnRefreshGrid.Size = new System.Drawing.Size(77, 20);
            this.btnRefreshGrid.SpaceSeparator = false;
            this.btnRefreshGrid.Surround = false;
            this.btnRefreshGrid.SurroundAllow = false;
            this.btnRefreshGrid.SurroundColor = System.Drawing.Color.Empty;
            this.btnRefreshGrid.SurroundType = LorviDor.IpdButton.enumSurroundType.Larger;
            this.btnRefreshGrid.TabIndex = 1;
            this.btnRefreshGrid.TabStop = false;
            this.btnRefreshGrid.Text = "Refresh";
            this.btnRefreshGrid.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnRefreshGrid.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnRefreshGrid.TextButton = "Refresh";
            this.btnRefreshGrid.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnRefreshGrid.Click += new System.EventHandler(this.btnRefreshGrid_Click);
            // 
            // chkAutoRefreshGrid
            // 
            this.chkAutoRefreshGrid.AutoSize = true;
            this.chkAutoRefreshGrid.Location = new System.Drawing.Point(108, 6);
            this.chkAutoRefreshGrid.Name = "chkAutoRefreshGrid";
            this.chkAutoRefreshGrid.Size = new System.Drawing.Size(88, 17);
            this.chkAutoRefreshGrid.TabIndex = 2;
            this.chkAutoRefreshGrid.Text = "Auto Refresh";
            this.chkAutoRefreshGrid.UseVisualStyleBackColor = true;
            this.chkAutoRefreshGrid.CheckedChanged += new System.EventHandler(this.chkAutoRefreshGrid_CheckedChanged);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlTab);
            this.splitContainer1.Panel1.Controls.Add(this.pnlSelect);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlActionMessage);
            this.splitContainer1.Size = new System.Drawing.Size(921, 653);
            this.splitContainer1.SplitterDistance = 325;
            this.splitContainer1.TabIndex = 3;
            // 
            // ucMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ucMonitoring";
            this.Size = new System.Drawing.Size(921, 653);
            this.Load += new System.EventHandler(this.ucMonitoring_Load);
            this.pnlActionMessage.ResumeLayout(false);
            this.pnlMessageText.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessage)).EndInit();
            this.pnlExecuteAction.ResumeLayout(false);
            this.pnlExecuteActionCmb.ResumeLayout(false);
            this.pnlExecuteActionBtn.ResumeLayout(false);
            this.pnlExecuteActionLbl.ResumeLayout(false);
            this.pnlExecuteActionLbl.PerformLayout();
            this.pnlMessageBtn.ResumeLayout(false);
            this.pnlMessageBtnRight.ResumeLayout(false);
            this.pnlMessageBtnRight.PerformLayout();
            this.pnlSelect.ResumeLayout(false);
            this.pnlComponent.ResumeLayout(false);
            this.pnlComboComponent.ResumeLayout(false);
            this.pnlTab.ResumeLayout(false);
            this.ipdPanel1.ResumeLayout(false);
            this.ipdPanel2.ResumeLayout(false);
            this.ipdPanel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
