/*
 * Lets a user review and rebind keyboard shortcuts, with one DataGridView per application category
 * and a column of buttons that switch between them like tabs. All grids share one rectangle. A tab
 * click brings its grid to the front and, the first time, fills it by walking the UserShortCut's
 * shortcut order and asking for each shortcut's key and application. Each row keeps the shortcut
 * ID in its Tag, the key in the first cell's Tag and a modified flag in the second cell's Tag;
 * rows copied in from another category share the cellDisabled style instance. A key press checks
 * other rows and grids for conflicts, may swap or clear the other binding, then stores the key,
 * and OK writes the rows back through UserShortCut.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using RenlaNix;
using Configuration;
using UserManager;
using Shortcut;
using CIpRemoteDb;
using CLog = Log.CLog;
using JallaDex;

namespace IP_Director_User_Manager
{
    public partial class frmConfShortcuts : LorviDor.IpdForm
    {

        #region DataGridView columns enumeration
        /// <summary>
        /// Column indexes shared by every grid. TooBig is a sentinel that bounds the
        /// column-creation loop, so only the two values before it become columns. The DefaultValue
        /// column shows the row's current key text and its cell Tag holds the bool modified flag,
        /// while the Description cell Tag holds the row's Keys value.
        /// </summary>
        public enum Columns
        {
            Description,
            DefaultValue,
            TooBig
		};
		#endregion

        /// <summary>
        /// Log type passed to CLog with every exception caught in this class.
        /// </summary>
        protected int m_LogType = 32;
		
		/// <summary>
		/// When non-null, ChangeLanguage uses this as the resource key for the window title instead
		/// of the fixed shortcut-settings key.
		/// </summary>
		protected JallaDexDefinition title = null;

        /// <summary>
        /// Minimum pixel widths of the two columns, applied to every grid in Builddgvcommon.
        /// </summary>
        private const int DESC_LENGTH = 450;
        private const int DEF_VALUE_LENGTH = 450;
        /// <summary>
        /// Fill weights of the two columns, set next to the minimum widths in Builddgvcommon.
        /// </summary>
        private const float COL_DESC_FILL_W = 250;
        private const float COL_DEFV_FILL_W = 200;
        private const bool REDUCE_EACH_DGV_TO_MIN = false;

        enum Logic
        {
            stillmode = 12,
            startmode = 14
        }

        enum MaxLength
        {
            Name = 50,
            Description = 100
        }
        protected bool backToDefaultHasBeenHit = false;

        /// <summary>
        /// Category of shortcuts to be displayed in the dialog box.
        /// </summary>
        protected enum ShortcutCategory
        {
            General,
            ChannelExplorer,
            ControlPanel,
            DBExplorer,
            IPLogger,
            ClipEditor,
            PlayListEditor,
            Recorder,
            ABRollPlaylist,
            Gasp_Unknown
        }

        /// <summary>
        /// Flags enum in which Both is 3, the bitwise union of UserGlobal (1) and DefaultValue (2).
        /// </summary>
        [Flags]
        protected enum ToBeSaved { DummyLoad = 0, UserGlobal = 1, DefaultValue = 2, Both = UserGlobal | DefaultValue };

        /// <summary>
        /// Every category grid in construction order, with General first. This order decides which
        /// grid ShortCutBelongsToAnotherDGV finds first, and the order in which btnOK_Click saves.
        /// </summary>
        protected List<DataGridView> EveryDataGridView;

        /// <summary>
        /// Shortcut store for the edited user. ReInitUserShortcut and btnFactory_Click replace it,
        /// and its KeyboardType is changed per shortcut while rows are read or saved.
        /// </summary>
        protected Configuration.UserShortCut m_UserShortcut;

        /// <summary>
        /// User whose shortcuts are shown, kept so btnFactory_Click can rebuild the store for the
        /// same ID.
        /// </summary>
        private int m_UserID;

        protected CIpRemoteDb.CIpRemoteDb m_IPRemoteDB;

		/// <summary>
		/// Colours captured from btnGeneral on the first tab switch, used afterwards to repaint the
		/// tab button that loses the highlight.
		/// </summary>
		private System.Drawing.Color m_ColorFrom;
		private System.Drawing.Color m_ColorTo;
        /// <summary>
        /// Background saved by ClearShortCut or AssignShortCut just before they paint a cell red,
        /// restored when that cell gets a real key again; it stays an empty Color until one of them
        /// has run.
        /// </summary>
        protected System.Drawing.Color m_dgv_backgroundcolor = new System.Drawing.Color();
        /// <summary>
        /// Keyboard type of the edited user, applied to the store only for shortcut IDs from 10000
        /// to 10998 when rows are read or saved.
        /// </summary>
        protected Configuration.KeyboardType m_KeyboardType;
		
		protected string m_ProfileNameCurrentEdit = "";

        /// <summary>
        /// cellDisabled is shared by reference: a cell whose Style is this very instance marks a
        /// greyed copy from another category, and ShortCutBelongsTo and btnOK_Click skip such
        /// cells. cellEnabled is only ever copied, so rows built from it are never taken for
        /// copies.
        /// </summary>
        protected DataGridViewCellStyle cellDisabled    = new DataGridViewCellStyle();
        protected DataGridViewCellStyle cellEnabled     = new DataGridViewCellStyle();

        public static readonly string m_Global                  = "Global";
        public static readonly string m_User                    = "User";

        /// <summary>
        /// Read in the constructor to choose whether the factory-reset button replaces the
        /// back-to-default button.
        /// </summary>
        public bool modeShortcutIpDirector;

        /// <summary>
        /// Grid currently brought to the front; null until the first tab switch picks dgvGeneral.
        /// </summary>
        private DataGridView m_VisibleDataGridView;
        /// <summary>
        /// Highlighted tab button; null until the first tab switch, which then treats btnGeneral as
        /// the previous one.
        /// </summary>
        private LorviDor.IpdButton m_LastClickedButton;
        private string m_options;

		/// <summary>
		/// Delegates to the full constructor with an empty options string.
		/// </summary>
		public frmConfShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID) : this(ipRemoteDb, userID, string.Empty)
		{
		}

        /// <summary>
        /// True during normal tab switching. ShortCutBelongsToAnotherDGV sets it false while it
        /// fills grids that are not on screen, so the highlight and the front grid stay as they
        /// were.
        /// </summary>
        private bool m_DoShowGrid = true;

		public frmConfShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID, string _options)
		{
			try
			{
                InitializeComponent();

                // Unless the field is set, the factory-reset button is shown in place of
                // back-to-default.
                if (!modeShortcutIpDirector)
                {
                    btnBackToDefault.Visible = false;
                    btnFactory.Visible = true;
                }

                // Layout and button tags come before any filling, because tab switching reads each
                // button's Tag and shows grids by z-order on one shared rectangle.
                AdjustLocationForDataGridViews();

                AssociateDGVToButtons();

                // Set before any row is built, since greyed rows reference this style instance.
                cellDisabled.ForeColor = System.Drawing.Color.DarkGray;
                cellDisabled.SelectionForeColor = System.Drawing.Color.White;

                ChangeColors();
				ChangeLanguage();

                // Default result, so closing the dialog without OK reports Cancel.
                DialogResult = DialogResult.Cancel;

                // Each grid gets its columns and category tag before it joins the list.
                // FillDataGridViewsWithData and the conflict search walk this list, so it must be
                // complete before ReInitUserShortcut runs.
                EveryDataGridView = new List<DataGridView>();

                Builddgvcommon(ref dgvGeneral);
                EveryDataGridView.Add(dgvGeneral);

                Builddgvcommon(ref dgvChannelMgmt);
                EveryDataGridView.Add(dgvChannelMgmt);

                Builddgvcommon(ref dgvChannelExplorer);
                EveryDataGridView.Add(dgvChannelExplorer);

                Builddgvcommon(ref dgvControlPanel);
                EveryDataGridView.Add(dgvControlPanel);

                Builddgvcommon(ref dgvDBExplorer);
                EveryDataGridView.Add(dgvDBExplorer);

                Builddgvcommon(ref dgvIPLogger);
                EveryDataGridView.Add(dgvIPLogger);

                Builddgvcommon(ref dgvPlayListEditor);
                EveryDataGridView.Add(dgvPlayListEditor);

                Builddgvcommon(ref dgvRecorder);
                EveryDataGridView.Add(dgvRecorder);

                Builddgvcommon(ref dgvVTRPanel);
                EveryDataGridView.Add(dgvVTRPanel);

                Builddgvcommon(ref dgvIngest);
                EveryDataGridView.Add(dgvIngest);

                Builddgvcommon(ref dgvTimeline);
                EveryDataGridView.Add(dgvTimeline);

                Builddgvcommon(ref dgvABRoll);
                EveryDataGridView.Add(dgvABRoll);

                // The database must be set before ReInitUserShortcut builds the UserShortCut from
                // it.
                m_IPRemoteDB = ipRemoteDb;

                // Loads the store and fills the General grid: m_LastClickedButton is still null
                // here, so the fill's tab switch falls back to btnGeneral.
                ReInitUserShortcut(userID);

                m_options = _options;

                btnABRoll.Show();

				// Highlights btnGeneral and brings its grid to the front; its rows already exist,
				// so the fill loop is skipped.
				MakeTheseButtonsBehaveLikeTabs(btnGeneral, new EventArgs());
			}
			catch(Exception exc)
			{
				// A failure anywhere above is only logged, leaving the form partly set up.
				CLog.Log.AddException(m_LogType, exc);
			}
		}

		/// <summary>
		/// Replaces the designer captions with localized strings from the resource manager; a
		/// failed lookup stops the remaining assignments and is logged.
		/// </summary>
		private void ChangeLanguage()
		{
			try
			{
				btnOK.TextButton											= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NAME_BTNOK");
				btnCancel.TextButton										= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NAME_BTNCANCEL");

                btnChannelExplorer.TextButton                               = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CHANEXP");
                btnControlPanel.TextButton                                  = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CONTPAN");
                btnDBExplorer.TextButton                                    = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DBEXPL");
                btnIPLogger.TextButton                                      = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_LOGGER");
			    btnGeneral.TextButton										= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_GENERAL");
                btnChannelMgmt.TextButton                                   = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CHANMNG");
                btnPlayListEditor.TextButton                                = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_PLISTED");
                btnRecorder.TextButton                                      = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_RECORDER");
                btnVTRPanel.TextButton                                      = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_VTRPANEL");
                btnIngest.TextButton                                        = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_INGEST");
                btnIPEdit.TextButton                                        = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_TIMELINE");
				if (title != null)
                    Text = JallaDex.JallaDex.RsxMgr.GetString(title);
                else
                    Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CONFSHORTCUTS");
				txtInfo.Text												= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_TEXTINFO");

                btnFactory.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_BACK_FACTORY_SETTINGS");
                btnBackToDefault.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_BACK_DEFAULT_VALUES");
			}
			catch(Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
		}
		
		/// <summary>
		/// Loads the colour scheme from the UserManager.color file in the application's startup
		/// folder and applies it to this form; a missing or unreadable file is only logged.
		/// </summary>
		public void ChangeColors()
		{
			try
			{
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.LoadFromFile(System.Windows.Forms.Application.StartupPath + "\\UserManager.color");
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
		}

        /// <summary>
        /// Gives one grid the common setup: selection rules, a category tag chosen from its Name,
        /// and the two columns of Columns. The tag is the CLog.APPLICATIONS value compared with
        /// each shortcut's application when rows are placed, and it is passed to the database on
        /// save.
        /// </summary>
        private void Builddgvcommon(ref DataGridView dgv)
        {
            try
            {
                // Style some stuffs of the dgv
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Read-only keeps cells out of edit mode so key presses reach dgv_KeyDown, which
                // ignores grids that are not read-only.
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToResizeRows = false;
                // Single selection, because the key handlers act on SelectedRows[0].
                dgv.MultiSelect = false;

                // Set the tag of each DGV
                switch (dgv.Name)
                {
                    case "dgvGeneral":
                        dgv.Tag = CLog.APPLICATIONS.COMMONSHORTCUT;
                        break;
                    case "dgvChannelMgmt":
                        dgv.Tag = CLog.APPLICATIONS.CHANNELMGMT;
                        break;
                    case "dgvChannelExplorer":
                        dgv.Tag = CLog.APPLICATIONS.CHANNELEXPLORER;
                        break;
                    case "dgvControlPanel":
                        dgv.Tag = CLog.APPLICATIONS.CONTROLPANEL;
                        break;
                    case "dgvDBExplorer":
                        dgv.Tag = CLog.APPLICATIONS.DBEXPLORER;
                        break;
                    case "dgvIPLogger":
                        dgv.Tag = CLog.APPLICATIONS.IPLOGGER;
                        break;
                    case "dgvClipEditor":
                        dgv.Tag = CLog.APPLICATIONS.CLIPEDITOR;
                        break;
                    case "dgvPlayListEditor":
                        dgv.Tag = CLog.APPLICATIONS.PLAYLISTEDITOR;
                        break;
                    case "dgvMiniDB":
                        dgv.Tag = CLog.APPLICATIONS.MINIDB;
                        break;
                    case "dgvRecorder":
                        dgv.Tag = CLog.APPLICATIONS.RECORDERPANEL;
                        break;
                    case "dgvVTRPanel":
                        dgv.Tag = CLog.APPLICATIONS.VTRPANEL;
                        break;
                    case "dgvIngest":
                        dgv.Tag = CLog.APPLICATIONS.INGESTPANEL;
                        break;
                    case "dgvTimeline":
                        dgv.Tag = CLog.APPLICATIONS.TIMELINE;
                        break;
                    case "dgvABRoll":
                        dgv.Tag = CLog.APPLICATIONS.ABROLL;
                        break;
                    // A name not listed throws; the catch below logs it and the grid is left with
                    // no tag and no columns.
                    default :
                        throw new ApplicationException("There is sthg rotten in kingdom Denmark");
                }

                // Runs for Description and DefaultValue, stopping at the TooBig sentinel, so two
                // text columns are added.
                for (Columns col = Columns.Description; col < Columns.TooBig; col++)
                {
                    DataGridViewTextBoxCell dgvcellnew = new DataGridViewTextBoxCell();
                    dgv.Columns.Add(new DataGridViewColumn(dgvcellnew));
                }

                // Only each column's Name is set from the resources.
                dgv.Columns[0].Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DESCRIPTION");
                dgv.Columns[1].Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DEFVAL");

                dgv.Columns[(int)Columns.Description].MinimumWidth = DESC_LENGTH;
                dgv.Columns[(int)Columns.Description].FillWeight = COL_DESC_FILL_W;

                dgv.Columns[(int)Columns.DefaultValue].MinimumWidth = DEF_VALUE_LENGTH;
                dgv.Columns[(int)Columns.DefaultValue].FillWeight = COL_DEFV_FILL_W;

                // Sorting reorders rows; IDs, keys and flags live in row and cell tags, so they
                // move with their rows.
                dgv.Columns[(int)Columns.Description].SortMode = DataGridViewColumnSortMode.Automatic;
                dgv.Columns[(int)Columns.DefaultValue].SortMode = DataGridViewColumnSortMode.Automatic;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Stacks every grid on dgvGeneral's rectangle so that only z-order decides which one is
        /// seen; the designer places the other grids as small strips elsewhere.
        /// </summary>
        private void AdjustLocationForDataGridViews()
        {
            try
            {
                dgvIPLogger.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvChannelMgmt.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvChannelExplorer.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvDBExplorer.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvControlPanel.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvPlayListEditor.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvRecorder.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvVTRPanel.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvIngest.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvTimeline.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);
                dgvABRoll.Location = new System.Drawing.Point(dgvGeneral.Location.X, dgvGeneral.Location.Y);

                dgvIPLogger.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvChannelMgmt.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvChannelExplorer.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvDBExplorer.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvControlPanel.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvPlayListEditor.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvRecorder.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvVTRPanel.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvIngest.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvTimeline.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
                dgvABRoll.Size = new System.Drawing.Size(dgvGeneral.Size.Width, dgvGeneral.Size.Height);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Stores each grid in its button's Tag; MakeTheseButtonsBehaveLikeTabs casts the clicked
        /// button's Tag to find the grid to show. btnIPEdit maps to the timeline grid.
        /// </summary>
        private void AssociateDGVToButtons()
        {
            try
            {
                btnGeneral.Tag = dgvGeneral;
                btnChannelMgmt.Tag = dgvChannelMgmt;
                btnChannelExplorer.Tag = dgvChannelExplorer;
                btnControlPanel.Tag = dgvControlPanel;
                btnDBExplorer.Tag = dgvDBExplorer;
                btnIPLogger.Tag = dgvIPLogger;
                btnPlayListEditor.Tag = dgvPlayListEditor;
                btnRecorder.Tag = dgvRecorder;
                btnVTRPanel.Tag = dgvVTRPanel;
                btnIngest.Tag = dgvIngest;
                btnIPEdit.Tag = dgvTimeline;
                btnABRoll.Tag = dgvABRoll;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

		/// <summary>
		/// Empties every grid and refills only the last selected tab; the other grids refill when
		/// their tab is next opened. Nothing changes when the store is not connected to the
		/// database.
		/// </summary>
		public virtual void FillDataGridViewsWithData(Configuration.UserShortCut userShortcut)
		{
            // Filling sets the store's KeyboardType per shortcut, so the caller's value is saved
            // here and restored in finally.
            Configuration.KeyboardType ktPrev = userShortcut.KeyboardType;
			try
			{
			    if (userShortcut.IsConnectedToDatabase)
                {
                    for (int i = 0; i < EveryDataGridView.Count; i++)
                    {
                        EveryDataGridView[i].Rows.Clear();
                    }
                    // On the first load m_LastClickedButton is null, and the tab switch then uses
                    // btnGeneral.
                    MakeTheseButtonsBehaveLikeTabs(this.m_LastClickedButton, null);
                }
			}
			catch(Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                userShortcut.KeyboardType = ktPrev;
            }
		}

        /// <summary>
        /// Asks the store for a shortcut's default key and application from the database; on
        /// failure the ref values keep what the caller put in them.
        /// </summary>
        protected virtual void GetKeyAndApplication(Configuration.UserShortCut _userShortcut, 
            Shortcut.CShortcutList.CONST _shortcutID, ref System.Windows.Forms.Keys _key, ref CLog.APPLICATIONS _application)
        {
            try
            {
                _userShortcut.GetDefKeyAndAppliFromDB(_shortcutID, ref _key, ref _application);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Picks the grid for a shortcut from the first three characters of its enum name; for
        /// example a name starting with PL_ gives dgvPlayListEditor. Unknown prefixes go to
        /// dgvGeneral, and a name shorter than three characters throws in Substring and also ends
        /// at dgvGeneral.
        /// </summary>
        protected DataGridView GetShortcutDataGridView(CShortcutList.CONST shortcutID)
        {
            string iGrt3;
            DataGridView iDGV;
            try
            {
                iGrt3 = shortcutID.ToString().Substring(0, 3);
                switch (iGrt3)
                {
                    case "IPD":
                        iDGV = dgvGeneral;
                        break;
                    case "VDR":
                        iDGV = dgvControlPanel;
                        break;
                    case "REC":
                        iDGV = dgvRecorder;
                        break;
                    case "CHE":
                        iDGV = dgvChannelExplorer;
                        break;
                    case "CLD":
                        iDGV = dgvDBExplorer;
                        break;
                    case "LOG":
                        iDGV = dgvIPLogger;
                        break;
                    case "PL_":
                        iDGV = dgvPlayListEditor;
                        break;
                    case "VTR":
                        iDGV = dgvVTRPanel;
                        break;
                    case "CM_":
                        iDGV = dgvChannelMgmt;
                        break;
                    case "ING":
                        iDGV = dgvIngest;
                        break;
                    case "TL_":
                        iDGV = dgvTimeline;
                        break;
                    case "AB_":
                        iDGV = dgvABRoll;
                        break;
                    default: 
                        iDGV = dgvGeneral;
                        break;
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                iDGV = dgvGeneral;
            }
            return iDGV;
        }

        /// <summary>
        /// Tab click handler and grid loader. It moves the highlight, brings the button's grid to
        /// the front and, when that grid has no rows yet, fills it in one pass over the store's
        /// shortcut order. A null sender stands for General. With m_DoShowGrid false it only fills
        /// the grid and then puts the previous front grid back.
        /// </summary>
        private void MakeTheseButtonsBehaveLikeTabs(object sender, EventArgs e)
        {
            try
            {
                DataGridView iPrevDGV = m_VisibleDataGridView;
                // The sender must be an IpdButton or null; the cast throws on anything else and
                // the exception is logged.
                LorviDor.IpdButton iCurrentButton = (LorviDor.IpdButton)sender;
                // Highlight handling is skipped during a hidden fill, so the sender's grid is
                // filled without touching the buttons.
                if (m_DoShowGrid)
                {
                    if (m_LastClickedButton == null)
                    {
                        m_LastClickedButton = this.btnGeneral;
                        m_ColorFrom = btnGeneral.ButtonColorFrom;
                        m_ColorTo = btnGeneral.ButtonColorTo;
                    }

                    // The previous button is reset first, so clicking the same tab again simply
                    // highlights it again.
                    m_LastClickedButton.Checked = false;
                    m_LastClickedButton.ButtonColorFrom = m_ColorFrom;
                    m_LastClickedButton.ButtonColorTo = m_ColorTo;

                    if (iCurrentButton != null)
                    {
                        iCurrentButton.Checked = true;
                        // Highlight colours of the selected tab; the originals come back from
                        // m_ColorFrom and m_ColorTo when another tab is chosen.
                        iCurrentButton.ButtonColorFrom = System.Drawing.Color.FromArgb(225, 86, 192, 217);
                        iCurrentButton.ButtonColorTo = System.Drawing.Color.FromArgb(225, 90, 194, 218);
                        m_LastClickedButton = iCurrentButton;
                    }
                    else
                        iCurrentButton = btnGeneral;
                }

                // First call: dgvGeneral is treated as the previous front grid so SendToBack has a
                // target.
                if (m_VisibleDataGridView == null)
                {
                    m_VisibleDataGridView = dgvGeneral;
                }

                // Switch dgv visibility...
                m_VisibleDataGridView.SendToBack();
                // From here on the button's grid is the target of the fill, whether or not it ends
                // up in front.
                m_VisibleDataGridView = (DataGridView)iCurrentButton.Tag;

                Keys iKeys;
                CLog.APPLICATIONS iApplication;
                // State of the fill pass: bSeenSameApp is set once the grid's own shortcuts are
                // reached, bAddCommon marks that an entry without application was passed, and
                // bNoRecord allows the scan to stop early.
                CLog.APPLICATIONS iPrevApp = CLog.APPLICATIONS.COMMONSHORTCUT;
                bool bAddCommon = false;
                bool bStartAdding = false;
                bool bNoRecord = false;
                bool bSeenSameApp = false;

                // bNoRecord starts true for every category but five, so those grids stop scanning
                // once their own block of shortcuts ends. The VTR, IP Logger, DB Explorer,
                // playlist and control panel grids scan on because they also collect channel
                // management rows; four of them set bNoRecord when they meet one, DB Explorer
                // never does.
                if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag != CLog.APPLICATIONS.VTRPANEL)
                    if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag != CLog.APPLICATIONS.IPLOGGER)
                        if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag != CLog.APPLICATIONS.DBEXPLORER)
                            if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag != CLog.APPLICATIONS.PLAYLISTEDITOR)
                                if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag != CLog.APPLICATIONS.CONTROLPANEL)
                                    bNoRecord = true;

                // Only an empty grid is filled; a filled grid keeps its rows until
                // FillDataGridViewsWithData clears them.
                if (m_VisibleDataGridView.RowCount <= 0)
                {
                    foreach (Shortcut.CShortcutList.CONST iShortCut in m_UserShortcut.ShortCutOrder)
                    {
                        // Range markers and VOID are not real shortcuts and get no row.
                        if ((iShortCut.ToString().EndsWith("_RANGE"))
                        || (iShortCut.ToString() == "VOID"))
                            continue;
                        // Reset before each query so a failed lookup leaves NoName and NONE rather
                        // than the previous shortcut's values.
                        iKeys = Keys.NoName;
                        iApplication = CLog.APPLICATIONS.NONE;
                        m_UserShortcut.KeyboardType = Configuration.KeyboardType.NONE;
                        // IDs from 10000 to 10998 are read with the user's keyboard type, all
                        // others with NONE.
                        if (((int)iShortCut) > 9999 && ((int)iShortCut) < 10999)
                            if (m_UserShortcut.KeyboardType != m_KeyboardType)
                                m_UserShortcut.KeyboardType = m_KeyboardType;
                        GetKeyAndApplication(m_UserShortcut, iShortCut, ref iKeys, ref iApplication);

                        //Exception: these timeline shortcuts are not listed in the timeline category
                        if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.TIMELINE
                            && iApplication == CLog.APPLICATIONS.TIMELINE
                            && ((int)iShortCut == 13017
                            || (int)iShortCut == 13001
                            || (int)iShortCut == 13002
                            || (int)iShortCut == 13003
                            || (int)iShortCut == 13004
                            || (int)iShortCut == 13005
                            || (int)iShortCut == 13006
                            || (int)iShortCut == 13007
                            || (int)iShortCut == 13008
                            || (int)iShortCut == 13009
                            || (int)iShortCut == 13010
                            || (int)iShortCut == 13011
                            || (int)iShortCut == 13012
                            || (int)iShortCut == 13013
                            || (int)iShortCut == 13014
                            || (int)iShortCut == 13015
                            || (int)iShortCut == 13016))
                            continue;

                        //Exception: Always add these shortcuts to Playlist Editor (cell colors are different)
                        if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.PLAYLISTEDITOR)
                        {
                            // These channel management and control panel IDs are added to the
                            // playlist grid as greyed copies with the shared cellDisabled style,
                            // and the entry is then still tested by the rules below.
                            if (iApplication == CLog.APPLICATIONS.CHANNELMGMT ||
                                iApplication == CLog.APPLICATIONS.CONTROLPANEL)
                            {
                                // Thirteen fixed IDs; only they are copied by this rule.
                                if ((int)iShortCut == 9005
                                    || (int)iShortCut == 1005
                                    || (int)iShortCut == 9001
                                    || (int)iShortCut == 9006
                                    || (int)iShortCut == 9008
                                    || (int)iShortCut == 9009
                                    || (int)iShortCut == 9010
                                    || (int)iShortCut == 9011
                                    || (int)iShortCut == 9012
                                    || (int)iShortCut == 9013
                                    || (int)iShortCut == 9021
                                    || (int)iShortCut == 9018
                                    || (int)iShortCut == 9020
                                    )
                                {
                                    // Row layout used by every add in this loop: the cells show
                                    // name and key text, the Description cell Tag holds the Keys,
                                    // the row Tag the shortcut ID, and the DefaultValue cell Tag
                                    // the modified flag, false when loaded.
                                    dgvPlayListEditor.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Tag = iShortCut;
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = cellDisabled;
                                }
                            }
                        }

                        // Ingest shortcuts go only to the ingest grid, with an editable copy of
                        // cellEnabled. The continue keeps the same-application branch below from
                        // adding them a second time.
                        if ((int)iApplication == (int)CLog.APPLICATIONS.INGESTPANEL)
                        {
                            if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.INGESTPANEL)
                            {
                                dgvIngest.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                dgvIngest.Rows[dgvIngest.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                dgvIngest.Rows[dgvIngest.Rows.Count - 1].Tag = iShortCut;
                                dgvIngest.Rows[dgvIngest.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                dgvIngest.Rows[dgvIngest.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = new DataGridViewCellStyle(cellEnabled);
                            }

                            if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.INGESTPANEL)
                                continue;
                        }

                        // Channel management shortcuts are copied greyed into several other grids,
                        // and the continue skips them for every grid except dgvChannelMgmt itself.
                        if (iApplication == CLog.APPLICATIONS.CHANNELMGMT)
                        {
                            //Exception : show the channel management shortcuts used by the VTR panel
                            if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.VTRPANEL)
                            {
                                // Only the IDs accepted by IsShortCutActivateinVTR are copied, but
                                // bNoRecord is set for every channel management entry seen.
                                if (IsShortCutActivateinVTR((CShortcutList.CONST)iShortCut))
                                {
                                    dgvVTRPanel.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                    dgvVTRPanel.Rows[dgvVTRPanel.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                    dgvVTRPanel.Rows[dgvVTRPanel.Rows.Count - 1].Tag = iShortCut;
                                    dgvVTRPanel.Rows[dgvVTRPanel.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                    dgvVTRPanel.Rows[dgvVTRPanel.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = cellDisabled;
                                }
                                bNoRecord = true;
                            } // Exception : show the channel management shortcuts for IP Logger
                            else if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.IPLOGGER)
                            {
                                // Every channel management shortcut except 9016 is copied into the
                                // IP Logger grid.
                                if ((int)iShortCut != 9016)
                                {
                                    dgvIPLogger.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                    dgvIPLogger.Rows[dgvIPLogger.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                    dgvIPLogger.Rows[dgvIPLogger.Rows.Count - 1].Tag = iShortCut;
                                    dgvIPLogger.Rows[dgvIPLogger.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                    dgvIPLogger.Rows[dgvIPLogger.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = cellDisabled;
                                }
                                bNoRecord = true;
                            } // Exception : show the channel management shortcuts for DB Explorer
                            else if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.DBEXPLORER)
                            {
                                // All channel management shortcuts are copied and bNoRecord is
                                // left alone, so this grid keeps scanning to the end of the order.
                                dgvDBExplorer.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                dgvDBExplorer.Rows[dgvDBExplorer.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                dgvDBExplorer.Rows[dgvDBExplorer.Rows.Count - 1].Tag = iShortCut;
                                dgvDBExplorer.Rows[dgvDBExplorer.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                dgvDBExplorer.Rows[dgvDBExplorer.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = cellDisabled;
                            } // Exception : show the channel management shortcuts for Playlist Editor
                            else if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.PLAYLISTEDITOR)
                            {
                                // Ten further channel management IDs for the playlist grid; none
                                // of them appears in the earlier playlist list, so no ID is added
                                // twice.
                                if ((int)iShortCut == 9015
                                    || (int)iShortCut == 9017
                                    || (int)iShortCut == 9004
                                    || (int)iShortCut == 9002
                                    || (int)iShortCut == 9014
                                    || (int)iShortCut == 9016
                                    || (int)iShortCut == 9000
                                    || (int)iShortCut == 9003
                                    || (int)iShortCut == 9022
                                    || (int)iShortCut == 9023
                                   )
                                {
                                    dgvPlayListEditor.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Tag = iShortCut;
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                    dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = cellDisabled;
                                }

                                bNoRecord = true;
                            } // Exception : show the channel management shortcuts for Control Panel
                            else if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.CONTROLPANEL)
                            {
                                // Every channel management shortcut is copied greyed into the
                                // control panel grid.
                                dgvControlPanel.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Tag = iShortCut;
                                dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = cellDisabled;
                                bNoRecord = true;
                            }

                            // Channel management entries go no further unless the channel
                            // management grid itself is being filled.
                            if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag != CLog.APPLICATIONS.CHANNELMGMT)
                                continue;
                        }

                        // The grid's own shortcuts are added editable; a missing key gets a red
                        // cell so the user sees the command is unbound.
                        if (iApplication == (CLog.APPLICATIONS)m_VisibleDataGridView.Tag)
                        {
                            bStartAdding = true;
                            bSeenSameApp = true;
                            m_VisibleDataGridView.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                            m_VisibleDataGridView.Rows[m_VisibleDataGridView.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                            m_VisibleDataGridView.Rows[m_VisibleDataGridView.Rows.Count - 1].Tag = iShortCut;
                            m_VisibleDataGridView.Rows[m_VisibleDataGridView.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                            if (iKeys == Keys.NoName)
                            {
                                // The red mark is set on the cell's own style; dgv_KeyDown and
                                // AssignShortCut remove it when a real key is set.
                                m_VisibleDataGridView.Rows[m_VisibleDataGridView.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style.BackColor = RenlaNix.IpdColors.Red;
                            }
                        }
                        else if ((int)iApplication == (int)CLog.APPLICATIONS.SHORTCUTSETTINGS)
                        {
                            // Shortcut-settings entries appear only in the playlist grid, greyed,
                            // and in the control panel grid, editable and marked red when unbound.
                            if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.PLAYLISTEDITOR)
                            {
                                dgvPlayListEditor.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Tag = iShortCut;
                                dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                dgvPlayListEditor.Rows[dgvPlayListEditor.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style = cellDisabled;
                            }
                            else if ((CLog.APPLICATIONS)m_VisibleDataGridView.Tag == CLog.APPLICATIONS.CONTROLPANEL)
                            {
                                dgvControlPanel.Rows.Add(GetShortcutLocalName(iShortCut), DisplayKey(iKeys));
                                dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Cells[(int)Columns.Description].Tag = iKeys;
                                dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Tag = iShortCut;
                                dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Tag = false;
                                if (iKeys == Keys.NoName)
                                {
                                    dgvControlPanel.Rows[dgvControlPanel.Rows.Count - 1].Cells[(int)Columns.DefaultValue].Style.BackColor = RenlaNix.IpdColors.Red;
                                }
                            }
                        }
                        else if (iApplication == CLog.APPLICATIONS.NONE)
                        {
                            // An entry with no application resets bSeenSameApp, so the next entry
                            // of another application does not end the scan at once.
                            bAddCommon = true;
                            bSeenSameApp = false;
                            continue;
                        }
                        else if (bSeenSameApp)
                        {
                            // After the grid's own block, an entry of another application ends the
                            // scan when bNoRecord is set; this relies on ShortCutOrder grouping
                            // shortcuts by application.
                            if (bNoRecord)
                            {
                                break;
                            }
                        }

                        // Once adding has begun, the first change of application after a
                        // no-application entry re-arms bSeenSameApp, so the following entry of
                        // another application ends the scan.
                        if (iApplication != iPrevApp)
                        {
                            iPrevApp = iApplication;
                            if (bAddCommon)
                            {
                                if (bStartAdding)
                                {
                                    bSeenSameApp = true;
                                    bAddCommon = false;
                                }
                            }
                        }
                    }
                }

                // The filled grid now covers the others, and the view scrolls back to its first
                // row.
                m_VisibleDataGridView.BringToFront();

                if (m_VisibleDataGridView.RowCount >= 1)
                    m_VisibleDataGridView.FirstDisplayedScrollingRowIndex = 0;

                // Hidden fill: the grid that was in front before is restored so the screen does
                // not change.
                if (!m_DoShowGrid)
                {
                    if (iPrevDGV != null)
                    {
                        iPrevDGV.BringToFront();
                        m_VisibleDataGridView = iPrevDGV;
                    }
                }
			}
			catch(Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
		}

		/// <summary>
		/// Writes every row of every grid, except greyed copies, to the database, whether or not it was changed. Each
		/// row's modified flag becomes the negation of the update result, so rows whose update
		/// fails stay marked modified.
		/// </summary>
		protected virtual void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
                Configuration.KeyboardType ktPrev = m_UserShortcut.KeyboardType;

                // Grids whose tab was never opened hold no rows, so nothing is written for them.
                foreach (DataGridView iDataGridView in EveryDataGridView)
                {
                    foreach (DataGridViewRow dvr in iDataGridView.Rows)
                    {
                        // Greyed copies belong to another category and are saved by their own grid.
                        if (dvr.Cells[(int)Columns.DefaultValue].Style == cellDisabled)
                            continue;
                        // bIsModified is read but every non-greyed row is saved regardless of its value.
                        bool bIsModified = (bool)dvr.Cells[(int)Columns.DefaultValue].Tag;

                        // Same keyboard-type rule as when reading: only IDs from 10000 to 10998
                        // use the user's type.
                        m_UserShortcut.KeyboardType = KeyboardType.NONE;
                        if (((int)((CShortcutList.CONST)dvr.Tag)) > 9999 && ((int)((CShortcutList.CONST)dvr.Tag)) < 10999)
                            if (m_UserShortcut.KeyboardType != m_KeyboardType)
                                m_UserShortcut.KeyboardType = m_KeyboardType;
                        // The row's current key goes into both key arguments and the grid's
                        // category tag into the application argument.
                        dvr.Cells[(int)Columns.DefaultValue].Tag = !m_UserShortcut.UpdateKeyAndAppliShortcutInDB(
                            (CShortcutList.CONST)dvr.Tag
                            , (Keys)dvr.Cells[(int)Columns.Description].Tag
                            , (Keys)dvr.Cells[(int)Columns.Description].Tag, ((CLog.APPLICATIONS)iDataGridView.Tag));

                    }
                }

                // Either branch leaves the store's KeyboardType equal to m_KeyboardType.
                if (m_KeyboardType != ktPrev)
                {
                    m_UserShortcut.KeyboardType = m_KeyboardType;
                }
                else
                    m_UserShortcut.KeyboardType = ktPrev;
			}
			catch(Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
		}

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Sets the result explicitly; the designer also gives this button
                // DialogResult.Cancel.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Resets both the default and the per-user tables, then rebuilds the shortcut object for
        /// the user being edited. That user is the userID last passed to ReInitUserShortcut.
        /// </summary>
        protected virtual void btnFactory_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The store is rebuilt after both resets, then its keyboard type is taken before
                // the grids refill, because filling reads m_KeyboardType.
                m_UserShortcut.ResetDefaultShortcutToFactory();
                m_UserShortcut.ResetEveryUserShortcut();
                m_UserShortcut = new UserShortCut(m_IPRemoteDB, m_UserID);
                SetKeyBoardType(m_UserShortcut.KeyboardType);
                FillDataGridViewsWithData(m_UserShortcut);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Resets only the per-user shortcuts, keeps the same store object and refills the grids;
        /// the flag records that this reset happened.
        /// </summary>
        protected void btnBackToDefault_Click(object sender, EventArgs e)
        {
            try
            {
                m_UserShortcut.ResetEveryUserShortcut();
                FillDataGridViewsWithData(m_UserShortcut);
                backToDefaultHasBeenHit = true;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Logs grid data errors; handling the event stops DataGridView from showing its own error
        /// dialog.
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                CLog.Log.AddError(m_LogType, "DataGridView_DataError");
                CLog.Log.AddException(m_LogType, e.Exception); 
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Returns false only when the selected row's shortcut ID lies in the grid's own range, for
        /// example 9000 to 9998 for dgvChannelMgmt or 0 to 997 for dgvGeneral, the bounds being
        /// exclusive as written. Greyed copies carry IDs from other ranges, so key presses on them
        /// are ignored. Any exception, such as no selected row, also gives true.
        /// </summary>
        private bool linedoesnotbelongtocategory(object sender)
        {
            try
            {
                System.Windows.Forms.DataGridView iDGV = (System.Windows.Forms.DataGridView)sender;
                
                // The row Tag holds the shortcut enum, read here as its int value.
                int iTagInt = (int)iDGV.SelectedRows[0].Tag;

                if (iDGV == null)
                    return true;

                switch (iDGV.Name)
                {
                    case "dgvGeneral":
                        if (0 <= iTagInt && 998 > iTagInt)
                            return false;
                        break;
                    case "dgvChannelMgmt":
                        if (8999 < iTagInt && 9999 > iTagInt)
                            return false;
                        break;
                    case "dgvChannelExplorer":
                        if (1999 < iTagInt && 2999 > iTagInt)
                            return false;
                        break;
                    case "dgvControlPanel":
                        if (998 < iTagInt && 1799 > iTagInt)
                            return false;
                        break;
                    case "dgvDBExplorer":
                        if (2999 < iTagInt && 3999 > iTagInt)
                            return false;
                        break;
                    case "dgvIPLogger":
                        if (3999 < iTagInt && 4999 > iTagInt)
                            return false;
                        break;
                    case "dgvPlayListEditor":
                        if (6999 < iTagInt && 7999 > iTagInt)
                            return false;
                        break;
                    case "dgvRecorder":
                        if (1799 < iTagInt && 1999 > iTagInt)
                            return false;
                        break;
                    case "dgvVTRPanel":
                        if (7999 < iTagInt && 8999 > iTagInt)
                            return false;
                        break;
                    case "dgvIngest": 
                        if (10999 < iTagInt && 11999 > iTagInt)
                            return false;
                        break;
                    case "dgvTimeline":
                        if (9999 < iTagInt && 10999 > iTagInt)
                            return false;
                        break;
                    case "dgvABRoll":
                        if (11999 < iTagInt && 12999 > iTagInt)
                            return false;
                        break;
                    default:
                        return true;
                }
                return true;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc); return true;
            }
        }

        /// <summary>
        /// Acts only on an editable grid; after Builddgvcommon the grids are read-only, so by
        /// default nothing changes. A header click gives RowIndex -1, which throws in the indexer
        /// and is logged.
        /// </summary>
        protected void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (((System.Windows.Forms.DataGridView)sender).ReadOnly == false)
                {
                    ((System.Windows.Forms.DataGridView)sender).Rows[e.RowIndex].ReadOnly = true;
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Captures a key combination for the selected row. It ignores keys that cannot be bound,
        /// builds a Keys value with modifier bits and looks for the same combination elsewhere. It
        /// lets the user swap or clear the other binding through swopMsgBox, then stores the key on
        /// the row and flags it modified. Cancelling the dialog leaves everything unchanged.
        /// </summary>
        protected void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            CShortcutList.CONST belongsToIdLocal     = CShortcutList.CONST.VOID;
            Keys keyLabel1                           = Keys.NoName;
            bool bisthesame;
            CShortcutList.CONST belongsToIdGlobalSwap = CShortcutList.CONST.VOID;

            try
            {
                // Hidden or editable grids, rows outside the grid's category, bare modifier keys,
                // plain Enter, Delete, keypad digits, navigation, lock and system keys all return
                // early; Handled is not set true on these returns, so the grid handles them
                // normally.
                if (((System.Windows.Forms.DataGridView)sender).Visible == false)
                    return;
                if (((System.Windows.Forms.DataGridView)sender).ReadOnly == false)
                    return;
                // Rows copied from another category fail this range test and cannot be rebound
                // here.
                if (this.linedoesnotbelongtocategory(sender))
                    return;
                if (e.KeyCode == Keys.ShiftKey)
                    return;
                if (e.KeyCode == Keys.ControlKey)
                    return;
                if (e.KeyCode == Keys.ControlKey)
                    return;
                if ((e.KeyCode == Keys.Return) && (e.Modifiers == Keys.None))
                    return;
                if (e.KeyCode == Keys.Delete)
                    return;
                if ((e.KeyCode == Keys.NumPad0) ||
                    (e.KeyCode == Keys.NumPad1) ||
                    (e.KeyCode == Keys.NumPad2) ||
                    (e.KeyCode == Keys.NumPad3) ||
                    (e.KeyCode == Keys.NumPad4) ||
                    (e.KeyCode == Keys.NumPad5) ||
                    (e.KeyCode == Keys.NumPad6) ||
                    (e.KeyCode == Keys.NumPad7) ||
                    (e.KeyCode == Keys.NumPad8) ||
                    (e.KeyCode == Keys.NumPad9) ||
                    (e.KeyCode == Keys.Decimal))
                    return;
                if ((e.KeyCode == Keys.NumLock) ||
                    (e.KeyCode == Keys.Divide) ||
                    (e.KeyCode == Keys.Multiply))
                    return;
                if ((e.KeyCode == Keys.End) ||
                    (e.KeyCode == Keys.Next) ||
                    (e.KeyCode == Keys.Prior) ||
                    (e.KeyCode == Keys.Home) ||
                    (e.KeyCode == Keys.Insert))
                    return;
                if ((e.KeyCode == Keys.Scroll) ||
                    (e.KeyCode == Keys.Pause))
                    return;
                if ((e.KeyCode == Keys.Alt) || (e.KeyCode == Keys.Menu) ||
                    (e.KeyCode == Keys.RWin) || (e.KeyCode == Keys.LWin) ||
                    (e.KeyCode == Keys.Apps) || (e.KeyCode == Keys.Back))
                    return;

                e.Handled = false;

                // Modifier mapping below: Shift+Alt stores only Shift, Shift+Ctrl+Alt stores
                // Ctrl+Shift, and Alt alone adds nothing. For example Ctrl+Alt+F5 becomes F5 |
                // Control | Alt. DisplayKey prints Alt only with Ctrl and without Shift, so the
                // shown text matches the stored value.
                Keys iKeyCode = e.KeyCode;

                if (e.Modifiers == Keys.Shift)
                {
                    iKeyCode |= Keys.Shift;
                }
                else if (e.Modifiers == Keys.Control)
                {
                    iKeyCode |= Keys.Control;
                }
                else if (e.Modifiers == (Keys.Shift | Keys.Alt))
                {
                    iKeyCode |= Keys.Shift;
                }
                else if (e.Modifiers == (Keys.Shift | Keys.Control))
                {
                    iKeyCode |= Keys.Control | Keys.Shift;
                }
                else if (e.Modifiers == (Keys.Control | Keys.Alt))
                {
                    iKeyCode |= Keys.Control | Keys.Alt;
                }
                else if (e.Modifiers == (Keys.Shift | Keys.Control | Keys.Alt))
                {
                    iKeyCode |= Keys.Control | Keys.Shift;
                }

                // True when the combination is already the selected row's key; then the
                // related-grid and same-grid cases show no dialog.
                bisthesame = (iKeyCode == (Keys)((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[(int)Columns.Description].Tag);

                // Candidate from a related grid: playlist, VTR, control panel, DB explorer and IP
                // Logger look in dgvChannelMgmt; channel management looks in the control panel, DB
                // explorer, playlist and IP Logger grids in that order; ingest and timeline look
                // in themselves. Greyed rows are skipped, and a grid not yet filled finds nothing.
                if ((System.Windows.Forms.DataGridView)sender == dgvPlayListEditor)
                {
                    ShortCutBelongsTo(dgvChannelMgmt, iKeyCode, ref belongsToIdGlobalSwap);
                }

                if ((System.Windows.Forms.DataGridView)sender == dgvVTRPanel)
                {
                    ShortCutBelongsTo(dgvChannelMgmt, iKeyCode, ref belongsToIdGlobalSwap);
                }
                else if ((System.Windows.Forms.DataGridView)sender == dgvControlPanel)
                {
                    ShortCutBelongsTo(dgvChannelMgmt, iKeyCode, ref belongsToIdGlobalSwap);
                }
                else if ((System.Windows.Forms.DataGridView)sender == dgvDBExplorer)
                {
                    ShortCutBelongsTo(dgvChannelMgmt, iKeyCode, ref belongsToIdGlobalSwap);
                }
                else if ((System.Windows.Forms.DataGridView)sender == dgvIPLogger)
                {
                    ShortCutBelongsTo(dgvChannelMgmt, iKeyCode, ref belongsToIdGlobalSwap);
                    // A match on 9016 from the IP Logger grid is dropped, in line with that ID
                    // being left out when the grid is filled.
                    if ((int)belongsToIdGlobalSwap == 9016)
                        belongsToIdGlobalSwap = CShortcutList.CONST.VOID;
                }
                else if ((System.Windows.Forms.DataGridView)sender == dgvChannelMgmt)
                {
                    // The empty bodies only stop the chain at the first grid that matches.
                    if (ShortCutBelongsTo(dgvControlPanel, iKeyCode, ref belongsToIdGlobalSwap))
                    { }
                    else if (ShortCutBelongsTo(dgvDBExplorer, iKeyCode, ref belongsToIdGlobalSwap))
                    { }
                    else if (ShortCutBelongsTo(dgvPlayListEditor, iKeyCode, ref belongsToIdGlobalSwap))
                    { }
                    else if (ShortCutBelongsTo(dgvIPLogger, iKeyCode, ref belongsToIdGlobalSwap))
                    { }
                }
                else if ((System.Windows.Forms.DataGridView)sender == dgvIngest)
                {
                    // Ingest and timeline search their own grid here, so a conflict inside them is
                    // handled as a related-grid candidate.
                    ShortCutBelongsTo(dgvIngest, iKeyCode, ref belongsToIdGlobalSwap);
                }
                else if ((System.Windows.Forms.DataGridView)sender == dgvTimeline)
                {
                    ShortCutBelongsTo(dgvTimeline, iKeyCode, ref belongsToIdGlobalSwap);
                }

                // A General key may not be used in any other category: every other grid is
                // searched, filling empty ones first, and a hit shows a message and rejects the
                // key.
                if ((System.Windows.Forms.DataGridView)sender == dgvGeneral)
                {
                    System.Windows.Forms.DataGridView iDgv = new DataGridView();
                    iDgv.Tag = CLog.APPLICATIONS.NONE;
                    // A throwaway grid tagged NONE receives the grid where the key was found; its
                    // tag is shown in the message.
                    if (this.ShortCutBelongsToAnotherDGV(dgvGeneral, iKeyCode, ref belongsToIdLocal, ref iDgv))
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                            string.Format(JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADYNOTG"),
                                iDgv.Tag, iKeyCode, belongsToIdLocal),
                            JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CAP_ALREADY"),
                            MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        // Another General row holding the key: OK gives it the selected row's old
                        // key, a swap; Ignore clears it; any other answer cancels the key press.
                        if (ShortCutBelongsTo(dgvGeneral, iKeyCode, ref belongsToIdLocal) && !bisthesame)
                        {
                            swopMsgBox iSwopMsgBox = new swopMsgBox(
                                DisplayKey(iKeyCode),
                                GetShortcutLocalName(belongsToIdLocal), true);
                            // The dialog is disposed as soon as its result has been read.
                            DialogResult msgReturn = iSwopMsgBox.ShowDialog();
                            iSwopMsgBox.Dispose();
                            if (msgReturn == DialogResult.OK)
                            {
                                // Swap example: row A holds F5 and row B holds F6; pressing F6 on
                                // A and choosing OK gives B F5, and the code after the conflict
                                // checks gives A F6.
                                keyLabel1 = (Keys)((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[0].Tag;
                                AssignShortCut(belongsToIdLocal,
                                    keyLabel1, dgvGeneral);
                            }
                            else if (msgReturn == DialogResult.Ignore)
                            {
                                ClearShortCut(belongsToIdLocal,
                                   dgvGeneral);
                            }
                            else
                                return;
                        }
                    }
                }
                else
                {
                    // Other grids check General first, then the related-grid candidate, then their
                    // own rows; only the first matching case is handled.
                    if (ShortCutBelongsTo(dgvGeneral, iKeyCode, ref belongsToIdLocal))
                    {
                        swopMsgBox iSwopMsgBox = new swopMsgBox(
                                DisplayKey(iKeyCode),
                                GetShortcutLocalName(belongsToIdLocal), true);
                        DialogResult msgReturn = iSwopMsgBox.ShowDialog();
                        iSwopMsgBox.Dispose();
                        if (msgReturn == DialogResult.OK)
                        {
                            keyLabel1 = (Keys)((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[0].Tag;
                            AssignShortCut(belongsToIdLocal,
                                keyLabel1, dgvGeneral);
                        }
                        else if (msgReturn == DialogResult.Ignore)
                        {
                            ClearShortCut(belongsToIdLocal,
                               dgvGeneral);
                        }
                        else
                            return;
                    }
                    else if (belongsToIdGlobalSwap != CShortcutList.CONST.VOID)
                    {
                        // Pressing the key the row already holds needs no dialog; the code after
                        // the checks just rewrites the same value.
                        if (bisthesame)
                        { }
                        else
                        {
                            swopMsgBox iSwopMsgBox = new swopMsgBox(
                                DisplayKey(iKeyCode),
                                GetShortcutLocalName(belongsToIdGlobalSwap), belongsToIdGlobalSwap);
                            // The grid holding the conflicting row is found from the shortcut's
                            // name prefix, since the swap or clear must reach that grid.
                            System.Windows.Forms.DataGridView iDgv = GetShortcutDataGridView(belongsToIdGlobalSwap);
                            DialogResult msgReturn = iSwopMsgBox.ShowDialog();
                            iSwopMsgBox.Dispose();
                            if (msgReturn == DialogResult.OK)
                            {
                                keyLabel1 = (Keys)((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[0].Tag;
                                AssignShortCut(belongsToIdGlobalSwap,
                                    keyLabel1, iDgv);
                            }
                            else if (msgReturn == DialogResult.Ignore)
                            {
                                ClearShortCut(belongsToIdGlobalSwap,
                                   iDgv);
                            }
                            else
                                return;
                        }
                    }
                    else if (ShortCutBelongsTo((DataGridView)sender, iKeyCode, ref belongsToIdLocal)
                        )
                    {
                        if (bisthesame)
                        { }
                        else
                        {
                            // Conflict inside the same grid: the other row is changed in the
                            // sender itself.
                            swopMsgBox iSwopMsgBox = new swopMsgBox(
                                DisplayKey(iKeyCode),
                                GetShortcutLocalName(belongsToIdLocal), false);
                            DialogResult msgReturn = iSwopMsgBox.ShowDialog();
                            iSwopMsgBox.Dispose();
                            if (msgReturn == DialogResult.OK)
                            {
                                keyLabel1 = (Keys)((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[0].Tag;
                                AssignShortCut(belongsToIdLocal,
                                    keyLabel1, (DataGridView)sender);
                            }
                            else if (msgReturn == DialogResult.Ignore)
                            {
                                ClearShortCut(belongsToIdLocal,
                                   (DataGridView)sender);
                            }
                            else
                                return;
                        }
                    }
                }

                ((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[1].Value = DisplayKey(e.KeyCode, e.Shift, e.Control, e.Alt);
                ((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[0].Tag = iKeyCode;
                ((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[1].Tag = true;
                // A red unbound mark is replaced by the background saved by ClearShortCut or
                // AssignShortCut once a real key is set; if neither has run, that saved colour is
                // still empty.
                if ((((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[1].Style.BackColor == RenlaNix.IpdColors.Red)
                && (iKeyCode != Keys.NoName))
                ((System.Windows.Forms.DataGridView)sender).SelectedRows[0].Cells[1].Style.BackColor = m_dgv_backgroundcolor;

                // Marks the key as consumed so the grid does not also act on it.
                e.Handled = true;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        protected void HideTextInfo()
        {
            try
            {
                this.txtInfo.Visible = false;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Hides OK, Cancel and back-to-default, and shows the factory-reset button in their place.
        /// </summary>
        protected void HideLowerButtons()
        {
            try
            {
                this.btnCancel.Visible = false;
                this.btnOK.Visible = false;
                this.btnFactory.Visible = true;
                this.btnBackToDefault.Visible = false;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        protected void ShowBackToDefButton()
        {
            try
            {
                this.btnBackToDefault.Visible = true;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
		
		/// <summary>
		/// Moves and resizes every grid in EveryDataGridView to one rectangle and turns on both
		/// scrollbars; the list exists only once the constructor has built it.
		/// </summary>
		public void AdjustLocationAndSizeDGV(System.Drawing.Point loc, System.Drawing.Size size)
		{
			try
			{
			    for (int i = 0; i < EveryDataGridView.Count; i++)
			    {
			        EveryDataGridView[i].Location = new System.Drawing.Point(loc.X, loc.Y);
			        EveryDataGridView[i].Size = new System.Drawing.Size(size.Width, size.Height);
                    EveryDataGridView[i].ScrollBars = ScrollBars.Both;
			    }
			}
			catch(Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
		}
		
		/// <summary>
		/// Lays the tab buttons out in one column from loc. General sits at loc and ChannelMgmt 30
		/// below it; the rest start 90 below loc and step by 30, so ABRoll lands at loc.Y + 360.
		/// </summary>
		public void AdjustLocationBtn(System.Drawing.Point loc)
		{
			try
			{
                int radscroll = 60;
                btnGeneral.Location = new System.Drawing.Point(loc.X, loc.Y);

                btnChannelMgmt.Location = new System.Drawing.Point(loc.X, loc.Y + 30);
                radscroll += 30;
				btnChannelExplorer.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
                btnControlPanel.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
                btnDBExplorer.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
                btnIPLogger.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
				btnPlayListEditor.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
				btnRecorder.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
				btnVTRPanel.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
				btnIngest.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
				btnIPEdit.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);
                radscroll += 30;
                btnABRoll.Location = new System.Drawing.Point(loc.X, loc.Y + radscroll);

                // Right-aligns back-to-default with dgvGeneral and places it 30 below that grid;
                // with the designer rectangle (173, 112, 736 by 373) this gives (750, 515).
                btnBackToDefault.Location = new System.Drawing.Point(
                    this.dgvGeneral.Location.X + this.dgvGeneral.Size.Width - btnBackToDefault.Size.Width
                    , this.dgvGeneral.Location.Y + this.dgvGeneral.Size.Height + 30);
			}
			catch(Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
		}


        /// <summary>
        /// Search whether a key shortcut is already assigned to a given category
        /// dgv is the DataGridView from which the search will be made and
        /// key is the key shortcut supposed.
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="key"></param>
        /// <returns></returns>

        private bool ShortCutBelongsTo(DataGridView dgv, Keys key, ref CShortcutList.CONST shortcutID)
        {
            try
            {
                // Returns the first non-greyed row with this key, which may be the selected row
                // itself; an unfilled grid has no rows, so the result is false and shortcutID
                // keeps its value.
                foreach (DataGridViewRow dgvr in dgv.Rows)
                {
                    if (((Keys)dgvr.Cells[(int)Columns.Description].Tag == key)
                        &&
                        (dgvr.Cells[(int)Columns.DefaultValue].Style != cellDisabled))
                    {
                        shortcutID = (CShortcutList.CONST)dgvr.Tag;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                return false;
            }
        }

        /// <summary>
        /// Searches every grid except notThisDGV, in EveryDataGridView order, for a non-greyed row
        /// with the key. An empty grid is first filled by a hidden tab switch with m_DoShowGrid
        /// false and a wait cursor, so the search also covers categories never opened.
        /// </summary>
        private bool ShortCutBelongsToAnotherDGV(DataGridView notThisDGV, Keys key, ref CShortcutList.CONST shortcutID, ref System.Windows.Forms.DataGridView dgvFound)
        {
            try
            {
                foreach (DataGridView dgv in EveryDataGridView)
                {
                    if (dgv != notThisDGV)
                    {
                        if (dgv.Rows.Count == 0)
                        {

                            // Don't show all grid, so just select the stuff ...
                            m_DoShowGrid = false;
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                            switch ((CLog.APPLICATIONS)dgv.Tag)
                            {
                                case CLog.APPLICATIONS.DBEXPLORER:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnDBExplorer, null);
                                    break;
                                case CLog.APPLICATIONS.IPLOGGER:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnIPLogger, null);
                                    break;
                                case CLog.APPLICATIONS.CHANNELEXPLORER:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnChannelExplorer, null);
                                    break;
                                case CLog.APPLICATIONS.RECORDERPANEL:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnRecorder, null);
                                    break;
                                case CLog.APPLICATIONS.PLAYLISTEDITOR:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnPlayListEditor, null);
                                    break;
                                case CLog.APPLICATIONS.CONTROLPANEL:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnControlPanel, null);
                                    break;
                                case CLog.APPLICATIONS.VTRPANEL:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnVTRPanel, null);
                                    break;
                                case CLog.APPLICATIONS.CHANNELMGMT:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnChannelMgmt, null);
                                    break;
                                case CLog.APPLICATIONS.INGESTPANEL:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnIngest, null);
                                    break;
                                case CLog.APPLICATIONS.ABROLL:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnABRoll, null);
                                    break;
                                case CLog.APPLICATIONS.TIMELINE:
                                    this.MakeTheseButtonsBehaveLikeTabs(this.btnIPEdit, null);
                                    break;

                                default:
                                    break;
                            }
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                            m_DoShowGrid = true;
                        }

                        foreach (DataGridViewRow dgvr in dgv.Rows)
                        {
                            if (((Keys)dgvr.Cells[(int)Columns.Description].Tag == key) &&
                                (dgvr.Cells[(int)Columns.DefaultValue].Style != cellDisabled))
                            {
                                shortcutID = (CShortcutList.CONST)dgvr.Tag;
                                dgvFound = dgv;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                return false;
            }
        }

        /// <summary>
        /// Unbinds one row: the key becomes NoName, the text the localized NONE, and the row is
        /// flagged modified and painted red. The background is saved only if the cell is not
        /// already red, so clearing twice keeps the original colour. Only the first row with the ID
        /// changes.
        /// </summary>
        private void ClearShortCut(CShortcutList.CONST shortcutID, DataGridView dgv)
        {
            try
            {
                foreach (DataGridViewRow dgvr in dgv.Rows)
                {
                    if ((CShortcutList.CONST)dgvr.Tag == shortcutID)
                    {
                        dgvr.Cells[(int)Columns.DefaultValue].Tag = true;
                        dgvr.Cells[(int)Columns.Description].Tag = Keys.NoName;
						dgvr.Cells[(int)Columns.DefaultValue].Value = JallaDex.JallaDex.RsxMgr.GetString("NONE");
                        
                        if (dgvr.Cells[(int)Columns.DefaultValue].Style.BackColor != RenlaNix.IpdColors.Red)
                        {
                            m_dgv_backgroundcolor = dgvr.Cells[(int)Columns.DefaultValue].Style.BackColor;
                            dgvr.Cells[(int)Columns.DefaultValue].Style.BackColor = RenlaNix.IpdColors.Red;
                        }
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Gives one row a key and flags it modified; used for the other side of a swap. A real key
        /// restores the saved background, while NoName paints the cell red after saving its colour,
        /// as in ClearShortCut. Only the first row with the ID changes.
        /// </summary>
        private void AssignShortCut(CShortcutList.CONST shortcutID, Keys key, DataGridView dgv)
        {
            try
            {
                foreach (DataGridViewRow dgvr in dgv.Rows)
                {
                    if ((CShortcutList.CONST)dgvr.Tag == shortcutID)
                    {
                        
                        dgvr.Cells[(int)Columns.DefaultValue].Tag = true;
                        dgvr.Cells[(int)Columns.Description].Tag = (Keys)key;
                        dgvr.Cells[(int)Columns.DefaultValue].Value = DisplayKey(key);

                        

                        if (key != Keys.NoName)
                            dgvr.Cells[(int)Columns.DefaultValue].Style.BackColor = m_dgv_backgroundcolor;
                        else if (key == Keys.NoName &&
                            dgvr.Cells[(int)Columns.DefaultValue].Style.BackColor != RenlaNix.IpdColors.Red)
                        {
                            m_dgv_backgroundcolor = dgvr.Cells[(int)Columns.DefaultValue].Style.BackColor;
                            dgvr.Cells[(int)Columns.DefaultValue].Style.BackColor = RenlaNix.IpdColors.Red;
                        }

                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Linear search of CShortcutList.CommandList by command number; the enum name is the
        /// fallback when nothing matches or the search fails.
        /// </summary>
        protected string GetShortcutLocalName(CShortcutList.CONST shortcutID)
        {
            string retorno = shortcutID.ToString();
            try
            {
                for (int i = 0; i < CShortcutList.CommandList.Count; i++)
                {
                    if ((int)shortcutID == (CShortcutList.CommandList[i].CommandNumber))
                    {
                        retorno = (CShortcutList.CommandList[i].CommandText);
                        break;
                    }
                }
                return retorno;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                return shortcutID.ToString();
            }
        }

        /// <summary>
        /// Builds the key text from the parts given; NoName gives the localized NONE. Alt is
        /// printed only with Ctrl and without Shift, so Ctrl+Alt+F5 gives Ctrl-Alt- followed by the
        /// key name, while Shift+Alt+F5 gives Shift- followed by the key name.
        /// </summary>
        protected string DisplayKey(Keys key, bool shift, bool control, bool alt)
        {
            try
            {
                if (key == Keys.NoName)
                    return JallaDex.JallaDex.RsxMgr.GetString("NONE");
                string retorno = string.Empty;
                if (shift)
                {
                    retorno = "Shift-";
                }
                if (control)
                {
                    retorno += "Ctrl-";
                }
                if (alt)
                {
                    if (control && !shift)
                        retorno += "Alt-";
                }
                retorno += TORBETOR.IPDirector.Infrastructure.InfraLibrary.KeysExtend.IPD_GetKeyName(key);
                return retorno;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc); return string.Empty;
            }
        }

        /// <summary>
        /// Splits the modifier bits out of a stored Keys value, so Keys.F5 | Keys.Control is shown
        /// with Ctrl- in front.
        /// </summary>
        protected string DisplayKey(Keys key)
        {
            try
            {
                return DisplayKey(key, (key & Keys.Shift) == Keys.Shift,
                    (key & Keys.Control) == Keys.Control, (key & Keys.Alt) == Keys.Alt);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc); return string.Empty;
            }
        }

        /// <summary>
        /// Switches the dialog to a user. It keeps the ID for later factory resets, builds a new
        /// store and takes its keyboard type before filling, because the fill reads m_KeyboardType.
        /// </summary>
        public void ReInitUserShortcut(int userID)
        {
            try
            {
                m_UserID = userID;
                m_UserShortcut = new UserShortCut(m_IPRemoteDB, userID);
                SetKeyBoardType(m_UserShortcut.KeyboardType);
                FillDataGridViewsWithData(m_UserShortcut);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// True only for the listed channel management IDs, which are the ones copied greyed into
        /// the VTR grid.
        /// </summary>
        public bool IsShortCutActivateinVTR(CShortcutList.CONST shortcutID)
        {
            try
            {
                if ((int)shortcutID == 9010
                    || (int)shortcutID == 9011
                    || (int)shortcutID == 9012
                    || (int)shortcutID == 9013
                    || (int)shortcutID == 9016
                    || (int)shortcutID == 9000
                    || (int)shortcutID == 9002
                    || (int)shortcutID == 9003
                    || (int)shortcutID == 9008
                    || (int)shortcutID == 9009
                    || (int)shortcutID == 9014)
                    return true;

                return false;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc); return false;
            }
        }

        private void SetKeyBoardType(KeyboardType kt)
        {
            m_KeyboardType = kt;
        }
    }
}
