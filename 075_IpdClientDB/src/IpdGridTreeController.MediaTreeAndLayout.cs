/*
 * Keeps a tree control in step with directory and storage data held by the shared network client
 * singleton. For the media branch, RefreshMediaTree first moves onto the matrix form's UI thread
 * and then updates the online and offline near-line children. ExpandMediaNode and
 * CollapseMediaNode build or reset children, and a "Query" placeholder child keeps a node
 * expandable before its content is loaded. GetLayout and InitLayout save and restore the selected
 * node's Tag as a layout tag. UpdateXTArborescence walks the logical network storage hierarchy
 * recursively, inserting, reusing and removing network and storage nodes by matching their tags
 * and names against the children already present. Each method catches and logs exceptions instead
 * of rethrowing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using LorviDor;
using IpdDataObject;
using RenlaNix;

namespace IpdClientDB
{
  /// <summary>
  /// Class used to control a Tree
  /// </summary>
  public partial class IpdGridTreeController : IDisposable, RenlaNix.IDragDropProvider
  {
    #region PUBLIC METHODS
    #region FILE TREE CONTROL
    /// <summary>
    /// Refresh the media branch of the Tree.
    /// </summary>
    /// <param name="_NodeFather">The node of which we want to refresh the daughter nodes.</param>
    private void RefreshMediaTree(IpdGridTreeNode _NodeFather)
    {
      try
      {
        // When called off the UI thread, the method re-invokes itself synchronously through the
        // form with the same node and then returns, so the tree is only changed on the thread that
        // owns the form.
        if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
        {
          RenlaNix.StaticMatrixFunction.FormMatrix.Invoke(new DelegateVoidWithIpdGridTreeNode(RefreshMediaTree), new object[] { _NodeFather });
          return;
        }

        IpdGridTreeNode nodeNearLine = null;

        #region Online FileNearLine

        // Only an expanded father is refreshed; a collapsed one is left as it is.
        if (_NodeFather.IsExpanded)
        {
          // Child 0 is taken to be the online near-line node, which ExpandMediaNode creates first
          // at level 0. A father with no children makes this index throw, and the catch below logs
          // it.
          nodeNearLine = (IpdGridTreeNode)_NodeFather.Nodes[0];
          if (nodeNearLine.IsExpanded)
          {
            // An expanded online node is synced with the live directory tree while its root may be
            // displayed; otherwise it is collapsed and emptied.
            if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOnlineRoot))
            {
              UpdateArborescence<IpdDataObject.Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Root, nodeNearLine, RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, true);
            }
            else
            {
              nodeNearLine.Collapse();
              nodeNearLine.Nodes.Clear();
            }
          }
          else if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOnlineRoot))
          {
            // A collapsed node gets a "Query" placeholder so it still shows an expand glyph.
            nodeNearLine.Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.None));
          }
          else
          {
            nodeNearLine.Collapse();
            nodeNearLine.Nodes.Clear();
          }

          #endregion

          #region Offline FileNearLine

          // Child 1, when present, is the offline node. It is removed if offline display is no
          // longer allowed, and created if it is missing but allowed.
          if (_NodeFather.Nodes.Count > 1)
          {
            if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOffline))
            {
              nodeNearLine = (IpdGridTreeNode)_NodeFather.Nodes[1];
              if (nodeNearLine.IsExpanded)
              {
                if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOfflineRoot))
                {
                  // The offline branch reads DirectoryTreeOffline and passes false where the
                  // online branch passes true.
                  UpdateArborescence<IpdDataObject.Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, nodeNearLine, RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, false);
                }
                else
                {
                  nodeNearLine.Collapse();
                  nodeNearLine.Nodes.Clear();
                }
              }
              else if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOfflineRoot))
              {
                nodeNearLine.Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.None));
              }
              else
              {
                nodeNearLine.Collapse();
                nodeNearLine.Nodes.Clear();
              }
            }
            else
            {
              _NodeFather.Nodes.RemoveAt(1);
            }
          }
          else if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOffline))
          {
            // The tag has the form "<plugin number>#Virtual#OFFLINE". ExpandMediaNode relies on
            // its "Virtual" and "OFFLINE" parts to pick the offline directory tree.
            IpdGridTreeNode node = new IpdGridTreeNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOffline)
            {
              Tag = ((uint)RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine).ToString() + "#" + RenlaNix.CIPRemoteConstants.StorageType.Virtual.ToString() + "#OFFLINE",
              Text = "Offline Near Line"
            };
            _NodeFather.Nodes.Add(node);
            if (IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOfflineRoot))
            {
              node.Nodes.Add(new IpdGridTreeNode("Query", RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.None));
            }
          }

          #endregion
        }
      }
      catch (Exception e)
      {
        // Failures are logged under m_LogType and not rethrown, so a failed refresh leaves the
        // tree partly updated.
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Expand a media node
    /// </summary>
    /// <param name="_NodeFather">Node father</param>
    /// <param name="_Datas">Datas</param>
    private void ExpandMediaNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
    {
      try
      {
        if (_NodeFather != null)
        {
          // Level is the node's depth in the tree. Roots and their direct children are handled;
          // deeper levels fall through unchanged.
          switch (_NodeFather.Level)
          {
            case 0:
              // The root's children are rebuilt from scratch: the online node always, and the
              // offline node only when m_ShowOffline is set.
              _NodeFather.Nodes.Clear();
              CreateNodeNearLine(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOnline);
              if (m_ShowOffline) CreateNodeNearLine(_NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, ClientDBTreeNodeType.FileOffline);
              break;
            case 1:
              // Only virtual-storage nodes are filled with directories, and only when the file
              // structure is not flat. "ONLINE" in the tag selects the online tree and "OFFLINE"
              // selects the offline tree.
              if (_NodeFather.Tag.ToString().Contains(RenlaNix.CIPRemoteConstants.StorageType.Virtual.ToString()) && m_ViewFileStructure != Settings.CSettingList.ViewFileStructure.Flat)
              {
                _NodeFather.Nodes.Clear();
                if (_NodeFather.Tag.ToString().Contains("ONLINE"))
                  UpdateArborescence<IpdDataObject.Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Root, _NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, true);
                else if (_NodeFather.Tag.ToString().Contains("OFFLINE"))
                  UpdateArborescence<IpdDataObject.Directory>(JalreDor.SdtiNetworkClient.Instance.DirectoryTreeOffline.Root, _NodeFather, RenlaNix.CIPRemoteConstants.PluginGridType.FileNearLine, false);
              }
              break;
          }
        }
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Collapse a media node
    /// </summary>
    /// <param name="_NodeFather">Node father</param>
    /// <param name="_Datas">Datas</param>
    private void CollapseMediaNode(IpdGridTreeNode _NodeFather, Hashtable _Datas)
    {
      try
      {
        if (_NodeFather != null)
        {
          switch (_NodeFather.Level)
          {
            case 0:
              // The root is reduced to a single placeholder, so the next expansion rebuilds it
              // through ExpandMediaNode.
              _NodeFather.Nodes.Clear();
              _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
              break;
            case 1:
              _NodeFather.Nodes.Clear();
              // In flat view no placeholder is added, matching ExpandMediaNode, which does not
              // fill level-1 nodes in flat mode.
              if (m_ViewFileStructure != Settings.CSettingList.ViewFileStructure.Flat)
              {
                _NodeFather.Nodes.Add(new IpdGridTreeNode("Query", _NodeFather.PluginType, ClientDBTreeNodeType.None));
              }
              break;
          }
        }
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }
    #endregion

    /// <summary>
    /// Retreive Node Selected
    /// </summary>
    /// <param name="_layOutForm"></param>
    internal void GetLayout(IpdDataObject.LayOutForm _layOutForm)
    {
      try
      {
        // Only the first selected node's tag is saved, as a ViewSymbol tag keyed by the layout ID.
        // Nothing is saved when there is no selection.
        if (m_View.NodeselectedList != null && m_View.NodeselectedList.Count > 0)
        {
          _layOutForm.Tag.Add(new IpdDataObject.LayOutTag((int)_layOutForm.ID, (int)RenlaNix.CIPRemoteConstants.LayOutTagType.ViewSymbol, m_View.NodeselectedList[0].Tag.ToString()));
        }
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Init Node Selected
    /// </summary>
    /// <param name="_layOutForm"></param>
    internal void InitLayout(IpdDataObject.LayOutForm _layOutForm)
    {
      string nodeSymbol = string.Empty;

      try
      {
        // Settings are refreshed before the saved tags are read and the node is selected.
        SettingsUpdated();

        if (_layOutForm.Tag.Count > 0)
        {
          // If several ViewSymbol tags exist, the last one wins. With none, nodeSymbol stays empty
          // and is still passed to SelectNodeByTag.
          foreach (IpdDataObject.LayOutTag layOutTag in _layOutForm.Tag)
          {
            RenlaNix.CIPRemoteConstants.LayOutTagType TagType = (RenlaNix.CIPRemoteConstants.LayOutTagType)(uint)layOutTag.Type.Value;
            switch (TagType)
            {
              case RenlaNix.CIPRemoteConstants.LayOutTagType.ViewSymbol:
                nodeSymbol = layOutTag.Object.Value;
                break;
            }
          }
        }

        // The restored symbol is remembered as the previous selection before the selection is
        // applied.
        m_OldSelectedTagNode = nodeSymbol;
        SelectNodeByTag(nodeSymbol, m_View.Nodes);
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    #region XT TREE CONTROL
    /// <summary>
    /// Refresh the XT branch of the Tree.
    /// </summary>
    /// <param name="_NodeFather">The node of which we want to refresh the daughter nodes.</param>
    public void UpdateXTArborescence(IpdGridTreeNode _NodeFather, CIPRemoteConstants.PluginGridType _Plugin)
    {
      NetworkStorage Hierarchy = null;

      try
      {
        // When the logical hierarchy is null, the tree is left unchanged. The father's own Tag
        // becomes the prefix for every tag built beneath it.
        Hierarchy = JalreDor.SdtiNetworkClient.Instance.LogicalNetworkStorage;

        if (Hierarchy != null)
          UpdateXTArborescenceRecursiv(Hierarchy, _NodeFather, _NodeFather.Tag, _Plugin);
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Get number of storage that user can see
    /// </summary>
    /// <param name="_Hierarchy">NetworkStorage to parse</param>
    /// <returns>Number of storage</returns>
    private int GetSubStorageCount(NetworkStorage _Hierarchy)
    {
      int ret = 0;
      try
      {
        if (_Hierarchy != null)
        {
          // Counts the storages at this network plus those in every nested subnetwork. Example:
          // two here and three in one subnetwork give 5. An exception at a level resets that
          // level's count to 0.
          ret += _Hierarchy.StorageNodesNoRight.Count;

          if (_Hierarchy.SubNetworks != null)
          {
            for (int i = 0; i < _Hierarchy.SubNetworks.Count; i++)
            {
              ret += GetSubStorageCount(_Hierarchy.SubNetworks[i]);
            }
          }
        }
      }
      catch (Exception ex)
      {
        ret = 0;
        Log.CLog.Log.AddException(m_LogType, ex);
      }

      return ret;
    }

    /// <summary>
    /// Recurisive function that updates the nodes under the corresponding Network
    /// </summary>
    /// <param name="_Hierarchy"></param>
    /// <param name="_NodeFather"></param>
    /// <param name="_Tag"></param>

    private void UpdateXTArborescenceRecursiv(NetworkStorage _Hierarchy, IpdGridTreeNode _NodeFather, object _Tag, CIPRemoteConstants.PluginGridType _Plugin)
    {
      // nDirOrStorage counts the network children placed before storages, and storage i is
      // expected at child nDirOrStorage + i. nbNetHidden counts the subnetworks skipped so far, so
      // subnetwork i maps to child i - nbNetHidden.
      int offSubNetwork = 0;
      bool needToBeAdd = true;
      int nDirOrStorage = 0;
      IpdGridTreeNode nodeTmp = null;
      int nbNetHidden = 0;

      try
      {
        if (IsLittleSetup())
        {
          // When IsLittleSetup is true, no network level is shown, so leading network nodes are
          // stripped and storages are handled directly.
          while (_NodeFather.Nodes.Count > 0 && (((IpdGridTreeNode)_NodeFather.Nodes[0]).NodeType == ClientDBTreeNodeType.NetworkHi || ((IpdGridTreeNode)_NodeFather.Nodes[0]).NodeType == ClientDBTreeNodeType.NetworkLo))
          {
            _NodeFather.Nodes.RemoveAt(0);
          }
        }
        else
        {
          for (int i = 0; i < _Hierarchy.SubNetworks.Count; i++)
          {
            needToBeAdd = true;

            // Lo-mode networks are hidden unless m_ShowLoResTree is set. Networks with no storage
            // anywhere in their subtree are hidden too, and both cases count as hidden.
            if (!m_ShowLoResTree && _Hierarchy.SubNetworks[i].Mode.Value != CIPRemoteConstants.Mode.Hi)
            {
              nbNetHidden++;
              continue;
            }

            if (GetSubStorageCount(_Hierarchy.SubNetworks[i]) == 0)
            {
              nbNetHidden++;
              continue;
            }

            nDirOrStorage++;
            // Looks for an existing child whose tag ends in "#Network#<id>" with this subnetwork's
            // ID. Example: tag "7#Network#12" gives the text "12", which parses to 12.
            for (int j = 0; j < _NodeFather.Nodes.Count && needToBeAdd != false; j++)
            {
              if (_NodeFather.Nodes[j].Tag != null && _NodeFather.Nodes[j].Tag.ToString().Contains("Network"))
              {
                int idNode = -1;
                String strTag = _NodeFather.Nodes[j].Tag.ToString();
                strTag = strTag.Substring(strTag.IndexOf("#Network#") + "#Network#".Length, ((strTag.Length - (strTag.IndexOf("#Network#") + "#Network#".Length))));

                if (Int32.TryParse(strTag, out idNode) && _Hierarchy.SubNetworks[i].ID.Value == idNode)
                {
                  needToBeAdd = false;
                }
              }
            }

            if (needToBeAdd == true)
            {
              ClientDBTreeNodeType typeTmp = ClientDBTreeNodeType.None;

              if(_Hierarchy.SubNetworks[i].Mode.Value == CIPRemoteConstants.Mode.Hi)
              {
                typeTmp = ClientDBTreeNodeType.NetworkHi;
              }
              else
              {
                typeTmp = ClientDBTreeNodeType.NetworkLo;
              }

              // The new node takes the network's name, color and icon. Its tag is built from _Tag,
              // not from the father's tag, so nested networks share the same prefix.
              nodeTmp = new IpdGridTreeNode(_Hierarchy.SubNetworks[i].Name.Value, _NodeFather.PluginType, typeTmp)
              {
                Tag = _Tag.ToString() + "#Network#" + _Hierarchy.SubNetworks[i].ID.ToString(),
                ForeColor = _Hierarchy.SubNetworks[i].Color.Value.Value,
                ImageLeft = _Hierarchy.SubNetworks[i].Icon.Value.Value
              };

              // Inserting at i less the hidden count keeps network nodes ahead of storage nodes, since storage nodes are
              // placed after nDirOrStorage entries.
              _NodeFather.Nodes.Insert(i - nbNetHidden, nodeTmp);
            }
            else
            {
              // Reuse assumes existing network nodes sit in the same order as the visible
              // subnetworks. Example: with subnetwork 0 hidden, subnetwork 1 maps to child 0.
              nodeTmp = (IpdGridTreeNode)_NodeFather.Nodes[i - nbNetHidden];
            }

            // Recursion passes the same _Tag down, so every network and storage tag in the branch
            // keeps the original prefix.
            UpdateXTArborescenceRecursiv(_Hierarchy.SubNetworks[i], nodeTmp, _Tag, _Plugin);
          }

          offSubNetwork = nDirOrStorage;

          if (_NodeFather != null && _NodeFather.Nodes != null)
          {
            // Remove useless Networks
            for (int i = 0; i < _NodeFather.Nodes.Count; i++)
            {
              // Network children whose ID no longer matches a subnetwork with direct subnetworks
              // or storages, in an allowed mode, are removed. Decrementing i re-checks the child
              // that shifts into the freed slot.
              if (_NodeFather.Nodes[i].Tag != null && _NodeFather.Nodes[i].Tag.ToString().Contains("Network"))
              {
                int idNode = -1;
                String strTag = _NodeFather.Nodes[i].Tag.ToString();
                strTag = strTag.Substring(strTag.IndexOf("#Network#") + "#Network#".Length, ((strTag.Length - (strTag.IndexOf("#Network#") + "#Network#".Length))));

                if (Int32.TryParse(strTag, out idNode))
                {
                  bool bFound = false;

                  for (int j = 0; j < _Hierarchy.SubNetworks.Count && !bFound; j++)
                  {
                    if (_Hierarchy.SubNetworks[j].ID.Value == idNode && (_Hierarchy.SubNetworks[j].SubNetworks.Count != 0 || _Hierarchy.SubNetworks[j].StorageNodesNoRight.Count != 0)
                      && (_Hierarchy.SubNetworks[j].Mode.Value == CIPRemoteConstants.Mode.Hi || m_ShowLoResTree))
                    {
                      bFound = true;
                      break;
                    }
                  }

                  if (!bFound)
                  {
                    _NodeFather.Nodes.RemoveAt(i);
                    i--;
                  }
                }
              }
            }

            // Remove Networks for VOD and VM.
            if(m_ViewXTStructure != Settings.CSettingList.ViewXTStructure.Flat)
            {
              // The scan stops at the first non-network child, so it relies on network nodes
              // coming first. Emptied network nodes are dropped, and nDirOrStorage shrinks so that
              // storage slots move up.
              for (int i = 0; i < _NodeFather.Nodes.Count; i++)
              {
                if (((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType != ClientDBTreeNodeType.NetworkHi && ((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType != ClientDBTreeNodeType.NetworkLo)
                  break;

                if (_NodeFather.Nodes[i].Nodes.Count == 0)
                {
                  _NodeFather.Nodes.RemoveAt(i);
                  nDirOrStorage--;
                  i--;
                }
              }
            }
          }
        }


        #region Child Storages

        // If we need to show Network as Directories
        if (m_ViewXTStructure != Settings.CSettingList.ViewXTStructure.Flat)
        {
          // Add Storage
          if (_Hierarchy.StorageNodesNoRight.Count > 0)
          {
            // Storages are copied and sorted with Storage's own comparison, so they can be merged
            // in order against the existing children.
            List<Storage> storageList = new List<Storage>();
            storageList.AddRange(_Hierarchy.StorageNodesNoRight);
            storageList.Sort();
            for (int i = 0; i < storageList.Count; i++)
            {
              string nodeName = "";
              Storage currentStorage = storageList[i];
              // Subtitling machines get no node.
              if ((CIPRemoteConstants.TypeMachine)currentStorage.TypeMachine.Value != CIPRemoteConstants.TypeMachine.Subtitling)
              {
                needToBeAdd = true;

                // A non-admin user in HiLo mode loses Lo storages unless their clip mode is HiLo
                // and they may view media management views.
                if(!UserManager.CUserManager.UserManager.IsUserAdmin && UserManager.CUserManager.UserManager.HiLoMode)
                {
                  if (UserManager.CUserManager.UserManager.ClipMode != CIPRemoteConstants.Mode.HiLo || !UserManager.CUserManager.UserManager.CanIViewMediaMgmtViews())
                  {
                    if (storageList[i].Mode.Value == CIPRemoteConstants.Mode.Lo)
                      needToBeAdd = false;
                  }
                }

                // The display name is NumUser zero-padded to two digits, an underscore, then the
                // trimmed name, or the serial number when the name is null. Example: NumUser 3 and
                // Name " XT1 " give "03_XT1".
                if (currentStorage.NumUser.Value < 10)
                  nodeName = "0";
                nodeName += currentStorage.NumUser.Value + "_";
                if (currentStorage.Name.IsNull)
                  nodeName += currentStorage.SerialNumber.Value.ToString();
                else
                  nodeName += currentStorage.Name.Value.Trim();

                if (_NodeFather.Nodes.Count > i + nDirOrStorage)
                {
                  // Merge step against the child in the same slot. Equal names keep that child. If
                  // the new name sorts later, the child is stale and is removed, and i-- retries
                  // this storage against the next child. If it sorts earlier, a new node is
                  // inserted.
                  int compareResult = nodeName.CompareTo(_NodeFather.Nodes[i + nDirOrStorage].Text.Trim());
                  if (compareResult >= 0)
                  {
                    needToBeAdd = false;
                    if (compareResult > 0)
                    {
                      _NodeFather.Nodes.RemoveAt(i + nDirOrStorage);
                      i--;
                    }
                    else if (IsDisplayNode(_Plugin, ClientDBTreeNodeType.NetworkHiXTPageBank))
                    {
                      if (_NodeFather.Nodes[i + nDirOrStorage].Nodes.Count == 0)
                      {
                        AddPage((IpdGridTreeNode)_NodeFather.Nodes[i + nDirOrStorage]);
                      }
                    }
                    else if (_NodeFather.Nodes[i + nDirOrStorage].Nodes.Count > 0)
                    {
                      _NodeFather.Nodes[i + nDirOrStorage].Nodes.Clear();
                    }
                  }
                }

                if (needToBeAdd)
                {
                  ClientDBTreeNodeType typeTmp = ClientDBTreeNodeType.None;

                  // The storage node's type follows the father: Hi or Lo network XT, or plain XT
                  // under a non-network father.
                  switch(_NodeFather.NodeType)
                  { 
                    case ClientDBTreeNodeType.NetworkHi:
                      typeTmp = ClientDBTreeNodeType.NetworkHiXT;
                      break;

                    case ClientDBTreeNodeType.NetworkLo:
                      typeTmp = ClientDBTreeNodeType.NetworkLoXT;
                      break;

                    default:
                      typeTmp = ClientDBTreeNodeType.XT;
                      break;
                  }

                  // The tag has the form "<_Tag>#<type>#<serial>", and the node ID is the serial
                  // number.
                  IpdGridTreeNode node = new IpdGridTreeNode(nodeName, _NodeFather.PluginType, typeTmp)
                  {
                    Tag = _Tag.ToString() + "#" + currentStorage.Type.Value + "#" + currentStorage.SerialNumber,
                    ImageIndices = new LorviDor.ImageIndiceList(),
                    LeftImageIndices = new System.Collections.Generic.List<int> { 0 },
                    ID = currentStorage.SerialNumber.Value
                  };

                  _NodeFather.Nodes.Insert(nDirOrStorage + i, node);
                  // Pages are only pre-added to new nodes in ByMachine view and outside the Media
                  // plugin.
                  if(m_ViewXTStructure == Settings.CSettingList.ViewXTStructure.ByMachine && _Plugin != CIPRemoteConstants.PluginGridType.Media)
                  {
                    AddPage(node);
                  }
                }
              }
            }

            // Remove all storages that the user can't see anymore.
            int nStorageCount = nDirOrStorage + _Hierarchy.StorageNodesNoRight.Count;
            // Children beyond the expected network-plus-storage count are removed from the end,
            // except nodes whose tag contains "Directory" and nodes with a null tag.
            for (int i = _NodeFather.Nodes.Count; i > nStorageCount; i--)
            {
              if (_NodeFather.Nodes[i - 1].Tag != null && !_NodeFather.Nodes[i - 1].Tag.ToString().Contains("Directory"))
              {
                _NodeFather.Nodes.RemoveAt(i - 1);
              }
            }
          }
        }
        else
        {
          // In flat view, every XT-type child is removed. The index only advances when nothing is
          // removed, so no child is skipped.
          for (int i = 0; i < _NodeFather.Nodes.Count; )
          {
            if (((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType == ClientDBTreeNodeType.XT || 
              ((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType == ClientDBTreeNodeType.NetworkHiXT ||
              ((IpdGridTreeNode)_NodeFather.Nodes[i]).NodeType == ClientDBTreeNodeType.NetworkLoXT)
            {
              _NodeFather.Nodes.RemoveAt(i);
            }
            else
            {
              i++;
            }
          }
        }

        #endregion

        // A network with neither subnetworks nor storages leaves an XT-type father with no
        // children.
        if (_Hierarchy.SubNetworks.Count == 0 && _Hierarchy.StorageNodesNoRight.Count == 0)
        {
          if (_NodeFather.NodeType == ClientDBTreeNodeType.XT ||
            _NodeFather.NodeType == ClientDBTreeNodeType.NetworkHiXT ||
            _NodeFather.NodeType == ClientDBTreeNodeType.NetworkLoXT)
          {
            _NodeFather.Nodes.Clear();
          }
        }
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
    }
    #endregion
    #endregion
  }
}
