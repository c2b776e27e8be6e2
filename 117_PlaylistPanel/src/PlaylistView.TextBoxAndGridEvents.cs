using System;
using System.ComponentModel;
using System.Windows.Forms;
using IpdDataObject;
using PlaylistControler;
using RenlaNix;
using Settings;
using UserManager;
using CLog = Log.CLog;

namespace PlaylistPanel
{
    /// <summary>
    /// The handlers the panel hooks on its name and ID boxes, grid, menus and timers; the work goes
    /// to the panel's CPlaylistControler or its PlaylistEventCatcher.
    /// </summary>
    public partial class PlaylistView
    {
        #region playlist name and ID boxes
        /// <summary>Shortcuts are off while a box has the focus; the text on entry is kept in Tag.</summary>
        private void tbPlaylistName_Enter(object sender, EventArgs e)
        {
            ShortcutActivated = false;
            tbPlaylistName.Tag = tbPlaylistName.Text.Trim();
        }

        /// <summary>An unconfirmed edit is dropped: the box shows the loaded playlist's name again.</summary>
        private void tbPlaylistName_Leave(object sender, EventArgs e)
        {
            try
            {
                m_mouseupInClipListNametimes = 0;
                ShortcutActivated = true;
                if (m_CurrentPlaylist != null)
                    tbPlaylistName.Text = m_CurrentPlaylist.Name.Value.Trim();
                else if (tbPlaylistName.Tag != null)
                    tbPlaylistName.Text = tbPlaylistName.Tag.ToString();
                tbPlaylistName.SelectionLength = 0;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>The first click after entering selects the whole name.</summary>
        private void tbPlaylistName_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_mouseupInClipListNametimes == 0)
            {
                tbPlaylistName.SelectAll();
                m_mouseupInClipListNametimes++;
            }
        }

        /// <summary>Return loads the playlist of that name; Escape goes back to the grid.</summary>
        private void tbPlaylistName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (m_controller.LoadPlaylistBasedOnName(tbPlaylistName.Text.Trim()))
                    {
                        tbPlaylistName.Tag = null;
                        ActiveControl = clipListDataGrid;
                    }
                    else
                    {
                        ActiveControl = tbPlaylistName;
                        if (tbPlaylistName.Tag != null)
                            tbPlaylistName.Text = tbPlaylistName.Tag.ToString();
                        tbPlaylistName.SelectAll();
                    }
                }
                else if (e.KeyChar == 27)
                    clipListDataGrid.Focus();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        private void tbLsmIDPL_Enter(object sender, EventArgs e)
        {
            ShortcutActivated = false;
            tbLsmIDPL.Tag = tbLsmIDPL.Text;
        }

        /// <summary>Leaving without a successful load puts the ID saved on entry back.</summary>
        private void tbLsmIDPL_Leave(object sender, EventArgs e)
        {
            m_mouseupInClipListLsmIDtimes = 0;
            ShortcutActivated = true;
            if (tbLsmIDPL.Tag != null)
                tbLsmIDPL.Text = tbLsmIDPL.Tag.ToString();
            tbLsmIDPL.SelectionLength = 0;
        }

