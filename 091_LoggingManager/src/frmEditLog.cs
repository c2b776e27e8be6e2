/*
 * Runs a dialog that creates one log entry, edits an existing one, or writes chosen field changes
 * to several logs at once. The constructor used picks the mode: the single-log constructor marks
 * the entry new when its ID is null, and the list constructor turns on multi-edit. Load calls
 * InitControls, which fills, resets or blanks the controls for that mode; later user changes pass
 * through UpdateDone or enable btnUpdate directly. Keywords live in m_Log.Keywords and are pushed
 * to the component manager, which holds this form as its active keyword listener while the form is
 * activated. On Update, DoUpdateLog copies the control values into the log, works out the second
 * timecode from the first, and hands the log to LoggingManager (asynchronously for one log,
 * through the multi-log update for many), and then the form closes.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentManager;
using CommandQueuing;
using IpdDataObject;
using LorviDor;
using LorviDor.TimeCodeEdit;
using IpdInterfaces;
using KeywordOperations;
using Log.CLog;
using JallaDex;
using RenlaNix;
using MetadataII;
using System.Drawing;

namespace LoggingManager
{
	/// <summary>
	/// Summary description for frmEditLog.
	/// </summary>
	#region Metadata
    [System.Reflection.ObfuscationAttribute(Feature = "renaming")]
	#endregion
	public class frmEditLog : IpdForm, IKeywordListener
	{
		#region Variables
		#region Premitive
		/// <summary>
		/// Passed as the first argument of every Log.CLog.Log.AddException call in this form.
		/// </summary>
		private int m_LogType = 4;
		/// <summary>
		/// Starts true. The single-log constructor sets it from whether the log ID is null, and the
		/// multi-edit constructor sets it false. InitControls uses it to pick its branch, and
		/// DoUpdateLog uses it to decide between re-initialising the log sheet controller and
		/// storing the display mode.
		/// </summary>
		private bool m_IsNew = true;
		/// <summary>
		/// In multi-edit the field background colors, not the field values, decide what DoUpdateLog
		/// writes, and the timecode control is disabled.
		/// </summary>
		private bool m_IsMultiEdit = false;
        /// <summary>
        /// Set by the Activated and Deactivate handlers and exposed through IsActivated.
        /// </summary>
        private bool m_IsActivated;
		#endregion
		#region Object
		/// <summary>
		/// In multi-edit this default-constructed log is never replaced by a constructor argument.
		/// DoUpdateLog uses it as a carrier whose WasChanged flags mark the fields to apply to
		/// every ID in m_ListIDs.
		/// </summary>
		private IpdDataObject.Log m_Log = new IpdDataObject.Log ();
		/// <summary>
		/// Only the single-log constructor assigns this, and only the single-log update path uses
		/// it.
		/// </summary>
		private Logsheet m_Logsheet = new Logsheet();
		/// <summary>
		/// IDs of the logs edited together; it stays null outside multi-edit.
		/// </summary>
		private List<int> m_ListIDs = null;
		/// <summary>
		/// Taken from the log's primary timecode in InitControls (single modes only), then read by
		/// GetFrameInADay; in multi-edit it keeps its earlier value.
		/// </summary>
		private CIPRemoteConstants.LSM_Video m_StdVideo = CIPRemoteConstants.LSM_Video.SV_625;
		/// <summary>
		/// Created in Load when still null.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, string> m_OldTapeIDDictionary = null;
		private Control m_ParentControl = null;
		/// <summary>
		/// Per-day count chosen by GetFrameInADay from StdVideo.
		/// </summary>
		private uint m_FrameInADay = 0;
		/// <summary>
		/// The log sheet's controller. It seeds the metadata tab's controller in both constructors,
		/// and DoUpdateLog re-initialises it from the tab after a new log is saved.
		/// </summary>
		private MetadataController m_LogSheetMetadataController = null;
		/// <summary>
		/// Shared setting that keeps the last color between new logs; it may be null, and both
		/// InitControls and DoUpdateLog check for that.
		/// </summary>
		private LogColorSetting m_logColorSetting = null;
		/// <summary>
		/// Snapshot of the log's timecodes taken in InitControls before any edit. DoUpdateLog
		/// measures the user's timecode change against it to shift the other timecode by the same
		/// amount.
		/// </summary>
		private TimeCodeGlobalInfo m_LastTC;
		/// <summary>
		/// May be null; every use is guarded. It is the source for Set TC and for the asset
		/// attached to the saved log.
		/// </summary>
		private PlayerControler.CPlayerControler m_PlayerController;
		/// <summary>
		/// Asset on the player when the form initialises or when Set TC succeeds. TCLog_GotoTC
		/// clears it because a typed timecode does not come from the player.
		/// </summary>
		private AssetItem m_AssetItemOnPlayer;
		/// <summary>
		/// Handed to DoUpdateLogAsynchronous. InitControls sets it true for new logs, and DoSetTC
		/// and TCLog_GotoTC set it true whenever the timecode changes.
		/// </summary>
		private bool m_GenerateThumbnail = false;
		#endregion
		#endregion
        /// <summary>
        /// Mirrors whether the form is the active window, as kept by frmEditLog_Activated and
        /// frmEditLog_Deactivate.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                return m_IsActivated;
            }
            set
            {
                m_IsActivated = value;
            }
        }

        /// <summary>
        /// Event fired when the log as been updated
        /// </summary>
        public event EventHandler LogUpdated;

		public CIPRemoteConstants.LSM_Video StdVideo
		{
			get { return m_StdVideo; }
			set { m_StdVideo = value; }
		}

		/// <summary>
		/// Reads the ID straight from the log; new and multi-edit logs carry a null ID, so only
		/// edit mode has a real one.
		/// </summary>
		public int LogID
		{
			get
			{
				return m_Log.ID.Value;
			}
		}
		
		/// <summary>
		/// Returns the text shown in the keyword box, which DisplayKeywords builds by joining the
		/// log's keywords with LoggingManager.KEYWORD_DELIMITER.
		/// </summary>
		public string Keywords
		{
			get
			{
				return this.KW.Text;
			}
		}

		/// <summary>
		/// Control that gets focus back when this form becomes hidden (see
		/// frmEditLog_VisibleChanged).
		/// </summary>
		public Control ParentControl
		{
			get
			{
				return this.m_ParentControl;
			}
			set
			{
				this.m_ParentControl = value;
			}
		}
		/// <summary>
		/// Builds the form for one log, treated as new when its ID is null. Any exception is logged
		/// and swallowed, so a failure part way leaves a partly wired form rather than throwing to
		/// the caller.
		/// </summary>
		public frmEditLog(IpdDataObject.Log _log,PlayerControler.CPlayerControler _playerControler,MetadataController _LogSheetMetadataController,LogColorSetting _logColorSetting,Logsheet _Logsheet)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				this.InitializeComponent();
				// Both handlers enable btnUpdate directly when the user changes the metadata
				// profile or values, without the timecode check that UpdateDone applies.
				this.metadataValuesTab1.Controller.ProfileChangedFromUserOperation +=new MetadataController.ProfileChangedEventHandlerFromUserOperation(Controller_ProfileChangedFromUserOperation);
				this.metadataValuesTab1.Controller.ValuesChangedFromUserOperation +=new MetadataController.ValuesChangedFromUserOperationEventHandler(Controller_ValuesChangedFromUserOperation);
				
				this.m_Logsheet=_Logsheet;
				m_Log = _log;
				this.m_PlayerController = _playerControler;
				m_IsMultiEdit = false;
				m_IsNew = (m_Log.ID.IsNull);
				this.m_LogSheetMetadataController = _LogSheetMetadataController;
				this.m_logColorSetting = _logColorSetting;
				// After Init, a missing profile or one whose ID is zero or below removes the
				// Automatic keywords tab. InitControls may remove it again in edit mode if the
				// log's own profile does not load.
				this.metadataValuesTab1.Controller.Init(this.m_LogSheetMetadataController);
				if ( this.metadataValuesTab1.Controller.CurrentProfile== null
					|| this.metadataValuesTab1.Controller.CurrentProfile.ID.Value <= 0)
				{
					this.tabCtrlEditLog.Controls.Remove(this.tabPageAutoKW);

				}
				// Adds a second handler pair to the same events that the designer wires to
				// TCLog_GotoTC and TCLog_LeaveTC. CloseForm detaches only this pair.
				TCLog.GotoTC += new IpdTimeCode.GotoTCEventHandler(this.GotoTCAsked);
				TCLog.LeaveTC += new IpdTimeCode.LeaveTCEventHandler(this.LeaveTCAsked);

				#region Init Image
				// Only levels 1 to 3 get images from the 32x32 list; btnLev0 keeps the designer's
				// settings with no image.
				this.btnLev1.MyImageList = IpdImages.ipdImage.ImageList32x32;
				this.btnLev1.IndexImageChecked = (int) enumIpdImage32.act_athleteevaluation_fair2;
				this.btnLev1.IndexImageEnable = (int) enumIpdImage32.act_athleteevaluation_fair2;
				this.btnLev2.MyImageList = IpdImages.ipdImage.ImageList32x32;
				this.btnLev2.IndexImageChecked = (int) enumIpdImage32.act_athleteevaluation_good2;
				this.btnLev2.IndexImageEnable = (int) enumIpdImage32.act_athleteevaluation_good2;
				this.btnLev3.MyImageList = IpdImages.ipdImage.ImageList32x32;
				this.btnLev3.IndexImageChecked = (int) enumIpdImage32.act_athleteevaluation_excellent2;
				this.btnLev3.IndexImageEnable = (int) enumIpdImage32.act_athleteevaluation_excellent2;
				#endregion
				// Applies theme colors and localized text, makes leaving the timecode field run
				// CheckTCLog, and paints the five color buttons with their log colors.
				this.ChangeColors();
				this.ChangeLanguage();
				this.TCLog.Validating +=new CancelEventHandler(this.TCLog_Validating);
				this.PopulateColorButtons();
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>The interest-level images of the 32x32 list that the three level buttons show.</summary>
		private enum enumIpdImage32
		{
			act_athleteevaluation_fair2 = IpdImages.Image32x32Index.lv1_Checked,
			act_athleteevaluation_good2 = IpdImages.Image32x32Index.lv2_Checked,
			act_athleteevaluation_excellent2 = IpdImages.Image32x32Index.lv3_Checked
		}

		/// <summary>
		/// Builds the form for editing several logs together. m_Log and m_Logsheet keep their field
		/// initialisers, and the mode flags are set before InitializeComponent.
		/// </summary>
		public frmEditLog(List<int> _ListID,PlayerControler.CPlayerControler _playerControler,MetadataController _LogSheetMetadataController,LogColorSetting _logColorSetting)
		{
			try
			{
				m_IsNew = false;
				m_IsMultiEdit = true;
				this.m_PlayerController = _playerControler;
				this.m_ListIDs = _ListID;
				InitializeComponent();
				this.metadataValuesTab1.Controller.ProfileChangedFromUserOperation +=new MetadataController.ProfileChangedEventHandlerFromUserOperation(Controller_ProfileChangedFromUserOperation);
				this.metadataValuesTab1.Controller.ValuesChangedFromUserOperation +=new MetadataController.ValuesChangedFromUserOperationEventHandler(Controller_ValuesChangedFromUserOperation);
				this.m_LogSheetMetadataController = _LogSheetMetadataController;
				this.m_logColorSetting = _logColorSetting;
				// Set before Controller.Init so the metadata tab starts in multi-edit behaviour.
				this.metadataValuesTab1.IsMultiEdit = true;
				this.metadataValuesTab1.Controller.Init(this.m_LogSheetMetadataController);
				if ( this.metadataValuesTab1.Controller.CurrentProfile == null
					|| this.metadataValuesTab1.Controller.CurrentProfile.ID.Value <= 0)
				{
					this.tabCtrlEditLog.Controls.Remove(this.tabPageAutoKW);
				}
				TCLog.GotoTC += new IpdTimeCode.GotoTCEventHandler(this.GotoTCAsked);
				TCLog.LeaveTC += new IpdTimeCode.LeaveTCEventHandler(this.LeaveTCAsked);

				#region Init Image
				this.btnLev1.MyImageList = IpdImages.ipdImage.ImageList32x32;
				this.btnLev1.IndexImageChecked = (int) enumIpdImage32.act_athleteevaluation_fair2;
				this.btnLev1.IndexImageEnable = (int) enumIpdImage32.act_athleteevaluation_fair2;
				this.btnLev2.MyImageList = IpdImages.ipdImage.ImageList32x32;
				this.btnLev2.IndexImageChecked = (int) enumIpdImage32.act_athleteevaluation_good2;
				this.btnLev2.IndexImageEnable = (int) enumIpdImage32.act_athleteevaluation_good2;
				this.btnLev3.MyImageList = IpdImages.ipdImage.ImageList32x32;
				this.btnLev3.IndexImageChecked = (int) enumIpdImage32.act_athleteevaluation_excellent2;
				this.btnLev3.IndexImageEnable = (int) enumIpdImage32.act_athleteevaluation_excellent2;
				#endregion
				this.ChangeColors();
				this.ChangeLanguage();
				this.TCLog.Validating +=new CancelEventHandler(this.TCLog_Validating);
				this.PopulateColorButtons();
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Designer-created components are released only on an explicit dispose, not from a
				// finaliser.
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtTapeID = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabCtrlEditLog = new System.Windows.Forms.TabControl();
			this.tabPageLogInfo = new System.Windows.Forms.TabPage();
			this.panelLogInfo = new System.Windows.Forms.Panel();
			this.cbRemColorSel = new System.Windows.Forms.CheckBox();
			this.color5 = new LorviDor.IpdButton();
			this.color4 = new LorviDor.IpdButton();
			this.color3 = new LorviDor.IpdButton();
			this.color2 = new LorviDor.IpdButton();
			this.color1 = new LorviDor.IpdButton();
			this.colorNone = new LorviDor.IpdButton();
			this.ipdProgressBar1 = new LorviDor.IpdProgressBar();
			this.TCLog = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.btnSetTC = new LorviDor.IpdButton();
			this.btnLev3 = new LorviDor.IpdButton();
			this.btnLev2 = new LorviDor.IpdButton();
			this.btnLev1 = new LorviDor.IpdButton();
			this.btnLev0 = new LorviDor.IpdButton();
			this.lblKW = new System.Windows.Forms.Label();
			this.KW = new System.Windows.Forms.TextBox();
			this.txtLogDescription = new System.Windows.Forms.TextBox();
			this.tabPageAutoKW = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.metadataValuesTab1 = new MetadataUI.ucMetadataValues();
			this.btnUpdate = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
			this.pnlControls.SuspendLayout();
			this.tabCtrlEditLog.SuspendLayout();
			this.tabPageLogInfo.SuspendLayout();
			this.panelLogInfo.SuspendLayout();
			this.tabPageAutoKW.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.tabCtrlEditLog);
			this.pnlControls.Controls.Add(this.btnUpdate);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(778, 223);
			// 
			// txtTapeID
			// 
			this.txtTapeID.Location = new System.Drawing.Point(550, 30);
			this.txtTapeID.Name = "txtTapeID";
			this.txtTapeID.Size = new System.Drawing.Size(111, 20);
			this.txtTapeID.TabIndex = 34;
			this.txtTapeID.DoubleClick += new System.EventHandler(this.txtTapeID_DoubleClick);
			this.txtTapeID.TextChanged += new System.EventHandler(this.txtTapeID_TextChanged);
			this.txtTapeID.Click += new System.EventHandler(this.txtTapeID_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(437, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(107, 13);
			this.label1.TabIndex = 33;
			this.label1.Text = "Tape ID :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tabCtrlEditLog
			// 
			this.tabCtrlEditLog.Controls.Add(this.tabPageLogInfo);
			this.tabCtrlEditLog.Controls.Add(this.tabPageAutoKW);
			this.tabCtrlEditLog.Dock = System.Windows.Forms.DockStyle.Left;
			this.tabCtrlEditLog.Location = new System.Drawing.Point(0, 0);
			this.tabCtrlEditLog.Name = "tabCtrlEditLog";
			this.tabCtrlEditLog.SelectedIndex = 0;
			this.tabCtrlEditLog.Size = new System.Drawing.Size(700, 223);
			this.tabCtrlEditLog.TabIndex = 2;
			// 
			// tabPageLogInfo
			// 
			this.tabPageLogInfo.Controls.Add(this.panelLogInfo);
			this.tabPageLogInfo.Location = new System.Drawing.Point(4, 22);
			this.tabPageLogInfo.Name = "tabPageLogInfo";
			this.tabPageLogInfo.Size = new System.Drawing.Size(692, 197);
			this.tabPageLogInfo.TabIndex = 0;
			this.tabPageLogInfo.Text = "Log information";
			// 
			// panelLogInfo
			// 
			this.panelLogInfo.Controls.Add(this.cbRemColorSel);
			this.panelLogInfo.Controls.Add(this.color5);
			this.panelLogInfo.Controls.Add(this.color4);
			this.panelLogInfo.Controls.Add(this.color3);
			this.panelLogInfo.Controls.Add(this.color2);
			this.panelLogInfo.Controls.Add(this.color1);
			this.panelLogInfo.Controls.Add(this.colorNone);
			this.panelLogInfo.Controls.Add(this.ipdProgressBar1);
			this.panelLogInfo.Controls.Add(this.txtTapeID);
			this.panelLogInfo.Controls.Add(this.label1);
			this.panelLogInfo.Controls.Add(this.TCLog);
			this.panelLogInfo.Controls.Add(this.btnSetTC);
			this.panelLogInfo.Controls.Add(this.btnLev3);
			this.panelLogInfo.Controls.Add(this.btnLev2);
			this.panelLogInfo.Controls.Add(this.btnLev1);
			this.panelLogInfo.Controls.Add(this.btnLev0);
			this.panelLogInfo.Controls.Add(this.lblKW);
			this.panelLogInfo.Controls.Add(this.KW);
			this.panelLogInfo.Controls.Add(this.txtLogDescription);
			this.panelLogInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLogInfo.Location = new System.Drawing.Point(0, 0);
			this.panelLogInfo.Name = "panelLogInfo";
			this.panelLogInfo.Size = new System.Drawing.Size(692, 197);
			this.panelLogInfo.TabIndex = 0;
			// 
			// cbRemColorSel
			// 
			this.cbRemColorSel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbRemColorSel.AutoSize = true;
			this.cbRemColorSel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbRemColorSel.Location = new System.Drawing.Point(513, 68);
			this.cbRemColorSel.Name = "cbRemColorSel";
			this.cbRemColorSel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbRemColorSel.Size = new System.Drawing.Size(148, 17);
			this.cbRemColorSel.TabIndex = 39;
			this.cbRemColorSel.Text = "Remember color selection";
			this.cbRemColorSel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbRemColorSel.UseVisualStyleBackColor = true;
			// 
			// color5
			// 
			this.color5.AutoCheck = true;
			this.color5.AutoPaintButton = true;
			this.color5.BackColor = System.Drawing.Color.Transparent;
			this.color5.ButtonColorFrom = System.Drawing.Color.White;
			this.color5.ButtonColorTo = System.Drawing.Color.Gray;
			this.color5.Checked = false;
			this.color5.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.color5.DialogResult = System.Windows.Forms.DialogResult.None;
			this.color5.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.color5.EnabledColorFrom = System.Drawing.Color.Gray;
			this.color5.EnabledColorTo = System.Drawing.Color.White;
			this.color5.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.color5.ForeColorButton = System.Drawing.Color.Black;
			this.color5.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.color5.IndexImageChecked = -1;
			this.color5.IndexImageDisable = -1;
			this.color5.IndexImageEnable = -1;
			this.color5.IndexImageMouseHover = -1;
			this.color5.LinkSurroundToAutoCheck = true;
			this.color5.Location = new System.Drawing.Point(458, 59);
			this.color5.MyImageList = null;
			this.color5.Name = "color5";
			this.color5.NextControlToFocus = null;
			this.color5.PreviousControlToFocus = null;
			this.color5.RadiusButton = 4F;
			this.color5.ResizeSurroundedButton = 2;
			this.color5.ShowFocus = true;
			this.color5.Size = new System.Drawing.Size(35, 35);
			this.color5.SpaceSeparator = false;
			this.color5.Surround = false;
			this.color5.SurroundAllow = true;
			this.color5.SurroundColor = System.Drawing.Color.White;
			this.color5.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.color5.TabIndex = 38;
			this.color5.TabStop = false;
			this.color5.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.color5.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.color5.TextButton = "";
			this.color5.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.color5.CheckedChanged += new System.EventHandler(this.color5_CheckedChanged);
			// 
			// color4
			// 
			this.color4.AutoCheck = true;
			this.color4.AutoPaintButton = true;
			this.color4.BackColor = System.Drawing.Color.Transparent;
			this.color4.ButtonColorFrom = System.Drawing.Color.White;
			this.color4.ButtonColorTo = System.Drawing.Color.Gray;
			this.color4.Checked = false;
			this.color4.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.color4.DialogResult = System.Windows.Forms.DialogResult.None;
			this.color4.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.color4.EnabledColorFrom = System.Drawing.Color.Gray;
			this.color4.EnabledColorTo = System.Drawing.Color.White;
			this.color4.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.color4.ForeColorButton = System.Drawing.Color.Black;
			this.color4.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.color4.IndexImageChecked = -1;
			this.color4.IndexImageDisable = -1;
			this.color4.IndexImageEnable = -1;
			this.color4.IndexImageMouseHover = -1;
			this.color4.LinkSurroundToAutoCheck = true;
			this.color4.Location = new System.Drawing.Point(417, 59);
			this.color4.MyImageList = null;
			this.color4.Name = "color4";
			this.color4.NextControlToFocus = null;
			this.color4.PreviousControlToFocus = null;
			this.color4.RadiusButton = 4F;
			this.color4.ResizeSurroundedButton = 2;
			this.color4.ShowFocus = true;
			this.color4.Size = new System.Drawing.Size(35, 35);
			this.color4.SpaceSeparator = false;
			this.color4.Surround = false;
			this.color4.SurroundAllow = true;
			this.color4.SurroundColor = System.Drawing.Color.White;
			this.color4.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.color4.TabIndex = 38;
			this.color4.TabStop = false;
			this.color4.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.color4.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.color4.TextButton = "";
			this.color4.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.color4.CheckedChanged += new System.EventHandler(this.color4_CheckedChanged);
			// 
			// color3
			// 
			this.color3.AutoCheck = true;
			this.color3.AutoPaintButton = true;
			this.color3.BackColor = System.Drawing.Color.Transparent;
			this.color3.ButtonColorFrom = System.Drawing.Color.White;
			this.color3.ButtonColorTo = System.Drawing.Color.Gray;
			this.color3.Checked = false;
			this.color3.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.color3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.color3.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.color3.EnabledColorFrom = System.Drawing.Color.Gray;
			this.color3.EnabledColorTo = System.Drawing.Color.White;
			this.color3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.color3.ForeColorButton = System.Drawing.Color.Black;
			this.color3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.color3.IndexImageChecked = -1;
			this.color3.IndexImageDisable = -1;
			this.color3.IndexImageEnable = -1;
			this.color3.IndexImageMouseHover = -1;
			this.color3.LinkSurroundToAutoCheck = true;
			this.color3.Location = new System.Drawing.Point(376, 59);
			this.color3.MyImageList = null;
			this.color3.Name = "color3";
			this.color3.NextControlToFocus = null;
			this.color3.PreviousControlToFocus = null;
			this.color3.RadiusButton = 4F;
			this.color3.ResizeSurroundedButton = 2;
			this.color3.ShowFocus = true;
			this.color3.Size = new System.Drawing.Size(35, 35);
			this.color3.SpaceSeparator = false;
			this.color3.Surround = false;
			this.color3.SurroundAllow = true;
			this.color3.SurroundColor = System.Drawing.Color.White;
			this.color3.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.color3.TabIndex = 38;
			this.color3.TabStop = false;
			this.color3.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.color3.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.color3.TextButton = "";
			this.color3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.color3.CheckedChanged += new System.EventHandler(this.color3_CheckedChanged);
			// 
			// color2
			// 
			this.color2.AutoCheck = true;
			this.color2.AutoPaintButton = true;
			this.color2.BackColor = System.Drawing.Color.Transparent;
			this.color2.ButtonColorFrom = System.Drawing.Color.White;
			this.color2.ButtonColorTo = System.Drawing.Color.Gray;
			this.color2.Checked = false;
			this.color2.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.color2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.color2.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.color2.EnabledColorFrom = System.Drawing.Color.Gray;
			this.color2.EnabledColorTo = System.Drawing.Color.White;
			this.color2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.color2.ForeColorButton = System.Drawing.Color.Black;
			this.color2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.color2.IndexImageChecked = -1;
			this.color2.IndexImageDisable = -1;
			this.color2.IndexImageEnable = -1;
			this.color2.IndexImageMouseHover = -1;
			this.color2.LinkSurroundToAutoCheck = true;
			this.color2.Location = new System.Drawing.Point(335, 59);
			this.color2.MyImageList = null;
			this.color2.Name = "color2";
			this.color2.NextControlToFocus = null;
			this.color2.PreviousControlToFocus = null;
			this.color2.RadiusButton = 4F;
			this.color2.ResizeSurroundedButton = 2;
			this.color2.ShowFocus = true;
			this.color2.Size = new System.Drawing.Size(35, 35);
			this.color2.SpaceSeparator = false;
			this.color2.Surround = false;
			this.color2.SurroundAllow = true;
			this.color2.SurroundColor = System.Drawing.Color.White;
			this.color2.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.color2.TabIndex = 38;
			this.color2.TabStop = false;
			this.color2.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.color2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.color2.TextButton = "";
			this.color2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.color2.CheckedChanged += new System.EventHandler(this.color2_CheckedChanged);
			// 
			// color1
			// 
			this.color1.AutoCheck = true;
			this.color1.AutoPaintButton = true;
			this.color1.BackColor = System.Drawing.Color.Transparent;
			this.color1.ButtonColorFrom = System.Drawing.Color.White;
			this.color1.ButtonColorTo = System.Drawing.Color.Gray;
			this.color1.Checked = false;
			this.color1.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.color1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.color1.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.color1.EnabledColorFrom = System.Drawing.Color.Gray;
			this.color1.EnabledColorTo = System.Drawing.Color.White;
			this.color1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.color1.ForeColorButton = System.Drawing.Color.Black;
			this.color1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.color1.IndexImageChecked = -1;
			this.color1.IndexImageDisable = -1;
			this.color1.IndexImageEnable = -1;
			this.color1.IndexImageMouseHover = -1;
			this.color1.LinkSurroundToAutoCheck = true;
			this.color1.Location = new System.Drawing.Point(294, 59);
			this.color1.MyImageList = null;
			this.color1.Name = "color1";
			this.color1.NextControlToFocus = null;
			this.color1.PreviousControlToFocus = null;
			this.color1.RadiusButton = 4F;
			this.color1.ResizeSurroundedButton = 2;
			this.color1.ShowFocus = true;
			this.color1.Size = new System.Drawing.Size(35, 35);
			this.color1.SpaceSeparator = false;
			this.color1.Surround = false;
			this.color1.SurroundAllow = true;
			this.color1.SurroundColor = System.Drawing.Color.White;
			this.color1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.color1.TabIndex = 38;
			this.color1.TabStop = false;
			this.color1.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.color1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.color1.TextButton = "";
			this.color1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.color1.CheckedChanged += new System.EventHandler(this.color1_CheckedChanged);
			// 
			// colorNone
			// 
			this.colorNone.AutoCheck = true;
			this.colorNone.AutoPaintButton = true;
			this.colorNone.BackColor = System.Drawing.Color.Transparent;
			this.colorNone.ButtonColorFrom = System.Drawing.Color.White;
			this.colorNone.ButtonColorTo = System.Drawing.Color.Gray;
			this.colorNone.Checked = false;
			this.colorNone.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.colorNone.DialogResult = System.Windows.Forms.DialogResult.None;
			this.colorNone.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.colorNone.EnabledColorFrom = System.Drawing.Color.Gray;
			this.colorNone.EnabledColorTo = System.Drawing.Color.White;
			this.colorNone.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.colorNone.ForeColorButton = System.Drawing.Color.Black;
			this.colorNone.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.colorNone.IndexImageChecked = -1;
			this.colorNone.IndexImageDisable = -1;
			this.colorNone.IndexImageEnable = -1;
			this.colorNone.IndexImageMouseHover = -1;
			this.colorNone.LinkSurroundToAutoCheck = true;
			this.colorNone.Location = new System.Drawing.Point(253, 59);
			this.colorNone.MyImageList = null;
			this.colorNone.Name = "colorNone";
			this.colorNone.NextControlToFocus = null;
			this.colorNone.PreviousControlToFocus = null;
			this.colorNone.RadiusButton = 4F;
			this.colorNone.ResizeSurroundedButton = 2;
			this.colorNone.ShowFocus = true;
			this.colorNone.Size = new System.Drawing.Size(35, 35);
			this.colorNone.SpaceSeparator = false;
			this.colorNone.Surround = false;
			this.colorNone.SurroundAllow = true;
			this.colorNone.SurroundColor = System.Drawing.Color.White;
			this.colorNone.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.colorNone.TabIndex = 38;
			this.colorNone.TabStop = false;
			this.colorNone.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.colorNone.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.colorNone.TextButton = "";
			this.colorNone.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.colorNone.CheckedChanged += new System.EventHandler(this.colorNone_CheckedChanged);
			// 
			// ipdProgressBar1
			// 
			this.ipdProgressBar1.DisplayCurrentValue = false;
			this.ipdProgressBar1.Location = new System.Drawing.Point(0, 16);
			this.ipdProgressBar1.Name = "ipdProgressBar1";
			this.ipdProgressBar1.Size = new System.Drawing.Size(8, 8);
			this.ipdProgressBar1.TabIndex = 36;
			// 
			// TCLog
			// 
			this.TCLog.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.ALL;
			this.TCLog.AcceptNullDateTime = false;
			this.TCLog.AllowEditDate = true;
			this.TCLog.AllowEditTC = true;
			this.TCLog.AllowEditType = true;
			this.TCLog.AutoChangeDateNearMidnight = false;
			this.TCLog.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIME_OF_DAY;
			this.TCLog.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TIME_OF_DAY;
			this.TCLog.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SMPTE;
			this.TCLog.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_SMPTE;
			this.TCLog.GoToTCWhenLoosingFocus = true;
			this.TCLog.IsADuration = false;
			this.TCLog.IsDisplayNull = false;
			this.TCLog.Location = new System.Drawing.Point(13, 16);
			this.TCLog.Name = "TCLog";
			this.TCLog.NextControlToFocus = null;
			this.TCLog.PreviousControlToFocus = null;
			this.TCLog.SetSmallSize = false;
			this.TCLog.ShouldTabAfterEnter = false;
			this.TCLog.ShouldTabAfterTab = true;
			this.TCLog.ShouldValidateValueOnExit = false;
			this.TCLog.Size = new System.Drawing.Size(144, 34);
			this.TCLog.TabIndex = 7;
			this.TCLog.TabStop = false;
			this.TCLog.UseStandartColorDependingTCType = true;
			this.TCLog.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.TCLog_GotoTC);
			this.TCLog.DisplayTCTypeChanged += new LorviDor.TimeCodeEdit.IpdTimeCode.DisplayTCTypeChangedHandler(this.TCLog_DisplayTCTypeChanged);
			this.TCLog.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.TCLog_LeaveTC);
			this.TCLog.Leave += new System.EventHandler(this.TCLog_Leave);
			this.TCLog.Enter += new System.EventHandler(this.TCLog_Enter);
			// 
			// btnSetTC
			// 
			this.btnSetTC.AutoCheck = false;
			this.btnSetTC.AutoPaintButton = true;
			this.btnSetTC.BackColor = System.Drawing.Color.Transparent;
			this.btnSetTC.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSetTC.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSetTC.Checked = false;
			this.btnSetTC.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.btnSetTC.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSetTC.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.btnSetTC.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSetTC.EnabledColorTo = System.Drawing.Color.White;
			this.btnSetTC.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnSetTC.ForeColorButton = System.Drawing.Color.Black;
			this.btnSetTC.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSetTC.IndexImageChecked = -1;
			this.btnSetTC.IndexImageDisable = -1;
			this.btnSetTC.IndexImageEnable = -1;
			this.btnSetTC.IndexImageMouseHover = -1;
			this.btnSetTC.LinkSurroundToAutoCheck = false;
			this.btnSetTC.Location = new System.Drawing.Point(170, 16);
			this.btnSetTC.MyImageList = null;
			this.btnSetTC.Name = "btnSetTC";
			this.btnSetTC.NextControlToFocus = null;
			this.btnSetTC.PreviousControlToFocus = null;
			this.btnSetTC.RadiusButton = 10F;
			this.btnSetTC.ResizeSurroundedButton = 4;
			this.btnSetTC.ShowFocus = true;
			this.btnSetTC.Size = new System.Drawing.Size(64, 34);
			this.btnSetTC.SpaceSeparator = false;
			this.btnSetTC.Surround = false;
			this.btnSetTC.SurroundAllow = false;
			this.btnSetTC.SurroundColor = System.Drawing.Color.Empty;
			this.btnSetTC.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.btnSetTC.TabIndex = 8;
			this.btnSetTC.TabStop = false;
			this.btnSetTC.Text = "Set TC";
			this.btnSetTC.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnSetTC.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSetTC.TextButton = "Set TC";
			this.btnSetTC.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnSetTC.Click += new System.EventHandler(this.btnSetTC_Click);
			// 
			// btnLev3
			// 
			this.btnLev3.AutoCheck = true;
			this.btnLev3.AutoPaintButton = true;
			this.btnLev3.BackColor = System.Drawing.Color.Transparent;
			this.btnLev3.ButtonColorFrom = System.Drawing.Color.White;
			this.btnLev3.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnLev3.Checked = false;
			this.btnLev3.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.btnLev3.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLev3.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.btnLev3.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnLev3.EnabledColorTo = System.Drawing.Color.White;
			this.btnLev3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLev3.ForeColorButton = System.Drawing.Color.Black;
			this.btnLev3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnLev3.IndexImageChecked = -1;
			this.btnLev3.IndexImageDisable = -1;
			this.btnLev3.IndexImageEnable = -1;
			this.btnLev3.IndexImageMouseHover = -1;
			this.btnLev3.LinkSurroundToAutoCheck = false;
			this.btnLev3.Location = new System.Drawing.Point(391, 17);
			this.btnLev3.MyImageList = null;
			this.btnLev3.Name = "btnLev3";
			this.btnLev3.NextControlToFocus = null;
			this.btnLev3.PreviousControlToFocus = null;
			this.btnLev3.RadiusButton = 10F;
			this.btnLev3.ResizeSurroundedButton = 4;
			this.btnLev3.ShowFocus = true;
			this.btnLev3.Size = new System.Drawing.Size(40, 33);
			this.btnLev3.SpaceSeparator = false;
			this.btnLev3.Surround = false;
			this.btnLev3.SurroundAllow = false;
			this.btnLev3.SurroundColor = System.Drawing.Color.Empty;
			this.btnLev3.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.btnLev3.TabIndex = 4;
			this.btnLev3.TabStop = false;
			this.btnLev3.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnLev3.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnLev3.TextButton = "";
			this.btnLev3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnLev3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEditLog_KeyPress);
			this.btnLev3.CheckedChanged += new System.EventHandler(this.btnLev3_CheckedChanged);
			// 
			// btnLev2
			// 
			this.btnLev2.AutoCheck = true;
			this.btnLev2.AutoPaintButton = true;
			this.btnLev2.BackColor = System.Drawing.Color.Transparent;
			this.btnLev2.ButtonColorFrom = System.Drawing.Color.White;
			this.btnLev2.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnLev2.Checked = false;
			this.btnLev2.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.btnLev2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLev2.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.btnLev2.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnLev2.EnabledColorTo = System.Drawing.Color.White;
			this.btnLev2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLev2.ForeColorButton = System.Drawing.Color.Black;
			this.btnLev2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnLev2.IndexImageChecked = -1;
			this.btnLev2.IndexImageDisable = -1;
			this.btnLev2.IndexImageEnable = -1;
			this.btnLev2.IndexImageMouseHover = -1;
			this.btnLev2.LinkSurroundToAutoCheck = false;
			this.btnLev2.Location = new System.Drawing.Point(345, 17);
			this.btnLev2.MyImageList = null;
			this.btnLev2.Name = "btnLev2";
			this.btnLev2.NextControlToFocus = null;
			this.btnLev2.PreviousControlToFocus = null;
			this.btnLev2.RadiusButton = 10F;
			this.btnLev2.ResizeSurroundedButton = 4;
			this.btnLev2.ShowFocus = true;
			this.btnLev2.Size = new System.Drawing.Size(40, 33);
			this.btnLev2.SpaceSeparator = false;
			this.btnLev2.Surround = false;
			this.btnLev2.SurroundAllow = false;
			this.btnLev2.SurroundColor = System.Drawing.Color.Empty;
			this.btnLev2.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.btnLev2.TabIndex = 3;
			this.btnLev2.TabStop = false;
			this.btnLev2.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnLev2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnLev2.TextButton = "";
			this.btnLev2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnLev2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEditLog_KeyPress);
			this.btnLev2.CheckedChanged += new System.EventHandler(this.btnLev2_CheckedChanged);
			// 
			// btnLev1
			// 
			this.btnLev1.AutoCheck = true;
			this.btnLev1.AutoPaintButton = true;
			this.btnLev1.BackColor = System.Drawing.Color.Transparent;
			this.btnLev1.ButtonColorFrom = System.Drawing.Color.White;
			this.btnLev1.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnLev1.Checked = false;
			this.btnLev1.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.btnLev1.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLev1.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.btnLev1.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnLev1.EnabledColorTo = System.Drawing.Color.White;
			this.btnLev1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLev1.ForeColorButton = System.Drawing.Color.Black;
			this.btnLev1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnLev1.IndexImageChecked = -1;
			this.btnLev1.IndexImageDisable = -1;
			this.btnLev1.IndexImageEnable = -1;
			this.btnLev1.IndexImageMouseHover = -1;
			this.btnLev1.LinkSurroundToAutoCheck = false;
			this.btnLev1.Location = new System.Drawing.Point(299, 17);
			this.btnLev1.MyImageList = null;
			this.btnLev1.Name = "btnLev1";
			this.btnLev1.NextControlToFocus = null;
			this.btnLev1.PreviousControlToFocus = null;
			this.btnLev1.RadiusButton = 10F;
			this.btnLev1.ResizeSurroundedButton = 4;
			this.btnLev1.ShowFocus = true;
			this.btnLev1.Size = new System.Drawing.Size(40, 33);
			this.btnLev1.SpaceSeparator = false;
			this.btnLev1.Surround = false;
			this.btnLev1.SurroundAllow = false;
			this.btnLev1.SurroundColor = System.Drawing.Color.Empty;
			this.btnLev1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.btnLev1.TabIndex = 2;
			this.btnLev1.TabStop = false;
			this.btnLev1.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnLev1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnLev1.TextButton = "";
			this.btnLev1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnLev1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEditLog_KeyPress);
			this.btnLev1.CheckedChanged += new System.EventHandler(this.btnLev1_CheckedChanged);
			// 
			// btnLev0
			// 
			this.btnLev0.AutoCheck = true;
			this.btnLev0.AutoPaintButton = true;
			this.btnLev0.BackColor = System.Drawing.Color.Transparent;
			this.btnLev0.ButtonColorFrom = System.Drawing.Color.White;
			this.btnLev0.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnLev0.Checked = false;
			this.btnLev0.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.btnLev0.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLev0.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.btnLev0.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnLev0.EnabledColorTo = System.Drawing.Color.White;
			this.btnLev0.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLev0.ForeColorButton = System.Drawing.Color.Black;
			this.btnLev0.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnLev0.IndexImageChecked = -1;
			this.btnLev0.IndexImageDisable = -1;
			this.btnLev0.IndexImageEnable = -1;
			this.btnLev0.IndexImageMouseHover = -1;
			this.btnLev0.LinkSurroundToAutoCheck = false;
			this.btnLev0.Location = new System.Drawing.Point(253, 17);
			this.btnLev0.MyImageList = null;
			this.btnLev0.Name = "btnLev0";
			this.btnLev0.NextControlToFocus = null;
			this.btnLev0.PreviousControlToFocus = null;
			this.btnLev0.RadiusButton = 10F;
			this.btnLev0.ResizeSurroundedButton = 4;
			this.btnLev0.ShowFocus = true;
			this.btnLev0.Size = new System.Drawing.Size(40, 33);
			this.btnLev0.SpaceSeparator = false;
			this.btnLev0.Surround = false;
			this.btnLev0.SurroundAllow = false;
			this.btnLev0.SurroundColor = System.Drawing.Color.Empty;
			this.btnLev0.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.btnLev0.TabIndex = 1;
			this.btnLev0.TabStop = false;
			this.btnLev0.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnLev0.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnLev0.TextButton = "";
			this.btnLev0.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnLev0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEditLog_KeyPress);
			this.btnLev0.CheckedChanged += new System.EventHandler(this.btnLev0_CheckedChanged);
			// 
			// lblKW
			// 
			this.lblKW.Location = new System.Drawing.Point(10, 129);
			this.lblKW.Name = "lblKW";
			this.lblKW.Size = new System.Drawing.Size(504, 16);
			this.lblKW.TabIndex = 32;
			this.lblKW.Text = "Keywords";
			// 
			// KW
			// 
			this.KW.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.KW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.KW.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KW.Location = new System.Drawing.Point(10, 145);
			this.KW.Multiline = true;
			this.KW.Name = "KW";
			this.KW.ReadOnly = true;
			this.KW.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.KW.Size = new System.Drawing.Size(676, 40);
			this.KW.TabIndex = 6;
			this.KW.DoubleClick += new System.EventHandler(this.KW_DoubleClick);
			this.KW.Click += new System.EventHandler(this.KW_Click);
			// 
			// txtLogDescription
			// 
			this.txtLogDescription.Location = new System.Drawing.Point(10, 103);
			this.txtLogDescription.MaxLength = 128;
			this.txtLogDescription.Name = "txtLogDescription";
			this.txtLogDescription.Size = new System.Drawing.Size(676, 20);
			this.txtLogDescription.TabIndex = 0;
			this.txtLogDescription.TabStop = false;
			this.txtLogDescription.Text = "Complete event description (128 characters)";
			this.txtLogDescription.DoubleClick += new System.EventHandler(this.txtLogDescription_DoubleClick);
			this.txtLogDescription.TextChanged += new System.EventHandler(this.txtLogDescription_TextChanged);
			this.txtLogDescription.Click += new System.EventHandler(this.txtLogDescription_Click);
			this.txtLogDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEditLog_KeyPress);
			// 
			// tabPageAutoKW
			// 
			this.tabPageAutoKW.Controls.Add(this.panel1);
			this.tabPageAutoKW.Location = new System.Drawing.Point(4, 22);
			this.tabPageAutoKW.Name = "tabPageAutoKW";
			this.tabPageAutoKW.Size = new System.Drawing.Size(692, 197);
			this.tabPageAutoKW.TabIndex = 1;
			this.tabPageAutoKW.Text = "Automatic keywords";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.metadataValuesTab1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(692, 197);
			this.panel1.TabIndex = 0;
			// 
			// metadataValuesTab1
			// 
			this.metadataValuesTab1.AutoScroll = true;
			this.metadataValuesTab1.BackColor = System.Drawing.SystemColors.Control;
			this.metadataValuesTab1.CBProfileVisible = false;
			this.metadataValuesTab1.CurrentType = RenlaNix.CIPRemoteConstants.ProfileType.Log;
			this.metadataValuesTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metadataValuesTab1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.metadataValuesTab1.IsMultiEdit = false;
			this.metadataValuesTab1.Location = new System.Drawing.Point(0, 0);
			this.metadataValuesTab1.Name = "metadataValuesTab1";
			this.metadataValuesTab1.NbColumn = 2;
			this.metadataValuesTab1.Size = new System.Drawing.Size(692, 197);
			this.metadataValuesTab1.TabIndex = 0;
			// 
			// btnUpdate
			// 
			this.btnUpdate.AutoCheck = false;
			this.btnUpdate.AutoPaintButton = true;
			this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
			this.btnUpdate.ButtonColorFrom = System.Drawing.Color.White;
			this.btnUpdate.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnUpdate.Checked = false;
			this.btnUpdate.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnUpdate.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.btnUpdate.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnUpdate.EnabledColorTo = System.Drawing.Color.White;
			this.btnUpdate.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnUpdate.ForeColorButton = System.Drawing.Color.Black;
			this.btnUpdate.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnUpdate.IndexImageChecked = -1;
			this.btnUpdate.IndexImageDisable = -1;
			this.btnUpdate.IndexImageEnable = -1;
			this.btnUpdate.IndexImageMouseHover = -1;
			this.btnUpdate.LinkSurroundToAutoCheck = false;
			this.btnUpdate.Location = new System.Drawing.Point(706, 38);
			this.btnUpdate.MyImageList = null;
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.NextControlToFocus = null;
			this.btnUpdate.PreviousControlToFocus = null;
			this.btnUpdate.RadiusButton = 10F;
			this.btnUpdate.ResizeSurroundedButton = 4;
			this.btnUpdate.ShowFocus = true;
			this.btnUpdate.Size = new System.Drawing.Size(64, 42);
			this.btnUpdate.SpaceSeparator = false;
			this.btnUpdate.Surround = false;
			this.btnUpdate.SurroundAllow = false;
			this.btnUpdate.SurroundColor = System.Drawing.Color.Empty;
			this.btnUpdate.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.btnUpdate.TabIndex = 0;
			this.btnUpdate.TabStop = false;
			this.btnUpdate.Text = "UPDATE";
			this.btnUpdate.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnUpdate.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnUpdate.TextButton = "UPDATE";
			this.btnUpdate.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			this.btnUpdate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnUpdate_KeyUp);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedByColor;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.None;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(706, 126);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 10F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(64, 42);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rect;
			this.btnCancel.TabIndex = 1;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnUpdate_KeyUp);
			// 
			// ContentPanel
			// 
			this.ContentPanel.Size = new System.Drawing.Size(150, 150);
			// 
			// frmEditLog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CanBeMinimized = true;
			this.ClientSize = new System.Drawing.Size(783, 246);
			this.MaximizeBox = false;
			this.Minimize = true;
			this.MinimizeBox = false;
			this.Name = "frmEditLog";
			this.Deactivate += new System.EventHandler(this.frmEditLog_Deactivate);
			this.Load += new System.EventHandler(this.frmEditLog_Load);
			this.Activated += new System.EventHandler(this.frmEditLog_Activated);
			this.VisibleChanged += new System.EventHandler(this.frmEditLog_VisibleChanged);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmEditLog_KeyPress);
			this.pnlControls.ResumeLayout(false);
			this.tabCtrlEditLog.ResumeLayout(false);
			this.tabPageLogInfo.ResumeLayout(false);
			this.panelLogInfo.ResumeLayout(false);
			this.panelLogInfo.PerformLayout();
			this.tabPageAutoKW.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events
		/// <summary>
		/// Returns the first checked button in the order None, 1 to 5, and NONE when nothing is
		/// checked. For example, color3 alone checked gives COLOR3. The CheckedChanged handlers
		/// keep at most one checked, so the order only matters in between.
		/// </summary>
		public CIPRemoteConstants.LogColor GetSelectedColor()
		{
			CIPRemoteConstants.LogColor color = CIPRemoteConstants.LogColor.NONE;
			try
			{
				if (this.colorNone.Checked)
				{
					color = CIPRemoteConstants.LogColor.NONE;
				}
				else if (this.color1.Checked)
				{
					color = CIPRemoteConstants.LogColor.COLOR1;
				}
				else if (this.color2.Checked)
				{
					color = CIPRemoteConstants.LogColor.COLOR2;
				}
				else if (this.color3.Checked)
				{
					color = CIPRemoteConstants.LogColor.COLOR3;
				}
				else if (this.color4.Checked)
				{
					color = CIPRemoteConstants.LogColor.COLOR4;
				}
				else if (this.color5.Checked)
				{
					color = CIPRemoteConstants.LogColor.COLOR5;
				}
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType, _Exc);
			}
			return color;
		}
		/// <summary>
		/// Gives NONE when there is no log or its HighlightColor is null; otherwise gives the
		/// stored color.
		/// </summary>
		private CIPRemoteConstants.LogColor GetLogColor()
		{
			CIPRemoteConstants.LogColor color = CIPRemoteConstants.LogColor.NONE;
			try
			{
				if (m_Log != null && !m_Log.HighlightColor.IsNull)
				{
					color = m_Log.HighlightColor.Value;
				}
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
			return color;
		}
		/// <summary>
		/// Sets all six buttons explicitly so that exactly one ends up checked. Any value other
		/// than COLOR1 to COLOR5, NONE included, selects colorNone.
		/// </summary>
		private void SetLogColor(CIPRemoteConstants.LogColor _color)
		{
			try
			{
				if (_color == CIPRemoteConstants.LogColor.COLOR1)
				{
					this.colorNone.Checked = false;
					this.color1.Checked = true;
					this.color2.Checked = false;
					this.color3.Checked = false;
					this.color4.Checked = false;
					this.color5.Checked = false;
				}
				else if (_color == CIPRemoteConstants.LogColor.COLOR2)
				{
					this.colorNone.Checked = false;
					this.color1.Checked = false;
					this.color2.Checked = true;
					this.color3.Checked = false;
					this.color4.Checked = false;
					this.color5.Checked = false;
				}
				else if (_color == CIPRemoteConstants.LogColor.COLOR3)
				{
					this.colorNone.Checked = false;
					this.color1.Checked = false;
					this.color2.Checked = false;
					this.color3.Checked = true;
					this.color4.Checked = false;
					this.color5.Checked = false;
				}
				else if (_color == CIPRemoteConstants.LogColor.COLOR4)
				{
					this.colorNone.Checked = false;
					this.color1.Checked = false;
					this.color2.Checked = false;
					this.color3.Checked = false;
					this.color4.Checked = true;
					this.color5.Checked = false;
				}
				else if (_color == CIPRemoteConstants.LogColor.COLOR5)
				{
					this.colorNone.Checked = false;
					this.color1.Checked = false;
					this.color2.Checked = false;
					this.color3.Checked = false;
					this.color4.Checked = false;
					this.color5.Checked = true;
				}
				else
				{
					this.colorNone.Checked = true;
					this.color1.Checked = false;
					this.color2.Checked = false;
					this.color3.Checked = false;
					this.color4.Checked = false;
					this.color5.Checked = false;
				}
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Only the gradient start color of buttons 1 to 5 is replaced; colorNone keeps its
		/// designer white.
		/// </summary>
		private void PopulateColorButtons()
		{
			try
			{
				this.color1.ButtonColorFrom = RenlaNix.IpdColors.GetLogColor(CIPRemoteConstants.LogColor.COLOR1,true);
				this.color2.ButtonColorFrom = RenlaNix.IpdColors.GetLogColor(CIPRemoteConstants.LogColor.COLOR2,true);
				this.color3.ButtonColorFrom = RenlaNix.IpdColors.GetLogColor(CIPRemoteConstants.LogColor.COLOR3,true);
				this.color4.ButtonColorFrom = RenlaNix.IpdColors.GetLogColor(CIPRemoteConstants.LogColor.COLOR4,true);
				this.color5.ButtonColorFrom = RenlaNix.IpdColors.GetLogColor(CIPRemoteConstants.LogColor.COLOR5,true);
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// The Update button and the window title are not set here, because InitControls sets them
		/// per mode (update/edit or insert/create).
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				this.tabPageLogInfo.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGINFO");
				this.tabPageAutoKW.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_AUTOKW");
				this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				this.lblKW.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_KEYWORDS");
				this.btnSetTC.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_SET_TC");
				this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_TAPEID");
				this.cbRemColorSel.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_REMEMBER_COLOR");
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Called from Load and fills the controls according to the mode. Edit mode copies every
		/// field from the log and loads its metadata. Multi-edit leaves the fields blank and
		/// enables Update at once. A new log gets time-of-day only, the remembered or empty color,
		/// level 0 and a hidden Set TC button. All three then end on the first tab with the
		/// description focused.
		/// </summary>
		private void InitControls()
		{
			try
			{
				// Cloned before CheckTCLog may shift the displayed value, so later changes to the
				// log's timecode object do not move this reference.
				this.m_LastTC = (TimeCodeGlobalInfo)this.m_Log.TimeCodeGlobalInfo.Clone();
				if(!m_IsNew && !m_IsMultiEdit)
				{					
					this.StdVideo = this.m_Log.TimeCodePrimary.Value.VideoFormat;
					this.TCLog.SetValue(this.m_Log.TimeCodeGlobalInfo);
					// Pulls a value with the parity flag back by one unit before it is shown.
					this.CheckTCLog();
					this.TCLog.DisplayTCType = this.m_Log.PrimaryType.Value;

					this.txtLogDescription.Text = this.m_Log.Description;
					this.DisplayKeywords();
					this.SetLogColor(this.GetLogColor());
					// Interest levels 1 to 3 check the matching button; any other value, 0
					// included, checks btnLev0.
					switch((byte)(int)this.m_Log.InterestLevel)
					{
						case 1 :
						{
							this.btnLev1.Checked = true;
							break;
						}
						case 2 :
						{
							this.btnLev2.Checked = true;
							break;
						}
						case 3 :
						{
							this.btnLev3.Checked = true;
							break;
						}
						default :
						{
							this.btnLev0.Checked = true;
							break;
						}
					}
					this.txtTapeID.Text = m_Log.TapeID.Value;
					this.btnSetTC.Visible = true;
					this.btnUpdate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_UPDATE");
					this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EDIT_LOG");
					// Update starts disabled in edit mode until a change arrives. Set TC is
					// offered only when a player controller exists and IsLinkedToPGM is true.
					this.btnSetTC.Enabled = false;
					this.btnUpdate.Visible = true;
					this.btnUpdate.Enabled = false;
					if (m_PlayerController != null && m_PlayerController.IsLinkedToPGM) 
					{
						this.btnSetTC.Enabled = true;
					}
					// Loads the profile stored on the log and the values stored for its ID. If no
					// profile results, the Automatic keywords tab is removed.
					this.metadataValuesTab1.Controller.LoadProfile(m_Log.ProfileID.Value,CIPRemoteConstants.ProfileType.Log);
					this.metadataValuesTab1.Controller.LoadValues(m_Log.ID.Value);
					if ( this.metadataValuesTab1.Controller.CurrentProfile== null)
					{
						this.tabCtrlEditLog.Controls.Remove(this.tabPageAutoKW);
					}
					this.TCLog.AcceptedDisplayMode = IpdTimeCode.TimeCodeDisplayMode.ALL;
					// s_LastDisplayMode is static, so the display mode in use when the last
					// existing log was updated carries over to the next edit form.
					this.TCLog.ForceDisplayMode = frmEditLog.s_LastDisplayMode;
				}
				else if(m_IsMultiEdit)
				{
					// Nothing is required in multi-edit, so Update is usable from the start.
					this.btnUpdate.Enabled = true;
					this.TCLog.AcceptedDisplayMode = IpdTimeCode.TimeCodeDisplayMode.ALL ;
					this.TCLog.ForceDisplayMode = frmEditLog.s_LastDisplayMode;
				}
				else
				{
					// New logs accept and force time-of-day display only.
					this.TCLog.AcceptedDisplayMode = IpdTimeCode.TimeCodeDisplayMode.TIME_OF_DAY ;
					this.TCLog.ForceDisplayMode = IpdTimeCode.TimeCodeDisplayMode.TIME_OF_DAY ;
					// With a color setting, the checkbox shows KeepColor and the kept color is
					// preselected. Without one, the checkbox is cleared and no color is selected.
					if(this.m_logColorSetting != null)
					{
						this.cbRemColorSel.Checked = this.m_logColorSetting.KeepColor;

						if (!this.m_logColorSetting.KeepColor)
						{
							this.SetLogColor(CIPRemoteConstants.LogColor.NONE);
						}
						else
						{
							this.SetLogColor(this.m_logColorSetting.ColorKept);
						}

					}
					else
					{
						this.cbRemColorSel.Checked = false;
						this.SetLogColor(CIPRemoteConstants.LogColor.NONE);
					}
					this.StdVideo = this.m_Log.TimeCodePrimary.Value.VideoFormat;
					this.TCLog.SetValue(this.m_Log.TimeCodeGlobalInfo);
					this.CheckTCLog();
					// Unlike edit mode, the display type comes from the timecode info's
					// PrimaryTcType rather than from the log's PrimaryType field.
					this.TCLog.DisplayTCType = this.m_Log.TimeCodeGlobalInfo.PrimaryTcType.Value;
					this.txtTapeID.Text = m_Log.TapeID.Value;
					this.txtLogDescription.Text = "";
					this.KW.Text = "";
					this.btnLev1.Checked = false;
					this.btnLev2.Checked = false;
					this.btnLev3.Checked = false;
					this.btnLev0.Checked = true;
					this.btnSetTC.Visible = false;
					this.btnUpdate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_INSERT");
					this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_CREATE_LOG");
				}
				this.tabCtrlEditLog.SelectedTab = this.tabPageLogInfo;
				this.ActiveControl = this.txtLogDescription;
				// Thumbnail generation starts on only for a log without an ID; DoSetTC and
				// TCLog_GotoTC can turn it on later.
				m_GenerateThumbnail = m_Log.ID.IsNull;
				// Runs after the branches have set StdVideo. In multi-edit StdVideo keeps its
				// prior value, the default SV_625, so the PAL count is used.
				GetFrameInADay();
				if (m_PlayerController != null)
				{
					this.m_AssetItemOnPlayer = m_PlayerController.CurrentAssetItem;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		private void Controller_ValuesChangedFromUserOperation(MetadataController _Sender)
		{
			try
			{
				this.btnUpdate.Enabled =true;
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void Controller_ProfileChangedFromUserOperation(MetadataController _Sender)
		{
			try
			{
				this.btnUpdate.Enabled =true;
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Mirrors the typed timecode into TCLog. An empty primary timecode disables Update and
		/// moves focus to Cancel; any other value enables Update and focuses it.
		/// </summary>
		public void GotoTCAsked(object sender,IpdTimeCode.GotoTCEventArgs e)
		{
			try
			{
				if (e != null)
				{
					this.TCLog.SetValue(e.TimeCodeGlobalInfo);
					if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty)
					{
						this.btnUpdate.Enabled = true;	
						this.ActiveControl = this.btnUpdate;
					}
					else
					{
						this.btnUpdate.Enabled = false;	
						this.ActiveControl = this.btnCancel;

					}

				}
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Unlike GotoTCAsked, an empty primary timecode is ignored here, so leaving the field
		/// never disables Update.
		/// </summary>
		public void LeaveTCAsked(object sender, IpdTimeCode.LeaveTCEventArgs e)
		{
			try
			{
				if (e != null)
				{
					if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty)
					{
						this.TCLog.SetValue(e.TimeCodeGlobalInfo);
						this.btnUpdate.Enabled = true;	
						this.ActiveControl = this.btnUpdate;
					}
				}
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Initialisation waits for Load so the controls exist and the constructor's wiring is done
		/// before values are filled in.
		/// </summary>
		private void frmEditLog_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_OldTapeIDDictionary == null)
				{
					this.m_OldTapeIDDictionary = new System.Collections.Generic.Dictionary<int, string>();
				}
				this.InitControls();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DoUpdateClick();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Public so other code can trigger the update. The form closes even if saving failed,
		/// because DoUpdateLog logs and swallows its own exceptions.
		/// </summary>
		public void DoUpdateClick()
		{
			try
			{
				this.DoUpdateLog();
				this.Close();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void btnSetTC_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.DoSetTC();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}


		/// <summary>
		/// Escape acts as Cancel. Enter with a timecode different from TimeCodeGlobalInfo.Empty, or
		/// in multi-edit, enables and focuses Update and leaves the key unhandled. Otherwise Update
		/// is disabled, focus goes to Cancel, and the key is marked handled.
		/// </summary>
		private void frmEditLog_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == (char)Keys.Escape)
				{
					this.btnCancel.PerformClick();
					e.Handled = true;
				}
				if (e.KeyChar == (char)Keys.Enter)
				{
					if (this.TCLog.Value != TimeCodeGlobalInfo.Empty || this.m_IsMultiEdit)
					{
						this.btnUpdate.Enabled = true;
						this.ActiveControl = this.btnUpdate;
					}
					else
					{
						this.btnUpdate.Enabled = false;
						this.ActiveControl = this.btnCancel;
						e.Handled = true;
					}
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Runs on both show and hide. Showing focuses the description and refreshes the profile
		/// list, and hiding returns focus to ParentControl. In multi-edit each change also clears
		/// the level buttons and the three text fields.
		/// </summary>
		private void frmEditLog_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Visible)
				{
					this.ActiveControl = this.txtLogDescription;
					this.metadataValuesTab1.RefreshProfileList();
				}
				else
				{
					if (this.m_ParentControl != null)
					{
						this.m_ParentControl.Focus();
					}
				}
				if (this.m_IsMultiEdit)
				{
					this.btnLev3.Checked = false;
					this.btnLev2.Checked = false;
					this.btnLev1.Checked = false;
					this.btnLev0.Checked = false;
					this.txtLogDescription.Text = "";
					this.txtTapeID.Text = "";
					this.KW.Text = "";
				}
				// In multi-edit, LightGray means the field is untouched and
				// IpdColors.Grid_MultiEdit means the user changed it, which DoUpdateLog tests.
				// This reset comes after the text is cleared above, so any change color set by
				// TextChanged during that clearing is overwritten.
				this.txtLogDescription.BackColor = System.Drawing.Color.LightGray;
				this.txtTapeID.BackColor = System.Drawing.Color.LightGray;
				this.KW.BackColor = System.Drawing.Color.LightGray;
				this.metadataValuesTab1.IsMultiEdit = this.m_IsMultiEdit;
				if(this.m_IsMultiEdit)
				{
					// The timecode cannot be edited in multi-edit; DoUpdateLog's multi path never
					// writes a timecode.
					this.TCLog.Enabled = false;
				}
				else
				{
					this.TCLog.Enabled = true;
				}


			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Treats the click as an edit and moves focus to Update.
		/// </summary>
		private void cbComment_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Besides UpdateDone, in multi-edit it marks the description as changed so DoUpdateLog
		/// writes it to every selected log.
		/// </summary>
		private void txtLogDescription_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateDone();
				if(this.m_IsMultiEdit)
				{
					this.txtLogDescription.BackColor = RenlaNix.IpdColors.Grid_MultiEdit;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// In multi-edit, a click alone marks the description for writing, even if the text stays
		/// as it is, which may be empty.
		/// </summary>
		private void txtLogDescription_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_IsMultiEdit)
				{
					this.txtLogDescription.BackColor = RenlaNix.IpdColors.Grid_MultiEdit;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// In multi-edit, sets the gray background and then empties the text.
		/// </summary>
		private void txtLogDescription_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_IsMultiEdit)
				{
					this.txtLogDescription.BackColor = System.Drawing.Color.LightGray;
					this.txtLogDescription.Text = "";
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Same scheme as the description: in multi-edit, editing the tape ID marks it for writing.
		/// </summary>
		private void txtTapeID_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateDone();
				if(this.m_IsMultiEdit)
				{
					this.txtTapeID.BackColor = RenlaNix.IpdColors.Grid_MultiEdit;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// In multi-edit, a click alone marks the tape ID for writing.
		/// </summary>
		private void txtTapeID_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_IsMultiEdit)
				{
					this.txtTapeID.BackColor = RenlaNix.IpdColors.Grid_MultiEdit;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// In multi-edit, sets the gray background and then empties the tape ID text.
		/// </summary>
		private void txtTapeID_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_IsMultiEdit)
				{
					this.txtTapeID.BackColor = System.Drawing.Color.LightGray;
					this.txtTapeID.Text = "";
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// The keyword box is read-only, so in multi-edit a click is how the keywords get marked
		/// for writing.
		/// </summary>
		private void KW_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_IsMultiEdit)
				{
					this.KW.BackColor = RenlaNix.IpdColors.Grid_MultiEdit;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Clears the carrier log's keywords first. DisplayKeywords colors the box only when
		/// keywords remain, so the gray set afterwards leaves keywords unmarked.
		/// </summary>
		private void KW_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_IsMultiEdit)
				{
					this.m_Log.Keywords.Clear();
					this.DisplayKeywords();
					this.KW.BackColor = System.Drawing.Color.LightGray;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void cbAk_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				UpdateDone();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Runs when TCLog validates and applies the parity correction.
		/// </summary>
		private void TCLog_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				this.CheckTCLog();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Also wired to btnCancel's KeyUp. Keys 0 to 3 on the top row or the keypad select that
		/// interest level, and Escape moves focus to Cancel. KeyData includes modifiers, so for
		/// example Shift+1 matches no case.
		/// </summary>
		private void btnUpdate_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				switch(e.KeyData)
				{
					case Keys.D0:
					case Keys.NumPad0:
					{
						this.btnLev0.Checked = true;
						break;
					}
					case Keys.D1:
					case Keys.NumPad1:
					{
						this.btnLev1.Checked = true;
						break;
					}
					case Keys.D2:
					case Keys.NumPad2:
					{
						this.btnLev2.Checked = true;
						break;
					}
					case Keys.D3:
					case Keys.NumPad3:
					{
						this.btnLev3.Checked = true;
						break;
					}
					case Keys.Escape :
					{
						this.ActiveControl = this.btnCancel;
						e.Handled = true;
						break;
					}
					case Keys.C :
					{
						break;
					}
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// A change between time-of-day and user-bits display counts as an edit.
		/// </summary>
		private void TCLog_DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
		{
			try
			{
				UpdateDone();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		
		/// <summary>
		/// Makes the four level buttons act as a radio group: checking one clears the others.
		/// VerifyLevelButtons then re-checks btnLev0 if the user cleared the only checked one
		/// outside multi-edit, and repaints the highlight.
		/// </summary>
		private void btnLev0_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.btnLev0.Checked)
				{
					if (this.btnLev1.Checked)
					{
						this.btnLev1.Checked = false;
					}
					if (this.btnLev2.Checked)
					{
						this.btnLev2.Checked = false;
					}
					if (this.btnLev3.Checked)
					{
						this.btnLev3.Checked = false;
					}
				}
				this.VerifyLevelButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Same radio rule as btnLev0_CheckedChanged, for level 1.
		/// </summary>
		private void btnLev1_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.btnLev1.Checked)
				{
					if (this.btnLev0.Checked)
					{
						this.btnLev0.Checked = false;
					}
					if (this.btnLev2.Checked)
					{
						this.btnLev2.Checked = false;
					}
					if (this.btnLev3.Checked)
					{
						this.btnLev3.Checked = false;
					}
				}
				this.VerifyLevelButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Same radio rule, for level 2.
		/// </summary>
		private void btnLev2_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.btnLev2.Checked)
				{
					if (this.btnLev0.Checked)
					{
						this.btnLev0.Checked = false;
					}
					if (this.btnLev1.Checked)
					{
						this.btnLev1.Checked = false;
					}
					if (this.btnLev3.Checked)
					{
						this.btnLev3.Checked = false;
					}
				}
				this.VerifyLevelButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Same radio rule, for level 3.
		/// </summary>
		private void btnLev3_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.btnLev3.Checked)
				{
					if (this.btnLev0.Checked)
					{
						this.btnLev0.Checked = false;
					}
					if (this.btnLev1.Checked)
					{
						this.btnLev1.Checked = false;
					}
					if (this.btnLev2.Checked)
					{
						this.btnLev2.Checked = false;
					}
				}
				this.VerifyLevelButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Checks levels 1, 2, 3 in that order and gives 0 when btnLev0 or no button is checked.
		/// GetInterestLevel alone cannot tell "no change" apart in multi-edit, which is why
		/// DoUpdateLog first tests whether any level is checked.
		/// </summary>
		public byte  GetInterestLevel()
		{
			byte interestLevel = 0;
			try
			{
				if (this.btnLev1.Checked)
				{
					interestLevel = 1;
				}
				else if (this.btnLev2.Checked)
				{
					interestLevel = 2;
				}
				else if (this.btnLev3.Checked)
				{
					interestLevel = 3;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
			return interestLevel;
		}
		#endregion

		#region Public Function
		/// <summary>
		/// Add a keyword currently in the auto keyword dictionary
		/// </summary>
		public void AddKeyword(CDictionaryItem _Keyword)
		{
			try
			{
				// Uses the item's KeywordData text, trimmed, as the keyword.
				this.AddKeyword(_Keyword.KeywordData.ToString().Trim());
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Add a keyword
		/// </summary>
		public void AddKeyword(string _Keyword)
		{
			try
			{
				// Once MAX_KEYWORDS is reached, further keywords are dropped without notice.
				// Duplicates are not checked, so the same keyword can be added twice.
				if (this.m_Log.Keywords.Count < IpdDataObject.Log.MAX_KEYWORDS)
				{
					Keyword _newKeyword = new Keyword();
					_newKeyword.Value.Value = _Keyword;
					this.m_Log.Keywords.Add(_newKeyword);
					this.btnUpdate.Enabled = true;
					this.DisplayKeywords();
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// After keywords are applied elsewhere, returns focus to this form: Update if enabled,
		/// else the description.
		/// </summary>
		public void ApplyKeywords()
		{
			try
			{
				this.Focus();
				if(this.btnUpdate.Enabled)
				{
					this.ActiveControl = this.btnUpdate;
				}
				else
				{
					this.ActiveControl = this.txtLogDescription;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		public void ChangeChannel()
		{
		}
		/// <summary>
		/// Remove a keyword currently in the auto keyword dictionary
		/// </summary>
		public void RemoveKeyword(CDictionaryItem _Keyword)
		{
			try
			{
				this.RemoveKeyword(_Keyword.KeywordData.ToString().Trim());
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Remove a keyword
		/// </summary>
		public void RemoveKeyword(string _Keyword)
		{
			try
			{
				// Compares trimmed, upper-cased text and removes every match; for example, "goal "
				// removes "Goal" and "GOAL". Update is enabled even when nothing matched.
				this.m_Log.Keywords.RemoveAll(_kw => _kw.Value.Value.Trim().ToUpper() == _Keyword.Trim().ToUpper());
				this.btnUpdate.Enabled = true;
				this.DisplayKeywords();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Answers only while visible, with the keyword texts and whether more may be added (false
		/// once MAX_KEYWORDS is reached).
		/// </summary>
		public void GiveMeKeywords(IKeywordControler _Sender)
		{
			try
			{
				if(this.Visible)
				{
					_Sender.SetKeywords(this.m_Log.Keywords.ConvertAll(kw => kw.Value.Value).ToArray());
					_Sender.SetEditable(this.m_Log.Keywords.Count < IpdDataObject.Log.MAX_KEYWORDS);
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		private void SetFocusOnUpdate()
		{
			try
			{
				this.ActiveControl = this.btnUpdate;
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Rebuilds the keyword box and pushes the list to the component manager: a reset, then the
		/// texts, then whether more may be added.
		/// </summary>
		private void DisplayKeywords()
		{
			try
			{
				string _keywords = "";
				if (this.m_Log.Keywords.Count > 0)
				{
					foreach(Keyword _kw in this.m_Log.Keywords)
					{
						// Each keyword is followed by the delimiter. For keywords A and B with
						// delimiter d, this gives "AdBd", and the next step drops only the last
						// character.
						_keywords += _kw.Value.Value + LoggingManager.KEYWORD_DELIMITER;
					}
					_keywords = _keywords.Remove(_keywords.Length - 1);
				}
				this.KW.Text = _keywords;
				CComponentManager.componentManager.SendResetKeywords();
				CComponentManager.componentManager.SendSetKeywords(this.m_Log.Keywords.ConvertAll(kx => kx.Value.Value).ToArray());
				CComponentManager.componentManager.SendSetEditable(this.m_Log.Keywords.Count < IpdDataObject.Log.MAX_KEYWORDS);

				// In multi-edit, a non-empty keyword list marks the keywords as changed for
				// DoUpdateLog.
				if (this.m_IsMultiEdit && m_Log.Keywords.Count > 0)
				{
					this.KW.BackColor = IpdColors.Grid_MultiEdit;
				}
			}
			catch (Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType, _Exc);
			}
		}

		/// <summary>
		/// Return if the Log is displayed
		/// </summary>
		public bool IsLogDisplayed(int _id)
		{
			try
			{
				// A null ID, or an ID of -1, never matches, so new logs and multi-edit carriers
				// report false.
				if(m_Log != null && !m_Log.ID.IsNull && m_Log.ID.Value != -1 && m_Log.ID.Value == _id)
				{
					return true;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
			return false;
		}
		/// <summary>
		/// If the primary timecode has its parity flag set, both the time-of-day and user-bits
		/// values move back by one, keeping the primary type. For example, a parity value X becomes
		/// X minus one on both timecodes.
		/// </summary>
		private void CheckTCLog()
		{
			try
			{
				TimeCodeGlobalInfo temp = this.TCLog.Value;
				if (temp.PrimaryTc.Value.Parity)
				{
					temp = new TimeCodeGlobalInfo(temp.TOD.Value - (long)1, temp.USR.Value - (long)1, temp.PrimaryTcType.Value);
					this.TCLog.SetValue(temp);
				}				
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// SV_525 maps to the NTSC count and SV_525D to the NTSC_D count; every other standard, the
		/// default SV_625 included, gets the PAL count.
		/// </summary>
		private void GetFrameInADay()
		{
			try
			{
				if (this.StdVideo == CIPRemoteConstants.LSM_Video.SV_525)
				{
					this.m_FrameInADay = TimeCode.FIELD_BY_DAY_NTSC;
				}
				else if (this.StdVideo == CIPRemoteConstants.LSM_Video.SV_525D)
				{
					this.m_FrameInADay = TimeCode.FIELD_BY_DAY_NTSC_D;
				}
				else
				{
					this.m_FrameInADay = TimeCode.FIELD_BY_DAY_PAL;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Detaches the handlers added in the constructors; the designer's handlers stay. The
		/// keyword listener is cleared only when it is this form, so another form's registration
		/// survives.
		/// </summary>
		public void CloseForm()
		{
			try
			{		
				this.metadataValuesTab1.Controller.ProfileChangedFromUserOperation -=new MetadataController.ProfileChangedEventHandlerFromUserOperation(Controller_ProfileChangedFromUserOperation);
				this.metadataValuesTab1.Controller.ValuesChangedFromUserOperation -=new MetadataController.ValuesChangedFromUserOperationEventHandler(Controller_ValuesChangedFromUserOperation);
				TCLog.GotoTC -= new IpdTimeCode.GotoTCEventHandler(this.GotoTCAsked);
				TCLog.LeaveTC -= new IpdTimeCode.LeaveTCEventHandler(this.LeaveTCAsked);
				if(CComponentManager.componentManager.ActiveIKeywordListener == this)
				{
					CComponentManager.componentManager.ActiveIKeywordListener = null;
				}
				this.Close();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Saves the form. Both paths first store the remember-color setting and attach a clone of
		/// the metadata controller, so edits after this point do not reach the saved log.
		/// </summary>
		private void DoUpdateLog()
		{
			try
			{
				try
				{
					if (this.m_logColorSetting != null)
					{
						this.m_logColorSetting.KeepColor = this.cbRemColorSel.Checked;
	
						if (!this.m_logColorSetting.KeepColor)
						{
							this.m_logColorSetting.ColorKept = CIPRemoteConstants.LogColor.NONE;
						}
						else
						{
							// The kept color is what is selected now, so the next new log starts
							// with it.
							this.m_logColorSetting.ColorKept = this.GetSelectedColor();
						}
					}
					m_Log.MetadataController = (MetadataController)this.metadataValuesTab1.Controller.Clone();
					// After a new log, the log sheet controller is re-initialised from this tab's
					// controller. Every other case, multi-edit included because m_IsNew is false
					// there, records the display mode for the next form.
					if(this.m_IsNew)
					{						
						this.m_LogSheetMetadataController.Init(this.metadataValuesTab1.Controller);					
					}
					else
						frmEditLog.s_LastDisplayMode = this.TCLog.DisplayMode;
					if(this.m_IsMultiEdit)
					{
						if (this.m_Log == null)
						{
							this.m_Log = new IpdDataObject.Log();
						}
						// Flags are cleared first, so only fields the user touched below are
						// marked WasChanged and applied to every log in m_ListIDs.
						m_Log.ResetAllWasChanged();
						this.m_Log.IsKeywordChange = false;
						
						if(this.txtLogDescription.BackColor == RenlaNix.IpdColors.Grid_MultiEdit)
						{
							this.m_Log.Description.Value = this.txtLogDescription.Text;
							this.m_Log.Description.WasChanged = true;
						}
						if(this.txtTapeID.BackColor == RenlaNix.IpdColors.Grid_MultiEdit)
						{
							this.m_Log.TapeID.Value = this.txtTapeID.Text;
							this.m_Log.TapeID.WasChanged = true;
						}
						// Level and color are written only if some button in the group is checked.
						// VisibleChanged clears the level buttons and InitControls selects no
						// color in multi-edit, so an untouched group is left alone.
						if(this.btnLev0.Checked || this.btnLev1.Checked || this.btnLev2.Checked || this.btnLev3.Checked)
						{
							this.m_Log.InterestLevel.Value = this.GetInterestLevel();
							this.m_Log.InterestLevel.WasChanged = true;
						}
						
						if(this.colorNone.Checked || this.color1.Checked || this.color2.Checked || this.color3.Checked || this.color4.Checked || this.color5.Checked)
						{
							this.m_Log.HighlightColor.Value = this.GetSelectedColor();
							this.m_Log.HighlightColor.WasChanged = true;
						}
						// Keywords travel as the carrier's list plus this flag rather than through
						// a WasChanged field.
						if(this.KW.BackColor == RenlaNix.IpdColors.Grid_MultiEdit) 
						{		
							this.m_Log.IsKeywordChange = true;
						}
						LoggingManager.Instance.DoUpdateMultiLogWithWaitingForm (this.m_Log, this.m_ListIDs);
					}
					else
					{

						// The single-log path writes every field regardless of what changed.
						this.m_Log.Description.Value = this.txtLogDescription.Text;
						TimeCodeGlobalInfo tempTimeCode = this.TCLog.Value;
						// The primary type is the one TCLog is displaying, so switching the
						// display between time-of-day and user bits changes which timecode is
						// primary.
						tempTimeCode.PrimaryTcType.Value = this.TCLog.DisplayTCType;
						this.m_Log.Chrono.Value = 0;
						this.m_Log.TapeID.Value = this.txtTapeID.Text;
						this.m_Log.InterestLevel.Value = this.GetInterestLevel();
						this.m_Log.HighlightColor.Value = this.GetSelectedColor();
						this.m_Log.HighlightColor.WasChanged = true;
						// The list is rebuilt from the box's text, split on the characters of the
						// trimmed delimiter, with blanks dropped and each piece trimmed. For
						// example, a delimiter of " ; " splits on ';', so "a ; b" gives "a" and
						// "b".
						string[] _ss = this.KW.Text.Split(LoggingManager.KEYWORD_DELIMITER.Trim().ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
						this.m_Log.Keywords.Clear();
						for(int i=0;i<_ss.Length;i++)
						{
							string _ks =_ss[i];
							_ks = _ks.Trim();
							if(_ks.Length > 0)
							{
								Keyword _keyword = new Keyword();
								_keyword.Value.Value = _ks.Trim();
								this.m_Log.Keywords.Add(_keyword);							
							}						
						}
						TimeCode tcAddComment;
						TimeCode tcBef;
						// The reference and the edited value are both taken from the primary
						// timecode.
						if(tempTimeCode.PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TC_SMPTE)
						{
							tcAddComment = this.m_LastTC.TOD.Value;
							tcBef = tempTimeCode.TOD.Value;
						}
						else
						{
							tcAddComment = this.m_LastTC.USR.Value;
							tcBef = tempTimeCode.USR.Value;
						}
						// The adjustment runs only when the reference and the edited timecode
						// carry the same date.
						if (tcAddComment.Day == tcBef.Day
							&&
							tcAddComment.Month == tcBef.Month
							&&
							tcAddComment.Year == tcBef.Year)
						{
						// le log n'est pas couper a minuit
							if (tcAddComment.Hour == 23 && tcAddComment.Minute >= 30)
							{
								if (tcBef.Hour == 00 && tcBef.Minute <= 30 )
								{
									tcBef.AddDay(1);
								}
							}
							else if (tcAddComment.Hour == 0 && tcAddComment.Minute <= 30 )
							{
								if (tcBef.Hour == 23 && tcBef.Minute >= 30)
								{
									tcBef.SubDay(1);
								}
							}
							// The other timecode moves by the same offset as the primary. For
							// example, last TOD 10:00:00:00 and USR 01:00:00:00, with TOD set to
							// 10:00:05:00, gives USR 01:00:05:00. Outside this same-date block it
							// stays as TCLog gave it.
							if(tempTimeCode.PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TC_SMPTE)
							{
								tempTimeCode.USR.Value = this.m_LastTC.USR.Value + (tempTimeCode.TOD.Value - this.m_LastTC.TOD.Value);
							}
							else
							{
								tempTimeCode.TOD.Value = this.m_LastTC.TOD.Value + (tempTimeCode.USR.Value - this.m_LastTC.USR.Value);
							}

						}
						this.m_Log.TimeCodeGlobalInfo = tempTimeCode;
						CommandQueuing.Command.CallbackDelegate callback = null;
						if (this.LogUpdated != null)
						{
							// The handler list is cloned now, so subscribers that change after
							// this call do not affect the callback, which raises LogUpdated with
							// this form as sender when the queued command invokes it.
							EventHandler tempEventHandler = (EventHandler) this.LogUpdated.Clone();
							callback = c => tempEventHandler(this, new EventArgs());
						}
						LoggingManager.Instance.DoUpdateLogAsynchronous(this.m_Log, this.m_GenerateThumbnail, m_AssetItemOnPlayer,m_Logsheet, callback);
					}
				}
				catch(Exception _Exc)
				{
					Log.CLog.Log.AddException(this.m_LogType,_Exc);
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Copies the player's current timecode and applies the parity correction. Only a non-empty
		/// result captures the player's asset, turns on thumbnail generation and may enable Update.
		/// </summary>
		private void DoSetTC()
		{
			try
			{
				if (m_PlayerController != null)
				{
					this.TCLog.SetValue(this.m_PlayerController.TcGlobalInfo);
					this.CheckTCLog();
					if(this.TCLog.Value.PrimaryTc.Value != TimeCode.Empty)
					{
						this.m_AssetItemOnPlayer = m_PlayerController.CurrentAssetItem;
						this.m_GenerateThumbnail = true;
						UpdateDone();
					}
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		/// <summary>
		/// Makes this form the keyword listener and pushes its keywords in the same three steps as
		/// DisplayKeywords, so the keyword controls show this log.
		/// </summary>
		private void frmEditLog_Activated(object sender, System.EventArgs e)
		{
			try
			{
                this.m_IsActivated = true;
				CComponentManager.componentManager.ActiveIKeywordListener = this;
				CComponentManager.componentManager.SendResetKeywords();
				CComponentManager.componentManager.SendSetKeywords(this.m_Log.Keywords.ConvertAll(kx => kx.Value.Value).ToArray());
				CComponentManager.componentManager.SendSetEditable(this.m_Log.Keywords.Count < IpdDataObject.Log.MAX_KEYWORDS);
				this.Focus();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void frmEditLog_Deactivate(object sender, System.EventArgs e)
		{
			try
			{
                this.m_IsActivated = false;
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Always gives null and sets the out value to "".
		/// </summary>
		public string[] GetKeywords(out string _val)
		{
			_val = "";
			return null;
		}
		/// <summary>
		/// If no color is checked, colorNone is checked, so clearing the selected color falls back
		/// to none.
		/// </summary>
		private void VerifyColorButtons()
		{
			try
			{
				if(!this.colorNone.Checked && !this.color1.Checked && !this.color2.Checked && !this.color3.Checked && !this.color4.Checked && !this.color5.Checked)
				{
					this.colorNone.Checked = true;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Outside multi-edit, at least one level stays checked by falling back to btnLev0; in
		/// multi-edit all four may be clear, meaning the level is not written. The checked button
		/// gets a CornflowerBlue-to-White fill and the rest White-to-Gray.
		/// </summary>
		private void VerifyLevelButtons()
		{
			try
			{
				if(!this.btnLev0.Checked && !this.btnLev1.Checked && !this.btnLev2.Checked && !this.btnLev3.Checked && !this.m_IsMultiEdit)
				{
					this.btnLev0.Checked = true;
				}
				if(this.btnLev0.Checked)
				{
					this.btnLev0.ButtonColorFrom = System.Drawing.Color.CornflowerBlue;
					this.btnLev0.ButtonColorTo = System.Drawing.Color.White;
				}
				else
				{
					this.btnLev0.ButtonColorFrom = System.Drawing.Color.White;
					this.btnLev0.ButtonColorTo = System.Drawing.Color.Gray;
				}
				if(this.btnLev1.Checked)
				{
					this.btnLev1.ButtonColorFrom = System.Drawing.Color.CornflowerBlue;
					this.btnLev1.ButtonColorTo = System.Drawing.Color.White;
				}
				else
				{
					this.btnLev1.ButtonColorFrom = System.Drawing.Color.White;
					this.btnLev1.ButtonColorTo = System.Drawing.Color.Gray;
				}
				if(this.btnLev2.Checked)
				{
					this.btnLev2.ButtonColorFrom = System.Drawing.Color.CornflowerBlue;
					this.btnLev2.ButtonColorTo = System.Drawing.Color.White;
				}
				else
				{
					this.btnLev2.ButtonColorFrom = System.Drawing.Color.White;
					this.btnLev2.ButtonColorTo = System.Drawing.Color.Gray;
				}
				if(this.btnLev3.Checked)
				{
					this.btnLev3.ButtonColorFrom = System.Drawing.Color.CornflowerBlue;
					this.btnLev3.ButtonColorTo = System.Drawing.Color.White;
				}
				else
				{
					this.btnLev3.ButtonColorFrom = System.Drawing.Color.White;
					this.btnLev3.ButtonColorTo = System.Drawing.Color.Gray;
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void TCLog_Enter(object sender, System.EventArgs e)
		{
		}

		private void TCLog_Leave(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Designer handler for a typed timecode. It activates the shortcut of the matrix found for
		/// this form, drops the player asset, turns on thumbnail generation and may enable Update.
		/// </summary>
		private void TCLog_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
		{
			try
			{
				RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
				this.m_AssetItemOnPlayer = null;
				m_GenerateThumbnail = true;
				UpdateDone();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		private void TCLog_LeaveTC(object sender, IpdTimeCode.LeaveTCEventArgs e)
		{
			try
			{
				RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}

		#region Update functions

		/// <summary>
		/// Never disables Update. It acts only when Update is visible and disabled, and then needs
		/// a non-empty primary timecode unless in multi-edit, so a new log with no timecode keeps
		/// Update off.
		/// </summary>
		public void UpdateDone()
		{
			try
			{
				if(this.btnUpdate.Visible && !this.btnUpdate.Enabled)
				{
					if(this.TCLog.Value.PrimaryTc.Value != TimeCode.Empty || this.m_IsMultiEdit)
					{
						this.btnUpdate.Enabled = true;
					}
				}
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		private void Controller_ValuesChanged(MetadataController _Sender)
		{
			try
			{
				UpdateDone();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		#endregion

		#region SPECIAL COLORS
		/// <summary>
		/// Checking colorNone clears the five colors. Each color handler below clears the other
		/// five buttons the same way and falls back to colorNone via VerifyColorButtons.
		/// </summary>
		private void colorNone_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.colorNone.Checked)
				{
					if(this.color1.Checked)
					{
						this.color1.Checked = false;
					}
					if(this.color2.Checked)
					{
						this.color2.Checked = false;
					}
					if(this.color3.Checked)
					{
						this.color3.Checked = false;
					}
					if(this.color4.Checked)
					{
						this.color4.Checked = false;
					}
					if(this.color5.Checked)
					{
						this.color5.Checked = false;
					}
				}
				this.VerifyColorButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Radio rule for color1, same as colorNone_CheckedChanged.
		/// </summary>
		private void color1_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.color1.Checked)
				{
					if(this.color2.Checked)
					{
						this.color2.Checked = false;
					}
					if(this.color3.Checked)
					{
						this.color3.Checked = false;
					}
					if(this.color4.Checked)
					{
						this.color4.Checked = false;
					}
					if(this.color5.Checked)
					{
						this.color5.Checked = false;
					}
					if(this.colorNone.Checked)
					{
						this.colorNone.Checked = false;
					}
				}
				this.VerifyColorButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Radio rule for color2.
		/// </summary>
		private void color2_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.color2.Checked)
				{
					if(this.color1.Checked)
					{
						this.color1.Checked = false;
					}
					if(this.color3.Checked)
					{
						this.color3.Checked = false;
					}
					if(this.color4.Checked)
					{
						this.color4.Checked = false;
					}
					if(this.color5.Checked)
					{
						this.color5.Checked = false;
					}
					if(this.colorNone.Checked)
					{
						this.colorNone.Checked = false;
					}
				}
				this.VerifyColorButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Radio rule for color3.
		/// </summary>
		private void color3_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.color3.Checked)
				{
					if(this.color1.Checked)
					{
						this.color1.Checked = false;
					}
					if(this.color2.Checked)
					{
						this.color2.Checked = false;
					}
					if(this.color4.Checked)
					{
						this.color4.Checked = false;
					}
					if(this.color5.Checked)
					{
						this.color5.Checked = false;
					}
					if(this.colorNone.Checked)
					{
						this.colorNone.Checked = false;
					}
				}
				this.VerifyColorButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Radio rule for color4.
		/// </summary>
		private void color4_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.color4.Checked)
				{
					if(this.color1.Checked)
					{
						this.color1.Checked = false;
					}
					if(this.color2.Checked)
					{
						this.color2.Checked = false;
					}
					if(this.color3.Checked)
					{
						this.color3.Checked = false;
					}
					if(this.color5.Checked)
					{
						this.color5.Checked = false;
					}
					if(this.colorNone.Checked)
					{
						this.colorNone.Checked = false;
					}
				}
				this.VerifyColorButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}
		/// <summary>
		/// Radio rule for color5.
		/// </summary>
		private void color5_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.color5.Checked)
				{
					if(this.color1.Checked)
					{
						this.color1.Checked = false;
					}
					if(this.color2.Checked)
					{
						this.color2.Checked = false;
					}
					if(this.color3.Checked)
					{
						this.color3.Checked = false;
					}
					if(this.color4.Checked)
					{
						this.color4.Checked = false;
					}
					if(this.colorNone.Checked)
					{
						this.colorNone.Checked = false;
					}
				}
				this.VerifyColorButtons();
				UpdateDone();
				this.SetFocusOnUpdate();
			}
			catch(Exception _Exc)
			{
				Log.CLog.Log.AddException(this.m_LogType,_Exc);
			}
		}



		#endregion
		#endregion

        /// <summary>
        /// Shared by every instance of the form. DoUpdateLog writes it when an existing or
        /// multi-edit log is saved, and InitControls reads it in those two modes; new logs always
        /// use time-of-day.
        /// </summary>
        static IpdTimeCode.TimeCodeDisplayMode s_LastDisplayMode = IpdTimeCode.TimeCodeDisplayMode.TIME_OF_DAY;

        private IpdTimeCode TCLog;
        private Label label1;
        /// <summary>
        /// Internal rather than private, so other classes in the same assembly can reach the Update
        /// button.
        /// </summary>
        internal IpdButton btnUpdate;
        private TextBox txtTapeID;
        private TabPage tabPageLogInfo;
        private TabControl tabCtrlEditLog;
        private Panel panelLogInfo;
        private IpdButton btnSetTC;
        private IpdButton btnLev3;
        private IpdButton btnLev1;
        private IpdButton btnLev0;
        private TextBox KW;
        private IpdButton btnLev2;
        private IpdProgressBar ipdProgressBar1;
        private IpdButton btnCancel;
        private ToolStripContentPanel ContentPanel;
        private TabPage tabPageAutoKW;
        private Label lblKW;
        private IpdButton color5;
        private IpdButton color4;
        private IpdButton color3;
        private IpdButton color2;
        private IpdButton color1;
        private IpdButton colorNone;
        private CheckBox cbRemColorSel;
        private MetadataUI.ucMetadataValues metadataValuesTab1;
        private Panel panel1;
        private TextBox txtLogDescription;
        private System.ComponentModel.IContainer components;

    }
}
