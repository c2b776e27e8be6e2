/*
 * Checks and applies pending edits to a playlist element tree, and answers position and
 * containment questions about its elements, using the nested-set Left/Right numbering stored in
 * the IpdBasedPlaylistElem table. RecursiveCheckPlaylistModifiaction runs inside a connected
 * playlist lock that the caller supplies. It walks the in-memory tree in sorted order, dissolves
 * loops with no live clips, deletes contiguous Left/Right runs in the database and in memory, and
 * then resets operation flags in both. ModifyAll takes its own lock for one dynamic UPDATE over
 * one playlist item. The remaining methods each open a short-lived connection, run one query and
 * destroy the connection in a finally block.
 */
using System;
using System.Collections.Generic;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic
    {
        #region IDAStaticIpdBasedPlaylistElem Members

        /// <summary>
        /// Collects the pending operations of every element and clip tag in _tree and reports them
        /// in ReturnValue as "Operation Guid" strings. Each impacted element is recorded once in
        /// the caller's _GuidImpactedDico. Nothing happens unless _playlistLock is non-null and
        /// connected, in which case NOTHING_DONE is returned with an empty list. Every database
        /// step goes through that lock's transaction, and this method never locks, unlocks or
        /// disposes it.
        /// </summary>
        public ReturnCodeGeneric<List<string>> RecursiveCheckPlaylistModifiaction(IDAIpdBasedPlaylistLock _playlistLock, int _ipdBasedPlaylistItemID, IDAIpdBasedPlaylistElemTree _tree
            , ref Dictionary<IDAIpdBasedPlaylistElem, CIPRemoteConstants.PlsOperationType> _GuidImpactedDico)
        {
            // NOTHING_DONE survives when no deletion runs, and the later reset steps accept it as
            // well as OK.
            ReturnCodeGeneric<List<string>> returnCode = new ReturnCodeGeneric<List<string>>(ReturnCode.NOTHING_DONE, new List<string>());
            // bOneElemChanged and bOneTagChanged decide which reset statements run after the
            // deletions.
            bool bOneElemChanged = false;
            bool bOneTagChanged = false;

            try
            {
                // The cast exposes Status and the private transaction used by the move and reset
                // steps below.
                if (_playlistLock != null && ((IDAPrivateIpdBasedPlaylistLock)_playlistLock).Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    List<IDAIpdBasedPlaylistElem> LstElemToDelete = new List<IDAIpdBasedPlaylistElem>();
                    // The list is in sorted pre-order, so a container comes before its
                    // descendants. The list is edited during the walk so that children lifted out
                    // of a dissolved loop are still visited.
                    List<IDAIpdBasedPlaylistElem> LstElem = _tree.Root.GetRecursiveChildrenSorted();
                    for (int i = 0; i < LstElem.Count; i++)
                    {
                        // A live loop whose subtree holds no live clip is dissolved: the loop is
                        // queued for deletion and its live direct children move up to the loop's
                        // parent. A loop with no children at all is dissolved too, because the
                        // clip search finds nothing.
                        if (LstElem[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Loop
                            && LstElem[i].OperationType.Value != CIPRemoteConstants.PlsOperationType.DELETINGNEW)
                        {
                            // loopAlreadyPlayed becomes true at the first clip that is not
                            // DELETINGNEW anywhere below the loop, inside nested loops and groups
                            // as well.
                            List<IDAIpdBasedPlaylistElem> sowrtedChilds = LstElem[i].GetRecursiveChildrenSorted();
                            bool loopAlreadyPlayed = false;
                            for (int j = 0; j < sowrtedChilds.Count; j++)
                            {
                                if (sowrtedChilds[j].ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip
                                    && sowrtedChilds[j].OperationType.Value != CIPRemoteConstants.PlsOperationType.DELETINGNEW)
                                {
                                    loopAlreadyPlayed = true;
                                    break;
                                }
                            }
                            if (loopAlreadyPlayed == false)
                            {
                                LstElemToDelete.Add(LstElem[i]);
                                if (LstElem[i].ChildrenSorted.Count > 0)
                                {
                                    var ListChilds = LstElem[i].ChildrenSorted;
                                    // InsertFrom starts at the child count and drops by one for
                                    // each child moved successfully. Children are taken from last
                                    // to first, so they land right after the loop in their
                                    // original order. Example with three children and the loop at
                                    // index 10: the last child goes to 13, the middle to 12 and
                                    // the first to 11.
                                    int InsertFrom = ListChilds.Count;
                                    for (int j = ListChilds.Count - 1; j >= 0; j--)
                                    {
                                        if (ListChilds[j].OperationType.Value != CIPRemoteConstants.PlsOperationType.DELETINGNEW)
                                        {
                                            // The move is written through the lock's transaction
                                            // first. The in-memory tree, the Parent reference and
                                            // the flat list change only when the database accepted
                                            // it, so a failed move leaves that child under the
                                            // loop.
                                            bool bInsertOK = _tree.Move(ListChilds[j], LstElem[i].Parent, LstElem[i], ((IDAPrivateIpdBasedPlaylistLock)_playlistLock).OperationDbTransactionPrivate, true);
                                            if (bInsertOK == true)
                                            {
                                                InsertFrom--;
                                                _tree.MoveInMemory(ListChilds[j], LstElem[i].Parent, LstElem[i]);
                                                //replace parent
                                                ListChilds[j].Parent = LstElem[i].Parent;
                                                int childIndex = LstElem.IndexOf(ListChilds[j]);
                                                // The child and its direct children, Children.Count
                                                // + 1 entries starting at the child's index, are cut
                                                // out of the flat list. They are reinserted after
                                                // the loop, so the outer loop reaches them next.
                                                LstElem.RemoveRange(childIndex, ListChilds[j].Children.Count + 1);
                                                LstElem.Insert(i + InsertFrom + 1, ListChilds[j]);
                                                if (ListChilds[j].Children.Count > 0)
                                                {
                                                    LstElem.InsertRange(i + InsertFrom + 2, ListChilds[j].Children);
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        // A live group is queued for deletion when every live descendant is a
                        // loop, which also covers an empty group. Its loops come later in the walk
                        // and may be queued too; the pruning step below drops them when they are
                        // direct children of the group.
                        if (LstElem[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.GROUP
                             && LstElem[i].OperationType.Value != CIPRemoteConstants.PlsOperationType.DELETINGNEW)
                        {
                            List<IDAIpdBasedPlaylistElem> sowrtedChilds = LstElem[i].GetRecursiveChildrenSorted();
                            bool loopIsNotPlsGroupLoop = false;
                            for (int j = 0; j < sowrtedChilds.Count; j++)
                            {
                                if (sowrtedChilds[j].ElemType.Value != CIPRemoteConstants.ElemPlsType.Loop
                                    && sowrtedChilds[j].OperationType.Value != CIPRemoteConstants.PlsOperationType.DELETINGNEW)
                                {
                                    loopIsNotPlsGroupLoop = true;
                                    break;
                                }
                            }
                            if (loopIsNotPlsGroupLoop == false)
                            {
                                LstElemToDelete.Add(LstElem[i]);
                            }
                        }

                        // Elements already marked DELETINGNEW are queued instead of reported.
                        // Every other pending operation is reported and counts as an element
                        // change.
                        if (LstElem[i].OperationType.Value == CIPRemoteConstants.PlsOperationType.DELETINGNEW)
                        {
                            LstElemToDelete.Add(LstElem[i]);
                        }
                        else if (LstElem[i].OperationType.Value != CIPRemoteConstants.PlsOperationType.NO_OPERATION)
                        {
                            returnCode.ReturnValue.Add(LstElem[i].OperationType.Value.ToString() + " " + LstElem[i].Guid.Value);
                            bOneElemChanged = true;
                            // The dictionary is keyed by the element object. An element already
                            // present, for example one filled in by the caller, keeps the
                            // operation recorded first.
                            if (_GuidImpactedDico.ContainsKey(LstElem[i]) == false)
                            {
                                _GuidImpactedDico.Add(LstElem[i], LstElem[i].OperationType.Value);
                            }
                        }
                        // Only clips have their tags checked. Any tag with a pending operation
                        // sets the tag flag. A clip not yet in the dictionary is recorded with
                        // that tag's operation rather than its own.
                        if (LstElem[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                        {
                            for (int j = 0; j < LstElem[i].Tags.Count; j++)
                            {


                                if (LstElem[i].Tags[j].OperationType.Value != CIPRemoteConstants.PlsOperationType.NO_OPERATION)
                                {
                                    bOneTagChanged = true;
                                    if (_GuidImpactedDico.ContainsKey(LstElem[i]) == false)
                                    {
                                        _GuidImpactedDico.Add(LstElem[i], LstElem[i].Tags[j].OperationType.Value);
                                    }


                                    returnCode.ReturnValue.Add(LstElem[i].Tags[j].OperationType.Value.ToString() + " " + LstElem[i].Guid.Value);
                                }

                            }
                        }

                    }

                    // Holds the current run of queued elements whose Left/Right ranges meet end to
                    // end, so that one RemoveRecursiv call deletes the whole run.
                    List<IDAIpdBasedPlaylistElem> LstElemToDeleteDefinitly = new List<IDAIpdBasedPlaylistElem>();

                    // Direct children of a queued loop or group are dropped from the queue,
                    // because removing the container removes its subtree. The walk starts from the
                    // end of the queue.
                    for (int i = LstElemToDelete.Count - 1; i >= 0; i--)
                    {
                        if ((LstElemToDelete[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Loop
                            || LstElemToDelete[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.GROUP)
                            )
                        {
                            for (int j = 0; j < LstElemToDelete[i].Children.Count; j++)
                            {
                                if (LstElemToDelete.Contains(LstElemToDelete[i].Children[j]))
                                {
                                    LstElemToDelete.Remove(LstElemToDelete[i].Children[j]);
                                }
                            }
                        }
                    }
                    ///end remove elemTypes and their children


                    // To delete as a range
                    while (LstElemToDelete.Count > 0)
                    {
                        // A "Delete Elem" line is added when the head of the queue starts or
                        // extends a run. An element that breaks the run is reported on the next
                        // pass, after the run is flushed and the element starts a new one.
                        if (LstElemToDeleteDefinitly.Count == 0 || LstElemToDelete[0].Left.Value == LstElemToDeleteDefinitly[LstElemToDeleteDefinitly.Count - 1].Right.Value + 1)
                        {
                            returnCode.ReturnValue.Add("Delete Elem " + LstElemToDelete[0].Guid.Value);
                        }
                        // Queued elements not yet in the dictionary are recorded as DELETINGNEW,
                        // including dissolved loops and emptied groups.
                        if (_GuidImpactedDico.ContainsKey(LstElemToDelete[0]) == false)
                        {
                            _GuidImpactedDico.Add(LstElemToDelete[0], CIPRemoteConstants.PlsOperationType.DELETINGNEW);
                        }
                        // The head joins the run when the run is empty or its Left is exactly one
                        // past the run's last Right. For example, a run ending at Right 12 takes
                        // an element with Left 13, while Left 20 flushes the run.
                        if (LstElemToDeleteDefinitly.Count == 0)
                        {
                            LstElemToDeleteDefinitly.Add(LstElemToDelete[0]);
                            LstElemToDelete.RemoveAt(0);
                        }
                        else if (LstElemToDelete[0].Left.Value == LstElemToDeleteDefinitly[LstElemToDeleteDefinitly.Count - 1].Right.Value + 1)
                        {
                            LstElemToDeleteDefinitly.Add(LstElemToDelete[0]);
                            LstElemToDelete.RemoveAt(0);
                        }
                        else
                        {
                            // Flushing removes the range from the run's first element to its last,
                            // first in the database and then in memory by ID. The head element
                            // stays queued for the next pass. On failure the run is dropped, the
                            // loop stops and returnCode keeps the failing code.
                            returnCode.ReturnCode = _tree.RemoveRecursiv(LstElemToDeleteDefinitly[0], LstElemToDeleteDefinitly[LstElemToDeleteDefinitly.Count - 1], _playlistLock.OperationDbTransaction, true);
                            if (returnCode.ReturnCode == ReturnCode.OK)
                            {
                                _tree.RemoveRecursivInMemory(LstElemToDeleteDefinitly[0].ID.Value, LstElemToDeleteDefinitly[LstElemToDeleteDefinitly.Count - 1].ID.Value);
                                LstElemToDeleteDefinitly.Clear();

                            }
                            else
                            {
                                LstElemToDeleteDefinitly.Clear();
                                break;
                            }
                        }
                    }
                    //we need to remove the last deleted elem as well
                    if (LstElemToDeleteDefinitly.Count > 0)
                    {
                        // The last run is flushed the same way. After a failed flush the run was
                        // already cleared, so this step does not repeat it.
                        returnCode.ReturnCode = _tree.RemoveRecursiv(LstElemToDeleteDefinitly[0], LstElemToDeleteDefinitly[LstElemToDeleteDefinitly.Count - 1], _playlistLock.OperationDbTransaction, true);
                        if (returnCode.ReturnCode == ReturnCode.OK)
                        {
                            _tree.RemoveRecursivInMemory(LstElemToDeleteDefinitly[0].ID.Value, LstElemToDeleteDefinitly[LstElemToDeleteDefinitly.Count - 1].ID.Value);

                        }
                    }
                    //////////////////////////////////////////end deleting

                    if (bOneElemChanged == true)
                    {
                        /// Reset all elem operation when operation not failed
                        if (returnCode.ReturnCode == ReturnCode.OK || returnCode.ReturnCode == ReturnCode.NOTHING_DONE)
                        {

                            // Resets OperationType to NO_OPERATION for every element row of the
                            // playlist item in one statement inside the lock's transaction. It
                            // runs only when no earlier deletion failed.
                            returnCode.ReturnCode = ((IDAPrivateIpdBasedPlaylistLock)_playlistLock).OperationDbTransactionPrivate.IPRemoteDB.Update(
                                "UPDATE IpdBasedPlaylistElem SET OperationType=@1 WHERE OperationType<>@1 AND IpdBasedPlaylistItemID=@2"
                            , (byte)CIPRemoteConstants.PlsOperationType.NO_OPERATION
                            , _ipdBasedPlaylistItemID);
                        }

                    }
                    // Runs independently of the element reset, but only while the return code is
                    // still OK or NOTHING_DONE.
                    if (bOneTagChanged == true)
                    {
                        if (returnCode.ReturnCode == ReturnCode.OK || returnCode.ReturnCode == ReturnCode.NOTHING_DONE)
                        {
                            // In one batch, deletes this item's tag rows marked DELETINGTAG and
                            // resets the operation of the remaining tags. @1 is NO_OPERATION, @2
                            // is the item ID and @3 is DELETINGTAG.
                            returnCode.ReturnCode = ((IDAPrivateIpdBasedPlaylistLock)_playlistLock).OperationDbTransactionPrivate.IPRemoteDB.Update(
                              "DELETE FROM IpdBasedPlaylistTag WHERE OperationType=@3 AND EXISTS(SELECT 0 FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID=@2 AND IpdBasedPlaylistElem.ID=IpdBasedPlaylistElemID);" +

                              "UPDATE IpdBasedPlaylistTag SET OperationType=@1 WHERE OperationType<>@1 AND EXISTS(SELECT 0 FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID=@2 AND IpdBasedPlaylistElem.ID=IpdBasedPlaylistElemID);",
                              (byte)CIPRemoteConstants.PlsOperationType.NO_OPERATION,
                            _ipdBasedPlaylistItemID,
                            (byte)CIPRemoteConstants.PlsOperationType.DELETINGTAG);
                        }
                    }
                    // In-memory flags are reset only after a database step returned OK. If nothing
                    // was deleted and nothing changed, the code stays NOTHING_DONE and memory is
                    // left as it was.
                    if (returnCode.ReturnCode == ReturnCode.OK)
                    {
                        if (bOneElemChanged == true || bOneTagChanged)
                        {
                            // The flat list is rebuilt because moves and removals changed the tree
                            // after the first walk.
                            LstElem = _tree.Root.GetRecursiveChildrenSorted();
                            for (int i = 0; i < LstElem.Count; i++)
                            {
                                if (LstElem[i].OperationType.Value != CIPRemoteConstants.PlsOperationType.NO_OPERATION)
                                {
                                    LstElem[i].OperationType.Value = CIPRemoteConstants.PlsOperationType.NO_OPERATION;
                                }
                                if (bOneTagChanged == true)
                                {
                                    if (LstElem[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                                    {
                                        for (int j = 0; j < LstElem[i].Tags.Count; j++)
                                        {
                                            // DELETINGTAG tags are removed from the clip's list to
                                            // match the rows deleted in the database. j is stepped
                                            // back so the tag that shifts into slot j is not
                                            // skipped.
                                            if (LstElem[i].Tags[j].OperationType.Value == CIPRemoteConstants.PlsOperationType.DELETINGTAG)
                                            {
                                                LstElem[i].Tags[j].OperationType.Value = CIPRemoteConstants.PlsOperationType.NO_OPERATION;
                                                LstElem[i].Tags.RemoveAt(j);
                                                j--;
                                            }
                                            else if (LstElem[i].Tags[j].OperationType.Value != CIPRemoteConstants.PlsOperationType.NO_OPERATION)
                                            {
                                                LstElem[i].Tags[j].OperationType.Value = CIPRemoteConstants.PlsOperationType.NO_OPERATION;
                                            }
                                        }
                                    }
                                }

                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the caller gets returnCode and the messages gathered
                // up to that point.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnCode;
        }

        /// <summary>
        /// Writes the changed playback fields of _elemToModify to every element of playlist item
        /// _IpdPlaylistItemID except those marked DELETING. The single UPDATE runs under a playlist
        /// lock that this method creates, locks, unlocks and disposes itself. NOT_OK is returned
        /// when the lock cannot be obtained or an exception occurs.
        /// </summary>
        public ReturnCode ModifyAll(int _IpdPlaylistItemID, IDAXTBasedPlaylistElem _elemToModify)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            IDAPrivateIpdBasedPlaylistLock playlistLock = null;
            string sRequest = "";
            List<object> parameters = new List<object>();

            try
            {
                // Only fields whose WasChanged is set are written. Each value is appended to
                // parameters, and its placeholder number is the list's new count, so numbers
                // follow the order of addition. Example: with SpeedD and StillMode changed, the
                // statement ends "SpeedD=@1,StillMode=@2 WHERE IpdBasedPlaylistItemID=@3 AND
                // OperationType!=@4".
                sRequest = "Update IpdBasedPlaylistElem SET ";
                if (_elemToModify.SpeedD.WasChanged == true)
                {
                    parameters.Add(_elemToModify.SpeedD.Value);
                    sRequest += "SpeedD=@" + parameters.Count + ",";
                }
                if (_elemToModify.SpeedN.WasChanged == true)
                {
                    parameters.Add(_elemToModify.SpeedN.Value);
                    sRequest += "SpeedN=@" + parameters.Count + ",";
                }
                if (_elemToModify.StartMode.WasChanged == true)
                {
                    parameters.Add(_elemToModify.StartMode.Value);
                    sRequest += "StartMode=@" + parameters.Count + ",";

                }
                if (_elemToModify.StillMode.WasChanged == true)
                {
                    parameters.Add(_elemToModify.StillMode.Value);
                    sRequest += "StillMode=@" + parameters.Count + ",";
                }
                if (_elemToModify.StartModeTime.WasChanged == true)
                {
                    parameters.Add(_elemToModify.StartModeTime.Value);
                    sRequest += "StartModeTime=@" + parameters.Count + ",";

                }
                if (_elemToModify.StartModeGPI.WasChanged == true)
                {
                    parameters.Add(_elemToModify.StartModeGPI.Value);
                    sRequest += "StartModeGPI=@" + parameters.Count + ",";
                }
                if (_elemToModify.AudioEffectType.WasChanged == true)
                {
                    parameters.Add(_elemToModify.AudioEffectType.Value);
                    sRequest += "AudioEffectType=@" + parameters.Count + ",";
                }
                if (_elemToModify.VideoEffectType.WasChanged == true)
                {
                    parameters.Add(_elemToModify.VideoEffectType.Value);
                    sRequest += "VideoEffectType=@" + parameters.Count + ",";
                }
                if (_elemToModify.AudioEffectDuration.WasChanged == true)
                {
                    parameters.Add(_elemToModify.AudioEffectDuration.Value);
                    sRequest += "AudioEffectDuration=@" + parameters.Count + ",";
                }
                if (_elemToModify.VideoEffectDuration.WasChanged == true)
                {
                    parameters.Add(_elemToModify.VideoEffectDuration.Value);
                    sRequest += "VideoEffectDuration=@" + parameters.Count + ",";
                }
                // Removes the comma after the last assignment before the WHERE clause is appended.
                sRequest = sRequest.Remove(sRequest.Length - 1, 1);
                parameters.Add(_IpdPlaylistItemID);
                sRequest += " WHERE IpdBasedPlaylistItemID=@" + parameters.Count;
                // Elements marked DELETING are left out of the bulk update.
                parameters.Add((byte)CIPRemoteConstants.PlsOperationType.DELETING);
                sRequest += " AND OperationType!=@" + parameters.Count;


                // The lock is requested from the factory for this playlist item; a null result or
                // a failed cast leaves returnCode at NOT_OK.
                playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("ModifyAll", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                // The update runs only when the lock is connected and Lock() succeeds.
                if (playlistLock != null && playlistLock.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED && playlistLock.Lock() == true)
                {
                    returnCode = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Update(sRequest, parameters.ToArray());
                    // UnLock receives true only when the update returned OK, so the statement's
                    // outcome decides how the lock is released.
                    if (returnCode != ReturnCode.OK)
                    {
                        playlistLock.UnLock(false);
                    }
                    else
                    {
                        playlistLock.UnLock(true);
                    }
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Dispose runs in its own try, so a failure there is logged and does not change
                // the return code.
                try
                {
                    if (playlistLock != null)
                    {
                        playlistLock.Dispose();
                        playlistLock = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }


            return returnCode;
        }

        /// <summary>
        /// Reorders the caller's list of element Guids in place into ascending Left order, which is
        /// the tree's pre-order, by querying the database. The list is cleared and refilled only
        /// when the select returns OK. Guids with no matching row are then dropped, and a repeated
        /// Guid comes back once because IN matches each row only once.
        /// </summary>
        public ReturnCode OrderElements(List<Guid> _elemsGuid)
        {
            string request = string.Empty;
            IInfraRemoteDb dbTransaction = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            try
            {
                // Each call opens its own connection through the factory; when it is not
                // connected, no query runs and NOT_OK is returned.
                dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("OrderElements", m_LogType);
                if (dbTransaction.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    request = "SELECT Guid FROM IpdBasedPlaylistElem WHERE Guid IN(";
                    // One positional parameter per Guid: three Guids give "IN(@1,@2,@3)", and
                    // arrayElem holds the values in the same order.
                    object[] arrayElem = new object[_elemsGuid.Count];
                    for (int countElems = 0; countElems < _elemsGuid.Count; countElems++)
                    {
                        arrayElem[countElems] = _elemsGuid[countElems];
                        request = request + "@" + (countElems + 1) + ",";
                    }
                    // Drops the trailing comma after the last placeholder.
                    request = request.Substring(0, request.Length - 1);
                    request += ") ORDER BY [Left]";
                    returnCode = dbTransaction.Select(ref reader, request, arrayElem);
                    if (returnCode == ReturnCode.OK)
                    {
                        _elemsGuid.Clear();
                        while (reader.Read() == true)
                        {
                            _elemsGuid.Add(reader.GetGuid(0));
                        }
                    }
                    // The reader is closed here on the normal path; the finally block checks
                    // again, so it is also closed after an exception.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }



            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    // The connection is destroyed through the factory that created it, on every
                    // path.
                    if (dbTransaction != null)
                    {

                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                }
            }
            return returnCode;

        }

        /// <summary>
        /// Returns the element's zero-based position within its playlist item. It counts the item's
        /// elements whose Left is at or before the element's own, containers included, and
        /// subtracts one. Example: an element preceded in Left order by a group and a clip gives a
        /// count of 3 and position 2.
        /// </summary>
        public ReturnCodeGeneric<int> GetIpdPositionFromElemGuid(Guid _playlistElemGuid)
        {
            // -1 with NOT_OK is what the caller sees when the connection or the query fails.
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            string request = string.Empty;
            IInfraRemoteDb dbTransaction = null;
            SqlDataReader reader = null;

            try
            {
                dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIpdPositionFromElemGuid", m_LogType);
                if (dbTransaction.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    request = "SELECT Count(0) FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = (SELECT IpdBasedPlaylistItemID FROM IpdBasedPlaylistElem where Guid=@1) AND [Left]<= (SELECT [Left] FROM IpdBasedPlaylistElem where Guid=@1)";
                    returnCode.ReturnCode = dbTransaction.Select(ref reader, request, _playlistElemGuid);
                    if (returnCode == ReturnCode.OK && reader.Read() == true)
                    {
                        // An unknown Guid makes the subqueries NULL, so no row matches, the count
                        // is 0 and the result is -1 with return code OK.
                        returnCode.ReturnValue = reader.GetInt32(0) - 1;

                    }

                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (dbTransaction != null)
                    {

                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                }
            }

            return returnCode;

        }
        /// <summary>
        /// Finds the loop that encloses the element: a Loop row of the same playlist item whose
        /// Left/Right range contains the element's range. A loop element matches itself. A value is
        /// returned only when exactly one such row exists; none, or several nested loops, leave
        /// NOT_OK and null.
        /// </summary>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetParentLoopFromElemGuid(Guid _playlistElemGuid)
        {
            ReturnCodeGeneric<IDAIpdBasedPlaylistElem> returnCode = new ReturnCodeGeneric<IDAIpdBasedPlaylistElem>(ReturnCode.NOT_OK, null);
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> returnCode1 = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, new List<IDAIpdBasedPlaylistElem>());
            string request = string.Empty;
            IInfraRemoteDb dbTransaction = null;
            // playlistElem is a fresh element used only to run SelectFromDB, which returns the
            // matching rows as element objects.
            IDAPrivateIpdBasedPlaylistElem playlistElem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();

            try
            {
                // The connection created here serves only for the status check; the query itself
                // runs through playlistElem.SelectFromDB.
                dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIpdPositionFromElemGuid", m_LogType);
                if (dbTransaction.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    request = "SELECT * FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = (SELECT IpdBasedPlaylistItemID FROM IpdBasedPlaylistElem where Guid=@1) AND [Left]<= (SELECT [Left] FROM IpdBasedPlaylistElem where Guid=@1) AND [Right] >= (SELECT [Right] FROM IpdBasedPlaylistElem where Guid=@1) AND ElemType=@2";
                    returnCode1 = playlistElem.SelectFromDB(request, new object[] { _playlistElemGuid, (byte)CIPRemoteConstants.ElemPlsType.Loop }, false);
                    // Requiring exactly one row means an element inside nested loops gets no
                    // result, not the innermost loop.
                    if (returnCode1 == true && returnCode1.ReturnValue.Count == 1)
                    {
                        returnCode.ReturnCode = returnCode1;
                        returnCode.ReturnValue = returnCode1.ReturnValue[0];

                    }
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                try
                {

                    if (dbTransaction != null)
                    {

                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                }
            }

            return returnCode;

        }
        /// <summary>
        /// Returns the Guid of a GROUP row in the same playlist item whose Left/Right range
        /// contains the element's range. A group element matches itself, and only the first row
        /// read is used.
        /// </summary>
        public ReturnCodeGeneric<Guid> GetGroupGuidFromElemGuid(Guid _playlistElemGuid)
        {
            ReturnCodeGeneric<Guid> returnCode = new ReturnCodeGeneric<Guid>(ReturnCode.NOT_OK, Guid.Empty);
            string request = string.Empty;
            IInfraRemoteDb dbTransaction = null;
            SqlDataReader reader = null;
            try
            {
                dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIpdPositionFromElemGuid", m_LogType);
                if (dbTransaction.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Same containment query as GetParentLoopFromElemGuid, reading only the Guid
                    // column, with ElemType bound to GROUP as @2.
                    request = "SELECT Guid FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = (SELECT IpdBasedPlaylistItemID FROM IpdBasedPlaylistElem where Guid=@1) AND [Left]<= (SELECT [Left] FROM IpdBasedPlaylistElem where Guid=@1) AND [Right] >= (SELECT [Right] FROM IpdBasedPlaylistElem where Guid=@1) AND ElemType=@2";
                    returnCode.ReturnCode = dbTransaction.Select(ref reader, request, _playlistElemGuid, (byte)CIPRemoteConstants.ElemPlsType.GROUP);
                    // When no group encloses the element, the select still returns OK but Read
                    // finds no row, so Guid.Empty is returned with OK.
                    if (returnCode == ReturnCode.OK && reader.Read() == true)
                    {
                        returnCode.ReturnValue = reader.GetGuid(0);
                    }

                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (dbTransaction != null)
                    {

                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                }
            }

            return returnCode;

        }
        #endregion
    }
}
