/*
 * Shows one keyword tree from the database as a WinForms tree view and marks selected keywords by
 * text color, keeping a list of the selected elements for callers. LinkToKeywordTree saves the
 * current expansion state, rebuilds the nodes with RecursiveAddNodeAndChilds, restores expansion,
 * and then applies pending tokens as selections. A click in the tree toggles an element through
 * SelectKeyword or UnSelectKeyword, which can notify the active keyword listener and raise the
 * base-class added and removed events. Server notifications arrive on a static event that the
 * constructor subscribes to and Dispose unsubscribes from. The handler reloads the model and
 * queues the view update through StaticMatrixFunction.DoBeginInvoke. Most methods catch and log
 * their own exceptions instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LorviDor;
using IpdDataObject;
using CLog = Log.CLog.Log;
using System.Windows.Forms;
using RenlaNix;
using CAVSP;
using ComponentManager;
using System.Drawing;
using LanlaVo;

namespace KeywordManager
{
    /// <summary>
    /// Overrides the KeywordDataBase hooks Clear, AddKeyword, RemoveKeyword, AddKeywordTreeNode and
    /// RemoveKeywordTreeNode, so base-class callers drive the node colors shown here.
    /// </summary>
    public class ucKeywordTree : KeywordDataBase
    {
        /// <summary>
        /// Log category passed to every CLog.AddException call in instance methods; the static
        /// GetKeywordsOfKeywordTreeElem passes the same literal 121 itself, so the two must be
        /// changed together.
        /// </summary>
        private int m_LogType = 121;

        /// <summary>
        /// Index into the shared 16x16 image list, used both when building nodes and in
        /// DoUpdateKeyword, for nodes whose keyword type is ruleType.
        /// </summary>
        const int IPDIMAGELIST_KEYWORD_RULE = 11;

        /// <summary>
        /// Static colors and fonts are shared by every instance; s_SelectedColor on a node's text
        /// is how a selected element is shown to the user.
        /// </summary>
        private static Color s_DefaultColor = Color.Black;
        private static Color s_SelectedColor = Color.PaleGreen;
        private static Font s_NodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// Bold is used for the root node and for every node that has children, and the regular
        /// font for leaves.
        /// </summary>
        private static Font s_ParentNodeFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

        public delegate void GridDeletedHandler();
        /// <summary>
        /// Raised only by DoClearTree, after the displayed tree has been removed on the server.
        /// </summary>
        private GridDeletedHandler eGridDeleted;
        /// <summary>
        /// The add accessor compares the whole invocation list with the new handler. With only A
        /// subscribed, adding A again is ignored; with A and B subscribed, adding A again succeeds,
        /// and A then runs twice.
        /// </summary>
        public event GridDeletedHandler GridDeleted
        {
            add
            {
                if (eGridDeleted != value)
                {
                    eGridDeleted += value;
                }
            }
            remove
            {
                eGridDeleted -= value;
            }
        }

        #region attributs

        /// <summary>
        /// Model of the tree on display; its ID is the key into ExpandedNodes and is compared
        /// against tree IDs in server notifications.
        /// </summary>
        KeywordTree m_KeywordTree = new KeywordTree();
        public KeywordTree CurrentKeywordTree
        {
            get { return m_KeywordTree; }
        }

        /// <summary>
        /// Changes only the check box's visibility; the checked state and its CheckedChanged
        /// forwarding keep working while it is hidden.
        /// </summary>
        public bool ShowRecursiveCheckBox
        {
            get { return this.cbRecursive.Visible; }
            set { this.cbRecursive.Visible = value; }
        }

        /// <summary>
        /// Setting this to a different value raises CheckedChanged on the check box, which reaches
        /// PerformRecursiveChanged through cbRecursive_CheckedChanged.
        /// </summary>
        public bool Recursive
        {
            get { return this.cbRecursive.Checked; }
            set { this.cbRecursive.Checked = value; }
        }

        /// <summary>
        /// When true, notifying selections skip the active keyword listener but still raise the
        /// base-class added and removed events.
        /// </summary>
        bool m_IsInFilterMode = false;
        public bool IsInFilterMode
        {
            get { return m_IsInFilterMode; }
            set { m_IsInFilterMode = value; }
        }

        bool m_IsInEditMode = false;
        /// <summary>
        /// Edit mode turns on drag-drop, multi-select and the highlight tracker. It also makes
        /// AfterSelect do nothing, lets AfterLabelEdit send renames, and stops keyword-update
        /// notifications from reloading the model.
        /// </summary>
        public bool IsInEditMode
        {
            get { return m_IsInEditMode; }
            set 
            {
                m_IsInEditMode = value;
                if (m_IsInEditMode)
                {
                    this.treeDictionary.AllowDrop = true;
                    this.treeDictionary.MultiSelect = true;
                    this.treeDictionary.UseHightLightTracker = true;
                }
                else
                {
                    this.treeDictionary.AllowDrop = false;
                    this.treeDictionary.MultiSelect = false;
                    this.treeDictionary.UseHightLightTracker = false;
                }
            }
        }

        public IpdTreeView treeDictionary
        {
            get { return this.tvDictionnary; }
        }

        /// <summary>
        /// Filled only by SelectKeyword, with no duplicates, and emptied by UnSelectKeyword and
        /// Clear; AddKeywordTreeNode, AddKeywordNode and RemoveKeywordTreeNode change node colors
        /// and flags without touching it.
        /// </summary>
        List<KeywordTreeElem> m_selectedKeywordTreeElem = new List<KeywordTreeElem>();
        public List<KeywordTreeElem> SelectedKeywordTreeElem
        {
            get { return m_selectedKeywordTreeElem; }
        }

        bool m_IsAssignPossible = false;
        /// <summary>
        /// AfterSelect toggles selection only while this is true and edit mode is off.
        /// </summary>
        public bool IsAssignPossible
        {
            get { return m_IsAssignPossible; }
            set { m_IsAssignPossible = value; }
        }

        bool m_AddPossible = false;
        /// <summary>
        /// When false, a click that would select an element is undone, while a click that deselects
        /// still goes through.
        /// </summary>
        public bool AddPossible
        {
            get { return m_AddPossible; }
            set { m_AddPossible = value; }
        }

        /// <summary>
        /// Maps a tree ID to the IDs of its expanded elements. Without a provider, or when the
        /// provider returns null, each get returns a new empty dictionary, so a write such as
        /// ExpandedNodes[5] = list in SaveExpandedNodes is lost and the next get is empty again.
        /// </summary>
        Dictionary<int, List<int>> ExpandedNodes
        {
            get
            {
                Dictionary<int, List<int>> ret = null;
                if (m_expandedNodesProvider != null &&
                    (ret = m_expandedNodesProvider.ExpandedNodes) != null)
                {
                    return ret;
                }
                else
                {
                    return new Dictionary<int, List<int>>();
                }
            }
        }
        
        /// <summary>
        /// Set only by the internal constructor; the public constructors pass null, so expansion is
        /// then not remembered across LinkToKeywordTree calls.
        /// </summary>
        IExpandedNodesProvider m_expandedNodesProvider;
        #endregion
        #region constructor

        /// <summary>
        /// Chains to (false), which chains to (false, null); both assignment flags end up false.
        /// </summary>
        public ucKeywordTree() : this(false) {}

        public ucKeywordTree(bool _isAsignPossible) : this(_isAsignPossible, (IExpandedNodesProvider)null) { }

        internal ucKeywordTree(bool _isAsignPossible, IExpandedNodesProvider _expandedNodesProvider)
        {
            // Must run before the try block, because the rest of the constructor uses
            // tvDictionnary and cbRecursive, which are created here.
            InitializeComponent();
            try
            {
                m_expandedNodesProvider = _expandedNodesProvider;
                if (m_IsInEditMode)
                {
                    tvDictionnary.LabelEdit = true;
                }
                // Replaces the fixed "Recursive" text set by InitializeComponent with a resource
                // string.
                this.cbRecursive.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_RECURSIVE");
                TorvoLinSystemColors.TorvoLinSystemColor.ControlsInit(this.Controls);
                // Set after the system color init so the check box background matches the tree's
                // final back color.
                this.cbRecursive.BackColor = tvDictionnary.BackColor;
                tvDictionnary.AfterSelect += new TreeViewEventHandler(tvDictionnary_AfterSelect);

                tvDictionnary.AfterLabelEdit += new NodeLabelEditEventHandler(tvDictionnary_AfterLabelEdit);
                // A static event keeps a reference to this control; Dispose removes the handler,
                // and without that the control would go on receiving notifications after disposal.
                CAVSP.IpClientKeywordNotify.Event_DataReceived += new EventHandler(Event_KeywordNotify);
                // One argument sets both flags, so a control built to assign can also add until
                // AddPossible is changed.
                m_IsAssignPossible = _isAsignPossible;
                m_AddPossible = _isAsignPossible;
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Keyword data methode
        /// <summary>
        /// Empties the selection list before walking the nodes, so the list is empty even when the
        /// walk fails, for example on an empty tree where Nodes[0] throws and the exception is
        /// logged.
        /// </summary>
        public override void Clear()
        {
            try
            {
                // deselectionne tous les noeuds
                m_selectedKeywordTreeElem.Clear();
                // Only the first top-level node and its descendants are reset; LinkToKeywordTree
                // adds a single root, so that covers the whole loaded tree.
                RecursiveUnselectAll((IpdTreeNode)tvDictionnary.Nodes[0]);
                // On to force refresh
                tvDictionnary.Invalidate();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        public void RecursiveUnselectAll(IpdTreeNode _CurrentNode)
        {
            try
            {
                // Expects every node Tag to be a KeywordTreeElem; otherwise the null reference is
                // caught at this level, which skips that node's subtree while the caller's loop
                // goes on with the next sibling.
                if ((_CurrentNode.Tag as KeywordTreeElem).IsSelected.Value)
                {
                    (_CurrentNode.Tag as KeywordTreeElem).IsSelected.Value = false;
                    _CurrentNode.TextColor = s_DefaultColor;
                }

                if (_CurrentNode.Nodes.Count > 0)
                {
                    for (int i = 0; i < _CurrentNode.Nodes.Count; ++i)
                    {
                        RecursiveUnselectAll((IpdTreeNode)_CurrentNode.Nodes[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        public override void AddKeyword(int _KeywordID)
        {
        }

        /// <summary>
        /// Unselects every node that carries this keyword, without notifying; each node then
        /// repaints through UnSelectKeyword's Invalidate branch.
        /// </summary>
        public override void RemoveKeyword(int _KeywordID)
        {
            try
            {
                UnSelectKeyword(FindNodesFromKeywordID(_KeywordID), false);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
        public override void AddKeyword(KeywordTreeElem _TreeNode)
        {
        }

        /// <summary>
        /// Marks one node found by tree-element ID; an unknown ID does nothing, and no notification
        /// is sent.
        /// </summary>
        public override void AddKeywordTreeNode(int _TreeNodeID)
        {
            try
            {
                IpdTreeNode node = FindNodeFromTreeNodeID(_TreeNodeID);
                if (node != null)
                {
                    KeywordTreeElem ktElem = (KeywordTreeElem)node.Tag;
                    ktElem.IsSelected.Value = true;
                    node.TextColor = s_SelectedColor;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// One keyword can sit at several places in the tree, so every node carrying it is colored;
        /// these elements are not added to SelectedKeywordTreeElem.
        /// </summary>
        public void AddKeywordNode(int _KeywordID)
        {
            try
            {
                List<IpdTreeNode> nodes = FindNodesFromKeywordID(_KeywordID);
                // FindNodesFromKeywordID always returns a list, possibly empty, so this check
                // never fails.
                if (nodes != null)
                {
                    foreach (IpdTreeNode node in nodes)
                    {
                        KeywordTreeElem ktElem = (KeywordTreeElem)node.Tag;
                        ktElem.IsSelected.Value = true;
                        node.TextColor = s_SelectedColor;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Entry point for the depth-first search from the top-level nodes; returns null if nothing
        /// matches or the search throws.
        /// </summary>
        internal IpdTreeNode FindNodeFromTreeNodeID(int _TreeNodeID)
        {
            IpdTreeNode foundedNode = null;
            try
            {
                foundedNode = FindNodeFromTreeNodeID(tvDictionnary.Nodes, _TreeNodeID);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return foundedNode;
        }

        /// <summary>
        /// Pre-order search that stops at the first node whose element ID matches. Nodes whose Tag
        /// is not a KeywordTreeElem are skipped along with their subtrees. A match's children are
        /// not searched, since a match ends the walk.
        /// </summary>
        internal IpdTreeNode FindNodeFromTreeNodeID(TreeNodeCollection _Nodes, int _TreeNodeID)
        {
            IpdTreeNode foundedNode = null;
            try
            {
                for (int i = 0; i < _Nodes.Count; ++i)
                {
                    if (_Nodes[i].Tag is KeywordTreeElem)
                    {
                        if (((KeywordTreeElem)_Nodes[i].Tag).ID.Value == _TreeNodeID)
                        {
                            foundedNode = (IpdTreeNode)_Nodes[i];
                        }
                        else
                        {
                            if (_Nodes[i].Nodes.Count > 0)
                            {
                                foundedNode = FindNodeFromTreeNodeID(_Nodes[i].Nodes, _TreeNodeID);
                            }
                        }

                        if (foundedNode != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return foundedNode;
        }

        /// <summary>
        /// Gathers matches from the top level down; a failure is logged and the list holds whatever
        /// was gathered before it.
        /// </summary>
        internal List<IpdTreeNode> FindNodesFromKeywordID(int _KeywordID)
        {
            List<IpdTreeNode> foundedNode = new List<IpdTreeNode>();
            try
            {
                foundedNode.AddRange(FindNodesFromKeywordID(tvDictionnary.Nodes, _KeywordID));
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return foundedNode;
        }

        /// <summary>
        /// Collects every match across all branches. A matched node's own children are not
        /// searched, so for root, A (keyword 7), B (keyword 7) under A, only A is returned.
        /// </summary>
        internal List<IpdTreeNode> FindNodesFromKeywordID(TreeNodeCollection _Nodes, int _KeywordID)
        {
            List<IpdTreeNode> foundedNode = new List<IpdTreeNode>();
            try
            {
                for (int i = 0; i < _Nodes.Count; ++i)
                {
                    if (_Nodes[i].Tag is KeywordTreeElem)
                    {
                        if (((KeywordTreeElem)_Nodes[i].Tag).KWID.Value == _KeywordID)
                        {
                            foundedNode.Add((IpdTreeNode)_Nodes[i]);
                        }
                        else
                        {
                            if (_Nodes[i].Nodes.Count > 0)
                            {
                                foundedNode.AddRange(FindNodesFromKeywordID(_Nodes[i].Nodes, _KeywordID));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return foundedNode;
        }

        /// <summary>
        /// Reverses AddKeywordTreeNode for one node: clears the flag and restores the default color
        /// without notifying or touching the selection list.
        /// </summary>
        public override void RemoveKeywordTreeNode(int _TreeNodeID)
        {
            try
            {
                IpdTreeNode node = FindNodeFromTreeNodeID(_TreeNodeID);
                if (node != null)
                {
                    KeywordTreeElem ktElem = (KeywordTreeElem)node.Tag;
                    ktElem.IsSelected.Value = false;
                    node.TextColor = s_DefaultColor;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// An empty token list makes the token pass in the main overload a no-op.
        /// </summary>
        internal void LinkToKeywordTree(int _KeywordGridID)
        {
            LinkToKeywordTree(_KeywordGridID, new List<Token>());
        }

        internal void LinkToKeywordTree(int _KeywordGridID, List<Token> _Tokens)
        {
            try
            {
                // Must run before the nodes are cleared: it reads expansion from the live nodes
                // and stores it under the ID of the tree still loaded, which is the previous tree.
                SaveExpandedNodes();
                // Held in a field only for the length of this call and set back to null once the
                // tokens are applied.
                m_TemporaryTokens = _Tokens;

                this.treeDictionary.Nodes.Clear();
                // Get Root from Keyword
                m_KeywordTree.Reset(true);
                m_KeywordTree.ID.Value = _KeywordGridID;

                // If loading fails the view stays empty, but the tokens are still applied
                // (matching nothing) and PerformListLoaded is still raised.
                if (m_KeywordTree.LoadFromDBEx(true))
                {
                    // Get Root of keyword tree
                    KeywordTreeElem treeElem = m_KeywordTree.KeywordTreeElems.Root;

                    // The root node's text is the tree's name, not a keyword, and its Tag is the
                    // root element.
                    IpdTreeNode parentTreeNode = new IpdTreeNode(m_KeywordTree.Name.Value);

                    parentTreeNode.Tag = treeElem;

                    parentTreeNode.NodeFont = s_ParentNodeFont;
                    parentTreeNode.TextColor = s_DefaultColor;
                    RecursiveAddNodeAndChilds(parentTreeNode, treeElem.ChildrenSorted);

                    // The root is always expanded, so SaveExpandedNodes, which records only
                    // descendants, never needs its state.
                    parentTreeNode.Expand();
                    this.treeDictionary.Nodes.Add(parentTreeNode);

                    // Restores expansion saved for this tree ID, matching each node's element ID
                    // against the stored list.
                    if (ExpandedNodes.ContainsKey(m_KeywordTree.ID.Value))
                    {
                        foreach (IpdTreeNode node in treeDictionary.GetListAllNode())
                        {
                            KeywordTreeElem elem = null;

                            if ((elem = node.Tag as KeywordTreeElem) != null
                                && ExpandedNodes[m_KeywordTree.ID.Value].Contains(elem.ID.Value))
                            {
                                node.Expand();
                            }
                        }
                    }
                }

                if (m_TemporaryTokens != null)
                {
                    for (int i = 0; i < m_TemporaryTokens.Count; ++i)
                    {
                        // TERM_KEYWORD_TREE tokens carry a tree-element ID and select one node;
                        // TERM_KEYWORD_VALUE tokens carry a keyword ID and select every node with
                        // that keyword. Other token types are ignored.
                        if (m_TemporaryTokens[i].Type == DetectFormatType.TERM_KEYWORD_TREE)
                        {
                            AddKeywordTreeNode((int)m_TemporaryTokens[i].Value);
                        }
                        else if (m_TemporaryTokens[i].Type == DetectFormatType.TERM_KEYWORD_VALUE)
                        {
                            AddKeywordNode((int)m_TemporaryTokens[i].Value);
                        }
                    }

                    m_TemporaryTokens = null;
                }

                // Raised after the rebuild and token pass, whether or not the load succeeded.
                PerformListLoaded();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        List<Token> m_TemporaryTokens;

        /// <summary>
        /// Has no try/catch, unlike most methods here; LinkToKeywordTree's catch logs its errors.
        /// </summary>
        internal void SaveExpandedNodes()
        {
            // An ID of 0 or less means no tree has been loaded yet, so there is nothing to save.
            if (m_KeywordTree.ID.Value > 0)
            {
                List<int> nodesToSave = new List<int>();

                foreach (IpdTreeNode node in ((TreeView)treeDictionary).Nodes)
                {
                    foreach (IpdTreeNode nodeExpanded in getExpandNodes(node))
                    {
                        KeywordTreeElem ktElem = null;

                        if ((ktElem = nodeExpanded.Tag as KeywordTreeElem) != null)
                        {
                            nodesToSave.Add(ktElem.ID.Value);
                        }
                    }
                }

                // The old entry is always dropped and a new one stored only when something is
                // expanded, so a fully collapsed tree leaves no entry.
                if (ExpandedNodes.ContainsKey(m_KeywordTree.ID.Value))
                {
                    ExpandedNodes.Remove(m_KeywordTree.ID.Value);
                }

                if (nodesToSave.Count > 0)
                {
                    ExpandedNodes[m_KeywordTree.ID.Value] = nodesToSave;
                }
            }
        }

        /// <summary>
        /// Builds the view depth-first from the sorted children: each node gets its color from
        /// IsSelected, its Tag and font, and it is attached to its parent only after its own
        /// subtree is built.
        /// </summary>
        private void RecursiveAddNodeAndChilds(IpdTreeNode currentNode, List<KeywordTreeElem> _ChildKeywordTreeElems)
        {
            try
            {
                for (int i = 0; i < _ChildKeywordTreeElems.Count; ++i)
                {
                    // Keyword.Value.Value is the keyword's text, shown as the node label.
                    IpdTreeNode childPlNode = new IpdTreeNode(_ChildKeywordTreeElems[i].Keyword.Value.Value);
                    if (_ChildKeywordTreeElems[i].IsSelected.Value)
                    {
                        childPlNode.TextColor = s_SelectedColor;
                    }
                    else
                    {
                        childPlNode.TextColor = s_DefaultColor;
                    }

                    // Rule-type keywords get the icon; other nodes keep no left image.
                    if(_ChildKeywordTreeElems[i].Keyword.Value.Type.Value == CIPRemoteConstants.KeywordType.ruleType)
                        childPlNode.ImageLeft = IpdImages.ipdImage.ImageList16x16.Images[IPDIMAGELIST_KEYWORD_RULE];

                    childPlNode.Tag = _ChildKeywordTreeElems[i];

                    if (_ChildKeywordTreeElems[i].ChildrenSorted.Count > 0)
                    {
                        childPlNode.NodeFont = s_ParentNodeFont;
                        RecursiveAddNodeAndChilds(childPlNode, _ChildKeywordTreeElems[i].ChildrenSorted);
                    }
                    else
                    {
                        childPlNode.NodeFont = s_NodeFont;
                    }

                    currentNode.Nodes.Add(childPlNode);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Events methode

        private void tvDictionnary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clicks toggle selection only outside edit mode and only when assignment is
                // allowed.
                if (!m_IsInEditMode && m_IsAssignPossible)
                {
                    List<IpdTreeNode> selectednodes = this.tvDictionnary.GetSelectedNodes();
                    if (selectednodes != null && selectednodes.Count > 0)
                    {
                        List<IpdTreeNode> ipdSelectednodes = new List<IpdTreeNode>();
                        // Only the first selected node is passed on, even when several are
                        // selected.
                        ipdSelectednodes.Add(selectednodes[0]);
                        KeywordTreeElem elem = (KeywordTreeElem)this.tvDictionnary.SelectedNode.Tag;
                        // The flag is flipped before the checks below, so the branch taken depends
                        // on the new value.
                        elem.IsSelected.Value = !elem.IsSelected.Value;

                        // Elements with an ID of 0 or less keep the flipped flag but get no color
                        // change and no notification.
                        if (elem.ID.Value > 0)
                        {
                            if (elem.IsSelected.Value)
                            {
                                if (m_AddPossible)
                                    SelectKeyword(elem, ipdSelectednodes, true);
                                else
                                    elem.IsSelected.Value = false;
                            }
                            else
                            {
                                UnSelectKeyword(ipdSelectednodes, true);
                            }
                        }
                    }
                    // Clears the view's own selection after every click, so the text color alone
                    // shows the state.
                    this.tvDictionnary.UnSelectAll();
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        public void SelectKeyword(KeywordTreeElem _elem, bool _WithNotif)
        {
            List<IpdTreeNode> nodes = new List<IpdTreeNode>();
            // If no node has this element's ID, a null entry is added; the other overload then
            // throws on it, and the exception is caught and logged there.
            nodes.Add(FindNodeFromTreeNodeID(_elem.ID.Value));
            SelectKeyword(_elem, nodes, _WithNotif); 
        }

        public void SelectKeyword(KeywordTreeElem _elem, List<IpdTreeNode> _nodes, bool _WithNotif)
        {
            try
            {
                foreach (IpdTreeNode node in _nodes)
                {
                    // _elem is overwritten with each node's Tag, so the state changed is that of
                    // the elements attached to the nodes, not the argument.
                    node.TextColor = s_SelectedColor;
                    _elem = (KeywordTreeElem)node.Tag;
                    _elem.IsSelected.Value = true;

                    if (!m_selectedKeywordTreeElem.Contains(_elem))
                    {
                        m_selectedKeywordTreeElem.Add(_elem);
                    }

                    // With notification the active listener gets the element as a dictionary item
                    // (unless in filter mode), and PerformKeywordTreeNodeAdded is raised in both
                    // modes.
                    if (_WithNotif)
                    {
                        if (!m_IsInFilterMode)
                        {
                            if(CComponentManager.componentManager.ActiveIKeywordListener != null)
                                CComponentManager.componentManager.ActiveIKeywordListener.AddKeyword(_elem.ConvertToCDictionaryItem());
                        }
                        PerformKeywordTreeNodeAdded(_elem);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void SelectRecursif()
        { }


        public void UnSelectKeyword(KeywordTreeElem _elem, bool _WithNotif)
        {
            try
            {
                List<IpdTreeNode> nodes = new List<IpdTreeNode>();
                // An unknown element ID puts a null entry in the list, which the other overload's
                // catch logs.
                nodes.Add(FindNodeFromTreeNodeID(_elem.ID.Value));
                UnSelectKeyword(nodes, _WithNotif);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        public void UnSelectKeyword(List<IpdTreeNode> _nodes, bool _WithNotif)
        {
            try
            {
                foreach (IpdTreeNode node in _nodes)
                {
                    node.TextColor = s_DefaultColor;
                    KeywordTreeElem elem = (KeywordTreeElem)node.Tag;
                    elem.IsSelected.Value = false;
                    // Remove does nothing if the element was never in the selection list, for
                    // example one colored by AddKeywordNode.
                    m_selectedKeywordTreeElem.Remove(elem);

                    // The notifying path calls the listener (unless in filter mode) and raises
                    // PerformKeywordTreeNodeRemoved; only the silent path forces a repaint here.
                    if (_WithNotif)
                    {
                        if (!m_IsInFilterMode)
                        {
                            if(CComponentManager.componentManager.ActiveIKeywordListener != null)
                                CComponentManager.componentManager.ActiveIKeywordListener.RemoveKeyword(elem.ConvertToCDictionaryItem());
                        }
                        PerformKeywordTreeNodeRemoved(elem);
                    }
                    else
                    {
                        // On to force refresh
                        this.tvDictionnary.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void cbRecursive_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Forwards the new checked state to the base class each time it changes, including
                // changes made through the Recursive setter.
                this.PerformRecursiveChanged(this.cbRecursive.Checked);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void tvDictionnary_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Renames are handled only in edit mode and only for nodes that carry a keyword
                // element.
                if (m_IsInEditMode && e.Node.Tag is KeywordTreeElem)
                {
                    KeywordTreeElem _keywordTreeElem = (KeywordTreeElem)e.Node.Tag;
                    // Don't cancel if label is unchanged
                    if (e.Label == null || _keywordTreeElem.Keyword.Value.Value == e.Label)
                    {
                        // Unchanged label, so no notification
                    }
                    else
                    {
                        //send notification to server thanks to KeywordManager
                        Keyword _newKeyword = (Keyword)_keywordTreeElem.Keyword.Value.Clone();
                        // A clone is edited so the element's own keyword keeps its old text until
                        // an update comes back.
                        _newKeyword.Value.Value = e.Label;
                        // WasChanged is set on the ID so the update is sent even though only the
                        // text field was modified.
                        _newKeyword.ID.WasChanged = true; //to not send without change

                        KeywordManager.Instance.UpdateKeyword(_newKeyword);

                        // Cancelling puts the old text back on the node; the label changes only
                        // when DoUpdateKeyword handles an update notification for this keyword.
                        e.CancelEdit = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        #endregion
        #region keyword events 

        /// <summary>
        /// Each payload sits at element 0 of the object array held at index 1 of the parameters: a
        /// Keyword for the update and remove commands, and an int tree ID for the tree commands.
        /// The four checks are independent; the model is reloaded in this handler and view work is
        /// queued through DoBeginInvoke.
        /// </summary>
        private void Event_KeywordNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData data = (CEventData)e;
                if (data.intCommande == (int)CIPRemoteConstants.NotificationMessageCmd.cmdKeywordUpdate)// keyword updated
                {
                    Keyword _kwUpdated = (Keyword)((object[])((object[])data.objParameters)[1])[0];
                    // In edit mode the model is not reloaded for keyword updates, but the view
                    // update below is still queued.
                    if (!m_IsInEditMode)
                        m_KeywordTree.LoadFromDBEx(false);

                    StaticMatrixFunction.DoBeginInvoke(new DelegateDoUpdateKeyword(this.DoUpdateKeyword), new object[] { _kwUpdated });
                }

                if (data.intCommande == (int)CIPRemoteConstants.NotificationMessageCmd.cmdKeywordRemoved)// keyword removed
                {
                    Keyword _kwRemoved = (Keyword)((object[])((object[])data.objParameters)[1])[0];
                    m_KeywordTree.LoadFromDBEx(false);
                    StaticMatrixFunction.DoBeginInvoke(new DelegateDoUpdateKeyword(this.DoRemoveKeyword), new object[] { _kwRemoved });
                }

                if (data.intCommande == (int)CIPRemoteConstants.NotificationMessageCmd.cmdKeywordTreeChanged)//Keyword tree changed
                {
                    int _kwIdTreeChanged = (int)((object[])((object[])data.objParameters)[1])[0];
                    if (_kwIdTreeChanged == m_KeywordTree.ID.Value)
                    {
                        // Only a change to the displayed tree triggers a reload, done with
                        // LoadFromDB rather than LoadFromDBEx, and a full rebuild of the view.
                        m_KeywordTree.LoadFromDB(false);
                        StaticMatrixFunction.DoBeginInvoke(new DelegateDoUpdateTree(this.DoUpdateCurrentTree), new object[0]);
                    }
                }

                if (data.intCommande == (int)CIPRemoteConstants.NotificationMessageCmd.cmdKeywordTreeRemoved)//Keyword tree removed
                {
                    int _kwIdTreeRemoved = (int)((object[])((object[])data.objParameters)[1])[0];
                    if (_kwIdTreeRemoved == m_KeywordTree.ID.Value)
                    {
                        // The model is reset here while the view is cleared later through the
                        // queued DoClearTree.
                        m_KeywordTree.Reset(false);
                        StaticMatrixFunction.DoBeginInvoke(new DelegateDoCleartree(this.DoClearTree), new object[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        delegate void DelegateDoUpdateKeyword(Keyword _Keyword);
        /// <summary>
        /// Gives every node carrying the keyword its own clone of the new keyword, then refreshes
        /// the label and sets or clears the rule icon to match the new type.
        /// </summary>
        private void DoUpdateKeyword(Keyword _Keyword)
        {
            try
            {
                List<IpdTreeNode> foundedNode = this.FindNodesFromKeywordID(_Keyword.ID.Value);
                for (int i = 0; i < foundedNode.Count; ++i)
                {
                    if (foundedNode[i].Tag is KeywordTreeElem)
                    {
                        KeywordTreeElem ktElem = (KeywordTreeElem)foundedNode[i].Tag;
                        ktElem.Keyword.Value = (Keyword)_Keyword.Clone();
                        foundedNode[i].Text = ktElem.Keyword.Value.Value.Value;
                        if (ktElem.Keyword.Value.Type.Value == CIPRemoteConstants.KeywordType.ruleType)
                            foundedNode[i].ImageLeft = IpdImages.ipdImage.ImageList16x16.Images[IPDIMAGELIST_KEYWORD_RULE];
                        else
                            foundedNode[i].ImageLeft = null;
                    }
                }
                this.tvDictionnary.Invalidate();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Each node found for the keyword is removed with its subtree through the tree's node
        /// collection, then the view repaints.
        /// </summary>
        private void DoRemoveKeyword(Keyword _Keyword)
        {
            try
            {
                List<IpdTreeNode> foundedNode = this.FindNodesFromKeywordID(_Keyword.ID.Value);
                foreach (IpdTreeNode node in foundedNode)
                {
                    this.tvDictionnary.Nodes.Remove(node);
                }
                this.tvDictionnary.Invalidate();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        delegate void DelegateDoCleartree();
        /// <summary>
        /// Empties the view, then tells GridDeleted subscribers that the displayed tree is gone.
        /// </summary>
        private void DoClearTree()
        {
            try
            {
                this.treeDictionary.Nodes.Clear();
                if (eGridDeleted != null)
                {
                    eGridDeleted();
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        delegate void DelegateDoUpdateTree();
        /// <summary>
        /// Expanded and selected nodes are captured before the rebuild, since LinkToKeywordTree
        /// creates new node objects. They are matched back by element ID from the old Tags, which
        /// also covers controls that have no expansion provider.
        /// </summary>
        private void DoUpdateCurrentTree()
        {
            try
            {
                List<IpdTreeNode> expandedNodes = new List<IpdTreeNode>();
                foreach (IpdTreeNode node in this.tvDictionnary.Nodes)
                {
                    expandedNodes.AddRange(getExpandNodes(node));
                }
                //get selected nodes
                List<IpdTreeNode> selectedNodes = new List<IpdTreeNode>();
                foreach (IpdTreeNode node in this.tvDictionnary.GetSelectedNodes())
                {
                    selectedNodes.Add(node);
                }

                // Cleared before the rebuild so the view does not keep references to the old node
                // objects.
                tvDictionnary.NodeselectedList.Clear();
                this.LinkToKeywordTree(m_KeywordTree.ID.Value);
                //re-expand nodes
                if(expandedNodes.Count > 0)
                    foreach(IpdTreeNode tvEntreeNode in this.tvDictionnary.Nodes)
                    {
                        foreach (IpdTreeNode tvElement in expandedNodes)
                        {
                            // Assumes every new node's Tag is a KeywordTreeElem; a different Tag
                            // throws, which the method's catch logs, and the rest of the restore
                            // is skipped.
                            if(tvElement.Tag!=null && ((KeywordTreeElem)tvElement.Tag).ID.Value == ((KeywordTreeElem)tvEntreeNode.Tag).ID.Value)
                                tvEntreeNode.Expand();
                        }
                        if (tvEntreeNode.Nodes != null && tvEntreeNode.Nodes.Count > 0)
                        {
                            setExpandNodes(tvEntreeNode,expandedNodes);
                        }
                    }

                //re-select nodes
                if(selectedNodes.Count > 0)
                    foreach(IpdTreeNode tvEntreeNode in this.tvDictionnary.Nodes)
                    {
                        foreach (IpdTreeNode tvElement in selectedNodes)
                        {
                            if (tvElement.Tag != null && ((KeywordTreeElem)tvElement.Tag).ID.Value == ((KeywordTreeElem)tvEntreeNode.Tag).ID.Value)
                                tvDictionnary.NodeselectedList.Add(tvEntreeNode);
                        }
                        if (tvEntreeNode.Nodes.Count > 0)
                        {
                            setSelectedNodes(tvEntreeNode, selectedNodes);
                        }
                    }
                
                // Repaints once after expansion and selection have both been restored.
                this.tvDictionnary.Invalidate();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// get all expanded nodes in a recursive nodes
        /// </summary>
        /// <param name="_nodeParent"></param>
        /// <returns></returns>
        public List<IpdTreeNode> getExpandNodes(IpdTreeNode _nodeParent)
        {
            // Collects descendants only, parent before children; children of a collapsed node are
            // still scanned, so an expanded node under a collapsed parent is included.
            List<IpdTreeNode> lst = new List<IpdTreeNode>();
            try
            {
                foreach (IpdTreeNode tnNode in _nodeParent.Nodes)
                {
                    if (tnNode.IsExpanded == true)
                    {
                        lst.Add(tnNode);
                    }
                    if (tnNode.Nodes != null && tnNode.Nodes.Count > 0)
                        lst.AddRange(getExpandNodes(tnNode));
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return lst;
        }
        /// <summary>
        /// set all expanded nodes in a recursive nodes
        /// </summary>
        /// <param name="_nodeParent"></param>
        /// <param name="_nodeToExpand"></param>
        public void setExpandNodes(IpdTreeNode _nodeParent, List<IpdTreeNode> _nodeToExpand)
        {
            // Compares every child with every saved node by element ID, then descends into
            // children whether or not a match was found.
            try
            {
                foreach (IpdTreeNode tvEntreeNode in _nodeParent.Nodes)
                {
                    foreach (IpdTreeNode tvElement in _nodeToExpand)
                    {
                        if (tvElement.Tag != null && ((KeywordTreeElem)tvElement.Tag).ID.Value == ((KeywordTreeElem)tvEntreeNode.Tag).ID.Value)
                            tvEntreeNode.Expand();
                    }

                    if (tvEntreeNode.Nodes != null && tvEntreeNode.Nodes.Count > 0)
                    {
                        setExpandNodes(tvEntreeNode, _nodeToExpand);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// set all selected nodes in a recursive nodes
        /// </summary>
        /// <param name="_nodeParent"></param>
        /// <param name="_nodeToSelect"></param>
        private void setSelectedNodes(IpdTreeNode _nodeParent, List<IpdTreeNode> _nodeToSelect)
        {
            // Each saved node whose element ID matches is added to the view's selection list, so
            // two saved nodes with the same ID add the node twice.
            try
            {
                foreach (IpdTreeNode tvEntreeNode in _nodeParent.Nodes)
                {
                    foreach (IpdTreeNode tvElement in _nodeToSelect)
                    {
                        if (tvElement.Tag != null && ((KeywordTreeElem)tvElement.Tag).ID.Value == ((KeywordTreeElem)tvEntreeNode.Tag).ID.Value)
                            tvDictionnary.NodeselectedList.Add(tvEntreeNode);
                    }

                    if (tvEntreeNode.Nodes != null && tvEntreeNode.Nodes.Count > 0)
                    {
                        setSelectedNodes(tvEntreeNode, _nodeToSelect);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// get all KeywordTreeElem in a recursive nodes
        /// </summary>
        /// <param name="_nodeParent"></param>
        /// <returns></returns>
        public List<KeywordTreeElem> GetAllKeywordTreeElemChildOfANode(IpdTreeNode _nodeParent)
        {
            // The passed node is not included; a Tag that is not a KeywordTreeElem throws, which
            // stops this level and returns what was gathered so far.
            List<KeywordTreeElem> lst = new List<KeywordTreeElem>();
            try
            {
                foreach (IpdTreeNode tvEntreeNode in _nodeParent.Nodes)
                {
                    if (tvEntreeNode.Tag != null)
                    {
                        lst.Add((KeywordTreeElem)tvEntreeNode.Tag);
                    }
                    if (tvEntreeNode.Nodes != null && tvEntreeNode.Nodes.Count > 0)
                        lst.AddRange(GetAllKeywordTreeElemChildOfANode(tvEntreeNode));
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return lst;
        }

        /// <summary>
        /// get all IpdTreeNode in a recursive nodes
        /// </summary>
        /// <param name="_nodeParent"></param>
        /// <returns></returns>
        public List<IpdTreeNode> GetAllIpdTreeNodeChildOfANode(IpdTreeNode _nodeParent)
        {
            // Returns only nodes that have a Tag, parent before children; the passed node itself
            // is left out.
            List<IpdTreeNode> lst = new List<IpdTreeNode>();
            try
            {
                foreach (IpdTreeNode tvEntreeNode in _nodeParent.Nodes)
                {
                    if (tvEntreeNode.Tag != null)
                    {
                        lst.Add(tvEntreeNode);
                    }
                    if (tvEntreeNode.Nodes != null && tvEntreeNode.Nodes.Count > 0)
                        lst.AddRange(GetAllIpdTreeNodeChildOfANode(tvEntreeNode));
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return lst;
        }

        /// <summary>
        /// get all Keyword for a KeywordTreeElem
        /// </summary>
        /// <param name="_treeElem"></param>
        /// <returns></returns>
        public static List<Keyword> GetKeywordsOfKeywordTreeElem(KeywordTreeElem _treeElem)
        {
            // Walks the model rather than the view, using the unsorted Children, and returns the
            // element's own keyword first. A static method cannot read m_LogType, so the category
            // is written out in the catch.
            List<Keyword> lst = new List<Keyword>();
            try
            {
                lst.Add(_treeElem.Keyword.Value);
                if (_treeElem.Children.Count > 0)
                {
                    for (int i = 0; i < _treeElem.Children.Count; i++)
                    {
                        lst.AddRange(GetKeywordsOfKeywordTreeElem(_treeElem.Children[i]));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(121, ex);
            }
            return lst;
        }

        #endregion

        #region Dispose methode
        protected override void Dispose(bool disposing)
        {
            try
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the handler added in the constructor.
                CAVSP.IpClientKeywordNotify.Event_DataReceived -= new EventHandler(this.Event_KeywordNotify);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        CheckBox cbRecursive;
        /// <summary>
        /// The check box is placed from the control's width at this moment and anchored top-right,
        /// so it stays at the right edge when resized. It is added before the docked tree, so it
        /// sits above the tree in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvDictionnary = new IpdTreeView();
            this.cbRecursive = new CheckBox();
            this.SuspendLayout();
            // 
            // tvDictionnary
            // 
            this.tvDictionnary.ActivatedNode = null;
            this.tvDictionnary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvDictionnary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDictionnary.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.tvDictionnary.HScrollPos = 0;
            this.tvDictionnary.Indent = 39;
            this.tvDictionnary.ItemHeight = 16;
            this.tvDictionnary.Location = new System.Drawing.Point(0, 0);
            this.tvDictionnary.MultiSelect = false;
            this.tvDictionnary.Name = "tvDictionnary";
            this.tvDictionnary.ReadOnly = false;
            this.tvDictionnary.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.tvDictionnary.SelectOnCollapse = false;
            this.tvDictionnary.SelectOnExpand = false;
            this.tvDictionnary.Size = new System.Drawing.Size(150, 150);
            this.tvDictionnary.TabIndex = 0;
            this.tvDictionnary.UseHightLightTracker = false;
            this.tvDictionnary.VScrollPos = 0;

            //
            // cbRecursive
            //
            this.cbRecursive.Name = "cbRecursive";
            this.cbRecursive.Text = "Recursive";
            this.cbRecursive.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbRecursive.Location = new Point(this.Width - cbRecursive.Width-30, 5);
            this.cbRecursive.CheckedChanged += new EventHandler(cbRecursive_CheckedChanged);
            // 
            // ucKeywordTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbRecursive);
            this.Controls.Add(this.tvDictionnary);
            this.Name = "ucKeywordTree";
            this.ResumeLayout(false);

        }
        #endregion
        #region components
        /// <summary>
        /// Disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tree view behind treeDictionary, on which every node operation in this control
        /// works.
        /// </summary>
        private IpdTreeView tvDictionnary;
        #endregion
    }
}
