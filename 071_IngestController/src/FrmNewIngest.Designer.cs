namespace IngestController
{
    partial class FrmNewIngest
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabScheduleConf = new System.Windows.Forms.TabControl();
            this.pageOneShot = new System.Windows.Forms.TabPage();
            this.lblDate = new System.Windows.Forms.Label();
            this.CalendarOneShot = new System.Windows.Forms.MonthCalendar();
            this.tcDurationOneShot = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label2 = new System.Windows.Forms.Label();
            this.tcOutOneShot = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnSave = new LorviDor.IpdButton();
            this.txtClipName = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.txtUmId = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.txtVarId = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.tcInOneShot = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.pageRepeat = new System.Windows.Forms.TabPage();
            this.ipdPanel4 = new LorviDor.IpdPanel();
            this.DateToRepeat = new System.Windows.Forms.DateTimePicker();
            this.ipdPanel3 = new LorviDor.IpdPanel();
            this.clbDayRepeat = new System.Windows.Forms.CheckedListBox();
            this.ipdPanel1 = new LorviDor.IpdPanel();
            this.DateFromRepeat = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tcDurationRepeat = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label1 = new System.Windows.Forms.Label();
            this.tcOutRepeat = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label3 = new System.Windows.Forms.Label();
            this.tcInRepeat = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label4 = new System.Windows.Forms.Label();
            this.pageRepeatEvery = new System.Windows.Forms.TabPage();
            this.ipdPanel9 = new LorviDor.IpdPanel();
            this.txtTimeTo = new System.Windows.Forms.MaskedTextBox();
            this.ipdPanel8 = new LorviDor.IpdPanel();
            this.DateToRepeatEvery = new System.Windows.Forms.DateTimePicker();
            this.ipdPanel7 = new LorviDor.IpdPanel();
            this.txtTimeFrom = new System.Windows.Forms.MaskedTextBox();
            this.ipdPanel6 = new LorviDor.IpdPanel();
            this.DateFromRepeatEvery = new System.Windows.Forms.DateTimePicker();
            this.ipdPanel5 = new LorviDor.IpdPanel();
            this.clbDayRepeatEvery = new System.Windows.Forms.CheckedListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tcDurationRepeatEvery = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label9 = new System.Windows.Forms.Label();
            this.tcIntervalRepeatEvery = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label10 = new System.Windows.Forms.Label();
            this.ipdTreeChannel = new LorviDor.IpdTreeView();
            this.gbChannel = new System.Windows.Forms.GroupBox();
            this.btnSaveExit = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.ipdPanel2 = new LorviDor.IpdPanel();
            this.lblVarId = new System.Windows.Forms.Label();
            this.lblUmid = new System.Windows.Forms.Label();
            this.btnViewMode2 = new LorviDor.IpdButton();
            this.btnViewMode1 = new LorviDor.IpdButton();
            this.btnViewMode3 = new LorviDor.IpdButton();
            this.lblClipName = new System.Windows.Forms.Label();
            this.pnlLSMID = new LorviDor.IpdPanel();
            this.txtLsmID = new System.Windows.Forms.MaskedTextBox();
            this.lblLsmID = new System.Windows.Forms.Label();
            this.metadataValuesPanel1 = new MetadataUI.ucMetadataValues();
            this.gbInterest = new System.Windows.Forms.GroupBox();
            this.btnLevel3 = new LorviDor.IpdButton();
            this.btnLevel2 = new LorviDor.IpdButton();
            this.btnLevel1 = new LorviDor.IpdButton();
            this.btnLevel0 = new LorviDor.IpdButton();
            this.gbKeywords = new System.Windows.Forms.GroupBox();
            this.txtKeyword5 = new System.Windows.Forms.TextBox();
            this.txtKeyword4 = new System.Windows.Forms.TextBox();
            this.txtKeyword1 = new System.Windows.Forms.TextBox();
            this.txtKeyword2 = new System.Windows.Forms.TextBox();
            this.txtKeyword3 = new System.Windows.Forms.TextBox();
            this.gbClipType = new System.Windows.Forms.GroupBox();
            this.btnClipKey = new LorviDor.IpdButton();
            this.btnClipNormal = new LorviDor.IpdButton();
            this.btnClipFill = new LorviDor.IpdButton();
            this.gbSendTo = new System.Windows.Forms.GroupBox();
            this.gbMetadata = new System.Windows.Forms.GroupBox();
            this.gbCategory = new System.Windows.Forms.GroupBox();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.gbNewCategory = new System.Windows.Forms.GroupBox();
            this.btnNewCategory = new LorviDor.IpdButton();
            this.gbPublish = new System.Windows.Forms.GroupBox();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.chkOnlyThisBlock = new System.Windows.Forms.CheckBox();
            this.ipdPanel10 = new LorviDor.IpdPanel();
            this.txtTapeId = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.gbOwner = new System.Windows.Forms.GroupBox();
            this.cbOwner = new System.Windows.Forms.ComboBox();
            this.gbProtect = new System.Windows.Forms.GroupBox();
            this.btnProtect = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.tabScheduleConf.SuspendLayout();
            this.pageOneShot.SuspendLayout();
            this.pageRepeat.SuspendLayout();
            this.ipdPanel4.SuspendLayout();
            this.ipdPanel3.SuspendLayout();
            this.ipdPanel1.SuspendLayout();
            this.pageRepeatEvery.SuspendLayout();
            this.ipdPanel9.SuspendLayout();
            this.ipdPanel8.SuspendLayout();
            this.ipdPanel7.SuspendLayout();
            this.ipdPanel6.SuspendLayout();
            this.ipdPanel5.SuspendLayout();
            this.gbChannel.SuspendLayout();
            this.ipdPanel2.SuspendLayout();
            this.pnlLSMID.SuspendLayout();
            this.gbInterest.SuspendLayout();
            this.gbKeywords.SuspendLayout();
            this.gbClipType.SuspendLayout();
            this.gbMetadata.SuspendLayout();
            this.gbCategory.SuspendLayout();
            this.gbNewCategory.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.ipdPanel10.SuspendLayout();
            this.gbOwner.SuspendLayout();
            this.gbProtect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.gbProtect);
            this.pnlControls.Controls.Add(this.gbOwner);
            this.pnlControls.Controls.Add(this.ipdPanel10);
            this.pnlControls.Controls.Add(this.pnlBtn);
            this.pnlControls.Controls.Add(this.gbPublish);
            this.pnlControls.Controls.Add(this.gbNewCategory);
            this.pnlControls.Controls.Add(this.gbCategory);
            this.pnlControls.Controls.Add(this.gbMetadata);
            this.pnlControls.Controls.Add(this.gbSendTo);
            this.pnlControls.Controls.Add(this.gbInterest);
            this.pnlControls.Controls.Add(this.gbKeywords);
            this.pnlControls.Controls.Add(this.gbClipType);
            this.pnlControls.Controls.Add(this.ipdPanel2);
            this.pnlControls.Controls.Add(this.pnlLSMID);
            this.pnlControls.Controls.Add(this.gbChannel);
            this.pnlControls.Controls.Add(this.tabScheduleConf);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(1218, 724);
            // 
            // tabScheduleConf
            // 
            this.tabScheduleConf.Controls.Add(this.pageOneShot);
            this.tabScheduleConf.Controls.Add(this.pageRepeat);
            this.tabScheduleConf.Controls.Add(this.pageRepeatEvery);
            this.tabScheduleConf.Location = new System.Drawing.Point(432, 71);
            this.tabScheduleConf.Name = "tabScheduleConf";
            this.tabScheduleConf.SelectedIndex = 0;
            this.tabScheduleConf.Size = new System.Drawing.Size(417, 194);
            this.tabScheduleConf.TabIndex = 1;
            this.tabScheduleConf.SelectedIndexChanged += new System.EventHandler(this.tabScheduleConf_SelectedIndexChanged);
            // 
            // pageOneShot
            // 
            this.pageOneShot.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pageOneShot.Controls.Add(this.lblDate);
            this.pageOneShot.Controls.Add(this.CalendarOneShot);
            this.pageOneShot.Controls.Add(this.tcDurationOneShot);
            this.pageOneShot.Controls.Add(this.label2);
            this.pageOneShot.Controls.Add(this.tcOutOneShot);
            this.pageOneShot.Controls.Add(this.lblEnd);
            this.pageOneShot.Controls.Add(this.tcInOneShot);
            this.pageOneShot.Controls.Add(this.lblStart);
            this.pageOneShot.Location = new System.Drawing.Point(4, 22);
            this.pageOneShot.Name = "pageOneShot";
            this.pageOneShot.Padding = new System.Windows.Forms.Padding(3);
            this.pageOneShot.Size = new System.Drawing.Size(409, 168);
            this.pageOneShot.TabIndex = 0;
            this.pageOneShot.Text = "One Shot";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblDate.Location = new System.Drawing.Point(177, 9);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 13);
            this.lblDate.TabIndex = 27;
            this.lblDate.Text = "Date";
            // 
            // CalendarOneShot
            // 
            this.CalendarOneShot.Location = new System.Drawing.Point(223, 4);
            this.CalendarOneShot.Name = "CalendarOneShot";
            this.CalendarOneShot.TabIndex = 26;
            // 
            // tcDurationOneShot
            // 
            this.tcDurationOneShot.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationOneShot.AcceptNullDateTime = false;
            this.tcDurationOneShot.AllowEditDate = true;
            this.tcDurationOneShot.AllowEditTC = true;
            this.tcDurationOneShot.AllowEditType = true;
            this.tcDurationOneShot.AutoChangeDateNearMidnight = false;
            this.tcDurationOneShot.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationOneShot.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationOneShot.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcDurationOneShot.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcDurationOneShot.GoToTCWhenLoosingFocus = true;
            this.tcDurationOneShot.IsADuration = true;
            this.tcDurationOneShot.IsDisplayNull = false;
            this.tcDurationOneShot.Location = new System.Drawing.Point(80, 132);
            this.tcDurationOneShot.Name = "tcDurationOneShot";
            this.tcDurationOneShot.NextControlToFocus = this.CalendarOneShot;
            this.tcDurationOneShot.PreviousControlToFocus = null;
            this.tcDurationOneShot.SetSmallSize = false;
            this.tcDurationOneShot.ShouldTabAfterEnter = true;
            this.tcDurationOneShot.ShouldTabAfterTab = true;
            this.tcDurationOneShot.ShouldValidateValueOnExit = true;
            this.tcDurationOneShot.Size = new System.Drawing.Size(120, 26);
            this.tcDurationOneShot.TabIndex = 0;
            this.tcDurationOneShot.TabStop = false;
            this.tcDurationOneShot.UseStandartColorDependingTCType = false;
            this.tcDurationOneShot.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDurationOneShot_GotoTC);
            this.tcDurationOneShot.Validated += new System.EventHandler(this.tcDurationOneShot_Validated);
            this.tcDurationOneShot.Leave += new System.EventHandler(this.tcDurationOneShot_Leave);
            this.tcDurationOneShot.Enter += new System.EventHandler(this.tcDurationOneShot_Enter);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Location = new System.Drawing.Point(10, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 26);
            this.label2.TabIndex = 24;
            this.label2.Text = "Duration";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcOutOneShot
            // 
            this.tcOutOneShot.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcOutOneShot.AcceptNullDateTime = false;
            this.tcOutOneShot.AllowEditDate = true;
            this.tcOutOneShot.AllowEditTC = true;
            this.tcOutOneShot.AllowEditType = true;
            this.tcOutOneShot.AutoChangeDateNearMidnight = false;
            this.tcOutOneShot.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcOutOneShot.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcOutOneShot.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcOutOneShot.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcOutOneShot.GoToTCWhenLoosingFocus = true;
            this.tcOutOneShot.IsADuration = false;
            this.tcOutOneShot.IsDisplayNull = false;
            this.tcOutOneShot.Location = new System.Drawing.Point(80, 93);
            this.tcOutOneShot.Name = "tcOutOneShot";
            this.tcOutOneShot.NextControlToFocus = this.btnSave;
            this.tcOutOneShot.PreviousControlToFocus = null;
            this.tcOutOneShot.SetSmallSize = false;
            this.tcOutOneShot.ShouldTabAfterEnter = true;
            this.tcOutOneShot.ShouldTabAfterTab = true;
            this.tcOutOneShot.ShouldValidateValueOnExit = true;
            this.tcOutOneShot.Size = new System.Drawing.Size(120, 26);
            this.tcOutOneShot.TabIndex = 0;
            this.tcOutOneShot.TabStop = false;
            this.tcOutOneShot.UseStandartColorDependingTCType = false;
            this.tcOutOneShot.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcOutOneShot_GotoTC);
            this.tcOutOneShot.Validated += new System.EventHandler(this.tcOutOneShot_Validated);
            this.tcOutOneShot.Leave += new System.EventHandler(this.tcOutOneShot_Leave);
            this.tcOutOneShot.Enter += new System.EventHandler(this.tcOutOneShot_Enter);
            // 
            // btnSave
            // 
            this.btnSave.AutoCheck = false;
            this.btnSave.AutoPaintButton = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSave.Checked = false;
            this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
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
            this.btnSave.Location = new System.Drawing.Point(684, 6);
            this.btnSave.MyImageList = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NextControlToFocus = this.txtClipName;
            this.btnSave.PreviousControlToFocus = null;
            this.btnSave.RadiusButton = 2F;
            this.btnSave.ResizeSurroundedButton = 4;
            this.btnSave.ShowFocus = true;
            this.btnSave.Size = new System.Drawing.Size(65, 20);
            this.btnSave.SpaceSeparator = false;
            this.btnSave.Surround = false;
            this.btnSave.SurroundAllow = false;
            this.btnSave.SurroundColor = System.Drawing.Color.Empty;
            this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnSave.TabIndex = 88;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Save";
            this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSave.TextButton = "Save";
            this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSave_KeyPress);
            // 
            // txtClipName
            // 
            this.txtClipName.AutoPaint = true;
            this.txtClipName.BackColor = System.Drawing.SystemColors.Window;
            this.txtClipName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtClipName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtClipName.Location = new System.Drawing.Point(11, 25);
            this.txtClipName.MaxLength = 24;
            this.txtClipName.Name = "txtClipName";
            this.txtClipName.NextControlToFocus = this.txtUmId;
            this.txtClipName.PreviousControlToFocus = null;
            this.txtClipName.Size = new System.Drawing.Size(300, 20);
            this.txtClipName.TabIndex = 0;
            this.txtClipName.TabStop = false;
            this.txtClipName.TextChanged += new System.EventHandler(this.txtClipName_TextChanged);
            this.txtClipName.Validated += new System.EventHandler(this.txtClipName_Validated);
            this.txtClipName.Leave += new System.EventHandler(this.txtClipName_Leave);
            this.txtClipName.Enter += new System.EventHandler(this.txtClipName_Enter);
            // 
            // txtUmId
            // 
            this.txtUmId.AutoPaint = true;
            this.txtUmId.BackColor = System.Drawing.SystemColors.Window;
            this.txtUmId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtUmId.Location = new System.Drawing.Point(322, 25);
            this.txtUmId.MaxLength = 8;
            this.txtUmId.Name = "txtUmId";
            this.txtUmId.NextControlToFocus = this.txtVarId;
            this.txtUmId.PreviousControlToFocus = null;
            this.txtUmId.Size = new System.Drawing.Size(60, 20);
            this.txtUmId.TabIndex = 82;
            this.txtUmId.TabStop = false;
            this.txtUmId.TextChanged += new System.EventHandler(this.txtUmId_TextChanged);
            this.txtUmId.Leave += new System.EventHandler(this.txtUmId_Leave);
            this.txtUmId.Enter += new System.EventHandler(this.txtUmId_Enter);
            // 
            // txtVarId
            // 
            this.txtVarId.AutoPaint = true;
            this.txtVarId.BackColor = System.Drawing.SystemColors.Window;
            this.txtVarId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVarId.Location = new System.Drawing.Point(392, 25);
            this.txtVarId.MaxLength = 32;
            this.txtVarId.Name = "txtVarId";
            this.txtVarId.NextControlToFocus = this.tcInOneShot;
            this.txtVarId.PreviousControlToFocus = null;
            this.txtVarId.Size = new System.Drawing.Size(120, 20);
            this.txtVarId.TabIndex = 84;
            this.txtVarId.TabStop = false;
            this.txtVarId.TextChanged += new System.EventHandler(this.txtVarId_TextChanged);
            this.txtVarId.Leave += new System.EventHandler(this.txtVarId_Leave);
            this.txtVarId.Enter += new System.EventHandler(this.txtVarId_Enter);
            // 
            // tcInOneShot
            // 
            this.tcInOneShot.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcInOneShot.AcceptNullDateTime = false;
            this.tcInOneShot.AllowEditDate = true;
            this.tcInOneShot.AllowEditTC = true;
            this.tcInOneShot.AllowEditType = true;
            this.tcInOneShot.AutoChangeDateNearMidnight = false;
            this.tcInOneShot.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tcInOneShot.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcInOneShot.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcInOneShot.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcInOneShot.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcInOneShot.GoToTCWhenLoosingFocus = true;
            this.tcInOneShot.IsADuration = false;
            this.tcInOneShot.IsDisplayNull = false;
            this.tcInOneShot.Location = new System.Drawing.Point(80, 54);
            this.tcInOneShot.Name = "tcInOneShot";
            this.tcInOneShot.NextControlToFocus = this.tcOutOneShot;
            this.tcInOneShot.PreviousControlToFocus = null;
            this.tcInOneShot.SetSmallSize = false;
            this.tcInOneShot.ShouldTabAfterEnter = true;
            this.tcInOneShot.ShouldTabAfterTab = true;
            this.tcInOneShot.ShouldValidateValueOnExit = true;
            this.tcInOneShot.Size = new System.Drawing.Size(120, 26);
            this.tcInOneShot.TabIndex = 0;
            this.tcInOneShot.TabStop = false;
            this.tcInOneShot.UseStandartColorDependingTCType = false;
            this.tcInOneShot.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcInOneShot_GotoTC);
            this.tcInOneShot.Validated += new System.EventHandler(this.tcInOneShot_Validated);
            this.tcInOneShot.Leave += new System.EventHandler(this.tcInOneShot_Leave);
            this.tcInOneShot.Enter += new System.EventHandler(this.tcInOneShot_Enter);
            // 
            // lblEnd
            // 
            this.lblEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnd.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblEnd.Location = new System.Drawing.Point(10, 93);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(60, 26);
            this.lblEnd.TabIndex = 22;
            this.lblEnd.Text = "Stop time";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblStart.Location = new System.Drawing.Point(10, 54);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(61, 26);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "Start time";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageRepeat
            // 
            this.pageRepeat.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pageRepeat.Controls.Add(this.ipdPanel4);
            this.pageRepeat.Controls.Add(this.ipdPanel3);
            this.pageRepeat.Controls.Add(this.ipdPanel1);
            this.pageRepeat.Controls.Add(this.label6);
            this.pageRepeat.Controls.Add(this.label5);
            this.pageRepeat.Controls.Add(this.tcDurationRepeat);
            this.pageRepeat.Controls.Add(this.label1);
            this.pageRepeat.Controls.Add(this.tcOutRepeat);
            this.pageRepeat.Controls.Add(this.label3);
            this.pageRepeat.Controls.Add(this.tcInRepeat);
            this.pageRepeat.Controls.Add(this.label4);
            this.pageRepeat.Location = new System.Drawing.Point(4, 22);
            this.pageRepeat.Name = "pageRepeat";
            this.pageRepeat.Padding = new System.Windows.Forms.Padding(3);
            this.pageRepeat.Size = new System.Drawing.Size(409, 168);
            this.pageRepeat.TabIndex = 1;
            this.pageRepeat.Text = "Repeat";
            // 
            // ipdPanel4
            // 
            this.ipdPanel4.AutoPaintButton = true;
            this.ipdPanel4.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel4.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel4.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel4.Controls.Add(this.DateToRepeat);
            this.ipdPanel4.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel4.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel4.IndexImage = -1;
            this.ipdPanel4.Location = new System.Drawing.Point(234, 10);
            this.ipdPanel4.MyImageList = null;
            this.ipdPanel4.Name = "ipdPanel4";
            this.ipdPanel4.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel4.Radius = 5F;
            this.ipdPanel4.Size = new System.Drawing.Size(104, 26);
            this.ipdPanel4.TabIndex = 39;
            this.ipdPanel4.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel4.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // DateToRepeat
            // 
            this.DateToRepeat.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateToRepeat.Location = new System.Drawing.Point(10, 3);
            this.DateToRepeat.Name = "DateToRepeat";
            this.DateToRepeat.Size = new System.Drawing.Size(83, 20);
            this.DateToRepeat.TabIndex = 0;
            this.DateToRepeat.TabStop = false;
            this.DateToRepeat.ValueChanged += new System.EventHandler(this.DateToRepeat_Validated);
            this.DateToRepeat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateToRepeat_KeyPress);
            // 
            // ipdPanel3
            // 
            this.ipdPanel3.AutoPaintButton = true;
            this.ipdPanel3.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel3.BackGroundColorFrom = System.Drawing.Color.DarkGray;
            this.ipdPanel3.BackGroundColorTo = System.Drawing.Color.DarkGray;
            this.ipdPanel3.Controls.Add(this.clbDayRepeat);
            this.ipdPanel3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel3.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel3.IndexImage = -1;
            this.ipdPanel3.Location = new System.Drawing.Point(234, 41);
            this.ipdPanel3.MyImageList = null;
            this.ipdPanel3.Name = "ipdPanel3";
            this.ipdPanel3.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel3.Radius = 5F;
            this.ipdPanel3.Size = new System.Drawing.Size(104, 121);
            this.ipdPanel3.TabIndex = 38;
            this.ipdPanel3.Text = "ipdPanel3";
            this.ipdPanel3.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel3.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // clbDayRepeat
            // 
            this.clbDayRepeat.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.clbDayRepeat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbDayRepeat.FormattingEnabled = true;
            this.clbDayRepeat.Location = new System.Drawing.Point(13, 8);
            this.clbDayRepeat.Name = "clbDayRepeat";
            this.clbDayRepeat.Size = new System.Drawing.Size(78, 105);
            this.clbDayRepeat.TabIndex = 36;
            // 
            // ipdPanel1
            // 
            this.ipdPanel1.AutoPaintButton = true;
            this.ipdPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel1.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel1.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel1.Controls.Add(this.DateFromRepeat);
            this.ipdPanel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel1.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel1.IndexImage = -1;
            this.ipdPanel1.Location = new System.Drawing.Point(50, 10);
            this.ipdPanel1.MyImageList = null;
            this.ipdPanel1.Name = "ipdPanel1";
            this.ipdPanel1.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel1.Radius = 5F;
            this.ipdPanel1.Size = new System.Drawing.Size(104, 26);
            this.ipdPanel1.TabIndex = 37;
            this.ipdPanel1.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel1.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // DateFromRepeat
            // 
            this.DateFromRepeat.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateFromRepeat.Location = new System.Drawing.Point(10, 3);
            this.DateFromRepeat.Name = "DateFromRepeat";
            this.DateFromRepeat.Size = new System.Drawing.Size(83, 20);
            this.DateFromRepeat.TabIndex = 0;
            this.DateFromRepeat.TabStop = false;
            this.DateFromRepeat.ValueChanged += new System.EventHandler(this.DateFromRepeat_Validated);
            this.DateFromRepeat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateFromRepeat_KeyPress);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Location = new System.Drawing.Point(209, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 26);
            this.label6.TabIndex = 34;
            this.label6.Text = "to";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Location = new System.Drawing.Point(10, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 26);
            this.label5.TabIndex = 32;
            this.label5.Text = "From";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcDurationRepeat
            // 
            this.tcDurationRepeat.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationRepeat.AcceptNullDateTime = false;
            this.tcDurationRepeat.AllowEditDate = true;
            this.tcDurationRepeat.AllowEditTC = true;
            this.tcDurationRepeat.AllowEditType = true;
            this.tcDurationRepeat.AutoChangeDateNearMidnight = false;
            this.tcDurationRepeat.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationRepeat.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationRepeat.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcDurationRepeat.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcDurationRepeat.GoToTCWhenLoosingFocus = true;
            this.tcDurationRepeat.IsADuration = true;
            this.tcDurationRepeat.IsDisplayNull = false;
            this.tcDurationRepeat.Location = new System.Drawing.Point(80, 132);
            this.tcDurationRepeat.Name = "tcDurationRepeat";
            this.tcDurationRepeat.NextControlToFocus = this.btnSave;
            this.tcDurationRepeat.PreviousControlToFocus = null;
            this.tcDurationRepeat.SetSmallSize = false;
            this.tcDurationRepeat.ShouldTabAfterEnter = true;
            this.tcDurationRepeat.ShouldTabAfterTab = true;
            this.tcDurationRepeat.ShouldValidateValueOnExit = true;
            this.tcDurationRepeat.Size = new System.Drawing.Size(120, 26);
            this.tcDurationRepeat.TabIndex = 31;
            this.tcDurationRepeat.TabStop = false;
            this.tcDurationRepeat.UseStandartColorDependingTCType = false;
            this.tcDurationRepeat.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDurationRepeat_GotoTC);
            this.tcDurationRepeat.Validated += new System.EventHandler(this.tcDurationRepeat_Validated);
            this.tcDurationRepeat.Leave += new System.EventHandler(this.tcDurationRepeat_Leave);
            this.tcDurationRepeat.Enter += new System.EventHandler(this.tcDurationRepeat_Enter);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(10, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 26);
            this.label1.TabIndex = 30;
            this.label1.Text = "Duration";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcOutRepeat
            // 
            this.tcOutRepeat.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcOutRepeat.AcceptNullDateTime = false;
            this.tcOutRepeat.AllowEditDate = true;
            this.tcOutRepeat.AllowEditTC = true;
            this.tcOutRepeat.AllowEditType = true;
            this.tcOutRepeat.AutoChangeDateNearMidnight = false;
            this.tcOutRepeat.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcOutRepeat.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcOutRepeat.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcOutRepeat.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcOutRepeat.GoToTCWhenLoosingFocus = true;
            this.tcOutRepeat.IsADuration = false;
            this.tcOutRepeat.IsDisplayNull = false;
            this.tcOutRepeat.Location = new System.Drawing.Point(80, 93);
            this.tcOutRepeat.Name = "tcOutRepeat";
            this.tcOutRepeat.NextControlToFocus = this.btnSave;
            this.tcOutRepeat.PreviousControlToFocus = null;
            this.tcOutRepeat.SetSmallSize = false;
            this.tcOutRepeat.ShouldTabAfterEnter = true;
            this.tcOutRepeat.ShouldTabAfterTab = true;
            this.tcOutRepeat.ShouldValidateValueOnExit = true;
            this.tcOutRepeat.Size = new System.Drawing.Size(120, 26);
            this.tcOutRepeat.TabIndex = 2;
            this.tcOutRepeat.TabStop = false;
            this.tcOutRepeat.UseStandartColorDependingTCType = false;
            this.tcOutRepeat.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcOutRepeat_GotoTC);
            this.tcOutRepeat.Validated += new System.EventHandler(this.tcOutRepeat_Validated);
            this.tcOutRepeat.Leave += new System.EventHandler(this.tcOutRepeat_Leave);
            this.tcOutRepeat.Enter += new System.EventHandler(this.tcOutRepeat_Enter);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Location = new System.Drawing.Point(10, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 26);
            this.label3.TabIndex = 28;
            this.label3.Text = "Stop time";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcInRepeat
            // 
            this.tcInRepeat.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcInRepeat.AcceptNullDateTime = false;
            this.tcInRepeat.AllowEditDate = true;
            this.tcInRepeat.AllowEditTC = true;
            this.tcInRepeat.AllowEditType = true;
            this.tcInRepeat.AutoChangeDateNearMidnight = false;
            this.tcInRepeat.Cursor = System.Windows.Forms.Cursors.Default;
            this.tcInRepeat.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcInRepeat.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcInRepeat.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcInRepeat.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcInRepeat.GoToTCWhenLoosingFocus = true;
            this.tcInRepeat.IsADuration = false;
            this.tcInRepeat.IsDisplayNull = false;
            this.tcInRepeat.Location = new System.Drawing.Point(80, 54);
            this.tcInRepeat.Name = "tcInRepeat";
            this.tcInRepeat.NextControlToFocus = this.tcOutRepeat;
            this.tcInRepeat.PreviousControlToFocus = null;
            this.tcInRepeat.SetSmallSize = false;
            this.tcInRepeat.ShouldTabAfterEnter = true;
            this.tcInRepeat.ShouldTabAfterTab = true;
            this.tcInRepeat.ShouldValidateValueOnExit = true;
            this.tcInRepeat.Size = new System.Drawing.Size(120, 26);
            this.tcInRepeat.TabIndex = 1;
            this.tcInRepeat.TabStop = false;
            this.tcInRepeat.UseStandartColorDependingTCType = false;
            this.tcInRepeat.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcInRepeat_GotoTC);
            this.tcInRepeat.Validated += new System.EventHandler(this.tcInRepeat_Validated);
            this.tcInRepeat.Leave += new System.EventHandler(this.tcInRepeat_Leave);
            this.tcInRepeat.Enter += new System.EventHandler(this.tcInRepeat_Enter);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label4.Location = new System.Drawing.Point(10, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 26);
            this.label4.TabIndex = 26;
            this.label4.Text = "Start time";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageRepeatEvery
            // 
            this.pageRepeatEvery.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pageRepeatEvery.Controls.Add(this.ipdPanel9);
            this.pageRepeatEvery.Controls.Add(this.ipdPanel8);
            this.pageRepeatEvery.Controls.Add(this.ipdPanel7);
            this.pageRepeatEvery.Controls.Add(this.ipdPanel6);
            this.pageRepeatEvery.Controls.Add(this.ipdPanel5);
            this.pageRepeatEvery.Controls.Add(this.label7);
            this.pageRepeatEvery.Controls.Add(this.label8);
            this.pageRepeatEvery.Controls.Add(this.tcDurationRepeatEvery);
            this.pageRepeatEvery.Controls.Add(this.label9);
            this.pageRepeatEvery.Controls.Add(this.tcIntervalRepeatEvery);
            this.pageRepeatEvery.Controls.Add(this.label10);
            this.pageRepeatEvery.Location = new System.Drawing.Point(4, 22);
            this.pageRepeatEvery.Name = "pageRepeatEvery";
            this.pageRepeatEvery.Size = new System.Drawing.Size(409, 168);
            this.pageRepeatEvery.TabIndex = 2;
            this.pageRepeatEvery.Text = "Repeat Every";
            // 
            // ipdPanel9
            // 
            this.ipdPanel9.AutoPaintButton = true;
            this.ipdPanel9.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel9.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel9.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel9.Controls.Add(this.txtTimeTo);
            this.ipdPanel9.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel9.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel9.IndexImage = -1;
            this.ipdPanel9.Location = new System.Drawing.Point(340, 10);
            this.ipdPanel9.MyImageList = null;
            this.ipdPanel9.Name = "ipdPanel9";
            this.ipdPanel9.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel9.Radius = 5F;
            this.ipdPanel9.Size = new System.Drawing.Size(45, 26);
            this.ipdPanel9.TabIndex = 54;
            this.ipdPanel9.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel9.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // txtTimeTo
            // 
            this.txtTimeTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeTo.Location = new System.Drawing.Point(5, 7);
            this.txtTimeTo.Mask = "00:00";
            this.txtTimeTo.Name = "txtTimeTo";
            this.txtTimeTo.Size = new System.Drawing.Size(35, 13);
            this.txtTimeTo.TabIndex = 56;
            this.txtTimeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtTimeTo_Validating);
            this.txtTimeTo.Leave += new System.EventHandler(this.txtTimeTo_Leave);
            this.txtTimeTo.Enter += new System.EventHandler(this.txtTimeTo_Enter);
            this.txtTimeTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeTo_KeyPress);
            // 
            // ipdPanel8
            // 
            this.ipdPanel8.AutoPaintButton = true;
            this.ipdPanel8.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel8.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel8.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel8.Controls.Add(this.DateToRepeatEvery);
            this.ipdPanel8.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel8.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel8.IndexImage = -1;
            this.ipdPanel8.Location = new System.Drawing.Point(234, 10);
            this.ipdPanel8.MyImageList = null;
            this.ipdPanel8.Name = "ipdPanel8";
            this.ipdPanel8.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel8.Radius = 5F;
            this.ipdPanel8.Size = new System.Drawing.Size(104, 26);
            this.ipdPanel8.TabIndex = 53;
            this.ipdPanel8.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel8.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // DateToRepeatEvery
            // 
            this.DateToRepeatEvery.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateToRepeatEvery.Location = new System.Drawing.Point(10, 3);
            this.DateToRepeatEvery.Name = "DateToRepeatEvery";
            this.DateToRepeatEvery.Size = new System.Drawing.Size(83, 20);
            this.DateToRepeatEvery.TabIndex = 46;
            this.DateToRepeatEvery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateToRepeatEvery_KeyPress);
            // 
            // ipdPanel7
            // 
            this.ipdPanel7.AutoPaintButton = true;
            this.ipdPanel7.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel7.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel7.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel7.Controls.Add(this.txtTimeFrom);
            this.ipdPanel7.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel7.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel7.IndexImage = -1;
            this.ipdPanel7.Location = new System.Drawing.Point(155, 10);
            this.ipdPanel7.MyImageList = null;
            this.ipdPanel7.Name = "ipdPanel7";
            this.ipdPanel7.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel7.Radius = 5F;
            this.ipdPanel7.Size = new System.Drawing.Size(45, 26);
            this.ipdPanel7.TabIndex = 52;
            this.ipdPanel7.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel7.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // txtTimeFrom
            // 
            this.txtTimeFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeFrom.Location = new System.Drawing.Point(4, 7);
            this.txtTimeFrom.Mask = "00:00";
            this.txtTimeFrom.Name = "txtTimeFrom";
            this.txtTimeFrom.Size = new System.Drawing.Size(35, 13);
            this.txtTimeFrom.TabIndex = 55;
            this.txtTimeFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTimeFrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtTimeFrom_Validating);
            this.txtTimeFrom.Leave += new System.EventHandler(this.txtTimeFrom_Leave);
            this.txtTimeFrom.Enter += new System.EventHandler(this.txtTimeFrom_Enter);
            this.txtTimeFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeFrom_KeyPress);
            // 
            // ipdPanel6
            // 
            this.ipdPanel6.AutoPaintButton = true;
            this.ipdPanel6.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel6.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel6.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel6.Controls.Add(this.DateFromRepeatEvery);
            this.ipdPanel6.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel6.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel6.IndexImage = -1;
            this.ipdPanel6.Location = new System.Drawing.Point(50, 10);
            this.ipdPanel6.MyImageList = null;
            this.ipdPanel6.Name = "ipdPanel6";
            this.ipdPanel6.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel6.Radius = 5F;
            this.ipdPanel6.Size = new System.Drawing.Size(104, 26);
            this.ipdPanel6.TabIndex = 51;
            this.ipdPanel6.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel6.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // DateFromRepeatEvery
            // 
            this.DateFromRepeatEvery.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateFromRepeatEvery.Location = new System.Drawing.Point(10, 3);
            this.DateFromRepeatEvery.Name = "DateFromRepeatEvery";
            this.DateFromRepeatEvery.Size = new System.Drawing.Size(83, 20);
            this.DateFromRepeatEvery.TabIndex = 44;
            this.DateFromRepeatEvery.TabStop = false;
            this.DateFromRepeatEvery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateFromRepeatEvery_KeyPress);
            // 
            // ipdPanel5
            // 
            this.ipdPanel5.AutoPaintButton = true;
            this.ipdPanel5.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel5.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel5.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel5.Controls.Add(this.clbDayRepeatEvery);
            this.ipdPanel5.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel5.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel5.IndexImage = -1;
            this.ipdPanel5.Location = new System.Drawing.Point(234, 41);
            this.ipdPanel5.MyImageList = null;
            this.ipdPanel5.Name = "ipdPanel5";
            this.ipdPanel5.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel5.Radius = 5F;
            this.ipdPanel5.Size = new System.Drawing.Size(104, 121);
            this.ipdPanel5.TabIndex = 50;
            this.ipdPanel5.Text = "ipdPanel5";
            this.ipdPanel5.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel5.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // clbDayRepeatEvery
            // 
            this.clbDayRepeatEvery.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.clbDayRepeatEvery.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbDayRepeatEvery.FormattingEnabled = true;
            this.clbDayRepeatEvery.Location = new System.Drawing.Point(13, 8);
            this.clbDayRepeatEvery.Name = "clbDayRepeatEvery";
            this.clbDayRepeatEvery.Size = new System.Drawing.Size(78, 105);
            this.clbDayRepeatEvery.TabIndex = 47;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label7.Location = new System.Drawing.Point(209, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 26);
            this.label7.TabIndex = 45;
            this.label7.Text = "to";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label8.Location = new System.Drawing.Point(10, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 26);
            this.label8.TabIndex = 43;
            this.label8.Text = "From";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcDurationRepeatEvery
            // 
            this.tcDurationRepeatEvery.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationRepeatEvery.AcceptNullDateTime = false;
            this.tcDurationRepeatEvery.AllowEditDate = true;
            this.tcDurationRepeatEvery.AllowEditTC = true;
            this.tcDurationRepeatEvery.AllowEditType = true;
            this.tcDurationRepeatEvery.AutoChangeDateNearMidnight = false;
            this.tcDurationRepeatEvery.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationRepeatEvery.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcDurationRepeatEvery.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcDurationRepeatEvery.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcDurationRepeatEvery.GoToTCWhenLoosingFocus = true;
            this.tcDurationRepeatEvery.IsADuration = true;
            this.tcDurationRepeatEvery.IsDisplayNull = false;
            this.tcDurationRepeatEvery.Location = new System.Drawing.Point(80, 132);
            this.tcDurationRepeatEvery.Name = "tcDurationRepeatEvery";
            this.tcDurationRepeatEvery.NextControlToFocus = this.btnSave;
            this.tcDurationRepeatEvery.PreviousControlToFocus = null;
            this.tcDurationRepeatEvery.SetSmallSize = false;
            this.tcDurationRepeatEvery.ShouldTabAfterEnter = true;
            this.tcDurationRepeatEvery.ShouldTabAfterTab = true;
            this.tcDurationRepeatEvery.ShouldValidateValueOnExit = true;
            this.tcDurationRepeatEvery.Size = new System.Drawing.Size(120, 26);
            this.tcDurationRepeatEvery.TabIndex = 42;
            this.tcDurationRepeatEvery.TabStop = false;
            this.tcDurationRepeatEvery.UseStandartColorDependingTCType = false;
            this.tcDurationRepeatEvery.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDurationRepeatEvery_GotoTC);
            this.tcDurationRepeatEvery.Leave += new System.EventHandler(this.tcDurationRepeatEvery_Leave);
            this.tcDurationRepeatEvery.Enter += new System.EventHandler(this.tcDurationRepeatEvery_Enter);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Location = new System.Drawing.Point(10, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 26);
            this.label9.TabIndex = 41;
            this.label9.Text = "Duration";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tcIntervalRepeatEvery
            // 
            this.tcIntervalRepeatEvery.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcIntervalRepeatEvery.AcceptNullDateTime = false;
            this.tcIntervalRepeatEvery.AllowEditDate = true;
            this.tcIntervalRepeatEvery.AllowEditTC = true;
            this.tcIntervalRepeatEvery.AllowEditType = true;
            this.tcIntervalRepeatEvery.AutoChangeDateNearMidnight = false;
            this.tcIntervalRepeatEvery.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tcIntervalRepeatEvery.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcIntervalRepeatEvery.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.A_HUIT_CHIFFRES;
            this.tcIntervalRepeatEvery.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcIntervalRepeatEvery.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TCBNC;
            this.tcIntervalRepeatEvery.GoToTCWhenLoosingFocus = true;
            this.tcIntervalRepeatEvery.IsADuration = false;
            this.tcIntervalRepeatEvery.IsDisplayNull = false;
            this.tcIntervalRepeatEvery.Location = new System.Drawing.Point(80, 93);
            this.tcIntervalRepeatEvery.Name = "tcIntervalRepeatEvery";
            this.tcIntervalRepeatEvery.NextControlToFocus = this.tcDurationRepeatEvery;
            this.tcIntervalRepeatEvery.PreviousControlToFocus = null;
            this.tcIntervalRepeatEvery.SetSmallSize = false;
            this.tcIntervalRepeatEvery.ShouldTabAfterEnter = true;
            this.tcIntervalRepeatEvery.ShouldTabAfterTab = true;
            this.tcIntervalRepeatEvery.ShouldValidateValueOnExit = true;
            this.tcIntervalRepeatEvery.Size = new System.Drawing.Size(120, 26);
            this.tcIntervalRepeatEvery.TabIndex = 40;
            this.tcIntervalRepeatEvery.TabStop = false;
            this.tcIntervalRepeatEvery.UseStandartColorDependingTCType = false;
            this.tcIntervalRepeatEvery.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcIntervalRepeatEvery_GotoTC);
            this.tcIntervalRepeatEvery.Leave += new System.EventHandler(this.tcIntervalRepeatEvery_Leave);
            this.tcIntervalRepeatEvery.Enter += new System.EventHandler(this.tcIntervalRepeatEvery_Enter);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label10.Location = new System.Drawing.Point(10, 93);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 26);
            this.label10.TabIndex = 39;
            this.label10.Text = "Every";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipdTreeChannel
            // 
            this.ipdTreeChannel.ActivatedNode = null;
            this.ipdTreeChannel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ipdTreeChannel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ipdTreeChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipdTreeChannel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.ipdTreeChannel.HideSelection = false;
            this.ipdTreeChannel.HScrollPos = 0;
            this.ipdTreeChannel.Indent = GAP_BETWEEN_KW;
            this.ipdTreeChannel.ItemHeight = 16;
            this.ipdTreeChannel.Location = new System.Drawing.Point(3, 16);
            this.ipdTreeChannel.MultiSelect = true;
            this.ipdTreeChannel.Name = "ipdTreeChannel";
            this.ipdTreeChannel.ReadOnly = false;
            this.ipdTreeChannel.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.ipdTreeChannel.SelectNodesManagamentDoneByClient = false;
            this.ipdTreeChannel.SelectOnCollapse = true;
            this.ipdTreeChannel.SelectOnExpand = true;
            this.ipdTreeChannel.SelectOnMouseDown = false;
            this.ipdTreeChannel.SelectOnRightClick = true;
            this.ipdTreeChannel.Size = new System.Drawing.Size(368, 180);
            this.ipdTreeChannel.TabIndex = 0;
            this.ipdTreeChannel.UseHightLightTracker = false;
            this.ipdTreeChannel.VScrollPos = 0;
            this.ipdTreeChannel.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ipdTreeChannel_AfterCheck);
            this.ipdTreeChannel.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ipdTreeChannel_NodeMouseClick);
            // 
            // gbChannel
            // 
            this.gbChannel.Controls.Add(this.ipdTreeChannel);
            this.gbChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbChannel.ForeColor = System.Drawing.SystemColors.Control;
            this.gbChannel.Location = new System.Drawing.Point(12, 69);
            this.gbChannel.Name = "gbChannel";
            this.gbChannel.Size = new System.Drawing.Size(374, 199);
            this.gbChannel.TabIndex = 83;
            this.gbChannel.TabStop = false;
            this.gbChannel.Text = "Schedule on:";
            // 
            // btnSaveExit
            // 
            this.btnSaveExit.AutoCheck = false;
            this.btnSaveExit.AutoPaintButton = true;
            this.btnSaveExit.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveExit.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSaveExit.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSaveExit.Checked = false;
            this.btnSaveExit.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnSaveExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSaveExit.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnSaveExit.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSaveExit.EnabledColorTo = System.Drawing.Color.White;
            this.btnSaveExit.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveExit.ForeColorButton = System.Drawing.Color.Black;
            this.btnSaveExit.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSaveExit.IndexImageChecked = -1;
            this.btnSaveExit.IndexImageDisable = -1;
            this.btnSaveExit.IndexImageEnable = -1;
            this.btnSaveExit.IndexImageMouseHover = -1;
            this.btnSaveExit.LinkSurroundToAutoCheck = false;
            this.btnSaveExit.Location = new System.Drawing.Point(559, 6);
            this.btnSaveExit.MyImageList = null;
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.NextControlToFocus = null;
            this.btnSaveExit.PreviousControlToFocus = null;
            this.btnSaveExit.RadiusButton = 2F;
            this.btnSaveExit.ResizeSurroundedButton = 4;
            this.btnSaveExit.ShowFocus = true;
            this.btnSaveExit.Size = new System.Drawing.Size(119, 20);
            this.btnSaveExit.SpaceSeparator = false;
            this.btnSaveExit.Surround = false;
            this.btnSaveExit.SurroundAllow = false;
            this.btnSaveExit.SurroundColor = System.Drawing.Color.Empty;
            this.btnSaveExit.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnSaveExit.TabIndex = 0;
            this.btnSaveExit.TabStop = false;
            this.btnSaveExit.Text = "Save Exit";
            this.btnSaveExit.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnSaveExit.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSaveExit.TextButton = "Save Exit";
            this.btnSaveExit.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            this.btnSaveExit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSaveExit_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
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
            this.btnCancel.Location = new System.Drawing.Point(756, 6);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(63, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnCancel.TabIndex = 89;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Exit";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Exit";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ipdPanel2
            // 
            this.ipdPanel2.AutoPaintButton = true;
            this.ipdPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel2.BackGroundColorFrom = System.Drawing.Color.SteelBlue;
            this.ipdPanel2.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel2.Controls.Add(this.txtVarId);
            this.ipdPanel2.Controls.Add(this.lblVarId);
            this.ipdPanel2.Controls.Add(this.txtUmId);
            this.ipdPanel2.Controls.Add(this.lblUmid);
            this.ipdPanel2.Controls.Add(this.txtClipName);
            this.ipdPanel2.Controls.Add(this.btnViewMode2);
            this.ipdPanel2.Controls.Add(this.btnViewMode1);
            this.ipdPanel2.Controls.Add(this.btnViewMode3);
            this.ipdPanel2.Controls.Add(this.lblClipName);
            this.ipdPanel2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel2.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel2.IndexImage = -1;
            this.ipdPanel2.Location = new System.Drawing.Point(271, 12);
            this.ipdPanel2.MyImageList = null;
            this.ipdPanel2.Name = "ipdPanel2";
            this.ipdPanel2.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel2.Radius = 7F;
            this.ipdPanel2.Size = new System.Drawing.Size(578, 56);
            this.ipdPanel2.TabIndex = 91;
            this.ipdPanel2.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel2.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // lblVarId
            // 
            this.lblVarId.Location = new System.Drawing.Point(393, 8);
            this.lblVarId.Name = "lblVarId";
            this.lblVarId.Size = new System.Drawing.Size(40, 16);
            this.lblVarId.TabIndex = 83;
            this.lblVarId.Text = "VarId";
            this.lblVarId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUmid
            // 
            this.lblUmid.Location = new System.Drawing.Point(323, 8);
            this.lblUmid.Name = "lblUmid";
            this.lblUmid.Size = new System.Drawing.Size(40, 16);
            this.lblUmid.TabIndex = 81;
            this.lblUmid.Text = "UmId";
            this.lblUmid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnViewMode2
            // 
            this.btnViewMode2.AutoCheck = false;
            this.btnViewMode2.AutoPaintButton = true;
            this.btnViewMode2.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode2.ButtonColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnViewMode2.ButtonColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnViewMode2.Checked = false;
            this.btnViewMode2.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnViewMode2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewMode2.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnViewMode2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode2.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode2.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode2.IndexImageChecked = -1;
            this.btnViewMode2.IndexImageDisable = -1;
            this.btnViewMode2.IndexImageEnable = -1;
            this.btnViewMode2.IndexImageMouseHover = -1;
            this.btnViewMode2.LinkSurroundToAutoCheck = false;
            this.btnViewMode2.Location = new System.Drawing.Point(525, 31);
            this.btnViewMode2.MyImageList = null;
            this.btnViewMode2.Name = "btnViewMode2";
            this.btnViewMode2.NextControlToFocus = null;
            this.btnViewMode2.PreviousControlToFocus = null;
            this.btnViewMode2.RadiusButton = 0F;
            this.btnViewMode2.ResizeSurroundedButton = 4;
            this.btnViewMode2.ShowFocus = false;
            this.btnViewMode2.Size = new System.Drawing.Size(30, 13);
            this.btnViewMode2.SpaceSeparator = false;
            this.btnViewMode2.Surround = false;
            this.btnViewMode2.SurroundAllow = false;
            this.btnViewMode2.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode2.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnViewMode2.TabIndex = 78;
            this.btnViewMode2.TabStop = false;
            this.btnViewMode2.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnViewMode2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnViewMode2.TextButton = "";
            this.btnViewMode2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode2.Click += new System.EventHandler(this.btnViewMode2_Click);
            // 
            // btnViewMode1
            // 
            this.btnViewMode1.AutoCheck = false;
            this.btnViewMode1.AutoPaintButton = true;
            this.btnViewMode1.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode1.ButtonColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnViewMode1.ButtonColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnViewMode1.Checked = false;
            this.btnViewMode1.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnViewMode1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewMode1.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnViewMode1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode1.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode1.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode1.IndexImageChecked = -1;
            this.btnViewMode1.IndexImageDisable = -1;
            this.btnViewMode1.IndexImageEnable = -1;
            this.btnViewMode1.IndexImageMouseHover = -1;
            this.btnViewMode1.LinkSurroundToAutoCheck = false;
            this.btnViewMode1.Location = new System.Drawing.Point(525, 16);
            this.btnViewMode1.MyImageList = null;
            this.btnViewMode1.Name = "btnViewMode1";
            this.btnViewMode1.NextControlToFocus = null;
            this.btnViewMode1.PreviousControlToFocus = null;
            this.btnViewMode1.RadiusButton = 0F;
            this.btnViewMode1.ResizeSurroundedButton = 4;
            this.btnViewMode1.ShowFocus = false;
            this.btnViewMode1.Size = new System.Drawing.Size(30, 13);
            this.btnViewMode1.SpaceSeparator = false;
            this.btnViewMode1.Surround = false;
            this.btnViewMode1.SurroundAllow = false;
            this.btnViewMode1.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode1.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnViewMode1.TabIndex = 77;
            this.btnViewMode1.TabStop = false;
            this.btnViewMode1.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnViewMode1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnViewMode1.TextButton = "";
            this.btnViewMode1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode1.Click += new System.EventHandler(this.btnViewMode1_Click);
            // 
            // btnViewMode3
            // 
            this.btnViewMode3.AutoCheck = false;
            this.btnViewMode3.AutoPaintButton = true;
            this.btnViewMode3.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode3.ButtonColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnViewMode3.ButtonColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btnViewMode3.Checked = false;
            this.btnViewMode3.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnViewMode3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewMode3.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnViewMode3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode3.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode3.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode3.IndexImageChecked = -1;
            this.btnViewMode3.IndexImageDisable = -1;
            this.btnViewMode3.IndexImageEnable = -1;
            this.btnViewMode3.IndexImageMouseHover = -1;
            this.btnViewMode3.LinkSurroundToAutoCheck = false;
            this.btnViewMode3.Location = new System.Drawing.Point(556, 16);
            this.btnViewMode3.MyImageList = null;
            this.btnViewMode3.Name = "btnViewMode3";
            this.btnViewMode3.NextControlToFocus = null;
            this.btnViewMode3.PreviousControlToFocus = null;
            this.btnViewMode3.RadiusButton = 0F;
            this.btnViewMode3.ResizeSurroundedButton = 4;
            this.btnViewMode3.ShowFocus = true;
            this.btnViewMode3.Size = new System.Drawing.Size(8, 28);
            this.btnViewMode3.SpaceSeparator = false;
            this.btnViewMode3.Surround = false;
            this.btnViewMode3.SurroundAllow = false;
            this.btnViewMode3.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode3.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnViewMode3.TabIndex = 20;
            this.btnViewMode3.TabStop = false;
            this.btnViewMode3.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnViewMode3.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnViewMode3.TextButton = "";
            this.btnViewMode3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode3.Click += new System.EventHandler(this.btnViewMode3_Click);
            // 
            // lblClipName
            // 
            this.lblClipName.Location = new System.Drawing.Point(12, 8);
            this.lblClipName.Name = "lblClipName";
            this.lblClipName.Size = new System.Drawing.Size(40, 16);
            this.lblClipName.TabIndex = 19;
            this.lblClipName.Text = "Name";
            this.lblClipName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLSMID
            // 
            this.pnlLSMID.AutoPaintButton = true;
            this.pnlLSMID.BackColor = System.Drawing.Color.Transparent;
            this.pnlLSMID.BackGroundColorFrom = System.Drawing.Color.SteelBlue;
            this.pnlLSMID.BackGroundColorTo = System.Drawing.Color.Gray;
            this.pnlLSMID.Controls.Add(this.txtLsmID);
            this.pnlLSMID.Controls.Add(this.lblLsmID);
            this.pnlLSMID.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLSMID.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.pnlLSMID.IndexImage = -1;
            this.pnlLSMID.Location = new System.Drawing.Point(10, 12);
            this.pnlLSMID.MyImageList = null;
            this.pnlLSMID.Name = "pnlLSMID";
            this.pnlLSMID.PanelForeColor = System.Drawing.Color.Black;
            this.pnlLSMID.Radius = 7F;
            this.pnlLSMID.Size = new System.Drawing.Size(88, 56);
            this.pnlLSMID.TabIndex = 90;
            this.pnlLSMID.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.pnlLSMID.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // txtLsmID
            // 
            this.txtLsmID.AccessibleDescription = "MaskedEdit TextBox";
            this.txtLsmID.AccessibleName = "MaskedEditBox";
            this.txtLsmID.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.txtLsmID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLsmID.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtLsmID.Location = new System.Drawing.Point(8, 25);
            this.txtLsmID.Mask = "000L/00";
            this.txtLsmID.Name = "txtLsmID";
            this.txtLsmID.Size = new System.Drawing.Size(72, 20);
            this.txtLsmID.TabIndex = 0;
            this.txtLsmID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLsmID.Leave += new System.EventHandler(this.txtLsmID_Leave);
            this.txtLsmID.Enter += new System.EventHandler(this.txtLsmID_Enter);
            this.txtLsmID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLsmID_KeyDown);
            this.txtLsmID.TextChanged += new System.EventHandler(this.txtLsmID_TextChanged);
            // 
            // lblLsmID
            // 
            this.lblLsmID.Location = new System.Drawing.Point(9, 8);
            this.lblLsmID.Name = "lblLsmID";
            this.lblLsmID.Size = new System.Drawing.Size(24, 16);
            this.lblLsmID.TabIndex = 19;
            this.lblLsmID.Text = "ID";
            this.lblLsmID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metadataValuesPanel1
            // 
            this.metadataValuesPanel1.AutoScroll = true;
            this.metadataValuesPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.metadataValuesPanel1.CBProfileVisible = true;
            this.metadataValuesPanel1.CurrentType = RenlaNix.CIPRemoteConstants.ProfileType.InclusWithOwner;
            this.metadataValuesPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metadataValuesPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.metadataValuesPanel1.IsMultiEdit = false;
            this.metadataValuesPanel1.Location = new System.Drawing.Point(3, 16);
            this.metadataValuesPanel1.Name = "metadataValuesPanel1";
            this.metadataValuesPanel1.NbColumn = 1;
            this.metadataValuesPanel1.Size = new System.Drawing.Size(354, 629);
            this.metadataValuesPanel1.TabIndex = 92;
            // 
            // gbInterest
            // 
            this.gbInterest.Controls.Add(this.btnLevel3);
            this.gbInterest.Controls.Add(this.btnLevel2);
            this.gbInterest.Controls.Add(this.btnLevel1);
            this.gbInterest.Controls.Add(this.btnLevel0);
            this.gbInterest.Location = new System.Drawing.Point(12, 487);
            this.gbInterest.Name = "gbInterest";
            this.gbInterest.Size = new System.Drawing.Size(206, 63);
            this.gbInterest.TabIndex = 95;
            this.gbInterest.TabStop = false;
            this.gbInterest.Text = "Interest Level";
            // 
            // btnLevel3
            // 
            this.btnLevel3.AutoCheck = true;
            this.btnLevel3.AutoPaintButton = true;
            this.btnLevel3.BackColor = System.Drawing.Color.Transparent;
            this.btnLevel3.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLevel3.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLevel3.Checked = false;
            this.btnLevel3.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnLevel3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLevel3.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnLevel3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLevel3.EnabledColorTo = System.Drawing.Color.White;
            this.btnLevel3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLevel3.ForeColorButton = System.Drawing.Color.Black;
            this.btnLevel3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLevel3.IndexImageChecked = -1;
            this.btnLevel3.IndexImageDisable = -1;
            this.btnLevel3.IndexImageEnable = 110;
            this.btnLevel3.IndexImageMouseHover = -1;
            this.btnLevel3.LinkSurroundToAutoCheck = false;
            this.btnLevel3.Location = new System.Drawing.Point(152, 26);
            this.btnLevel3.MyImageList = null;
            this.btnLevel3.Name = "btnLevel3";
            this.btnLevel3.NextControlToFocus = null;
            this.btnLevel3.PreviousControlToFocus = null;
            this.btnLevel3.RadiusButton = 10F;
            this.btnLevel3.ResizeSurroundedButton = 4;
            this.btnLevel3.ShowFocus = true;
            this.btnLevel3.Size = new System.Drawing.Size(40, 30);
            this.btnLevel3.SpaceSeparator = false;
            this.btnLevel3.Surround = false;
            this.btnLevel3.SurroundAllow = false;
            this.btnLevel3.SurroundColor = System.Drawing.Color.Empty;
            this.btnLevel3.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnLevel3.TabIndex = 87;
            this.btnLevel3.TabStop = false;
            this.btnLevel3.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnLevel3.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLevel3.TextButton = "";
            this.btnLevel3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnLevel3.CheckedChanged += new System.EventHandler(this.btnLevel3_CheckedChanged);
            // 
            // btnLevel2
            // 
            this.btnLevel2.AutoCheck = true;
            this.btnLevel2.AutoPaintButton = true;
            this.btnLevel2.BackColor = System.Drawing.Color.Transparent;
            this.btnLevel2.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLevel2.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLevel2.Checked = false;
            this.btnLevel2.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnLevel2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLevel2.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnLevel2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLevel2.EnabledColorTo = System.Drawing.Color.White;
            this.btnLevel2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLevel2.ForeColorButton = System.Drawing.Color.Black;
            this.btnLevel2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLevel2.IndexImageChecked = -1;
            this.btnLevel2.IndexImageDisable = -1;
            this.btnLevel2.IndexImageEnable = 108;
            this.btnLevel2.IndexImageMouseHover = -1;
            this.btnLevel2.LinkSurroundToAutoCheck = false;
            this.btnLevel2.Location = new System.Drawing.Point(106, 26);
            this.btnLevel2.MyImageList = null;
            this.btnLevel2.Name = "btnLevel2";
            this.btnLevel2.NextControlToFocus = null;
            this.btnLevel2.PreviousControlToFocus = null;
            this.btnLevel2.RadiusButton = 10F;
            this.btnLevel2.ResizeSurroundedButton = 4;
            this.btnLevel2.ShowFocus = true;
            this.btnLevel2.Size = new System.Drawing.Size(40, 30);
            this.btnLevel2.SpaceSeparator = false;
            this.btnLevel2.Surround = false;
            this.btnLevel2.SurroundAllow = false;
            this.btnLevel2.SurroundColor = System.Drawing.Color.Empty;
            this.btnLevel2.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnLevel2.TabIndex = 86;
            this.btnLevel2.TabStop = false;
            this.btnLevel2.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnLevel2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLevel2.TextButton = "";
            this.btnLevel2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnLevel2.CheckedChanged += new System.EventHandler(this.btnLevel2_CheckedChanged);
            // 
            // btnLevel1
            // 
            this.btnLevel1.AutoCheck = true;
            this.btnLevel1.AutoPaintButton = true;
            this.btnLevel1.BackColor = System.Drawing.Color.Transparent;
            this.btnLevel1.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLevel1.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLevel1.Checked = false;
            this.btnLevel1.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnLevel1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLevel1.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnLevel1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLevel1.EnabledColorTo = System.Drawing.Color.White;
            this.btnLevel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLevel1.ForeColorButton = System.Drawing.Color.Black;
            this.btnLevel1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLevel1.IndexImageChecked = -1;
            this.btnLevel1.IndexImageDisable = -1;
            this.btnLevel1.IndexImageEnable = 106;
            this.btnLevel1.IndexImageMouseHover = -1;
            this.btnLevel1.LinkSurroundToAutoCheck = false;
            this.btnLevel1.Location = new System.Drawing.Point(60, 26);
            this.btnLevel1.MyImageList = null;
            this.btnLevel1.Name = "btnLevel1";
            this.btnLevel1.NextControlToFocus = null;
            this.btnLevel1.PreviousControlToFocus = null;
            this.btnLevel1.RadiusButton = 10F;
            this.btnLevel1.ResizeSurroundedButton = 4;
            this.btnLevel1.ShowFocus = true;
            this.btnLevel1.Size = new System.Drawing.Size(40, 30);
            this.btnLevel1.SpaceSeparator = false;
            this.btnLevel1.Surround = false;
            this.btnLevel1.SurroundAllow = false;
            this.btnLevel1.SurroundColor = System.Drawing.Color.Empty;
            this.btnLevel1.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnLevel1.TabIndex = 85;
            this.btnLevel1.TabStop = false;
            this.btnLevel1.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnLevel1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLevel1.TextButton = "";
            this.btnLevel1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnLevel1.CheckedChanged += new System.EventHandler(this.btnLevel1_CheckedChanged);
            // 
            // btnLevel0
            // 
            this.btnLevel0.AutoCheck = true;
            this.btnLevel0.AutoPaintButton = true;
            this.btnLevel0.BackColor = System.Drawing.Color.Transparent;
            this.btnLevel0.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLevel0.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLevel0.Checked = true;
            this.btnLevel0.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.btnLevel0.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLevel0.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnLevel0.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLevel0.EnabledColorTo = System.Drawing.Color.White;
            this.btnLevel0.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLevel0.ForeColorButton = System.Drawing.Color.Black;
            this.btnLevel0.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLevel0.IndexImageChecked = -1;
            this.btnLevel0.IndexImageDisable = -1;
            this.btnLevel0.IndexImageEnable = -1;
            this.btnLevel0.IndexImageMouseHover = -1;
            this.btnLevel0.LinkSurroundToAutoCheck = false;
            this.btnLevel0.Location = new System.Drawing.Point(14, 26);
            this.btnLevel0.MyImageList = null;
            this.btnLevel0.Name = "btnLevel0";
            this.btnLevel0.NextControlToFocus = null;
            this.btnLevel0.PreviousControlToFocus = null;
            this.btnLevel0.RadiusButton = 10F;
            this.btnLevel0.ResizeSurroundedButton = 4;
            this.btnLevel0.ShowFocus = true;
            this.btnLevel0.Size = new System.Drawing.Size(40, 30);
            this.btnLevel0.SpaceSeparator = false;
            this.btnLevel0.Surround = false;
            this.btnLevel0.SurroundAllow = false;
            this.btnLevel0.SurroundColor = System.Drawing.Color.Empty;
            this.btnLevel0.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnLevel0.TabIndex = 84;
            this.btnLevel0.TabStop = false;
            this.btnLevel0.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnLevel0.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLevel0.TextButton = "";
            this.btnLevel0.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnLevel0.CheckedChanged += new System.EventHandler(this.btnLevel0_CheckedChanged);
            // 
            // gbKeywords
            // 
            this.gbKeywords.Controls.Add(this.txtKeyword5);
            this.gbKeywords.Controls.Add(this.txtKeyword4);
            this.gbKeywords.Controls.Add(this.txtKeyword1);
            this.gbKeywords.Controls.Add(this.txtKeyword2);
            this.gbKeywords.Controls.Add(this.txtKeyword3);
            this.gbKeywords.Location = new System.Drawing.Point(12, 274);
            this.gbKeywords.Name = "gbKeywords";
            this.gbKeywords.Size = new System.Drawing.Size(206, 156);
            this.gbKeywords.TabIndex = 94;
            this.gbKeywords.TabStop = false;
            this.gbKeywords.Text = "Keywords";
            // 
            // txtKeyword5
            // 
            this.txtKeyword5.Location = new System.Drawing.Point(16, 125);
            this.txtKeyword5.MaxLength = 12;
            this.txtKeyword5.Name = "txtKeyword5";
            this.txtKeyword5.ReadOnly = true;
            this.txtKeyword5.Size = new System.Drawing.Size(168, 20);
            this.txtKeyword5.TabIndex = 66;
            // 
            // txtKeyword4
            // 
            this.txtKeyword4.Location = new System.Drawing.Point(16, 97);
            this.txtKeyword4.MaxLength = 12;
            this.txtKeyword4.Name = "txtKeyword4";
            this.txtKeyword4.ReadOnly = true;
            this.txtKeyword4.Size = new System.Drawing.Size(168, 20);
            this.txtKeyword4.TabIndex = 65;
            // 
            // txtKeyword1
            // 
            this.txtKeyword1.Location = new System.Drawing.Point(16, 19);
            this.txtKeyword1.MaxLength = 12;
            this.txtKeyword1.Name = "txtKeyword1";
            this.txtKeyword1.ReadOnly = true;
            this.txtKeyword1.Size = new System.Drawing.Size(168, 20);
            this.txtKeyword1.TabIndex = 62;
            // 
            // txtKeyword2
            // 
            this.txtKeyword2.Location = new System.Drawing.Point(16, 45);
            this.txtKeyword2.MaxLength = 12;
            this.txtKeyword2.Name = "txtKeyword2";
            this.txtKeyword2.ReadOnly = true;
            this.txtKeyword2.Size = new System.Drawing.Size(168, 20);
            this.txtKeyword2.TabIndex = 63;
            // 
            // txtKeyword3
            // 
            this.txtKeyword3.Location = new System.Drawing.Point(16, 71);
            this.txtKeyword3.MaxLength = 12;
            this.txtKeyword3.Name = "txtKeyword3";
            this.txtKeyword3.ReadOnly = true;
            this.txtKeyword3.Size = new System.Drawing.Size(168, 20);
            this.txtKeyword3.TabIndex = 64;
            // 
            // gbClipType
            // 
            this.gbClipType.Controls.Add(this.btnClipKey);
            this.gbClipType.Controls.Add(this.btnClipNormal);
            this.gbClipType.Controls.Add(this.btnClipFill);
            this.gbClipType.Location = new System.Drawing.Point(12, 556);
            this.gbClipType.Name = "gbClipType";
            this.gbClipType.Size = new System.Drawing.Size(206, 66);
            this.gbClipType.TabIndex = 93;
            this.gbClipType.TabStop = false;
            this.gbClipType.Text = "Clip Type";
            // 
            // btnClipKey
            // 
            this.btnClipKey.AutoCheck = true;
            this.btnClipKey.AutoPaintButton = true;
            this.btnClipKey.BackColor = System.Drawing.Color.Transparent;
            this.btnClipKey.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClipKey.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClipKey.Checked = false;
            this.btnClipKey.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnClipKey.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClipKey.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnClipKey.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClipKey.EnabledColorTo = System.Drawing.Color.White;
            this.btnClipKey.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClipKey.ForeColorButton = System.Drawing.Color.Black;
            this.btnClipKey.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClipKey.IndexImageChecked = -1;
            this.btnClipKey.IndexImageDisable = -1;
            this.btnClipKey.IndexImageEnable = 73;
            this.btnClipKey.IndexImageMouseHover = -1;
            this.btnClipKey.LinkSurroundToAutoCheck = true;
            this.btnClipKey.Location = new System.Drawing.Point(146, 26);
            this.btnClipKey.MyImageList = null;
            this.btnClipKey.Name = "btnClipKey";
            this.btnClipKey.NextControlToFocus = null;
            this.btnClipKey.PreviousControlToFocus = null;
            this.btnClipKey.RadiusButton = 10F;
            this.btnClipKey.ResizeSurroundedButton = 4;
            this.btnClipKey.ShowFocus = true;
            this.btnClipKey.Size = new System.Drawing.Size(40, 30);
            this.btnClipKey.SpaceSeparator = false;
            this.btnClipKey.Surround = false;
            this.btnClipKey.SurroundAllow = false;
            this.btnClipKey.SurroundColor = System.Drawing.Color.Empty;
            this.btnClipKey.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnClipKey.TabIndex = 89;
            this.btnClipKey.TabStop = false;
            this.btnClipKey.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnClipKey.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClipKey.TextButton = "";
            this.btnClipKey.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClipKey.CheckedChanged += new System.EventHandler(this.btnClipKey_CheckedChanged);
            // 
            // btnClipNormal
            // 
            this.btnClipNormal.AutoCheck = true;
            this.btnClipNormal.AutoPaintButton = true;
            this.btnClipNormal.BackColor = System.Drawing.Color.Transparent;
            this.btnClipNormal.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClipNormal.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClipNormal.Checked = true;
            this.btnClipNormal.CheckedState = LorviDor.IpdButton.enumCheckState.Check;
            this.btnClipNormal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClipNormal.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnClipNormal.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClipNormal.EnabledColorTo = System.Drawing.Color.White;
            this.btnClipNormal.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClipNormal.ForeColorButton = System.Drawing.Color.Black;
            this.btnClipNormal.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClipNormal.IndexImageChecked = -1;
            this.btnClipNormal.IndexImageDisable = -1;
            this.btnClipNormal.IndexImageEnable = -1;
            this.btnClipNormal.IndexImageMouseHover = -1;
            this.btnClipNormal.LinkSurroundToAutoCheck = true;
            this.btnClipNormal.Location = new System.Drawing.Point(20, 26);
            this.btnClipNormal.MyImageList = null;
            this.btnClipNormal.Name = "btnClipNormal";
            this.btnClipNormal.NextControlToFocus = null;
            this.btnClipNormal.PreviousControlToFocus = null;
            this.btnClipNormal.RadiusButton = 10F;
            this.btnClipNormal.ResizeSurroundedButton = 4;
            this.btnClipNormal.ShowFocus = true;
            this.btnClipNormal.Size = new System.Drawing.Size(40, 30);
            this.btnClipNormal.SpaceSeparator = false;
            this.btnClipNormal.Surround = false;
            this.btnClipNormal.SurroundAllow = false;
            this.btnClipNormal.SurroundColor = System.Drawing.Color.Empty;
            this.btnClipNormal.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnClipNormal.TabIndex = 87;
            this.btnClipNormal.TabStop = false;
            this.btnClipNormal.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnClipNormal.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClipNormal.TextButton = "";
            this.btnClipNormal.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClipNormal.CheckedChanged += new System.EventHandler(this.btnClipNormal_CheckedChanged);
            // 
            // btnClipFill
            // 
            this.btnClipFill.AutoCheck = true;
            this.btnClipFill.AutoPaintButton = true;
            this.btnClipFill.BackColor = System.Drawing.Color.Transparent;
            this.btnClipFill.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClipFill.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClipFill.Checked = false;
            this.btnClipFill.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnClipFill.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClipFill.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnClipFill.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClipFill.EnabledColorTo = System.Drawing.Color.White;
            this.btnClipFill.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClipFill.ForeColorButton = System.Drawing.Color.Black;
            this.btnClipFill.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClipFill.IndexImageChecked = -1;
            this.btnClipFill.IndexImageDisable = -1;
            this.btnClipFill.IndexImageEnable = 72;
            this.btnClipFill.IndexImageMouseHover = -1;
            this.btnClipFill.LinkSurroundToAutoCheck = true;
            this.btnClipFill.Location = new System.Drawing.Point(83, 26);
            this.btnClipFill.MyImageList = null;
            this.btnClipFill.Name = "btnClipFill";
            this.btnClipFill.NextControlToFocus = null;
            this.btnClipFill.PreviousControlToFocus = null;
            this.btnClipFill.RadiusButton = 10F;
            this.btnClipFill.ResizeSurroundedButton = 4;
            this.btnClipFill.ShowFocus = true;
            this.btnClipFill.Size = new System.Drawing.Size(40, 30);
            this.btnClipFill.SpaceSeparator = false;
            this.btnClipFill.Surround = false;
            this.btnClipFill.SurroundAllow = false;
            this.btnClipFill.SurroundColor = System.Drawing.Color.Empty;
            this.btnClipFill.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnClipFill.TabIndex = 88;
            this.btnClipFill.TabStop = false;
            this.btnClipFill.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnClipFill.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClipFill.TextButton = "";
            this.btnClipFill.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClipFill.CheckedChanged += new System.EventHandler(this.btnClipFill_CheckedChanged);
            // 
            // gbSendTo
            // 
            this.gbSendTo.Location = new System.Drawing.Point(229, 275);
            this.gbSendTo.Name = "gbSendTo";
            this.gbSendTo.Size = new System.Drawing.Size(293, 347);
            this.gbSendTo.TabIndex = 96;
            this.gbSendTo.TabStop = false;
            this.gbSendTo.Text = "Send To Bins";
            // 
            // gbMetadata
            // 
            this.gbMetadata.Controls.Add(this.metadataValuesPanel1);
            this.gbMetadata.Location = new System.Drawing.Point(855, 71);
            this.gbMetadata.Name = "gbMetadata";
            this.gbMetadata.Size = new System.Drawing.Size(360, 648);
            this.gbMetadata.TabIndex = 97;
            this.gbMetadata.TabStop = false;
            this.gbMetadata.Text = "Clip Metedata";
            // 
            // gbCategory
            // 
            this.gbCategory.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbCategory.Controls.Add(this.cbCategory);
            this.gbCategory.ForeColor = System.Drawing.SystemColors.Control;
            this.gbCategory.Location = new System.Drawing.Point(229, 628);
            this.gbCategory.Name = "gbCategory";
            this.gbCategory.Size = new System.Drawing.Size(293, 53);
            this.gbCategory.TabIndex = 98;
            this.gbCategory.TabStop = false;
            this.gbCategory.Text = "Asset Category";
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(11, 21);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(172, 21);
            this.cbCategory.TabIndex = 0;
            // 
            // gbNewCategory
            // 
            this.gbNewCategory.Controls.Add(this.btnNewCategory);
            this.gbNewCategory.Location = new System.Drawing.Point(544, 628);
            this.gbNewCategory.Name = "gbNewCategory";
            this.gbNewCategory.Size = new System.Drawing.Size(298, 53);
            this.gbNewCategory.TabIndex = 99;
            this.gbNewCategory.TabStop = false;
            // 
            // btnNewCategory
            // 
            this.btnNewCategory.AutoCheck = false;
            this.btnNewCategory.AutoPaintButton = true;
            this.btnNewCategory.BackColor = System.Drawing.Color.Transparent;
            this.btnNewCategory.ButtonColorFrom = System.Drawing.Color.White;
            this.btnNewCategory.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnNewCategory.Checked = false;
            this.btnNewCategory.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnNewCategory.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNewCategory.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnNewCategory.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnNewCategory.EnabledColorTo = System.Drawing.Color.White;
            this.btnNewCategory.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewCategory.ForeColorButton = System.Drawing.Color.Black;
            this.btnNewCategory.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnNewCategory.IndexImageChecked = -1;
            this.btnNewCategory.IndexImageDisable = -1;
            this.btnNewCategory.IndexImageEnable = -1;
            this.btnNewCategory.IndexImageMouseHover = -1;
            this.btnNewCategory.LinkSurroundToAutoCheck = false;
            this.btnNewCategory.Location = new System.Drawing.Point(96, 19);
            this.btnNewCategory.MyImageList = null;
            this.btnNewCategory.Name = "btnNewCategory";
            this.btnNewCategory.NextControlToFocus = null;
            this.btnNewCategory.PreviousControlToFocus = null;
            this.btnNewCategory.RadiusButton = 2F;
            this.btnNewCategory.ResizeSurroundedButton = 4;
            this.btnNewCategory.ShowFocus = true;
            this.btnNewCategory.Size = new System.Drawing.Size(101, 23);
            this.btnNewCategory.SpaceSeparator = false;
            this.btnNewCategory.Surround = false;
            this.btnNewCategory.SurroundAllow = false;
            this.btnNewCategory.SurroundColor = System.Drawing.Color.Empty;
            this.btnNewCategory.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnNewCategory.TabIndex = 3;
            this.btnNewCategory.TabStop = false;
            this.btnNewCategory.Text = "Add new category";
            this.btnNewCategory.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnNewCategory.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnNewCategory.TextButton = "Add new category";
            this.btnNewCategory.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnNewCategory.Click += new System.EventHandler(this.btnNewCategory_Click);
            // 
            // gbPublish
            // 
            this.gbPublish.Location = new System.Drawing.Point(544, 278);
            this.gbPublish.Name = "gbPublish";
            this.gbPublish.Size = new System.Drawing.Size(298, 344);
            this.gbPublish.TabIndex = 101;
            this.gbPublish.TabStop = false;
            this.gbPublish.Text = "Publish To";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.chkOnlyThisBlock);
            this.pnlBtn.Controls.Add(this.btnSaveExit);
            this.pnlBtn.Controls.Add(this.btnSave);
            this.pnlBtn.Controls.Add(this.btnCancel);
            this.pnlBtn.Location = new System.Drawing.Point(12, 687);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(830, 32);
            this.pnlBtn.TabIndex = 102;
            // 
            // chkOnlyThisBlock
            // 
            this.chkOnlyThisBlock.AutoSize = true;
            this.chkOnlyThisBlock.Location = new System.Drawing.Point(10, 9);
            this.chkOnlyThisBlock.Name = "chkOnlyThisBlock";
            this.chkOnlyThisBlock.Size = new System.Drawing.Size(153, 17);
            this.chkOnlyThisBlock.TabIndex = 90;
            this.chkOnlyThisBlock.Text = "Apply IDs only to this block";
            this.chkOnlyThisBlock.UseVisualStyleBackColor = true;
            this.chkOnlyThisBlock.CheckedChanged += new System.EventHandler(this.chkOnlyThisBlock_CheckedChanged);
            // 
            // ipdPanel10
            // 
            this.ipdPanel10.AutoPaintButton = true;
            this.ipdPanel10.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel10.BackGroundColorFrom = System.Drawing.Color.SteelBlue;
            this.ipdPanel10.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel10.Controls.Add(this.txtTapeId);
            this.ipdPanel10.Controls.Add(this.label13);
            this.ipdPanel10.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel10.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel10.IndexImage = -1;
            this.ipdPanel10.Location = new System.Drawing.Point(113, 12);
            this.ipdPanel10.MyImageList = null;
            this.ipdPanel10.Name = "ipdPanel10";
            this.ipdPanel10.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel10.Radius = 7F;
            this.ipdPanel10.Size = new System.Drawing.Size(143, 56);
            this.ipdPanel10.TabIndex = 103;
            this.ipdPanel10.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel10.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // txtTapeId
            // 
            this.txtTapeId.AutoPaint = true;
            this.txtTapeId.BackColor = System.Drawing.SystemColors.Window;
            this.txtTapeId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTapeId.Location = new System.Drawing.Point(12, 27);
            this.txtTapeId.MaxLength = 2147483647;
            this.txtTapeId.Name = "txtTapeId";
            this.txtTapeId.NextControlToFocus = this.tcInOneShot;
            this.txtTapeId.PreviousControlToFocus = null;
            this.txtTapeId.Size = new System.Drawing.Size(120, 20);
            this.txtTapeId.TabIndex = 85;
            this.txtTapeId.TabStop = false;
            this.txtTapeId.Leave += new System.EventHandler(this.txtTapeId_Leave);
            this.txtTapeId.Enter += new System.EventHandler(this.txtTapeId_Enter);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(9, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 16);
            this.label13.TabIndex = 19;
            this.label13.Text = "TapeId";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbOwner
            // 
            this.gbOwner.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.gbOwner.Controls.Add(this.cbOwner);
            this.gbOwner.ForeColor = System.Drawing.SystemColors.Control;
            this.gbOwner.Location = new System.Drawing.Point(12, 628);
            this.gbOwner.Name = "gbOwner";
            this.gbOwner.Size = new System.Drawing.Size(206, 53);
            this.gbOwner.TabIndex = 105;
            this.gbOwner.TabStop = false;
            this.gbOwner.Text = "Owner";
            // 
            // cbOwner
            // 
            this.cbOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOwner.FormattingEnabled = true;
            this.cbOwner.Location = new System.Drawing.Point(11, 21);
            this.cbOwner.Name = "cbOwner";
            this.cbOwner.Size = new System.Drawing.Size(172, 21);
            this.cbOwner.TabIndex = 0;
            // 
            // gbProtect
            // 
            this.gbProtect.Controls.Add(this.btnProtect);
            this.gbProtect.Location = new System.Drawing.Point(12, 436);
            this.gbProtect.Name = "gbProtect";
            this.gbProtect.Size = new System.Drawing.Size(206, 45);
            this.gbProtect.TabIndex = 108;
            this.gbProtect.TabStop = false;
            this.gbProtect.Text = "Protect";
            // 
            // btnProtect
            // 
            this.btnProtect.AutoCheck = true;
            this.btnProtect.AutoPaintButton = true;
            this.btnProtect.BackColor = System.Drawing.Color.Transparent;
            this.btnProtect.ButtonColorFrom = System.Drawing.Color.White;
            this.btnProtect.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnProtect.Checked = false;
            this.btnProtect.CheckedState = LorviDor.IpdButton.enumCheckState.Simple;
            this.btnProtect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProtect.DisplayMode = LorviDor.IpdButton.DisplayModes.Free;
            this.btnProtect.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnProtect.EnabledColorTo = System.Drawing.Color.White;
            this.btnProtect.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProtect.ForeColorButton = System.Drawing.Color.Black;
            this.btnProtect.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnProtect.IndexImageChecked = -1;
            this.btnProtect.IndexImageDisable = -1;
            this.btnProtect.IndexImageEnable = -1;
            this.btnProtect.IndexImageMouseHover = -1;
            this.btnProtect.LinkSurroundToAutoCheck = false;
            this.btnProtect.Location = new System.Drawing.Point(53, 16);
            this.btnProtect.MyImageList = null;
            this.btnProtect.Name = "btnProtect";
            this.btnProtect.NextControlToFocus = null;
            this.btnProtect.PreviousControlToFocus = null;
            this.btnProtect.RadiusButton = 2F;
            this.btnProtect.ResizeSurroundedButton = 4;
            this.btnProtect.ShowFocus = true;
            this.btnProtect.Size = new System.Drawing.Size(101, 23);
            this.btnProtect.SpaceSeparator = false;
            this.btnProtect.Surround = false;
            this.btnProtect.SurroundAllow = false;
            this.btnProtect.SurroundColor = System.Drawing.Color.Empty;
            this.btnProtect.SurroundType = LorviDor.IpdButton.enumSurroundType.All;
            this.btnProtect.TabIndex = 4;
            this.btnProtect.TabStop = false;
            this.btnProtect.Text = "Protect";
            this.btnProtect.TextAjust = LorviDor.IpdButton.enumTextAjust.NoSpace;
            this.btnProtect.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnProtect.TextButton = "Protect";
            this.btnProtect.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnProtect.CheckedChanged += new System.EventHandler(this.btnProtect_CheckedChanged);
            // 
            // FrmNewIngest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CanBeMaximized = true;
            this.CanBeMinimized = true;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(1223, 747);
            this.Minimize = true;
            this.Name = "FrmNewIngest";
            this.Text = "New Ingest";
            this.Load += new System.EventHandler(this.FrmNewIngest_Load);
            this.Activated += new System.EventHandler(this.frmNewIngest_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNewIngest_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.tabScheduleConf.ResumeLayout(false);
            this.pageOneShot.ResumeLayout(false);
            this.pageOneShot.PerformLayout();
            this.pageRepeat.ResumeLayout(false);
            this.ipdPanel4.ResumeLayout(false);
            this.ipdPanel3.ResumeLayout(false);
            this.ipdPanel1.ResumeLayout(false);
            this.pageRepeatEvery.ResumeLayout(false);
            this.ipdPanel9.ResumeLayout(false);
            this.ipdPanel9.PerformLayout();
            this.ipdPanel8.ResumeLayout(false);
            this.ipdPanel7.ResumeLayout(false);
            this.ipdPanel7.PerformLayout();
            this.ipdPanel6.ResumeLayout(false);
            this.ipdPanel5.ResumeLayout(false);
            this.gbChannel.ResumeLayout(false);
            this.ipdPanel2.ResumeLayout(false);
            this.ipdPanel2.PerformLayout();
            this.pnlLSMID.ResumeLayout(false);
            this.pnlLSMID.PerformLayout();
            this.gbInterest.ResumeLayout(false);
            this.gbKeywords.ResumeLayout(false);
            this.gbKeywords.PerformLayout();
            this.gbClipType.ResumeLayout(false);
            this.gbMetadata.ResumeLayout(false);
            this.gbCategory.ResumeLayout(false);
            this.gbNewCategory.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.pnlBtn.PerformLayout();
            this.ipdPanel10.ResumeLayout(false);
            this.ipdPanel10.PerformLayout();
            this.gbOwner.ResumeLayout(false);
            this.gbProtect.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
