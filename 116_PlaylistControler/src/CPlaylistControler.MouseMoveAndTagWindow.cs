/*
 * Turns a flat list of playlist elements into insert, group and loop commands, and reacts to mouse
 * moves over the playlist grid. InsertListOfElem walks the list once and sends each command it
 * builds to the undo manager and then to the pending-operation queue of the PlaylistXT the command
 * carries. MouseMove has two paths. With the left button held past the drag box, it starts a drag
 * of the rows captured at mouse down. Otherwise it hit-tests the tag icons under the pointer and
 * shows or hides the shared TagList form, using m_IsMouseOverTag and m_LastPointForMouseMove as
 * state between calls. Showing and hiding run on short-lived threads that post back to the view's
 * UI thread.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using UndoManager;
using MonitoringManager;
using TORVOLINMessageBox;
using CIpRemoteDb;
using CIpRemoteCom;
using LicenceMgr;

using MacroCommandes;
using EdlManager;
using MagicManager;
using PlayerControler;
using RollControler;
using XFileManager;
using IpdConnection;
using MetadataII;
using MetadataUI;

using IPClipManager;
using JalreDor;
using VirtuelPlaylistElemManager;
using QuickFilterManager;
using System.Diagnostics;
using UserManager;
using DragDropManager;

namespace PlaylistControler {
    /// <summary>
    /// This class is the PlaylistII controler.
    /// </summary>
    public partial class CPlaylistControler : IMonitorable, IChannelView {

        /// <summary>
        /// Inserts a list of PlaylistCtrlPlaylistElem in the playlist.
        /// Based on each PlaylistCtrlPlaylistElem type the operation
        /// is run either through the insert dialog (videro, vsqueeze,buffer,speechplayer,camdriver,avp,boulder ) or (BEL,ANCIL,SEG,TRIGPT,TIMERPT,TRIGTIMERPT)
        /// in both cases the operation is run through the GUI insert mecanism
        /// it adds the command to the undos
        /// 
        /// </summary>
        /// <param name="itemList"></param>
        private void InsertListOfElem(List<PlaylistCtrlPlaylistElem> itemList, Guid operationGroupGuid, Dictionary<int, Guid> destGuidDico, int AppendGroupID, bool AppendLoop, int insertLoopID) {
            // If any step throws, the exception is logged and the rest of the list is skipped;
            // commands already queued before the failure stay queued.
            try {
                // Keyed by linked playlist ID; filled while one group is scanned and cleared after
                // its group command is built, so each group starts empty.
                Dictionary<int, Guid> groupSrcGuidDico = new Dictionary<int, Guid>();
                Dictionary<int, Guid> groupDestGuidDico = new Dictionary<int, Guid>();
                // Loop state spans the whole list: members of the current loop are collected until
                // IDLoop changes, then one loop command is built from the first and last collected
                // element. A currentLoopID of 0 means no loop is open.
                List<AddLoopCommand> listAddLoopCommands = null;
                UInt16 currentLoopNbRun = 0;
                List<PlaylistCtrlPlaylistElem> currentLoopGuidlist = new List<PlaylistCtrlPlaylistElem>();
                UInt32 currentLoopID = 0;
                // itemCpt is also moved forward inside the group branch, so rows consumed as group
                // members are not visited again.
                for (int itemCpt = 0; itemCpt < itemList.Count; itemCpt++) {
                    /// insert an item
                    if (itemList[itemCpt].ElemType.Value != CIPRemoteConstants.ElemPlsType.ELEMTYPE_GROUP) {
                        // Clips go through InsertElemPlaylist; every other non-group type becomes
                        // an InsertCommentCommand.
                        if (itemList[itemCpt].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEMTYPE_CLIP) {
                            InsertElemPlaylist(itemList[itemCpt], destGuidDico, AppendGroupID, AppendLoop, insertLoopID, operationGroupGuid, true, CIPRemoteConstants.ActionRestoreForElemPlaylist.NONE);
                        } else {
                            List<InsertCommentCommand> retInsertCommentOpGuid = null;
                            Dictionary<int, Guid> newdestGuidDico = new Dictionary<int, Guid>();
                            // The destination is the next row that is not a group row. Example:
                            // [comment, group, group, clip] at itemCpt 0 gives newItemCpt 1, a
                            // group, so the scan stops at the clip and newItemCpt is 3. If only
                            // group rows follow, newItemCpt stays at Count.
                            int newItemCpt = itemCpt + 1;
                            if (newItemCpt < itemList.Count && itemList[newItemCpt].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEMTYPE_GROUP) {
                                int firstGroupRowCpt = newItemCpt;
                                newItemCpt = itemList.Count;
                                for (int futureItemCpt = firstGroupRowCpt; futureItemCpt < itemList.Count; futureItemCpt++) {
                                    if (itemList[futureItemCpt].ElemType.Value != CIPRemoteConstants.ElemPlsType.ELEMTYPE_GROUP) {
                                        newItemCpt = futureItemCpt;
                                        break;
                                    }
                                }
                            }
                            // Every linked playlist ID gets the same destination guid. If
                            // GetAllLinkedPlaylistss returns null, the dictionary stays empty.
                            if (newItemCpt < itemList.Count) {
                                if (GangManager.GetAllLinkedPlaylistss() != null)
                                    foreach (PlaylistItem plItem in GangManager.GetAllLinkedPlaylistss())
                                        newdestGuidDico.Add(plItem.ID.Value, itemList[newItemCpt].ElemGuid.Value);

                            } else {
                                // With no later usable row, the caller's destinations are used
                                // unchanged.
                                newdestGuidDico = destGuidDico;
                            }
                            // When appending into a group, the element is stamped with that group
                            // ID and the command is built with the in-group flag set to true.
                            if (AppendGroupID > 0) {
                                // give insert command the right info
                                itemList[itemCpt].IsInGroupID.Value = AppendGroupID;
                                retInsertCommentOpGuid = m_PlaylistsXT.BuildInsertCommentCommand(itemList[itemCpt], newdestGuidDico, true, AppendLoop, operationGroupGuid);

                            } else {
                                retInsertCommentOpGuid = m_PlaylistsXT.BuildInsertCommentCommand(itemList[itemCpt], newdestGuidDico, false, AppendLoop, operationGroupGuid);
                            }
                            // Each returned command is registered on its own PlaylistXT, undo
                            // first and then pending operation.
                            if (retInsertCommentOpGuid != null) {
                                for (int i = 0; i < retInsertCommentOpGuid.Count; i++) {
                                    // undo
                                    retInsertCommentOpGuid[i].PlaylistXT.AddCommandToUndoManager(retInsertCommentOpGuid[i]);
                                    // ipDirector.-Tv operation
                                    retInsertCommentOpGuid[i].PlaylistXT.AddPendingOperation(retInsertCommentOpGuid[i]);

                                }
                            }
                        }
                        // Loop tracking is skipped when appending into a loop. Example: IDLoop
                        // values 3, 3, 5. At the third row, loop 3 is closed over rows one and
                        // two, and loop 5 starts.
                        if (!AppendLoop && itemList[itemCpt].IDLoop.Value > 0) {
                            if (currentLoopID != itemList[itemCpt].IDLoop.Value) {
                                if (currentLoopGuidlist.Count > 0) {
                                    listAddLoopCommands = m_PlaylistsXT.BuildAddLoopCommand(currentLoopGuidlist[0], currentLoopGuidlist[currentLoopGuidlist.Count - 1], currentLoopNbRun, operationGroupGuid);
                                    for (int i = 0; i < listAddLoopCommands.Count; i++) {
                                        listAddLoopCommands[i].PlaylistXT.AddCommandToUndoManager(listAddLoopCommands[i]);
                                        listAddLoopCommands[i].PlaylistXT.AddPendingOperation(listAddLoopCommands[i]);
                                    }
                                }
                                // Cleared together with the member list so the next loop begins
                                // empty.
                                listAddLoopCommands = null;
                                currentLoopID = itemList[itemCpt].IDLoop.Value;
                                currentLoopGuidlist.Clear();
                            }
                            currentLoopGuidlist.Add(itemList[itemCpt]);
                            // Overwritten for each member, so the run count of the last member in
                            // the loop is the one used.
                            currentLoopNbRun = itemList[itemCpt].NbRunLoop.Value;
                        }
                    } else {
                        // currentGroupID counts the members taken so far; it is not a group
                        // identifier. LastItemID keeps the index of the last member counted.
                        int currentGroupID = 0;
                        int LastItemID = 0;
                        // Declared outside the loop because its final value is used after the
                        // scan, both for the destination and to move itemCpt.
                        int futureItemCpt = itemCpt + 1;
                        /// insert a group
                        for (; futureItemCpt < itemList.Count; futureItemCpt++) {
                            // Rebuilt for each member so destinations from one member do not carry
                            // over to the next.
                            Dictionary<int, Guid> newdestGuidDico = new Dictionary<int, Guid>();
                            // A row belongs to the group when its IsInGroupID equals the header's
                            // ID. The first row that does not match ends the group.
                            if (itemList[futureItemCpt].IsInGroupID.Value == itemList[itemCpt].ID.Value) {
                                if (itemList[futureItemCpt].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEMTYPE_CLIP) {
                                    // Clip members are inserted with group ID -1 and count only if
                                    // InsertElemPlaylist reports success.
                                    if (InsertElemPlaylist(itemList[futureItemCpt], destGuidDico, -1, AppendLoop, insertLoopID, operationGroupGuid, true, CIPRemoteConstants.ActionRestoreForElemPlaylist.NONE)) {
                                        LastItemID = futureItemCpt;
                                        currentGroupID++;
                                        // The first counted member supplies the group's source
                                        // guid for every linked playlist.
                                        if (currentGroupID == 1) {
                                            if (GangManager.GetAllLinkedPlaylistss() != null)
                                                foreach (PlaylistItem plItem in GangManager.GetAllLinkedPlaylistss())
                                                    groupSrcGuidDico.Add(plItem.ID.Value, itemList[futureItemCpt].ElemGuid.Value);
                                        }
                                    }
                                } else {
                                    // Non-clip members are always counted, whatever the outcome of
                                    // their comment command.
                                    LastItemID = futureItemCpt;
                                    currentGroupID++;
                                    if (currentGroupID == 1) {
                                        if (GangManager.GetAllLinkedPlaylistss() != null)
                                            foreach (PlaylistItem plItem in GangManager.GetAllLinkedPlaylistss())
                                                groupSrcGuidDico.Add(plItem.ID.Value, itemList[futureItemCpt].ElemGuid.Value);
                                    }
                                    List<InsertCommentCommand> retInsertCommentOpGuid = null;
                                    // The destination is the row right after this member, whatever
                                    // its type.
                                    int newFutureItemCpt = futureItemCpt + 1;
                                    if (newFutureItemCpt < itemList.Count) {
                                        if (GangManager.GetAllLinkedPlaylistss() != null)
                                            foreach (PlaylistItem plItem in GangManager.GetAllLinkedPlaylistss())
                                                newdestGuidDico.Add(plItem.ID.Value, itemList[newFutureItemCpt].ElemGuid.Value);

                                    } else {
                                        // The last row of the list falls back to the caller's
                                        // destinations.
                                        newdestGuidDico = destGuidDico;
                                    }
                                    if (AppendGroupID > 0) {
                                        // give insert command the right info
                                        itemList[futureItemCpt].IsInGroupID.Value = AppendGroupID;
                                        retInsertCommentOpGuid = m_PlaylistsXT.BuildInsertCommentCommand(itemList[futureItemCpt], newdestGuidDico, true, AppendLoop, operationGroupGuid);

                                    } else {
                                        retInsertCommentOpGuid = m_PlaylistsXT.BuildInsertCommentCommand(itemList[futureItemCpt], newdestGuidDico, false, AppendLoop, operationGroupGuid);
                                    }
                                    if (retInsertCommentOpGuid != null) {
                                        for (int i = 0; i < retInsertCommentOpGuid.Count; i++) {
                                            // undo
                                            retInsertCommentOpGuid[i].PlaylistXT.AddCommandToUndoManager(retInsertCommentOpGuid[i]);
                                            // ipDirector.-Tv operation
                                            retInsertCommentOpGuid[i].PlaylistXT.AddPendingOperation(retInsertCommentOpGuid[i]);

                                        }
                                    }
                                }

                            } else {
                                // The group ended on a non-member. If at least one row was
                                // scanned, the row just before it becomes the group destination.
                                // If the header is followed directly by a non-member,
                                // groupDestGuidDico stays empty.
                                if (futureItemCpt != (itemCpt + 1)) {
                                    if (GangManager.GetAllLinkedPlaylistss() != null)
                                        foreach (PlaylistItem plItem in GangManager.GetAllLinkedPlaylistss())
                                            groupDestGuidDico.Add(plItem.ID.Value, itemList[futureItemCpt - 1].ElemGuid.Value);
                                }
                                // Leaves futureItemCpt on the first non-member row.
                                break;
                            }
                            // Same loop tracking as for single items, applied to group members so
                            // loops inside groups are kept.
                            if (!AppendLoop && itemList[futureItemCpt].IDLoop.Value > 0) {
                                if (currentLoopID != itemList[futureItemCpt].IDLoop.Value) {
                                    if (currentLoopGuidlist.Count > 0) {
                                        listAddLoopCommands = m_PlaylistsXT.BuildAddLoopCommand(currentLoopGuidlist[0], currentLoopGuidlist[currentLoopGuidlist.Count - 1], currentLoopNbRun, operationGroupGuid);
                                        for (int i = 0; i < listAddLoopCommands.Count; i++) {
                                            listAddLoopCommands[i].PlaylistXT.AddCommandToUndoManager(listAddLoopCommands[i]);
                                            listAddLoopCommands[i].PlaylistXT.AddPendingOperation(listAddLoopCommands[i]);
                                        }
                                    }
                                    listAddLoopCommands = null;
                                    currentLoopID = itemList[futureItemCpt].IDLoop.Value;
                                    currentLoopGuidlist.Clear();
                                }
                                currentLoopGuidlist.Add(itemList[futureItemCpt]);
                                currentLoopNbRun = itemList[futureItemCpt].NbRunLoop.Value;
                            }
                        }
                        // The scan ran to the end of the list. The last counted member becomes the
                        // destination, but only if a source was recorded and the entry for this
                        // controller's own playlist ID is not Guid.Empty.
                        if (groupSrcGuidDico.Count > 0
                            && futureItemCpt == itemList.Count
                            && groupSrcGuidDico[PlaylistItem.ID.Value] != Guid.Empty
                            && GangManager.GetAllLinkedPlaylistss() != null) {

                            foreach (PlaylistItem plItem in GangManager.GetAllLinkedPlaylistss())
                                groupDestGuidDico.Add(plItem.ID.Value, itemList[LastItemID].ElemGuid.Value);
                        }
                        // A header with no counted members produces no group command.
                        if (groupSrcGuidDico.Count > 0) {
                            List<GroupCommand> retGroupOpGuid = m_PlaylistsXT.BuildGroupCommand(groupSrcGuidDico, groupDestGuidDico, itemList[itemCpt], operationGroupGuid);
                            for (int i = 0; i < retGroupOpGuid.Count; i++) {
                                // undo
                                retGroupOpGuid[i].PlaylistXT.AddCommandToUndoManager(retGroupOpGuid[i]);
                                // ipDirector.-Tv operation
                                retGroupOpGuid[i].PlaylistXT.AddPendingOperation(retGroupOpGuid[i]);
                            }
                        }
                        // Reset before the next group header is met.
                        groupSrcGuidDico.Clear();
                        groupDestGuidDico.Clear();
                        // The outer loop's increment lands on the first non-member. Example:
                        // header at 2, members at 3 and 4, non-member at 5 gives itemCpt 4 and
                        // resumes at 5. At the end of the list, futureItemCpt equals Count and the
                        // loop stops.
                        itemCpt = futureItemCpt - 1;
                    }
                }

                // on ajoute la boucle à la fin si besoin
                if (currentLoopGuidlist.Count > 0) {
                    // Closes a loop still open after the last row, with the same first-to-last
                    // range and last-member run count.
                    listAddLoopCommands = m_PlaylistsXT.BuildAddLoopCommand(currentLoopGuidlist[0], currentLoopGuidlist[currentLoopGuidlist.Count - 1], currentLoopNbRun, operationGroupGuid);
                    for (int i = 0; i < listAddLoopCommands.Count; i++) {
                        listAddLoopCommands[i].PlaylistXT.AddCommandToUndoManager(listAddLoopCommands[i]);
                        listAddLoopCommands[i].PlaylistXT.AddPendingOperation(listAddLoopCommands[i]);
                    }
                }
            } catch (System.Exception ex) {
                // Errors are logged only; the caller gets no failure signal.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Receive MouseMove(X,Y) notification from VIEW.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>

        public void MouseMove(int X, int Y, System.Windows.Forms.MouseButtons _mouseButton) {
            try {
                m_View.getClipListSelectedRows();
                // Computed once for both paths; only the tag path uses its row index.
                DataGridView.HitTestInfo tmp = m_View.ClipListDataGrid.HitTest(X, Y);
                // A held left button means drag; any other state means tag hover.
                if ((_mouseButton & MouseButtons.Left) == MouseButtons.Left) {
                    // Dragging starts only once the pointer leaves the rectangle recorded at mouse
                    // down. Rectangle.Empty means no drag is pending.
                    if (this.m_dragBoxFromMouseDown != Rectangle.Empty &&
                        !m_dragBoxFromMouseDown.Contains(X, Y)) {
                        // The exchange objects are owned by the view when it is a Control, and by
                        // the FormMatrix otherwise.
                        Control Canvas = null;
                        if (m_View is Control)
                            Canvas = (Control)m_View;
                        else
                            Canvas = StaticMatrixFunction.FormMatrix;
                        CExchangeObjects exchangeObjects = new CExchangeObjects(Canvas);
                        CExchangeObject exchangeObject = new CExchangeObject();
                        // The -1 values mark that this object carries an element list instead of a
                        // single clip, index or key.
                        exchangeObject.Type = ExchangeObjectType.PLAYLIST_II_ITEM;
                        exchangeObject.PlayListItem_ClipID = -1;
                        exchangeObject.PlayListItem_Index = -1;
                        exchangeObject.PrimaryKey = -1;
                        // transfert des éléments dans une liste d'objet clip.
                        System.Collections.Generic.List<int> newClipsSelected = new System.Collections.Generic.List<int>();

                        // Uses the rows captured at mouse down, not the current selection, so the
                        // drag matches what was selected when the button went down.
                        for (int i = 0; i < m_rowsIndexFromMouseDown.Count; i++) {
                            newClipsSelected.Add(m_rowsIndexFromMouseDown[i].RowIndex);
                        }

                        if (newClipsSelected.Count > 0) {
                            System.Collections.Generic.List<PlaylistCtrlPlaylistElem> clips = new System.Collections.Generic.List<PlaylistCtrlPlaylistElem>();
                            // Elements are gathered in the order ReorderSelectedItems returns.
                            newClipsSelected = ReorderSelectedItems(newClipsSelected);
                            for (Int32 i = 0; i < newClipsSelected.Count; i++) {
                                // Clones are stored, so the loop reset below does not change the
                                // playlist's own elements.
                                if (!clips.Contains(PlaylistElem[newClipsSelected[i]].Value))
                                    clips.Add((PlaylistCtrlPlaylistElem)PlaylistElem[newClipsSelected[i]].Value.Clone());
                                // For a group header, the following rows with IsInGroupID > 0 are
                                // added. Example: header at 4, members at 5 and 6, row 7 with 0
                                // adds rows 5 and 6.
                                if (PlaylistElem[newClipsSelected[i]].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ELEMTYPE_GROUP) {
                                    for (int j = newClipsSelected[i] + 1; j < PlaylistElem.Count; j++) {
                                        if (PlaylistElem[j].Value.IsInGroupID.Value <= 0)
                                            break;
                                        if (!clips.Contains(PlaylistElem[j].Value))
                                            clips.Add((PlaylistCtrlPlaylistElem)PlaylistElem[j].Value.Clone());
                                    }
                                }
                                // ajout tous les elements de la boucle si necessaire
                                if (PlaylistElem[newClipsSelected[i]].Value.IsFirstElemOfLoop.Value && m_View.ClipListDataGrid.Rows.Count > newClipsSelected[i] + 1 && ! m_View.ClipListDataGrid.Rows[newClipsSelected[i] + 1].Visible) {
                                    for (int j = newClipsSelected[i] + 1; j < PlaylistElem.Count; j++) {
                                        if (PlaylistElem[j].Value.IDLoop.Value != PlaylistElem[newClipsSelected[i]].Value.IDLoop.Value)
                                            break;
                                        if (!clips.Contains(PlaylistElem[j].Value))
                                            clips.Add((PlaylistCtrlPlaylistElem)PlaylistElem[j].Value.Clone());
                                    }
                                }
                            }
                            // Dropped copies leave their loop: IDLoop is nulled and NbRunLoop is
                            // set to 0xFFFF.
                            for (Int32 i = 0; i < clips.Count; i++) {
                                if (!clips[i].IDLoop.IsNull && clips[i].IDLoop.Value > 0) {
                                    // si on en fait un drag alors il faut désactiver la loop.
                                    clips[i].IDLoop.SetToNull();
                                    clips[i].NbRunLoop.Value = 0xFFFF;
                                }
                            }
                            // DragDropFromPlaylistGrid tells the drop target that the source is
                            // this grid.
                            exchangeObject.PlayListItem_item = clips;
                            exchangeObject.DragDropFromPlaylistGrid = true;
                            exchangeObjects.Add(exchangeObject);
                            // Started with every DragDropEffects value allowed, so the target
                            // picks the effect.
                            DragDropManager.CDragDropManager.Instance.DoDragDrop(m_View.ClipListDataGrid, DragDropComponent.PLAYLIST_II, exchangeObjects, DragDropEffects.All);
                        }
                    }
                } else if (m_taglistForm != null &&
                    m_taglistForm.Visible &&
                    m_View.ClipListDataGrid.Columns["Tags"].Visible) {
                    // Tag hover runs only when the tag form exists and is visible and the Tags
                    // column is shown. The work is repeated only when the mouse position differs
                    // from the last recorded hit.
                    int i = 0;
                    if (m_LastPointForMouseMove != m_View.GetMousePosition()) {
                        // The pointer is over a row that has at least one tag. Otherwise the else
                        // branch below hides the window.
                        if (tmp.RowIndex >= 0 && PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags.Count > 0) {
                            // Converts the screen position into grid client coordinates to compare
                            // against column offsets.
                            Point ptclient = m_View.ClipListDataGrid.PointToClient(m_View.GetMousePosition());
                            // w becomes the x offset of the Tags column, before scrolling: the sum
                            // of widths of visible columns displayed to its left.
                            int w = 0;
                            for (i = 0; i < m_View.ClipListDataGrid.Columns.Count; i++) {
                                if (m_View.ClipListDataGrid.Columns[i].Visible && m_View.ClipListDataGrid.Columns[i].DisplayIndex < m_View.ClipListDataGrid.Columns["Tags"].DisplayIndex) {
                                    w += m_View.ClipListDataGrid.Columns[i].Width;
                                }
                            }
                            // freezeNb counts the freeze icon shown when FreezeMode is not NONE.
                            // shiftToAdd counts TRACK, PLLOOP and FREEZE tags, which get no hover
                            // slot of their own.
                            int shiftToAdd = 0;
                            int freezeNb = 0;
                            if (PlaylistItem.PlaylistElems[tmp.RowIndex].Value.FreezeMode.Value != CIPRemoteConstants.ElemFreezeMode.NONE)
                                freezeNb++;
                            for (int l = 0; l < PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags.Count; l++) {
                                if (PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags[l].Value.Command.Value == (int)CIPRemoteConstants.ElemTagInfo.TAGCOMMAND_TRACK
                                    || PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags[l].Value.Command.Value == (int)CIPRemoteConstants.ElemTagInfo.TAGCOMMAND_PLLOOP
                                    || PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags[l].Value.Command.Value == (int)CIPRemoteConstants.ElemTagInfo.TAGCOMMAND_FREEZE)
                                    shiftToAdd++;
                            }
                            CreateTagWindow();
                            // Centres the icons in the column at 29 px each. Example: column 120,
                            // 3 tags, freeze on, one FREEZE tag gives 3+1-1 = 3 icons, 3*29/2 =
                            // 43, so topShift = 60 - 43 = 17.
                            int topShift = (m_View.ClipListDataGrid.Columns["Tags"].Width / 2) - ((PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags.Count + freezeNb - shiftToAdd) * 29 / 2);
                            int start = 0;
                            // Subtracts the horizontal scroll so slots follow the visible column.
                            if (m_View.ScrollValue == 0) {
                                start = topShift + w;
                            } else {
                                start = topShift + w - m_View.ScrollValue;
                            }
                            // Skips the slot taken by the freeze icon.
                            if (freezeNb > 0)
                                start += m_TagSizePixels;
                            // Each hover slot spans m_TagSizePixels, and both ends count as
                            // inside.
                            int stop = start + m_TagSizePixels;
                            List<DataObject<PlaylistTag>> list = new List<DataObject<PlaylistTag>>();
                            bool find = false;
                            // Walks the tags in order, skips the three special commands and moves
                            // one slot per other tag. The first slot that contains the pointer's X
                            // wins.
                            for (i = 0; i < PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags.Count; i++) {
                                if (PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags[i].Value.Command.Value != (int)CIPRemoteConstants.ElemTagInfo.TAGCOMMAND_TRACK
                                    && PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags[i].Value.Command.Value != (int)CIPRemoteConstants.ElemTagInfo.TAGCOMMAND_PLLOOP
                                    && PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags[i].Value.Command.Value != (int)CIPRemoteConstants.ElemTagInfo.TAGCOMMAND_FREEZE) {
                                    if (ptclient.X >= start && ptclient.X <= stop) {
                                        m_IsMouseOverTag = true;
                                        // Storing the position makes the next call at the same
                                        // point do nothing.
                                        m_LastPointForMouseMove = m_View.GetMousePosition();
                                        // The form receives only the tag under the pointer.
                                        list.Add(PlaylistItem.PlaylistElems[tmp.RowIndex].Value.tags[i]);
                                        // When UpdateTagList returns true, the form moves 10 px
                                        // below the pointer. Otherwise it moves only if the parent
                                        // form has moved since the last placement.
                                        if (m_taglistForm.UpdateTagList(PlaylistItem.PlaylistElems[tmp.RowIndex].Value, list, m_PlayerControler, false)) {
                                            m_LastPointForMouseMove.Y += 10;
                                            m_taglistForm.Location = m_LastPointForMouseMove;
                                        } else {
                                            if (m_LastLocationOfView != m_View.ParentForm.Location) {
                                                m_LastLocationOfView = m_View.ParentForm.Location;
                                                m_LastPointForMouseMove.Y += 10;
                                                m_taglistForm.Location = m_LastPointForMouseMove;
                                            }
                                        }
                                        // Keeps the form within the matrix width by shifting it
                                        // left by the overflow plus 10 px. Example: X 1800, width
                                        // 300, matrix 1920 gives an overflow of 180, so X becomes
                                        // 1610.
                                        if (m_taglistForm.Location.X + m_taglistForm.Size.Width > ScreenManager.ScreenManager.GetMatrixSize().Width)
                                            m_taglistForm.Location = new Point(m_taglistForm.Location.X - 10 - (m_taglistForm.Location.X + m_taglistForm.Size.Width - ScreenManager.ScreenManager.GetMatrixSize().Width), m_taglistForm.Location.Y);
                                        // Showing happens on another thread, so this call returns
                                        // at once.
                                        ActiveTagWindow();
                                        find = true;
                                        break;
                                    } else {
                                        start += m_TagSizePixels;
                                        stop = start + m_TagSizePixels;
                                    }
                                }
                            }
                            // No slot was hit. If the pointer had been over a tag, the flag is
                            // cleared, and the window is hidden only when it is visible.
                            if (!find) {
                                if (m_taglistForm.Visible) {
                                    if (m_IsMouseOverTag) {
                                        m_IsMouseOverTag = false;
                                        DesActiveTagWindow();
                                    }
                                } else {
                                    if (m_IsMouseOverTag) {
                                        m_IsMouseOverTag = false;
                                    }
                                }
                            }
                        } else {
                            // The pointer is off any tagged row: same reset as when no slot is
                            // hit.
                            if (m_taglistForm != null) {
                                if (m_taglistForm.Visible) {
                                    Point MousePosition = m_View.GetMousePosition();
                                    if (m_IsMouseOverTag) {
                                        m_IsMouseOverTag = false;
                                        DesActiveTagWindow();
                                    }
                                } else {
                                    if (m_IsMouseOverTag) {
                                        m_IsMouseOverTag = false;
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (System.Exception ex) {
                // Errors are logged only.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// this function proforms whatsever it is in the lockPanel_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
        /// </summary>
        public void lockPanel_MouseMove() {
            try {
                // Drags the whole playlist, identified by its primary key, and only when a
                // playlist with a positive ID is loaded.
                if ((m_PlaylistItem != (PlaylistItem)null) &&
                    (m_PlaylistItem.ID.Value > 0)) {
                    CExchangeObjects exchangeObjects = new CExchangeObjects((Control)m_View);
                    CExchangeObject exchangeObject = new CExchangeObject();
                    exchangeObject.Type = ExchangeObjectType.PLAYLIST_II;
                    exchangeObject.PrimaryKey = m_PlaylistItem.ID.Value;
                    exchangeObjects.Add(exchangeObject);
                    // m_DoDragDropRunning is set before DoDragDrop and cleared after it returns,
                    // so other code can tell a playlist drag is under way.
                    m_DoDragDropRunning = true;
                    DragDropManager.CDragDropManager.Instance.DoDragDrop(m_View as Control, DragDropComponent.PLAYLIST_II, exchangeObjects, DragDropEffects.All);
                    m_DoDragDropRunning = false;
                }
            } catch (System.Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Starts a thread with a 10 KB maximum stack that runs DoActiveTagWindow, then returns
        /// without waiting.
        /// </summary>
        private void ActiveTagWindow() {
            try {
                Thread activeTaglist = new Thread(DoActiveTagWindow, 10 * 1024);
                activeTaglist.Start();
            } catch (System.Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Re-reads m_IsMouseOverTag on the worker thread, so a hover that ended meanwhile shows
        /// nothing. BeginInvoke posts the change to the thread that owns the view, which is
        /// required for changing form visibility. The cast assumes m_View is a UserControl.
        /// </summary>
        private void DoActiveTagWindow() {
            try {
                if (m_IsMouseOverTag) {
                    ((UserControl)m_View).BeginInvoke(new CCShowDelegate.DelegateDo(DisplayTagWindow));
                }
            } catch (System.Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Does nothing when the form is null or already visible.
        /// </summary>
        private void DisplayTagWindow() {
            try {
                if (m_taglistForm != null) {
                    if (!m_taglistForm.Visible) {
                        m_taglistForm.Visible = true;
                    }
                }
            } catch (System.Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reuses the existing TagList and builds a new one only when none exists or it was
        /// disposed, so its position and state persist between hovers.
        /// </summary>
        private void CreateTagWindow() {
            try {
                if (m_taglistForm == null || m_taglistForm.IsDisposed) {
                    m_taglistForm = new TagList();
                }
            } catch (System.Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs DoDesActiveTagWindow on a thread with a 10 KB maximum stack, in the same way
        /// ActiveTagWindow shows the window.
        /// </summary>
        private void DesActiveTagWindow() {
            try {
                Thread desActiveTaglist = new Thread(DoDesActiveTagWindow, 10 * 1024);
                desActiveTaglist.Start();
            } catch (System.Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
