namespace PlaylistPanel
{
    public partial class PlaylistView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbTimeUntilNextTransition = new System.Windows.Forms.Label();
            this.lbTimesUntilNextBreak = new System.Windows.Forms.Label();
            this.statusStripPlaylist = new System.Windows.Forms.StatusStrip();
            this.tsslEndCue = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslRunLog = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslPostRoll = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBarMakeOnline = new System.Windows.Forms.ToolStripProgressBar();
            this.panelTransport = new System.Windows.Forms.Panel();
            this.tcUntilNextUnavailable = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.GoToTc = new LorviDor.IpdButton();
            this.btnLock = new LorviDor.IpdButton();
            this.clipListDataGrid = new LorviDor.IpdDataGridView(this.components);
            this.ElemPlContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiRemoveElem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiSkipElem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiDefineEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiDefineStartMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSetSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.tmivitesse25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmivitesse33 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmivitesse50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmivitesse75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmivitesse100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmivitesse200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmivitesse300 = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiUnknown = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCustomSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiResetTransition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiLoop = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiEditLoop = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiUnLoop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiInsertLive = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiInsertTag = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiInsertSwapAudio = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiInsertComment = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiInsertFreeze = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiInsertLinkedClip = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiReplaceLinkedClip = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiPreviewLinkedClip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiInsertBlackClip = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiInsertVirtualClip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiUngroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorRestore = new System.Windows.Forms.ToolStripSeparator();
            this.tmiRestoreElem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiFullRestoreElem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiPartialRestoreElem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.ImsShowHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiOrganize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiSaveGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiResetGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPlay = new LorviDor.IpdButton();
            this.btnPause = new LorviDor.IpdButton();
            this.cmsPause = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnRecue = new LorviDor.IpdButton();
            this.btnNext = new LorviDor.IpdButton();
            this.btnSkip = new LorviDor.IpdButton();
            this.btnLoop = new LorviDor.IpdButton();
            this.tcUntilNextBreak = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcUntilNextTransition = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.postRollPlaying = new System.Windows.Forms.Label();
            this.btnGoto = new LorviDor.IpdButton();
            this.cmsGoto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiExitASAP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExitOnShortOut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLockOnAir = new LorviDor.IpdButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiMetadata = new System.Windows.Forms.ToolStripMenuItem();
            this.lockPanel = new System.Windows.Forms.Panel();
            this.pnlTransportBar = new System.Windows.Forms.Panel();
            this.btnLive = new LorviDor.IpdButton();
            this.cmsEE = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lbGoToMode = new System.Windows.Forms.Label();
            this.btnPreviewTransition = new LorviDor.IpdButton();
            this.cmsPreviewTrans = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmi1PrvTranssec = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi2PrvTranssec = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi3PrvTranssec = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi5PrvTranssec = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi10PrvTranssec = new System.Windows.Forms.ToolStripMenuItem();
            this.lbImgMode = new System.Windows.Forms.Label();
            this.pnlVideoDisplay = new System.Windows.Forms.Panel();
            this.pnlChannelLabel = new System.Windows.Forms.Panel();
            this.btnChannelName = new LorviDor.IpdButton();
            this.tbPlaylistName = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.tbLsmIDPL = new LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.AppendZone = new LorviDor.IpdLabel();
            this.lbAuxClip = new LorviDor.IpdLabel();
            this.cmsEndCue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPostRoll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiActivatePostRoll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeactivatePostRoll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiActivatePostRollNextTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPostRoll1s = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPostRoll5s = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPostRollSettingDur = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPostRollChannelDur = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCustmDuration = new System.Windows.Forms.ToolStripMenuItem();
            this.panelGoToZone = new System.Windows.Forms.Panel();
            this.tcGoTo = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStripPlaylist.SuspendLayout();
            this.panelTransport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clipListDataGrid)).BeginInit();
            this.ElemPlContextMenu.SuspendLayout();
            this.cmsGoto.SuspendLayout();
            this.lockPanel.SuspendLayout();
            this.pnlTransportBar.SuspendLayout();
            this.cmsPreviewTrans.SuspendLayout();
            this.pnlChannelLabel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.cmsEndCue.SuspendLayout();
            this.cmsPostRoll.SuspendLayout();
            this.panelGoToZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTimeUntilNextTransition
            // 
            this.lbTimeUntilNextTransition.AutoSize = true;
            this.lbTimeUntilNextTransition.BackColor = System.Drawing.SystemColors.Control;
            this.lbTimeUntilNextTransition.Location = new System.Drawing.Point(25, 4);
            this.lbTimeUntilNextTransition.Name = "lbTimeUntilNextTransition";
            this.lbTimeUntilNextTransition.Size = new System.Drawing.Size(120, 13);
            this.lbTimeUntilNextTransition.TabIndex = 2;
            this.lbTimeUntilNextTransition.Text = "Time until next transition";
            // 
            // lbTimesUntilNextBreak
            // 
            this.lbTimesUntilNextBreak.AutoSize = true;
            this.lbTimesUntilNextBreak.BackColor = System.Drawing.SystemColors.Control;
            this.lbTimesUntilNextBreak.Location = new System.Drawing.Point(234, 4);
            this.lbTimesUntilNextBreak.Name = "lbTimesUntilNextBreak";
            this.lbTimesUntilNextBreak.Size = new System.Drawing.Size(105, 13);
            this.lbTimesUntilNextBreak.TabIndex = 2;
            this.lbTimesUntilNextBreak.Text = "Time until next break";
            // 
            // statusStripPlaylist
            // 
            this.statusStripPlaylist.AllowDrop = true;
            this.statusStripPlaylist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslEndCue,
            this.tsslRunLog,
            this.tsslPostRoll,
            this.ProgressBarMakeOnline});
            this.statusStripPlaylist.Location = new System.Drawing.Point(0, 528);
            this.statusStripPlaylist.Name = "statusStripPlaylist";
            this.statusStripPlaylist.Size = new System.Drawing.Size(384, 22);
            this.statusStripPlaylist.TabIndex = 3;
            this.statusStripPlaylist.Text = "statusStrip1";
            // 
            // tsslEndCue
            // 
            this.tsslEndCue.BackColor = System.Drawing.Color.Gray;
            this.tsslEndCue.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslEndCue.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tsslEndCue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslEndCue.DoubleClickEnabled = true;
            this.tsslEndCue.ForeColor = System.Drawing.Color.White;
            this.tsslEndCue.Name = "tsslEndCue";
            this.tsslEndCue.Size = new System.Drawing.Size(89, 17);
            this.tsslEndCue.Spring = true;
            this.tsslEndCue.Text = "End Cue";
            this.tsslEndCue.ToolTipText = "Double click to activate or de-activate the END CUE mode, right click to display" +
    " the contextual menu";
            // 
            // tsslRunLog
            // 
            this.tsslRunLog.BackColor = System.Drawing.Color.Gray;
            this.tsslRunLog.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslRunLog.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tsslRunLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslRunLog.DoubleClickEnabled = true;
            this.tsslRunLog.ForeColor = System.Drawing.Color.White;
            this.tsslRunLog.Name = "tsslRunLog";
            this.tsslRunLog.Size = new System.Drawing.Size(89, 17);
            this.tsslRunLog.Spring = true;
            this.tsslRunLog.Text = "As Run Log";
            // 
            // tsslPostRoll
            // 
            this.tsslPostRoll.BackColor = System.Drawing.Color.Gray;
            this.tsslPostRoll.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsslPostRoll.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.tsslPostRoll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslPostRoll.DoubleClickEnabled = true;
            this.tsslPostRoll.ForeColor = System.Drawing.Color.White;
            this.tsslPostRoll.Name = "tsslPostRoll";
            this.tsslPostRoll.Size = new System.Drawing.Size(89, 17);
            this.tsslPostRoll.Spring = true;
            this.tsslPostRoll.Text = "Post Roll";
            this.tsslPostRoll.ToolTipText = "Double click to activate or de-activate the post-roll mode, right click to displ" +
    "ay the contextual menu";
            // 
            // ProgressBarMakeOnline
            // 
            this.ProgressBarMakeOnline.Name = "ProgressBarMakeOnline";
            this.ProgressBarMakeOnline.Size = new System.Drawing.Size(100, 16);
            // 
            // panelTransport
            // 
            this.panelTransport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelTransport.Controls.Add(this.tcUntilNextUnavailable);
            this.panelTransport.Controls.Add(this.GoToTc);
            this.panelTransport.Controls.Add(this.btnLoop);
            this.panelTransport.Controls.Add(this.tcUntilNextBreak);
            this.panelTransport.Controls.Add(this.tcUntilNextTransition);
            this.panelTransport.Controls.Add(this.postRollPlaying);
            this.panelTransport.Controls.Add(this.lbTimeUntilNextTransition);
            this.panelTransport.Controls.Add(this.lbTimesUntilNextBreak);
            this.panelTransport.Location = new System.Drawing.Point(3, 95);
            this.panelTransport.Name = "panelTransport";
            this.panelTransport.Size = new System.Drawing.Size(377, 58);
            this.panelTransport.TabIndex = 6;
            // 
            // tcUntilNextUnavailable
            // 
            this.tcUntilNextUnavailable.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcUntilNextUnavailable.AcceptNullDateTime = false;
            this.tcUntilNextUnavailable.ActiveShortCut = true;
            this.tcUntilNextUnavailable.AllowEditDate = true;
            this.tcUntilNextUnavailable.AllowEditTC = true;
            this.tcUntilNextUnavailable.AllowEditType = true;
            this.tcUntilNextUnavailable.AutoChangeDateNearMidnight = false;
            this.tcUntilNextUnavailable.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCode;
            this.tcUntilNextUnavailable.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcUntilNextUnavailable.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcUntilNextUnavailable.Enabled = false;
            this.tcUntilNextUnavailable.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcUntilNextUnavailable.ForceSetValueEvenEditMode = false;
            this.tcUntilNextUnavailable.GoToTCWhenLoosingFocus = false;
            this.tcUntilNextUnavailable.IsADuration = false;
            this.tcUntilNextUnavailable.IsDisplayNull = false;
            this.tcUntilNextUnavailable.Location = new System.Drawing.Point(221, 18);
            this.tcUntilNextUnavailable.Name = "tcUntilNextUnavailable";
            this.tcUntilNextUnavailable.NextControlToFocus = null;
            this.tcUntilNextUnavailable.PreviousControlToFocus = null;
            this.tcUntilNextUnavailable.SetSmallSize = false;
            this.tcUntilNextUnavailable.ShouldTabAfterEnter = false;
            this.tcUntilNextUnavailable.ShouldTabAfterTab = true;
            this.tcUntilNextUnavailable.ShouldValidateValueOnExit = true;
            this.tcUntilNextUnavailable.Size = new System.Drawing.Size(149, 37);
            this.tcUntilNextUnavailable.TabIndex = 5;
            this.tcUntilNextUnavailable.TabStop = false;
            this.tcUntilNextUnavailable.UseStandartColorDependingTCType = false;
            // 
            // GoToTc
            // 
            this.GoToTc.AutoCheck = true;
            this.GoToTc.AutoPaintButton = true;
            this.GoToTc.BackColor = System.Drawing.Color.Transparent;
            this.GoToTc.ButtonColorFrom = System.Drawing.Color.White;
            this.GoToTc.ButtonColorTo = System.Drawing.Color.Gray;
            this.GoToTc.Checked = false;
            this.GoToTc.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.GoToTc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.GoToTc.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.GoToTc.EnabledColorFrom = System.Drawing.Color.Gray;
            this.GoToTc.EnabledColorTo = System.Drawing.Color.White;
            this.GoToTc.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoToTc.ForeColorButton = System.Drawing.Color.Black;
            this.GoToTc.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.GoToTc.IndexImageChecked = -1;
            this.GoToTc.IndexImageDisable = -1;
            this.GoToTc.IndexImageEnable = -1;
            this.GoToTc.IndexImageMouseHover = -1;
            this.GoToTc.LinkSurroundToAutoCheck = false;
            this.GoToTc.Location = new System.Drawing.Point(170, 33);
            this.GoToTc.MyImageList = null;
            this.GoToTc.Name = "GoToTc";
            this.GoToTc.NextControlToFocus = this.btnLock;
            this.GoToTc.PreviousControlToFocus = null;
            this.GoToTc.RadiusButton = 7F;
            this.GoToTc.ResizeSurroundedButton = 4;
            this.GoToTc.ShowFocus = true;
            this.GoToTc.Size = new System.Drawing.Size(36, 21);
            this.GoToTc.SpaceSeparator = false;
            this.GoToTc.Surround = false;
            this.GoToTc.SurroundAllow = false;
            this.GoToTc.SurroundColor = System.Drawing.Color.Empty;
            this.GoToTc.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.GoToTc.TabIndex = 3;
            this.GoToTc.TabStop = false;
            this.GoToTc.Text = "GoTo TC";
            this.GoToTc.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.GoToTc.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.GoToTc.TextButton = "GoTo TC";
            this.GoToTc.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.GoToTc.Click += new System.EventHandler(this.GoToTc_Click);
            // 
            // btnLock
            // 
            this.btnLock.AutoCheck = false;
            this.btnLock.AutoPaintButton = true;
            this.btnLock.BackColor = System.Drawing.Color.Transparent;
            this.btnLock.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLock.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLock.Checked = false;
            this.btnLock.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnLock.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLock.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnLock.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLock.EnabledColorTo = System.Drawing.Color.White;
            this.btnLock.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLock.ForeColorButton = System.Drawing.Color.Black;
            this.btnLock.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLock.IndexImageChecked = -1;
            this.btnLock.IndexImageDisable = -1;
            this.btnLock.IndexImageEnable = -1;
            this.btnLock.IndexImageMouseHover = -1;
            this.btnLock.LinkSurroundToAutoCheck = false;
            this.btnLock.Location = new System.Drawing.Point(3, 3);
            this.btnLock.MyImageList = null;
            this.btnLock.Name = "btnLock";
            this.btnLock.NextControlToFocus = this.clipListDataGrid;
            this.btnLock.PreviousControlToFocus = this.btnLockOnAir;
            this.btnLock.RadiusButton = 8F;
            this.btnLock.ResizeSurroundedButton = 4;
            this.btnLock.ShowFocus = true;
            this.btnLock.Size = new System.Drawing.Size(28, 26);
            this.btnLock.SpaceSeparator = false;
            this.btnLock.Surround = false;
            this.btnLock.SurroundAllow = false;
            this.btnLock.SurroundColor = System.Drawing.Color.Empty;
            this.btnLock.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnLock.TabIndex = 0;
            this.btnLock.TabStop = false;
            this.btnLock.Text = "lock";
            this.btnLock.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnLock.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLock.TextButton = "lock";
            this.btnLock.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // clipListDataGrid
            // 
            this.clipListDataGrid.AllowDrop = true;
            this.clipListDataGrid.AllowUserToAddRows = false;
            this.clipListDataGrid.AllowUserToDeleteRows = false;
            this.clipListDataGrid.AllowUserToOrderColumns = true;
            this.clipListDataGrid.AllowUserToResizeRows = false;
            this.clipListDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clipListDataGrid.BackgroundColor = System.Drawing.Color.Silver;
            this.clipListDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clipListDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.clipListDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.clipListDataGrid.ContextMenuStrip = this.ElemPlContextMenu;
            this.clipListDataGrid.DisableScrollbar = false;
            this.clipListDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.clipListDataGrid.Location = new System.Drawing.Point(4, 189);
            this.clipListDataGrid.Name = "clipListDataGrid";
            this.clipListDataGrid.NextControlToFocus = this.btnPlay;
            this.clipListDataGrid.PreviousControlToFocus = this.btnLock;
            this.clipListDataGrid.RowHeadersVisible = false;
            this.clipListDataGrid.RowHeadersWidth = 14;
            this.clipListDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.clipListDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clipListDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.clipListDataGrid.Size = new System.Drawing.Size(374, 299);
            this.clipListDataGrid.TabIndex = 0;
            this.clipListDataGrid.TabStop = false;
            this.clipListDataGrid.CellStyleContentChanged += new System.Windows.Forms.DataGridViewCellStyleContentChangedEventHandler(this.clipListDataGrid_CellStyleContentChanged);
            // 
            // ElemPlContextMenu
            // 
            this.ElemPlContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiRemoveElem,
            this.toolStripSeparator7,
            this.tmiSkipElem,
            this.toolStripSeparator8,
            this.tmiDefineEffect,
            this.tmiDefineStartMode,
            this.tmiSetSpeed,
            this.tmiResetTransition,
            this.toolStripSeparator9,
            this.tmiLoop,
            this.tmiEditLoop,
            this.tmiUnLoop,
            this.toolStripSeparator10,
            this.tmiInsertLive,
            this.tmiInsertTag,
            this.tmiInsertSwapAudio,
            this.tmiInsertComment,
            this.tmiInsertFreeze,
            this.toolStripSeparator12,
            this.tmiInsertLinkedClip,
            this.tmiReplaceLinkedClip,
            this.tmiPreviewLinkedClip,
            this.toolStripSeparator1,
            this.tmiInsertBlackClip,
            this.tmiInsertVirtualClip,
            this.toolStripSeparator13,
            this.tmiGroup,
            this.tmiUngroup,
            this.toolStripSeparatorRestore,
            this.tmiRestoreElem,
            this.toolStripSeparator14,
            this.ImsShowHeader,
            this.tmiOrganize,
            this.toolStripSeparator5,
            this.tmiSaveGrid,
            this.tmiResetGrid,
            this.toolStripSeparator6,
            this.tmiCut,
            this.tmiCopy,
            this.tmiPaste,
            this.toolStripSeparator15});
            this.ElemPlContextMenu.Name = "ElemPlContextMenu";
            this.ElemPlContextMenu.Size = new System.Drawing.Size(212, 692);
            // 
            // tmiRemoveElem
            // 
            this.tmiRemoveElem.Name = "tmiRemoveElem";
            this.tmiRemoveElem.Size = new System.Drawing.Size(211, 22);
            this.tmiRemoveElem.Text = "Remove element";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiSkipElem
            // 
            this.tmiSkipElem.Name = "tmiSkipElem";
            this.tmiSkipElem.Size = new System.Drawing.Size(211, 22);
            this.tmiSkipElem.Text = "Skip element";
            this.tmiSkipElem.Visible = false;
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(208, 6);
            this.toolStripSeparator8.Visible = false;
            // 
            // tmiDefineEffect
            // 
            this.tmiDefineEffect.Name = "tmiDefineEffect";
            this.tmiDefineEffect.Size = new System.Drawing.Size(211, 22);
            this.tmiDefineEffect.Text = "Define audio/video effect";
            // 
            // tmiDefineStartMode
            // 
            this.tmiDefineStartMode.Name = "tmiDefineStartMode";
            this.tmiDefineStartMode.Size = new System.Drawing.Size(211, 22);
            this.tmiDefineStartMode.Text = "Define still/start mode";
            // 
            // tmiSetSpeed
            // 
            this.tmiSetSpeed.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmivitesse25,
            this.tmivitesse33,
            this.tmivitesse50,
            this.tmivitesse75,
            this.tmivitesse100,
            this.tmivitesse200,
            this.tmivitesse300,
            this.tmiUnknown,
            this.tmiCustomSpeed});
            this.tmiSetSpeed.Name = "tmiSetSpeed";
            this.tmiSetSpeed.Size = new System.Drawing.Size(211, 22);
            this.tmiSetSpeed.Text = "Set speed";
            // 
            // tmivitesse25
            // 
            this.tmivitesse25.Name = "tmivitesse25";
            this.tmivitesse25.Size = new System.Drawing.Size(153, 22);
            this.tmivitesse25.Text = "25%";
            // 
            // tmivitesse33
            // 
            this.tmivitesse33.Name = "tmivitesse33";
            this.tmivitesse33.Size = new System.Drawing.Size(153, 22);
            this.tmivitesse33.Text = "33%";
            // 
            // tmivitesse50
            // 
            this.tmivitesse50.Name = "tmivitesse50";
            this.tmivitesse50.Size = new System.Drawing.Size(153, 22);
            this.tmivitesse50.Text = "50%";
            // 
            // tmivitesse75
            // 
            this.tmivitesse75.Name = "tmivitesse75";
            this.tmivitesse75.Size = new System.Drawing.Size(153, 22);
            this.tmivitesse75.Text = "75%";
            // 
            // tmivitesse100
            // 
            this.tmivitesse100.Name = "tmivitesse100";
            this.tmivitesse100.Size = new System.Drawing.Size(153, 22);
            this.tmivitesse100.Text = "100%";
            // 
            // tmivitesse200
            // 
            this.tmivitesse200.Name = "tmivitesse200";
            this.tmivitesse200.Size = new System.Drawing.Size(153, 22);
            this.tmivitesse200.Text = "200%";
            // 
            // tmivitesse300
            // 
            this.tmivitesse300.Name = "tmivitesse300";
            this.tmivitesse300.Size = new System.Drawing.Size(153, 22);
            this.tmivitesse300.Text = "300%";
            // 
            // tmiUnknown
            // 
            this.tmiUnknown.Name = "tmiUnknown";
            this.tmiUnknown.Size = new System.Drawing.Size(153, 22);
            this.tmiUnknown.Text = "Unknown";
            // 
            // tmiCustomSpeed
            // 
            this.tmiCustomSpeed.Name = "tmiCustomSpeed";
            this.tmiCustomSpeed.Size = new System.Drawing.Size(153, 22);
            this.tmiCustomSpeed.Text = "Custom speed";
            // 
            // tmiResetTransition
            // 
            this.tmiResetTransition.Name = "tmiResetTransition";
            this.tmiResetTransition.Size = new System.Drawing.Size(211, 22);
            this.tmiResetTransition.Text = "Reset transition to default";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiLoop
            // 
            this.tmiLoop.Name = "tmiLoop";
            this.tmiLoop.Size = new System.Drawing.Size(211, 22);
            this.tmiLoop.Text = "Loop";
            this.tmiLoop.Visible = false;
            // 
            // tmiEditLoop
            // 
            this.tmiEditLoop.Name = "tmiEditLoop";
            this.tmiEditLoop.Size = new System.Drawing.Size(211, 22);
            this.tmiEditLoop.Text = "Edit Loop";
            this.tmiEditLoop.Visible = false;
            // 
            // tmiUnLoop
            // 
            this.tmiUnLoop.Name = "tmiUnLoop";
            this.tmiUnLoop.Size = new System.Drawing.Size(211, 22);
            this.tmiUnLoop.Text = "Remove Loop";
            this.tmiUnLoop.Visible = false;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(208, 6);
            this.toolStripSeparator10.Visible = false;
            // 
            // tmiInsertLive
            // 
            this.tmiInsertLive.Name = "tmiInsertLive";
            this.tmiInsertLive.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertLive.Text = "Insert LIVE or DELAY";
            // 
            // tmiInsertTag
            // 
            this.tmiInsertTag.Name = "tmiInsertTag";
            this.tmiInsertTag.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertTag.Text = "Insert/Edit Tag";
            // 
            // tmiInsertSwapAudio
            // 
            this.tmiInsertSwapAudio.Name = "tmiInsertSwapAudio";
            this.tmiInsertSwapAudio.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertSwapAudio.Text = "Insert Audio swap";
            // 
            // tmiInsertComment
            // 
            this.tmiInsertComment.Name = "tmiInsertComment";
            this.tmiInsertComment.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertComment.Text = "Insert Comment";
            // 
            // tmiInsertFreeze
            // 
            this.tmiInsertFreeze.Name = "tmiInsertFreeze";
            this.tmiInsertFreeze.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertFreeze.Text = "Insert Freeze";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiInsertLinkedClip
            // 
            this.tmiInsertLinkedClip.Name = "tmiInsertLinkedClip";
            this.tmiInsertLinkedClip.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertLinkedClip.Text = "Insert a linked clip";
            // 
            // tmiReplaceLinkedClip
            // 
            this.tmiReplaceLinkedClip.Name = "tmiReplaceLinkedClip";
            this.tmiReplaceLinkedClip.Size = new System.Drawing.Size(211, 22);
            this.tmiReplaceLinkedClip.Text = "Replace by a linked clip";
            // 
            // tmiPreviewLinkedClip
            // 
            this.tmiPreviewLinkedClip.Name = "tmiPreviewLinkedClip";
            this.tmiPreviewLinkedClip.Size = new System.Drawing.Size(211, 22);
            this.tmiPreviewLinkedClip.Text = "Preview a linked clip";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiInsertBlackClip
            // 
            this.tmiInsertBlackClip.Name = "tmiInsertBlackClip";
            this.tmiInsertBlackClip.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertBlackClip.Text = "Insert Black Clip";
            // 
            // tmiInsertVirtualClip
            // 
            this.tmiInsertVirtualClip.Name = "tmiInsertVirtualClip";
            this.tmiInsertVirtualClip.Size = new System.Drawing.Size(211, 22);
            this.tmiInsertVirtualClip.Text = "Insert Virtual Clip";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiGroup
            // 
            this.tmiGroup.Name = "tmiGroup";
            this.tmiGroup.Size = new System.Drawing.Size(211, 22);
            this.tmiGroup.Text = "Group";
            // 
            // tmiUngroup
            // 
            this.tmiUngroup.Name = "tmiUngroup";
            this.tmiUngroup.Size = new System.Drawing.Size(211, 22);
            this.tmiUngroup.Text = "Ungroup";
            // 
            // toolStripSeparatorRestore
            // 
            this.toolStripSeparatorRestore.Name = "toolStripSeparatorRestore";
            this.toolStripSeparatorRestore.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiRestoreElem
            // 
            this.tmiRestoreElem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiFullRestoreElem,
            this.tmiPartialRestoreElem});
            this.tmiRestoreElem.Name = "tmiRestoreElem";
            this.tmiRestoreElem.Size = new System.Drawing.Size(211, 22);
            this.tmiRestoreElem.Text = "Restore Elem";
            // 
            // tmiFullRestoreElem
            // 
            this.tmiFullRestoreElem.Name = "tmiFullRestoreElem";
            this.tmiFullRestoreElem.Size = new System.Drawing.Size(156, 22);
            this.tmiFullRestoreElem.Text = "Full Restore";
            // 
            // tmiPartialRestoreElem
            // 
            this.tmiPartialRestoreElem.Name = "tmiPartialRestoreElem";
            this.tmiPartialRestoreElem.Size = new System.Drawing.Size(156, 22);
            this.tmiPartialRestoreElem.Text = "Partial Restore";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(208, 6);
            // 
            // ImsShowHeader
            // 
            this.ImsShowHeader.Name = "ImsShowHeader";
            this.ImsShowHeader.Size = new System.Drawing.Size(211, 22);
            this.ImsShowHeader.Text = "Hide";
            this.ImsShowHeader.Click += new System.EventHandler(this.ImsShowHeader_Click);
            // 
            // tmiOrganize
            // 
            this.tmiOrganize.Name = "tmiOrganize";
            this.tmiOrganize.Size = new System.Drawing.Size(211, 22);
            this.tmiOrganize.Text = "Organize";
            this.tmiOrganize.Click += new System.EventHandler(this.OrganizeMenuStrip_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiSaveGrid
            // 
            this.tmiSaveGrid.Name = "tmiSaveGrid";
            this.tmiSaveGrid.Size = new System.Drawing.Size(211, 22);
            this.tmiSaveGrid.Text = "Save grid organisation";
            this.tmiSaveGrid.Click += new System.EventHandler(this.tmiSaveGrid_Click);
            // 
            // tmiResetGrid
            // 
            this.tmiResetGrid.Name = "tmiResetGrid";
            this.tmiResetGrid.Size = new System.Drawing.Size(211, 22);
            this.tmiResetGrid.Text = "Reset grid organisation";
            this.tmiResetGrid.Click += new System.EventHandler(this.tmiResetGrid_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(208, 6);
            // 
            // tmiCut
            // 
            this.tmiCut.Name = "tmiCut";
            this.tmiCut.Size = new System.Drawing.Size(211, 22);
            this.tmiCut.Text = "Cut";
            // 
            // tmiCopy
            // 
            this.tmiCopy.Name = "tmiCopy";
            this.tmiCopy.Size = new System.Drawing.Size(211, 22);
            this.tmiCopy.Text = "Copy";
            // 
            // tmiPaste
            // 
            this.tmiPaste.Name = "tmiPaste";
            this.tmiPaste.Size = new System.Drawing.Size(211, 22);
            this.tmiPaste.Text = "Paste";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(208, 6);
            // 
            // btnPlay
            // 
            this.btnPlay.AutoCheck = false;
            this.btnPlay.AutoPaintButton = true;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPlay.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPlay.Checked = false;
            this.btnPlay.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnPlay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlay.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnPlay.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPlay.EnabledColorTo = System.Drawing.Color.White;
            this.btnPlay.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlay.ForeColorButton = System.Drawing.Color.Black;
            this.btnPlay.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnPlay.IndexImageChecked = -1;
            this.btnPlay.IndexImageDisable = -1;
            this.btnPlay.IndexImageEnable = -1;
            this.btnPlay.IndexImageMouseHover = -1;
            this.btnPlay.LinkSurroundToAutoCheck = false;
            this.btnPlay.Location = new System.Drawing.Point(138, 3);
            this.btnPlay.MyImageList = null;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.NextControlToFocus = this.btnPause;
            this.btnPlay.PreviousControlToFocus = this.clipListDataGrid;
            this.btnPlay.RadiusButton = 10F;
            this.btnPlay.ResizeSurroundedButton = 4;
            this.btnPlay.ShowFocus = true;
            this.btnPlay.Size = new System.Drawing.Size(48, 37);
            this.btnPlay.SpaceSeparator = false;
            this.btnPlay.Surround = false;
            this.btnPlay.SurroundAllow = false;
            this.btnPlay.SurroundColor = System.Drawing.Color.Empty;
            this.btnPlay.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnPlay.TabIndex = 0;
            this.btnPlay.TabStop = false;
            this.btnPlay.Text = "play";
            this.btnPlay.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnPlay.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPlay.TextButton = "play";
            this.btnPlay.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnPause
            // 
            this.btnPause.AutoCheck = false;
            this.btnPause.AutoPaintButton = true;
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPause.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPause.Checked = false;
            this.btnPause.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnPause.ContextMenuStrip = this.cmsPause;
            this.btnPause.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPause.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnPause.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPause.EnabledColorTo = System.Drawing.Color.White;
            this.btnPause.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPause.ForeColorButton = System.Drawing.Color.Black;
            this.btnPause.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnPause.IndexImageChecked = -1;
            this.btnPause.IndexImageDisable = -1;
            this.btnPause.IndexImageEnable = -1;
            this.btnPause.IndexImageMouseHover = -1;
            this.btnPause.LinkSurroundToAutoCheck = false;
            this.btnPause.Location = new System.Drawing.Point(189, 3);
            this.btnPause.MyImageList = null;
            this.btnPause.Name = "btnPause";
            this.btnPause.NextControlToFocus = this.btnRecue;
            this.btnPause.PreviousControlToFocus = this.btnPlay;
            this.btnPause.RadiusButton = 10F;
            this.btnPause.ResizeSurroundedButton = 4;
            this.btnPause.ShowFocus = true;
            this.btnPause.Size = new System.Drawing.Size(48, 37);
            this.btnPause.SpaceSeparator = false;
            this.btnPause.Surround = false;
            this.btnPause.SurroundAllow = false;
            this.btnPause.SurroundColor = System.Drawing.Color.Empty;
            this.btnPause.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnPause.TabIndex = 0;
            this.btnPause.TabStop = false;
            this.btnPause.Text = "pause";
            this.btnPause.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnPause.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPause.TextButton = "pause";
            this.btnPause.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // cmsPause
            // 
            this.cmsPause.Name = "cmsPause";
            this.cmsPause.Size = new System.Drawing.Size(61, 4);
            this.cmsPause.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPause_Opening);
            // 
            // btnRecue
            // 
            this.btnRecue.AutoCheck = false;
            this.btnRecue.AutoPaintButton = true;
            this.btnRecue.BackColor = System.Drawing.Color.Transparent;
            this.btnRecue.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRecue.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRecue.Checked = false;
            this.btnRecue.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnRecue.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRecue.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnRecue.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRecue.EnabledColorTo = System.Drawing.Color.White;
            this.btnRecue.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecue.ForeColorButton = System.Drawing.Color.Black;
            this.btnRecue.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnRecue.IndexImageChecked = -1;
            this.btnRecue.IndexImageDisable = -1;
            this.btnRecue.IndexImageEnable = -1;
            this.btnRecue.IndexImageMouseHover = -1;
            this.btnRecue.LinkSurroundToAutoCheck = false;
            this.btnRecue.Location = new System.Drawing.Point(78, 3);
            this.btnRecue.MyImageList = null;
            this.btnRecue.Name = "btnRecue";
            this.btnRecue.NextControlToFocus = this.btnNext;
            this.btnRecue.PreviousControlToFocus = this.btnPause;
            this.btnRecue.RadiusButton = 8F;
            this.btnRecue.ResizeSurroundedButton = 4;
            this.btnRecue.ShowFocus = true;
            this.btnRecue.Size = new System.Drawing.Size(34, 37);
            this.btnRecue.SpaceSeparator = false;
            this.btnRecue.Surround = false;
            this.btnRecue.SurroundAllow = false;
            this.btnRecue.SurroundColor = System.Drawing.Color.Empty;
            this.btnRecue.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnRecue.TabIndex = 0;
            this.btnRecue.TabStop = false;
            this.btnRecue.Text = "recue";
            this.btnRecue.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnRecue.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnRecue.TextButton = "recue";
            this.btnRecue.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnNext
            // 
            this.btnNext.AutoCheck = false;
            this.btnNext.AutoPaintButton = true;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.ButtonColorFrom = System.Drawing.Color.White;
            this.btnNext.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnNext.Checked = false;
            this.btnNext.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnNext.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnNext.EnabledColorTo = System.Drawing.Color.White;
            this.btnNext.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColorButton = System.Drawing.Color.Black;
            this.btnNext.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnNext.IndexImageChecked = -1;
            this.btnNext.IndexImageDisable = -1;
            this.btnNext.IndexImageEnable = -1;
            this.btnNext.IndexImageMouseHover = -1;
            this.btnNext.LinkSurroundToAutoCheck = false;
            this.btnNext.Location = new System.Drawing.Point(261, 3);
            this.btnNext.MyImageList = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.NextControlToFocus = this.btnSkip;
            this.btnNext.PreviousControlToFocus = this.btnRecue;
            this.btnNext.RadiusButton = 8F;
            this.btnNext.ResizeSurroundedButton = 4;
            this.btnNext.ShowFocus = true;
            this.btnNext.Size = new System.Drawing.Size(34, 37);
            this.btnNext.SpaceSeparator = false;
            this.btnNext.Surround = false;
            this.btnNext.SurroundAllow = false;
            this.btnNext.SurroundColor = System.Drawing.Color.Empty;
            this.btnNext.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnNext.TabIndex = 0;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "next";
            this.btnNext.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnNext.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnNext.TextButton = "next";
            this.btnNext.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnSkip
            // 
            this.btnSkip.AutoCheck = false;
            this.btnSkip.AutoPaintButton = true;
            this.btnSkip.BackColor = System.Drawing.Color.Transparent;
            this.btnSkip.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSkip.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSkip.Checked = false;
            this.btnSkip.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSkip.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnSkip.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSkip.EnabledColorTo = System.Drawing.Color.White;
            this.btnSkip.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkip.ForeColorButton = System.Drawing.Color.Black;
            this.btnSkip.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSkip.IndexImageChecked = -1;
            this.btnSkip.IndexImageDisable = -1;
            this.btnSkip.IndexImageEnable = -1;
            this.btnSkip.IndexImageMouseHover = -1;
            this.btnSkip.LinkSurroundToAutoCheck = false;
            this.btnSkip.Location = new System.Drawing.Point(300, 3);
            this.btnSkip.MyImageList = null;
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.NextControlToFocus = this.btnLoop;
            this.btnSkip.PreviousControlToFocus = this.btnNext;
            this.btnSkip.RadiusButton = 8F;
            this.btnSkip.ResizeSurroundedButton = 4;
            this.btnSkip.ShowFocus = true;
            this.btnSkip.Size = new System.Drawing.Size(34, 37);
            this.btnSkip.SpaceSeparator = false;
            this.btnSkip.Surround = false;
            this.btnSkip.SurroundAllow = false;
            this.btnSkip.SurroundColor = System.Drawing.Color.Empty;
            this.btnSkip.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnSkip.TabIndex = 0;
            this.btnSkip.TabStop = false;
            this.btnSkip.Text = "skip";
            this.btnSkip.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnSkip.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSkip.TextButton = "skip";
            this.btnSkip.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnLoop
            // 
            this.btnLoop.AutoCheck = false;
            this.btnLoop.AutoPaintButton = true;
            this.btnLoop.BackColor = System.Drawing.Color.Transparent;
            this.btnLoop.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLoop.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLoop.Checked = false;
            this.btnLoop.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnLoop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoop.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnLoop.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLoop.EnabledColorTo = System.Drawing.Color.White;
            this.btnLoop.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoop.ForeColorButton = System.Drawing.Color.Black;
            this.btnLoop.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLoop.IndexImageChecked = -1;
            this.btnLoop.IndexImageDisable = -1;
            this.btnLoop.IndexImageEnable = -1;
            this.btnLoop.IndexImageMouseHover = -1;
            this.btnLoop.LinkSurroundToAutoCheck = false;
            this.btnLoop.Location = new System.Drawing.Point(170, 9);
            this.btnLoop.MyImageList = null;
            this.btnLoop.Name = "btnLoop";
            this.btnLoop.NextControlToFocus = this.btnLock;
            this.btnLoop.PreviousControlToFocus = this.btnGoto;
            this.btnLoop.RadiusButton = 7F;
            this.btnLoop.ResizeSurroundedButton = 4;
            this.btnLoop.ShowFocus = true;
            this.btnLoop.Size = new System.Drawing.Size(36, 21);
            this.btnLoop.SpaceSeparator = false;
            this.btnLoop.Surround = false;
            this.btnLoop.SurroundAllow = false;
            this.btnLoop.SurroundColor = System.Drawing.Color.Empty;
            this.btnLoop.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnLoop.TabIndex = 0;
            this.btnLoop.TabStop = false;
            this.btnLoop.Text = "loop";
            this.btnLoop.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnLoop.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLoop.TextButton = "loop";
            this.btnLoop.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // tcUntilNextBreak
            // 
            this.tcUntilNextBreak.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcUntilNextBreak.AcceptNullDateTime = false;
            this.tcUntilNextBreak.ActiveShortCut = true;
            this.tcUntilNextBreak.AllowEditDate = true;
            this.tcUntilNextBreak.AllowEditTC = true;
            this.tcUntilNextBreak.AllowEditType = true;
            this.tcUntilNextBreak.AutoChangeDateNearMidnight = false;
            this.tcUntilNextBreak.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCode;
            this.tcUntilNextBreak.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcUntilNextBreak.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcUntilNextBreak.Enabled = false;
            this.tcUntilNextBreak.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcUntilNextBreak.ForceSetValueEvenEditMode = false;
            this.tcUntilNextBreak.GoToTCWhenLoosingFocus = false;
            this.tcUntilNextBreak.IsADuration = false;
            this.tcUntilNextBreak.IsDisplayNull = false;
            this.tcUntilNextBreak.Location = new System.Drawing.Point(221, 19);
            this.tcUntilNextBreak.Name = "tcUntilNextBreak";
            this.tcUntilNextBreak.NextControlToFocus = null;
            this.tcUntilNextBreak.PreviousControlToFocus = null;
            this.tcUntilNextBreak.SetSmallSize = false;
            this.tcUntilNextBreak.ShouldTabAfterEnter = false;
            this.tcUntilNextBreak.ShouldTabAfterTab = true;
            this.tcUntilNextBreak.ShouldValidateValueOnExit = true;
            this.tcUntilNextBreak.Size = new System.Drawing.Size(149, 37);
            this.tcUntilNextBreak.TabIndex = 1;
            this.tcUntilNextBreak.TabStop = false;
            this.tcUntilNextBreak.UseStandartColorDependingTCType = false;
            // 
            // tcUntilNextTransition
            // 
            this.tcUntilNextTransition.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcUntilNextTransition.AcceptNullDateTime = false;
            this.tcUntilNextTransition.ActiveShortCut = true;
            this.tcUntilNextTransition.AllowEditDate = true;
            this.tcUntilNextTransition.AllowEditTC = true;
            this.tcUntilNextTransition.AllowEditType = true;
            this.tcUntilNextTransition.AutoChangeDateNearMidnight = false;
            this.tcUntilNextTransition.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCode;
            this.tcUntilNextTransition.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcUntilNextTransition.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcUntilNextTransition.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcUntilNextTransition.ForceSetValueEvenEditMode = false;
            this.tcUntilNextTransition.GoToTCWhenLoosingFocus = false;
            this.tcUntilNextTransition.IsADuration = true;
            this.tcUntilNextTransition.IsDisplayNull = false;
            this.tcUntilNextTransition.Location = new System.Drawing.Point(10, 18);
            this.tcUntilNextTransition.Name = "tcUntilNextTransition";
            this.tcUntilNextTransition.NextControlToFocus = null;
            this.tcUntilNextTransition.PreviousControlToFocus = null;
            this.tcUntilNextTransition.SetSmallSize = false;
            this.tcUntilNextTransition.ShouldTabAfterEnter = false;
            this.tcUntilNextTransition.ShouldTabAfterTab = true;
            this.tcUntilNextTransition.ShouldValidateValueOnExit = true;
            this.tcUntilNextTransition.Size = new System.Drawing.Size(149, 37);
            this.tcUntilNextTransition.TabIndex = 1;
            this.tcUntilNextTransition.TabStop = false;
            this.tcUntilNextTransition.UseStandartColorDependingTCType = false;
            // 
            // postRollPlaying
            // 
            this.postRollPlaying.AutoSize = true;
            this.postRollPlaying.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.postRollPlaying.ForeColor = System.Drawing.Color.Red;
            this.postRollPlaying.Location = new System.Drawing.Point(204, 20);
            this.postRollPlaying.Name = "postRollPlaying";
            this.postRollPlaying.Size = new System.Drawing.Size(19, 20);
            this.postRollPlaying.TabIndex = 4;
            this.postRollPlaying.Text = "+";
            // 
            // btnGoto
            // 
            this.btnGoto.AutoCheck = false;
            this.btnGoto.AutoPaintButton = true;
            this.btnGoto.BackColor = System.Drawing.Color.Transparent;
            this.btnGoto.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGoto.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGoto.Checked = false;
            this.btnGoto.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnGoto.ContextMenuStrip = this.cmsGoto;
            this.btnGoto.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGoto.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnGoto.Enabled = false;
            this.btnGoto.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGoto.EnabledColorTo = System.Drawing.Color.White;
            this.btnGoto.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoto.ForeColorButton = System.Drawing.Color.Black;
            this.btnGoto.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnGoto.IndexImageChecked = -1;
            this.btnGoto.IndexImageDisable = -1;
            this.btnGoto.IndexImageEnable = -1;
            this.btnGoto.IndexImageMouseHover = -1;
            this.btnGoto.LinkSurroundToAutoCheck = false;
            this.btnGoto.Location = new System.Drawing.Point(338, 3);
            this.btnGoto.MyImageList = null;
            this.btnGoto.Name = "btnGoto";
            this.btnGoto.NextControlToFocus = this.btnLoop;
            this.btnGoto.PreviousControlToFocus = null;
            this.btnGoto.RadiusButton = 8F;
            this.btnGoto.ResizeSurroundedButton = 4;
            this.btnGoto.ShowFocus = true;
            this.btnGoto.Size = new System.Drawing.Size(34, 37);
            this.btnGoto.SpaceSeparator = false;
            this.btnGoto.Surround = false;
            this.btnGoto.SurroundAllow = false;
            this.btnGoto.SurroundColor = System.Drawing.Color.Empty;
            this.btnGoto.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnGoto.TabIndex = 11;
            this.btnGoto.TabStop = false;
            this.btnGoto.Text = "goto";
            this.btnGoto.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnGoto.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnGoto.TextButton = "goto";
            this.btnGoto.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // cmsGoto
            // 
            this.cmsGoto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExitASAP,
            this.tsmiExitOnShortOut});
            this.cmsGoto.Name = "cmsPause";
            this.cmsGoto.Size = new System.Drawing.Size(210, 48);
            // 
            // tsmiExitASAP
            // 
            this.tsmiExitASAP.Name = "tsmiExitASAP";
            this.tsmiExitASAP.Size = new System.Drawing.Size(209, 22);
            this.tsmiExitASAP.Text = "Exit as soon as possible";
            this.tsmiExitASAP.Click += new System.EventHandler(this.tsmiExitASAP_Click);
            // 
            // tsmiExitOnShortOut
            // 
            this.tsmiExitOnShortOut.Name = "tsmiExitOnShortOut";
            this.tsmiExitOnShortOut.Size = new System.Drawing.Size(209, 22);
            this.tsmiExitOnShortOut.Text = "Exit on element mark OUT";
            this.tsmiExitOnShortOut.Click += new System.EventHandler(this.tsmiExitOnShortOut_Click);
            // 
            // btnLockOnAir
            // 
            this.btnLockOnAir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLockOnAir.AutoCheck = false;
            this.btnLockOnAir.AutoPaintButton = true;
            this.btnLockOnAir.BackColor = System.Drawing.Color.Transparent;
            this.btnLockOnAir.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLockOnAir.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLockOnAir.Checked = false;
            this.btnLockOnAir.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnLockOnAir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLockOnAir.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnLockOnAir.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLockOnAir.EnabledColorTo = System.Drawing.Color.White;
            this.btnLockOnAir.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLockOnAir.ForeColorButton = System.Drawing.Color.Black;
            this.btnLockOnAir.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLockOnAir.IndexImageChecked = -1;
            this.btnLockOnAir.IndexImageDisable = -1;
            this.btnLockOnAir.IndexImageEnable = -1;
            this.btnLockOnAir.IndexImageMouseHover = -1;
            this.btnLockOnAir.LinkSurroundToAutoCheck = false;
            this.btnLockOnAir.Location = new System.Drawing.Point(3, 3);
            this.btnLockOnAir.MyImageList = null;
            this.btnLockOnAir.Name = "btnLockOnAir";
            this.btnLockOnAir.NextControlToFocus = this.btnLock;
            this.btnLockOnAir.PreviousControlToFocus = null;
            this.btnLockOnAir.RadiusButton = 7F;
            this.btnLockOnAir.ResizeSurroundedButton = 4;
            this.btnLockOnAir.ShowFocus = true;
            this.btnLockOnAir.Size = new System.Drawing.Size(34, 30);
            this.btnLockOnAir.SpaceSeparator = false;
            this.btnLockOnAir.Surround = false;
            this.btnLockOnAir.SurroundAllow = false;
            this.btnLockOnAir.SurroundColor = System.Drawing.Color.Empty;
            this.btnLockOnAir.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnLockOnAir.TabIndex = 14;
            this.btnLockOnAir.TabStop = false;
            this.btnLockOnAir.Text = "Lock";
            this.btnLockOnAir.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnLockOnAir.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLockOnAir.TextButton = "Lock";
            this.btnLockOnAir.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnLockOnAir.Click += new System.EventHandler(this.btnLockOnAir_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(208, 6);
            this.toolStripSeparator11.Visible = false;
            // 
            // tmiMetadata
            // 
            this.tmiMetadata.Name = "tmiMetadata";
            this.tmiMetadata.Size = new System.Drawing.Size(177, 22);
            this.tmiMetadata.Text = "Edit Metadata";
            // 
            // lockPanel
            // 
            this.lockPanel.Controls.Add(this.pnlTransportBar);
            this.lockPanel.Controls.Add(this.pnlVideoDisplay);
            this.lockPanel.Controls.Add(this.pnlChannelLabel);
            this.lockPanel.Location = new System.Drawing.Point(3, 2);
            this.lockPanel.Name = "lockPanel";
            this.lockPanel.Size = new System.Drawing.Size(378, 401);
            this.lockPanel.TabIndex = 8;
            // 
            // pnlTransportBar
            // 
            this.pnlTransportBar.Controls.Add(this.btnLive);
            this.pnlTransportBar.Controls.Add(this.lbGoToMode);
            this.pnlTransportBar.Controls.Add(this.btnNext);
            this.pnlTransportBar.Controls.Add(this.btnGoto);
            this.pnlTransportBar.Controls.Add(this.btnSkip);
            this.pnlTransportBar.Controls.Add(this.btnRecue);
            this.pnlTransportBar.Controls.Add(this.btnPlay);
            this.pnlTransportBar.Controls.Add(this.btnPreviewTransition);
            this.pnlTransportBar.Controls.Add(this.btnPause);
            this.pnlTransportBar.Controls.Add(this.lbImgMode);
            this.pnlTransportBar.Location = new System.Drawing.Point(0, 340);
            this.pnlTransportBar.Name = "pnlTransportBar";
            this.pnlTransportBar.Size = new System.Drawing.Size(378, 59);
            this.pnlTransportBar.TabIndex = 13;
            // 
            // btnLive
            // 
            this.btnLive.AutoCheck = false;
            this.btnLive.AutoPaintButton = true;
            this.btnLive.BackColor = System.Drawing.Color.Transparent;
            this.btnLive.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLive.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLive.Checked = false;
            this.btnLive.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnLive.ContextMenuStrip = this.cmsEE;
            this.btnLive.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLive.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnLive.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLive.EnabledColorTo = System.Drawing.Color.White;
            this.btnLive.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLive.ForeColorButton = System.Drawing.Color.Black;
            this.btnLive.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLive.IndexImageChecked = -1;
            this.btnLive.IndexImageDisable = -1;
            this.btnLive.IndexImageEnable = -1;
            this.btnLive.IndexImageMouseHover = -1;
            this.btnLive.LinkSurroundToAutoCheck = false;
            this.btnLive.Location = new System.Drawing.Point(3, 3);
            this.btnLive.MyImageList = null;
            this.btnLive.Name = "btnLive";
            this.btnLive.NextControlToFocus = null;
            this.btnLive.PreviousControlToFocus = null;
            this.btnLive.RadiusButton = 8F;
            this.btnLive.ResizeSurroundedButton = 4;
            this.btnLive.ShowFocus = true;
            this.btnLive.Size = new System.Drawing.Size(34, 37);
            this.btnLive.SpaceSeparator = false;
            this.btnLive.Surround = false;
            this.btnLive.SurroundAllow = false;
            this.btnLive.SurroundColor = System.Drawing.Color.Empty;
            this.btnLive.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnLive.TabIndex = 10;
            this.btnLive.TabStop = false;
            this.btnLive.Text = "E/E";
            this.btnLive.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnLive.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLive.TextButton = "E/E";
            this.btnLive.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // cmsEE
            // 
            this.cmsEE.Name = "cmsEE";
            this.cmsEE.Size = new System.Drawing.Size(61, 4);
            this.cmsEE.Opening += new System.ComponentModel.CancelEventHandler(this.cmsEE_Opening);
            // 
            // lbGoToMode
            // 
            this.lbGoToMode.AutoSize = true;
            this.lbGoToMode.Location = new System.Drawing.Point(338, 42);
            this.lbGoToMode.Name = "lbGoToMode";
            this.lbGoToMode.Size = new System.Drawing.Size(35, 13);
            this.lbGoToMode.TabIndex = 12;
            this.lbGoToMode.Text = "ASAP";
            // 
            // btnPreviewTransition
            // 
            this.btnPreviewTransition.AutoCheck = false;
            this.btnPreviewTransition.AutoPaintButton = true;
            this.btnPreviewTransition.BackColor = System.Drawing.Color.Transparent;
            this.btnPreviewTransition.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPreviewTransition.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPreviewTransition.Checked = false;
            this.btnPreviewTransition.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnPreviewTransition.ContextMenuStrip = this.cmsPreviewTrans;
            this.btnPreviewTransition.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPreviewTransition.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnPreviewTransition.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPreviewTransition.EnabledColorTo = System.Drawing.Color.White;
            this.btnPreviewTransition.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviewTransition.ForeColorButton = System.Drawing.Color.Black;
            this.btnPreviewTransition.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnPreviewTransition.IndexImageChecked = -1;
            this.btnPreviewTransition.IndexImageDisable = -1;
            this.btnPreviewTransition.IndexImageEnable = -1;
            this.btnPreviewTransition.IndexImageMouseHover = -1;
            this.btnPreviewTransition.LinkSurroundToAutoCheck = false;
            this.btnPreviewTransition.Location = new System.Drawing.Point(40, 3);
            this.btnPreviewTransition.MyImageList = null;
            this.btnPreviewTransition.Name = "btnPreviewTransition";
            this.btnPreviewTransition.NextControlToFocus = null;
            this.btnPreviewTransition.PreviousControlToFocus = null;
            this.btnPreviewTransition.RadiusButton = 8F;
            this.btnPreviewTransition.ResizeSurroundedButton = 4;
            this.btnPreviewTransition.ShowFocus = true;
            this.btnPreviewTransition.Size = new System.Drawing.Size(34, 37);
            this.btnPreviewTransition.SpaceSeparator = false;
            this.btnPreviewTransition.Surround = false;
            this.btnPreviewTransition.SurroundAllow = false;
            this.btnPreviewTransition.SurroundColor = System.Drawing.Color.Empty;
            this.btnPreviewTransition.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnPreviewTransition.TabIndex = 0;
            this.btnPreviewTransition.TabStop = false;
            this.btnPreviewTransition.Text = "T";
            this.btnPreviewTransition.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnPreviewTransition.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPreviewTransition.TextButton = "T";
            this.btnPreviewTransition.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // cmsPreviewTrans
            // 
            this.cmsPreviewTrans.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmi1PrvTranssec,
            this.tmi2PrvTranssec,
            this.tmi3PrvTranssec,
            this.tmi5PrvTranssec,
            this.tmi10PrvTranssec});
            this.cmsPreviewTrans.Name = "cmsPreviewTrans";
            this.cmsPreviewTrans.Size = new System.Drawing.Size(103, 114);
            // 
            // tmi1PrvTranssec
            // 
            this.tmi1PrvTranssec.Name = "tmi1PrvTranssec";
            this.tmi1PrvTranssec.Size = new System.Drawing.Size(102, 22);
            this.tmi1PrvTranssec.Text = "1s";
            // 
            // tmi2PrvTranssec
            // 
            this.tmi2PrvTranssec.Name = "tmi2PrvTranssec";
            this.tmi2PrvTranssec.Size = new System.Drawing.Size(102, 22);
            this.tmi2PrvTranssec.Text = "2s";
            // 
            // tmi3PrvTranssec
            // 
            this.tmi3PrvTranssec.Name = "tmi3PrvTranssec";
            this.tmi3PrvTranssec.Size = new System.Drawing.Size(102, 22);
            this.tmi3PrvTranssec.Text = "3s";
            // 
            // tmi5PrvTranssec
            // 
            this.tmi5PrvTranssec.Name = "tmi5PrvTranssec";
            this.tmi5PrvTranssec.Size = new System.Drawing.Size(102, 22);
            this.tmi5PrvTranssec.Text = "5s";
            // 
            // tmi10PrvTranssec
            // 
            this.tmi10PrvTranssec.Name = "tmi10PrvTranssec";
            this.tmi10PrvTranssec.Size = new System.Drawing.Size(102, 22);
            this.tmi10PrvTranssec.Text = "10s";
            // 
            // lbImgMode
            // 
            this.lbImgMode.AutoSize = true;
            this.lbImgMode.Location = new System.Drawing.Point(197, 42);
            this.lbImgMode.Name = "lbImgMode";
            this.lbImgMode.Size = new System.Drawing.Size(26, 13);
            this.lbImgMode.TabIndex = 3;
            this.lbImgMode.Text = "field";
            // 
            // pnlVideoDisplay
            // 
            this.pnlVideoDisplay.BackColor = System.Drawing.Color.DarkOrange;
            this.pnlVideoDisplay.Location = new System.Drawing.Point(0, 33);
            this.pnlVideoDisplay.Name = "pnlVideoDisplay";
            this.pnlVideoDisplay.Size = new System.Drawing.Size(378, 307);
            this.pnlVideoDisplay.TabIndex = m_loopOffsetConst;
            // 
            // pnlChannelLabel
            // 
            this.pnlChannelLabel.Controls.Add(this.btnLock);
            this.pnlChannelLabel.Controls.Add(this.btnChannelName);
            this.pnlChannelLabel.Controls.Add(this.tbPlaylistName);
            this.pnlChannelLabel.Controls.Add(this.tbLsmIDPL);
            this.pnlChannelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChannelLabel.Location = new System.Drawing.Point(0, 0);
            this.pnlChannelLabel.Name = "pnlChannelLabel";
            this.pnlChannelLabel.Size = new System.Drawing.Size(378, 33);
            this.pnlChannelLabel.TabIndex = 14;
            // 
            // btnChannelName
            // 
            this.btnChannelName.AutoCheck = false;
            this.btnChannelName.AutoPaintButton = true;
            this.btnChannelName.BackColor = System.Drawing.Color.Transparent;
            this.btnChannelName.ButtonColorFrom = System.Drawing.Color.SlateGray;
            this.btnChannelName.ButtonColorTo = System.Drawing.Color.Azure;
            this.btnChannelName.Checked = false;
            this.btnChannelName.CheckedState = LorviDor.IpdButton.enumCheckState.FromColorTo;
            this.btnChannelName.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChannelName.DisplayMode = LorviDor.IpdButton.DisplayModes.NotBoardered;
            this.btnChannelName.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnChannelName.EnabledColorTo = System.Drawing.Color.White;
            this.btnChannelName.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChannelName.ForeColorButton = System.Drawing.Color.White;
            this.btnChannelName.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnChannelName.IndexImageChecked = -1;
            this.btnChannelName.IndexImageDisable = -1;
            this.btnChannelName.IndexImageEnable = -1;
            this.btnChannelName.IndexImageMouseHover = -1;
            this.btnChannelName.LinkSurroundToAutoCheck = false;
            this.btnChannelName.Location = new System.Drawing.Point(35, 5);
            this.btnChannelName.MyImageList = null;
            this.btnChannelName.Name = "btnChannelName";
            this.btnChannelName.NextControlToFocus = null;
            this.btnChannelName.PreviousControlToFocus = null;
            this.btnChannelName.RadiusButton = 7F;
            this.btnChannelName.ResizeSurroundedButton = 4;
            this.btnChannelName.ShowFocus = true;
            this.btnChannelName.Size = new System.Drawing.Size(157, 23);
            this.btnChannelName.SpaceSeparator = false;
            this.btnChannelName.Surround = false;
            this.btnChannelName.SurroundAllow = false;
            this.btnChannelName.SurroundColor = System.Drawing.Color.Empty;
            this.btnChannelName.SurroundType = LorviDor.IpdButton.enumSurroundType.Background;
            this.btnChannelName.TabIndex = 4;
            this.btnChannelName.TabStop = false;
            this.btnChannelName.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnChannelName.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnChannelName.TextButton = "";
            this.btnChannelName.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // tbPlaylistName
            // 
            this.tbPlaylistName.AutoPaint = true;
            this.tbPlaylistName.BackColor = System.Drawing.SystemColors.Window;
            this.tbPlaylistName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbPlaylistName.Location = new System.Drawing.Point(198, 6);
            this.tbPlaylistName.MaxLength = 64;
            this.tbPlaylistName.Name = "tbPlaylistName";
            this.tbPlaylistName.NextControlToFocus = null;
            this.tbPlaylistName.PreviousControlToFocus = null;
            this.tbPlaylistName.SelectAllWhenFocused = true;
            this.tbPlaylistName.Size = new System.Drawing.Size(127, 20);
            this.tbPlaylistName.TabIndex = 4;
            this.tbPlaylistName.TabStop = false;
            // 
            // tbLsmIDPL
            // 
            this.tbLsmIDPL.AllowPromptAsInput = false;
            this.tbLsmIDPL.BackColor = System.Drawing.SystemColors.HotTrack;
            this.tbLsmIDPL.Culture = new System.Globalization.CultureInfo("");
            this.tbLsmIDPL.EditingControlDataGridView = null;
            this.tbLsmIDPL.EditingControlFormattedValue = "";
            this.tbLsmIDPL.EditingControlRowIndex = 0;
            this.tbLsmIDPL.EditingControlValueChanged = true;
            this.tbLsmIDPL.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tbLsmIDPL.Location = new System.Drawing.Point(329, 6);
            this.tbLsmIDPL.Mask = "&&/&&";
            this.tbLsmIDPL.maskType = LorviDor.IpdMaskedColumn.MaskedTextBoxColumn.MaskType.listId;
            this.tbLsmIDPL.Name = "tbLsmIDPL";
            this.tbLsmIDPL.Size = new System.Drawing.Size(45, 20);
            this.tbLsmIDPL.TabIndex = 9;
            this.tbLsmIDPL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLsmIDPL.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.tbLsmIDPL.VideoFormat = ((byte)(0));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AllowDrop = true;
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Controls.Add(this.AppendZone, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbAuxClip, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnLockOnAir, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 491);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(378, 36);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // AppendZone
            // 
            this.AppendZone.AllowDrop = true;
            this.AppendZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AppendZone.AutoPaintButton = true;
            this.AppendZone.AutoSize = true;
            this.AppendZone.BackColor = System.Drawing.Color.Transparent;
            this.AppendZone.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.AppendZone.BackGroundColorTo = System.Drawing.Color.Gray;
            this.AppendZone.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AppendZone.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.AppendZone.IndexImage = -1;
            this.AppendZone.LabelForeColor = System.Drawing.Color.Black;
            this.AppendZone.Location = new System.Drawing.Point(202, 3);
            this.AppendZone.MyImageList = null;
            this.AppendZone.Name = "AppendZone";
            this.AppendZone.Radius = 0F;
            this.AppendZone.Size = new System.Drawing.Size(173, 30);
            this.AppendZone.TabIndex = 13;
            this.AppendZone.TabStop = false;
            this.AppendZone.Text = "App...";
            this.AppendZone.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.AppendZone.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            // 
            // lbAuxClip
            // 
            this.lbAuxClip.AllowDrop = true;
            this.lbAuxClip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAuxClip.AutoPaintButton = true;
            this.lbAuxClip.BackColor = System.Drawing.Color.Transparent;
            this.lbAuxClip.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.lbAuxClip.BackGroundColorTo = System.Drawing.Color.Gray;
            this.lbAuxClip.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAuxClip.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
            this.lbAuxClip.IndexImage = -1;
            this.lbAuxClip.LabelForeColor = System.Drawing.Color.Black;
            this.lbAuxClip.Location = new System.Drawing.Point(83, 3);
            this.lbAuxClip.MyImageList = null;
            this.lbAuxClip.Name = "lbAuxClip";
            this.lbAuxClip.Radius = 0F;
            this.lbAuxClip.Size = new System.Drawing.Size(113, 30);
            this.lbAuxClip.TabIndex = 11;
            this.lbAuxClip.TabStop = false;
            this.lbAuxClip.Text = "No Auxiliary Clip";
            this.lbAuxClip.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.lbAuxClip.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
            // 
            // cmsEndCue
            // 
            this.cmsEndCue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiActivate,
            this.tsmiDeactivate,
            this.toolStripSeparator2,
            this.tsmiConfigure});
            this.cmsEndCue.Name = "cmsEndCue";
            this.cmsEndCue.Size = new System.Drawing.Size(237, 76);
            // 
            // tsmiActivate
            // 
            this.tsmiActivate.Name = "tsmiActivate";
            this.tsmiActivate.Size = new System.Drawing.Size(236, 22);
            this.tsmiActivate.Text = "Activate END CUE";
            // 
            // tsmiDeactivate
            // 
            this.tsmiDeactivate.Name = "tsmiDeactivate";
            this.tsmiDeactivate.Size = new System.Drawing.Size(236, 22);
            this.tsmiDeactivate.Text = "De-activate END CUE";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(233, 6);
            // 
            // tsmiConfigure
            // 
            this.tsmiConfigure.Name = "tsmiConfigure";
            this.tsmiConfigure.Size = new System.Drawing.Size(236, 22);
            this.tsmiConfigure.Text = "Configure END CUE Parameters";
            // 
            // cmsPostRoll
            // 
            this.cmsPostRoll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiActivatePostRoll,
            this.tsmiDeactivatePostRoll,
            this.toolStripSeparator3,
            this.tsmiActivatePostRollNextTrans,
            this.toolStripSeparator4,
            this.tsmiPostRoll1s,
            this.tsmiPostRoll5s,
            this.tsmiPostRollSettingDur,
            this.tsmiPostRollChannelDur,
            this.tsmiCustmDuration});
            this.cmsPostRoll.Name = "cmsPostRoll";
            this.cmsPostRoll.Size = new System.Drawing.Size(275, 192);
            // 
            // tsmiActivatePostRoll
            // 
            this.tsmiActivatePostRoll.Name = "tsmiActivatePostRoll";
            this.tsmiActivatePostRoll.Size = new System.Drawing.Size(274, 22);
            this.tsmiActivatePostRoll.Text = "Activate Post-Roll";
            // 
            // tsmiDeactivatePostRoll
            // 
            this.tsmiDeactivatePostRoll.Name = "tsmiDeactivatePostRoll";
            this.tsmiDeactivatePostRoll.Size = new System.Drawing.Size(274, 22);
            this.tsmiDeactivatePostRoll.Text = "De-activate Post-Roll";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(271, 6);
            // 
            // tsmiActivatePostRollNextTrans
            // 
            this.tsmiActivatePostRollNextTrans.Name = "tsmiActivatePostRollNextTrans";
            this.tsmiActivatePostRollNextTrans.Size = new System.Drawing.Size(274, 22);
            this.tsmiActivatePostRollNextTrans.Text = "Activate Post-Roll (next transition only)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(271, 6);
            // 
            // tsmiPostRoll1s
            // 
            this.tsmiPostRoll1s.Name = "tsmiPostRoll1s";
            this.tsmiPostRoll1s.Size = new System.Drawing.Size(274, 22);
            this.tsmiPostRoll1s.Text = "01s00";
            // 
            // tsmiPostRoll5s
            // 
            this.tsmiPostRoll5s.Name = "tsmiPostRoll5s";
            this.tsmiPostRoll5s.Size = new System.Drawing.Size(274, 22);
            this.tsmiPostRoll5s.Text = "05s00";
            // 
            // tsmiPostRollSettingDur
            // 
            this.tsmiPostRollSettingDur.Name = "tsmiPostRollSettingDur";
            this.tsmiPostRollSettingDur.Size = new System.Drawing.Size(274, 22);
            // 
            // tsmiPostRollChannelDur
            // 
            this.tsmiPostRollChannelDur.Name = "tsmiPostRollChannelDur";
            this.tsmiPostRollChannelDur.Size = new System.Drawing.Size(274, 22);
            // 
            // tsmiCustmDuration
            // 
            this.tsmiCustmDuration.Name = "tsmiCustmDuration";
            this.tsmiCustmDuration.Size = new System.Drawing.Size(274, 22);
            this.tsmiCustmDuration.Text = "Customize Post-Roll duration";
            // 
            // panelGoToZone
            // 
            this.panelGoToZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGoToZone.Controls.Add(this.tcGoTo);
            this.panelGoToZone.Controls.Add(this.label2);
            this.panelGoToZone.Location = new System.Drawing.Point(3, 155);
            this.panelGoToZone.Name = "panelGoToZone";
            this.panelGoToZone.Size = new System.Drawing.Size(377, 30);
            this.panelGoToZone.TabIndex = 7;
            // 
            // tcGoTo
            // 
            this.tcGoTo.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.PrimaryTimeCode | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.None;
            this.tcGoTo.AcceptNullDateTime = false;
            this.tcGoTo.ActiveShortCut = true;
            this.tcGoTo.AllowEditDate = true;
            this.tcGoTo.AllowEditTC = true;
            this.tcGoTo.AllowEditType = false;
            this.tcGoTo.AutoChangeDateNearMidnight = false;
            this.tcGoTo.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcGoTo.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.All;
            this.tcGoTo.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcGoTo.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SECONDARY_UNAVAILABLE;
            this.tcGoTo.ForceSetValueEvenEditMode = false;
            this.tcGoTo.GoToTCWhenLoosingFocus = false;
            this.tcGoTo.IsADuration = false;
            this.tcGoTo.IsDisplayNull = false;
            this.tcGoTo.Location = new System.Drawing.Point(185, 2);
            this.tcGoTo.Name = "tcGoTo";
            this.tcGoTo.NextControlToFocus = null;
            this.tcGoTo.PreviousControlToFocus = null;
            this.tcGoTo.SetSmallSize = true;
            this.tcGoTo.ShouldTabAfterEnter = false;
            this.tcGoTo.ShouldTabAfterTab = true;
            this.tcGoTo.ShouldValidateValueOnExit = true;
            this.tcGoTo.Size = new System.Drawing.Size(149, 26);
            this.tcGoTo.TabIndex = 1;
            this.tcGoTo.TabStop = false;
            this.tcGoTo.UseStandartColorDependingTCType = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Location = new System.Drawing.Point(19, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "GOTO to element timecode :";
            // 
            // PlaylistView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lockPanel);
            this.Controls.Add(this.panelTransport);
            this.Controls.Add(this.clipListDataGrid);
            this.Controls.Add(this.statusStripPlaylist);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelGoToZone);
            this.Name = "PlaylistView";
            this.Size = new System.Drawing.Size(384, 550);
            this.SizeChanged += new System.EventHandler(this.PlaylistView_SizeChanged);
            this.statusStripPlaylist.ResumeLayout(false);
            this.statusStripPlaylist.PerformLayout();
            this.panelTransport.ResumeLayout(false);
            this.panelTransport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clipListDataGrid)).EndInit();
            this.ElemPlContextMenu.ResumeLayout(false);
            this.cmsGoto.ResumeLayout(false);
            this.lockPanel.ResumeLayout(false);
            this.pnlTransportBar.ResumeLayout(false);
            this.pnlTransportBar.PerformLayout();
            this.cmsPreviewTrans.ResumeLayout(false);
            this.pnlChannelLabel.ResumeLayout(false);
            this.pnlChannelLabel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.cmsEndCue.ResumeLayout(false);
            this.cmsPostRoll.ResumeLayout(false);
            this.panelGoToZone.ResumeLayout(false);
            this.panelGoToZone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
