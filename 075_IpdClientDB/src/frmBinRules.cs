/*
 * Dialog that edits one bin rule: its validity dates, a read-only summary of the filters for
 * clips, playlists and timelines, and the post-process destinations picked in send-to trees. The
 * caller sets BinRules, FilterCondition, FilterType and BinPath after construction, and the form
 * loads everything in its Shown handler. Saving checks the dates and the maximum number of rules
 * over that range. It then writes the dates and the post-process XML into the same BinRules object
 * and fills the Apply, Clear and IsContain properties. The caller reads these back after the
 * dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using LorviDor;
using IpdDataObject;
using IPClipManager;
using CIpRemoteDb;
using BinManager;
using IpdContextMenu;
using CIpDbParamManager;
using ComponentManager;
using LanlaVo;

namespace IpdClientDB
{
	public partial class frmBinRules : IpdForm
	{
		/// <summary>
		/// Log category passed to every Log.CLog.Log.AddException call in this class.
		/// </summary>
		protected int m_LogType = 3;

		/// <summary>
		/// Filter summary supplied by the caller. LoadCondition shows it instead of querying saved
		/// columns, but only for the element type equal to m_FilterType.
		/// </summary>
		protected string m_FilterCondition = "";

        /// <summary>
        /// Replaces the %1 placeholder in the localized window title.
        /// </summary>
        protected string m_BinPath = "";

        /// <summary>
        /// Set to true by VerifBtnClearFilter when the clip summary box is empty. Nothing in this
        /// class sets it back to false.
        /// </summary>
        protected bool m_ClearAssetFilter = false;

        protected bool m_ClearPlaylistFilter = false;

        protected bool m_ClearTimelineFilter = false;

        /// <summary>
        /// Copied from chkApplyAsset only when a save succeeds; stays false if the dialog is
        /// cancelled or the save is refused.
        /// </summary>
        protected bool m_ApplyAssetFilter = false;

        protected bool m_ApplyPlaylistFilter = false;

        protected bool m_ApplyTimelineFilter = false;


        /// <summary>
        /// Flag set rebuilt on each successful save from the clear-filter buttons that are still
        /// enabled, that is, the types whose summary was not empty.
        /// </summary>
        protected eBinRulesFilter m_IsContainFilter = eBinRulesFilter.NONE_FILTER;

        /// <summary>
        /// Flag set rebuilt on save from the post-process XML. Only ASSET_FILTER and
        /// PLAYLIST_FILTER can be set, because timelines have no post-process tab.
        /// </summary>
        protected eBinRulesFilter m_IsContainPostProcess = eBinRulesFilter.NONE_FILTER;

        /// <summary>
        /// Rule being edited, changed in place on save. btnSave_Click reads its BinID directly, so
        /// it must be assigned before the user can press Save.
        /// </summary>
        protected BinRules m_CurrentBinRules = null;

        protected BinRulesItem m_CurrentBinRulesItem = null;

        /// <summary>
        /// Element type whose summary m_FilterCondition holds. LoadCondition compares each
        /// requested type against it.
        /// </summary>
        protected RenlaNix.CIPRemoteConstants.GridElementType m_FilterType;

        #region public properties
        /// <summary>
        /// The Clear and Apply getters expose the flags set by VerifBtnClearFilter and
        /// btnSave_Click, for reading once the dialog has closed.
        /// </summary>
        public bool ClearAssetFilter
        {
            get { return m_ClearAssetFilter; }
        }

        public bool ClearPlaylistFilter
        {
            get { return m_ClearPlaylistFilter; }
        }

        public bool ClearTimelineFilter
        {
            get { return m_ClearTimelineFilter; }
        }

        public bool ApplyAssetFilter
        {
            get { return m_ApplyAssetFilter; }
        }

        public bool ApplyPlaylistFilter
        {
            get { return m_ApplyPlaylistFilter; }
        }

        public bool ApplyTimelineFilter
        {
            get { return m_ApplyTimelineFilter; }
        }

        public eBinRulesFilter IsContainFilter
        {
            get { return m_IsContainFilter; }
        }

        public eBinRulesFilter IsContainPostProcess
        {
            get { return m_IsContainPostProcess; }
        }

        /// <summary>
        /// Returns the same object the caller assigned; on save its dates and post-process strings
        /// have been overwritten.
        /// </summary>
        public BinRules BinRules
        {
            get { return m_CurrentBinRules; }
            set { m_CurrentBinRules = value; }
        }

        public BinRulesItem BinRulesItem
        {
            get { return m_CurrentBinRulesItem; }
            set { m_CurrentBinRulesItem = value; }
        }

        /// <summary>
        /// Write-only; it must be set before the form is shown, because it is only read from the
        /// Shown handler.
        /// </summary>
        public string FilterCondition
        {
            set { m_FilterCondition = value; }
        }

        public RenlaNix.CIPRemoteConstants.GridElementType FilterType
        {
            set { m_FilterType = value; }
        }

        public string BinPath
        {
            set { m_BinPath = value; }
        }
        #endregion

        #region construction
        /// <summary>
        /// Builds the controls and fills the trees, but defers all rule-dependent loading to Shown,
        /// because the caller assigns the rule properties only after the constructor returns.
        /// </summary>
        public frmBinRules()
        {
            try
            {
                InitializeComponent();

                // Paints with the right colors its custom controls here
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                // These override the designer's CanBeMaximized and CanHideTitleBar settings, which
                // are true; the dialog keeps a fixed size and a visible title bar.
                CanBeResize = false;
                CanBeMaximized = false;
                CanBeMinimized = false;
                CanHideTitleBar = false;

                // The asset trees are filled with the display flags set in InitializeComponent:
                // archives, targets, groups and XT for send-to, near-line for the backup tree.
                treeAssetSendTo.RefreshList();
                treeAssetNearLine.RefreshList();

                // The playlist tree shows Braveren targets and hides archives, unlike the asset tree.
                // The list is refreshed after these flags change so it reflects them.
                treePlaylistSendTo.DisplayTargetBraveren = true;
                treePlaylistSendTo.DisplayArchive = false;
                treePlaylistSendTo.RefreshList();

                // Filter text, dates and tree selections are loaded in BinRules_Shown once the
                // caller has set BinRules, FilterCondition, FilterType and BinPath.
                this.Shown += new EventHandler(BinRules_Shown);
            }
            catch (Exception e)
            {
                // Construction errors are logged and not rethrown, so the form can still open with
                // only part of its setup done.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region events override
        private void btnClearFilterAsset_Click(object sender, EventArgs e)
        {
            try
            {
                // Emptying the read-only summary leads VerifBtnClearFilter to set the clear flag
                // and disable this button and its apply box. Nothing in the dialog can bring the
                // text back, so the clear lasts until the form closes.
                txtAssetSummaryFilter.Text = "";
                VerifBtnClearFilter();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClearFilterPlaylist_Click(object sender, EventArgs e)
        {
            try
            {
                txtPlaylistSummaryFilter.Text = "";
                VerifBtnClearFilter();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClearFilterTimeline_Click(object sender, EventArgs e)
        {
            try
            {
                txtTimelineSummaryFilter.Text = "";
                VerifBtnClearFilter();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClearPostProcessAsset_Click(object sender, EventArgs e)
        {
            try
            {
                // With both trees empty and Protect unchecked, GetPostProcessAsset returns an
                // empty string, so the saved rule has no asset post process.
                treeAssetSendTo.CleanSelectedItems();
                treeAssetNearLine.CleanSelectedItems();
                chkAssetProtect.Checked = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClearPostProcessPlaylist_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection, GetPostProcessPlaylist returns an empty string on save.
                treePlaylistSendTo.CleanSelectedItems();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BinRulesStatCollection _BinCollRules = null;

            try
            {
                // Two checks: the start may not be earlier than BinManager's relevant date, and
                // the end may not be earlier than the start. For example, a start of the 10th with
                // an end of the 9th is refused, and focus returns to the start picker.
                if (dtpValidityFrom.Value < BinManager.BinManager.Instance.GetBinRulesRelevantDate() || dtpValidityTo.Value < dtpValidityFrom.Value)
                {
                    string _Caption = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_VALIDITYDATE_INCORRECT_TITLE");
                    string _Message = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_VALIDITYDATE_INCORRECT");
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _Message, _Caption, MessageBoxButtons.OK);
                    dtpValidityFrom.Focus();
                    return;
                }

                // A null or non-positive BinID is sent as -1, so the count is queried without a
                // specific bin.
                if(!m_CurrentBinRules.BinID.IsNull && m_CurrentBinRules.BinID.Value > 0)
                {
                    _BinCollRules = BinManager.BinManager.Instance.GetListBinRules(dtpValidityFrom.Value, dtpValidityTo.Value, m_CurrentBinRules.BinID.Value);
                }
                else
                {
                    _BinCollRules = BinManager.BinManager.Instance.GetListBinRules(dtpValidityFrom.Value, dtpValidityTo.Value, -1);
                }

                // When the collection reports the maximum reached, nothing is written to the rule.
                // The message shows the configured Bin_MaxBinRules value and the dates that hit
                // it, and the dialog stays open.
                if (!_BinCollRules.IsMaxBinRules())
                {
                    m_ApplyAssetFilter = chkApplyAsset.Checked;
                    m_ApplyPlaylistFilter = chkApplyPlaylist.Checked;
                    m_ApplyTimelineFilter = chkApplyTimeline.Checked;

                    // Reset first, then OR in one flag per type whose clear button is still
                    // enabled. For example, non-empty clip and timeline summaries give
                    // ASSET_FILTER | TIMELINE_FILTER.
                    m_IsContainFilter = eBinRulesFilter.NONE_FILTER;
                    if (btnClearFilterAsset.Enabled)
                    {
                        m_IsContainFilter = m_IsContainFilter | eBinRulesFilter.ASSET_FILTER;
                    }
                    if (btnClearFilterPlaylist.Enabled)
                    {
                        m_IsContainFilter = m_IsContainFilter | eBinRulesFilter.PLAYLIST_FILTER;
                    }
                    if (btnClearFilterTimeline.Enabled)
                    {
                        m_IsContainFilter = m_IsContainFilter | eBinRulesFilter.TIMELINE_FILTER;
                    }

                    // Dates and post-process strings go into the BinRules object held by the
                    // caller; this handler does not write them to the database.
                    m_CurrentBinRules.ValidityTo.Value = dtpValidityTo.Value;
                    m_CurrentBinRules.ValidityFrom.Value = dtpValidityFrom.Value;

                    m_CurrentBinRules.AssetPostProcess.Value = GetPostProcessAsset();
                    m_CurrentBinRules.PlaylistPostProcess.Value = GetPostProcessPlaylist();

                    m_IsContainPostProcess = eBinRulesFilter.NONE_FILTER;
                    // An empty XML string means nothing was selected (and Protect is off for
                    // assets), so that type gets no post-process flag.
                    if (m_CurrentBinRules.AssetPostProcess.Value != "")
                    {
                        m_IsContainPostProcess = m_IsContainPostProcess | eBinRulesFilter.ASSET_FILTER;
                    }
                    if (m_CurrentBinRules.PlaylistPostProcess.Value != "")
                    {
                        m_IsContainPostProcess = m_IsContainPostProcess | eBinRulesFilter.PLAYLIST_FILTER;
                    }

                    // DialogResult is set before Close, so a ShowDialog caller receives OK. Any
                    // exception earlier is logged and leaves the dialog open with its previous
                    // result.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    string _Caption = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_COULD_NOT_CREATE_BINRULE_TITLE");
                    string _Message = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_COULD_NOT_CREATE_BINRULE", CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Bin_MaxBinRules.ToString(), _BinCollRules.GetDateListMaxBinRules());
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _Message, _Caption, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting Cancel leaves every Apply and IsContain flag at its last value, which is
                // the initial one unless an earlier save succeeded.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void BinRules_Shown(object sender, EventArgs e)
        {
            try
            {
                // Loads the localized texts first, so the title, buttons and labels are set before
                // data is put into the controls.
                ChangeLanguage();

                // Both pickers default to the relevant date-time, so a new rule starts as a
                // single-day range that passes the save check.
                dtpValidityFrom.Value = BinManager.BinManager.Instance.GetBinRulesRelevantDateTime();
                dtpValidityTo.Value = dtpValidityFrom.Value;

                // Each summary is built separately for its type; only the type equal to
                // m_FilterType shows the caller's FilterCondition instead of the saved columns.
                txtAssetSummaryFilter.Text = LoadCondition(RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_ASSET);
                txtPlaylistSummaryFilter.Text = LoadCondition(RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_PLAYLIST);
                txtTimelineSummaryFilter.Text = LoadCondition(RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_TIMELINE);

                // Must run after the summaries are filled, because it disables the controls of
                // each type whose text is empty.
                VerifBtnClearFilter();

                if (m_CurrentBinRules != null)
                {
                    // Stored dates replace the defaults only when ValidityTo has a value;
                    // ValidityFrom is then read as well.
                    if (!m_CurrentBinRules.ValidityTo.IsNull)
                    {
                        dtpValidityFrom.Value = m_CurrentBinRules.ValidityFrom.Value;
                        dtpValidityTo.Value = m_CurrentBinRules.ValidityTo.Value;
                    }

                    // Both setters ignore a null or empty string and leave the trees and Protect
                    // box as they are.
                    SetPostProcessAsset(m_CurrentBinRules.AssetPostProcess.Value);
                    SetPostProcessPlaylist(m_CurrentBinRules.PlaylistPostProcess.Value);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
       
        #region function
        private void ChangeLanguage()
	    {
            Bin _Bin = null;

	        try
	        {
                if (m_CurrentBinRules != null)
                {
                    _Bin = BinManager.BinManager.Instance.GetBin(m_CurrentBinRules.BinID.Value);

                    if (_Bin != null)
                    {
                        string _BinName = _Bin.Name.Value;
                    }
                }

                // The title resource holds a %1 placeholder that is replaced by the bin path set
                // by the caller.
                Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_TITLE").Replace("%1", m_BinPath);
                btnSave.Text = JallaDex.JallaDex.RsxMgr.GetString("SAVE");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                

                // The three tabs share one resource string for each kind of control, so each text
                // is fetched once per control.
                btnClearFilterAsset.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_CLEAR_THISFILTER");
                btnClearFilterPlaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_CLEAR_THISFILTER");
                btnClearFilterTimeline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_CLEAR_THISFILTER");

                btnClearPostProcessAsset.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_CLEAR_POSTPROCESSES");
                btnClearPostProcessPlaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_CLEAR_POSTPROCESSES");


                gbValidity.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_VALIDITY");
                lblValidityFrom.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_VALIDITYDATE_FROM");
                lblValidityTo.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_VALIDITYDATE_UNTIL");
                

                gbAssetFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_FILTER_RULES");
                gbPlaylistFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_FILTER_RULES");
                gbTimelineFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_FILTER_RULES");

                lblAssetDescFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FILTER_RULES_DESC");
                lblPlaylistDescFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FILTER_RULES_DESC");
                lblTimelineDescFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FILTER_RULES_DESC");

                lblAssetSummaryFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FILTER_RULES_SUM");
                lblPlaylistSummaryFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FILTER_RULES_SUM");
                lblTimelineSummaryFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FILTER_RULES_SUM");

                chkApplyAsset.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_APPLY_EXISTING_CLIPS");
                chkApplyPlaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_APPLY_EXISTING_PL");
                chkApplyTimeline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_APPLY_EXISTING_TL");

                gbAssetProcess.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_POST_PROCESS");
                gbPlaylistProcess.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_POST_PROCESS");

                gbSendTo.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_SENDTO");

                chkAssetProtect.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_BINRULES_PROTECT_ASSET");
                
	        }
	        catch (Exception ex)
	        {
                Log.CLog.Log.AddException(m_LogType, ex);
	        }
	    }

        /// <summary>
        /// Builds the summary for one element type from two sources. If _Type differs from
        /// m_FilterType, it lists the bin's saved settings columns from the database, one per line
        /// as an optional localized recursive prefix, the column's displayed name, " : " and the
        /// filter display text. Otherwise it uses m_FilterCondition. In both cases it then adds
        /// that type's quick searches. For example, one non-recursive column named Title with
        /// filter news, plus asset free text rain, gives "Title : news\r\nFreeTextSearch :
        /// rain\r\n".
        /// </summary>
        private string LoadCondition(RenlaNix.CIPRemoteConstants.GridElementType _Type)
	    {
	        string _Text = "";
            RenlaNix.CIPRemoteConstants.GridElementType _FilterType = RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_UNKNOWN;
            
            ColumnSaved _ColumnSaved = null;
            List<ColumnSaved> _ListColumnSavedFound = null;
	        try
	        {
                if (m_FilterType != _Type)
                {
                    // Saved columns are looked up only for a rule whose bin id is positive;
                    // otherwise the summary holds only the quick searches.
                    if (m_CurrentBinRules != null && m_CurrentBinRules.BinID.Value > 0 )
                    {
                        _ColumnSaved = new ColumnSaved();
                        _ColumnSaved.BinID.Value = m_CurrentBinRules.BinID.Value;
                        _ColumnSaved.GridElementType.Value = _Type;
                        _ColumnSaved.Origin.Value = RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.COLUMN_SAVE_ORIGIN_SETTINGS;
                        // The query uses bin id, element type and the settings origin as its
                        // criteria; a null result adds nothing.
                        _ListColumnSavedFound = _ColumnSaved.SelectFromDB<ColumnSaved>(false);
                        if (_ListColumnSavedFound != null)
                        {
                            foreach (ColumnSaved _ColumnFound in _ListColumnSavedFound)
                            {
                                LanlaVo.Column _Column = ColumnFactory.GetColumn(_ColumnFound);
                                _Text += @"" + (_Column.FilterData.Recursive ? "(" + JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RECURSIVESEARCH") + ") " : "") + _Column.DisplayedName + @" : " + _ColumnFound.FilterDataDisplay.Value + "\r\n";
                            }
                        }
                    }

                    // _FilterType picks the quick-search branch below; here it is the requested
                    // type.
                    _FilterType = _Type;
                }
                else
                {
                    _Text = m_FilterCondition;
                    _FilterType = m_FilterType;
                }

                if (m_CurrentBinRules != null)
                {
                    switch (_FilterType)
                    {
                        case RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_ASSET:
                        // The special asset type reads the same asset quick searches as plain
                        // assets.
                        case RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_ASSETSPECIAL:
                            if (!m_CurrentBinRules.AssetQuickTextSearch.IsNull && m_CurrentBinRules.AssetQuickTextSearch.Value.Trim() != "")
                            {
                                _Text += "FreeTextSearch : " + m_CurrentBinRules.AssetQuickTextSearch.Value + "\r\n";
                            }
                            if (!m_CurrentBinRules.AssetQuickTCSearch.IsNull  && m_CurrentBinRules.AssetQuickTCSearch.Value.ToString() != "")
                            {
                                _Text += "QuickTCSearch : ";
                                // The date is written only when the timecode search holds one; the
                                // timecode text and an extra blank line always follow.
                                if (!m_CurrentBinRules.AssetQuickTCSearch.Value.IsDateNull())
                                {
                                    _Text += RenlaNix.CUtilities.CUtil.DateTimeToDateString(m_CurrentBinRules.AssetQuickTCSearch.Value.ToDateTime()) + " ";
                                }
                                _Text += m_CurrentBinRules.AssetQuickTCSearch.Value.ToString() + "\r\n";
                                _Text += "\r\n";
                            }
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_TIMELINE:
                            if (!m_CurrentBinRules.TimelineQuickTextSearch.IsNull && m_CurrentBinRules.TimelineQuickTextSearch.Value.Trim() != "")
                            {
                                _Text += "FreeTextSearch : " + m_CurrentBinRules.TimelineQuickTextSearch.Value + "\r\n";
                            }
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.GRID_ELEMENT_PLAYLIST:
                            if (!m_CurrentBinRules.PlaylistQuickTextSearch.IsNull && m_CurrentBinRules.PlaylistQuickTextSearch.Value.Trim() != "")
                            {
                                _Text += "FreeTextSearch : " + m_CurrentBinRules.PlaylistQuickTextSearch.Value + "\r\n";
                            }
                            break;
                    }
                }
	        }
	        catch (Exception ex)
	        {
                Log.CLog.Log.AddException(m_LogType, ex);
	        }
            // After an exception the text built so far is returned, so a summary may be partial
            // but is never null.
            return _Text;
	    }

        /// <summary>
        /// Only disables, never re-enables. Each empty summary sets its clear flag and disables and
        /// unchecks that type's clear button and apply box. btnSave_Click later reads the buttons'
        /// Enabled state to tell which types have a filter.
        /// </summary>
        private void VerifBtnClearFilter()
        {
            try
            {
                if (txtAssetSummaryFilter.Text == "")
                {
                    m_ClearAssetFilter = true;
                    btnClearFilterAsset.Enabled = false;
                    chkApplyAsset.Enabled = false;
                    chkApplyAsset.Checked = false;
                }
                if (txtPlaylistSummaryFilter.Text == "")
                {
                    m_ClearPlaylistFilter = true;
                    btnClearFilterPlaylist.Enabled = false;
                    chkApplyPlaylist.Enabled = false;
                    chkApplyPlaylist.Checked = false;
                }
                if (txtTimelineSummaryFilter.Text == "")
                {
                    m_ClearTimelineFilter = true;
                    btnClearFilterTimeline.Enabled = false;
                    chkApplyTimeline.Enabled = false;
                    chkApplyTimeline.Checked = false;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Serializes the asset post process as a PostProcessAsset element with a Protect attribute
        /// of "True" or "False" and one SendTo child. SendTo holds an Item per selected node of
        /// both asset trees, with Tag set to the item type name, '#' and the id.
        /// SetPostProcessAsset reads this same format back.
        /// </summary>
        private string GetPostProcessAsset()
        {
            XmlElement _ElemAssetPostProcess = null;
            XmlElement _ElemSendTo = null;
            XmlElement _ElemItem = null;
            XmlDocument _XmlDoc = null;
            SendToList.TreeItem[] _ArrayItemSelected = null;

            try
            {
                _XmlDoc = new XmlDocument();
                _ElemAssetPostProcess = _XmlDoc.CreateElement("PostProcessAsset");
                _ElemAssetPostProcess.SetAttribute("Protect", chkAssetProtect.Checked.ToString());

                _ElemSendTo = _XmlDoc.CreateElement("SendTo");
                _ArrayItemSelected = treeAssetSendTo.SelectedItems;
                
                for (int _i = 0; _i < _ArrayItemSelected.Length; _i++)
                {
                    _ElemItem = _XmlDoc.CreateElement("Item");
                    // The enum type is written by name, which is the form Enum.Parse expects when
                    // the value is read back.
                    _ElemItem.SetAttribute("Tag", _ArrayItemSelected[_i].Type + "#" + _ArrayItemSelected[_i].ID);
                    _ElemSendTo.AppendChild(_ElemItem);
                }

                // Near-line selections go into the same SendTo element after the send-to tree's
                // items, so the stored XML keeps no record of which tree an item came from.
                _ArrayItemSelected = treeAssetNearLine.SelectedItems;
                for (int _i = 0; _i < _ArrayItemSelected.Length; _i++)
                {
                    _ElemItem = _XmlDoc.CreateElement("Item");
                    _ElemItem.SetAttribute("Tag", _ArrayItemSelected[_i].Type + "#" + _ArrayItemSelected[_i].ID);
                    _ElemSendTo.AppendChild(_ElemItem);
                }

                // An empty SendTo is left out, and the root is added only if it has a child or
                // Protect is checked. With no selection and Protect off, InnerXml is the empty
                // string, and btnSave_Click reads that as no post process.
                if (_ElemSendTo.ChildNodes.Count > 0)
                {
                    _ElemAssetPostProcess.AppendChild(_ElemSendTo);
                }
                if (_ElemAssetPostProcess.ChildNodes.Count > 0 || chkAssetProtect.Checked)
                {
                    _XmlDoc.AppendChild(_ElemAssetPostProcess);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _XmlDoc.InnerXml;
        }

        /// <summary>
        /// Restores the Protect box and tree selections from the string built by
        /// GetPostProcessAsset. A null or empty value changes nothing.
        /// </summary>
        private void SetPostProcessAsset(string _Value)
        {
            XmlNode _NodePostProcess = null;
            XmlNode _NodeSendTo = null;
            XmlDocument _XmlDoc = null;
            List<SendToList.TreeItem> _ListItemSelected = new List<SendToList.TreeItem>();
            string[] _ArrayItemInfo = null;

            try
            {
                if (_Value != null && _Value != "")
                {
                    _XmlDoc = new XmlDocument();
                    // With no resolver, LoadXml fetches no external DTDs or entities while parsing
                    // the stored string.
                    _XmlDoc.XmlResolver = null;
                    _XmlDoc.LoadXml(_Value);
                    if (_XmlDoc.ChildNodes.Count > 0)
                    {
                        // The first child is taken as the root without checking its name;
                        // GetPostProcessAsset writes no XML declaration, so this is the
                        // PostProcessAsset element.
                        _NodePostProcess = _XmlDoc.ChildNodes[0];
                        for (int _i = 0; _i < _NodePostProcess.Attributes.Count; _i++)
                        {
                            switch (_NodePostProcess.Attributes[_i].Name)
                            {
                                case "Protect":
                                    // Compares against bool.ToString, so only the exact text
                                    // "True" checks the box, matching what GetPostProcessAsset
                                    // writes.
                                    chkAssetProtect.Checked = _NodePostProcess.Attributes[_i].Value == true.ToString(); ;
                                    break;
                            }
                        }
                        for (int _i = 0; _i < _NodePostProcess.ChildNodes.Count; _i++)
                        {
                            switch (_NodePostProcess.ChildNodes[_i].Name)
                            {
                                case "SendTo":
                                    _NodeSendTo = _NodePostProcess.ChildNodes[_i];
                                    _ArrayItemInfo = new string[2];
                                    for (int _y = 0; _y < _NodeSendTo.ChildNodes.Count; _y++)
                                    {

                                        // Reads the first attribute of each Item as the Tag. The
                                        // part before '#' must be a TreeItemType name and the part
                                        // after an integer; for example "<name>#12" gives that
                                        // type with id 12. A malformed entry throws, the exception
                                        // is logged and no selection is applied.
                                        _ArrayItemInfo = _NodeSendTo.ChildNodes[_y].Attributes[0].Value.Split('#');
                                        _ListItemSelected.Add(new SendToList.TreeItem((SendToList.TreeItemType)Enum.Parse(typeof(SendToList.TreeItemType), _ArrayItemInfo[0]), Convert.ToInt32(_ArrayItemInfo[1])));
  
                                    }
                                    if (_ListItemSelected.Count > 0)
                                    {
                                        // The whole list goes to both trees, because the stored
                                        // XML does not say which tree each item came from.
                                        treeAssetSendTo.SetSelectedNode(_ListItemSelected);
                                        treeAssetNearLine.SetSelectedNode(_ListItemSelected);
                                    }
                                    break;
                            }
                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same layout as the asset version, but without a Protect attribute and with items only
        /// from the playlist tree. The root element is also named PostProcessAsset. Returns an
        /// empty string when nothing is selected.
        /// </summary>
        private string GetPostProcessPlaylist()
        {
            XmlElement _ElemPostProcess = null;
            XmlElement _ElemSendTo = null;
            XmlElement _ElemItem = null;
            XmlDocument _XmlDoc = null;
            SendToList.TreeItem[] _ArrayItemSelected = null;

            try
            {
                _XmlDoc = new XmlDocument();
                _ElemPostProcess = _XmlDoc.CreateElement("PostProcessAsset");

                _ElemSendTo = _XmlDoc.CreateElement("SendTo");
                _ArrayItemSelected = treePlaylistSendTo.SelectedItems;
                for (int _i = 0; _i < _ArrayItemSelected.Length; _i++)
                {
                    _ElemItem = _XmlDoc.CreateElement("Item");
                    _ElemItem.SetAttribute("Tag", _ArrayItemSelected[_i].Type + "#" + _ArrayItemSelected[_i].ID);
                    _ElemSendTo.AppendChild(_ElemItem);
                }
                if (_ElemSendTo.ChildNodes.Count > 0)
                {
                    _ElemPostProcess.AppendChild(_ElemSendTo);
                }
                if (_ElemPostProcess.ChildNodes.Count > 0)
                {
                    _XmlDoc.AppendChild(_ElemPostProcess);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _XmlDoc.InnerXml;
        }

        /// <summary>
        /// Restores the playlist tree selection from the stored string. Like the asset version, it
        /// takes the first child as the root without checking its name and reads only SendTo
        /// children.
        /// </summary>
        private void SetPostProcessPlaylist(string _Value)
        {
            XmlNode _NodePostProcessPlaylist = null;
            XmlNode _NodeSendTo = null;
            XmlDocument _XmlDoc = null;
            List<SendToList.TreeItem> _ListItemSelected = new List<SendToList.TreeItem>();
            string[] _ArrayItemInfos;

            try
            {
                if (_Value != null && _Value != "")
                {
                    _XmlDoc = new XmlDocument();
                    _XmlDoc.XmlResolver = null;
                    _XmlDoc.LoadXml(_Value);
                    if (_XmlDoc.ChildNodes.Count > 0)
                    {
                        _NodePostProcessPlaylist = _XmlDoc.ChildNodes[0];
                        for (int _i = 0; _i < _NodePostProcessPlaylist.ChildNodes.Count; _i++)
                        {

                            switch (_NodePostProcessPlaylist.ChildNodes[_i].Name)
                            {
                                case "SendTo":
                                    _NodeSendTo = _NodePostProcessPlaylist.ChildNodes[_i];
                                    _ArrayItemInfos = new string[2];
                                    for (int _y = 0; _y < _NodeSendTo.ChildNodes.Count; _y++)
                                    {
                                        // Each Tag is split into a type name and an integer id, as
                                        // in SetPostProcessAsset; a bad entry is logged and the
                                        // tree keeps its previous selection.
                                        _ArrayItemInfos = _NodeSendTo.ChildNodes[_y].Attributes[0].Value.Split('#');
                                        _ListItemSelected.Add(new SendToList.TreeItem((SendToList.TreeItemType)Enum.Parse(typeof(SendToList.TreeItemType), _ArrayItemInfos[0]), Convert.ToInt32(_ArrayItemInfos[1])));
                                        
                                    }
                                    if (_ListItemSelected.Count > 0)
                                    {
                                        treePlaylistSendTo.SetSelectedNode(_ListItemSelected);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
	}
}
