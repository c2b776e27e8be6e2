/*
 * Passes channel linking, playlist loading, drops, shortcuts, menu commands and transition edits
 * on to m_controller; most handlers log an exception through CLog rather than letting it reach the
 * caller. The grid's column layout round-trips as text: GetColumnState writes it in display order,
 * the save menu stores it in UserParams, and InitColumnClipListDatagrid parses the same format
 * back. The frame rate used by tbEffectDuration_Leave comes from the video format that LinkToPGM
 * stores on tbEffectDuration. A repaint left pending in m_NeedRepaint and
 * m_NeedRepaintPlaylistItem is run by m_TimerScroll, which Destroy stops before tearing the
 * controller down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using PlaylistControler;
using RenlaNix;
using Shortcut;
using CLog = Log.CLog;

namespace ControlPanelUtils
{
    /// <summary>
    /// The handlers of the playlist tab's menus, grid and transition box, and the calls its Control
    /// Panel makes on it (link, load, layout, shortcuts, drops); each goes to the tab's
    /// CPlaylistControler.
    /// </summary>
    public partial class PlaylistView
    {
        #region calls of the Control Panel
        /// <summary>Links the tab to the player channel of its Control Panel.</summary>
        public void LinkToPGM(int _LsmSerialNumber, byte _ChannelNum, uint _RoutageMachineNum, byte _VideoFormat)
        {
            try
            {
                // The format is stored on the duration box first; tbEffectDuration_Leave reads it
                // back to choose 25, 24 or 30 frames per second.
                tbEffectDuration.VideoFormat = _VideoFormat;
                m_curLsmSerialNum = _LsmSerialNumber;
                m_controller.LinkToPGM(_RoutageMachineNum, _ChannelNum, false);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public void UnLinkToPGM()
        {
            try
            {
                // Unlinking is only asked for when a link exists, so calling this on an unlinked
                // tab does nothing.
                if (m_controller.IsLinkedToPgm)
                    m_controller.UnLinkChannel();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public void LoadPlaylist(int _plID) { LoadPlaylistBasedOnPlIPID(_plID); }

        public void LoadPlaylistBasedOnPlIPID(int _plID)
        {
            try
            {
                m_controller.LoadPlaylistBasedOnPlIPID(_plID, false);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Returns 0 while no playlist is loaded.
        /// </summary>
        public int getCurrentPlaylistID() { return m_CurrentPlaylist != null ? m_CurrentPlaylist.ID.Value : 0; }

        /// <summary>The user's playlist settings changed: the grid is drawn again with them.</summary>
        public void SettingsUpdated()
        {
            if (m_CurrentPlaylist != null)
                repaintClipList(m_CurrentPlaylist);
        }

        /// <summary>A drop on the Control Panel outside the grid appends to the playlist.</summary>
        public void DoDragDropControlPanel(object sender, DragEventArgs e)
        {
            try
            {
                CExchangeObjects objects;
                // The drop is acted on only when the drag data can be read as exchange objects and
                // a playlist is loaded; otherwise it is ignored. e.X and e.Y are screen
                // coordinates.
                if (DragDropManager.CDragDropManager.Instance.GetData(e, out objects, false) && m_CurrentPlaylist != null)
                    m_controller.DragDrop(objects, e.X, e.Y, false, true);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public void Destroy()
        {
            try
            {
                // The event is reached through the type, so it is static; removing the handler
                // stops it from calling into this view after it is destroyed.
                PlaylistElemManager.LicencePlaylistStatusChanged -= new PlaylistElemManager.LicencePlaylistStatusChangedHandler(PlaylistElemManager_LicencePlaylistStatusChanged);
                // Stopping the timer keeps a deferred repaint from running while the controller is
                // being torn down.
                m_TimerScroll.Stop();
                Sleep();
                m_controller.Destroy();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// The transport shortcuts of the tab press its buttons; while another user or panel holds
        /// the channel they are ignored. Any shortcut ends an insert-key sequence.
        /// </summary>
        public void DoShortcut(CShortcutList.CONST _ShortcutListCommand)
        {
            try
            {
                // This is reset before the lock check, so even a shortcut that is then ignored
                // ends the insert-key sequence.
                m_lastInsertKey = DateTime.MinValue;
                if (m_LockType == PlayerControler.LockType.LockedByOther || m_LockType == PlayerControler.LockType.LockedByRemotePlaylistPanel)
                    return;
                // Each command clicks a button, so a shortcut takes the same path as the button's
                // own click handler; NEXT and TRANSITION both press Next, and any other command
                // does nothing.
                switch (_ShortcutListCommand)
                {
                    case CShortcutList.CONST.SKIP:
                        StaticMatrixFunction.DoBeginInvoke(new delegateVoid(btnSkip.PerformClick));
                        break;
                    case CShortcutList.CONST.NEXT:
                    case CShortcutList.CONST.TRANSITION:
                        StaticMatrixFunction.DoBeginInvoke(new delegateVoid(btnNext.PerformClick));
                        break;
                    case CShortcutList.CONST.STOP:
                        StaticMatrixFunction.DoBeginInvoke(new delegateVoid(btnRecue.PerformClick));
                        break;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Column layout "Name|Visible|Width||Name|Visible|Width..." in display order, as the
        /// Control Panel's layout holds it.
        /// </summary>
        public void InitColumnClipListDatagrid(string _columnState)
        {
            // RemoveEmptyEntries drops empty pieces such as one left by a trailing "||".
            string[] columns = _columnState.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < columns.Length; i++)
            {
                string[] values = columns[i].Split('|');
                DataGridViewColumn column;
                bool visible;
                int width;
                // Entries with fewer than three fields, or naming no column of the grid, are
                // skipped, but their position i still counts toward later display indexes.
                if (values.Length < 3 || (column = clipListDataGrid.Columns[values[0]]) == null)
                    continue;
                // An unparsable visibility or a width of 0 or less keeps the column's current
                // value. Example: "Speed|False|60" at position 1 hides Speed, sets its width to 60
                // and its display index to 1.
                if (bool.TryParse(values[1], out visible))
                    column.Visible = visible;
                if (int.TryParse(values[2], out width) && width > 0)
                    column.Width = width;
                // The clamp keeps a list longer than the grid's column count from setting an
                // out-of-range display index.
                column.DisplayIndex = Math.Min(i, clipListDataGrid.Columns.Count - 1);
            }
        }

        private string GetColumnState()
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in clipListDataGrid.Columns)
                columns.Add(column);
            // Sorting by DisplayIndex makes the string's order the on-screen order, which is the
            // order InitColumnClipListDatagrid turns back into display indexes.
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            List<string> state = new List<string>();
            foreach (DataGridViewColumn column in columns)
                state.Add(column.Name + "|" + column.Visible + "|" + column.Width);
            return string.Join("||", state.ToArray());
        }
        #endregion

        #region timer, licence, waiting icon
        /// <summary>A repaint put off while the user scrolled runs once the mouse is released.</summary>
        private void m_TimerScroll_Tick(object sender, EventArgs e)
        {
            try
            {
                // The repaint waits until no mouse button is held, so dragging the scroll bar does
                // not trigger it on each tick.
                if (m_NeedRepaint && m_NeedRepaintPlaylistItem != null && Control.MouseButtons == MouseButtons.None)
                {
                    m_Scrolling = false;
                    m_TimerScroll.Stop();
                    // The flag is true only while DoRepaintClipList runs and is cleared right
                    // after.
                    m_manualorganizeinProgress = true;
                    DoRepaintClipList(m_NeedRepaintPlaylistItem);
                    m_manualorganizeinProgress = false;
                    // Clearing the pending item and flag makes later ticks do nothing until a new
                    // repaint is queued.
                    m_NeedRepaintPlaylistItem = null;
                    m_NeedRepaint = false;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>Editing the playlist follows the playlist licence.</summary>
        private void PlaylistElemManager_LicencePlaylistStatusChanged()
        {
            // The current licence state is read here and handed to DoLicenceChanged through
            // BeginUI.
            BeginUI(new delegateBool(DoLicenceChanged), m_controller.LicencedPlaylistActivated);
        }

        private void DoLicenceChanged(bool _Activated)
        {
            // Dropping onto the grid and the playlist menu strip are switched on and off together.
            clipListDataGrid.AllowDrop = _Activated;
            menuStripPL.Enabled = _Activated;
        }

        /// <summary>Double-clicking the waiting icon gives up the operations still pending.</summary>
        private void m_WaitingIcon_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                m_controller.ClearOperationPending();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region grid
        /// <summary>Arrows and Return on a single selected row move the current cell with it.</summary>
        private void clipListDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete is left to the cell editor while a cell is being edited; otherwise it
                // removes the elements through the controller.
                if (e.KeyCode == Keys.Delete && !clipListDataGrid.IsCurrentCellInEditMode)
                    m_controller.DeleteElem(false);
                else if (getClipListSelectedRows().Count == 1 && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
                    && (ModifierKeys & (Keys.Shift | Keys.Control)) == 0)
                {
                    // The current cell moves to the first visible column of the one selected row;
                    // if no column is visible, nothing changes.
                    DataGridViewColumn first = clipListDataGrid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                    if (first != null)
                        clipListDataGrid.CurrentCell = clipListDataGrid.Rows[getClipListSelectedRows()[0]].Cells[first.Index];
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// The custom row painting places loop brackets from column widths and order, so the grid
        /// is redrawn whole when either changes.
        /// </summary>
        private void clipListDataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) { clipListDataGrid.Invalidate(); }
        private void clipListDataGrid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e) { clipListDataGrid.Invalidate(); }
        private void clipListDataGrid_LocationChanged(object sender, EventArgs e) { ForceRedrawLockForm(); }
        private void clipListDataGrid_CellStyleContentChanged(object sender, DataGridViewCellStyleContentChangedEventArgs e) { clipListDataGrid.Invalidate(); }

        /// <summary>Shows the selected row in the selection colours of its state.</summary>
        private void ChangeSelectColorOFSelectRow(int _row, PlaylistItem _playlist)
        {
            if (_row < 0 || _row >= clipListDataGrid.Rows.Count)
                return;
            DataGridViewCellStyle style = clipListDataGrid.Rows[_row].DefaultCellStyle;
            // A row in the online colour selects in the system highlight; any other state colour
            // is darkened, so the selection still shows which state the row is in.
            style.SelectionBackColor = style.BackColor == m_OnlineColor ? SystemColors.Highlight : ControlPaint.Dark(style.BackColor);
            // The text colour is left as the row's own colour when selected.
            style.SelectionForeColor = style.ForeColor;
        }

        /// <summary>True when the element at _ipdPosition lies before the first clip of group _groupID.</summary>
        private bool IsBeforeFirstNormalElemOfGroup(int _ipdPosition, int _groupID)
        {
            // Elements are visited in list order, and the first clip of the group decides.
            // Example: with that clip at IpdPosition 5, position 3 gives true and position 7 gives
            // false.
            foreach (var elem in m_CurrentPlaylist.PlaylistElems)
                if (elem.Value.IsInGroupID.Value == _groupID && elem.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.CLIP)
                    return _ipdPosition < elem.Value.IpdPosition.Value;
            // A group that has no clip gives false.
            return false;
        }

        /// <summary>True when the next clip from row _rowIndex on is in group _groupID and in a loop.</summary>
        private bool GetIfNextNormalElemIsLoopInGroupID(int _rowIndex, int _groupID)
        {
            // The row index is used directly as an index into PlaylistElems, so rows and elements
            // are taken to match one to one.
            for (int i = _rowIndex; i < m_CurrentPlaylist.PlaylistElems.Count; i++)
            {
                PlaylistCtrlPlaylistElem elem = m_CurrentPlaylist.PlaylistElems[i].Value;
                // The search stops at the first clip it meets, whether or not that clip is in the
                // group.
                if (elem.ElemType.Value == CIPRemoteConstants.ElemPlsType.CLIP)
                    return elem.IsInGroupID.Value == _groupID && elem.IDLoop.Value > 0;
            }
            return false;
        }
        #endregion

        #region menus
        /// <summary>The playlist menu offers only what applies to a loaded playlist.</summary>
        private void menuStripPL_MenuActivate(object sender, EventArgs e)
        {
            bool loaded = m_CurrentPlaylist != null;
            // Only direct children of the menu are changed; new, import and delete-unused stay
            // usable with no playlist loaded.
            foreach (ToolStripItem item in menuToolStripMenuItem.DropDownItems)
                if (item != tmiNewPl && item != tmiImport && item != tmiDeleteUnused)
                    item.Enabled = loaded;
        }

        private void tmiCopyLong_Click(object sender, EventArgs e) { if (m_CurrentPlaylist != null) m_controller.CopyLong(m_CurrentPlaylist.PlaylistID.Value); }
        private void tmiCopyShort_Click(object sender, EventArgs e) { if (m_CurrentPlaylist != null) m_controller.CopyShort(m_CurrentPlaylist.PlaylistID.Value); }
        private void tmiImport_Click(object sender, EventArgs e) { m_controller.ImportPlaylist(ParentForm); }

        /// <summary>Shift keeps the line breaks of comments, Ctrl exports the timings.</summary>
        private void tmiExport_Click(object sender, EventArgs e)
        {
            if (m_CurrentPlaylist == null)
                return;
            // The third argument is true unless Shift is held; Ctrl chooses the TIMING export mode
            // and COMMENT otherwise.
            m_controller.ExportPlaylist(ParentForm, m_CurrentPlaylist.ID.Value, (ModifierKeys & Keys.Shift) != Keys.Shift,
                (ModifierKeys & Keys.Control) == Keys.Control ? CIPRemoteConstants.EdlExportMode.TIMING : CIPRemoteConstants.EdlExportMode.COMMENT);
        }

        private void tmiRemoveAll_Click(object sender, EventArgs e)
        {
            // Every row is selected first so the same DeleteElem(false) call the Delete key makes
            // applies to the whole grid.
            clipListDataGrid.SelectAll();
            m_controller.DeleteElem(false);
        }

        /// <summary>Organize lets the user move the grid's columns by dragging their headers.</summary>
        private void tmiOrganize_Click(object sender, EventArgs e)
        {
            tmiOrganize.Checked = !tmiOrganize.Checked;
            // The grid lets headers be dragged only while the menu item is checked.
            clipListDataGrid.AllowUserToOrderColumns = tmiOrganize.Checked;
        }

        private void tmiCopyToTimeline_Click(object sender, EventArgs e)
        {
            // The conversion dialog is modal and owned by the parent form.
            if (m_CurrentPlaylist != null)
                new ConvertPlaylistToTimeLine(m_CurrentPlaylist.Name.Value, m_CurrentPlaylist.VarID.Value).ShowDialog(ParentForm);
        }

        private void ImsShowHeader_Click(object sender, EventArgs e)
        {
            clipListDataGrid.ColumnHeadersVisible = !clipListDataGrid.ColumnHeadersVisible;
            // After the toggle the label names the next action: "HIDE" while headers show, "SHOW"
            // while they are hidden.
            ImsShowHeader.Text = JallaDex.JallaDex.RsxMgr.GetString(clipListDataGrid.ColumnHeadersVisible ? "HIDE" : "SHOW");
        }

        /// <summary>Keeps the column layout as the user's playlist grid parameters.</summary>
        private void tmiSaveGrid_Click(object sender, EventArgs e)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                int affectedRows;
                db = new CIpRemoteDb.CIpRemoteDb("SaveClipListGrid", m_LogType);
                // @1 is the layout string in the format InitColumnClipListDatagrid reads, and @2
                // is the signed-in user's ID.
                db.Update(out affectedRows, "UPDATE UserParams SET ClipListGridParams=@1 WHERE UserID=@2", GetColumnState(), UserManager.CUserManager.UserManager.UserID);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                // The database object is destroyed whether the update succeeded or threw.
                if (db != null)
                    db.Destroy();
            }
        }

        /// <summary>Back to every column shown, in the grid's own order.</summary>
        private void tmiResetGrid_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clipListDataGrid.Columns.Count; i++)
            {
                clipListDataGrid.Columns[i].Visible = true;
                // Assigning display indexes in ascending order leaves the display order equal to
                // the collection order. Widths are not changed.
                clipListDataGrid.Columns[i].DisplayIndex = i;
            }
        }
        #endregion

        #region transition
        /// <summary>A transition chosen in the list applies to the selected element.</summary>
        private void cbEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int row = getClipListSelectedRow();
                // The flag keeps a selection change that was not made by the user from being sent
                // to the controller, and nothing is sent with no selected row.
                if (!m_ChangeIndexCbEffectByUser || row < 0)
                    return;
                Settings.Effects effect = GetSelectedEffect(cbEffect.SelectedIndex);
                // The effect's video and audio values are narrowed to bytes for the controller.
                m_controller.ChangeEffect((byte)effect.m_VideoFX, (byte)effect.m_AudioFx, -1, -1, false, row);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// The text on entry is kept so that leaving the box with the same text sends nothing.
        /// </summary>
        private void tbEffectDuration_Enter(object sender, EventArgs e) { m_effectDurationCurrentValue = tbEffectDuration.Text; }

        private void tbEffectDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Return applies the value at once through the leave logic, without moving focus.
            if (e.KeyChar == (char)Keys.Return)
                tbEffectDuration_Leave(sender, e);
        }

        /// <summary>A changed duration ("ss:ff") is set on the selected element, in frames.</summary>
        private void tbEffectDuration_Leave(object sender, EventArgs e)
        {
            try
            {
                int row = getClipListSelectedRow();
                if (row < 0 || tbEffectDuration.Text == m_effectDurationCurrentValue)
                    return;
                string[] parts = tbEffectDuration.Text.Split(':');
                int seconds, frames;
                // Only text with exactly one colon and two integer parts is applied; anything else
                // is ignored and the stored value is kept.
                if (parts.Length == 2 && int.TryParse(parts[0].Trim(), out seconds) && int.TryParse(parts[1].Trim(), out frames))
                {
                    // Example: "02:10" with VideoFormat 1 gives 2 * 25 + 10 = 60 frames.
                    int fps = tbEffectDuration.VideoFormat == 1 ? 25 : tbEffectDuration.VideoFormat == 2 ? 24 : 30;
                    m_controller.SetAudioVideoEffectDuration((short)(seconds * fps + frames), row);
                    // Storing the applied text stops a later leave, such as after Return, from
                    // sending the same duration again.
                    m_effectDurationCurrentValue = tbEffectDuration.Text;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion
    }
}
