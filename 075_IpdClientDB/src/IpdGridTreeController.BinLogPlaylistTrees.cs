/*
 * Builds, fills and prunes the child nodes of five top-level branches of the grid tree: asset
 * items, playlists, timelines, bins and logsheets. Each branch has an Expand handler that clears
 * and fills a node's children, and a Collapse handler that shrinks them back to a single "Query"
 * placeholder so the expander stays visible. Each also has a Refresh handler that reconciles nodes
 * already built with current data from the directory trees or the BinManager and LoggingManager
 * singletons. Bin and logsheet nodes keep their identity in a '#'-separated Tag that GetBinByNode
 * and GetLogsheetByNode parse back into objects. Display choices come from IsDisplayNode,
 * IsLittleSetup and shared settings fields, and every handler logs exceptions through CLog instead
 * of letting them propagate.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;

using IpdDataObject;
using IpdDataGridControl;
using IpdContextMenu;
using LanlaVo;
using TleDataClasses;
using UserManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using Log.CLog;
using BinManager;
using CIpDbParamManager;
using JallaDex;

using LoggingManager;
using CIpRemoteDb;
using System.Security.Policy;
using System.Security.Permissions;
using StatusPollingII;
using LorviDor;

using CLog = Log.CLog.Log;

namespace IpdClientDB
{
    public partial class IpdGridTreeController : IDisposable, RenlaNix.IDragDropProvider
    {
        #region Members

        /// <summary>
        /// First field of a logsheet node's Tag. GetLogsheetByNode accepts a Tag only when its
        /// first field equals this value, and AddLogsheetHierarchyInTree writes the literal 1 that
        /// matches it.
        /// </summary>
        private const int LOG_NDX = 1;
        /// <summary>
        /// Image indices that AddLogsheetHierarchyInTree adds to logsheet nodes. Tape and normal
        /// are the right and left images of a logsheet; deactivated and the three coverage values
        /// are the single node image of a folder or root.
        /// </summary>
        private const int IMAGE_LOGSHEET_TAPE_NDX = 1;
        private const int IMAGE_LOGSHEET_NORMAL_NDX = 2;
        private const int IMAGE_LOGSHEET_DEACTIVATED_NDX = 5;
        private const int IMAGE_LOGSHEET_COVERAGE_FULL_NDX = 10;
        private const int IMAGE_LOGSHEET_COVERAGE_NIL_NDX = 11;
        private const int IMAGE_LOGSHEET_COVERAGE_PART_NDX = 12;

        /// <summary>
        /// Bin counterpart of LOG_NDX: AddBinHierarchyInTree writes it as the literal 0 in the
        /// first Tag field, and GetBinByNode requires it there.
        /// </summary>
        private const int BIN_NDX = 0;
        /// <summary>
        /// Image indices for bin nodes. Manual bins get IMAGE_BINMANUAL_NDX plus overlays chosen
        /// from their rules' validity window. Automatic bins get IMAGE_BINAUTO_NDX on the right and
        /// IMAGE_BIN_INFO_EXIST on the left.
        /// </summary>
        private const int IMAGE_BINAUTO_NDX = 1;
        private const int IMAGE_BIN_INFO_EXIST = 2;
        private const int IMAGE_BINMANUAL_NDX = 3;
        private const int IMAGE_BIN_PROCESS_FUTUR = 6;
        private const int IMAGE_BIN_PROCESS_CURRENTACTIV = 7;
        private const int IMAGE_BIN_POSTPROCESS_FUTUR = 8;
        private const int IMAGE_BIN_POSTPROCESS_CURRENTACTIV = 9;
        private const int IMAGE_BIN_PROCESS_ACTIV_WITHSTATE = 14;
        private const int IMAGE_BIN_POSTPROCESS_ACTIV_WITHSTATE = 15;

        #endregion
        #region Refresh and Expand TreeNode

        /// <summary>
        /// Reconciles the children of the asset item root with the current display options without
        /// rebuilding everything. When the root is shown and expanded, it refreshes the XT part,
        /// then keeps, fills, creates or removes the FileOnline and FileOffline nodes in that
        /// order; otherwise it reduces the root to a placeholder. One index walks the FileOnline
        /// slot and then the next slot, so the online node is expected directly before the offline
        /// node.
        /// </summary>
        private void RefreshAssetItemTree(IpdGridTreeNode _NodeFather)
        {
            // Stays 0 when the root has no children, which equals Nodes.Count and so fails every
            // bounds check below.
            int _NodeIndex = 0;

            try
            {
                // Both conditions are needed: a shown but collapsed root falls to the else branch
                // and is reduced to one placeholder, so no directory tree is loaded for children
                // that are not visible.
                if ((IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.Root)) && (_NodeFather.IsExpanded))
                {
                    UpdateXTArborescence(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM);

                    // When IsLittleSetup is true, only the XT part is refreshed; the file nodes
                    // are neither created, updated nor removed.
                    if (!IsLittleSetup())
                    {
                        if (_NodeFather.Nodes.Count > 0)
                        {
                            
                            // This scans forward to the first FileOnline or FileOffline child. It has no body. If
                            // no such child exists, _NodeIndex ends equal to Nodes.Count, and
                            // every indexed access below is guarded against that.
                            for (_NodeIndex = 0; 
                                (_NodeIndex < _NodeFather.Nodes.Count) && (((IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex]).NodeType != ClientDBTreeNodeType.FileOnline)
                                    && (((IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex]).NodeType != ClientDBTreeNodeType.FileOffline);
                                _NodeIndex++) ;
                        }

                        if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOnline))
                        {
                            // Only an existing FileOnline node is handled here; when the slot
                            // holds something else, no online node is added.
                            if ((_NodeIndex < _NodeFather.Nodes.Count)
                                && (((IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex]).NodeType == ClientDBTreeNodeType.FileOnline))
                            {
                                // FileOnlineRoot decides whether the online node may have children
                                // at all; FileOnline only decides whether the node itself is
                                // present.
                                if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOnlineRoot))
                                {
                                    // A shown online node has three outcomes. Empty and expanded
                                    // gets the full directory tree; empty and collapsed gets one
                                    // placeholder; non-empty and expanded is repopulated. A
                                    // non-empty collapsed node is left as it is.
                                    if (_NodeFather.Nodes[_NodeIndex].Nodes.Count == 0)
                                    {
                                       //Expand with one level for showing '+'
                                       if (_NodeFather.Nodes[_NodeIndex].IsExpanded)
                                       {
                                           UpdateArborescence<Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Root, (IpdGridTreeNode) _NodeFather.Nodes[_NodeIndex], RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, true);     
                                       }
                                       else
                                       {
                                           _NodeFather.Nodes[_NodeIndex].Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOnlineRoot));
                                       }
                                    }
                                    else if (_NodeFather.Nodes[_NodeIndex].IsExpanded)
                                    {
                                        UpdateArborescence<Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Root, (IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex], RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, true);
                                    }
                                }
                                else if (_NodeFather.Nodes[_NodeIndex].Nodes.Count > 0)
                                {
                                    // With FileOnlineRoot hidden, the node keeps its place but
                                    // loses all children, so it shows no expander.
                                    _NodeFather.Nodes[_NodeIndex].Nodes.Clear();
                                }
                            }
                            
                            // The index is advanced only past a FileOnline node that was found, so the
                            // offline check looks at the next slot.
                            if ((_NodeIndex < _NodeFather.Nodes.Count)
                                && (((IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex]).NodeType == ClientDBTreeNodeType.FileOnline))
                                _NodeIndex += 1;
                        }
                        else if ( (_NodeIndex < _NodeFather.Nodes.Count)
                            && ( ((IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex]).NodeType == ClientDBTreeNodeType.FileOnline))
                        {
                            // Removing shifts the next child into _NodeIndex, so the offline
                            // checks below look at the node that followed the online one without
                            // advancing the index.
                            _NodeFather.Nodes.RemoveAt(_NodeIndex);
                        }

                        // Same three-way handling as the online node, but against
                        // DirectoryTreeOffline.
                        if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOffline))
                        {
                            if ((_NodeIndex < _NodeFather.Nodes.Count)
                                && (((IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex]).NodeType == ClientDBTreeNodeType.FileOffline))
                            {
                                if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOfflineRoot))
                                {
                                    if (_NodeFather.Nodes[_NodeIndex].Nodes.Count == 0)
                                    {
                                        //Expand with one level for showing '+'
                                        if (_NodeFather.Nodes[_NodeIndex].IsExpanded)
                                        {
                                            UpdateArborescence<Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, (IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex], RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, true);
                                        }
                                        else
                                        {
                                           _NodeFather.Nodes[_NodeIndex].Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOfflineRoot));
                                        }
                                    }
                                    else if (_NodeFather.Nodes[_NodeIndex].IsExpanded)
                                    {
                                        UpdateArborescence<Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, (IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex], RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, true);                                    
                                    }
                                }
                                else if (_NodeFather.Nodes[_NodeIndex].Nodes.Count > 0)
                                {
                                    _NodeFather.Nodes[_NodeIndex].Nodes.Clear();                                
                                }
                            }
                            else
                            {
                                // A missing offline node is created through CreateNodeNearLine.
                                // The index is advanced by one either way, and nothing after that
                                // reads it.
                                CreateNodeNearLine(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOffline);
                            }

                            _NodeIndex += 1;
                        }
                        else if ((_NodeIndex < _NodeFather.Nodes.Count)
                            && (((IpdGridTreeNode)_NodeFather.Nodes[_NodeIndex]).NodeType == ClientDBTreeNodeType.FileOffline))
                        {
                                // A hidden offline node is removed entirely rather than only
                                // emptied.
                                _NodeFather.Nodes.RemoveAt(_NodeIndex);
                        }
                    }
                }
                else if (_NodeFather.Nodes.Count != 1)
                {
                    _NodeFather.Nodes.Clear();
                    // The condition reduces to !IsLittleSetup() || IsDisplayNode(...XT). In a
                    // little setup without XT display, the root ends with no children at all.
                    if( !IsLittleSetup() || (IsLittleSetup() && IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.XT)))
                        _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.None));
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed, and changes already made before it stay in
                // the tree.
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fills a newly expanded asset item node. Level 0 is the root: it is rebuilt with XT nodes
        /// and, outside a little setup, the FileOnline node and, when m_ShowOffline is set, the
        /// FileOffline node. A level 1 node whose Tag names STORAGE_NO gets the matching directory
        /// tree, unless the file structure view is ListeOnly. Deeper levels are ignored here.
        /// </summary>
        private void ExpandAssetItemNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    switch (_NodeFather.Level)
                    {
                        case 0:
                            _NodeFather.Nodes.Clear();
                            UpdateXTArborescence(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM);
                            if (!IsLittleSetup())
                            {
                                CreateNodeNearLine(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOnline);
                                // m_ShowOffline matters only on expansion; RefreshAssetItemTree
                                // decides on the offline node through IsDisplayNode instead.
                                if (m_ShowOffline)
                                    CreateNodeNearLine(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, ClientDBTreeNodeType.FileOffline); 
                            }
                            break;                       
                        case 1:
                            // Matching is by substring: the Tag text must contain the name of
                            // STORAGE_NO. In the ListeOnly view the node keeps whatever children
                            // it had.
                            if ((_NodeFather.Tag.ToString().Contains(RenlaNix.CIPRemoteConstants.StorageType.STORAGE_NO.ToString())) && (m_ViewFileStructure != Settings.CSettingList.ViewFileStructure.ListeOnly))
                            {
                                _NodeFather.Nodes.Clear();
                                // "ONLINE" is tested first, and "OFFLINE" does not contain
                                // "ONLINE", so an offline Tag reaches the second test. The
                                // trailing argument is true for the online tree and false for the
                                // offline tree. A Tag containing neither word leaves the node with
                                // no children after the Clear.
                                if (_NodeFather.Tag.ToString().Contains("ONLINE"))
                                {
                                    UpdateArborescence<Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Root, _NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, true); 
                                }
                                else if (_NodeFather.Tag.ToString().Contains("OFFLINE"))
                                {
                                    UpdateArborescence<Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, _NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM, false); 
                                }
                            }
                            break;
                        default:                           
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Mirror of ExpandAssetItemNode: the root goes back to one placeholder. A STORAGE_NO level
        /// 1 node is emptied and given a placeholder only when the view is not ListeOnly, the same
        /// case in which expanding it loads a directory tree. Deeper levels keep their children.
        /// </summary>
        private void CollapseAssetItemNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    switch (_NodeFather.Level)
                    {
                        case 0:
                            _NodeFather.Nodes.Clear();
                            _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                            break;                                            
                        case 1:
                            if (_NodeFather.Tag.ToString().Contains(RenlaNix.CIPRemoteConstants.StorageType.STORAGE_NO.ToString()))
                            {
                                _NodeFather.Nodes.Clear();
                                if (m_ViewFileStructure != Settings.CSettingList.ViewFileStructure.ListeOnly)
                                {
                                  _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                                 }
                            }
                            break;
                        default:                           
                            break;
                    }
                }

            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Refreshes the playlist branch through its first child, which ExpandPlayListsNode creates
        /// as the Online node. A first child still titled "Query" means the branch was never
        /// expanded, so nothing is done.
        /// </summary>
        private void RefreshPlayListsTree(IpdGridTreeNode _NodeFather)
        {
            IpdGridTreeNode _NodePlays = null;

            try
            {
                // Assumes the father has at least one child; if this lookup fails, the exception
                // is only logged.
                _NodePlays = (IpdGridTreeNode)_NodeFather.Nodes[0];
				if(_NodePlays.Text.Trim() != "Query")
                {
                    // With XT display on, an Online node that has children is updated in place,
                    // and an empty one gets a placeholder. With it off, the node is collapsed
                    // first and then its children are cleared.
                    if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_PLAYLIST, ClientDBTreeNodeType.XT))
                    {
                        if (_NodePlays.Nodes.Count > 0)
                        {
                            UpdateXTArborescence(_NodePlays, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_PLAYLIST, false);
                        }
                        else
                        {
                            _NodePlays.Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_PLAYLIST, ClientDBTreeNodeType.None));
                        }
                    }
                    else if (_NodePlays.Nodes.Count > 0)
                    {
                        _NodePlays.Collapse();
                        _NodePlays.Nodes.Clear();

                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Level 0 builds two fixed children, localized Online and Offline, each tagged with the
        /// father's Tag plus "#ONLINE" or "#OFFLINE"; a father tagged "P" gives "P#ONLINE" and
        /// "P#OFFLINE". Level 1 nodes are filled from UpdateXTArborescence with false. Both levels
        /// clear first, so repeated expansion never duplicates children.
        /// </summary>
        private void ExpandPlayListsNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            IpdGridTreeNode _TimeLineNodeXTUP = null;
            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level <= 1)
                    {
                        _NodeFather.Nodes.Clear();

                        if (_NodeFather.Level == 0)
                        {
                            _TimeLineNodeXTUP = new IpdGridTreeNode(JallaDex.JallaDex.RsxMgr.GetString("ONLINE"),
                                RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_PLAYLIST, ClientDBTreeNodeType.Online);
                            _TimeLineNodeXTUP.Tag = _NodeFather.Tag.ToString() + "#ONLINE";
                            // In the EventOnly view the Online node gets no placeholder and so
                            // shows no expander.
                            if (m_ViewXTStructure != Settings.CSettingList.ViewXTStructure.EventOnly)
                            {
                                _TimeLineNodeXTUP.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                            }
                            _NodeFather.Nodes.Add(_TimeLineNodeXTUP);

                            // The Offline node is added without any placeholder child.
                            _TimeLineNodeXTUP = new IpdGridTreeNode(JallaDex.JallaDex.RsxMgr.GetString("OFFLINE"),
                                RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_PLAYLIST, ClientDBTreeNodeType.Offline);
                            _TimeLineNodeXTUP.Tag = _NodeFather.Tag.ToString() + "#OFFLINE";
                            _NodeFather.Nodes.Add(_TimeLineNodeXTUP);
                        }
                        else
                        {
                            UpdateXTArborescence(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_PLAYLIST, false);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Nodes at level 0 or 1 are reset to one placeholder, so their next expansion always
        /// rebuilds from scratch; deeper nodes are untouched.
        /// </summary>
        private void CollapsePlayListsNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level <= 1)
                    {
                        _NodeFather.Nodes.Clear();

                        _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same pattern as the playlist refresh, but applied to the timeline root itself rather
        /// than to its first child. With XT display on, existing children are updated and an empty
        /// root gets a placeholder; otherwise the root is collapsed and emptied.
        /// </summary>
        private void RefreshTimeLineTree(IpdGridTreeNode _NodeFather)
        {
            try
            {                
                if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_TIMELINE, ClientDBTreeNodeType.XT))
                {
                    if (_NodeFather.Nodes.Count > 0)
                    {
                        UpdateXTArborescence(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_TIMELINE, false);
                    }
                    else
                    {
                        _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_TIMELINE, ClientDBTreeNodeType.None));
                    }
                }
                else if (_NodeFather.Nodes.Count > 0)
                {
                    _NodeFather.Collapse();
                    _NodeFather.Nodes.Clear();

                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Only the root is populated. A level 1 node is cleared and left empty, because the switch
        /// has no case for it.
        /// </summary>
        private void ExpandTimeLineNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level <= 1)
                    {
                        _NodeFather.Nodes.Clear();

                        int _Level = _NodeFather.Level;
                        switch (_Level)
                        {
                            case 0:
                                UpdateXTArborescence(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_TIMELINE, false);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
              CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Resets the root or a level 1 node to a single placeholder child.
        /// </summary>
        private void CollapseTimeLineNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level <= 1)
                    {
                        _NodeFather.Nodes.Clear();
                        _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Builds the whole bin hierarchy at once when the root expands, because
        /// AddBinHierarchyInTree recurses into every child. Deeper bin nodes are therefore filled
        /// without an expand handler of their own.
        /// </summary>
        private void ExpandBinNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            Bin _BinRoot = null;

            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level == 0)
                    {
                        _NodeFather.Nodes.Clear();
                        // The BinManager root gets no node of its own; its sorted children become
                        // the top-level entries, each appended with position -1.
                        _BinRoot = BinManager.BinManager.Instance.RootNode;
                        foreach (var _BinHierarchyIn in _BinRoot.ChildrenSorted)
                        {
                            AddBinHierarchyInTree(_BinHierarchyIn, _NodeFather, -1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Creates the tree node for one bin, picks its images, places it under _NodeFather and
        /// then recurses into its sorted children. The Tag is "0#id#type"; bin 42 gives "0#42#t",
        /// where t is the integer value of its BinType. An exception is caught by the call that
        /// raised it, so a failing bin loses only its own subtree while the parent's loop still
        /// adds its siblings.
        /// </summary>
        private void AddBinHierarchyInTree(Bin _BinHierarchy, IpdGridTreeNode _NodeFather, int _Position)
        {
            BinRulesItem _BinRules = null;
            try
            {
                IpdGridTreeNode _BinHierarchyNode = null;
                    // m_DefaultBin may be null. The " (default)" suffix is display text only and
                    // never enters the Tag.
                    if (m_DefaultBin != null && _BinHierarchy.ID.Value == m_DefaultBin.ID.Value)
                        _BinHierarchyNode = new IpdGridTreeNode(_BinHierarchy.Name.Value +" (default)", _NodeFather.PluginType, ClientDBTreeNodeType.None);
                    else
                        _BinHierarchyNode = new IpdGridTreeNode(_BinHierarchy.Name.Value, _NodeFather.PluginType, ClientDBTreeNodeType.None);
                    // The first field is the literal 0 that GetBinByNode compares with BIN_NDX.
                    _BinHierarchyNode.Tag = 0.ToString() + "#" + _BinHierarchy.ID.Value + "#" + ((int)_BinHierarchy.Type.Value).ToString();

                    _BinHierarchyNode.ImageIndicesAdvanded = true;
                    _BinHierarchyNode.ImageIndices = new ImageIndiceList();
                    // Bin types other than manual and automatic keep an empty image list.
                    switch (_BinHierarchy.Type.Value)
                    {
                        case RenlaNix.CIPRemoteConstants.BinType.BIN_MANUAL:
                            _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImage, IMAGE_BINMANUAL_NDX);
                            // Only manual bins consult bin rules. Overlays need a rule whose
                            // ValidityTo is not before the relevant date. Then a ValidityTo equal
                            // to that date's day gives the current-active overlays, a ValidityFrom
                            // after that day gives the future overlays, and anything else gives
                            // the active-with-state overlays.
                            _BinRules = BinManager.BinManager.Instance.ExistBinRules(_BinHierarchy.ID.Value);

                            DateTime _BinRulesRelevantDate = BinManager.BinManager.Instance.GetBinRulesRelevantDate();
                            // The outer test compares with the full relevant DateTime, while the
                            // inner tests use only its Date part.
                            if (_BinRules != null && _BinRules.ValidityTo >= _BinRulesRelevantDate)
                            {
                                // Example with relevant day D: a rule valid from D+2 to D+9 passes
                                // the outer test and fails the equality; since ValidityFrom is
                                // after D, it gets the future overlays. A rule from D-3 to D+9
                                // falls to the last branch.
                                if (_BinRules.ValidityTo == _BinRulesRelevantDate.Date)
                                {
                                    // In each branch, Filter and PostProcess each add their own
                                    // overlay when not None, so a node carries zero, one or two
                                    // overlays.
                                    if (_BinRules.Filter != eBinRulesFilter.None)
                                        _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.OverlayImage, IMAGE_BIN_PROCESS_CURRENTACTIV);
                                    if (_BinRules.PostProcess != eBinRulesFilter.None)
                                        _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.OverlayImage, IMAGE_BIN_POSTPROCESS_CURRENTACTIV);
                                }
                                else if (_BinRules.ValidityFrom > _BinRulesRelevantDate.Date)
                                {
                                    if (_BinRules.Filter != eBinRulesFilter.None)
                                        _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.OverlayImage, IMAGE_BIN_PROCESS_FUTUR);
                                    if (_BinRules.PostProcess != eBinRulesFilter.None)
                                        _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.OverlayImage, IMAGE_BIN_POSTPROCESS_FUTUR);
                                }
                                else
                                {
                                    if (_BinRules.Filter != eBinRulesFilter.None)
                                        _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.OverlayImage, IMAGE_BIN_PROCESS_ACTIV_WITHSTATE);
                                    if (_BinRules.PostProcess != eBinRulesFilter.None)
                                        _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.OverlayImage, IMAGE_BIN_POSTPROCESS_ACTIV_WITHSTATE);
                                }
                            }


                            break;
                        case RenlaNix.CIPRemoteConstants.BinType.BIN_AUTOMATIC:
                            // Automatic bins get a right and a left image instead, and never look
                            // up rules.
                            _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImageRight, IMAGE_BINAUTO_NDX);
                            _BinHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImageLeft, IMAGE_BIN_INFO_EXIST);
                            break;
                    }

                    // -1 appends at the end; a non-negative value inserts at that index.
                    if (_Position > -1)
                    {
                        _NodeFather.Nodes.Insert(_Position, _BinHierarchyNode);
                    }
                    else
                    {
                        _NodeFather.Nodes.Add(_BinHierarchyNode);
                    }

                    // Children are always appended, so only the top node of a call uses _Position.
                    foreach (var _BinHierarchyIn in _BinHierarchy.ChildrenSorted)
                    {
                        AddBinHierarchyInTree(_BinHierarchyIn, _BinHierarchyNode, -1);
                    }



            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Turns a bin node back into its Bin by reading the Tag written by AddBinHierarchyInTree.
        /// It yields null for a null node or Tag, a Tag without exactly three '#' fields, or a
        /// first field other than "0". "0#42#t" looks up bin 42; a non-numeric id makes
        /// Convert.ToInt32 throw, which is logged and also yields null.
        /// </summary>
        private Bin GetBinByNode(IpdGridTreeNode _Node)
        {
            Bin _Bin = null;

            string[] _BinNodeInfos = null;

            try
            {
                if (_Node != null)
                {
                    if (_Node.Tag != null)
                    {
                        _BinNodeInfos = _Node.Tag.ToString().Split('#');
                        if (_BinNodeInfos != null && _BinNodeInfos.Length == 3)
                        {
                            if (_BinNodeInfos[0] == BIN_NDX.ToString())
                            {
                                _Bin = BinManager.BinManager.Instance.GetBin(Convert.ToInt32(_BinNodeInfos[1]));
                            }

                        }

                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }

            return _Bin;
        }

        /// <summary>
        /// Collapsing the bin root discards the whole hierarchy, and the next expansion rebuilds
        /// it. Deeper bin nodes keep their children.
        /// </summary>
        private void CollapseBinNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level == 0)
                    {
                        _NodeFather.Nodes.Clear();
                        _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Refreshes the bin branch against BinManager's root on the thread that owns FormMatrix.
        /// When called from another thread, it queues itself through DoBeginInvoke with the same
        /// node and returns at once, so the refresh completes later.
        /// </summary>
        private void RefreshBinTree(IpdGridTreeNode _NodeFather)
        {
            try
            {
                if (_NodeFather != null)
                {
                    if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                    {
                        RefreshBinTreeDelegate _RefreshBinTreeDelegate = RefreshBinTree;
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(_RefreshBinTreeDelegate, new object[] { _NodeFather });
                    }
                    else
                    {
                        this.UpdateArborescence<Bin>(BinManager.BinManager.Instance.RootNode, _NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_BIN, true);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }
                
        /// <summary>
        /// Searches only the top-level nodes of m_View for the first bin branch and refreshes it;
        /// if there is none, nothing happens.
        /// </summary>
        public void RefreshBinTree()
        {
            try
            {
                for (int _i = 0; _i < m_View.Nodes.Count; _i++)
                {
                    if (((IpdGridTreeNode)m_View.Nodes[_i]).PluginType == RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_BIN)
                    {
                        RefreshBinTree((IpdGridTreeNode)m_View.Nodes[_i]);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same eager build as ExpandBinNode, from the root of LoggingManager's log hierarchy.
        /// </summary>
        private void ExpandLogNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            Logsheet _LogFolderRoot = null;

            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level == 0)
                    {
                        _NodeFather.Nodes.Clear();
                        // The hierarchy root gets no node itself; its sorted children become the
                        // top-level entries.
                        _LogFolderRoot = LoggingManager.LoggingManager.Instance.LogHierarchy.Root;

                        foreach (var _LogHierarchyIn in _LogFolderRoot.ChildrenSorted)
                        {
                            AddLogsheetHierarchyInTree(_LogHierarchyIn, _NodeFather, -1);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Logsheet counterpart of AddBinHierarchyInTree, with the same placement, recursion and
        /// per-call error handling. Its Tag puts the type before the id: "1#type#id", so a logsheet
        /// with id 7 gives "1#t#7".
        /// </summary>
        private void AddLogsheetHierarchyInTree(Logsheet logsheet, IpdGridTreeNode _NodeFather, int _Position)
        {
            try
            {
                IpdGridTreeNode _LogHierarchyNode = new IpdGridTreeNode(logsheet.Name.Value,
                RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_LOG, ClientDBTreeNodeType.None);
                _LogHierarchyNode.Tag = 1.ToString() + "#" + ((int)logsheet.Type.Value).ToString() + "#" + logsheet.ID.Value;

                _LogHierarchyNode.ImageIndicesAdvanded = true;
                _LogHierarchyNode.ImageIndices = new ImageIndiceList();
                switch (logsheet.Type.Value)
                {
                    case RenlaNix.CIPRemoteConstants.EventType.TLE_FOLDER:
                    case RenlaNix.CIPRemoteConstants.EventType.TLE_ROOT:
                        // For folders and the root, the deactivated flag overrides the coverage
                        // image. A coverage value outside the three listed adds no image.
                        if (logsheet.Deactivated.Value)
                        {
                            _LogHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImage, IMAGE_LOGSHEET_DEACTIVATED_NDX);
                        }
                        else
                        {
                            switch (logsheet.PMCoverageStatus.Value)
                            {
                                case RenlaNix.CIPRemoteConstants.PMCoverage.PM_COVERAGE_NONE:
                                    _LogHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImage, IMAGE_LOGSHEET_COVERAGE_NIL_NDX);
                                    break;
                                case RenlaNix.CIPRemoteConstants.PMCoverage.PM_COVERAGE_PARTIAL:
                                    _LogHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImage, IMAGE_LOGSHEET_COVERAGE_PART_NDX);
                                    break;
                                case RenlaNix.CIPRemoteConstants.PMCoverage.PM_COVERAGE_COMPLETE:
                                    _LogHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImage, IMAGE_LOGSHEET_COVERAGE_FULL_NDX);
                                    break;
                            }
                        }
                        break;
                    // Logsheets get a right and a left image; other event types get none.
                    case RenlaNix.CIPRemoteConstants.EventType.TLE_LOGSHEET:
                        _LogHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImageRight, IMAGE_LOGSHEET_TAPE_NDX);
                        _LogHierarchyNode.ImageIndices.Add(ImageIndiceType.NodeImageLeft, IMAGE_LOGSHEET_NORMAL_NDX);
                        break;
                }

                if (_Position > -1)
                {
                    _NodeFather.Nodes.Insert(_Position, _LogHierarchyNode);
                }
                else
                {
                    _NodeFather.Nodes.Add(_LogHierarchyNode);
                }

                foreach (var _LogHierarchyIn in logsheet.ChildrenSorted)
                {
                    AddLogsheetHierarchyInTree(_LogHierarchyIn, _LogHierarchyNode, -1);
                }



            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Parses the "1#type#id" Tag and looks the logsheet up by the third field, not the second
        /// as for bins. The null cases are the same as in GetBinByNode, with "1" as the required
        /// first field.
        /// </summary>
        private Logsheet GetLogsheetByNode(IpdGridTreeNode _Node)
        {
            Logsheet _Logsheet = null;

            string[] _LogsheetNodeInfos = null;

            try
            {
                if (_Node != null)
                {
                    if (_Node.Tag != null)
                    {
                        _LogsheetNodeInfos = _Node.Tag.ToString().Split('#');
                        if (_LogsheetNodeInfos != null && _LogsheetNodeInfos.Length == 3)
                        {
                            if (_LogsheetNodeInfos[0] == LOG_NDX.ToString())
                            {
                                _Logsheet = LoggingManager.LoggingManager.Instance.LogHierarchy.Find(Convert.ToInt32(_LogsheetNodeInfos[2]));
                            }

                        }

                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }

            return _Logsheet;
        }

        /// <summary>
        /// Collapsing the logsheet root discards the hierarchy, and the next expansion rebuilds it.
        /// </summary>
        private void CollapseLogNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
        {
            try
            {
                if (_NodeFather != null)
                {
                    if (_NodeFather.Level == 0)
                    {
                        _NodeFather.Nodes.Clear();
                        _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Unlike the bin refresh, this does not check InvokeRequired, so it runs on the caller's
        /// thread.
        /// </summary>
        private void RefreshLogTree(IpdGridTreeNode _NodeFather)
        {
            try
            {
                if (_NodeFather != null)
                {
                    this.UpdateArborescence<Logsheet>(LoggingManager.LoggingManager.Instance.LogHierarchy.Root, _NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_LOG, true);
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }
                
        /// <summary>
        /// Refreshes only the first top-level logsheet branch of m_View; if there is none, nothing
        /// happens.
        /// </summary>
        public void RefreshLogTree()
        {
            try
            {
                for (int _i = 0; _i < m_View.Nodes.Count; _i++)
                {
                    if (((IpdGridTreeNode)m_View.Nodes[_i]).PluginType == RenlaNix.CIPRemoteConstants.PluginGridType.PLUGIN_LOG)
                    {
                        RefreshLogTree((IpdGridTreeNode)m_View.Nodes[_i]);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
