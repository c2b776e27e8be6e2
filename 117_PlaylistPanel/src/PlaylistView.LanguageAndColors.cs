/*
 * Handles user interaction with the playlist view and refreshes its localized text and theme
 * colors. Grid, status-strip and menu events either change control state directly (current cell,
 * enabled items, lock button) or pass a fixed transition duration to m_playlistEventCatcher.
 * Scrolling sets m_Scrolling and restarts m_TimerScroll, and a vertical scroll can switch off the
 * on-air lock. ChangeLanguage reloads column header names, menu text and tooltips from the
 * resource manager, and uses m_TimesLabelDurationMode so that repeated calls do not keep moving
 * the countdown label. The explicit IChildForm members forward to ChangeColors and ChangeLanguage
 * and keep m_IsActiveControl up to date. Most handlers log exceptions to CLog under m_LogType and
 * do not rethrow them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ScreenManager;
using UserManager;
using Settings;
using ComponentManager;
using System.ComponentModel;
using LorviDor;
using IpdContextMenu;
using PlaylistControler;
using IpdInterfaces;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using JallaDexApplication = JallaDex.JallaDex;
using IpdDataObject;
using ShuttlePro;
using CLog = Log.CLog;

namespace PlaylistPanel
{
    /// <summary>
    /// 此文件定义消息鼠标事件回调
    /// </summary>
    public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm,
                                        PlaylistControler.IPlaylistView, IShuttleProCommandHandler,
                                        RemoteManager.IRemotePCommandsHandler, IChildDesktop,
                                        RemoteBInterface.IRemoteBCommandHandler
     
    {
        /// <summary>
        /// GoTo上下文菜单打开事件, 根据倒切设置会弹出不同的选项
        /// </summary>
        void cmsGoto_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // On a low-res player both exit items are enabled but the opening is cancelled, so the
            // menu stays closed. On any other player the menu opens, and exit-on-short-out is
            // enabled only while the pause button is unchecked.
            try
            {
                if (m_controller.PlayerControler.IsLoResPlayer)
                {
                    tsmiExitASAP.Enabled = true;
                    tsmiExitOnShortOut.Enabled = true;
                    // Cancelling the Opening event keeps the Goto menu from appearing, so on this
                    // path the two Enabled assignments above have no visible effect.
                    e.Cancel = true;
                }
                else
                {
                    tsmiExitASAP.Enabled = true;
                    // While the pause button is checked, exit-on-short-out is greyed out and only
                    // exit ASAP can be chosen.
                    tsmiExitOnShortOut.Enabled = !btnPause.Checked;
                }
            }
            catch (Exception excep)
            {
                // The exception is logged and not rethrown, so the menu continues with whatever
                // Enabled and Cancel values were set before the failure.
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        /// <summary>
        /// 控制上下键选择后控制第一列内容在播放列表里的显示
        /// </summary>
        void clipListDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a single selected row is handled, and the selected-rows helper is called
                // again below to fetch that row's index. With zero or several selected rows the
                // key is left to the grid's default handling.
                if (getClipListSelectedRows().Count == 1)
                {
                    if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
                    {
                        // Shift or Control held with the key, as when extending a selection, skips
                        // the cell change so the multi-row behaviour is not disturbed.
                        if ((ModifierKeys & Keys.Shift) == 0 && (ModifierKeys & Keys.Control) == 0)
                        {
                            // Makes the first displayed column of the selected row the current
                            // cell, so focus and the visible cell sit at the row's first shown
                            // column and not at whatever column was current before.
                            clipListDataGrid.CurrentCell = this.clipListDataGrid.
                                Rows[getClipListSelectedRows()[0]].Cells[GetFirstColumnDisplayed()];
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        /// <summary>
        /// An empty handler on DataError stops the DataGridView from showing its default error
        /// dialog for cell data errors.
        /// </summary>
        void clipListDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// Nothing is set on the event arguments, so cell editing is never cancelled here.
        /// </summary>
        void clipListDataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        /// <summary>
        /// 鼠标划过后播出后状态栏菜单
        /// </summary>
        void tsslPostRoll_MouseMove(object sender, MouseEventArgs e)
        {
            // The status strip has a single ContextMenuStrip. It is switched as the mouse moves
            // over each label, so a right-click shows the menu of the label last hovered, here the
            // post-roll menu.
            statusStripPlaylist.ContextMenuStrip = cmsPostRoll;
        }
        /// <summary>
        /// 鼠标划过后结束提示状态栏菜单
        /// </summary>
        void tsslEndCue_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering the end-cue label makes a right-click on the strip open the end-cue menu.
            statusStripPlaylist.ContextMenuStrip = cmsEndCue;
        }
        void tsslRunLog_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The run-log label has no menu. Clearing the property stops a right-click here
                // from opening the menu of the label hovered before it.
                statusStripPlaylist.ContextMenuStrip = null;
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        void tmi1PrvTranssec_Click(object sender, EventArgs e)
        {
            try
            {
                // Each preview-transition item sends a fixed string to the event catcher: two
                // digits, "s", and two more digits. The five handlers differ only in that string:
                // "01s00", "02s00", "03s00", "05s00" and "10s00".
                m_playlistEventCatcher.UpdateSettingPrvTransition("01s00");
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        void tmi2PrvTranssec_Click(object sender, EventArgs e)
        {
            try
            {
                m_playlistEventCatcher.UpdateSettingPrvTransition("02s00");
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        void tmi3PrvTranssec_Click(object sender, EventArgs e)
        {
            try
            {
                m_playlistEventCatcher.UpdateSettingPrvTransition("03s00");
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        void tmi5PrvTranssec_Click(object sender, EventArgs e)
        {
            try
            {
                m_playlistEventCatcher.UpdateSettingPrvTransition("05s00");
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        void tmi10PrvTranssec_Click(object sender, EventArgs e)
        {
            try
            {
                m_playlistEventCatcher.UpdateSettingPrvTransition("10s00");
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        /// <summary>
        /// datagridview控件的滚动条事件，播放列表根据滚动条位置优化刷新显示
        /// </summary>
        void clipListDataGrid_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Logs every scroll event with its old and new values, orientation and scroll
                // type.
                CLog.Log.AddLog(m_LogType, String.Format("{0} -> {1}, {2}, {3}", e.OldValue, e.NewValue, e.ScrollOrientation, e.Type));
                // m_Scrolling stays set until other code clears it, which marks that a scroll is
                // under way.
                m_Scrolling = true;
                // A WinForms Timer that is already running does not restart its interval when
                // Start is called again, so it is stopped first. Each scroll therefore pushes the
                // tick back, and the timer fires only after scrolling has paused for a full
                // interval.
                if (m_TimerScroll.Enabled)
                {
                    m_TimerScroll.Stop();
                }
                m_TimerScroll.Start();
                //解锁LOCK模式（这部分的主要内容是在lock模式下播出条要一直显示），这里进行标记
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && btnLockOnAir.Checked && !RepaintInProgress)
                {
                    // A vertical scroll while the on-air lock is on turns the lock off. Scrolls
                    // raised while RepaintInProgress is true are excluded, so the view's own
                    // repositioning does not unlock it.
                    btnLockOnAir.Checked = false;
                    // Records that the lock was released by scrolling, for whatever later reads
                    // m_FirstTimeOnTop.
                    m_FirstTimeOnTop = true;
                    // The white-to-gray gradient shows the lock button as released.
                    btnLockOnAir.ButtonColorFrom = Color.White;
                    btnLockOnAir.ButtonColorTo = Color.Gray;
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        // Mode the label position was last set for: null before the first call, true for the
        // duration branch, false for the other branch.
        private bool? m_TimesLabelDurationMode = null;
        /// <summary>
        /// 语言变化后的一些空间名称设置
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // The context menu object may not exist yet, so it is refreshed only when present.
                if (null != m_PlaylistContextMenu)
                {
                    m_PlaylistContextMenu.ChangeLanguage();
                }

                // Clearing first keeps the list at exactly these five localized names, with no
                // duplicates or old-language entries after repeated calls.
                m_DefaultCheckedColumns.Clear();
                // The default checked columns are name, status, duration, and primary timecode in
                // and out, all stored as localized header text.
                m_DefaultCheckedColumns.Add(JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_NAME"));
                m_DefaultCheckedColumns.Add(JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_STATUS"));
                m_DefaultCheckedColumns.Add(JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION"));
                m_DefaultCheckedColumns.Add(JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINPRIMARY"));
                m_DefaultCheckedColumns.Add(JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTPRIMARY"));

                // Each column's header name is cached in its own field in the current language, so
                // any code that reads these fields sees the new language after this call.
                m_DataColumn_videoEffect = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOEFFECT");
                m_DataColumn_videoEffectDuration = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOEFFECTDURATION");
                m_DataColumn_startMode = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_STARTMODE");
                m_DataColumn_status = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_STATUS");
                m_DataColumn_tags = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_TAGS");
                m_DataColumn_thumbnail = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_THUMBNAIL");
                m_DataColumn_name = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_NAME");
                m_DataColumn_tcTrack = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_TCTRACK");
                m_DataColumn_duration = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION");
                m_DataColumn_source = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_SOURCE");
                m_DataColumn_lsmId = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_LSMID");
                m_DataColumn_Speed = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_SPEED");
                m_DataColumn_SplitAudio = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_SPLITAUDIO");
                m_DataColumn_AudioEffect = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOEFFECT");
                m_DataColumn_audioEffectDuration = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOEFFECTDURATION");
                m_DataColumn_OnAirDate = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_ONAIRDATE");
                m_DataColumn_videoTcINLTC = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINLTC");
                m_DataColumn_videoTcOUTLTC = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTLTC");
                m_DataColumn_videoTcINUSER = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINUSER");
                m_DataColumn_videoTcOUTUSER = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTUSER");
                m_DataColumn_videoTcINPrimary = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINPRIMARY");
                m_DataColumn_videoTcOUTPrimary = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTPRIMARY");
                m_DataColumn_videoTcINDateLTC = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINDATELTC");
                m_DataColumn_videoTcOUTDateLTC = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTDATELTC");
                m_DataColumn_videoTcINDateUSER = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINDATEUSER");
                m_DataColumn_videoTcOUTDateUSER = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTDDATEUSER");
                m_DataColumn_videoTcINDatePrimary = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINDATEPRIMARY");
                m_DataColumn_videoTcOUTDatePrimary = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTDATEPRIMARY");
                m_DataColumn_umID = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_UMID");
                m_DataColumn_varID = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VARID");
                m_DataColumn_loop = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_LOOP");
                m_DataColumn_type = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_TYPE");
                m_DataColumn_AssetItem = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_ASSETITEM");
                m_VFXDurationHeaderText = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_VFXDURATIONHEADER");
                m_AFXDurationHeaderText = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_AFXDURATIONHEADER");
                m_DataColumn_AudioLevel = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOLEVEL");
                // The literal names are replaced by the database parameter values in the next six
                // assignments. If reading those parameters throws, the catch leaves all six fields
                // holding these literals and skips the rest of the method.
                m_DataColumn_CustomField1 = "Custom field 1";
                m_DataColumn_CustomField2 = "Custom field 2";
                m_DataColumn_CustomField3 = "Custom field 3";
                m_DataColumn_CustomField4 = "Custom field 4";
                m_DataColumn_CustomField5 = "Custom field 5";
                m_DataColumn_CustomField6 = "Custom field 6";
                // Custom field headers come from the database parameter settings and not from the
                // resource manager, so they do not change with the language.
                m_DataColumn_CustomField1 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField1;
                m_DataColumn_CustomField2 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField2;
                m_DataColumn_CustomField3 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField3;
                m_DataColumn_CustomField4 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField4;
                m_DataColumn_CustomField5 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField5;
                m_DataColumn_CustomField6 = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CustomField6;

                // Only an empty channel button gets the placeholder, which is the localized
                // no-channel string in angle brackets. A channel name that is already set is kept.
                if (btnChannelName.Text == "")
                {
                    btnChannelName.Text = "<" + JallaDexApplication.RsxMgr.GetString("NOCHANNEL") + ">";
                }

                ImsShowHeader.Text = JallaDexApplication.RsxMgr.GetString("HIDE");
                tmiRemoveElem.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_REMOVEELEMENT");
                tmiDefineEffect.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_DEFINEAVEFFECT");
                tmiSetSpeed.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_SETSPEED");
                tmiCustomSpeed.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_CUSTOMSPEED");
                tmiUnknown.Text = JallaDexApplication.RsxMgr.GetString("UNKNOWN");
                tmiDefineStartMode.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_DEFSTARTMODE");
                tmiResetTransition.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_RESETTRANSITION");
                tmiInsertLive.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_INSERTLIVEDELAY");
                tmiInsertComment.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_INSERTCOMMENT");
                tmiInsertTag.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_INSERTEDITTAG");
                tmiInsertSwapAudio.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_INSERTSWAPAUDIO");
                tmiInsertLinkedClip.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_INSERTLINKEDCLIP");
                tmiReplaceLinkedClip.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_REPLACELINKEDCLIP");
                tmiPreviewLinkedClip.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_PREVIEWLINKEDCLIP");
                tmiGroup.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_GROUP");
                tmiUngroup.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_UNGROUP");
                tmiOrganize.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_ORGANIZE");
                lbAuxClip.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_AUXCLIP");
                tmiRestoreElem.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_ITEM_RESTORE_ELEM");
                tmiFullRestoreElem.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_ITEM_FULL_RESTORE_ELEM");
                tmiPartialRestoreElem.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_ITEM_PARTIAL_RESTORE_ELEM");
                tmiInsertFreeze.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_INSERT_FREEEZE");

                // Reads the remaining-time display setting by ref into m_RemainingTimeDisplay.
                // Together with the player type, it decides which label text and which countdown
                // are shown.
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_REMAINING_TIME_DISPLAY_ID, ref m_RemainingTimeDisplay);
                // A low-res player forces the duration branch whatever the user setting is. The
                // null checks let this run before a controller or player controller has been
                // assigned.
                if (m_RemainingTimeDisplay == CSettingList.PlayListRemainingTime.DURATION || ((null != m_controller)&&(null != m_controller.PlayerControler)&&(m_controller.PlayerControler.IsLoResPlayer)))
                {
                    // The label moves right by 10 px only when it is not already placed for
                    // this branch. This keeps repeated calls from shifting it again, e.g.
                    // X=100 becomes 110 once and then stays at 110.
                    if (m_TimesLabelDurationMode == false || (m_TimesLabelDurationMode == null &&
                        lbTimesUntilNextBreak.Text != JallaDexApplication.RsxMgr.GetString("PLAYLIST_TIMEUNTILNEXTBR") && 
                        lbTimesUntilNextBreak.Text != JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION")))
                    {
                        lbTimesUntilNextBreak.Location = new System.Drawing.Point(lbTimesUntilNextBreak.Location.X + 10, lbTimesUntilNextBreak.Location.Y);
                    }
                    // Recording the branch tells the next call that the label already carries the
                    // +10 px shift.
                    m_TimesLabelDurationMode = true;

                    // Time-until-next-break is the text for the duration setting. It is
                    // overwritten just below with the duration column name on a low-res player.
                    lbTimesUntilNextBreak.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_TIMEUNTILNEXTBR");

                    if ((null != m_controller) && (null != m_controller.PlayerControler) && (m_controller.PlayerControler.IsLoResPlayer))
                    {
                        lbTimesUntilNextBreak.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION");
                    }
                    // In this mode the next-break countdown is the one shown and the
                    // next-unavailable countdown is hidden. The other branch swaps them.
                    tcUntilNextUnavailable.Visible = false;
                    tcUntilNextBreak.Visible = true;
                }
                else
                {
                    // This shift is the reverse of the +10 px shift above, applied only when the
                    // label changes to this branch, so switching modes back and
                    // forth keeps the label where it started. On the first call, if the text is one
                    // the code has not seen before, the label moves anyway.
                    if (m_TimesLabelDurationMode == true || (m_TimesLabelDurationMode == null &&
                        lbTimesUntilNextBreak.Text != JallaDexApplication.RsxMgr.GetString("IPDUSERMANAGER_PL_REMAINING_TIME_ITEM2")))
                    {
                        lbTimesUntilNextBreak.Location = new System.Drawing.Point(lbTimesUntilNextBreak.Location.X - 10, lbTimesUntilNextBreak.Location.Y);
                    }
                    // Recording false lets a later switch back to the duration branch apply the
                    // +10 px again.
                    m_TimesLabelDurationMode = false;
                    lbTimesUntilNextBreak.Text = JallaDexApplication.RsxMgr.GetString("IPDUSERMANAGER_PL_REMAINING_TIME_ITEM2");
                    // Reverse of the duration branch: only the next-unavailable countdown is
                    // visible.
                    tcUntilNextUnavailable.Visible = true;
                    tcUntilNextBreak.Visible = false;
                }

                // SetToolTip replaces any text already assigned to a control, so calling this
                // method again updates the tooltips and does not add more.
                lbTimeUntilNextTransition.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_TIMEUNTILTRANSI");
                m_tooltip.SetToolTip(btnPreviewTransition, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_PREVIEW_CUR_TRANSITION"));
                m_tooltip.SetToolTip(btnPlay, JallaDexApplication.RsxMgr.GetString("PLAY"));
                m_tooltip.SetToolTip(btnPause, JallaDexApplication.RsxMgr.GetString("PAUSE"));
                m_tooltip.SetToolTip(btnSkip, JallaDexApplication.RsxMgr.GetString("SKIP"));
                m_tooltip.SetToolTip(btnNext, JallaDexApplication.RsxMgr.GetString("NEXT"));
                m_tooltip.SetToolTip(btnLoop, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_CHANGE_LOOP_MODE"));
                m_tooltip.SetToolTip(btnLock, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_LOCK_ONAIR_CHAN"));
                m_tooltip.SetToolTip(btnRecue, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_RECUE_PL"));
				m_tooltip.SetToolTip(btnChannelName, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_ONAIR_CHAN_CLICKDEFINE"));
                m_tooltip.SetToolTip(tbPlaylistName, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_RCLICK_ACCESS_PLMENU"));
                m_tooltip.SetToolTip(tcUntilNextTransition, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_REMAINING_TIME_CURELEMEND"));
                m_tooltip.SetToolTip(tcUntilNextBreak, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_REMAINING_TIME_NEXTBREAKPL"));
                m_tooltip.SetToolTip(btnLive, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_LIVE"));
                m_tooltip.SetToolTip(btnGoto, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_GOTOELEM"));
                m_tooltip.SetToolTip(GoToTc, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_GOTO_TIMECODE"));
                m_tooltip.SetToolTip(lbAuxClip, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_DRAGDROP_DEF_AUXCLIP"));
                m_tooltip.SetToolTip(AppendZone, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_DRAGDROP_DEF_APZONE"));
                m_tooltip.SetToolTip(btnLockOnAir, JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_LOCK_ON_AIR_POSITION"));
                // Status strip labels are ToolStripItems, which take their tooltip from
                // ToolTipText and not from the shared ToolTip component.
                tsslEndCue.ToolTipText = JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_END_CUE_MODE");
                tsslEndCue.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_END_CUE");
                tsslRunLog.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_AS_RUN_LOG");
                tsslPostRoll.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_POST_ROLL");
                tsslPostRoll.ToolTipText = JallaDexApplication.RsxMgr.GetString("PLAYLIST_TOOLTIP_POST_ROLL_MODE");
                //List right menu change language
                tmiSkipElem.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_SKIP_ELEMENT");
                tmiLoop.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_LOOP");
                tmiEditLoop.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_EDIT_LOOP");
                tmiUnLoop.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_REMOVE_LOOP");
                tmiSaveGrid.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_SAVE_GRID_ORGANIZATION");
                tmiResetGrid.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_RESET_GRID_ORGANIZATION");
                tmiCut.Text = JallaDexApplication.RsxMgr.GetString("CUT");
                tmiCopy.Text = JallaDexApplication.RsxMgr.GetString("COPY");
                tmiPaste.Text = JallaDexApplication.RsxMgr.GetString("PASTE");
                // These two items are the ones whose Enabled state cmsGoto_Opening sets.
                tsmiExitASAP.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_MENU_EXIT_ASAP");
                tsmiExitOnShortOut.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_EXIT_ON_MARK_OUT");
                tmiMetadata.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_EDIT_METADATA");
                //goto modus
                lbGoToMode.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_EXIT_ASAP");
                lbImgMode.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_FIELD");

                AppendZone.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_APPEND_ZONE");
                //end cue menu(rightmenu)
                tsmiActivate.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_ACTIVATE_END_CUE");
                tsmiDeactivate.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_DEACTIVATE_END_CUE");
                tsmiConfigure.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_CONFIG_END_CUE");

                // Post-roll menu items, the menu shown when the post-roll label was hovered last.
                tsmiActivatePostRoll.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_ACTIVATE_POST_ROLL");
                tsmiDeactivatePostRoll.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_DEACTIVATE_POST_ROLL");
                tsmiActivatePostRollNextTrans.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_ACTIVATE_POST_ROLL_NEXT_TRANSITION");
                tsmiCustmDuration.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_CUSTOMIZE_POST_ROLL");

                label2.Text = JallaDexApplication.RsxMgr.GetString("PLAYLIST_GOTO_ELEM_TIMECODE");
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        /// <summary>
        /// 更换不同模式下控件的颜色等
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Applies the theme colors to this control. The explicit assignments below run
                // after it, so their values replace anything it set on those controls.
                TorvoLinSystemColor.InitializeColor(this);

                //Set Color for specific areas. Please add other specific controls here.

                statusStripPlaylist.RenderMode = ToolStripRenderMode.System;
                // The append zone and aux clip label share a transparent to light gray gradient.
                AppendZone.BackColor = Color.Transparent;
                AppendZone.BackGroundColorFrom = Color.Transparent;
                AppendZone.BackGroundColorTo = Color.LightGray;
                lbAuxClip.BackColor = Color.Transparent;
                lbAuxClip.BackGroundColorFrom = Color.Transparent;
                lbAuxClip.BackGroundColorTo = Color.LightGray;

                // The channel name button gets its own slate gray to azure gradient.
                btnChannelName.ButtonColorFrom = Color.SlateGray;
                btnChannelName.ButtonColorTo = Color.Azure;
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        #region IChildForm 接口函数, 提供给播放器内部其他模块调用，详细请看该接口说明
        /// <summary>
        /// 播放列表激活时，将标志置true
        /// </summary>
        void IChildForm.Activate()
        {
            try
            {
                // Marks the view as active. DeActivate clears the same flag.
                m_IsActiveControl = true;
                // ShortcutActivated is cleared only when focus is in the LSM ID box or the
                // playlist name box at activation time, and only if it was set.
                if (tbLsmIDPL.Focused || tbPlaylistName.Focused)
                {
                    if (ShortcutActivated)
                    {
                        ShortcutActivated = false;
                    }
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// AutoConnect does nothing for this view.
        /// </summary>
        void IChildForm.AutoConnect()
        {
        }

        /// <summary>
        /// Forwards to the public ChangeColors, which already catches its own exceptions, so this
        /// outer handler only sees failures in the call itself.
        /// </summary>
        void IChildForm.ChangeColors()
        {
            try
            {
                ChangeColors();
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Forwards to the public ChangeLanguage, so the label position tracking in
        /// m_TimesLabelDurationMode applies to calls made through the interface as well.
        /// </summary>
        void IChildForm.ChangeLanguage()
        {
            try
            {
                ChangeLanguage();
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }
        
        void IChildForm.Close()
        {
            try
            {
                // On close, focus moves to the LSM ID box and all three countdown controls are
                // reset.
                tbLsmIDPL.Focus();
                tcUntilNextBreak.Reset();
                tcUntilNextTransition.Reset();
                tcUntilNextUnavailable.Reset();
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        void IChildForm.DeActivate()
        {
            try
            {
                // Clears the active flag that Activate sets. Nothing else changes on deactivation.
                m_IsActiveControl = false;
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }

        }
        #endregion
    }
}
