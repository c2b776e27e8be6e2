/*
 * Connects the grid view to its data model and notification sources, switches which kind of bin
 * the grid shows, runs the column-header context menu, and pushes the keywords of the element at
 * the cursor to the keyword controller. EventSubscribe and EventUnSubscribe attach and detach the
 * model's handlers on the notification events, the inner grid's events and this control's own
 * events, and m_IsLinkedToEvents keeps the pair from doubling up. A header right-click stores the
 * clicked level, type, column and mouse position in fields that the menu-click handler later
 * reads, so the right-click must come first. Cursor and selection changes raised by the model pass
 * through DoSendCursorKeywords into SendKeywords, which refreshes m_AssignKeywordList and decides
 * whether the keywords may be edited. Each method catches any exception and logs it through CLog
 * with m_LogType instead of letting it propagate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using RenlaNix;
using CLog = Log.CLog;
using IpdDataObject;
using LanlaVo;
using IpdContextMenu;
using KeywordOperations;
using LorviDor;
using MonitoringManager;
using PlayerControler;
using CAVSP;
using PlaylistControler;
using IpdInterfaces;
using ComponentManager;

namespace IpdDataGridControl
{
    public partial class IpdGridView : UserControl, IChildForm
            , IMonitorable
            , IChannelView
            , IKeywordListener
            , IPlaylistView
            , IMessageFilter
            , IChildDesktop
    {
        #region EVENTS MANAGEMENT

        /// <summary>
        /// Attaches the model's handlers to the data notifications, the connection availability
        /// events and the inner grid's mouse, key, sort, expand, drag and data events, and attaches
        /// this control's handlers to events the model raises. Nothing happens until the control is
        /// up and both the model and the grid exist, so a call made too early has to be repeated
        /// once those are set.
        /// </summary>
        protected void EventSubscribe()
        {
            try
            {
                // The m_IsLinkedToEvents test makes a second call a no-op; without it every
                // handler would be added again and each notification would reach the model twice.
                if (m_IsUp && m_Modele != null && m_IpdGrid != null && !m_IsLinkedToEvents)
                {

                    // The flag is raised before the first subscription, so if one of them throws,
                    // the rest are skipped but the flag still reads linked, which lets
                    // EventUnSubscribe run and remove what was added.
                    m_IsLinkedToEvents = true;
                    IpClientBinNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientBinNotify);
                    IpClientPlaylistNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientPlayListNotify);
                    IpClientLoggingNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientLogNotify);
                    IpClientAssetItemNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientAssetItemNotify);
                    IpClientTargetHistoryJobNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientTargetHistoryJobNotify);
                    IpClientTimeLineNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientTimelineNotify);
                    IpClientKeywordNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientKeywordNotify);
                    IpClientDirectoryNotify.Event_DataReceived += new EventHandler(m_Modele.Event_IpClientDirectoryNotify);

                    // Both availability events feed the single Event_ConnectionStatusChanged
                    // handler, so a connection appearing and one disappearing go through the same
                    // model code.
                    CAVSP.CAVSP.Event_ApplicationAvailable += new EventHandler(m_Modele.Event_ConnectionStatusChanged);
                    CAVSP.CAVSP.Event_ApplicationNoMoreAvailable += new EventHandler(m_Modele.Event_ConnectionStatusChanged);

                    // User interaction on the inner grid is forwarded straight to the model rather
                    // than handled in this control.
                    m_IpdGrid.DragDropAsked += new IpdDataGridViewDragDropAskedEventHandler(m_Modele.DragDropAsked);
                    m_IpdGrid.ColumnSorted += m_Modele.ColumnSorted;
                    m_IpdGrid.KeyPress += m_Modele.KeyPress;
                    m_IpdGrid.VacuumClick += m_Modele.VacuumClick;
                    m_IpdGrid.RowClick += m_Modele.RowClick;
                    m_IpdGrid.RowDoubleClick += m_Modele.RowDoubleClick;
                    m_IpdGrid.RowMouseDown += m_Modele.RowMouseDown;
                    m_IpdGrid.RowMouseUp += m_Modele.RowMouseUp;
                    m_IpdGrid.MouseMove += m_Modele.MouseMove;
                    m_IpdGrid.RowUnExpended += new IpdDataGridViewRowExpendEventHandler(m_Modele.RowUnExpended);
                    m_IpdGrid.RowExpended += new IpdDataGridViewRowExpendEventHandler(m_Modele.RowExpended);
                    m_IpdGrid.TableValueNeeded += m_Modele.TableValueNeeded;
                    // FilterChanged is the one inner-grid event handled by this control instead of
                    // by the model.
                    m_IpdGrid.FilterChanged += new IpdDataGridViewFilterChangedEventHandler(m_IpdGrid_FilterChanged);

                    m_IpdGrid.DragOver += new IpdDataGridViewDragOverEventHandler(m_Modele.DragOver);
                    m_IpdGrid.DragDrop += new IpdDataGridViewDragDropEventHandler(m_Modele.DragDrop);

                    // This control's own AutoChainNextClipIDChanged event is relayed to the model.
                    this.AutoChainNextClipIDChanged += new NextClipIDChangedEventHandler(m_Modele.AutoChainNextClipIDChanged);

                    // The reverse direction: the model reports list loading, cursor moves,
                    // selection changes, full data loads and filter recalculation back to this
                    // control; the cursor and selection handlers end in SendKeywords.
                    m_Modele.PrimaryListElemLoaded += new DataManagementBase.PrimaryListElemLoadedEventHandler(Plugin_PrimaryListElemLoadedEvent);
                    m_Modele.CursorElemChanged += Plugin_CursorElemChanged;
                    m_Modele.SelectionChanged += Plugin_SelectionChanged;
                    m_Modele.AllDataLoaded += new PluginGrid.AllDataLoadedEventHandler(Plugin_AllDataLoaded);
                    m_Modele.FilterRecalculated += PerformFilterRecalculated;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Detaches the handlers EventSubscribe attached and clears m_IsLinkedToEvents. Unlike
        /// subscription it does not require m_IsUp, so it can run while the control is going down.
        /// Any handler added in EventSubscribe has to be removed here as well, or it keeps being
        /// called after the control is unlinked.
        /// </summary>
        protected void EventUnSubscribe()
        {
            try
            {
                // Skipped when not linked, so calling it twice, or before any subscription, does
                // nothing.
                if (m_Modele != null && m_IpdGrid != null && m_IsLinkedToEvents)
                {
                    m_IsLinkedToEvents = false;

                    // Removing with a freshly built delegate works because delegates compare equal
                    // by target and method; the removal therefore targets whatever m_Modele refers
                    // to now, so it must be the same instance that was subscribed.
                    IpClientBinNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientBinNotify);
                    IpClientPlaylistNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientPlayListNotify);
                    IpClientLoggingNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientLogNotify);
                    IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientAssetItemNotify);
                    IpClientTargetHistoryJobNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientTargetHistoryJobNotify);
                    IpClientTimeLineNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientTimelineNotify);
                    IpClientDirectoryNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientDirectoryNotify);
                    CAVSP.CAVSP.Event_ApplicationAvailable -= new EventHandler(m_Modele.Event_ConnectionStatusChanged);
                    CAVSP.CAVSP.Event_ApplicationNoMoreAvailable -= new EventHandler(m_Modele.Event_ConnectionStatusChanged);
                    CAVSP.IpClientKeywordNotify.Event_DataReceived -= new EventHandler(m_Modele.Event_IpClientKeywordNotify);

                    m_IpdGrid.DragDropAsked -= new IpdDataGridViewDragDropAskedEventHandler(m_Modele.DragDropAsked);
                    m_IpdGrid.ColumnSorted -= m_Modele.ColumnSorted;
                    m_IpdGrid.KeyPress -= m_Modele.KeyPress;
                    m_IpdGrid.VacuumClick -= m_Modele.VacuumClick;
                    m_IpdGrid.RowClick -= m_Modele.RowClick;
                    m_IpdGrid.RowDoubleClick -= m_Modele.RowDoubleClick;
                    m_IpdGrid.RowMouseDown -= m_Modele.RowMouseDown;
                    m_IpdGrid.RowMouseUp -= m_Modele.RowMouseUp;
                    m_IpdGrid.MouseMove -= m_Modele.MouseMove;
                    m_IpdGrid.RowUnExpended -= new IpdDataGridViewRowExpendEventHandler(m_Modele.RowUnExpended);
                    m_IpdGrid.RowExpended -= new IpdDataGridViewRowExpendEventHandler(m_Modele.RowExpended);
                    m_IpdGrid.TableValueNeeded -= m_Modele.TableValueNeeded;
                    m_IpdGrid.FilterChanged -= m_IpdGrid_FilterChanged;

                    m_IpdGrid.DragOver -= m_Modele.DragOver;
                    m_IpdGrid.DragDrop -= m_Modele.DragDrop;

                    this.AutoChainNextClipIDChanged -= m_Modele.AutoChainNextClipIDChanged;

                    m_Modele.PrimaryListElemLoaded -= new DataManagementBase.PrimaryListElemLoadedEventHandler(Plugin_PrimaryListElemLoadedEvent);
                    m_Modele.SelectionChanged -= Plugin_SelectionChanged;
                    m_Modele.CursorElemChanged -= Plugin_CursorElemChanged;
                    m_Modele.AllDataLoaded -= new PluginGrid.AllDataLoadedEventHandler(Plugin_AllDataLoaded);
                    m_Modele.FilterRecalculated -= PerformFilterRecalculated;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Element Buttons
        /// <summary>
        /// Switches the bin between asset, playlist and timeline views depending on which of the
        /// three buttons raised the event, and reloads only when the type actually changes. For
        /// example, pressing btnBinPlaylist while m_BinType is BET_ASSET sets BET_PLAYLIST and
        /// reloads, while pressing it again leaves everything as it is. A sender that is none of
        /// the three buttons changes nothing.
        /// </summary>
        protected void ChangeBinView(object sender)
        {
            bool _Redraw = false;
            try
            {
                if (sender == btnBinAsset)
                {
                    if (m_BinType != CIPRemoteConstants.BinElemType.BET_ASSET)
                    {
                        m_BinType = CIPRemoteConstants.BinElemType.BET_ASSET;
                        _Redraw = true;
                    }
                }
                else if (sender == btnBinPlaylist)
                {
                    if (m_BinType != CIPRemoteConstants.BinElemType.BET_PLAYLIST)
                    {
                        m_BinType = CIPRemoteConstants.BinElemType.BET_PLAYLIST;
                        _Redraw = true;
                    }
                }
                else if (sender == btnBinTimeline)
                {
                    if (m_BinType != CIPRemoteConstants.BinElemType.BET_TIMELINE)
                    {
                        m_BinType = CIPRemoteConstants.BinElemType.BET_TIMELINE;
                        _Redraw = true;
                    }
                }

                // The reload reuses the stored hashtable m_LastHashtableData and tree node
                // m_CurrentDBTreeNode, so only the element type differs from what was shown
                // before.
                if (_Redraw)
                {
                    InitGridBin(m_BinType, m_LastHashtableData, m_CurrentDBTreeNode);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Resets the three bin buttons, highlights the one matching _Type, loads the matching
        /// plugin in bin mode and records the type in m_BinType. If _Type matches none of the three
        /// cases, all buttons stay cleared and no plugin is loaded.
        /// </summary>
        protected void InitGridBin(CIPRemoteConstants.BinElemType _Type, Hashtable _Data, CIPRemoteConstants.ClientDBTreeNodeType _CurrentDBTreeNode)
        {
            try
            {
                // All three buttons are first returned to the unchecked white-to-gray look, so no
                // earlier highlight survives and only the selected button is highlighted after the
                // switch.
                btnBinAsset.Checked = false;
                btnBinAsset.ButtonColorFrom = Color.White;
                btnBinAsset.ButtonColorTo = Color.Gray;
                btnBinPlaylist.Checked = false;
                btnBinPlaylist.ButtonColorFrom = Color.White;
                btnBinPlaylist.ButtonColorTo = Color.Gray;
                btnBinTimeline.Checked = false;
                btnBinTimeline.ButtonColorFrom = Color.White;
                btnBinTimeline.ButtonColorTo = Color.Gray;

                // With no data, a default hashtable is built with BinType "1", Type "Bins" and ID
                // "0", so the plugin loader receives a non-null table from here on.
                if (_Data == null)
                {
                    _Data = new Hashtable();
                    _Data.Add("BinType", "1");
                    _Data.Add("Type", "Bins");
                    _Data.Add("ID", "0");
                }
                switch (_Type)
                {
                    case CIPRemoteConstants.BinElemType.BET_ASSET:
                        btnBinAsset.Checked = true;
                        // VisibleAssetItem is added only when missing because Hashtable.Add throws
                        // on a duplicate key; the key goes into the caller's own table, so
                        // m_LastHashtableData passed in from ChangeBinView keeps it afterwards.
                        if (!_Data.ContainsKey("VisibleAssetItem"))
                        {
                            _Data.Add("VisibleAssetItem", "True");
                        }
                        btnBinAsset.ButtonColorFrom = Color.CornflowerBlue;
                        btnBinAsset.ButtonColorTo = Color.White;
                        this.InternalLoadPlugin(CIPRemoteConstants.PluginGridType.PLUGIN_ASSET, CIPRemoteConstants.PluginGridType.Bin, _Data, true, _CurrentDBTreeNode);
                        // m_BinType is written after InternalLoadPlugin, so when InitGridBin is
                        // called directly and loading throws, the catch logs it and m_BinType
                        // keeps its previous value.
                        m_BinType = CIPRemoteConstants.BinElemType.BET_ASSET;
                        break;
                    case CIPRemoteConstants.BinElemType.BET_PLAYLIST:
                        btnBinPlaylist.Checked = true;
                        btnBinPlaylist.ButtonColorFrom = Color.CornflowerBlue;
                        btnBinPlaylist.ButtonColorTo = Color.White;
                        this.InternalLoadPlugin(CIPRemoteConstants.PluginGridType.PLUGIN_PLAYLIST, CIPRemoteConstants.PluginGridType.Bin, _Data, true, _CurrentDBTreeNode);
                        m_BinType = CIPRemoteConstants.BinElemType.BET_PLAYLIST;
                        break;
                    case CIPRemoteConstants.BinElemType.BET_TIMELINE:
                        btnBinTimeline.Checked = true;
                        btnBinTimeline.ButtonColorFrom = Color.CornflowerBlue;
                        btnBinTimeline.ButtonColorTo = Color.White;
                        this.InternalLoadPlugin(CIPRemoteConstants.PluginGridType.PLUGIN_TIMELINE, CIPRemoteConstants.PluginGridType.Bin, _Data, true, _CurrentDBTreeNode);
                        m_BinType = CIPRemoteConstants.BinElemType.BET_TIMELINE;
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region MISC

        public void SetVScrollToMax()
        {
            try
            {
                m_IpdGrid.SetVScrollToMax();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Gives keyboard focus to the grid returned by the IpdGrid property; when that is null
        /// nothing happens.
        /// </summary>
        public void PutFocusOnGrid()
        {
            try
            {
                if (this.IpdGrid != null)
                {

                    this.IpdGrid.Focus();

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Forwards _next and _nb unchanged to the model's BrowseToClip; without a model the call
        /// is ignored.
        /// </summary>
        public void BrowseToClip(bool _next, int _nb)
        {
            try
            {
                if (m_Modele != null)
                {
                    m_Modele.BrowseToClip(_next, _nb);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows whether searching covers all columns by painting btnHeaderFilter and
        /// btnAllowTCFilter solid orange when m_SearchOnAllColumns is set, and restoring the
        /// white-to-gray gradient otherwise.
        /// </summary>
        public void RefreshSearchOnAllColunms()
        {
            try
            {
                if (m_SearchOnAllColumns)
                {
                    btnHeaderFilter.ButtonColorFrom = Color.Orange;
                    btnHeaderFilter.ButtonColorTo = Color.Orange;
                    btnAllowTCFilter.ButtonColorFrom = Color.Orange;
                    btnAllowTCFilter.ButtonColorTo = Color.Orange;
                }
                else
                {
                    btnHeaderFilter.ButtonColorFrom = Color.White;
                    btnHeaderFilter.ButtonColorTo = Color.Gray;
                    btnAllowTCFilter.ButtonColorFrom = Color.White;
                    btnAllowTCFilter.ButtonColorTo = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Asks the model to preload the element at the cursor only when the cursor is on a GET_LOG
        /// row; for any other element type, or without a model, nothing is done.
        /// </summary>
        public void PreloadCurrentSelectedLog()
        {
            try
            {
                if (m_Modele != null && CursorType == CIPRemoteConstants.GridElementType.GET_LOG)
                {
                    m_Modele.PreloadCurrentSelectedLog(CursorID);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        /// <summary>
        /// Enables m_timerRefresh so the row and header counts are copied into the grid on a later
        /// tick in m_timerRefresh_Tick rather than immediately.
        /// </summary>
        internal void RefreshIndex()
        {
            try
            {
                m_timerRefresh.Enabled = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Applies a new column layout: revalidates the quick text search, schedules the grid count
        /// refresh and rebuilds the model's index. The header menu handler calls it after each
        /// change it makes to the columns.
        /// </summary>
        internal void ReorganizeColumn()
        {
            try
            {
                m_QuickSearch.ValidateQuickTextSearch(true, true, false);
                RefreshIndex();
                m_Modele.RefreshIndex(true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Being virtual, it can be overridden. The grid receives the model's column table before
        /// the model switches to _type, and the index refresh is only scheduled, so the row count
        /// is updated on a later timer tick.
        /// </summary>
        internal virtual void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _type)
        {
            try
            {
                RefreshIndex();

                m_IpdGrid.SetColumnsTable(m_Modele.Columns);

                m_Modele.SetDisplayMode(_type);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region HandleEvents
        /// <summary>
        /// Copies the model's state into the grid: the number of extended headers becomes
        /// NbHeaderVisible and the size of PrincipalIndex becomes RowCount.
        /// </summary>
        private void m_timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // When Count is zero the grid keeps whatever header and row counts it had before.
                if (Count > 0)
                {
                    m_IpdGrid.NbHeaderVisible = m_Modele.GetNbHeaderExtended();
                    m_IpdGrid.RowCount = this.m_Modele.PrincipalIndex.Count;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// At load, outside the designer, the inner grid is placed at the top-left corner and given
        /// the control's full size.
        /// </summary>
        private void TORBETORGridControl_Load(object sender, EventArgs e)
        {
            try
            {
                if (!CUtilities.IsDesignMode())
                {
                    m_IpdGrid.Location = Point.Empty;
                    m_IpdGrid.Size = this.Size;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Repeats the load-time placement on each resize so the inner grid keeps covering the
        /// whole control; skipped in design mode.
        /// </summary>
        private void TORBETORGridControl_Resize(object sender, EventArgs e)
        {
            try
            {
                if (!CUtilities.IsDesignMode())
                {
                    m_IpdGrid.Location = Point.Empty;
                    m_IpdGrid.Size = this.Size;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Remembers which header was right-clicked and where, then opens the header menu. Level,
        /// type and column are kept in fields because the menu method takes no arguments and may be
        /// posted to the UI thread, and because m_HeaderGridView_MenuClick later reads them to pick
        /// the column list to edit. When AllowMoveColumn is false the click is ignored and no menu
        /// appears.
        /// </summary>
        private void m_IpdGrid_HeaderRightClick(MouseEventArgs e, int _Level, CIPRemoteConstants.GridElementType _Type, Column _Column)
        {
            try
            {
                if (m_IpdGrid.AllowMoveColumn)
                {
                    m_OrganizeLevel = _Level;
                    m_OrganizeType = _Type;
                    m_ContextMenuHeader.CurrentColumn = _Column;
                    m_eLocation = e;
                    m_IpdGrid_HeaderRightClickContextualMenu();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_IpdGrid_HeaderRightClickContextualMenu()
        {
            try
            {
                // Called off the UI thread, the method re-queues itself through BeginInvoke on
                // FormMatrix and returns at once; the queued call then runs on the UI thread and
                // shows the menu from the fields stored by the right-click.
                if (!RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    // An IPLogger instance gets the GCT_IPLOGGER container setting on the menu;
                    // any other instance gets GCT_DEFAULT.
                    if (m_InstanceType == InstanceGridType.IPLogger)
                    {
                        m_ContextMenuHeader.GridContainer = HeaderGridView.GridContainerType.GCT_IPLOGGER;
                    }
                    else
                    {
                        m_ContextMenuHeader.GridContainer = HeaderGridView.GridContainerType.GCT_DEFAULT;
                    }
                    // The menu opens at the mouse position stored in m_eLocation, in m_IpdGrid's
                    // coordinates.
                    m_ContextMenuHeader.Show(m_IpdGrid, this.m_eLocation.Location);
                }
                else
                {
                    RenlaNix.StaticMatrixFunction.FormMatrix.BeginInvoke(new MethodInvoker(m_IpdGrid_HeaderRightClickContextualMenu));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles a header-menu choice; event args that are not
        /// ContextMenuEventArgs&lt;HeaderGridView.MenuItem&gt; are ignored. Selecting columns and
        /// removing the organisation work on the column list picked by m_OrganizeLevel and
        /// m_OrganizeType from the last right-click, while removing a column uses the level and
        /// type of the clicked column itself.
        /// </summary>
        private void m_HeaderGridView_MenuClick(object sender, EventArgs e)
        {
            try
            {
                ContextMenuEventArgs<HeaderGridView.MenuItem> args = e as ContextMenuEventArgs<HeaderGridView.MenuItem>;
                if (args != null)
                {
                    switch (args.MenuItem)
                    {
                        case HeaderGridView.MenuItem.MI_SELECT_COLUMN:
                            frmSelectColumn formColumn = new frmSelectColumn(enumSelectColumnType.ColumnGrid, m_Modele.m_CurrentPlugin);

                            formColumn.ListColumn = this.m_Modele.DataClass.Get(m_OrganizeLevel, m_OrganizeType).ColumnsList;

                            formColumn.DefaultListColumn = this.m_Modele.DataClass.Get(m_OrganizeLevel, m_OrganizeType).GetDefaultListColumn(this.m_Modele.DataClass.DisplayMode, false);

                            // The logsheet id is the model's m_IDGroup only for the logsheet
                            // plugin inside an IPLogger instance; every other combination passes
                            // -1.
                            if (m_CurrentVirtualPlugin == CIPRemoteConstants.PluginGridType.PLUGIN_LOGSHEET && m_InstanceType == InstanceGridType.IPLogger)
                            {
                                formColumn.IdLogsheet = this.m_Modele.m_IDGroup;
                            }
                            else
                            {
                                formColumn.IdLogsheet = -1;
                            }


                            // The dialog is modal over the parent form, and only OK copies its
                            // list back into the model's column list; Cancel leaves the columns
                            // untouched. It is disposed afterwards in both cases, since a form
                            // shown with ShowDialog is not disposed when it closes.
                            DialogResult dr = formColumn.ShowDialog(this.ParentForm);
                            if (dr == DialogResult.OK)
                            {
                                this.m_Modele.DataClass.Get(m_OrganizeLevel, m_OrganizeType).ColumnsList.SetListColumn(formColumn.ListColumn);
                                ReorganizeColumn();
                            }
                            formColumn.Dispose();
                            break;
                        case HeaderGridView.MenuItem.MI_REMOVE_COLUMN:

                            // Nothing happens for a missing or already hidden column.
                            if (m_ContextMenuHeader.CurrentColumn != null && m_ContextMenuHeader.CurrentColumn.Visible)
                            {
                                // A UserfieldColumn is taken out of the model's column collection
                                // for its level and type, while any other column is only marked
                                // not visible.
                                if (m_ContextMenuHeader.CurrentColumn is UserfieldColumn)
                                {
                                    this.m_Modele.Columns.Get(m_ContextMenuHeader.CurrentColumn.Level, m_ContextMenuHeader.CurrentColumn.Type).Remove(m_ContextMenuHeader.CurrentColumn);
                                }
                                else
                                {
                                    m_ContextMenuHeader.CurrentColumn.Visible = false;
                                }
                                ReorganizeColumn();
                            }
                            break;
                        case HeaderGridView.MenuItem.MI_SAVE_ORGANISATION:
                            SaveCurrentOrganisation();
                            break;
                        // Resetting the organisation deletes the saved layout, replaces the column
                        // list with the defaults for the current display mode and empties
                        // m_SavedColumn.
                        case HeaderGridView.MenuItem.MI_REMOVE_ORGANISATION:
                            RemoveSaveOrganisation();
                            DataClassBase listIndex = this.m_Modele.DataClass.Get(m_OrganizeLevel, m_OrganizeType);
                            listIndex.ColumnsList = listIndex.GetDefaultListColumn(this.m_Modele.DataClass.DisplayMode, true);
                            m_SavedColumn.Clear();

                            //Conserve les colonnes statiques
                            ListColumn listStaticColumn = listIndex.GetStaticColumns();
                            // Default columns whose Name matches a static column are dropped and
                            // the static columns are inserted in front, so the static columns lead
                            // the list with no same-named default column left behind. For example,
                            // defaults A, S1, B with statics S1, S2 become A, B and then S1, S2,
                            // A, B.
                            listIndex.ColumnsList.RemoveAll(c => listStaticColumn.Exists(sc => sc.Name.Equals(c.Name)));
                            listIndex.ColumnsList.InsertRange(0, listStaticColumn);

                            ReorganizeColumn();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Hides the remove-column entry when at most one first-level column is visible. Counting
        /// stops at two because only "more than one" matters; with five columns of which only one
        /// is visible, visibleCounter ends at 1 and the entry is hidden.
        /// </summary>
        private void m_ContextMenuHeader_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                //Evite de retirer le dernier header visible
                int visibleCounter = 0;
                for (int i = 0; i < m_IpdGrid.ColumnList.GetFirstLevel().Count; i++)
                {
                    if (m_IpdGrid.ColumnList.GetFirstLevel()[i].Visible)
                    {
                        visibleCounter++;
                    }
                    if (visibleCounter > 1)
                    {
                        break;
                    }
                }
                foreach (ToolStripItem item in m_ContextMenuHeader.Items)
                {
                    // The entry is found by comparing its Text with the enum name
                    // MI_REMOVE_COLUMN, so the item's text must stay equal to that name; only the
                    // first match is changed.
                    if (item.Text == HeaderGridView.MenuItem.MI_REMOVE_COLUMN.ToString())
                    {
                        item.Visible = visibleCounter > 1;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        //Code générique à tout les plugins
        public void Plugin_PrimaryListElemLoadedEvent(object sender)
        {
            // Forwards the model's PrimaryListElemLoaded event to Plugin_PrimaryListElemLoaded,
            // logging any exception it throws.
            try
            {
                Plugin_PrimaryListElemLoaded();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The cursor change is handled by PerformCursorElemChanged first and the keywords are sent
        /// afterwards, so keyword sending runs after this control has reacted to the move.
        /// </summary>
        private void Plugin_CursorElemChanged(object sender, CIPRemoteConstants.GridElementType type, int id)
        {
            try
            {
                PerformCursorElemChanged(type, id);
                DoSendCursorKeywords();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The list of selected ids is not used; keywords are recomputed from the model's cursor
        /// and selection count in DoSendCursorKeywords.
        /// </summary>
        private void Plugin_SelectionChanged(object sender, CIPRemoteConstants.GridElementType type, List<int> ids)
        {
            try
            {
                DoSendCursorKeywords();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Chooses the element id to send keywords for: a PluginTransfertMonitoring model sends
        /// nothing, a selection of more than one row or a cursor id of -1 sends id 0, and otherwise
        /// the cursor's id is sent. For example, three selected rows give SendKeywords(type, 0).
        /// </summary>
        private void DoSendCursorKeywords()
        {
            try
            {
                if (!(this.Modele is PluginTransfertMonitoring) && m_Modele != null)
                {
                    if (m_Modele.m_Selected.Count > 1 || (this.Modele.GetCursorIDElem() == -1))
                    {
                        SendKeywords(this.Modele.GetCursorTypeElem(), 0);
                    }
                    else
                    {
                        SendKeywords(this.Modele.GetCursorTypeElem(), this.Modele.GetCursorIDElem());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keeps m_AssignKeywordList in step with the element at the cursor and, when this control
        /// is ActiveIKeywordListener, pushes it to the keyword controller. In assign mode the
        /// keywords may be editable; outside it they are sent as not editable, and with filters
        /// shown outside assign mode the list is only rebuilt and nothing is sent. In assign mode,
        /// and outside it with filters hidden, nothing happens while no IKeywordControler component
        /// is registered.
        /// </summary>
        private void SendKeywords(CIPRemoteConstants.GridElementType _Type, int _Id)
        {
            try
            {
                //Assign List
                if (AssignModeInternal)
                {
                    // Without any registered IKeywordControler, m_AssignKeywordList is not touched
                    // at all.
                    if (CComponentManager.componentManager.GetAllIChildFormFromType<IKeywordControler>().Length > 0)
                    {
                        if ((!ShowFilters) || (ShowFilters && AssignModeInternal))
                        {
                            if (_Type == CIPRemoteConstants.GridElementType.GET_JOB || _Type == CIPRemoteConstants.GridElementType.GET_ASSET ||
                                 _Type == CIPRemoteConstants.GridElementType.GET_LOG || _Type == CIPRemoteConstants.GridElementType.GET_LOGSECONDARY ||
                                 _Type == CIPRemoteConstants.GridElementType.GET_LOCALOBJECT)
                            {
                                // For JOB, ASSET, LOG, LOGSECONDARY and LOCALOBJECT elements the
                                // list is rebuilt first, because the editability test counts its
                                // entries.
                                bool _isEditable = false;
                                UpdateAssignList(_Type, _Id);
                                // Jobs and assets stop being editable at five keywords, logs and
                                // local objects at IpdDataObject.Log.MAX_KEYWORDS. For example, an
                                // asset with 4 keywords goes to the default case and is editable,
                                // one with 5 is not; a log is editable only while its count is
                                // below MAX_KEYWORDS.
                                if ((_Type == CIPRemoteConstants.GridElementType.GET_JOB || _Type == CIPRemoteConstants.GridElementType.GET_ASSET)
                                    && m_AssignKeywordList.Count >= 5)
                                {
                                    _isEditable = false;
                                }
                                else
                                {
                                    switch (_Type)
                                    {
                                        case CIPRemoteConstants.GridElementType.GET_LOG:
                                        case CIPRemoteConstants.GridElementType.GET_LOGSECONDARY:
                                        case CIPRemoteConstants.GridElementType.GET_LOCALOBJECT:
                                            if (m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS)
                                            {
                                                _isEditable = true;
                                            }
                                            else
                                            {
                                                _isEditable = false;
                                            }
                                            break;
                                        default:
                                            _isEditable = true;
                                            break;
                                    }
                                }

                                // Only when this grid is the active keyword listener are the
                                // reset, the keywords and the editability sent, in that order;
                                // otherwise the list is kept locally only.
                                if (CComponentManager.componentManager.ActiveIKeywordListener == this)
                                {
                                    CComponentManager.componentManager.SendResetKeywords();
                                    CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());
                                    CComponentManager.componentManager.SendSetEditable(_isEditable);
                                }
                            }
                            else
                            {
                                // For an element type outside the supported five, only an id of
                                // zero or less clears the list and sets the controller to not
                                // editable; a positive id of such a type leaves the previous
                                // keywords in place.
                                if (_Id <= 0)
                                {
                                    m_AssignKeywordList.Clear();
                                    if (CComponentManager.componentManager.ActiveIKeywordListener == this)
                                    {
                                        CComponentManager.componentManager.SendResetKeywords();
                                        CComponentManager.componentManager.SendSetNotEditable();
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (_Id <= 0)
                            {
                                m_AssignKeywordList.Clear();
                                if (CComponentManager.componentManager.ActiveIKeywordListener == this)
                                {
                                    CComponentManager.componentManager.SendResetKeywords();
                                    CComponentManager.componentManager.SendSetNotEditable();
                                }
                            }
                        }
                    }
                }
                //Else not Assign List
                else
                {
                    // Outside assign mode with filters hidden, the same rebuild and send happen,
                    // but the controller is always set to not editable, so keywords are shown
                    // read-only.
                    if (!ShowFilters)
                    {
                        if (CComponentManager.componentManager.GetAllIChildFormFromType<IKeywordControler>().Length > 0)
                        {
                            if (_Type == CIPRemoteConstants.GridElementType.GET_JOB || _Type == CIPRemoteConstants.GridElementType.GET_ASSET
                                || _Type == CIPRemoteConstants.GridElementType.GET_LOG || _Type == CIPRemoteConstants.GridElementType.GET_LOGSECONDARY
                                 || _Type == CIPRemoteConstants.GridElementType.GET_LOCALOBJECT)
                            {
                                UpdateAssignList(_Type, _Id);

                                if (CComponentManager.componentManager.ActiveIKeywordListener == this)
                                {
                                    CComponentManager.componentManager.SendResetKeywords();
                                    CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());
                                    CComponentManager.componentManager.SendSetNotEditable();
                                }
                            }
                            else
                            {
                                if (_Id <= 0)
                                {
                                    m_AssignKeywordList.Clear();
                                    if (CComponentManager.componentManager.ActiveIKeywordListener == this)
                                    {
                                        CComponentManager.componentManager.SendResetKeywords();
                                        CComponentManager.componentManager.SendSetNotEditable();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With filters shown outside assign mode, only the local list is rebuilt
                        // for supported types; nothing is sent to the controller and no
                        // IKeywordControler is required.
                        if (_Type == CIPRemoteConstants.GridElementType.GET_JOB || _Type == CIPRemoteConstants.GridElementType.GET_ASSET
                            || _Type == CIPRemoteConstants.GridElementType.GET_LOG || _Type == CIPRemoteConstants.GridElementType.GET_LOGSECONDARY
                            || _Type == CIPRemoteConstants.GridElementType.GET_LOCALOBJECT)
                        {
                            UpdateAssignList(_Type, _Id);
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
    };
}
