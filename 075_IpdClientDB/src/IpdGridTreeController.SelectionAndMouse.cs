/*
 * Handles selection, expand and collapse, mouse clicks and drag starts for the grid tree view,
 * which shows plugin nodes whose string tags are '#'-separated fields. Most handlers call
 * NodeSelected on a node with an empty Hashtable, then branch on the plugin type it returns,
 * reading keys such as "ID", "BinType", "EventType" or "TypePL" that it filled in. Selection
 * always goes through m_View.NodeselectedList first and m_View.SelectedNode second, so the custom
 * list and the TreeView selection stay in step. Right-click, double-click and drag set up the
 * view's context menus, open bins or logging, or start a drag through CDragDropManager. Every
 * method catches its own exceptions and logs them with CLog, so a failure returns the default
 * value and does not propagate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using RenlaNix;

using DragDropManager;
using IPClipManager;
using IpdContextMenu;
using IpdDataGridControl;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog.Log;
using JalreDor;
using PlayerControler;
using XFileManager;



namespace IpdClientDB {
    public partial class IpdGridTreeController : IDisposable, IDragDropProvider {

        #region Functions

        #region Select
        #region Node

        /// <summary>
        /// Searches _Nodes depth-first for the node whose tag string equals m_OldSelectedTagNode
        /// and selects it. A node whose tag only shares the first character with the sought tag is
        /// treated as a branch that may contain it, and the search goes into its children. Returns
        /// true when a node, or the fallback root, was selected. A null or empty collection returns
        /// false.
        /// </summary>
        internal bool SelectNodeByTag(string m_OldSelectedTagNode, TreeNodeCollection _Nodes)
        {
            // Set by the recursive call as well, so a match anywhere below stops every enclosing
            // loop.
            bool _ret = false;
            // Only a root node (Parent == null) can be stored here, so the fallback applies only
            // in the top-level call; in nested calls it stays null.
            TreeNode _ParentNode = null;

            try
            {
                if ( _Nodes != null && _Nodes.Count > 0 )
                {
                    for ( int i = 0; i < _Nodes.Count && !_ret; i++ )
                    {
                        // Exact match on the whole tag string, for example "0#12#1" against
                        // "0#12#1".
                        if ( _Nodes[i].Tag != null && _Nodes[i].Tag.ToString() == m_OldSelectedTagNode )
                        {
                            // Checked first so that a node already in the list is not cleared and
                            // re-added.
                            if ( !m_View.NodeselectedList.Contains( ( IpdGridTreeNode )_Nodes[i] ) )
                            {
                                // We don't select an already selected node but the treeview loses focus
                                m_View.NodeselectedList.Clear();
                                m_View.NodeselectedList.Add( ( IpdGridTreeNode )_Nodes[i] );

                                // Assigned after the list is rebuilt, because setting
                                // TreeView.SelectedNode raises the selection events and their
                                // handlers then see the updated list.
                                m_View.SelectedNode = _Nodes[i];
                            }
                            
                            // Counts as found even when the node was already selected, so the
                            // search stops.
                            _ret = true;

                        }
                        else if (   _Nodes[i].Tag != null
                                    && _Nodes[i].Tag.ToString().Length > 0
                                    && m_OldSelectedTagNode != null
                                    && m_OldSelectedTagNode.Length > 0
                                    && _Nodes[i].Tag.ToString()[0] == m_OldSelectedTagNode[0] )
                        {
                            //This node is the parent of the searched node
                            if ( _ParentNode == null && _Nodes[i].Parent == null )
                            {
                                // Keeps the first root node of the same first-character family as
                                // the fallback target. For example, sought "0#12#1" and root tag
                                // "0#..." both start with '0'.
                                _ParentNode = _Nodes[i];
                            }
                            // A single child named "Query" is the placeholder added by
                            // CreateNodeNearLine. Expanding raises OnBeforeExpand, which loads the
                            // real children before the recursive search reads them.
                            if ( _Nodes[i].Nodes.Count == 1 && ( ( IpdGridTreeNode )_Nodes[i].Nodes[0] ).Text == "Query" && !_Nodes[i].IsExpanded )
                            {
                                // Without this the recursion would only see the placeholder and
                                // could never reach the real children.
                                _Nodes[i].Expand();
                            }
                            if ( _Nodes[i].Nodes.Count > 0 )
                            {
                                // Recurses into the children. Its result replaces _ret, so a miss
                                // leaves the loop going on to the next sibling.
                                _ret = SelectNodeByTag( m_OldSelectedTagNode, _Nodes[i].Nodes );
                                if ( _ret )
                                {
                                    // Expands each ancestor on the way back up so that the found
                                    // node is visible.
                                    _Nodes[i].Expand();
                                }
                            }
                        }
                    }
                    //If the node with the saved tag was not found select the parent node
                    if ( !_ret && _ParentNode != null )
                    {
                        // Fallback when no exact tag matched: the first matching root node gets
                        // selected instead. Rebuilding the list before assigning SelectedNode
                        // keeps the same order as the direct match.
                        m_View.NodeselectedList.Clear();
                        m_View.NodeselectedList.Add( ( IpdGridTreeNode )_ParentNode );

                        m_View.SelectedNode = _ParentNode;
                        _ret = true;
                    }
                }

            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }

            // False on an empty collection, when nothing matched and there is no root fallback, or
            // after a logged exception.
            return _ret;
        }

        /// <summary>
        /// This function retreive the Directory linked to the node.
        /// </summary>
        /// <param name="_Node"></param>
        /// <returns>The linked Directory</returns>
        private Directory GetDirectoryByNode(IpdGridTreeNode _Node)
        {
            // Stays null unless the tag parses and the directory is found.
            Directory _Directory = null;
            string[] _tabstring = null;

            try
            {
                // Nodes without a tag have no linked directory and return null.
                if ( _Node != null && _Node.Tag != null )
                {
                    //Cut the string tag
                    _tabstring = _Node.Tag.ToString().Split( '#' );
                    // Only tags of exactly four '#'-separated fields are used: the first is the
                    // numeric plugin type and the fourth the directory ID. For example, "<MEDIA
                    // value>#a#b#37" looks up directory 37.
                    if ( _tabstring != null && _tabstring.Length == 4 )
                    {
                        // Compares the first field with the integer value of the enum as text, so
                        // only MATERIAL, LIST and MEDIA tags resolve to a directory.
                        if (    _tabstring[0]
                            == ( ( int )CIPRemoteConstants.PluginGridType.MATERIAL ).ToString()
                            || _tabstring[0]
                            == ( ( int )CIPRemoteConstants.PluginGridType.LIST ).ToString()
                            || _tabstring[0]
                            == ( ( int )CIPRemoteConstants.PluginGridType.MEDIA ).ToString()
                                    )
                        {
                            // A fourth field that is not a number makes Convert.ToInt32 throw.
                            // That exception is logged and null is returned.
                            _Directory = SdtiNetworkClient.Instance.DirectoryTree.Find( Convert.ToInt32( _tabstring[3] ) );
                                
                        }
                    }
                }
           
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }

            return _Directory;
        }


        /// <summary>
        /// This function retreive the Directory linked to the node on the Off Line DataBase
        /// </summary>
        /// <param name="_Node"></param>
        /// <returns>The linked Directory</returns>
        private Directory GetDirectoryOfflineByNode(IpdGridTreeNode _Node)
        {
            // Same parsing as GetDirectoryByNode, but the lookup uses the offline directory tree.
            Directory _Directory = null;
            string[] _tabstring = null;

            try
            {
                if ( _Node != null && _Node.Tag != null )
                {
                    //Cut the string tag
                    _tabstring = _Node.Tag.ToString().Split( '#' );
                    // Needs the same four-field tag layout, with the directory ID in the last
                    // field.
                    if ( _tabstring != null && _tabstring.Length == 4 )
                    {
                        if (    _tabstring[0]
                            == ( ( int )CIPRemoteConstants.PluginGridType.MATERIAL ).ToString()
                            || _tabstring[0]
                            == ( ( int )CIPRemoteConstants.PluginGridType.LIST ).ToString()
                            || _tabstring[0]
                            == ( ( int )CIPRemoteConstants.PluginGridType.MEDIA ).ToString()
                                    )
                        {
                            // Searches DirectoryTreeOffline instead of DirectoryTree; everything
                            // else matches the online version.
                            _Directory = SdtiNetworkClient.Instance.DirectoryTreeOffline.Find( Convert.ToInt32( _tabstring[3] ) );

                        }
                    }
                }

            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }

            return _Directory;
        }


        /// <summary>
        /// Builds a slash-separated path of trimmed node texts from the root down to _Node, with a
        /// trailing slash. For example, root "Bins" with child " Rushes " gives "Bins/Rushes/". A
        /// null node gives "".
        /// </summary>
        private string GetPath(TreeNode _Node)
        {
            string _path = "";
            try
            {
                if (_Node != null)
                {
                
                    if (_Node.Parent != null)
                    {
                        // Recursing on the parent first puts the ancestors' texts before this
                        // node's text.
                        _path = GetPath(_Node.Parent);
                    }
                    // Trims the node text so that padding used for display does not end up in the
                    // path.
                    _path = _path + _Node.Text.Trim() + "/";
                }
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
            return _path;
        }

        /// <summary>
        /// Adds a nearline child under _Father whose tag extends the father's tag. For example,
        /// father tag "X#Y" with FileOnline gives "X#Y#NEARLINE#ONLINE". The added fields later
        /// tell the ONLINE and OFFLINE nearline nodes apart.
        /// </summary>
        private void CreateNodeNearLine(IpdGridTreeNode _Father, CIPRemoteConstants.PluginGridType _Plugin, ClientDBTreeNodeType _Type)
        {
            IpdGridTreeNode _Node = null;

            try
            {
                _Node = new IpdGridTreeNode( _Plugin, _Type );
                // Enum ToString gives the member name, so the appended field is the text
                // "NEARLINE", not a number. A null _Father or father tag throws, and the exception
                // is logged.
                _Node.Tag = _Father.Tag.ToString() + "#" + CIPRemoteConstants.StorageType.NEARLINE.ToString();

                // Types other than FileOnline and FileOffline keep an empty text and only the
                // NEARLINE field.
                switch ( _Type )
                {
                    case ClientDBTreeNodeType.FileOnline:
                        _Node.Text = JallaDex.JallaDex.RsxMgr.GetString( "DBCLIENT_ONLINE_NEAR_LINE" );
                        _Node.Tag = _Node.Tag.ToString() + "#ONLINE";
                        break;
                    case ClientDBTreeNodeType.FileOffline:
                        _Node.Text = JallaDex.JallaDex.RsxMgr.GetString( "DBCLIENT_OFFLINE_NEAR_LINE" );
                        _Node.Tag = _Node.Tag.ToString() + "#OFFLINE";
                        break;
                }

                // The node is attached before its placeholder child is added, so it is in the tree
                // even if the placeholder step fails.
                _Father.Nodes.Add( _Node );

                // With the file structure view switched off the node gets no "Query" child and so
                // cannot be expanded.
                if ( m_ViewFileStructure != Settings.CSettingList.ViewFileStructure.None )
                {
                    // Lazy-load placeholder. SelectNodeByTag checks for this exact "Query" text to
                    // know it must expand the node before searching it.
                    _Node.Nodes.Add( new IpdGridTreeNode( "Query", _Plugin, ClientDBTreeNodeType.None ) );
                }
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Maps the grid's current plugin to the plugin used for bin menus. MEDIA, PLAYLIST, LIST
        /// and TIMELINE map to themselves, and any other plugin gives NONE.
        /// </summary>
        public CIPRemoteConstants.PluginGridType GetGridPluginBin()
        {
            CIPRemoteConstants.PluginGridType _PluginGridBin = CIPRemoteConstants.PluginGridType.NONE;

            try
            {
                // Reads m_GridView.CurrentPlugin, not CurrentRealPlugin, which MouseClick and
                // DoubleClick use for the bin element type.
                switch (m_GridView.CurrentPlugin)
                {
                    case CIPRemoteConstants.PluginGridType.MEDIA:
                        _PluginGridBin = CIPRemoteConstants.PluginGridType.MEDIA;
                        break;
                    case CIPRemoteConstants.PluginGridType.PLAYLIST:
                        _PluginGridBin = CIPRemoteConstants.PluginGridType.PLAYLIST;
                        break;
                    case CIPRemoteConstants.PluginGridType.LIST:
                        _PluginGridBin = CIPRemoteConstants.PluginGridType.LIST;
                        break;
                    case CIPRemoteConstants.PluginGridType.TIMELINE:
                        _PluginGridBin = CIPRemoteConstants.PluginGridType.TIMELINE;
                        break;


                }
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }

            return _PluginGridBin;
        }
        #endregion


        #region Public functions

        /// <summary>
        /// Records which bin should be selected after the refresh, using the
        /// "0#&lt;ID&gt;#&lt;type&gt;" tag layout. For example, bin ID 12 of type value 1 gives
        /// "0#12#1". A null bin does nothing.
        /// </summary>
        internal void SelectBin(Bin _bin)
        {
            try
            {
                if ( _bin != null )
                {
                    // The bin type enum is cast to int so the tag holds its number, not its name.
                    m_OldSelectedTagNode = string.Format( "0#{0}#{1}", _bin.ID.Value, ( int )_bin.Type.Value );
                    // The tag has to be stored before the refresh so that it is in place when
                    // selection is restored.
                    RefreshAssetMode( false );
                }
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Makes _Node the only selected node. The custom list is rebuilt before SelectedNode is
        /// set, because the TreeView selection events fire on that assignment.
        /// </summary>
        internal void SelectNode(IpdGridTreeNode _Node)
        {
            try
            {
                
                m_View.NodeselectedList.Clear();
                m_View.NodeselectedList.Add(_Node);              
                m_View.SelectedNode = _Node;
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }

        }

        /// <summary>
        /// Selects the first root node whose PluginType equals _Plugin, or the first root node when
        /// none matches. An empty tree makes Nodes[0] throw, and the exception is logged.
        /// </summary>
        internal bool SelectRootNode(CIPRemoteConstants.PluginGridType _Plugin)
        {
            bool _ret = false;
            IpdGridTreeNode _Node = null;

            try
            {
                // Default used when the loop finds no root node of the requested plugin.
                _Node = ( IpdGridTreeNode )m_View.Nodes[0];
                for ( int i = 0; i < m_View.Nodes.Count; i++ )
                {
                    if ( ( ( IpdGridTreeNode )m_View.Nodes[i] ).PluginType == _Plugin )
                    {
                        _Node = ( IpdGridTreeNode )m_View.Nodes[i];
                        break;
                    }
                }

                SelectNode(_Node);
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }

            return _ret;
        }
        #endregion



        /// <summary>
        /// Reports whether _MaybeSon is somewhere below _Father. Nodes of different plugin types,
        /// or a candidate that is not deeper, are never descendants. A null argument throws, the
        /// exception is logged, and the result is false.
        /// </summary>
        internal bool IsSonNodeOf(IpdGridTreeNode _Father, IpdGridTreeNode _MaybeSon)
        {
            bool _ret = false;

            try
            {
                if ( _Father.PluginType == _MaybeSon.PluginType )
                {
                    // Comparing TreeNode.Level rules out siblings and ancestors before any walk of
                    // the children.
                    if ( _Father.Level < _MaybeSon.Level )
                    {
                        // Fast path for a direct child or grandchild, where the candidate's parent
                        // is a direct child.
                        if ( _Father.Nodes.Contains( _MaybeSon ) || _Father.Nodes.Contains( _MaybeSon.Parent ) )
                        {
                            _ret = true;
                        }
                        else
                        {
                            // Otherwise checks each child subtree against the candidate's parent.
                            // This walks the candidate up one level per recursion until one of the
                            // cases above holds or the levels no longer allow it.
                            for ( int i = 0; i < _Father.Nodes.Count && !_ret; i++ )
                            {
                                if ( _Father.Nodes[i] == _MaybeSon.Parent || IsSonNodeOf( ( IpdGridTreeNode )_Father.Nodes[i], ( IpdGridTreeNode )_MaybeSon.Parent ) )
                                    _ret = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }

            return _ret;
        }
        #endregion


        #region events
        #region treeview events
        /// <summary>
        /// Before a node expands, NodeSelected gives its plugin type and fills _DataObject with its
        /// data, and the matching Expand method for that plugin gets both. Plugin types without a
        /// case expand with no extra work.
        /// </summary>
        void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                IpdGridTreeNode _SelectedNode = ( IpdGridTreeNode )e.Node;


                // A fresh table for each event, so no keys carry over from an earlier node.
                Hashtable _DataObject = new Hashtable();


                switch ( NodeSelected( _SelectedNode, _DataObject ) )
                {
                    case CIPRemoteConstants.PluginGridType.BIN:
                        ExpandBinNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.PLAYLIST:
                        ExpandPlayListsNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.LIST:
                        ExpandAssetItemNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.LOG:
                        ExpandLogNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.MEDIA:
                        ExpandAssetNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.TIMELINE:
                        ExpandTimeLineNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.MATERIAL:
                        ExpandMediaNode( _SelectedNode, _DataObject );
                        break;
                }
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Before a node collapses, the selection is moved out of the hidden part, then the
        /// matching Collapse method for the node's plugin type is called.
        /// </summary>
        private void OnbeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                IpdGridTreeNode _SelectedNode = ( IpdGridTreeNode )e.Node;

                // If the selected node is inside the collapsing branch, the branch itself is
                // selected, so the selection does not stay on a node that is about to be hidden.
                if ( IsSonNodeOf( _SelectedNode, ( IpdGridTreeNode )m_View.SelectedNode ) )
                {
                    SelectNode( _SelectedNode );
                }

                Hashtable _DataObject = new Hashtable();

                switch ( NodeSelected( _SelectedNode, _DataObject ) )
                {
                    case CIPRemoteConstants.PluginGridType.BIN:
                        CollapseBinNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.PLAYLIST:
                        CollapsePlayListsNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.LIST:
                        CollapseAssetItemNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.LOG:
                        CollapseLogNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.MEDIA:
                        CollapseAssetNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.TIMELINE:
                        CollapseTimeLineNode( _SelectedNode, _DataObject );
                        break;
                    case CIPRemoteConstants.PluginGridType.MATERIAL:
                        CollapseMediaNode( _SelectedNode, _DataObject );
                        break;
                }

            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// right click
        /// </summary>
        private void MouseClick(object sender, MouseEventArgs e)
        {
            // Handles a click in the tree. On a right-click, the context menu for the clicked
            // node's plugin type is set up from its NodeSelected data and shown at the pointer.
            Hashtable _DataObject = null;

            IpdGridTreeNode _SelectedNode = null;
            CIPRemoteConstants.PluginGridType _PluginGridType = CIPRemoteConstants.PluginGridType.NONE;

            try
            {
                _DataObject = new Hashtable();
                // The node under the pointer, which can differ from the selected node.
                // NodeSelected runs for every button, but only the right button leads on to a
                // menu.
                _SelectedNode = ( IpdGridTreeNode )m_View.GetNodeAt( e.Location );
                _PluginGridType = NodeSelected( _SelectedNode, _DataObject );

                if ( e.Button == MouseButtons.Right )
                {
                    // Menus are shown only when the event comes from an IpdGridTreeView.
                    if ( sender is IpdGridTreeView )
                    {
                        switch ( _PluginGridType )
                        {
                            case CIPRemoteConstants.PluginGridType.MEDIA:
                                // Only directory nodes, whose tag contains "Directory#", get the
                                // files menu. Other MEDIA nodes show no menu.
                                if ( _SelectedNode.Tag.ToString().Contains( "Directory#" ) )
                                {
                                    Directory _Directory = new Directory();
                                    
                                    _Directory.ID.Value = Convert.ToInt32( _DataObject[(object)"ID"] );
                                    // The directory is loaded by the ID from the node data, and
                                    // the menu is shown only when the load succeeds and the
                                    // directory is online.
                                    if ( _Directory.LoadFromDB(false) && _Directory.IsOnline)
                                    {
                                        m_View.m_mcFiles.ListID = (new List<int>(new int[] { _Directory.ID.Value }));
                                        // TreeNode hierarchy here, while the MATERIAL case below
                                        // uses Other for the same menu.
                                        m_View.m_mcFiles.GridHierarchy = FilesTreeView.GridHierarchyType.TreeNode;

                                        m_View.m_mcFiles.Show(m_View, e.Location);

                                        // ActivatedNode is stored only when a menu was actually
                                        // shown.
                                        m_View.ActivatedNode = _SelectedNode;
                                    }
                                    
                                }

                                break;
                            case CIPRemoteConstants.PluginGridType.LOG:
                                if ( _DataObject.Contains( (object)"EventType" ) )
                                {
                                    // The stored event type goes through int and then byte before
                                    // the enum cast. Without the key the logsheet type falls back
                                    // to NONE.
                                    m_View.McLogsheets.CurrentLogsheetType = ( CIPRemoteConstants.EventType )( byte )Convert.ToInt32( _DataObject[(object)"EventType"] );
                                }
                                else
                                {
                                    m_View.McLogsheets.CurrentLogsheetType = CIPRemoteConstants.EventType.NONE;
                                }

                                if ( _DataObject.Contains( (object)"ID" ) )
                                {
                                    // A single-element ID list, or null when the node carries no
                                    // ID, for example a group node.
                                    m_View.McLogsheets.ListID = new List<int>( new int[] { Convert.ToInt32( _DataObject[(object)"ID"] ) } );
                                }
                                else
                                {
                                    m_View.McLogsheets.ListID = null;
                                }
                                m_View.McLogsheets.Show( m_View, e.Location );

                                m_View.ActivatedNode = _SelectedNode;
                                break;
                            case CIPRemoteConstants.PluginGridType.BIN:
                                // The bin menu's plugin comes from the grid's current plugin
                                // through GetGridPluginBin, not from the clicked node.
                                m_View.m_mcBin.CurrentPlugin = GetGridPluginBin();

                                if ( _DataObject.Contains( (object)"BinType" ) )
                                {
                                    // Missing BinType defaults to FILE.
                                    m_View.m_mcBin.CurrentBinType = ( CIPRemoteConstants.BinType )( byte )Convert.ToInt32( _DataObject[(object)"BinType"] );
                                }
                                else
                                {
                                    m_View.m_mcBin.CurrentBinType = CIPRemoteConstants.BinType.FILE;
                                }

                                if ( _DataObject.Contains((object) "ID" ) )
                                {
                                    int _BinID = Convert.ToInt32( _DataObject[(object)"ID"] );
                                    m_View.m_mcBin.ListID = new List<int>( new int[] { _BinID } );

                                    // The element type is only updated when the grid model is a
                                    // bin. MEDIA, PLAYLIST and TIMELINE map to ASSET, PLAYLIST and
                                    // TIMELINE, and any other real plugin keeps the menu's current
                                    // value.
                                    if ( m_GridView.Modele.IsBin )
                                    {
                                        // if we are on a file or if we are on a media bin
                                        if (m_GridView.CurrentRealPlugin == CIPRemoteConstants.PluginGridType.MEDIA )
                                        {
                                            m_View.m_mcBin.BinElemType = CIPRemoteConstants.BinElemType.ASSET;
                                        }
                                        else if (m_GridView.CurrentRealPlugin == CIPRemoteConstants.PluginGridType.PLAYLIST )
                                        {
                                            m_View.m_mcBin.BinElemType = CIPRemoteConstants.BinElemType.PLAYLIST;
                                        }
                                        // if we are on a timeline or if we are on an timeline bin
                                        else if ( m_GridView.CurrentRealPlugin == CIPRemoteConstants.PluginGridType.TIMELINE )
                                        {
                                            m_View.m_mcBin.BinElemType = CIPRemoteConstants.BinElemType.TIMELINE;
                                        }
                                    }

                                    // A bin ID of zero or less marks the root entry. For example,
                                    // ID 0 sets IsRootNode true and ID 5 sets it false.
                                    if ( _BinID <= 0 )
                                        m_View.m_mcBin.IsRootNode = true;
                                    else
                                        m_View.m_mcBin.IsRootNode = false;
                                }
                                else
                                {
                                    // With no ID the menu gets no list and is not treated as the
                                    // root.
                                    m_View.m_mcBin.ListID = null;
                                    m_View.m_mcBin.IsRootNode = false;
                                }
                                m_View.m_mcBin.Show(m_View, e.Location);

                                m_View.ActivatedNode = _SelectedNode;

                                break;
                            case CIPRemoteConstants.PluginGridType.PLAYLIST:
                                // The playlist menu always opens in root mode with no ID list,
                                // from the playlist bin origin.
                                m_View.m_mcPlayList.IsRootNode = true;
                                m_View.m_mcPlayList.ListID = null;
                                m_View.m_mcPlayList.Origin = PlayListTreeView.ContextMenuOrigin.PLAYLIST_BIN;
                                m_View.m_mcPlayList.PlaylistType = PlayListTreeView.PLType.ALL;

                                

                                // XT and Page are cleared on every open, so values from an earlier
                                // node do not carry over when the new node has none.
                                m_View.m_mcPlayList.XT = "";
                                m_View.m_mcPlayList.Page = "";

                                // "ONLINE" gives ONLINE, any other TypePL value gives OFFLINE, and
                                // a node without TypePL also gives ONLINE. The default of ALL set
                                // above is always replaced.
                                if ( _DataObject.Contains( (object)"TypePL" ) )
                                {
                                    if ( _DataObject[(object)"TypePL"].ToString() == "ONLINE" )
                                    {
                                        m_View.m_mcPlayList.PlaylistType = PlayListTreeView.PLType.ONLINE;

                                        if ( _DataObject.Contains( (object)"XT" ) )
                                        {
                                            // Page is read only when XT is present, so a Page
                                            // without an XT is ignored.
                                            m_View.m_mcPlayList.XT = _DataObject[(object)"XT"].ToString();

                                            if ( _DataObject.Contains( (object)"Page" ) )
                                            {
                                                m_View.m_mcPlayList.Page = _DataObject[(object)"Page"].ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        m_View.m_mcPlayList.PlaylistType = PlayListTreeView.PLType.OFFLINE;
                                    }
                                }
                                else
                                {
                                    m_View.m_mcPlayList.PlaylistType = PlayListTreeView.PLType.ONLINE;
                                }

                                m_View.m_mcPlayList.Show( m_View, e.Location );

                                m_View.ActivatedNode = _SelectedNode;
                                break;
                            case CIPRemoteConstants.PluginGridType.MATERIAL:
                                // Same directory check and online test as the MEDIA case, but with
                                // the Other grid hierarchy.
                                if (_SelectedNode.Tag.ToString().Contains("Directory#"))
                                {
                                    Directory _Directory = new Directory();

                                    _Directory.ID.Value = Convert.ToInt32(_DataObject[(object)"ID"]);
                                    if (_Directory.LoadFromDB(false) && _Directory.IsOnline)
                                    {
                                        
                                        m_View.m_mcFiles.ListID = (new List<int>(new int[] { _Directory.ID.Value }));
                                        m_View.m_mcFiles.GridHierarchy = FilesTreeView.GridHierarchyType.Other;

                                        m_View.m_mcFiles.Show(m_View, e.Location);

                                        m_View.ActivatedNode = _SelectedNode;
                                    }
                                }

                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }


        /// <summary>
        /// double click
        /// </summary>
        private void DoubleClick(object sender, EventArgs e)
        {
            // Handles a double-click by acting on the first node in the selection list, but only
            // when that node is also the one under the pointer.
            Hashtable _DataObject = new Hashtable();
            CIPRemoteConstants.PluginGridType _PluginGridType = CIPRemoteConstants.PluginGridType.NONE;
            try
            {

                // Uses the first entry of the custom selection list. An empty list throws on index
                // 0, and the exception is logged.
                _PluginGridType = NodeSelected( ( IpdGridTreeNode )m_View.NodeselectedList[0], _DataObject );

                // The cast assumes a MouseEventArgs. Other event arguments throw, and the
                // exception is logged.
                TreeNode _TreeNode = m_View.GetNodeAt( ( ( MouseEventArgs )e ).Location );

                // Reference comparison, so a double-click on empty space or on another node does
                // nothing.
                if ( _TreeNode == m_View.NodeselectedList[0] )
                {
                    switch ( _PluginGridType )
                    {
                        // These plugin types fall through to a break and do nothing on a
                        // double-click.
                        case CIPRemoteConstants.PluginGridType.PLAYLIST:
                        case CIPRemoteConstants.PluginGridType.MEDIA:
                        case CIPRemoteConstants.PluginGridType.LIST:
                        case CIPRemoteConstants.PluginGridType.LOGIN:
                        case CIPRemoteConstants.PluginGridType.TIMELINE:
                            break;
                        case CIPRemoteConstants.PluginGridType.BIN:
                            // The bin opens only if the node has an ID and the bin menu's
                            // ICanOpenBin accepts it.
                            if (    _DataObject.ContainsKey( (object)"ID" )
                                    && m_View.m_mcBin.ICanOpenBin( Convert.ToInt32( _DataObject[(object)"ID"] ) ) )
                            {
                                // Sets the bin element type the same way MouseClick does, before
                                // OpenBin runs.
                                if ( m_GridView.Modele.IsBin )
                                {
                                    if ( m_GridView.CurrentRealPlugin == CIPRemoteConstants.PluginGridType.MEDIA )
                                    {
                                        m_View.m_mcBin.BinElemType = CIPRemoteConstants.BinElemType.ASSET;
                                    }
                                    else if ( m_GridView.CurrentRealPlugin == CIPRemoteConstants.PluginGridType.PLAYLIST )
                                    {
                                        m_View.m_mcBin.BinElemType = CIPRemoteConstants.BinElemType.PLAYLIST;
                                    }
                                    // if we are on a timeline or if we are on an timeline bin
                                    else if ( m_GridView.CurrentRealPlugin == CIPRemoteConstants.PluginGridType.TIMELINE )
                                    {
                                        m_View.m_mcBin.BinElemType = CIPRemoteConstants.BinElemType.TIMELINE;
                                    }
                                }
                                m_View.m_mcBin.OpenBin( Convert.ToInt32( _DataObject[(object)"ID"] ) );
                            }
                            break;
                        case CIPRemoteConstants.PluginGridType.LOG:
                            // Needs both EventType and ID. Only the LOGGING event type opens, with
                            // its value compared as text against the enum's integer value.
                            if ( _DataObject.ContainsKey( (object)"EventType" ) && _DataObject.ContainsKey( (object)"ID" ) )
                            {
                                if ( _DataObject[(object)"EventType"].ToString() ==
                                ( ( int )CIPRemoteConstants.EventType.LOGGING ).ToString() )
                                {
                                    StaticMatrixFunction.matrix.DoOpenLogging( Convert.ToInt32( _DataObject[(object)"ID"] ) );
                                }
                            }
                            break;
                    }
                }

            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }


        /// <summary>
        /// On a right-click, stores the slash path of the node under the pointer in
        /// m_CurrentPathBinRules. A click on empty space stores "", because GetPath returns "" for
        /// null.
        /// </summary>
        private void Click(object sender, EventArgs e)
        {
            try
            {
                if(((MouseEventArgs)e).Button==MouseButtons.Right)
                    m_CurrentPathBinRules=GetPath(m_View.GetNodeAt( ( ( MouseEventArgs )e ).Location ));
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }

        #endregion



        /// <summary>
        /// Cancels every selection change while the view is loading its layout, so the selection is
        /// kept as it is during that time.
        /// </summary>
        private void BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if ( m_View.LayoutLoading == true )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Passes each completed selection to NodeSelectedEvent. Any exception it throws is logged
        /// here.
        /// </summary>
        private void AfterSelect( object sender, TreeViewEventArgs e )
        {
            try
            {
                NodeSelectedEvent(( IpdGridTreeNode )e.Node);
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Resets the drag-and-drop provider IDs to -1, the value used here for "no value".
        /// </summary>
        private void ClearDDVariables()
        {
            try
            {
                m_DDProvider_LogID = -1;
                m_DDProvider_LogDirectoryID = -1;

                m_DDProvider_LogID = -1;
                m_DDProvider_LogDirectoryID = -1;

                m_DDProvider_BinID = -1;
                m_DDProvider_BinDirectoryID = -1;

                m_DDProvider_NearlineDirectoryID = -1;
                m_DDProvider_MediaDirectoryID = -1;
                m_DDProvider_XTNetwork = -1;
                m_DDProvider_XTID = -1;
                m_DDProvider_XTPage = -1;
                m_DDProvider_XTBank = -1;
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// This function initiate a Drag&Drop for the selected node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts a drag for the dragged node when it is a log or bin with a positive ID, using
            // DragDropEffects.Move. Other plugin types clear the manager's current exchange
            // objects.
            Hashtable _DataObject = null;
            CExchangeObject _ExchangeObject = null;
            CExchangeObjects _ExchangeObjects = null ;
            CIPRemoteConstants.PluginGridType _PluginGridType = CIPRemoteConstants.PluginGridType.NONE;
            try
            {
                _DataObject = new Hashtable();
                // Uses e.Item, the node being dragged, which need not be the selected node.
                _PluginGridType = NodeSelected( ( IpdGridTreeNode )e.Item, _DataObject );

                // NONE from NodeSelected means nothing can be dragged, and the manager is left as
                // it is.
                if ( _PluginGridType != CIPRemoteConstants.PluginGridType.NONE )
                {
                    // The collection is created with m_View as its argument, the same control that
                    // DoDragDrop gets.
                    _ExchangeObjects = new CExchangeObjects( m_View );
                    _ExchangeObject = new CExchangeObject();

                    switch ( _PluginGridType )
                    {
                        case CIPRemoteConstants.PluginGridType.LOG:
                            // ID must be above zero, which excludes root entries, the same ones
                            // MouseClick treats as root with ID <= 0.
                            if ( _DataObject.ContainsKey( (object)"ID" ) && Convert.ToInt32( _DataObject[(object)"ID"] ) > 0 )
                            {
                                _ExchangeObject.Type = ExchangeObjectType.SINGLE_LOG;
                                _ExchangeObject.PrimaryKey = Convert.ToInt32( _DataObject[(object)"ID"] );
                                _ExchangeObjects.Add( _ExchangeObject );

                                // Reads EventType without checking the key. A missing key gives
                                // null, and Convert.ToInt32 then gives 0.
                                _ExchangeObject.LogSheetType = ( CIPRemoteConstants.EventType ) ( byte )Convert.ToInt32(_DataObject[(object)"EventType"]);
                                CDragDropManager.Instance.DoDragDrop( m_View, DragDropComponent.DBClient_Log, _ExchangeObjects, DragDropEffects.Move );
                            }
                            break;
                        case CIPRemoteConstants.PluginGridType.BIN:
                            // Needs BinType and ID with a positive ID. BinType stays NULL unless
                            // the stored value equals FILE.
                            if ( _DataObject.ContainsKey( (object)"BinType" ) && _DataObject.ContainsKey( (object)"ID" ) && Convert.ToInt32(_DataObject[(object)"ID"]) > 0)
                            {
                                _ExchangeObject.Type = ExchangeObjectType.FILES_BIN;
                                _ExchangeObject.PrimaryKey = Convert.ToInt32(_DataObject[(object)"ID"]);
                                _ExchangeObject.BinType = CIPRemoteConstants.BinType.NULL;
                                if ( Convert.ToInt32( _DataObject[(object)"BinType"] ) == ( int )CIPRemoteConstants.BinType.FILE )
                                {
                                    _ExchangeObject.BinType = CIPRemoteConstants.BinType.FILE;
                                }
                                _ExchangeObjects.Add(_ExchangeObject);

                                CDragDropManager.Instance.DoDragDrop(m_View, DragDropComponent.DBClient_Bin, _ExchangeObjects, DragDropEffects.Move);
                            }
                            break;
                        default:
                            // Drags of other plugin types start nothing and clear the manager's
                            // current exchange objects.
                            CDragDropManager.Instance.CleanCurrentCExchangeObjects();
                            break;
                    }
                }
            }
            catch (Exception ex)
            { CLog.AddException(m_LogType, ex); }
        }
        #endregion
        #endregion
    }
}
