namespace IpdClientDB
{
    partial class frmBinRules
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
            this.components = new System.ComponentModel.Container();
            this.tabType = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbAssetProcess = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeAssetNearLine = new IPClipManager.SendToList();
            this.btnClearPostProcessAsset = new LorviDor.IpdButton();
            this.gbSendTo = new System.Windows.Forms.GroupBox();
            this.treeAssetSendTo = new IPClipManager.SendToList();
            this.chkAssetProtect = new System.Windows.Forms.CheckBox();
            this.gbAssetFilter = new System.Windows.Forms.GroupBox();
            this.btnClearFilterAsset = new LorviDor.IpdButton();
            this.txtAssetSummaryFilter = new System.Windows.Forms.TextBox();
            this.lblAssetSummaryFilter = new System.Windows.Forms.Label();
            this.lblAssetDescFilter = new System.Windows.Forms.Label();
            this.chkApplyAsset = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbPlaylistProcess = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.treePlaylistSendTo = new IPClipManager.SendToList();
            this.btnClearPostProcessPlaylist = new LorviDor.IpdButton();
            this.gbPlaylistFilter = new System.Windows.Forms.GroupBox();
            this.btnClearFilterPlaylist = new LorviDor.IpdButton();
            this.txtPlaylistSummaryFilter = new System.Windows.Forms.TextBox();
            this.lblPlaylistSummaryFilter = new System.Windows.Forms.Label();
            this.lblPlaylistDescFilter = new System.Windows.Forms.Label();
            this.chkApplyPlaylist = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gbTimelineFilter = new System.Windows.Forms.GroupBox();
            this.btnClearFilterTimeline = new LorviDor.IpdButton();
            this.txtTimelineSummaryFilter = new System.Windows.Forms.TextBox();
            this.lblTimelineSummaryFilter = new System.Windows.Forms.Label();
            this.lblTimelineDescFilter = new System.Windows.Forms.Label();
            this.chkApplyTimeline = new System.Windows.Forms.CheckBox();
            this.btnSave = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.gbValidity = new System.Windows.Forms.GroupBox();
            this.dtpValidityTo = new System.Windows.Forms.DateTimePicker();
            this.lblValidityTo = new System.Windows.Forms.Label();
            this.dtpValidityFrom = new System.Windows.Forms.DateTimePicker();
            this.lblValidityFrom = new System.Windows.Forms.Label();
            this.sendToList1 = new IPClipManager.SendToList();
            this.sendToList2 = new IPClipManager.SendToList();
            this.pnlControls.SuspendLayout();
            this.tabType.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbAssetProcess.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbSendTo.SuspendLayout();
            this.gbAssetFilter.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbPlaylistProcess.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbPlaylistFilter.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gbTimelineFilter.SuspendLayout();
            this.gbValidity.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.gbValidity);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Controls.Add(this.tabType);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(776, 542);
            // 
            // tabType
            // 
            this.tabType.Controls.Add(this.tabPage1);
            this.tabType.Controls.Add(this.tabPage2);
            this.tabType.Controls.Add(this.tabPage3);
            this.tabType.Location = new System.Drawing.Point(12, 4);
            this.tabType.Name = "tabType";
            this.tabType.SelectedIndex = 0;
            this.tabType.Size = new System.Drawing.Size(757, 480);
            this.tabType.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbAssetProcess);
            this.tabPage1.Controls.Add(this.gbAssetFilter);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(749, 454);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Clips";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbAssetProcess
            // 
            this.gbAssetProcess.Controls.Add(this.groupBox1);
            this.gbAssetProcess.Controls.Add(this.btnClearPostProcessAsset);
            this.gbAssetProcess.Controls.Add(this.gbSendTo);
            this.gbAssetProcess.Controls.Add(this.chkAssetProtect);
            this.gbAssetProcess.Location = new System.Drawing.Point(7, 179);
            this.gbAssetProcess.Name = "gbAssetProcess";
            this.gbAssetProcess.Size = new System.Drawing.Size(736, 268);
            this.gbAssetProcess.TabIndex = 1;
            this.gbAssetProcess.TabStop = false;
            this.gbAssetProcess.Text = "groupBox3";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeAssetNearLine);
            this.groupBox1.Location = new System.Drawing.Point(362, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 222);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Backup to Near Line";
            // 
            // treeAssetNearLine
            // 
            this.treeAssetNearLine.ActivatedNode = null;
            this.treeAssetNearLine.AutoRefresh = false;
            this.treeAssetNearLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeAssetNearLine.DisplayArchive = false;
            this.treeAssetNearLine.DisplayBin = false;
            this.treeAssetNearLine.DisplayNearline = true;
            this.treeAssetNearLine.DisplayPlaylist = false;
            this.treeAssetNearLine.DisplayTarget = false;
            this.treeAssetNearLine.DisplayXmlReferencing = true;
            this.treeAssetNearLine.DisplayXT = false;
            this.treeAssetNearLine.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeAssetNearLine.FullRowSelect = true;
            this.treeAssetNearLine.HScrollPos = 0;
            this.treeAssetNearLine.Indent = 15;
            this.treeAssetNearLine.ItemHeight = 16;
            this.treeAssetNearLine.Location = new System.Drawing.Point(6, 19);
            this.treeAssetNearLine.MultiSelect = true;
            this.treeAssetNearLine.Name = "treeAssetNearLine";
            this.treeAssetNearLine.ReadOnly = false;
            this.treeAssetNearLine.RecursivCheck = false;
            this.treeAssetNearLine.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.treeAssetNearLine.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
            this.treeAssetNearLine.SelectedXTItems = new IPClipManager.SendToList.XtDestination[0];
            this.treeAssetNearLine.SelectNodesManagamentDoneByClient = false;
            this.treeAssetNearLine.SelectOnCollapse = true;
            this.treeAssetNearLine.SelectOnExpand = true;
            this.treeAssetNearLine.SelectOnMouseDown = false;
            this.treeAssetNearLine.SelectOnRightClick = true;
            this.treeAssetNearLine.Size = new System.Drawing.Size(338, 197);
            this.treeAssetNearLine.TabIndex = 9;
            this.treeAssetNearLine.TreeMultipleSelect = true;
            this.treeAssetNearLine.UnsyncActiveAndSelectedNodes = false;
            this.treeAssetNearLine.UseHightLightTracker = false;
            this.treeAssetNearLine.VScrollPos = 0;
            // 
            // btnClearPostProcessAsset
            // 
            this.btnClearPostProcessAsset.AutoCheck = false;
            this.btnClearPostProcessAsset.AutoPaintButton = true;
            this.btnClearPostProcessAsset.BackColor = System.Drawing.Color.Transparent;
            this.btnClearPostProcessAsset.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearPostProcessAsset.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearPostProcessAsset.Checked = false;
            this.btnClearPostProcessAsset.CheckedState = LorviDor.IpdButton.enumCheckState.LINK_TO_INTERNAL_VALUE;
            this.btnClearPostProcessAsset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearPostProcessAsset.DisplayMode = LorviDor.IpdButton.DisplayModes.RECTANGULAR;
            this.btnClearPostProcessAsset.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearPostProcessAsset.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearPostProcessAsset.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearPostProcessAsset.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearPostProcessAsset.ImageAlign = LorviDor.IpdButton.enumImageAlign.MIDDLECENTER;
            this.btnClearPostProcessAsset.IndexImageChecked = -1;
            this.btnClearPostProcessAsset.IndexImageDisable = -1;
            this.btnClearPostProcessAsset.IndexImageEnable = -1;
            this.btnClearPostProcessAsset.IndexImageMouseHover = -1;
            this.btnClearPostProcessAsset.LinkSurroundToAutoCheck = false;
            this.btnClearPostProcessAsset.Location = new System.Drawing.Point(565, 244);
            this.btnClearPostProcessAsset.MyImageList = null;
            this.btnClearPostProcessAsset.Name = "btnClearPostProcessAsset";
            this.btnClearPostProcessAsset.NextControlToFocus = null;
            this.btnClearPostProcessAsset.PreviousControlToFocus = null;
            this.btnClearPostProcessAsset.RadiusButton = 2F;
            this.btnClearPostProcessAsset.ResizeSurroundedButton = 4;
            this.btnClearPostProcessAsset.ShowFocus = true;
            this.btnClearPostProcessAsset.Size = new System.Drawing.Size(166, 20);
            this.btnClearPostProcessAsset.SpaceSeparator = false;
            this.btnClearPostProcessAsset.Surround = false;
            this.btnClearPostProcessAsset.SurroundAllow = false;
            this.btnClearPostProcessAsset.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearPostProcessAsset.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
            this.btnClearPostProcessAsset.TabIndex = 9;
            this.btnClearPostProcessAsset.TabStop = false;
            this.btnClearPostProcessAsset.Text = "ipdButton2";
            this.btnClearPostProcessAsset.TextAjust = LorviDor.IpdButton.enumTextAjust.OUTSIDE;
            this.btnClearPostProcessAsset.TextAlign = LorviDor.IpdButton.enumTextAlign.MIDDLECENTER;
            this.btnClearPostProcessAsset.TextButton = "ipdButton2";
            this.btnClearPostProcessAsset.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.OVERLAY;
            this.btnClearPostProcessAsset.Click += new System.EventHandler(this.btnClearPostProcessAsset_Click);
            // 
            // gbSendTo
            // 
            this.gbSendTo.Controls.Add(this.treeAssetSendTo);
            this.gbSendTo.Location = new System.Drawing.Point(6, 19);
            this.gbSendTo.Name = "gbSendTo";
            this.gbSendTo.Size = new System.Drawing.Size(350, 222);
            this.gbSendTo.TabIndex = 10;
            this.gbSendTo.TabStop = false;
            this.gbSendTo.Text = "Send to";
            // 
            // treeAssetSendTo
            // 
            this.treeAssetSendTo.ActivatedNode = null;
            this.treeAssetSendTo.AutoRefresh = false;
            this.treeAssetSendTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeAssetSendTo.DisplayArchive = true;
            this.treeAssetSendTo.DisplayBin = false;
            this.treeAssetSendTo.DisplayNearline = false;
            this.treeAssetSendTo.DisplayPlaylist = false;
            this.treeAssetSendTo.DisplayTarget = true;
            this.treeAssetSendTo.DisplayTargetGroup = true;
            this.treeAssetSendTo.DisplayXmlReferencing = true;
            this.treeAssetSendTo.DisplayXT = true;
            this.treeAssetSendTo.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeAssetSendTo.FullRowSelect = true;
            this.treeAssetSendTo.HScrollPos = 0;
            this.treeAssetSendTo.Indent = 15;
            this.treeAssetSendTo.ItemHeight = 16;
            this.treeAssetSendTo.Location = new System.Drawing.Point(6, 19);
            this.treeAssetSendTo.MultiSelect = true;
            this.treeAssetSendTo.Name = "treeAssetSendTo";
            this.treeAssetSendTo.ReadOnly = false;
            this.treeAssetSendTo.RecursivCheck = true;
            this.treeAssetSendTo.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.treeAssetSendTo.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
            this.treeAssetSendTo.SelectedXTItems = new IPClipManager.SendToList.XtDestination[0];
            this.treeAssetSendTo.SelectNodesManagamentDoneByClient = false;
            this.treeAssetSendTo.SelectOnCollapse = true;
            this.treeAssetSendTo.SelectOnExpand = true;
            this.treeAssetSendTo.SelectOnMouseDown = false;
            this.treeAssetSendTo.SelectOnRightClick = true;
            this.treeAssetSendTo.Size = new System.Drawing.Size(338, 197);
            this.treeAssetSendTo.TabIndex = 8;
            this.treeAssetSendTo.TreeMultipleSelect = true;
            this.treeAssetSendTo.UnsyncActiveAndSelectedNodes = false;
            this.treeAssetSendTo.UseHightLightTracker = false;
            this.treeAssetSendTo.VScrollPos = 0;
            // 
            // chkAssetProtect
            // 
            this.chkAssetProtect.AutoSize = true;
            this.chkAssetProtect.Location = new System.Drawing.Point(6, 247);
            this.chkAssetProtect.Name = "chkAssetProtect";
            this.chkAssetProtect.Size = new System.Drawing.Size(80, 17);
            this.chkAssetProtect.TabIndex = 0;
            this.chkAssetProtect.Text = "checkBox1";
            this.chkAssetProtect.UseVisualStyleBackColor = true;
            // 
            // gbAssetFilter
            // 
            this.gbAssetFilter.Controls.Add(this.btnClearFilterAsset);
            this.gbAssetFilter.Controls.Add(this.txtAssetSummaryFilter);
            this.gbAssetFilter.Controls.Add(this.lblAssetSummaryFilter);
            this.gbAssetFilter.Controls.Add(this.lblAssetDescFilter);
            this.gbAssetFilter.Controls.Add(this.chkApplyAsset);
            this.gbAssetFilter.Location = new System.Drawing.Point(7, 7);
            this.gbAssetFilter.Name = "gbAssetFilter";
            this.gbAssetFilter.Size = new System.Drawing.Size(736, 166);
            this.gbAssetFilter.TabIndex = 0;
            this.gbAssetFilter.TabStop = false;
            this.gbAssetFilter.Text = "groupBox2";
            // 
            // btnClearFilterAsset
            // 
            this.btnClearFilterAsset.AutoCheck = false;
            this.btnClearFilterAsset.AutoPaintButton = true;
            this.btnClearFilterAsset.BackColor = System.Drawing.Color.Transparent;
            this.btnClearFilterAsset.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearFilterAsset.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearFilterAsset.Checked = false;
            this.btnClearFilterAsset.CheckedState = LorviDor.IpdButton.enumCheckState.LINK_TO_INTERNAL_VALUE;
            this.btnClearFilterAsset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearFilterAsset.DisplayMode = LorviDor.IpdButton.DisplayModes.RECTANGULAR;
            this.btnClearFilterAsset.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearFilterAsset.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearFilterAsset.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearFilterAsset.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearFilterAsset.ImageAlign = LorviDor.IpdButton.enumImageAlign.MIDDLECENTER;
            this.btnClearFilterAsset.IndexImageChecked = -1;
            this.btnClearFilterAsset.IndexImageDisable = -1;
            this.btnClearFilterAsset.IndexImageEnable = -1;
            this.btnClearFilterAsset.IndexImageMouseHover = -1;
            this.btnClearFilterAsset.LinkSurroundToAutoCheck = false;
            this.btnClearFilterAsset.Location = new System.Drawing.Point(605, 140);
            this.btnClearFilterAsset.MyImageList = null;
            this.btnClearFilterAsset.Name = "btnClearFilterAsset";
            this.btnClearFilterAsset.NextControlToFocus = null;
            this.btnClearFilterAsset.PreviousControlToFocus = null;
            this.btnClearFilterAsset.RadiusButton = 2F;
            this.btnClearFilterAsset.ResizeSurroundedButton = 4;
            this.btnClearFilterAsset.ShowFocus = true;
            this.btnClearFilterAsset.Size = new System.Drawing.Size(125, 20);
            this.btnClearFilterAsset.SpaceSeparator = false;
            this.btnClearFilterAsset.Surround = false;
            this.btnClearFilterAsset.SurroundAllow = false;
            this.btnClearFilterAsset.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearFilterAsset.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
            this.btnClearFilterAsset.TabIndex = 5;
            this.btnClearFilterAsset.TabStop = false;
            this.btnClearFilterAsset.Text = "ipdButton2";
            this.btnClearFilterAsset.TextAjust = LorviDor.IpdButton.enumTextAjust.OUTSIDE;
            this.btnClearFilterAsset.TextAlign = LorviDor.IpdButton.enumTextAlign.MIDDLECENTER;
            this.btnClearFilterAsset.TextButton = "ipdButton2";
            this.btnClearFilterAsset.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.OVERLAY;
            this.btnClearFilterAsset.Click += new System.EventHandler(this.btnClearFilterAsset_Click);
            // 
            // txtAssetSummaryFilter
            // 
            this.txtAssetSummaryFilter.Location = new System.Drawing.Point(174, 48);
            this.txtAssetSummaryFilter.Multiline = true;
            this.txtAssetSummaryFilter.Name = "txtAssetSummaryFilter";
            this.txtAssetSummaryFilter.ReadOnly = true;
            this.txtAssetSummaryFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAssetSummaryFilter.Size = new System.Drawing.Size(556, 85);
            this.txtAssetSummaryFilter.TabIndex = 8;
            // 
            // lblAssetSummaryFilter
            // 
            this.lblAssetSummaryFilter.AutoSize = true;
            this.lblAssetSummaryFilter.Location = new System.Drawing.Point(6, 48);
            this.lblAssetSummaryFilter.Name = "lblAssetSummaryFilter";
            this.lblAssetSummaryFilter.Size = new System.Drawing.Size(35, 13);
            this.lblAssetSummaryFilter.TabIndex = 7;
            this.lblAssetSummaryFilter.Text = "label8";
            // 
            // lblAssetDescFilter
            // 
            this.lblAssetDescFilter.AutoSize = true;
            this.lblAssetDescFilter.Location = new System.Drawing.Point(6, 26);
            this.lblAssetDescFilter.Name = "lblAssetDescFilter";
            this.lblAssetDescFilter.Size = new System.Drawing.Size(35, 13);
            this.lblAssetDescFilter.TabIndex = 6;
            this.lblAssetDescFilter.Text = "label9";
            // 
            // chkApplyAsset
            // 
            this.chkApplyAsset.AutoSize = true;
            this.chkApplyAsset.Location = new System.Drawing.Point(6, 143);
            this.chkApplyAsset.Name = "chkApplyAsset";
            this.chkApplyAsset.Size = new System.Drawing.Size(80, 17);
            this.chkApplyAsset.TabIndex = 1;
            this.chkApplyAsset.Text = "checkBox2";
            this.chkApplyAsset.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbPlaylistProcess);
            this.tabPage2.Controls.Add(this.gbPlaylistFilter);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(749, 454);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Playlist";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbPlaylistProcess
            // 
            this.gbPlaylistProcess.Controls.Add(this.groupBox4);
            this.gbPlaylistProcess.Controls.Add(this.btnClearPostProcessPlaylist);
            this.gbPlaylistProcess.Location = new System.Drawing.Point(7, 179);
            this.gbPlaylistProcess.Name = "gbPlaylistProcess";
            this.gbPlaylistProcess.Size = new System.Drawing.Size(736, 268);
            this.gbPlaylistProcess.TabIndex = 1;
            this.gbPlaylistProcess.TabStop = false;
            this.gbPlaylistProcess.Text = "groupBox5";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.treePlaylistSendTo);
            this.groupBox4.Location = new System.Drawing.Point(6, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(350, 222);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Send to";
            // 
            // treePlaylistSendTo
            // 
            this.treePlaylistSendTo.ActivatedNode = null;
            this.treePlaylistSendTo.AutoRefresh = true;
            this.treePlaylistSendTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treePlaylistSendTo.DisplayArchive = true;
            this.treePlaylistSendTo.DisplayBin = false;
            this.treePlaylistSendTo.DisplayNearline = false;
            this.treePlaylistSendTo.DisplayPlaylist = false;
            this.treePlaylistSendTo.DisplayTarget = true;
            this.treePlaylistSendTo.DisplayTargetBraveren = false;
            this.treePlaylistSendTo.DisplayXmlReferencing = true;
            this.treePlaylistSendTo.DisplayXT = true;
            this.treePlaylistSendTo.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treePlaylistSendTo.HScrollPos = 0;
            this.treePlaylistSendTo.Indent = 15;
            this.treePlaylistSendTo.ItemHeight = 16;
            this.treePlaylistSendTo.Location = new System.Drawing.Point(6, 19);
            this.treePlaylistSendTo.MultiSelect = true;
            this.treePlaylistSendTo.Name = "treePlaylistSendTo";
            this.treePlaylistSendTo.ReadOnly = false;
            this.treePlaylistSendTo.RecursivCheck = true;
            this.treePlaylistSendTo.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.treePlaylistSendTo.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
            this.treePlaylistSendTo.SelectedXTItems = new IPClipManager.SendToList.XtDestination[0];
            this.treePlaylistSendTo.SelectNodesManagamentDoneByClient = false;
            this.treePlaylistSendTo.SelectOnCollapse = true;
            this.treePlaylistSendTo.SelectOnExpand = true;
            this.treePlaylistSendTo.SelectOnMouseDown = false;
            this.treePlaylistSendTo.SelectOnRightClick = true;
            this.treePlaylistSendTo.Size = new System.Drawing.Size(338, 197);
            this.treePlaylistSendTo.TabIndex = 12;
            this.treePlaylistSendTo.TreeMultipleSelect = true;
            this.treePlaylistSendTo.UnsyncActiveAndSelectedNodes = false;
            this.treePlaylistSendTo.UseHightLightTracker = false;
            this.treePlaylistSendTo.VScrollPos = 0;
            // 
            // btnClearPostProcessPlaylist
            // 
            this.btnClearPostProcessPlaylist.AutoCheck = false;
            this.btnClearPostProcessPlaylist.AutoPaintButton = true;
            this.btnClearPostProcessPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.btnClearPostProcessPlaylist.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearPostProcessPlaylist.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearPostProcessPlaylist.Checked = false;
            this.btnClearPostProcessPlaylist.CheckedState = LorviDor.IpdButton.enumCheckState.LINK_TO_INTERNAL_VALUE;
            this.btnClearPostProcessPlaylist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearPostProcessPlaylist.DisplayMode = LorviDor.IpdButton.DisplayModes.RECTANGULAR;
            this.btnClearPostProcessPlaylist.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearPostProcessPlaylist.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearPostProcessPlaylist.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearPostProcessPlaylist.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearPostProcessPlaylist.ImageAlign = LorviDor.IpdButton.enumImageAlign.MIDDLECENTER;
            this.btnClearPostProcessPlaylist.IndexImageChecked = -1;
            this.btnClearPostProcessPlaylist.IndexImageDisable = -1;
            this.btnClearPostProcessPlaylist.IndexImageEnable = -1;
            this.btnClearPostProcessPlaylist.IndexImageMouseHover = -1;
            this.btnClearPostProcessPlaylist.LinkSurroundToAutoCheck = false;
            this.btnClearPostProcessPlaylist.Location = new System.Drawing.Point(565, 244);
            this.btnClearPostProcessPlaylist.MyImageList = null;
            this.btnClearPostProcessPlaylist.Name = "btnClearPostProcessPlaylist";
            this.btnClearPostProcessPlaylist.NextControlToFocus = null;
            this.btnClearPostProcessPlaylist.PreviousControlToFocus = null;
            this.btnClearPostProcessPlaylist.RadiusButton = 2F;
            this.btnClearPostProcessPlaylist.ResizeSurroundedButton = 4;
            this.btnClearPostProcessPlaylist.ShowFocus = true;
            this.btnClearPostProcessPlaylist.Size = new System.Drawing.Size(166, 20);
            this.btnClearPostProcessPlaylist.SpaceSeparator = false;
            this.btnClearPostProcessPlaylist.Surround = false;
            this.btnClearPostProcessPlaylist.SurroundAllow = false;
            this.btnClearPostProcessPlaylist.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearPostProcessPlaylist.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
            this.btnClearPostProcessPlaylist.TabIndex = 14;
            this.btnClearPostProcessPlaylist.TabStop = false;
            this.btnClearPostProcessPlaylist.Text = "ipdButton2";
            this.btnClearPostProcessPlaylist.TextAjust = LorviDor.IpdButton.enumTextAjust.OUTSIDE;
            this.btnClearPostProcessPlaylist.TextAlign = LorviDor.IpdButton.enumTextAlign.MIDDLECENTER;
            this.btnClearPostProcessPlaylist.TextButton = "ipdButton2";
            this.btnClearPostProcessPlaylist.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.OVERLAY;
            this.btnClearPostProcessPlaylist.Click += new System.EventHandler(this.btnClearPostProcessPlaylist_Click);
            // 
            // gbPlaylistFilter
            // 
            this.gbPlaylistFilter.Controls.Add(this.btnClearFilterPlaylist);
            this.gbPlaylistFilter.Controls.Add(this.txtPlaylistSummaryFilter);
            this.gbPlaylistFilter.Controls.Add(this.lblPlaylistSummaryFilter);
            this.gbPlaylistFilter.Controls.Add(this.lblPlaylistDescFilter);
            this.gbPlaylistFilter.Controls.Add(this.chkApplyPlaylist);
            this.gbPlaylistFilter.Location = new System.Drawing.Point(7, 7);
            this.gbPlaylistFilter.Name = "gbPlaylistFilter";
            this.gbPlaylistFilter.Size = new System.Drawing.Size(736, 166);
            this.gbPlaylistFilter.TabIndex = 0;
            this.gbPlaylistFilter.TabStop = false;
            this.gbPlaylistFilter.Text = "groupBox4";
            // 
            // btnClearFilterPlaylist
            // 
            this.btnClearFilterPlaylist.AutoCheck = false;
            this.btnClearFilterPlaylist.AutoPaintButton = true;
            this.btnClearFilterPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.btnClearFilterPlaylist.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearFilterPlaylist.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearFilterPlaylist.Checked = false;
            this.btnClearFilterPlaylist.CheckedState = LorviDor.IpdButton.enumCheckState.LINK_TO_INTERNAL_VALUE;
            this.btnClearFilterPlaylist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearFilterPlaylist.DisplayMode = LorviDor.IpdButton.DisplayModes.RECTANGULAR;
            this.btnClearFilterPlaylist.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearFilterPlaylist.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearFilterPlaylist.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearFilterPlaylist.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearFilterPlaylist.ImageAlign = LorviDor.IpdButton.enumImageAlign.MIDDLECENTER;
            this.btnClearFilterPlaylist.IndexImageChecked = -1;
            this.btnClearFilterPlaylist.IndexImageDisable = -1;
            this.btnClearFilterPlaylist.IndexImageEnable = -1;
            this.btnClearFilterPlaylist.IndexImageMouseHover = -1;
            this.btnClearFilterPlaylist.LinkSurroundToAutoCheck = false;
            this.btnClearFilterPlaylist.Location = new System.Drawing.Point(605, 140);
            this.btnClearFilterPlaylist.MyImageList = null;
            this.btnClearFilterPlaylist.Name = "btnClearFilterPlaylist";
            this.btnClearFilterPlaylist.NextControlToFocus = null;
            this.btnClearFilterPlaylist.PreviousControlToFocus = null;
            this.btnClearFilterPlaylist.RadiusButton = 2F;
            this.btnClearFilterPlaylist.ResizeSurroundedButton = 4;
            this.btnClearFilterPlaylist.ShowFocus = true;
            this.btnClearFilterPlaylist.Size = new System.Drawing.Size(125, 20);
            this.btnClearFilterPlaylist.SpaceSeparator = false;
            this.btnClearFilterPlaylist.Surround = false;
            this.btnClearFilterPlaylist.SurroundAllow = false;
            this.btnClearFilterPlaylist.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearFilterPlaylist.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
            this.btnClearFilterPlaylist.TabIndex = 9;
            this.btnClearFilterPlaylist.TabStop = false;
            this.btnClearFilterPlaylist.Text = "ipdButton2";
            this.btnClearFilterPlaylist.TextAjust = LorviDor.IpdButton.enumTextAjust.OUTSIDE;
            this.btnClearFilterPlaylist.TextAlign = LorviDor.IpdButton.enumTextAlign.MIDDLECENTER;
            this.btnClearFilterPlaylist.TextButton = "ipdButton2";
            this.btnClearFilterPlaylist.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.OVERLAY;
            this.btnClearFilterPlaylist.Click += new System.EventHandler(this.btnClearFilterPlaylist_Click);
            // 
            // txtPlaylistSummaryFilter
            // 
            this.txtPlaylistSummaryFilter.Location = new System.Drawing.Point(174, 48);
            this.txtPlaylistSummaryFilter.Multiline = true;
            this.txtPlaylistSummaryFilter.Name = "txtPlaylistSummaryFilter";
            this.txtPlaylistSummaryFilter.ReadOnly = true;
            this.txtPlaylistSummaryFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPlaylistSummaryFilter.Size = new System.Drawing.Size(556, 85);
            this.txtPlaylistSummaryFilter.TabIndex = 8;
            // 
            // lblPlaylistSummaryFilter
            // 
            this.lblPlaylistSummaryFilter.AutoSize = true;
            this.lblPlaylistSummaryFilter.Location = new System.Drawing.Point(6, 48);
            this.lblPlaylistSummaryFilter.Name = "lblPlaylistSummaryFilter";
            this.lblPlaylistSummaryFilter.Size = new System.Drawing.Size(35, 13);
            this.lblPlaylistSummaryFilter.TabIndex = 7;
            this.lblPlaylistSummaryFilter.Text = "label6";
            // 
            // lblPlaylistDescFilter
            // 
            this.lblPlaylistDescFilter.AutoSize = true;
            this.lblPlaylistDescFilter.Location = new System.Drawing.Point(6, 26);
            this.lblPlaylistDescFilter.Name = "lblPlaylistDescFilter";
            this.lblPlaylistDescFilter.Size = new System.Drawing.Size(35, 13);
            this.lblPlaylistDescFilter.TabIndex = 6;
            this.lblPlaylistDescFilter.Text = "label7";
            // 
            // chkApplyPlaylist
            // 
            this.chkApplyPlaylist.AutoSize = true;
            this.chkApplyPlaylist.Location = new System.Drawing.Point(6, 143);
            this.chkApplyPlaylist.Name = "chkApplyPlaylist";
            this.chkApplyPlaylist.Size = new System.Drawing.Size(80, 17);
            this.chkApplyPlaylist.TabIndex = 2;
            this.chkApplyPlaylist.Text = "checkBox3";
            this.chkApplyPlaylist.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbTimelineFilter);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(749, 454);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Timeline";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gbTimelineFilter
            // 
            this.gbTimelineFilter.Controls.Add(this.btnClearFilterTimeline);
            this.gbTimelineFilter.Controls.Add(this.txtTimelineSummaryFilter);
            this.gbTimelineFilter.Controls.Add(this.lblTimelineSummaryFilter);
            this.gbTimelineFilter.Controls.Add(this.lblTimelineDescFilter);
            this.gbTimelineFilter.Controls.Add(this.chkApplyTimeline);
            this.gbTimelineFilter.Location = new System.Drawing.Point(7, 7);
            this.gbTimelineFilter.Name = "gbTimelineFilter";
            this.gbTimelineFilter.Size = new System.Drawing.Size(736, 166);
            this.gbTimelineFilter.TabIndex = 0;
            this.gbTimelineFilter.TabStop = false;
            this.gbTimelineFilter.Text = "groupBox6";
            // 
            // btnClearFilterTimeline
            // 
            this.btnClearFilterTimeline.AutoCheck = false;
            this.btnClearFilterTimeline.AutoPaintButton = true;
            this.btnClearFilterTimeline.BackColor = System.Drawing.Color.Transparent;
            this.btnClearFilterTimeline.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearFilterTimeline.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearFilterTimeline.Checked = false;
            this.btnClearFilterTimeline.CheckedState = LorviDor.IpdButton.enumCheckState.LINK_TO_INTERNAL_VALUE;
            this.btnClearFilterTimeline.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearFilterTimeline.DisplayMode = LorviDor.IpdButton.DisplayModes.RECTANGULAR;
            this.btnClearFilterTimeline.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearFilterTimeline.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearFilterTimeline.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearFilterTimeline.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearFilterTimeline.ImageAlign = LorviDor.IpdButton.enumImageAlign.MIDDLECENTER;
            this.btnClearFilterTimeline.IndexImageChecked = -1;
            this.btnClearFilterTimeline.IndexImageDisable = -1;
            this.btnClearFilterTimeline.IndexImageEnable = -1;
            this.btnClearFilterTimeline.IndexImageMouseHover = -1;
            this.btnClearFilterTimeline.LinkSurroundToAutoCheck = false;
            this.btnClearFilterTimeline.Location = new System.Drawing.Point(605, 140);
            this.btnClearFilterTimeline.MyImageList = null;
            this.btnClearFilterTimeline.Name = "btnClearFilterTimeline";
            this.btnClearFilterTimeline.NextControlToFocus = null;
            this.btnClearFilterTimeline.PreviousControlToFocus = null;
            this.btnClearFilterTimeline.RadiusButton = 2F;
            this.btnClearFilterTimeline.ResizeSurroundedButton = 4;
            this.btnClearFilterTimeline.ShowFocus = true;
            this.btnClearFilterTimeline.Size = new System.Drawing.Size(125, 20);
            this.btnClearFilterTimeline.SpaceSeparator = false;
            this.btnClearFilterTimeline.Surround = false;
            this.btnClearFilterTimeline.SurroundAllow = false;
            this.btnClearFilterTimeline.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearFilterTimeline.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
            this.btnClearFilterTimeline.TabIndex = 6;
            this.btnClearFilterTimeline.TabStop = false;
            this.btnClearFilterTimeline.Text = "ipdButton2";
            this.btnClearFilterTimeline.TextAjust = LorviDor.IpdButton.enumTextAjust.OUTSIDE;
            this.btnClearFilterTimeline.TextAlign = LorviDor.IpdButton.enumTextAlign.MIDDLECENTER;
            this.btnClearFilterTimeline.TextButton = "ipdButton2";
            this.btnClearFilterTimeline.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.OVERLAY;
            this.btnClearFilterTimeline.Click += new System.EventHandler(this.btnClearFilterTimeline_Click);
            // 
            // txtTimelineSummaryFilter
            // 
            this.txtTimelineSummaryFilter.Location = new System.Drawing.Point(174, 48);
            this.txtTimelineSummaryFilter.Multiline = true;
            this.txtTimelineSummaryFilter.Name = "txtTimelineSummaryFilter";
            this.txtTimelineSummaryFilter.ReadOnly = true;
            this.txtTimelineSummaryFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTimelineSummaryFilter.Size = new System.Drawing.Size(556, 85);
            this.txtTimelineSummaryFilter.TabIndex = 5;
            // 
            // lblTimelineSummaryFilter
            // 
            this.lblTimelineSummaryFilter.AutoSize = true;
            this.lblTimelineSummaryFilter.Location = new System.Drawing.Point(6, 48);
            this.lblTimelineSummaryFilter.Name = "lblTimelineSummaryFilter";
            this.lblTimelineSummaryFilter.Size = new System.Drawing.Size(35, 13);
            this.lblTimelineSummaryFilter.TabIndex = 4;
            this.lblTimelineSummaryFilter.Text = "label5";
            // 
            // lblTimelineDescFilter
            // 
            this.lblTimelineDescFilter.AutoSize = true;
            this.lblTimelineDescFilter.Location = new System.Drawing.Point(6, 26);
            this.lblTimelineDescFilter.Name = "lblTimelineDescFilter";
            this.lblTimelineDescFilter.Size = new System.Drawing.Size(35, 13);
            this.lblTimelineDescFilter.TabIndex = 3;
            this.lblTimelineDescFilter.Text = "label4";
            // 
            // chkApplyTimeline
            // 
            this.chkApplyTimeline.AutoSize = true;
            this.chkApplyTimeline.Location = new System.Drawing.Point(6, 143);
            this.chkApplyTimeline.Name = "chkApplyTimeline";
            this.chkApplyTimeline.Size = new System.Drawing.Size(80, 17);
            this.chkApplyTimeline.TabIndex = 2;
            this.chkApplyTimeline.Text = "checkBox4";
            this.chkApplyTimeline.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.AutoCheck = false;
            this.btnSave.AutoPaintButton = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSave.Checked = false;
            this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.LINK_TO_INTERNAL_VALUE;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.DisplayMode = LorviDor.IpdButton.DisplayModes.RECTANGULAR;
            this.btnSave.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSave.EnabledColorTo = System.Drawing.Color.White;
            this.btnSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColorButton = System.Drawing.Color.Black;
            this.btnSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MIDDLECENTER;
            this.btnSave.IndexImageChecked = -1;
            this.btnSave.IndexImageDisable = -1;
            this.btnSave.IndexImageEnable = -1;
            this.btnSave.IndexImageMouseHover = -1;
            this.btnSave.LinkSurroundToAutoCheck = false;
            this.btnSave.Location = new System.Drawing.Point(587, 504);
            this.btnSave.MyImageList = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NextControlToFocus = null;
            this.btnSave.PreviousControlToFocus = null;
            this.btnSave.RadiusButton = 2F;
            this.btnSave.ResizeSurroundedButton = 4;
            this.btnSave.ShowFocus = true;
            this.btnSave.Size = new System.Drawing.Size(80, 20);
            this.btnSave.SpaceSeparator = false;
            this.btnSave.Surround = false;
            this.btnSave.SurroundAllow = false;
            this.btnSave.SurroundColor = System.Drawing.Color.Empty;
            this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
            this.btnSave.TabIndex = 2;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "ipdButton3";
            this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.OUTSIDE;
            this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MIDDLECENTER;
            this.btnSave.TextButton = "ipdButton3";
            this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.OVERLAY;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.LINK_TO_INTERNAL_VALUE;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.RECTANGULAR;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MIDDLECENTER;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(673, 504);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(80, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "ipdButton4";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.OUTSIDE;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MIDDLECENTER;
            this.btnCancel.TextButton = "ipdButton4";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.OVERLAY;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbValidity
            // 
            this.gbValidity.Controls.Add(this.dtpValidityTo);
            this.gbValidity.Controls.Add(this.lblValidityTo);
            this.gbValidity.Controls.Add(this.dtpValidityFrom);
            this.gbValidity.Controls.Add(this.lblValidityFrom);
            this.gbValidity.Location = new System.Drawing.Point(12, 485);
            this.gbValidity.Name = "gbValidity";
            this.gbValidity.Size = new System.Drawing.Size(546, 51);
            this.gbValidity.TabIndex = 4;
            this.gbValidity.TabStop = false;
            this.gbValidity.Text = "groupBox1";
            // 
            // dtpValidityTo
            // 
            this.dtpValidityTo.Location = new System.Drawing.Point(333, 19);
            this.dtpValidityTo.Name = "dtpValidityTo";
            this.dtpValidityTo.Size = new System.Drawing.Size(200, 20);
            this.dtpValidityTo.TabIndex = 6;
            // 
            // lblValidityTo
            // 
            this.lblValidityTo.AutoSize = true;
            this.lblValidityTo.Location = new System.Drawing.Point(272, 23);
            this.lblValidityTo.Name = "lblValidityTo";
            this.lblValidityTo.Size = new System.Drawing.Size(35, 13);
            this.lblValidityTo.TabIndex = 7;
            this.lblValidityTo.Text = "label1";
            // 
            // dtpValidityFrom
            // 
            this.dtpValidityFrom.Location = new System.Drawing.Point(66, 19);
            this.dtpValidityFrom.Name = "dtpValidityFrom";
            this.dtpValidityFrom.Size = new System.Drawing.Size(200, 20);
            this.dtpValidityFrom.TabIndex = 0;
            // 
            // lblValidityFrom
            // 
            this.lblValidityFrom.AutoSize = true;
            this.lblValidityFrom.Location = new System.Drawing.Point(6, 23);
            this.lblValidityFrom.Name = "lblValidityFrom";
            this.lblValidityFrom.Size = new System.Drawing.Size(35, 13);
            this.lblValidityFrom.TabIndex = 5;
            this.lblValidityFrom.Text = "label1";
            // 
            // sendToList1
            // 
            this.sendToList1.ActivatedNode = null;
            this.sendToList1.AutoRefresh = false;
            this.sendToList1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sendToList1.DisplayArchive = false;
            this.sendToList1.DisplayBin = false;
            this.sendToList1.DisplayNearline = true;
            this.sendToList1.DisplayPlaylist = false;
            this.sendToList1.DisplayTarget = false;
            this.sendToList1.DisplayXmlReferencing = true;
            this.sendToList1.DisplayXT = false;
            this.sendToList1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.sendToList1.FullRowSelect = true;
            this.sendToList1.HScrollPos = 0;
            this.sendToList1.Indent = 15;
            this.sendToList1.ItemHeight = 16;
            this.sendToList1.Location = new System.Drawing.Point(6, 19);
            this.sendToList1.MultiSelect = true;
            this.sendToList1.Name = "sendToList1";
            this.sendToList1.ReadOnly = false;
            this.sendToList1.RecursivCheck = true;
            this.sendToList1.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.sendToList1.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
            this.sendToList1.SelectedXTItems = new IPClipManager.SendToList.XtDestination[0];
            this.sendToList1.SelectNodesManagamentDoneByClient = false;
            this.sendToList1.SelectOnCollapse = true;
            this.sendToList1.SelectOnExpand = true;
            this.sendToList1.SelectOnMouseDown = false;
            this.sendToList1.SelectOnRightClick = true;
            this.sendToList1.Size = new System.Drawing.Size(226, 197);
            this.sendToList1.TabIndex = 9;
            this.sendToList1.TreeMultipleSelect = true;
            this.sendToList1.UnsyncActiveAndSelectedNodes = false;
            this.sendToList1.UseHightLightTracker = false;
            this.sendToList1.VScrollPos = 0;
            // 
            // sendToList2
            // 
            this.sendToList2.ActivatedNode = null;
            this.sendToList2.AutoRefresh = false;
            this.sendToList2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sendToList2.DisplayArchive = true;
            this.sendToList2.DisplayBin = false;
            this.sendToList2.DisplayNearline = false;
            this.sendToList2.DisplayPlaylist = false;
            this.sendToList2.DisplayTarget = true;
            this.sendToList2.DisplayXmlReferencing = true;
            this.sendToList2.DisplayXT = false;
            this.sendToList2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.sendToList2.FullRowSelect = true;
            this.sendToList2.HScrollPos = 0;
            this.sendToList2.Indent = 15;
            this.sendToList2.ItemHeight = 16;
            this.sendToList2.Location = new System.Drawing.Point(6, 19);
            this.sendToList2.MultiSelect = true;
            this.sendToList2.Name = "sendToList2";
            this.sendToList2.ReadOnly = false;
            this.sendToList2.RecursivCheck = true;
            this.sendToList2.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.sendToList2.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
            this.sendToList2.SelectedXTItems = new IPClipManager.SendToList.XtDestination[0];
            this.sendToList2.SelectNodesManagamentDoneByClient = false;
            this.sendToList2.SelectOnCollapse = true;
            this.sendToList2.SelectOnExpand = true;
            this.sendToList2.SelectOnMouseDown = false;
            this.sendToList2.SelectOnRightClick = true;
            this.sendToList2.Size = new System.Drawing.Size(226, 197);
            this.sendToList2.TabIndex = 8;
            this.sendToList2.TreeMultipleSelect = true;
            this.sendToList2.UnsyncActiveAndSelectedNodes = false;
            this.sendToList2.UseHightLightTracker = false;
            this.sendToList2.VScrollPos = 0;
            // 
            // frmBinRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMaximized = true;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(781, 565);
            this.Name = "frmBinRules";
            this.Text = "BinRules";
            this.pnlControls.ResumeLayout(false);
            this.tabType.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbAssetProcess.ResumeLayout(false);
            this.gbAssetProcess.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.gbSendTo.ResumeLayout(false);
            this.gbAssetFilter.ResumeLayout(false);
            this.gbAssetFilter.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gbPlaylistProcess.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.gbPlaylistFilter.ResumeLayout(false);
            this.gbPlaylistFilter.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.gbTimelineFilter.ResumeLayout(false);
            this.gbTimelineFilter.PerformLayout();
            this.gbValidity.ResumeLayout(false);
            this.gbValidity.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnSave;
        private System.Windows.Forms.GroupBox gbValidity;
        private System.Windows.Forms.DateTimePicker dtpValidityFrom;
        private System.Windows.Forms.Label lblValidityFrom;
        private System.Windows.Forms.TabControl tabType;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gbAssetProcess;
        private System.Windows.Forms.GroupBox gbAssetFilter;
        private System.Windows.Forms.Label lblAssetDescFilter;
        private System.Windows.Forms.Label lblAssetSummaryFilter;
        private System.Windows.Forms.TextBox txtAssetSummaryFilter;
        private System.Windows.Forms.CheckBox chkApplyAsset;
        private System.Windows.Forms.CheckBox chkAssetProtect;
        private System.Windows.Forms.GroupBox gbPlaylistProcess;
        private System.Windows.Forms.GroupBox gbPlaylistFilter;
        private System.Windows.Forms.Label lblPlaylistSummaryFilter;
        private System.Windows.Forms.Label lblPlaylistDescFilter;
        private System.Windows.Forms.TextBox txtPlaylistSummaryFilter;
        private System.Windows.Forms.CheckBox chkApplyPlaylist;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox gbTimelineFilter;
        private System.Windows.Forms.TextBox txtTimelineSummaryFilter;
        private System.Windows.Forms.Label lblTimelineSummaryFilter;
        private System.Windows.Forms.Label lblTimelineDescFilter;
        private System.Windows.Forms.CheckBox chkApplyTimeline;
        private LorviDor.IpdButton btnClearFilterAsset;
        private LorviDor.IpdButton btnClearFilterPlaylist;
        private LorviDor.IpdButton btnClearFilterTimeline;
        private IPClipManager.SendToList treeAssetSendTo;
        private IPClipManager.SendToList treePlaylistSendTo;
        private System.Windows.Forms.GroupBox gbSendTo;
        private LorviDor.IpdButton btnClearPostProcessAsset;
        private System.Windows.Forms.DateTimePicker dtpValidityTo;
        private System.Windows.Forms.Label lblValidityTo;
        private LorviDor.IpdButton btnClearPostProcessPlaylist;
        private System.Windows.Forms.GroupBox groupBox1;
        private IPClipManager.SendToList treeAssetNearLine;
        private System.Windows.Forms.GroupBox groupBox4;
        private IPClipManager.SendToList sendToList1;
        private IPClipManager.SendToList sendToList2;
    }
}
