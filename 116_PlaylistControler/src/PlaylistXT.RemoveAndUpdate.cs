/*
 * Removes a run of elements from an offline playlist and edits live elements, as part of the
 * PlaylistXT partial class. RemoveAssetItemInPLOffline walks m_PlaylistItem.PlaylistElems from the
 * first ID to the last ID and collects the elements to drop. It then shifts the positions of later
 * rows in the database, deletes the collected rows with their tag and identifier rows, lowers the
 * clip count, and clears loop fields on nearby looped elements. Next it removes group-begin rows
 * left with no members, and on success refreshes the playlist and broadcasts the change.
 * UpdateLive rewrites the delay and bounds on a clone of an element and hands it to UpdateElem,
 * which runs an UpdateElemCommand and records it for undo.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;
using CAVSP;
using CIpRemoteCom;
using TorvoLinReturnCode;
using CIpRemoteDb;

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        #region Méthodes
        /// <summary>
        /// Both IDs are inclusive and are matched in list order. Collection starts at _ElemIDFirst
        /// and stops at _ElemIDLast, so if the last ID is missing or comes earlier, collection runs
        /// on to the end of the list. Returns true only when both position updates and the
        /// ClipCount update succeed. A failed delete of a single row is logged but does not change
        /// the result. If _ElemIDFirst is not found, nothing is collected and false is returned.
        /// </summary>
        private bool RemoveAssetItemInPLOffline(int _ElemIDFirst, int _ElemIDLast)
        {
            int returnCode = 0;
            bool returnValue = false;

            // Holds the IDLoop of the last removed element, but only when that element's loop is
            // affected by the removal.
            int loopId = 0;
            bool assetItemToRemoveInProgress = false;
            bool assetItemRemoved = false;
            // Parallel to listPlaylistElemGuids: both hold the range's elements in list order,
            // skipping group-begin elements. They drive the deletes, the position shift amount and
            // the broadcast.
            List<int> listPlaylistElemIds = new List<int>();
            bool firstPLElemIsInLoop = false;
            List<Guid> listPlaylistElemGuids = new List<Guid>();
            // Filled with group-begin rows, and their Guids, that may have become empty after the
            // delete.
            List<int> listEmptyGroupPLElemIds = new List<int>();
            List<int> listEmptyGroupPLElemIdsToBeDeletedInPLOfflineChutier = new List<int>();
            // Number of Clip elements in the range; it becomes the Position shift and the
            // ClipCount decrement.
            int totalRemovedPLOfflineSujets = 0;
            CIpRemoteDb.CIpRemoteDb db = null;
            List<Guid> listOperationGroupGuids = new List<Guid>();
            SqlDataReader dataReader = null;
            List<int> listLoopIDs = new List<int>(); // Contient les IDs des éléments à mettre à jour
            // Before the end of the range is reached, this holds the current unbroken run of
            // looped Live elements that precede the element being examined.
            List<PlaylistCtrlPlaylistElem> listOfLoopedClips = new List<PlaylistCtrlPlaylistElem>();

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("RemoveAssetItemInPLOffline", m_LogType);

                for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_PlaylistItem.PlaylistElems[i].Value.ID.Value == _ElemIDFirst)
                    {
                        assetItemToRemoveInProgress = true;
                    }

                    if (assetItemToRemoveInProgress == true)
                    {
                        // Si le premier elem de la chutes est dans la boucle on ajoute la boucle dans le elems à modifier
                        if (m_PlaylistItem.PlaylistElems[i].Value.IsFirstElemOfLoop == true)
                        {
                            // Set when any element of the range, not just the first one, starts a
                            // loop.
                            firstPLElemIsInLoop = true;
                        }

                        // Group-begin rows are not deleted with the range; the empty-group pass
                        // further down removes them if they have no members left.
                        if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value != RenlaNix.CIPRemoteConstants.ElemPlsType.GroupBegin)
                        {
                            listPlaylistElemIds.Add(m_PlaylistItem.PlaylistElems[i].Value.ID.Value);
                            listPlaylistElemGuids.Add(m_PlaylistItem.PlaylistElems[i].Value.Guid.Value);
                        }

                        if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Clip)
                        {
                            totalRemovedPLOfflineSujets++;
                        }
                    }

                    // Dans le cas d'un élement de la chutes est dans une boucle,
                    // on garde en mémoire les identifiants dans la boucle pour le decompte ci-dessous
                    if (assetItemRemoved == true)
                    {
                        if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value != RenlaNix.CIPRemoteConstants.ElemPlsType.GroupBegin)
                        {
                            listEmptyGroupPLElemIdsToBeDeletedInPLOfflineChutier.Add(m_PlaylistItem.PlaylistElems[i].Value.ID.Value);
                        }
                    }
                    else if (m_PlaylistItem.PlaylistElems[i].Value.ID.Value != _ElemIDLast)
                    {
                        // Any element that is not a looped Live element breaks the run, so when
                        // the last ID is reached the list holds only the looped Live elements
                        // directly before it.
                        if (m_PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Live)
                        {
                            listOfLoopedClips.Add(m_PlaylistItem.PlaylistElems[i].Value);
                        }
                        else
                        {
                            listOfLoopedClips.Clear();
                        }
                    }

                    // The end test runs after collection, so the last element itself is included
                    // in the range.
                    if (m_PlaylistItem.PlaylistElems[i].Value.ID.Value == _ElemIDLast)
                    {
                        assetItemToRemoveInProgress = false;
                        assetItemRemoved = true;

                        if (m_PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                        {
                            // Loop cleanup applies when the last removed element is looped and the
                            // removal touches a loop boundary, either at this element or at a loop
                            // start inside the range.
                            if (m_PlaylistItem.PlaylistElems[i].Value.IsFirstElemOfLoop == true || m_PlaylistItem.PlaylistElems[i].Value.IsLastElemOfLoop == true || firstPLElemIsInLoop == true)
                            {
                                loopId = (int)m_PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;

                                // Scans forward and adds looped non-Clip elements. Non-looped
                                // non-Clip elements are passed over, and the scan stops at the
                                // next Clip.
                                for (int j = i + 1; j < m_PlaylistItem.PlaylistElems.Count; j++)
                                {
                                    if (m_PlaylistItem.PlaylistElems.Count > j && m_PlaylistItem.PlaylistElems[j].Value.IDLoop.Value > 0 && m_PlaylistItem.PlaylistElems[j].Value.ElemType.Value != RenlaNix.CIPRemoteConstants.ElemPlsType.Clip)
                                    {
                                        listOfLoopedClips.Add(m_PlaylistItem.PlaylistElems[j].Value);
                                    }
                                    else if (m_PlaylistItem.PlaylistElems[j].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Clip)
                                    {
                                        break;
                                    }
                                }

                                // The gathered run can mix loops, so only elements whose IDLoop
                                // equals loopId are kept. Example: Live B (loop 7), Live C (loop
                                // 7, last removed), Live D (loop 7), Clip E gives listLoopIDs of B
                                // and D.
                                if (listOfLoopedClips.Count > 0)
                                {
                                    for (int z = 0; z < listOfLoopedClips.Count; z++)
                                    {
                                        if (listOfLoopedClips[z].IDLoop.Value == loopId)
                                        {
                                            listLoopIDs.Add(listOfLoopedClips[z].ID.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                #region DELETE PL ELEMS + UPDATE POSITION PLAYLIST
                short count = 0;
                if (listPlaylistElemIds.Count > 0)
                {

                    // Parameters bind by position: @1 is the element count, @2 the last collected
                    // ID, @3 the clip count, @4 the playlist and @5 the Clip type. Clip rows after
                    // the range lose both values. Example: removing three elements, two of them
                    // clips, moves a later clip from Position 10 and IpdPosition 15 to 8 and 12.
                    // This must run before the deletes, because the subquery reads the last
                    // element's own IpdPosition.
                    if (db.Update(out returnCode,
                              "Update PlaylistElem set Position = Position-@3, IpdPosition = IpdPosition - @1 where PlaylistItemID=@4" +
                              "  AND IpdPosition>(SELECT IpdPosition FROM PlaylistElem where ID = @2 and PlaylistItemID = @4) and ElemType = @5",
                              listPlaylistElemIds.Count, listPlaylistElemIds[listPlaylistElemIds.Count - 1],
                              totalRemovedPLOfflineSujets, m_PlaylistItem.ID.Value, RenlaNix.CIPRemoteConstants.ElemPlsType.Clip) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                    {
                        // Non-clip rows have only IpdPosition, so only that column is shifted. The
                        // delete loop runs only if both shifts succeed.
                        if (db.Update(out returnCode,
                                  "Update PlaylistElem set IpdPosition = IpdPosition - @1 where PlaylistItemID=@4" +
                                  "  AND IpdPosition>(SELECT IpdPosition FROM PlaylistElem where ID = @2 and PlaylistItemID = @4) and ElemType != @5",
                                  listPlaylistElemIds.Count, listPlaylistElemIds[listPlaylistElemIds.Count - 1],
                                  totalRemovedPLOfflineSujets, m_PlaylistItem.ID.Value, RenlaNix.CIPRemoteConstants.ElemPlsType.Clip) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                        {
                            // For each element, the tag and identifier rows go first and their
                            // results are not checked. Only the PlaylistElem delete is checked and
                            // logged.
                            foreach (int elemId in listPlaylistElemIds)
                            {
                                db.Delete(out returnCode, "Delete from PlaylistTag where PlaylistElemID = @1", elemId);
                                db.Delete(out returnCode, "Delete from IdentifiantPlaylistElem where PlaylistElemID = @1", elemId);

                                if (db.Delete(out returnCode, "Delete from PlaylistElem where ID = @1", elemId) != (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                                {
                                    CLog.Log.AddError(m_LogType, "Error while deleting offline elem playlist : " + elemId);
                                }
                                else
                                {
                                    count++;
                                }
                            }

                            // The ClipCount > 0 filter leaves a zero count untouched. The method's
                            // success depends on this update alone, not on the individual deletes.
                            if (db.Update(out returnCode,
                                "Update PlaylistItem set ClipCount =  ClipCount - @1 where ID = @2 and ClipCount > 0",
                                totalRemovedPLOfflineSujets, m_PlaylistItem.ID.Value) != (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                            {
                                CLog.Log.AddError(m_LogType, "Error while updating offline playlist : " + m_PlaylistItem.ID.Value);
                            }
                            else
                            {
                                returnValue = true;
                            }

                            // Detaches each collected looped element from its loop by writing null
                            // to IDLoop and uint.MaxValue to NbRunLoop. A failure is logged and
                            // does not affect the result.
                            foreach (int loopIDTmp in listLoopIDs)
                            {
                                if (db.Update(out returnCode,
                                    "Update PlaylistElem set IDLoop = @1, NbRunLoop = @2 where ID = @3", null, uint.MaxValue, loopIDTmp) != (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                                {
                                    CLog.Log.AddError(m_LogType, "Error while updating offline elem playlist : " + loopIDTmp);
                                }
                            }
                        }
                    }

                    // This group cleanup sits outside the update blocks, so it runs whenever any
                    // element was collected, even if the shifts failed. It looks for group-begin
                    // rows with SQLStatus 1.
                    string sql = "Select ID, Guid from PlaylistElem WHERE PlaylistItemID = @1" +
                                                "  AND ElemType =@2 and SQLStatus = @3";

                    if (db.Select(ref dataReader, sql, Convert.ToInt32(m_PlaylistItem.ID.Value), (byte)RenlaNix.CIPRemoteConstants.ElemPlsType.GroupBegin, (byte)1) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                    {
                        // On Charge les identificants
                        while (dataReader.Read())
                        {
                            listEmptyGroupPLElemIds.Add(dataReader.GetInt32(0));
                            listOperationGroupGuids.Add(dataReader.GetGuid(1));
                        }
                        // Closed and nulled here so that the finally block does not close the
                        // reader a second time.
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (listEmptyGroupPLElemIds.Count > 0)
                    {
                        object count4Empty = null;
                        for (int i = 0; i < listEmptyGroupPLElemIds.Count; i++)
                        {
                            sql = "Select count(*) from PlaylistElem WHERE PlaylistItemID = @1" +
                                                "  and SQLStatus = @2 and IsInGroupID = @3";

                            // Counts active members pointing at the group through IsInGroupID. The
                            // group is removed only when the scalar comes back as an int of zero
                            // or less.
                            if (db.Scalar(ref count4Empty, sql, Convert.ToInt32(m_PlaylistItem.ID.Value), (byte)1, listEmptyGroupPLElemIds[i]) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                            {
                                if (count4Empty != null && count4Empty is int && (int)count4Empty <= 0)
                                {
                                    // On peut supprimer le groupe de la chutes offline
                                    db.Delete(out returnCode, "Delete from PlaylistTag where PlaylistElemID = @1", listEmptyGroupPLElemIds[i]);
                                    db.Delete(out returnCode, "Delete from IdentifiantPlaylistElem where PlaylistElemID = @1", listEmptyGroupPLElemIds[i]);

                                    // Closes the one-slot gap for every later active row. It runs
                                    // before the group row is deleted because the subquery needs
                                    // that row's IpdPosition.
                                    sql = "UPDATE PlaylistElem SET IpdPosition = IpdPosition-1 WHERE PlaylistItemID=@1" +
                                        " AND SqlStatus=@2 AND IpdPosition> (SELECT IpdPosition FROM PlaylistElem WHERE ID=@3 and PlaylistItemID = @1)";

                                    db.Update(out returnCode, sql, Convert.ToInt32(m_PlaylistItem.ID.Value), (byte)1, listEmptyGroupPLElemIds[i]);

                                    sql = "DELETE PlaylistElem WHERE PlaylistItemID = @1 AND ID =@2";

                                    db.Delete(out returnCode, sql, Convert.ToInt32(m_PlaylistItem.ID.Value), listEmptyGroupPLElemIds[i]);

                                }
                            }

                        }
                    }
                }

                #endregion
                // The in-memory refresh and both broadcasts happen only on success. The
                // deleted-element broadcast carries the same IDs and Guids used for the deletes.
                if (returnValue == true)
                {
                    this.UpdateCurrentPLaylist();

                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemDeleted(m_PlaylistItem.ID.Value, -1, listPlaylistElemIds.ToArray(), listPlaylistElemGuids.ToArray());
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Errors during cleanup are logged and swallowed, so the return value is not
                // affected.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// In bound: a non-null _Delay gives TrainOnly at the delay. Otherwise it is BorneIn at
        /// _fieldIN, and any positive TrainDelay is nulled. Out bound: a non-null _DelayDuration
        /// gives DurationPointer. Otherwise _fieldOUT other than uint.MaxValue gives FixedPointer
        /// at _fieldOUT, and uint.MaxValue gives BorneIn with 0. In both non-duration cases a
        /// positive TrainDelayDuration is nulled.
        /// </summary>
        internal bool UpdateLive(PlaylistCtrlPlaylistElem _oldElemPl, int _LsmSerialNum, char _Camera, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIN, uint _fieldOUT, Guid _OperationGroupGuid)
        {
            bool returnValue = false;

            try
            {
                PlaylistCtrlPlaylistElem newPlaylistCtrlPlaylistElem;


                // The clone's change flags are cleared and then ID is flagged explicitly.
                // _oldElemPl is not modified and goes to UpdateElem as the previous state.
                newPlaylistCtrlPlaylistElem = (PlaylistCtrlPlaylistElem)_oldElemPl.Clone();
                newPlaylistCtrlPlaylistElem.ResetAllWasChanged();

                newPlaylistCtrlPlaylistElem.ID.WasChanged = true;

                // The train ID is rebuilt from the serial number and camera with 0 as the middle
                // argument, whatever the old element held.
                newPlaylistCtrlPlaylistElem.ClipLouthID.Value = CPlaylistControler.GetTrainLouthID(_LsmSerialNum, 0, _Camera);
                if (!_Delay.IsNull)
                {
                    newPlaylistCtrlPlaylistElem.TrainDelay.Value = _Delay.ToIRQ();
                    if (!_DelayDuration.IsNull)
                    {
                        newPlaylistCtrlPlaylistElem.TrainDelayDuration.Value = _DelayDuration.ToIRQ();
                        newPlaylistCtrlPlaylistElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.DurationPointer;
                        newPlaylistCtrlPlaylistElem.VideoBorneOut.Value = _DelayDuration.ToIRQ();
                        newPlaylistCtrlPlaylistElem.AudioBorneOut.Value = _DelayDuration.ToIRQ();
                    }
                    else
                    {
                        // uint.MaxValue in _fieldOUT means no out field was given.
                        if (_fieldOUT != uint.MaxValue)
                        {
                            if (newPlaylistCtrlPlaylistElem.TrainDelayDuration.Value > 0)
                            {
                                newPlaylistCtrlPlaylistElem.TrainDelayDuration.SetToNull();
                            }
                            newPlaylistCtrlPlaylistElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.FixedPointer;
                            newPlaylistCtrlPlaylistElem.VideoBorneOut.Value = _fieldOUT;
                            newPlaylistCtrlPlaylistElem.AudioBorneOut.Value = _fieldOUT;
                        }
                        else
                        {
                            if (newPlaylistCtrlPlaylistElem.TrainDelayDuration.Value > 0)
                            {
                                newPlaylistCtrlPlaylistElem.TrainDelayDuration.SetToNull();
                            }
                            //target is BorneIn
                            newPlaylistCtrlPlaylistElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.BorneIn;
                            newPlaylistCtrlPlaylistElem.VideoBorneOut.Value = 0;
                            newPlaylistCtrlPlaylistElem.AudioBorneOut.Value = 0;
                        }
                    }
                    // Example: a non-null _Delay with a null duration and _fieldOUT of 500 gives
                    // TrainOnly in at the delay's IRQ value and FixedPointer out at 500 for both
                    // video and audio.
                    newPlaylistCtrlPlaylistElem.TypeBorneIn.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.TrainOnly;
                    newPlaylistCtrlPlaylistElem.VideoBorneIn.Value = _Delay.ToIRQ();
                    newPlaylistCtrlPlaylistElem.AudioBorneIn.Value = _Delay.ToIRQ();
                }
                else
                {
                    // Without a delay the element must not keep an old train delay, so a positive
                    // value is nulled before the field-based in bound is set.
                    if (newPlaylistCtrlPlaylistElem.TrainDelay.Value > 0)
                    {
                        newPlaylistCtrlPlaylistElem.TrainDelay.SetToNull();
                    }
                    if (!_DelayDuration.IsNull)
                    {
                        newPlaylistCtrlPlaylistElem.TrainDelayDuration.Value = _DelayDuration.ToIRQ();
                        newPlaylistCtrlPlaylistElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.DurationPointer;
                        newPlaylistCtrlPlaylistElem.VideoBorneOut.Value = _DelayDuration.ToIRQ();
                        newPlaylistCtrlPlaylistElem.AudioBorneOut.Value = _DelayDuration.ToIRQ();
                    }
                    else
                    {
                        if (_fieldOUT != uint.MaxValue)
                        {
                            if (newPlaylistCtrlPlaylistElem.TrainDelayDuration.Value > 0)
                            {
                                newPlaylistCtrlPlaylistElem.TrainDelayDuration.SetToNull();
                            }
                            newPlaylistCtrlPlaylistElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.FixedPointer;
                            newPlaylistCtrlPlaylistElem.VideoBorneOut.Value = _fieldOUT;
                            newPlaylistCtrlPlaylistElem.AudioBorneOut.Value = _fieldOUT;
                        }
                        else
                        {
                            if (newPlaylistCtrlPlaylistElem.TrainDelayDuration.Value > 0)
                            {
                                newPlaylistCtrlPlaylistElem.TrainDelayDuration.SetToNull();
                            }
                            //target is BorneIn
                            newPlaylistCtrlPlaylistElem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.BorneIn;
                            newPlaylistCtrlPlaylistElem.VideoBorneOut.Value = 0;
                            newPlaylistCtrlPlaylistElem.AudioBorneOut.Value = 0;
                        }
                    }
                    newPlaylistCtrlPlaylistElem.TypeBorneIn.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneIn.BorneIn;
                    newPlaylistCtrlPlaylistElem.VideoBorneIn.Value = _fieldIN;
                    newPlaylistCtrlPlaylistElem.AudioBorneIn.Value = _fieldIN;
                }

                // Any exception thrown while building the clone is logged and the method returns
                // false.
                returnValue = this.UpdateElem(newPlaylistCtrlPlaylistElem, _oldElemPl, _OperationGroupGuid);
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Treats the element as a normal, non-virtual update.
        /// </summary>
        internal bool UpdateElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldPlaylistElem, Guid _OperationGroupGuid)
        {
            return UpdateElem(_playlistCtrlPlaylistElem, _oldPlaylistElem, _OperationGroupGuid, false);
        }

        internal bool UpdateElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldPlaylistElem, Guid _OperationGroupGuid,
            bool _IsAnUpdateCmdOFVirtualElem)
        {
            bool returnValue = false;

            try
            {
                // The command is given its own clone of the old element as the snapshot used for
                // undo.
                UpdateElemCommand updateElemCommand = new UpdateElemCommand(this, _playlistCtrlPlaylistElem, (PlaylistCtrlPlaylistElem)_oldPlaylistElem.Clone(),
                   _OperationGroupGuid, _IsAnUpdateCmdOFVirtualElem);

                returnValue = updateElemCommand.Execute();
                if (returnValue)
                {
                    // Only commands that executed successfully are added to the undo manager. An
                    // exception from the constructor or from Execute is logged and false is
                    // returned.
                    AddCommandToUndoManager(updateElemCommand);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return returnValue;
        }
        #endregion
    }
}
