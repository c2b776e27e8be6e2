using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;

using JallaDex;
using RenlaNix;
using CLog = Log.CLog;

using CIpRemoteDb;

using IpdContextMenu;
using IpdDataObject;
using IpdInterfaces;
using LorviDor;

using PlaylistControler;

using PlayerControler;

using RemoteBInterface;

using RemoteManager;

using ShuttlePro;

using UserManager;

using XFileManager;

namespace PlaylistPanel
{
    /// <summary>
    /// Class which provide the playlist view 
    /// </summary>
    public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm, IPlaylistView, 
        IShuttleProCommandHandler, IRemotePCommandsHandler, IChildDesktop, IRemoteBCommandHandler
    {
        public void Reinit(bool _AlsoChannelName)
        {
            try
            {
                // always set button text to default
                if (_AlsoChannelName)
                {
                    // The channel name and the shuttle link are cleared only on a full reset.
                    setConnectedChannelText("");
                    IsLinkedToShuttle = false;
                }
                if (ParentForm != null && ParentForm is IParentForm)
                {
                    // Title bar flags come from the current channel when linked to PGM. Otherwise
                    // they are reset to no sync, no type and unganged.
                    if (m_controller.IsLinkedToPgm && m_controller.PlayerControler.CurrentChannelInfo != null)
                    {
                        // A positive MSListID means the channel is ganged. The position is shown
                        // 1-based.
                        if (m_controller.PlayerControler.CurrentChannelInfo.MSListID > 0)
                        {
                            if (ParentForm != null && ParentForm is IParentForm)
                                ((IParentForm)ParentForm).SetAsGangedPanelTitleBar(m_controller.PlayerControler.CurrentChannelInfo.MSListPos + 1);
                        }
                        else
                        {
                            if (ParentForm != null && ParentForm is IParentForm)
                                ((IParentForm)ParentForm).SetAsUngangedPanelTitleBar();
                        }
                        if (ParentForm != null && ParentForm is IParentForm)
                            ((IParentForm)ParentForm).SetAsFillAndKeyPanelTitleBar((RenlaNix.CIPRemoteConstants.SyncType)m_controller.PlayerControler.CurrentChannelInfo.FillKeyType);
                        if (ParentForm != null && ParentForm is IParentForm)
                            ((IParentForm)ParentForm).SetAsPGMPrvPanelTitleBar((RenlaNix.CIPRemoteConstants.PgmPrvType)m_controller.PlayerControler.CurrentChannelInfo.PgmPrvType);
                    }
                    else
                    {
                        if (ParentForm != null && ParentForm is IParentForm)
                            ((IParentForm)ParentForm).SetAsFillAndKeyPanelTitleBar(RenlaNix.CIPRemoteConstants.SyncType.NO_SYNC);
                        if (ParentForm != null && ParentForm is IParentForm)
                            ((IParentForm)ParentForm).SetAsPGMPrvPanelTitleBar(RenlaNix.CIPRemoteConstants.PgmPrvType.NO_TYPE);
                        if (ParentForm != null && ParentForm is IParentForm)
                            ((IParentForm)ParentForm).SetAsUngangedPanelTitleBar();
                    }
                }

                DoOnAirChanged(false);

                btnChannelName.ButtonColorFrom = Color.SlateGray;
                btnChannelName.ButtonColorTo = Color.Azure;
                btnChannelName.ForeColorButton = Color.Black;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the visibility of Video and Audio Effect Button accordingly to the state
        /// </summary>
        /// <param name="_EffectSate">Boolean to show or hide the audio and video effect</param>
        public void EffectIsEnable(bool _EffectSate)
        {

        }
        
        /// <summary>
        /// Disabled Effect button in toolBar
        /// </summary>
        public void DisableEffectButton()
        {
        }

        
        /// <summary>
        /// Enabled Effect button in toolBar
        /// </summary>
        public void EnableEffectButton()
        {
        }
        
        public void EnableOnAirClipList()
        {
        }

        /// <summary>
        /// Refresh the panel to relock or unlock the clip list.        
        /// </summary>
        public void ForceRedrawLockForm()
        {
        }
        
        /// <summary>
        /// Gets if the licence is activated or not
        /// </summary>
        /// <returns>Boolean which is the licence state.</returns>
        public bool GetLicencePlActivate()
        {
            return false;
        }

        /// <summary>
        /// Lock the clip list
        /// </summary>
        /// <param name="_LockState">If the clip list is locked or not.</param>
        public void LockClipListPanel(bool _LockState)
        {
        }

        /// <summary>
        /// Gets the on air DataGridView of the playlist.
        /// </summary>
        public DataGridView OnAirDataGrid
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// 
        /// Verify if the playlist can lock the selected channel. If it's not the case, a warning message appears.
        /// <param name="_TabIndex">The tab which contain the playlist panel. If this value is equal to int.Maxvalue, we are into the middle bottom zone, so we must not check if the tab have the sasme index than the PlaylistView.</param>
        /// <param name="_parent">As the PlaylistControler may be associated to a videopanel, or a playlistview, its parent is not the same, so we need to give it when the click was called.</param>
        /// <returns>bool, used in VideoPanel to set eventual tab to ON or OFF, if Yes or No in messagebox</returns>
        public bool UnlinkchannelForSpecificTab(int _TabIndex, System.Windows.Forms.Control _parent)
        {
            bool cancel = false;
            try
            {
                // A null parent together with int.MaxValue is a silent unlink, with no
                // confirmation message.
                if (_parent == null && _TabIndex == int.MaxValue)
                {
                    if (m_controller.IsLinkedToPgm)
                        m_controller.UnLinkChannel();
                }
                else if (PlaylistControler.CPlaylistControler.DisplayChangeAssociatedMessage(m_controller.PlayerControler.CurrentChannelInfo.ChannelName.Trim(), _parent))
                {
                    // With int.MaxValue (the middle bottom zone), the confirmation result is
                    // returned but the channel is not unlinked here.
                    if (_TabIndex != int.MaxValue)
                    {
                        if (m_controller.IsLinkedToPgm)
                            m_controller.UnLinkChannel();
                    }
                    // True means the user confirmed the change; the caller uses it to switch the
                    // tab state.
                    cancel = true;
                }
                else
                {
                    cancel = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cancel;
        }

        /// <summary>
        /// Change the playlist channel
        /// </summary>
        /// <param name="_ChannelNum">The channel number to link</param>
        /// <param name="_ChannelType">The type of channel to link</param>
        /// <param name="_LsmSerialNumber">The LSM serial number</param>
        /// <returns>if change has succeeded, not correspond to link result</returns> 
        public int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber)
        {
            return 0;
        }

        /// <summary>
        /// Change the name of the window
        /// </summary>
        /// <param name="_Text">The new name of the window</param>
        public void changeWindowName(string _Text)
        {
        }

        /// <summary>
        /// Refresh clip status when an add or remove has occurred in LSM
        /// </summary>
        /// <param name="_Items">The list of CPlaylistCtrlPlaylistElem which will determine the new status</param>
        public void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items)
        {
        }

        /// <summary>
        /// Remove an element from the OnAir DataGridView
        /// </summary>
        /// <param name="_ElemId">The id of the element to remove</param>
        public void RemoveOldOnAirRow(uint _ElemId)
        {
        }
        /// <summary>
        /// Force the recalculation of the Group Times if a button group is modified but elements are not modified
        /// </summary>
        public void doCalculateGroupsTime()
        {
        }
                

        /// <summary>
        /// Resets all the lines of the clip list to black background and black foreground
        /// </summary>
        public void resetAllClipListItemsColors()
        {
        }

        /// <summary>
        /// Force the recalculation of on air times elements
        /// </summary>
        public void resetOnAirTimes()
        {
        }

        /// <summary>
        /// Sets a line in the clip list to the color indicating its playing status
        /// </summary>
        /// <param name="_Index">The index of the line to change the color.</param>
        /// <param name="_ItemPosition">The position of the item modified, used to determine if the element is in current transition.</param>
        public void setClipListItemsColor(int _Index, int _ItemPosition)
        {
        }

        /// <summary>
        /// Sets a line in the onAir playlist to the color indicating its playing status
        /// </summary>
        /// <param name="_IdElem">The id of the element of which the clip must change the color</param>
        /// <param name="_ItemPosition">The position of the item modified, used to determine if the element is in current transition.</param>
        public void setOnAIRItemsColor(uint _IdElem, int _ItemPosition)
        {
        }
        
        /// <summary>
        /// Change the visibility of the progressBar item according to the fact if there is actually a clip in preview or not
        /// </summary>
        /// <param name="_State">Boolean to know if a clip is in preview</param>
        public void setProgressBarVisible(bool _State)
        {
        }

        /// <summary>
        /// Change the mode of the playlist of the values of the items 
        /// </summary>
        /// <param name="_EditMode">Boolean to know if App is in edit mode</param>
        public void updateValueModeEdit(bool _EditMode)
        {
            
        }
        
        /// <summary>
        /// Disabled Paste button in toolBar        
        /// </summary>
        public void ChangePasteState(bool _PasteState)
        {

        }
        
        /// <summary>
        /// Defines the channel starttime according to the preferences value.
        /// </summary>
        /// <param name="_TC">The timecode into preferences.</param>
        /// <param name="_videoFormat">The videoformat 1 is PAL, 2 is NTSC, 3 is PAL_60</param>
        public void ChangeStartTime(TimeCode _TC, byte _videoFormat)
        {            
        }

        /// <summary>
        /// Change the status of the previous and next button
        /// </summary>
        /// <param name="_GotoSate"></param>
        public void ChangeStateGotoButtons(bool _GotoSate)
        {
            
        }

        /// <summary>
        /// Change the selected index of cmbTypeTransition to set on the card duration
        /// </summary>
        public void ResetPlaylistTransition()
        {            
        }

        /// <summary>
        /// Change the status of the endCue zone
        /// </summary>
        /// <param name="_status">Status state value</param>
        /// <param name="_duration">Duration to display when status is on, otherwise string empty</param>
        public void ChangeStateEndCueZone(byte _status, string _duration)
        {
            // Callers may be on a non-UI thread, so the update is marshalled through the matrix
            // form. BeginInvoke returns without waiting, so the label changes later.
            try
            {
                ((Form)StaticMatrixFunction.matrix).BeginInvoke(new delegateChangeStateEndCueZone(DoChangeStateEndCueZone), new object[] { _status, _duration });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handle the end cue display change call from PlaylistCtrl
        /// </summary>
        /// <param name="_status">Status state value</param>
        /// <param name="_duration">Duration to display when status is on, otherwise string empty</param>
        private void DoChangeStateEndCueZone(byte _status, string _duration)
        {
            try
            {
                // Any non-zero status counts as on. "%1" in the resource text is replaced by the
                // duration.
                if (_status != 0)
                {
                    tsslEndCue.BackColor = Color.Green;
                    tsslEndCue.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_END_CUE_DURATION").Replace("%1", _duration);
                }
                else
                {
                    tsslEndCue.BackColor = Color.Gray;
                    tsslEndCue.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_END_CUE_OFF");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the status of the end cue menu (contextual menu in end cue zone)
        /// </summary>
        /// <param name="_activated">True if status is on, otherwise false</param>
        public void ChangeStateMenuEndCue(bool _activated)
        {
            try
            {
                bool bAllow = true;
                // disable end cue configure menu is only for external users cause we want to allow 
                // OEM to use this command
                NameValueCollection vals = (NameValueCollection)ConfigurationSettings.GetConfig("Settings");
                string strCanEnd = vals["CanChangeSettings"];
                bool canChangeSettings = true;
                // A missing, empty or unparsable CanChangeSettings value leaves the default of
                // true, so configuring is allowed.
                if (strCanEnd != null && strCanEnd != "")
                {
                    try
                    {
                        canChangeSettings = Boolean.Parse(strCanEnd);
                    }
                    catch
                    {
                    }
                }
                // Configure is blocked only for a non-admin user when the setting is false. Admins
                // can always configure.
                if (!CUserManager.UserManager.IsUserAdmin && !canChangeSettings)
                {
                    bAllow = false;
                }
                if (_activated)
                {
                    tsmiActivate.Enabled = false;
                    tsmiDeactivate.Enabled = true;
                    tsmiConfigure.Enabled = bAllow;
                }
                else
                {
                    tsmiActivate.Enabled = true;
                    tsmiDeactivate.Enabled = false;
                    tsmiConfigure.Enabled = bAllow;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the status of the postroll zone
        /// </summary>
        /// <param name="_status">Status state value</param>
        /// <param name="_duration">Duration to display when status is on, otherwise string empty</param>
        public void ChangeStatePostRollZone(byte _status, string _duration)
        {
            // Marshalled to the UI thread through the matrix form, like the end-cue update. The
            // call does not wait for the change.
            try
            {
                ((Form)StaticMatrixFunction.matrix).BeginInvoke(new delegateChangeStatePostRollZone(DoChangeStatePostRollZone), new object[] { _status, _duration });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handle the post roll display change call from PlaylistCtrl
        /// </summary>
        /// <param name="_status">Status state value</param>
        /// <param name="_duration">Duration to display when status is on, otherwise string empty</param>
        public void DoChangeStatePostRollZone(byte _status, string _duration)
        {
            try
            {
                // Any non-zero status counts as on. "%1" in the resource text is replaced by the
                // duration.
                if (_status != 0)
                {
                    tsslPostRoll.BackColor = Color.Green;
                    tsslPostRoll.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_POST_ROLL_DURATION").Replace("%1", _duration);
                }
                else
                {
                    tsslPostRoll.BackColor = Color.Gray;
                    tsslPostRoll.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_POST_ROLL_OFF");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the status of the postroll menu (contextual menu in postroll zone)
        /// </summary>
        /// <param name="_activated">True if status is on, otherwise false</param>
        /// <param name="_duration">The field of the duration of the selected postroll value</param>
        public void ChangeStateMenuPostRoll(bool _activated, string _duration)
        {
            try
            {
                List<int> listDuration = new List<int>();
                // The menu is rebuilt from nothing each call. The fixed header items go first,
                // then the sorted durations, and the custom entry always goes last.
                cmsPostRoll.Items.Clear();
                cmsPostRoll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                     tsmiActivatePostRoll,
                                                     tsmiDeactivatePostRoll,
                                                     toolStripSeparator3,
                                                     tsmiActivatePostRollNextTrans,
                                                     toolStripSeparator4});
                // Both branches clear every duration check mark and enable every duration item;
                // only the activate and deactivate items differ.
                if (_activated)
                {
                    tsmiActivatePostRoll.Enabled = false;
                    tsmiActivatePostRollNextTrans.Enabled = false;
                    tsmiDeactivatePostRoll.Enabled = true;
                    tsmiPostRoll1s.Enabled = true;
                    tsmiPostRoll1s.Checked = false;
                    tsmiPostRoll5s.Enabled = true;
                    tsmiPostRoll5s.Checked = false;
                    tsmiPostRollChannelDur.Enabled = true;
                    tsmiPostRollChannelDur.Checked = false;
                    tsmiPostRollSettingDur.Enabled = true;
                    tsmiPostRollSettingDur.Checked = false;
                    tsmiCustmDuration.Enabled = true;
                }
                else
                {
                    tsmiActivatePostRoll.Enabled = true;
                    tsmiActivatePostRollNextTrans.Enabled = true;
                    tsmiDeactivatePostRoll.Enabled = false;
                    tsmiPostRoll1s.Enabled = true;
                    tsmiPostRoll1s.Checked = false;
                    tsmiPostRoll5s.Enabled = true;
                    tsmiPostRoll5s.Checked = false;
                    tsmiPostRollChannelDur.Enabled = true;
                    tsmiPostRollChannelDur.Checked = false;
                    tsmiPostRollSettingDur.Enabled = true;
                    tsmiPostRollSettingDur.Checked = false;
                    tsmiCustmDuration.Enabled = true;
                }

                // put duration into list
                listDuration.Add((int)TimeCode.TransformStringToField(tsmiPostRoll1s.Text.ToString(), m_controller.PlayerControler.VideoFormat));
                listDuration.Add((int)TimeCode.TransformStringToField(tsmiPostRoll5s.Text.ToString(), m_controller.PlayerControler.VideoFormat));
                // The settings duration is added only if it is not empty and differs from the two
                // fixed entries, so the same item is not listed twice.
                if (tsmiPostRollSettingDur.Text.ToString() != "" && tsmiPostRollSettingDur.Text.ToString() != tsmiPostRoll1s.Text && tsmiPostRollSettingDur.Text.ToString() != tsmiPostRoll5s.Text)
                    listDuration.Add((int)TimeCode.TransformStringToField(tsmiPostRollSettingDur.Text.ToString(), m_controller.PlayerControler.VideoFormat));
                // A channel duration passed in that is new replaces the channel item's text.
                // Otherwise a previously stored channel value is kept when it is in the
                // five-character form and not already in the list.
                if (_duration != "" && _duration != tsmiPostRoll1s.Text && _duration != tsmiPostRoll5s.Text && _duration != tsmiPostRollSettingDur.Text.ToString())
                {
                    tsmiPostRollChannelDur.Text = _duration;
                    listDuration.Add((int)TimeCode.TransformStringToField(_duration, m_controller.PlayerControler.VideoFormat));
                }
                else if (tsmiPostRollChannelDur.Text.Trim() != "" && tsmiPostRollChannelDur.Text.Length == 5 && !listDuration.Contains((int)TimeCode.TransformStringToField(tsmiPostRollChannelDur.Text, m_controller.PlayerControler.VideoFormat)))
                {
                    listDuration.Add((int)TimeCode.TransformStringToField(tsmiPostRollChannelDur.Text, m_controller.PlayerControler.VideoFormat));
                }

                // sort list
                listDuration.Sort(delegate(int firstDuration, int secondDuration) { return firstDuration.CompareTo(secondDuration); });

                // add menuitem to list in right order in menu cmsPostRoll
                string timecode = "";
                for (int i = 0; i < listDuration.Count; i++)
                {                    
                    timecode = TimeCode.TransformFieldTransitionToString(listDuration[i], m_controller.PlayerControler.VideoFormat);
                    // Each field is matched back to its item by the formatted text. An item whose
                    // text does not round-trip through the conversion to the same string is left
                    // out of the menu.
                    if (timecode == tsmiPostRoll1s.Text)
                        cmsPostRoll.Items.Add(tsmiPostRoll1s);
                    else if (timecode == tsmiPostRoll5s.Text)
                        cmsPostRoll.Items.Add(tsmiPostRoll5s);
                    else if (timecode == tsmiPostRollSettingDur.Text)
                        cmsPostRoll.Items.Add(tsmiPostRollSettingDur);
                    else if (timecode == tsmiPostRollChannelDur.Text)
                        cmsPostRoll.Items.Add(tsmiPostRollChannelDur);
                }

                cmsPostRoll.Items.Add(tsmiCustmDuration);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiPostRoll_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    string timecode = ((ToolStripMenuItem)sender).Text;
                    // Every post-roll duration item shares this handler. The item's own text is
                    // the timecode that gets applied.
                    m_playlistEventCatcher.SetPostRollDuration(TimeCode.TransformStringToField(timecode, m_controller.PlayerControler.VideoFormat));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetLoopMenu()
        {
            try
            {
                // Loop menus are computed only on a full client. On a thin client their visibility
                // is left as it was.
                if(!RenlaNix.CUtilities.s_IsThinClient)
                {
                    // Start with every loop item hidden, so a failed licence or lock check, or an
                    // exception, leaves no loop action visible.
                    tmiLoop.Visible = false;
                    tmiEditLoop.Visible = false;
                    tmiUnLoop.Visible = false;
                    if (m_controller.LicencedPlaylistActivated && m_controller.VerifyLockAndRight(false))
                    {
                        List<int> Selection = ReorderSelectedItems(getClipListSelectedRows());
                        bool undefPresent = false;
                        bool prevIsLoopLine = false;

                        System.Drawing.Point p = clipListDataGrid.PointToClient(new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y));
                        DataGridView.HitTestInfo hit = ClipListDataGrid.HitTest(p.X, p.Y);
                        if (hit.ColumnIndex > 0)
                        {
                            // The loop-line test treats the click as on a loop line when the loop
                            // column was hit, or when the first selected row starts a loop whose
                            // next row is hidden (folded). The row-count check guards the
                            // Selection[0] + 1 index; Selection is assumed non-empty, and an empty
                            // selection throws here and is only logged.
                            if (clipListDataGrid.Columns[hit.ColumnIndex].Name == m_DataColumn_loop || (clipListDataGrid.Rows.Count > Selection[0] + 1 && clipListDataGrid.Rows[(int)Selection[0] + 1].Visible == false && m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.IsFirstElemOfLoop.Value))
                            {
                                prevIsLoopLine = true;
                            }
                        }
                        bool isContigue = true;
                        if (Selection.Count > 1)
                        {
                            
                            int curGroupVal = 0;
                            int curCountVal = 0;
                            int totalCountInGroup = 0;

                            if (isContigue)
                            {
                                // For a multi-row selection, the loop action is offered only if
                                // every group touched is selected whole. Rows are walked in order,
                                // counting how many selected rows share the current group ID; when
                                // the group ID changes, that count is compared with the group's
                                // real size in the playlist.
                                foreach (int i in Selection)
                                {
                                    // undefPresent is always false at this point, because the only
                                    // path that sets it to true breaks out of the loop. This
                                    // branch has no effect.
                                    if (undefPresent)
                                    {
                                        if (isContigue && m_CurrentPlaylist.PlaylistElems[(int)i].Value.IDLoop.Value > 0)
                                        {
                                            undefPresent = true;
                                        }
                                        else
                                        {
                                            undefPresent = false;
                                        }
                                    }
                                    if (m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsInGroupID.Value > 0)
                                    {
                                        if (curGroupVal != m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsInGroupID.Value)
                                        {
                                            if (curGroupVal != 0)
                                            {
                                                totalCountInGroup = 0;
                                                // Counts the consecutive run of elements with the
                                                // previous group ID and stops at the first element
                                                // after the run. Group members are therefore assumed
                                                // contiguous in the playlist. For example, with
                                                // group 3 at positions 4 to 6 and only 4 and 5
                                                // selected, the total is 3 and the count is 2, so
                                                // loop is not offered.
                                                for (int a = 0; a < m_CurrentPlaylist.PlaylistElems.Count; a++)
                                                {
                                                    if (m_CurrentPlaylist.PlaylistElems[(int)a].Value.IsInGroupID.Value == curGroupVal)
                                                    {
                                                        totalCountInGroup++;
                                                    }
                                                    else
                                                        if (totalCountInGroup > 0)
                                                            break;
                                                }
                                                // A group cut by the selection marks the selection
                                                // as undefined, and the loop to be built would be
                                                // invalid. The break leaves the remaining rows
                                                // unchecked. The group still open when the loop ends
                                                // is compared after the loop.
                                                if (totalCountInGroup != curCountVal)
                                                {
                                                    undefPresent = true;
                                                    break;
                                                }
                                            }
                                            curGroupVal = m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsInGroupID.Value;
                                            curCountVal = 0;
                                        }
                                        curCountVal++;
                                    }
                                }
                                if (!undefPresent && curGroupVal != 0)
                                {
                                    totalCountInGroup = 0;
                                    for (int a = 0; a < m_CurrentPlaylist.PlaylistElems.Count; a++)
                                    {
                                        if (m_CurrentPlaylist.PlaylistElems[(int)a].Value.IsInGroupID.Value == curGroupVal)
                                            totalCountInGroup++;
                                        else if (totalCountInGroup > 0)
                                            break;
                                    }
                                    if (totalCountInGroup != curCountVal)
                                        undefPresent = true;
                                }
                                if (!undefPresent)
                                {
                                    tmiLoop.Visible = true;
                                    tmiEditLoop.Visible = false;
                                    tmiUnLoop.Visible = false;
                                }
                                else
                                {
                                    tmiLoop.Visible = false;
                                    tmiEditLoop.Visible = false;
                                    tmiUnLoop.Visible = false;
                                }
                            }
                        }
                        else
                        {

                            // A single selected clip that closes a loop can have its loop edited
                            // even when it has no loop ID.
                            if (m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.IsLastElemOfLoop.Value && m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.CLIP)
                            {
                                tmiEditLoop.Visible = true;
                            }
                            if (m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.IDLoop.Value > 0)
                            {
                                // The first element of a loop that is folded (the next row is
                                // hidden) stands for the whole collapsed loop. Every item of the
                                // element context menu is hidden for it. The + 1 index assumes
                                // such a row is never the last one.
                                if (m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.IsFirstElemOfLoop.Value && !m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.IsLastElemOfLoop.Value
                                    && clipListDataGrid.Rows[(int)Selection[0] + 1].Visible == false)
                                {
                                    // cas line_loop_cut en premier --> pas de menu
                                    foreach (ToolStripItem tsitem in ElemPlContextMenu.Items)
                                    {
                                        tsitem.Visible = false;
                                    }

                                }
                                // Unloop and edit are offered on a looped clip or loop element
                                // when it is the last of its loop, when the click came on a loop
                                // line, or when the element itself is a LOOP.
                                if ((m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.CLIP
                                    || m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.LOOP)
                                    && (m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.IsLastElemOfLoop.Value || prevIsLoopLine || m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.LOOP))
                                {
                                    tmiUnLoop.Visible = true;
                                    tmiEditLoop.Visible = true;
                                }
                            }
                            else
                            {
                                if (m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.CLIP)
                                {
                                    tmiLoop.Visible = true;
                                }
                                else if (m_CurrentPlaylist.PlaylistElems[(int)Selection[0]].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.LOOP)
                                {
                                    // A LOOP element that has no loop ID of its own is judged by
                                    // the next element. If that element belongs to a loop, unloop
                                    // and edit are offered; otherwise loop is offered. This
                                    // indexes the next element with no bound check.
                                    if (m_CurrentPlaylist.PlaylistElems[(int)Selection[0] + 1].Value.IDLoop.Value > 0)
                                    {
                                        tmiUnLoop.Visible = true;
                                        tmiEditLoop.Visible = true;
                                    }
                                    else
                                        tmiLoop.Visible = true;
                                }
                            }
                        }
                    }
                    // On a single plain right-click selection (no Shift or Ctrl held), the current
                    // cell is moved onto the selected row, so later actions apply to the row the
                    // menu was opened on.
                    if (ClipListDataGrid.CurrentCell != null && getClipListSelectedRows().Count == 1
                        && (ModifierKeys & Keys.Shift) == 0 && (ModifierKeys & Keys.Control) == 0
                        && ClipListDataGrid.CurrentCell.RowIndex != ClipListDataGrid.Rows[getClipListSelectedRows()[0]].Index)
                    {
                        ClipListDataGrid.CurrentCell = clipListDataGrid.Rows[getClipListSelectedRows()[0]].Cells[GetFirstColumnDisplayed()];
                    }

                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            
        }

        /// <summary>
        /// Folds or unfolds the loop that contains _RowIndex. The loop header is the first element
        /// with the same loop ID that is not also the last element and is not inside a group. If
        /// the row after the header is visible, the following rows are hidden; otherwise they are
        /// shown again. Rows are changed from the one after the header up to the end of the loop.
        /// </summary>
        public void MaximiseMinimiseLoop(int _RowIndex)
        {
            try
            {
                // The current cell is cleared first, because a DataGridView refuses to hide the
                // row that holds the current cell.
                clipListDataGrid.CurrentCell = null;
                bool isRowVisible = true;
                bool bParentFound = false;

                int parentLoopID = 0;
                for (int i = 0; i < m_CurrentPlaylist.PlaylistElems.Count; i++)
                {
                    if (bParentFound)
                    {
                        // When folding and a loop ends inside a group, folding continues to the
                        // end of that group, then stops at the first element outside it.
                        if (isRowVisible && (parentLoopID > 0) && (m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsInGroupID.Value != parentLoopID))
                            break;
                        clipListDataGrid.Rows[(int)i].Visible = isRowVisible;
                        if (m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsLastElemOfLoop.Value)
                        {
                            // When unfolding, or when the loop is not in a group, processing stops
                            // at the last element of the loop.
                            if (!isRowVisible || m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsInGroupID.Value <= 0)
                                break;
                            else
                                parentLoopID = m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsInGroupID.Value;
                        }
                    }
                    if (m_CurrentPlaylist.PlaylistElems[(int)i].Value.IDLoop.Value == m_CurrentPlaylist.PlaylistElems[(int)_RowIndex].Value.IDLoop.Value && m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsFirstElemOfLoop.Value && !m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsLastElemOfLoop.Value && (int)m_CurrentPlaylist.PlaylistElems[(int)i].Value.IsInGroupID <= 0)
                    {
                        if (clipListDataGrid.Rows[(int)i + 1].Visible)
                        {
                            isRowVisible = false;
                        }
                        else
                        {
                            // On unfold, the header's speed and effect cells are made editable
                            // again. On fold they are left as they are.
                            clipListDataGrid[m_DataColumn_Speed, (int)i].ReadOnly = false;

                            clipListDataGrid[m_DataColumn_audioEffectDuration, (int)i].ReadOnly = false;
                            clipListDataGrid[m_DataColumn_AudioEffect, (int)i].ReadOnly = false;
                            clipListDataGrid[m_DataColumn_videoEffect, (int)i].ReadOnly = false;
                            clipListDataGrid[m_DataColumn_videoEffectDuration, (int)i].ReadOnly = false;
                        }

                        bParentFound = true;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Disable menus of contextual menu of end cue
        /// </summary>
        public void DisableEndCueMenu()
        {
            try
            {
                for (int i = 0; i < cmsEndCue.Items.Count; i++)
                {
                    if (cmsEndCue.Items[i] is ToolStripMenuItem)
                    {
                        ((ToolStripMenuItem)cmsEndCue.Items[i]).Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Disable menus of contextual menu of post roll
        /// </summary>
        public void DisablePostRollMenu()
        {
            try
            {
                for (int i = 0; i < cmsPostRoll.Items.Count; i++)
                {
                    if (cmsPostRoll.Items[i] is ToolStripMenuItem)
                    {
                        ((ToolStripMenuItem)cmsPostRoll.Items[i]).Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
