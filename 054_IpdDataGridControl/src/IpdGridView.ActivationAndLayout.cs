/*
 * Keeps the grid's keyword assignment list in step with the database, handles the bin tabs and the
 * search-filter menu, applies colours and language, and runs the grid's activation and sleep/wake
 * lifecycle. Sleep tears down the model, event subscriptions, component reference and quick search
 * state. WakeUp rebuilds the model when it is missing, subscribes again and, unless the layout
 * already set the grid up, reloads the user's saved column organisation. GetLayout snapshots the
 * current model's column lists into m_SavedColumn, the same store WakeUp reads from, and writes
 * display metadata as tags on a LayOutForm. The shared state that ties these together is m_Modele,
 * m_SavedColumn, m_GridGuid and m_CurrentRealPlugin.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Text;

using IpdDataObject;
using IpdInterfaces;
using ErrorManager;
using IpdContextMenu;
using System.Drawing;
using LorviDor;
using LanlaVo;
using IPClipManager;
using System.Linq;
using BinManager;
using CIpDbParamManager;
using UserManager;
using QuickFilterManager;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.TorvoLinSystemColors;


namespace IpdDataGridControl
{
    /// <summary>
    /// Represents a grid control that is able to display different asset, 
    /// clips, tags and template list.
    /// </summary>
    public partial class IpdGridView : UserControl, IChildForm, MonitoringManager.IMonitorable,
                                       PlayerControler.IChannelView,
                                       IKeywordListener, PlaylistControler.IPlaylistView, IMessageFilter, IChildDesktop
	{
        /// <summary>
        /// Refills m_AssignKeywordList with the keywords stored for one element, but only when the
        /// element or its keywords differ from the cached last assignment, so repeated calls for
        /// the same row do not rebuild the list.
        /// </summary>
        private void UpdateAssignList(GridElementType _Type, int _Id)
        {
            try
            {

                if(_Id > 0)
                {               
                    List<string> KeywordsFromDB = null;

                    // Only these five element types load keywords; for any other type the list
                    // stays null, the Count read below throws, and the catch logs it with both
                    // lists left as they were.
                    if (_Type == GridElementType.ASSET)
                        KeywordsFromDB = GetKeywordsFromAsset(_Id);
                    else if (_Type == GridElementType.ASSET_ITEM)
                        KeywordsFromDB = GetKeywordsFromAssetItem(_Id);
                    else if (_Type == GridElementType.LOG)
                        KeywordsFromDB = GetKeywordsFromLog(_Id);
                    else if (_Type == GridElementType.PLAYLIST_ITEM)
                        KeywordsFromDB = GetKeywordsFromPlaylistItem(_Id);
                    else if (_Type == GridElementType.TIMELINE)
                        KeywordsFromDB = GetKeywordsFromTimeLine(_Id);

                    bool KeywordListChanged = true;

                    // The lists count as unchanged when they have the same size, every cached
                    // keyword is in the new list (order is ignored) and the live assign list still
                    // has the cached size. Example: cache [a, b], database [b, a], assign list of
                    // 2 gives unchanged. If something else emptied the assign list, its count no
                    // longer matches and the list is rebuilt.
                    if (m_lastKeywordAssignKeywords.Count == KeywordsFromDB.Count && m_lastKeywordAssignKeywords.TrueForAll(s => KeywordsFromDB.Contains(s)) && m_AssignKeywordList.Count == m_lastKeywordAssignKeywords.Count)
                        KeywordListChanged = false;

                    if(m_lastKeywordAssignType != _Type || m_lastKeywordAssignID != _Id || KeywordListChanged)
                    {
                        m_AssignKeywordList.Clear();
                        m_AssignKeywordList.AddRange(KeywordsFromDB);

                        // The cache is a separate copy of the keywords, so a later change to
                        // m_AssignKeywordList shows up in the count test above instead of changing
                        // the cache with it.
                        m_lastKeywordAssignKeywords.Clear();
                        m_lastKeywordAssignKeywords.AddRange(m_AssignKeywordList);

                        m_lastKeywordAssignType = _Type;
                        m_lastKeywordAssignID = _Id;
                    }                
                }
                else
                {
                    // An id of 0 or less only empties the assign list; the cached type, id and
                    // keywords are kept. A later call for the previous element then sees an
                    // assign-list count of 0 against a non-empty cache and reloads.
                    m_AssignKeywordList.Clear();
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        #region Events

        #region BINs

        /// <summary>
        /// Handles click events on the two tabs (bin timeline and bin Playlist).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBin_Click(object sender, EventArgs e)
        {
            try
            {
                // ChangeBinView receives the clicked button itself as sender, so the tab that was
                // clicked decides which bin view is shown.
                ChangeBinView(sender);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region btnSearchFilterMenuContextuel

        /// <summary>
        /// Prepares and opens the search-filter context menu under the clicked button. The casts
        /// require a MouseEventArgs and an IpdButton; any other argument throws, the exception is
        /// logged and no menu is shown.
        /// </summary>
        private void btnAllowTCFilter_Click(object sender, System.EventArgs e)
        {
            IpdButton _IpdButton = null;
            try
            {
                MouseEventArgs _MouseArgs = (MouseEventArgs)e;
                _IpdButton = (IpdButton)sender;
                // Reset on every open so the flag only stays true for the case checked below.
                btnSearchFilterMenuContextuel.DisableActiveTC = false;
                // Only the asset and asset solo-playlist plugins allow switching the timecode
                // filter on, and only while its panel is hidden.
                if (m_CurrentRealPlugin == PluginGridType.asset || m_CurrentRealPlugin == PluginGridType.AssetSoloPlaylist)
                {
                    if(!pnlFiltersQuickTC.Visible)
                    {
                        // Can set active tc to true
                        btnSearchFilterMenuContextuel.DisableActiveTC = true;
                    }
                }
                btnSearchFilterMenuContextuel.IsTCActive = pnlFiltersQuickTC.Visible;
                btnSearchFilterMenuContextuel.SearchOnAllColumns = m_SearchOnAllColumns;
                // The point is in this control's coordinates, just under the button: a button at
                // (10, 5) with height 20 opens the menu at (10, 25).
                btnSearchFilterMenuContextuel.Show(this, new Point(_IpdButton.Location.X, _IpdButton.Location.Y + _IpdButton.Size.Height));   
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }     
        }

        private void btnSearchFilterMenuContextuel_MenuClick(object sender, EventArgs e)
        {
            try
            {
                // Only menu events carrying a BtnSearchFilter item are handled; other argument
                // types and unlisted items do nothing.
                if (e != null && e is ContextMenuEventArgs<BtnSearchFilter.MenuItem>)
                {
                    BtnSearchFilter.MenuItem _MenuItem = ((ContextMenuEventArgs<BtnSearchFilter.MenuItem>)e).MenuItem;
                    switch (_MenuItem)
                    {
                        case BtnSearchFilter.MenuItem.TC:
                            // The timecode fields are cleared through their clear button before
                            // the panel is toggled, so no timecode filter is left behind when the
                            // panel is hidden.
                            btnQuickTClear.PerformClick();
                            pnlFiltersQuickTC.Visible = !pnlFiltersQuickTC.Visible;
                            break;
                        case BtnSearchFilter.MenuItem.ALLKEYWORDS:
                            SearchOnAllColumns = !SearchOnAllColumns;
                            // The quick text search is run again so the current text is matched
                            // under the new all-columns setting.
                            m_QuickSearch.ValidateQuickTextSearch(true);
                            break;
                    }

                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        /// <summary>
        /// Apply enviroment colors
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Applies the environment colour scheme to this control.
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Applies the master language to the control.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Nothing is translated while no model is loaded.
                if (m_Modele != null)
                {
                    m_Modele.ChangeLanguage();

                    // The column table is taken again from the model after its language change, so
                    // the grid headers pick up the translated names before the data table is
                    // refreshed.
                    m_IpdGrid.SetColumnsTable(m_Modele.Columns);
                    m_Modele.RefreshDataTable();

                    // Texts are looked up by resource key for the current language.
                    organizeToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_ORGANIZE");
                    btnBinTimeline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_TIMELINES");
                    btnBinPlaylist.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_PLAYLIST");
                    btnBinAsset.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CLIPS");
                    btnClearAll.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CLEARFILTERS");
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region IChildDesktop
        /// <summary>
        /// Marks this grid as the active one and makes it the target of keyword events. In
        /// Autochain play mode it also registers as autochain master for the serial number and
        /// channel number (cast to a byte) of the player's current channel.
        /// </summary>
        public void Activate()
		{
            try
            {
                m_IsActivated = true;
                SetAsActiveKeywordListener();

                if (m_Modele != null && m_Modele.PlayMode == PlayMode.Autochain)
                    ComponentManager.CComponentManager.componentManager.SetAutoChainMaster(this.m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, (byte)this.m_PlayerControler.CurrentChannelInfo.ChannelNum, this);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType,_e);
            }
		}
		
		/// <summary>
		/// Only clears the flag; the keyword-listener and autochain registrations made by Activate
		/// are not undone here.
		/// </summary>
		public void DeActivate()
		{
            try
            {
                m_IsActivated = false;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType,_e);
            }
		}
		
		/// <summary>
		/// The setter only changes the flag and skips the registrations Activate makes.
		/// </summary>
		public bool IsActivated
		{
			get { return m_IsActivated; }
			set { m_IsActivated = value; }
		}
        #endregion

        
        #region Main methods

        /// <summary>
        /// Free M(emory object and references for a sleeping grid.
        /// </summary>
        public void Sleep()
        {
            // The order matters: events are unsubscribed while m_Modele still exists, then the
            // model is disposed and set to null, which is the state WakeUp tests to decide whether
            // a plugin must be loaded again.
            try
            {
                m_IsUp = false;
                // Detaches the player controller before the model it plays from is disposed.
                m_PlayerControler.UnLink();

                // Saved column organisations are dropped, so after a sleep WakeUp or a layout must
                // supply them again.
                if (m_SavedColumn != null)
				{
					m_SavedColumn.Clear();
				}
				m_CurrentVirtualPlugin = PluginGridType.none;
				m_CurrentRealPlugin = PluginGridType.none;
				m_CurrentDBTreeNode = ClientDBTreeNodeType.NONE;
				
                // On se désabonne de tous les events de la grid (cf IpcDataGridControl.PluginGrid/EventSubscribe)...
                if (m_Modele != null)
                {
                    EventUnSubscribe();
                    m_Modele.Dispose();
                    m_Modele = null;
                }

                if (m_IpdGrid != null)
                {
                    m_IpdGrid.Sleep();
                }
				
				// Pairs with the AddReference call at the end of WakeUp.
				ComponentManager.CComponentManager.componentManager.RemoveReference(this);
				
				m_QuickSearch.Clear();
                m_QuickSearch.ClearQTSave();

                // A quick filter applied from a layout is dropped, together with its parameters,
                // and its panel is hidden.
                if (LayoutQuickFilterGuid != Guid.Empty)
                {
                    LayoutQuickFilterGuid = Guid.Empty;
                    LayoutQuickFilterParam.Clear();
                    this.pnlFiltersQuickFilters.Visible = false;
                }
				
                m_CurrentVirtualPlugin = PluginGridType.none;
                // Clearing this flag makes the next WakeUp create a new grid GUID and load the
                // user's saved organisation.
                m_InitByLayout = false;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Loads the data and bond itself to the events.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                // Prise en compte du WakeUp suite a un Sleep
                m_IsUp = true;

                // The model is null after Sleep(). The grid then comes back on the plugin its owner
                // set (CurrentPlugin), else on the log plugin, with the VisibleAssetItem option (a bin
                // view is built by SelectPlugin, from its bin's data).
                if (m_Modele == null)
                {
                    // Load option passed to the log plugin so that asset items are visible.
                    Hashtable _h = new Hashtable();
                    _h.Add("VisibleAssetItem", "OK");
                    InternalLoadPlugin(CurrentPlugin == PluginGridType.None || CurrentPlugin == PluginGridType.Bin ? PluginGridType.log : CurrentPlugin, _h, true, ClientDBTreeNodeType.NONE);
                }
                EventSubscribe();        

                if (m_IpdGrid != null)
                {
                    m_IpdGrid.WakeUp();
                }

                // When the grid was set up from a layout, the GUID and column organisation from
                // that layout are kept as they are.
                if (m_InitByLayout == false)
                {
                    // A fresh GUID identifies the organisation that GetLayout will save for this
                    // grid.
                    m_GridGuid = Guid.NewGuid();

                    // Grids of the IPLogger instance type do not load a user organisation.
                    if (this.InstanceType != InstanceGridType.IPLogger)
                    {
                        LoadOrganisation(UserManager.CUserManager.UserManager.UserID);
                        if (m_SavedColumn.ContainsKey(m_CurrentRealPlugin))
                        {
                            // Each saved column list is applied to the data class with the same
                            // level and type; a list with no matching data class is logged as an
                            // error and skipped, and the rest are still applied.
                            foreach (DictionaryEntry _d in (Hashtable)m_SavedColumn[m_CurrentRealPlugin])
                            {
                                ListColumn _columns = (ListColumn)_d.Value;
                                DataClassBase _dataClass = m_Modele.DataClass.Get(_columns.Level, _columns.Type);
                                if (null != _dataClass)
                                {
                                    _dataClass.ColumnsList = _columns;
                                }
                                else
                                {
                                    Log.CLog.Log.AddError(m_LogType, "Error to load grid organisation");
                                }
                            }
                        }
                    }
                }
                
                // Registers the grid with the component manager again after the reference Sleep
                // removed.
                ComponentManager.CComponentManager.componentManager.AddReference(this);
                SetAsActiveKeywordListener();

                m_IpdGrid.HeaderRightClick +=new IpdDataGridViewHeaderRightClickEventHandler(m_IpdGrid_HeaderRightClick);
                EventSubscribe();			
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Generates a LayoutForm object with all the meta data and column structure 
        /// of the current state of the grid and returns it. 
        /// 
        /// A LayoutForm object is one of the two objects that are passed 
        /// through any trigger to any grid control.
        /// To be used when Saving data or doing an insert/save like operation.
        /// </summary>
        /// <returns>LayOutForm instance</returns>
        public LayOutForm GetLayout()
        {
            // Stays null if an exception is thrown before the form is built; an exception after
            // that returns a partly filled form.
            LayOutForm _layOutForm = null;

            try
            {
                // The entry for the current plugin is removed first so the Add below stores a
                // fresh snapshot instead of meeting the key already present.
                if(m_SavedColumn.ContainsKey(m_CurrentRealPlugin))
                    m_SavedColumn.Remove(m_CurrentRealPlugin);

                ListsTypeMode<ListColumn> _listType = new ListsTypeMode<ListColumn>(m_Modele.DataClass.NbLevel, m_Modele.DataClass.DisplayMode);
                foreach (DictionaryEntry _dc in (Hashtable)m_Modele.DataClass)
                {
                    DataClassBase _subdataClass = (DataClassBase)_dc.Value;
                    // A clone is edited so that removing static columns does not change the live
                    // column list the grid displays.
                    ListColumn _listColumns = (ListColumn)_subdataClass.ColumnsList.Clone();
                    ListColumn _staticColumns = _subdataClass.GetStaticColumns();
                    // Static columns are removed by name, so only user-arranged columns are saved.
                    // Example: columns [Name, Duration, Thumb] with static [Thumb] save [Name,
                    // Duration].
                    _listColumns.RemoveAll(c => _staticColumns.Exists(sc => sc.Name.Equals(c.Name)));
                    _listType.Add(_listColumns);
                }
                m_SavedColumn.Add(m_CurrentRealPlugin, _listType);

                _layOutForm = new LayOutForm();
                // Tags are stored as strings keyed by metadata id: row height, display mode,
                // organisation GUID, virtual view and the visibility of the quick timecode panel.
                _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT, m_IpdGrid.RowHeight.ToString()));
                _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE, m_Modele.DataClass.DisplayMode.ToString()));
                _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_SAVED_ORGANISATION, m_GridGuid.ToString()));
                _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_SAVED_VIRTUAL_VIEW, m_CurrentVirtualPlugin.ToString()));
                _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_SAVED_QUICKFILTER_VISIBLE, pnlFiltersQuickTC.Visible.ToString()));

				_layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_SAVED_SEARCHCOLUMN, SearchOnAllColumns.ToString()));
				// Display mode and row height of other plugins are written only for those with a
				// saved entry in m_SavedColumn, so a plugin never shown since the last sleep adds
				// no tags.
				if(m_SavedColumn.ContainsKey(PluginGridType.log))
                {
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE_LOG, m_SavedColumn[PluginGridType.log].DisplayMode.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT_LOG, m_SavedColumn[PluginGridType.log].RowHeight.ToString()));
                }

                if (m_SavedColumn.ContainsKey(PluginGridType.Subclips))
                {
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE_SUBCLIP, m_SavedColumn[PluginGridType.Subclips].DisplayMode.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT_SUBCLIP, m_SavedColumn[PluginGridType.Subclips].RowHeight.ToString()));
                }

                if (m_SavedColumn.ContainsKey(PluginGridType.timeLine))
                {
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE_TIMELINE, m_SavedColumn[PluginGridType.timeLine].DisplayMode.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT_TIMELINE, m_SavedColumn[PluginGridType.timeLine].RowHeight.ToString()));
                }

                if (m_SavedColumn.ContainsKey(PluginGridType.timeLineSoloPlaylist))
                {
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE_TIMELINE_INSERT, m_SavedColumn[PluginGridType.timeLineSoloPlaylist].DisplayMode.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT_TIMELINE_INSERT, m_SavedColumn[PluginGridType.timeLineSoloPlaylist].RowHeight.ToString()));
                }

                if (m_SavedColumn.ContainsKey(PluginGridType.asset))
                {
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE_ASSET, m_SavedColumn[PluginGridType.asset].DisplayMode.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT_ASSET, m_SavedColumn[PluginGridType.asset].RowHeight.ToString()));
                }

                if (m_SavedColumn.ContainsKey(PluginGridType.AssetSoloPlaylist))
                {
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE_ASSET_INSERT, m_SavedColumn[PluginGridType.AssetSoloPlaylist].DisplayMode.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT_ASSET_INSERT, m_SavedColumn[PluginGridType.AssetSoloPlaylist].RowHeight.ToString()));
                }

				if(CurrentPlugin == PluginGridType.bin)
				{
				    // The bin type is written as its numeric byte value, not its name.
				    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_SAVED_BIN_TYPE, ((byte)m_BinType).ToString()));
				}
				// Saves the column organisation under the grid GUID written in the tags above, so
				// the layout can find it again through that GUID.
				SavedOrganisation(m_GridGuid);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType,_e);
            }
            return _layOutForm;
        }

        /// <summary>
        /// Generates a LayoutForm object with all the meta data and column structure 
        /// of the current state of the grid and returns it. 
        /// 
        /// A LayoutForm object is one of the two objects that are passed 
        /// through any trigger to any grid control.
        /// To be used when Saving data or doing an insert/save like operation.
        /// </summary>
        /// <returns>LayOutForm instance</returns>
        /// <param name="_layOutForm">The LayoutForm object to fill</param>
        public void GetLayout(LayOutForm _layOutForm)
        {
            // Variant that adds its tags to a form supplied by the caller, using the GRID2
            // metadata ids so they do not overwrite the tags of the grid written by the other
            // overload. It writes no per-plugin or bin tags and does nothing while no model is
            // loaded.
            try
            {
                if (m_Modele != null)
                {
                    // As in the other overload, the old snapshot for the current plugin is
                    // replaced, and static columns are left out of the saved copy.
                    if(m_SavedColumn.ContainsKey(m_CurrentRealPlugin))
                        m_SavedColumn.Remove(m_CurrentRealPlugin);

                    ListsTypeMode<ListColumn> _listType = new ListsTypeMode<ListColumn>(m_Modele.DataClass.NbLevel, m_Modele.DataClass.DisplayMode);
                    foreach (DictionaryEntry _dc in (Hashtable)m_Modele.DataClass)
                    {
                        DataClassBase _subdataClass = (DataClassBase)_dc.Value;
                        ListColumn _listColumns = (ListColumn)_subdataClass.ColumnsList.Clone();
                        ListColumn _staticColumns = _subdataClass.GetStaticColumns();
                        _listColumns.RemoveAll(c => _staticColumns.Exists(sc => sc.Name.Equals(c.Name)));
                        _listType.Add(_listColumns);
                    }
                    m_SavedColumn.Add(m_CurrentRealPlugin, _listType);

                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_ROW_HEIGHT_GRID2, m_IpdGrid.RowHeight.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_DISPLAY_MODE_GRID2, m_Modele.DataClass.DisplayMode.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag((int)_layOutForm.ID, (int)MetadataTagIds.META_SAVED_ORGANISATION_GRID2, m_GridGuid.ToString()));

                    SavedOrganisation(m_GridGuid);
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        #endregion
    }
}
