/*
 * Lets the user pick which online recorders are relevant to a logsheet. It works on a clone of the
 * logsheet and on a new list of the relevant medias passed in. On load, the left tree is filled
 * from the database with online media items grouped by storage type and storage. The right tree
 * gets the current relevant medias, each with its clips as child nodes and an icon showing how
 * much of the logsheet's logs those clips cover. Add, remove, clear, preview and association-type
 * actions edit the right tree together with two shared tables: the preview media IDs and each
 * media's primary timecode type. Each edit then refreshes node texts, button states and the
 * mixed-timecode warning, and closing after OK writes the right tree back into RelevantRecorders,
 * which the caller reads.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;
using IpdDataObject;
using Log;
using CIpRemoteDb;
using ErrorManager;
using System.Data.SqlClient;

namespace LoggingManager
{
	public class frmRelevantRecorders : LorviDor.IpdForm
	{
		/// <summary>
		/// Working list of relevant medias; the constructor fills it and SaveControls rebuilds it
		/// from the right tree's top-level nodes when the dialog closes after OK, so after Cancel
		/// it still holds the entries given to the constructor.
		/// </summary>
		List<LogsheetRelevantMedia> m_relevantRecorders;
		/// <summary>
		// The Logsheet Relevants Media that have been define in the dialog
		// (Or the As run logs relevants media if we're in As Run mode)
		/// </summary>
        public List<LogsheetRelevantMedia> RelevantRecorders { get { return m_relevantRecorders; } }

		/// <summary>
		/// Primary timecode type per media ID, filled from Asset.PrimaryType by InitRelRecorder and
		/// AddMediaToRelevants and kept in step by DoRemove and DoClear; VerifyTCType reads only
		/// its values. Entries go in through Dictionary.Add, so a media ID already present makes
		/// the call throw.
		/// </summary>
		private Dictionary<int, byte> m_MediaTCType = new Dictionary<int, byte>();

        /// <summary>
        /// Category passed with every exception and error this form logs.
        /// </summary>
        private int m_LogType = 29;
		private bool m_newLog;
		/// <summary>
		/// Set by the OK click and read by the Closing handler, which saves only while it is true;
		/// it is cleared when saving reports an error, so a later close through Cancel does not
		/// save.
		/// </summary>
		private bool m_OkClicked;
		/// <summary>
		/// Prefix put before the not-found text of an online recorder whose media item query
		/// returns no row.
		/// </summary>
		private readonly string LABEL_NONE = "                 - ";
		/// <summary>
		/// The table used to store medias that are "Online"
		/// Avoid multiple searchs to db for the same info
		/// </summary>
		private Dictionary<int,IpdDataObject.Media> m_OnlineMedias = new Dictionary<int, Media>();

		/// <summary>
		/// List of media ID to preview
		/// </summary>
		List<int> m_PreviewMediaIDs = new List<int>();

		/// <summary>
		/// If the user has the "right" to change the log's definition
		/// Change occur when the logsheet is selected and doesn't belong
		/// to its writer and he's not machine admin.
		/// </summary>
		bool m_allowChange=true;

		/// <summary>
		/// The logsheet we currently work on
		/// </summary>
		Logsheet m_logsheet = new Logsheet();

		/// <summary>
		/// Constructor : Receive the current Relevant Medias definition and if all media are allowed
		/// </summary>
		public frmRelevantRecorders(List<LogsheetRelevantMedia> _relevantMedia, bool _newLog, bool _allowChange, Logsheet _logsheet, LogsheetControler.CLogsheetControler _lsControler)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// The form keeps its own clone of the logsheet; only its ID and Deactivated flag
				// are read in this form.
				m_logsheet = (Logsheet)_logsheet.Clone();
				// GetRange over the whole list gives a new list holding the same element objects:
				// clearing or refilling this list leaves the caller's list unchanged, but
				// association type or preview changes made through node tags land on those shared
				// objects.
				m_relevantRecorders = _relevantMedia.GetRange(0, _relevantMedia.Count);
                m_newLog = _newLog;
				m_allowChange = _allowChange;
				m_logsheetControler = _lsControler;

				// Called after InitializeComponent so the themed colors and localized texts
				// replace the designer values.
				ChangeColors();
				ChangeLanguage();
			}
			catch (Exception e)
			{
                // A failure anywhere above is logged and the form is still constructed, possibly
                // with some of its state unset.
                Log.CLog.Log.AddException(m_LogType, e);
			}
		}


		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				// The logsheet reference is dropped whether or not disposing is true, and
				// base.Dispose still runs last.
				m_logsheet = null;
				base.Dispose( disposing );
			}
			catch (Exception e)
			{
                Log.CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion


		/// <summary>
		/// Replaces the designer text of every label, button, context menu item and the title with
		/// its localized string from the resource manager.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				this.lblRelevant.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGRELRECORDSELECT");
				this.lbNetworks.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_NETCHANORG");
				this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				this.lblWizardHelp.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_DEFINELOGRELEVANT");
				this.btnClear.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_CLEARSELECTION");
				this.btnRemove.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_REMOVE");
				this.btnAdd.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_ADD");
				this.previewRecorderToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PREVRECORD");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGRELEVANTRECORD");
				btnDisplayPMCoverage.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_DISPLAY_PM_COVERAGE");

				labelErrorTCType.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_TC_ERROR");
				associationTypeToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE");
				primaryLTCToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_PRIMARYLTC");
				primaryUSERToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_PRIMARYUSER");
				lTCLTCToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_LTCLTC");
				lTCUSERToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_LTCUSER");
				uSERLTCToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_USERLTC");
				uSERUSERToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_USERUSER");
				removeToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_REMOVE");
			}
			catch (Exception e)
			{
                Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
				// The warning icon is set here but stays hidden until VerifyTCType finds recorders
				// with different timecode types.
				pbWarning.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118];
			}
			catch (Exception e)
			{
                Log.CLog.Log.AddException(m_LogType, e);
			}
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.lblRelevant = new System.Windows.Forms.Label();
            this.lbNetworks = new System.Windows.Forms.Label();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.lblWizardHelp = new System.Windows.Forms.Label();
            this.btnClear = new LorviDor.IpdButton();
            this.btnRemove = new LorviDor.IpdButton();
            this.btnAdd = new LorviDor.IpdButton();
            this.treeNetwork = new LorviDor.IpdTreeView();
            this.contextMenuStriRelRecorders = new ContextMenuStrip(this.components);
            this.previewRecorderToolStripMenuItem = new ToolStripMenuItem();
            this.associationTypeToolStripMenuItem = new ToolStripMenuItem();
            this.primaryLTCToolStripMenuItem = new ToolStripMenuItem();
            this.primaryUSERToolStripMenuItem = new ToolStripMenuItem();
            this.lTCLTCToolStripMenuItem = new ToolStripMenuItem();
            this.lTCUSERToolStripMenuItem = new ToolStripMenuItem();
            this.uSERLTCToolStripMenuItem = new ToolStripMenuItem();
            this.uSERUSERToolStripMenuItem = new ToolStripMenuItem();
            this.btnDisplayPMCoverage = new LorviDor.IpdButton();
            this.contextMenuStripPM = new ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.ipdTreeRelevantMedias = new LorviDor.IpdTreeView();
            this.pnlRecTree = new Panel();
            this.labelErrorTCType = new Label();
            this.pbWarning = new PictureBox();
            this.pnlControls.SuspendLayout();
            this.contextMenuStriRelRecorders.SuspendLayout();
            this.contextMenuStripPM.SuspendLayout();
            this.pnlRecTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.treeNetwork);
            this.pnlControls.Controls.Add(this.btnRemove);
            this.pnlControls.Controls.Add(this.pbWarning);
            this.pnlControls.Controls.Add(this.labelErrorTCType);
            this.pnlControls.Controls.Add(this.pnlRecTree);
            this.pnlControls.Controls.Add(this.lbNetworks);
            this.pnlControls.Controls.Add(this.btnClear);
            this.pnlControls.Controls.Add(this.btnDisplayPMCoverage);
            this.pnlControls.Controls.Add(this.lblWizardHelp);
            this.pnlControls.Controls.Add(this.btnAdd);
            this.pnlControls.Controls.Add(this.lblRelevant);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(963, 443);
            // 
            // lblRelevant
            // 
            this.lblRelevant.Location = new System.Drawing.Point(389, 64);
            this.lblRelevant.Name = "lblRelevant";
            this.lblRelevant.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRelevant.Size = new System.Drawing.Size(432, 16);
            this.lblRelevant.TabIndex = 30;
            this.lblRelevant.Text = "Log relevant recorders selection";
            this.lblRelevant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNetworks
            // 
            this.lbNetworks.Location = new System.Drawing.Point(16, 64);
            this.lbNetworks.Name = "lbNetworks";
            this.lbNetworks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbNetworks.Size = new System.Drawing.Size(277, 16);
            this.lbNetworks.TabIndex = 29;
            this.lbNetworks.Text = "Network channel organization";
            this.lbNetworks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(881, 414);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Collide;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnCancel.TextButton = "&Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Normal;
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(815, 414);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnOK.TabIndex = 5;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "&OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Collide;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnOK.TextButton = "&OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Normal;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblWizardHelp
            // 
            this.lblWizardHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblWizardHelp.Location = new System.Drawing.Point(16, 16);
            this.lblWizardHelp.Name = "lblWizardHelp";
            this.lblWizardHelp.Size = new System.Drawing.Size(938, 32);
            this.lblWizardHelp.TabIndex = 28;
            this.lblWizardHelp.Text = "Define the log relevant recorders";
            this.lblWizardHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClear
            // 
            this.btnClear.AutoCheck = false;
            this.btnClear.AutoPaintButton = true;
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClear.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClear.Checked = false;
            this.btnClear.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnClear.Enabled = false;
            this.btnClear.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClear.EnabledColorTo = System.Drawing.Color.White;
            this.btnClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnClear.ForeColorButton = System.Drawing.Color.Black;
            this.btnClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnClear.IndexImageChecked = -1;
            this.btnClear.IndexImageDisable = -1;
            this.btnClear.IndexImageEnable = -1;
            this.btnClear.IndexImageMouseHover = -1;
            this.btnClear.LinkSurroundToAutoCheck = false;
            this.btnClear.Location = new System.Drawing.Point(382, 360);
            this.btnClear.MyImageList = null;
            this.btnClear.Name = "btnClear";
            this.btnClear.NextControlToFocus = null;
            this.btnClear.PreviousControlToFocus = null;
            this.btnClear.RadiusButton = 2F;
            this.btnClear.ResizeSurroundedButton = 4;
            this.btnClear.ShowFocus = true;
            this.btnClear.Size = new System.Drawing.Size(561, 20);
            this.btnClear.SpaceSeparator = false;
            this.btnClear.Surround = false;
            this.btnClear.SurroundAllow = false;
            this.btnClear.SurroundColor = System.Drawing.Color.Empty;
            this.btnClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnClear.TabIndex = 4;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "Clear &Selection";
            this.btnClear.TextAjust = LorviDor.IpdButton.enumTextAjust.Collide;
            this.btnClear.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnClear.TextButton = "Clear &Selection";
            this.btnClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Normal;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoCheck = false;
            this.btnRemove.AutoPaintButton = true;
            this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemove.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRemove.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRemove.Checked = false;
            this.btnRemove.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
            this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemove.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnRemove.Enabled = false;
            this.btnRemove.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRemove.EnabledColorTo = System.Drawing.Color.White;
            this.btnRemove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnRemove.ForeColorButton = System.Drawing.Color.Black;
            this.btnRemove.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnRemove.IndexImageChecked = -1;
            this.btnRemove.IndexImageDisable = -1;
            this.btnRemove.IndexImageEnable = -1;
            this.btnRemove.IndexImageMouseHover = -1;
            this.btnRemove.LinkSurroundToAutoCheck = false;
            this.btnRemove.Location = new System.Drawing.Point(311, 168);
            this.btnRemove.MyImageList = null;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NextControlToFocus = null;
            this.btnRemove.PreviousControlToFocus = null;
            this.btnRemove.RadiusButton = 2F;
            this.btnRemove.ResizeSurroundedButton = 4;
            this.btnRemove.ShowFocus = true;
            this.btnRemove.Size = new System.Drawing.Size(60, 20);
            this.btnRemove.SpaceSeparator = false;
            this.btnRemove.Surround = false;
            this.btnRemove.SurroundAllow = false;
            this.btnRemove.SurroundColor = System.Drawing.Color.Empty;
            this.btnRemove.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnRemove.TabIndex = 2;
            this.btnRemove.TabStop = false;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.TextAjust = LorviDor.IpdButton.enumTextAjust.Collide;
            this.btnRemove.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnRemove.TextButton = "&Remove";
            this.btnRemove.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Normal;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AutoCheck = false;
            this.btnAdd.AutoPaintButton = true;
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAdd.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAdd.Checked = false;
            this.btnAdd.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnAdd.Enabled = false;
            this.btnAdd.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAdd.EnabledColorTo = System.Drawing.Color.White;
            this.btnAdd.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnAdd.ForeColorButton = System.Drawing.Color.Black;
            this.btnAdd.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnAdd.IndexImageChecked = -1;
            this.btnAdd.IndexImageDisable = -1;
            this.btnAdd.IndexImageEnable = -1;
            this.btnAdd.IndexImageMouseHover = -1;
            this.btnAdd.LinkSurroundToAutoCheck = false;
            this.btnAdd.Location = new System.Drawing.Point(311, 128);
            this.btnAdd.MyImageList = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NextControlToFocus = null;
            this.btnAdd.PreviousControlToFocus = null;
            this.btnAdd.RadiusButton = 2F;
            this.btnAdd.ResizeSurroundedButton = 4;
            this.btnAdd.ShowFocus = true;
            this.btnAdd.Size = new System.Drawing.Size(60, 20);
            this.btnAdd.SpaceSeparator = false;
            this.btnAdd.Surround = false;
            this.btnAdd.SurroundAllow = false;
            this.btnAdd.SurroundColor = System.Drawing.Color.Empty;
            this.btnAdd.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "&Add";
            this.btnAdd.TextAjust = LorviDor.IpdButton.enumTextAjust.Collide;
            this.btnAdd.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnAdd.TextButton = "&Add";
            this.btnAdd.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Normal;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // treeNetwork
            // 
            this.treeNetwork.ActivatedNode = null;
            this.treeNetwork.AllowDrop = true;
            this.treeNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeNetwork.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeNetwork.HideSelection = false;
            this.treeNetwork.HScrollPos = 0;
            this.treeNetwork.Indent = 20;
            this.treeNetwork.ItemHeight = 17;
            this.treeNetwork.Location = new System.Drawing.Point(16, 88);
            this.treeNetwork.MultiSelect = true;
            this.treeNetwork.Name = "treeNetwork";
            this.treeNetwork.ReadOnly = false;
            this.treeNetwork.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.treeNetwork.SelectNodesManagamentDoneByClient = false;
            this.treeNetwork.SelectOnCollapse = true;
            this.treeNetwork.SelectOnExpand = true;
            this.treeNetwork.SelectOnMouseDown = false;
            this.treeNetwork.SelectOnRightClick = true;
            this.treeNetwork.Size = new System.Drawing.Size(277, 296);
            this.treeNetwork.TabIndex = 0;
            this.treeNetwork.Text = "treeViewAdv1";
            this.treeNetwork.UnsyncActiveAndSelectedNodes = false;
            this.treeNetwork.UseHightLightTracker = false;
            this.treeNetwork.VScrollPos = 0;
            this.treeNetwork.DoubleClick += new System.EventHandler(this.treeNetwork_DoubleClick);
            this.treeNetwork.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeNetwork_AfterSelect);
            // 
            // contextMenuStriRelRecorders
            // 
            this.contextMenuStriRelRecorders.Items.AddRange(new ToolStripItem[] {
            this.previewRecorderToolStripMenuItem,
            this.associationTypeToolStripMenuItem});
            this.contextMenuStriRelRecorders.Name = "contextMenuStriRelRecorders";
            this.contextMenuStriRelRecorders.Size = new System.Drawing.Size(168, 48);
            this.contextMenuStriRelRecorders.Opened += new System.EventHandler(this.contextMenuStriRelRecorders_Opened);
            // 
            // previewRecorderToolStripMenuItem
            // 
            this.previewRecorderToolStripMenuItem.Name = "previewRecorderToolStripMenuItem";
            this.previewRecorderToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.previewRecorderToolStripMenuItem.Text = "Preview recorder";
            this.previewRecorderToolStripMenuItem.Click += new System.EventHandler(this.previewRecorderToolStripMenuItem_Click);
            // 
            // associationTypeToolStripMenuItem
            // 
            this.associationTypeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.primaryLTCToolStripMenuItem,
            this.primaryUSERToolStripMenuItem,
            this.lTCLTCToolStripMenuItem,
            this.lTCUSERToolStripMenuItem,
            this.uSERLTCToolStripMenuItem,
            this.uSERUSERToolStripMenuItem});
            this.associationTypeToolStripMenuItem.Name = "associationTypeToolStripMenuItem";
            this.associationTypeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.associationTypeToolStripMenuItem.Text = "Association Type";
            // 
            // primaryLTCToolStripMenuItem
            // 
            this.primaryLTCToolStripMenuItem.Name = "primaryLTCToolStripMenuItem";
            this.primaryLTCToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.primaryLTCToolStripMenuItem.Text = "Log Primary - Recorder LTC";
            this.primaryLTCToolStripMenuItem.Click += new System.EventHandler(this.primaryLTCToolStripMenuItem_Click);
            // 
            // primaryUSERToolStripMenuItem
            // 
            this.primaryUSERToolStripMenuItem.Name = "primaryUSERToolStripMenuItem";
            this.primaryUSERToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.primaryUSERToolStripMenuItem.Text = "Log Primary - Recorder USER";
            this.primaryUSERToolStripMenuItem.Click += new System.EventHandler(this.primaryUSERToolStripMenuItem_Click);
            // 
            // lTCLTCToolStripMenuItem
            // 
            this.lTCLTCToolStripMenuItem.Name = "lTCLTCToolStripMenuItem";
            this.lTCLTCToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.lTCLTCToolStripMenuItem.Text = "Log LTC - Recorder LTC";
            this.lTCLTCToolStripMenuItem.Click += new System.EventHandler(this.lTCLTCToolStripMenuItem_Click);
            // 
            // lTCUSERToolStripMenuItem
            // 
            this.lTCUSERToolStripMenuItem.Name = "lTCUSERToolStripMenuItem";
            this.lTCUSERToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.lTCUSERToolStripMenuItem.Text = "Log LTC - Recorder USER";
            this.lTCUSERToolStripMenuItem.Click += new System.EventHandler(this.lTCUSERToolStripMenuItem_Click);
            // 
            // uSERLTCToolStripMenuItem
            // 
            this.uSERLTCToolStripMenuItem.Name = "uSERLTCToolStripMenuItem";
            this.uSERLTCToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.uSERLTCToolStripMenuItem.Text = "Log USER - Recorder LTC";
            this.uSERLTCToolStripMenuItem.Click += new System.EventHandler(this.uSERLTCToolStripMenuItem_Click);
            // 
            // uSERUSERToolStripMenuItem
            // 
            this.uSERUSERToolStripMenuItem.Name = "uSERUSERToolStripMenuItem";
            this.uSERUSERToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.uSERUSERToolStripMenuItem.Text = "Log USER - Recorder USER";
            this.uSERUSERToolStripMenuItem.Click += new System.EventHandler(this.uSERUSERToolStripMenuItem_Click);
            // 
            // btnDisplayPMCoverage
            // 
            this.btnDisplayPMCoverage.AutoCheck = false;
            this.btnDisplayPMCoverage.AutoPaintButton = true;
            this.btnDisplayPMCoverage.BackColor = System.Drawing.SystemColors.Control;
            this.btnDisplayPMCoverage.ButtonColorFrom = System.Drawing.Color.White;
            this.btnDisplayPMCoverage.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnDisplayPMCoverage.Checked = false;
            this.btnDisplayPMCoverage.CheckedState = LorviDor.IpdButton.enumCheckState.NONE;
            this.btnDisplayPMCoverage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDisplayPMCoverage.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnDisplayPMCoverage.Enabled = false;
            this.btnDisplayPMCoverage.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnDisplayPMCoverage.EnabledColorTo = System.Drawing.Color.White;
            this.btnDisplayPMCoverage.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDisplayPMCoverage.ForeColorButton = System.Drawing.Color.Black;
            this.btnDisplayPMCoverage.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnDisplayPMCoverage.IndexImageChecked = -1;
            this.btnDisplayPMCoverage.IndexImageDisable = -1;
            this.btnDisplayPMCoverage.IndexImageEnable = -1;
            this.btnDisplayPMCoverage.IndexImageMouseHover = -1;
            this.btnDisplayPMCoverage.LinkSurroundToAutoCheck = false;
            this.btnDisplayPMCoverage.Location = new System.Drawing.Point(382, 414);
            this.btnDisplayPMCoverage.MyImageList = null;
            this.btnDisplayPMCoverage.Name = "btnDisplayPMCoverage";
            this.btnDisplayPMCoverage.NextControlToFocus = null;
            this.btnDisplayPMCoverage.PreviousControlToFocus = null;
            this.btnDisplayPMCoverage.RadiusButton = 2F;
            this.btnDisplayPMCoverage.ResizeSurroundedButton = 4;
            this.btnDisplayPMCoverage.ShowFocus = true;
            this.btnDisplayPMCoverage.Size = new System.Drawing.Size(191, 20);
            this.btnDisplayPMCoverage.SpaceSeparator = false;
            this.btnDisplayPMCoverage.Surround = false;
            this.btnDisplayPMCoverage.SurroundAllow = false;
            this.btnDisplayPMCoverage.SurroundColor = System.Drawing.Color.Empty;
            this.btnDisplayPMCoverage.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnDisplayPMCoverage.TabIndex = 10012;
            this.btnDisplayPMCoverage.TabStop = false;
            this.btnDisplayPMCoverage.Text = "Display protect media coverage ";
            this.btnDisplayPMCoverage.TextAjust = LorviDor.IpdButton.enumTextAjust.Collide;
            this.btnDisplayPMCoverage.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterCenter;
            this.btnDisplayPMCoverage.TextButton = "Display protect media coverage ";
            this.btnDisplayPMCoverage.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Normal;
            this.btnDisplayPMCoverage.Click += new System.EventHandler(this.btnDisplayPMCoverage_Click);
            // 
            // contextMenuStripPM
            // 
            this.contextMenuStripPM.Items.AddRange(new ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.contextMenuStripPM.Name = "contextMenuStripPM";
            this.contextMenuStripPM.Size = new System.Drawing.Size(125, 26);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // ipdTreeRelevantMedias
            // 
            this.ipdTreeRelevantMedias.ActivatedNode = null;
            this.ipdTreeRelevantMedias.AllowDrop = true;
            this.ipdTreeRelevantMedias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipdTreeRelevantMedias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipdTreeRelevantMedias.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.ipdTreeRelevantMedias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.ipdTreeRelevantMedias.HideSelection = false;
            this.ipdTreeRelevantMedias.HScrollPos = 0;
            this.ipdTreeRelevantMedias.Indent = 20;
            this.ipdTreeRelevantMedias.ItemHeight = 17;
            this.ipdTreeRelevantMedias.Location = new System.Drawing.Point(0, 0);
            this.ipdTreeRelevantMedias.MultiSelect = true;
            this.ipdTreeRelevantMedias.Name = "ipdTreeRelevantMedias";
            this.ipdTreeRelevantMedias.ReadOnly = false;
            this.ipdTreeRelevantMedias.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.ipdTreeRelevantMedias.SelectNodesManagamentDoneByClient = false;
            this.ipdTreeRelevantMedias.SelectOnCollapse = true;
            this.ipdTreeRelevantMedias.SelectOnExpand = true;
            this.ipdTreeRelevantMedias.SelectOnMouseDown = false;
            this.ipdTreeRelevantMedias.SelectOnRightClick = true;
            this.ipdTreeRelevantMedias.Size = new System.Drawing.Size(557, 266);
            this.ipdTreeRelevantMedias.TabIndex = 0;
            this.ipdTreeRelevantMedias.Text = "treeViewAdv1";
            this.ipdTreeRelevantMedias.UnsyncActiveAndSelectedNodes = false;
            this.ipdTreeRelevantMedias.UseHightLightTracker = false;
            this.ipdTreeRelevantMedias.VScrollPos = 0;
            this.ipdTreeRelevantMedias.DoubleClick += new System.EventHandler(this.ipdTreeRelevantMedias_DoubleClick);
            this.ipdTreeRelevantMedias.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ipdTreeRelevantMedias_AfterSelect);
            // 
            // pnlRecTree
            // 
            this.pnlRecTree.Controls.Add(this.ipdTreeRelevantMedias);
            this.pnlRecTree.Location = new System.Drawing.Point(382, 88);
            this.pnlRecTree.Name = "pnlRecTree";
            this.pnlRecTree.Size = new System.Drawing.Size(557, 266);
            this.pnlRecTree.TabIndex = 10013;
            // 
            // labelErrorTCType
            // 
            this.labelErrorTCType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelErrorTCType.ForeColor = System.Drawing.Color.Red;
            this.labelErrorTCType.Location = new System.Drawing.Point(662, 62);
            this.labelErrorTCType.Name = "labelErrorTCType";
            this.labelErrorTCType.Size = new System.Drawing.Size(277, 23);
            this.labelErrorTCType.TabIndex = 10015;
            this.labelErrorTCType.Text = "Relevant recorders have different T/C table references";
            this.labelErrorTCType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelErrorTCType.Visible = false;
            // 
            // pbWarning
            // 
            this.pbWarning.Location = new System.Drawing.Point(635, 61);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(21, 21);
            this.pbWarning.TabIndex = 10016;
            this.pbWarning.TabStop = false;
            this.pbWarning.Visible = false;
            // 
            // frmRelevantRecorders
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CanBeMaximized = true;
            this.CanBeMinimized = true;
            this.CancelButton = this.btnCancel;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(968, 466);
            this.Minimize = true;
            this.Name = "frmRelevantRecorders";
            this.Text = "Log Relevant Recorders";
            this.Load += new System.EventHandler(this.frmRelevantRecorders_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmRelevantRecorders_Closing);
            this.pnlControls.ResumeLayout(false);
            this.contextMenuStriRelRecorders.ResumeLayout(false);
            this.contextMenuStripPM.ResumeLayout(false);
            this.pnlRecTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A selection change in either tree changes which buttons apply, so both AfterSelect
		/// handlers only re-run RefreshButtonEnabling.
		/// </summary>
		private void treeNetwork_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				RefreshButtonEnabling();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void ipdTreeRelevantMedias_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				RefreshButtonEnabling();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// btnOK's DialogResult closes the dialog by itself; this flag lets the Closing
				// handler tell an OK close from Cancel or the window's close box.
				m_OkClicked = true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// The trees are filled on Load, after the constructor has set colors and texts.
		/// </summary>
		private void frmRelevantRecorders_Load(object sender, EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmRelevantRecorders_Closing(object sender, CancelEventArgs e)
		{
			try
			{
				// Even after OK, nothing is saved when the session is closing.
				if (m_OkClicked && !IsSessionClosing)
				{
					string errInfo = "";
					// A non-null code from SaveControls is reported and cancels the close, keeping
					// the dialog open with the flag reset. SaveControls leaves its code null on
					// every path, so the close goes ahead whenever OK was clicked.
					string errCode = SaveControls(out errInfo);
					if (errCode != null)
					{
						ErrorManager.CErrorManager.ErrorManager.AddError(this, errCode, new object[] { errInfo });
						e.Cancel = true;
						m_OkClicked = false;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void InitControls()
		{
			try
			{
				InitNetworkTree();
				InitRelRecorder();

				// Runs after InitRelRecorder, so it overrides the per-selection enabling done
				// there: with changes allowed, Add, Remove and Clear start enabled even with
				// nothing selected, until the next AfterSelect calls RefreshButtonEnabling. A
				// deactivated logsheet or a refused change disables every editing control, OK
				// included.
				if (m_logsheet.Deactivated.Value || !m_allowChange)
				{
					btnAdd.Enabled = false;
					btnRemove.Enabled = false;
					btnClear.Enabled = false;
					btnOK.Enabled = false;
					contextMenuStriRelRecorders.Enabled = false;
					contextMenuStripPM.Enabled = false;
				}
				else
				{
					btnAdd.Enabled = true;
					btnRemove.Enabled = true;
					btnClear.Enabled = true;
					btnOK.Enabled = true;
					contextMenuStriRelRecorders.Enabled = true;
					contextMenuStripPM.Enabled = true;
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Fill the network tree with the online recorders, grouped by storage type and storage
		/// </summary>
		private void InitNetworkTree()
		{
			try
			{
				// The tree and the media cache are both rebuilt from scratch, so a second call
				// does not duplicate nodes.
				treeNetwork.Nodes.Clear();
				m_OnlineMedias = new Dictionary<int, Media>();

				string query;
				MediaItem mediaItem = new MediaItem();
				List<MediaItem> mediaItems = new List<MediaItem>();

				// The query depends on the user's clip mode. Parameters are positional, with @1
				// being the first array element and so on, and every query ends with the user's
				// asset item clause spliced in as SQL text.
				switch (UserManager.CUserManager.UserManager.ClipMode)
				{
					case CIPRemoteConstants.Mode.HIRES:
						// Only items on storages whose mode equals @3, for media that also have an
						// online item in that mode.
						query = "( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID  JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0  JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @3)  AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @3 AND Online = @1 AND MediaID = miSource.MediaID ) AND " + UserManager.CUserManager.UserManager.AssetItemClause + " )  ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";
						mediaItem.SelectFromDB<MediaItem>(query, new object[] { CIPRemoteConstants.OnlineStatus.ONLINE, (byte)0, (byte)0 }, false, out mediaItems);
						break;
					case CIPRemoteConstants.Mode.LOWRES:
						// Two halves joined by UNION: items on @4-mode storages, and items on
						// @3-mode storages for media with no online @4-mode item. Both halves also
						// require an online @3-mode item of asset type @5 for the same media.
						query = "( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID  JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0  JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @4)  AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) AND EXISTS(SELECT 0 FROM MediaItem, AssetItem WHERE AssetItem.MediaItemID = MediaItem.ID  AND AssetItem.LsmID = 0 AND AssetItem.Type = @5 AND MediaItem.Mode = @3 AND MediaItem.Online = @1 AND  MediaID = miSource.MediaID AND " + UserManager.CUserManager.UserManager.AssetItemClause + " )  )  UNION ( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID  JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0  JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @3)  AND NOT EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) AND EXISTS(SELECT 0 FROM MediaItem, AssetItem WHERE AssetItem.MediaItemID = MediaItem.ID  AND AssetItem.LsmID = 0 AND AssetItem.Type = @5 AND MediaItem.Mode = @3 AND MediaItem.Online = @1 AND  MediaID = miSource.MediaID AND " + UserManager.CUserManager.UserManager.AssetItemClause + " )  AND " + UserManager.CUserManager.UserManager.AssetItemClause + " )  ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";
						mediaItem.SelectFromDB<MediaItem>(query, new object[] { CIPRemoteConstants.OnlineStatus.ONLINE, (byte)0, (byte)1, (byte)0, (byte)1 }, false, out mediaItems);
						break;
					default:
						// Same shape without the asset type test: a media shows through its
						// @4-mode items when it has any online, otherwise through its @3-mode
						// items. With @3 = 1 and @4 = 0 here, the mode-0 items win.
						query = "( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID  JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0  JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @4)  AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) AND " + UserManager.CUserManager.UserManager.AssetItemClause + " )  UNION ( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser  FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID  JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0  JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @3)  AND NOT EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @3 AND Online = @1 AND MediaID = miSource.MediaID )  AND " + UserManager.CUserManager.UserManager.AssetItemClause + " )  ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";
						mediaItem.SelectFromDB<MediaItem>(query, new object[] { CIPRemoteConstants.OnlineStatus.ONLINE, (byte)0, (byte)1, (byte)0 }, false, out mediaItems);
						break;
				}

				LorviDor.IpdTreeNode storageNode = null;
				LorviDor.IpdTreeNode typeNode = null;
				// Starts as an empty Storage; its null Type makes the first row open a type node.
				Storage lastStorage = new Storage();

				// Rows come sorted by storage type, NumUser and name, so a new type node opens
				// only when the type changes and a new storage node only when StorageID changes;
				// rows of one storage must arrive together or that storage would get two nodes.
				foreach (MediaItem item in mediaItems)
				{
					// Items whose own mode is LOWRES are left out of the tree even when the query
					// returned them.
					if (item.Mode.Value != CIPRemoteConstants.Mode.LOWRES)
					{
						LorviDor.IpdTreeNode node = null;
						if (lastStorage.ID.Value != item.StorageID.Value)
						{
							Storage storage = new Storage();
							storage.ID.Value = item.StorageID.Value;
							// Each storage is loaded once per change of StorageID, not once per
							// row.
							storage.LoadFromDB(false);

							if (lastStorage.Type.IsNull || storage.Type.Value != lastStorage.Type.Value)
							{
								node = new LorviDor.IpdTreeNode();
								// XT storages get a localized heading; any other type shows its
								// value as text.
								node.Text = storage.Type.Value == CIPRemoteConstants.StorageType.XT ? JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_XTSERVERS") : storage.Type.Value.ToString();
								treeNetwork.Nodes.Add(node);
								typeNode = node;
							}

							node = new LorviDor.IpdTreeNode();
							// For example, NumUser 3 and name "REC" give "03_REC".
							node.Text = storage.NumUser.Value.ToString("00") + "_" + storage.Name.Value;
							// typeNode is the last type node opened; because the first row always
							// opens one, it is set before its first use here.
							typeNode.Nodes.Add(node);
							storageNode = node;
							lastStorage = storage;
						}

						node = new LorviDor.IpdTreeNode();

						Media media = null;
						// Media objects are cached by ID so items sharing a media load it once;
						// the cached object is also what the node's tag points to.
						if (m_OnlineMedias.ContainsKey(item.MediaID.Value))
						{
							media = m_OnlineMedias[item.MediaID.Value];
						}
						else
						{
							media = new Media();
							media.ID.Value = item.MediaID.Value;
							media.LoadFromDB(false);
							m_OnlineMedias.Add(item.MediaID.Value, media);
						}

						SourceItem sourceItem = new SourceItem();
						sourceItem.ID.Value = item.SourceItemID.Value;
						sourceItem.LoadFromDB(false);
						string defaultName = sourceItem.GetDefaultName();

						// Both branches show the item's name; only a name that differs from the
						// source item's default name is trimmed.
						if (item.Name.Value != defaultName)
						{
							node.Text = item.Name.Value.Trim();
						}
						else
						{
							node.Text = item.Name.Value;
						}
						// This Media tag is what DoAdd casts and hands to AddMediaToRelevants.
						node.Tag = media;
						storageNode.Nodes.Add(node);
					}
				}

				// The left tree is shown fully expanded and scrolled to the top.
				treeNetwork.ExpandAll();
				treeNetwork.VScrollPos = 0;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Fill the relevant recorders tree with the logsheet relevant medias and their protected media / associated clips
		/// </summary>
		private void InitRelRecorder()
		{
			// Declared outside the try so the finally block can close the reader and destroy the
			// connection whether or not an exception escapes.
			CIpRemoteDb.CIpRemoteDb db = null;
			SqlDataReader reader = null;
			// Declared once for the whole method; it is reset for each recorder from the
			// uncovered-log counts before it picks the icon.
			CIPRemoteConstants.PMCoverage coverage = CIPRemoteConstants.PMCoverage.NONE;
			try
			{
				try
				{
					string query;
					TimeCode maxLimitOut = TimeCode.Empty;
					TimeCode limitIn = TimeCode.Empty;
					TimeCode limitOut = TimeCode.Empty;

					// Cleared first because entries are added with Add, which throws on a key
					// already present.
					m_MediaTCType.Clear();

					// All logs of the logsheet; each recorder takes its own copy of this list when
					// working out coverage.
					List<IpdDataObject.Log> logs = m_logsheet.GetLogs();
					db = new CIpRemoteDb.CIpRemoteDb(Name, m_LogType);

					foreach (LogsheetRelevantMedia relMedia in m_relevantRecorders)
					{
						LorviDor.IpdTreeNode mediaNode = new LorviDor.IpdTreeNode();

						// Only online media are queried for a name and primary type; offline ones
						// get the not-found text filled with the media's own name.
						if (relMedia.Media.Value.IsOnline())
						{
							// Takes the first media item of the media in ascending AssetItem.Mode
							// order, along with its asset's primary timecode type.
							query = "SELECT TOP 1 MediaItem.Name, Asset.PrimaryType   FROM Asset JOIN AssetItem ON Asset.ID = AssetItem.AssetID  JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID AND AssetItem.IsTrain = 1  \t\t\t\t\tAND AssetItem.LsmID = 0  WHERE MediaItem.MediaID = @1  AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ORDER BY AssetItem.Mode ASC ";
							if (db.Select(ref reader, query, new object[] { relMedia.MediaID.Value }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
							{
								if (reader.Read())
								{
									// A NULL PrimaryType leaves the media out of m_MediaTCType, so
									// it takes no part in the mismatch check. A media ID met twice
									// in m_relevantRecorders makes Add throw; the outer catch logs
									// it and the remaining recorders are not shown.
									if (!reader.IsDBNull(1))
										m_MediaTCType.Add(relMedia.MediaID.Value, reader.GetByte(1));
									mediaNode.Text += reader.GetString(0);
									// Recorders already flagged as preview seed m_PreviewMediaIDs.
									// RefreshPreview runs after the loop and rewrites every
									// top-level node text from that list, so the texts built in
									// this loop are replaced.
									if (relMedia.IsPreview.Value)
									{
										m_PreviewMediaIDs.Add(relMedia.MediaID.Value);
										mediaNode.Text = mediaNode.Text + " - " + JallaDex.JallaDex.RsxMgr.GetString("PREVIEW");
									}
								}
								else
								{
									mediaNode.Text = LABEL_NONE + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_MEDIA_NOTFOUND").Replace("%1", mediaNode.Text);
									if (relMedia.IsPreview.Value)
									{
										m_PreviewMediaIDs.Add(relMedia.MediaID.Value);
										mediaNode.Text = mediaNode.Text + " - " + JallaDex.JallaDex.RsxMgr.GetString("PREVIEW");
									}
								}
								reader.Close();
								reader = null;
							}
							else
							{
								// On a failed select, the node is still added below, without a
								// name until RefreshPreview sets its text.
								Log.CLog.Log.AddError(m_LogType, "Select TCType for media " + relMedia.MediaID.Value + " impossible : SQL Error");
							}
						}
						else
						{
							mediaNode.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_MEDIA_NOTFOUND").Replace("%1", relMedia.Media.Value.Name.Value);
							if (relMedia.IsPreview.Value)
							{
								m_PreviewMediaIDs.Add(relMedia.MediaID.Value);
								mediaNode.Text = mediaNode.Text + " - " + JallaDex.JallaDex.RsxMgr.GetString("PREVIEW");
							}
						}

						// The tag carries the LogsheetRelevantMedia object itself; SaveControls
						// collects these tags back into m_relevantRecorders.
						mediaNode.Tag = relMedia;
						ipdTreeRelevantMedias.Nodes.Add(mediaNode);

						// Logs not yet covered by a protected media / associated clip
						List<IpdDataObject.Log> uncoveredLogs = new List<IpdDataObject.Log>(logs);
						// Restarted at zero for each recorder, as is maxLimitOut.
						int logIndex = 0;
						maxLimitOut = TimeCode.Empty;

						// Clips linked to this recorder through LogsheetAsset, sorted by LimitIn
						// then LimitOut; the parameters after the recorder ID filter on asset item
						// type and status.
						if (db.Select(ref reader, "SELECT distinct Asset.Name, ProtectedMedia,LogsheetAsset.AssetID, Asset.LimitIn, Asset.LimitOut, dbo.TorbetorFct_IsAssetOnline(Asset.ID) AS AssetOnline FROM LogsheetAsset JOIN Asset on Asset.ID = LogsheetAsset.AssetID  JOIN AssetItem on AssetItem.AssetID = Asset.ID  WHERE LogsheetAsset.LogsheetRelevantMediaID = @1  AND (AssetItem.Type = @2 OR AssetItem.Status < @3 ) ORDER By Asset.LimitIn, Asset.LimitOut", new object[] { relMedia.ID.Value, (byte)2, (byte)128 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							while (reader.Read())
							{
								LorviDor.IpdTreeNode assetNode = new LorviDor.IpdTreeNode();
								// A NULL asset name is shown as a localized no-name text.
								assetNode.Text = reader.IsDBNull(0) ? JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_NO_NAME") : reader.GetString(0).Trim();
								// Column 1 tells a protected media apart from an associated clip.
								assetNode.Text += reader.GetBoolean(1) ? " - " + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_PROTECTED_MEDIA") + " " : " - " + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSOCIATED_CLIP");
								// Column 5 comes from dbo.TorbetorFct_IsAssetOnline and is compared as
								// text; only the value "2" marks the asset offline, shown in
								// italics.
								if (reader.GetString(5).Trim() == "2")
								{
									assetNode.Text = assetNode.Text + " " + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_OFFLINE");
									assetNode.NodeFont = new Font(ipdTreeRelevantMedias.Font, FontStyle.Italic);
								}
								// Clip nodes hold the asset ID as an int; DoRemove and
								// RefreshButtonEnabling tell them apart from recorder nodes by
								// that tag type.
								assetNode.Tag = reader.GetInt32(2);
								mediaNode.Nodes.Add(assetNode);

								// LimitIn is read for every row, while column 4 may be NULL.
								limitIn.FromDB((ulong)reader.GetInt64(3));
								if (!reader.IsDBNull(4))
								{
									limitOut.FromDB((ulong)reader.GetInt64(4));
								}
								else
								{
									// A clip with no LimitOut is treated as running up to the
									// timecode returned by GetSDTITcIn at the time the tree is
									// built.
									limitOut = StatusPollingII.StatusPollingClient.GetSDTITcIn();
								}
								// maxLimitOut is the furthest out point among this recorder's
								// clips so far, so a log inside an earlier, longer clip is still
								// removed when a later clip starts before it.
								if (limitOut > maxLimitOut)
								{
									maxLimitOut = limitOut;
								}

								// Skip logs before this asset's LimitIn. Logs must be in
								// ascending primary timecode order, because logIndex only moves
								// forward across assets. Assets come sorted by LimitIn, so a log
								// skipped here is never revisited for a later asset.
								while (logIndex < uncoveredLogs.Count && uncoveredLogs[logIndex].TimeCodePrimary.Value < limitIn)
								{
									logIndex++;
								}

								// Worked example: logs at 10, 20, 30 and 40, and clips [15,25] and
								// [35, open past 40]. The first clip skips 10, removes 20 and
								// stops at 30; the second skips 30 and removes 40. Two of the four
								// logs stay uncovered, so the recorder is marked PARTIAL.
								while (logIndex < uncoveredLogs.Count && uncoveredLogs[logIndex].TimeCodePrimary.Value >= limitIn && uncoveredLogs[logIndex].TimeCodePrimary.Value <= maxLimitOut)
								{
									uncoveredLogs.RemoveAt(logIndex);
									// This interim value is always replaced by the count test that
									// follows the clip loop.
									if (coverage == CIPRemoteConstants.PMCoverage.NONE)
									{
										coverage = CIPRemoteConstants.PMCoverage.PARTIAL;
									}
								}
							}
							reader.Close();
							reader = null;
						}

						// Decided from counts: all logs removed gives FULL, none removed gives
						// NONE, and anything between gives PARTIAL. A logsheet with no logs fails
						// the first test and shows NONE.
						if (uncoveredLogs.Count == 0 && logs.Count != 0)
						{
							coverage = CIPRemoteConstants.PMCoverage.FULL;
						}
						else if (uncoveredLogs.Count == logs.Count)
						{
							coverage = CIPRemoteConstants.PMCoverage.NONE;
						}
						else
						{
							coverage = CIPRemoteConstants.PMCoverage.PARTIAL;
						}

						// Each coverage level picks its own icon from the shared 16x16 image list;
						// AddMediaToRelevants gives new recorders the NONE icon.
						int imageIndex = 0;
						switch (coverage)
						{
							case CIPRemoteConstants.PMCoverage.NONE:
								imageIndex = 121;
								break;
							case CIPRemoteConstants.PMCoverage.PARTIAL:
								imageIndex = 122;
								break;
							case CIPRemoteConstants.PMCoverage.FULL:
								imageIndex = 123;
								break;
						}
						mediaNode.ImageLeft = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[imageIndex];
					}

					// Once all recorders are in the tree, the warning, button states and final
					// node texts are computed from the filled tables.
					VerifyTCType();
					RefreshButtonEnabling();
					RefreshPreview();
					ipdTreeRelevantMedias.VScrollPos = 0;
				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
					reader = null;
				}
				if (db != null)
				{
					db.Destroy();
					db = null;
				}
			}
		}

		/// <summary>
		/// Show a warning when the relevant recorders don't share the same T/C reference
		/// </summary>
		private void VerifyTCType()
		{
			try
			{
				pbWarning.Visible = false;
				labelErrorTCType.Visible = false;

				// 255 marks that no value has been read yet; the first type found becomes the
				// reference, and any later different value shows the warning. For example, types
				// {0, 0, 1} show it, while {1, 1} or a single entry do not. A stored 255 is read
				// as the start mark.
				byte lastType = 255;
				foreach (byte tcType in m_MediaTCType.Values)
				{
					if (lastType != 255 && lastType != tcType)
					{
						pbWarning.Visible = true;
						labelErrorTCType.Visible = true;
						return;
					}
					lastType = tcType;
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Rebuilds m_relevantRecorders from the right tree's top-level nodes in display order,
		/// copying each one's preview flag from m_PreviewMediaIDs. If none is flagged and at least
		/// one exists, the first becomes preview. _errInfo stays empty and the returned code stays
		/// null on every path, including when an exception is logged.
		/// </summary>
		private string SaveControls(out string _errInfo)
		{
			string errCode = null;
			_errInfo = "";
			try
			{
				m_relevantRecorders.Clear();
				bool previewFound = false;

				// Only top-level nodes are read, and each of them carries a LogsheetRelevantMedia
				// tag.
				foreach (TreeNode node in ipdTreeRelevantMedias.Nodes)
				{
					LogsheetRelevantMedia relMedia = (LogsheetRelevantMedia)node.Tag;
					relMedia.IsPreview.Value = IsMediaInPreview(relMedia.MediaID.Value);
					if (relMedia.IsPreview.Value)
					{
						previewFound = true;
					}
					m_relevantRecorders.Add(relMedia);
				}

				if (!previewFound && m_relevantRecorders.Count > 0)
				{
					m_relevantRecorders[0].IsPreview.Value = true;
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return errCode;
		}

		private void treeNetwork_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				DoAdd();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				DoAdd();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// The node level tells what was selected: 0 is a storage type, 1 a storage, 2 a media. A
		/// type or storage adds every media below it, and AddMediaToRelevants skips media already
		/// present, so overlapping selections add each media once.
		/// </summary>
		private void DoAdd()
		{
			try
			{
				// Checked here as well as through button enabling, because the double-click path
				// does not go through btnAdd.
				if (!m_allowChange)
				{
					return;
				}

				foreach (TreeNode node in treeNetwork.GetSelectedNodes())
				{
					switch (node.Level)
					{
						case 0:
							foreach (TreeNode storageNode in node.Nodes)
							{
								foreach (TreeNode mediaNode in storageNode.Nodes)
								{
									AddMediaToRelevants((Media)mediaNode.Tag);
								}
							}
							break;
						case 1:
							foreach (TreeNode mediaNode in node.Nodes)
							{
								AddMediaToRelevants((Media)mediaNode.Tag);
							}
							break;
						case 2:
							AddMediaToRelevants((Media)node.Tag);
							break;
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Adds one media as a new relevant recorder unless a top-level node already carries its
		/// media ID; the node is tagged with a new LogsheetRelevantMedia bound to the cloned
		/// logsheet's ID. Its association type starts as PRIMARY_LTC and is then set from the
		/// media's primary timecode type. The node gets its text only from RefreshPreview at the
		/// end, which runs even when the media was already present.
		/// </summary>
		public void AddMediaToRelevants(IpdDataObject.Media item)
		{
			CIpRemoteDb.CIpRemoteDb db = null;
			SqlDataReader reader = null;
			try
			{
				try
				{
					bool found = false;
					// Linear scan over the top-level nodes; the loop keeps going after a match.
					foreach (TreeNode node in ipdTreeRelevantMedias.Nodes)
					{
						if (((LogsheetRelevantMedia)node.Tag).MediaID.Value == item.ID.Value)
						{
							found = true;
						}
					}

					if (!found)
					{
						LogsheetRelevantMedia relMedia = new LogsheetRelevantMedia();
						relMedia.LogsheetID.Value = m_logsheet.ID.Value;
						relMedia.MediaID.Value = item.ID.Value;
						relMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.PRIMARY_LTC;

						LorviDor.IpdTreeNode mediaNode = new LorviDor.IpdTreeNode();
						mediaNode.Tag = relMedia;
						mediaNode.ImageLeft = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[121];
						ipdTreeRelevantMedias.Nodes.Add(mediaNode);

						// The first recorder added to an empty tree becomes the preview; later
						// ones are explicitly set as not preview.
						if (ipdTreeRelevantMedias.Nodes.Count == 1)
						{
							m_PreviewMediaIDs.Add(item.ID.Value);
						}
						else
						{
							relMedia.IsPreview.Value = false;
						}

						db = new CIpRemoteDb.CIpRemoteDb("AddMediaToRelevants", m_LogType);
						if (db.Select(ref reader, "SELECT TOP 1 MediaItem.Name, Asset.PrimaryType   FROM Asset JOIN AssetItem ON Asset.ID = AssetItem.AssetID  JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID AND AssetItem.IsTrain = 1  \t\t\t\t\tAND AssetItem.LsmID = 0  WHERE MediaItem.MediaID = @1  AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ORDER BY AssetItem.Mode ASC ", new object[] { relMedia.MediaID.Value }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							if (reader.Read())
							{
								// GetByte throws on a NULL PrimaryType; the catch logs it and
								// leaves the node in the tree with PRIMARY_LTC, no m_MediaTCType
								// entry and no text until the next refresh.
								CIPRemoteConstants.TC_PRIMARY primaryType = (CIPRemoteConstants.TC_PRIMARY)reader.GetByte(1);
								// Any value other than LTC or USER keeps PRIMARY_LTC, while its
								// byte still goes into m_MediaTCType.
								switch (primaryType)
								{
									case CIPRemoteConstants.TC_PRIMARY.LTC:
										relMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.PRIMARY_LTC;
										break;
									case CIPRemoteConstants.TC_PRIMARY.USER:
										relMedia.AssociationType.Value = CIPRemoteConstants.AssociationType.PRIMARY_USER;
										break;
								}
								// Add does not throw here only while DoRemove and DoClear drop the
								// entry whenever its node goes, since a re-added media would
								// otherwise hit an existing key.
								m_MediaTCType.Add(relMedia.MediaID.Value, (byte)primaryType);
							}
							reader.Close();
							reader = null;
						}
						else
						{
							Log.CLog.Log.AddError(m_LogType, "Select TCType for media " + relMedia.MediaID.Value + " impossible : SQL Error");
						}
					}

					RefreshPreview();
					RefreshButtonEnabling();
					VerifyTCType();
				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				if (db != null)
				{
					db.Destroy();
					db = null;
				}
			}
		}

		/// <summary>
		/// Double-clicking the right tree removes the selection, just as double-clicking the left
		/// tree adds.
		/// </summary>
		private void ipdTreeRelevantMedias_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				DoRemove();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			try
			{
				DoRemove();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Selected recorder nodes are removed at once, along with their preview and timecode
		/// entries. Selected clip nodes are gathered by asset ID and passed together to
		/// DoDeleteLogsheetAsset, which is called even when the list is empty, and clip nodes leave
		/// the tree only when that call returns true.
		/// </summary>
		private void DoRemove()
		{
			List<int> assetIDs = new List<int>();
			try
			{
				if (!m_allowChange)
				{
					return;
				}

				if (ipdTreeRelevantMedias.NodeselectedList.Count > 0)
				{
					foreach (TreeNode node in ipdTreeRelevantMedias.GetSelectedNodes())
					{
						if (node.Level == 0)
						{
							ipdTreeRelevantMedias.Nodes.Remove(node);
							ipdTreeRelevantMedias.SelectedNode = null;
							// If the removed recorder was the only preview one, the first
							// remaining recorder is promoted, so a nonempty tree keeps a preview.
							m_PreviewMediaIDs.Remove(((LogsheetRelevantMedia)node.Tag).MediaID.Value);
							if (m_PreviewMediaIDs.Count == 0 && ipdTreeRelevantMedias.Nodes.Count > 0)
							{
								m_PreviewMediaIDs.Add(((LogsheetRelevantMedia)ipdTreeRelevantMedias.Nodes[0].Tag).MediaID.Value);
							}
							m_MediaTCType.Remove(((LogsheetRelevantMedia)node.Tag).MediaID.Value);
						}
						else if (node.Level == 1 && node.Tag is int)
						{
							assetIDs.Add((int)node.Tag);
						}
					}

					if (LoggingManager.Instance.DoDeleteLogsheetAsset(m_logsheet.ID.Value, assetIDs, this, this, false))
					{
						foreach (TreeNode node in ipdTreeRelevantMedias.NodeselectedList)
						{
							if (node.Tag is int && assetIDs.Contains((int)node.Tag))
							{
								ipdTreeRelevantMedias.Nodes.Remove(node);
								ipdTreeRelevantMedias.Refresh();
							}
						}
					}

					VerifyTCType();
					RefreshButtonEnabling();
					RefreshPreview();
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			try
			{
				DoClear();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Empties the right tree and both shared tables without touching the database and without
		/// checking m_allowChange; the enabling of btnClear is the only guard. After Clear and then
		/// OK, SaveControls leaves m_relevantRecorders empty.
		/// </summary>
		private void DoClear()
		{
			try
			{
				m_PreviewMediaIDs.Clear();
				ipdTreeRelevantMedias.Nodes.Clear();
				m_MediaTCType.Clear();
				VerifyTCType();
				RefreshButtonEnabling();
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Gives the same result as m_PreviewMediaIDs.Contains: false when the ID is absent or the
		/// list is empty.
		/// </summary>
		private bool IsMediaInPreview(int _mediaID)
		{
			try
			{
				for (int i = 0; i < m_PreviewMediaIDs.Count; i++)
				{
					if (_mediaID == m_PreviewMediaIDs[i])
					{
						return true;
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return false;
		}

		/// <summary>
		/// Refresh the text of the relevant media nodes (association type, name, preview)
		/// </summary>
		private void RefreshPreview()
		{
			try
			{
				foreach (LorviDor.IpdTreeNode node in ipdTreeRelevantMedias.Nodes)
				{
					if (node.Tag is LogsheetRelevantMedia)
					{
						// Each text is built as the association label, " - " and the media name.
						// Offline media show the localized not-found text with the media name plus
						// a closing parenthesis, and blank names show a not-found text instead.
						// Preview recorders get a preview suffix, so a PRIMARY_LTC recorder named
						// REC in preview reads its label, then " - REC - " and the localized
						// preview word.
						LogsheetRelevantMedia relMedia = (LogsheetRelevantMedia)node.Tag;
						if (!relMedia.Media.Value.IsOnline())
						{
							node.Text = DisplayAssociationType(relMedia.AssociationType.Value) + " - " + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_MEDIA_NOTFOUND").Replace("%1", relMedia.Media.Value.Name.Value) + ")";
							if (m_PreviewMediaIDs.Contains(relMedia.MediaID.Value))
							{
								node.Text = node.Text + " - " + JallaDex.JallaDex.RsxMgr.GetString("PREVIEW");
							}
						}
						else if (IsMediaInPreview(relMedia.MediaID.Value))
						{
							if (relMedia.Media.Value.Name.Value.Trim() == "")
							{
								node.Text = DisplayAssociationType(relMedia.AssociationType.Value) + " - " + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_MEDIA_NOTFOUND_PREVIEW");
							}
							else
							{
								node.Text = DisplayAssociationType(relMedia.AssociationType.Value) + " - " + relMedia.Media.Value.Name.Value + " - " + JallaDex.JallaDex.RsxMgr.GetString("PREVIEW");
							}
						}
						else if (relMedia.Media.Value.Name.Value.Trim() == "")
						{
							node.Text = DisplayAssociationType(relMedia.AssociationType.Value) + " - " + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_MEDIA_NOTFOUND_NO_NAME");
						}
						else
						{
							node.Text = DisplayAssociationType(relMedia.AssociationType.Value) + " - " + relMedia.Media.Value.Name.Value;
						}
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Returns the type's localized label wrapped in parentheses, or an empty string for a
		/// value that no case matches.
		/// </summary>
		private string DisplayAssociationType(CIPRemoteConstants.AssociationType _AssociationType)
		{
			try
			{
				switch (_AssociationType)
				{
					case CIPRemoteConstants.AssociationType.LTC_LTC:
						return "(" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_LTCLTC") + ")";
					case CIPRemoteConstants.AssociationType.LTC_USER:
						return "(" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_LTCUSER") + ")";
					case CIPRemoteConstants.AssociationType.PRIMARY_LTC:
						return "(" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_PRIMARYLTC") + ")";
					case CIPRemoteConstants.AssociationType.PRIMARY_USER:
						return "(" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_PRIMARYUSER") + ")";
					case CIPRemoteConstants.AssociationType.USER_LTC:
						return "(" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_USERLTC") + ")";
					case CIPRemoteConstants.AssociationType.USER_USER:
						return "(" + JallaDex.JallaDex.RsxMgr.GetString("LOGGING_RELREC_ASSTYPE_USERUSER") + ")";
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return "";
		}

		/// <summary>
		/// Clear and the coverage display need at least one recorder and an active logsheet, Add
		/// needs a selection in the left tree, and Remove needs a selected node on the right. Each
		/// of these buttons also needs either a logsheet without an ID or m_allowChange.
		/// </summary>
		private void RefreshButtonEnabling()
		{
			try
			{
				if (!m_logsheet.Deactivated.Value && ipdTreeRelevantMedias.Nodes.Count > 0 && (m_logsheet.ID.IsNull || m_allowChange))
				{
					btnClear.Enabled = true;
					btnDisplayPMCoverage.Enabled = true;
				}
				else
				{
					btnClear.Enabled = false;
					btnDisplayPMCoverage.Enabled = false;
				}

				if (treeNetwork.GetSelectedNodes().Count > 0 && (m_logsheet.ID.IsNull || m_allowChange))
				{
					btnAdd.Enabled = true;
				}
				else
				{
					btnAdd.Enabled = false;
				}

				if (ipdTreeRelevantMedias.SelectedNode != null && (m_logsheet.ID.IsNull || m_allowChange))
				{
					btnRemove.Enabled = true;
				}
				else
				{
					btnRemove.Enabled = false;
				}

				// The right tree's context menu follows the selected node: recorder nodes get the
				// preview and association menu, clip nodes with int tags get the remove menu, and
				// no selection gets none.
				if (ipdTreeRelevantMedias.SelectedNode != null && ipdTreeRelevantMedias.SelectedNode.Tag is LogsheetRelevantMedia)
				{
					ipdTreeRelevantMedias.ContextMenuStrip = contextMenuStriRelRecorders;
				}
				else if (ipdTreeRelevantMedias.SelectedNode != null && ipdTreeRelevantMedias.SelectedNode.Tag is int)
				{
					ipdTreeRelevantMedias.ContextMenuStrip = contextMenuStripPM;
				}
				else
				{
					ipdTreeRelevantMedias.ContextMenuStrip = null;
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void previewRecorderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Replaces the preview set with the selected recorder nodes. If only clip nodes
				// are selected, the set ends up empty and SaveControls then makes the first
				// recorder the preview.
				m_PreviewMediaIDs.Clear();
				foreach (TreeNode node in ipdTreeRelevantMedias.NodeselectedList)
				{
					if (node.Level == 0)
					{
						m_PreviewMediaIDs.Add(((LogsheetRelevantMedia)node.Tag).MediaID.Value);
					}
				}
				RefreshPreview();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnDisplayPMCoverage_Click(object sender, EventArgs e)
		{
			try
			{
				// The coverage display is delegated to the logsheet controller given to the
				// constructor.
				m_logsheetControler.DoViewPMCoverage(this);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The clip menu reuses the Remove path, which also handles any recorder nodes in
				// the selection.
				DoRemove();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void contextMenuStriRelRecorders_Opened(object sender, EventArgs e)
		{
			try
			{
				// Called each time the menu opens, so the check marks follow the current
				// selection.
				RefreshCMRelRecorders();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Check the association type of the selected relevant media in the context menu
		/// </summary>
		private void RefreshCMRelRecorders()
		{
			try
			{
				primaryLTCToolStripMenuItem.Checked = false;
				primaryUSERToolStripMenuItem.Checked = false;
				lTCLTCToolStripMenuItem.Checked = false;
				lTCUSERToolStripMenuItem.Checked = false;
				uSERLTCToolStripMenuItem.Checked = false;
				uSERUSERToolStripMenuItem.Checked = false;

				// Marks are set only for a single selected recorder node; with several selected,
				// all six stay unchecked, though SetAssociationType still applies to all of them.
				if (ipdTreeRelevantMedias.NodeselectedList.Count == 1 && ipdTreeRelevantMedias.SelectedNode.Level == 0)
				{
					LogsheetRelevantMedia relMedia = (LogsheetRelevantMedia)ipdTreeRelevantMedias.SelectedNode.Tag;
					switch (relMedia.AssociationType.Value)
					{
						case CIPRemoteConstants.AssociationType.LTC_LTC:
							lTCLTCToolStripMenuItem.Checked = true;
							break;
						case CIPRemoteConstants.AssociationType.LTC_USER:
							lTCUSERToolStripMenuItem.Checked = true;
							break;
						case CIPRemoteConstants.AssociationType.PRIMARY_LTC:
							primaryLTCToolStripMenuItem.Checked = true;
							break;
						case CIPRemoteConstants.AssociationType.PRIMARY_USER:
							primaryUSERToolStripMenuItem.Checked = true;
							break;
						case CIPRemoteConstants.AssociationType.USER_LTC:
							uSERLTCToolStripMenuItem.Checked = true;
							break;
						case CIPRemoteConstants.AssociationType.USER_USER:
							uSERUSERToolStripMenuItem.Checked = true;
							break;
					}
				}
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void primaryLTCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetAssociationType(CIPRemoteConstants.AssociationType.PRIMARY_LTC);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void primaryUSERToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetAssociationType(CIPRemoteConstants.AssociationType.PRIMARY_USER);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void lTCLTCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetAssociationType(CIPRemoteConstants.AssociationType.LTC_LTC);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void lTCUSERToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetAssociationType(CIPRemoteConstants.AssociationType.LTC_USER);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void uSERLTCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetAssociationType(CIPRemoteConstants.AssociationType.USER_LTC);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void uSERUSERToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				SetAssociationType(CIPRemoteConstants.AssociationType.USER_USER);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Applies the type to every selected recorder node, skipping clip nodes, then rebuilds
		/// texts so the new label shows. The tagged objects can be the ones from the caller's list,
		/// so they keep the change even if the dialog is then cancelled.
		/// </summary>
		private void SetAssociationType(CIPRemoteConstants.AssociationType _type)
		{
			try
			{
				foreach (TreeNode node in ipdTreeRelevantMedias.NodeselectedList)
				{
					if (node.Level == 0)
					{
						((LogsheetRelevantMedia)node.Tag).AssociationType.Value = _type;
					}
				}
				RefreshPreview();
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOK;
		private System.Windows.Forms.Label lblWizardHelp;
		private System.Windows.Forms.Label lblRelevant;
		private System.Windows.Forms.Label lbNetworks;
		private LorviDor.IpdButton btnClear;
		private LorviDor.IpdButton btnRemove;
		private LorviDor.IpdButton btnAdd;
		private LorviDor.IpdTreeView treeNetwork;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Menu that RefreshButtonEnabling attaches to the right tree when a recorder node is
        /// selected.
        /// </summary>
        private ContextMenuStrip contextMenuStriRelRecorders;
        private ToolStripMenuItem previewRecorderToolStripMenuItem;
        private LorviDor.IpdButton btnDisplayPMCoverage;
        /// <summary>
        /// Menu attached when a clip node is selected; its only item removes through DoRemove.
        /// </summary>
        private ContextMenuStrip contextMenuStripPM;
        private ToolStripMenuItem removeToolStripMenuItem;
        private Panel pnlRecTree;
        private LorviDor.IpdTreeView ipdTreeRelevantMedias;
        /// <summary>
        /// Set by the constructor and used only to show protected media coverage.
        /// </summary>
        private LogsheetControler.CLogsheetControler m_logsheetControler;
        private Label labelErrorTCType;
        private PictureBox pbWarning;
        private ToolStripMenuItem associationTypeToolStripMenuItem;
        private ToolStripMenuItem primaryLTCToolStripMenuItem;
        private ToolStripMenuItem primaryUSERToolStripMenuItem;
        private ToolStripMenuItem lTCLTCToolStripMenuItem;
        private ToolStripMenuItem lTCUSERToolStripMenuItem;
        private ToolStripMenuItem uSERLTCToolStripMenuItem;
        private ToolStripMenuItem uSERUSERToolStripMenuItem;
	}
}
