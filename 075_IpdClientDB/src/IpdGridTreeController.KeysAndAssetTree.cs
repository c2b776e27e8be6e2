/*
 * Handles Delete-key removal of the selected tree item, the bin context menu for editing, showing
 * and removing bin rules, and the lazy building of the asset branch of the tree. KeyUp asks
 * NodeSelected to describe the selected node in a hashtable, then sends the Delete key to
 * logsheet, bin or directory deletion depending on the returned grid type. The bin menu handler
 * works on the first selected bin ID, runs the rules dialog, and then saves the result through the
 * BinManager singleton and the grid view. RefreshAssetTree, ExpandAssetNode and CollapseAssetNode
 * keep the asset branch in the order XT nodes, then online, then offline file nodes, using "Query"
 * placeholder children so that a node without real content can still be expanded. Every handler
 * here catches its exceptions and logs them with m_LogType instead of letting them propagate.
 */
namespace IpdClientDB
{
    using JallaDex;
    using TORVOLINMessageBox;
    using RenlaNix;
    using IpdContextMenu;
    using BinManager;
    using CLog = Log.CLog;
    using ComponentManager;
    using Settings;

    using LorviDor;
    using IpdDataObject;
    using ScreenManager;
    using JalreDor;
    
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Controlleur pour la TreeView : va gérer les actions sur la TreeView et les notifications du module
    /// </summary>
    public partial class IpdGridTreeController : IDragDropProvider, IDisposable
    {
        #region Private methods

        /// <summary>
        /// Se produit lorsqu'un raccourci clavier a &#233;t&#233; enfonc&#233;.
        /// </summary>
        /// <param name="sender">Instance de l'event</param>
        /// <param name="e">Gestion de l'event</param>
        private void KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // NodeSelected fills this table with values that describe the selected node; the
            // branches below read only the "ID", "EventType", "BinType" and "Storage" keys from
            // it.
            Hashtable hashtable = null;
            CIPRemoteConstants.PluginGridType gridType = CIPRemoteConstants.PluginGridType.Unspecified;

