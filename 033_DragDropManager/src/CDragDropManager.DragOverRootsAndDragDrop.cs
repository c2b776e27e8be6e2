/*
 * Chooses the drag-over feedback effect for pairs of tree node kinds, and carries out drops for a
 * few of those pairs. Each drag-over handler first resets the effect to None. It widens the effect
 * only when the source node type, the destination node type and the key state all match one of its
 * cases. Ctrl+Shift is always routed through IsOkForFillKeyAssociation, while other key states
 * depend on asset composition, exchange type or the copy/move choice. The public DragDrop
 * overloads unpack the dragged payload with GetData and pass a DragDropArgument to
 * m_MatrixOperationDragDrop.Execute; a ref highlight mode is carried through a ByteRef wrapper.
 * Every method with a body catches any exception and logs it with m_LogType instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using RenlaNix;
using CLog = Log.CLog;
using ErrorManager;
using XFileManager;
using IPClipManager;
using ScreenManager;
using JalreDor;
using IpdDataObject;
using UserManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using LorviDor;

namespace DragDropManager
{
  public partial class CDragDropManager : IDragDropManager
  {
    /// <summary>
    /// Handles an asset or asset-item root dragged onto an XT-side node (bin root, bin, playlist,
    /// Nexio, Nexio child or Virage). Bin-like targets accept only a Ctrl+Shift fill-key
    /// association. XT items also accept plain drags, and the asset composition decides the effect
    /// for those.
    /// </summary>
    private void PerformDragOver_ClientDBAssetRoot_ClientDBXT(DragDropArgument _arg)
    {
      try
      {
        // Starting at None means any case not matched below leaves the drop refused.
        _arg.Arg.Effect = DragDropEffects.None;
        if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetRoot ||
          _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItemRoot)
        {
          if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BinRoot ||
            _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Bin ||
            _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Playlist ||
            _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Nexio ||
            _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NexioChild ||
            _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Virage)
          {
            // on a bin or a XT item
            if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BinRoot ||
              _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Bin ||
              _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Playlist)
            {
              // on a bin
              if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
              {
                // Ctrl+Shift is the fill-key association gesture; the effect stays None if the
                // association check rejects this pair.
                if (IsOkForFillKeyAssociation(_arg))
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
            }
            else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Nexio ||
              _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NexioChild ||
              _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Virage)
            {
              // on a XT item
              if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
              {
                // special case
                if (IsOkForFillKeyAssociation(_arg))
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
              else
              {
                // Without both modifiers, the kind of items being dragged decides the effect.
                // XT-only items follow the copy/move choice, file-only or mixed items get All, and
                // None leaves the drop refused.
                switch (GetAssetsComposition(_arg))
                {
                  case AssetItemComposition.None:
                    // do nothing
                    break;

                  case AssetItemComposition.XTOnly:
                    // XT Only = Copy/Move
                    switch (GetCopyMoveAction(_arg))
                    {
                      // Copy and Move map one-to-one onto the same effects; Ask shows All instead
                      // of committing to either one.
                      case CopyMoveAction.Copy:
                        _arg.Arg.Effect = DragDropEffects.Copy;
                        break;

                      case CopyMoveAction.Move:
                        _arg.Arg.Effect = DragDropEffects.Move;
                        break;

                      case CopyMoveAction.Ask:
                        _arg.Arg.Effect = DragDropEffects.All;
                        break;
                    }
                    break;

                  // File-only and mixed content share one case and both get All.
                  case AssetItemComposition.FileOnly:
                  case AssetItemComposition.Mixed:
                    // FileOnly or Mixed -> Copy
                    _arg.Arg.Effect = DragDropEffects.All;
                    break;
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        // The exception is logged and swallowed, so the effect keeps whatever value was last
        // assigned, usually None.
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles an asset or asset-item root dragged onto another such root. Only Ctrl+Shift with an
    /// accepted fill-key association enables the drop; every other key state stays None.
    /// </summary>
    private void PerformDragOver_ClientDBAssetRoot_ClientDBAssetRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetRoot ||
          _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItemRoot)
        {
          if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetRoot ||
            _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItemRoot)
          {
            // Source: ClientDBAssetRoot
            // Dest.:  ClientDBAssetRoot
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles an asset or asset-item root dropped on the media root or a nearline media node.
    /// Again, only the Ctrl+Shift fill-key path can enable the drop.
    /// </summary>
    private void PerformDragOver_ClientDBAssetRoot_ClientDBMedia(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetRoot ||
          _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItemRoot)
        {
          if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ClientDBMedia ||
            _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.MediaNearline)
          {
            // on the root or a nearline child
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a media source over a nearline directory, smart media, asset or asset item. A
    /// NearlineContent payload is refused before the keys are even looked at, so Ctrl+Shift cannot
    /// enable it.
    /// </summary>
    private void PerformDragOver_ClientDBMedia_ClientDBNearline(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsMedia(_arg))
        {
          if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineDirectory ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineSmartMedia ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ClientDBAsset ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItem)
          {
            // GetExchangeType is evaluated over the whole ExchangeObjects collection, not per
            // item.
            if (GetExchangeType(_arg.ExchangeObjects) != ExchangeObjectType.NearlineContent)
            {
              if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
              {
                if (IsOkForFillKeyAssociation(_arg))
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Same rules as the media-to-nearline handler, but the destination is tested with the
    /// nearline-root helper predicates instead of explicit node types.
    /// </summary>
    private void PerformDragOver_ClientDBMedia_ClientDBNearlineRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsMedia(_arg))
        {
          if (DestIsAssetItemNearlineRoot(_arg) ||
                DestIsAssetNearlineRoot(_arg))
          {
            if (GetExchangeType(_arg.ExchangeObjects) != ExchangeObjectType.NearlineContent)
            {
              if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
              {
                if (IsOkForFillKeyAssociation(_arg))
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a media source over an XT-side node. For non-nearline payloads, Ctrl+Shift allows a
    /// fill-key association. A plain drag is allowed only when the destination controller has a
    /// positive XT id and its storage machine type resolves to something other than NEX.
    /// </summary>
    private void PerformDragOver_ClientDBMedia_ClientDBXT(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsMedia(_arg))
        {
          if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BinRoot ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Bin ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Playlist ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Nexio ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NexioChild ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Virage)
          {
            if (GetExchangeType(_arg.ExchangeObjects) != ExchangeObjectType.NearlineContent)
            {
              if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
              {
                if (IsOkForFillKeyAssociation(_arg))
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
              else
              {
                // The initial value is never read. If the id test fails or the cached lookup
                // returns false, && short-circuits before the type comparison runs.
                CIPRemoteConstants.TypeMachine dstControllerType = CIPRemoteConstants.TypeMachine.XT;

                // Example: an id of 0 or -1 fails the > 0 test, so the cached lookup is skipped
                // and the effect stays None.
                int dstControllerId = _arg.DestinationController.GetXTID();

                if (dstControllerId > 0 &&
                    GetStorageTypeMachineWithCache(dstControllerId, out dstControllerType) &&
                    dstControllerType != CIPRemoteConstants.TypeMachine.NEX)
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a media source over an XT root. For non-nearline payloads any key state enables the
    /// drop, except that Ctrl+Shift also needs the fill-key check to pass.
    /// </summary>
    private void PerformDragOver_ClientDBMedia_ClientDBXTRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsMedia(_arg))
        {
          if (DestIsXTRoot(_arg))
          {
            if (GetExchangeType(_arg.ExchangeObjects) != ExchangeObjectType.NearlineContent)
            {
              if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
              {
                if (IsOkForFillKeyAssociation(_arg))
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
              else
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a media source over a media node. Ctrl+Shift means fill-key association for
    /// non-nearline payloads. Otherwise, only a drop onto a nearline media node of a different
    /// controller can get a copy/move effect.
    /// </summary>
    private void PerformDragOver_ClientDBMedia_ClientDBMedia(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;

        if (SourceIsMedia(_arg))
        {
          // The first test is on the source type, so an EditResult source enters this branch
          // whatever the destination type is.
          if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.EditResult ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ClientDBMedia ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.MediaNearline)
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              // Here the NearlineContent test sits inside the Ctrl+Shift branch only; the
              // plain-drag branch below instead requires NearlineContent.
              if (GetExchangeType(_arg.ExchangeObjects) != ExchangeObjectType.NearlineContent)
              {
                if (IsOkForFillKeyAssociation(_arg))
                {
                  _arg.Arg.Effect = DragDropEffects.All;
                }
              }
            }
            else
            {
              // ReferenceEquals compares controller instances, so a plain drag back onto the same
              // controller object stays refused.
              if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.MediaNearline &&
                 !object.ReferenceEquals(_arg.SourceController, _arg.DestinationController))
              {
                int srcNearlineId = _arg.SourceController.GetNearlineDirectoryID();
                ExchangeObjectType exchangeType = GetExchangeType(_arg.ExchangeObjects);
                int dstNearlineId = _arg.DestinationController.GetNearlineDirectoryID();

                // Collects the distinct primary keys of the non-null exchange objects. The next
                // query maps each key to its nearline id through GetMediaItemNearlineId and
                // removes duplicates. Both queries are deferred, so the mapping only runs when
                // Contains enumerates it.
                IEnumerable<int> srcControllerMediaNearlineIds = (from eo in _arg.ExchangeObjects
                                                                       where !object.ReferenceEquals(eo, null)
                                                                       select eo.PrimaryKey).Distinct();
                IEnumerable<int> srcNearlineIds = (from mi in srcControllerMediaNearlineIds
                                                   select GetMediaItemNearlineId(mi)).Distinct();

                // The drop needs nearline content, a destination nearline id other than -1, and a
                // destination that matches none of the source items' nearlines. Example: items on
                // nearlines {3, 5} dropped on nearline 5 are refused, while on nearline 7 they get
                // the copy/move effect. Because of short-circuiting, a non-nearline payload never
                // runs the id queries.
                if (exchangeType == ExchangeObjectType.NearlineContent &&
                 dstNearlineId != -1 &&
                 !srcNearlineIds.Contains(dstNearlineId))
                {
                  switch (GetCopyMoveAction(_arg))
                  {
                    case CopyMoveAction.Copy:
                      _arg.Arg.Effect = DragDropEffects.Copy;
                      break;

                    case CopyMoveAction.Move:
                      _arg.Arg.Effect = DragDropEffects.Move;
                      break;

                    case CopyMoveAction.Ask:
                      _arg.Arg.Effect = DragDropEffects.All;
                      break;
                  }
                }
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a nearline source over an XT root. Plain drags always get All, and Ctrl+Shift needs
    /// an accepted fill-key association.
    /// </summary>
    private void PerformDragOver_ClientDBNearline_ClientDBXTRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsNearline(_arg))
        {
          if (DestIsXTRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
            else
            {
              _arg.Arg.Effect = DragDropEffects.All;
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a nearline source over an asset root; only the Ctrl+Shift fill-key path is
    /// supported.
    /// </summary>
    private void PerformDragOver_ClientDBNearline_ClientDBAssetRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsNearline(_arg))
        {
          if (DestIsAssetRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles an XT source over an asset or asset-item nearline root. Plain drags get All, and
    /// Ctrl+Shift requires the fill-key check.
    /// </summary>
    private void PerformDragOver_ClientDBXT_ClientDBNearlineRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsXT(_arg))
        {
          if (DestIsAssetItemNearlineRoot(_arg) ||
                DestIsAssetNearlineRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
            else
            {
              _arg.Arg.Effect = DragDropEffects.All;
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a bin over the nearline roots. An asset nearline root takes plain drags of XT-only
    /// or mixed content. An asset-item nearline root gets All for any key state, without a fill-key
    /// check.
    /// </summary>
    private void PerformDragOver_ClientDBBin_ClientDBNearlineRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsBin(_arg))
        {
          if (DestIsAssetNearlineRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
            else
            {
              // FileOnly has no case here, so file-only content leaves the effect at None, just as
              // None does.
              switch (GetAssetsComposition(_arg))
              {
                case AssetItemComposition.None:
                  // do nothing
                  break;

                case AssetItemComposition.XTOnly:
                case AssetItemComposition.Mixed:
                  // Copy
                  _arg.Arg.Effect = DragDropEffects.All;
                  break;
              }
            }
          }
          else if (DestIsAssetItemNearlineRoot(_arg))
          {
            // Copy
            _arg.Arg.Effect = DragDropEffects.All;
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a bin over the XT roots, the reverse of the nearline case. An asset XT root takes
    /// plain drags only for file-only content, and an asset-item XT root takes only a Ctrl+Shift
    /// fill-key association.
    /// </summary>
    private void PerformDragOver_ClientDBBin_ClientDBXTRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsBin(_arg))
        {
          if (DestIsAssetXTRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
            else
            {
              switch (GetAssetsComposition(_arg))
              {
                case AssetItemComposition.None:
                  // do nothing
                  break;

                case AssetItemComposition.XTOnly:
                  // nothing
                  break;

                case AssetItemComposition.Mixed:
                  // nothing
                  break;

                case AssetItemComposition.FileOnly:
                  // Copy
                  _arg.Arg.Effect = DragDropEffects.All;
                  break;
              }
            }
          }
          else if (DestIsAssetItemXTRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles a bin over an asset root; only a Ctrl+Shift fill-key association can enable it.
    /// </summary>
    private void PerformDragOver_ClientDBBin_ClientDBAssetRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsBin(_arg))
        {
          if (DestIsAssetRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles an asset root over the nearline roots, with the same rules as the bin version. The
    /// difference is that an asset-item nearline root requires Ctrl+Shift with an accepted fill-key
    /// association rather than accepting any drag.
    /// </summary>
    private void PerformDragOver_ClientDBAssetRoot_ClientDBNearlineRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsAssetRoot(_arg))
        {
          if (DestIsAssetNearlineRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
            else
            {
              switch (GetAssetsComposition(_arg))
              {
                case AssetItemComposition.None:
                  // do nothing
                  break;

                case AssetItemComposition.XTOnly:
                case AssetItemComposition.Mixed:
                  // Copy
                  _arg.Arg.Effect = DragDropEffects.All;
                  break;
              }
            }
          }
          else if (DestIsAssetItemNearlineRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles an asset root over the XT roots. It has the same shape as the bin-to-XT-root
    /// handler, with SourceIsAssetRoot as the source test.
    /// </summary>
    private void PerformDragOver_ClientDBAssetRoot_ClientDBXTRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsAssetRoot(_arg))
        {
          if (DestIsAssetXTRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
            else
            {
              switch (GetAssetsComposition(_arg))
              {
                case AssetItemComposition.None:
                  // do nothing
                  break;

                case AssetItemComposition.XTOnly:
                  // nothing
                  break;

                case AssetItemComposition.Mixed:
                  // nothing
                  break;

                case AssetItemComposition.FileOnly:
                  // Copy
                  _arg.Arg.Effect = DragDropEffects.All;
                  break;
              }
            }
          }
          else if (DestIsAssetItemXTRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles an asset-item root over either nearline root; only a Ctrl+Shift fill-key association
    /// enables it.
    /// </summary>
    private void PerformDragOver_ClientDBAssetItemRoot_ClientDBNearlineRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsAssetItemRoot(_arg))
        {
          if (DestIsAssetItemNearlineRoot(_arg) ||
                DestIsAssetNearlineRoot(_arg))
          {
            // on the root or a nearline child
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Handles an asset-item root over either XT root; only a Ctrl+Shift fill-key association
    /// enables it.
    /// </summary>
    private void PerformDragOver_ClientDBAssetItemRoot_ClientDBXTRoot(DragDropArgument _arg)
    {
      try
      {
        _arg.Arg.Effect = DragDropEffects.None;
        if (SourceIsAssetItemRoot(_arg))
        {
          if (DestIsAssetXTRoot(_arg) ||
                DestIsAssetItemXTRoot(_arg))
          {
            // on the root or a XT child
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              if (IsOkForFillKeyAssociation(_arg))
              {
                _arg.Arg.Effect = DragDropEffects.All;
              }
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    #region IDragDropManager Members

    /// <summary>
    /// Drop entry point that takes no node types. The DragDropArgument is built from the payload's
    /// source component plus the caller's destination details. When GetData cannot extract a
    /// payload, the effect is cleared to None and nothing is executed.
    /// </summary>
    public void DragDrop(
      DragDropComponent _DestinationComponent,
      IDragDropProvider _DestinationController,
      DragEventArgs _Arg,
      Form _ParentForm)
    {
      try
      {
        CExchangeObjects exchangeObjects;
        // Every drop overload passes true as the last GetData argument.
        if (GetData(_Arg, out exchangeObjects, true))
        {
          m_MatrixOperationDragDrop.Execute(new DragDropArgument(
                       exchangeObjects.SourceComponent, _DestinationComponent, _DestinationController, _Arg, _ParentForm, exchangeObjects));
        }
        else
        {
          _Arg.Effect = DragDropEffects.None;
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Convenience overload that hides the highlight mode: it starts the mode from 0 and drops
    /// whatever value comes back.
    /// </summary>
    public void DragDrop(
      DragDropComponent _DestinationComponent,
      IDragDropProvider _DestinationController,
      CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType,
      DragEventArgs _Arg,
      Form _ParentForm)
    {
      byte highLightMode = 0;
      DragDrop(
        _DestinationComponent,
        _DestinationController,
        _DestinationNodeType,
        _Arg,
        _ParentForm,
        ref highLightMode);
    }

    /// <summary>
    /// Full drop entry point. The source node type and controller come from the payload, and the
    /// destination details come from the caller. The ref byte is wrapped in a ByteRef so the
    /// executed operation can change it, and the result is then copied back.
    /// </summary>
    public void DragDrop(
      DragDropComponent _DestinationComponent,
      IDragDropProvider _DestinationController,
      CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType,
      DragEventArgs _Arg,
      Form _ParentForm,
      ref byte _HighlightMode)
    {
      try
      {
        CExchangeObjects exchangeObjects;
        ByteRef highlightMode = new ByteRef(_HighlightMode);
        if (GetData(_Arg, out exchangeObjects, true))
        {
          m_MatrixOperationDragDrop.Execute(new DragDropArgument(
            exchangeObjects.SourceComponent, exchangeObjects.SourceNodeType, exchangeObjects.SourceController,
            _DestinationComponent, _DestinationNodeType, _DestinationController, _Arg, _ParentForm, exchangeObjects,
            highlightMode));
          // Copied back only on the success path. After a GetData failure or an exception inside
          // Execute, _HighlightMode keeps the caller's value.
          _HighlightMode = highlightMode.Value;
        }
        else
        {
          _Arg.Effect = DragDropEffects.None;
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    #endregion

    // DragDrop

    private void PerformDragDrop_ClientDBNearline_ClientDBNearline(DragDropArgument _arg)
    {
      // Drops a nearline directory, smart media, asset or asset item onto another node of those
      // kinds. Only Ctrl+Shift runs the fill-key association; a plain drop does nothing. The drop
      // handlers never touch Arg.Effect.
      try
      {
        if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineDirectory ||
              _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineSmartMedia ||
              _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ClientDBAsset ||
              _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItem)
        {
          if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineDirectory ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineSmartMedia ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ClientDBAsset ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItem)
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              PerformFillAndKeyAssociation(_arg);
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Drops a nearline source onto an asset or asset-item nearline root: Ctrl+Shift runs the
    /// fill-key association, and any other key state does nothing. No IsOkForFillKeyAssociation
    /// check is made at this stage.
    /// </summary>
    private void PerformDragDrop_ClientDBNearline_ClientDBNearlineRoot(DragDropArgument _arg)
    {
      try
      {
        if (SourceIsNearline(_arg))
        {
          if (DestIsAssetItemNearlineRoot(_arg) ||
                DestIsAssetNearlineRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              PerformFillAndKeyAssociation(_arg);
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Drops a nearline-type source onto a bin root, bin, Nexio or Nexio child. Ctrl+Shift runs the
    /// fill-key association, and any other key state runs a restore. Playlist and Virage
    /// destinations fall through with no action.
    /// </summary>
    private void PerformDragDrop_ClientDBNearline_ClientDBXT(DragDropArgument _arg)
    {
      try
      {
        if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineDirectory ||
              _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineSmartMedia ||
              _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ClientDBAsset ||
              _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItem)
        {
          if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BinRoot ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Bin ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.Nexio ||
                _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NexioChild)
          {
            // on a bin or a XT item
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              PerformFillAndKeyAssociation(_arg);
            }
            else
            {
              // RESTORE
              PerformRestore(_arg);
            }
          }
        }
      }
      catch (Exception e)
      {
        CLog.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Drops a nearline source onto an XT root, with the same split as above: Ctrl+Shift associates
    /// and other key states restore. Here the source and destination are tested with the helper
    /// predicates.
    /// </summary>
    private void PerformDragDrop_ClientDBNearline_ClientDBXTRoot(DragDropArgument _arg)
    {
      try
      {
        if (SourceIsNearline(_arg))
        {
          if (DestIsXTRoot(_arg))
          {
            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
            {
              PerformFillAndKeyAssociation(_arg);
            }
            else
            {
              // RESTORE
              PerformRestore(_arg);
            }
          }
        }
      }
      catch (Exception e)
      {
        // Failures in the restore or the association are only logged and are not reported back to
        // the caller.
        CLog.Log.AddException(m_LogType, e);
      }
    }
  }

}
