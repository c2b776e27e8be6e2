/*
 * Updates the comment elements of the playlist and groups the rows the user has selected. Both
 * UpdateCommentAPI overloads look up an element by Guid in m_PlaylistItem.PlaylistElems. Each
 * accepts the element only when it is a comment, passes the change to the matching UpdateComment
 * overload, and wraps the work in a pending ticket on m_PlaylistsXT that is released in finally.
 * Group reads the selection from m_View and adds the hidden members of collapsed loops. It then
 * asks for a name and colors through an InsertComment dialog, and either edits the single selected
 * group or builds a new group across every playlist that GangManager maps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using System.Drawing;
using RenlaNix;
using CLog = Log.CLog;
using VideoPanel;
using BinManager;
using ScreenManager;
using VirtuelPlaylistElemManager;
using Settings;
using MacroCommandes;
using UserManager;
using MonitoringManager;
using TimeLineObjects;
using MagicManager;

namespace PlaylistControler
{
	public partial class CPlaylistControler : IMonitorable,PlayerControler.IChannelView
	{
		#region API Functions

        /// <summary>
        /// Returns true only when the Guid names a comment element and UpdateComment reports
        /// success; otherwise _Error explains why, except for Guid.Empty or a thrown exception,
        /// where it may stay empty.
        /// </summary>
        public bool UpdateCommentAPI(Guid _PlaylistElem, string _Comment, Color _ForegroundColor, Color _BackgroundColor, out string _Error)
        {
            // Stays false on every failure path, including exceptions, which are logged and not
            // rethrown, so callers only ever see a false result.
            bool updated = false;
            PlaylistCtrlPlaylistElem playlistElem = null;
            // The out parameter is assigned up front because the empty value is tested later to
            // tell "not found" apart from "wrong type".
            _Error = string.Empty;
            try
            {
                // Acquire ticket
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdateCommentAPI");

                // For Guid.Empty the search is skipped entirely, so the method returns false with
                // an empty _Error.
                if (_PlaylistElem != Guid.Empty)
                {
                    // Search for the playlist element
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && playlistElem == null; i++)
                    {
                        // A Guid match that is not a comment leaves playlistElem null, so the scan
                        // keeps going; only a comment match ends the loop early.
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElem)
                        {
                            if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elemPlsType_Comment)
                            {
                                playlistElem = m_PlaylistItem.PlaylistElems[i].Value;
                            }
                            else
                            {
                                // The element kind is tested in a fixed order: group, then the
                                // black clip flag, then the virtual clip flag, else plain clip; an
                                // element flagged both black and virtual reports "black clip.".
                                _Error = "The element is not a comment, he is a ";
                                if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elemPlsType_Group)
                                {
                                    _Error += "group.";
                                }
                                else
                                    if (m_PlaylistItem.PlaylistElems[i].Value.IsBlackClip.Value)
                                    {
                                        _Error += "black clip.";
                                    }
                                    else
                                        if (m_PlaylistItem.PlaylistElems[i].Value.IsVirtualClip.Value)
                                        {
                                            _Error += "virtual clip.";
                                        }
                                        else
                                        {
                                            _Error += "clip.";
                                        }
                            }
                        }
                    }

                    // Update element
                    if (playlistElem != null)
                    {
                        // This step runs only for a found comment; a false result from
                        // UpdateComment turns into the generic message below.
                        updated = UpdateComment(playlistElem, _Comment, _ForegroundColor, _BackgroundColor);
                        if (!updated)
                        {
                            _Error = "Internal error";
                        }
                    }
                    else if (_Error == string.Empty)
                    {
                        // This line is reached only when no element carried the Guid, since a type
                        // mismatch has already filled _Error.
                        _Error = "Element not found in the playlist.";
                    }
                }
            }
            catch (Exception Ex)
            {
                // The exception is swallowed here; the ticket is still released in finally and the
                // caller gets false.
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // Releasing the ticket has its own try so a failure here is only logged and cannot
                // mask the result.
                try
                {
                    // Release ticket
                    if ((m_PlaylistsXT != null) && (m_PlaylistsXT.MainPlaylist != null))
                    {
                        // The same uint.MaxValue key used to add the pending ticket is reported as
                        // succeeded, whether or not the update happened.
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return updated;
        }

        /// <summary>
        /// Follows the same lookup, error text and ticket handling as the shorter overload, and
        /// also forwards the third-party ID and six custom fields to the matching UpdateComment
        /// overload.
        /// </summary>
        public bool UpdateCommentAPI(Guid _PlaylistElem, string _Comment, Color _ForegroundColor, Color _BackgroundColor, 
            string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6, out string _Error)
        {
            bool updated = false;
            _Error = string.Empty;
            PlaylistCtrlPlaylistElem playlistElem = null;
            try
            {
                // Acquire ticket
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdateCommentAPI");

                if (_PlaylistElem != Guid.Empty)
                {
                    // Search for the playlist element
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && playlistElem == null; i++)
                    {
                        if (m_PlaylistItem.PlaylistElems[i].Value.Guid.Value == _PlaylistElem)
                        {
                            if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elemPlsType_Comment)
                            {
                                playlistElem = m_PlaylistItem.PlaylistElems[i].Value;
                            }
                            else
                            {
                                // The message is built in the same order as the other overload:
                                // group, black clip, virtual clip, then clip.
                                _Error = "The element is not a comment, he is a ";
                                if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elemPlsType_Group)
                                {
                                    _Error += "group.";
                                }
                                else
                                    if (m_PlaylistItem.PlaylistElems[i].Value.IsBlackClip.Value)
                                    {
                                        _Error += "black clip.";
                                    }
                                    else
                                        if (m_PlaylistItem.PlaylistElems[i].Value.IsVirtualClip.Value)
                                        {
                                            _Error += "virtual clip.";
                                        }
                                        else
                                        {
                                            _Error += "clip.";
                                        }
                            }
                        }
                    }

                    // Update element
                    if (playlistElem != null)
                    {
                        // Only the argument list differs from the other overload; a false return
                        // is again reported as an internal error.
                        updated = UpdateComment(playlistElem, _Comment, _ForegroundColor, _BackgroundColor
                            , _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
                        if (!updated)
                        {
                            _Error = "Internal error";
                        }
                    }
                    else if (_Error == string.Empty)
                    {
                        _Error = "Element not found in the playlist.";
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    // Release ticket
                    if ((m_PlaylistsXT != null) && (m_PlaylistsXT.MainPlaylist != null))
                    {
                        // Releases the ticket taken under the same uint.MaxValue key at the start
                        // of this call.
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return updated;
        }

		#endregion

        #region Insert&group
        /// <summary>
        /// Runs the whole group flow on the UI thread with a modal dialog; nothing is changed
        /// unless the user confirms with OK.
        /// </summary>
        internal void Group()
        {
            // Declared outside the try so the finally block can dispose the dialog on every exit
            // path.
            InsertComment insertComment = null;
            // Generate intragang UID
            Guid uidIntraGang = Guid.NewGuid();

            try
            {
                // Lock if operation in progress
                if (OperationInProgress())
                {
                    // Returning here still runs the finally block, so ActivateView is called even
                    // when the call is refused.
                    return;
                }

                // Get selected rows (and loop elements if all elements in the loop are selected)
                List<int> selectedIndexes = ReorderSelectedItems(m_View.getClipListSelectedRows());

                // Get Real selected rows (and doesn't take loop if the loop element is not the first one...)
                int tmp_index;
                // Count is read again on each pass, so indexes appended inside the loop are
                // visited too; the test matches a visible loop row whose next row exists and is
                // hidden, which is a collapsed loop.
                for (tmp_index = 0; tmp_index < selectedIndexes.Count; tmp_index++)
                {
                    if (PlaylistElem[selectedIndexes[tmp_index]].Value.IDLoop.Value > 0
                        && m_View.ClipListDataGrid.Rows[selectedIndexes[tmp_index]].Visible == true
                        && (m_View.ClipListDataGrid.Rows.Count > selectedIndexes[tmp_index] + 1)
                        && m_View.ClipListDataGrid.Rows[selectedIndexes[tmp_index] + 1].Visible == false)
                    {
                        // Groups are never expanded; for other rows the following elements that
                        // share its IDLoop are added until the first element with a different
                        // IDLoop. For example, if row 4 has IDLoop 2, rows 5 and 6 also have 2 and
                        // row 7 has 0, then rows 5 and 6 are added. IpdPosition is used as the row
                        // index.
                        if (PlaylistElem[selectedIndexes[tmp_index]].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.elemPlsType_Group)
                        {
                            for (int pos = selectedIndexes[tmp_index] + 1; pos < PlaylistElem.Count; pos++)
                            {
                                if (PlaylistElem[pos].Value.IDLoop.Value == PlaylistElem[selectedIndexes[tmp_index]].Value.IDLoop.Value
                                    && !selectedIndexes.Contains((int)PlaylistElem[pos].Value.IpdPosition.Value))
                                {
                                    selectedIndexes.Add((int)PlaylistElem[pos].Value.IpdPosition.Value);
                                }
                                else if (PlaylistElem[pos].Value.IDLoop.Value != PlaylistElem[selectedIndexes[tmp_index]].Value.IDLoop.Value)
                                    break;
                            }
                        }
                    }
                }

                // The appended loop members go back through ReorderSelectedItems so they are
                // handled the same way as the original selection.
                selectedIndexes = ReorderSelectedItems(selectedIndexes);

                // A fresh element is used when a new group is created; it is replaced by a clone
                // when a single existing group is being edited.
                PlaylistCtrlPlaylistElem newClip = new PlaylistCtrlPlaylistElem();    // Becomes the new group or the comment become a group.
                Color selectedForeColor = new Color();     // Color for the comment or the group
                Color selectedBckColor = new Color();      // Color for the comment or the group
                // The default colors for the dialog come from the user settings for inserted
                // comments.
                UserManager.GetUserSetting(CSettingInfo.SettingsID.UserPlaylistInsertCommentForeColor, ref selectedForeColor);
                UserManager.GetUserSetting(CSettingInfo.SettingsID.UserPlaylistInsertCommentBackColor, ref selectedBckColor);

                // When VerifyifGroupSelected returns true the method stops without opening the
                // dialog; finally still runs.
                if (VerifyifGroupSelected(selectedIndexes, uidIntraGang))
                { return; }

                string lastGroupComment = "";
                // The dialog title defaults to the insert-group text and becomes the edit-group
                // text for a single selected group.
                string title = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERT_GROUP");
                // If only one group selected, taking this group for edition
                if (selectedIndexes.Count == 1 && PlaylistElem[selectedIndexes[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elemPlsType_Group)
                {
                    // Take the color of the group selected
                    selectedForeColor = Color.FromArgb(PlaylistElem[selectedIndexes[0]].Value.ForeColor_R.Value, PlaylistElem[selectedIndexes[0]].Value.ForeColor_G.Value, PlaylistElem[selectedIndexes[0]].Value.ForeColor_B.Value);
                    // Color.FromArgb with three arguments gives a fully opaque color built from
                    // the stored channels.
                    selectedBckColor = Color.FromArgb(PlaylistElem[selectedIndexes[0]].Value.BackColor_R.Value, PlaylistElem[selectedIndexes[0]].Value.BackColor_G.Value, PlaylistElem[selectedIndexes[0]].Value.BackColor_B.Value);

                    // The clone has all change flags cleared, then only ID is flagged before the
                    // dialog values are written into it.
                    newClip = (PlaylistCtrlPlaylistElem)PlaylistElem[selectedIndexes[0]].Value.Clone();
                    newClip.ResetAllWasChanged();
                    newClip.ID.WasChanged = true;
                    title = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EDITGROUP");
                    // The current group name is shown in the dialog so the user edits it rather
                    // than typing it again.
                    lastGroupComment = (string)PlaylistElem[selectedIndexes[0]].Value.Comment;
                }

                // Open the form for create a new Iso element as a group
                insertComment = new InsertComment(title, lastGroupComment, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GROUP_NAME"), selectedForeColor, selectedBckColor);
                // Manual start position lets SetFormLocation place the dialog relative to the view
                // without the form overriding it.
                insertComment.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(insertComment, (Control)m_View);
                // ShowDialog blocks until the dialog closes, with the view as owner.
                DialogResult result = insertComment.ShowDialog((Control)m_View);
                if (result == DialogResult.OK)
                {
                    // Only OK applies the name and colors; any other result leaves the playlist
                    // unchanged.
                    newClip.Comment.Value = insertComment.Comment;
                    newClip.ForeColor_R.Value = insertComment.SelectedForeColor.R;
                    newClip.ForeColor_G.Value = insertComment.SelectedForeColor.G;
                    newClip.ForeColor_B.Value = insertComment.SelectedForeColor.B;
                    newClip.BackColor_R.Value = insertComment.SelectedBckColor.R;
                    newClip.BackColor_G.Value = insertComment.SelectedBckColor.G;
                    newClip.BackColor_B.Value = insertComment.SelectedBckColor.B;

                    // The element have to have LoopMode property
                    if (!PlaylistElem[selectedIndexes[0]].Value.IDLoop.IsNull && PlaylistElem[selectedIndexes[0]].Value.IDLoop.Value > 0
                    && !PlaylistElem[selectedIndexes[0]].Value.IsFirstElemOfLoop.Value)
                    {
                        // The new group takes the loop ID and run count only when the first
                        // selected element is inside a loop but is not its first element; for
                        // example, a selection that starts at the second element of loop 3 puts
                        // the group in loop 3.
                        newClip.IDLoop.Value = PlaylistElem[selectedIndexes[0]].Value.IDLoop.Value;
                        newClip.NbRunLoop.Value = PlaylistElem[selectedIndexes[0]].Value.NbRunLoop.Value;
                    }

                    // This repeats the single-group test from above to choose between editing that
                    // group and creating a new one.
                    if (selectedIndexes.Count == 1 && PlaylistElem[selectedIndexes[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elemPlsType_Group)
                    {
                        // Both the edited clone and the original element are passed, together with
                        // the intra-gang UID made at the start of the call.
                        m_PlaylistsXT.UpdateComment(newClip, PlaylistElem[selectedIndexes[0]].Value, uidIntraGang);
                    }
                    else
                    {
                        // The element type is set to group only on the create path; the edit path
                        // keeps the type of the clone.
                        newClip.ElemType.Value = CIPRemoteConstants.ElemPlsType.elemPlsType_Group;                        
                        // The range to group runs from the ElemGuid of the first selected index to
                        // the ElemGuid of the last one.
                        Guid selectedStartGuid = PlaylistElem[selectedIndexes[0]].Value.ElemGuid.Value;
                        Guid selectedEndGuid = PlaylistElem[selectedIndexes[selectedIndexes.Count - 1]].Value.ElemGuid.Value;
                        // Each bound is turned into a dictionary of matching Guids for all
                        // playlists, so the same range can be grouped in each of them.
                        Dictionary<int, Guid> selectedStartGuidPln = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, selectedStartGuid);
                        Dictionary<int, Guid> selectedEndGuidPln = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, selectedEndGuid);
                        // The same uidIntraGang is used here and in VerifyifGroupSelected within a
                        // single call.
                        m_PlaylistsXT.Group(selectedStartGuidPln, selectedEndGuidPln, newClip, uidIntraGang);
                    }
                }
            }
            catch (Exception xc)
            {
                CLog.Log.AddException(m_LogType, xc);
            }
            finally
            {
                // Cleanup has its own try so a failure while disposing or reactivating is only
                // logged.
                try
                {
                    if (insertComment != null)
                    {
                        // The dialog is disposed explicitly because ShowDialog does not dispose a
                        // form when it closes.
                        insertComment.Dispose();
                        insertComment = null;
                    }
                    // Focus is handed back to the view on every exit, including the early returns
                    // and exceptions.
                    ActivateView();
                }
                catch (Exception xc)
                {
                    // no need to throw an exception
                    CLog.Log.AddException(m_LogType, xc);
                }
            }
        }
        #endregion
	}
}
