/*
 * Queues control changes for the playlist tab and runs them on the matrix form's thread, while the
 * controller keeps going; members that change no control, and a few that set grid or menu state
 * directly, act on the caller's thread. Sleep and WakeUp are meant to be called in pairs. Sleep
 * disposes the ShuttlePro, Remote P and Remote B command handlers and sets their fields to null,
 * and WakeUp rebuilds any that are null. DoRepaintClipList sets m_CurrentPlaylist and fills the
 * grid with row i holding element i. CheckPlaylistAtThisPosition and setOnAIRItemsColor depend on
 * that order to turn a playlist element into a row index.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using PlaylistControler;
using PlayerControler;
using ChannelManager;
using CLog = Log.CLog;

namespace ControlPanelUtils
{
    /// <summary>
    /// The IPlaylistView and IChildDesktop members of the playlist tab of the Control Panel, which
    /// the tab's CPlaylistControler calls: display updates are marshalled onto the UI thread
    /// through the matrix form, questions and selection are answered at once. The tab has no
    /// end-cue, post-roll, loop or on-air zones of its own, so those calls leave it as it is.
    /// </summary>
    public partial class PlaylistView
    {
        /// <summary>
        /// One-argument delegate types for BeginUI. delegateBool carries the lock-panel,
        /// preview-transition and waiting-icon updates.
        /// </summary>
        private delegate void delegateBool(bool _value);
        private delegate void delegateString(string _value);
        /// <summary>
        /// Written through IsLinkedToShuttle and cleared by Reinit when it is asked to reset the
        /// channel name as well.
        /// </summary>
        private bool m_IsLinkedToShuttle;
        /// <summary>
        /// Holds the last value given to ChangePasteState, which also enables or disables tmiPaste
        /// to match.
        /// </summary>
        private bool m_PasteAvailable;

        #region IChildDesktop and the Control Panel's Sleep/WakeUp
        /// <summary>
        /// Both desktop hooks forward to Sleep and WakeUp, so the desktop and the Control Panel go
        /// through the same code.
        /// </summary>
        public void DesktopSleep() { Sleep(); }
        public void DesktopWakeUp() { WakeUp(); }

        /// <summary>
        /// Puts the controller to sleep and releases the ShuttlePro, Remote P and Remote B handlers.
        /// </summary>
        public void Sleep()
        {
            // A single try covers every step. If the controller's Sleep throws, the handlers are
            // not disposed and the countdown is not reset; the exception is only logged.
            try
            {
                // The controller goes to sleep before the command handlers are released.
                m_controller.Sleep();
                // Setting each field to null after Dispose is what lets WakeUp build a new
                // handler. A second Sleep in a row finds null fields and skips the disposal.
                if (m_ShuttleProCommandPlaylist != null) { m_ShuttleProCommandPlaylist.Dispose(true); m_ShuttleProCommandPlaylist = null; }
                if (m_RemotePCommandsPlaylist != null) { m_RemotePCommandsPlaylist.Dispose(true); m_RemotePCommandsPlaylist = null; }
                if (m_RemoteBCommandsPlaylist != null) { m_RemoteBCommandsPlaylist.Dispose(true); m_RemoteBCommandsPlaylist = null; }
                // The time-until-next-transition box is reset last, so it is not reset when an
                // earlier step throws.
                tcUntilNextTransition.Reset();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Counterpart of Sleep: wakes the controller and creates the handlers again.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                // The controller is woken before the handlers are built, because each new handler
                // is given the controller and its PlayerControler.
                m_controller.WakeUp();
                // With no PlayerControler the controller is awake but has no command handlers
                // until a later WakeUp finds one.
                if (m_controller.PlayerControler != null)
                {
                    // Each handler is checked on its own, so a WakeUp without a Sleep before it
                    // keeps the existing handlers and creates no second set.
                    if (m_ShuttleProCommandPlaylist == null)
                        m_ShuttleProCommandPlaylist = new ShuttleProCommandPlaylist(m_controller.PlayerControler, m_controller);
                    if (m_RemotePCommandsPlaylist == null)
                        m_RemotePCommandsPlaylist = new RemotePCommandsPlaylist(m_controller.PlayerControler, m_controller);
                    if (m_RemoteBCommandsPlaylist == null)
                        m_RemoteBCommandsPlaylist = new RemoteBCommandsPlaylist(m_controller.PlayerControler, m_controller);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region IPlaylistView properties
        public IpdDataGridView ClipListDataGrid { get { return clipListDataGrid; } }
        /// <summary>
        /// Both grid properties return the same clipListDataGrid, because this tab shows a single
        /// grid.
        /// </summary>
        public DataGridView OnAirDataGrid { get { return clipListDataGrid; } }
        public HightLightTracker m_HightLightTracker { get { return m_ClipListHightLightTracker; } }
        public bool IsLinkedToShuttle { get { return m_IsLinkedToShuttle; } set { m_IsLinkedToShuttle = value; } }
        /// <summary>
        /// Index of the first row shown in the scrolled grid. DataGridView returns -1 when no row
        /// is displayed.
        /// </summary>
        public int ScrollValue { get { return clipListDataGrid.FirstDisplayedScrollingRowIndex; } }

        public int MachineID
        {
            // Returns -1 when there is no controller or no PlayerControler; otherwise the
            // MachineID cast to int.
            get { return m_controller != null && m_controller.PlayerControler != null ? (int)m_controller.PlayerControler.MachineID : -1; }
        }

        public int PlayerIndex
        {
            get
            {
                CChannelInfos channel = LinkedChannel();
                return channel != null ? channel.ChannelIndex : -1;
            }
        }

        /// <summary>
        /// Shared null guard for PlayerIndex, getSelectedChannelID and getSelectedChannel. It
        /// returns null when the controller, its PlayerControler or the CurrentChannelInfo is
        /// missing, and each caller turns that into -1 or null.
        /// </summary>
        private CChannelInfos LinkedChannel()
        {
            return m_controller != null && m_controller.PlayerControler != null ? m_controller.PlayerControler.CurrentChannelInfo : null;
        }
        #endregion

        #region IPlaylistView: questions and selection
        /// <summary>
        /// Converts the cursor's screen position into the grid's client coordinates.
        /// </summary>
        public Point GetMousePosition() { return clipListDataGrid.PointToClient(Control.MousePosition); }
        public bool IsActiveControl() { return m_IsActiveControl; }
        public bool GetLicencePlActivate() { return m_controller.LicencedPlaylistActivated; }

        /// <summary>
        /// The view is passed as the owner of the dialog, and the caller waits for the button the
        /// user picks.
        /// </summary>
        public DialogResult MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
            return TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button, _Icon, _DefaultButton);
        }

        public DialogResult MessageBoxYesNo(string _texte, string _caption, MessageBoxButtons _button)
        {
            return TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button);
        }

        /// <summary>
        /// Collects the index of every selected row. The list is empty when nothing is selected.
        /// </summary>
        public List<int> getClipListSelectedRows()
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in clipListDataGrid.SelectedRows)
                rows.Add(row.Index);
            // Sorted ascending whatever the order of selection: selecting rows 5 and then 2
            // returns [2, 5].
            rows.Sort();
            return rows;
        }

        public int getClipListSelectedRow()
        {
            // Index of the row that holds the current cell, or -1 when the grid has no current
            // row.
            return clipListDataGrid.CurrentRow != null ? clipListDataGrid.CurrentRow.Index : -1;
        }

        public int getSelectedChannelID()
        {
            CChannelInfos channel = LinkedChannel();
            // Returns the channel's LsmSerialNumber, not the ChannelIndex that PlayerIndex
            // returns.
            return channel != null ? channel.LsmSerialNumber : -1;
        }

        public ChannelInfos getSelectedChannel()
        {
            CChannelInfos channel = LinkedChannel();
            if (channel == null)
                return null;
            // A new ChannelInfos that copies only LsmSerialNumber, DefaultName and ChannelName, so
            // changes the caller makes to it do not reach the linked channel.
            ChannelInfos ret = new ChannelInfos();
            ret.LsmSerialNumber = channel.LsmSerialNumber;
            ret.DefaultName = channel.DefaultName;
            ret.ChannelName = channel.ChannelName;
            return ret;
        }

        public List<int> ReorderSelectedItems(List<int> _Selectedrows)
        {
            // Sorts a copy, so the caller's list keeps its order: [4, 1, 3] comes back as [1, 3,
            // 4] and the argument stays [4, 1, 3].
            List<int> rows = new List<int>(_Selectedrows);
            rows.Sort();
            return rows;
        }

        /// <summary>Selects the element at _ipdposition when the tab shows playlist _playlistItemID.</summary>
        public void CheckPlaylistAtThisPosition(int _playlistItemID, int _ipdposition)
        {
            // Does nothing unless a playlist is shown and its ID matches the one asked for.
            if (m_CurrentPlaylist == null || m_CurrentPlaylist.ID.Value != _playlistItemID)
                return;
            // The loop stops at the smaller of the element count and the row count, so a grid with
            // fewer rows than elements is never indexed past its end.
            for (int i = 0; i < m_CurrentPlaylist.PlaylistElems.Count && i < clipListDataGrid.Rows.Count; i++)
            {
                if (m_CurrentPlaylist.PlaylistElems[i].Value.IpdPosition.Value == _ipdposition)
                {
                    clipListDataGrid.ClearSelection();
                    clipListDataGrid.Rows[i].Selected = true;
                    // Only the first element at that position is selected; any later match is
                    // ignored.
                    break;
                }
            }
        }

        /// <summary>
        /// The channel is handed to another panel only when the user agrees; a null parent with
        /// int.MaxValue unlinks without asking.
        /// </summary>
        public bool UnlinkchannelForSpecificTab(int _TabIndex, Control _parent)
        {
            bool confirmed = false;
            try
            {
                // A null parent together with int.MaxValue unlinks without a dialog, and only if
                // the controller is linked to PGM. confirmed stays false on this path.
                if (_parent == null && _TabIndex == int.MaxValue)
                {
                    if (m_controller.IsLinkedToPgm)
                        m_controller.UnLinkChannel();
                }
                else if (CPlaylistControler.DisplayChangeAssociatedMessage(m_controller.PlayerControler.CurrentChannelInfo.ChannelName.Trim(), _parent))
                {
                    // After the user agrees, the unlink happens only for a real tab index. With
                    // int.MaxValue and a non-null parent, the method returns true but leaves the
                    // channel linked.
                    if (_TabIndex != int.MaxValue && m_controller.IsLinkedToPgm)
                        m_controller.UnLinkChannel();
                    confirmed = true;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            // Returns false when the user refuses, on the silent path, and when an exception was
            // logged.
            return confirmed;
        }

        /// <summary>The tab follows the channel of its Control Panel: there is nothing to change here.</summary>
        public int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber) { return 0; }
        #endregion

        #region IPlaylistView: lock
        /// <summary>
        /// Covers the tab while another user or panel holds the channel.
        /// </summary>
        public void CheckLockState()
        {
            // Only these two lock types cover the tab. Any other value removes a cover that is
            // already shown.
            if (m_LockType == PlayerControler.LockType.LockedByOther || m_LockType == PlayerControler.LockType.LockedByRemotePlaylistPanel)
            {
                // The LockForm is created the first time a lock is shown and reused for every
                // later lock.
                if (m_LockForm == null)
                    m_LockForm = new LockForm(ParentForm, this, null);
                m_LockForm.Lock(this, null, null);
            }
            else if (m_LockForm != null)
            {
                // Unlocking happens only when a LockForm exists. If the tab was never locked, no
                // form is created just to be unlocked.
                m_LockForm.UnLock();
            }
        }

        /// <summary>
        /// m_LockType is assigned inside the queued call, so CheckLockState reads the new value on
        /// the same UI-thread pass.
        /// </summary>
        public void LockChanged(PlayerControler.LockType _LockType) { BeginUI(new delegateLockChanged(DoLockChanged), _LockType); }
        private void DoLockChanged(PlayerControler.LockType _LockType)
        {
            m_LockType = _LockType;
            CheckLockState();
        }

        /// <summary>
        /// Runs CheckLockState again with the stored m_LockType without changing it.
        /// </summary>
        public void ForceRedrawLockForm() { BeginUI(new delegateVoid(CheckLockState)); }
        public void LockClipListPanel(bool _LockState) { BeginUI(new delegateBool(DoLockClipListPanel), _LockState); }
        /// <summary>
        /// Disables or enables the grid and the menu strip together.
        /// </summary>
        private void DoLockClipListPanel(bool _LockState) { clipListDataGrid.Enabled = !_LockState; menuStripPL.Enabled = !_LockState; }
        /// <summary>
        /// Sets ReadOnly at once on the calling thread, not through BeginUI.
        /// </summary>
        public void LockClipListDataGrid(bool _status) { clipListDataGrid.ReadOnly = _status; }
        #endregion

        #region IPlaylistView: display updates
        /// <summary>
        /// BeginInvoke queues the method and returns at once. An exception thrown later by the
        /// queued method does not come back here; only a failure to cast the matrix to a Form or to
        /// queue the call is logged.
        /// </summary>
        private void BeginUI(Delegate _method, params object[] _args)
        {
            try
            {
                ((Form)StaticMatrixFunction.matrix).BeginInvoke(_method, _args);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// The members from here to EnterEditModeGoToTC have empty bodies, so any value the
        /// controller passes to them changes nothing on this tab.
        /// </summary>
        public void ChangeStatePlayButton(bool _PlayState) { }
        public void ChangeStatePauseButton(bool _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode) { }
        public void ChangeImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode) { }
        public void OnAirChanged(bool _OnAirState) { }
        public void EnableOnAirClipList() { }
        public void RemoveOldOnAirRow(uint _ElemId) { }
        public void resetOnAirTimes() { }
        public void doCalculateGroupsTime() { }
        public void changeWindowName(string _Text) { }
        public void ChangeDuration(int _DurationValue, byte _VideoFormat) { }
        public void ChangeStartTime(TimeCode _TC, byte _videoFormat) { }
        public void ChangeEndTime(TimeCode _TC, byte _videoFormat) { }
        public void ChangeCreationDate(DateTime _DateTime) { }
        public void setTcCurtransitionBox(TimeCode _Value) { }
        public void setTcBreakBox(TimeCode _value) { }
        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser) { }
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo) { }
        public void setConnectedChannel(string _Channel) { }
        public void LinkedChannelChanged() { }
        public void SetAsActivePlaylistTitleBar() { }
        public void SetAsInActivePlaylistTitleBar() { }
        public void ChangeStateEndCueZone(byte _status, string _duration) { }
        public void ChangeStateMenuEndCue(bool _activated) { }
        public void ChangeStatePostRollZone(byte _status, string _duration) { }
        public void ChangeStateMenuPostRoll(bool _activated, string _duration) { }
        public void DisableEndCueMenu() { }
        public void DisablePostRollMenu() { }
        public void SetLoopMenu() { }
        public void ChangeLoopButtonState(byte _LoopMode) { }
        public void MaximiseMinimiseLoop(int _rowIndex) { }
        public void setAsRunLog(bool _stateAsRunLog) { }
        public void playingPostRoll(bool _isPlaying) { }
        public void ClearLinkedClips() { }
        public void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem) { }
        public void ClearAllPopupChannel() { }
        public void AddItemToPopupChannel(List<ToolStripItem> _Items) { }
        public void refreshAuxClip(string _clipinfo) { }
        public void resetMenu(int indexColumn, bool DisplayInsertLive) { }
        public void ChangeStateGotoButtons(bool _GotoSate) { }
        public void EnterEditModeGoToTC() { }
        /// <summary>
        /// Only a full reinit (_AlsoChannelName true) clears the shuttle link; otherwise nothing
        /// changes.
        /// </summary>
        public void Reinit(bool _AlsoChannelName) { if (_AlsoChannelName) IsLinkedToShuttle = false; }
        public void FocusOnPlaylistPanel() { BeginUI(new delegateVoid(DoFocusOnPlaylistPanel)); }
        private void DoFocusOnPlaylistPanel() { clipListDataGrid.Focus(); }

        /// <summary>
        /// The delegate wraps tcUntilNextTransition.SetValue directly, so the value is set on the
        /// UI thread with no wrapper method.
        /// </summary>
        public void setTcNexttranstionBox(TimeCode _Value) { BeginUI(new delegateSetTcNexttranstionBox(tcUntilNextTransition.SetValue), _Value); }
        public void EnterEditModeTimeUntilTransition() { BeginUI(new delegateVoid(tcUntilNextTransition.EnterInEditMode)); }

        public void ChangeStateSkipButton(bool _SkipSate) { BeginUI(new delegateChangeStateSkipButton(DoChangeStateSkipButton), _SkipSate); }
        private void DoChangeStateSkipButton(bool _SkipSate) { btnSkip.Enabled = _SkipSate; }

        public void ChangeStatePreviewTransitionButton(bool _PreviewState)
        {
            // The flag is stored at once on the calling thread, while the button itself changes
            // later on the UI thread.
            m_previewTransitionAvailable = _PreviewState;
            BeginUI(new delegateBool(DoChangeStatePreviewTransitionButton), _PreviewState);
        }
        private void DoChangeStatePreviewTransitionButton(bool _PreviewState) { btnNext.Enabled = _PreviewState; }

        /// <summary>
        /// Stores the flag only. It takes effect at the next EnableEffectButton.
        /// </summary>
        public void EffectIsEnable(bool _EffectSate) { m_EffectEnable = _EffectSate; }
        public void DisableEffectButton() { BeginUI(new delegateDisableEffectButton(DoDisableEffectButton)); }
        private void DoDisableEffectButton() { cbEffect.Enabled = false; tbEffectDuration.Enabled = false; }
        public void EnableEffectButton() { BeginUI(new delegateEnableEffectButton(DoEnableEffectButton)); }
        /// <summary>
        /// Enabling restores the controls to m_EffectEnable, so after EffectIsEnable(false) a call
        /// to enable still leaves them disabled.
        /// </summary>
        private void DoEnableEffectButton() { cbEffect.Enabled = m_EffectEnable; tbEffectDuration.Enabled = m_EffectEnable; }
        public void ChangeEffectMenuStrip(bool _PGMPRV) { BeginUI(new delegateChangeEffectMenuStrip(DoChangeEffectMenuStrip), _PGMPRV); }
        private void DoChangeEffectMenuStrip(bool _PGMPRV) { gbTransition.Enabled = _PGMPRV; }
        public void ResetPlaylistTransition() { BeginUI(new delegateVoid(DoResetPlaylistTransition)); }
        /// <summary>
        /// Goes back to the first effect, and does nothing when the list is empty.
        /// </summary>
        private void DoResetPlaylistTransition() { if (cbEffect.Items.Count > 0) cbEffect.SelectedIndex = 0; }

        /// <summary>
        /// Runs on the calling thread and keeps the flag and the menu item in step.
        /// </summary>
        public void ChangePasteState(bool _PasteState) { m_PasteAvailable = _PasteState; tmiPaste.Enabled = _PasteState; }
        public void ClearClipBoard() { ChangePasteState(false); }
        /// <summary>
        /// The grid is editable only when edit mode is on and m_ColumnReadOnly is false; with
        /// _EditMode true and m_ColumnReadOnly true it stays read-only.
        /// </summary>
        public void updateValueModeEdit(bool _EditMode) { clipListDataGrid.ReadOnly = !_EditMode || m_ColumnReadOnly; }
        /// <summary>
        /// CancelEdit throws away the pending cell value, and EndEdit then takes the grid out of
        /// edit mode.
        /// </summary>
        public void CancelEditDatagrid() { clipListDataGrid.CancelEdit(); clipListDataGrid.EndEdit(); }

        public void setProgressBarVisible(bool _State) { BeginUI(new delegateSetOnlineProgressBarVisible(DoSetProgressBarVisible), _State); }
        private void DoSetProgressBarVisible(bool _State) { pbMakeOnline.Visible = _State; }
        public void setOnlineProgressBar(int _percentage) { BeginUI(new delegateSetOnlineProgressBar(DoSetOnlineProgressBar), _percentage); }
        private void DoSetOnlineProgressBar(int _percentage)
        {
            // Clamps the value into the bar's range: with 0..100, 130 becomes 100 and -5 becomes
            // 0.
            pbMakeOnline.Value = Math.Max(pbMakeOnline.Minimum, Math.Min(pbMakeOnline.Maximum, _percentage));
            // The raw percentage decides visibility, so 100 or 130 hides the bar and 99 keeps it
            // shown.
            pbMakeOnline.Visible = _percentage < pbMakeOnline.Maximum;
        }

        public void WaitingIconeSatusChanged(bool _Running) { BeginUI(new delegateBool(DoWaitingIconeSatusChanged), _Running); }
        private void DoWaitingIconeSatusChanged(bool _Running)
        {
            waitingIcon.Visible = _Running;
            // The icon's animation starts and stops together with its visibility.
            if (_Running) m_WaitingIcon.Start(); else m_WaitingIcon.Stop();
        }

        public void clipListNameChanged(string _ClipListName, string _LsmID) { BeginUI(new delegateclipListNameChanged(DoclipListNameChanged), _ClipListName, _LsmID); }
        private void DoclipListNameChanged(string _newName, string _LsmID)
        {
            tbClipListName.Text = _newName;
            tbLsmIDPL.Text = _LsmID;
        }

        /// <summary>Colours row _Index by the state of the element: on air, cued or online/missing.</summary>
        public void setClipListItemsColor(int _Index, int _ItemPosition) { BeginUI(new delegateUpdateClipListItemsColor(DoSetClipListItemsColor), _Index, _ItemPosition); }
        /// <summary>
        /// Finds the row by element ID rather than by index, and colours every element whose ID
        /// matches. It does nothing when no playlist is shown.
        /// </summary>
        public void setOnAIRItemsColor(uint _IdElem, int _ItemPosition)
        {
            if (m_CurrentPlaylist == null)
                return;
            // The element index is used as the row index, which holds because DoRepaintClipList
            // adds one row per element in order.
            for (int i = 0; i < m_CurrentPlaylist.PlaylistElems.Count; i++)
                if (m_CurrentPlaylist.PlaylistElems[i].Value.ID.Value == _IdElem)
                    setClipListItemsColor(i, _ItemPosition);
        }

        private void DoSetClipListItemsColor(int _Index, int _ItemPosition)
        {
            // Indices outside the grid's rows, including -1, are ignored.
            if (_Index < 0 || _Index >= clipListDataGrid.Rows.Count)
                return;
            DataGridViewCellStyle style = clipListDataGrid.Rows[_Index].DefaultCellStyle;
            // 0 marks the row as on air and 1 as cued, and each stores its index; any other value
            // gives the online colours and keeps both stored indices.
            if (_ItemPosition == 0) { style.BackColor = m_PlayingOnAirColor; style.ForeColor = m_PlayingOnAirForeColor; m_OldIndexElemOnAir = _Index; }
            else if (_ItemPosition == 1) { style.BackColor = m_CuedColor; style.ForeColor = m_CuedForeColor; m_OldIndexElemCued = _Index; }
            else { style.BackColor = m_OnlineColor; style.ForeColor = m_OnlineForeColor; }
        }

        public void resetAllClipListItemsColors() { BeginUI(new delegateVoid(DoResetAllClipListItemsColors)); }
        private void DoResetAllClipListItemsColors()
        {
            foreach (DataGridViewRow row in clipListDataGrid.Rows)
            {
                row.DefaultCellStyle.BackColor = m_OnlineColor;
                row.DefaultCellStyle.ForeColor = m_OnlineForeColor;
            }
            // -1 in both fields means no row is currently on air or cued.
            m_OldIndexElemOnAir = -1;
            m_OldIndexElemCued = -1;
        }

        /// <summary>
        /// _Items is not used. The grid is rebuilt from m_CurrentPlaylist as it stands when the
        /// call is made.
        /// </summary>
        public void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items) { repaintClipList(m_CurrentPlaylist); }
        public void PlaylistUpdated(PlaylistItem _playlistItem) { repaintClipList(_playlistItem); }
        public void NewPlaylistLinked(PlaylistItem _playlistItem) { repaintClipList(_playlistItem); }
        /// <summary>
        /// Passing null clears the rows and blanks both name boxes.
        /// </summary>
        public void PlaylistDeleted() { repaintClipList(null); }

        public void repaintClipList(PlaylistItem _playlistItem) { BeginUI(new delegateRepaintClipList(DoRepaintClipList), _playlistItem); }
        private void DoRepaintClipList(PlaylistItem _playlistItem)
        {
            // m_CurrentPlaylist is replaced on the UI thread, and later row lookups read it from
            // here.
            m_CurrentPlaylist = _playlistItem;
            // The table and its three columns are created and bound on the first repaint only;
            // later repaints reuse them.
            if (dtCliplist == null)
            {
                dtCliplist = new System.Data.DataTable("Cliplist");
                dtCliplist.Columns.Add(m_DataColumn_status, typeof(string));
                dtCliplist.Columns.Add(m_DataColumn_name, typeof(string));
                dtCliplist.Columns.Add(m_DataColumn_lsmId, typeof(string));
                clipListDataGrid.DataSource = dtCliplist;
            }
            // Every repaint clears all rows and rebuilds them in full.
            dtCliplist.Rows.Clear();
            if (_playlistItem == null)
            {
                // DoclipListNameChanged is called directly because this code already runs on the
                // UI thread.
                DoclipListNameChanged("", "");
                return;
            }
            DoclipListNameChanged(_playlistItem.Name.Value, _playlistItem.DisplayLsmPlaylistNum.Value);
            // One row per element in PlaylistElems order: the status as text, the clip name and
            // the display key.
            foreach (var elem in _playlistItem.PlaylistElems)
                dtCliplist.Rows.Add(elem.Value.Status.Value.ToString(), elem.Value.ClipName.Value, elem.Value.AssetItemDisplayLsmKey.Value);
        }
        #endregion
    }
}