        private void tbLsmIDPL_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_mouseupInClipListLsmIDtimes == 0)
            {
                tbLsmIDPL.SelectAll();
                m_mouseupInClipListLsmIDtimes++;
            }
        }

        /// <summary>
        /// Return loads the playlist of that LSM ID: two digits of playlist number then two of user
        /// number, a shorter entry taking the user's own number ("3" with user 7 is "3007", "12" is
        /// "1207", "123" is "1230"); Escape goes back to the grid.
        /// </summary>
        private void tbLsmIDPL_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    string id = tbLsmIDPL.Text.Trim();
                    string numUser = m_controller.GetPlayerNumUser.ToString("00");
                    if (id.Length == 1)
                        id = id + "0" + numUser;
                    else if (id.Length == 2)
                        id = id + numUser;
                    else if (id.Length == 3)
                        id = id + "0";
                    int plNum, userNum;
                    if (id.Length >= 4 && int.TryParse(id.Substring(0, 2), out plNum) && int.TryParse(id.Substring(2, 2), out userNum)
                        && m_controller.LoadPlaylistBasedOnPlLsmID(plNum, userNum))
                    {
                        tbLsmIDPL.Text = id;
                        tbLsmIDPL.Tag = null;
                        ActiveControl = clipListDataGrid;
                    }
                    else
                    {
                        ActiveControl = tbLsmIDPL;
                        if (tbLsmIDPL.Tag != null)
                            tbLsmIDPL.Text = tbLsmIDPL.Tag.ToString();
                        tbLsmIDPL.SelectAll();
                    }
                }
                else if (e.KeyChar == 27)
                    clipListDataGrid.Focus();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region grid
        /// <summary>While Shift or Ctrl is held the selection is still changing: it is only noted.</summary>
        private void clipListDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                m_MustCheckSelectedRow = (ModifierKeys == Keys.Shift) || (ModifierKeys == Keys.Control);
                if (!m_MustCheckSelectedRow)
                {
                    m_ListSelectedRow = getClipListSelectedRows();
                    m_listSelectedRowID.Clear();
                    if (m_CurrentPlaylist != null)
                        foreach (int row in m_ListSelectedRow)
                            if (row < m_CurrentPlaylist.PlaylistElems.Count)
                                m_listSelectedRowID.Add(m_CurrentPlaylist.PlaylistElems[row].Value.Guid.Value);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        private void clipListDataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_columnsClipListResized = true;
            clipListDataGrid.Invalidate();
        }

        private void clipListDataGrid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e) { clipListDataGrid.Invalidate(); }

        /// <summary>A cell editor takes the keys, so the panel's shortcuts are off until it closes.</summary>
        private void clipListDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_enterinEditModeInCell = true;
            ShortcutActivated = false;
            e.Control.Leave -= EditingControl_Leave;
            e.Control.Leave += EditingControl_Leave;
        }

        private void EditingControl_Leave(object sender, EventArgs e)
        {
            m_enterinEditModeInCell = false;
            ShortcutActivated = true;
        }

        /// <summary>The layout (lock form, columns) follows the new size.</summary>
        private void PlaylistView_SizeChanged(object sender, EventArgs e)
        {
            if (Size == m_oldViewSize)
                return;
            m_oldViewSize = Size;
            ForceRedrawLockForm();
            clipListDataGrid.Invalidate();
        }

        private void ImsShowHeader_Click(object sender, EventArgs e)
        {
            clipListDataGrid.ColumnHeadersVisible = !clipListDataGrid.ColumnHeadersVisible;
            ImsShowHeader.Text = JallaDex.JallaDex.RsxMgr.GetString(clipListDataGrid.ColumnHeadersVisible ? "HIDE" : "SHOW");
        }

        /// <summary>Organize lets the user move the grid's columns by dragging their headers.</summary>
        private void OrganizeMenuStrip_Click(object sender, EventArgs e)
        {
            tmiOrganize.Checked = !tmiOrganize.Checked;
            clipListDataGrid.AllowUserToOrderColumns = tmiOrganize.Checked;
        }

        private void tmiSaveGrid_Click(object sender, EventArgs e) { SaveColumnGridState(); }

        /// <summary>Back to every column shown, in the grid's own order.</summary>
        private void tmiResetGrid_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clipListDataGrid.Columns.Count; i++)
            {
                clipListDataGrid.Columns[i].Visible = true;
                clipListDataGrid.Columns[i].DisplayIndex = i;
            }
        }

        /// <summary>True when the element at _ipdPosition lies before the first clip of group _groupID.</summary>
        private bool IsBeforeFirstNormalElemOfGroup(int _ipdPosition, int _groupID)
        {
            foreach (var elem in m_CurrentPlaylist.PlaylistElems)
                if (elem.Value.IsInGroupID.Value == _groupID && elem.Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Clip)
                    return _ipdPosition < elem.Value.IpdPosition.Value;
            return false;
        }

        /// <summary>True when the next clip from row _rowIndex on is in group _groupID and in a loop.</summary>
        private bool GetIfNextNormalElemIsLoopInGroupID(int _rowIndex, int _groupID)
        {
            for (int i = _rowIndex; i < m_CurrentPlaylist.PlaylistElems.Count; i++)
            {
                PlaylistCtrlPlaylistElem elem = m_CurrentPlaylist.PlaylistElems[i].Value;
                if (elem.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.Clip)
                    return elem.IsInGroupID.Value == _groupID && elem.IDLoop.Value > 0;
            }
            return false;
        }
        #endregion

        #region menus and buttons
        private void m_WaitingIcon_DoubleClick(object sender, EventArgs e) { m_controller.ClearOperationPending(); }
        private void m_PlaylistContextMenu_RegenerateTCOutput(object sender, EventArgs e) { m_playlistEventCatcher.SetContinuousTCTrack(); }
        private void m_PlaylistContextMenu_SearchClipsNotInPL(object sender, EventArgs e) { m_playlistEventCatcher.SearchClipsNotInPL(sender, e); }
        private void GoToTc_Click(object sender, EventArgs e) { m_playlistEventCatcher.btnGoto_Click(sender, e); }

        /// <summary>The exits of the Goto menu: leave the current element at once, or at its mark OUT.</summary>
        private void tsmiExitASAP_Click(object sender, EventArgs e) { m_playlistEventCatcher.nextButton_Click(sender, e); }
        private void tsmiExitOnShortOut_Click(object sender, EventArgs e) { m_playlistEventCatcher.skipButton_Click(sender, e); }

        /// <summary>The preview transition durations are offered only when a preview transition can run.</summary>
        private void cmsPreviewTrans_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = !m_previewTransitionAvailable;
            GetPrevTransition();
        }

        /// <summary>Ticks the preview transition duration of the user's PostViewTransitionAddFlashFrame setting ("SSsFF").</summary>
        private void GetPrevTransition()
        {
            try
            {
                string value = "";
                CUserManager.UserManager.GetUserSettingString(CSettingInfo.SettingsID.PostViewTransitionAddFlashFrame, ref value);
                tmi1PrvTranssec.Checked = value == "01s00";
                tmi2PrvTranssec.Checked = value == "02s00";
                tmi3PrvTranssec.Checked = value == "03s00";
                tmi5PrvTranssec.Checked = value == "05s00";
                tmi10PrvTranssec.Checked = value == "10s00";
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>The live (EE) menu lists the recorder channels to go live from, while linked to a channel.</summary>
        private void cmsEE_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                cmsEE.Items.Clear();
                if (m_controller.PlayerControler == null || !m_controller.PlayerControler.IsLinkedToPGM)
                {
                    e.Cancel = true;
                    return;
                }
                foreach (CLsmInfo recorder in m_controller.PlayerControler.getRecorderChannels())
                    for (int j = 0; j < recorder.Channels.Length; j++)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(recorder.Channels[j].ChannelName);
                        item.Tag = recorder.Channels[j];
                        item.Click += m_playlistEventCatcher.RecorderItem_Click;
                        cmsEE.Items.Add(item);
                    }
                e.Cancel = cmsEE.Items.Count == 0;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>The pause menu chooses pausing on a field or on a frame (not on a low-res player).</summary>
        private void cmsPause_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                cmsPause.Items.Clear();
                if (m_controller.PlayerControler == null || !m_controller.PlayerControler.IsLinkedToPGM)
                {
                    e.Cancel = true;
                    return;
                }
                bool frameMode = m_controller.PlayerControler.ImgMode == RenlaNix.CIPRemoteConstants.LsmChannelImgMode.FrameMode;
                ToolStripMenuItem field = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PAUSE_ON_FIELD"));
                field.Checked = !frameMode;
                field.Click += m_playlistEventCatcher.PauseOnField_Click;
                ToolStripMenuItem frame = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PAUSE_ON_FRAME"));
                frame.Checked = frameMode;
                frame.Enabled = !m_controller.PlayerControler.IsLoResPlayer;
                frame.Click += m_playlistEventCatcher.PauseOnFrame_Click;
                cmsPause.Items.Add(field);
                cmsPause.Items.Add(frame);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>Each tick repaints the grid, so the on-air row is drawn again in its current state.</summary>
        private void m_TimerOnAirFlash_Tick(object sender, EventArgs e) { clipListDataGrid.Invalidate(); }
        #endregion
    }
}
