/*
 * Core of a grid control that hosts an IpdDataGridView, builds its helpers and context menus, and
 * raises host events through null-checked Perform helpers. State such as the model m_Modele, the
 * saved-column dictionary m_SavedColumn and the grid guid is shared with the rest of the class.
 * SaveColumns writes the column layout to the database under either the grid guid or the user id.
 * InitLayout replays stored layout tags: each tag id maps to a MetadataTagIds member and its
 * string value is parsed into a field or control setting.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;
using CLog = Log.CLog;
using IpdDataObject;
using IpdContextMenu;
using LanlaVo;
using MonitoringManager;

namespace IpdDataGridControl
{
    /// <summary>
    /// Core of the grid control: the controls of the designer part, the state fields, the
    /// constructor, the events raised to the hosts and the window-interface members.
    /// </summary>
    public partial class IpdGridView
    {
        /// <summary>Ids of the layout tags written by GetLayout and read back by InitLayout.</summary>
        public enum MetadataTagIds
        {
            /// <summary>
            /// Only the first member has an explicit value, and each later one counts up by one
            /// from it. InitLayout casts the stored tag id straight to this enum, so reordering
            /// members or inserting one in the middle changes how layouts that are already saved
            /// are read.
            /// </summary>
            META_ROW_HEIGHT = 1,
            META_DISPLAY_MODE,
            META_SAVED_ORGANISATION,
            META_SAVED_VIRTUAL_VIEW,
            META_SAVED_QUICKFILTER_VISIBLE,
            META_SAVED_SEARCHCOLUMN,
            META_DISPLAY_MODE_LOG,
            META_ROW_HEIGHT_LOG,
            META_DISPLAY_MODE_SUBCLIP,
            META_ROW_HEIGHT_SUBCLIP,
            META_DISPLAY_MODE_TIMELINE,
            META_ROW_HEIGHT_TIMELINE,
            META_DISPLAY_MODE_TIMELINE_INSERT,
            META_ROW_HEIGHT_TIMELINE_INSERT,
            META_DISPLAY_MODE_ASSET,
            META_ROW_HEIGHT_ASSET,
            META_DISPLAY_MODE_ASSET_INSERT,
            META_ROW_HEIGHT_ASSET_INSERT,
            /// <summary>
            /// Stored as the numeric value of the bin type; InitLayout parses it as a byte before
            /// casting it back.
            /// </summary>
            META_SAVED_BIN_TYPE,
            META_ROW_HEIGHT_GRID2,
            META_DISPLAY_MODE_GRID2,
            META_SAVED_ORGANISATION_GRID2
        }

        #region designer controls
        /// <summary>
        /// Passed to every context menu the constructor creates, together with this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal Timer m_timerRefresh;
        internal ToolStripMenuItem organizeToolStripMenuItem;
        internal Panel pnlBtn;
        internal LorviDor.IpdButton btnBinTimeline;
        internal LorviDor.IpdButton btnBinPlaylist;
        internal LorviDor.IpdButton btnBinAsset;
        internal Panel pnlFilters;
        internal Panel pnlFiltersQuickText;
        internal GroupBox groupBox1;
        internal ComboBox cbQuickTextSearch;
        internal LorviDor.IpdButton btnQuickTextClear;
        internal LorviDor.IpdButton btnQuickTextHelp;
        internal Panel pnlFiltersQuickFilters;
        internal LorviDor.IpdButton btnQuickFilter;
        internal Panel pnlFiltersClearAll;
        internal LorviDor.IpdButton btnClearAll;
        internal Panel pnlFiltersQuickTC;
        internal GroupBox groupBox2;
        internal LorviDor.IpdButton btnQuickTClear;
        internal LorviDor.TimeCodeEdit.IpdTimeCode tcQuickTCSearch;
        internal Panel pnlFiltersBtn;
        internal LorviDor.IpdButton btnHeaderFilter;
        internal LorviDor.IpdButton btnAllowTCFilter;
        internal Panel pnlGrid;
        internal ToolTip toolTip1;
        #endregion

        #region fields
        /// <summary>
        /// Created in the constructor, docked to fill pnlGrid and linked back to this control
        /// through ControlView.
        /// </summary>
        internal IpdDataGridView m_IpdGrid;
        private QuickSearch m_QuickSearch;
        private QuickFilterManager.QuickFilterManager m_QuickFilterManager;
        private IPClipManager.CIPClipManager m_IPClipManager;
        private MonitoringForm m_Monitoring;
        private QueryPrint.frmPrintClientDBParameters m_frmprintparam;
        private Form m_GridParentForm;

        internal HeaderGridView m_ContextMenuHeader;
        internal AssetGridView m_ContextMenuAssets;
        internal PlayListTreeView m_ContextMenuPlayList;
        internal TimelineGridView m_ContextMenuTimeline;
        internal LogsGridView m_ContextMenuLogs;
        internal FilesGridView m_ContextMenuFiles;
        private BtnSearchFilter btnSearchFilterMenuContextuel;
        internal MouseEventArgs m_eLocation;

        internal InstanceGridType m_InstanceType = InstanceGridType.ClientDB;
        private CIPRemoteConstants.PluginGridType m_CurrentVirtualPlugin = CIPRemoteConstants.PluginGridType.none;
        private CIPRemoteConstants.BinElemType m_BinType = CIPRemoteConstants.BinElemType.BET_ASSET;
        private CIPRemoteConstants.ClientDBTreeNodeType m_CurrentDBTreeNode;
        private Hashtable m_LastHashtableData = new Hashtable();
        /// <summary>
        /// A new random guid is drawn for each instance. InitLayout replaces it when a layout
        /// carries a saved-organisation tag, and SavedOrganisation uses it as the database key.
        /// </summary>
        private Guid m_GridGuid = Guid.NewGuid();
        private int m_OrganizeLevel;
        private CIPRemoteConstants.GridElementType m_OrganizeType;

        private bool m_IsUp;
        private bool m_IsActivated;
        private bool m_IsLinkedToEvents;
        /// <summary>
        /// Set by InitLayout just before LoadOrganisation runs for a layout guid.
        /// </summary>
        private bool m_InitByLayout;
        private bool m_DesktopSleepWasLinkedToLoResPlayer;
        private bool m_AssignMode;
        private bool m_SearchOnAllColumns;

        /// <summary>Keywords of the element under the cursor, sent to the keyword window.</summary>
        private List<string> m_AssignKeywordList = new List<string>();
        private List<string> m_lastKeywordAssignKeywords = new List<string>();
        private CIPRemoteConstants.GridElementType m_lastKeywordAssignType;
        private int m_lastKeywordAssignID = -1;
        #endregion

        #region events
        public event ChannelChangedEventHandler ChannelChanged;
        public event ChannelLockChangedEventHandler ChannelLockChanged;
        public event PluginChangedEventHandler PluginChanged;
        public event NextClipIDChangedEventHandler AutoChainNextClipIDChanged;
        public event PluginGrid.CursorElemChangedEventHandler CursorElemChanged;
        public event PluginGrid.SelectionChangedEventHandler SelectionChanged;
        public event PluginGrid.FilterRecalculatedEventHandler FilterRecalculated;
        public event DataManagementBase.PrimaryListElemLoadedEventHandler PrimaryListElemLoaded;

        /// <summary>
        /// Every Perform helper checks for subscribers first, so raising an event with no handlers
        /// does nothing.
        /// </summary>
        private void PerformChannelChanged(DragDropChannel _Channel)
        {
            if (ChannelChanged != null) ChannelChanged(this, _Channel);
        }

        private void PerformChannelLockChanged(PlayerControler.LockType _LockType)
        {
            if (ChannelLockChanged != null) ChannelLockChanged(this, _LockType);
        }

        private void PerformPluginChanged(CIPRemoteConstants.PluginGridType _Plugin)
        {
            if (PluginChanged != null) PluginChanged(this, _Plugin);
        }

        private void PerformAutoChainNextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            // Unlike the channel, plugin and cursor events, this one and FilterRecalculated pass
            // no sender; PrimaryListElemLoaded forwards the sender it is given.
            if (AutoChainNextClipIDChanged != null) AutoChainNextClipIDChanged(_ClipID, _MachineNumUser);
        }

        private void PerformCursorElemChanged(CIPRemoteConstants.GridElementType _Type, int _ID)
        {
            if (CursorElemChanged != null) CursorElemChanged(this, _Type, _ID);
        }

        private void PerformFilterRecalculated()
        {
            if (FilterRecalculated != null) FilterRecalculated();
        }

        private void PerformPrimaryListElemLoaded(object sender)
        {
            if (PrimaryListElemLoaded != null) PrimaryListElemLoaded(sender);
        }
        #endregion

        public IpdGridView()
        {
            // This call is outside the try. A failure in the designer setup reaches the caller,
            // while a failure in any later step is only logged and leaves the control partly
            // built, for example with m_IpdGrid still null.
            InitializeComponent();
            try
            {
                // SaveColumns iterates this dictionary, so it must exist before any organisation
                // is saved.
                m_SavedColumn = new Dictionary<CIPRemoteConstants.PluginGridType, ListsTypeMode<ListColumn>>();
                LayoutQuickFilterParam = new List<object>();
                ShowOffline = true;

                m_IpdGrid = new IpdDataGridView();
                m_IpdGrid.Dock = DockStyle.Fill;
                m_IpdGrid.HeaderRightClick += m_IpdGrid_HeaderRightClick;
                m_IpdGrid.ControlView = this;
                pnlGrid.Controls.Add(m_IpdGrid);

                // This must come before the asset and log context menus, which receive
                // m_PlayerControler; created later, they would be handed null.
                m_PlayerControler = new PlayerControler.CPlayerControler(this);
                m_IPClipManager = new IPClipManager.CIPClipManager(this, "IpdGridView", "");
                m_QuickSearch = new QuickSearch(tcQuickTCSearch, cbQuickTextSearch, btnQuickTextClear, this);
                m_QuickFilterManager = new QuickFilterManager.QuickFilterManager();

                // Only the header menu and the search-filter button get click handlers here; the
                // other menus are created and stored only.
                m_ContextMenuHeader = new HeaderGridView(components, this);
                m_ContextMenuHeader.MenuClick += m_HeaderGridView_MenuClick;
                m_ContextMenuHeader.Opening += m_ContextMenuHeader_Opening;
                m_ContextMenuAssets = new AssetGridView(components, this, m_PlayerControler, CIPRemoteConstants.GridElementType.ASSET);
                m_ContextMenuPlayList = new PlayListTreeView(components, this);
                m_ContextMenuTimeline = new TimelineGridView(components, this);
                m_ContextMenuLogs = new LogsGridView(components, this, m_PlayerControler);
                m_ContextMenuFiles = new FilesGridView(components, this);
                btnSearchFilterMenuContextuel = new BtnSearchFilter(components, this);
                btnSearchFilterMenuContextuel.MenuClick += btnSearchFilterMenuContextuel_MenuClick;

                // The Load handler is attached last, after the grid and helpers it may rely on
                // exist.
                Load += TORBETORGridControl_Load;
                MonitorManager.Instance.RegisterMe(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region properties
        public IpdDataGridView IpdGrid { get { return m_IpdGrid; } }
        public QuickSearch QuickSearch { get { return m_QuickSearch; } }
        public CIPRemoteConstants.PluginGridType CurrentRealPlugin { get { return m_CurrentRealPlugin; } }
        public CIPRemoteConstants.ClientDBTreeNodeType CurrentDBTreeNode { get { return m_CurrentDBTreeNode; } }
        public InstanceGridType InstanceType { get { return m_InstanceType; } set { m_InstanceType = value; } }
        public ClientDBType ClientDBType { get; set; }
        /// <summary>Offline elements are listed too when set (the default).</summary>
        public bool ShowOffline { get; set; }
        /// <summary>Clips dropped or loaded from the grid are cued at this time code when set.</summary>
        public TimeCode CurrentTimeCodeFilter { get; set; }
        public bool MultiCameraFiltering { get; set; }
        public Form GridParentForm { get { return m_GridParentForm; } set { m_GridParentForm = value; } }
        /// <summary>Quick filter given by the layout (for example "not in playlist") and its parameters.</summary>
        public Guid LayoutQuickFilterGuid { get; set; }
        public List<object> LayoutQuickFilterParam { get; private set; }

        /// <summary>Maximum number of rows loaded (-1: no limit).</summary>
        public int LimitResult
        {
            // Returns -1 when there is no model, and the setter drops the value in that case, so a
            // limit set before a model exists is lost.
            get { return m_Modele != null ? m_Modele.LimitResultCount : -1; }
            set { if (m_Modele != null) m_Modele.LimitResultCount = value; }
        }

        public PlayMode PlayMode
        {
            // Same pattern as LimitResult: None without a model, and a value set without a model
            // is dropped.
            get { return m_Modele != null ? m_Modele.PlayMode : PlayMode.None; }
            set { if (m_Modele != null) m_Modele.PlayMode = value; }
        }

        public bool SearchOnAllColumns
        {
            get { return m_SearchOnAllColumns; }
            set { m_SearchOnAllColumns = value; }
        }

        public bool DisplayFilterBar
        {
            get { return pnlFilters.Visible; }
            set { pnlFilters.Visible = value; }
        }

        /// <summary>Keyword assignment mode: the keyword window edits the keywords of the cursor element.</summary>
        public bool AssignMode
        {
            get { return m_AssignMode; }
            set { m_AssignMode = value; }
        }

        private bool m_AssignModeInternal = true;

        /// <summary>Assign mode as it applies to the current selection: the plugin turns it off while an offline element is selected.</summary>
        internal bool AssignModeInternal
        {
            // Both flags must be true. With AssignMode true and the internal flag cleared, the
            // result is false until the internal flag is set again.
            get { return m_AssignMode && m_AssignModeInternal; }
            set { m_AssignModeInternal = value; }
        }

        public List<int> SelectedIds
        {
            get
            {
                // A new list is built on every read, so changing it does not change the selection.
                // It is empty when there is no model or nothing is selected.
                List<int> ids = new List<int>();
                if (m_Modele != null)
                    foreach (ManagedDataStatusElement elem in m_Modele.Selected)
                        ids.Add(elem.ID);
                return ids;
            }
        }

        public CIPRemoteConstants.GridElementType SelectedType
        {
            // Returns None without a model. Otherwise it returns the type of the first selected
            // element; with an empty selection it returns the model's principal element type.
            get { return m_Modele == null ? CIPRemoteConstants.GridElementType.None : m_Modele.Selected.Count > 0 ? m_Modele.Selected[0].Type : m_Modele.m_PrincipalElementType; }
        }

        private int CursorID { get { return m_Modele != null ? m_Modele.GetCursorIDElem() : -1; } }
        private CIPRemoteConstants.GridElementType CursorType { get { return m_Modele != null ? m_Modele.GetCursorTypeElem() : CIPRemoteConstants.GridElementType.None; } }
        #endregion

        #region saved organisation
        /// <summary>Stores the column layout of every plugin shown under the grid's guid.</summary>
        private void SavedOrganisation(Guid _GridGuid)
        {
            // The filter matches rows by grid guid and origin. SaveColumns deletes those rows and
            // then stamps each new row with the same guid, so a later save replaces rather than
            // adds.
            ColumnSaved filter = new ColumnSaved();
            filter.DataGridGuid.Value = _GridGuid;
            filter.Origin.Value = CIPRemoteConstants.ColumnSavedOrigin.WorkplanCurrentUser;
            SaveColumns(filter, col => col.DataGridGuid.Value = _GridGuid);
        }

        /// <summary>Stores the current column layout as the user's default organisation.</summary>
        private void SaveCurrentOrganisation()
        {
            GetLayout();
            int userID = UserManager.CUserManager.UserManager.UserID;
            ColumnSaved filter = new ColumnSaved();
            filter.UserID.Value = userID;
            filter.Origin.Value = CIPRemoteConstants.ColumnSavedOrigin.WorkplanCurrentUser;
            // The key stamped on each row is the user id, matching the filter used for the delete,
            // so the user's previous default is replaced.
            SaveColumns(filter, col => col.UserID.Value = userID);
        }

        private void RemoveSaveOrganisation()
        {
            int nbRow;
            ColumnSaved filter = new ColumnSaved();
            filter.UserID.Value = UserManager.CUserManager.UserManager.UserID;
            filter.Origin.Value = CIPRemoteConstants.ColumnSavedOrigin.WorkplanCurrentUser;
            // Deletes every default organisation row of the current user with this origin; the
            // number of deleted rows is ignored.
            filter.DeleteFromDB(out nbRow);
        }

        private void SaveColumns(ColumnSaved _Filter, Action<ColumnSaved> _SetKey)
        {
            try
            {
                int nbRow;
                // Old rows matching the filter are deleted before writing. If the delete throws,
                // nothing new is written and the exception is only logged.
                _Filter.DeleteFromDB(out nbRow);
                foreach (KeyValuePair<CIPRemoteConstants.PluginGridType, ListsTypeMode<ListColumn>> plugin in m_SavedColumn)
                {
                    foreach (ListColumn columns in plugin.Value)
                    {
                        // The position is the index within its own ListColumn, so it restarts at 0
                        // for each list: two lists of three columns both get positions 0, 1 and 2.
                        for (int i = 0; i < columns.Count; i++)
                        {
                            ColumnSaved col = columns[i].GetColumnSaved();
                            // A column with no saved form is skipped but still uses up its index,
                            // so positions can have gaps: if column 1 returns null, the saved rows
                            // get positions 0 and 2.
                            if (col == null)
                                continue;
                            // The caller's key setter stamps the grid guid or user id so that the
                            // written rows match the filter deleted above.
                            _SetKey(col);
                            col.PluginGridType.Value = plugin.Key;
                            col.Origin.Value = CIPRemoteConstants.ColumnSavedOrigin.WorkplanCurrentUser;
                            col.Position.Value = i;
                            // Rows are saved one at a time. An exception partway leaves the
                            // earlier rows stored and the rest unsaved, and it is only logged.
                            col.SaveIntoDB(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region IChildForm
        public void AutoConnect()
        {
        }

        public void Close()
        {
            // Closing tears the control down through Destroy.
            Destroy();
        }

        public void Leave(Control _newFocus)
        {
        }

        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand)
        {
        }

        public void SettingsUpdated()
        {
            // Settings changes are forwarded only when a model exists.
            if (m_Modele != null)
                m_Modele.SettingsUpdated();
        }

        /// <summary>
        /// Applies a layout written by GetLayout: the saved organisation (guid), row height,
        /// display mode, virtual view, quick time-code panel, search scope and bin type.
        /// </summary>
        public void InitLayout(LayOutForm _layOutForm)
        {
            try
            {
                // A null layout leaves the current settings unchanged.
                if (_layOutForm == null)
                    return;
                foreach (LayOutTag tag in _layOutForm.Tag)
                {
                    // Each value is parsed according to its tag type. A value that fails to parse
                    // throws to the outer catch, so every tag after the bad one is skipped while
                    // those before it stay applied.
                    string value = tag.Object.Value;
                    // Tag ids with no case here, such as the per-view display modes and row
                    // heights for log, subclip, timeline and asset, fall through and are ignored.
                    switch ((MetadataTagIds)tag.Type.Value)
                    {
                        case MetadataTagIds.META_SAVED_ORGANISATION:
                        case MetadataTagIds.META_SAVED_ORGANISATION_GRID2:
                            // The value must be in guid format. Both the plain and the GRID2 tag
                            // replace the instance guid that SavedOrganisation later uses as its
                            // key.
                            m_GridGuid = new Guid(value);
                            m_InitByLayout = true;
                            LoadOrganisation(m_GridGuid);
                            break;
                        case MetadataTagIds.META_ROW_HEIGHT:
                        case MetadataTagIds.META_ROW_HEIGHT_GRID2:
                            // Both row-height tags set the same grid property, so if a layout
                            // carries both, the later tag wins.
                            m_IpdGrid.RowHeight = int.Parse(value);
                            break;
                        case MetadataTagIds.META_DISPLAY_MODE:
                        case MetadataTagIds.META_DISPLAY_MODE_GRID2:
                            // Enum.Parse accepts either a member name or its numeric string, so a
                            // layout that stores either form is read back.
                            DisplayMode = (CIPRemoteConstants.PluginDisplayMode)Enum.Parse(typeof(CIPRemoteConstants.PluginDisplayMode), value);
                            break;
                        case MetadataTagIds.META_SAVED_VIRTUAL_VIEW:
                            m_CurrentVirtualPlugin = (CIPRemoteConstants.PluginGridType)Enum.Parse(typeof(CIPRemoteConstants.PluginGridType), value);
                            break;
                        case MetadataTagIds.META_SAVED_QUICKFILTER_VISIBLE:
                            pnlFiltersQuickTC.Visible = bool.Parse(value);
                            break;
                        case MetadataTagIds.META_SAVED_SEARCHCOLUMN:
                            SearchOnAllColumns = bool.Parse(value);
                            break;
                        case MetadataTagIds.META_SAVED_BIN_TYPE:
                            // The value is parsed as a byte before the cast, so a number outside
                            // 0–255 throws and stops the remaining tags.
                            m_BinType = (CIPRemoteConstants.BinElemType)byte.Parse(value);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
