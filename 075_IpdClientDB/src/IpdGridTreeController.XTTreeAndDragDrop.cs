/*
 * Builds the client-database tree and keeps it in step with stored data. One part is a list of XT
 * machines read from the Storage table, each optionally expanded into numbered pages and banks.
 * The other part is a nested hierarchy of directories, bins and logsheets. When tree changes are
 * requested off the UI thread, they are marshalled onto the main form's thread with Invoke and
 * small typed delegates. Drag-over and drop events resolve the node under the pointer and store
 * its XT, page, bank, bin, logsheet or directory IDs in provider fields, which the
 * IDragDropProvider getters here return. The shared drag-and-drop manager then receives a
 * component kind together with the controller itself. The file also holds the node class that
 * carries an ID, page, bank, node kind and plugin for each tree node, and Dispose detaches the
 * view's event handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CLog = Log.CLog;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using XFileManager;
using RenlaNix;
using JallaDex;

using IpdDataObject;

using IPClipManager;

using LorviDor;
using LoggingManager;

namespace IpdClientDB
{
    public partial class IpdGridTreeController : IDisposable, RenlaNix.IDragDropProvider
    {
        #region Delegate

        /// <summary>
        /// Delegate types whose signatures match TreeNodeCollection.Add (returns int) and
        /// Insert(int, TreeNode). They are needed because Control.Invoke takes a concrete delegate
        /// rather than a method group.
        /// </summary>
        private delegate int DelegateIntWithTreeNode(TreeNode _node);
        private delegate void DelegateVoidWithIndexAndTreeNode(int _Index, TreeNode _node);

        private delegate void DelegateVoidWithIpdGridTreeNode(IpdGridTreeNode _node);
        public delegate void RefreshBinTreeDelegate(IpdGridTreeNode _NodeFather);

        #endregion

        #region enum

        /// <summary>
        /// These values are used as image indices; AddPage casts Bin to int for a bank's left
        /// image. Each value must therefore match an icon's position, not its order in this list.
        /// </summary>
        private enum ImagesTree
        {
            SDTIconnexionON = 0,
            Bin = 3,
            BinTree = 1,
            BinTreeOpen = 2,
            BinRuleExpToday = 7,
            BinRuleActive = 14,
            BinRuleFutur = 6,
            PostProcessExpToday = 9,
            PostProcessActive = 15,
            PostProcessFutur = 8,
            LogsheetDisable = 5,
            LogsheetAllprotected = 10,
            LogsheetNoprotected = 11,
            LogsheetPartialProtect = 12,
            FolderDeActivated = 4,
            Refresh = 13,
            CancelRefresh = 16,
            DirectoryError = 17
        }

        #endregion

        #region Input (XT)

        /// <summary>
        /// Rebuilds the XT children of _NodeFather from scratch. It clears them, reads the XT
        /// storages, and appends one node per eligible serial number in NumUser order. Pages and
        /// banks are added below each node when the BankPage view is chosen. Any exception is
        /// logged and leaves the tree as far as it had got.
        /// </summary>
        public void CreateXTArborescence(IpdGridTreeNode _NodeFather, CIPRemoteConstants.PluginGridType _Plugin, bool _IsAssetMode)
        {
            IpdDataObject.Storage SelectTable = null;
            List<IpdDataObject.Storage> XTList = null;
            IpdGridTreeNode TNode = null;
            List<int> ProcessedID = new List<int>();

            try
            {
                if (_NodeFather != null && _NodeFather.Nodes != null)
                {
                    // Tree nodes attached to a control must be changed on the thread that owns it,
                    // hence the Invoke when called from elsewhere. Invoke waits, so the clear is
                    // finished before the query runs.
                    if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                    {
                        StaticMatrixFunction.FormMatrix.Invoke(new CCShowDelegate.DelegateDo(_NodeFather.Nodes.Clear));
                    }
                    else
                    {
                        _NodeFather.Nodes.Clear();
                    }
                }

                // With the None view setting, the father stays empty after the clear.
                if (m_ViewXTStructure != Settings.CSettingList.ViewXTStructure.None)
                {
                    SelectTable = new IpdDataObject.Storage();
                    XTList = new List<IpdDataObject.Storage>();

                    // Only IPRemote storages with the given state and Mode 0 are read. The NumUser
                    // ordering matters because nodes are appended with Add in list order.
                    string Str_SelectQuery = @"SELECT * FROM Storage WHERE Type = @1 AND State = @2 " +
                                              " AND Mode = 0" +
                                              " ORDER BY NumUser ASC";

                    // Any return code other than OK is treated as no data, so a failed query
                    // leaves the father empty instead of throwing.
                    if (SelectTable.SelectFromDB(Str_SelectQuery, new object[] { CIPRemoteConstants.StorageType.eIPRemote, (byte)2 }, false, out XTList) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        XTList = null;
                    }

                    if (XTList != null && XTList.Count > 0)
                    {
                        foreach (IpdDataObject.Storage XT in XTList)
                        {
                            // MIR and SDDC machines get no node. ProcessedID skips a later row
                            // whose serial number was already added, so each XT appears once.
                            if (XT.TypeMachine.Value != CIPRemoteConstants.TypeMachine.eMIR && XT.TypeMachine.Value != CIPRemoteConstants.TypeMachine.eSDDC && !ProcessedID.Contains(XT.SerialNumber.Value))
                            {
                                // For the asset-management and REST plugins, only XTs with
                                // AccessOnlyViaSDTI equal to 0 are shown; other plugins show every
                                // XT that passed the checks above.
                                if ((_Plugin != CIPRemoteConstants.PluginGridType.eAssetMgmt && _Plugin != CIPRemoteConstants.PluginGridType.eRest) ||
                                    XT.AccessOnlyViaSDTI.Value == 0)
                                {
                                    // Numbers below 10 get a leading zero so that texts sort by
                                    // number as strings. For example, NumUser 5 with Name "A"
                                    // gives "05_A", which sorts before "12_B"; without the zero,
                                    // "5_A" would sort after "12_B".
                                    if (XT.NumUser.Value < 10)
                                    {
                                        TNode = new IpdGridTreeNode("0" + XT.NumUser.Value + "_" + XT.Name.Value, _NodeFather.PluginType, _NodeFather.NodeType);
                                    }
                                    else
                                    {
                                        TNode = new IpdGridTreeNode(XT.NumUser.Value + "_" + XT.Name.Value, _NodeFather.PluginType, _NodeFather.NodeType);
                                    }
                                    if (_NodeFather.Tag != null)
                                    {
                                        // The tag joins the father tag, the machine type and the
                                        // serial number with '#'. UpdateXTArborescence compares
                                        // whole tags to find existing nodes and parses the field
                                        // after the last '#' when deciding removals.
                                        TNode.Tag = _NodeFather.Tag.ToString() + "#" + XT.Type.Value + '#' + XT.SerialNumber;
                                    }
                                    TNode.ImageIndices = new ImageIndiceList();
                                    TNode.LeftImageIndices = new List<int>();
                                    TNode.LeftImageIndices.Add(0);
                                    // ID holds the serial number. AddPage copies it to every page
                                    // and bank node, and SetDDVariables reads it for XT nodes.
                                    TNode.ID = XT.SerialNumber.Value;

                                    if (_NodeFather != null && _NodeFather.Nodes != null)
                                    {
                                        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                                        {
                                            StaticMatrixFunction.FormMatrix.Invoke(new DelegateIntWithTreeNode(_NodeFather.Nodes.Add), new object[] { TNode });
                                        }
                                        else
                                        {
                                            _NodeFather.Nodes.Add(TNode);
                                        }
                                    }

                                    ProcessedID.Add(XT.SerialNumber.Value);

                                    // Pages are built only in the BankPage view, and never in
                                    // asset mode or for the asset-management plugin.
                                    if (m_ViewXTStructure == Settings.CSettingList.ViewXTStructure.BankPage && !_IsAssetMode && _Plugin != CIPRemoteConstants.PluginGridType.eAssetMgmt)
                                    {
                                        AddPage(TNode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return;
        }

        /// <summary>
        /// Brings the existing XT children in line with the database without clearing them, so
        /// surviving nodes keep their expansion and selection. Matching nodes are renamed and have
        /// their page level added or cleared to fit the view setting. New XTs are inserted in text
        /// order, and nodes whose serial number is no longer eligible are removed.
        /// </summary>
        public void UpdateXTArborescence(IpdGridTreeNode _NodeFather, CIPRemoteConstants.PluginGridType _Plugin, bool _IsAssetMode)
        {
            IpdDataObject.Storage SelectTable = null;
            List<IpdDataObject.Storage> XTList = null;
            IpdGridTreeNode TNode = null;
            List<int> ProcessedID = new List<int>();

            try
            {
                if (m_ViewXTStructure != Settings.CSettingList.ViewXTStructure.None)
                {
                    SelectTable = new IpdDataObject.Storage();
                    XTList = new List<IpdDataObject.Storage>();

                    // Same filter as CreateXTArborescence, ordered by NumUser and then by Name.
                    string Str_SelectQuery = @"SELECT * FROM Storage WHERE Type = @1 AND State = @2 " +
                                              " AND Mode = 0" +
                                              " ORDER BY NumUser, Name asc";

                    if (SelectTable.SelectFromDB(Str_SelectQuery, new object[] { CIPRemoteConstants.StorageType.eIPRemote, (byte)2 }, false, out XTList) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        XTList = null;
                    }

                    if (XTList != null && XTList.Count > 0)
                    {
                        foreach (IpdDataObject.Storage XT in XTList)
                        {
                            if (XT.TypeMachine.Value != CIPRemoteConstants.TypeMachine.eMIR && XT.TypeMachine.Value != CIPRemoteConstants.TypeMachine.eSDDC && !ProcessedID.Contains(XT.SerialNumber.Value))
                            {
                                if ((_Plugin != CIPRemoteConstants.PluginGridType.eAssetMgmt && _Plugin != CIPRemoteConstants.PluginGridType.eRest) ||
                                    XT.AccessOnlyViaSDTI.Value == 0)
                                {
                                    string _strText = "";
                                    if (XT.NumUser.Value < 10)
                                    {
                                        _strText = "0" + XT.NumUser.Value + "_" + XT.Name.Value;
                                    }
                                    else
                                    {
                                        _strText = XT.NumUser.Value + "_" + XT.Name.Value;
                                    }

                                    bool bInsert = true;
                                    int iInsertIndex = 0;
                                    // A single pass both finds an existing node with the exact tag
                                    // and computes the insert position. iInsertIndex ends one past
                                    // the last node whose text sorts below the new text. Example:
                                    // with children "01_A" and "03_C" and a new "02_B", the first
                                    // compare sets 1, the second leaves it, and the node goes
                                    // between them.
                                    for (int iCpt = 0; iCpt < _NodeFather.Nodes.Count; iCpt++)
                                    {
                                        if (_NodeFather.Nodes[iCpt].Tag != null && _NodeFather.Nodes[iCpt].Tag is string && (string)_NodeFather.Nodes[iCpt].Tag == _NodeFather.Tag.ToString() + "#" + XT.Type.Value + '#' + XT.SerialNumber )
                                        {
                                            TNode = (IpdGridTreeNode)_NodeFather.Nodes[iCpt];
                                            bInsert = false;
                                        }

                                        if (_strText.CompareTo(_NodeFather.Nodes[iCpt].Text) > 0)
                                        {
                                            iInsertIndex = iCpt + 1;
                                        }
                                    }

                                    if (bInsert)
                                    {
                                        TNode = new IpdGridTreeNode(_strText, _NodeFather.PluginType, _NodeFather.NodeType);
                                        if (_NodeFather.Tag != null)
                                        {
                                            TNode.Tag = _NodeFather.Tag.ToString() + "#" + XT.Type.Value + '#' + XT.SerialNumber;
                                        }
                                        TNode.ImageIndices = new ImageIndiceList();
                                        TNode.LeftImageIndices = new List<int>();
                                        TNode.LeftImageIndices.Add(0);
                                        TNode.ID = XT.SerialNumber.Value;

                                        if (_NodeFather != null && _NodeFather.Nodes != null)
                                        {
                                            if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                                            {
                                                StaticMatrixFunction.FormMatrix.Invoke(new DelegateVoidWithIndexAndTreeNode(_NodeFather.Nodes.Insert), new object[] { iInsertIndex, TNode });
                                            }
                                            else
                                            {
                                                _NodeFather.Nodes.Insert(iInsertIndex, TNode);
                                            }
                                        }
                                        // Only inserted XTs are recorded in ProcessedID.
                                        ProcessedID.Add(XT.SerialNumber.Value);

                                        if (m_ViewXTStructure == Settings.CSettingList.ViewXTStructure.BankPage && !_IsAssetMode && _Plugin != CIPRemoteConstants.PluginGridType.eAssetMgmt)
                                        {
                                            AddPage(TNode);
                                        }
                                    }
                                    else
                                    {
                                        // For an existing node, the text follows a rename or a
                                        // NumUser change.
                                        if (TNode.Text != _strText)
                                        {
                                            TNode.Text = _strText;
                                        }
                                        // Pages are built only if the node has none yet. When the
                                        // view no longer shows pages, existing children are
                                        // cleared, so a change of setting shows on the next
                                        // update.
                                        if (m_ViewXTStructure == Settings.CSettingList.ViewXTStructure.BankPage && !_IsAssetMode && _Plugin != CIPRemoteConstants.PluginGridType.eAssetMgmt)
                                        {
                                            if (TNode.Nodes.Count == 0)
                                            {
                                                AddPage(TNode);
                                            }
                                        }
                                        else if (TNode.Nodes.Count > 0)
                                        {
                                            TNode.Nodes.Clear();
                                        }
                                    }
                                }
                            }
                        }

                        //Suppression des solution different
                        for (int iCpt = 0; iCpt < _NodeFather.Nodes.Count; iCpt++)
                        {
                            // This second pass removes nodes whose serial number is missing from
                            // XTList or hidden for this plugin by AccessOnlyViaSDTI. Nodes whose
                            // tag has no '#', or whose last field is not an integer, are kept.
                            int iSN = -1;
                            if (_NodeFather.Nodes[iCpt].Tag != null && _NodeFather.Nodes[iCpt].Tag is string && ((string)_NodeFather.Nodes[iCpt].Tag).Contains("#"))
                            {
                                // Takes the text after the last '#'; for example, a tag ending
                                // "#42" yields "42".
                                string sSN = ((string)_NodeFather.Nodes[iCpt].Tag).Substring(((string)_NodeFather.Nodes[iCpt].Tag).LastIndexOf('#') + 1, ((string)_NodeFather.Nodes[iCpt].Tag).Length - ((string)_NodeFather.Nodes[iCpt].Tag).LastIndexOf('#') - 1);
                                if (int.TryParse(sSN, out iSN))
                                {
                                    bool bExist = false;
                                    foreach (IpdDataObject.Storage XT in XTList)
                                    {
                                        if (XT.SerialNumber.Value == iSN)
                                        {
                                            if ((_Plugin != CIPRemoteConstants.PluginGridType.eAssetMgmt && _Plugin != CIPRemoteConstants.PluginGridType.eRest) ||
                                                 XT.AccessOnlyViaSDTI.Value == 0)
                                            {
                                                bExist = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (!bExist)
                                    {
                                        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                                        {
                                            // The index is copied into a local captured by the
                                            // anonymous method. Invoke runs it synchronously,
                                            // before iCpt is decremented.
                                            int iRemoveIndex = iCpt;
                                            StaticMatrixFunction.FormMatrix.Invoke(new MethodInvoker(delegate { _NodeFather.Nodes.RemoveAt(iRemoveIndex); }));
                                        }
                                        else
                                        {
                                            _NodeFather.Nodes.RemoveAt(iCpt);
                                        }
                                        // Stepping back re-checks the node that slid into this
                                        // index after the removal.
                                        iCpt--;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return;
        }

        /// <summary>
        /// Adds the page level under one XT node, plus the bank level for plugins other than REST.
        /// REST gets pages 1–9 with no banks. Other plugins get pages 1–10, each with banks 1–9,
        /// which is 90 bank nodes per XT.
        /// </summary>
        private void AddPage(IpdGridTreeNode _Parent)
        {
            int Page = 0;

            IpdGridTreeNode NodePage = null;
            IpdGridTreeNode NodeBank = null;
            ClientDBTreeNodeType TreeType = ClientDBTreeNodeType.None;

            try
            {
                if (_Parent.PluginType == CIPRemoteConstants.PluginGridType.eRest)
                {
                    Page = 9;
                }
                else
                {
                    Page = 10;
                }

                for (int iCpt = 1; iCpt <= Page; iCpt++)
                {
                    // The page node type follows the XT's network kind: NetworkHiXT and
                    // NetworkLoXT get their own page-bank types, and any other parent gets
                    // XTPageBank.
                    switch (_Parent.NodeType)
                    {
                        case ClientDBTreeNodeType.NetworkHiXT:
                            TreeType = ClientDBTreeNodeType.NetworkHiXTPageBank;
                            break;
                        case ClientDBTreeNodeType.NetworkLoXT:
                            TreeType = ClientDBTreeNodeType.NetworkLoXTPageBank;
                            break;
                        default:
                            TreeType = ClientDBTreeNodeType.XTPageBank;
                            break;
                    }

                    NodePage = new IpdGridTreeNode(_Parent.PluginType, TreeType);
                    // The text is the localised "PAGE" resource string followed by the page
                    // number.
                    NodePage.Text = JallaDex.JallaDex.RsxMgr.GetString("PAGE") + iCpt.ToString();

                    if (_Parent.Tag != null)
                    {
                        // Page 10 is stored as 0 in both the tag suffix and the Page property, so
                        // the tenth page's tag ends "#0"; pages 1–9 keep their number.
                        NodePage.Tag = _Parent.Tag.ToString() + "#" + (iCpt == 10 ? "0" : iCpt.ToString());
                    }

                    // Page nodes use the advanced image indices with a page entry and a number
                    // entry, whereas banks use a single left image.
                    NodePage.ImageIndicesAdvanded = true;
                    NodePage.ImageIndices = new ImageIndiceList();
                    NodePage.ImageIndices.Add(ImageIndiceType.TypePage, 1);
                    NodePage.ImageIndices.Add(ImageIndiceType.TypeNumber, 2);
                    NodePage.ID = _Parent.ID;
                    NodePage.Page = iCpt == 10 ? 0 : iCpt;

                    if (_Parent != null && _Parent.Nodes != null)
                    {
                        if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                        {
                            StaticMatrixFunction.FormMatrix.Invoke(new DelegateIntWithTreeNode(_Parent.Nodes.Add), new object[] { NodePage });
                        }
                        else
                        {
                            _Parent.Nodes.Add(NodePage);
                        }
                    }

                    // Banks are added to NodePage through the main form when needed, as the page
                    // is already attached to the tree at this point.
                    if (_Parent.PluginType != CIPRemoteConstants.PluginGridType.eRest)
                    {
                        for (int jCpt = 1; jCpt <= 9; jCpt++)
                        {
                            // Bank nodes reuse the XT's own node type rather than a page-bank
                            // type. They take ID and Page from the page and get Bank 1–9. Their
                            // tag appends "#bank" to the page tag, so bank 3 of page 10 ends
                            // "#0#3".
                            NodeBank = new IpdGridTreeNode(_Parent.PluginType, _Parent.NodeType);
                            NodeBank.Text = JallaDex.JallaDex.RsxMgr.GetString("BANK") + jCpt.ToString();
                            if (NodePage.Tag != null)
                            {
                                NodeBank.Tag = NodePage.Tag.ToString() + "#" + jCpt;
                            }
                            NodeBank.LeftImageIndices = new List<int>();
                            NodeBank.LeftImageIndices.Add((int)ImagesTree.Bin);
                            NodeBank.ID = NodePage.ID;
                            NodeBank.Page = NodePage.Page;
                            NodeBank.Bank = jCpt;
                            // Each bank is added through its own Invoke when off the UI thread,
                            // since NodePage is already attached to the tree.
                            if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                            {
                                StaticMatrixFunction.FormMatrix.Invoke(new DelegateIntWithTreeNode(NodePage.Nodes.Add), new object[] { NodeBank });
                            }
                            else
                            {
                                NodePage.Nodes.Add(NodeBank);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return;
        }

        /// <summary>
        /// This function update the TreeView representing the hierarchical structure of broadcaster data needed to create the datagridview header.
        /// The view is repainted if at least one node has been created or destroyed during the execution.
        /// </summary>
        private void UpdateArborescence<T>(IpdDataObject.NestedSetNode<T> _Hierarchy, IpdGridTreeNode _NodeFather, CIPRemoteConstants.PluginGridType _Plugin, bool _IsOnline) where T : IpdDataObject.NestedSetNode<T>, new()
        {
            // Require_Repaint stays false if UpdateArborescence2 throws. In that case a partial
            // update is logged but not repainted here.
            bool Require_Repaint = false;

            try
            {
                Require_Repaint = UpdateArborescence2(_Hierarchy, _NodeFather, _Plugin, _IsOnline);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                if (Require_Repaint)
                    this.m_View.Invalidate();
            }

            return;
        }

        /// <summary>
        /// Makes the children of _NodeFather match the children of _Hierarchy. A node is matched by
        /// its tag, the first three fields of the father's tag (plugin, storage, online status)
        /// followed by "#id#Directory#id", so that NodeSelected reads the ID in the fourth field
        /// (a bin or a logsheet by the tag its builder gives it). Missing nodes are added in the hierarchy's order, nodes that are no longer in it
        /// (and the "Query" placeholder) are removed, texts follow renames, and the levels below are
        /// synchronised the same way. Returns true when a node was created or destroyed.
        /// </summary>
        private bool UpdateArborescence2<T>(IpdDataObject.NestedSetNode<T> _Hierarchy, IpdGridTreeNode _NodeFather, CIPRemoteConstants.PluginGridType _Plugin, bool _IsOnline) where T : IpdDataObject.NestedSetNode<T>, new()
        {
            bool changed = false;
            // A null hierarchy or father is a no-op reported as unchanged.
            if (_Hierarchy == null || _NodeFather == null)
                return changed;

            // A null tag splits into one empty field, so the prefix is "" and directory tags then
            // begin with "#".
            string[] fatherFields = (_NodeFather.Tag == null ? "" : _NodeFather.Tag.ToString()).Split('#');
            // Example: the father tag "a#b#c#d#e" gives the prefix "a#b#c", so a child with ID 7
            // gets "a#b#c#7#Directory#7". A tag with fewer than three fields is taken whole.
            string prefix = string.Join("#", fatherFields, 0, Math.Min(3, fatherFields.Length));
            List<string> tags = new List<string>();
            // position is where the next missing child goes: one past the last node matched or
            // inserted. This keeps new nodes in the hierarchy's order relative to existing ones.
            int position = 0;
            foreach (T child in _Hierarchy.ChildrenSorted)
            {
                string tag = prefix + "#" + child.ID.Value + "#Directory#" + child.ID.Value;
                Directory directory = (object)child as Directory;
                // A directory's text falls back to its ID when the name is null; other node types
                // also use the ID unless overridden below.
                string text = directory != null && !directory.Name.IsNull ? directory.Name.Value : child.ID.Value.ToString();
                // bins and logsheets have the tags and texts of their own builders (AddBinHierarchyInTree, AddLogsheetHierarchyInTree)
                Bin bin = (object)child as Bin;
                Logsheet logsheet = (object)child as Logsheet;
                if (bin != null)
                {
                    tag = BIN_NDX + "#" + bin.ID.Value + "#" + (int)bin.Type.Value;
                    // The default bin is marked with a " (default)" suffix, found by comparing IDs
                    // with m_DefaultBin.
                    text = bin.Name.Value + (m_DefaultBin != null && bin.ID.Value == m_DefaultBin.ID.Value ? " (default)" : "");
                }
                else if (logsheet != null)
                {
                    tag = LOG_NDX + "#" + (int)logsheet.Type.Value + "#" + logsheet.ID.Value;
                    text = logsheet.Name.Value;
                }
                tags.Add(tag);

                IpdGridTreeNode node = null;
                // Linear search by exact tag string; the first match wins.
                foreach (TreeNode existing in _NodeFather.Nodes)
                {
                    if (existing.Tag != null && existing.Tag.ToString() == tag)
                    {
                        node = (IpdGridTreeNode)existing;
                        break;
                    }
                }
                // New bins and logsheets are left to their builders, which insert at the clamped
                // position and create the levels below. No recursion happens for them here;
                // position just advances by one.
                if (node == null && (bin != null || logsheet != null))
                {
                    // the builder adds the node with the levels below it
                    if (bin != null)
                        AddBinHierarchyInTree(bin, _NodeFather, Math.Min(position, _NodeFather.Nodes.Count));
                    else
                        AddLogsheetHierarchyInTree(logsheet, _NodeFather, Math.Min(position, _NodeFather.Nodes.Count));
                    position++;
                    changed = true;
                    continue;
                }
                if (node == null)
                {
                    // Other missing children become structure nodes of the online or offline kind,
                    // with the child's ID.
                    node = new IpdGridTreeNode(child.ID.Value, text, _Plugin, _IsOnline ? ClientDBTreeNodeType.FileOnlineStructure : ClientDBTreeNodeType.FileOfflineStructure);
                    node.Tag = tag;
                    // Math.Min keeps the index within 0..Count, since Insert rejects an index past
                    // Count.
                    _NodeFather.Nodes.Insert(Math.Min(position, _NodeFather.Nodes.Count), node);
                    changed = true;
                }
                else if (node.Text != text)
                {
                    node.Text = text;
                }
                // The index is read after matching or inserting, so position follows where the
                // node really sits even if existing nodes were out of order.
                position = node.Index + 1;
                // The recursion synchronises this node's children against the child's hierarchy;
                // any change below also sets changed.
                changed |= UpdateArborescence2(child, node, _Plugin, _IsOnline);
            }

            // Runs backwards so that removing a node does not shift those still to be checked.
            // Nodes with a null tag are removed too.
            for (int i = _NodeFather.Nodes.Count - 1; i >= 0; i--)
            {
                if (_NodeFather.Nodes[i].Tag == null || !tags.Contains(_NodeFather.Nodes[i].Tag.ToString()))
                {
                    _NodeFather.Nodes.RemoveAt(i);
                    changed = true;
                }
            }
            return changed;
        }

        #endregion

        #region Drag and drop on the tree

        /// <summary>
        /// Sets the drag-and-drop provider IDs from the node under the pointer and returns the
        /// component that the drag-and-drop manager knows the node as: an XT, its pages and banks,
        /// the asset roots, the nearline storage and its directories, the media roots and
        /// directories; any other node is the tree itself.
        /// </summary>
        private DragDropComponent SetDDVariables(IpdGridTreeNode _Node)
        {
            // The result starts as the tree itself. ClearDDVariables runs before any field is set,
            // so only the fields assigned below describe this node.
            DragDropComponent component = DragDropComponent.ClientDBTree;
            ClearDDVariables();
            if (_Node == null || _Node.Tag == null)
                return component;

            System.Collections.Hashtable data = new System.Collections.Hashtable();
            // NodeSelected fills the hashtable from the node; any key it does not provide reads as
            // -1 below.
            CIPRemoteConstants.PluginGridType plugin = NodeSelected(_Node, data);
            int id = data.ContainsKey("ID") ? Convert.ToInt32(data["ID"]) : -1;
            // The storage counts as nearline when the "Storage" entry equals the NEARLINE enum
            // name.
            bool nearline = data.ContainsKey("Storage") && (string)data["Storage"] == CIPRemoteConstants.StorageType.NEARLINE.ToString();

            switch (_Node.NodeType)
            {
                case ClientDBTreeNodeType.XT:
                case ClientDBTreeNodeType.NetworkHiXT:
                case ClientDBTreeNodeType.NetworkLoXT:
                    // XT nodes take their ID directly from the node; the XT builders set it to the
                    // serial number.
                    m_DDProvider_XTID = _Node.ID;
                    component = DragDropComponent.CLIPDB_XT;
                    break;
                case ClientDBTreeNodeType.XTPageBank:
                case ClientDBTreeNodeType.NetworkHiXTPageBank:
                case ClientDBTreeNodeType.NetworkLoXTPageBank:
                    // Page and bank nodes take their XT ID, page and bank from NodeSelected's
                    // output rather than from the node's own fields.
                    m_DDProvider_XTID = id;
                    m_DDProvider_XTPage = data.ContainsKey("Page") ? Convert.ToInt32(data["Page"]) : -1;
                    m_DDProvider_XTBank = data.ContainsKey("Bank") ? Convert.ToInt32(data["Bank"]) : -1;
                    component = DragDropComponent.CLIP;
                    break;
                case ClientDBTreeNodeType.FileOnline:
                case ClientDBTreeNodeType.FileOffline:
                    // File nodes count as primary media only for the Media plugin on non-nearline
                    // storage; every other case is the nearline root.
                    component = plugin == CIPRemoteConstants.PluginGridType.Media && !nearline ? DragDropComponent.PRIMARY_MEDIA : DragDropComponent.NEAR_LINE_ROOT;
                    break;
                case ClientDBTreeNodeType.FileOnlineRoot:
                case ClientDBTreeNodeType.FileOnlineStructure:
                case ClientDBTreeNodeType.FileOfflineRoot:
                case ClientDBTreeNodeType.FileOfflineStructure:
                    if (plugin == CIPRemoteConstants.PluginGridType.Media && !nearline)
                    {
                        m_DDProvider_MediaDirectoryID = id;
                        component = DragDropComponent.MEDIA;
                    }
                    else
                    {
                        m_DDProvider_NearlineDirectoryID = id;
                        component = DragDropComponent.NEAR_LINE;
                    }
                    break;
                case ClientDBTreeNodeType.Root:
                    // Root nodes of other plugins stay ClientDBTree.
                    if (plugin == CIPRemoteConstants.PluginGridType.Asset)
                        component = DragDropComponent.CLIPDB_ASSET;
                    else if (plugin == CIPRemoteConstants.PluginGridType.PLUGIN_ASSETITEM)
                        component = DragDropComponent.CLIPDB_ASSET_ROOT;
                    else if (plugin == CIPRemoteConstants.PluginGridType.Media)
                        component = DragDropComponent.PRIMARY_MEDIA;
                    break;
                default:
                    // Remaining nodes stay ClientDBTree, with only bin or logsheet IDs stored. A
                    // logsheet's EventType goes into m_DDProvider_LogDirectoryID, which is what
                    // GetEventID returns.
                    if (plugin == CIPRemoteConstants.PluginGridType.Bin)
                    {
                        m_DDProvider_BinID = id;
                    }
                    else if (plugin == CIPRemoteConstants.PluginGridType.Log)
                    {
                        m_DDProvider_LogID = id;
                        m_DDProvider_LogDirectoryID = data.ContainsKey("EventType") ? Convert.ToInt32(data["EventType"]) : -1;
                    }
                    break;
            }
            return component;
        }

        private IpdGridTreeNode GetNodeUnder(DragEventArgs e)
        {
            // DragEventArgs carries screen coordinates, so they are converted to the view's client
            // space. The result is null over empty space or over a node of another type.
            return m_View.GetNodeAt(m_View.PointToClient(new System.Drawing.Point(e.X, e.Y))) as IpdGridTreeNode;
        }

        /// <summary>
        /// Each move over the tree re-resolves the node and refreshes the provider fields before
        /// the manager is called with this controller and the parent form. When no node is under
        /// the pointer, the default ClientDBTreeNodeType is passed.
        /// </summary>
        private void DragOver(object sender, DragEventArgs e)
        {
            try
            {
                IpdGridTreeNode node = GetNodeUnder(e);
                DragDropComponent component = SetDDVariables(node);
                DragDropManager.CDragDropManager.Instance.DragOver(component, this, node == null ? default(CIPRemoteConstants.ClientDBTreeNodeType) : GetClientDBTreeNodeType(node), e, DragDropManager.StaticDragDropManager.GetParentForm(m_View));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The drop repeats the same resolution, so the IDs reflect the node at the drop point
        /// rather than an earlier hover.
        /// </summary>
        private void DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                IpdGridTreeNode node = GetNodeUnder(e);
                DragDropComponent component = SetDDVariables(node);
                DragDropManager.CDragDropManager.Instance.DragDrop(component, this, node == null ? default(CIPRemoteConstants.ClientDBTreeNodeType) : GetClientDBTreeNodeType(node), e, DragDropManager.StaticDragDropManager.GetParentForm(m_View));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Output

        #region Construtor/Destructor

        /// <summary>
        /// Unsubscribing with a new delegate removes the existing handler, because delegates to the
        /// same method on the same instance compare equal. m_View and m_IPClipManager are nulled
        /// afterwards, so a second call skips both blocks.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_View != null)
                {
                    m_View.BeforeExpand -= new TreeViewCancelEventHandler(this.OnBeforeExpand);
                    m_View.BeforeCollapse -= new TreeViewCancelEventHandler(this.OnbeforeCollapse);
                    m_View.MouseClick -= new MouseEventHandler(this.MouseClick);
                    m_View.Click -= new EventHandler(this.Click);
                    m_View.AfterSelect -= new TreeViewEventHandler(this.AfterSelect);
                    m_View.BeforeSelect -= new TreeViewCancelEventHandler(this.BeforeSelect);
                    m_View.DoubleClick -= new EventHandler(this.DoubleClick);
                    m_View.DragDrop -= new DragEventHandler(this.DragDrop);
                    m_View.DragOver -= new DragEventHandler(this.DragOver);
                    m_View.ItemDrag -= new ItemDragEventHandler(this.ItemDrag);
                    m_View.KeyUp -= new KeyEventHandler(this.KeyUp);

                    m_View = null;
                }

                if (m_IPClipManager != null)
                {
                    m_IPClipManager.Dispose();
                    m_IPClipManager = null;
                }

                m_GridView = null;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region IDragDropProvider Membres

        public object GetPlayerControler()
        {
            throw new NotImplementedException();
        }

        public object GetPlaylistControler()
        {
            throw new NotImplementedException();
        }

        public object GetRecorderControler()
        {
            throw new NotImplementedException();
        }

        public object GetRecorderPanel()
        {
            throw new NotImplementedException();
        }

        public object GetTimelineController()
        {
            throw new NotImplementedException();
        }

        public object GetVtrControler()
        {
            throw new NotImplementedException();
        }

        public object GetXFileManager()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the view and the controller as object for the drag-and-drop manager.
        /// </summary>
        public object GetIpdGridTreeView()
        {
            return m_View;
        }

        public object GetIpdGridTreeController()
        {
            return this;
        }

        public object GetIPClipManager()
        {
            return m_IPClipManager;
        }

        public int GetXTNetwork()
        {
            return m_DDProvider_XTNetwork;
        }

        public int GetXTID()
        {
            return m_DDProvider_XTID;
        }

        public int GetXTPage()
        {
            return m_DDProvider_XTPage;
        }

        public int GetXTBank()
        {
            return m_DDProvider_XTBank;
        }

        public int GetBinID()
        {
            return m_DDProvider_BinID;
        }

        public int GetBinDirectoryID()
        {
            return m_DDProvider_BinDirectoryID;
        }

        /// <summary>
        /// Returns the EventType value that SetDDVariables stores for logsheet nodes.
        /// </summary>
        public int GetEventID()
        {
            return m_DDProvider_LogDirectoryID;
        }

        public int GetLogsheetID()
        {
            return m_DDProvider_LogID;
        }

        public int GetMediaDirectoryID()
        {
            return m_DDProvider_MediaDirectoryID;
        }

        public int GetNearlineDirectoryID()
        {
            return m_DDProvider_NearlineDirectoryID;
        }

        /// <summary>
        /// Both current-element getters return fixed values, eVideoClip and -1, whatever node is
        /// selected.
        /// </summary>
        public CIPRemoteConstants.GridElementType GetCurrentElemType()
        {
            return CIPRemoteConstants.GridElementType.eVideoClip;
        }

        public int GetCurrentElemID()
        {
            return -1;
        }

        #endregion

        #endregion
    }

    #region IpdGridTreeNode

    /// <summary>
    /// A tree node carrying a numeric ID, page, bank, node kind and plugin. ID, Page and Bank start
    /// at int.MinValue until a builder sets them, and XT page nodes store the tenth page as 0.
    /// </summary>
    public class IpdGridTreeNode : IpdTreeNode
    {
        #region Variable

        int m_LogType = 3;
        int m_ID = int.MinValue;
        int m_Page = int.MinValue;
        int m_Bank = int.MinValue;
        ClientDBTreeNodeType m_NodeType = ClientDBTreeNodeType.None;
        /// <summary>
        /// The plugin stays eTransfer until a constructor or the setter changes it.
        /// </summary>
        CIPRemoteConstants.PluginGridType m_PluginType = CIPRemoteConstants.PluginGridType.eTransfer;

        #endregion

        #region Constructor

        public IpdGridTreeNode( int _ID, string _Text,CIPRemoteConstants.PluginGridType _PluginType, ClientDBTreeNodeType _NodeType)
            : base(_Text)
        {
            try
            {
                m_ID = _ID;
                m_PluginType = _PluginType;
                m_NodeType = _NodeType;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return;
        }

        public IpdGridTreeNode(string _Text, CIPRemoteConstants.PluginGridType _PluginType, ClientDBTreeNodeType _NodeType)
            : base(_Text)
        {
            try
            {
                m_PluginType = _PluginType;
                m_NodeType = _NodeType;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return;
        }

        /// <summary>
        /// Creates a node with no text; AddPage sets Text right after construction.
        /// </summary>
        public IpdGridTreeNode(CIPRemoteConstants.PluginGridType _PluginType, ClientDBTreeNodeType _NodeType)
        {
            try
            {
                m_PluginType = _PluginType;
                m_NodeType = _NodeType;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return;
        }

        #endregion

        #region Clone

        /// <summary>
        /// The copy gets the same Text, Tag reference, CheckState, Enabled, ID, Page and Bank.
        /// Child nodes and image index lists are not copied. If construction throws, the exception
        /// is logged and null is returned.
        /// </summary>
        public override object Clone()
        {
            IpdGridTreeNode TreeNode = null;

            try
            {
                TreeNode = new IpdGridTreeNode(Text, m_PluginType, m_NodeType);
                TreeNode.Tag = Tag;
                TreeNode.CheckState = CheckState;
                TreeNode.Enabled = Enabled;
                TreeNode.ID = m_ID;
                TreeNode.Page = m_Page;
                TreeNode.Bank = m_Bank;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TreeNode;
        }

        #endregion

        #region Accessor

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int Page
        {
            get { return m_Page; }
            set { m_Page = value; }
        }

        public int Bank
        {
            get { return m_Bank; }
            set { m_Bank = value; }
        }

        public ClientDBTreeNodeType NodeType
        {
            get { return m_NodeType; }
            set { m_NodeType = value; }
        }

        public CIPRemoteConstants.PluginGridType PluginType
        {
            get { return m_PluginType; }
            set { m_PluginType = value; }
        }

        #endregion
    }

    #endregion
}