            try
            {
                // With no selected node there is nothing to delete, so the key is ignored.
                if (m_View.SelectedNode != null)
                {
                    hashtable = new Hashtable();
                    // NodeSelected both returns the grid type of the node and fills the hashtable.
                    // The three blocks below are separate ifs, but at most one of them runs
                    // because gridType holds a single value. The table is built for every released
                    // key, even though only Delete leads to any action.
                    gridType = NodeSelected(m_View.SelectedNode as IpdGridTreeNode, hashtable);

                    //Suppression des logsheet
                    if (gridType == CIPRemoteConstants.PluginGridType.LogSheet)
                    {
                        // Both keys must be present. A logsheet node that lacks either key is
                        // skipped without any message.
                        if (hashtable.Contains("EventType") && hashtable.Contains("ID"))
                        {
                            int id = Convert.ToInt32(hashtable["ID"]);

                            // Only the Delete key acts. KeyValue is compared with Keys.Delete
                            // after that enum value is converted to Int64.
                            if (e.KeyValue == Convert.ToInt64(Keys.Delete))
                            {
                                // The node's EventType goes through int and then byte before it
                                // becomes the current logsheet type. This type is set before
                                // ICanDelete and Delete are called with the ID.
                                m_View.McLogsheets.CurrentLogsheetType = (CIPRemoteConstants.EventType)(byte)Convert.ToInt32(hashtable["EventType"]);

                                // The logsheet is deleted only when ICanDelete accepts the ID. A
                                // refusal ends the handler silently.
                                if (m_View.McLogsheets.ICanDelete(id))
                                {
                                    m_View.McLogsheets.Delete(id);
                                }
                            }
                        }
                    }

                    if (gridType == CIPRemoteConstants.PluginGridType.Bin)
                    {
                        if (hashtable.Contains("BinType") && hashtable.Contains("ID"))
                        {
                            int id = Convert.ToInt32(hashtable["ID"]);

                            if (e.KeyValue == Convert.ToInt64(System.Windows.Forms.Keys.Delete))
                            {
                                // IsRootNode is cleared and CurrentBinType is set from the node
                                // before ICanDeleteBin is called, so the check and the delete see
                                // these values. Delete runs only when the check passes.
                                m_View.m_mcBin.IsRootNode = false;
                                m_View.m_mcBin.CurrentBinType = (CIPRemoteConstants.BinType)(byte)System.Convert.ToInt32(hashtable["BinType"]);
                                if (m_View.m_mcBin.ICanDeleteBin(id))
                                {
                                    m_View.m_mcBin.Delete(id);
                                }
                            }
                        }
                    }

                    //Suppression des répertoires
                    if (gridType == CIPRemoteConstants.PluginGridType.Files)
                    {
                        if (hashtable.Contains("Storage") && hashtable.Contains("ID"))
                        {
                            int id = Convert.ToInt32(hashtable["ID"]);

                            if (e.KeyValue == Convert.ToInt64(System.Windows.Forms.Keys.Delete))
                            {
                                // The files control takes its target as a list of IDs, so the
                                // single selected directory is wrapped in a one-element list. The
                                // hierarchy is set to Asset before the delete.
                                List<int> idList = new List<int>();
                                idList.Add(id);
                                m_View.m_mcFiles.ListID = idList;
                                m_View.m_mcFiles.GridHierarchy = FilesTreeView.GridHierarchyType.Asset;

                                // A Directory object that holds only the ID is loaded from the
                                // database. If LoadFromDB returns false, DeleteDirectory is not
                                // called.
                                IpdDataObject.Directory directory = new IpdDataObject.Directory();
                                directory.ID.Value = id;

                                if (directory.LoadFromDB(true))
                                {
                                    m_View.m_mcFiles.DeleteDirectory(directory);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during lookup or deletion is logged and swallowed, so the key event
                // ends normally.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Méthode permettant de lancer away avant l'ouverture du menu contextuel.
        /// </summary>
        /// <param name="sender"></param>
        void m_mcBin_BeforeRefreshMenu(object sender)
        {
            try
            {
                // Copies the grid model's active-filter state into the bin control each time its
                // menu is about to be refreshed. The flag therefore matches the grid at the moment
                // the menu opens.
                m_View.m_mcBin.IsAnActiveFilter = m_GridView.Modele.IsAFilterIsActive();
            }
            catch (Exception ex)
            {
                // A failure here is logged and the menu refresh continues with the previous flag
                // value.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Gestion du menu contextuel
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Gestion de l'event</param>
        void m_mcBin_MenuClick(object sender, EventArgs e)
        {
            // Stays -1 until it is read from the bin control's first selected ID.
            int binID = -1;
            // Used only by the Show...WithBinRules items: it becomes true once the target grid is
            // in place, and only then are the saved bin filters applied.
            bool performRefresh = false;

            frmBinRules formBinRules = null;
            BinRules dsBinRules = null;
            BinRulesItem binRulesItem = null;

            CIPRemoteConstants.GridElementType filterType = CIPRemoteConstants.GridElementType.None;

            CIPRemoteConstants.PluginGridType pluginGridType = CIPRemoteConstants.PluginGridType.Unspecified;

            try
            {
                // Only events carrying a BinTreeView.MenuItem are handled. Any other EventArgs
                // leaves the method without doing anything.
                if (e is ContextMenuEventArgs<BinTreeView.MenuItem>)
                {
                    // Maps the grid's current real plugin to a plugin type and a filter element
                    // type. For example, AssetExtended gives PluginGridType.AssetExtended and
                    // GridElementType.AssetFull. Any other plugin leaves Unspecified and None.
                    switch (m_GridView.CurrentRealPlugin)
                    {
                        case CIPRemoteConstants.PluginGridType.Asset:
                            pluginGridType = CIPRemoteConstants.PluginGridType.Asset;
                            filterType = CIPRemoteConstants.GridElementType.Asset;
                            break;

                        case CIPRemoteConstants.PluginGridType.AssetExtended:
                            pluginGridType = CIPRemoteConstants.PluginGridType.AssetExtended;
                            filterType = CIPRemoteConstants.GridElementType.AssetFull;
                            break;

                        case CIPRemoteConstants.PluginGridType.Playlist:
                            pluginGridType = CIPRemoteConstants.PluginGridType.Playlist;
                            filterType = CIPRemoteConstants.GridElementType.Playlist;
                            break;

                        case CIPRemoteConstants.PluginGridType.Timeline:
                            pluginGridType = CIPRemoteConstants.PluginGridType.Timeline;
                            filterType = CIPRemoteConstants.GridElementType.TimeLine;
                            break;
                    }

                    //Test si un binrules est affecté au bac sélectionné
                    binID = m_View.m_mcBin.ListID[0];
                    // A null result means the bin has no rules yet. This later decides between
                    // creating the rules and updating or deleting them.
                    binRulesItem = global::BinManager.BinManager.Instance.ExistBinRules(binID);

                    switch ((BinTreeView.MenuItem)((ContextMenuEventArgs<BinTreeView.MenuItem>)e).MenuItem)
                    {
                        case BinTreeView.MenuItem.BinRules:
                        case BinTreeView.MenuItem.BinRulesQuery:
                        case BinTreeView.MenuItem.BinRulesAdd:

                            // The three rule items share one dialog; BinRulesAdd also fills it
                            // with the grid's current filter. The form is placed relative to the
                            // grid view before it is shown.
                            formBinRules = new frmBinRules();
                            formBinRules.BinPath = m_CurrentPathBinRules;
                            global::ScreenManager.ScreenManager.SetFormLocation(formBinRules, m_GridView);
                            dsBinRules = new BinRules();
                            dsBinRules.BinID.Value = binID;
                            // Stored rules are loaded only when they exist. Otherwise dsBinRules
                            // stays a new object that holds just the bin ID.
                            if (binRulesItem != null)
                            {
                                dsBinRules.LoadFromDB(false);
                            }

                            formBinRules.BinRulesItem = binRulesItem;
                            formBinRules.BinRules = dsBinRules;
                            if (((BinTreeView.MenuItem)((ContextMenuEventArgs<BinTreeView.MenuItem>)e).MenuItem) == BinTreeView.MenuItem.BinRulesAdd)
                            {
                                // For BinRulesAdd, the dialog receives a summary of the grid's
                                // current filter and the element type found by the first switch.
                                formBinRules.FilterCondition = m_GridView.FilterResume();
                                formBinRules.FilterType = filterType;

                                // The grid's quick text, quick timecode and SQL filter are copied
                                // into the fields for the current element type; AssetExtended uses
                                // the asset fields. With an Unspecified plugin, nothing is copied.
                                switch (pluginGridType)
                                {
                                    case CIPRemoteConstants.PluginGridType.Asset:
                                    case CIPRemoteConstants.PluginGridType.AssetExtended:
                                        dsBinRules.AssetQuickTextSearch.Value = m_GridView.QuickSearch.CurrentFilterText;
                                        dsBinRules.AssetQuickTCSearch.Value = m_GridView.QuickSearch.CurrentFilterTC;
                                        dsBinRules.AssetSQL.Value = m_GridView.Modele.FilterRequest;
                                        break;

                                    case CIPRemoteConstants.PluginGridType.Playlist:
                                        dsBinRules.PlaylistQuickTextSearch.Value = m_GridView.QuickSearch.CurrentFilterText;
                                        dsBinRules.PlaylistQuickTCSearch.Value = m_GridView.QuickSearch.CurrentFilterTC;
                                        dsBinRules.PlaylistSQL.Value = m_GridView.Modele.FilterRequest;
                                        break;

                                    case CIPRemoteConstants.PluginGridType.Timeline:
                                        dsBinRules.TimelineQuickTextSearch.Value = m_GridView.QuickSearch.CurrentFilterText;
                                        dsBinRules.TimelineQuickTCSearch.Value = m_GridView.QuickSearch.CurrentFilterTC;
                                        dsBinRules.TimelineSQL.Value = m_GridView.Modele.FilterRequest;
                                        break;
                                }
                            }
                            // ShowDialog blocks until the form closes. Nothing after it is saved
                            // or applied unless the result is OK.
                            formBinRules.ShowDialog();
                            if (formBinRules.DialogResult == DialogResult.OK)
                            {
                                // For BinRulesAdd, the grid state saved for this plugin, the
                                // BinRules origin and this bin is removed first, and then the
                                // current state is saved under the same key.
                                if (((BinTreeView.MenuItem)((ContextMenuEventArgs<BinTreeView.MenuItem>)e).MenuItem) == BinTreeView.MenuItem.BinRulesAdd)
                                {
                                    //Supprimer l'ancien filtre
                                    m_GridView.RemoveOnPlugin(pluginGridType, CIPRemoteConstants.ColumnSavedOrigin.BinRules, binID);

                                    //Ajouter le nouveau
                                    m_GridView.SaveOnPlugin(pluginGridType, CIPRemoteConstants.ColumnSavedOrigin.BinRules, binID);
                                }

                                // As in the playlist and timeline cases, clearing the asset
                                // filter applies whether or not rules already exist.
                                if (formBinRules.ClearAssetFilter)
                                {
                                    // Setting IsNull together with WasChanged marks each asset
                                    // field as changed to null. The asset grid state saved for
                                    // this bin under the BinRules origin is removed as well.
                                    dsBinRules.AssetSQL.IsNull = true;
                                    dsBinRules.AssetSQL.WasChanged = true;
                                    dsBinRules.AssetQuickTextSearch.IsNull = true;
                                    dsBinRules.AssetQuickTextSearch.WasChanged = true;
                                    dsBinRules.AssetQuickTCSearch.IsNull = true;
                                    dsBinRules.AssetQuickTCSearch.WasChanged = true;

                                    m_GridView.RemoveOnPlugin(CIPRemoteConstants.PluginGridType.Asset, CIPRemoteConstants.ColumnSavedOrigin.BinRules, binID);
                                }

                                // Same clearing for the playlist fields and the playlist grid
                                // state saved for this bin.
                                if (formBinRules.ClearPlaylistFilter)
                                {
                                    dsBinRules.PlaylistSQL.IsNull = true;
                                    dsBinRules.PlaylistSQL.WasChanged = true;
                                    dsBinRules.PlaylistQuickTextSearch.IsNull = true;
                                    dsBinRules.PlaylistQuickTextSearch.WasChanged = true;
                                    dsBinRules.PlaylistQuickTCSearch.IsNull = true;
                                    dsBinRules.PlaylistQuickTCSearch.WasChanged = true;

                                    m_GridView.RemoveOnPlugin(CIPRemoteConstants.PluginGridType.Playlist, CIPRemoteConstants.ColumnSavedOrigin.BinRules, binID);
                                }
                                // Same clearing for the timeline fields and the timeline grid
                                // state saved for this bin.
                                if (formBinRules.ClearTimelineFilter)
                                {
                                    dsBinRules.TimelineSQL.IsNull = true;
                                    dsBinRules.TimelineSQL.WasChanged = true;
                                    dsBinRules.TimelineQuickTextSearch.IsNull = true;
                                    dsBinRules.TimelineQuickTextSearch.WasChanged = true;
                                    dsBinRules.TimelineQuickTCSearch.IsNull = true;
                                    dsBinRules.TimelineQuickTCSearch.WasChanged = true;

                                    m_GridView.RemoveOnPlugin(CIPRemoteConstants.PluginGridType.Timeline, CIPRemoteConstants.ColumnSavedOrigin.BinRules, binID);
                                }

                                // Both flags hold the dialog's eBinRulesFilter values, which
                                // record which element types carry a filter and which carry
                                // post-processing.
                                dsBinRules.IsFilter.Value = formBinRules.IsContainFilter;
                                dsBinRules.IsPostProcess.Value = formBinRules.IsContainPostProcess;

                                // With no existing rules, they are created. With existing rules,
                                // they are updated if any filter or post-process remains and
                                // deleted otherwise, so emptying everything in the dialog removes
                                // the bin's rules.
                                if (binRulesItem == null)
                                {
                                    global::BinManager.BinManager.Instance.CreateBinRules(dsBinRules);
                                }
                                else
                                {
                                    if (formBinRules.IsContainFilter != eBinRulesFilter.None || formBinRules.IsContainPostProcess != eBinRulesFilter.None)
                                    {
                                        global::BinManager.BinManager.Instance.UpdateBinRules(dsBinRules);
                                    }
                                    else
                                    {
                                        global::BinManager.BinManager.Instance.DeleteBinRules(dsBinRules.BinID.Value);
                                    }
                                }

                                // IsContainFilter is tested as a bit mask, one bit per element
                                // type. Each type is applied only if its bit is set and its Apply
                                // flag was chosen in the dialog. When the rules were just deleted,
                                // IsContainFilter is None, so none of the three tests pass.
                                if ((((((byte)formBinRules.IsContainFilter) & ((byte)eBinRulesFilter.Asset)) == ((byte)eBinRulesFilter.Asset)) && formBinRules.ApplyAssetFilter))
                                {
                                    global::BinManager.BinManager.Instance.ApplyBinRules(dsBinRules.BinID.Value, CIPRemoteConstants.BinElemType.Asset);
                                }
                                if ((((((byte)formBinRules.IsContainFilter) & ((byte)eBinRulesFilter.Playlist)) == ((byte)eBinRulesFilter.Playlist)) && formBinRules.ApplyPlaylistFilter))
                                {
                                    global::BinManager.BinManager.Instance.ApplyBinRules(dsBinRules.BinID.Value, CIPRemoteConstants.BinElemType.PlayList);
                                }

                                if ((((((byte)formBinRules.IsContainFilter) & ((byte)eBinRulesFilter.Timeline)) == ((byte)eBinRulesFilter.Timeline)) && formBinRules.ApplyTimelineFilter))
                                {
                                    global::BinManager.BinManager.Instance.ApplyBinRules(dsBinRules.BinID.Value, CIPRemoteConstants.BinElemType.TimeLine);
                                }
                            }

                            break;

                        case BinTreeView.MenuItem.ShowAssetWithBinRules:
                        case BinTreeView.MenuItem.ShowPlaylistWithBinRules:
                        case BinTreeView.MenuItem.ShowTimelineWithBinRules:
                            {
                                // These defaults are used only if no menu case below matches.
                                // Nothing at all happens when the bin has no stored rules, because
                                // LoadFromDB then returns false.
                                var binElemType = CIPRemoteConstants.BinElemType.Asset;
                                var tempPluginGridType = CIPRemoteConstants.PluginGridType.Unspecified;

                                dsBinRules = new BinRules();
                                dsBinRules.BinID.Value = binID;

                                if (dsBinRules.LoadFromDB(false))
                                {
                                    // Maps the chosen item to the grid plugin to show and the bin
                                    // element type to use.
                                    switch ((BinTreeView.MenuItem)((ContextMenuEventArgs<BinTreeView.MenuItem>)e).MenuItem)
                                    {
                                        case BinTreeView.MenuItem.ShowAssetWithBinRules:
                                            tempPluginGridType = CIPRemoteConstants.PluginGridType.Asset;
                                            binElemType = CIPRemoteConstants.BinElemType.Asset;
                                            break;

                                        case BinTreeView.MenuItem.ShowPlaylistWithBinRules:
                                            tempPluginGridType = CIPRemoteConstants.PluginGridType.Playlist;
                                            binElemType = CIPRemoteConstants.BinElemType.PlayList;
                                            break;

                                        case BinTreeView.MenuItem.ShowTimelineWithBinRules:
                                            tempPluginGridType = CIPRemoteConstants.PluginGridType.Timeline;
                                            binElemType = CIPRemoteConstants.BinElemType.TimeLine;
                                            break;
                                    }
                                    //Passage à la bonne grid
                                    if (pluginGridType != tempPluginGridType)
                                    {
                                        //Cas des binsearch
                                        if (m_GridView.Modele.IsBin)
                                        {
                                            // When the grid model is showing a bin, it switches
                                            // its bin view to the element type instead of moving
                                            // to another tree node.
                                            m_GridView.ChangeBinView(binElemType);
                                            performRefresh = true;
                                        }
                                        else
                                        {
                                            //Binrules
                                            string typeToken = ((int)tempPluginGridType).ToString();

                                            // The list is emptied so that, after SelectNodeByTag,
                                            // its first entry is the node whose tag matches the
                                            // numeric plugin type, such as the integer value of
                                            // Playlist written as a string.
                                            m_View.NodeselectedList.Clear();

                                            //rechercher le node
                                            if (SelectNodeByTag(typeToken, m_View.Nodes))
                                            {
                                                // The found node goes through the normal selection
                                                // handling to change the grid. If no node matches
                                                // the tag, performRefresh stays false and no filter
                                                // is applied.
                                                NodeSelectedEvent(m_View.NodeselectedList[0] as IpdGridTreeNode);
                                                performRefresh = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The grid already shows the target plugin, so the filter
                                        // can be applied at once.
                                        performRefresh = true;
                                    }
                                    //application du filtre du bac
                                    if (performRefresh)
                                    {
                                        // Restores the quick text and timecode filters stored with
                                        // the rules for the target type. LoadOnPlugin then loads
                                        // the BinRules grid state saved for this bin.
                                        switch (tempPluginGridType)
                                        {
                                            case CIPRemoteConstants.PluginGridType.Asset:
                                                m_GridView.QuickSearch.CurrentFilterText = dsBinRules.AssetQuickTextSearch.Value;
                                                m_GridView.QuickSearch.CurrentFilterTC = dsBinRules.AssetQuickTCSearch.Value;
                                                break;

                                            case CIPRemoteConstants.PluginGridType.Playlist:
                                                m_GridView.QuickSearch.CurrentFilterText = dsBinRules.PlaylistQuickTextSearch.Value;
                                                m_GridView.QuickSearch.CurrentFilterTC = dsBinRules.PlaylistQuickTCSearch.Value;
                                                break;

                                            case CIPRemoteConstants.PluginGridType.Timeline:
                                                m_GridView.QuickSearch.CurrentFilterText = dsBinRules.TimelineQuickTextSearch.Value;
                                                m_GridView.QuickSearch.CurrentFilterTC = dsBinRules.TimelineQuickTCSearch.Value;
                                                break;
                                        }

                                        m_GridView.LoadOnPlugin(tempPluginGridType, CIPRemoteConstants.ColumnSavedOrigin.BinRules, binID, false);
                                    }
                                }
                            }

                            break;

                        case BinTreeView.MenuItem.BinRulesRemove:

                            // The confirmation text replaces "%1" with the bin's name from
                            // BinManager. The rules are deleted only on Yes; if GetBin returns
                            // null, the exception is logged.
                            if (ZensaRo.MessageBox.Show(m_View, JallaDex.RsxMgr.GetString("DBCLIENT_DEL_BINRULES").Replace("%1", global::BinManager.BinManager.Instance.GetBin(binID).Name.Value),
                                JallaDex.RsxMgr.GetString("DBCLIENT_DEL_BINRULES_TITLE"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                global::BinManager.BinManager.Instance.DeleteBinRules(binID);
                            }

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the menu handling, including an empty selection, is logged, and
                // the menu action ends without saving anything further.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Private methods

        #region Arborescence

        /// <summary>
        /// Met &#224; jour l'arborescence des Assets
        /// </summary>
        /// <param name="_NodeFather">IPDGridTreeNode - Node selectionn&#233;</param>
        private void RefreshAssetTree(IpdGridTreeNode _NodeFather)
        {
            // Index into the father's children. The steps below expect XT nodes first, then a
            // FileOnline node, then a FileOffline node directly after it.
            int i = 0;

            try
            {
                // When called off the UI thread, the call is sent to FormMatrix's thread and this
                // method runs again there with the same node. The current call does nothing more.
                if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    StaticMatrixFunction.FormMatrix.Invoke(new DelegateVoidWithIpdGridTreeNode(this.RefreshAssetTree), _NodeFather);
                }
                else
                {
                    // An expanded node is refreshed in place; a collapsed node is reset to a
                    // placeholder in the else branch.
                    if (_NodeFather.IsExpanded)
                    {
                        // The XT children are refreshed first, so the file nodes are looked for
                        // after them.
                        UpdateXTArborescence(_NodeFather, CIPRemoteConstants.PluginGridType.Asset);

                        // In the little setup only XT nodes are kept up to date, and the file
                        // nodes are not touched.
                        if (!IsLittleSetup())
                        {
                            if (_NodeFather.Nodes.Count > 0)
                            {
                                // Moves to the first FileOnline child. If there is none, i ends
                                // equal to Count.
                                while (i < _NodeFather.Nodes.Count && ((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType != ClientDBTreeNodeType.FileOnline)
                                {
                                    i++;
                                }
                            }

                            // The online node's children are handled in three ways: a placeholder
                            // is added when the node is empty and collapsed, the children are
                            // rebuilt from the online directory tree when it is expanded, and they
                            // are cleared when FileOnlineRoot is not to be displayed.
                            if (i < _NodeFather.Nodes.Count && ((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType == ClientDBTreeNodeType.FileOnline)
                            {
                                if (IsDisplayNode(CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOnlineRoot))
                                {
                                    if (_NodeFather.Nodes[i].Nodes.Count == 0)
                                    {
                                        if (_NodeFather.Nodes[i].IsExpanded)
                                            this.UpdateArborescence(SdtiNetworkClient.Instance.DirectoryTree.Root, _NodeFather.Nodes[i] as IpdGridTreeNode, CIPRemoteConstants.PluginGridType.Asset, true);
                                        else
                                            _NodeFather.Nodes[i].Nodes.Add(new IpdGridTreeNode("Query", CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOnlineRoot));
                                    }
                                    else if (_NodeFather.Nodes[i].IsExpanded)
                                    {
                                        this.UpdateArborescence(SdtiNetworkClient.Instance.DirectoryTree.Root, _NodeFather.Nodes[i] as IpdGridTreeNode, CIPRemoteConstants.PluginGridType.Asset, true);
                                    }
                                }
                                else if (_NodeFather.Nodes[i].Nodes.Count > 0)
                                {
                                    _NodeFather.Nodes[i].Nodes.Clear();
                                }
                            }

                            // Steps past the online slot to where the offline node should be. If
                            // no online node was found, i becomes Count+1, the offline test below
                            // fails, and CreateNodeNearLine adds an offline node.
                            i++;

                            // The offline node follows the same rules as the online one, but it
                            // uses DirectoryTreeOffline with false. It is created when missing and
                            // removed when it should not be displayed.
                            if (IsDisplayNode(CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOffline))
                            {
                                if (i < _NodeFather.Nodes.Count && ((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType == ClientDBTreeNodeType.FileOffline)
                                {
                                    if (IsDisplayNode(CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOfflineRoot))
                                    {
                                        if (_NodeFather.Nodes[i].Nodes.Count == 0)
                                        {
                                            if (_NodeFather.Nodes[i].IsExpanded)
                                                this.UpdateArborescence(SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, _NodeFather.Nodes[i] as IpdGridTreeNode, CIPRemoteConstants.PluginGridType.Asset, false);
                                            else
                                                _NodeFather.Nodes[i].Nodes.Add(new IpdGridTreeNode("Query", CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOfflineRoot));
                                        }
                                        else if (_NodeFather.Nodes[i].IsExpanded)
                                        {
                                            this.UpdateArborescence(SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, _NodeFather.Nodes[i] as IpdGridTreeNode, CIPRemoteConstants.PluginGridType.Asset, false);
                                        }
                                    }
                                    else if (_NodeFather.Nodes[i].Nodes.Count > 0)
                                    {
                                        _NodeFather.Nodes[i].Nodes.Clear();
                                    }
                                }
                                else
                                {
                                    // No FileOffline node at the expected position, so one is
                                    // created.
                                    CreateNodeNearLine(_NodeFather, CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOffline);
                                }

                                i++;
                            }
                            else if (i < _NodeFather.Nodes.Count && ((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType == ClientDBTreeNodeType.FileOffline)
                            {
                                // The offline node exists but should not be displayed, so it is
                                // removed.
                                _NodeFather.Nodes.RemoveAt(i);
                            }
                        }
                    }
                    else
                    {
                        //Pas de node ou root node supprimé ou le seul a tous supprimé
                        if (_NodeFather.Nodes.Count != 1)
                        {
                            // A collapsed node with exactly one child is left as it is. With zero
                            // or several children, for example three, they are all replaced by one
                            // "Query" placeholder so the node can still be expanded.
                            _NodeFather.Nodes.Clear();

                            // This reduces to: not the little setup, or XT nodes are to be
                            // displayed. In the little setup without XT nodes, the collapsed node
                            // is left with no children.
                            if (!IsLittleSetup() || (IsLittleSetup() && IsDisplayNode(CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.XT)))
                            {
                                _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.None));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while refreshing is logged, and the tree may stay partly updated.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Nourrit l'arborescence
        /// </summary>
        /// <param name="_NodeFather">Node cliqué</param>
        /// <param name="_Datas">Données contenu dans le node father</param>
        private void ExpandAssetNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    // Only level 0, the asset root, and level 1, its direct children, are filled
                    // here. Deeper levels are ignored.
                    switch (_NodeFather.Level)
                    {
                        case 0:

                            //remplissage XTNode
                            _NodeFather.Nodes.Clear();
                            // The root is rebuilt from scratch: XT nodes first, then, outside the
                            // little setup, the online node and, if m_ShowOffline is set, the
                            // offline node. This is the order RefreshAssetTree expects.
                            UpdateXTArborescence(_NodeFather, CIPRemoteConstants.PluginGridType.Asset);

                            if (!IsLittleSetup())
                            {
                                CreateNodeNearLine(_NodeFather, CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOnline);
                                if (m_ShowOffline)
                                {
                                    CreateNodeNearLine(_NodeFather, CIPRemoteConstants.PluginGridType.Asset, ClientDBTreeNodeType.FileOffline);
                                }
                            }

                            break;

                        case 1:
                            // At level 1, only file-server nodes are filled, and only when a file
                            // structure view is enabled. A tag containing "ONLINE" uses the online
                            // directory tree, and a tag containing "OFFLINE" uses the offline one.
                            if (_NodeFather.Tag.ToString().Contains(CIPRemoteConstants.StorageType.FileServer.ToString())
                                && m_ViewFileStructure != Settings.CSettingList.ViewFileStructure.None)
                            {
                                _NodeFather.Nodes.Clear();

                                if (_NodeFather.Tag.ToString().Contains("ONLINE"))
                                {
                                    this.UpdateArborescence(SdtiNetworkClient.Instance.DirectoryTree.Root, _NodeFather, CIPRemoteConstants.PluginGridType.Asset, true);
                                }
                                else if (_NodeFather.Tag.ToString().Contains("OFFLINE"))
                                {
                                    this.UpdateArborescence(SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, _NodeFather, CIPRemoteConstants.PluginGridType.Asset, false);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while expanding is logged, and the node keeps whatever children were
                // already added.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Supprime les nodes vide selon les types
        /// </summary>
        /// <param name="_NodeFather">Node cliqué</param>
        /// <param name="_Datas">Données contenu dans le node father</param>
        private void CollapseAssetNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    switch (_NodeFather.Level)
                    {
                        case 0:
                            // Collapsing the root drops all its children and leaves one
                            // placeholder, so the node can still be expanded. ExpandAssetNode
                            // clears and rebuilds level 0 anyway.
                            _NodeFather.Nodes.Clear();
                            _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                            break;

                        case 1:
                            // File-server children are always dropped. A placeholder is added back
                            // only when a file structure view is enabled, which is the same
                            // condition ExpandAssetNode uses to fill them.
                            if (_NodeFather.Tag.ToString().Contains(CIPRemoteConstants.StorageType.FileServer.ToString()))
                            {
                                _NodeFather.Nodes.Clear();

                                if (m_ViewFileStructure != Settings.CSettingList.ViewFileStructure.None)
                                {
                                    _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while collapsing is logged, and the node may be left without a
                // placeholder.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
