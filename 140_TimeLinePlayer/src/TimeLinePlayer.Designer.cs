using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdContextMenu;
using TimeLine;
using LorviDor;
using RenlaNix;
using PlayerControler;
using UserManager;
using LorviDor.TimeCodeEdit;

namespace TimeLinePlayer
{
    public partial class TimeLinePlayer : UserControl, ITimeLineChild, IChannelView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeLinePlayer));
            this.tcTimeCode = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcRemainingTime = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.pnlSearchBar = new LorviDor.IpdPanel();
            this.tlProgressBar1 = new LorviDor.IpdJogBar();
            this.pnlTransport = new LorviDor.IpdPanel();
            this.tcDur = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcMarkOut = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tcMarkIn = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnEE = new LorviDor.IpdButton();
            this.cmsEE = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.totoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRet = new LorviDor.IpdButton();
            this.btnSnap = new LorviDor.IpdButton();
            this.btnSaveClip = new LorviDor.IpdButton();
            this.btnReplace = new LorviDor.IpdButton();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.btnInsert = new LorviDor.IpdButton();
            this.btnOverwrite = new LorviDor.IpdButton();
            this.btnFF = new LorviDor.IpdButton();
            this.cmsSpeed = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCustomSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi25pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi33pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi50pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi75pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi100pc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi200pc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3x = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi5x = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10x = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi35x = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPlay = new LorviDor.IpdButton();
            this.btnPause = new LorviDor.IpdButton();
            this.cmsPause = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnMarkOut = new LorviDor.IpdButton();
            this.btnMarkIn = new LorviDor.IpdButton();
            this.btnClearOut = new LorviDor.IpdButton();
            this.btnClearIn = new LorviDor.IpdButton();
            this.btnGotoOut = new LorviDor.IpdButton();
            this.btnGotoIn = new LorviDor.IpdButton();
            this.btnFR = new LorviDor.IpdButton();
            this.lblChannel = new System.Windows.Forms.Label();
            this.btnAvh = new LorviDor.IpdButton();
            this.mnuAVH = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cbClipName = new LorviDor.IpdParametrizedComboBox();
            this.videoPanel = new LorviDor.IpdPanel();
            this.panel1 = new LorviDor.IpdPanel();
            this.panelElemType = new System.Windows.Forms.PictureBox();
            this.labelAudios = new System.Windows.Forms.Label();
            this.btnLock = new LorviDor.IpdButton();
            this.txtLsmID = new System.Windows.Forms.TextBox();
            this.pnlSearchBar.SuspendLayout();
            this.pnlTransport.SuspendLayout();
            this.cmsEE.SuspendLayout();
            this.cmsSpeed.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelElemType)).BeginInit();
            this.SuspendLayout();
            // 
            // tcTimeCode
            // 
            this.tcTimeCode.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCAndDate;
            this.tcTimeCode.AcceptNullDateTime = false;
            this.tcTimeCode.ActiveShortCut = true;
            this.tcTimeCode.AllowEditDate = true;
            this.tcTimeCode.AllowEditTC = true;
            this.tcTimeCode.AllowEditType = true;
            this.tcTimeCode.AutoChangeDateNearMidnight = false;
            this.tcTimeCode.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Empty;
            this.tcTimeCode.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcTimeCode.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcTimeCode.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold);
            this.tcTimeCode.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcTimeCode.ForceSetValueEvenEditMode = false;
            this.tcTimeCode.GoToTCWhenLoosingFocus = false;
            this.tcTimeCode.IsADuration = false;
            this.tcTimeCode.IsDisplayNull = false;
            this.tcTimeCode.Location = new System.Drawing.Point(7, 327);
            this.tcTimeCode.Name = "tcTimeCode";
            this.tcTimeCode.NextControlToFocus = null;
            this.tcTimeCode.PreviousControlToFocus = null;
            this.tcTimeCode.SetSmallSize = false;
            this.tcTimeCode.ShouldTabAfterEnter = false;
            this.tcTimeCode.ShouldTabAfterTab = true;
            this.tcTimeCode.ShouldValidateValueOnExit = false;
            this.tcTimeCode.Size = new System.Drawing.Size(151, 34);
            this.tcTimeCode.TabIndex = 2;
            this.tcTimeCode.TabStop = false;
            this.tcTimeCode.UseStandartColorDependingTCType = true;
            this.tcTimeCode.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcTimeCode_GotoTC);
            this.tcTimeCode.DisplayTCTypeChanged += new LorviDor.TimeCodeEdit.IpdTimeCode.DisplayTCTypeChangedHandler(this.tcTimeCode_DisplayTCTypeChanged);
            this.tcTimeCode.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_EventHandler_ActivateShortcut);
            this.tcTimeCode.Click += new System.EventHandler(this.control_Click);
            // 
            // tcRemainingTime
            // 
            this.tcRemainingTime.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TCAndDate;
            this.tcRemainingTime.AcceptNullDateTime = false;
            this.tcRemainingTime.ActiveShortCut = true;
            this.tcRemainingTime.AllowEditDate = true;
            this.tcRemainingTime.AllowEditTC = true;
            this.tcRemainingTime.AllowEditType = true;
            this.tcRemainingTime.AutoChangeDateNearMidnight = false;
            this.tcRemainingTime.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Empty;
            this.tcRemainingTime.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcRemainingTime.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcRemainingTime.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcRemainingTime.ForceSetValueEvenEditMode = false;
            this.tcRemainingTime.GoToTCWhenLoosingFocus = false;
            this.tcRemainingTime.IsADuration = true;
            this.tcRemainingTime.IsDisplayNull = false;
            this.tcRemainingTime.Location = new System.Drawing.Point(308, 327);
            this.tcRemainingTime.Name = "tcRemainingTime";
            this.tcRemainingTime.NextControlToFocus = null;
            this.tcRemainingTime.PreviousControlToFocus = null;
            this.tcRemainingTime.SetSmallSize = false;
            this.tcRemainingTime.ShouldTabAfterEnter = false;
            this.tcRemainingTime.ShouldTabAfterTab = true;
            this.tcRemainingTime.ShouldValidateValueOnExit = false;
            this.tcRemainingTime.Size = new System.Drawing.Size(151, 34);
            this.tcRemainingTime.TabIndex = 2;
            this.tcRemainingTime.TabStop = false;
            this.tcRemainingTime.UseStandartColorDependingTCType = true;
            this.tcRemainingTime.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcRemainingTime_GotoTC);
            this.tcRemainingTime.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_EventHandler_ActivateShortcut);
            this.tcRemainingTime.Click += new System.EventHandler(this.control_Click);
            // 
            // pnlSearchBar
            // 
            this.pnlSearchBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSearchBar.AutoPaintButton = true;
            this.pnlSearchBar.BackColor = System.Drawing.Color.Transparent;
            this.pnlSearchBar.BackGroundColorFrom = System.Drawing.Color.White;
            this.pnlSearchBar.BackGroundColorTo = System.Drawing.Color.Gray;
            this.pnlSearchBar.Controls.Add(this.tlProgressBar1);
            this.pnlSearchBar.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSearchBar.ImageAlign = LorviDor.IpdPanel.enumImageAlign.TopLeft;
            this.pnlSearchBar.IndexImage = -1;
            this.pnlSearchBar.Location = new System.Drawing.Point(6, 362);
            this.pnlSearchBar.MyImageList = null;
            this.pnlSearchBar.Name = "pnlSearchBar";
            this.pnlSearchBar.PanelForeColor = System.Drawing.Color.Black;
            this.pnlSearchBar.Radius = 5F;
            this.pnlSearchBar.Size = new System.Drawing.Size(452, 22);
            this.pnlSearchBar.TabIndex = 4;
            this.pnlSearchBar.TextAlign = LorviDor.IpdPanel.enumTextAlign.TopLeft;
            this.pnlSearchBar.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            this.pnlSearchBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DoMouseMove);
            this.pnlSearchBar.Click += new System.EventHandler(this.control_Click);
            this.pnlSearchBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DoMouseDown);
            // 
            // tlProgressBar1
            // 
            this.tlProgressBar1.BackColor = System.Drawing.Color.Transparent;
            this.tlProgressBar1.BorneIn = ((uint)(0u));
            this.tlProgressBar1.BorneOut = ((uint)(0u));
            this.tlProgressBar1.CurrentField = ((uint)(0u));
            this.tlProgressBar1.CursorRefletRealPosition = true;
            this.tlProgressBar1.Location = new System.Drawing.Point(0, 0);
            this.tlProgressBar1.MemoryFieldIn = ((uint)(0u));
            this.tlProgressBar1.MemoryFieldOut = ((uint)(0u));
            this.tlProgressBar1.Name = "tlProgressBar1";
            this.tlProgressBar1.ProtectIn = ((uint)(0u));
            this.tlProgressBar1.ProtectOut = ((uint)(0u));
            this.tlProgressBar1.Size = new System.Drawing.Size(452, 22);
            this.tlProgressBar1.TabIndex = 0;
            this.tlProgressBar1.Tags = ((System.Collections.ArrayList)(resources.GetObject("tlProgressBar1.Tags")));
            // 
            // pnlTransport
            // 
            this.pnlTransport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlTransport.AutoPaintButton = true;
            this.pnlTransport.BackColor = System.Drawing.Color.Transparent;
            this.pnlTransport.BackGroundColorFrom = System.Drawing.Color.DimGray;
            this.pnlTransport.BackGroundColorTo = System.Drawing.Color.Silver;
            this.pnlTransport.Controls.Add(this.tcDur);
            this.pnlTransport.Controls.Add(this.tcMarkOut);
            this.pnlTransport.Controls.Add(this.tcMarkIn);
            this.pnlTransport.Controls.Add(this.btnEE);
            this.pnlTransport.Controls.Add(this.btnRet);
            this.pnlTransport.Controls.Add(this.btnSnap);
            this.pnlTransport.Controls.Add(this.btnSaveClip);
            this.pnlTransport.Controls.Add(this.btnReplace);
            this.pnlTransport.Controls.Add(this.btnInsert);
            this.pnlTransport.Controls.Add(this.btnOverwrite);
            this.pnlTransport.Controls.Add(this.btnFF);
            this.pnlTransport.Controls.Add(this.btnPlay);
            this.pnlTransport.Controls.Add(this.btnPause);
            this.pnlTransport.Controls.Add(this.btnMarkOut);
            this.pnlTransport.Controls.Add(this.btnMarkIn);
            this.pnlTransport.Controls.Add(this.btnClearOut);
            this.pnlTransport.Controls.Add(this.btnClearIn);
            this.pnlTransport.Controls.Add(this.btnGotoOut);
            this.pnlTransport.Controls.Add(this.btnGotoIn);
            this.pnlTransport.Controls.Add(this.btnFR);
            this.pnlTransport.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTransport.ImageAlign = LorviDor.IpdPanel.enumImageAlign.TopLeft;
            this.pnlTransport.IndexImage = -1;
            this.pnlTransport.Location = new System.Drawing.Point(5, 385);
            this.pnlTransport.MyImageList = null;
            this.pnlTransport.Name = "pnlTransport";
            this.pnlTransport.PanelForeColor = System.Drawing.Color.Black;
            this.pnlTransport.Radius = 16F;
            this.pnlTransport.Size = new System.Drawing.Size(454, 101);
            this.pnlTransport.TabIndex = 4;
            this.pnlTransport.TextAlign = LorviDor.IpdPanel.enumTextAlign.TopLeft;
            this.pnlTransport.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // tcDur
            // 
            this.tcDur.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcDur.AcceptNullDateTime = false;
            this.tcDur.ActiveShortCut = true;
            this.tcDur.AllowEditDate = true;
            this.tcDur.AllowEditTC = true;
            this.tcDur.AllowEditType = true;
            this.tcDur.AutoChangeDateNearMidnight = false;
            this.tcDur.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Empty;
            this.tcDur.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcDur.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcDur.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcDur.ForceSetValueEvenEditMode = false;
            this.tcDur.GoToTCWhenLoosingFocus = false;
            this.tcDur.IsADuration = false;
            this.tcDur.IsDisplayNull = false;
            this.tcDur.Location = new System.Drawing.Point(187, 39);
            this.tcDur.Name = "tcDur";
            this.tcDur.NextControlToFocus = null;
            this.tcDur.PreviousControlToFocus = null;
            this.tcDur.SetSmallSize = true;
            this.tcDur.ShouldTabAfterEnter = false;
            this.tcDur.ShouldTabAfterTab = true;
            this.tcDur.ShouldValidateValueOnExit = true;
            this.tcDur.ShouldValidateValueOnExitOnlyIfValueEntered = true;
            this.tcDur.Size = new System.Drawing.Size(104, 22);
            this.tcDur.TabIndex = 7;
            this.tcDur.TabStop = false;
            this.tcDur.UseStandartColorDependingTCType = true;
            this.tcDur.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.GotoTC_LeaveControl);
            this.tcDur.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.LeaveTC_LeaveControl);
            this.tcDur.Click += new System.EventHandler(this.control_Click);
            // 
            // tcMarkOut
            // 
            this.tcMarkOut.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcMarkOut.AcceptNullDateTime = false;
            this.tcMarkOut.ActiveShortCut = true;
            this.tcMarkOut.AllowEditDate = true;
            this.tcMarkOut.AllowEditTC = true;
            this.tcMarkOut.AllowEditType = true;
            this.tcMarkOut.AutoChangeDateNearMidnight = false;
            this.tcMarkOut.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Empty;
            this.tcMarkOut.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcMarkOut.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcMarkOut.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcMarkOut.ForceSetValueEvenEditMode = false;
            this.tcMarkOut.GoToTCWhenLoosingFocus = true;
            this.tcMarkOut.ShouldValidateValueOnExitOnlyIfValueEntered = true;
            this.tcMarkOut.IsADuration = false;
            this.tcMarkOut.IsDisplayNull = false;
            this.tcMarkOut.Location = new System.Drawing.Point(296, 39);
            this.tcMarkOut.Name = "tcMarkOut";
            this.tcMarkOut.NextControlToFocus = null;
            this.tcMarkOut.PreviousControlToFocus = null;
            this.tcMarkOut.SetSmallSize = true;
            this.tcMarkOut.ShouldTabAfterEnter = true;
            this.tcMarkOut.ShouldTabAfterTab = true;
            this.tcMarkOut.ShouldValidateValueOnExit = false;
            this.tcMarkOut.Size = new System.Drawing.Size(104, 22);
            this.tcMarkOut.TabIndex = 81;
            this.tcMarkOut.TabStop = false;
            this.tcMarkOut.UseStandartColorDependingTCType = true;
            this.tcMarkOut.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcMarkOut_GotoTC);
            this.tcMarkOut.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.tcMarkOut_LeaveTC);
            this.tcMarkOut.Click += new System.EventHandler(this.control_Click);
            // 
            // tcMarkIn
            // 
            this.tcMarkIn.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcMarkIn.AcceptNullDateTime = false;
            this.tcMarkIn.ActiveShortCut = true;
            this.tcMarkIn.AllowEditDate = true;
            this.tcMarkIn.AllowEditTC = true;
            this.tcMarkIn.AllowEditType = true;
            this.tcMarkIn.AutoChangeDateNearMidnight = false;
            this.tcMarkIn.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Empty;
            this.tcMarkIn.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.tcMarkIn.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcMarkIn.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_FASTEST;
            this.tcMarkIn.ForceSetValueEvenEditMode = false;
            this.tcMarkIn.GoToTCWhenLoosingFocus = true;
            this.tcMarkIn.ShouldValidateValueOnExitOnlyIfValueEntered = true;
            this.tcMarkIn.IsADuration = false;
            this.tcMarkIn.IsDisplayNull = false;
            this.tcMarkIn.Location = new System.Drawing.Point(77, 39);
            this.tcMarkIn.Name = "tcMarkIn";
            this.tcMarkIn.NextControlToFocus = null;
            this.tcMarkIn.PreviousControlToFocus = null;
            this.tcMarkIn.SetSmallSize = true;
            this.tcMarkIn.ShouldTabAfterEnter = true;
            this.tcMarkIn.ShouldTabAfterTab = true;
            this.tcMarkIn.ShouldValidateValueOnExit = false;
            this.tcMarkIn.Size = new System.Drawing.Size(104, 22);
            this.tcMarkIn.TabIndex = 7;
            this.tcMarkIn.TabStop = false;
            this.tcMarkIn.UseStandartColorDependingTCType = true;
            this.tcMarkIn.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcMarkIn_GotoTC);
            this.tcMarkIn.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.tcMarkIn_LeaveTC);
            this.tcMarkIn.Click += new System.EventHandler(this.control_Click);
            // 
            // btnEE
            // 
            this.btnEE.AutoCheck = false;
            this.btnEE.AutoPaintButton = true;
            this.btnEE.BackColor = System.Drawing.Color.Transparent;
            this.btnEE.ButtonColorFrom = System.Drawing.Color.White;
            this.btnEE.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnEE.Checked = false;
            this.btnEE.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnEE.ContextMenuStrip = this.cmsEE;
            this.btnEE.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEE.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnEE.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnEE.EnabledColorTo = System.Drawing.Color.White;
            this.btnEE.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEE.ForeColorButton = System.Drawing.Color.Black;
            this.btnEE.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnEE.IndexImageChecked = -1;
            this.btnEE.IndexImageDisable = -1;
            this.btnEE.IndexImageEnable = 13;
            this.btnEE.IndexImageMouseHover = -1;
            this.btnEE.LinkSurroundToAutoCheck = false;
            this.btnEE.Location = new System.Drawing.Point(129, 5);
            this.btnEE.MyImageList = null;
            this.btnEE.Name = "btnEE";
            this.btnEE.NextControlToFocus = null;
            this.btnEE.PreviousControlToFocus = null;
            this.btnEE.RadiusButton = 10F;
            this.btnEE.ResizeSurroundedButton = 4;
            this.btnEE.ShowFocus = true;
            this.btnEE.Size = new System.Drawing.Size(52, 22);
            this.btnEE.SpaceSeparator = false;
            this.btnEE.Surround = false;
            this.btnEE.SurroundAllow = false;
            this.btnEE.SurroundColor = System.Drawing.Color.Empty;
            this.btnEE.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnEE.TabIndex = 5;
            this.btnEE.TabStop = false;
            this.btnEE.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnEE.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnEE.TextButton = "";
            this.btnEE.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnEE.Click += new System.EventHandler(this.btnEE_Click);
            // 
            // cmsEE
            // 
            this.cmsEE.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.totoToolStripMenuItem});
            this.cmsEE.Name = "cmsEE";
            this.cmsEE.Size = new System.Drawing.Size(95, 26);
            this.cmsEE.Opening += new System.ComponentModel.CancelEventHandler(this.cmsEE_Opening);
            // 
            // totoToolStripMenuItem
            // 
            this.totoToolStripMenuItem.Name = "totoToolStripMenuItem";
            this.totoToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.totoToolStripMenuItem.Text = "";
            // 
            // btnRet
            // 
            this.btnRet.AutoCheck = false;
            this.btnRet.AutoPaintButton = true;
            this.btnRet.BackColor = System.Drawing.Color.Transparent;
            this.btnRet.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRet.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRet.Checked = false;
            this.btnRet.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnRet.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRet.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnRet.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRet.EnabledColorTo = System.Drawing.Color.White;
            this.btnRet.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRet.ForeColorButton = System.Drawing.Color.Black;
            this.btnRet.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnRet.IndexImageChecked = -1;
            this.btnRet.IndexImageDisable = -1;
            this.btnRet.IndexImageEnable = -1;
            this.btnRet.IndexImageMouseHover = -1;
            this.btnRet.LinkSurroundToAutoCheck = false;
            this.btnRet.Location = new System.Drawing.Point(9, 4);
            this.btnRet.MyImageList = null;
            this.btnRet.Name = "btnRet";
            this.btnRet.NextControlToFocus = null;
            this.btnRet.PreviousControlToFocus = null;
            this.btnRet.RadiusButton = 10F;
            this.btnRet.ResizeSurroundedButton = 4;
            this.btnRet.ShowFocus = true;
            this.btnRet.Size = new System.Drawing.Size(52, 22);
            this.btnRet.SpaceSeparator = false;
            this.btnRet.Surround = false;
            this.btnRet.SurroundAllow = false;
            this.btnRet.SurroundColor = System.Drawing.Color.Empty;
            this.btnRet.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnRet.TabIndex = 5;
            this.btnRet.TabStop = false;
            this.btnRet.Text = "Ret";
            this.btnRet.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnRet.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnRet.TextButton = "Ret";
            this.btnRet.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnRet.Click += new System.EventHandler(this.btnRet_Click);
            // 
            // btnSnap
            // 
            this.btnSnap.AutoCheck = false;
            this.btnSnap.AutoPaintButton = true;
            this.btnSnap.BackColor = System.Drawing.Color.Transparent;
            this.btnSnap.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSnap.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSnap.Checked = false;
            this.btnSnap.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnSnap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSnap.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnSnap.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSnap.EnabledColorTo = System.Drawing.Color.White;
            this.btnSnap.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSnap.ForeColorButton = System.Drawing.Color.Black;
            this.btnSnap.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnSnap.IndexImageChecked = -1;
            this.btnSnap.IndexImageDisable = -1;
            this.btnSnap.IndexImageEnable = -1;
            this.btnSnap.IndexImageMouseHover = -1;
            this.btnSnap.LinkSurroundToAutoCheck = false;
            this.btnSnap.Location = new System.Drawing.Point(67, 5);
            this.btnSnap.MyImageList = null;
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.NextControlToFocus = null;
            this.btnSnap.PreviousControlToFocus = null;
            this.btnSnap.RadiusButton = 10F;
            this.btnSnap.ResizeSurroundedButton = 4;
            this.btnSnap.ShowFocus = true;
            this.btnSnap.Size = new System.Drawing.Size(52, 22);
            this.btnSnap.SpaceSeparator = false;
            this.btnSnap.Surround = false;
            this.btnSnap.SurroundAllow = false;
            this.btnSnap.SurroundColor = System.Drawing.Color.Empty;
            this.btnSnap.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnSnap.TabIndex = 5;
            this.btnSnap.TabStop = false;
            this.btnSnap.Text = "Snap";
            this.btnSnap.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnSnap.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnSnap.TextButton = "Snap";
            this.btnSnap.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSnap.Click += new System.EventHandler(this.btnSnap_Click);
            // 
            // btnSaveClip
            // 
            this.btnSaveClip.AutoCheck = false;
            this.btnSaveClip.AutoPaintButton = true;
            this.btnSaveClip.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveClip.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSaveClip.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSaveClip.Checked = false;
            this.btnSaveClip.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnSaveClip.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSaveClip.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnSaveClip.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSaveClip.EnabledColorTo = System.Drawing.Color.White;
            this.btnSaveClip.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveClip.ForeColorButton = System.Drawing.Color.Black;
            this.btnSaveClip.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnSaveClip.IndexImageChecked = -1;
            this.btnSaveClip.IndexImageDisable = -1;
            this.btnSaveClip.IndexImageEnable = -1;
            this.btnSaveClip.IndexImageMouseHover = -1;
            this.btnSaveClip.LinkSurroundToAutoCheck = false;
            this.btnSaveClip.Location = new System.Drawing.Point(9, 34);
            this.btnSaveClip.Margin = new System.Windows.Forms.Padding(1);
            this.btnSaveClip.MyImageList = null;
            this.btnSaveClip.Name = "btnSaveClip";
            this.btnSaveClip.NextControlToFocus = null;
            this.btnSaveClip.PreviousControlToFocus = null;
            this.btnSaveClip.RadiusButton = 10F;
            this.btnSaveClip.ResizeSurroundedButton = 4;
            this.btnSaveClip.ShowFocus = true;
            this.btnSaveClip.Size = new System.Drawing.Size(53, 29);
            this.btnSaveClip.SpaceSeparator = false;
            this.btnSaveClip.Surround = false;
            this.btnSaveClip.SurroundAllow = false;
            this.btnSaveClip.SurroundColor = System.Drawing.Color.Empty;
            this.btnSaveClip.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnSaveClip.TabIndex = 5;
            this.btnSaveClip.TabStop = false;
            this.btnSaveClip.Text = "SAVE";
            this.btnSaveClip.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnSaveClip.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnSaveClip.TextButton = "SAVE";
            this.btnSaveClip.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSaveClip.Click += new System.EventHandler(this.btnSaveClip_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.AutoCheck = false;
            this.btnReplace.AutoPaintButton = true;
            this.btnReplace.BackColor = System.Drawing.Color.Transparent;
            this.btnReplace.ButtonColorFrom = System.Drawing.Color.White;
            this.btnReplace.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnReplace.Checked = false;
            this.btnReplace.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnReplace.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReplace.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnReplace.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnReplace.EnabledColorTo = System.Drawing.Color.White;
            this.btnReplace.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplace.ForeColorButton = System.Drawing.Color.Black;
            this.btnReplace.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnReplace.IndexImageChecked = 26;
            this.btnReplace.IndexImageDisable = 26;
            this.btnReplace.IndexImageEnable = 26;
            this.btnReplace.IndexImageMouseHover = 26;
            this.btnReplace.LinkSurroundToAutoCheck = false;
            this.btnReplace.Location = new System.Drawing.Point(407, 64);
            this.btnReplace.Margin = new System.Windows.Forms.Padding(0);
            this.btnReplace.MyImageList = this.imlButtons;
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.NextControlToFocus = null;
            this.btnReplace.PreviousControlToFocus = null;
            this.btnReplace.RadiusButton = 10F;
            this.btnReplace.ResizeSurroundedButton = 4;
            this.btnReplace.ShowFocus = true;
            this.btnReplace.Size = new System.Drawing.Size(41, 30);
            this.btnReplace.SpaceSeparator = false;
            this.btnReplace.Surround = false;
            this.btnReplace.SurroundAllow = false;
            this.btnReplace.SurroundColor = System.Drawing.Color.Empty;
            this.btnReplace.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnReplace.TabIndex = 5;
            this.btnReplace.TabStop = false;
            this.btnReplace.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnReplace.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnReplace.TextButton = "";
            this.btnReplace.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // imlButtons
            // 
            this.imlButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
            this.imlButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlButtons.Images.SetKeyName(0, "avh.bmp");
            this.imlButtons.Images.SetKeyName(1, "blankclear.bmp");
            this.imlButtons.Images.SetKeyName(2, "blankfill.bmp");
            this.imlButtons.Images.SetKeyName(3, "clearmark.bmp");
            this.imlButtons.Images.SetKeyName(4, "copy.bmp");
            this.imlButtons.Images.SetKeyName(5, "cut.bmp");
            this.imlButtons.Images.SetKeyName(6, "delbetweenmark.bmp");
            this.imlButtons.Images.SetKeyName(7, "extend.bmp");
            this.imlButtons.Images.SetKeyName(8, "extendslow.bmp");
            this.imlButtons.Images.SetKeyName(9, "insert.bmp");
            this.imlButtons.Images.SetKeyName(10, "markclip.bmp");
            this.imlButtons.Images.SetKeyName(11, "markin.bmp");
            this.imlButtons.Images.SetKeyName(12, "markout.bmp");
            this.imlButtons.Images.SetKeyName(13, "matchframe.bmp");
            this.imlButtons.Images.SetKeyName(14, "muteoff.bmp");
            this.imlButtons.Images.SetKeyName(15, "muteon.bmp");
            this.imlButtons.Images.SetKeyName(16, "nextcue.bmp");
            this.imlButtons.Images.SetKeyName(17, "overwrite.bmp");
            this.imlButtons.Images.SetKeyName(18, "overwrite_toggle.bmp");
            this.imlButtons.Images.SetKeyName(19, "paste.bmp");
            this.imlButtons.Images.SetKeyName(20, "prevcue.bmp");
            this.imlButtons.Images.SetKeyName(21, "redo.bmp");
            this.imlButtons.Images.SetKeyName(22, "save.bmp");
            this.imlButtons.Images.SetKeyName(23, "selectclipsfromnl.bmp");
            this.imlButtons.Images.SetKeyName(24, "split.bmp");
            this.imlButtons.Images.SetKeyName(25, "undo.bmp");
            this.imlButtons.Images.SetKeyName(26, "MATCH_FRAME_REPLACE.png");
            // 
            // btnInsert
            // 
            this.btnInsert.AutoCheck = false;
            this.btnInsert.AutoPaintButton = true;
            this.btnInsert.BackColor = System.Drawing.Color.Transparent;
            this.btnInsert.ButtonColorFrom = System.Drawing.Color.White;
            this.btnInsert.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnInsert.Checked = false;
            this.btnInsert.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInsert.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnInsert.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnInsert.EnabledColorTo = System.Drawing.Color.White;
            this.btnInsert.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInsert.ForeColorButton = System.Drawing.Color.Black;
            this.btnInsert.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnInsert.IndexImageChecked = 9;
            this.btnInsert.IndexImageDisable = 9;
            this.btnInsert.IndexImageEnable = 9;
            this.btnInsert.IndexImageMouseHover = 9;
            this.btnInsert.LinkSurroundToAutoCheck = false;
            this.btnInsert.Location = new System.Drawing.Point(407, 34);
            this.btnInsert.Margin = new System.Windows.Forms.Padding(0);
            this.btnInsert.MyImageList = this.imlButtons;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.NextControlToFocus = null;
            this.btnInsert.PreviousControlToFocus = null;
            this.btnInsert.RadiusButton = 10F;
            this.btnInsert.ResizeSurroundedButton = 4;
            this.btnInsert.ShowFocus = true;
            this.btnInsert.Size = new System.Drawing.Size(41, 30);
            this.btnInsert.SpaceSeparator = false;
            this.btnInsert.Surround = false;
            this.btnInsert.SurroundAllow = false;
            this.btnInsert.SurroundColor = System.Drawing.Color.Empty;
            this.btnInsert.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnInsert.TabIndex = 5;
            this.btnInsert.TabStop = false;
            this.btnInsert.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnInsert.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnInsert.TextButton = "";
            this.btnInsert.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnOverwrite
            // 
            this.btnOverwrite.AutoCheck = false;
            this.btnOverwrite.AutoPaintButton = true;
            this.btnOverwrite.BackColor = System.Drawing.Color.Transparent;
            this.btnOverwrite.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOverwrite.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOverwrite.Checked = false;
            this.btnOverwrite.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnOverwrite.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOverwrite.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnOverwrite.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOverwrite.EnabledColorTo = System.Drawing.Color.White;
            this.btnOverwrite.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOverwrite.ForeColorButton = System.Drawing.Color.Black;
            this.btnOverwrite.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnOverwrite.IndexImageChecked = 17;
            this.btnOverwrite.IndexImageDisable = 17;
            this.btnOverwrite.IndexImageEnable = 17;
            this.btnOverwrite.IndexImageMouseHover = 17;
            this.btnOverwrite.LinkSurroundToAutoCheck = false;
            this.btnOverwrite.Location = new System.Drawing.Point(407, 4);
            this.btnOverwrite.Margin = new System.Windows.Forms.Padding(0);
            this.btnOverwrite.MyImageList = this.imlButtons;
            this.btnOverwrite.Name = "btnOverwrite";
            this.btnOverwrite.NextControlToFocus = null;
            this.btnOverwrite.PreviousControlToFocus = null;
            this.btnOverwrite.RadiusButton = 10F;
            this.btnOverwrite.ResizeSurroundedButton = 4;
            this.btnOverwrite.ShowFocus = true;
            this.btnOverwrite.Size = new System.Drawing.Size(41, 30);
            this.btnOverwrite.SpaceSeparator = false;
            this.btnOverwrite.Surround = false;
            this.btnOverwrite.SurroundAllow = false;
            this.btnOverwrite.SurroundColor = System.Drawing.Color.Empty;
            this.btnOverwrite.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnOverwrite.TabIndex = 5;
            this.btnOverwrite.TabStop = false;
            this.btnOverwrite.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnOverwrite.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnOverwrite.TextButton = "";
            this.btnOverwrite.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnFF
            // 
            this.btnFF.AutoCheck = false;
            this.btnFF.AutoPaintButton = true;
            this.btnFF.BackColor = System.Drawing.Color.Transparent;
            this.btnFF.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFF.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFF.Checked = false;
            this.btnFF.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnFF.ContextMenuStrip = this.cmsSpeed;
            this.btnFF.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFF.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnFF.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnFF.EnabledColorTo = System.Drawing.Color.White;
            this.btnFF.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFF.ForeColorButton = System.Drawing.Color.Black;
            this.btnFF.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnFF.IndexImageChecked = -1;
            this.btnFF.IndexImageDisable = -1;
            this.btnFF.IndexImageEnable = 17;
            this.btnFF.IndexImageMouseHover = -1;
            this.btnFF.LinkSurroundToAutoCheck = false;
            this.btnFF.Location = new System.Drawing.Point(351, 5);
            this.btnFF.Margin = new System.Windows.Forms.Padding(4);
            this.btnFF.MyImageList = null;
            this.btnFF.Name = "btnFF";
            this.btnFF.NextControlToFocus = null;
            this.btnFF.PreviousControlToFocus = null;
            this.btnFF.RadiusButton = 10F;
            this.btnFF.ResizeSurroundedButton = 4;
            this.btnFF.ShowFocus = true;
            this.btnFF.Size = new System.Drawing.Size(41, 30);
            this.btnFF.SpaceSeparator = false;
            this.btnFF.Surround = false;
            this.btnFF.SurroundAllow = false;
            this.btnFF.SurroundColor = System.Drawing.Color.Empty;
            this.btnFF.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnFF.TabIndex = 5;
            this.btnFF.TabStop = false;
            this.btnFF.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnFF.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnFF.TextButton = "";
            this.btnFF.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnFF.Click += new System.EventHandler(this.btnFF_Click);
            // 
            // cmsSpeed
            // 
            this.cmsSpeed.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCustomSpeed,
            this.toolStripSeparator1,
            this.tsmi25pc,
            this.tsmi33pc,
            this.tsmi50pc,
            this.tsmi75pc,
            this.tsmi100pc,
            this.toolStripSeparator2,
            this.tsmi200pc,
            this.tsmi3x,
            this.tsmi5x,
            this.tsmi10x,
            this.tsmi35x});
            this.cmsSpeed.Name = "cmsSpeed";
            this.cmsSpeed.Size = new System.Drawing.Size(143, 258);
            this.cmsSpeed.Opening += new System.ComponentModel.CancelEventHandler(this.cmsSpeed_Opening);
            // 
            // tsmiCustomSpeed
            // 
            this.tsmiCustomSpeed.Name = "tsmiCustomSpeed";
            this.tsmiCustomSpeed.Size = new System.Drawing.Size(142, 22);
            this.tsmiCustomSpeed.Text = "Custom speed";
            this.tsmiCustomSpeed.Click += new System.EventHandler(this.tsmiCustomSpeed_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // tsmi25pc
            // 
            this.tsmi25pc.Name = "tsmi25pc";
            this.tsmi25pc.Size = new System.Drawing.Size(142, 22);
            this.tsmi25pc.Text = "25 %";
            this.tsmi25pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi33pc
            // 
            this.tsmi33pc.Name = "tsmi33pc";
            this.tsmi33pc.Size = new System.Drawing.Size(142, 22);
            this.tsmi33pc.Text = "33 %";
            this.tsmi33pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi50pc
            // 
            this.tsmi50pc.Name = "tsmi50pc";
            this.tsmi50pc.Size = new System.Drawing.Size(142, 22);
            this.tsmi50pc.Text = "50 %";
            this.tsmi50pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi75pc
            // 
            this.tsmi75pc.Name = "tsmi75pc";
            this.tsmi75pc.Size = new System.Drawing.Size(142, 22);
            this.tsmi75pc.Text = "75 %";
            this.tsmi75pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi100pc
            // 
            this.tsmi100pc.Name = "tsmi100pc";
            this.tsmi100pc.Size = new System.Drawing.Size(142, 22);
            this.tsmi100pc.Text = "100 %";
            this.tsmi100pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // tsmi200pc
            // 
            this.tsmi200pc.Name = "tsmi200pc";
            this.tsmi200pc.Size = new System.Drawing.Size(142, 22);
            this.tsmi200pc.Text = "200 %";
            this.tsmi200pc.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi3x
            // 
            this.tsmi3x.Name = "tsmi3x";
            this.tsmi3x.Size = new System.Drawing.Size(142, 22);
            this.tsmi3x.Text = "3 x";
            this.tsmi3x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi5x
            // 
            this.tsmi5x.Name = "tsmi5x";
            this.tsmi5x.Size = new System.Drawing.Size(142, 22);
            this.tsmi5x.Text = "5 x";
            this.tsmi5x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi10x
            // 
            this.tsmi10x.Name = "tsmi10x";
            this.tsmi10x.Size = new System.Drawing.Size(142, 22);
            this.tsmi10x.Text = "10 x";
            this.tsmi10x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // tsmi35x
            // 
            this.tsmi35x.Name = "tsmi35x";
            this.tsmi35x.Size = new System.Drawing.Size(142, 22);
            this.tsmi35x.Text = "35 x";
            this.tsmi35x.Click += new System.EventHandler(this.tsmiSpeed_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.AutoCheck = false;
            this.btnPlay.AutoPaintButton = true;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPlay.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPlay.Checked = false;
            this.btnPlay.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnPlay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPlay.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnPlay.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPlay.EnabledColorTo = System.Drawing.Color.White;
            this.btnPlay.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlay.ForeColorButton = System.Drawing.Color.Black;
            this.btnPlay.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnPlay.IndexImageChecked = -1;
            this.btnPlay.IndexImageDisable = -1;
            this.btnPlay.IndexImageEnable = 61;
            this.btnPlay.IndexImageMouseHover = -1;
            this.btnPlay.LinkSurroundToAutoCheck = false;
            this.btnPlay.Location = new System.Drawing.Point(298, 5);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(4);
            this.btnPlay.MyImageList = null;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.NextControlToFocus = null;
            this.btnPlay.PreviousControlToFocus = null;
            this.btnPlay.RadiusButton = 10F;
            this.btnPlay.ResizeSurroundedButton = 4;
            this.btnPlay.ShowFocus = true;
            this.btnPlay.Size = new System.Drawing.Size(48, 30);
            this.btnPlay.SpaceSeparator = false;
            this.btnPlay.Surround = false;
            this.btnPlay.SurroundAllow = false;
            this.btnPlay.SurroundColor = System.Drawing.Color.Empty;
            this.btnPlay.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnPlay.TabIndex = 5;
            this.btnPlay.TabStop = false;
            this.btnPlay.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnPlay.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnPlay.TextButton = "";
            this.btnPlay.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPause
            // 
            this.btnPause.AutoCheck = false;
            this.btnPause.AutoPaintButton = true;
            this.btnPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPause.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPause.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPause.Checked = false;
            this.btnPause.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnPause.ContextMenuStrip = this.cmsPause;
            this.btnPause.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPause.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnPause.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPause.EnabledColorTo = System.Drawing.Color.White;
            this.btnPause.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPause.ForeColorButton = System.Drawing.Color.Black;
            this.btnPause.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnPause.IndexImageChecked = -1;
            this.btnPause.IndexImageDisable = -1;
            this.btnPause.IndexImageEnable = 57;
            this.btnPause.IndexImageMouseHover = -1;
            this.btnPause.LinkSurroundToAutoCheck = false;
            this.btnPause.Location = new System.Drawing.Point(254, 5);
            this.btnPause.Margin = new System.Windows.Forms.Padding(4);
            this.btnPause.MyImageList = null;
            this.btnPause.Name = "btnPause";
            this.btnPause.NextControlToFocus = null;
            this.btnPause.PreviousControlToFocus = null;
            this.btnPause.RadiusButton = 10F;
            this.btnPause.ResizeSurroundedButton = 4;
            this.btnPause.ShowFocus = true;
            this.btnPause.Size = new System.Drawing.Size(41, 30);
            this.btnPause.SpaceSeparator = false;
            this.btnPause.Surround = false;
            this.btnPause.SurroundAllow = false;
            this.btnPause.SurroundColor = System.Drawing.Color.Empty;
            this.btnPause.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnPause.TabIndex = 5;
            this.btnPause.TabStop = false;
            this.btnPause.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnPause.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnPause.TextButton = "";
            this.btnPause.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // cmsPause
            // 
            this.cmsPause.Name = "cmsPause";
            this.cmsPause.Size = new System.Drawing.Size(61, 4);
            this.cmsPause.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPause_Opening);
            // 
            // btnMarkOut
            // 
            this.btnMarkOut.AutoCheck = false;
            this.btnMarkOut.AutoPaintButton = true;
            this.btnMarkOut.BackColor = System.Drawing.Color.Transparent;
            this.btnMarkOut.ButtonColorFrom = System.Drawing.Color.White;
            this.btnMarkOut.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnMarkOut.Checked = false;
            this.btnMarkOut.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnMarkOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMarkOut.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnMarkOut.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnMarkOut.EnabledColorTo = System.Drawing.Color.White;
            this.btnMarkOut.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarkOut.ForeColorButton = System.Drawing.Color.Black;
            this.btnMarkOut.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnMarkOut.IndexImageChecked = -1;
            this.btnMarkOut.IndexImageDisable = -1;
            this.btnMarkOut.IndexImageEnable = -1;
            this.btnMarkOut.IndexImageMouseHover = -1;
            this.btnMarkOut.LinkSurroundToAutoCheck = false;
            this.btnMarkOut.Location = new System.Drawing.Point(306, 65);
            this.btnMarkOut.Margin = new System.Windows.Forms.Padding(1);
            this.btnMarkOut.MyImageList = null;
            this.btnMarkOut.Name = "btnMarkOut";
            this.btnMarkOut.NextControlToFocus = null;
            this.btnMarkOut.PreviousControlToFocus = null;
            this.btnMarkOut.RadiusButton = 10F;
            this.btnMarkOut.ResizeSurroundedButton = 4;
            this.btnMarkOut.ShowFocus = true;
            this.btnMarkOut.Size = new System.Drawing.Size(62, 25);
            this.btnMarkOut.SpaceSeparator = false;
            this.btnMarkOut.Surround = false;
            this.btnMarkOut.SurroundAllow = false;
            this.btnMarkOut.SurroundColor = System.Drawing.Color.Empty;
            this.btnMarkOut.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnMarkOut.TabIndex = 5;
            this.btnMarkOut.TabStop = false;
            this.btnMarkOut.Text = "Mark OUT";
            this.btnMarkOut.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnMarkOut.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnMarkOut.TextButton = "Mark OUT";
            this.btnMarkOut.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnMarkOut.Click += new System.EventHandler(this.btnMarkOut_Click);
            // 
            // btnMarkIn
            // 
            this.btnMarkIn.AutoCheck = false;
            this.btnMarkIn.AutoPaintButton = true;
            this.btnMarkIn.BackColor = System.Drawing.Color.Transparent;
            this.btnMarkIn.ButtonColorFrom = System.Drawing.Color.White;
            this.btnMarkIn.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnMarkIn.Checked = false;
            this.btnMarkIn.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnMarkIn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMarkIn.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnMarkIn.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnMarkIn.EnabledColorTo = System.Drawing.Color.White;
            this.btnMarkIn.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarkIn.ForeColorButton = System.Drawing.Color.Black;
            this.btnMarkIn.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnMarkIn.IndexImageChecked = -1;
            this.btnMarkIn.IndexImageDisable = -1;
            this.btnMarkIn.IndexImageEnable = -1;
            this.btnMarkIn.IndexImageMouseHover = -1;
            this.btnMarkIn.LinkSurroundToAutoCheck = false;
            this.btnMarkIn.Location = new System.Drawing.Point(108, 65);
            this.btnMarkIn.Margin = new System.Windows.Forms.Padding(1);
            this.btnMarkIn.MyImageList = null;
            this.btnMarkIn.Name = "btnMarkIn";
            this.btnMarkIn.NextControlToFocus = null;
            this.btnMarkIn.PreviousControlToFocus = null;
            this.btnMarkIn.RadiusButton = 10F;
            this.btnMarkIn.ResizeSurroundedButton = 4;
            this.btnMarkIn.ShowFocus = true;
            this.btnMarkIn.Size = new System.Drawing.Size(62, 25);
            this.btnMarkIn.SpaceSeparator = false;
            this.btnMarkIn.Surround = false;
            this.btnMarkIn.SurroundAllow = false;
            this.btnMarkIn.SurroundColor = System.Drawing.Color.Empty;
            this.btnMarkIn.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnMarkIn.TabIndex = 5;
            this.btnMarkIn.TabStop = false;
            this.btnMarkIn.Text = "Mark IN";
            this.btnMarkIn.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnMarkIn.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnMarkIn.TextButton = "Mark IN";
            this.btnMarkIn.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnMarkIn.Click += new System.EventHandler(this.btnMarkIn_Click);
            // 
            // btnClearOut
            // 
            this.btnClearOut.AutoCheck = false;
            this.btnClearOut.AutoPaintButton = true;
            this.btnClearOut.BackColor = System.Drawing.Color.Transparent;
            this.btnClearOut.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearOut.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearOut.Checked = false;
            this.btnClearOut.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnClearOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearOut.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnClearOut.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearOut.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearOut.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearOut.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearOut.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnClearOut.IndexImageChecked = -1;
            this.btnClearOut.IndexImageDisable = -1;
            this.btnClearOut.IndexImageEnable = -1;
            this.btnClearOut.IndexImageMouseHover = -1;
            this.btnClearOut.LinkSurroundToAutoCheck = false;
            this.btnClearOut.Location = new System.Drawing.Point(274, 65);
            this.btnClearOut.Margin = new System.Windows.Forms.Padding(1);
            this.btnClearOut.MyImageList = null;
            this.btnClearOut.Name = "btnClearOut";
            this.btnClearOut.NextControlToFocus = null;
            this.btnClearOut.PreviousControlToFocus = null;
            this.btnClearOut.RadiusButton = 10F;
            this.btnClearOut.ResizeSurroundedButton = 4;
            this.btnClearOut.ShowFocus = true;
            this.btnClearOut.Size = new System.Drawing.Size(30, 25);
            this.btnClearOut.SpaceSeparator = false;
            this.btnClearOut.Surround = false;
            this.btnClearOut.SurroundAllow = false;
            this.btnClearOut.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearOut.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnClearOut.TabIndex = 5;
            this.btnClearOut.TabStop = false;
            this.btnClearOut.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnClearOut.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnClearOut.TextButton = "";
            this.btnClearOut.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClearOut.Click += new System.EventHandler(this.btnClearOut_Click);
            // 
            // btnClearIn
            // 
            this.btnClearIn.AutoCheck = false;
            this.btnClearIn.AutoPaintButton = true;
            this.btnClearIn.BackColor = System.Drawing.Color.Transparent;
            this.btnClearIn.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearIn.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearIn.Checked = false;
            this.btnClearIn.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnClearIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearIn.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnClearIn.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearIn.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearIn.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearIn.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearIn.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnClearIn.IndexImageChecked = -1;
            this.btnClearIn.IndexImageDisable = -1;
            this.btnClearIn.IndexImageEnable = -1;
            this.btnClearIn.IndexImageMouseHover = -1;
            this.btnClearIn.LinkSurroundToAutoCheck = false;
            this.btnClearIn.Location = new System.Drawing.Point(172, 65);
            this.btnClearIn.Margin = new System.Windows.Forms.Padding(1);
            this.btnClearIn.MyImageList = null;
            this.btnClearIn.Name = "btnClearIn";
            this.btnClearIn.NextControlToFocus = null;
            this.btnClearIn.PreviousControlToFocus = null;
            this.btnClearIn.RadiusButton = 10F;
            this.btnClearIn.ResizeSurroundedButton = 4;
            this.btnClearIn.ShowFocus = true;
            this.btnClearIn.Size = new System.Drawing.Size(30, 25);
            this.btnClearIn.SpaceSeparator = false;
            this.btnClearIn.Surround = false;
            this.btnClearIn.SurroundAllow = false;
            this.btnClearIn.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearIn.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnClearIn.TabIndex = 5;
            this.btnClearIn.TabStop = false;
            this.btnClearIn.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnClearIn.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnClearIn.TextButton = "";
            this.btnClearIn.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClearIn.Click += new System.EventHandler(this.btnClearIn_Click);
            // 
            // btnGotoOut
            // 
            this.btnGotoOut.AutoCheck = false;
            this.btnGotoOut.AutoPaintButton = true;
            this.btnGotoOut.BackColor = System.Drawing.Color.Transparent;
            this.btnGotoOut.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGotoOut.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGotoOut.Checked = false;
            this.btnGotoOut.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnGotoOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGotoOut.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnGotoOut.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGotoOut.EnabledColorTo = System.Drawing.Color.White;
            this.btnGotoOut.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGotoOut.ForeColorButton = System.Drawing.Color.Black;
            this.btnGotoOut.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnGotoOut.IndexImageChecked = -1;
            this.btnGotoOut.IndexImageDisable = -1;
            this.btnGotoOut.IndexImageEnable = -1;
            this.btnGotoOut.IndexImageMouseHover = -1;
            this.btnGotoOut.LinkSurroundToAutoCheck = false;
            this.btnGotoOut.Location = new System.Drawing.Point(370, 65);
            this.btnGotoOut.Margin = new System.Windows.Forms.Padding(1);
            this.btnGotoOut.MyImageList = null;
            this.btnGotoOut.Name = "btnGotoOut";
            this.btnGotoOut.NextControlToFocus = null;
            this.btnGotoOut.PreviousControlToFocus = null;
            this.btnGotoOut.RadiusButton = 10F;
            this.btnGotoOut.ResizeSurroundedButton = 4;
            this.btnGotoOut.ShowFocus = true;
            this.btnGotoOut.Size = new System.Drawing.Size(30, 25);
            this.btnGotoOut.SpaceSeparator = false;
            this.btnGotoOut.Surround = false;
            this.btnGotoOut.SurroundAllow = false;
            this.btnGotoOut.SurroundColor = System.Drawing.Color.Empty;
            this.btnGotoOut.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnGotoOut.TabIndex = 5;
            this.btnGotoOut.TabStop = false;
            this.btnGotoOut.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnGotoOut.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnGotoOut.TextButton = "";
            this.btnGotoOut.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnGotoOut.Click += new System.EventHandler(this.btnGotoOut_Click);
            // 
            // btnGotoIn
            // 
            this.btnGotoIn.AutoCheck = false;
            this.btnGotoIn.AutoPaintButton = true;
            this.btnGotoIn.BackColor = System.Drawing.Color.Transparent;
            this.btnGotoIn.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGotoIn.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGotoIn.Checked = false;
            this.btnGotoIn.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnGotoIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGotoIn.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnGotoIn.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGotoIn.EnabledColorTo = System.Drawing.Color.White;
            this.btnGotoIn.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGotoIn.ForeColorButton = System.Drawing.Color.Black;
            this.btnGotoIn.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnGotoIn.IndexImageChecked = -1;
            this.btnGotoIn.IndexImageDisable = -1;
            this.btnGotoIn.IndexImageEnable = -1;
            this.btnGotoIn.IndexImageMouseHover = -1;
            this.btnGotoIn.LinkSurroundToAutoCheck = false;
            this.btnGotoIn.Location = new System.Drawing.Point(76, 65);
            this.btnGotoIn.Margin = new System.Windows.Forms.Padding(1);
            this.btnGotoIn.MyImageList = null;
            this.btnGotoIn.Name = "btnGotoIn";
            this.btnGotoIn.NextControlToFocus = null;
            this.btnGotoIn.PreviousControlToFocus = null;
            this.btnGotoIn.RadiusButton = 10F;
            this.btnGotoIn.ResizeSurroundedButton = 4;
            this.btnGotoIn.ShowFocus = true;
            this.btnGotoIn.Size = new System.Drawing.Size(30, 25);
            this.btnGotoIn.SpaceSeparator = false;
            this.btnGotoIn.Surround = false;
            this.btnGotoIn.SurroundAllow = false;
            this.btnGotoIn.SurroundColor = System.Drawing.Color.Empty;
            this.btnGotoIn.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnGotoIn.TabIndex = 5;
            this.btnGotoIn.TabStop = false;
            this.btnGotoIn.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnGotoIn.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnGotoIn.TextButton = "";
            this.btnGotoIn.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnGotoIn.Click += new System.EventHandler(this.btnGotoIn_Click);
            // 
            // btnFR
            // 
            this.btnFR.AutoCheck = false;
            this.btnFR.AutoPaintButton = true;
            this.btnFR.BackColor = System.Drawing.Color.Transparent;
            this.btnFR.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFR.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFR.Checked = false;
            this.btnFR.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnFR.ContextMenuStrip = this.cmsSpeed;
            this.btnFR.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFR.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnFR.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnFR.EnabledColorTo = System.Drawing.Color.White;
            this.btnFR.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFR.ForeColorButton = System.Drawing.Color.Black;
            this.btnFR.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnFR.IndexImageChecked = -1;
            this.btnFR.IndexImageDisable = -1;
            this.btnFR.IndexImageEnable = 21;
            this.btnFR.IndexImageMouseHover = -1;
            this.btnFR.LinkSurroundToAutoCheck = false;
            this.btnFR.Location = new System.Drawing.Point(209, 5);
            this.btnFR.Margin = new System.Windows.Forms.Padding(4);
            this.btnFR.MyImageList = null;
            this.btnFR.Name = "btnFR";
            this.btnFR.NextControlToFocus = null;
            this.btnFR.PreviousControlToFocus = null;
            this.btnFR.RadiusButton = 10F;
            this.btnFR.ResizeSurroundedButton = 4;
            this.btnFR.ShowFocus = true;
            this.btnFR.Size = new System.Drawing.Size(41, 30);
            this.btnFR.SpaceSeparator = false;
            this.btnFR.Surround = false;
            this.btnFR.SurroundAllow = false;
            this.btnFR.SurroundColor = System.Drawing.Color.Empty;
            this.btnFR.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnFR.TabIndex = 5;
            this.btnFR.TabStop = false;
            this.btnFR.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnFR.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnFR.TextButton = "";
            this.btnFR.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnFR.Click += new System.EventHandler(this.btnFR_Click);
            // 
            // lblChannel
            // 
            this.lblChannel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannel.ForeColor = System.Drawing.Color.White;
            this.lblChannel.Location = new System.Drawing.Point(173, 338);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(124, 13);
            this.lblChannel.TabIndex = 6;
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChannel.Click += new System.EventHandler(this.control_Click);
            // 
            // btnAvh
            // 
            this.btnAvh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAvh.AutoCheck = false;
            this.btnAvh.AutoPaintButton = true;
            this.btnAvh.BackColor = System.Drawing.Color.Transparent;
            this.btnAvh.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAvh.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAvh.Checked = false;
            this.btnAvh.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnAvh.ContextMenuStrip = this.mnuAVH;
            this.btnAvh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAvh.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnAvh.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAvh.EnabledColorTo = System.Drawing.Color.White;
            this.btnAvh.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAvh.ForeColorButton = System.Drawing.Color.Black;
            this.btnAvh.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnAvh.IndexImageChecked = 0;
            this.btnAvh.IndexImageDisable = 0;
            this.btnAvh.IndexImageEnable = 0;
            this.btnAvh.IndexImageMouseHover = 0;
            this.btnAvh.LinkSurroundToAutoCheck = false;
            this.btnAvh.Location = new System.Drawing.Point(419, 487);
            this.btnAvh.MyImageList = this.imageList1;
            this.btnAvh.Name = "btnAvh";
            this.btnAvh.NextControlToFocus = null;
            this.btnAvh.PreviousControlToFocus = null;
            this.btnAvh.RadiusButton = 10F;
            this.btnAvh.ResizeSurroundedButton = 4;
            this.btnAvh.ShowFocus = true;
            this.btnAvh.Size = new System.Drawing.Size(36, 25);
            this.btnAvh.SpaceSeparator = false;
            this.btnAvh.Surround = false;
            this.btnAvh.SurroundAllow = false;
            this.btnAvh.SurroundColor = System.Drawing.Color.Empty;
            this.btnAvh.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnAvh.TabIndex = 5;
            this.btnAvh.TabStop = false;
            this.btnAvh.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnAvh.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnAvh.TextButton = "";
            this.btnAvh.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAvh.Click += new System.EventHandler(this.btnAvh_Click);
            this.btnAvh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAvh_MouseDown);
            // 
            // mnuAVH
            // 
            this.mnuAVH.Name = "mnuAVH";
            this.mnuAVH.Size = new System.Drawing.Size(61, 4);
            this.mnuAVH.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuAVH_ItemClicked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "voice-support.png");
            // 
            // cbClipName
            // 
            this.cbClipName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbClipName.DropDownHeight = 200;
            this.cbClipName.Location = new System.Drawing.Point(100, 299);
            this.cbClipName.Name = "cbClipName";
            this.cbClipName.ReadOnly = true;
            this.cbClipName.Size = new System.Drawing.Size(235, 21);
            this.cbClipName.TabIndex = 7;
            this.cbClipName.userControl = null;
            this.cbClipName.Click += new System.EventHandler(this.cbClipName_Click);
            this.cbClipName.DroppedDownShowing += new System.EventHandler(this.cbClipName_DroppedDownShowing);
            // 
            // videoPanel
            // 
            this.videoPanel.AllowDrop = true;
            this.videoPanel.AutoPaintButton = true;
            this.videoPanel.BackColor = System.Drawing.Color.Transparent;
            this.videoPanel.BackGroundColorFrom = System.Drawing.Color.White;
            this.videoPanel.BackGroundColorTo = System.Drawing.Color.Gray;
            this.videoPanel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoPanel.ImageAlign = LorviDor.IpdPanel.enumImageAlign.TopLeft;
            this.videoPanel.IndexImage = -1;
            this.videoPanel.Location = new System.Drawing.Point(4, 3);
            this.videoPanel.MyImageList = null;
            this.videoPanel.Name = "videoPanel";
            this.videoPanel.PanelForeColor = System.Drawing.Color.Black;
            this.videoPanel.Radius = 5F;
            this.videoPanel.Size = new System.Drawing.Size(458, 292);
            this.videoPanel.TabIndex = 8;
            this.videoPanel.TextAlign = LorviDor.IpdPanel.enumTextAlign.TopLeft;
            this.videoPanel.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            this.videoPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DoMouseMove);
            this.videoPanel.Click += new System.EventHandler(this.control_Click);
            this.videoPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DoMouseDown);
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.AutoPaintButton = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackGroundColorFrom = System.Drawing.Color.White;
            this.panel1.BackGroundColorTo = System.Drawing.Color.Gray;
            this.panel1.Controls.Add(this.panelElemType);
            this.panel1.Controls.Add(this.labelAudios);
            this.panel1.Controls.Add(this.videoPanel);
            this.panel1.Controls.Add(this.btnLock);
            this.panel1.Controls.Add(this.txtLsmID);
            this.panel1.Controls.Add(this.lblChannel);
            this.panel1.Controls.Add(this.tcRemainingTime);
            this.panel1.Controls.Add(this.cbClipName);
            this.panel1.Controls.Add(this.pnlSearchBar);
            this.panel1.Controls.Add(this.pnlTransport);
            this.panel1.Controls.Add(this.tcTimeCode);
            this.panel1.Controls.Add(this.btnAvh);
            this.panel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.ImageAlign = LorviDor.IpdPanel.enumImageAlign.TopLeft;
            this.panel1.IndexImage = -1;
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.MyImageList = null;
            this.panel1.Name = "panel1";
            this.panel1.PanelForeColor = System.Drawing.Color.Black;
            this.panel1.Radius = 5F;
            this.panel1.Size = new System.Drawing.Size(469, 537);
            this.panel1.TabIndex = 9;
            this.panel1.TextAlign = LorviDor.IpdPanel.enumTextAlign.TopLeft;
            this.panel1.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeLinePlayer_Paint);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DoMouseMove);
            this.panel1.Click += new System.EventHandler(this.control_Click);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DoMouseDown);
            // 
            // panelElemType
            // 
            this.panelElemType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelElemType.Location = new System.Drawing.Point(73, 297);
            this.panelElemType.Name = "panelElemType";
            this.panelElemType.Size = new System.Drawing.Size(21, 27);
            this.panelElemType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.panelElemType.TabIndex = 144;
            this.panelElemType.TabStop = false;
            // 
            // labelAudios
            // 
            this.labelAudios.AutoSize = true;
            this.labelAudios.Location = new System.Drawing.Point(423, 513);
            this.labelAudios.Name = "labelAudios";
            this.labelAudios.Size = new System.Drawing.Size(28, 13);
            this.labelAudios.TabIndex = 138;
            this.labelAudios.Text = "1 - 1";
            // 
            // btnLock
            // 
            this.btnLock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLock.AutoCheck = false;
            this.btnLock.AutoPaintButton = true;
            this.btnLock.BackColor = System.Drawing.Color.Transparent;
            this.btnLock.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLock.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLock.Checked = false;
            this.btnLock.CheckedState = LorviDor.IpdButton.enumCheckState.UnCheck;
            this.btnLock.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLock.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.btnLock.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLock.EnabledColorTo = System.Drawing.Color.White;
            this.btnLock.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLock.ForeColorButton = System.Drawing.Color.Black;
            this.btnLock.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnLock.IndexImageChecked = -1;
            this.btnLock.IndexImageDisable = -1;
            this.btnLock.IndexImageEnable = 0;
            this.btnLock.IndexImageMouseHover = -1;
            this.btnLock.LinkSurroundToAutoCheck = false;
            this.btnLock.Location = new System.Drawing.Point(12, 297);
            this.btnLock.MyImageList = null;
            this.btnLock.Name = "btnLock";
            this.btnLock.NextControlToFocus = null;
            this.btnLock.PreviousControlToFocus = null;
            this.btnLock.RadiusButton = 10F;
            this.btnLock.ResizeSurroundedButton = 4;
            this.btnLock.ShowFocus = true;
            this.btnLock.Size = new System.Drawing.Size(21, 28);
            this.btnLock.SpaceSeparator = false;
            this.btnLock.Surround = false;
            this.btnLock.SurroundAllow = false;
            this.btnLock.SurroundColor = System.Drawing.Color.Empty;
            this.btnLock.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageAndText;
            this.btnLock.TabIndex = 137;
            this.btnLock.TabStop = false;
            this.btnLock.TextAjust = LorviDor.IpdButton.enumTextAjust.Dynamic;
            this.btnLock.TextAlign = LorviDor.IpdButton.enumTextAlign.TopLeft;
            this.btnLock.TextButton = "";
            this.btnLock.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // txtLsmID
            // 
            this.txtLsmID.AccessibleDescription = "MaskedEdit TextBox";
            this.txtLsmID.AccessibleName = "MaskedEditBox";
            this.txtLsmID.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.txtLsmID.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtLsmID.CausesValidation = false;
            this.txtLsmID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtLsmID.HideSelection = false;
            this.txtLsmID.Location = new System.Drawing.Point(374, 299);
            this.txtLsmID.Name = "txtLsmID";
            this.txtLsmID.Size = new System.Drawing.Size(77, 26);
            this.txtLsmID.TabIndex = 136;
            this.txtLsmID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLsmID.TextChanged += new System.EventHandler(this.txtLsmID_TextChanged);
            this.txtLsmID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLsmID_KeyDown);
            this.txtLsmID.Leave += new System.EventHandler(this.txtLsmID_Leave);
            this.txtLsmID.KeyPress += new KeyPressEventHandler(this.txtLsmID_KeyPress);
            this.txtLsmID.Enter += new System.EventHandler(this.txtLsmID_Enter);
            this.txtLsmID.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtLsmID_MouseUp);
            // 
            // TimeLinePlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TimeLinePlayer";
            this.Size = new System.Drawing.Size(469, 537);
            this.pnlSearchBar.ResumeLayout(false);
            this.pnlTransport.ResumeLayout(false);
            this.cmsEE.ResumeLayout(false);
            this.cmsSpeed.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelElemType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
