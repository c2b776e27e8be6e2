/*
 * Builds the TleView control's interface: it creates the child controls, menus, image lists and
 * timers, sets their layout and look, and wires their events to handler methods of this class.
 */
namespace TimeLine_Engine
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Threading;
	using System.ComponentModel;
	using System.Globalization;
	using System.Timers;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Linq;
	using RenlaNix;
	using UndoManager;
	using ErrorManager;
	using ScreenManager;
	using TimeLineObjects;
	using LorviDor;
	using TimeLine;
	using TleDataClasses;
	using UserManager;

	/// <summary>
	/// Main class of TimeLine, allowing edition and display of a Tl.
	/// </summary>
	public partial class TleView : System.Windows.Forms.UserControl, ITimeLineChild, TleDataClasses.ITLEView
	{
		/// <summary>
		/// Layout stays suspended until the end, so docking is applied once. Some handlers are
		/// shared, for example btnMinus uses btnPlus_Click and most mnuElement items use
		/// mitDeleteElement_Click.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TleView));
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.panelScrollZoom = new System.Windows.Forms.Panel();
			this.trackBar1 = new TleView.TleTrackBar();
			this.panelTop = new System.Windows.Forms.Panel();
			this.dEBUGtextBoxChecksumDiffDBGUI = new System.Windows.Forms.TextBox();
			this.dEBUGtextBoxChecksumDiffXTDB = new System.Windows.Forms.TextBox();
			this.lblTimeLineVarID = new LorviDor.IpdLabel();
			this.tbLsmId = new LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl();
			this.tcMarkOut = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.ipdPanel1 = new LorviDor.IpdPanel();
			this.btnNextLoc = new LorviDor.IpdButton();
			this.btnPrevLoc = new LorviDor.IpdButton();
			this.pnlFX = new LorviDor.IpdPanel();
			this.chkAFX = new System.Windows.Forms.CheckBox();
			this.btnDelFX = new LorviDor.IpdButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.chkVFX = new System.Windows.Forms.CheckBox();
			this.btnAddFX = new LorviDor.IpdButton();
			this.lblTimeLineName = new LorviDor.IpdLabel();
			this.lblOnAir = new LorviDor.IpdLabel();
			this.lblTLEffDuration = new System.Windows.Forms.Label();
			this.lblExtRemChange = new System.Windows.Forms.Label();
			this.lblExtNowLine = new System.Windows.Forms.Label();
			this.pnlTransport = new LorviDor.IpdPanel();
			this.btnMakeClip = new LorviDor.IpdButton();
			this.btnRec = new LorviDor.IpdButton();
			this.btnRecue = new LorviDor.IpdButton();
			this.btnPause = new LorviDor.IpdButton();
			this.btnPlay = new LorviDor.IpdButton();
			this.btnAVH = new LorviDor.IpdButton();
			this.btnSaveLayout = new LorviDor.IpdButton();
			this.tcNowLine = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.tcMarkDur = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.tcMarkIn = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.pnlEditButtons = new LorviDor.IpdPanel();
			this.btnInsertOverwrite = new LorviDor.IpdButton();
			this.btnSplit = new LorviDor.IpdButton();
			this.btnExtend = new LorviDor.IpdButton();
			this.btnExtendSlow = new LorviDor.IpdButton();
			this.btnBlankClear = new LorviDor.IpdButton();
			this.btnSelClipsFromNL = new LorviDor.IpdButton();
			this.btnDelBetweenMarks = new LorviDor.IpdButton();
			this.btnClearMark = new LorviDor.IpdButton();
			this.btnMarkClips = new LorviDor.IpdButton();
			this.btnMarkOut = new LorviDor.IpdButton();
			this.btnMarkIn = new LorviDor.IpdButton();
			this.btnBlankFill = new LorviDor.IpdButton();
			this.btnRedo = new LorviDor.IpdButton();
			this.btnUndo = new LorviDor.IpdButton();
			this.btnMatchFrame = new LorviDor.IpdButton();
			this.ipdMenuStrip1 = new LorviDor.IpdMenuStrip();
			this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dEBUGShowTooltipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.dEBUGShowStandardConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dEBUGShowTrackDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dEBUGShowLastNotificationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.dEBUGshowSpecialInfoOnBlocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dEBUGShowAudioLevelOverlayA1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.dEBUGshowStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dEBUGshowChecksumsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dEBUGshowLatestChecksumDiffsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.dEBUGblinkE2AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DEBUGcommitTLforE2AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DEBUGprocessCommitedTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reloadFromXTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imlButtons = new System.Windows.Forms.ImageList(this.components);
			this.timerScroll = new System.Windows.Forms.Timer(this.components);
			this.panelButtons = new System.Windows.Forms.Panel();
			this.pnlSwap = new System.Windows.Forms.Panel();
			this.lblTrackLabelSwap = new System.Windows.Forms.Label();
			this.pnlVolume = new System.Windows.Forms.Panel();
			this.btnPlus = new LorviDor.IpdButton();
			this.btnMinus = new LorviDor.IpdButton();
			this.lblTrackLabelVolume = new System.Windows.Forms.Label();
			this.numMax = new System.Windows.Forms.NumericUpDown();
			this.numMin = new System.Windows.Forms.NumericUpDown();
			this.btnSelectLocators = new LorviDor.IpdButton();
			this.btnSelectGPI = new LorviDor.IpdButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.timerLoop = new System.Windows.Forms.Timer(this.components);
			this.mnuAVH = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitDeleteElement = new System.Windows.Forms.ToolStripMenuItem();
			this.mitRenameElement = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitAddSwapElement = new System.Windows.Forms.ToolStripMenuItem();
			this.mitModifySwapElement = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDeleteSwapElement = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSettingsElement = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuElement = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitFitToContentElement = new System.Windows.Forms.ToolStripMenuItem();
			this.mitReplaceSettingsElement = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitResyncAVElement = new System.Windows.Forms.ToolStripMenuItem();
			this.mitResyncVAElement = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSetTimecodeslipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSelectCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mitReplaceBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSetSpeed = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZoom = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitAddSwapZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.mitModifySwapZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDeleteSwapZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFitToContentZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSettingsZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTrack = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitAddLoc = new System.Windows.Forms.ToolStripMenuItem();
			this.mitModLoc = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDelLoc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.mitAddGpi = new System.Windows.Forms.ToolStripMenuItem();
			this.mitModGpi = new System.Windows.Forms.ToolStripMenuItem();
			this.mitDelGpi = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAudioLevels = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mitResetTrack = new System.Windows.Forms.ToolStripMenuItem();
			this.mitResetClip = new System.Windows.Forms.ToolStripMenuItem();
			this.mitResetAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mitFitAudio = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mitSettingsAudio = new System.Windows.Forms.ToolStripMenuItem();
			this.timerModifierKeys = new System.Windows.Forms.Timer(this.components);
			this.panelRender = new TleView.TlePanel();
			this.textBoxNumPad = new System.Windows.Forms.TextBox();
			this.panelMute = new TleView.TlePanel();
			this.panelScrollZoom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.panelTop.SuspendLayout();
			this.ipdPanel1.SuspendLayout();
			this.pnlFX.SuspendLayout();
			this.pnlTransport.SuspendLayout();
			this.pnlEditButtons.SuspendLayout();
			this.ipdMenuStrip1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.pnlSwap.SuspendLayout();
			this.pnlVolume.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
			this.mnuElement.SuspendLayout();
			this.mnuZoom.SuspendLayout();
			this.mnuTrack.SuspendLayout();
			this.mnuAudioLevels.SuspendLayout();
			this.panelRender.SuspendLayout();
			this.SuspendLayout();
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hScrollBar1.Location = new System.Drawing.Point(104, 0);
			this.hScrollBar1.Maximum = 300;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(974, 16);
			this.hScrollBar1.TabIndex = 0;
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// panelScrollZoom
			// 
			this.panelScrollZoom.Controls.Add(this.hScrollBar1);
			this.panelScrollZoom.Controls.Add(this.trackBar1);
			this.panelScrollZoom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelScrollZoom.Location = new System.Drawing.Point(75, 460);
			this.panelScrollZoom.Name = "panelScrollZoom";
			this.panelScrollZoom.Size = new System.Drawing.Size(1078, 16);
			this.panelScrollZoom.TabIndex = 3;
			// 
			// trackBar1
			// 
			this.trackBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.trackBar1.LargeChange = 1;
			this.trackBar1.Location = new System.Drawing.Point(0, 0);
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(104, 16);
			this.trackBar1.TabIndex = 2;
			this.trackBar1.TabStop = false;
			this.trackBar1.eMouseScroll += new System.EventHandler<TleScrollEventArgs>(this.panelRender_eMouseScroll);
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			this.trackBar1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelRender_PreviewKeyDown);
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.dEBUGtextBoxChecksumDiffDBGUI);
			this.panelTop.Controls.Add(this.dEBUGtextBoxChecksumDiffXTDB);
			this.panelTop.Controls.Add(this.lblTimeLineVarID);
			this.panelTop.Controls.Add(this.tbLsmId);
			this.panelTop.Controls.Add(this.tcMarkOut);
			this.panelTop.Controls.Add(this.ipdPanel1);
			this.panelTop.Controls.Add(this.pnlFX);
			this.panelTop.Controls.Add(this.lblTimeLineName);
			this.panelTop.Controls.Add(this.lblOnAir);
			this.panelTop.Controls.Add(this.lblTLEffDuration);
			this.panelTop.Controls.Add(this.lblExtRemChange);
			this.panelTop.Controls.Add(this.lblExtNowLine);
			this.panelTop.Controls.Add(this.pnlTransport);
			this.panelTop.Controls.Add(this.tcNowLine);
			this.panelTop.Controls.Add(this.tcMarkDur);
			this.panelTop.Controls.Add(this.tcMarkIn);
			this.panelTop.Controls.Add(this.pnlEditButtons);
			this.panelTop.Controls.Add(this.ipdMenuStrip1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(2, 2);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(1238, 54);
			this.panelTop.TabIndex = 4;
			this.panelTop.Click += new System.EventHandler(this.control_Click);
			this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			// 
			// dEBUGtextBoxChecksumDiffDBGUI
			// 
			this.dEBUGtextBoxChecksumDiffDBGUI.Location = new System.Drawing.Point(1163, 28);
			this.dEBUGtextBoxChecksumDiffDBGUI.Name = "dEBUGtextBoxChecksumDiffDBGUI";
			this.dEBUGtextBoxChecksumDiffDBGUI.ReadOnly = true;
			this.dEBUGtextBoxChecksumDiffDBGUI.Size = new System.Drawing.Size(29, 20);
			this.dEBUGtextBoxChecksumDiffDBGUI.TabIndex = 14;
			this.dEBUGtextBoxChecksumDiffDBGUI.Visible = false;
			// 
			// dEBUGtextBoxChecksumDiffXTDB
			// 
			this.dEBUGtextBoxChecksumDiffXTDB.Location = new System.Drawing.Point(1163, 6);
			this.dEBUGtextBoxChecksumDiffXTDB.Name = "dEBUGtextBoxChecksumDiffXTDB";
			this.dEBUGtextBoxChecksumDiffXTDB.ReadOnly = true;
			this.dEBUGtextBoxChecksumDiffXTDB.Size = new System.Drawing.Size(29, 20);
			this.dEBUGtextBoxChecksumDiffXTDB.TabIndex = 14;
			this.dEBUGtextBoxChecksumDiffXTDB.Visible = false;
			// 
			// lblTimeLineVarID
			// 
			this.lblTimeLineVarID.AutoPaintButton = true;
			this.lblTimeLineVarID.BackColor = System.Drawing.Color.Transparent;
			this.lblTimeLineVarID.BackGroundColorFrom = System.Drawing.Color.DimGray;
			this.lblTimeLineVarID.BackGroundColorTo = System.Drawing.Color.LightGray;
			this.lblTimeLineVarID.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblTimeLineVarID.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
			this.lblTimeLineVarID.IndexImage = -1;
			this.lblTimeLineVarID.LabelForeColor = System.Drawing.Color.White;
			this.lblTimeLineVarID.Location = new System.Drawing.Point(475, 31);
			this.lblTimeLineVarID.MyImageList = null;
			this.lblTimeLineVarID.Name = "lblTimeLineVarID";
			this.lblTimeLineVarID.Radius = 5;
			this.lblTimeLineVarID.Size = new System.Drawing.Size(128, 18);
			this.lblTimeLineVarID.TabIndex = 13;
			this.lblTimeLineVarID.TabStop = false;
			this.lblTimeLineVarID.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
			this.lblTimeLineVarID.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
			// 
			// tbLsmId
			// 
			this.tbLsmId.AccessibleDescription = "MaskedEdit TextBox";
			this.tbLsmId.AccessibleName = "MaskedEditBox";
			this.tbLsmId.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
			this.tbLsmId.Culture = new System.Globalization.CultureInfo("");
			this.tbLsmId.EditingControlDataGridView = null;
			this.tbLsmId.EditingControlFormattedValue = "";
			this.tbLsmId.EditingControlRowIndex = 0;
			this.tbLsmId.EditingControlValueChanged = true;
			this.tbLsmId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tbLsmId.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.tbLsmId.Location = new System.Drawing.Point(613, 29);
			this.tbLsmId.Mask = "00/00";
			this.tbLsmId.maskType = LorviDor.IpdMaskedColumn.MaskedTextBoxColumn.MaskType.LSM_ID;
			this.tbLsmId.Name = "tbLsmId";
			this.tbLsmId.Size = new System.Drawing.Size(60, 20);
			this.tbLsmId.TabIndex = 11;
			this.tbLsmId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLsmId.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.tbLsmId.VideoFormat = 0;
			this.tbLsmId.GotFocus += new System.EventHandler(this.tbLsmId_GotFocus);
			this.tbLsmId.LostFocus += new System.EventHandler(this.tbLsmId_LostFocus);
			this.tbLsmId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLsmId_KeyDown);
			// 
			// tcMarkOut
			// 
			this.tcMarkOut.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkOut.AcceptNullDateTime = false;
			this.tcMarkOut.ActiveShortCut = true;
			this.tcMarkOut.AllowEditDate = true;
			this.tcMarkOut.AllowEditTC = true;
			this.tcMarkOut.AllowEditType = true;
			this.tcMarkOut.AutoChangeDateNearMidnight = false;
			this.tcMarkOut.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkOut.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkOut.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcMarkOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tcMarkOut.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcMarkOut.ForceSetValueEvenEditMode = false;
			this.tcMarkOut.GoToTCWhenLoosingFocus = false;
			this.tcMarkOut.IsADuration = false;
			this.tcMarkOut.IsDisplayNull = false;
			this.tcMarkOut.Location = new System.Drawing.Point(227, 31);
			this.tcMarkOut.Name = "tcMarkOut";
			this.tcMarkOut.NextControlToFocus = null;
			this.tcMarkOut.PreviousControlToFocus = null;
			this.tcMarkOut.SetSmallSize = false;
			this.tcMarkOut.ShouldTabAfterEnter = false;
			this.tcMarkOut.ShouldTabAfterTab = true;
			this.tcMarkOut.ShouldValidateValueOnExit = true;
			this.tcMarkOut.Size = new System.Drawing.Size(108, 18);
			this.tcMarkOut.TabIndex = 3;
			this.tcMarkOut.TabStop = false;
			this.tcMarkOut.Tag = "REPLACE";
			this.tcMarkOut.UseStandartColorDependingTCType = false;
			this.tcMarkOut.MouseEnter += new System.EventHandler(this.tcMarkIn_MouseEnter);
			this.tcMarkOut.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcMarkOut_GotoTC);
			// 
			// ipdPanel1
			// 
			this.ipdPanel1.AutoPaintButton = true;
			this.ipdPanel1.BackColor = System.Drawing.Color.Transparent;
			this.ipdPanel1.BackGroundColorFrom = System.Drawing.Color.Silver;
			this.ipdPanel1.BackGroundColorTo = System.Drawing.Color.Silver;
			this.ipdPanel1.Controls.Add(this.btnNextLoc);
			this.ipdPanel1.Controls.Add(this.btnPrevLoc);
			this.ipdPanel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ipdPanel1.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.ipdPanel1.IndexImage = -1;
			this.ipdPanel1.Location = new System.Drawing.Point(704, 3);
			this.ipdPanel1.MyImageList = null;
			this.ipdPanel1.Name = "ipdPanel1";
			this.ipdPanel1.PanelForeColor = System.Drawing.Color.Black;
			this.ipdPanel1.Radius = ((uint)(16u));
			this.ipdPanel1.Size = new System.Drawing.Size(91, 26);
			this.ipdPanel1.TabIndex = 10;
			this.ipdPanel1.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.ipdPanel1.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// btnNextLoc
			// 
			this.btnNextLoc.AutoCheck = false;
			this.btnNextLoc.AutoPaintButton = true;
			this.btnNextLoc.BackColor = System.Drawing.Color.Transparent;
			this.btnNextLoc.ButtonColorFrom = System.Drawing.Color.White;
			this.btnNextLoc.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnNextLoc.Checked = false;
			this.btnNextLoc.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnNextLoc.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnNextLoc.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnNextLoc.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnNextLoc.EnabledColorTo = System.Drawing.Color.White;
			this.btnNextLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnNextLoc.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.btnNextLoc.ForeColorButton = System.Drawing.Color.Black;
			this.btnNextLoc.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnNextLoc.IndexImageChecked = 26;
			this.btnNextLoc.IndexImageDisable = 26;
			this.btnNextLoc.IndexImageEnable = 54;
			this.btnNextLoc.IndexImageMouseHover = 26;
			this.btnNextLoc.LinkSurroundToAutoCheck = false;
			this.btnNextLoc.Location = new System.Drawing.Point(46, 1);
			this.btnNextLoc.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
			this.btnNextLoc.MyImageList = null;
			this.btnNextLoc.Name = "btnNextLoc";
			this.btnNextLoc.NextControlToFocus = null;
			this.btnNextLoc.PreviousControlToFocus = null;
			this.btnNextLoc.RadiusButton = ((float)(10f));
			this.btnNextLoc.ResizeSurroundedButton = 4;
			this.btnNextLoc.ShowFocus = true;
			this.btnNextLoc.Size = new System.Drawing.Size(36, 25);
			this.btnNextLoc.SpaceSeparator = false;
			this.btnNextLoc.Surround = false;
			this.btnNextLoc.SurroundAllow = false;
			this.btnNextLoc.SurroundColor = System.Drawing.Color.Empty;
			this.btnNextLoc.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnNextLoc.TabIndex = 0;
			this.btnNextLoc.TabStop = false;
			this.btnNextLoc.Tag = "REPLACE";
			this.btnNextLoc.Text = "> V";
			this.btnNextLoc.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnNextLoc.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnNextLoc.TextButton = "> V";
			this.btnNextLoc.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnNextLoc.Click += new System.EventHandler(this.btnNextLoc_Click);
			// 
			// btnPrevLoc
			// 
			this.btnPrevLoc.AutoCheck = false;
			this.btnPrevLoc.AutoPaintButton = true;
			this.btnPrevLoc.BackColor = System.Drawing.Color.Transparent;
			this.btnPrevLoc.ButtonColorFrom = System.Drawing.Color.White;
			this.btnPrevLoc.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnPrevLoc.Checked = false;
			this.btnPrevLoc.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnPrevLoc.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPrevLoc.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnPrevLoc.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnPrevLoc.EnabledColorTo = System.Drawing.Color.White;
			this.btnPrevLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnPrevLoc.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.btnPrevLoc.ForeColorButton = System.Drawing.Color.Black;
			this.btnPrevLoc.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnPrevLoc.IndexImageChecked = 4;
			this.btnPrevLoc.IndexImageDisable = 36;
			this.btnPrevLoc.IndexImageEnable = 4;
			this.btnPrevLoc.IndexImageMouseHover = 4;
			this.btnPrevLoc.LinkSurroundToAutoCheck = false;
			this.btnPrevLoc.Location = new System.Drawing.Point(10, 1);
			this.btnPrevLoc.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
			this.btnPrevLoc.MyImageList = null;
			this.btnPrevLoc.Name = "btnPrevLoc";
			this.btnPrevLoc.NextControlToFocus = null;
			this.btnPrevLoc.PreviousControlToFocus = null;
			this.btnPrevLoc.RadiusButton = ((float)(10f));
			this.btnPrevLoc.ResizeSurroundedButton = 4;
			this.btnPrevLoc.ShowFocus = true;
			this.btnPrevLoc.Size = new System.Drawing.Size(36, 25);
			this.btnPrevLoc.SpaceSeparator = false;
			this.btnPrevLoc.Surround = false;
			this.btnPrevLoc.SurroundAllow = false;
			this.btnPrevLoc.SurroundColor = System.Drawing.Color.Empty;
			this.btnPrevLoc.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnPrevLoc.TabIndex = 0;
			this.btnPrevLoc.TabStop = false;
			this.btnPrevLoc.Tag = "REPLACE";
			this.btnPrevLoc.Text = "V <";
			this.btnPrevLoc.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnPrevLoc.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnPrevLoc.TextButton = "V <";
			this.btnPrevLoc.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnPrevLoc.Click += new System.EventHandler(this.btnPrevLoc_Click);
			// 
			// pnlFX
			// 
			this.pnlFX.AutoPaintButton = true;
			this.pnlFX.BackColor = System.Drawing.Color.Transparent;
			this.pnlFX.BackGroundColorFrom = System.Drawing.Color.Silver;
			this.pnlFX.BackGroundColorTo = System.Drawing.Color.Silver;
			this.pnlFX.Controls.Add(this.chkAFX);
			this.pnlFX.Controls.Add(this.btnDelFX);
			this.pnlFX.Controls.Add(this.chkVFX);
			this.pnlFX.Controls.Add(this.btnAddFX);
			this.pnlFX.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.pnlFX.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.pnlFX.IndexImage = -1;
			this.pnlFX.Location = new System.Drawing.Point(573, 3);
			this.pnlFX.MyImageList = null;
			this.pnlFX.Name = "pnlFX";
			this.pnlFX.PanelForeColor = System.Drawing.Color.Black;
			this.pnlFX.Radius = ((uint)(16u));
			this.pnlFX.Size = new System.Drawing.Size(125, 26);
			this.pnlFX.TabIndex = 10;
			this.pnlFX.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.pnlFX.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// chkAFX
			// 
			this.chkAFX.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.chkAFX.Location = new System.Drawing.Point(84, 13);
			this.chkAFX.Name = "chkAFX";
			this.chkAFX.Size = new System.Drawing.Size(50, 13);
			this.chkAFX.TabIndex = 1;
			this.chkAFX.Tag = "REPLACE";
			this.chkAFX.Text = "AFX";
			this.chkAFX.UseVisualStyleBackColor = true;
			// 
			// btnDelFX
			// 
			this.btnDelFX.AutoCheck = false;
			this.btnDelFX.AutoPaintButton = true;
			this.btnDelFX.BackColor = System.Drawing.Color.Transparent;
			this.btnDelFX.ButtonColorFrom = System.Drawing.Color.White;
			this.btnDelFX.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnDelFX.Checked = false;
			this.btnDelFX.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnDelFX.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDelFX.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnDelFX.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnDelFX.EnabledColorTo = System.Drawing.Color.White;
			this.btnDelFX.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnDelFX.ForeColorButton = System.Drawing.Color.Black;
			this.btnDelFX.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnDelFX.IndexImageChecked = 26;
			this.btnDelFX.IndexImageDisable = 26;
			this.btnDelFX.IndexImageEnable = 54;
			this.btnDelFX.IndexImageMouseHover = 26;
			this.btnDelFX.LinkSurroundToAutoCheck = false;
			this.btnDelFX.Location = new System.Drawing.Point(45, 1);
			this.btnDelFX.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnDelFX.MyImageList = this.imageList1;
			this.btnDelFX.Name = "btnDelFX";
			this.btnDelFX.NextControlToFocus = null;
			this.btnDelFX.PreviousControlToFocus = null;
			this.btnDelFX.RadiusButton = ((float)(10f));
			this.btnDelFX.ResizeSurroundedButton = 4;
			this.btnDelFX.ShowFocus = true;
			this.btnDelFX.Size = new System.Drawing.Size(36, 25);
			this.btnDelFX.SpaceSeparator = false;
			this.btnDelFX.Surround = false;
			this.btnDelFX.SurroundAllow = false;
			this.btnDelFX.SurroundColor = System.Drawing.Color.Empty;
			this.btnDelFX.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnDelFX.TabIndex = 0;
			this.btnDelFX.TabStop = false;
			this.btnDelFX.Tag = "REPLACE";
			this.btnDelFX.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnDelFX.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnDelFX.TextButton = "";
			this.btnDelFX.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnDelFX.Click += new System.EventHandler(this.btnDelFX_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ADD_FX.png");
			this.imageList1.Images.SetKeyName(1, "filesave.png");
			this.imageList1.Images.SetKeyName(2, "voice-support.png");
			this.imageList1.Images.SetKeyName(3, "ADD_EDIT.png");
			this.imageList1.Images.SetKeyName(4, "ADD_FX.png");
			this.imageList1.Images.SetKeyName(5, "BLANKFILL_OFF.png");
			this.imageList1.Images.SetKeyName(6, "BLANKFILL_ON.png");
			this.imageList1.Images.SetKeyName(7, "DEL_BET_MARKS.png");
			this.imageList1.Images.SetKeyName(8, "EXTEND.png");
			this.imageList1.Images.SetKeyName(9, "G1_Track.png");
			this.imageList1.Images.SetKeyName(10, "G2_Track.png");
			this.imageList1.Images.SetKeyName(11, "G3_Track.png");
			this.imageList1.Images.SetKeyName(12, "G4_Track.png");
			this.imageList1.Images.SetKeyName(13, "highlight.png");
			this.imageList1.Images.SetKeyName(14, "INSERT.png");
			this.imageList1.Images.SetKeyName(15, "INSERT_red.png");
			this.imageList1.Images.SetKeyName(16, "MARK_CLIP.png");
			this.imageList1.Images.SetKeyName(17, "MARK_IN.png");
			this.imageList1.Images.SetKeyName(18, "MARK_OUT.png");
			this.imageList1.Images.SetKeyName(19, "OVERWRITE.png");
			this.imageList1.Images.SetKeyName(20, "OVERWRITE_blue.png");
			this.imageList1.Images.SetKeyName(21, "OVERWRITE_red.png");
			this.imageList1.Images.SetKeyName(22, "REC.png");
			this.imageList1.Images.SetKeyName(23, "recue.png");
			this.imageList1.Images.SetKeyName(24, "redo.png");
			this.imageList1.Images.SetKeyName(25, "REMOVE_BLANK.png");
			this.imageList1.Images.SetKeyName(26, "REMOVE_FX.png");
			this.imageList1.Images.SetKeyName(27, "REMOVE_MARKS.png");
			this.imageList1.Images.SetKeyName(28, "SELECT_CLIPS.png");
			this.imageList1.Images.SetKeyName(29, "SPEAKER_MUTE.png");
			this.imageList1.Images.SetKeyName(30, "SPEAKER_ON.png");
			this.imageList1.Images.SetKeyName(31, "SWAP1.png");
			this.imageList1.Images.SetKeyName(32, "SWAP2.png");
			this.imageList1.Images.SetKeyName(33, "undo.png");
			this.imageList1.Images.SetKeyName(34, "V_Track.png");
			this.imageList1.Images.SetKeyName(35, "ADD_EDIT_disable.png");
			this.imageList1.Images.SetKeyName(36, "ADD_FX_disable.png");
			this.imageList1.Images.SetKeyName(37, "BLANKFILL_OFF_disable.png");
			this.imageList1.Images.SetKeyName(38, "BLANKFILL_ON_disable.png");
			this.imageList1.Images.SetKeyName(39, "DEL_BET_MARKS_disable.png");
			this.imageList1.Images.SetKeyName(40, "EXTEND_disable.png");
			this.imageList1.Images.SetKeyName(41, "highlight_disable.png");
			this.imageList1.Images.SetKeyName(42, "INSERT_disable.png");
			this.imageList1.Images.SetKeyName(43, "INSERT_red_disable.png");
			this.imageList1.Images.SetKeyName(44, "MARK_CLIP_disable.png");
			this.imageList1.Images.SetKeyName(45, "MARK_IN_disable.png");
			this.imageList1.Images.SetKeyName(46, "MARK_OUT_disable.png");
			this.imageList1.Images.SetKeyName(47, "OVERWRITE_blue_disable.png");
			this.imageList1.Images.SetKeyName(48, "OVERWRITE_disable.png");
			this.imageList1.Images.SetKeyName(49, "OVERWRITE_red_disable.png");
			this.imageList1.Images.SetKeyName(50, "REC_disable.png");
			this.imageList1.Images.SetKeyName(51, "recue_disable.png");
			this.imageList1.Images.SetKeyName(52, "redo_disable.png");
			this.imageList1.Images.SetKeyName(53, "REMOVE_BLANK_disable.png");
			this.imageList1.Images.SetKeyName(54, "REMOVE_FX_disable.png");
			this.imageList1.Images.SetKeyName(55, "REMOVE_MARKS_disable.png");
			this.imageList1.Images.SetKeyName(56, "SELECT_CLIPS_disable.png");
			this.imageList1.Images.SetKeyName(57, "SPEAKER_MUTE_disable.png");
			this.imageList1.Images.SetKeyName(58, "SPEAKER_ON_disable.png");
			this.imageList1.Images.SetKeyName(59, "SWAP1_disable.png");
			this.imageList1.Images.SetKeyName(60, "SWAP2_disable.png");
			this.imageList1.Images.SetKeyName(61, "undo_disable.png");
			this.imageList1.Images.SetKeyName(62, "MATCH_FRAME.png");
			this.imageList1.Images.SetKeyName(63, "NEXT_CUE.png");
			this.imageList1.Images.SetKeyName(64, "PREV_CUE.png");
			this.imageList1.Images.SetKeyName(65, "ControlPanel_transport_clear_disable.png");
			this.imageList1.Images.SetKeyName(66, "ControlPanel_transport_ff_disable.png");
			this.imageList1.Images.SetKeyName(67, "ControlPanel_transport_goto_IN_disable.png");
			this.imageList1.Images.SetKeyName(68, "ControlPanel_transport_goto_OUT_disable.png");
			this.imageList1.Images.SetKeyName(69, "ControlPanel_transport_pause_disable.png");
			this.imageList1.Images.SetKeyName(70, "ControlPanel_transport_play_disable.png");
			this.imageList1.Images.SetKeyName(71, "ControlPanel_transport_rew_disable.png");
			this.imageList1.Images.SetKeyName(72, "ControlPanel_transport_clear_actif.png");
			this.imageList1.Images.SetKeyName(73, "ControlPanel_transport_ff_actif.png");
			this.imageList1.Images.SetKeyName(74, "ControlPanel_transport_goto_IN_actif.png");
			this.imageList1.Images.SetKeyName(75, "ControlPanel_transport_goto_OUT_actif.png");
			this.imageList1.Images.SetKeyName(76, "ControlPanel_transport_pause_actif.png");
			this.imageList1.Images.SetKeyName(77, "ControlPanel_transport_play_actif.png");
			this.imageList1.Images.SetKeyName(78, "ControlPanel_transport_rew_actif.png");
			this.imageList1.Images.SetKeyName(79, "EXTEND_SLOW.png");
			this.imageList1.Images.SetKeyName(80, "MATCH_FRAME_REPLACE.png");
			// 
			// chkVFX
			// 
			this.chkVFX.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.chkVFX.Location = new System.Drawing.Point(84, 0);
			this.chkVFX.Name = "chkVFX";
			this.chkVFX.Size = new System.Drawing.Size(50, 13);
			this.chkVFX.TabIndex = 1;
			this.chkVFX.Tag = "REPLACE";
			this.chkVFX.Text = "VFX";
			this.chkVFX.UseVisualStyleBackColor = true;
			// 
			// btnAddFX
			// 
			this.btnAddFX.AutoCheck = false;
			this.btnAddFX.AutoPaintButton = true;
			this.btnAddFX.BackColor = System.Drawing.Color.Transparent;
			this.btnAddFX.ButtonColorFrom = System.Drawing.Color.White;
			this.btnAddFX.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnAddFX.Checked = false;
			this.btnAddFX.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnAddFX.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAddFX.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnAddFX.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnAddFX.EnabledColorTo = System.Drawing.Color.White;
			this.btnAddFX.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnAddFX.ForeColorButton = System.Drawing.Color.Black;
			this.btnAddFX.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnAddFX.IndexImageChecked = 4;
			this.btnAddFX.IndexImageDisable = 36;
			this.btnAddFX.IndexImageEnable = 4;
			this.btnAddFX.IndexImageMouseHover = 4;
			this.btnAddFX.LinkSurroundToAutoCheck = false;
			this.btnAddFX.Location = new System.Drawing.Point(9, 1);
			this.btnAddFX.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnAddFX.MyImageList = this.imageList1;
			this.btnAddFX.Name = "btnAddFX";
			this.btnAddFX.NextControlToFocus = null;
			this.btnAddFX.PreviousControlToFocus = null;
			this.btnAddFX.RadiusButton = ((float)(10f));
			this.btnAddFX.ResizeSurroundedButton = 4;
			this.btnAddFX.ShowFocus = true;
			this.btnAddFX.Size = new System.Drawing.Size(36, 25);
			this.btnAddFX.SpaceSeparator = false;
			this.btnAddFX.Surround = false;
			this.btnAddFX.SurroundAllow = false;
			this.btnAddFX.SurroundColor = System.Drawing.Color.Empty;
			this.btnAddFX.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnAddFX.TabIndex = 0;
			this.btnAddFX.TabStop = false;
			this.btnAddFX.Tag = "REPLACE";
			this.btnAddFX.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnAddFX.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnAddFX.TextButton = "";
			this.btnAddFX.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnAddFX.Click += new System.EventHandler(this.btnAddFX_Click);
			// 
			// lblTimeLineName
			// 
			this.lblTimeLineName.AutoPaintButton = true;
			this.lblTimeLineName.BackColor = System.Drawing.Color.Transparent;
			this.lblTimeLineName.BackGroundColorFrom = System.Drawing.Color.DimGray;
			this.lblTimeLineName.BackGroundColorTo = System.Drawing.Color.LightGray;
			this.lblTimeLineName.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblTimeLineName.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
			this.lblTimeLineName.IndexImage = -1;
			this.lblTimeLineName.LabelForeColor = System.Drawing.Color.White;
			this.lblTimeLineName.Location = new System.Drawing.Point(341, 31);
			this.lblTimeLineName.MyImageList = null;
			this.lblTimeLineName.Name = "lblTimeLineName";
			this.lblTimeLineName.Radius = 5;
			this.lblTimeLineName.Size = new System.Drawing.Size(128, 18);
			this.lblTimeLineName.TabIndex = 9;
			this.lblTimeLineName.TabStop = false;
			this.lblTimeLineName.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
			this.lblTimeLineName.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
			// 
			// lblOnAir
			// 
			this.lblOnAir.AutoPaintButton = true;
			this.lblOnAir.BackColor = System.Drawing.Color.Transparent;
			this.lblOnAir.BackGroundColorFrom = System.Drawing.Color.LightBlue;
			this.lblOnAir.BackGroundColorTo = System.Drawing.Color.DarkBlue;
			this.lblOnAir.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblOnAir.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
			this.lblOnAir.IndexImage = -1;
			this.lblOnAir.LabelForeColor = System.Drawing.Color.Black;
			this.lblOnAir.Location = new System.Drawing.Point(1078, 6);
			this.lblOnAir.MyImageList = null;
			this.lblOnAir.Name = "lblOnAir";
			this.lblOnAir.Radius = 5;
			this.lblOnAir.Size = new System.Drawing.Size(70, 20);
			this.lblOnAir.TabIndex = 4;
			this.lblOnAir.Text = "ON AIR";
			this.lblOnAir.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
			this.lblOnAir.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
			this.lblOnAir.Click += new System.EventHandler(this.btnOnAIr_Click);
			// 
			// lblTLEffDuration
			// 
			this.lblTLEffDuration.BackColor = System.Drawing.Color.Transparent;
			this.lblTLEffDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblTLEffDuration.ForeColor = System.Drawing.Color.Black;
			this.lblTLEffDuration.Location = new System.Drawing.Point(985, 31);
			this.lblTLEffDuration.Name = "lblTLEffDuration";
			this.lblTLEffDuration.Size = new System.Drawing.Size(110, 18);
			this.lblTLEffDuration.TabIndex = 6;
			this.lblTLEffDuration.Text = "00:00:00:00";
			this.lblTLEffDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTLEffDuration.Click += new System.EventHandler(this.control_Click);
			this.lblTLEffDuration.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			// 
			// lblExtRemChange
			// 
			this.lblExtRemChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblExtRemChange.ForeColor = System.Drawing.Color.Sienna;
			this.lblExtRemChange.Location = new System.Drawing.Point(898, 31);
			this.lblExtRemChange.Name = "lblExtRemChange";
			this.lblExtRemChange.Size = new System.Drawing.Size(110, 18);
			this.lblExtRemChange.TabIndex = 6;
			this.lblExtRemChange.Text = "--:--:--:--";
			this.lblExtRemChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblExtRemChange.Visible = false;
			this.lblExtRemChange.Click += new System.EventHandler(this.control_Click);
			this.lblExtRemChange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			// 
			// lblExtNowLine
			// 
			this.lblExtNowLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblExtNowLine.ForeColor = System.Drawing.Color.Gold;
			this.lblExtNowLine.Location = new System.Drawing.Point(793, 31);
			this.lblExtNowLine.Name = "lblExtNowLine";
			this.lblExtNowLine.Size = new System.Drawing.Size(110, 18);
			this.lblExtNowLine.TabIndex = 6;
			this.lblExtNowLine.Text = "--:--:--:--";
			this.lblExtNowLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblExtNowLine.Visible = false;
			this.lblExtNowLine.Click += new System.EventHandler(this.control_Click);
			this.lblExtNowLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			// 
			// pnlTransport
			// 
			this.pnlTransport.AutoPaintButton = true;
			this.pnlTransport.BackColor = System.Drawing.Color.Transparent;
			this.pnlTransport.BackGroundColorFrom = System.Drawing.Color.Silver;
			this.pnlTransport.BackGroundColorTo = System.Drawing.Color.Silver;
			this.pnlTransport.Controls.Add(this.btnMakeClip);
			this.pnlTransport.Controls.Add(this.btnRec);
			this.pnlTransport.Controls.Add(this.btnRecue);
			this.pnlTransport.Controls.Add(this.btnPause);
			this.pnlTransport.Controls.Add(this.btnPlay);
			this.pnlTransport.Controls.Add(this.btnAVH);
			this.pnlTransport.Controls.Add(this.btnSaveLayout);
			this.pnlTransport.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.pnlTransport.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.pnlTransport.IndexImage = -1;
			this.pnlTransport.Location = new System.Drawing.Point(801, 3);
			this.pnlTransport.MyImageList = null;
			this.pnlTransport.Name = "pnlTransport";
			this.pnlTransport.PanelForeColor = System.Drawing.Color.Black;
			this.pnlTransport.Radius = ((uint)(16u));
			this.pnlTransport.Size = new System.Drawing.Size(256, 26);
			this.pnlTransport.TabIndex = 5;
			this.pnlTransport.Tag = "";
			this.pnlTransport.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.pnlTransport.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			this.pnlTransport.Click += new System.EventHandler(this.control_Click);
			this.pnlTransport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			// 
			// btnMakeClip
			// 
			this.btnMakeClip.AutoCheck = false;
			this.btnMakeClip.AutoPaintButton = true;
			this.btnMakeClip.BackColor = System.Drawing.Color.Transparent;
			this.btnMakeClip.ButtonColorFrom = System.Drawing.Color.White;
			this.btnMakeClip.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnMakeClip.Checked = false;
			this.btnMakeClip.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnMakeClip.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMakeClip.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnMakeClip.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMakeClip.EnabledColorTo = System.Drawing.Color.White;
			this.btnMakeClip.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnMakeClip.ForeColorButton = System.Drawing.Color.Black;
			this.btnMakeClip.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnMakeClip.IndexImageChecked = 32;
			this.btnMakeClip.IndexImageDisable = 50;
			this.btnMakeClip.IndexImageEnable = 32;
			this.btnMakeClip.IndexImageMouseHover = 32;
			this.btnMakeClip.LinkSurroundToAutoCheck = false;
			this.btnMakeClip.Location = new System.Drawing.Point(171, 1);
			this.btnMakeClip.Margin = new System.Windows.Forms.Padding(0, 0, 27, 0);
			this.btnMakeClip.MyImageList = this.imageList1;
			this.btnMakeClip.Name = "btnMakeClip";
			this.btnMakeClip.NextControlToFocus = null;
			this.btnMakeClip.PreviousControlToFocus = null;
			this.btnMakeClip.RadiusButton = ((float)(10f));
			this.btnMakeClip.ResizeSurroundedButton = 4;
			this.btnMakeClip.ShowFocus = true;
			this.btnMakeClip.Size = new System.Drawing.Size(36, 25);
			this.btnMakeClip.SpaceSeparator = false;
			this.btnMakeClip.Surround = false;
			this.btnMakeClip.SurroundAllow = false;
			this.btnMakeClip.SurroundColor = System.Drawing.Color.Empty;
			this.btnMakeClip.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnMakeClip.TabIndex = 5;
			this.btnMakeClip.TabStop = false;
			this.btnMakeClip.Tag = "REPLACE";
			this.btnMakeClip.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnMakeClip.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnMakeClip.TextButton = "";
			this.btnMakeClip.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnMakeClip.Click += new System.EventHandler(this.btnMakeClip_Click);
			// 
			// btnRec
			// 
			this.btnRec.AutoCheck = false;
			this.btnRec.AutoPaintButton = true;
			this.btnRec.BackColor = System.Drawing.Color.Transparent;
			this.btnRec.ButtonColorFrom = System.Drawing.Color.White;
			this.btnRec.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnRec.Checked = false;
			this.btnRec.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnRec.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRec.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnRec.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnRec.EnabledColorTo = System.Drawing.Color.White;
			this.btnRec.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnRec.ForeColorButton = System.Drawing.Color.Black;
			this.btnRec.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnRec.IndexImageChecked = 22;
			this.btnRec.IndexImageDisable = 50;
			this.btnRec.IndexImageEnable = 22;
			this.btnRec.IndexImageMouseHover = 22;
			this.btnRec.LinkSurroundToAutoCheck = false;
			this.btnRec.Location = new System.Drawing.Point(133, 1);
			this.btnRec.Margin = new System.Windows.Forms.Padding(0, 0, 27, 0);
			this.btnRec.MyImageList = this.imageList1;
			this.btnRec.Name = "btnRec";
			this.btnRec.NextControlToFocus = null;
			this.btnRec.PreviousControlToFocus = null;
			this.btnRec.RadiusButton = ((float)(10f));
			this.btnRec.ResizeSurroundedButton = 4;
			this.btnRec.ShowFocus = true;
			this.btnRec.Size = new System.Drawing.Size(36, 25);
			this.btnRec.SpaceSeparator = false;
			this.btnRec.Surround = false;
			this.btnRec.SurroundAllow = false;
			this.btnRec.SurroundColor = System.Drawing.Color.Empty;
			this.btnRec.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnRec.TabIndex = 0;
			this.btnRec.TabStop = false;
			this.btnRec.Tag = "REPLACE";
			this.btnRec.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnRec.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnRec.TextButton = "";
			this.btnRec.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnRec.Click += new System.EventHandler(this.btnRec_Click);
			// 
			// btnRecue
			// 
			this.btnRecue.AutoCheck = false;
			this.btnRecue.AutoPaintButton = true;
			this.btnRecue.BackColor = System.Drawing.Color.Transparent;
			this.btnRecue.ButtonColorFrom = System.Drawing.Color.White;
			this.btnRecue.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnRecue.Checked = false;
			this.btnRecue.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnRecue.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRecue.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnRecue.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnRecue.EnabledColorTo = System.Drawing.Color.White;
			this.btnRecue.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnRecue.ForeColorButton = System.Drawing.Color.Black;
			this.btnRecue.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnRecue.IndexImageChecked = 23;
			this.btnRecue.IndexImageDisable = 51;
			this.btnRecue.IndexImageEnable = 23;
			this.btnRecue.IndexImageMouseHover = 23;
			this.btnRecue.LinkSurroundToAutoCheck = false;
			this.btnRecue.Location = new System.Drawing.Point(9, 1);
			this.btnRecue.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnRecue.MyImageList = this.imageList1;
			this.btnRecue.Name = "btnRecue";
			this.btnRecue.NextControlToFocus = null;
			this.btnRecue.PreviousControlToFocus = null;
			this.btnRecue.RadiusButton = ((float)(10f));
			this.btnRecue.ResizeSurroundedButton = 4;
			this.btnRecue.ShowFocus = true;
			this.btnRecue.Size = new System.Drawing.Size(36, 25);
			this.btnRecue.SpaceSeparator = false;
			this.btnRecue.Surround = false;
			this.btnRecue.SurroundAllow = false;
			this.btnRecue.SurroundColor = System.Drawing.Color.Empty;
			this.btnRecue.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnRecue.TabIndex = 0;
			this.btnRecue.TabStop = false;
			this.btnRecue.Tag = "REPLACE";
			this.btnRecue.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnRecue.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnRecue.TextButton = "";
			this.btnRecue.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnRecue.Click += new System.EventHandler(this.btnRecue_Click);
			// 
			// btnPause
			// 
			this.btnPause.AutoCheck = false;
			this.btnPause.AutoPaintButton = true;
			this.btnPause.BackColor = System.Drawing.Color.Transparent;
			this.btnPause.ButtonColorFrom = System.Drawing.Color.White;
			this.btnPause.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnPause.Checked = false;
			this.btnPause.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnPause.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPause.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnPause.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnPause.EnabledColorTo = System.Drawing.Color.White;
			this.btnPause.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnPause.ForeColorButton = System.Drawing.Color.Black;
			this.btnPause.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnPause.IndexImageChecked = 69;
			this.btnPause.IndexImageDisable = 76;
			this.btnPause.IndexImageEnable = 69;
			this.btnPause.IndexImageMouseHover = 69;
			this.btnPause.LinkSurroundToAutoCheck = false;
			this.btnPause.Location = new System.Drawing.Point(55, 1);
			this.btnPause.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.btnPause.MyImageList = this.imageList1;
			this.btnPause.Name = "btnPause";
			this.btnPause.NextControlToFocus = null;
			this.btnPause.PreviousControlToFocus = null;
			this.btnPause.RadiusButton = ((float)(10f));
			this.btnPause.ResizeSurroundedButton = 4;
			this.btnPause.ShowFocus = true;
			this.btnPause.Size = new System.Drawing.Size(36, 25);
			this.btnPause.SpaceSeparator = false;
			this.btnPause.Surround = false;
			this.btnPause.SurroundAllow = false;
			this.btnPause.SurroundColor = System.Drawing.Color.Empty;
			this.btnPause.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnPause.TabIndex = 0;
			this.btnPause.TabStop = false;
			this.btnPause.Tag = "";
			this.btnPause.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnPause.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnPause.TextButton = "";
			this.btnPause.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
			// 
			// btnPlay
			// 
			this.btnPlay.AutoCheck = false;
			this.btnPlay.AutoPaintButton = true;
			this.btnPlay.BackColor = System.Drawing.Color.Transparent;
			this.btnPlay.ButtonColorFrom = System.Drawing.Color.White;
			this.btnPlay.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnPlay.Checked = false;
			this.btnPlay.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnPlay.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPlay.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnPlay.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnPlay.EnabledColorTo = System.Drawing.Color.White;
			this.btnPlay.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnPlay.ForeColorButton = System.Drawing.Color.Black;
			this.btnPlay.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnPlay.IndexImageChecked = 70;
			this.btnPlay.IndexImageDisable = 77;
			this.btnPlay.IndexImageEnable = 70;
			this.btnPlay.IndexImageMouseHover = 70;
			this.btnPlay.LinkSurroundToAutoCheck = false;
			this.btnPlay.Location = new System.Drawing.Point(92, 1);
			this.btnPlay.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.btnPlay.MyImageList = this.imageList1;
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.NextControlToFocus = null;
			this.btnPlay.PreviousControlToFocus = null;
			this.btnPlay.RadiusButton = ((float)(10f));
			this.btnPlay.ResizeSurroundedButton = 4;
			this.btnPlay.ShowFocus = true;
			this.btnPlay.Size = new System.Drawing.Size(36, 25);
			this.btnPlay.SpaceSeparator = false;
			this.btnPlay.Surround = false;
			this.btnPlay.SurroundAllow = false;
			this.btnPlay.SurroundColor = System.Drawing.Color.Empty;
			this.btnPlay.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnPlay.TabIndex = 0;
			this.btnPlay.TabStop = false;
			this.btnPlay.Tag = "REPLACE";
			this.btnPlay.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnPlay.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnPlay.TextButton = "";
			this.btnPlay.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnAVH
			// 
			this.btnAVH.AutoCheck = false;
			this.btnAVH.AutoPaintButton = true;
			this.btnAVH.BackColor = System.Drawing.Color.Transparent;
			this.btnAVH.ButtonColorFrom = System.Drawing.Color.White;
			this.btnAVH.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnAVH.Checked = false;
			this.btnAVH.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnAVH.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAVH.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnAVH.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnAVH.EnabledColorTo = System.Drawing.Color.White;
			this.btnAVH.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnAVH.ForeColorButton = System.Drawing.Color.Black;
			this.btnAVH.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnAVH.IndexImageChecked = 2;
			this.btnAVH.IndexImageDisable = 2;
			this.btnAVH.IndexImageEnable = 2;
			this.btnAVH.IndexImageMouseHover = 2;
			this.btnAVH.LinkSurroundToAutoCheck = false;
			this.btnAVH.Location = new System.Drawing.Point(211, 0);
			this.btnAVH.Margin = new System.Windows.Forms.Padding(0, 0, 27, 0);
			this.btnAVH.MyImageList = this.imageList1;
			this.btnAVH.Name = "btnAVH";
			this.btnAVH.NextControlToFocus = null;
			this.btnAVH.PreviousControlToFocus = null;
			this.btnAVH.RadiusButton = ((float)(10f));
			this.btnAVH.ResizeSurroundedButton = 4;
			this.btnAVH.ShowFocus = true;
			this.btnAVH.Size = new System.Drawing.Size(36, 25);
			this.btnAVH.SpaceSeparator = false;
			this.btnAVH.Surround = false;
			this.btnAVH.SurroundAllow = false;
			this.btnAVH.SurroundColor = System.Drawing.Color.Empty;
			this.btnAVH.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnAVH.TabIndex = 0;
			this.btnAVH.TabStop = false;
			this.btnAVH.Tag = "REPLACE";
			this.btnAVH.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnAVH.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnAVH.TextButton = "";
			this.btnAVH.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnAVH.Click += new System.EventHandler(this.btnAVH_Click);
			this.btnAVH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAVH_MouseDown);
			// 
			// btnSaveLayout
			// 
			this.btnSaveLayout.AutoCheck = false;
			this.btnSaveLayout.AutoPaintButton = true;
			this.btnSaveLayout.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveLayout.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSaveLayout.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSaveLayout.Checked = false;
			this.btnSaveLayout.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnSaveLayout.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSaveLayout.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnSaveLayout.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSaveLayout.EnabledColorTo = System.Drawing.Color.White;
			this.btnSaveLayout.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnSaveLayout.ForeColorButton = System.Drawing.Color.Black;
			this.btnSaveLayout.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSaveLayout.IndexImageChecked = 1;
			this.btnSaveLayout.IndexImageDisable = 1;
			this.btnSaveLayout.IndexImageEnable = 1;
			this.btnSaveLayout.IndexImageMouseHover = 1;
			this.btnSaveLayout.LinkSurroundToAutoCheck = false;
			this.btnSaveLayout.Location = new System.Drawing.Point(211, 1);
			this.btnSaveLayout.Margin = new System.Windows.Forms.Padding(0, 0, 27, 0);
			this.btnSaveLayout.MyImageList = this.imageList1;
			this.btnSaveLayout.Name = "btnSaveLayout";
			this.btnSaveLayout.NextControlToFocus = null;
			this.btnSaveLayout.PreviousControlToFocus = null;
			this.btnSaveLayout.RadiusButton = ((float)(10f));
			this.btnSaveLayout.ResizeSurroundedButton = 4;
			this.btnSaveLayout.ShowFocus = true;
			this.btnSaveLayout.Size = new System.Drawing.Size(36, 25);
			this.btnSaveLayout.SpaceSeparator = false;
			this.btnSaveLayout.Surround = false;
			this.btnSaveLayout.SurroundAllow = false;
			this.btnSaveLayout.SurroundColor = System.Drawing.Color.Empty;
			this.btnSaveLayout.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnSaveLayout.TabIndex = 0;
			this.btnSaveLayout.TabStop = false;
			this.btnSaveLayout.Tag = "REPLACE";
			this.btnSaveLayout.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnSaveLayout.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSaveLayout.TextButton = "";
			this.btnSaveLayout.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnSaveLayout.Visible = false;
			// 
			// tcNowLine
			// 
			this.tcNowLine.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcNowLine.AcceptNullDateTime = false;
			this.tcNowLine.ActiveShortCut = true;
			this.tcNowLine.AllowEditDate = true;
			this.tcNowLine.AllowEditTC = true;
			this.tcNowLine.AllowEditType = true;
			this.tcNowLine.AutoChangeDateNearMidnight = false;
			this.tcNowLine.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcNowLine.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcNowLine.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcNowLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tcNowLine.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcNowLine.ForceSetValueEvenEditMode = false;
			this.tcNowLine.GoToTCWhenLoosingFocus = false;
			this.tcNowLine.IsADuration = false;
			this.tcNowLine.IsDisplayNull = false;
			this.tcNowLine.Location = new System.Drawing.Point(679, 31);
			this.tcNowLine.Name = "tcNowLine";
			this.tcNowLine.NextControlToFocus = null;
			this.tcNowLine.PreviousControlToFocus = null;
			this.tcNowLine.SetSmallSize = false;
			this.tcNowLine.ShouldTabAfterEnter = false;
			this.tcNowLine.ShouldTabAfterTab = true;
			this.tcNowLine.ShouldValidateValueOnExit = true;
			this.tcNowLine.Size = new System.Drawing.Size(108, 18);
			this.tcNowLine.TabIndex = 3;
			this.tcNowLine.TabStop = false;
			this.tcNowLine.Tag = "REPLACE";
			this.tcNowLine.UseStandartColorDependingTCType = false;
			this.tcNowLine.MouseEnter += new System.EventHandler(this.tcMarkIn_MouseEnter);
			this.tcNowLine.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcNowLine_GotoTC);
			// 
			// tcMarkDur
			// 
			this.tcMarkDur.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkDur.AcceptNullDateTime = false;
			this.tcMarkDur.ActiveShortCut = true;
			this.tcMarkDur.AllowEditDate = true;
			this.tcMarkDur.AllowEditTC = true;
			this.tcMarkDur.AllowEditType = true;
			this.tcMarkDur.AutoChangeDateNearMidnight = false;
			this.tcMarkDur.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkDur.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkDur.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcMarkDur.Enabled = false;
			this.tcMarkDur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tcMarkDur.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcMarkDur.ForceSetValueEvenEditMode = false;
			this.tcMarkDur.GoToTCWhenLoosingFocus = false;
			this.tcMarkDur.IsADuration = false;
			this.tcMarkDur.IsDisplayNull = false;
			this.tcMarkDur.Location = new System.Drawing.Point(114, 31);
			this.tcMarkDur.Margin = new System.Windows.Forms.Padding(2);
			this.tcMarkDur.Name = "tcMarkDur";
			this.tcMarkDur.NextControlToFocus = null;
			this.tcMarkDur.PreviousControlToFocus = null;
			this.tcMarkDur.SetSmallSize = false;
			this.tcMarkDur.ShouldTabAfterEnter = false;
			this.tcMarkDur.ShouldTabAfterTab = true;
			this.tcMarkDur.ShouldValidateValueOnExit = true;
			this.tcMarkDur.Size = new System.Drawing.Size(108, 18);
			this.tcMarkDur.TabIndex = 3;
			this.tcMarkDur.TabStop = false;
			this.tcMarkDur.Tag = "REPLACE";
			this.tcMarkDur.UseStandartColorDependingTCType = false;
			this.tcMarkDur.MouseEnter += new System.EventHandler(this.tcMarkIn_MouseEnter);
			this.tcMarkDur.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcMarkDur_GotoTC);
			// 
			// tcMarkIn
			// 
			this.tcMarkIn.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkIn.AcceptNullDateTime = false;
			this.tcMarkIn.ActiveShortCut = true;
			this.tcMarkIn.AllowEditDate = true;
			this.tcMarkIn.AllowEditTC = true;
			this.tcMarkIn.AllowEditType = true;
			this.tcMarkIn.AutoChangeDateNearMidnight = false;
			this.tcMarkIn.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkIn.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.FRAME;
			this.tcMarkIn.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcMarkIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tcMarkIn.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NONE;
			this.tcMarkIn.ForceSetValueEvenEditMode = false;
			this.tcMarkIn.GoToTCWhenLoosingFocus = false;
			this.tcMarkIn.IsADuration = false;
			this.tcMarkIn.IsDisplayNull = false;
			this.tcMarkIn.Location = new System.Drawing.Point(2, 31);
			this.tcMarkIn.Margin = new System.Windows.Forms.Padding(2);
			this.tcMarkIn.Name = "tcMarkIn";
			this.tcMarkIn.NextControlToFocus = null;
			this.tcMarkIn.PreviousControlToFocus = null;
			this.tcMarkIn.SetSmallSize = false;
			this.tcMarkIn.ShouldTabAfterEnter = false;
			this.tcMarkIn.ShouldTabAfterTab = true;
			this.tcMarkIn.ShouldValidateValueOnExit = true;
			this.tcMarkIn.Size = new System.Drawing.Size(108, 18);
			this.tcMarkIn.TabIndex = 3;
			this.tcMarkIn.TabStop = false;
			this.tcMarkIn.Tag = "REPLACE";
			this.tcMarkIn.UseStandartColorDependingTCType = false;
			this.tcMarkIn.MouseEnter += new System.EventHandler(this.tcMarkIn_MouseEnter);
			this.tcMarkIn.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcMarkIn_GotoTC);
			// 
			// pnlEditButtons
			// 
			this.pnlEditButtons.AutoPaintButton = true;
			this.pnlEditButtons.BackColor = System.Drawing.Color.Transparent;
			this.pnlEditButtons.BackGroundColorFrom = System.Drawing.Color.Silver;
			this.pnlEditButtons.BackGroundColorTo = System.Drawing.Color.Silver;
			this.pnlEditButtons.Controls.Add(this.btnInsertOverwrite);
			this.pnlEditButtons.Controls.Add(this.btnSplit);
			this.pnlEditButtons.Controls.Add(this.btnExtend);
			this.pnlEditButtons.Controls.Add(this.btnExtendSlow);
			this.pnlEditButtons.Controls.Add(this.btnBlankClear);
			this.pnlEditButtons.Controls.Add(this.btnSelClipsFromNL);
			this.pnlEditButtons.Controls.Add(this.btnDelBetweenMarks);
			this.pnlEditButtons.Controls.Add(this.btnClearMark);
			this.pnlEditButtons.Controls.Add(this.btnMarkClips);
			this.pnlEditButtons.Controls.Add(this.btnMarkOut);
			this.pnlEditButtons.Controls.Add(this.btnMarkIn);
			this.pnlEditButtons.Controls.Add(this.btnBlankFill);
			this.pnlEditButtons.Controls.Add(this.btnRedo);
			this.pnlEditButtons.Controls.Add(this.btnUndo);
			this.pnlEditButtons.Controls.Add(this.btnMatchFrame);
			this.pnlEditButtons.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.pnlEditButtons.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.pnlEditButtons.IndexImage = -1;
			this.pnlEditButtons.Location = new System.Drawing.Point(3, 3);
			this.pnlEditButtons.MyImageList = null;
			this.pnlEditButtons.Name = "pnlEditButtons";
			this.pnlEditButtons.PanelForeColor = System.Drawing.Color.Black;
			this.pnlEditButtons.Radius = ((uint)(16u));
			this.pnlEditButtons.Size = new System.Drawing.Size(564, 26);
			this.pnlEditButtons.TabIndex = 2;
			this.pnlEditButtons.Tag = "";
			this.pnlEditButtons.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.pnlEditButtons.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			this.pnlEditButtons.Click += new System.EventHandler(this.control_Click);
			this.pnlEditButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
			// 
			// btnInsertOverwrite
			// 
			this.btnInsertOverwrite.AutoCheck = false;
			this.btnInsertOverwrite.AutoPaintButton = true;
			this.btnInsertOverwrite.BackColor = System.Drawing.Color.Transparent;
			this.btnInsertOverwrite.ButtonColorFrom = System.Drawing.Color.White;
			this.btnInsertOverwrite.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnInsertOverwrite.Checked = false;
			this.btnInsertOverwrite.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnInsertOverwrite.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnInsertOverwrite.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnInsertOverwrite.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnInsertOverwrite.EnabledColorTo = System.Drawing.Color.White;
			this.btnInsertOverwrite.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnInsertOverwrite.ForeColorButton = System.Drawing.Color.Black;
			this.btnInsertOverwrite.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnInsertOverwrite.IndexImageChecked = 15;
			this.btnInsertOverwrite.IndexImageDisable = 43;
			this.btnInsertOverwrite.IndexImageEnable = 15;
			this.btnInsertOverwrite.IndexImageMouseHover = 15;
			this.btnInsertOverwrite.LinkSurroundToAutoCheck = false;
			this.btnInsertOverwrite.Location = new System.Drawing.Point(126, 1);
			this.btnInsertOverwrite.Margin = new System.Windows.Forms.Padding(0);
			this.btnInsertOverwrite.MyImageList = this.imageList1;
			this.btnInsertOverwrite.Name = "btnInsertOverwrite";
			this.btnInsertOverwrite.NextControlToFocus = null;
			this.btnInsertOverwrite.PreviousControlToFocus = null;
			this.btnInsertOverwrite.RadiusButton = ((float)(10f));
			this.btnInsertOverwrite.ResizeSurroundedButton = 4;
			this.btnInsertOverwrite.ShowFocus = true;
			this.btnInsertOverwrite.Size = new System.Drawing.Size(36, 25);
			this.btnInsertOverwrite.SpaceSeparator = false;
			this.btnInsertOverwrite.Surround = false;
			this.btnInsertOverwrite.SurroundAllow = false;
			this.btnInsertOverwrite.SurroundColor = System.Drawing.Color.Empty;
			this.btnInsertOverwrite.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnInsertOverwrite.TabIndex = 0;
			this.btnInsertOverwrite.TabStop = false;
			this.btnInsertOverwrite.Tag = "REPLACE";
			this.btnInsertOverwrite.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnInsertOverwrite.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnInsertOverwrite.TextButton = "";
			this.btnInsertOverwrite.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnInsertOverwrite.Click += new System.EventHandler(this.btnInsertOverwrite_Click);
			// 
			// btnSplit
			// 
			this.btnSplit.AutoCheck = false;
			this.btnSplit.AutoPaintButton = true;
			this.btnSplit.BackColor = System.Drawing.Color.Transparent;
			this.btnSplit.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSplit.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSplit.Checked = false;
			this.btnSplit.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnSplit.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSplit.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnSplit.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSplit.EnabledColorTo = System.Drawing.Color.White;
			this.btnSplit.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnSplit.ForeColorButton = System.Drawing.Color.Black;
			this.btnSplit.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSplit.IndexImageChecked = 3;
			this.btnSplit.IndexImageDisable = 35;
			this.btnSplit.IndexImageEnable = 3;
			this.btnSplit.IndexImageMouseHover = 3;
			this.btnSplit.LinkSurroundToAutoCheck = false;
			this.btnSplit.Location = new System.Drawing.Point(400, 1);
			this.btnSplit.Margin = new System.Windows.Forms.Padding(0);
			this.btnSplit.MyImageList = this.imageList1;
			this.btnSplit.Name = "btnSplit";
			this.btnSplit.NextControlToFocus = null;
			this.btnSplit.PreviousControlToFocus = null;
			this.btnSplit.RadiusButton = ((float)(10f));
			this.btnSplit.ResizeSurroundedButton = 4;
			this.btnSplit.ShowFocus = true;
			this.btnSplit.Size = new System.Drawing.Size(36, 25);
			this.btnSplit.SpaceSeparator = false;
			this.btnSplit.Surround = false;
			this.btnSplit.SurroundAllow = false;
			this.btnSplit.SurroundColor = System.Drawing.Color.Empty;
			this.btnSplit.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnSplit.TabIndex = 0;
			this.btnSplit.TabStop = false;
			this.btnSplit.Tag = "REPLACE";
			this.btnSplit.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnSplit.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSplit.TextButton = "";
			this.btnSplit.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
			// 
			// btnExtend
			// 
			this.btnExtend.AutoCheck = false;
			this.btnExtend.AutoPaintButton = true;
			this.btnExtend.BackColor = System.Drawing.Color.Transparent;
			this.btnExtend.ButtonColorFrom = System.Drawing.Color.White;
			this.btnExtend.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnExtend.Checked = false;
			this.btnExtend.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnExtend.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnExtend.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnExtend.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnExtend.EnabledColorTo = System.Drawing.Color.White;
			this.btnExtend.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnExtend.ForeColorButton = System.Drawing.Color.Black;
			this.btnExtend.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnExtend.IndexImageChecked = 8;
			this.btnExtend.IndexImageDisable = 40;
			this.btnExtend.IndexImageEnable = 8;
			this.btnExtend.IndexImageMouseHover = 8;
			this.btnExtend.LinkSurroundToAutoCheck = false;
			this.btnExtend.Location = new System.Drawing.Point(436, 1);
			this.btnExtend.Margin = new System.Windows.Forms.Padding(0);
			this.btnExtend.MyImageList = this.imageList1;
			this.btnExtend.Name = "btnExtend";
			this.btnExtend.NextControlToFocus = null;
			this.btnExtend.PreviousControlToFocus = null;
			this.btnExtend.RadiusButton = ((float)(10f));
			this.btnExtend.ResizeSurroundedButton = 4;
			this.btnExtend.ShowFocus = true;
			this.btnExtend.Size = new System.Drawing.Size(36, 25);
			this.btnExtend.SpaceSeparator = false;
			this.btnExtend.Surround = false;
			this.btnExtend.SurroundAllow = false;
			this.btnExtend.SurroundColor = System.Drawing.Color.Empty;
			this.btnExtend.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnExtend.TabIndex = 0;
			this.btnExtend.TabStop = false;
			this.btnExtend.Tag = "REPLACE";
			this.btnExtend.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnExtend.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnExtend.TextButton = "";
			this.btnExtend.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnExtend.Click += new System.EventHandler(this.btnExtend_Click);
			// 
			// btnExtendSlow
			// 
			this.btnExtendSlow.AutoCheck = false;
			this.btnExtendSlow.AutoPaintButton = true;
			this.btnExtendSlow.BackColor = System.Drawing.Color.Transparent;
			this.btnExtendSlow.ButtonColorFrom = System.Drawing.Color.White;
			this.btnExtendSlow.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnExtendSlow.Checked = false;
			this.btnExtendSlow.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnExtendSlow.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnExtendSlow.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnExtendSlow.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnExtendSlow.EnabledColorTo = System.Drawing.Color.White;
			this.btnExtendSlow.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnExtendSlow.ForeColorButton = System.Drawing.Color.Black;
			this.btnExtendSlow.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnExtendSlow.IndexImageChecked = 79;
			this.btnExtendSlow.IndexImageDisable = 79;
			this.btnExtendSlow.IndexImageEnable = 79;
			this.btnExtendSlow.IndexImageMouseHover = 79;
			this.btnExtendSlow.LinkSurroundToAutoCheck = false;
			this.btnExtendSlow.Location = new System.Drawing.Point(472, 1);
			this.btnExtendSlow.Margin = new System.Windows.Forms.Padding(0);
			this.btnExtendSlow.MyImageList = this.imageList1;
			this.btnExtendSlow.Name = "btnExtendSlow";
			this.btnExtendSlow.NextControlToFocus = null;
			this.btnExtendSlow.PreviousControlToFocus = null;
			this.btnExtendSlow.RadiusButton = ((float)(10f));
			this.btnExtendSlow.ResizeSurroundedButton = 4;
			this.btnExtendSlow.ShowFocus = true;
			this.btnExtendSlow.Size = new System.Drawing.Size(36, 25);
			this.btnExtendSlow.SpaceSeparator = false;
			this.btnExtendSlow.Surround = false;
			this.btnExtendSlow.SurroundAllow = false;
			this.btnExtendSlow.SurroundColor = System.Drawing.Color.Empty;
			this.btnExtendSlow.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnExtendSlow.TabIndex = 0;
			this.btnExtendSlow.TabStop = false;
			this.btnExtendSlow.Tag = "REPLACE";
			this.btnExtendSlow.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnExtendSlow.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnExtendSlow.TextButton = "";
			this.btnExtendSlow.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnExtendSlow.Click += new System.EventHandler(this.btnExtendSlow_Click);
			// 
			// btnBlankClear
			// 
			this.btnBlankClear.AutoCheck = false;
			this.btnBlankClear.AutoPaintButton = true;
			this.btnBlankClear.BackColor = System.Drawing.Color.Transparent;
			this.btnBlankClear.ButtonColorFrom = System.Drawing.Color.White;
			this.btnBlankClear.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnBlankClear.Checked = false;
			this.btnBlankClear.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnBlankClear.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBlankClear.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnBlankClear.Enabled = false;
			this.btnBlankClear.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnBlankClear.EnabledColorTo = System.Drawing.Color.White;
			this.btnBlankClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnBlankClear.ForeColorButton = System.Drawing.Color.Black;
			this.btnBlankClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnBlankClear.IndexImageChecked = 25;
			this.btnBlankClear.IndexImageDisable = 53;
			this.btnBlankClear.IndexImageEnable = 25;
			this.btnBlankClear.IndexImageMouseHover = 25;
			this.btnBlankClear.LinkSurroundToAutoCheck = false;
			this.btnBlankClear.Location = new System.Drawing.Point(425, 1);
			this.btnBlankClear.Margin = new System.Windows.Forms.Padding(0);
			this.btnBlankClear.MyImageList = this.imageList1;
			this.btnBlankClear.Name = "btnBlankClear";
			this.btnBlankClear.NextControlToFocus = null;
			this.btnBlankClear.PreviousControlToFocus = null;
			this.btnBlankClear.RadiusButton = ((float)(10f));
			this.btnBlankClear.ResizeSurroundedButton = 4;
			this.btnBlankClear.ShowFocus = true;
			this.btnBlankClear.Size = new System.Drawing.Size(36, 25);
			this.btnBlankClear.SpaceSeparator = false;
			this.btnBlankClear.Surround = false;
			this.btnBlankClear.SurroundAllow = false;
			this.btnBlankClear.SurroundColor = System.Drawing.Color.Empty;
			this.btnBlankClear.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnBlankClear.TabIndex = 0;
			this.btnBlankClear.TabStop = false;
			this.btnBlankClear.Tag = "REPLACE";
			this.btnBlankClear.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnBlankClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnBlankClear.TextButton = "";
			this.btnBlankClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnBlankClear.Visible = false;
			this.btnBlankClear.Click += new System.EventHandler(this.btnBlankClear_Click);
			// 
			// btnSelClipsFromNL
			// 
			this.btnSelClipsFromNL.AutoCheck = false;
			this.btnSelClipsFromNL.AutoPaintButton = true;
			this.btnSelClipsFromNL.BackColor = System.Drawing.Color.Transparent;
			this.btnSelClipsFromNL.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSelClipsFromNL.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSelClipsFromNL.Checked = false;
			this.btnSelClipsFromNL.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnSelClipsFromNL.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSelClipsFromNL.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnSelClipsFromNL.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSelClipsFromNL.EnabledColorTo = System.Drawing.Color.White;
			this.btnSelClipsFromNL.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnSelClipsFromNL.ForeColorButton = System.Drawing.Color.Black;
			this.btnSelClipsFromNL.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSelClipsFromNL.IndexImageChecked = 28;
			this.btnSelClipsFromNL.IndexImageDisable = 56;
			this.btnSelClipsFromNL.IndexImageEnable = 28;
			this.btnSelClipsFromNL.IndexImageMouseHover = 28;
			this.btnSelClipsFromNL.LinkSurroundToAutoCheck = false;
			this.btnSelClipsFromNL.Location = new System.Drawing.Point(364, 1);
			this.btnSelClipsFromNL.Margin = new System.Windows.Forms.Padding(0);
			this.btnSelClipsFromNL.MyImageList = this.imageList1;
			this.btnSelClipsFromNL.Name = "btnSelClipsFromNL";
			this.btnSelClipsFromNL.NextControlToFocus = null;
			this.btnSelClipsFromNL.PreviousControlToFocus = null;
			this.btnSelClipsFromNL.RadiusButton = ((float)(10f));
			this.btnSelClipsFromNL.ResizeSurroundedButton = 4;
			this.btnSelClipsFromNL.ShowFocus = true;
			this.btnSelClipsFromNL.Size = new System.Drawing.Size(36, 25);
			this.btnSelClipsFromNL.SpaceSeparator = false;
			this.btnSelClipsFromNL.Surround = false;
			this.btnSelClipsFromNL.SurroundAllow = false;
			this.btnSelClipsFromNL.SurroundColor = System.Drawing.Color.Empty;
			this.btnSelClipsFromNL.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnSelClipsFromNL.TabIndex = 0;
			this.btnSelClipsFromNL.TabStop = false;
			this.btnSelClipsFromNL.Tag = "REPLACE";
			this.btnSelClipsFromNL.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnSelClipsFromNL.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSelClipsFromNL.TextButton = "";
			this.btnSelClipsFromNL.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnSelClipsFromNL.Click += new System.EventHandler(this.btnSelClipsFromNL_Click);
			// 
			// btnDelBetweenMarks
			// 
			this.btnDelBetweenMarks.AutoCheck = false;
			this.btnDelBetweenMarks.AutoPaintButton = true;
			this.btnDelBetweenMarks.BackColor = System.Drawing.Color.Transparent;
			this.btnDelBetweenMarks.ButtonColorFrom = System.Drawing.Color.White;
			this.btnDelBetweenMarks.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnDelBetweenMarks.Checked = false;
			this.btnDelBetweenMarks.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnDelBetweenMarks.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDelBetweenMarks.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnDelBetweenMarks.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnDelBetweenMarks.EnabledColorTo = System.Drawing.Color.White;
			this.btnDelBetweenMarks.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnDelBetweenMarks.ForeColorButton = System.Drawing.Color.Black;
			this.btnDelBetweenMarks.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnDelBetweenMarks.IndexImageChecked = 7;
			this.btnDelBetweenMarks.IndexImageDisable = 39;
			this.btnDelBetweenMarks.IndexImageEnable = 7;
			this.btnDelBetweenMarks.IndexImageMouseHover = 7;
			this.btnDelBetweenMarks.LinkSurroundToAutoCheck = false;
			this.btnDelBetweenMarks.Location = new System.Drawing.Point(328, 1);
			this.btnDelBetweenMarks.Margin = new System.Windows.Forms.Padding(0);
			this.btnDelBetweenMarks.MyImageList = this.imageList1;
			this.btnDelBetweenMarks.Name = "btnDelBetweenMarks";
			this.btnDelBetweenMarks.NextControlToFocus = null;
			this.btnDelBetweenMarks.PreviousControlToFocus = null;
			this.btnDelBetweenMarks.RadiusButton = ((float)(10f));
			this.btnDelBetweenMarks.ResizeSurroundedButton = 4;
			this.btnDelBetweenMarks.ShowFocus = true;
			this.btnDelBetweenMarks.Size = new System.Drawing.Size(36, 25);
			this.btnDelBetweenMarks.SpaceSeparator = false;
			this.btnDelBetweenMarks.Surround = false;
			this.btnDelBetweenMarks.SurroundAllow = false;
			this.btnDelBetweenMarks.SurroundColor = System.Drawing.Color.Empty;
			this.btnDelBetweenMarks.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnDelBetweenMarks.TabIndex = 0;
			this.btnDelBetweenMarks.TabStop = false;
			this.btnDelBetweenMarks.Tag = "REPLACE";
			this.btnDelBetweenMarks.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnDelBetweenMarks.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnDelBetweenMarks.TextButton = "";
			this.btnDelBetweenMarks.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnDelBetweenMarks.Click += new System.EventHandler(this.btnDelBetweenMarks_Click);
			// 
			// btnClearMark
			// 
			this.btnClearMark.AutoCheck = false;
			this.btnClearMark.AutoPaintButton = true;
			this.btnClearMark.BackColor = System.Drawing.Color.Transparent;
			this.btnClearMark.ButtonColorFrom = System.Drawing.Color.White;
			this.btnClearMark.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnClearMark.Checked = false;
			this.btnClearMark.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnClearMark.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClearMark.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnClearMark.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnClearMark.EnabledColorTo = System.Drawing.Color.White;
			this.btnClearMark.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnClearMark.ForeColorButton = System.Drawing.Color.Black;
			this.btnClearMark.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnClearMark.IndexImageChecked = 27;
			this.btnClearMark.IndexImageDisable = 55;
			this.btnClearMark.IndexImageEnable = 27;
			this.btnClearMark.IndexImageMouseHover = 27;
			this.btnClearMark.LinkSurroundToAutoCheck = false;
			this.btnClearMark.Location = new System.Drawing.Point(292, 1);
			this.btnClearMark.Margin = new System.Windows.Forms.Padding(0);
			this.btnClearMark.MyImageList = this.imageList1;
			this.btnClearMark.Name = "btnClearMark";
			this.btnClearMark.NextControlToFocus = null;
			this.btnClearMark.PreviousControlToFocus = null;
			this.btnClearMark.RadiusButton = ((float)(10f));
			this.btnClearMark.ResizeSurroundedButton = 4;
			this.btnClearMark.ShowFocus = true;
			this.btnClearMark.Size = new System.Drawing.Size(36, 25);
			this.btnClearMark.SpaceSeparator = false;
			this.btnClearMark.Surround = false;
			this.btnClearMark.SurroundAllow = false;
			this.btnClearMark.SurroundColor = System.Drawing.Color.Empty;
			this.btnClearMark.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnClearMark.TabIndex = 0;
			this.btnClearMark.TabStop = false;
			this.btnClearMark.Tag = "REPLACE";
			this.btnClearMark.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnClearMark.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnClearMark.TextButton = "";
			this.btnClearMark.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnClearMark.Click += new System.EventHandler(this.btnClearMark_Click);
			// 
			// btnMarkClips
			// 
			this.btnMarkClips.AutoCheck = false;
			this.btnMarkClips.AutoPaintButton = true;
			this.btnMarkClips.BackColor = System.Drawing.Color.Transparent;
			this.btnMarkClips.ButtonColorFrom = System.Drawing.Color.White;
			this.btnMarkClips.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnMarkClips.Checked = false;
			this.btnMarkClips.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnMarkClips.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMarkClips.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnMarkClips.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMarkClips.EnabledColorTo = System.Drawing.Color.White;
			this.btnMarkClips.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnMarkClips.ForeColorButton = System.Drawing.Color.Black;
			this.btnMarkClips.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnMarkClips.IndexImageChecked = 16;
			this.btnMarkClips.IndexImageDisable = 44;
			this.btnMarkClips.IndexImageEnable = 16;
			this.btnMarkClips.IndexImageMouseHover = 16;
			this.btnMarkClips.LinkSurroundToAutoCheck = false;
			this.btnMarkClips.Location = new System.Drawing.Point(256, 1);
			this.btnMarkClips.Margin = new System.Windows.Forms.Padding(0);
			this.btnMarkClips.MyImageList = this.imageList1;
			this.btnMarkClips.Name = "btnMarkClips";
			this.btnMarkClips.NextControlToFocus = null;
			this.btnMarkClips.PreviousControlToFocus = null;
			this.btnMarkClips.RadiusButton = ((float)(10f));
			this.btnMarkClips.ResizeSurroundedButton = 4;
			this.btnMarkClips.ShowFocus = true;
			this.btnMarkClips.Size = new System.Drawing.Size(36, 25);
			this.btnMarkClips.SpaceSeparator = false;
			this.btnMarkClips.Surround = false;
			this.btnMarkClips.SurroundAllow = false;
			this.btnMarkClips.SurroundColor = System.Drawing.Color.Empty;
			this.btnMarkClips.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnMarkClips.TabIndex = 0;
			this.btnMarkClips.TabStop = false;
			this.btnMarkClips.Tag = "REPLACE";
			this.btnMarkClips.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnMarkClips.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnMarkClips.TextButton = "";
			this.btnMarkClips.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnMarkClips.Click += new System.EventHandler(this.btnMarkClip_Click);
			// 
			// btnMarkOut
			// 
			this.btnMarkOut.AutoCheck = false;
			this.btnMarkOut.AutoPaintButton = true;
			this.btnMarkOut.BackColor = System.Drawing.Color.Transparent;
			this.btnMarkOut.ButtonColorFrom = System.Drawing.Color.White;
			this.btnMarkOut.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnMarkOut.Checked = false;
			this.btnMarkOut.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnMarkOut.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMarkOut.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnMarkOut.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMarkOut.EnabledColorTo = System.Drawing.Color.White;
			this.btnMarkOut.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnMarkOut.ForeColorButton = System.Drawing.Color.Black;
			this.btnMarkOut.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnMarkOut.IndexImageChecked = 18;
			this.btnMarkOut.IndexImageDisable = 46;
			this.btnMarkOut.IndexImageEnable = 18;
			this.btnMarkOut.IndexImageMouseHover = 18;
			this.btnMarkOut.LinkSurroundToAutoCheck = false;
			this.btnMarkOut.Location = new System.Drawing.Point(220, 1);
			this.btnMarkOut.Margin = new System.Windows.Forms.Padding(0);
			this.btnMarkOut.MyImageList = this.imageList1;
			this.btnMarkOut.Name = "btnMarkOut";
			this.btnMarkOut.NextControlToFocus = null;
			this.btnMarkOut.PreviousControlToFocus = null;
			this.btnMarkOut.RadiusButton = ((float)(10f));
			this.btnMarkOut.ResizeSurroundedButton = 4;
			this.btnMarkOut.ShowFocus = true;
			this.btnMarkOut.Size = new System.Drawing.Size(36, 25);
			this.btnMarkOut.SpaceSeparator = false;
			this.btnMarkOut.Surround = false;
			this.btnMarkOut.SurroundAllow = false;
			this.btnMarkOut.SurroundColor = System.Drawing.Color.Empty;
			this.btnMarkOut.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnMarkOut.TabIndex = 0;
			this.btnMarkOut.TabStop = false;
			this.btnMarkOut.Tag = "REPLACE";
			this.btnMarkOut.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnMarkOut.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnMarkOut.TextButton = "";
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
			this.btnMarkIn.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnMarkIn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMarkIn.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnMarkIn.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMarkIn.EnabledColorTo = System.Drawing.Color.White;
			this.btnMarkIn.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnMarkIn.ForeColorButton = System.Drawing.Color.Black;
			this.btnMarkIn.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnMarkIn.IndexImageChecked = 17;
			this.btnMarkIn.IndexImageDisable = 45;
			this.btnMarkIn.IndexImageEnable = 17;
			this.btnMarkIn.IndexImageMouseHover = 17;
			this.btnMarkIn.LinkSurroundToAutoCheck = false;
			this.btnMarkIn.Location = new System.Drawing.Point(184, 1);
			this.btnMarkIn.Margin = new System.Windows.Forms.Padding(0);
			this.btnMarkIn.MyImageList = this.imageList1;
			this.btnMarkIn.Name = "btnMarkIn";
			this.btnMarkIn.NextControlToFocus = null;
			this.btnMarkIn.PreviousControlToFocus = null;
			this.btnMarkIn.RadiusButton = ((float)(10f));
			this.btnMarkIn.ResizeSurroundedButton = 4;
			this.btnMarkIn.ShowFocus = true;
			this.btnMarkIn.Size = new System.Drawing.Size(36, 25);
			this.btnMarkIn.SpaceSeparator = false;
			this.btnMarkIn.Surround = false;
			this.btnMarkIn.SurroundAllow = false;
			this.btnMarkIn.SurroundColor = System.Drawing.Color.Empty;
			this.btnMarkIn.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnMarkIn.TabIndex = 0;
			this.btnMarkIn.TabStop = false;
			this.btnMarkIn.Tag = "REPLACE";
			this.btnMarkIn.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnMarkIn.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnMarkIn.TextButton = "";
			this.btnMarkIn.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnMarkIn.Click += new System.EventHandler(this.btnMarkIn_Click);
			// 
			// btnBlankFill
			// 
			this.btnBlankFill.AutoCheck = false;
			this.btnBlankFill.AutoPaintButton = true;
			this.btnBlankFill.BackColor = System.Drawing.Color.Transparent;
			this.btnBlankFill.ButtonColorFrom = System.Drawing.Color.White;
			this.btnBlankFill.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnBlankFill.Checked = false;
			this.btnBlankFill.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnBlankFill.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBlankFill.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnBlankFill.Enabled = false;
			this.btnBlankFill.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnBlankFill.EnabledColorTo = System.Drawing.Color.White;
			this.btnBlankFill.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnBlankFill.ForeColorButton = System.Drawing.Color.Black;
			this.btnBlankFill.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnBlankFill.IndexImageChecked = 6;
			this.btnBlankFill.IndexImageDisable = 38;
			this.btnBlankFill.IndexImageEnable = 6;
			this.btnBlankFill.IndexImageMouseHover = 6;
			this.btnBlankFill.LinkSurroundToAutoCheck = false;
			this.btnBlankFill.Location = new System.Drawing.Point(135, 1);
			this.btnBlankFill.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnBlankFill.MyImageList = this.imageList1;
			this.btnBlankFill.Name = "btnBlankFill";
			this.btnBlankFill.NextControlToFocus = null;
			this.btnBlankFill.PreviousControlToFocus = null;
			this.btnBlankFill.RadiusButton = ((float)(10f));
			this.btnBlankFill.ResizeSurroundedButton = 4;
			this.btnBlankFill.ShowFocus = true;
			this.btnBlankFill.Size = new System.Drawing.Size(36, 25);
			this.btnBlankFill.SpaceSeparator = false;
			this.btnBlankFill.Surround = false;
			this.btnBlankFill.SurroundAllow = false;
			this.btnBlankFill.SurroundColor = System.Drawing.Color.Empty;
			this.btnBlankFill.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnBlankFill.TabIndex = 0;
			this.btnBlankFill.TabStop = false;
			this.btnBlankFill.Tag = "REPLACE";
			this.btnBlankFill.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnBlankFill.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnBlankFill.TextButton = "";
			this.btnBlankFill.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnBlankFill.Visible = false;
			this.btnBlankFill.Click += new System.EventHandler(this.btnBlankFill_Click);
			// 
			// btnRedo
			// 
			this.btnRedo.AutoCheck = false;
			this.btnRedo.AutoPaintButton = true;
			this.btnRedo.BackColor = System.Drawing.Color.Transparent;
			this.btnRedo.ButtonColorFrom = System.Drawing.Color.White;
			this.btnRedo.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnRedo.Checked = false;
			this.btnRedo.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnRedo.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRedo.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnRedo.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnRedo.EnabledColorTo = System.Drawing.Color.White;
			this.btnRedo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnRedo.ForeColorButton = System.Drawing.Color.Black;
			this.btnRedo.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnRedo.IndexImageChecked = 24;
			this.btnRedo.IndexImageDisable = 52;
			this.btnRedo.IndexImageEnable = 24;
			this.btnRedo.IndexImageMouseHover = 24;
			this.btnRedo.LinkSurroundToAutoCheck = false;
			this.btnRedo.Location = new System.Drawing.Point(61, 1);
			this.btnRedo.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnRedo.MyImageList = this.imageList1;
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.NextControlToFocus = null;
			this.btnRedo.PreviousControlToFocus = null;
			this.btnRedo.RadiusButton = ((float)(10f));
			this.btnRedo.ResizeSurroundedButton = 4;
			this.btnRedo.ShowFocus = true;
			this.btnRedo.Size = new System.Drawing.Size(36, 25);
			this.btnRedo.SpaceSeparator = false;
			this.btnRedo.Surround = false;
			this.btnRedo.SurroundAllow = false;
			this.btnRedo.SurroundColor = System.Drawing.Color.Empty;
			this.btnRedo.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnRedo.TabIndex = 0;
			this.btnRedo.TabStop = false;
			this.btnRedo.Tag = "REPLACE";
			this.btnRedo.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnRedo.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnRedo.TextButton = "";
			this.btnRedo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.AutoCheck = false;
			this.btnUndo.AutoPaintButton = true;
			this.btnUndo.BackColor = System.Drawing.Color.Transparent;
			this.btnUndo.ButtonColorFrom = System.Drawing.Color.White;
			this.btnUndo.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnUndo.Checked = false;
			this.btnUndo.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnUndo.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnUndo.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnUndo.EnabledColorTo = System.Drawing.Color.White;
			this.btnUndo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnUndo.ForeColorButton = System.Drawing.Color.Black;
			this.btnUndo.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnUndo.IndexImageChecked = 33;
			this.btnUndo.IndexImageDisable = 61;
			this.btnUndo.IndexImageEnable = 33;
			this.btnUndo.IndexImageMouseHover = 33;
			this.btnUndo.LinkSurroundToAutoCheck = false;
			this.btnUndo.Location = new System.Drawing.Point(25, 1);
			this.btnUndo.Margin = new System.Windows.Forms.Padding(0);
			this.btnUndo.MyImageList = this.imageList1;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.NextControlToFocus = null;
			this.btnUndo.PreviousControlToFocus = null;
			this.btnUndo.RadiusButton = ((float)(10f));
			this.btnUndo.ResizeSurroundedButton = 4;
			this.btnUndo.ShowFocus = true;
			this.btnUndo.Size = new System.Drawing.Size(36, 25);
			this.btnUndo.SpaceSeparator = false;
			this.btnUndo.Surround = false;
			this.btnUndo.SurroundAllow = false;
			this.btnUndo.SurroundColor = System.Drawing.Color.Empty;
			this.btnUndo.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnUndo.TabIndex = 0;
			this.btnUndo.TabStop = false;
			this.btnUndo.Tag = "REPLACE";
			this.btnUndo.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnUndo.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnUndo.TextButton = "";
			this.btnUndo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnMatchFrame
			// 
			this.btnMatchFrame.AutoCheck = false;
			this.btnMatchFrame.AutoPaintButton = true;
			this.btnMatchFrame.BackColor = System.Drawing.Color.Transparent;
			this.btnMatchFrame.ButtonColorFrom = System.Drawing.Color.White;
			this.btnMatchFrame.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnMatchFrame.Checked = false;
			this.btnMatchFrame.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnMatchFrame.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMatchFrame.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnMatchFrame.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMatchFrame.EnabledColorTo = System.Drawing.Color.White;
			this.btnMatchFrame.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnMatchFrame.ForeColorButton = System.Drawing.Color.Black;
			this.btnMatchFrame.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnMatchFrame.IndexImageChecked = 62;
			this.btnMatchFrame.IndexImageDisable = 62;
			this.btnMatchFrame.IndexImageEnable = 62;
			this.btnMatchFrame.IndexImageMouseHover = 62;
			this.btnMatchFrame.LinkSurroundToAutoCheck = false;
			this.btnMatchFrame.Location = new System.Drawing.Point(508, 1);
			this.btnMatchFrame.Margin = new System.Windows.Forms.Padding(0);
			this.btnMatchFrame.MyImageList = this.imageList1;
			this.btnMatchFrame.Name = "btnMatchFrame";
			this.btnMatchFrame.NextControlToFocus = null;
			this.btnMatchFrame.PreviousControlToFocus = null;
			this.btnMatchFrame.RadiusButton = ((float)(10f));
			this.btnMatchFrame.ResizeSurroundedButton = 4;
			this.btnMatchFrame.ShowFocus = true;
			this.btnMatchFrame.Size = new System.Drawing.Size(36, 25);
			this.btnMatchFrame.SpaceSeparator = false;
			this.btnMatchFrame.Surround = false;
			this.btnMatchFrame.SurroundAllow = false;
			this.btnMatchFrame.SurroundColor = System.Drawing.Color.Empty;
			this.btnMatchFrame.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnMatchFrame.TabIndex = 0;
			this.btnMatchFrame.TabStop = false;
			this.btnMatchFrame.Tag = "REPLACE";
			this.btnMatchFrame.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnMatchFrame.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnMatchFrame.TextButton = "";
			this.btnMatchFrame.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnMatchFrame.Click += new System.EventHandler(this.btnMatchFrame_Click);
			// 
			// ipdMenuStrip1
			// 
			this.ipdMenuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.ipdMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugToolStripMenuItem});
			this.ipdMenuStrip1.Location = new System.Drawing.Point(1098, 29);
			this.ipdMenuStrip1.Name = "ipdMenuStrip1";
			this.ipdMenuStrip1.Size = new System.Drawing.Size(150, 24);
			this.ipdMenuStrip1.TabIndex = 12;
			this.ipdMenuStrip1.Text = "dEBUGipdMenuStrip1";
			// 
			// debugToolStripMenuItem
			// 
			this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dEBUGShowTooltipsToolStripMenuItem,
            this.toolStripMenuItem7,
            this.dEBUGShowStandardConsoleToolStripMenuItem,
            this.dEBUGShowTrackDetailToolStripMenuItem,
            this.dEBUGShowLastNotificationsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.dEBUGshowSpecialInfoOnBlocksToolStripMenuItem,
            this.dEBUGShowAudioLevelOverlayA1ToolStripMenuItem,
            this.toolStripMenuItem13,
            this.dEBUGshowStatusToolStripMenuItem,
            this.dEBUGshowChecksumsToolStripMenuItem,
            this.dEBUGshowLatestChecksumDiffsToolStripMenuItem,
            this.toolStripMenuItem10,
            this.dEBUGblinkE2AToolStripMenuItem,
            this.DEBUGcommitTLforE2AToolStripMenuItem,
            this.DEBUGprocessCommitedTLToolStripMenuItem,
            this.reloadFromXTToolStripMenuItem});
			this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
			this.debugToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.debugToolStripMenuItem.Text = "Debug";
			this.debugToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.debugToolStripMenuItem_DropDownItemClicked);
			// 
			// dEBUGShowTooltipsToolStripMenuItem
			// 
			this.dEBUGShowTooltipsToolStripMenuItem.Name = "dEBUGShowTooltipsToolStripMenuItem";
			this.dEBUGShowTooltipsToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGShowTooltipsToolStripMenuItem.Tag = "TOOLTIPS";
			this.dEBUGShowTooltipsToolStripMenuItem.Text = "Show tooltips";
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(236, 6);
			// 
			// dEBUGShowStandardConsoleToolStripMenuItem
			// 
			this.dEBUGShowStandardConsoleToolStripMenuItem.Name = "dEBUGShowStandardConsoleToolStripMenuItem";
			this.dEBUGShowStandardConsoleToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGShowStandardConsoleToolStripMenuItem.Tag = "STANDARDCONSOLE";
			this.dEBUGShowStandardConsoleToolStripMenuItem.Text = "Show standard console";
			// 
			// dEBUGShowTrackDetailToolStripMenuItem
			// 
			this.dEBUGShowTrackDetailToolStripMenuItem.Name = "dEBUGShowTrackDetailToolStripMenuItem";
			this.dEBUGShowTrackDetailToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGShowTrackDetailToolStripMenuItem.Text = "Show track detail";
			this.dEBUGShowTrackDetailToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.dEBUGShowTrackDetailToolStripMenuItem_DropDownItemClicked);
			// 
			// dEBUGShowLastNotificationsToolStripMenuItem
			// 
			this.dEBUGShowLastNotificationsToolStripMenuItem.Name = "dEBUGShowLastNotificationsToolStripMenuItem";
			this.dEBUGShowLastNotificationsToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGShowLastNotificationsToolStripMenuItem.Tag = "LASTNOTIFICATIONS";
			this.dEBUGShowLastNotificationsToolStripMenuItem.Text = "Show last notifications";
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(236, 6);
			// 
			// dEBUGshowSpecialInfoOnBlocksToolStripMenuItem
			// 
			this.dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.Name = "dEBUGshowSpecialInfoOnBlocksToolStripMenuItem";
			this.dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.Text = "Show special info on blocks";
			this.dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.dEBUGshowSpecialInfoOnBlocksToolStripMenuItem_DropDownItemClicked);
			// 
			// dEBUGShowAudioLevelOverlayA1ToolStripMenuItem
			// 
			this.dEBUGShowAudioLevelOverlayA1ToolStripMenuItem.Name = "dEBUGShowAudioLevelOverlayA1ToolStripMenuItem";
			this.dEBUGShowAudioLevelOverlayA1ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGShowAudioLevelOverlayA1ToolStripMenuItem.Tag = "AUDIOLEVEL";
			this.dEBUGShowAudioLevelOverlayA1ToolStripMenuItem.Text = "Show audio level overlay (A1)";
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(236, 6);
			// 
			// dEBUGshowStatusToolStripMenuItem
			// 
			this.dEBUGshowStatusToolStripMenuItem.Name = "dEBUGshowStatusToolStripMenuItem";
			this.dEBUGshowStatusToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGshowStatusToolStripMenuItem.Text = "Show status";
			// 
			// dEBUGshowChecksumsToolStripMenuItem
			// 
			this.dEBUGshowChecksumsToolStripMenuItem.Name = "dEBUGshowChecksumsToolStripMenuItem";
			this.dEBUGshowChecksumsToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGshowChecksumsToolStripMenuItem.Text = "Show checksums in messagebox";
			// 
			// dEBUGshowLatestChecksumDiffsToolStripMenuItem
			// 
			this.dEBUGshowLatestChecksumDiffsToolStripMenuItem.Name = "dEBUGshowLatestChecksumDiffsToolStripMenuItem";
			this.dEBUGshowLatestChecksumDiffsToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGshowLatestChecksumDiffsToolStripMenuItem.Text = "Show latest checksum diffs";
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(236, 6);
			// 
			// dEBUGblinkE2AToolStripMenuItem
			// 
			this.dEBUGblinkE2AToolStripMenuItem.Name = "dEBUGblinkE2AToolStripMenuItem";
			this.dEBUGblinkE2AToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.dEBUGblinkE2AToolStripMenuItem.Text = "Blink E2A";
			// 
			// DEBUGcommitTLforE2AToolStripMenuItem
			// 
			this.DEBUGcommitTLforE2AToolStripMenuItem.Name = "DEBUGcommitTLforE2AToolStripMenuItem";
			this.DEBUGcommitTLforE2AToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.DEBUGcommitTLforE2AToolStripMenuItem.Text = "Commit TL (for E2A)";
			// 
			// DEBUGprocessCommitedTLToolStripMenuItem
			// 
			this.DEBUGprocessCommitedTLToolStripMenuItem.Name = "DEBUGprocessCommitedTLToolStripMenuItem";
			this.DEBUGprocessCommitedTLToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.DEBUGprocessCommitedTLToolStripMenuItem.Text = "Process commited TL";
			// 
			// reloadFromXTToolStripMenuItem
			// 
			this.reloadFromXTToolStripMenuItem.Name = "reloadFromXTToolStripMenuItem";
			this.reloadFromXTToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.reloadFromXTToolStripMenuItem.Tag = "RELOADFROMXT";
			this.reloadFromXTToolStripMenuItem.Text = "Reload from XT";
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
			// 
			// timerScroll
			// 
			this.timerScroll.Interval = 20;
			this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.pnlSwap);
			this.panelButtons.Controls.Add(this.pnlVolume);
			this.panelButtons.Controls.Add(this.btnSelectLocators);
			this.panelButtons.Controls.Add(this.btnSelectGPI);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(2, 56);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(73, 420);
			this.panelButtons.TabIndex = 0;
			this.panelButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.Render_Paint);
			this.panelButtons.Click += new System.EventHandler(this.control_Click);
			this.panelButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelLeft_MouseDown);
			this.panelButtons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelButtons_MouseMove);
			this.panelButtons.MouseUp += new MouseEventHandler(this.panelButtons_MouseUp);
			// 
			// pnlSwap
			// 
			this.pnlSwap.Controls.Add(this.lblTrackLabelSwap);
			this.pnlSwap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSwap.Location = new System.Drawing.Point(0, 0);
			this.pnlSwap.Name = "pnlSwap";
			this.pnlSwap.Size = new System.Drawing.Size(73, 420);
			this.pnlSwap.TabIndex = 0;
			// 
			// lblTrackLabelSwap
			// 
			this.lblTrackLabelSwap.AutoSize = true;
			this.lblTrackLabelSwap.Location = new System.Drawing.Point(6, 42);
			this.lblTrackLabelSwap.Name = "lblTrackLabelSwap";
			this.lblTrackLabelSwap.Size = new System.Drawing.Size(20, 13);
			this.lblTrackLabelSwap.TabIndex = 1;
			this.lblTrackLabelSwap.Tag = "LABEL";
			this.lblTrackLabelSwap.Text = "A1";
			// 
			// pnlVolume
			// 
			this.pnlVolume.Controls.Add(this.btnPlus);
			this.pnlVolume.Controls.Add(this.btnMinus);
			this.pnlVolume.Controls.Add(this.lblTrackLabelVolume);
			this.pnlVolume.Controls.Add(this.numMax);
			this.pnlVolume.Controls.Add(this.numMin);
			this.pnlVolume.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlVolume.Location = new System.Drawing.Point(0, 0);
			this.pnlVolume.Name = "pnlVolume";
			this.pnlVolume.Size = new System.Drawing.Size(73, 420);
			this.pnlVolume.TabIndex = 0;
			this.pnlVolume.Visible = false;
			// 
			// btnPlus
			// 
			this.btnPlus.AutoCheck = false;
			this.btnPlus.AutoPaintButton = true;
			this.btnPlus.BackColor = System.Drawing.Color.Transparent;
			this.btnPlus.ButtonColorFrom = System.Drawing.Color.White;
			this.btnPlus.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnPlus.Checked = false;
			this.btnPlus.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnPlus.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPlus.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnPlus.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnPlus.EnabledColorTo = System.Drawing.Color.White;
			this.btnPlus.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnPlus.ForeColorButton = System.Drawing.Color.Black;
			this.btnPlus.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnPlus.IndexImageChecked = -1;
			this.btnPlus.IndexImageDisable = -1;
			this.btnPlus.IndexImageEnable = -1;
			this.btnPlus.IndexImageMouseHover = -1;
			this.btnPlus.LinkSurroundToAutoCheck = false;
			this.btnPlus.Location = new System.Drawing.Point(6, 85);
			this.btnPlus.MyImageList = null;
			this.btnPlus.Name = "btnPlus";
			this.btnPlus.NextControlToFocus = null;
			this.btnPlus.PreviousControlToFocus = null;
			this.btnPlus.RadiusButton = ((float)(2f));
			this.btnPlus.ResizeSurroundedButton = 4;
			this.btnPlus.ShowFocus = true;
			this.btnPlus.Size = new System.Drawing.Size(20, 20);
			this.btnPlus.SpaceSeparator = false;
			this.btnPlus.Surround = false;
			this.btnPlus.SurroundAllow = false;
			this.btnPlus.SurroundColor = System.Drawing.Color.Empty;
			this.btnPlus.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnPlus.TabIndex = 0;
			this.btnPlus.TabStop = false;
			this.btnPlus.Text = "+";
			this.btnPlus.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnPlus.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnPlus.TextButton = "+";
			this.btnPlus.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
			// 
			// btnMinus
			// 
			this.btnMinus.AutoCheck = false;
			this.btnMinus.AutoPaintButton = true;
			this.btnMinus.BackColor = System.Drawing.Color.Transparent;
			this.btnMinus.ButtonColorFrom = System.Drawing.Color.White;
			this.btnMinus.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnMinus.Checked = false;
			this.btnMinus.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnMinus.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMinus.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnMinus.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMinus.EnabledColorTo = System.Drawing.Color.White;
			this.btnMinus.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnMinus.ForeColorButton = System.Drawing.Color.Black;
			this.btnMinus.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnMinus.IndexImageChecked = -1;
			this.btnMinus.IndexImageDisable = -1;
			this.btnMinus.IndexImageEnable = -1;
			this.btnMinus.IndexImageMouseHover = -1;
			this.btnMinus.LinkSurroundToAutoCheck = false;
			this.btnMinus.Location = new System.Drawing.Point(6, 104);
			this.btnMinus.MyImageList = null;
			this.btnMinus.Name = "btnMinus";
			this.btnMinus.NextControlToFocus = null;
			this.btnMinus.PreviousControlToFocus = null;
			this.btnMinus.RadiusButton = ((float)(2f));
			this.btnMinus.ResizeSurroundedButton = 4;
			this.btnMinus.ShowFocus = true;
			this.btnMinus.Size = new System.Drawing.Size(20, 20);
			this.btnMinus.SpaceSeparator = false;
			this.btnMinus.Surround = false;
			this.btnMinus.SurroundAllow = false;
			this.btnMinus.SurroundColor = System.Drawing.Color.Empty;
			this.btnMinus.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnMinus.TabIndex = 0;
			this.btnMinus.TabStop = false;
			this.btnMinus.Text = "-";
			this.btnMinus.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnMinus.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnMinus.TextButton = "-";
			this.btnMinus.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnMinus.Click += new System.EventHandler(this.btnPlus_Click);
			// 
			// lblTrackLabelVolume
			// 
			this.lblTrackLabelVolume.AutoSize = true;
			this.lblTrackLabelVolume.Location = new System.Drawing.Point(3, 42);
			this.lblTrackLabelVolume.Name = "lblTrackLabelVolume";
			this.lblTrackLabelVolume.Size = new System.Drawing.Size(20, 13);
			this.lblTrackLabelVolume.TabIndex = 0;
			this.lblTrackLabelVolume.Tag = "LABEL";
			this.lblTrackLabelVolume.Text = "A1";
			// 
			// numMax
			// 
			this.numMax.Location = new System.Drawing.Point(28, 3);
			this.numMax.Name = "numMax";
			this.numMax.Size = new System.Drawing.Size(42, 20);
			this.numMax.TabIndex = 0;
			this.numMax.ValueChanged += new System.EventHandler(this.numMax_ValueChanged);
			this.numMax.Enter += new System.EventHandler(this.numMin_Enter);
			this.numMax.Leave += new System.EventHandler(this.numMin_Leave);
			// 
			// numMin
			// 
			this.numMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numMin.Location = new System.Drawing.Point(28, 378);
			this.numMin.Minimum = new decimal(new int[] {
            122,
            0,
            0,
            -2147483648});
			this.numMin.Name = "numMin";
			this.numMin.Size = new System.Drawing.Size(42, 20);
			this.numMin.TabIndex = 0;
			this.numMin.ValueChanged += new System.EventHandler(this.numMax_ValueChanged);
			this.numMin.Enter += new System.EventHandler(this.numMin_Enter);
			this.numMin.Leave += new System.EventHandler(this.numMin_Leave);
			// 
			// btnSelectLocators
			// 
			this.btnSelectLocators.AutoCheck = false;
			this.btnSelectLocators.AutoPaintButton = true;
			this.btnSelectLocators.BackColor = System.Drawing.Color.Transparent;
			this.btnSelectLocators.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSelectLocators.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSelectLocators.Checked = false;
			this.btnSelectLocators.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnSelectLocators.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSelectLocators.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnSelectLocators.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSelectLocators.EnabledColorTo = System.Drawing.Color.White;
			this.btnSelectLocators.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnSelectLocators.ForeColorButton = System.Drawing.Color.Black;
			this.btnSelectLocators.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSelectLocators.IndexImageChecked = 0;
			this.btnSelectLocators.IndexImageDisable = 0;
			this.btnSelectLocators.IndexImageEnable = 0;
			this.btnSelectLocators.IndexImageMouseHover = 0;
			this.btnSelectLocators.LinkSurroundToAutoCheck = true;
			this.btnSelectLocators.Location = new System.Drawing.Point(37, 3);
			this.btnSelectLocators.Margin = new System.Windows.Forms.Padding(0);
			this.btnSelectLocators.MyImageList = null;
			this.btnSelectLocators.Name = "btnSelectLocators";
			this.btnSelectLocators.NextControlToFocus = null;
			this.btnSelectLocators.PreviousControlToFocus = null;
			this.btnSelectLocators.RadiusButton = ((float)(6f));
			this.btnSelectLocators.ResizeSurroundedButton = 2;
			this.btnSelectLocators.ShowFocus = true;
			this.btnSelectLocators.Size = new System.Drawing.Size(24, 24);
			this.btnSelectLocators.SpaceSeparator = false;
			this.btnSelectLocators.Surround = false;
			this.btnSelectLocators.SurroundAllow = true;
			this.btnSelectLocators.SurroundColor = System.Drawing.Color.Lime;
			this.btnSelectLocators.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnSelectLocators.TabIndex = 0;
			this.btnSelectLocators.TabStop = false;
			this.btnSelectLocators.Tag = "";
			this.btnSelectLocators.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnSelectLocators.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSelectLocators.TextButton = "";
			this.btnSelectLocators.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnSelectLocators.Click += new System.EventHandler(this.btnSelectGPI_Click);
			// 
			// btnSelectGPI
			// 
			this.btnSelectGPI.AutoCheck = false;
			this.btnSelectGPI.AutoPaintButton = true;
			this.btnSelectGPI.BackColor = System.Drawing.Color.Transparent;
			this.btnSelectGPI.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSelectGPI.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSelectGPI.Checked = false;
			this.btnSelectGPI.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysUnchecked;
			this.btnSelectGPI.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSelectGPI.DisplayMode = LorviDor.IpdButton.DisplayModes.ColorImageText;
			this.btnSelectGPI.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSelectGPI.EnabledColorTo = System.Drawing.Color.White;
			this.btnSelectGPI.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnSelectGPI.ForeColorButton = System.Drawing.Color.Black;
			this.btnSelectGPI.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSelectGPI.IndexImageChecked = 0;
			this.btnSelectGPI.IndexImageDisable = 0;
			this.btnSelectGPI.IndexImageEnable = 0;
			this.btnSelectGPI.IndexImageMouseHover = 0;
			this.btnSelectGPI.LinkSurroundToAutoCheck = true;
			this.btnSelectGPI.Location = new System.Drawing.Point(12, 3);
			this.btnSelectGPI.Margin = new System.Windows.Forms.Padding(0);
			this.btnSelectGPI.MyImageList = null;
			this.btnSelectGPI.Name = "btnSelectGPI";
			this.btnSelectGPI.NextControlToFocus = null;
			this.btnSelectGPI.PreviousControlToFocus = null;
			this.btnSelectGPI.RadiusButton = ((float)(6f));
			this.btnSelectGPI.ResizeSurroundedButton = 2;
			this.btnSelectGPI.ShowFocus = true;
			this.btnSelectGPI.Size = new System.Drawing.Size(24, 24);
			this.btnSelectGPI.SpaceSeparator = false;
			this.btnSelectGPI.Surround = false;
			this.btnSelectGPI.SurroundAllow = true;
			this.btnSelectGPI.SurroundColor = System.Drawing.Color.Lime;
			this.btnSelectGPI.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangle;
			this.btnSelectGPI.TabIndex = 0;
			this.btnSelectGPI.TabStop = false;
			this.btnSelectGPI.Tag = "";
			this.btnSelectGPI.TextAjust = LorviDor.IpdButton.enumTextAjust.NotPropotional;
			this.btnSelectGPI.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSelectGPI.TextButton = "";
			this.btnSelectGPI.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnSelectGPI.Click += new System.EventHandler(this.btnSelectGPI_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			// 
			// timerLoop
			// 
			this.timerLoop.Interval = 2000;
			this.timerLoop.Tick += new System.EventHandler(this.timerLoop_Tick);
			// 
			// mnuAVH
			// 
			this.mnuAVH.Name = "mnuAVH";
			this.mnuAVH.Size = new System.Drawing.Size(61, 4);
			this.mnuAVH.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuAVH_ItemClicked);
			this.mnuAVH.Opening += new System.ComponentModel.CancelEventHandler(this.mnuAVH_Opening);
			this.mnuAVH.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.mnuAVH_Closing);
			// 
			// mitDeleteElement
			// 
			this.mitDeleteElement.Name = "mitDeleteElement";
			this.mitDeleteElement.Size = new System.Drawing.Size(179, 22);
			this.mitDeleteElement.Text = "Delete";
			this.mitDeleteElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// mitRenameElement
			// 
			this.mitRenameElement.Name = "mitRenameElement";
			this.mitRenameElement.Size = new System.Drawing.Size(179, 22);
			this.mitRenameElement.Text = "Rename";
			this.mitRenameElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(176, 6);
			// 
			// mitAddSwapElement
			// 
			this.mitAddSwapElement.Name = "mitAddSwapElement";
			this.mitAddSwapElement.Size = new System.Drawing.Size(179, 22);
			this.mitAddSwapElement.Text = "Add swap / mute";
			this.mitAddSwapElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// mitModifySwapElement
			// 
			this.mitModifySwapElement.Name = "mitModifySwapElement";
			this.mitModifySwapElement.Size = new System.Drawing.Size(179, 22);
			this.mitModifySwapElement.Text = "Modify swap / mute";
			this.mitModifySwapElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// mitDeleteSwapElement
			// 
			this.mitDeleteSwapElement.Name = "mitDeleteSwapElement";
			this.mitDeleteSwapElement.Size = new System.Drawing.Size(179, 22);
			this.mitDeleteSwapElement.Text = "Delete swap / mute";
			this.mitDeleteSwapElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(176, 6);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(176, 6);
			// 
			// mitSettingsElement
			// 
			this.mitSettingsElement.Name = "mitSettingsElement";
			this.mitSettingsElement.Size = new System.Drawing.Size(179, 22);
			this.mitSettingsElement.Text = "IP Edit settings";
			this.mitSettingsElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// mnuElement
			// 
			this.mnuElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitDeleteElement,
            this.mitRenameElement,
            this.toolStripMenuItem1,
            this.mitAddSwapElement,
            this.mitModifySwapElement,
            this.mitDeleteSwapElement,
            this.toolStripMenuItem2,
            this.mitFitToContentElement,
            this.toolStripMenuItem3,
            this.mitReplaceSettingsElement,
            this.mitSettingsElement,
            this.toolStripSeparator4,
            this.mitResyncAVElement,
            this.mitResyncVAElement,
            this.toolStripMenuItem9,
            this.mitSetTimecodeslipToolStripMenuItem,
            this.toolStripMenuItem11,
            this.mitSelectCameraToolStripMenuItem,
            this.mitReplaceBToolStripMenuItem,
            this.toolStripMenuItem8,
            this.mitSetSpeed});
			this.mnuElement.Name = "mnuAVH";
			this.mnuElement.Size = new System.Drawing.Size(180, 354);
			this.mnuElement.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuAVH_ItemClicked);
			this.mnuElement.Opening += new System.ComponentModel.CancelEventHandler(this.mnuAVH_Opening);
			this.mnuElement.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.mnuAVH_Closing);
			// 
			// mitFitToContentElement
			// 
			this.mitFitToContentElement.Name = "mitFitToContentElement";
			this.mitFitToContentElement.Size = new System.Drawing.Size(179, 22);
			this.mitFitToContentElement.Text = "Fit to content";
			this.mitFitToContentElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// mitReplaceSettingsElement
			// 
			this.mitReplaceSettingsElement.Name = "mitReplaceSettingsElement";
			this.mitReplaceSettingsElement.Size = new System.Drawing.Size(179, 22);
			this.mitReplaceSettingsElement.Text = "Replace settings";
			this.mitReplaceSettingsElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
			// 
			// mitResyncAVElement
			// 
			this.mitResyncAVElement.Name = "mitResyncAVElement";
			this.mitResyncAVElement.Size = new System.Drawing.Size(179, 22);
			this.mitResyncAVElement.Text = "Resync A -> V";
			this.mitResyncAVElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// mitResyncVAElement
			// 
			this.mitResyncVAElement.Name = "mitResyncVAElement";
			this.mitResyncVAElement.Size = new System.Drawing.Size(179, 22);
			this.mitResyncVAElement.Text = "Resync V -> A";
			this.mitResyncVAElement.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(176, 6);
			// 
			// mitSetTimecodeslipToolStripMenuItem
			// 
			this.mitSetTimecodeslipToolStripMenuItem.Name = "mitSetTimecodeslipToolStripMenuItem";
			this.mitSetTimecodeslipToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.mitSetTimecodeslipToolStripMenuItem.Text = "Set Timecode (slip)";
			this.mitSetTimecodeslipToolStripMenuItem.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(176, 6);
			// 
			// mitSelectCameraToolStripMenuItem
			// 
			this.mitSelectCameraToolStripMenuItem.Name = "mitSelectCameraToolStripMenuItem";
			this.mitSelectCameraToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.mitSelectCameraToolStripMenuItem.Text = "Select camera";
			this.mitSelectCameraToolStripMenuItem.Click += new System.EventHandler(this.mitDeleteElement_Click);
			// 
			// mitReplaceBToolStripMenuItem
			// 
			this.mitReplaceBToolStripMenuItem.Name = "mitReplaceBToolStripMenuItem";
			this.mitReplaceBToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.mitReplaceBToolStripMenuItem.Text = "Replace by";
			this.mitReplaceBToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mitReplaceBToolStripMenuItem_DropDownItemClicked);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(176, 6);
			// 
			// mitSetSpeed
			// 
			this.mitSetSpeed.Name = "mitSetSpeed";
			this.mitSetSpeed.Size = new System.Drawing.Size(179, 22);
			this.mitSetSpeed.Text = "Set speed";
			this.mitSetSpeed.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mitSetSpeed_DropDownItemClicked);
			// 
			// mnuZoom
			// 
			this.mnuZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitAddSwapZoom,
            this.mitModifySwapZoom,
            this.mitDeleteSwapZoom,
            this.toolStripMenuItem6,
            this.mitFitToContentZoom,
            this.toolStripSeparator1,
            this.mitSettingsZoom});
			this.mnuZoom.Name = "mnuZoom";
			this.mnuZoom.Size = new System.Drawing.Size(180, 126);
			this.mnuZoom.Opening += new System.ComponentModel.CancelEventHandler(this.mnuAVH_Opening);
			this.mnuZoom.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.mnuAVH_Closing);
			// 
			// mitAddSwapZoom
			// 
			this.mitAddSwapZoom.Name = "mitAddSwapZoom";
			this.mitAddSwapZoom.Size = new System.Drawing.Size(179, 22);
			this.mitAddSwapZoom.Text = "Add swap / mute";
			this.mitAddSwapZoom.Click += new System.EventHandler(this.mitAddSwapZoom_Click);
			// 
			// mitModifySwapZoom
			// 
			this.mitModifySwapZoom.Name = "mitModifySwapZoom";
			this.mitModifySwapZoom.Size = new System.Drawing.Size(179, 22);
			this.mitModifySwapZoom.Text = "Modify swap / mute";
			this.mitModifySwapZoom.Click += new System.EventHandler(this.mitAddSwapZoom_Click);
			// 
			// mitDeleteSwapZoom
			// 
			this.mitDeleteSwapZoom.Name = "mitDeleteSwapZoom";
			this.mitDeleteSwapZoom.Size = new System.Drawing.Size(179, 22);
			this.mitDeleteSwapZoom.Text = "Delete swap / mute";
			this.mitDeleteSwapZoom.Click += new System.EventHandler(this.mitAddSwapZoom_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(176, 6);
			// 
			// mitFitToContentZoom
			// 
			this.mitFitToContentZoom.Name = "mitFitToContentZoom";
			this.mitFitToContentZoom.Size = new System.Drawing.Size(179, 22);
			this.mitFitToContentZoom.Text = "Fit to content";
			this.mitFitToContentZoom.Click += new System.EventHandler(this.mitAddSwapZoom_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
			// 
			// mitSettingsZoom
			// 
			this.mitSettingsZoom.Name = "mitSettingsZoom";
			this.mitSettingsZoom.Size = new System.Drawing.Size(179, 22);
			this.mitSettingsZoom.Text = "IP Edit settings";
			this.mitSettingsZoom.Click += new System.EventHandler(this.mitAddSwapZoom_Click);
			// 
			// mnuTrack
			// 
			this.mnuTrack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitAddLoc,
            this.mitModLoc,
            this.mitDelLoc,
            this.toolStripMenuItem4,
            this.mitAddGpi,
            this.mitModGpi,
            this.mitDelGpi});
			this.mnuTrack.Name = "mnuTrack";
			this.mnuTrack.Size = new System.Drawing.Size(157, 142);
			this.mnuTrack.Opening += new System.ComponentModel.CancelEventHandler(this.mnuAVH_Opening);
			this.mnuTrack.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.mnuAVH_Closing);
			// 
			// mitAddLoc
			// 
			this.mitAddLoc.Name = "mitAddLoc";
			this.mitAddLoc.Size = new System.Drawing.Size(156, 22);
			this.mitAddLoc.Text = "Add Locator";
			this.mitAddLoc.Click += new System.EventHandler(this.mitAddLoc_Click);
			// 
			// mitModLoc
			// 
			this.mitModLoc.Name = "mitModLoc";
			this.mitModLoc.Size = new System.Drawing.Size(156, 22);
			this.mitModLoc.Text = "Modify Locator";
			this.mitModLoc.Click += new System.EventHandler(this.mitAddLoc_Click);
			// 
			// mitDelLoc
			// 
			this.mitDelLoc.Name = "mitDelLoc";
			this.mitDelLoc.Size = new System.Drawing.Size(156, 22);
			this.mitDelLoc.Text = "Delete Locator";
			this.mitDelLoc.Click += new System.EventHandler(this.mitAddLoc_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(153, 6);
			// 
			// mitAddGpi
			// 
			this.mitAddGpi.Name = "mitAddGpi";
			this.mitAddGpi.Size = new System.Drawing.Size(156, 22);
			this.mitAddGpi.Text = "Add GPI";
			this.mitAddGpi.Click += new System.EventHandler(this.mitAddLoc_Click);
			// 
			// mitModGpi
			// 
			this.mitModGpi.Name = "mitModGpi";
			this.mitModGpi.Size = new System.Drawing.Size(156, 22);
			this.mitModGpi.Text = "Modify GPI";
			this.mitModGpi.Click += new System.EventHandler(this.mitAddLoc_Click);
			// 
			// mitDelGpi
			// 
			this.mitDelGpi.Name = "mitDelGpi";
			this.mitDelGpi.Size = new System.Drawing.Size(156, 22);
			this.mitDelGpi.Text = "Delete GPI";
			this.mitDelGpi.Click += new System.EventHandler(this.mitAddLoc_Click);
			// 
			// mnuAudioLevels
			// 
			this.mnuAudioLevels.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitResetTrack,
            this.mitResetClip,
            this.mitResetAll,
            this.toolStripSeparator2,
            this.mitFitAudio,
            this.toolStripSeparator3,
            this.mitSettingsAudio});
			this.mnuAudioLevels.Name = "mnuAudioLevels";
			this.mnuAudioLevels.Size = new System.Drawing.Size(235, 126);
			this.mnuAudioLevels.Opening += new System.ComponentModel.CancelEventHandler(this.mnuAVH_Opening);
			this.mnuAudioLevels.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.mnuAVH_Closing);
			// 
			// mitResetTrack
			// 
			this.mitResetTrack.Name = "mitResetTrack";
			this.mitResetTrack.Size = new System.Drawing.Size(234, 22);
			this.mitResetTrack.Text = "Reset track automation volume";
			this.mitResetTrack.Click += new System.EventHandler(this.mitFitAudio_Click);
			// 
			// mitResetClip
			// 
			this.mitResetClip.Name = "mitResetClip";
			this.mitResetClip.Size = new System.Drawing.Size(234, 22);
			this.mitResetClip.Text = "Reset clip automation volume";
			this.mitResetClip.Click += new System.EventHandler(this.mitFitAudio_Click);
			// 
			// mitResetAll
			// 
			this.mitResetAll.Name = "mitResetAll";
			this.mitResetAll.Size = new System.Drawing.Size(234, 22);
			this.mitResetAll.Text = "Reset automation volume";
			this.mitResetAll.Click += new System.EventHandler(this.mitFitAudio_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
			// 
			// mitFitAudio
			// 
			this.mitFitAudio.Name = "mitFitAudio";
			this.mitFitAudio.Size = new System.Drawing.Size(234, 22);
			this.mitFitAudio.Text = "Fit to content";
			this.mitFitAudio.Click += new System.EventHandler(this.mitFitAudio_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
			// 
			// mitSettingsAudio
			// 
			this.mitSettingsAudio.Name = "mitSettingsAudio";
			this.mitSettingsAudio.Size = new System.Drawing.Size(234, 22);
			this.mitSettingsAudio.Text = "IP Edit settings";
			this.mitSettingsAudio.Click += new System.EventHandler(this.mitFitAudio_Click);
			// 
			// timerModifierKeys
			// 
			this.timerModifierKeys.Interval = 20;
			this.timerModifierKeys.Tick += new System.EventHandler(this.timerModifierKeys_Tick);
			// 
			// panelRender
			// 
			this.panelRender.AllowDrop = true;
			this.panelRender.Controls.Add(this.textBoxNumPad);
			this.panelRender.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRender.Location = new System.Drawing.Point(75, 56);
			this.panelRender.Name = "panelRender";
			this.panelRender.Size = new System.Drawing.Size(1078, 404);
			this.panelRender.TabIndex = 1;
			this.panelRender.TabStop = true;
			this.panelRender.Paint += new System.Windows.Forms.PaintEventHandler(this.Render_Paint);
			this.panelRender.Click += new System.EventHandler(this.control_Click);
			this.panelRender.MouseLeave += new System.EventHandler(this.panelRender_MouseLeave);
			this.panelRender.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelRender_MouseDoubleClick);
			this.panelRender.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelRender_DragDrop);
			this.panelRender.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelRender_PreviewKeyDown);
			this.panelRender.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRender_MouseDown);
			this.panelRender.DragLeave += new System.EventHandler(this.panelRender_DragLeave);
			this.panelRender.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelRender_DragEnter);
			this.panelRender.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelRender_MouseMove);
			this.panelRender.eMouseScroll += new System.EventHandler<TleScrollEventArgs>(this.panelRender_eMouseScroll);
			this.panelRender.DragOver += new System.Windows.Forms.DragEventHandler(this.panelRender_DragOver);
			this.panelRender.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelRender_MouseUp);
			this.panelRender.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
			// 
			// textBoxNumPad
			// 
			this.textBoxNumPad.Location = new System.Drawing.Point(186, 73);
			this.textBoxNumPad.Name = "textBoxNumPad";
			this.textBoxNumPad.Size = new System.Drawing.Size(56, 20);
			this.textBoxNumPad.TabIndex = 0;
			this.textBoxNumPad.Visible = false;
			this.textBoxNumPad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNumPad_KeyDown);
			this.textBoxNumPad.Leave += new System.EventHandler(this.textBoxNumPad_Leave);
			// 
			// panelMute
			// 
			this.panelMute.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelMute.Location = new System.Drawing.Point(1153, 56);
			this.panelMute.Name = "panelMute";
			this.panelMute.Size = new System.Drawing.Size(87, 420);
			this.panelMute.TabIndex = 1;
			this.panelMute.TabStop = true;
			this.panelMute.Paint += new System.Windows.Forms.PaintEventHandler(this.Render_Paint);
			this.panelMute.Click += new System.EventHandler(this.control_Click);
			this.panelMute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRight_MouseDown);
			// 
			// TleView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelRender);
			this.Controls.Add(this.panelScrollZoom);
			this.Controls.Add(this.panelMute);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelTop);
			this.DoubleBuffered = true;
			this.Name = "TleView";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.Size = new System.Drawing.Size(1242, 478);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TL_Paint);
			this.panelScrollZoom.ResumeLayout(false);
			this.panelScrollZoom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.ipdPanel1.ResumeLayout(false);
			this.pnlFX.ResumeLayout(false);
			this.pnlTransport.ResumeLayout(false);
			this.pnlEditButtons.ResumeLayout(false);
			this.ipdMenuStrip1.ResumeLayout(false);
			this.ipdMenuStrip1.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.pnlSwap.ResumeLayout(false);
			this.pnlSwap.PerformLayout();
			this.pnlVolume.ResumeLayout(false);
			this.pnlVolume.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
			this.mnuElement.ResumeLayout(false);
			this.mnuZoom.ResumeLayout(false);
			this.mnuTrack.ResumeLayout(false);
			this.mnuAudioLevels.ResumeLayout(false);
			this.panelRender.ResumeLayout(false);
			this.panelRender.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
