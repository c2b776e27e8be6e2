/*
 * Handles drag-and-drop onto the grid. DragOver chooses the effect and highlight to show, and
 * DragDrop carries out the matching action. Both classify the dragged payload with
 * GetExchangeType. Channels open a channel view. Bin grids reorder, insert or link items as fill
 * and key themselves. A non-bin timeline grid handles only Shift+Ctrl playlist-list links, and
 * every other grid hands off to StaticDragDropManager after GetComponentFromClientDBTreeNodeType
 * maps the current tree node to a component and records target IDs in the m_DDProvider_* fields.
 * GetExchangeKey turns the payload into IDs, and UnLink clears the loaded-clip markers under
 * m_LockObjectList.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;

using LanlaVo;
using MetadataII;
using IpdDataObject;
using IpdInterfaces;

using RenlaNix;
using DragDropManager;
using CIpRemoteDb;
using CLog = Log.CLog.Log;

namespace IpdDataGridControl
{
  /// <summary>
  /// Plugin de gestion d'une DataGridControl
  /// </summary>
  public abstract partial class PluginGrid : DataManagementBase, IKeywordListener, IDragDropProvider
  {
    /// <summary>
    /// deseleectionne le clip actuellement charge
    /// </summary>
    internal virtual void UnLink()
    {
      try
      {
        // The lock covers only the two clip fields and their status changes; RefreshDataTable runs
        // after it is released.
        lock (m_LockObjectList)
        {
          if (m_CurrentClip != null)
          {
            // The row status is cleared while the reference is still held, because SetStatus needs
            // the clip to find its row; nulling first would leave the row marked.
            SetStatus(m_CurrentClip, RowType.CurrentLoadedClip, false);
            m_CurrentClip = null;
          }
          if (m_NextClip != null)
          {
            SetStatus(m_NextClip, RowType.NextLoadedClip, false);
            m_NextClip = null;
          }
        }
        // Refreshing after both markers are cleared makes the displayed rows show neither the
        // current nor the next loaded clip.
        RefreshDataTable();
      }
      catch (Exception _Ex)
      {
        CLog.AddException(m_LogType, _Ex);
      }
    }

    /// <summary>
    /// gere la mise en place effective du sujet du drag drop
    /// </summary>
    /// <param name="_EventArg">arguments de la methode</param>
    internal virtual void DragDrop(DragEventArg _EventArg)
    {
      // Declared outside the try so the finally block can dispose the manager if an exception
      // interrupts the clip case before its own Dispose call.
      IPClipManager.CIPClipManager tClipManager = null;
      DragDropComponent tDDProvider = DragDropComponent.None;
      try
      {
        // Shift and Ctrl must both be held; either key alone gives false, and the ordinary insert
        // path is taken.
        bool isInOutCreation = (Control.ModifierKeys & Keys.Shift) == Keys.Shift && (Control.ModifierKeys & Keys.Control) == Keys.Control;
        // Only the first dragged object supplies the channel details and the train time codes used
        // below.
        CExchangeObject tExchangeObj = _EventArg.DragExchangeObject[0];
        // Every path through the body ends in break, so the loop runs once and serves as a block
        // that can be left early, for example when the target bin element cannot be loaded.
        long tTry = 0;
        while (++tTry < 100)
        {
          // manage channel drag&drop
          if (GetExchangeType(_EventArg.DragExchangeObject) == ExchangeObjectType.Channel)
          {
            // A channel payload opens that channel in the view using the first object's routing
            // machine, number, serial and name; nothing else is done for this drop.
            m_View.DoOpenChannel(tExchangeObj.Channel_RoutageMachineNum, tExchangeObj.Channel_Num, tExchangeObj.Channel_SerialNumber, tExchangeObj.Channel_Name);
            break; 
          }
          if (IsBin == true)
          {
            // Each grid type accepts one kind of object for reordering inside the bin: playlist
            // grids take assets as clips, timeline grids take playlist lists as playlists, and
            // virtual clip grids take virtual clips; any other plugin type keeps the Asset/Clip
            // defaults.
            CIPRemoteConstants.BinElemType tBinType = CIPRemoteConstants.BinElemType.Clip;
            ExchangeObjectType tBinExchangeType = ExchangeObjectType.Asset;
            switch (m_CurrentPlugin)
            {
              case CIPRemoteConstants.PluginGridType.Playlist:
                tBinExchangeType = ExchangeObjectType.Asset;
                tBinType = CIPRemoteConstants.BinElemType.Clip;
                break;
              case CIPRemoteConstants.PluginGridType.TimeLine:
                tBinExchangeType = ExchangeObjectType.PlayListList;
                tBinType = CIPRemoteConstants.BinElemType.Playlist;
                break;
              case CIPRemoteConstants.PluginGridType.VirtualClip:
                tBinExchangeType = ExchangeObjectType.Virtual;
                tBinType = CIPRemoteConstants.BinElemType.VirtualClip;
                break;
              default:                
                break;
            }

            ExchangeObjectType tExchangeType = GetExchangeType(_EventArg.DragExchangeObject);
            // Reordering happens only when the payload's common type matches the grid's bin type
            // and m_OrderingSort is set; any other payload falls through to the insertion switch
            // below.
            if (tExchangeType == tBinExchangeType && IsBin == true && m_OrderingSort == true)
            {
              // This BinElem describes the drop target row, looked up by bin, element type and
              // element ID, so that its UserOrder gives the insertion position.
              BinElem ElemBin = new BinElem();
              ElemBin.BinID.Value = m_IDGroup;
              ElemBin.ElemType.Value = tBinType;
              if (tExchangeType != ExchangeObjectType.PlayListElem)
              {
                // A negative RowID means the drop fell below the rows, so the last row of
                // m_PrincipalIndex becomes the target; with an empty index ElemID is left unset.
                if (_EventArg.RowID < 0)
                {
                  if (m_PrincipalIndex.Count > 0)
                    ElemBin.ElemID.Value = m_PrincipalIndex[m_PrincipalIndex.Count - 1].ID;
                }
                else
                {
                  ElemBin.ElemID.Value = m_PrincipalIndex[_EventArg.RowID].ID;
                }
              }
              else
              {
                // The target row ID is resolved through its AssetItem to an asset ID before the
                // bin lookup.
                AssetItem Clip = new AssetItem();
                Clip.ID.Value = m_PrincipalIndex[_EventArg.RowID].ID;
                Clip.LoadFromDB();
                ElemBin.ElemID.Value = Clip.AssetID.Value;
              }
              // If the target cannot be loaded in a non-empty bin the loop is left and nothing
              // moves; in an empty bin the move still goes ahead with order 0.
              if (!ElemBin.LoadFromDB())
              {
                if (m_PrincipalIndex.Count != 0)
                  break;
              }
              int tUserOrder = -1;
              if (m_PrincipalIndex.Count == 0)
              {
                tUserOrder = 0;
              }
              else
              {
                tUserOrder = ElemBin.UserOrder.Value;
                // The order is raised by one when the drop lands visually after the row. Example:
                // the target has UserOrder 4 and the first column is ascending; highlight After
                // gives 5 and Before gives 4. With a descending column, Before gives 5.
                if ((_EventArg.HighlightMode == eHighlightMode.After && GetCurrentListColumn()[0].Order == CIPRemoteConstants.ColumnOrder.Ascending)
                  || (_EventArg.HighlightMode == eHighlightMode.Before && GetCurrentListColumn()[0].Order == CIPRemoteConstants.ColumnOrder.Descending))
                  tUserOrder++;
              }
              // All dragged IDs are moved to the computed order, then RefreshIndex(false) reloads
              // the index so the grid shows the new positions.
              BinManager.BinManager.Instance.MoveElement(m_IDGroup, tBinType, GetExchangeKey(_EventArg.DragExchangeObject), tUserOrder);
              RefreshIndex(false);
              break;
            }

            // On the insertion path these are the dragged primary keys, or the distinct asset IDs
            // when the payload is made of playlist elements.
            int[] tKeys = GetExchangeKey(_EventArg.DragExchangeObject);
            switch (tExchangeType)
            {
              case ExchangeObjectType.Asset:
              case ExchangeObjectType.PlayListElem:
                // A clip manager is created for each drop. It is disposed at the end of this case,
                // or by the finally block if an exception intervenes.
                tClipManager = new IPClipManager.CIPClipManager(this, "PluginGrid_DragDrop", "");

                // si pas de touche appuyée
                if (isInOutCreation == false)
                {
                  // The keys are copied into a list so that trains can be removed while iterating;
                  // stepping the index back after each removal keeps the element that shifts into
                  // that slot from being skipped.
                  List<int> tChildElems = new List<int>();
                  tChildElems.AddRange(tKeys);
                  for (int ctChElem = 0; ctChElem < tChildElems.Count; ctChElem++)
                  {
                    // A train key is never inserted directly. If the first object is a playlist
                    // element with an in or out time code, an AssetItem is loaded from that
                    // object's primary key and a clip is made from it with those points; the train
                    // key is then removed from the list.
                    if (IPClipManager.CIPClipManager.IsTrain(tChildElems[ctChElem], true))
                    {
                      if (tExchangeObj.PlayListItem_item != null && tExchangeObj.PlayListItem_item is PlaylistCtrlPlaylistElem)
                      {
                        if (!((PlaylistCtrlPlaylistElem)tExchangeObj.PlayListItem_item).VideoTCInPrimary.IsNull ||
                          !((PlaylistCtrlPlaylistElem)tExchangeObj.PlayListItem_item).VideoTCOutPrimary.IsNull)
                        {
                          AssetItem tClip = new AssetItem();
                          tClip.ID.Value = tExchangeObj.PrimaryKey;
                          if (tClip.LoadFromDB())
                          {
                            // The source control's metadata controller is reused when it exposes
                            // one, so the new clip takes the metadata shown there; otherwise a
                            // fresh controller loads the current user's asset profile and values.
                            IMetadataController tControler = null;
                            if (_EventArg.DragExchangeObject.SourceControl != null
                              && _EventArg.DragExchangeObject.SourceControl is MetadataII.IMetadataControllerProvider
                              && ((MetadataII.IMetadataControllerProvider)_EventArg.DragExchangeObject.SourceControl).MetadataController != null)
                            {
                              tControler = ((MetadataII.IMetadataControllerProvider)_EventArg.DragExchangeObject.SourceControl).MetadataController;
                            }
                            else
                            {
                              tControler = new MetadataII.MetadataController();
                              tControler.LoadCurrentProfile(UserManager.CUserManager.UserManager.UserID, RenlaNix.CIPRemoteConstants.ProfileType.Asset);
                              tControler.LoadCurrentValues();
                            }
                            tClipManager.MakeClipWithMinimalInformation(tClip,
                              ((PlaylistCtrlPlaylistElem)tExchangeObj.PlayListItem_item).VideoTCInPrimary.Value,
                              ((PlaylistCtrlPlaylistElem)tExchangeObj.PlayListItem_item).VideoTCOutPrimary.Value,
                              tControler, m_IDGroup);
                          }
                        }
                      }
                      tChildElems.Remove(tChildElems[ctChElem]);
                      ctChElem--;
                    }
                  }
                  // Only the remaining non-train keys are inserted as clips; if every key was a
                  // train, nothing is inserted.
                  if (tChildElems.Count > 0)
                    BinManager.BinManager.Instance.InsertElemInBin(m_IDGroup, tChildElems.ToArray(), CIPRemoteConstants.BinElemType.Clip);
                }
                // si touche appuyée (dans ce cas, on lie les clips aux fils)
                else
                {
                  // With Shift+Ctrl held, the dragged items are linked as fill and key to the row
                  // under the cursor instead of being inserted.
                  List<int> tElem = new List<int>();
                  if (tExchangeType == ExchangeObjectType.Asset)
                  {
                    int tRefClipID = -1;
                    // The target must be a Clip row; a drop outside the rows (RowID -1) or onto
                    // another row type links nothing. The reference clip is left out of its own
                    // link list.
                    if (_EventArg.RowID != -1 && m_PrincipalIndex[_EventArg.RowID].Type == CIPRemoteConstants.GridElementType.Clip)
                      tRefClipID = m_PrincipalIndex[_EventArg.RowID].ID;
                    if (tRefClipID != -1)
                    {
                      foreach (int tKey in tKeys)
                      {
                        if (tKey != tRefClipID)
                          tElem.Add(tKey);
                      }
                      if (tElem.Count > 0)
                        tClipManager.AssociateAssetsAsFillAndKey(tRefClipID, tElem);
                    }
                  }
                  else if (tExchangeType == ExchangeObjectType.PlayListElem)
                  {
                    int tRefTrainID = -1;
                    // For playlist elements the target must be a Train row. That row is loaded as
                    // an AssetItem, and its AssetID becomes the reference; if the load fails,
                    // nothing is linked.
                    if (_EventArg.RowID != -1 && m_PrincipalIndex[_EventArg.RowID].Type == CIPRemoteConstants.GridElementType.Train)
                      tRefTrainID = m_PrincipalIndex[_EventArg.RowID].ID;
                    if (tRefTrainID != -1)
                    {
                      int tClipRefID = -1;
                      AssetItem tRefTrainClip = new AssetItem();
                      tRefTrainClip.ID.Value = tRefTrainID;
                      if (tRefTrainClip.LoadFromDB())
                      {
                        tClipRefID = tRefTrainClip.AssetID.Value;
                        foreach (int tKey in tKeys)
                        {
                          // tKeys already holds asset IDs here, so they are compared and linked
                          // directly.
                          if (tKey != tClipRefID)
                            tElem.Add(tKey);
                        }
                        if (tElem.Count > 0)
                          tClipManager.AssociateAssetsAsFillAndKey(tClipRefID, tElem);
                      }
                    }
                  }
                }
                // The manager is disposed and nulled here so that the finally block does not
                // dispose it a second time.
                tClipManager.Dispose();
                tClipManager = null;
                break;
              case ExchangeObjectType.Virtual:
                // Virtual clips and playlist lists are inserted into the bin unchanged, with their
                // matching element type and no Shift+Ctrl handling.
                BinManager.BinManager.Instance.InsertElemInBin(m_IDGroup, tKeys, CIPRemoteConstants.BinElemType.VirtualClip);
                break;
              case ExchangeObjectType.PlayListList:
                BinManager.BinManager.Instance.InsertElemInBin(m_IDGroup, tKeys, CIPRemoteConstants.BinElemType.Playlist);
                break;
              case ExchangeObjectType.PlayList:
                // Playlist payloads are ignored when Shift and Ctrl are both held. Otherwise one
                // log clip is made per key, and the live Shift and Ctrl states are passed
                // separately, so either key alone still reaches DoCreateClipForLog.
                if (isInOutCreation)
                  break;
                for (int ctKey = 0; ctKey < tKeys.Length; ctKey++)
                {
                  AssetItem tAssetItemRef = null;
                  // An AssetItem is passed only when the exchange object at the key's position
                  // carries exactly one parameter and that parameter is an AssetItem; otherwise
                  // null is passed.
                  if (_EventArg.DragExchangeObject[ctKey].Params != null && _EventArg.DragExchangeObject[ctKey].Params.Length == 1 && _EventArg.DragExchangeObject[ctKey].Params[0] is AssetItem)
                  {
                    tAssetItemRef = (AssetItem)_EventArg.DragExchangeObject[ctKey].Params[0];
                  }
                  LoggingManager.LoggingManager.Instance.DoCreateClipForLog(tKeys[ctKey], m_IDGroup,
                    ((Control.ModifierKeys & Keys.Shift) == Keys.Shift), ((Control.ModifierKeys & Keys.Control) == Keys.Control), tAssetItemRef);
                }
                break;
            }
          }
          else
          {
            // A non-bin timeline grid acts only on a Shift+Ctrl drop of playlist lists; any other
            // drop onto it does nothing.
            if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.TimeLine)
            {
              //Si ctrl appuyé : 
              if (isInOutCreation && tExchangeObj.Type == ExchangeObjectType.PlayListList)
              {
                try
                {
                  List<int> tFilsKeys = new List<int>();
                  foreach (CExchangeObject tEOFils in _EventArg.DragExchangeObject)
                  {
                    // The playlist under the cursor is left out, so it is never set as its own
                    // fill or key.
                    if (m_PrincipalIndex[_EventArg.RowID].ID != tEOFils.PrimaryKey)
                      tFilsKeys.Add(tEOFils.PrimaryKey);
                  }
                  if (tFilsKeys.Count > 0)
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SetFillKeyPlaylist(m_PrincipalIndex[_EventArg.RowID].ID, tFilsKeys);
                }
                catch (Exception _Ex)
                {
                  CLog.AddException(m_LogType, _Ex);
                }
              }
            }
            else
            {
              // Other grids delegate the drop. Mapping the tree node first resets and fills the
              // m_DDProvider_* target fields, and the hovered row's type and ID are stored before
              // the call, because this grid is passed to the manager as the provider.
              tDDProvider = GetComponentFromClientDBTreeNodeType(m_View.CurrentDBTreeNode);
              m_DDProvider_ElemType = _EventArg.RowType;
              if (m_DDProvider_ElemType != CIPRemoteConstants.GridElementType.None)
              {
                m_DDProvider_ElemID = m_PrincipalIndex[_EventArg.RowID].ID;
              }

              Form tActiveForm = StaticDragDropManager.GetParentForm(m_View);

              // The highlight mode is passed as a byte by ref; the manager may change it and the
              // drag effect, and both are copied back into the event argument.
              byte tHighlight = (byte)_EventArg.HighlightMode;
              StaticDragDropManager.Manager.DragDrop(tDDProvider, this, m_View.CurrentDBTreeNode, _EventArg.DragEventArgs, tActiveForm, ref tHighlight);
              _EventArg.DragDropEffects = _EventArg.DragEventArgs.Effect;
              _EventArg.HighlightMode = (eHighlightMode)tHighlight;
            }
          }
          // This break ends the single pass for every path that did not leave earlier.
          break;
        }
      }
      catch (Exception _Ex)
      {
        // Exceptions are logged and not rethrown, so the caller never receives a failed drop as an
        // exception.
        CLog.AddException(m_LogType, _Ex);
      }
      finally
      {
        try
        {
          if (tClipManager != null)
          {
            tClipManager.Dispose();
            tClipManager = null;
          }
        }
        catch (Exception _Ex)
        {
          CLog.AddException(m_LogType, _Ex);
        }
      }
    }
    /// <summary>
    /// determine le type de composant a partir du type de l'arbre
    /// </summary>
    /// <param name="_nodeType">type de noeud de l'arbre</param>
    /// <returns>le composant concerné (None si non pris en compte)</returns>
    /// <remarks>aucun remarque</remarks>
    protected DragDropComponent GetComponentFromClientDBTreeNodeType(CIPRemoteConstants.ClientDBTreeNodeType _nodeType)
    {
      DragDropComponent tDDProvider = DragDropComponent.None;
      try
      {
        //on reset les variables de deplacement
        ClearDDVariables();
        // Each case picks a component and, where the current data row holds the key, stores its
        // ID, Bank or Page value in the matching m_DDProvider_* field; a missing key leaves that
        // field as ClearDDVariables left it.
        switch (m_View.CurrentDBTreeNode)
        {
          case CIPRemoteConstants.ClientDBTreeNodeType.Channel:
          case CIPRemoteConstants.ClientDBTreeNodeType.TransferChannel:
            // Channel and transfer-channel nodes store their ID as the nearline directory and map
            // to NearlineVirtual.
            if (m_CurrentDatas.ContainsKey("ID"))
            {
              m_DDProvider_NearlineDirectoryID = Convert.ToInt32(m_CurrentDatas["ID"]);
            }
            tDDProvider = DragDropComponent.NearlineVirtual;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.Unity:
          case CIPRemoteConstants.ClientDBTreeNodeType.Jukebox:
            tDDProvider = DragDropComponent.NearlinePhysic;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.Bin:
            tDDProvider = DragDropComponent.Bin;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.Log:
            tDDProvider = DragDropComponent.Log;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.Public:
          case CIPRemoteConstants.ClientDBTreeNodeType.XTLocal:
          case CIPRemoteConstants.ClientDBTreeNodeType.XTNetwork:
          case CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnityLocal:
          case CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnityNetwork:
          case CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnityPublic:

            // The inner tests split the XT group: public nodes keep bank, page and ID; network
            // nodes keep page and ID; local nodes keep only the ID. All of them map to
            // XtendedVirtual.
            if (m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnityPublic
              || m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.Public)
            {
              // on garde mémoire du poste XT
              if (m_CurrentDatas.ContainsKey("Bank"))
              {
                m_DDProvider_XTBank = Convert.ToInt32(m_CurrentDatas["Bank"]);
              }
              if (m_CurrentDatas.ContainsKey("Page"))
              {
                m_DDProvider_XTPage = Convert.ToInt32(m_CurrentDatas["Page"]);
              }
              // on garde mémoire de l'ID
              if (m_CurrentDatas.ContainsKey("ID"))
              {
                m_DDProvider_XTID = Convert.ToInt32(m_CurrentDatas["ID"]);
              }
            }

            if (m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnityNetwork
              || m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.XTNetwork)
            {
              // on garde mémoire de la page XT
              if (m_CurrentDatas.ContainsKey("Page"))
              {
                m_DDProvider_XTPage = Convert.ToInt32(m_CurrentDatas["Page"]);
              }
              // on garde mémoire de l'ID
              if (m_CurrentDatas.ContainsKey("ID"))
              {
                m_DDProvider_XTID = Convert.ToInt32(m_CurrentDatas["ID"]);
              }
            }

            if (m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnityLocal
              || m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.XTLocal)
            {
              // on garde mémoire de l'ID
              if (m_CurrentDatas.ContainsKey("ID"))
              {
                m_DDProvider_XTID = Convert.ToInt32(m_CurrentDatas["ID"]);
              }
            }

            tDDProvider = DragDropComponent.XtendedVirtual;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.XTGlobal:
          case CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnity:
            if (m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.XTAllUnity
              || m_View.CurrentDBTreeNode == CIPRemoteConstants.ClientDBTreeNodeType.XTGlobal)
            {

              if (m_CurrentDatas.ContainsKey("ID"))
              {
                // For global and all-unity XT nodes, the ID is stored as the XT network rather
                // than the XT ID.
                m_DDProvider_XTNetwork = Convert.ToInt32(m_CurrentDatas["ID"]);
              }
            }
            tDDProvider = DragDropComponent.XtendedPhysic;
            break;
          // gestion du drag drop des bins
          case CIPRemoteConstants.ClientDBTreeNodeType.BinRushes:
            if (m_CurrentDatas.ContainsKey("ID"))
            {
              m_DDProvider_BinID = Convert.ToInt32(m_CurrentDatas["ID"]);
            }
            tDDProvider = DragDropComponent.BinNormal;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.BinRushesDirectory:
            if (m_CurrentDatas.ContainsKey("ID"))
            {
              m_DDProvider_BinDirectoryID = Convert.ToInt32(m_CurrentDatas["ID"]);
            }
            tDDProvider = DragDropComponent.BinNormal;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.BinRushesList:
            tDDProvider = DragDropComponent.BinNormal;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.BinRef:
            // BinRef maps to the LogRef component without storing any ID.
            tDDProvider = DragDropComponent.LogRef;
            break;
          // gestion du drag drop des logs
          case CIPRemoteConstants.ClientDBTreeNodeType.LogRef:
            if (m_CurrentDatas.ContainsKey("ID"))
            {
              m_DDProvider_LogDirectoryID = Convert.ToInt32(m_CurrentDatas["ID"]);
            }
            tDDProvider = DragDropComponent.LogRef;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.LogRushesList:
            if (m_CurrentDatas.ContainsKey("ID"))
            {
              m_DDProvider_LogID = Convert.ToInt32(m_CurrentDatas["ID"]);
            }
            tDDProvider = DragDropComponent.LogRef;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.CaptureDirrectoryMedia:
            tDDProvider = DragDropComponent.CaptureRef;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.Media:
            tDDProvider = DragDropComponent.CaptureList;
            break;
          case CIPRemoteConstants.ClientDBTreeNodeType.NearLineList:
            if (m_CurrentDatas.ContainsKey("ID"))
            {
              m_DDProvider_NearlineDirectoryID = Convert.ToInt32(m_CurrentDatas["ID"]);
            }
            tDDProvider = DragDropComponent.CaptureList;
            break;
          default:
          // The default label shares this case with Root and NotDetermined, so any node type not
          // listed yields None.
          case CIPRemoteConstants.ClientDBTreeNodeType.Root:
          case CIPRemoteConstants.ClientDBTreeNodeType.NotDetermined:
            tDDProvider = DragDropComponent.None;
            break;
        }
      }
      catch (Exception _Ex)
      {
        CLog.AddException(m_LogType, _Ex);
        // On an exception, such as a stored value that Convert.ToInt32 cannot parse, the result
        // falls back to None; fields already set before the failure keep their values.
        tDDProvider = DragDropComponent.None;
      }
      return tDDProvider;
    }

    /// <summary>
    /// gere le survol de la fenetre de gestion
    /// </summary>
    /// <param name="_EventArg">arguments de la methode</param>
    internal virtual void DragOver(DragEventArg _EventArg)
    {
      // DragOver checks its branches in the same order as DragDrop (channel, bin, timeline,
      // delegation) but only sets the effect and highlight.
      DragDropComponent tDDProvider = DragDropComponent.None;
      try
      {
        bool isInOutCreation = (Control.ModifierKeys & Keys.Shift) == Keys.Shift && (Control.ModifierKeys & Keys.Control) == Keys.Control;
        if (GetExchangeType(_EventArg.DragExchangeObject) == ExchangeObjectType.Channel)
        {
          // Channel payloads are accepted with every effect wherever they hover.
          _EventArg.DragDropEffects = DragDropEffects.All;
        }
          // dans le cas d'une bin
        else if (IsBin == true)
        {
          ExchangeObjectType tBinExchangeType = ExchangeObjectType.Asset;
          switch (m_CurrentPlugin)
          {
            case CIPRemoteConstants.PluginGridType.Playlist:
              tBinExchangeType = ExchangeObjectType.Asset;
              break;
            case CIPRemoteConstants.PluginGridType.TimeLine:
              tBinExchangeType = ExchangeObjectType.PlayListList;
              break;
            case CIPRemoteConstants.PluginGridType.VirtualClip:
              tBinExchangeType = ExchangeObjectType.Virtual;
              break;
            default:
              break;
          }
          ExchangeObjectType tExchangeType = GetExchangeType(_EventArg.DragExchangeObject);
          if (tExchangeType == tBinExchangeType && IsBin == true && m_OrderingSort == true)
          {
            // AfterBefore marks an insertion point between rows, which DragDrop turns into a
            // UserOrder.
            _EventArg.HighlightMode = eHighlightMode.AfterBefore;
            _EventArg.DragDropEffects = DragDropEffects.Move;
          }
          // soit une instance est deja ouverte
          else if (_EventArg.DragExchangeObject.SourceControl != m_View.ParentForm
            // cas par ouverture
            && (tExchangeType == ExchangeObjectType.Asset ||
              tExchangeType == ExchangeObjectType.PlayListElem ||
              tExchangeType == ExchangeObjectType.PlayListList ||
              tExchangeType == ExchangeObjectType.Virtual ||
              tExchangeType == ExchangeObjectType.PlayList))
          {
                _EventArg.HighlightMode = eHighlightMode.None;
                // Insertion is offered only for drags from a form other than this view's parent.
                // If any Asset or PlayListElem object is a train, the drop is allowed only when
                // the first object is a playlist element with an in or out time code; otherwise it
                // is refused.
                bool isTrain = false;
                foreach (CExchangeObject tChElem in _EventArg.DragExchangeObject)
                {
                  // IsTrain receives true for Asset objects and false for playlist elements.
                  if(tChElem.Type == ExchangeObjectType.Asset || tChElem.Type == ExchangeObjectType.PlayListElem)
                    if (IPClipManager.CIPClipManager.IsTrain(tChElem.PrimaryKey, tChElem.Type == ExchangeObjectType.Asset))
                    {
                      isTrain = true;
                      break;
                    }
                }
                if (isTrain)
                {
                  if (_EventArg.DragExchangeObject[0].PlayListItem_item != null && _EventArg.DragExchangeObject[0].PlayListItem_item is PlaylistCtrlPlaylistElem)
                  {
                    if (!((PlaylistCtrlPlaylistElem)_EventArg.DragExchangeObject[0].PlayListItem_item).VideoTCInPrimary.IsNull ||
                      !((PlaylistCtrlPlaylistElem)_EventArg.DragExchangeObject[0].PlayListItem_item).VideoTCOutPrimary.IsNull)
                    {
                      _EventArg.DragDropEffects = DragDropEffects.All;
                    }
                    else
                      _EventArg.DragDropEffects = DragDropEffects.None;
                  }
                  else
                    _EventArg.DragDropEffects = DragDropEffects.None;
                }
                else
                  _EventArg.DragDropEffects = DragDropEffects.All;
          }
          // si une autre instance est deja ouverte ou non
          else if (isInOutCreation)
          {
            // on autorise le drag drop que sur une cellule
            if ((tExchangeType == ExchangeObjectType.Asset && _EventArg.RowType == CIPRemoteConstants.GridElementType.Clip)
              || (tExchangeType == ExchangeObjectType.PlayListElem && _EventArg.RowType == CIPRemoteConstants.GridElementType.Train))
            {
              // Shift+Ctrl linking is offered only over a Clip row for assets or a Train row for
              // playlist elements, and OnNode highlights that row. In any other case this branch
              // leaves the argument unchanged.
              _EventArg.HighlightMode = eHighlightMode.OnNode;
              _EventArg.DragDropEffects = DragDropEffects.Move;
            }
          }
          else
          {
            // Any other drag over a bin is refused, with no highlight.
            _EventArg.HighlightMode = eHighlightMode.None;
            _EventArg.DragDropEffects = DragDropEffects.None;
          }
        }
        else if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.TimeLine)
        {
          ExchangeObjectType tExchangeType = GetExchangeType(_EventArg.DragExchangeObject);
          // Over a non-bin timeline grid, only a Shift+Ctrl drag of playlist lists is offered,
          // highlighting the target row; other drags leave the argument as it is.
          if (isInOutCreation && tExchangeType == ExchangeObjectType.PlayListList)
          {
            _EventArg.HighlightMode = eHighlightMode.OnNode;
            _EventArg.DragDropEffects = DragDropEffects.Move;
          }
        }
        else
        {
          // This is the same delegation as in DragDrop, but the manager's DragOver decides the
          // effect and highlight.
          tDDProvider = GetComponentFromClientDBTreeNodeType(m_View.CurrentDBTreeNode);
          m_DDProvider_ElemType = _EventArg.RowType;
          if (m_DDProvider_ElemType != CIPRemoteConstants.GridElementType.None)
          {
            m_DDProvider_ElemID = m_PrincipalIndex[_EventArg.RowID].ID;
          }

          Form tActiveForm = StaticDragDropManager.GetParentForm(m_View);

          byte tHighlight = (byte)_EventArg.HighlightMode;
          StaticDragDropManager.Manager.DragOver(tDDProvider, this, m_View.CurrentDBTreeNode, _EventArg.DragEventArgs, tActiveForm, ref tHighlight);
          _EventArg.DragDropEffects = _EventArg.DragEventArgs.Effect;
          _EventArg.HighlightMode = (eHighlightMode)tHighlight;
        }
      }
      catch (Exception _Ex)
      {
        CLog.AddException(m_LogType, _Ex);
      }
    }

    /// <summary>
    /// retourne le type d'objet passe en exchange.
    /// </summary>
    /// <param name="_Objects">les objets en  cours de Drag Drop</param>
    /// <returns>s'ils sont tous du meme type retourne leur type sinon Invalid</returns>
    protected ExchangeObjectType GetExchangeType(CExchangeObjects _Objects)
    {
      // The type shared by every object is returned; mixed types or an empty collection give None.
      // Example: [Asset, Asset] gives Asset, and [Asset, Virtual] gives None.
      ExchangeObjectType retValue = ExchangeObjectType.None;
      try
      {
        foreach (CExchangeObject tExchangeObj in _Objects)
        {
          if (retValue == ExchangeObjectType.None)
          {
            retValue = tExchangeObj.Type;
          }
          if (retValue != tExchangeObj.Type)
          {
            retValue = ExchangeObjectType.None;
            break;
          }
        }
      }
      catch (Exception _Ex)
      {
        // An exception during enumeration is logged, and the value reached so far is returned.
        CLog.AddException(m_LogType, _Ex);
      }
      return retValue;
    }
    /// <summary>
    /// retourne les ids des objets passe en exchange.
    /// </summary>
    /// <param name="_Objects">les objets en  cours de Drag Drop</param>
    /// <returns>les ids</returns>
    protected int[] GetExchangeKey(CExchangeObjects _Objects)
    {
      // The primary keys are returned in payload order. When the first object is a playlist
      // element, they are replaced by the distinct AssetID values of the AssetItem rows with those
      // IDs. Example: elements 12 and 15 that share asset 7 give [7].
      bool tActivateChlidSearch = false;
      List<int> tKeys = new List<int>();
      CIpRemoteDb.CIpRemoteDb tRemoteDB = null;
      SqlDataReader tReader = null;
      try
      {
        if (_Objects != null)
        {
          // Only the first object's type decides whether the asset conversion applies.
          if(_Objects.Count > 0 && _Objects[0].Type == ExchangeObjectType.PlayListElem)
            tActivateChlidSearch = true;
          foreach (CExchangeObject tExchangeObj in _Objects)
          {
            tKeys.Add(tExchangeObj.PrimaryKey);
          }

          if (tActivateChlidSearch && tKeys.Count > 0)
          {
            // For keys 12 and 15 this builds "SELECT DISTINCT AssetID FROM AssetItem WHERE ID IN
            // (12,15)": a comma is appended after each key and the last one is trimmed.
            string sql = "SELECT DISTINCT AssetID FROM AssetItem WHERE ID IN (";
            for (int ctClip = 0; ctClip < tKeys.Count; ctClip++)
            {
              sql += tKeys[ctClip].ToString() + ",";
            }
            sql = sql.TrimEnd(',') + ")";
            // The keys are cleared before the query, so a failed Select or an empty result returns
            // no IDs instead of the original element IDs.
            tKeys.Clear();
            tRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetExchangeKey", m_LogType);
            if (tRemoteDB.Select(ref tReader, sql) == TorvoLinReturnCode.General.Default.OK)
            {
              while (tReader.Read())
              {
                tKeys.Add(tReader.GetInt32(0));
              }
            }
          }
        }
      }
      catch (Exception _Ex)
      {
        CLog.AddException(m_LogType, _Ex);
      }
      finally
      {
        // The reader is closed before the database object is destroyed; a failure during cleanup
        // is logged and does not replace the return value.
        try
        {
          if (tReader != null)
          {
            tReader.Close();
            tReader = null;
          }
          if (tRemoteDB != null)
          {
            tRemoteDB.Destroy();
            tRemoteDB = null;
          }
        }
        catch (Exception _Ex)
        {
          CLog.AddException(m_LogType, _Ex);
        }
      }
      // A null collection gives an empty array.
      return tKeys.ToArray();
    }
  }
}
