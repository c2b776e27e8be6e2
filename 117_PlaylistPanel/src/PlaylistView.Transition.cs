/*
 * Routes keyboard shortcuts to playlist, player and channel actions, and saves and restores the
 * panel's layout. It also reapplies user settings and releases resources when the view goes to
 * sleep. Shortcuts reach the panel controller (`m_controller`) in two ways: through
 * `StaticMatrixFunction.DoBeginInvoke` or by clicking transport buttons through `Control.Invoke`.
 * Many of them are gated on the current lock state (`m_LockType`). `GetLayout` writes tagged
 * values, among them a column string, which `InitLayout` parses back in the same formats. If no
 * column state comes from the layout, `InitLayout` falls back to a per-user grid setting in the
 * database. Every member catches its own exceptions and logs them under `m_LogType` instead of
 * passing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using PlaylistControler;
using ComponentManager;
using RemoteManager;
using ControlPanel;
using TORVOLINMessageBox;
using IpdInterfaces;
using Shortcut;
using ScreenManager;
using LorviDor;
using VideoPanel;
using Settings;
using ShuttlePro;
using UserManager;
using RemoteBInterface;

namespace PlaylistPanel
{
    public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm, IPlaylistView, IShuttleProCommandHandler, IRemotePCommandsHandler, IChildDesktop, IRemoteBCommandHandler
    {

        #region Shortcut

        /// <summary>
        /// Dispatches one shortcut command. Transport commands are filtered by matrix activation
        /// and lock owner first. The rest use their own per-case checks or none.
        /// </summary>
        void IChildForm.DoShortcut(CShortcutList.CONST _ShortcutListCommand)
        {
            try
            {
                // Cleared on every shortcut before any filtering, so even a shortcut rejected
                // below still resets this timestamp.
                m_lastInsertKey = DateTime.MinValue;

                // Only these seven transport commands pass the activation and lock gate. GANG,
                // cue, mark and audio commands skip it.
                if(_ShortcutListCommand == CShortcutList.CONST.TRANSITION 
                    || _ShortcutListCommand == CShortcutList.CONST.SKIP
                    || _ShortcutListCommand == CShortcutList.CONST.NEXT
                    || _ShortcutListCommand == CShortcutList.CONST.LOOP
                    || _ShortcutListCommand == CShortcutList.CONST.PAUSE
                    || _ShortcutListCommand == CShortcutList.CONST.PLAY
                    || _ShortcutListCommand == CShortcutList.CONST.LOCK
                )
                {
                    // Returns silently when the matrix has shortcuts off, or when another station
                    // or a remote playlist panel holds the lock. The panel's own `Locked` and
                    // `UnLocked` states pass.
                    if( !StaticMatrixFunction.matrix.IsShortcutActivated() ||
                        m_LockType == PlayerControler.LockType.LockedByOther ||
                        m_LockType == PlayerControler.LockType.LockedByRemotePlaylistPanel)
                    {
                        return;
                    }
                }
                int index;
                // Controller actions are queued through `DoBeginInvoke`. Button commands use
                // `Control.Invoke`, which runs `PerformClick` on the control's UI thread, so the
                // button's own click handler and its checks run just as for a mouse click.
                switch (_ShortcutListCommand)
                {
                    #region GANG

                    case CShortcutList.CONST.GANG:
                        // Plain GANG calls `Sync` in any lock state. GANG_TO, GANG_ALL and
                        // GRAB_THUMB below require the panel's own `UnLocked` or `Locked` state.
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.Sync));
                        break;
                    case CShortcutList.CONST.GANG_TO:
                        if (m_LockType == PlayerControler.LockType.UnLocked || m_LockType == PlayerControler.LockType.Locked)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.GANG));
                        }
                        break;
                    case CShortcutList.CONST.GANG_ALL:
                        if (m_LockType == PlayerControler.LockType.UnLocked || m_LockType == PlayerControler.LockType.Locked)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.GANGAll));
                        }
                        break;
                    case CShortcutList.CONST.GRAB_THUMB:
                        if (m_LockType == PlayerControler.LockType.UnLocked || m_LockType == PlayerControler.LockType.Locked)
                        {
                            StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.GRAB_THUMB));
                        }
                        break;

                    #endregion

                    #region PLAYER

                    case CShortcutList.CONST.PLAY:
                        this.Invoke(new CCShowDelegate.DelegateDo(btnPlay.PerformClick));
                        break;
                    case CShortcutList.CONST.PAUSE:
                        this.Invoke(new CCShowDelegate.DelegateDo(btnPause.PerformClick));
                        break;
                    case CShortcutList.CONST.STOP:
                        this.Invoke(new CCShowDelegate.DelegateDo(btnRecue.PerformClick));
                        break;
                    // The preview-transition button is clicked only while a preview transition is
                    // flagged as available. Otherwise the key does nothing.
                    case CShortcutList.CONST.TRANSITION:
                        if (m_previewTransitionAvailable)
                        {
                            this.Invoke(new CCShowDelegate.DelegateDo(btnPreviewTransition.PerformClick));
                        }
                        break;
                    case CShortcutList.CONST.SKIP:
                        this.Invoke(new CCShowDelegate.DelegateDo(btnSkip.PerformClick));
                        break;
                    case CShortcutList.CONST.NEXT:
                        this.Invoke(new CCShowDelegate.DelegateDo(btnNext.PerformClick));
                        break;
                    case CShortcutList.CONST.LOOP:
                        this.Invoke(new CCShowDelegate.DelegateDo(btnLoop.PerformClick));
                        break;
                    case CShortcutList.CONST.LOCK:
                        this.Invoke(new CCShowDelegate.DelegateDo(btnLock.PerformClick));
                        break;

                    #endregion

                    #region PLAYLIST

                    // Toggles a loop at the first selected row. It removes the loop when one
                    // exists there, and otherwise adds one. A licensed playlist and a passing
                    // `VerifyLockAndRight(false)` are both required.
                    case CShortcutList.CONST.LOOP_IN:
                        if (m_controller.LicencedPlaylistActivated && m_controller.VerifyLockAndRight(false))
                        {
                            index = getClipListSelectedRows()[0];
                            if (index >= 0)
                            {
                                // Counts as looped when the row itself has an IDLoop above 0, or
                                // when it is a clip whose next element has one. Example: the
                                // selected row 3 is `ERO_CLIP` and row 4 has IDLoop 7, so the loop
                                // is removed. If row 3 is the last element, `Count > index + 1`
                                // fails and only the row's own IDLoop is checked.
                                if (m_CurrentPlaylist.PlaylistElems[index].Value.IDLoop.Value > 0 || 
                                    (m_CurrentPlaylist.PlaylistElems.Count > index + 1 
                                    && m_CurrentPlaylist.PlaylistElems[index].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ERO_CLIP 
                                    && m_CurrentPlaylist.PlaylistElems[index + 1].Value.IDLoop.Value > 0))
                                {
                                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_controller.RemoveLoop));
                                    
                                    // This break leaves the switch, so the `AddLoop` call below is
                                    // skipped after a removal.
                                    break;
                                }
                            }

                            // Also reached when no row index is 0 or above, in which case a loop
                            // is added without the existing-loop test. LOOP_OUT passes the same
                            // two flags in the opposite order.
                            StaticMatrixFunction.DoBeginInvoke(new delegateAddLoop(m_controller.AddLoop), false, true);
                        }
                        break;
                    case CShortcutList.CONST.LOOP_OUT:
                        if (m_controller.LicencedPlaylistActivated && m_controller.VerifyLockAndRight(false))
                        {
                            StaticMatrixFunction.DoBeginInvoke(new delegateAddLoop(m_controller.AddLoop), true, false);
                        }
                        break;
                    case CShortcutList.CONST.CUE_IN:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_controller.CueIn));
                        break;
                    case CShortcutList.CONST.CUE_OUT:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_controller.CueOut));
                        break;
                    case CShortcutList.CONST.MARK_IN:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_controller.MarkIn));
                        break;
                    case CShortcutList.CONST.MARK_OUT:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_controller.MarkOut));
                        break;
                    case CShortcutList.CONST.RETURN:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_controller.Return));
                        break;
                    case CShortcutList.CONST.CLEAR_IN:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.ClearIn));
                        break;
                    case CShortcutList.CONST.CLEAR_OUT:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.ClearOut));
                        break;
                    case CShortcutList.CONST.GOTOTC:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.GoToTc.PerformClick));
                        break;
                    // Editing the time until the next transition is allowed only while this panel
                    // holds the `Locked` state.
                    case CShortcutList.CONST.JUMP:
                        if (this.m_LockType != PlayerControler.LockType.Locked)
                            break;
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.tcUntilNextTransition.EnterInEditMode));
                        break;

                    #endregion

                    #region CHANNEL

                    case CShortcutList.CONST.INCREASE_AUDIO_LEVEL:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.IncreaseAudioLevel));
                        break;
                    case CShortcutList.CONST.DECREASE_AUDIO_LEVEL:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.DecreaseAudioLevel));
                        break;
                    case CShortcutList.CONST.GRAB_TO_FILE:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.GRAB_TO_FILE));
                        break;
                    case CShortcutList.CONST.GRAB_TO_SELECTED_FILE:
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(this.m_controller.GRAB_TO_SELECTED_FILE));
                        break;
                    #endregion
                }
            }
            catch (Exception Ex)
            {
                // Logged and swallowed, so a failing shortcut never reaches the caller.
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void DoTransition()
        {
        }

        #endregion

        #region IChildForm Members

        /// <summary>
        /// Captures the panel state as tags. These are the playlist ID (only above 0), a
        /// workstation marker, channel routing values when linked to a program output, and the
        /// column layout. On an exception the partly filled form is still returned.
        /// </summary>
        LayOutForm IChildForm.GetLayout()
        {
            LayOutForm _layOutForm = new LayOutForm();
            try
            {
                _layOutForm.Type.Value = (int)CForm.Type.PLAYLIST;
                if (this.m_CurrentPlaylist != null)
                {
                    if (this.m_CurrentPlaylist.ID.Value > 0)
                    {
                        _layOutForm.Tag.Add(new LayOutTag(_layOutForm.ID.Value, (int)CForm.Tag.PLAYLISTID, this.m_CurrentPlaylist.ID.Value.ToString()));
                    }
                }
                if (this.m_controller.WorkstationChannel)
                {
                    // This literal marker is what `InitLayout` compares against to reopen the
                    // workstation channel.
                    _layOutForm.Tag.Add(new LayOutTag(_layOutForm.ID.Value, (int)CForm.Tag.CHANNEL_NAME, "#workstation_channel#"));
                }
                if (this.m_controller.IsLinkedToPgm == true)
                {
                    // Machine number, program channel number, LSM serial and the video-display
                    // flag are written as strings. `InitLayout` parses them with `uint`, `int`,
                    // `int` and `bool` `TryParse` respectively.
                    _layOutForm.Tag.Add(new LayOutTag(_layOutForm.ID.Value, (int)CForm.Tag.CHANNEL_ROUTAGE_MACHINENUM, this.m_controller.GetRoutageMachineNum.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag(_layOutForm.ID.Value, (int)CForm.Tag.CHANNEL_ROUTAGE_PGMNUM, this.m_controller.ChannelNum.ToString()));
                    _layOutForm.Tag.Add(new LayOutTag(_layOutForm.ID.Value, (int)CForm.Tag.CHANNEL_ROUTAGE_LSMSERIAL, this.m_controller.LsmSerialNumber.ToString()));
                    // `bool.ToString` gives `True` or `False`, which `bool.TryParse` in
                    // `InitLayout` accepts.
                    _layOutForm.Tag.Add(new LayOutTag(_layOutForm.ID.Value, (int)CForm.Tag.PLCHANNEL_VIDEO_DISPLAY, m_VideoDisplayIsLinkedToPlayer.ToString()));
                }

                //WIDTH

                string sWidth = "";
                // Orders columns by screen position rather than collection order. For each display
                // slot i it scans for the column whose `DisplayIndex` equals i. Example: A at 2, B
                // at 0 and C at 1 yield B, C, A.
                List<DataGridViewColumn> colByOrder = new List<DataGridViewColumn>();
                int j = 0;
                for (int i = 0; i < this.clipListDataGrid.Columns.Count; i++)
                {
                    for (j = 0; j < this.clipListDataGrid.Columns.Count; j++)
                    {
                        if (this.clipListDataGrid.Columns[j].DisplayIndex == i)
                        {
                            colByOrder.Add(this.clipListDataGrid.Columns[j]);
                            break;
                        }
                    }
                }
                // Builds a string of `Name|Visible|Width` entries joined by `||`, for example
                // `Name|True|120||Duration|False|60`. `InitColumnClipListDatagrid` receives this
                // format on restore.
                foreach (DataGridViewColumn _Column in colByOrder)
                {
                    if (sWidth != "")
                        sWidth += "||";
                    sWidth +=_Column.Name + "|" + _Column.Visible + "|" + _Column.Width;
                }
                _layOutForm.Tag.Add(new LayOutTag(_layOutForm.ID.Value, (int)CForm.Tag.PLAYLIST_STATE, sWidth));
                // Also persists the grid state through `SaveColumnGridState` each time a layout is
                // taken.
                SaveColumnGridState();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return _layOutForm;
        }

        /// <summary>
        /// Rebuilds the panel from saved tags. It first parses the tags into slot 0 of a 20-entry
        /// array, then opens the channel, links the playlist, applies columns and shows video. If
        /// no column state came from the tags, it loads a per-user fallback.
        /// </summary>
        void IChildForm.InitLayout(LayOutForm _layOutForm)
        {
            CIpRemoteDb.CIpRemoteDb _MfcIpRemoteDb = null;
            try
            {
                CViewLayoutData[] _viewLayoutArray = new CViewLayoutData[20];
                for (int i = 0; i < _viewLayoutArray.Length; i++)
                {
                    _viewLayoutArray[i] = new CViewLayoutData();
                }

                //SEARCH USEFUL INFORMATION
                for (int i = 0 ; i < _layOutForm.Tag.Count ; i++)
                {
                    if (_layOutForm.Tag[i].Type == (int)CForm.Tag.PLAYLISTID)
                    {
                        // A tag that fails to parse is logged, and the break stops reading every
                        // later tag. Values parsed before it are kept.
                        if (int.TryParse((string)_layOutForm.Tag[i].Object, out _viewLayoutArray[0].playlistID) == false)
                        {
                            Log.CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving playlistID");
                            break;
                        }
                    }
                    else if (_layOutForm.Tag[i].Type == (int)CForm.Tag.CHANNEL_ROUTAGE_MACHINENUM)
                    {
                        if (uint.TryParse((string)_layOutForm.Tag[i].Object, out _viewLayoutArray[0].routageMachineNumber) == false)
                        {
                            Log.CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving ChannelRoutageNum");
                            break;
                        }
                    }
                    else if (_layOutForm.Tag[i].Type == (int)CForm.Tag.CHANNEL_ROUTAGE_PGMNUM)
                    {
                        if (int.TryParse((string)_layOutForm.Tag[i].Object, out _viewLayoutArray[0].channelNum) == false)
                        {
                            Log.CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving ChannelNum");
                            break;
                        }
                    }
                    else if (_layOutForm.Tag[i].Type == (int)CForm.Tag.CHANNEL_ROUTAGE_LSMSERIAL)
                    {
                        if (int.TryParse((string)_layOutForm.Tag[i].Object, out _viewLayoutArray[0].lsmSerialNum) == false)
                        {
                            Log.CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving lsmSerialNum");
                            break;
                        }
                    }
                    else if (_layOutForm.Tag[i].Type == (int)CForm.Tag.PLCHANNEL_VIDEO_DISPLAY)
                    {
                        if (bool.TryParse((string)_layOutForm.Tag[i].Object, out _viewLayoutArray[0].showVideoDisplay) == false)
                        {
                            Log.CLog.Log.AddError(m_LogType, "InitLayout - Error while retrieving showVideoDisplay");
                            break;
                        }
                    }
                    else if (_layOutForm.Tag[i].Type == (int)CForm.Tag.PLAYLIST_STATE)
                    {
                        // Column and channel-name tags are stored as text without validation.
                        _viewLayoutArray[0].playListList_ColumnState = _layOutForm.Tag[i].Object.ToString();
                    }
                    else if (_layOutForm.Tag[i].Type == (int)CForm.Tag.CHANNEL_NAME)
                    {
                        _viewLayoutArray[0].channelName = _layOutForm.Tag[i].Object.ToString();
                    }
                }

                //GENERATE OBJECT
                bool result = false;
                for (int i = 0 ; i < _viewLayoutArray.Length ; i++)
                {
                    // The workstation marker takes precedence, and the routing tags are then
                    // ignored. Any other slot with a machine number other than `uint.MaxValue`
                    // opens that routed channel without the final flag.
                    if (_viewLayoutArray[i].channelName.Trim() == "#workstation_channel#")
                    {
                        m_controller.doOpenWorkstationChannel();
                    }
                    else if (_viewLayoutArray[i].routageMachineNumber != uint.MaxValue)
                    {
                        m_controller.doOpenChannel(_viewLayoutArray[i].routageMachineNumber, _viewLayoutArray[i].channelNum, _viewLayoutArray[i].lsmSerialNum, false);
                    }
                    // A nonzero playlist ID is linked only if the user may select it. The column
                    // state is still applied even when that permission is refused.
                    if (_viewLayoutArray[i].playlistID != 0)
                    {
                        if(UserManager.CUserManager.UserManager.CanI(UserManager.PLAYLIST.SELECT, _viewLayoutArray[i].playlistID))
                        {
                            m_controller.LinkToPlaylist(_viewLayoutArray[i].playlistID);
                        }
                        if (_viewLayoutArray[i].playListList_ColumnState != "")
                        {
                            InitColumnClipListDatagrid(_viewLayoutArray[i].playListList_ColumnState);
                            // `result` records that columns came from the layout, which suppresses
                            // the database fallback below.
                            result = true;
                        }
                    }
                    // The inner loop reuses `i` and leaves it at the array length, so the outer
                    // loop makes a single pass. Any slot flagged for video display initialises and
                    // shows the player's video panel.
                    for (i = 0; i < _viewLayoutArray.Length ; i++)
                    {
                        if (_viewLayoutArray[i].showVideoDisplay == true)
                        {
                            // The return value is kept so that a later `GetLayout` saves whether
                            // the video display is really linked.
                            m_VideoDisplayIsLinkedToPlayer = m_controller.PlayerControler.InitializeVideoPanel(pnlVideoDisplay, this.ContextMenuStrip, true, true);
                            m_controller.PlayerControler.ShowVideoPanel();
                        }
                    }
                }

                // Fallback taken when the layout had no tags or supplied no column state. It reads
                // the current user's `ClipListGridParams` with a parameterized query, and only
                // when the database object reports status 1.
                if (_layOutForm.Tag.Count == 0 || result == false)
                {
                    _MfcIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("ControlPanel IniyLayout", m_LogType);
                    if (_MfcIpRemoteDb.Status == 1)
                    {
                        object _Result = null;
                        string sSQL = "SELECT ClipListGridParams FROM UserParams WHERE UserID=@1";
                        if (_MfcIpRemoteDb.Scalar(ref _Result, sSQL, CUserManager.UserManager.UserID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Null, `DBNull` and blank values leave the columns as they are.
                            if (_Result != null && _Result != DBNull.Value && ((string)_Result).Trim() != "")
                                InitColumnClipListDatagrid((string)_Result);
                        }
                    }
                    _MfcIpRemoteDb.Destroy();
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                if (_MfcIpRemoteDb != null)
                    _MfcIpRemoteDb.Destroy();
            }
        }

        bool IChildForm.IsActivated
        {
            get { return m_IsActiveControl; }
        }

        void IChildForm.Leave(Control _newFocus)
        {
        }

        /// <summary>
        /// Exposes the controller's player so callers reach the same player instance this panel
        /// drives.
        /// </summary>
        PlayerControler.CPlayerControler IChildForm.PlayerControler
        {
            get
            {
                return this.m_controller.PlayerControler;
            }
        }

        /// <summary>
        /// Reapplies user settings. It reloads the row colours and the ID mode, refreshes the
        /// previous transition, switches the remaining-time label if that setting changed, rechecks
        /// GPIs, retitles the playlist and redraws every status icon.
        /// </summary>
        void IChildForm.SettingsUpdated()
        {
            try
            {
                //PLAYLIST
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYING_ON_AIR, ref m_PlayingOnAirColor);
                // Five row states each get a background colour and, below, a matching foreground
                // colour.
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYING, ref m_PlayingColor);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_CUED, ref m_CuedColor);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_CONNECTED, ref m_OnlineColor);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_MISSING, ref m_MissingColor);

                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYING_ON_AIR_FORE, ref m_PlayingOnAirForeColor);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_PLAYING_FORE, ref m_PlayingForeColor);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_CUED_FORE, ref m_CuedForeColor);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_CONNECTED_FORE, ref m_OnlineForeColor);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_MISSING_FORE, ref m_MissingForeColor);

                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_MODE, ref m_ModeIDSetting);
                Settings.CSettingList.PlayListRemainingTime _TempRemainingTime;
                // Seeded with the current value so the comparison below reacts only to a real
                // change, leaving label position and visibility alone otherwise.
                _TempRemainingTime = m_RemainingTimeDisplay;
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_REMAINING_DISPLAY, ref _TempRemainingTime);

                GetPrevTransition();

                if (_TempRemainingTime != m_RemainingTimeDisplay)
                {
                    m_RemainingTimeDisplay = _TempRemainingTime;
                    // Duration mode is used for the minutes-to-break setting, and also for a
                    // low-resolution player whatever the setting.
                    if (m_RemainingTimeDisplay == Settings.CSettingList.PlayListRemainingTime.MIN_TO_BREAK || (m_controller != null && m_controller.PlayerControler != null && m_controller.PlayerControler.IsLoResPlayer))
                    {
                        // The label moves 10 px right only when it does not already show either
                        // duration text, and the else branch moves it 10 px left back. Example: X
                        // = 200 in remaining mode becomes 210 on switching, and returns to 200 on
                        // switching back.
                        if (lbTimesUntilNextBreak.Text != JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TIMEUNTILNEXTBR") && lbTimesUntilNextBreak.Text != JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION"))
                        {
                            lbTimesUntilNextBreak.Location = new Point(lbTimesUntilNextBreak.Location.X + 10, lbTimesUntilNextBreak.Location.Y);
                        }
                        m_TimesLabelDurationMode = true;
                        lbTimesUntilNextBreak.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TIMEUNTILNEXTBR");

                        if(m_controller != null && m_controller.PlayerControler != null && m_controller.PlayerControler.IsLoResPlayer)
                        {
                            // A low-resolution player overrides the break caption with the
                            // duration column caption.
                            lbTimesUntilNextBreak.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION");
                        }
                        // Exactly one of the two timecode displays is visible: next break in
                        // duration mode, next unavailable otherwise.
                        this.tcUntilNextUnavailable.Visible = false;
                        this.tcUntilNextBreak.Visible = true;
                    }
                    else
                    {
                        if (lbTimesUntilNextBreak.Text != JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_REMAINING_TIME_ITEM2"))
                        {
                            lbTimesUntilNextBreak.Location = new Point(lbTimesUntilNextBreak.Location.X - 10, lbTimesUntilNextBreak.Location.Y);
                        }
                        m_TimesLabelDurationMode = false;
                        lbTimesUntilNextBreak.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PL_REMAINING_TIME_ITEM2");
                        this.tcUntilNextUnavailable.Visible = true;
                        this.tcUntilNextBreak.Visible = false;

                    }
                }

                m_controller.CheckGPIs();

                // The title is rebuilt only for a saved playlist (ID above 0). Name, UmID or VarID
                // is chosen by the mode, and other modes leave the title unchanged.
                if (m_CurrentPlaylist != null && m_CurrentPlaylist.ID.Value > 0)
                {
                    if (m_ModeIDSetting == Settings.CSettingList.ModeId.META_DATA)
                    {
                        DoclipListNameChanged(m_CurrentPlaylist.Name.Value, m_CurrentPlaylist.DisplayLsmPlaylistNum.Value);
                    }
                    else if (m_ModeIDSetting == Settings.CSettingList.ModeId.UM)
                    {
                        DoclipListNameChanged(m_CurrentPlaylist.UmID.Value, m_CurrentPlaylist.DisplayLsmPlaylistNum.Value);
                    }
                    else if (m_ModeIDSetting == Settings.CSettingList.ModeId.VARIABLE)
                    {
                        DoclipListNameChanged(m_CurrentPlaylist.VarID.Value, m_CurrentPlaylist.DisplayLsmPlaylistNum.Value);
                    }
                }

                // Grid rows, `dtCliplist` rows and `PlaylistElems` are indexed by the same line
                // number, so the three must stay aligned in count and order.
                for (int line = 0; line < clipListDataGrid.Rows.Count; line++)
                {
                    // The old status bitmap is disposed only while the scroll timer is stopped.
                    if (!m_TimerScroll.Enabled && dtCliplist.Rows[line][m_DataColumn_status] is Bitmap)
                    {
                        ((Bitmap)dtCliplist.Rows[line][m_DataColumn_status]).Dispose();
                    }

                    Color colorBack;
                    // The back colour returned by `GetStatusBitmap` is discarded here. Only the
                    // icon is stored.
                    dtCliplist.Rows[line][m_DataColumn_status] = GetStatusBitmap(m_CurrentPlaylist.PlaylistElems[line].Value, line, out colorBack);
                }

            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Puts the view to sleep. It clears the video format and grid, drops the component-manager
        /// reference and sleeps the controller before releasing remote input handlers and resetting
        /// the timecode displays.
        /// </summary>
        void IChildForm.Sleep()
        {
            try
            {
                m_CurrentVideoFormat = 0;
                InitializeGrid();
                ComponentManager.CComponentManager.componentManager.RemoveReference((IChildForm)this);
                this.m_controller.Sleep();
                
                // Each command handler is disposed and then nulled, so a second `Sleep` call skips
                // it.
                if (this.m_ShuttleProCommandPlaylist != null)
                {
                    this.m_ShuttleProCommandPlaylist.Dispose(true);
                    this.m_ShuttleProCommandPlaylist = null;
                }
                if (this.m_RemotePCommandsPlaylist != null)
                {
                    this.m_RemotePCommandsPlaylist.Dispose(true);
                    this.m_RemotePCommandsPlaylist = null;
                }
                if (this.m_RemoteBCommandsPlaylist != null)
                {
                    this.m_RemoteBCommandsPlaylist.Dispose(true);
                    this.m_RemoteBCommandsPlaylist = null;
                }
                // All three countdown timecodes are reset so a woken view starts without stale
                // values.
                tcUntilNextBreak.Reset();
                tcUntilNextTransition.Reset();
                tcUntilNextUnavailable.Reset();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion
    }
}
