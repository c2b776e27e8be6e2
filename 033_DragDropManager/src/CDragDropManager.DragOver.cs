/*
 * Decides, during a drag-over, whether a drop onto the destination tree node is allowed and which
 * drop effect the cursor shows. The public DragOver overloads all end in the full one. It reads
 * the dragged exchange objects with GetData, bundles them with the source and destination details
 * in a DragDropArgument, and passes that to m_MatrixOperationDragOver.Execute; on failure or an
 * exception it forces the effect to None. Each PerformDragOver_* handler takes such an argument,
 * first resets the effect to None, and raises it only when the node types, modifier keys, storage
 * type and asset composition pass its checks. GetAssetsComposition and GetMediaItemNearlineId fill
 * and read per-id caches kept on the class, so repeated drag-over events avoid repeated database
 * work.
 */
using System;
using System.Windows.Forms;
using RenlaNix;
using CIpRemoteDb;
using CLog = Log.CLog;

namespace DragDropManager
{
    public partial class CDragDropManager : IDragDropManager
    {
        /// <summary>
        /// Evaluates what composition the asset(s) have. 
        /// </summary>
        /// <returns>The composition of asset(s).</returns>
        private AssetItemComposition GetAssetsComposition(DragDropArgument _arg)
        {
            // The destination mode reported by the full overload is discarded; only the
            // composition is returned.
            CIPRemoteConstants.Mode mode;
            return GetAssetsComposition(_arg, out mode);
        }

