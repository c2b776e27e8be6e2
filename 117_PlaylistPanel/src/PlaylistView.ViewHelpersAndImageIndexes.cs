/*
 * Implements the members of the container, child-form and playlist-view contracts that the panel's
 * controller calls. Display updates go through BeginUI, which posts them to the matrix form's
 * BeginInvoke. Each public Change* or set* method therefore returns at once, and a matching
 * private Do* method touches the controls later on the UI thread. Queries and selection methods
 * read the grid and the controller's current channel directly. The clip list is a DataTable bound
 * to the grid once; InitializeGrid disposes the old status bitmaps and clears the rows,
 * doRepaintClipList refills them from m_CurrentPlaylist, and CheckPlaylistAtThisPosition maps
 * positions to rows through that same playlist.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using IpdInterfaces;
using LorviDor;
using PlaylistControler;
using PlayerControler;
using Shortcut;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace PlaylistPanel
{
    /// <summary>
    /// Codes of the panel's saved layout (IChildForm.GetLayout / InitLayout): the form type and the
    /// tags it stores.
    /// </summary>
    internal static class CForm
    {
        /// <summary>
        /// PLAYLIST = 1 is the only form type code declared here.
        /// </summary>
        internal enum Type { PLAYLIST = 1 }
        internal enum Tag
        {
            /// <summary>
            /// Tags are numbered from 1 upward in declaration order, so PLAYLISTID is 1 and
            /// PLAYLIST_STATE is 7; inserting or reordering a member changes the number of every
            /// later tag.
            /// </summary>
            PLAYLISTID = 1,
            CHANNEL_NAME,
            CHANNEL_ROUTAGE_MACHINENUM,
            CHANNEL_ROUTAGE_PGMNUM,
            CHANNEL_ROUTAGE_LSMSERIAL,
            PLCHANNEL_VIDEO_DISPLAY,
            PLAYLIST_STATE
        }
    }

    /// <summary>
    /// The members of IContainerForm, IChildForm and IPlaylistView that the panel's controller calls:
    /// display updates are marshalled onto the UI thread through the matrix form (as the other
    /// Change* members of the panel do), questions and selection are answered at once.
    /// </summary>
    public partial class PlaylistView
    {
        #region image names of the panel's buttons in LorviDor's image lists
        /// <summary>
        /// Each member takes its value from the matching IpdImages index, so these names are
        /// aliases into the shared image lists. PLAY, PAUSE, NEXT, SKIP and RECUE each have
        /// enabled, disabled, hover and checked variants, while LIVE has no disabled variant.
        /// </summary>
        private enum enm_IMAGEINDEX32x32
        {
            PLAY = IpdImages.Image32x32Index.Play_Enabled, PLAY_DISABLE = IpdImages.Image32x32Index.Play_Disabled,
            PLAY_OVER = IpdImages.Image32x32Index.Play_Hover, PLAY_CHECKED = IpdImages.Image32x32Index.Play_Checked,
            PAUSE = IpdImages.Image32x32Index.Pause_Enabled, PAUSE_DISABLE = IpdImages.Image32x32Index.Pause_Disabled,
            PAUSE_OVER = IpdImages.Image32x32Index.Pause_Hover, PAUSE_CHECKED = IpdImages.Image32x32Index.Pause_Checked,
            NEXT = IpdImages.Image32x32Index.Next_Enabled, NEXT_DISABLE = IpdImages.Image32x32Index.Next_Disabled,
            NEXT_OVER = IpdImages.Image32x32Index.Next_Hover, NEXT_CHECKED = IpdImages.Image32x32Index.Next_Checked,
            SKIP = IpdImages.Image32x32Index.Skip_Enabled, SKIP_DISABLE = IpdImages.Image32x32Index.Skip_Disabled,
            SKIP_OVER = IpdImages.Image32x32Index.Skip_Hover, SKIP_CHECKED = IpdImages.Image32x32Index.Skip_Checked,
            RECUE = IpdImages.Image32x32Index.Recue_Enabled, RECUE_DISABLE = IpdImages.Image32x32Index.Recue_Disabled,
            RECUE_OVER = IpdImages.Image32x32Index.Recue_Hover, RECUE_CHECKED = IpdImages.Image32x32Index.Recue_Checked,
            /// <summary>
            /// Here LIVE_OVER maps to the checked image and LIVE_MOUSE_OVER to the hover image,
            /// whereas the *_OVER names above map to hover images.
            /// </summary>
            LIVE = IpdImages.Image32x32Index.EE_Enabled, LIVE_OVER = IpdImages.Image32x32Index.EE_Checked,
            LIVE_MOUSE_OVER = IpdImages.Image32x32Index.EE_Hover, PREVIEW = IpdImages.Image32x32Index.PreviewTransition,
            GOTO = IpdImages.Image32x32Index.gotoelement_Enable
        }
        private enum enm_IMAGEINDEX32x16
        {
            /// <summary>
            /// The loop button uses the 32x16 list, with the same four variants as the transport
            /// buttons.
            /// </summary>
            LOOP = IpdImages.Image32x16Index.LoopSimple_Enabled, LOOP_DISABLE = IpdImages.Image32x16Index.LoopSimple_Disabled,
            LOOP_OVER = IpdImages.Image32x16Index.LoopSimple_Hover, LOOP_CHECKED = IpdImages.Image32x16Index.LoopSimple_Checked
        }
        private enum enm_IMAGEINDEX16x16
        {
            LOCK = IpdImages.Image16x16Index.Locked, UNLOCK = IpdImages.Image16x16Index.UnLocked,
            SERVER_CHANNEL_OVER = IpdImages.Image16x16Index.channel_Hi, SERVER_CHANNEL_WARNING = IpdImages.Image16x16Index.Warning
        }
        private enum enm_STATUSIMAGEINDEX16x16
        {
            /// <summary>
            /// STATUS_ONLINE_LOCAL uses the highlighted network image and STATUS_ONLINE_NETWORK the
            /// plain one.
            /// </summary>
            STATUS_MISSING = IpdImages.Image16x16Index.file_HiOffline, STATUS_ONLINE_LOCAL = IpdImages.Image16x16Index.network_Hi,
            STATUS_ONLINE_NETWORK = IpdImages.Image16x16Index.network
        }
        private enum enm_IMAGEINDEX24x24 { LOCK_ON_AIR = IpdImages.Image24x24Index.Lock_on_air }
        private enum enm_IMAGEINDEX20x20 { GOTO = IpdImages.Image20x20Index.timecode }
        /// <summary>Sizes of the tag, start-mode and loop icons of the clip list.</summary>
        private enum enm_TagImageSize { MEDIUM = 16 }
        private enum enm_StartmodeImageSize { MEDIUM = 16 }
        private enum enm_LoopImageSize { MEDIUM = 16 }
        #endregion

        #region IContainerForm: the panel plays the same part as a container as it does as a child form
        /// <summary>
        /// Each IContainerForm member forwards to the explicit IChildForm implementation through a
        /// cast, because explicit interface members can only be reached through the interface type;
        /// changing child-form behaviour therefore changes container behaviour as well.
        /// </summary>
        void IContainerForm.AutoConnect() { ((IChildForm)this).AutoConnect(); }
        void IContainerForm.Activate() { ((IChildForm)this).Activate(); }
        void IContainerForm.DeActivate() { ((IChildForm)this).DeActivate(); }
        void IContainerForm.Leave(Control _newFocus) { ((IChildForm)this).Leave(_newFocus); }
        void IContainerForm.Close() { ((IChildForm)this).Close(); }
        void IContainerForm.DoShortcut(CShortcutList.CONST _ShortcutListCommand) { ((IChildForm)this).DoShortcut(_ShortcutListCommand); }
        bool IContainerForm.IsActivated { get { return ((IChildForm)this).IsActivated; } }
        #endregion

        #region IChildForm / IResettableChildForm
        /// <summary>
        /// Counterpart of Sleep: registers the panel again, wakes the controller and creates the
        /// ShuttlePro, Remote P and Remote B handlers that Sleep released.
        /// </summary>
        void IChildForm.WakeUp()
        {
            // Any exception is logged and swallowed, so a failure part-way leaves the later steps
            // undone; for example, if AddReference throws, the controller is not woken and no
            // handler is built.
            try
            {
                ComponentManager.CComponentManager.componentManager.AddReference((IChildForm)this);
                m_controller.WakeUp();
                // The handlers are built after m_controller.WakeUp, so they receive the player
                // controller as it stands after waking. Without a player controller, none is
                // created.
                if (m_controller.PlayerControler != null)
                {
                    // Each null check keeps an existing handler instead of replacing it, so
                    // calling WakeUp twice builds each handler at most once.
                    if (m_ShuttleProCommandPlaylist == null)
                        m_ShuttleProCommandPlaylist = new ShuttleProCommandPlaylist(m_controller.PlayerControler, m_controller);
                    if (m_RemotePCommandsPlaylist == null)
                        m_RemotePCommandsPlaylist = new RemotePCommandsPlaylist(m_controller.PlayerControler, m_controller);
                    if (m_RemoteBCommandsPlaylist == null)
                        m_RemoteBCommandsPlaylist = new RemoteBCommandsPlaylist(m_controller.PlayerControler, m_controller);
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Back to the state of a newly opened panel: empty grid and counters.
        /// </summary>
        void IResettableChildForm.Reset()
        {
            try
            {
                // The playlist reference is cleared first, so CheckPlaylistAtThisPosition returns
                // early until a new playlist is painted.
                m_CurrentPlaylist = null;
                // InitializeGrid disposes the row bitmaps and clears the rows but keeps the bound
                // DataTable; Close then runs through the IChildForm implementation.
                InitializeGrid();
                ((IChildForm)this).Close();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        #region IPlaylistView properties
        public LorviDor.IpdDataGridView ClipListDataGrid { get { return clipListDataGrid; } }
        public HightLightTracker m_HightLightTracker { get { return m_ClipListHightLightTracker; } }
        public bool IsLinkedToShuttle { get { return m_IsLinkedToShuttle; } set { m_IsLinkedToShuttle = value; } }
        /// <summary>
        /// Reports false when no controller exists instead of throwing.
        /// </summary>
        public bool IsLinkedToPlaylist { get { return m_controller != null && m_controller.IsLinkedToPlaylist; } }
        /// <summary>
        /// The grid's horizontal scroll offset, in pixels.
        /// </summary>
        public int ScrollValue { get { return clipListDataGrid.HorizontalScrollingOffset; } }

        public int MachineID
        {
            // -1 when either the controller or its player controller is missing; otherwise the
            // machine ID cast to int.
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
        /// Null-safe path to the player controller's current channel. PlayerIndex,
        /// getSelectedChannelID, getSelectedChannel and LinkedChannelChanged all read through it,
        /// and each maps a null result to -1, null or an empty name.
        /// </summary>
        private CChannelInfos LinkedChannel()
        {
            return m_controller != null && m_controller.PlayerControler != null ? m_controller.PlayerControler.CurrentChannelInfo : null;
        }
        #endregion

        #region IPlaylistView: questions and selection
        /// <summary>
        /// Control.MousePosition is in screen coordinates; PointToClient converts it to the grid's
        /// client coordinates.
        /// </summary>
        public Point GetMousePosition() { return clipListDataGrid.PointToClient(Control.MousePosition); }
        public bool IsActiveControl() { return m_IsActiveControl; }

        /// <summary>
        /// The panel is passed as the owner of the box, and the call blocks until the user answers.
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
        /// The order of SelectedRows depends on how the user selected, so the indices are sorted
        /// ascending; selecting rows 5, 2 and 7 returns 2, 5, 7. The list is empty when nothing is
        /// selected.
        /// </summary>
        public List<int> getClipListSelectedRows()
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in clipListDataGrid.SelectedRows)
                rows.Add(row.Index);
            rows.Sort();
            return rows;
        }

        public int getClipListSelectedRow()
        {
            // This is the row of the current cell, which need not be among the selected rows; -1
            // when the grid has no current cell.
            return clipListDataGrid.CurrentRow != null ? clipListDataGrid.CurrentRow.Index : -1;
        }

        public int getSelectedChannelID()
        {
            CChannelInfos channel = LinkedChannel();
            // The channel's LSM serial number serves as its ID; -1 when no channel is linked.
            return channel != null ? channel.LsmSerialNumber : -1;
        }

        public ChannelInfos getSelectedChannel()
        {
            CChannelInfos channel = LinkedChannel();
            if (channel == null)
                return null;
            // Three fields are copied into a new ChannelInfos, so the caller gets its own object
            // rather than the controller's CChannelInfos.
            ChannelInfos ret = new ChannelInfos();
            ret.LsmSerialNumber = channel.LsmSerialNumber;
            ret.DefaultName = channel.DefaultName;
            ret.ChannelName = channel.ChannelName;
            return ret;
        }

        public List<int> ReorderSelectedItems(List<int> _Selectedrows)
        {
            // A copy is sorted so that the caller's list keeps its order; duplicates are kept.
            List<int> rows = new List<int>(_Selectedrows);
            rows.Sort();
            return rows;
        }

        /// <summary>
        /// Covers the panel (all but the lock button) while another user or panel holds the channel.
        /// </summary>
        public void CheckLockState()
        {
            // These two lock types cover the panel. Any other value uncovers it, but only if a
            // LockForm was made earlier.
            if (m_LockType == PlayerControler.LockType.LockedByOther || m_LockType == PlayerControler.LockType.LockedByRemotePlaylistPanel)
            {
                // The LockForm is created on the first lock and reused afterwards.
                if (m_LockForm == null)
                    m_LockForm = new LockForm(ParentForm, lockPanel, btnLock);
                m_LockForm.Lock(lockPanel, null, btnLock);
            }
            else if (m_LockForm != null)
            {
                m_LockForm.UnLock();
            }
        }

        public void ClearClipBoard() { Clipboard.Clear(); }
        /// <summary>
        /// CancelEdit discards the pending cell value, and EndEdit then leaves edit mode.
        /// </summary>
        public void CancelEditDatagrid() { clipListDataGrid.CancelEdit(); clipListDataGrid.EndEdit(); }
        public void LockClipListDataGrid(bool _status) { clipListDataGrid.ReadOnly = _status; }
        /// <summary>
        /// Posted through BeginUI, so edit mode starts on the UI thread after any updates queued
        /// before it.
        /// </summary>
        public void EnterEditModeTimeUntilTransition() { BeginUI(new DelegateVoidVoid(tcUntilNextTransition.EnterInEditMode)); }
        public void EnterEditModeGoToTC() { BeginUI(new DelegateVoidVoid(tcGoTo.EnterInEditMode)); }

        /// <summary>Selects the element at _ipdposition when the panel shows playlist _playlistItemID.</summary>
        public void CheckPlaylistAtThisPosition(int _playlistItemID, int _ipdposition)
        {
            // Returns when no playlist is shown or when its ID differs; ID.Value is read only
            // after the null check.
            if (m_CurrentPlaylist == null || m_CurrentPlaylist.ID.Value != _playlistItemID)
                return;
            // The loop is bounded by both counts because the grid may not yet hold a row for every
            // element, for example while a repaint is still queued. Row i is taken to show element
            // i, as doRepaintClipList adds them in order, and only the first matching position is
            // selected.
            for (int i = 0; i < m_CurrentPlaylist.PlaylistElems.Count && i < clipListDataGrid.Rows.Count; i++)
            {
                if (m_CurrentPlaylist.PlaylistElems[i].Value.IpdPosition.Value == _ipdposition)
                {
                    clipListDataGrid.ClearSelection();
                    clipListDataGrid.Rows[i].Selected = true;
                    break;
                }
            }
        }
        #endregion

        #region IPlaylistView: display updates
        /// <summary>
        /// Posts _method with _args to the matrix form's message loop and returns without waiting,
        /// so the calls below run later on the UI thread, in the order they were posted. An
        /// exception thrown while posting, for example when the form's handle does not exist yet,
        /// is logged here; exceptions thrown inside the posted method are not caught here.
        /// </summary>
        private void BeginUI(Delegate _method, params object[] _args)
        {
            try
            {
                ((Form)StaticMatrixFunction.matrix).BeginInvoke(_method, _args);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Each public member pairs with a private Do* method. The values in _args must match the
        /// Do* parameters in number and type, because BeginInvoke binds them at run time.
        /// </summary>
        public void ChangeStatePlayButton(bool _PlayState) { BeginUI(new delegateChangeStatePlayButton(DoChangeStatePlayButton), _PlayState); }
        private void DoChangeStatePlayButton(bool _PlayState) { btnPlay.Checked = _PlayState; }

        public void ChangeStatePauseButton(bool _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode) { BeginUI(new delegateChangeStatePauseButton(DoChangeStatePauseButton), _PauseState, _ImgMode); }
        private void DoChangeStatePauseButton(bool _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            btnPause.Checked = _PauseState;
            // The image-mode label is refreshed in the same UI call, so it changes together with
            // the pause button.
            DoChangeImgMode(_ImgMode);
        }

        public void ChangeImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode) { BeginUI(new delegateChangeImgMode(DoChangeImgMode), _ImgMode); }
        /// <summary>
        /// The label shows the enum member's name as returned by ToString.
        /// </summary>
        private void DoChangeImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode) { lbImgMode.Text = _ImgMode.ToString(); }

        public void ChangeStateSkipButton(bool _SkipSate) { BeginUI(new delegateChangeStateSkipButton(DoChangeStateSkipButton), _SkipSate); }
        private void DoChangeStateSkipButton(bool _SkipSate) { btnSkip.Enabled = _SkipSate; }

        public void ChangeStatePreviewTransitionButton(bool _PreviewState)
        {
            // The flag is stored at once on the calling thread, while the button's Enabled state
            // follows later on the UI thread.
            m_previewTransitionAvailable = _PreviewState;
            // delegateChangeStateCuedState is reused here and below for handlers that take one
            // bool.
            BeginUI(new delegateChangeStateCuedState(DoChangeStatePreviewTransitionButton), _PreviewState);
        }
        private void DoChangeStatePreviewTransitionButton(bool _PreviewState) { btnPreviewTransition.Enabled = _PreviewState; }

        public void ChangeLoopButtonState(byte _LoopMode) { BeginUI(new delegateChangeLoopButtonState(DoChangeLoopButtonState), _LoopMode); }
        /// <summary>
        /// Any non-zero loop mode checks the button; 0 unchecks it, while 1 or 2 check it.
        /// </summary>
        private void DoChangeLoopButtonState(byte _loopingMode) { btnLoop.Checked = _loopingMode != 0; }

        public void ChangeEffectMenuStrip(bool _PGMPRV) { BeginUI(new delegateChangeStateCuedState(DoChangeEffectMenuStrip), _PGMPRV); }
        private void DoChangeEffectMenuStrip(bool _PGMPRV) { tmiDefineEffect.Enabled = _PGMPRV; }

        /// <summary>
        /// Bound directly to the timecode box's SetValue, with no Do* wrapper; the
        /// current-transition value goes to tcUntilNextUnavailable.
        /// </summary>
        public void setTcCurtransitionBox(TimeCode _Value) { BeginUI(new delegateSetTc(tcUntilNextUnavailable.SetValue), _Value); }
        public void setTcNexttranstionBox(TimeCode _Value) { BeginUI(new delegateSetTc(tcUntilNextTransition.SetValue), _Value); }
        public void setTcBreakBox(TimeCode _value) { BeginUI(new delegateSetTc(tcUntilNextBreak.SetValue), _value); }

        public void ChangeDuration(int _DurationValue, byte _VideoFormat) { }
        public void ChangeEndTime(TimeCode _TC, byte _videoFormat) { }
        public void ChangeCreationDate(DateTime _DateTime) { }

        public void setOnlineProgressBar(int _percentage) { BeginUI(new delegateSetOnlineProgressBar(DoSetOnlineProgressBar), _percentage); }
        private void DoSetOnlineProgressBar(int _percentage)
        {
            // The value is clamped into range because ProgressBar.Value throws when it falls
            // outside Minimum to Maximum; with a 0 to 100 range, 120 becomes 100 and -5 becomes 0.
            ProgressBarMakeOnline.Value = Math.Max(ProgressBarMakeOnline.Minimum, Math.Min(ProgressBarMakeOnline.Maximum, _percentage));
            // Visibility uses the raw percentage, so the bar shows at 99 and hides at 100 or 120.
            ProgressBarMakeOnline.Visible = _percentage < ProgressBarMakeOnline.Maximum;
        }

        public void WaitingIconeSatusChanged(bool _Running) { BeginUI(new delegateChangeStateCuedState(DoWaitingIconeSatusChanged), _Running); }
        private void DoWaitingIconeSatusChanged(bool _Running)
        {
            // Both waiting icons always start and stop together.
            if (_Running) { m_WaitingIcon.Start(); m_WaitingIconSWP.Start(); }
            else { m_WaitingIcon.Stop(); m_WaitingIconSWP.Stop(); }
        }

        public void LockChanged(PlayerControler.LockType _LockType) { BeginUI(new delegateLockChanged(DoLockChanged), _LockType); }
        private void DoLockChanged(PlayerControler.LockType _LockType)
        {
            // The lock type is stored on the UI thread before CheckLockState reads it, so the
            // check sees the new value.
            m_LockType = _LockType;
            CheckLockState();
        }

        public void OnAirChanged(bool _OnAirState) { BeginUI(new delegateChangeStateCuedState(DoOnAirChanged), _OnAirState); }
        private void DoOnAirChanged(bool _OnAirState) { btnLockOnAir.Checked = _OnAirState; }

        public void setConnectedChannel(string _Channel) { BeginUI(new delegateUpdateConnectedChannel(setConnectedChannelText), _Channel); }
        private void setConnectedChannelText(string _Channel) { btnChannelName.TextButton = _Channel; }

        public void LinkedChannelChanged()
        {
            CChannelInfos channel = LinkedChannel();
            // An empty name is used when no channel is linked; the text itself is posted through
            // setConnectedChannel.
            setConnectedChannel(channel != null ? channel.DefaultName : "");
        }

        public void clipListNameChanged(string _ClipListName, string _LsmID) { BeginUI(new delegateclipListNameChanged(DoclipListNameChanged), _ClipListName, _LsmID); }
        private void DoclipListNameChanged(string _newName, string _LsmID)
        {
            tbPlaylistName.Text = _newName;
            tbLsmIDPL.Text = _LsmID ?? ""; // an offline playlist has no LSM number (Mono's MaskedTextBox refuses null)
        }

        public void refreshAuxClip(string _clipinfo) { BeginUI(new delegaterefreshAuxClip(DorefreshAuxClip), _clipinfo); }
        private void DorefreshAuxClip(string _clipinfo) { lbAuxClip.Text = _clipinfo; }

        public void SetAsActivePlaylistTitleBar() { BeginUI(new DelegateVoidVoid(DoSetAsActivePlaylistTitleBar)); }
        private void DoSetAsActivePlaylistTitleBar() { btnChannelName.Checked = true; }
        public void SetAsInActivePlaylistTitleBar() { BeginUI(new DelegateVoidVoid(DoSetAsInActivePlaylistTitleBar)); }
        private void DoSetAsInActivePlaylistTitleBar() { btnChannelName.Checked = false; }

        /// <summary>
        /// The Clear method of the drop-down collection is posted directly, so it runs before items
        /// added by later AddItemToLinkedClipMenu calls.
        /// </summary>
        public void ClearLinkedClips() { BeginUI(new DelegateVoidVoid(tmiPreviewLinkedClip.DropDownItems.Clear)); }
        public void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem) { BeginUI(new delegateAddItemToLinkedClipMenu(DoAddItemToLinkedClipMenu), _IpClipID, _LinkedClip, nbChildItem); }
        private void DoAddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(_LinkedClip);
            // The clip ID is kept in Tag; items whose ID is 0 or negative are shown disabled.
            item.Tag = _IpClipID;
            item.Enabled = _IpClipID > 0;
            tmiPreviewLinkedClip.DropDownItems.Add(item);
        }

        public void ClearAllPopupChannel() { BeginUI(new DelegateVoidVoid(DoClearAllPopupChannel)); }
        /// <summary>
        /// The channel popup is a tooltip, so clearing it means setting empty text.
        /// </summary>
        private void DoClearAllPopupChannel() { m_tooltip.SetToolTip(btnChannelName, ""); }
        public void AddItemToPopupChannel(List<ToolStripItem> _Items) { BeginUI(new delegateAddItemToPopupChannel(DoAddItemToPopupChannel), _Items); }
        private void DoAddItemToPopupChannel(List<ToolStripItem> _items)
        {
            // Only each item's Text is used, one per line; items "A" and "B" give "A", a newline,
            // then "B".
            List<string> lines = new List<string>();
            foreach (ToolStripItem item in _items)
                lines.Add(item.Text);
            m_tooltip.SetToolTip(btnChannelName, string.Join(Environment.NewLine, lines.ToArray()));
        }

        /// <summary>Shows only the menu entries that apply to the clicked column.</summary>
        public void resetMenu(int indexColumn, bool DisplayInsertLive)
        {
            tmiInsertLive.Visible = DisplayInsertLive;
        }

        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser) { }

        /// <summary>
        /// A content update and a newly linked playlist both rebuild the whole grid through
        /// repaintClipList.
        /// </summary>
        public void PlaylistUpdated(PlaylistItem _playlistItem) { repaintClipList(_playlistItem); }
        public void NewPlaylistLinked(PlaylistItem _playlistItem) { repaintClipList(_playlistItem); }
        public void PlaylistDeleted() { BeginUI(new DelegateVoidVoid(DoPlaylistDeleted)); }
        private void DoPlaylistDeleted()
        {
            // This already runs on the UI thread, so the name and LSM fields are blanked by
            // calling the Do* method directly rather than posting again.
            m_CurrentPlaylist = null;
            InitializeGrid();
            DoclipListNameChanged("", "");
        }

        public void repaintClipList(PlaylistItem _playlistItem) { BeginUI(new delegateRepaintClipList(doRepaintClipList), _playlistItem); }
        private void doRepaintClipList(PlaylistItem _playlistItem)
        {
            // The playlist is stored before the null check, so a null argument leaves the panel
            // empty and m_CurrentPlaylist null.
            m_CurrentPlaylist = _playlistItem;
            InitializeGrid();
            if (_playlistItem == null)
                return;
            DoclipListNameChanged(_playlistItem.Name.Value, _playlistItem.DisplayLsmPlaylistNum.Value);
            // Rows are added in element order, so row index equals element index, which
            // CheckPlaylistAtThisPosition depends on.
            for (int line = 0; line < _playlistItem.PlaylistElems.Count; line++)
            {
                PlaylistCtrlPlaylistElem elem = _playlistItem.PlaylistElems[line].Value;
                Color colorBack;
                System.Data.DataRow row = dtCliplist.NewRow();
                // A new bitmap is made for each row, and the next InitializeGrid disposes it.
                row[m_DataColumn_status] = GetStatusBitmap(elem, line, out colorBack);
                // Comment elements show their comment text in the name column; all other element
                // types show the clip name.
                row[m_DataColumn_name] = elem.ElemType.Value == CIPRemoteConstants.ElemPlsType.Comment ? elem.Comment.Value : elem.ClipName.Value;
                row[m_DataColumn_lsmId] = elem.AssetItemDisplayLsmKey.Value;
                dtCliplist.Rows.Add(row);
            }
        }
        #endregion

        /// <summary>Releases the controller and the event catcher of the panel (on Dispose).</summary>
        private void Destroy()
        {
            // Each part is released only if it exists, in this order: roll controller, event
            // catcher, then controller.
            if (m_RollControler != null)
                m_RollControler.Destroy();
            if (m_playlistEventCatcher != null)
                m_playlistEventCatcher.Destroy();
            if (m_controller != null)
                m_controller.Destroy();
        }

        #region clip list grid
        /// <summary>
        /// Empties the clip list: one row per playlist element with its status, name and LSM ID.
        /// </summary>
        private void InitializeGrid()
        {
            // The column names are set on every call and must stay equal to those used when the
            // table was first created, because rows are indexed by these names.
            m_DataColumn_status = "status";
            m_DataColumn_name = "name";
            m_DataColumn_lsmId = "lsmId";
            // The table is created and bound only once; later calls keep the same DataSource.
            if (dtCliplist == null)
            {
                dtCliplist = new System.Data.DataTable("Cliplist");
                dtCliplist.Columns.Add(m_DataColumn_status, typeof(Bitmap));
                dtCliplist.Columns.Add(m_DataColumn_name, typeof(string));
                dtCliplist.Columns.Add(m_DataColumn_lsmId, typeof(string));
                clipListDataGrid.DataSource = dtCliplist;
            }
            // Bitmaps are disposed before the rows are cleared, because clearing drops the
            // references held here. Cells that hold no Bitmap, such as DBNull, are skipped.
            foreach (System.Data.DataRow row in dtCliplist.Rows)
            {
                if (row[m_DataColumn_status] is Bitmap)
                    ((Bitmap)row[m_DataColumn_status]).Dispose();
            }
            dtCliplist.Rows.Clear();
        }

        /// <summary>Index of the leftmost visible column of the clip list, 0 when none is visible.</summary>
        private int GetFirstColumnDisplayed()
        {
            // GetFirstColumn with Visible returns the first visible column in display order, or
            // null when none is visible.
            DataGridViewColumn column = clipListDataGrid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            return column != null ? column.Index : 0;
        }

        /// <summary>
        /// Status cell of an element: filled with the online colour when the element's media is
        /// available (on the file server or locally), with the missing colour otherwise; _colorBack
        /// returns that colour.
        /// </summary>
        private Bitmap GetStatusBitmap(PlaylistCtrlPlaylistElem _elem, int _line, out Color _colorBack)
        {
            // Only the two AVAILABLE statuses count as online; any other status gets the missing
            // colour.
            bool online = _elem.Status.Value == CIPRemoteConstants.ElemPlsStatus.AVAILABLE_FROM_FILESERVER || _elem.Status.Value == CIPRemoteConstants.ElemPlsStatus.AVAILABLE_LOCAL;
            _colorBack = online ? m_OnlineStatusColor : m_MissingStatusColor;
            // A 16 by 16 bitmap, the same size as the MEDIUM icon sizes. The Graphics object is
            // disposed right after filling, and the caller owns the bitmap.
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(_colorBack);
            return bitmap;
        }
        #endregion
    }
}
