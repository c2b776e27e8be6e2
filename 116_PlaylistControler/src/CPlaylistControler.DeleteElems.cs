/*
 * Deletes playlist elements from the controller's clip list, either from the grid selection or,
 * for API callers, by element ID. thDeleteElem checks that the playlist may be changed, gathers
 * whole collapsed loops, and then hands off to group deletion, loop deletion or DoDelete. DoDelete
 * sorts the selection into groups to dissolve, comments to remove and runs of adjacent positions.
 * Each run is mapped through GangManager to the matching elements of every playlist, and one Guid
 * is shared by every command of the call. DeleteElemForAPI does the same for a single element,
 * with no dialog and no clipboard. Both entry points take a pending ticket keyed by
 * UInt32.MaxValue and treat it as succeeded in a finally block; an on-air video on a PGM-linked
 * channel blocks removal.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Eventing;
using System.Windows.Forms;
using RenlaNix;
using Log.CLog;
using JallaDex;
using MetadataII;
using IpdDataObject;
using MonitoringManager;
using System.Text;
using ZaltaRel;
using MetadataUI;
using LicenceMgr;

namespace PlaylistControler
{
    /// <summary>
    /// Implements the playlist controler.
    /// </summary>
    public partial class CPlaylistControler : IMonitorable, PlayerControler.IChannelView
    {

        /// <summary>
        /// Message pour dire qu'il faut supprimer des elements.
        /// </summary>
        /// <param name="parametters">Correspond a un objet ThreadDeleteObject.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.GC.Collect", Justification = "April 2010")]
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "SuperDragDrop")]
        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", MessageId = "System.Exception")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", MessageId = "PlaylistControler.CSafeDataGridViewRow.MakeItLease()"), SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", MessageId = "PlaylistControler.CSafeDataGridViewRow.removereferenceobject()")]
        public void thDeleteElem(Object parametters)
        {
            // The argument comes in as a plain object and is tested and cast before use; the
            // finally block runs whatever happens in between.
            try
            {
                // Any other argument type deletes nothing, but the finally block still treats the
                // ticket and executes pending operations.
                if (parametters is ThreadDeleteObject)
                {

                    // These indexes are used both in PlaylistElem and in the grid rows, so the two
                    // are expected to line up row for row; they only drive the loop and group
                    // decisions, because DoDelete reads its own selection from the view.
                    System.Collections.Generic.List<int> selectedrows = ((ThreadDeleteObject)parametters).selectedrows;
                    bool addToClipBoard = ((ThreadDeleteObject)parametters).AddToClipBoard;
                    if (m_PlaylistsXT.MainPlaylist != null)
                    {
                        // The same UInt32.MaxValue key is treated as succeeded in the finally
                        // block, so the ticket opened here is closed however the method exits, as
                        // long as MainPlaylist is still set.
                        m_PlaylistsXT.AddTicketOpPending(UInt32.MaxValue, "DeleteElem");
                    }
                    // If either check fails, nothing is deleted, but the finally block still runs.
                    if (PlCanBeModify(true) == true
                        && VerifyLockAndRight(true))
                    {
                        List<int> lGroupedElemToDelete = new List<int>();
                        List<UInt32> lLooptoDelete = new List<uint>();
                        // A selected loop start whose next grid row is hidden marks a collapsed
                        // loop, and its loop ID is queued so that every member goes. For example,
                        // if row 5 starts loop 9 and row 6 is hidden, loop 9 is queued; the Count
                        // test keeps the row + 1 lookup inside the list.
                        for (int i = 0; i < selectedrows.Count; i++)
                        {
                            if (PlaylistElem[selectedrows[i]].Value.IsFirstElemOfLoop.Value == true && PlaylistElem.Count > selectedrows[i] + 1)
                            {
                                if (m_View.ClipListDataGrid.Rows[selectedrows[i] + 1].Visible == false)
                                {
                                    lLooptoDelete.Add(PlaylistElem[selectedrows[i]].Value.IDLoop.Value);
                                }
                            }
                        }
                        // Gathers every playlist index whose loop ID was queued, including rows
                        // that were not selected; each index is added once because the list is
                        // scanned only once.
                        for (int i = 0; i < PlaylistElem.Count; i++)
                        {
                            if (lLooptoDelete.Contains(PlaylistElem[i].Value.IDLoop.Value))
                            {
                                lGroupedElemToDelete.Add(i);
                            }
                        }
                        // A group start is special-cased only when it is the single selected row;
                        // with several rows, group starts are handled inside DoDelete.
                        if (selectedrows.Count == 1)
                        {
                            if (PlaylistElem[selectedrows[0]].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_GROUPSTART)
                            {
                                // Each group deletion gets a fresh Guid for its own operations.
                                DoDeleteGroup(PlaylistElem[selectedrows[0]].Value, true, Guid.NewGuid(), addToClipBoard);
                            }
                            else
                            {
                                if (lGroupedElemToDelete.Count > 0)
                                {
                                    // DoDelete runs only if the loop deletion reports true, and it
                                    // runs with no confirmation dialog because its second argument
                                    // is false.
                                    if (this.DoDeleteElemOfLoop(lGroupedElemToDelete) == true)
                                        this.DoDelete(addToClipBoard, false);
                                }
                                else
                                {
                                    // The one-argument overload asks for confirmation before
                                    // removing.
                                    DoDelete(addToClipBoard);
                                }
                            }
                        }
                        else
                        {
                            if (lGroupedElemToDelete.Count > 0)
                            {
                                if (this.DoDeleteElemOfLoop(lGroupedElemToDelete) == true)
                                    this.DoDelete(addToClipBoard, false);
                            }
                            else
                            {
                                DoDelete(addToClipBoard);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so the caller never sees a failure.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The nested try makes sure a failure while closing the ticket is logged rather
                // than thrown; ExecutePendingOperations runs even when MainPlaylist is null.
                try
                {
                    if (m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(UInt32.MaxValue);
                    }
                    m_PlaylistsXT.ExecutePendingOperations();
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

        }

        /// <summary>
        /// Same as the two-argument overload with the confirmation dialog enabled.
        /// </summary>
        public void DoDelete(Boolean _AddToClipBoard)
        {
            DoDelete(_AddToClipBoard, true);
        }

        /// <summary>
        /// Removes the rows selected in the view. It dissolves fully selected groups and removes
        /// comments one by one. Other elements are cut into runs of adjacent positions, and each
        /// run is removed across all playlists. When _AddToClipBoard is set, the removed elements
        /// go to the clipboard.
        /// </summary>
        public void DoDelete(Boolean _AddToClipBoard, Boolean _displayMessage)
        {
            // This single Guid is passed to every UnGroup, RemoveComment, RemoveAssetItem and
            // command built below, so all changes from one call share the same identifier.
            Guid newguid = Guid.NewGuid();
            List<RemoveAssetItemCommand> lListCommand = new List<RemoveAssetItemCommand>();
            List<RemoveLoopCommand> lListRemCommand = new List<RemoveLoopCommand>();

            // These are refilled by GangManager for each range boundary; the maps of the previous
            // range are replaced, not merged.
            Dictionary<int, Guid> allcorrespElemGuidEnd = new Dictionary<int, Guid>();
            Dictionary<int, Guid> allcorrespElemGuidStart = new Dictionary<int, Guid>();
            try
            {
                // The per-group counting below assumes that selected members of one group sit next
                // to each other in this order, because the counter resets whenever the group ID
                // changes.
                List<int> lListOfRows = ReorderSelectedItems(m_View.getClipListSelectedRows());
                List<PlaylistCtrlPlaylistElem> lGrouptoDelete = new List<PlaylistCtrlPlaylistElem>();
                List<PlaylistCtrlPlaylistElem> lGroupedElemToDelete = new List<PlaylistCtrlPlaylistElem>();
                // The comment count is later compared with the whole selection, to decide on the
                // dialog, and with the final element list, to decide whether only comments are
                // removed.
                int iComment = 0;
                // These two track the group currently being counted and how many of its selected
                // members have been seen in a row.
                int iPreviousElemInGroup = -1;
                int iCountOfElem = 0;
                String strCantAddToClipboardInfo = "";
                Boolean bCantAddToClip = false;
                for (int i = 0; i < lListOfRows.Count; i++)
                {
                    // Rows with ID 0 are skipped but still count in lListOfRows.Count, so a
                    // selection that contains one never counts as comments only.
                    if (PlaylistElem[lListOfRows[i]].Value.ID.Value == 0)
                    {
                        continue;
                    }
                    PlaylistCtrlPlaylistElem elemI = PlaylistElem[lListOfRows[i]].Value;
                    // Group starts go straight into the list of groups to dissolve; their members
                    // are added later from the full playlist.
                    if (elemI.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_GROUPSTART)
                    {
                        lGrouptoDelete.Add(elemI);
                    }
                    else
                    {
                        // The video on air on a PGM-linked channel is never queued, and the flag
                        // set here later stops the whole removal.
                        if (m_PlayerControler.IsLinkedToPGM == true
                            && ((IpdDataObject.DataObjectBase)this.m_elemOnAir) != null
                            && m_elemOnAir.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_VIDEO
                            && PlaylistElem[lListOfRows[i]].Value.ID.Value == m_elemOnAir.ID.Value)
                        {
                            bCantAddToClip = true;
                            continue;
                        }
                        Boolean allreadyin=false;
                        // Only grouped elements reach the group bookkeeping; an IsInGroupID of 0
                        // or less counts as ungrouped.
                        if (elemI.IsInGroupID.Value > 0)
                        {
                            // When groups are already queued, a member of one of them is left out
                            // here because the group pass further down adds it; a member of any
                            // other group is queued, and counted if it is a comment.
                            if (lGrouptoDelete.Count > 0)
                            {
                                for (int j = 0; j < lGrouptoDelete.Count; j++)
                                {
                                    if (lGrouptoDelete[j].ID.Value == elemI.IsInGroupID.Value)
                                    {
                                        allreadyin = true;
                                        break;
                                    }
                                }
                                if (allreadyin == false)
                                {
                                    if (elemI.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_COMMENT)
                                    {
                                        iComment++;
                                    }
                                    lGroupedElemToDelete.Add(elemI);
                                }
                            }
                            // This block also runs for members of groups that are not queued; the
                            // Contains test stops the element just added above from being added a
                            // second time.
                            if (lGrouptoDelete.Count == 0 || (allreadyin == false && (lGrouptoDelete.Count > 0)))
                            {
                                if (lGroupedElemToDelete.Contains(elemI) == false)
                                {
                                    lGroupedElemToDelete.Add(elemI);
                                }
                                // For example, group 12 has three members and all three are
                                // selected next to each other: the counts run 1, 2, 3. At the
                                // third, GetNbElemOfAGroup returns 3, so group start 12 is queued
                                // and the fully selected group is dissolved.
                                if (iPreviousElemInGroup != elemI.IsInGroupID.Value)
                                {
                                    iPreviousElemInGroup = elemI.IsInGroupID.Value;
                                    iCountOfElem = 0;
                                    // This check runs before the increment, so it adds the current
                                    // member to the count itself.
                                    if (GetNbElemOfAGroup(iPreviousElemInGroup, this.m_PlaylistItem.ID.Value) == iCountOfElem + 1)
                                    {
                                        PlaylistCtrlPlaylistElem iElemI = new PlaylistCtrlPlaylistElem();
                                        iElemI.ID.Value = iPreviousElemInGroup;
                                        // The group start is rebuilt from the database with only
                                        // its ID set beforehand, not taken from the grid, because
                                        // it may not be part of the selection.
                                        iElemI.LoadFromDBEx(false);
                                        lGrouptoDelete.Add(iElemI);
                                    }
                                    iCountOfElem++;
                                }
                                else
                                {
                                    // A member of the same group as the previous one increments
                                    // the count first and then compares it with the group size.
                                    iCountOfElem++;
                                    if (GetNbElemOfAGroup(iPreviousElemInGroup, this.m_PlaylistItem.ID.Value) == iCountOfElem)
                                    {
                                        PlaylistCtrlPlaylistElem iElemI = new PlaylistCtrlPlaylistElem();
                                        iElemI.ID.Value = iPreviousElemInGroup;
                                        iElemI.LoadFromDBEx(false);
                                        lGrouptoDelete.Add(iElemI);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Ungrouped elements are always queued, and comments among them are
                            // counted.
                            if (elemI.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_COMMENT)
                            {
                                iComment++;
                            }
                            lGroupedElemToDelete.Add(elemI);
                        }
                    }
                }
                // The message text is chosen only when a dialog may be shown; otherwise it stays
                // an empty string. A positive LsmSerialNum picks the _PLONLINE variant of each
                // text.
                if (_displayMessage == true)
                {
                    if (lGrouptoDelete.Count > 0)
                    {
                        strCantAddToClipboardInfo = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECT_ALLELEMS_REMOVED");
                        if (this.PlaylistItem.LsmSerialNum.Value > 0)
                        {
                            strCantAddToClipboardInfo = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECT_ALLELEMS_REMOVED_PLONLINE");
                        }
                    }
                    else
                    {
                        strCantAddToClipboardInfo = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_REMOVE_SELECTELEMS_PL");
                        if (this.PlaylistItem.LsmSerialNum.Value > 0)
                        {
                            strCantAddToClipboardInfo = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_REMOVE_SELECTELEMS_PL_PLONLINE");
                        }
                    }
                }
                // It this list contains only some comments we don't need to display the question.
                Boolean containsOnlyComment = false;
                // Only a selection made entirely of comments skips the question; one skipped ID-0
                // row or the on-air row is enough to make this false.
                if (iComment == lListOfRows.Count && iComment > 0)
                {
                    containsOnlyComment = true;
                }
                // The dialog appears only when the selection is not all comments, nothing is being
                // copied to the clipboard, and _displayMessage is set. Any answer but Yes returns
                // before anything changes, and the finally block still refocuses the panel.
                if (containsOnlyComment == false && _AddToClipBoard == false)
                {
                    if (_displayMessage == true)
                    {
                        DelegateMessageBoxYesNo delegate_bdelmes = new DelegateMessageBoxYesNo(I_ShowYesNoMessageBox);
                        if ((DialogResult)StaticMatrixFunction.DoInvoke(delegate_bdelmes, new Object[] { strCantAddToClipboardInfo, JallaDex.JallaDex.RsxMgr.GetString("WARNING") }) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                // This second on-air check also catches a selected group start whose group holds
                // the on-air video, which the first pass does not test.
                if (m_PlayerControler.IsLinkedToPGM == true
                            && ((IpdDataObject.DataObjectBase)m_elemOnAir) != null
                            && m_elemOnAir.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_VIDEO)
                {
                    for (int i = 0; i < lListOfRows.Count; i++)
                    {
                        if ((PlaylistElem[lListOfRows[i]].Value.ID.Value == m_elemOnAir.ID.Value)
                            || ((PlaylistElem[lListOfRows[i]].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_GROUPSTART) && (m_elemOnAir.IsInGroupID.Value == PlaylistElem[lListOfRows[i]].Value.ID.Value)))
                        {
                            // Once set, nothing at all is removed or ungrouped; the error is
                            // reported instead.
                            bCantAddToClip = true;
                        }
                    }
                }
                if (bCantAddToClip == false)
                {
                    // The snapshot is taken before any UnGroup call, so the run detection below
                    // sees the rows as they were at the start of the removal.
                    ClonableList<DataObject<PlaylistCtrlPlaylistElem>> cloneClipData = (ClonableList<DataObject<PlaylistCtrlPlaylistElem>>)PlaylistElem.Clone();
                    if (lGrouptoDelete.Count > 0)
                    {
                        // Each queued group adds its video and comment members, not other element
                        // types, and is then dissolved; members added here are not counted in
                        // iComment.
                        for (int i = 0; i < lGrouptoDelete.Count; i++)
                        {
                            for (int j = 0; j < PlaylistElem.Count; j++)
                            {
                                if (PlaylistElem[j].Value.IsInGroupID.Value == lGrouptoDelete[i].ID.Value)
                                {
                                    if (PlaylistElem[j].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_VIDEO ||
                                        PlaylistElem[j].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_COMMENT)
                                    {
                                        if (!lGroupedElemToDelete.Contains(PlaylistElem[j].Value))
                                        {
                                            lGroupedElemToDelete.Add(PlaylistElem[j].Value);
                                        }
                                    }
                                }
                            }
                            m_PlaylistsXT.UnGroup(lGrouptoDelete[i], newguid);
                        }
                    }
                    // Deleting the comment stored in the selected list
                    if (iComment == lGroupedElemToDelete.Count)
                    {
                        // This runs when every queued element is a comment. When both counts are
                        // zero, the loop simply does nothing.
                        for (int i = 0; i < lGroupedElemToDelete.Count; i++)
                        {
                            m_PlaylistsXT.RemoveComment(lGroupedElemToDelete[i], newguid);
                        }
                    }
                    else
                    {
                        // Two or more elements are cut into ranges of adjacent positions, and each
                        // range becomes one set of commands.
                        if (lGroupedElemToDelete.Count > 1)
                        {
                            System.Guid guidStart = Guid.Empty;
                            System.Guid guidEnd = Guid.Empty;
                            // le total
                            int counter = 0;
                            // The run detection reads IpdPosition in list order, so the list is
                            // expected to be ordered by ascending position.
                            ReorderSelectedItems(lGroupedElemToDelete);
                            int intpos = lGroupedElemToDelete[0].IpdPosition.Value;
                            // A startrem of -1 means the current run began at index 0.
                            int startrem = -1;
                            for (int i = 0; i < lGroupedElemToDelete.Count; i++)
                            {
                                if (i < lGroupedElemToDelete.Count - 1)
                                {
                                    // Elements are split into runs of consecutive positions. A
                                    // group-start row in the snapshot right after the current
                                    // position, directly followed by the next element, does not
                                    // break a run. For example, positions 3, 4
                                    // and 7 give two ranges, 3 to 4 and 7 to 7, and each range
                                    // becomes one removal command.
                                    if (lGroupedElemToDelete[i + 1].IpdPosition.Value == intpos + 1
                                    || (cloneClipData.Count > intpos + 1 && cloneClipData[intpos + 1].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_GROUPSTART
                                        && lGroupedElemToDelete[i + 1].IpdPosition.Value == intpos + 2))
                                    {
                                        intpos = lGroupedElemToDelete[i + 1].IpdPosition.Value;
                                        continue;
                                    }
                                    else
                                    {
                                        // Closing a run: its start is index 0 or startrem, its end
                                        // is the current index i.
                                        if (startrem == -1)
                                        {
                                            guidStart = lGroupedElemToDelete[0].ElemGuid.Value;
                                            System.Int32 pos = lGroupedElemToDelete[0].IpdPosition.Value;
                                            guidEnd = lGroupedElemToDelete[i].ElemGuid.Value;
                                        }
                                        else
                                        {
                                            guidStart = lGroupedElemToDelete[startrem].ElemGuid.Value;
                                            System.Int32 pos = lGroupedElemToDelete[startrem].IpdPosition.Value;
                                            guidEnd = lGroupedElemToDelete[i].ElemGuid.Value;
                                        }
                                        counter++;
                                        // Both ends are mapped to the matching element GUIDs of
                                        // all playlists. The loop-removal commands between them
                                        // and the removal commands for the range are only
                                        // collected here; nothing is executed yet.
                                        allcorrespElemGuidStart = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, guidStart);
                                        allcorrespElemGuidEnd = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, guidEnd);
                                        lListRemCommand.AddRange(m_PlaylistsXT.CheckIfLoopBetweenElems(allcorrespElemGuidStart, allcorrespElemGuidEnd, newguid));
                                        lListCommand.AddRange(m_PlaylistsXT.BuildRemoveAssetItemCommand(allcorrespElemGuidStart,
                                            allcorrespElemGuidEnd, newguid));
                                        // The next run starts at the following element, and its
                                        // position becomes the new reference.
                                        intpos = lGroupedElemToDelete[i + 1].IpdPosition.Value;
                                        startrem = i + 1;
                                    }
                                }
                                else
                                {
                                    // The last element always closes the final run, which can be a
                                    // single element when the previous run ended just before it.
                                    if (startrem == -1)
                                    {
                                        startrem = 0;
                                    }
                                    guidStart = lGroupedElemToDelete[startrem].ElemGuid.Value;
                                    guidEnd = lGroupedElemToDelete[i].ElemGuid.Value;
                                    counter++;
                                    int pos = i;
                                    int intpspmin = lGroupedElemToDelete.Count - 1;
                                    allcorrespElemGuidStart = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, guidStart);
                                    allcorrespElemGuidEnd = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, guidEnd);
                                    lListRemCommand.AddRange(m_PlaylistsXT.CheckIfLoopBetweenElems(allcorrespElemGuidStart, allcorrespElemGuidEnd, newguid));
                                    lListCommand.AddRange(m_PlaylistsXT.BuildRemoveAssetItemCommand(allcorrespElemGuidStart,
                                        allcorrespElemGuidEnd, newguid));
                                }
                            }
                            // Commands run from the last range built to the first, that is from
                            // the highest positions down. The loop-removal commands are pushed
                            // onto their undo managers before the first execution and the list is
                            // then cleared, so later passes push nothing; the loop commands are
                            // not executed in this method.
                            for (int i = lListCommand.Count - 1; i >= 0; i--)
                            {
                                for (int j = 0; j < lListRemCommand.Count; j++)
                                {
                                    lListRemCommand[j].PlaylistXT.AddCommandToUndoManager(lListRemCommand[j]);
                                }

                                lListRemCommand.Clear();
                                // A removal command goes onto its undo manager only when Execute
                                // returns true; a failed range does not stop the remaining ranges.
                                bool result = lListCommand[i].Execute();
                                if (result == true)
                                {
                                    // Add RemoveAssetItemCommand on stack after because we need to know all the segment deleted before saving the PS
                                    lListCommand[i].PlaylistXT.AddCommandToUndoManager(lListCommand[i]);
                                }
                            }

                        }
                        else
                        {
                            // Zero or one element is left: with none, nothing more happens.
                            if (lGroupedElemToDelete.Count > 0)
                            {
                                // A lone comment is removed through RemoveComment instead of an
                                // asset-item removal.
                                if (lGroupedElemToDelete.Count == 1 && lGroupedElemToDelete[0].ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_COMMENT)
                                {
                                    m_PlaylistsXT.RemoveComment(lGroupedElemToDelete[0], newguid);
                                }
                                else
                                {
                                    // Start and end are the same element here. Loop-removal
                                    // commands are pushed onto the undo managers, and
                                    // RemoveAssetItem is then called directly instead of through a
                                    // command object.
                                    allcorrespElemGuidStart = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, lGroupedElemToDelete[0].ElemGuid.Value);
                                    allcorrespElemGuidEnd = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1,
                                        lGroupedElemToDelete[lGroupedElemToDelete.Count - 1].ElemGuid.Value);
                                    lListRemCommand.AddRange(m_PlaylistsXT.CheckIfLoopBetweenElems(allcorrespElemGuidStart, allcorrespElemGuidEnd, newguid));
                                    for (int i = 0; i < lListRemCommand.Count; i++)
                                    {
                                        lListRemCommand[i].PlaylistXT.AddCommandToUndoManager(lListRemCommand[i]);
                                    }
                                    lListRemCommand.Clear();
                                    m_PlaylistsXT.RemoveAssetItem(allcorrespElemGuidStart,
                                        allcorrespElemGuidEnd, newguid);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The error names the asset key of the element on air and the channel's
                    // default name; no element has been changed at this point.
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_CANTDELPLITEMBECAUSELOADED",
                        m_elemOnAir.AssetItemDisplayLsmKey.Value, m_PlayerControler.CurrentChannelInfo.DefaultName);
                }
                // Elements are copied to the clipboard unless the removal was refused, even when
                // it was only partly done.
                if (_AddToClipBoard == true && bCantAddToClip == false)
                {
                    // Each element placed on the clipboard has its ID set to null before the list
                    // is stored.
                    foreach (PlaylistCtrlPlaylistElem comment in lGroupedElemToDelete)
                    {
                        comment.ID.SetToNull();
                    }
                    // The whole list object is handed to the clipboard.
                    System.Windows.Forms.Clipboard.SetDataObject(lGroupedElemToDelete);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the finally block below still runs.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Focus goes back to the playlist panel through DoBeginInvoke on every exit
                    // path, including a declined confirmation and the on-air refusal.
                    StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_View.FocusOnPlaylistPanel));
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Deletes the element with the given ID with no dialog and no clipboard. It returns true
        /// only when removing a comment succeeds or when the removal command runs successfully.
        /// </summary>
        public Boolean DeleteElemForAPI(int _PlaylistElemID)
        {
            Boolean bCantAddToClip = false;
            Boolean result = false;
            Guid guidStart = Guid.Empty;
            Guid guidEnd = Guid.Empty;
            Guid newguidTop = Guid.NewGuid();

            PlaylistCtrlPlaylistElem elementToDelete = null;
            Dictionary<int, Guid> allcorrespElemGuidStart = new Dictionary<int, Guid>();
            Dictionary<int, Guid> allcorrespElemGuidEnd = new Dictionary<int, Guid>();
            List<PlaylistCtrlPlaylistElem> lElementsToDelete = new List<PlaylistCtrlPlaylistElem>();
            List<RemoveAssetItemCommand> lListCommand = new List<RemoveAssetItemCommand>();
            try
            {
                // The ticket is opened unconditionally, but the finally block closes it only when
                // MainPlaylist is set.
                m_PlaylistsXT.AddTicketOpPending(UInt32.MaxValue, "DeleteElemForAPI");
                if (PlaylistElem != null)
                {
                    for (int i = 0; i < PlaylistElem.Count; i++)
                    {
                        // Only the first element with this ID is handled; the scan goes on, but
                        // later matches are ignored.
                        if (PlaylistElem[i].Value.ID.Value == _PlaylistElemID && elementToDelete == null)
                        {
                            elementToDelete = PlaylistElem[i].Value;

                            // Types other than comment, group start and video are ignored, so the
                            // method returns false for them.
                            switch (elementToDelete.ElemType.Value)
                            {
                                // The result of removing a comment is returned directly; nothing
                                // else is queued.
                                case RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_COMMENT:
                                    {
                                        result = m_PlaylistsXT.RemoveComment(elementToDelete, newguidTop);
                                        break;
                                    }
                                // A group start queues all of its members of any type (DoDelete
                                // keeps only video and comment members) and is then dissolved.
                                // result stays false unless the removal below succeeds, so a group
                                // with no members is dissolved but still returns false.
                                case RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_GROUPSTART:
                                    {
                                        for (int j = 0; j < PlaylistElem.Count; j++)
                                        {
                                            if (PlaylistElem[j].Value.IsInGroupID.Value == elementToDelete.ID.Value)
                                            {
                                                lElementsToDelete.Add(PlaylistElem[j].Value);
                                            }
                                        }
                                        m_PlaylistsXT.UnGroup(elementToDelete, newguidTop);
                                        break;
                                    }
                                // A video is queued, but if it is the element on air on a
                                // PGM-linked channel, the flag stops its removal.
                                case RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_VIDEO:
                                    {
                                        lElementsToDelete.Add(elementToDelete);

                                        if (m_PlayerControler.IsLinkedToPGM == true
                                            && ((IpdDataObject.DataObjectBase)this.m_elemOnAir) != null
                                            && m_elemOnAir.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.EDT_CPE_VIDEO
                                              && elementToDelete.ID.Value == m_elemOnAir.ID.Value)
                                        {
                                            bCantAddToClip = true;
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                    // The queued elements are handled as a single range, from the first to the
                    // last after reordering; here BuildRemoveAssetItemCommand gets an extra true
                    // argument.
                    if (bCantAddToClip == false && lElementsToDelete.Count > 0)
                    {
                        ReorderSelectedItems(lElementsToDelete);
                        guidStart = lElementsToDelete[0].ElemGuid.Value;
                        System.Int32 pos = lElementsToDelete[0].IpdPosition.Value;
                        guidEnd = lElementsToDelete[lElementsToDelete.Count - 1].ElemGuid.Value;
                        allcorrespElemGuidStart = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, guidStart);
                        allcorrespElemGuidEnd = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, guidEnd);
                        lListCommand.AddRange(m_PlaylistsXT.BuildRemoveAssetItemCommand(allcorrespElemGuidStart,
                            allcorrespElemGuidEnd, newguidTop, true));
                        // Only the last command built is executed, and unlike DoDelete nothing is
                        // pushed onto an undo manager here.
                        if (lListCommand[lListCommand.Count - 1].Execute() == true)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and result keeps whatever it held at that
                // moment.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Unlike thDeleteElem, this method does not call ExecutePendingOperations
                    // after closing the ticket.
                    if (m_PlaylistsXT != null
                        && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(UInt32.MaxValue);
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            // The value is false unless a comment removal or the executed removal command reported
            // success.
            return result;
        }
    }
}
