/*
 * Replaces or inserts playlist clips chosen from modal dialogs, fills the view's linked-clip menu
 * from a database query, and starts clipboard pastes on a worker thread. The replace and insert
 * paths place a dialog next to the view's form and read the selected row. They copy group and
 * sequence membership from nearby rows, then pass the element with its gang GUID correspondences
 * to m_PlaylistsXT or InsertAssetItem. Replace opens a pending ticket with UInt32.MaxValue before
 * any change, and its finally block releases that ticket and runs the queued operations even after
 * a logged exception. Exceptions are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MonitoringManager;
using IpdDataObject;
using CLog = Log.CLog;
using UserManager;
using MetadataManager;
using System.Data.SqlClient;
using RenlaNix;
using XFileManager ;
using RemoteManager ;
using CIpRemoteDb;
using PlayerControler;
using MagicManager;
using System.Data;
using CIpRemoteCom ;
using VirtuelPlaylistElemManager;
using ScreenManager;
using ErrorManager;
using MacroCommandes;
using System.Threading;
using DragDropManager;
using UndoManager;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        /// <summary>
        /// Swaps the selected row's clip for _ClipID in three steps under one action GUID. It
        /// inserts a clone that has a fresh GUID and the new asset item, removes the original only
        /// if the insert succeeds, and queues commands that turn the clone's GUID back into the
        /// original's. The trims of the old element are carried over as offsets from the new
        /// asset's protect bounds.
        /// </summary>
        internal void ReplacebyLinkedClip(string _text, int _ClipID)
        {
            // The same guidAction goes to the insert, the removal and the GUID-update commands, so
            // all three carry one action identifier.
            Guid guidAction = Guid.NewGuid();
            int GroupSetID = 0;
            ReplaceLinkedClip LinkedClipDialog = null;
            try
            {
                LinkedClipDialog = new ReplaceLinkedClip(_text);
                LinkedClipDialog.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(LinkedClipDialog, ((Control)m_View).FindForm());
                DialogResult dialogExitReason = LinkedClipDialog.ShowDialog((Control)m_View);

                if (dialogExitReason == DialogResult.OK)
                {
                    // The UInt32.MaxValue ticket stays pending until the finally block calls
                    // TreatOperationSucceed with the same value, and that call happens only when
                    // MainPlaylist is not null.
                    m_PlaylistsXT.AddTicketOpPending(UInt32.MaxValue, "UpdatePlaylist");
                    int RowIndex = m_View.getClipListSelectedRow();

                    bool IsSequence = false;
                    int SequenceId = 0;
                    // If the element may not be modified, the else branch shows an error on the
                    // parent form. Nothing is queued except the ticket, which the finally block
                    // still releases.
                    if (isModificationAllowed(PlaylistElem[RowIndex].Value))
                    {
                        if ( (RowIndex != -1 )&& RowIndex < m_PlaylistItem.PlaylistElems.Count)
                        {
                            // A positive IsInGroupID makes the new element join the same group.
                            // Otherwise GroupSetID stays 0.
                            if (PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value > 0)
                            {
                                GroupSetID = PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value;
                            }
                            else if ((m_View.m_HightLightTracker.InsertToPosition < PlaylistItem.PlaylistElems.Count) && (PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value > 0))
                            {
                                GroupSetID = PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value;
                            }

                            // A positive IDLoop marks the row as part of a sequence, and its id is
                            // passed on so the replacement stays in that loop.
                            if (PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value > 0)
                            {
                                IsSequence = true;
                                SequenceId = (int)PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value;
                            }
                            else if ((m_View.m_HightLightTracker.InsertToPosition < PlaylistItem.PlaylistElems.Count) && PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value > 0)
                            {
                                IsSequence = true;
                                SequenceId = (int)PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value;
                            }
                        }
                        // The original GUID is captured before cloning because the clone gets a
                        // new GUID, while the final GUID-update command must restore this value.
                        Guid GuidOriginal = new Guid();
                        GuidOriginal = PlaylistElem[RowIndex].Value.ElemGuid.Value;
                        Dictionary<int, Guid> CorrespondingGuidForPlaylist = new Dictionary<int, Guid>();
                        // The correspondence dictionary is built from the current row and its
                        // GUID. It is then used both as the insert target and as both arguments of
                        // the removal.
                        CorrespondingGuidForPlaylist = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, RowIndex, PlaylistElem[RowIndex].Value.ElemGuid.Value);

                        // Working on a clone keeps every other property of the original element,
                        // such as group, loop and timing fields, while only GUID, asset item and
                        // ID are replaced.
                        PlaylistCtrlPlaylistElem playlistElemToModify = (PlaylistCtrlPlaylistElem)PlaylistElem[RowIndex].Value.Clone();
                        playlistElemToModify.ElemGuid.Value = Guid.NewGuid();
                        playlistElemToModify.AssetItemID.Value = _ClipID;
                        playlistElemToModify.ID.Value = -1;
                        // set guid and asset id

                        // set borne and tc
                        // time line are in frame (for full material), it is not compatible with tc (for material partial)
                        // so I keep delta value to apply asset borne
                        Int32 ddeltaVideoIn = (Int32)(PlaylistElem[RowIndex].Value.VideoTCInLTC.Value - PlaylistElem[RowIndex].Value.LimitInLTC.Value);
                        // Each delta is how far the old in or out point sat inside its asset
                        // limits. For example, LimitInLTC 1000 with VideoTCInLTC 1250 gives 250,
                        // and LimitOutLTC 9000 with VideoTCOutLTC 8500 gives 500.
                        Int32 ddeltaVideoOut = (Int32)(PlaylistElem[RowIndex].Value.LimitOutLTC.Value - PlaylistElem[RowIndex].Value.VideoTCOutLTC.Value);
                        Int32 ddeltaAudioIn = (Int32)(PlaylistElem[RowIndex].Value.AudioTCInLTC.Value - PlaylistElem[RowIndex].Value.LimitInLTC.Value);
                        Int32 ddeltaAudioOut = (Int32)(PlaylistElem[RowIndex].Value.LimitOutLTC.Value - PlaylistElem[RowIndex].Value.AudioTCOutLTC.Value);
                        // The new asset's ProtectIn and ProtectOut become the base for the new
                        // bounds. Using the deltas above with ProtectIn 5000 and ProtectOut 20000
                        // gives VideoBorneIn 5250 and VideoBorneOut 19500.
                        PlaylistCtrlPlaylistElem Asset = LoadClipInfoInElemPls(_ClipID, m_PlaylistItem);
                        playlistElemToModify.AudioBorneIn.Value = (UInt32)(Asset.ProtectIn.Value + ddeltaAudioIn);
                        playlistElemToModify.AudioBorneOut.Value = (UInt32)(Asset.ProtectOut.Value - ddeltaAudioOut);
                        playlistElemToModify.VideoBorneIn.Value = (UInt32)(Asset.ProtectIn.Value + ddeltaVideoIn);
                        playlistElemToModify.VideoBorneOut.Value = (UInt32)(Asset.ProtectOut.Value - ddeltaVideoOut);


                        // The count of 2 is set just before the two element operations that
                        // follow, the insert and the removal.
                        m_PlaylistsXT.SetNbElemToUpdateLinkedPlaylistXT(2);

                        // The original is removed only when InsertElemPlaylist returns true, so a
                        // failed insert leaves the original row as it was.
                        if (m_PlaylistsXT.InsertElemPlaylist(playlistElemToModify, CorrespondingGuidForPlaylist, GroupSetID, IsSequence, SequenceId, true, guidAction, true, CIPRemoteConstants.ActionRestoreForElemPlaylist.DoForward))
                        {
                            // remove original asset
                            m_PlaylistsXT.RemoveAssetItem(CorrespondingGuidForPlaylist, CorrespondingGuidForPlaylist, guidAction, true);
                        }

                        // The duplicate differs from the inserted element only by carrying
                        // GuidOriginal. BuildUpdateGuidCommand therefore describes a change from
                        // the new GUID to the old one.
                        PlaylistCtrlPlaylistElem playlistElemToModifyDuplicate = (PlaylistCtrlPlaylistElem)playlistElemToModify.Clone();
                        playlistElemToModifyDuplicate.ElemGuid.Value = GuidOriginal;
                        List<UpdateGuidCommand> ListUpdateGuidCommand = m_PlaylistsXT.BuildUpdateGuidCommand(playlistElemToModify, playlistElemToModifyDuplicate, guidAction);
                        for (int i = 0; i < ListUpdateGuidCommand.Count; i++)
                        {
                            // Each command is queued on the playlist object it names rather than
                            // run here. They run through ExecutePendingOperations in the finally
                            // block, after the ticket is released.
                            ListUpdateGuidCommand[i].PlaylistXT.AddPendingOperation(ListUpdateGuidCommand[i]);
                        }

                    }
                    else
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TENSECBEFLIVE");
                    }
                }

            }
            catch (System.Exception E)
            {
                // After logging, control still reaches the finally block, so the ticket, the queue
                // and the dialog are handled even when a step above throws.
                Log.CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    // This inner try keeps a failure while releasing the ticket or running the
                    // queue from skipping the dialog disposal and ActivateView below.
                    try
                    {
                        if (m_PlaylistsXT.MainPlaylist != null)
                        {
                            m_PlaylistsXT.TreatOperationSucceed(UInt32.MaxValue);
                        }
                        m_PlaylistsXT.ExecutePendingOperations();
                    }
                    catch (System.Exception E)
                    {
                        Log.CLog.Log.AddException(m_LogType, E);
                    }

                    if (LinkedClipDialog != null)
                    {
                        LinkedClipDialog.Dispose();
                        LinkedClipDialog = null;
                    }

                    ActivateView();
                }
                catch (System.Exception E)
                {
                    Log.CLog.Log.AddException(m_LogType, E);
                }
            }
        }

        /// <summary>
        /// Inserts _ClipID before or after the selected row, depending on the dialog's
        /// InsertModeAfter flag. Group and sequence membership come from the neighbouring rows.
        /// Unlike replace, it opens no ticket and runs no pending queue here.
        /// </summary>
        internal void InsertLinkedClip(int _ClipID)
        {
            InsertLinkedClip LinkedClipDialog = null;

            try
            {

                LinkedClipDialog = new InsertLinkedClip();
                int GroupSetID = 0;
                bool IsSequence = false;
                int SequenceId = 0;

                LinkedClipDialog.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(LinkedClipDialog, ((Control)m_View).FindForm());
                DialogResult dialogExitReason = LinkedClipDialog.ShowDialog((Control)m_View);

                if (dialogExitReason == DialogResult.OK)
                {
                    int RowIndex = m_View.getClipListSelectedRow();
                    if (LinkedClipDialog.InsertModeAfter)
                    {
                        // When inserting after row 3, RowIndex becomes 4. Row 4 is the element the
                        // new clip will sit in front of.
                        RowIndex++;
                    }

                    Dictionary<int, Guid> CorrespondingGuidForPlaylist = new Dictionary<int, Guid>();
                    // RowIndex equals Count when inserting after the last row. Correspondences are
                    // then computed with -1 and Guid.Empty, because no element exists at that
                    // position.
                    if (RowIndex < m_PlaylistItem.PlaylistElems.Count)
                    {
                        CorrespondingGuidForPlaylist = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, RowIndex, PlaylistItem.PlaylistElems[RowIndex].Value.ElemGuid.Value);
                    }
                    else
                    {
                        CorrespondingGuidForPlaylist = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                    }

                    // This uses the same inheritance as replace, but reads from the element at the
                    // insertion position, the one that will follow the new clip.
                    if ((RowIndex != -1 )&& RowIndex < m_PlaylistItem.PlaylistElems.Count)
                    {
                        if (PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value > 0)
                        {
                            GroupSetID = PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value;
                        }
                        else if ((m_View.m_HightLightTracker.InsertToPosition < PlaylistItem.PlaylistElems.Count) && (PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value > 0))
                        {
                            GroupSetID = PlaylistItem.PlaylistElems[RowIndex].Value.IsInGroupID.Value;
                        }

                        if (PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value > 0)
                        {
                            IsSequence = true;
                            SequenceId = (int)PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value;
                        }
                        else if ((m_View.m_HightLightTracker.InsertToPosition < PlaylistItem.PlaylistElems.Count) && PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value > 0)
                        {
                            IsSequence = true;
                            SequenceId = (int)PlaylistItem.PlaylistElems[RowIndex].Value.IDLoop.Value;
                        }
                    }
                    // For insert-after, the selected row (RowIndex - 1) overrides the group and
                    // sequence when its values are positive. A clip inserted after a grouped
                    // element therefore joins that group even when the next element is not
                    // grouped.
                    if (RowIndex > 0 && LinkedClipDialog.InsertModeAfter && RowIndex <= m_PlaylistItem.PlaylistElems.Count && PlaylistItem.PlaylistElems[RowIndex - 1].Value.IsInGroupID.Value > 0)
                    {
                        GroupSetID = PlaylistItem.PlaylistElems[RowIndex - 1].Value.IsInGroupID.Value;
                    }
                    if (RowIndex > 0 && LinkedClipDialog.InsertModeAfter && RowIndex <= m_PlaylistItem.PlaylistElems.Count && PlaylistItem.PlaylistElems[RowIndex - 1].Value.IDLoop.Value > 0)
                    {
                        IsSequence = true;
                        SequenceId = (int)PlaylistItem.PlaylistElems[RowIndex - 1].Value.IDLoop.Value;
                    }
                    // A fresh GUID is created as the action identifier, since no other operation
                    // in this method has to share it.
                    InsertAssetItem(_ClipID, CorrespondingGuidForPlaylist, GroupSetID, IsSequence, SequenceId, Guid.NewGuid(), CIPRemoteConstants.ActionRestoreForElemPlaylist.DoForward);
                }


                
            }
            catch (System.Exception E)
            {
                Log.CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    // The dialog is disposed in finally, so it is released whether the user
                    // cancelled, confirmed or an exception was logged.
                    if (LinkedClipDialog != null)
                    {
                        LinkedClipDialog.Dispose();
                        LinkedClipDialog = null;
                    }

                    ActivateView();
                }
                catch (System.Exception E)
                {
                    Log.CLog.Log.AddException(m_LogType, E);
                }
            }
        }

        /// <summary>
        /// Rebuilds the view's linked-clip menu. Its entries are the other asset items in the same
        /// multi-storage list as the selected element, with the same Type as its clip, online and
        /// not in destination storage mode. They are ordered by MSListPos.
        /// </summary>
        public void GetLinkedClip()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetLinkedClip", m_LogType);
                int RowIndex = m_View.getClipListSelectedRow();

                // The menu is cleared before the connection check, so a failed connection or an
                // early return leaves it empty.
                m_View.ClearLinkedClips();

                if (db.Status == CIPRemoteConstants.ConnectionStatus.eConnected)
                {

                    // This return runs inside the try block, so the finally block still destroys
                    // the database object.
                    if (PlaylistElem == null || RowIndex == -1 || PlaylistElem[RowIndex] == null) return;

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode;

                    int AssetId = PlaylistElem[RowIndex].Value.AssetID.Value;
                    int ClipId = PlaylistElem[RowIndex].Value.AssetItemID.Value;
                    string no_locator = "";
                    string source_louth_id = "";
                    // Parameters are bound in order: @1 is the selected AssetId, @2 its
                    // AssetItemID, and @3 the destination storage mode byte that is excluded.
                    string MainlStorage = "select AssetItem.LsmSerialNum,AssetItem.ID,AssetItem.Camera,AssetItem.Name,Storage.NumUser,AssetItem.LsmID, Storage.Name, AssetItem.SourceLouthID, AssetItem.Type ";
                    MainlStorage += "from Asset,AssetItem,Storage where Asset.MSListID in ";
                    MainlStorage += "(SELECT Asset.MSListID FROM Asset WHERE Asset.ID = @1) AND Asset.ID = AssetItem.AssetID AND  Storage.ID = AssetItem.StorageID";
                    MainlStorage += " AND AssetItem.Type in  (Select Type from AssetItem where ID = @2) AND AssetItem.Online = " + CIPRemoteConstants.OnlineStatus.Available +
                    " AND AssetItem.Mode != @3 and Asset.MSListID IS NOT NULL and Asset.MSListID != 0 and AssetItem.ProtectIn IS NOT NULL ";
                    // A further filter from UserManager.AssetItemClause is appended before ORDER
                    // BY, so it limits which rows reach the menu.
                    MainlStorage = MainlStorage + " AND " + UserManager.AssetItemClause;
                    MainlStorage += " ORDER BY Asset.MSListPos";

                    returnCode = db.Select(ref reader, MainlStorage, AssetId, ClipId, (byte)CIPRemoteConstants.StorageMode.Destination);
                    if (returnCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        int index = 0;
                        bool bFind = false;

                        // Column positions follow the select list: 1 ID, 2 Camera, 3 Name, 4
                        // NumUser, 5 LsmID, 6 Storage.Name, 7 SourceLouthID.
                        while (reader.Read())
                        {
                            int id = 0;
                            string camera = "";
                            string name = "";
                            short louth_id = 0;
                            short nbuser = 0;
                            char c;
                            reader.GetByte(8);
                            id = reader.GetInt32(1);
                            name = reader.GetString(3).Trim();
                            camera = "";

                            // Per-row defaults apply when a column is NULL: louth_id 0, camera
                            // letter 'Z' and nbuser 0.
                            louth_id = 0; nbuser = 0; c = 'Z';
                            if (!reader.IsDBNull(5)) louth_id = reader.GetInt16(5);
                            if (!reader.IsDBNull(2)) c = Convert.ToChar(reader.GetString(2).Trim()[0]);
                            if (!reader.IsDBNull(4)) nbuser = Convert.ToInt16(reader.GetByte(4));
                            // source_louth_id is declared outside the loop and reset for each row.
                            // A row whose column 7 is NULL therefore gets an empty value.
                            source_louth_id = "";
                            if (!reader.IsDBNull(7)) source_louth_id = reader.GetString(7);
                            // For example, nbuser 3 and storage "SRV" give "03_SRV_REC" followed
                            // by the camera from GetCamFromClipLouthID. With louth_id 12 and
                            // letter 'B', the label starts "12B/03", then " - " and the name, then
                            // the locator in parentheses.
                            no_locator = nbuser.ToString ("00") + "_" + reader.GetString(6).Trim();
                            no_locator += "_REC" + GetCamFromClipLouthID(source_louth_id);
                            camera = louth_id.ToString() + c.ToString() + "/" + nbuser.ToString("00");

                            if (name.Length > 0) camera = camera + " - " + name;
                            if (no_locator.Length > 0) camera = camera + " (" + no_locator.Trim() + ")";

                            // The clip already used by the selected row is left out. The index
                            // counts only the items actually added, so menu positions stay
                            // contiguous.
                            if (PlaylistElem[RowIndex].Value.AssetItemID.Value != id)
                            {
                                bFind = true;
                                m_View.AddItemToLinkedClipMenu(id, camera, index);
                                index++;
                            }
                        }
                        reader.Close();
                        reader = null;

                        // If no other clip was found, a single placeholder entry with id 0 is
                        // added so the menu is never empty after a successful query.
                        if (!bFind)
                        {
                            m_View.AddItemToLinkedClipMenu(0, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NO_LINKED_CLIP"), 0);
                        }
                    }
                    else
                    {
                        // A non-OK return code is only logged, and the menu stays cleared.
                        CLog.Log.AddError(m_LogType, "frmVDR : getLinkedClip , Error in m_ipdconnection.pIpRemoteDb"
                            + db.ToString() + ".FreeSelect(" + MainlStorage + ") Error : " + returnCode.ToString());
                    }
                }
            }
            catch (System.Exception E)
            {
                Log.CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    // Setting reader to null after the normal Close above means this block closes
                    // the reader only when the loop exited through an exception.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception E)
                {
                    Log.CLog.Log.AddException(m_LogType, E);
                }
            }
        }

        /// <summary>
        /// Returns right away if another operation is in progress. Otherwise it reads the clipboard
        /// data and leaves the actual pasting to thPaste on a new thread, which this method does
        /// not wait for.
        /// </summary>
        internal void Paste()
        {
            Guid guidAction = Guid.NewGuid();
            try
            {
                if (OperationInProgress()) return;

                int RowIndex = m_View.getClipListSelectedRow();

                System.Windows.Forms.IDataObject d = Clipboard.GetDataObject();
                // The first format on the clipboard is assumed to hold a list of playlist
                // elements. Any other content makes the cast throw, and the exception is logged
                // below.
                List<PlaylistCtrlPlaylistElem> dataToPaste = (List<PlaylistCtrlPlaylistElem>)d.GetData(d.GetFormats()[0]);

                // The row and the list are read here on the calling thread. Only those values are
                // passed to the worker, since Windows Forms clipboard access needs an STA thread
                // and a new Thread is not one by default.
                ThreadPasteObject ThreadOpject = new ThreadPasteObject(RowIndex, dataToPaste);
                Thread ThreadPasteID = new Thread(thPaste);
                ThreadPasteID.Start(ThreadOpject);
                
            }
            catch (System.Exception E)
            {
                Log.CLog.Log.AddException(m_LogType, E);
            }
        }
    }

}
