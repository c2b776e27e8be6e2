using System;
using LorviDor;
using JallaDex;
namespace IP_Director_User_Manager
{
    partial class frmConfShortcuts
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfShortcuts));
            this.btnGeneral = new LorviDor.IpdButton();
            this.btnIPLogger = new LorviDor.IpdButton();
            this.btnDBExplorer = new LorviDor.IpdButton();
            this.btnControlPanel = new LorviDor.IpdButton();
            this.btnChannelExplorer = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.dgvChannelExplorer = new System.Windows.Forms.DataGridView();
            this.dgvControlPanel = new System.Windows.Forms.DataGridView();
            this.dgvDBExplorer = new System.Windows.Forms.DataGridView();
            this.dgvIPLogger = new System.Windows.Forms.DataGridView();
            this.dgvChannelMgmt = new System.Windows.Forms.DataGridView();
            this.dgvGeneral = new System.Windows.Forms.DataGridView();
            this.dgvIngest = new System.Windows.Forms.DataGridView();
            this.dgvTimeline = new System.Windows.Forms.DataGridView();
            this.btnCancel = new LorviDor.IpdButton();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.btnPlayListEditor = new LorviDor.IpdButton();
            this.btnFactory = new LorviDor.IpdButton();
            this.dgvPlayListEditor = new System.Windows.Forms.DataGridView();
            this.dgvRecorder = new System.Windows.Forms.DataGridView();
            this.btnRecorder = new LorviDor.IpdButton();
            this.btnBackToDefault = new LorviDor.IpdButton();
            this.dgvVTRPanel = new System.Windows.Forms.DataGridView();
            this.btnVTRPanel = new LorviDor.IpdButton();
            this.btnChannelMgmt = new LorviDor.IpdButton();
            this.btnIngest = new LorviDor.IpdButton();
            this.btnIPEdit = new LorviDor.IpdButton();
            this.btnABRoll = new LorviDor.IpdButton();
            this.dgvABRoll = new System.Windows.Forms.DataGridView();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControlPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDBExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIPLogger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelMgmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlayListEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecorder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVTRPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvABRoll)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.dgvABRoll);
            this.pnlControls.Controls.Add(this.btnABRoll);
            this.pnlControls.Controls.Add(this.btnIPEdit);
            this.pnlControls.Controls.Add(this.btnIngest);
            this.pnlControls.Controls.Add(this.dgvChannelMgmt);
            this.pnlControls.Controls.Add(this.btnChannelMgmt);
            this.pnlControls.Controls.Add(this.btnVTRPanel);
            this.pnlControls.Controls.Add(this.dgvVTRPanel);
            this.pnlControls.Controls.Add(this.btnBackToDefault);
            this.pnlControls.Controls.Add(this.btnRecorder);
            this.pnlControls.Controls.Add(this.dgvRecorder);
            this.pnlControls.Controls.Add(this.dgvPlayListEditor);
            this.pnlControls.Controls.Add(this.btnFactory);
            this.pnlControls.Controls.Add(this.btnPlayListEditor);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.dgvGeneral);
            this.pnlControls.Controls.Add(this.dgvIPLogger);
            this.pnlControls.Controls.Add(this.dgvDBExplorer);
            this.pnlControls.Controls.Add(this.dgvControlPanel);
            this.pnlControls.Controls.Add(this.dgvChannelExplorer);
            this.pnlControls.Controls.Add(this.dgvIngest);
            this.pnlControls.Controls.Add(this.dgvTimeline);
            this.pnlControls.Controls.Add(this.txtInfo);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.btnChannelExplorer);
            this.pnlControls.Controls.Add(this.btnControlPanel);
            this.pnlControls.Controls.Add(this.btnDBExplorer);
            this.pnlControls.Controls.Add(this.btnIPLogger);
            this.pnlControls.Controls.Add(this.btnGeneral);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(925, 602);
            // 
            // btnGeneral
            // 
            this.btnGeneral.AutoCheck = false;
            this.btnGeneral.AutoPaintButton = true;
            this.btnGeneral.BackColor = System.Drawing.Color.Transparent;
            this.btnGeneral.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGeneral.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGeneral.Checked = false;
            this.btnGeneral.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnGeneral.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeneral.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnGeneral.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGeneral.EnabledColorTo = System.Drawing.Color.White;
            this.btnGeneral.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeneral.ForeColorButton = System.Drawing.Color.Black;
            this.btnGeneral.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnGeneral.IndexImageChecked = -1;
            this.btnGeneral.IndexImageDisable = -1;
            this.btnGeneral.IndexImageEnable = -1;
            this.btnGeneral.IndexImageMouseHover = -1;
            this.btnGeneral.LinkSurroundToAutoCheck = false;
            this.btnGeneral.Location = new System.Drawing.Point(40, 112);
            this.btnGeneral.MyImageList = null;
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.NextControlToFocus = null;
            this.btnGeneral.PreviousControlToFocus = null;
            this.btnGeneral.RadiusButton = 5F;
            this.btnGeneral.ResizeSurroundedButton = 4;
            this.btnGeneral.ShowFocus = true;
            this.btnGeneral.Size = new System.Drawing.Size(104, 23);
            this.btnGeneral.SpaceSeparator = false;
            this.btnGeneral.Surround = false;
            this.btnGeneral.SurroundAllow = false;
            this.btnGeneral.SurroundColor = System.Drawing.Color.Empty;
            this.btnGeneral.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnGeneral.TabIndex = 2;
            this.btnGeneral.TabStop = false;
            this.btnGeneral.Tag = "";
            this.btnGeneral.Text = "General";
            this.btnGeneral.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnGeneral.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnGeneral.TextButton = "General";
            this.btnGeneral.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnGeneral.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnIPLogger
            // 
            this.btnIPLogger.AutoCheck = false;
            this.btnIPLogger.AutoPaintButton = true;
            this.btnIPLogger.BackColor = System.Drawing.Color.Transparent;
            this.btnIPLogger.ButtonColorFrom = System.Drawing.Color.White;
            this.btnIPLogger.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnIPLogger.Checked = false;
            this.btnIPLogger.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnIPLogger.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIPLogger.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnIPLogger.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnIPLogger.EnabledColorTo = System.Drawing.Color.White;
            this.btnIPLogger.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIPLogger.ForeColorButton = System.Drawing.Color.Black;
            this.btnIPLogger.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnIPLogger.IndexImageChecked = -1;
            this.btnIPLogger.IndexImageDisable = -1;
            this.btnIPLogger.IndexImageEnable = -1;
            this.btnIPLogger.IndexImageMouseHover = -1;
            this.btnIPLogger.LinkSurroundToAutoCheck = false;
            this.btnIPLogger.Location = new System.Drawing.Point(40, 256);
            this.btnIPLogger.MyImageList = null;
            this.btnIPLogger.Name = "btnIPLogger";
            this.btnIPLogger.NextControlToFocus = null;
            this.btnIPLogger.PreviousControlToFocus = null;
            this.btnIPLogger.RadiusButton = 5F;
            this.btnIPLogger.ResizeSurroundedButton = 4;
            this.btnIPLogger.ShowFocus = true;
            this.btnIPLogger.Size = new System.Drawing.Size(104, 23);
            this.btnIPLogger.SpaceSeparator = false;
            this.btnIPLogger.Surround = false;
            this.btnIPLogger.SurroundAllow = false;
            this.btnIPLogger.SurroundColor = System.Drawing.Color.Empty;
            this.btnIPLogger.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnIPLogger.TabIndex = 6;
            this.btnIPLogger.TabStop = false;
            this.btnIPLogger.Tag = "";
            this.btnIPLogger.Text = "IP Logger";
            this.btnIPLogger.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnIPLogger.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnIPLogger.TextButton = "IP Logger";
            this.btnIPLogger.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnIPLogger.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnDBExplorer
            // 
            this.btnDBExplorer.AutoCheck = false;
            this.btnDBExplorer.AutoPaintButton = true;
            this.btnDBExplorer.BackColor = System.Drawing.Color.Transparent;
            this.btnDBExplorer.ButtonColorFrom = System.Drawing.Color.White;
            this.btnDBExplorer.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnDBExplorer.Checked = false;
            this.btnDBExplorer.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnDBExplorer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDBExplorer.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnDBExplorer.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnDBExplorer.EnabledColorTo = System.Drawing.Color.White;
            this.btnDBExplorer.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDBExplorer.ForeColorButton = System.Drawing.Color.Black;
            this.btnDBExplorer.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnDBExplorer.IndexImageChecked = -1;
            this.btnDBExplorer.IndexImageDisable = -1;
            this.btnDBExplorer.IndexImageEnable = -1;
            this.btnDBExplorer.IndexImageMouseHover = -1;
            this.btnDBExplorer.LinkSurroundToAutoCheck = false;
            this.btnDBExplorer.Location = new System.Drawing.Point(40, 227);
            this.btnDBExplorer.MyImageList = null;
            this.btnDBExplorer.Name = "btnDBExplorer";
            this.btnDBExplorer.NextControlToFocus = null;
            this.btnDBExplorer.PreviousControlToFocus = null;
            this.btnDBExplorer.RadiusButton = 5F;
            this.btnDBExplorer.ResizeSurroundedButton = 4;
            this.btnDBExplorer.ShowFocus = true;
            this.btnDBExplorer.Size = new System.Drawing.Size(104, 23);
            this.btnDBExplorer.SpaceSeparator = false;
            this.btnDBExplorer.Surround = false;
            this.btnDBExplorer.SurroundAllow = false;
            this.btnDBExplorer.SurroundColor = System.Drawing.Color.Empty;
            this.btnDBExplorer.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnDBExplorer.TabIndex = 5;
            this.btnDBExplorer.TabStop = false;
            this.btnDBExplorer.Tag = "";
            this.btnDBExplorer.Text = "Database Explorer";
            this.btnDBExplorer.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnDBExplorer.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnDBExplorer.TextButton = "Database Explorer";
            this.btnDBExplorer.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnDBExplorer.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnControlPanel
            // 
            this.btnControlPanel.AutoCheck = false;
            this.btnControlPanel.AutoPaintButton = true;
            this.btnControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.btnControlPanel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnControlPanel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnControlPanel.Checked = false;
            this.btnControlPanel.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnControlPanel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnControlPanel.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnControlPanel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnControlPanel.EnabledColorTo = System.Drawing.Color.White;
            this.btnControlPanel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnControlPanel.ForeColorButton = System.Drawing.Color.Black;
            this.btnControlPanel.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnControlPanel.IndexImageChecked = -1;
            this.btnControlPanel.IndexImageDisable = -1;
            this.btnControlPanel.IndexImageEnable = -1;
            this.btnControlPanel.IndexImageMouseHover = -1;
            this.btnControlPanel.LinkSurroundToAutoCheck = false;
            this.btnControlPanel.Location = new System.Drawing.Point(40, 198);
            this.btnControlPanel.MyImageList = null;
            this.btnControlPanel.Name = "btnControlPanel";
            this.btnControlPanel.NextControlToFocus = null;
            this.btnControlPanel.PreviousControlToFocus = null;
            this.btnControlPanel.RadiusButton = 5F;
            this.btnControlPanel.ResizeSurroundedButton = 4;
            this.btnControlPanel.ShowFocus = true;
            this.btnControlPanel.Size = new System.Drawing.Size(104, 23);
            this.btnControlPanel.SpaceSeparator = false;
            this.btnControlPanel.Surround = false;
            this.btnControlPanel.SurroundAllow = false;
            this.btnControlPanel.SurroundColor = System.Drawing.Color.Empty;
            this.btnControlPanel.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnControlPanel.TabIndex = 4;
            this.btnControlPanel.TabStop = false;
            this.btnControlPanel.Tag = "";
            this.btnControlPanel.Text = "Control Panel";
            this.btnControlPanel.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnControlPanel.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnControlPanel.TextButton = "Control Panel";
            this.btnControlPanel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnControlPanel.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnChannelExplorer
            // 
            this.btnChannelExplorer.AutoCheck = false;
            this.btnChannelExplorer.AutoPaintButton = true;
            this.btnChannelExplorer.BackColor = System.Drawing.Color.Transparent;
            this.btnChannelExplorer.ButtonColorFrom = System.Drawing.Color.White;
            this.btnChannelExplorer.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnChannelExplorer.Checked = false;
            this.btnChannelExplorer.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnChannelExplorer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChannelExplorer.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnChannelExplorer.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnChannelExplorer.EnabledColorTo = System.Drawing.Color.White;
            this.btnChannelExplorer.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChannelExplorer.ForeColorButton = System.Drawing.Color.Black;
            this.btnChannelExplorer.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnChannelExplorer.IndexImageChecked = -1;
            this.btnChannelExplorer.IndexImageDisable = -1;
            this.btnChannelExplorer.IndexImageEnable = -1;
            this.btnChannelExplorer.IndexImageMouseHover = -1;
            this.btnChannelExplorer.LinkSurroundToAutoCheck = false;
            this.btnChannelExplorer.Location = new System.Drawing.Point(40, 169);
            this.btnChannelExplorer.MyImageList = null;
            this.btnChannelExplorer.Name = "btnChannelExplorer";
            this.btnChannelExplorer.NextControlToFocus = null;
            this.btnChannelExplorer.PreviousControlToFocus = null;
            this.btnChannelExplorer.RadiusButton = 5F;
            this.btnChannelExplorer.ResizeSurroundedButton = 4;
            this.btnChannelExplorer.ShowFocus = true;
            this.btnChannelExplorer.Size = new System.Drawing.Size(104, 23);
            this.btnChannelExplorer.SpaceSeparator = false;
            this.btnChannelExplorer.Surround = false;
            this.btnChannelExplorer.SurroundAllow = false;
            this.btnChannelExplorer.SurroundColor = System.Drawing.Color.Empty;
            this.btnChannelExplorer.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnChannelExplorer.TabIndex = 3;
            this.btnChannelExplorer.TabStop = false;
            this.btnChannelExplorer.Tag = "";
            this.btnChannelExplorer.Text = "Channel Explorer";
            this.btnChannelExplorer.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnChannelExplorer.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnChannelExplorer.TextButton = "Channel Explorer";
            this.btnChannelExplorer.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnChannelExplorer.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(173, 555);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 5F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(104, 24);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnOK.TabIndex = 7;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvChannelExplorer
            // 
            this.dgvChannelExplorer.AllowUserToAddRows = false;
            this.dgvChannelExplorer.AllowUserToDeleteRows = false;
            this.dgvChannelExplorer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannelExplorer.Location = new System.Drawing.Point(12, 2);
            this.dgvChannelExplorer.Name = "dgvChannelExplorer";
            this.dgvChannelExplorer.RowHeadersVisible = false;
            this.dgvChannelExplorer.Size = new System.Drawing.Size(68, 9);
            this.dgvChannelExplorer.TabIndex = 9;
            this.dgvChannelExplorer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvChannelExplorer.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvChannelExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvControlPanel
            // 
            this.dgvControlPanel.AllowUserToAddRows = false;
            this.dgvControlPanel.AllowUserToDeleteRows = false;
            this.dgvControlPanel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvControlPanel.Location = new System.Drawing.Point(12, 18);
            this.dgvControlPanel.Name = "dgvControlPanel";
            this.dgvControlPanel.RowHeadersVisible = false;
            this.dgvControlPanel.Size = new System.Drawing.Size(68, 9);
            this.dgvControlPanel.TabIndex = 10;
            this.dgvControlPanel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvControlPanel.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvControlPanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvDBExplorer
            // 
            this.dgvDBExplorer.AllowUserToAddRows = false;
            this.dgvDBExplorer.AllowUserToDeleteRows = false;
            this.dgvDBExplorer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDBExplorer.Location = new System.Drawing.Point(12, 34);
            this.dgvDBExplorer.Name = "dgvDBExplorer";
            this.dgvDBExplorer.RowHeadersVisible = false;
            this.dgvDBExplorer.Size = new System.Drawing.Size(68, 9);
            this.dgvDBExplorer.TabIndex = 11;
            this.dgvDBExplorer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvDBExplorer.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvDBExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvIPLogger
            // 
            this.dgvIPLogger.AllowUserToAddRows = false;
            this.dgvIPLogger.AllowUserToDeleteRows = false;
            this.dgvIPLogger.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIPLogger.Location = new System.Drawing.Point(12, 49);
            this.dgvIPLogger.Name = "dgvIPLogger";
            this.dgvIPLogger.RowHeadersVisible = false;
            this.dgvIPLogger.Size = new System.Drawing.Size(68, 9);
            this.dgvIPLogger.TabIndex = 12;
            this.dgvIPLogger.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvIPLogger.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvIPLogger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvChannelMgmt
            // 
            this.dgvChannelMgmt.AllowUserToAddRows = false;
            this.dgvChannelMgmt.AllowUserToDeleteRows = false;
            this.dgvChannelMgmt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannelMgmt.Location = new System.Drawing.Point(86, 64);
            this.dgvChannelMgmt.Name = "dgvChannelMgmt";
            this.dgvChannelMgmt.RowHeadersVisible = false;
            this.dgvChannelMgmt.Size = new System.Drawing.Size(68, 9);
            this.dgvChannelMgmt.TabIndex = 27;
            this.dgvChannelMgmt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvChannelMgmt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvChannelMgmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvGeneral
            // 
            this.dgvGeneral.AllowUserToAddRows = false;
            this.dgvGeneral.AllowUserToDeleteRows = false;
            this.dgvGeneral.AllowUserToResizeRows = false;
            this.dgvGeneral.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGeneral.Location = new System.Drawing.Point(173, 112);
            this.dgvGeneral.Name = "dgvGeneral";
            this.dgvGeneral.RowHeadersVisible = false;
            this.dgvGeneral.Size = new System.Drawing.Size(736, 373);
            this.dgvGeneral.TabIndex = 13;
            this.dgvGeneral.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvGeneral.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvGeneral.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvIngest
            // 
            this.dgvIngest.AllowUserToAddRows = false;
            this.dgvIngest.AllowUserToDeleteRows = false;
            this.dgvIngest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIngest.Location = new System.Drawing.Point(12, 49);
            this.dgvIngest.Name = "dgvIngest";
            this.dgvIngest.RowHeadersVisible = false;
            this.dgvIngest.Size = new System.Drawing.Size(68, 9);
            this.dgvIngest.TabIndex = 13;
            this.dgvIngest.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvIngest.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvIngest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvTimeline
            // 
            this.dgvTimeline.AllowUserToAddRows = false;
            this.dgvTimeline.AllowUserToDeleteRows = false;
            this.dgvTimeline.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTimeline.Location = new System.Drawing.Point(12, 49);
            this.dgvTimeline.Name = "dgvTimeline";
            this.dgvTimeline.RowHeadersVisible = false;
            this.dgvTimeline.Size = new System.Drawing.Size(68, 9);
            this.dgvTimeline.TabIndex = 13;
            this.dgvTimeline.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvTimeline.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvTimeline.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(303, 555);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 5F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(104, 24);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtInfo.ForeColor = System.Drawing.SystemColors.Menu;
            this.txtInfo.Location = new System.Drawing.Point(173, 12);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(737, 34);
            this.txtInfo.TabIndex = 7;
            this.txtInfo.Text = "To modify a short-cut, select the corresponding line in the list below and type i" +
                "n the key combination you want to implement from the keyboard";
            // 
            // btnPlayListEditor
            // 
            this.btnPlayListEditor.AutoCheck = false;
            this.btnPlayListEditor.AutoPaintButton = true;
            this.btnPlayListEditor.BackColor = System.Drawing.Color.Transparent;
            this.btnPlayListEditor.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPlayListEditor.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPlayListEditor.Checked = false;
            this.btnPlayListEditor.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnPlayListEditor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlayListEditor.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnPlayListEditor.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPlayListEditor.EnabledColorTo = System.Drawing.Color.White;
            this.btnPlayListEditor.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlayListEditor.ForeColorButton = System.Drawing.Color.Black;
            this.btnPlayListEditor.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnPlayListEditor.IndexImageChecked = -1;
            this.btnPlayListEditor.IndexImageDisable = -1;
            this.btnPlayListEditor.IndexImageEnable = -1;
            this.btnPlayListEditor.IndexImageMouseHover = -1;
            this.btnPlayListEditor.LinkSurroundToAutoCheck = false;
            this.btnPlayListEditor.Location = new System.Drawing.Point(40, 285);
            this.btnPlayListEditor.MyImageList = null;
            this.btnPlayListEditor.Name = "btnPlayListEditor";
            this.btnPlayListEditor.NextControlToFocus = null;
            this.btnPlayListEditor.PreviousControlToFocus = null;
            this.btnPlayListEditor.RadiusButton = 5F;
            this.btnPlayListEditor.ResizeSurroundedButton = 4;
            this.btnPlayListEditor.ShowFocus = true;
            this.btnPlayListEditor.Size = new System.Drawing.Size(104, 23);
            this.btnPlayListEditor.SpaceSeparator = false;
            this.btnPlayListEditor.Surround = false;
            this.btnPlayListEditor.SurroundAllow = false;
            this.btnPlayListEditor.SurroundColor = System.Drawing.Color.Empty;
            this.btnPlayListEditor.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnPlayListEditor.TabIndex = 15;
            this.btnPlayListEditor.TabStop = false;
            this.btnPlayListEditor.Tag = "";
            this.btnPlayListEditor.Text = "Playlist Panel";
            this.btnPlayListEditor.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnPlayListEditor.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnPlayListEditor.TextButton = "Playlist Panel";
            this.btnPlayListEditor.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnPlayListEditor.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnFactory
            // 
            this.btnFactory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFactory.AutoCheck = false;
            this.btnFactory.AutoPaintButton = true;
            this.btnFactory.BackColor = System.Drawing.Color.Transparent;
            this.btnFactory.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFactory.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFactory.Checked = false;
            this.btnFactory.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnFactory.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFactory.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnFactory.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnFactory.EnabledColorTo = System.Drawing.Color.White;
            this.btnFactory.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFactory.ForeColorButton = System.Drawing.Color.Black;
            this.btnFactory.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnFactory.IndexImageChecked = -1;
            this.btnFactory.IndexImageDisable = -1;
            this.btnFactory.IndexImageEnable = -1;
            this.btnFactory.IndexImageMouseHover = -1;
            this.btnFactory.LinkSurroundToAutoCheck = false;
            this.btnFactory.Location = new System.Drawing.Point(750, 555);
            this.btnFactory.MyImageList = null;
            this.btnFactory.Name = "btnFactory";
            this.btnFactory.NextControlToFocus = null;
            this.btnFactory.PreviousControlToFocus = null;
            this.btnFactory.RadiusButton = 5F;
            this.btnFactory.ResizeSurroundedButton = 4;
            this.btnFactory.ShowFocus = true;
            this.btnFactory.Size = new System.Drawing.Size(159, 24);
            this.btnFactory.SpaceSeparator = false;
            this.btnFactory.Surround = false;
            this.btnFactory.SurroundAllow = false;
            this.btnFactory.SurroundColor = System.Drawing.Color.Empty;
            this.btnFactory.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnFactory.TabIndex = 16;
            this.btnFactory.TabStop = false;
            this.btnFactory.Text = "Back to factory settings";
            this.btnFactory.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnFactory.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnFactory.TextButton = "Back to factory settings";
            this.btnFactory.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnFactory.Visible = false;
            this.btnFactory.Click += new System.EventHandler(this.btnFactory_Click);
            // 
            // dgvPlayListEditor
            // 
            this.dgvPlayListEditor.AllowUserToAddRows = false;
            this.dgvPlayListEditor.AllowUserToDeleteRows = false;
            this.dgvPlayListEditor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlayListEditor.Location = new System.Drawing.Point(12, 79);
            this.dgvPlayListEditor.Name = "dgvPlayListEditor";
            this.dgvPlayListEditor.RowHeadersVisible = false;
            this.dgvPlayListEditor.Size = new System.Drawing.Size(68, 9);
            this.dgvPlayListEditor.TabIndex = 18;
            this.dgvPlayListEditor.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvPlayListEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dgvRecorder
            // 
            this.dgvRecorder.AllowUserToAddRows = false;
            this.dgvRecorder.AllowUserToDeleteRows = false;
            this.dgvRecorder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecorder.Location = new System.Drawing.Point(12, 94);
            this.dgvRecorder.Name = "dgvRecorder";
            this.dgvRecorder.RowHeadersVisible = false;
            this.dgvRecorder.Size = new System.Drawing.Size(68, 9);
            this.dgvRecorder.TabIndex = 19;
            this.dgvRecorder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvRecorder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // btnRecorder
            // 
            this.btnRecorder.AutoCheck = false;
            this.btnRecorder.AutoPaintButton = true;
            this.btnRecorder.BackColor = System.Drawing.Color.Transparent;
            this.btnRecorder.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRecorder.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRecorder.Checked = false;
            this.btnRecorder.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnRecorder.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRecorder.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnRecorder.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRecorder.EnabledColorTo = System.Drawing.Color.White;
            this.btnRecorder.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecorder.ForeColorButton = System.Drawing.Color.Black;
            this.btnRecorder.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnRecorder.IndexImageChecked = -1;
            this.btnRecorder.IndexImageDisable = -1;
            this.btnRecorder.IndexImageEnable = -1;
            this.btnRecorder.IndexImageMouseHover = -1;
            this.btnRecorder.LinkSurroundToAutoCheck = false;
            this.btnRecorder.Location = new System.Drawing.Point(40, 314);
            this.btnRecorder.MyImageList = null;
            this.btnRecorder.Name = "btnRecorder";
            this.btnRecorder.NextControlToFocus = null;
            this.btnRecorder.PreviousControlToFocus = null;
            this.btnRecorder.RadiusButton = 5F;
            this.btnRecorder.ResizeSurroundedButton = 4;
            this.btnRecorder.ShowFocus = true;
            this.btnRecorder.Size = new System.Drawing.Size(104, 23);
            this.btnRecorder.SpaceSeparator = false;
            this.btnRecorder.Surround = false;
            this.btnRecorder.SurroundAllow = false;
            this.btnRecorder.SurroundColor = System.Drawing.Color.Empty;
            this.btnRecorder.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnRecorder.TabIndex = 20;
            this.btnRecorder.TabStop = false;
            this.btnRecorder.Tag = "";
            this.btnRecorder.Text = "Recorder Panel";
            this.btnRecorder.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnRecorder.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnRecorder.TextButton = "Recorder Panel";
            this.btnRecorder.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnRecorder.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnBackToDefault
            // 
            this.btnBackToDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackToDefault.AutoCheck = false;
            this.btnBackToDefault.AutoPaintButton = true;
            this.btnBackToDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnBackToDefault.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBackToDefault.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBackToDefault.Checked = false;
            this.btnBackToDefault.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnBackToDefault.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBackToDefault.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnBackToDefault.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnBackToDefault.EnabledColorTo = System.Drawing.Color.White;
            this.btnBackToDefault.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackToDefault.ForeColorButton = System.Drawing.Color.Black;
            this.btnBackToDefault.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnBackToDefault.IndexImageChecked = -1;
            this.btnBackToDefault.IndexImageDisable = -1;
            this.btnBackToDefault.IndexImageEnable = -1;
            this.btnBackToDefault.IndexImageMouseHover = -1;
            this.btnBackToDefault.LinkSurroundToAutoCheck = false;
            this.btnBackToDefault.Location = new System.Drawing.Point(750, 525);
            this.btnBackToDefault.MyImageList = null;
            this.btnBackToDefault.Name = "btnBackToDefault";
            this.btnBackToDefault.NextControlToFocus = null;
            this.btnBackToDefault.PreviousControlToFocus = null;
            this.btnBackToDefault.RadiusButton = 5F;
            this.btnBackToDefault.ResizeSurroundedButton = 4;
            this.btnBackToDefault.ShowFocus = true;
            this.btnBackToDefault.Size = new System.Drawing.Size(159, 24);
            this.btnBackToDefault.SpaceSeparator = false;
            this.btnBackToDefault.Surround = false;
            this.btnBackToDefault.SurroundAllow = false;
            this.btnBackToDefault.SurroundColor = System.Drawing.Color.Empty;
            this.btnBackToDefault.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnBackToDefault.TabIndex = 23;
            this.btnBackToDefault.TabStop = false;
            this.btnBackToDefault.Text = "Back to default values";
            this.btnBackToDefault.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnBackToDefault.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnBackToDefault.TextButton = "Back to default values";
            this.btnBackToDefault.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnBackToDefault.Click += new System.EventHandler(this.btnBackToDefault_Click);
            // 
            // dgvVTRPanel
            // 
            this.dgvVTRPanel.AllowUserToAddRows = false;
            this.dgvVTRPanel.AllowUserToDeleteRows = false;
            this.dgvVTRPanel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVTRPanel.Location = new System.Drawing.Point(86, 79);
            this.dgvVTRPanel.Name = "dgvVTRPanel";
            this.dgvVTRPanel.RowHeadersVisible = false;
            this.dgvVTRPanel.Size = new System.Drawing.Size(68, 9);
            this.dgvVTRPanel.TabIndex = 24;
            this.dgvVTRPanel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvVTRPanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // btnVTRPanel
            // 
            this.btnVTRPanel.AutoCheck = false;
            this.btnVTRPanel.AutoPaintButton = true;
            this.btnVTRPanel.BackColor = System.Drawing.Color.Transparent;
            this.btnVTRPanel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnVTRPanel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnVTRPanel.Checked = false;
            this.btnVTRPanel.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnVTRPanel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVTRPanel.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnVTRPanel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnVTRPanel.EnabledColorTo = System.Drawing.Color.White;
            this.btnVTRPanel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVTRPanel.ForeColorButton = System.Drawing.Color.Black;
            this.btnVTRPanel.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnVTRPanel.IndexImageChecked = -1;
            this.btnVTRPanel.IndexImageDisable = -1;
            this.btnVTRPanel.IndexImageEnable = -1;
            this.btnVTRPanel.IndexImageMouseHover = -1;
            this.btnVTRPanel.LinkSurroundToAutoCheck = false;
            this.btnVTRPanel.Location = new System.Drawing.Point(40, 343);
            this.btnVTRPanel.MyImageList = null;
            this.btnVTRPanel.Name = "btnVTRPanel";
            this.btnVTRPanel.NextControlToFocus = null;
            this.btnVTRPanel.PreviousControlToFocus = null;
            this.btnVTRPanel.RadiusButton = 5F;
            this.btnVTRPanel.ResizeSurroundedButton = 4;
            this.btnVTRPanel.ShowFocus = true;
            this.btnVTRPanel.Size = new System.Drawing.Size(104, 23);
            this.btnVTRPanel.SpaceSeparator = false;
            this.btnVTRPanel.Surround = false;
            this.btnVTRPanel.SurroundAllow = false;
            this.btnVTRPanel.SurroundColor = System.Drawing.Color.Empty;
            this.btnVTRPanel.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnVTRPanel.TabIndex = 25;
            this.btnVTRPanel.TabStop = false;
            this.btnVTRPanel.Tag = "";
            this.btnVTRPanel.Text = "VTR Panel";
            this.btnVTRPanel.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnVTRPanel.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnVTRPanel.TextButton = "VTR Panel";
            this.btnVTRPanel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnVTRPanel.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnChannelMgmt
            // 
            this.btnChannelMgmt.AutoCheck = false;
            this.btnChannelMgmt.AutoPaintButton = true;
            this.btnChannelMgmt.BackColor = System.Drawing.Color.Transparent;
            this.btnChannelMgmt.ButtonColorFrom = System.Drawing.Color.White;
            this.btnChannelMgmt.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnChannelMgmt.Checked = false;
            this.btnChannelMgmt.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnChannelMgmt.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChannelMgmt.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnChannelMgmt.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnChannelMgmt.EnabledColorTo = System.Drawing.Color.White;
            this.btnChannelMgmt.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChannelMgmt.ForeColorButton = System.Drawing.Color.Black;
            this.btnChannelMgmt.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnChannelMgmt.IndexImageChecked = -1;
            this.btnChannelMgmt.IndexImageDisable = -1;
            this.btnChannelMgmt.IndexImageEnable = -1;
            this.btnChannelMgmt.IndexImageMouseHover = -1;
            this.btnChannelMgmt.LinkSurroundToAutoCheck = false;
            this.btnChannelMgmt.Location = new System.Drawing.Point(40, 141);
            this.btnChannelMgmt.MyImageList = null;
            this.btnChannelMgmt.Name = "btnChannelMgmt";
            this.btnChannelMgmt.NextControlToFocus = null;
            this.btnChannelMgmt.PreviousControlToFocus = null;
            this.btnChannelMgmt.RadiusButton = 5F;
            this.btnChannelMgmt.ResizeSurroundedButton = 4;
            this.btnChannelMgmt.ShowFocus = true;
            this.btnChannelMgmt.Size = new System.Drawing.Size(104, 23);
            this.btnChannelMgmt.SpaceSeparator = false;
            this.btnChannelMgmt.Surround = false;
            this.btnChannelMgmt.SurroundAllow = false;
            this.btnChannelMgmt.SurroundColor = System.Drawing.Color.Empty;
            this.btnChannelMgmt.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnChannelMgmt.TabIndex = 26;
            this.btnChannelMgmt.TabStop = false;
            this.btnChannelMgmt.Tag = "";
            this.btnChannelMgmt.Text = "Channel Mgmt";
            this.btnChannelMgmt.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnChannelMgmt.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnChannelMgmt.TextButton = "Channel Mgmt";
            this.btnChannelMgmt.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnChannelMgmt.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnIngest
            // 
            this.btnIngest.AutoCheck = false;
            this.btnIngest.AutoPaintButton = true;
            this.btnIngest.BackColor = System.Drawing.Color.Transparent;
            this.btnIngest.ButtonColorFrom = System.Drawing.Color.White;
            this.btnIngest.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnIngest.Checked = false;
            this.btnIngest.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnIngest.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIngest.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnIngest.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnIngest.EnabledColorTo = System.Drawing.Color.White;
            this.btnIngest.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIngest.ForeColorButton = System.Drawing.Color.Black;
            this.btnIngest.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnIngest.IndexImageChecked = -1;
            this.btnIngest.IndexImageDisable = -1;
            this.btnIngest.IndexImageEnable = -1;
            this.btnIngest.IndexImageMouseHover = -1;
            this.btnIngest.LinkSurroundToAutoCheck = false;
            this.btnIngest.Location = new System.Drawing.Point(40, 372);
            this.btnIngest.MyImageList = null;
            this.btnIngest.Name = "btnIngest";
            this.btnIngest.NextControlToFocus = null;
            this.btnIngest.PreviousControlToFocus = null;
            this.btnIngest.RadiusButton = 5F;
            this.btnIngest.ResizeSurroundedButton = 4;
            this.btnIngest.ShowFocus = true;
            this.btnIngest.Size = new System.Drawing.Size(104, 23);
            this.btnIngest.SpaceSeparator = false;
            this.btnIngest.Surround = false;
            this.btnIngest.SurroundAllow = false;
            this.btnIngest.SurroundColor = System.Drawing.Color.Empty;
            this.btnIngest.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnIngest.TabIndex = 28;
            this.btnIngest.TabStop = false;
            this.btnIngest.Tag = "";
            this.btnIngest.Text = "Ingest";
            this.btnIngest.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnIngest.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnIngest.TextButton = "Ingest";
            this.btnIngest.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnIngest.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnIPEdit
            // 
            this.btnIPEdit.AutoCheck = false;
            this.btnIPEdit.AutoPaintButton = true;
            this.btnIPEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnIPEdit.ButtonColorFrom = System.Drawing.Color.White;
            this.btnIPEdit.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnIPEdit.Checked = false;
            this.btnIPEdit.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnIPEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIPEdit.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnIPEdit.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnIPEdit.EnabledColorTo = System.Drawing.Color.White;
            this.btnIPEdit.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIPEdit.ForeColorButton = System.Drawing.Color.Black;
            this.btnIPEdit.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnIPEdit.IndexImageChecked = -1;
            this.btnIPEdit.IndexImageDisable = -1;
            this.btnIPEdit.IndexImageEnable = -1;
            this.btnIPEdit.IndexImageMouseHover = -1;
            this.btnIPEdit.LinkSurroundToAutoCheck = false;
            this.btnIPEdit.Location = new System.Drawing.Point(40, 401);
            this.btnIPEdit.MyImageList = null;
            this.btnIPEdit.Name = "btnIPEdit";
            this.btnIPEdit.NextControlToFocus = null;
            this.btnIPEdit.PreviousControlToFocus = null;
            this.btnIPEdit.RadiusButton = 5F;
            this.btnIPEdit.ResizeSurroundedButton = 4;
            this.btnIPEdit.ShowFocus = true;
            this.btnIPEdit.Size = new System.Drawing.Size(104, 23);
            this.btnIPEdit.SpaceSeparator = false;
            this.btnIPEdit.Surround = false;
            this.btnIPEdit.SurroundAllow = false;
            this.btnIPEdit.SurroundColor = System.Drawing.Color.Empty;
            this.btnIPEdit.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnIPEdit.TabIndex = 29;
            this.btnIPEdit.TabStop = false;
            this.btnIPEdit.Tag = "";
            this.btnIPEdit.Text = "IP Edit";
            this.btnIPEdit.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnIPEdit.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnIPEdit.TextButton = "IP Edit";
            this.btnIPEdit.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnIPEdit.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnABRoll
            // 
            this.btnABRoll.AutoCheck = false;
            this.btnABRoll.AutoPaintButton = true;
            this.btnABRoll.BackColor = System.Drawing.Color.Transparent;
            this.btnABRoll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnABRoll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnABRoll.Checked = false;
            this.btnABRoll.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_IS_TAB;
            this.btnABRoll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnABRoll.DisplayMode = LorviDor.IpdButton.DisplayModes.UNDER_MOUSSE_ONLY_WITH_NO_FB_AND_NO_CHECKED_MODE;
            this.btnABRoll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnABRoll.EnabledColorTo = System.Drawing.Color.White;
            this.btnABRoll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnABRoll.ForeColorButton = System.Drawing.Color.Black;
            this.btnABRoll.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageLeft;
            this.btnABRoll.IndexImageChecked = -1;
            this.btnABRoll.IndexImageDisable = -1;
            this.btnABRoll.IndexImageEnable = -1;
            this.btnABRoll.IndexImageMouseHover = -1;
            this.btnABRoll.LinkSurroundToAutoCheck = false;
            this.btnABRoll.Location = new System.Drawing.Point(40, 430);
            this.btnABRoll.MyImageList = null;
            this.btnABRoll.Name = "btnABRoll";
            this.btnABRoll.NextControlToFocus = null;
            this.btnABRoll.PreviousControlToFocus = null;
            this.btnABRoll.RadiusButton = 5F;
            this.btnABRoll.ResizeSurroundedButton = 4;
            this.btnABRoll.ShowFocus = true;
            this.btnABRoll.Size = new System.Drawing.Size(104, 23);
            this.btnABRoll.SpaceSeparator = false;
            this.btnABRoll.Surround = false;
            this.btnABRoll.SurroundAllow = false;
            this.btnABRoll.SurroundColor = System.Drawing.Color.Empty;
            this.btnABRoll.SurroundType = LorviDor.IpdButton.enumSurroundType.LIKESTARTSHORTCUT;
            this.btnABRoll.TabIndex = 30;
            this.btnABRoll.Text = "AB Roll Playlist";
            this.btnABRoll.TextAjust = LorviDor.IpdButton.enumTextAjust.XOYORIGINAL;
            this.btnABRoll.TextAlign = LorviDor.IpdButton.enumTextAlign.ImageLeft;
            this.btnABRoll.TextButton = "AB Roll Playlist";
            this.btnABRoll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnABRoll.Click += new System.EventHandler(MakeTheseButtonsBehaveLikeTabs);
            // 
            // dgvABRoll
            // 
            this.dgvABRoll.AllowUserToAddRows = false;
            this.dgvABRoll.AllowUserToDeleteRows = false;
            this.dgvABRoll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvABRoll.Location = new System.Drawing.Point(86, 48);
            this.dgvABRoll.Name = "dgvABRoll";
            this.dgvABRoll.RowHeadersVisible = false;
            this.dgvABRoll.Size = new System.Drawing.Size(68, 10);
            this.dgvABRoll.TabIndex = 31;
            this.dgvABRoll.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgvABRoll.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvABRoll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // frmConfShortcuts
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(930, 625);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1222, 625);
            this.MinimumSize = new System.Drawing.Size(930, 390);
            this.Name = "frmConfShortcuts";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Define Settings Types";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvControlPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDBExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIPLogger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelMgmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlayListEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecorder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVTRPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvABRoll)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private LorviDor.IpdButton btnGeneral;
        private LorviDor.IpdButton btnIPLogger;
        private LorviDor.IpdButton btnDBExplorer;
        private LorviDor.IpdButton btnControlPanel;
        private LorviDor.IpdButton btnChannelExplorer;
        private LorviDor.IpdButton btnOK;
        protected System.Windows.Forms.DataGridView dgvChannelExplorer;
        protected System.Windows.Forms.DataGridView dgvControlPanel;
        protected System.Windows.Forms.DataGridView dgvDBExplorer;
        protected System.Windows.Forms.DataGridView dgvIPLogger;
        protected System.Windows.Forms.DataGridView dgvGeneral;
        protected System.Windows.Forms.DataGridView dgvIngest;
        protected System.Windows.Forms.DataGridView dgvTimeline;
        protected System.Windows.Forms.DataGridView dgvABRoll;
        private LorviDor.IpdButton btnCancel;
        private System.Windows.Forms.TextBox txtInfo;
        private LorviDor.IpdButton btnPlayListEditor;
		protected LorviDor.IpdButton btnFactory;
		protected System.Windows.Forms.DataGridView dgvPlayListEditor;
        protected System.Windows.Forms.DataGridView dgvRecorder;
        private LorviDor.IpdButton btnRecorder;
        protected LorviDor.IpdButton btnBackToDefault;
        protected System.Windows.Forms.DataGridView dgvVTRPanel;
        private LorviDor.IpdButton btnVTRPanel;
        private LorviDor.IpdButton btnChannelMgmt;
        protected System.Windows.Forms.DataGridView dgvChannelMgmt;
        private LorviDor.IpdButton btnIngest;
        private LorviDor.IpdButton btnIPEdit;
        private LorviDor.IpdButton btnABRoll;
    }
}
