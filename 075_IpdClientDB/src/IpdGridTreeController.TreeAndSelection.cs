/*
 * Builds and maintains the top-level roots of the database tree view, and turns a selected node's
 * "#"-separated Tag into selection data for listeners. RefreshTree walks a fixed slot order (Clip,
 * Asset, Playlist, Timeline, Bin, Log, Media). It inserts a missing root with a "Query" child, or
 * hands an existing root to its type-specific refresh method. NodeSelected and
 * GetClientDBTreeNodeType both split the same Tag layout, whose first field is the integer plugin
 * type, into a parameter table and a node kind. NodeSelectedEvent combines those with the node
 * path before raising OnSelected. SelectPlugin, SettingsUpdated and RefreshAssetMode update
 * controller state or the selection first and then rebuild through RefreshTree, and exceptions
 * raised inside their try blocks are logged under m_LogType, not rethrown.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections;
using IpdDataObject;
using LorviDor;
using JallaDex;
using RenlaNix;
using System.IO;
using IpDbParamManager = CIpDbParamManager.CIpDbParamManager;
using ServerDef = RenlaNix.CIPRemoteConstants;
using DMActionDef = RenlaNix.CIPRemoteConstants.DOActionType;

#endregion Using Directives

namespace IpdClientDB
{
    public partial class IpdGridTreeController : IDisposable, IDragDropProvider
    {
        /// <summary>
        /// Reconciles the root list in place rather than clearing it. treeIndex is the slot the
        /// next expected root should occupy, and a slot is judged only by the PluginType of the
        /// node already in it. Example: if the view holds Clip then Playlist and Asset display is
        /// allowed, slot 1 holds Playlist, so a new Asset root is inserted at 1. Playlist moves to
        /// slot 2, where the Playlist step then finds it and refreshes it instead of inserting
        /// another.
        /// </summary>
        public void RefreshTree()
        {
            int treeIndex = 0;
            IpdGridTreeNode treeNode = null;
            Hashtable filterValues = new Hashtable();
            try
            {
                // Returns before anything else when there is no view or node collection, so the
                // default bin is not read either.
                if (this.m_View == null || this.m_View.Nodes == null)
                {
                    return;
                }

                // The default bin is re-read from the user manager on every refresh pass, before
                // any root is inserted or refreshed.
                this.m_DefaultBin = UserManager.CUserManager.UserManager.DefaultBin;

                // Clip must sit in slot 0; any other root found there causes a new Clip root to be
                // inserted ahead of it, not swapped in place.
                if (this.m_View.Nodes.Count <= treeIndex || ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType != ServerDef.PluginGridType.Clip)
                {
                    // New roots get a Tag holding only the integer plugin type, which
                    // GetClientDBTreeNodeType reads as the root kind (RootClip here) because no
                    // second field exists.
                    treeNode = new IpdGridTreeNode(ServerDef.PluginGridType.Clip, ClientDBTreeNodeType.Root);

                    treeNode.Tag = (int)ServerDef.PluginGridType.Clip;
                    treeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CLIPS");

                    // The placeholder is added unless IsLittleSetup returns true and IsDisplayNode
                    // rejects the Clip XT node; the condition reduces to !IsLittleSetup() ||
                    // IsDisplayNode(...).
                    if (!IsLittleSetup() || (IsLittleSetup() && IsDisplayNode(ServerDef.PluginGridType.Clip, ClientDBTreeNodeType.XT)))
                    {
                        // A TreeView node with any child is drawn as expandable; the "Query"
                        // child, of node type None, is what gives a fresh root that state.
                        treeNode.Nodes.Add(new IpdGridTreeNode("Query", ServerDef.PluginGridType.Clip, ClientDBTreeNodeType.None));
                    }

                    this.m_View.Nodes.Insert(treeIndex, treeNode);
                }
                else
                {
                    // An existing Clip root is not replaced; RefreshAssetTree is given the node
                    // object itself.
                    RefreshAssetTree((IpdGridTreeNode)this.m_View.Nodes[treeIndex]);
                }
                // Clip always occupies a slot, so the index always advances here.
                treeIndex++;

                // Optional roots share one pattern: when IsDisplayNode allows the root, insert or
                // refresh it and advance; when it does not, remove a root of that type if it sits
                // in the current slot and leave the index where it is.
                if (IsDisplayNode(ServerDef.PluginGridType.Asset, ClientDBTreeNodeType.Root))
                {
                    if (this.m_View.Nodes.Count <= treeIndex || ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType != ServerDef.PluginGridType.Asset)
                    {
                        treeNode = new IpdGridTreeNode(ServerDef.PluginGridType.Asset, ClientDBTreeNodeType.Root);

                        treeNode.Tag = (int)ServerDef.PluginGridType.Asset;
                        treeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_ASSETITEM");
                        // Unlike Clip, the Asset root always receives its placeholder child, with
                        // no IsLittleSetup or XT check.
                        treeNode.Nodes.Add(new IpdGridTreeNode("Query", ServerDef.PluginGridType.Asset, ClientDBTreeNodeType.None));

                        this.m_View.Nodes.Insert(treeIndex, treeNode);
                    }
                    else
                    {
                        RefreshAssetItemTree((IpdGridTreeNode)this.m_View.Nodes[treeIndex]);
                    }
                    treeIndex++;
                }
                else
                {
                    // Only the node at the current slot is checked, so a hidden Asset root is
                    // removed only when the earlier slots already line up with the expected order.
                    if (this.m_View.Nodes.Count > treeIndex && ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType == ServerDef.PluginGridType.Asset)
                    {
                        this.m_View.Nodes.RemoveAt(treeIndex);
                    }
                }

                if (IsDisplayNode(ServerDef.PluginGridType.Playlist, ClientDBTreeNodeType.Root))
                {
                    if (this.m_View.Nodes.Count <= treeIndex || ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType != ServerDef.PluginGridType.Playlist)
                    {
                        treeNode = new IpdGridTreeNode(ServerDef.PluginGridType.Playlist, ClientDBTreeNodeType.Root);

                        treeNode.Tag = (int)ServerDef.PluginGridType.Playlist;
                        treeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_PLAYLISTS");
                        treeNode.Nodes.Add(new IpdGridTreeNode("Query", ServerDef.PluginGridType.Playlist, ClientDBTreeNodeType.None));

                        this.m_View.Nodes.Insert(treeIndex, treeNode);
                    }
                    else
                    {
                        RefreshPlayListsTree((IpdGridTreeNode)this.m_View.Nodes[treeIndex]);
                    }
                    treeIndex++;
                }
                else
                {
                    if (this.m_View.Nodes.Count > treeIndex && ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType == ServerDef.PluginGridType.Playlist)
                    {
                        this.m_View.Nodes.RemoveAt(treeIndex);
                    }
                }

                if (IsDisplayNode(ServerDef.PluginGridType.Timeline, ClientDBTreeNodeType.Root))
                {
                    if (this.m_View.Nodes.Count <= treeIndex || ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType != ServerDef.PluginGridType.Timeline)
                    {
                        treeNode = new IpdGridTreeNode(ServerDef.PluginGridType.Timeline, ClientDBTreeNodeType.Root);

                        treeNode.Tag = (int)ServerDef.PluginGridType.Timeline;
                        treeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_TIMELINES");

                        // The Timeline placeholder depends only on IsDisplayNode for the Timeline
                        // XT node; without it the new root has no children at all.
                        if (IsDisplayNode(ServerDef.PluginGridType.Timeline, ClientDBTreeNodeType.XT))
                        {
                            treeNode.Nodes.Add(new IpdGridTreeNode("Query", ServerDef.PluginGridType.Timeline, ClientDBTreeNodeType.None));
                        }

                        this.m_View.Nodes.Insert(treeIndex, treeNode);
                    }
                    else
                    {
                        RefreshTimeLineTree((IpdGridTreeNode)this.m_View.Nodes[treeIndex]);
                    }
                    treeIndex++;
                }
                else
                {
                    if (this.m_View.Nodes.Count > treeIndex && ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType == ServerDef.PluginGridType.Timeline)
                    {
                        this.m_View.Nodes.RemoveAt(treeIndex);
                    }
                }

                if (this.m_View.Nodes.Count <= treeIndex || ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType != ServerDef.PluginGridType.Bin)
                {
                    // The root bin is fetched from the BinManager singleton only when a Bin root
                    // has to be inserted; an existing Bin root is refreshed without it.
                    Bin rootBinNode = BinManager.BinManager.Instance.RootNode;

                    // With no root bin nothing is inserted here, and treeIndex is not advanced
                    // below.
                    if (rootBinNode != null)
                    {
                        treeNode = new IpdGridTreeNode(ServerDef.PluginGridType.Bin, ClientDBTreeNodeType.Root);

                        // The Bin root's Tag has three fields: plugin type, root bin ID and the
                        // bin Type cast to int. NodeSelected exposes the last two as ID and
                        // BinType. Because the ID field is present, GetClientDBTreeNodeType
                        // classifies this root by its bin Type, not as BinRoot.
                        treeNode.Tag = (int)ServerDef.PluginGridType.Bin + "#" + rootBinNode.ID.Value + "#" + (int)rootBinNode.Type.Value;
                        treeNode.Nodes.Add(new IpdGridTreeNode("Query", ServerDef.PluginGridType.Bin, ClientDBTreeNodeType.None));

                        treeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_BINS");

                        this.m_View.Nodes.Insert(treeIndex, treeNode);
                    }
                }
                else
                {
                    RefreshBinTree((IpdGridTreeNode)this.m_View.Nodes[treeIndex]);
                }
                // The slot advances only when a Bin root sits in it.
                if (this.m_View.Nodes.Count > treeIndex && ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType == ServerDef.PluginGridType.Bin)
                {
                    treeIndex++;
                }

                // The Log root is inserted or refreshed unconditionally, like Clip, and its slot
                // always advances.
                if (this.m_View.Nodes.Count <= treeIndex || ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType != ServerDef.PluginGridType.Log)
                {
                    treeNode = new IpdGridTreeNode(ServerDef.PluginGridType.Log, ClientDBTreeNodeType.Root);

                    // Log Tag fields are the plugin type and the literals 4 and 0;
                    // GetClientDBTreeNodeType maps this pair to LogCommunication rather than
                    // LogRoot, since the second field is not empty.
                    treeNode.Tag = (int)ServerDef.PluginGridType.Log + "#" + 4 + "#0";
                    treeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_LOGS");
                    treeNode.Nodes.Add(new IpdGridTreeNode("Query", ServerDef.PluginGridType.Log, ClientDBTreeNodeType.None));
                    this.m_View.Nodes.Insert(treeIndex, treeNode);
                }
                else
                {
                    RefreshLogTree((IpdGridTreeNode)this.m_View.Nodes[treeIndex]);
                }
                treeIndex++;

                // Media is the last slot handled; nodes beyond treeIndex after this step are not
                // examined or removed.
                if (IsDisplayNode(ServerDef.PluginGridType.Media, ClientDBTreeNodeType.Root))
                {
                    if (this.m_View.Nodes.Count <= treeIndex || ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType != ServerDef.PluginGridType.Media)
                    {
                        treeNode = new IpdGridTreeNode(ServerDef.PluginGridType.Media, ClientDBTreeNodeType.Root);

                        treeNode.Tag = (int)ServerDef.PluginGridType.Media;
                        treeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MEDIA_FILES");
                        treeNode.Nodes.Add(new IpdGridTreeNode("Query", ServerDef.PluginGridType.Media, ClientDBTreeNodeType.None));

                        this.m_View.Nodes.Insert(treeIndex, treeNode);
                    }
                    else
                    {
                        RefreshMediaTree((IpdGridTreeNode)this.m_View.Nodes[treeIndex]);
                    }
                    treeIndex++;
                }
                else
                {
                    if (this.m_View.Nodes.Count > treeIndex && ((IpdGridTreeNode)this.m_View.Nodes[treeIndex]).PluginType == ServerDef.PluginGridType.Media)
                    {
                        this.m_View.Nodes.RemoveAt(treeIndex);
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure stops the pass where it occurred; roots already inserted or refreshed
                // stay in the view and the exception is only logged.
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Has an effect only when the controller runs as MiniDB; for any other client type the
        /// argument is ignored and the tree is not rebuilt.
        /// </summary>
        public void SelectPlugin(ServerDef.PluginGridType _Plugin)
        {
            try
            {
                if (this.m_ClientDBType == LanlaVo.ClientDBType.MiniDB)
                {
                    // The plugin is stored before RefreshTree runs, so any code reached from that
                    // pass reads the new value.
                    this.m_MiniDBPlugin = _Plugin;
                    this.RefreshTree();
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        public void SettingsUpdated()
        {
            try
            {
                // Each structure setting is first reset to CommonMachineTypeStructure and then
                // passed by ref to GetUserSetting, so the field keeps the common value unless that
                // call writes a user value into it.
                this.m_ViewXTStructure = Settings.CSettingList.ViewXTStructure.CommonMachineTypeStructure;
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ViewXTStructure, ref this.m_ViewXTStructure);

                this.m_ViewFileStructure = Settings.CSettingList.ViewFileStructure.CommonMachineTypeStructure;
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ViewFileStructure, ref this.m_ViewFileStructure);

                // The rebuild runs after both fields are set; if either read throws, RefreshTree
                // is skipped and only the exception is logged.
                this.RefreshTree();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Nothing is computed unless OnSelected is set. Selecting a node with no listener leaves
        /// m_CurrentPath unchanged.
        /// </summary>
        protected void NodeSelectedEvent(IpdGridTreeNode _Node)
        {
            try
            {
                if (OnSelected != null)
                {
                    // A fresh table per selection is needed because NodeSelected uses
                    // Hashtable.Add, which throws on a key that is already present.
                    Hashtable parameters = new Hashtable();
                    ServerDef.PluginGridType plugin = NodeSelected(_Node, parameters);
                    // m_CurrentPath is assigned before OnSelected is raised, so handlers that read
                    // it see the path of the node being selected.
                    m_CurrentPath = GetPath(_Node);
                    OnSelected(plugin, parameters, GetClientDBTreeNodeType(_Node));
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Splits the Tag on '#' and adds entries by position. Every node gets "Type" with the
        /// plugin name, and deeper fields are added only while the array is long enough. The
        /// returned plugin comes from the node's PluginType property, not from the Tag's first
        /// field, and is returned even after a logged failure.
        /// </summary>
        internal ServerDef.PluginGridType NodeSelected(IpdGridTreeNode _Node, Hashtable _Data)
        {
            try
            {
                string[] values;
                values = _Node.Tag.ToString().Split(new Char[] { '#' });

                _Data.Add("Type", _Node.PluginType.ToString());

                // Plugin types without a case here add only the "Type" entry.
                switch (_Node.PluginType)
                {
                    case ServerDef.PluginGridType.Bin:
                        if (values.Length > 1)
                        {
                            _Data.Add("ID", values[1]);
                            if (values.Length > 2)
                            {
                                _Data.Add("BinType", values[2]);
                            }
                        }
                        break;

                    case ServerDef.PluginGridType.Log:
                        // For the Log root Tag built in RefreshTree, this gives EventType "4" and
                        // ID "0".
                        if (values.Length > 1)
                        {
                            _Data.Add("EventType", values[1]);
                            _Data.Add("ID", values[2]);
                        }
                        break;

                    case ServerDef.PluginGridType.Clip:
                    case ServerDef.PluginGridType.Asset:
                        if (values.Length > 1)
                        {
                            _Data.Add("Storage", values[1]);
                            // Example: a Clip tag whose later fields are Central, OnLine and 7
                            // yields Storage "Central", Online "OnLine" and ID "7". Any other
                            // storage value uses the third to fifth fields as ID, Page and Bank
                            // instead.
                            if (values[1] == ServerDef.StorageType.Central.ToString())
                            {
                                if (values.Length > 2)
                                {
                                    _Data.Add("Online", values[2]);
                                    if (values.Length > 3)
                                    {
                                        _Data.Add("ID", values[3]);
                                    }
                                }
                            }
                            else
                            {
                                if (values.Length > 2)
                                {
                                    _Data.Add("ID", values[2]);
                                    if (values.Length > 3)
                                    {
                                        _Data.Add("Page", values[3]);
                                        if (values.Length > 4)
                                        {
                                            _Data.Add("Bank", values[4]);
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    // Playlist fields are read as TypePL, TypeMachine, XT and Page;
                    // GetClientDBTreeNodeType reads the same positions as online status, storage
                    // type, machine type and machine ID.
                    case ServerDef.PluginGridType.Playlist:
                        if (values.Length > 1)
                        {
                            _Data.Add("TypePL", values[1]);
                            if (values.Length > 2)
                            {
                                _Data.Add("TypeMachine", values[2]);
                                if (values.Length > 3)
                                {
                                    _Data.Add("XT", values[3]);
                                    if (values.Length > 4)
                                    {
                                        _Data.Add("Page", values[4]);
                                    }
                                }
                            }
                        }
                        break;

                    // Timeline fields map to TypeMachine and XT, the same positions
                    // GetClientDBTreeNodeType reads as machine type and machine ID.
                    case ServerDef.PluginGridType.Timeline:
                        if (values.Length > 1)
                        {
                            _Data.Add("TypeMachine", values[1]);
                            if (values.Length > 2)
                            {
                                _Data.Add("XT", values[2]);
                            }
                        }
                        break;

                    // Media uses the Central-clip layout (Storage, Online, ID) without branching
                    // on the storage value.
                    case ServerDef.PluginGridType.Media:
                        if (values.Length > 1)
                        {
                            _Data.Add("Storage", values[1]);
                            if (values.Length > 2)
                            {
                                _Data.Add("Online", values[2]);
                                if (values.Length > 3)
                                {
                                    _Data.Add("ID", values[3]);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                // Entries added before a failure stay in _Data, so the caller can receive a partly
                // filled table.
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }

            return _Node.PluginType;
        }

        /// <summary>
        /// Classifies a node from its Tag, with one exception: for Clip, the node's NodeType
        /// decides what the fourth field means. A null node, or any Tag shape the branches do not
        /// match, leaves the result at Unknown.
        /// </summary>
        private ServerDef.ClientDBTreeNodeType GetClientDBTreeNodeType(IpdGridTreeNode _Node)
        {
            ServerDef.ClientDBTreeNodeType nodeType = ServerDef.ClientDBTreeNodeType.Unknown;
            ServerDef.PluginGridType plugin = ServerDef.PluginGridType.Unknown;
            String storageType = String.Empty;
            String onlineStatus = String.Empty;
            String instanceID = String.Empty;
            String switcherPage = String.Empty;
            String switcherRosterID = String.Empty;
            String binType = String.Empty;
            String playListType = String.Empty;
            String machineType = String.Empty;
            String machineID = String.Empty;
            String loganalyzerType = String.Empty;

            try
            {
                if (_Node != null)
                {
                    String[] values = _Node.Tag.ToString().Split(new Char[] { '#' });
                    // The first field must parse as an integer, and it is read from the Tag rather
                    // than PluginType, so the two can disagree. A non-numeric first field throws,
                    // is logged, and Unknown is returned.
                    plugin = (ServerDef.PluginGridType)Convert.ToInt32(values[0]);
                    switch (plugin)
                    {
                        case ServerDef.PluginGridType.Clip:
                            {
                                if (values.Length > 1)
                                {
                                    storageType = values[1];
                                    if (values.Length > 2)
                                    {
                                        onlineStatus = values[2];
                                        if (values.Length > 3)
                                        {
                                            // For the six file node types, the fourth field
                                            // replaces onlineStatus and switcherPage stays empty,
                                            // so the Central tests below see the fourth field.
                                            // Other node types read it as a switcher page and the
                                            // fifth field as a roster ID.
                                            if (_Node.NodeType == ClientDBTreeNodeType.FileOnline || _Node.NodeType == ClientDBTreeNodeType.FileOnlineRoot || _Node.NodeType == ClientDBTreeNodeType.FileOnlineStructure || _Node.NodeType == ClientDBTreeNodeType.FileOffline || _Node.NodeType == ClientDBTreeNodeType.FileOfflineRoot || _Node.NodeType == ClientDBTreeNodeType.FileOfflineStructure)
                                            {
                                                onlineStatus = values[3];
                                            }
                                            else
                                            {
                                                switcherPage = values[3];
                                                if (values.Length > 4)
                                                {
                                                    switcherRosterID = values[4];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Clip precedence: no storage field gives RootClip and the literal
                            // "Network" gives NetworkClip. Local and Central are split further,
                            // and any other storage value leaves Unknown.
                            if (storageType.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.RootClip;
                            }
                            else if (storageType == "Network")
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.NetworkClip;
                            }
                            else if (storageType == ServerDef.StorageType.Local.ToString())
                            {
                                // A Local clip needs a third field; then the deepest field present
                                // picks the kind. Fields Local and 2 alone give SwitcherPageClip,
                                // adding a page gives SwitcherRosterClip, and adding a roster ID
                                // gives SavedClip.
                                if (onlineStatus.Length == 0)
                                {
                                    break;
                                }
                                if (switcherPage.Length == 0)
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.SwitcherPageClip;
                                }
                                else if (switcherRosterID.Length == 0)
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.SwitcherRosterClip;
                                }
                                else
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.SavedClip;
                                }
                            }
                            else if (storageType == ServerDef.StorageType.Central.ToString())
                            {
                                if (onlineStatus.Length == 0)
                                {
                                    break;
                                }
                                else if (onlineStatus == ServerDef.OnlineStatus.OnLine.ToString())
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.OnlineClip;
                                }
                                else if (onlineStatus == ServerDef.OnlineStatus.OffLine.ToString())
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.OfflineClip;
                                }
                                else
                                {
                                    // A third field that is neither OnLine nor OffLine is taken as
                                    // a directory id. Found in the network client's DirectoryTree
                                    // gives DirectoryClip, an integer not found gives
                                    // StructureClip, and a non-integer leaves Unknown.
                                    if (Int32.TryParse(onlineStatus, out int directoryId))
                                    {
                                        IpdDataObject.Directory directory = JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Find(directoryId);
                                        if (directory != null)
                                        {
                                            nodeType = ServerDef.ClientDBTreeNodeType.DirectoryClip;
                                        }
                                        else
                                        {
                                            nodeType = ServerDef.ClientDBTreeNodeType.StructureClip;
                                        }
                                    }
                                }
                            }
                            break;

                        // Asset follows the Clip rules with Asset kinds, but always reads the
                        // fourth and fifth fields as switcher page and roster ID, with no NodeType
                        // check.
                        case ServerDef.PluginGridType.Asset:
                            {
                                if (values.Length > 1)
                                {
                                    storageType = values[1];
                                    if (values.Length > 2)
                                    {
                                        onlineStatus = values[2];
                                        if (values.Length > 3)
                                        {
                                            switcherPage = values[3];
                                            if (values.Length > 4)
                                            {
                                                switcherRosterID = values[4];
                                            }
                                        }
                                    }
                                }
                            }
                            if (storageType.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.RootAsset;
                            }
                            else if (storageType == "Network")
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.NetworkAsset;
                            }
                            else if (storageType == ServerDef.StorageType.Local.ToString())
                            {
                                if (onlineStatus.Length == 0)
                                {
                                    break;
                                }
                                if (switcherPage.Length == 0)
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.SwitcherPageAsset;
                                }
                                else if (switcherRosterID.Length == 0)
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.SwitcherRosterAsset;
                                }
                                else
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.SavedAsset;
                                }
                            }
                            else if (storageType == ServerDef.StorageType.Central.ToString())
                            {
                                if (onlineStatus.Length == 0)
                                {
                                    break;
                                }
                                else if (onlineStatus == ServerDef.OnlineStatus.OnLine.ToString())
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.OnlineAsset;
                                }
                                else if (onlineStatus == ServerDef.OnlineStatus.OffLine.ToString())
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.OfflineAsset;
                                }
                                else
                                {
                                    if (Int32.TryParse(onlineStatus, out int directoryId))
                                    {
                                        IpdDataObject.Directory directory = JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Find(directoryId);
                                        if (directory != null)
                                        {
                                            nodeType = ServerDef.ClientDBTreeNodeType.DirectoryAsset;
                                        }
                                        else
                                        {
                                            nodeType = ServerDef.ClientDBTreeNodeType.StructureAsset;
                                        }
                                    }
                                }
                            }
                            break;

                        // For Bins, the second field (the bin ID) is held in onlineStatus and only
                        // tested for presence. The third field picks the kind: empty or "0" gives
                        // BinGroup, "1" gives Bin, and anything else leaves Unknown.
                        case ServerDef.PluginGridType.Bin:
                            {
                                if (values.Length > 1)
                                {
                                    onlineStatus = values[1];
                                    if (values.Length > 2)
                                    {
                                        binType = values[2];
                                    }
                                }
                            }
                            if (onlineStatus.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.BinRoot;
                            }
                            else if (binType.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.BinGroup;
                            }
                            else if (binType == 0.ToString())
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.BinGroup;
                            }
                            else if (binType == 1.ToString())
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.Bin;
                            }
                            break;

                        // Log: no second field gives LogRoot, and a second field without a third
                        // leaves Unknown. Otherwise "3" gives LogAnalyzer, "4" gives
                        // LogCommunication, and any other value leaves Unknown.
                        case ServerDef.PluginGridType.Log:
                            {
                                if (values.Length > 1)
                                {
                                    loganalyzerType = values[1];
                                    if (values.Length > 2)
                                    {
                                        onlineStatus = values[2];
                                    }
                                }
                            }
                            if (loganalyzerType.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.LogRoot;
                            }
                            else if (onlineStatus.Length == 0)
                            {
                                break;
                            }
                            else if (loganalyzerType == 3.ToString())
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.LogAnalyzer;
                            }
                            else if (loganalyzerType == 4.ToString())
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.LogCommunication;
                            }
                            break;

                        // Media recognises only Central storage. OnLine or OffLine with no fourth
                        // field gives the drive kind, and an integer fourth field gives the files
                        // kind. A non-integer fourth field, another status or another storage
                        // value leaves Unknown; a one-field Tag gives RootMedia.
                        case ServerDef.PluginGridType.Media:
                            {
                                if (values.Length > 1)
                                {
                                    storageType = values[1];
                                    if (values.Length > 2)
                                    {
                                        onlineStatus = values[2];
                                        if (values.Length > 3)
                                        {
                                            instanceID = values[3];
                                        }
                                    }
                                }
                            }
                            if (storageType.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.RootMedia;
                            }
                            else if (storageType == ServerDef.StorageType.Central.ToString())
                            {
                                if (onlineStatus.Length == 0)
                                {
                                    break;
                                }
                                else if (onlineStatus == ServerDef.OnlineStatus.OnLine.ToString())
                                {
                                    if (instanceID.Length == 0)
                                    {
                                        nodeType = ServerDef.ClientDBTreeNodeType.MediaDriveOnline;
                                        break;
                                    }
                                    else if (Int32.TryParse(instanceID, out int instanceIdResult))
                                    {
                                        nodeType = ServerDef.ClientDBTreeNodeType.MediaFilesOnline;
                                        break;
                                    }
                                }
                                else if (onlineStatus == ServerDef.OnlineStatus.OffLine.ToString())
                                {
                                    if (instanceID.Length == 0)
                                    {
                                        nodeType = ServerDef.ClientDBTreeNodeType.MediaDriveOffline;
                                        break;
                                    }
                                    else if (Int32.TryParse(instanceID, out int instanceIdResult))
                                    {
                                        nodeType = ServerDef.ClientDBTreeNodeType.MediaFilesOffline;
                                        break;
                                    }
                                }
                            }
                            break;

                        // Playlist: OffLine gives OfflinePlaylist whatever follows, and OnLine
                        // with no third field gives OnlinePlaylist. OnLine with Local storage and
                        // a machine type gives MachineTypePlaylist, or MachinePlaylist once a
                        // machine ID follows; other combinations leave Unknown.
                        case ServerDef.PluginGridType.Playlist:
                            {
                                if (values.Length > 1)
                                {
                                    onlineStatus = values[1];
                                    if (values.Length > 2)
                                    {
                                        storageType = values[2];
                                        if (values.Length > 3)
                                        {
                                            machineType = values[3];
                                            if (values.Length > 4)
                                            {
                                                machineID = values[4];
                                            }
                                        }
                                    }
                                }
                            }
                            if (onlineStatus.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.RootPlaylist;
                            }
                            else if (onlineStatus == ServerDef.OnlineStatus.OnLine.ToString())
                            {
                                if (storageType.Length == 0)
                                {
                                    nodeType = ServerDef.ClientDBTreeNodeType.OnlinePlaylist;
                                }
                                else if (storageType == ServerDef.StorageType.Local.ToString() && machineType.Length != 0)
                                {
                                    if (machineID.Length == 0)
                                    {
                                        nodeType = ServerDef.ClientDBTreeNodeType.MachineTypePlaylist;
                                    }
                                    else
                                    {
                                        nodeType = ServerDef.ClientDBTreeNodeType.MachinePlaylist;
                                    }
                                }
                            }
                            else if (onlineStatus == ServerDef.OnlineStatus.OffLine.ToString())
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.OfflinePlaylist;
                            }
                            break;

                        // Timeline always resolves to a kind: no second field is RootTimeline, a
                        // machine type alone is MachineTypeTimeline, and a machine type plus ID is
                        // MachineTimeline.
                        case ServerDef.PluginGridType.Timeline:
                            {
                                if (values.Length > 1)
                                {
                                    machineType = values[1];
                                    if (values.Length > 2)
                                    {
                                        machineID = values[2];
                                    }
                                }
                            }
                            if (machineType.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.RootTimeline;
                            }
                            else if (machineID.Length == 0)
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.MachineTypeTimeline;
                            }
                            else
                            {
                                nodeType = ServerDef.ClientDBTreeNodeType.MachineTimeline;
                            }
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // On failure the value reached so far is returned; a failure while parsing the Tag
                // leaves Unknown.
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }

            return nodeType;
        }

        /// <summary>
        /// Restores a selection around a tree rebuild. The first selected node's Tag is captured.
        /// With _UpgradeSettings false, the Tag saved by the previous such call is reselected and
        /// the captured Tag saved in its place. With true, the captured Tag itself is reselected.
        /// Nothing happens when there is no view.
        /// </summary>
        private void RefreshAssetMode(bool _UpgradeSettings)
        {
            string oldTag = null;

            if (this.m_View != null)
            {
                try
                {
                    if (this.m_View.NodeselectedList.Count > 0)
                    {
                        oldTag = this.m_View.NodeselectedList[0].Tag.ToString();
                    }

                    if (!_UpgradeSettings)
                    {
                        // A null or single-space Tag counts as no saved selection. When no Tag is
                        // usable, or SelectNodeByTag returns false, the first root is added to the
                        // selection list instead, if any root exists.
                        if (this.m_OldSelectedTagNode == null || this.m_OldSelectedTagNode == " " || !this.SelectNodeByTag(this.m_OldSelectedTagNode, this.m_View.Nodes))
                        {
                            if (this.m_View.Nodes.Count > 0)
                            {
                                this.m_View.NodeselectedList.Add((IpdTreeNode)this.m_View.Nodes[0]);
                            }
                        }
                        // The captured Tag is saved only on this path; the upgrade path leaves
                        // m_OldSelectedTagNode unchanged.
                        m_OldSelectedTagNode = oldTag;
                    }
                    else
                    {
                        if (oldTag == null || oldTag == " " || !this.SelectNodeByTag(oldTag, this.m_View.Nodes))
                        {
                            if (this.m_View.Nodes.Count > 0)
                            {
                                this.m_View.NodeselectedList.Add((IpdTreeNode)this.m_View.Nodes[0]);
                            }
                        }
                    }

                    // Selection is set before RefreshTree, so the rebuild runs on roots that
                    // already hold it. Afterwards the first selected node is passed to
                    // NodeSelectedEvent so listeners receive its parameters and kind.
                    this.RefreshTree();

                    if (this.m_View.NodeselectedList != null && this.m_View.NodeselectedList.Count > 0)
                    {
                        this.NodeSelectedEvent((IpdGridTreeNode)this.m_View.NodeselectedList[0]);
                    }
                }
                catch (Exception exception)
                {
                    Log.CLog.Log.AddException(this.m_LogType, exception);
                }
            }
        }
    }
}