        /// <summary>
        /// Evaluates what composition the asset(s) have. 
        /// </summary>
        /// <param name="_mode">The mode: record or playback.</param>
        /// <returns>The composition of asset(s).</returns>
        private AssetItemComposition GetAssetsComposition(DragDropArgument _arg, out CIPRemoteConstants.Mode _mode)
        {
            // Starts as None, so a non-media exchange, or a set whose assets report no XT or File
            // flag, ends up reported as None.
            AssetItemComposition res = AssetItemComposition.None;
            // Accumulates the bitwise OR of every asset's filtered flags; zero means nothing has
            // been found yet.
            CIPRemoteConstants.AssetItemTypeModeFilter compFound = 0;
            // Assigned before the try because an out parameter must be definitely assigned on
            // every exit, including the catch path; GetDestinationMode overwrites it on the normal
            // path.
            _mode = CIPRemoteConstants.Mode.RecordOrPlayback;

            // Any exception inside the classification is logged by the catch below, and the result
            // falls back to None rather than propagating into the drag event.
            try
            {
                // Destination MediaNode filter
                if (GetDestinationMode(_arg, out _mode) == false)
                {
                    // When the destination gives no usable mode, classification is skipped; _mode
                    // keeps whatever GetDestinationMode wrote into it.
                    res = AssetItemComposition.None;
                    return AssetItemComposition.None;
                }

                // Only exchange sets of type MEDIA are classified; for any other type the loop is
                // skipped and the result stays None.
                if (GetExchangeType(_arg.ExchangeObjects) == ExchangeObjectType.MEDIA)
                {
                    foreach (CExchangeObject eo in _arg.ExchangeObjects)
                    {
                        CIPRemoteConstants.AssetItemTypeModeFilter mfAssCompo;
                        // An asset whose composition the cache lookup cannot supply is skipped and
                        // contributes no flags to compFound.
                        if (this.GetAssetCompositionWithCache(eo.PrimaryKey, out mfAssCompo))
                        {
                            // Each asset's flags are masked according to the destination mode
                            // before merging, so flags that do not apply to the destination cannot
                            // influence the result.
                            switch (_mode)
                            {
                                // In Record mode the flags are ANDed with the fixed mask 21, so
                                // only the bits set in both the asset's flags and the mask
                                // survive.
                                case CIPRemoteConstants.Mode.Record:
                                    // Keep only the destination MediaType
                                    mfAssCompo = mfAssCompo & (CIPRemoteConstants.AssetItemTypeModeFilter)21;
                                    break;

                                // In Playback mode the fixed mask 42 is used the same way.
                                case CIPRemoteConstants.Mode.Playback:
                                    // Keep only the destination MediaType
                                    mfAssCompo = mfAssCompo & (CIPRemoteConstants.AssetItemTypeModeFilter)42;
                                    break;

                                // The 0xff mask keeps every bit of the low byte, so a destination
                                // that accepts either mode sees all of those flags as the cache
                                // reported them.
                                case CIPRemoteConstants.Mode.RecordOrPlayback:
                                    // Keep only the destination MediaType
                                    mfAssCompo = mfAssCompo & (CIPRemoteConstants.AssetItemTypeModeFilter)0xff;
                                    break;
                            }
                            // OR-merging means a flag set on any one asset is set for the whole
                            // drag. For example, one asset with Xt_Record and one with
                            // File_Playback give compFound with both bits set, which classifies as
                            // Mixed below.
                            compFound |= mfAssCompo;
                        }
                    }

                    // Any XT / File in the Bin ?
                    if ((compFound & (
                        CIPRemoteConstants.AssetItemTypeModeFilter.Xt_Record |
                        CIPRemoteConstants.AssetItemTypeModeFilter.Xt_Playback |
                        CIPRemoteConstants.AssetItemTypeModeFilter.File_Record |
                        CIPRemoteConstants.AssetItemTypeModeFilter.File_Playback)) == 0)
                    {
                        // Reached when none of the four XT and File flags is set. This also covers
                        // an empty exchange list and a list whose assets were all skipped.
                        res = AssetItemComposition.None;
                    }
                    // XT Only !!!
                    else if ((compFound & (
                        CIPRemoteConstants.AssetItemTypeModeFilter.Xt_Record |
                        CIPRemoteConstants.AssetItemTypeModeFilter.Xt_Playback
                        )) == compFound)
                    {
                        // Reached when at least one of the four flags is set and every bit of
                        // compFound lies within the two XT flags. For example, Xt_Record alone, or
                        // Xt_Record together with Xt_Playback, gives XTOnly. Any other bit in
                        // compFound makes this test fail.
                        res = AssetItemComposition.XTOnly;
                    }

                    // File Only !!!
                    else if ((compFound & (
                        CIPRemoteConstants.AssetItemTypeModeFilter.File_Record |
                        CIPRemoteConstants.AssetItemTypeModeFilter.File_Playback
                        )) == compFound)
                    {
                        // The same subset test with the two File flags: every set bit must be
                        // File_Record or File_Playback.
                        res = AssetItemComposition.FileOnly;
                    }

                    // Mixed !!!
                    else if (
                        ((compFound & (CIPRemoteConstants.AssetItemTypeModeFilter.Xt_Record | CIPRemoteConstants.AssetItemTypeModeFilter.Xt_Playback)) != 0)
                        && ((compFound & (CIPRemoteConstants.AssetItemTypeModeFilter.File_Record | CIPRemoteConstants.AssetItemTypeModeFilter.File_Playback)) != 0)
                        )
                    {
                        // Requires at least one XT flag and at least one File flag. If compFound
                        // holds flags of only one family plus some other bit, none of the branches
                        // match and res stays None.
                        res = AssetItemComposition.Mixed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception; the composition reported to the handler is then None, so the
                // composition-based branches leave the effect unchanged.
                CLog.Log.AddException(m_LogType, ex);
                res = AssetItemComposition.None;
            }

            // Done
            return res;
        }

        /// <summary>
        /// Returns the DirectoryID stored for the given MediaItem row, memoised in
        /// m_mediaItemNearlineCache. It yields -1 when the row is missing, the column is null or
        /// not an Int32, the query does not return OK, or an exception occurs.
        /// </summary>
        private Int32 GetMediaItemNearlineId(Int32 _mediaItemId)
        {
            Int32 res = -1;
            try
            {
                // Check in cache
                if (m_mediaItemNearlineCache.TryGetValue(_mediaItemId, ref res) == false)
                {
                    CIpRemoteDb.CIpRemoteDb db = null;
                    try
                    {
                        // A new database object is created for each cache miss and is released in
                        // the finally block, whether or not the query succeeds.
                        db = new CIpRemoteDb.CIpRemoteDb("GetMediaItemNearlineId", m_LogType);
                        // Check it is a Nearline one 
                        Object o = null;
                        // The ID is passed as the bound parameter @1 rather than being
                        // concatenated into the SQL text.
                        if (db.ExecScalar(ref o, "SELECT DirectoryID FROM MediaItem WHERE ID = @1", false, _mediaItemId) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Only a non-null, non-DBNull boxed Int32 is accepted. Any other
                            // value, including a different numeric type, leaves res unchanged.
                            if ((o != null) && (o != System.DBNull.Value) && (o is Int32))
                            {
                                res = (Int32)o;
                            }
                        }
                    }
                    finally
                    {
                        // Casting to object makes this a plain reference check, bypassing any ==
                        // operator that CIpRemoteDb might overload.
                        if ((object)db != null)
                        {
                            db.Destroy();
                            db = null;
                        }
                    }
                    // Runs after the finally block, so a missing or null DirectoryID is cached as
                    // -1 and is not queried again. If the query throws, this line is skipped,
                    // nothing is cached, and the next call retries.
                    m_mediaItemNearlineCache.Add(_mediaItemId, res);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and returns whatever res holds at that point.
                CLog.Log.AddException(m_LogType, ex);
            }
            return res;
        }

        // Decode the data and match the proper PerformDragOver_* method
        public void DragOver(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, DragEventArgs _Arg, Form _ParentForm)
        {
            // Callers that have no tree node type get NONE as the destination node type.
            DragOver(_DestinationComponent, _DestinationController, CIPRemoteConstants.ClientDBTreeNodeType.NONE, _Arg, _ParentForm);
        }

        public void DragOver(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, DragEventArgs _Arg, Form _ParentForm)
        {
            // A scratch highlight mode for callers that do not need it; whatever the handlers
            // write into it is dropped.
            Byte tmpHighlightMode = 0;
            DragOver(_DestinationComponent, _DestinationController, _DestinationNodeType, _Arg, _ParentForm, ref tmpHighlightMode);
        }

        /// <summary>
        /// Full entry point. The effect left on _Arg is kept only when the matrix operation reports
        /// success; in every other case it is forced to None. _HighlightMode receives the value
        /// left in the ByteRef.
        /// </summary>
        public void DragOver(DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, DragEventArgs _Arg, Form _ParentForm, ref Byte _HighlightMode)
        {
            CExchangeObjects lExchangeObjects;
            bool lSuccess = false;
            ByteRef lHighlightMode = null;

            try
            {
                // The caller's byte is wrapped in a ByteRef so that code reached through the
                // DragDropArgument can change it. The value is copied back to the ref parameter in
                // the finally block.
                lHighlightMode = new ByteRef(_HighlightMode);
                // If the dragged data cannot be decoded, Execute is never called, lSuccess stays
                // false, and the finally block refuses the drop.
                if (GetData(_Arg, out lExchangeObjects, false))
                {
                    // The source component, node type and controller come from the decoded
                    // exchange objects, and the destination side comes from this method's
                    // parameters. Only a true return from Execute marks the drag-over as
                    // successful.
                    if (m_MatrixOperationDragOver.Execute(new DragDropArgument(
                        lExchangeObjects.SourceComponent, lExchangeObjects.SourceNodeType, lExchangeObjects.SourceController,
                        _DestinationComponent, _DestinationNodeType, _DestinationController,
                        _Arg,
                        _ParentForm,
                        lExchangeObjects,
                        lHighlightMode)))
                    {
                        lSuccess = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // A separate try keeps an exception thrown during cleanup from escaping the drag
                // event handler; it is logged instead.
                try
                {
                    if (_Arg != null)
                    {
                        if (lSuccess == false)
                        {
                            // Forcing None whenever decoding, matching or evaluation fails means
                            // that every failure path refuses the drop.
                            _Arg.Effect = DragDropEffects.None;
                        }
                    }

                    if (lHighlightMode != null)
                    {
                        // Copied back even when the drag-over failed. If the ByteRef was never
                        // created, the caller's original value stays in place.
                        _HighlightMode = lHighlightMode.Value;
                    }
                }
                catch (Exception Ex)
                {
                    CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }

        /// <summary>
        /// Nearline to nearline: only a set or playlist node, in either its plain or _PATH form,
        /// onto another set or playlist node. Such a drop is allowed only with Ctrl+Shift held and
        /// IsOkForFillKeyAssociation approving it; the effect is then All.
        /// </summary>
        private void PerformDragOver_ClientDBNearline_ClientDBNearline(DragDropArgument _arg)
        {
            try
            {
                // Resetting first means every path that does not set the effect explicitly leaves
                // the drop refused.
                _arg.Arg.Effect = DragDropEffects.None;

                if ((_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH)  // Set 
                    || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH))	// Synthetic set 
                {
                    if ((_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH)    // Set 
                        || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH)) // Synthetic set 
                    {
                        // Short-circuit evaluation means IsOkForFillKeyAssociation runs only while
                        // both Ctrl and Shift are held.
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                        {
                            _arg.Arg.Effect = DragDropEffects.All;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Nearline source onto a nearline asset or asset-item root. This is allowed only as a
        /// Ctrl+Shift fill-key association; a plain drag is always refused.
        /// </summary>
        private void PerformDragOver_ClientDBNearline_ClientDBNearlineRoot(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;

                if (SourceIsNearline(_arg))
                {
                    if (DestIsAssetItemNearlineRoot(_arg) || DestIsAssetNearlineRoot(_arg))
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                        {
                            _arg.Arg.Effect = DragDropEffects.All;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Nearline set or playlist onto an XT node. Two routes are possible: Ctrl+Shift defers to
        /// the fill-key association check, and a plain drag is allowed onto storage that is not an
        /// archive machine. Only the XT_REC and XC_PLAY destinations, plain or _PATH, are accepted
        /// here.
        /// </summary>
        private void PerformDragOver_ClientDBNearline_ClientDBXT(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if ((_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH)  // Set 
                    || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH))	// Synthetic set 
                {
                    if ((_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC_PATH) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY_PATH))
                    {
                        // With both keys held the fill-key check alone decides, so the storage
                        // type is not consulted on this route.
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                        {
                            if (IsOkForFillKeyAssociation(_arg))
                            {
                                _arg.Arg.Effect = DragDropEffects.All;
                            }
                        }
                        else
                        {
                            CIPRemoteConstants.TypeMachine storageTypeMachine = CIPRemoteConstants.TypeMachine.NORMAL_MACHINE;
                            // The destination controller's XT id must be positive and its machine
                            // type must be resolvable. For example, an id of 0 skips the lookup
                            // and leaves None, and an id that resolves to ARCHIVE_MACHINE also
                            // leaves None.
                            Int32 storageId = _arg.DestinationController.GetXTID();
                            if (storageId > 0 && GetStorageTypeMachineWithCache(storageId, out storageTypeMachine) && (storageTypeMachine != CIPRemoteConstants.TypeMachine.ARCHIVE_MACHINE))
                                _arg.Arg.Effect = DragDropEffects.All;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Nearline set or playlist onto a SERVER or EDITOR node. This is allowed only as a
        /// Ctrl+Shift fill-key association.
        /// </summary>
        private void PerformDragOver_ClientDBNearline_ClientDBMedia(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if ((_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH)  // Set 
                    || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH))	// Synthetic set 
                {
                    if ((_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SERVER) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.EDITOR))
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                        {
                            _arg.Arg.Effect = DragDropEffects.All;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Any XT or XC node, plain or _PATH, onto a nearline set or playlist node.
        /// </summary>
        private void PerformDragOver_ClientDBXT_ClientDBNearline(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;

                if ((_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_PLAY) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC)
                    || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_PLAY_PATH) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC_PATH) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY_PATH) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC_PATH))
                {
                    if ((_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH)  // Set 
                        || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH))	// Synthetic set 
                    {
                        // With Ctrl+Shift the fill-key check decides. Otherwise only the _PATH
                        // forms of set and playlist accept a plain drop, and only when the
                        // destination controller reports a nearline directory id other than -1.
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                        {
                            if (IsOkForFillKeyAssociation(_arg))
                            {
                                _arg.Arg.Effect = DragDropEffects.All;
                            }
                        }
                        else
                        {
                            // Add Nearline
                            if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH)
                            {
                                //  Verify Nearline directory selected 
                                if (_arg.DestinationController.GetNearlineDirectoryID() != -1)
                                    _arg.Arg.Effect = DragDropEffects.All;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// XT or XC to XT or XC. The accepted destinations exclude XT_PLAY and XT_PLAY_PATH. A
        /// plain drag can produce Copy, Move or All depending on GetCopyMoveAction.
        /// </summary>
        private void PerformDragOver_ClientDBXT_ClientDBXT(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;

                if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_PLAY
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_PLAY_PATH
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC_PATH
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY_PATH
                    || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC_PATH)
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC_PATH
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY_PATH
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC_PATH)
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
                            // This compares controller references, so a plain drag within the same
                            // controller is refused even when every other check would pass.
                            if (_arg.SourceController != _arg.DestinationController)
                            {
                                CIPRemoteConstants.TypeMachine storageTypeMachine = CIPRemoteConstants.TypeMachine.NORMAL_MACHINE;
                                Int32 storageId = _arg.DestinationController.GetXTID();
                                // Same storage gate as the nearline-to-XT case: a positive XT id,
                                // a successful type lookup, and a machine that is not an archive.
                                if (storageId > 0 && GetStorageTypeMachineWithCache(storageId, out storageTypeMachine) && (storageTypeMachine != CIPRemoteConstants.TypeMachine.ARCHIVE_MACHINE))
                                {
                                    // Copy and Move map to the matching effect, and Ask maps to
                                    // All. Any other value leaves the effect at None.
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
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// XT source onto an XT root. Allowed only as a Ctrl+Shift fill-key association, with every
        /// condition in a single short-circuit chain.
        /// </summary>
        private void PerformDragOver_ClientDBXT_ClientDBXTRoot(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if (SourceIsXT(_arg) && DestIsXTRoot(_arg) && _arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                {
                    _arg.Arg.Effect = DragDropEffects.All;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// XT source onto an asset root, under the same Ctrl+Shift fill-key rule.
        /// </summary>
        private void PerformDragOver_ClientDBXT_ClientDBAssetRoot(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if (SourceIsXT(_arg) && DestIsAssetRoot(_arg) && _arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                {
                    _arg.Arg.Effect = DragDropEffects.All;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Any XT or XC node onto a SERVER or EDITOR node. This is allowed only as a Ctrl+Shift
        /// fill-key association.
        /// </summary>
        private void PerformDragOver_ClientDBXT_ClientDBMedia(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if ((_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_PLAY) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC)
                    || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_PLAY_PATH) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC_PATH) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY_PATH) || (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC_PATH))
                {
                    if ((_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SERVER) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.EDITOR))
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                        {
                            _arg.Arg.Effect = DragDropEffects.All;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Bin contents onto a nearline set or playlist. Set destinations accept only a Ctrl+Shift
        /// fill-key association. Playlist destinations also accept a plain drag, depending on the
        /// composition of the dragged assets.
        /// </summary>
        private void PerformDragOver_ClientDBBin_ClientDBNearline(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if (SourceIsBin(_arg))
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH  // Set 
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH)	// Synthetic set 
                    {
                        if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH)    // Set 
                        {
                            // Checking the association must be done before XT check in case we are using a XT set not associated to the good nearline !!
                            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                            {
                                _arg.Arg.Effect = DragDropEffects.All;
                            }
                        }
                        else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH)
                        {
                            // Checking the association must be done before XT check in case we are using a XT set not associated to the good nearline !!
                            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                            {
                                if (IsOkForFillKeyAssociation(_arg))
                                {
                                    _arg.Arg.Effect = DragDropEffects.All;
                                }
                            }
                            else
                            {
                                // A plain drag is allowed when the assets are XT only or mixed.
                                // File-only assets, or assets that cannot be classified, leave the
                                // effect at None.
                                AssetItemComposition assetsComposition = GetAssetsComposition(_arg);
                                switch (assetsComposition)
                                {
                                    case AssetItemComposition.None:
                                        break; // unchanged Result = 
                                    case AssetItemComposition.XTOnly:
                                        _arg.Arg.Effect = DragDropEffects.All;
                                        break;

                                    case AssetItemComposition.Mixed:
                                        _arg.Arg.Effect = DragDropEffects.All;
                                        break;

                                    case AssetItemComposition.FileOnly:
                                        break; // unchanged Result = 
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Bin contents onto an XT or XC node other than XT_PLAY. The storage check comes before
        /// both branches, so even a Ctrl+Shift drag is refused when the XT id is not positive, the
        /// type lookup fails, or the machine is an archive.
        /// </summary>
        private void PerformDragOver_ClientDBBin_ClientDBXT(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if (SourceIsBin(_arg))
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC_PATH || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY_PATH || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC_PATH)
                    {
                        CIPRemoteConstants.TypeMachine storageTypeMachine = CIPRemoteConstants.TypeMachine.NORMAL_MACHINE;
                        Int32 storageId = _arg.DestinationController.GetXTID();
                        if (storageId > 0 && GetStorageTypeMachineWithCache(storageId, out storageTypeMachine) && (storageTypeMachine != CIPRemoteConstants.TypeMachine.ARCHIVE_MACHINE))
                        {
                            // Check XT (XT Root or XT Set)
                            if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC
                                || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY
                                || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC)
                            {
                                // Non-path XT_REC, XC_PLAY and XC_REC destinations accept only a
                                // Ctrl+Shift fill-key association, never a plain drag.
                                if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                                {
                                    _arg.Arg.Effect = DragDropEffects.All;
                                }
                            }
                            else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XT_REC_PATH
                                 || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_PLAY_PATH
                                 || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.XC_REC_PATH)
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
                                    // On _PATH destinations a plain drag depends on composition.
                                    // XT-only assets follow GetCopyMoveAction, mixed and file-only
                                    // assets give All, and None keeps the drop refused.
                                    AssetItemComposition assetsComposition = GetAssetsComposition(_arg);
                                    switch (assetsComposition)
                                    {
                                        case AssetItemComposition.None:
                                            break; // unchanged Result = 
                                        case AssetItemComposition.XTOnly:
                                            // Copy and Move map to the matching effect, and Ask
                                            // maps to All. Any other value leaves None.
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
                                            break;

                                        case AssetItemComposition.Mixed:
                                            _arg.Arg.Effect = DragDropEffects.All;
                                            break;

                                        case AssetItemComposition.FileOnly:
                                            _arg.Arg.Effect = DragDropEffects.All;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Bin contents onto a MEDIA, SERVER or EDITOR node. This is allowed only as a Ctrl+Shift
        /// fill-key association.
        /// </summary>
        private void PerformDragOver_ClientDBBin_ClientDBMedia(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;
                if (SourceIsBin(_arg))
                {
                    if ((_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.MEDIA) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SERVER) || (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.EDITOR))
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                        {
                            _arg.Arg.Effect = DragDropEffects.All;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// An ASSET_ROOT or ASSET_PATH source onto a nearline set or playlist. It follows the same
        /// rules as a bin source: sets accept only Ctrl+Shift, and playlists also accept a plain
        /// drag when the composition is XT only or mixed.
        /// </summary>
        private void PerformDragOver_ClientDBAssetRoot_ClientDBNearline(DragDropArgument _arg)
        {
            try
            {
                _arg.Arg.Effect = DragDropEffects.None;

                if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_ROOT || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ASSET_PATH)
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH  // Set 
                        || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH)	// Synthetic set 
                    {
                        if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NEARLINE_SET_PATH)    // Set 
                        {
                            // Checking the association must be done before XT check in case we are using a XT set not associated to the good nearline !!
                            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && IsOkForFillKeyAssociation(_arg))
                            {
                                _arg.Arg.Effect = DragDropEffects.All;
                            }
                        }
                        else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PLAYLIST_PATH)
                        {
                            // Checking the association must be done before XT check in case we are using a XT set not associated to the good nearline !!
                            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                            {
                                if (IsOkForFillKeyAssociation(_arg))
                                {
                                    _arg.Arg.Effect = DragDropEffects.All;
                                }
                            }
                            else
                            {
                                // The composition is computed only on a plain drag onto a playlist
                                // node, so the cache lookups it triggers are skipped while
                                // Ctrl+Shift is held.
                                AssetItemComposition assetsComposition = GetAssetsComposition(_arg);
                                switch (assetsComposition)
                                {
                                    case AssetItemComposition.None:
                                        break; // unchanged Result = 
                                    case AssetItemComposition.XTOnly:
                                        _arg.Arg.Effect = DragDropEffects.All;
                                        break;

                                    case AssetItemComposition.Mixed:
                                        _arg.Arg.Effect = DragDropEffects.All;
                                        break;

                                    case AssetItemComposition.FileOnly:
                                        break; // unchanged Result = 
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
    }
}
