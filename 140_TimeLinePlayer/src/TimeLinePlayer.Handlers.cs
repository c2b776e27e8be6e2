/*
 * Handles the player's own controls and serves the timeline screen's calls on it, reaching the
 * source player through the Player property, which reads m_timelinecontroller.PlayerControler2 on
 * every use. A click made while the player was inactive is held in ReportedEvent along with the
 * m_InsertRequired, m_OverwriteRequired, m_MatchFramReplaceRequired and LongWaiting flags.
 * RunReportedEvent replays it and is reached either from checkInsertRequired or from
 * ReportedFunctionThread, which waits for a signal and marshals the replay onto the control's
 * thread. The clip ID box is edited as a fixed mask by the key handlers, and the Enter and Leave
 * handlers of each box keep the text to restore in its Tag. Many handlers log exceptions through
 * CLog instead of letting them reach Windows Forms.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor.TimeCodeEdit;
using PlayerControler;
using RenlaNix;
using Settings;
using Shortcut;
using UserManager;
using VideoDisplay;

using TimeLinePlayer.TrackSelection;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLinePlayer
{
    /// <summary>
    /// The handlers of the player's own controls (speed, pause and E/E menus, clip ID box, clip
    /// list, AVH button, drag and drop) and the members the timeline screen calls on the player:
    /// lock, marks, position, shortcuts and the replay of a click made while the player was
    /// inactive. The source player is the timeline controller's PlayerControler2.
    /// </summary>
    public partial class TimeLinePlayer
    {
        /// <summary>
        /// Set by the first mouse-up in the ID box, which selects all; later clicks keep the caret
        /// where they put it until Leave resets the flag.
        /// </summary>
        private bool m_LsmIDSimpleSelect = false;

        /// <summary>
        /// Read on every use, so it follows the controller's current PlayerControler2; a null
        /// m_timelinecontroller makes any use throw NullReferenceException.
        /// </summary>
        private CPlayerControler Player { get { return m_timelinecontroller.PlayerControler2; } }

        #region members called by the timeline screen

        public TimeCode getPlayerCurrentTC() { return Player.Tc; }

        public TimeCode getMarkInValue() { return tcMarkIn.Value.PrimaryTc.Value; }

        public TimeCode getMarkOutValue() { return tcMarkOut.Value.PrimaryTc.Value; }

        /// <summary>
        /// Runs the insert, overwrite or replace clicked while the player was inactive: the first
        /// replay puts the element's marks back, the second performs the edit.
        /// </summary>
        public void checkInsertRequired()
        {
            try
            {
                // Only a pending insert, overwrite or replace triggers a replay, and
                // RunReportedEvent then clears all three flags at once.
                if (m_InsertRequired || m_OverwriteRequired || m_MatchFramReplaceRequired)
                    RunReportedEvent();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replays the click queued by an inactive player, once it is active. An edit click
        /// (LongWaiting) is replayed twice, as checkInsertRequired explains.
        /// </summary>
        private void RunReportedEvent()
        {
            // The handler and the edit flag are taken, and the shared state cleared, before the
            // first call. A handler that queues a new click during the replay therefore keeps it
            // for the next activation, and a second trigger during the call finds nothing to run.
            EventHandler reported = ReportedEvent;
            bool edit = LongWaiting;
            ReportedEvent = null;
            LongWaiting = false;
            m_InsertRequired = m_OverwriteRequired = m_MatchFramReplaceRequired = false;
            if (reported == null)
                return;
            reported(null, EventArgs.Empty);
            if (edit)
                reported(null, EventArgs.Empty);
        }

        public void LockForm()
        {
            try
            {
                // Without a parent form there is nothing to lay the lock form over, so the call
                // does nothing.
                if (ParentForm == null)
                    return;
                // A single lock form is kept and reused; it is rebuilt only when it is missing or
                // disposed.
                if (m_LockForm == null || m_LockForm.IsDisposed)
                    m_LockForm = new LorviDor.LockForm(ParentForm, this);
                // The locked region is the player's client area, mapped to screen coordinates and
                // then into the lock form's client coordinates. Only this control's rectangle is
                // covered, wherever the control sits in the parent.
                m_LockForm.Lock(this, new System.Drawing.Region(m_LockForm.RectangleToClient(RectangleToScreen(ClientRectangle))));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void UnLockForm()
        {
            try
            {
                // Unlocking with no live lock form does nothing.
                if (m_LockForm != null && !m_LockForm.IsDisposed)
                    m_LockForm.UnLock();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The shortcuts of the active player: go to a time code box, or E/E.</summary>
        public void ProcessShortcut(CShortcutList.CONST _Command)
        {
            try
            {
                // Commands not listed here are ignored.
                switch (_Command)
                {
                    case CShortcutList.CONST.VDR_GOTO_TC: tcTimeCode.Focus(); break;
                    case CShortcutList.CONST.VDR_GOTO_REMAIN: tcRemainingTime.Focus(); break;
                    case CShortcutList.CONST.VDR_SELECT_TCIN: tcMarkIn.Focus(); break;
                    case CShortcutList.CONST.VDR_SELECT_TCOUT: tcMarkOut.Focus(); break;
                    // E/E reuses the event catcher's click handler, with this control as the
                    // sender.
                    case CShortcutList.CONST.VDR_LIVE: m_VdrEventCatcher.EE_Click(this, EventArgs.Empty); break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region current element, track selection and replay thread

        /// <summary>
        /// The element the player offers to the timeline: the loaded clip between the player's
        /// marks, on the audio and source tracks chosen in the track selection.
        /// </summary>
        private void RefreshTimelineElem()
        {
            try
            {
                AssetItem item = Player.CurrentAssetItem;
                // Nothing is updated until both an element and a loaded asset exist.
                if (m_currentElement == null || item == null)
                    return;
                m_currentElement.ClipID.Value = item.ID.Value;
                m_currentElement.ClipName.Value = item.Name.Value;
                m_currentElement.ClipLouthID.Value = item.ClipLouthID.Value;
                // The serial number comes from the player's current clip ID, not from the asset
                // item.
                m_currentElement.LsmSerialNum.Value = Player.CurrentClipID.LsmSerialNum;
                m_currentElement.DiffStatus.Value = item.DiffStatus.Value;
                // A missing mark becomes TimeCode.Empty; a present one is stored as the result of
                // Clone rather than as the player's own object.
                m_currentElement.TCIn.Value = Player.TcIN == null ? TimeCode.Empty : (TimeCode)Player.TcIN.Clone();
                m_currentElement.TCOut.Value = Player.TcOUT == null ? TimeCode.Empty : (TimeCode)Player.TcOUT.Clone();
                // Track selection and the audio label are refreshed last, once the clip fields are
                // set.
                TrackSelectionChanged();
                UpdateLabelAudios();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>A clip whose in point the server moved is shown again from the player.</summary>
        private void PlayerControler2_AssetItemModifyTcIn(object sender, CPlayerControler.AssetItemModifyTcInEventArgs e)
        {
            Safe(delegate
            {
                // Changes to other assets are ignored; only the loaded asset's element is rebuilt.
                if (Player.CurrentAssetItem != null && Player.CurrentAssetItem.ID.Value == e.AssetItemId)
                    RefreshTimelineElem();
            });
        }

        /// <summary>
        /// These casts throw InvalidCastException if trackSelection is of another type;
        /// UpdateLabelAudios tests the type instead.
        /// </summary>
        private void SelectGroupA1() { ((TrackSelectionUserControl)trackSelection).setchkGroup1(); }
        private void SelectGroupA2() { ((TrackSelectionUserControl)trackSelection).setchkGroup2(); }
        private void SelectGroupA3() { ((TrackSelectionUserControl)trackSelection).setchkGroup3(); }
        private void SelectGroupA4() { ((TrackSelectionUserControl)trackSelection).setchkGroup4(); }

        /// <summary>Shows the first and last audio track selected, "1 - 1" when none is.</summary>
        private void UpdateLabelAudios()
        {
            // Bit i of the mask stands for audio track i+1. A control that is not a
            // TrackSelectionUserControl counts as no track selected.
            ushort audio = trackSelection is TrackSelectionUserControl ? ((TrackSelectionUserControl)trackSelection).getSelectedAudioTracks() : (ushort)0;
            int first = 0, last = 0;
            // Only the low 16 bits are scanned. Example: mask 0x000C has bits 2 and 3 set, so
            // first is 3, last is 4 and the label reads "3 - 4". Bit 0 alone gives "1 - 1", the
            // same text as an empty mask.
            for (int i = 0; i < 16; i++)
            {
                if ((audio & (1 << i)) == 0)
                    continue;
                if (first == 0)
                    first = i + 1;
                last = i + 1;
            }
            labelAudios.Text = (first == 0 ? 1 : first) + " - " + (last == 0 ? 1 : last);
        }

        /// <summary>The video panel of the player takes no event of this control.</summary>
        private void UnlinkVideoPanelEvent()
        {
        }

        /// <summary>
        /// Replays, on the control's thread, the click queued while the player was inactive each
        /// time the player becomes active (AddBorder signals it).
        /// </summary>
        private void ReportedFunctionThread()
        {
            try
            {
                while (true)
                {
                    // Each return of WaitOne on m_ReportedThreadARE triggers one replay attempt;
                    // with nothing queued, RunReportedEvent only clears the flags.
                    m_ReportedThreadARE.WaitOne();
                    lock (m_ReportedThreadLockObject)
                    {
                        // Invoke blocks until the replay has run on the control's thread, and the
                        // lock is held throughout. Replays are therefore serialized with any other
                        // code that takes m_ReportedThreadLockObject.
                        Invoke(new MethodInvoker(RunReportedEvent));
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Any other exception is logged and ends the loop, so this thread replays nothing
                // after it.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region speed, pause and E/E menus

        /// <summary>
        /// The same menu serves FF and FR; the button it opens on sets the direction. Each entry
        /// holds its speed over 600 (35x as 35/1).
        /// </summary>
        private void cmsSpeed_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The direction is decided here and kept in m_ConfiguringFFSpeed, which
                // PlayAtSpeed reads when an item is later clicked.
                m_ConfiguringFFSpeed = ((ContextMenuStrip)sender).SourceControl == btnFF;
                string sign = m_ConfiguringFFSpeed ? "" : "-";
                // The sign changes only the text; every tag holds a positive speed. Example:
                // 150/600 is 0.25, shown as "25 %" for FF or "-25 %" for FR.
                SetSpeedItem(tsmi25pc, sign + "25 %", 150, 600);
                SetSpeedItem(tsmi33pc, sign + "33 %", 200, 600);
                SetSpeedItem(tsmi50pc, sign + "50 %", 300, 600);
                SetSpeedItem(tsmi75pc, sign + "75 %", 450, 600);
                SetSpeedItem(tsmi100pc, sign + "100 %", 600, 600);
                SetSpeedItem(tsmi200pc, sign + "200 %", 1200, 600);
                SetSpeedItem(tsmi3x, sign + "3 x", 1800, 600);
                SetSpeedItem(tsmi5x, sign + "5 x", 3000, 600);
                SetSpeedItem(tsmi10x, sign + "10 x", 6000, 600);
                // 35x is stored as 35/1 rather than as 21000/600.
                SetSpeedItem(tsmi35x, sign + "35 x", 35, 1);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private static void SetSpeedItem(ToolStripMenuItem _item, string _text, int _numerator, int _denominator)
        {
            _item.Text = _text;
            // The tag carries the ratio to PlayAtSpeed through tsmiSpeed_Click.
            _item.Tag = new FFSpeed(_numerator, _denominator);
        }

        /// <summary>Saves the speed as the user's search speed and plays at it (negated for FR).</summary>
        private void PlayAtSpeed(FFSpeed _speed, bool _custom)
        {
            // FF and FR keep separate stored speeds. FR negates only the numerator, so 300/600
            // plays at -300/600.
            if (m_ConfiguringFFSpeed)
            {
                CUserManager.UserManager.UpdateFFSpeed((ushort)_speed.Numerator, (ushort)_speed.Denominator);
                // The numerator is cast to short, so in the default unchecked context a value
                // above 32767 wraps; the largest menu preset, 6000, fits.
                Player.Play((short)_speed.Numerator, (ushort)_speed.Denominator, _custom);
            }
            else
            {
                CUserManager.UserManager.UpdateFRSpeed((ushort)_speed.Numerator, (ushort)_speed.Denominator);
                Player.Play((short)(-_speed.Numerator), (ushort)_speed.Denominator, _custom);
            }
        }

        private void tsmiSpeed_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // Items without an FFSpeed tag are ignored.
                if (item != null && item.Tag is FFSpeed)
                    PlayAtSpeed((FFSpeed)item.Tag, false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiCustomSpeed_Click(object sender, EventArgs e)
        {
            try
            {
                ControlPanelUtils.CustomSpeed frm = new ControlPanelUtils.CustomSpeed();
                // The dialog starts from 0/0 unless GetUserSetting fills in the stored search
                // speed for the current direction.
                FFSpeed speed = new FFSpeed(0, 0);
                CUserManager.UserManager.GetUserSetting(m_ConfiguringFFSpeed ? CSettingInfo.SettingsID.VariableSpeedSearchFor : CSettingInfo.SettingsID.VariableSpeedSearchBack, ref speed);
                frm.Speed = speed;
                // Only OK plays, and it plays as a custom speed; cancelling leaves the player
                // untouched.
                if (frm.ShowDialog(ParentForm) == DialogResult.OK)
                    PlayAtSpeed(frm.Speed, true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Pause on field or frame, then the clips linked to the current clip, or with no clip the
        /// recorder channels. Not shown when the player is not linked to a channel.
        /// </summary>
        private void cmsPause_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Items are rebuilt on every opening, so they reflect the player's current mode
                // and clip.
                cmsPause.Items.Clear();
                if (!Player.IsLinkedToPGM)
                {
                    // Cancelling the opening keeps the menu from appearing at all for a player not
                    // linked to PGM.
                    e.Cancel = true;
                    return;
                }
                ToolStripMenuItem item = new ToolStripMenuItem("Pause on field", null, PauseOnField_Click);
                // Any mode other than FrameMode counts as field mode, so exactly one of the two
                // entries is checked.
                item.Checked = Player.ImgMode != CIPRemoteConstants.LsmChannelImgMode.FrameMode;
                cmsPause.Items.Add(item);
                item = new ToolStripMenuItem("Pause on frame", null, PauseOnFrame_Click);
                item.Checked = Player.ImgMode == CIPRemoteConstants.LsmChannelImgMode.FrameMode;
                // The frame entry is disabled while Player.IsLoResPlayer is true.
                item.Enabled = !Player.IsLoResPlayer;
                cmsPause.Items.Add(item);
                cmsPause.Items.Add(new ToolStripSeparator());
                // With LsmID 0 the menu lists every channel of every recorder instead of linked
                // clips.
                if (Player.CurrentClipID.LsmID != 0)
                {
                    foreach (CClipSummary linked in Player.GetLinkedClips())
                        cmsPause.Items.Add(new ToolStripMenuItem(linked.ToString(), null, LinkedClip_Click) { Tag = linked });
                }
                else
                {
                    foreach (CLsmInfo recorder in Player.getRecorderChannels())
                        foreach (CChannelSummaryInfos channel in recorder.Channels)
                        {
                            // Each channel gets a summary built on the spot with LsmID 0, carrying
                            // only its camera and serial number, so LinkedClip_Click treats
                            // channels and clips alike.
                            CClipSummary live = new CClipSummary();
                            live.Camera = channel.Camera;
                            live.LsmID = 0;
                            live.LsmSerialNum = channel.LsmSerialNum;
                            cmsPause.Items.Add(new ToolStripMenuItem(channel.ChannelName, null, LinkedClip_Click) { Tag = live });
                        }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void PauseOnField_Click(object sender, EventArgs e)
        {
            // The image mode is sent before the pause command.
            Player.SetImgMode(CIPRemoteConstants.LsmChannelImgMode.FieldMode);
            Player.Pause();
        }

        private void PauseOnFrame_Click(object sender, EventArgs e)
        {
            Player.SetImgMode(CIPRemoteConstants.LsmChannelImgMode.FrameMode);
            Player.Pause();
        }

        private void LinkedClip_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu item's tag, a linked clip or a channel summary, goes to the event
                // catcher unchanged.
                m_VdrEventCatcher.PauseOnOtherClip((CClipSummary)((ToolStripMenuItem)sender).Tag);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The recorder channels, each taking the player live on its camera.</summary>
        private void cmsEE_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                cmsEE.Items.Clear();
                // Unlike the pause menu, this handler does not cancel the opening, which leaves
                // the menu without items.
                if (!Player.IsLinkedToPGM)
                    return;
                foreach (CLsmInfo recorder in Player.getRecorderChannels())
                    foreach (CChannelSummaryInfos channel in recorder.Channels)
                        cmsEE.Items.Add(new ToolStripMenuItem(channel.ChannelName, null, RecorderItem_Click) { Tag = channel });
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void RecorderItem_Click(object sender, EventArgs e)
        {
            try
            {
                CChannelSummaryInfos channel = (CChannelSummaryInfos)((ToolStripMenuItem)sender).Tag;
                // Going live needs both the camera and the serial number of the channel stored in
                // the tag.
                Player.Live(channel.Camera, channel.LsmSerialNum);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region clip ID box and clip list

        // The clip ID mask is "012A/03": three digits, the camera letter, a slash and the user
        // number. Typing is handled here only; the box never inserts characters itself.

        private void txtLsmID_Enter(object sender, EventArgs e)
        {
            // Shortcuts are off while the ID box has the focus, so typed keys reach the box; the
            // text on entry is kept in Tag to be restored.
            ShortcutActivated = false;
            txtLsmID.Tag = txtLsmID.Text;
        }

        private void txtLsmID_Leave(object sender, EventArgs e)
        {
            ShortcutActivated = true;
            // Leaving always puts back the last confirmed ID, so text typed without pressing Enter
            // is discarded.
            if (txtLsmID.Tag != null)
                txtLsmID.Text = txtLsmID.Tag.ToString();
            txtLsmID.SelectionLength = 0;
            m_LsmIDSimpleSelect = false;
        }

        private void txtLsmID_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_LsmIDSimpleSelect)
                txtLsmID.SelectAll();
            m_LsmIDSimpleSelect = true;
        }

        private void txtLsmID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Erasing a fully selected box resets it to the blank mask. Backspace leaves the
                // caret at the start, Delete at the end.
                if ((e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) && txtLsmID.SelectionLength == txtLsmID.Text.Length)
                {
                    txtLsmID.Text = "____/__";
                    txtLsmID.SelectionStart = e.KeyCode == Keys.Back ? 0 : txtLsmID.Text.Length;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Back && txtLsmID.SelectionStart > 0)
                {
                    int i = txtLsmID.SelectionStart - 1;
                    // Place 4 is the slash and is never blanked. Example: caret 3 in "012A/03"
                    // gives "01_A/03" with the caret at 2, while caret 5 only moves the caret to
                    // 4.
                    if (i != 4)
                        SetLsmIDChar(i, '_');
                    txtLsmID.SelectionStart = i;
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    int i = txtLsmID.SelectionStart;
                    // Delete blanks the place after the caret, except the slash, and moves the
                    // caret one place right.
                    if (i < txtLsmID.Text.Length && i != 4)
                        SetLsmIDChar(i, '_');
                    txtLsmID.SelectionStart = i + 1;
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void SetLsmIDChar(int _index, char _c)
        {
            StringBuilder lsmid = new StringBuilder(txtLsmID.Text);
            // _index must lie inside the text, or the StringBuilder indexer throws
            // ArgumentOutOfRangeException into the caller's catch.
            lsmid[_index] = _c;
            txtLsmID.Text = lsmid.ToString();
        }

        /// <summary>
        /// Digits go to the number places (a digit at the slash lands after it), the camera
        /// letter to place 3, space blanks a place. Enter loads the clip of that ID (the user
        /// number defaults to this channel's), Escape gives the focus back to the player.
        /// </summary>
        private void txtLsmID_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int pos = txtLsmID.SelectionStart;
                char c = e.KeyChar;
                if (c >= '0' && c <= '9' && pos != 3 && pos < 7)
                {
                    // A digit typed at the slash skips it. Example: caret 4 and key 7 write index
                    // 5, so "012A/__" becomes "012A/7_" with the caret at 6.
                    int i = pos != 4 ? pos : pos + 1;
                    SetLsmIDChar(i, c);
                    txtLsmID.SelectionStart = i + 1;
                }
                else if (pos == 3 && (c >= 'a' && c <= CUtilities.GetCameraMaximumLowerCase() || c >= 'A' && c <= CUtilities.GetCameraMaximum()))
                {
                    // Lower-case camera letters are accepted up to
                    // CUtilities.GetCameraMaximumLowerCase and stored in upper case.
                    SetLsmIDChar(pos, char.ToUpper(c));
                    txtLsmID.SelectionStart = pos + 1;
                }
                else if (c == ' ' && pos < txtLsmID.Text.Length)
                {
                    // Space at the slash place writes the slash back instead of blanking it.
                    SetLsmIDChar(pos, pos == 4 ? '/' : '_');
                    txtLsmID.SelectionStart = pos + 1;
                }
                // Every key is marked handled, including keys that match no rule.
                e.Handled = true;
                if (c == (char)Keys.Return)
                {
                    // A trimmed ID ending with the slash gets this channel's user number in two
                    // digits; for example, 3 becomes "03".
                    if (txtLsmID.Text.Trim().EndsWith("/"))
                        txtLsmID.Text = txtLsmID.Text.Trim() + m_NumUser.ToString("00");
                    // On success the loaded ID becomes the text that Leave restores; on failure an
                    // error is reported and the previous ID is put back.
                    if (m_VdrEventCatcher.LoadClipInfoBasedOnLsmID(txtLsmID.Text.ToUpper()))
                    {
                        txtLsmID.Tag = txtLsmID.Text;
                        panel1.Focus();
                    }
                    else
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError("CP_ERROR_CANT_LOAD_CLIP_WITH_THIS_LSMID", txtLsmID.Text.ToUpper());
                        txtLsmID.SelectAll();
                        if (txtLsmID.Tag != null)
                            txtLsmID.Text = txtLsmID.Tag.ToString();
                    }
                }
                else if (c == (char)Keys.Escape)
                {
                    panel1.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Once the ID part is typed, the caret jumps past the slash.</summary>
        private void txtLsmID_TextChanged(object sender, EventArgs e)
        {
            string text = txtLsmID.Text;
            // When the text is exactly five characters, with no space in the first four and a
            // slash fifth, such as "012A/", the caret moves to 5. BeginInvoke runs the move after
            // the current change has finished.
            if (text.Length == 5 && text[0] != ' ' && text[1] != ' ' && text[2] != ' ' && text[3] != ' ' && text[4] == '/')
                BeginInvoke(new MethodInvoker(delegate { txtLsmID.Select(5, 0); }));
        }

        /// <summary>Fills the drop-down with the player's last loaded clips, newest first.</summary>
        private void cbClipName_DroppedDownShowing(object sender, EventArgs e)
        {
            try
            {
                // Without a clip list control the drop-down is left as it is.
                if (m_ClipList == null)
                    return;
                CClipSummary[] clips = Player.GetLastestLoadedClips();
                m_ClipList.BackColor = cbClipName.BackColor;
                ListView.ListViewItemCollection items = m_ClipList.clipListView.Items;
                items.Clear();
                // Walking the array backwards lists its last entry first; null entries are
                // skipped.
                for (int i = clips.Length - 1; i >= 0; i--)
                {
                    if (clips[i] == null)
                        continue;
                    ListViewItem item = new ListViewItem(new string[] { clips[i].ClipName, clips[i].ClipInfo });
                    // The IPClipID travels in the item's tag.
                    item.Tag = clips[i].IPClipID;
                    item.BackColor = cbClipName.BackColor;
                    items.Add(item);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same first-click select-all flag as the ID box, used here for the clip name box.
        /// </summary>
        private bool m_ClipNameSimpleSelect = false;

        /// <summary>A clip picked in the drop-down is loaded on the player.</summary>
        private void m_ClipList_ClipSelected(int _IPClipID)
        {
            try
            {
                Player.LoadClip(_IPClipID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_ClipList_ClipDD(int[] _IPClipIDs)
        {
            try
            {
                Player.DragDropAsked(_IPClipIDs);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The clip name box takes as many characters as the user's clip list mode names.</summary>
        private void cbClipName_textBoxInstance_Enter(object sender, EventArgs e)
        {
            try
            {
                CSettingList.ModeId mode = CSettingList.ModeId.cst_ClipListMode_Normal;
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.CCT_LIST_CLIP_FILTER, ref mode);
                // Louth mode allows 8 characters, Variant 32, and Normal or any other mode 64.
                // Normal is also assumed if GetUserSetting leaves the value unchanged.
                int maxLength = mode == CSettingList.ModeId.cst_ClipListMode_Louth ? 8 : mode == CSettingList.ModeId.cst_ClipListMode_Variant ? 32 : 64;
                cbClipName.textBoxInstance.MaxLength = maxLength;
                ShortcutActivated = false;
                // The text on entry is kept in Tag so Leave can restore it.
                cbClipName.textBoxInstance.Tag = cbClipName.textBoxInstance.Text;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbClipName_textBoxInstance_Leave(object sender, EventArgs e)
        {
            m_ClipNameSimpleSelect = false;
            ShortcutActivated = true;
            if (cbClipName.textBoxInstance.Tag != null)
                cbClipName.textBoxInstance.Text = cbClipName.textBoxInstance.Tag.ToString().Trim();
            cbClipName.textBoxInstance.SelectionLength = 0;
        }

        /// <summary>Enter loads the clip named in the box, by name, Louth ID or variant ID as the user's mode says.</summary>
        private void cbClipName_textBoxInstance_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string name = cbClipName.textBoxInstance.Text.Trim();
                // Enter on an empty or blank box does nothing. e.Handled is not set, so other keys
                // are typed normally.
                if (name.Length > 0 && e.KeyChar == (char)Keys.Return)
                {
                    CSettingList.ModeId mode = CSettingList.ModeId.cst_ClipListMode_Normal;
                    CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.CCT_LIST_CLIP_FILTER, ref mode);
                    // The list filter setting picks the lookup: Louth ID, variant ID, or clip name
                    // for Normal and any other mode.
                    bool loaded = mode == CSettingList.ModeId.cst_ClipListMode_Louth ? m_VdrEventCatcher.LoadClipInfoBasedOnClipLouthID(name)
                        : mode == CSettingList.ModeId.cst_ClipListMode_Variant ? m_VdrEventCatcher.LoadClipInfoBasedOnClipVarID(name)
                        : m_VdrEventCatcher.LoadClipInfoBasedOnClipName(name);
                    if (loaded)
                        panel1.Focus();
                    else
                        cbClipName.textBoxInstance.SelectAll();
                }
                else if (e.KeyChar == (char)Keys.Escape)
                {
                    panel1.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbClipName_textBoxInstance_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_ClipNameSimpleSelect)
                cbClipName.textBoxInstance.SelectAll();
            m_ClipNameSimpleSelect = true;
        }

        /// <summary>Leaving the duration box gives the focus to the mark-out button.</summary>
        private void GotoTC_LeaveControl(object sender, IpdTimeCode.GotoTCEventArgs e)
        {
            btnMarkOut.Focus();
        }

        private void LeaveTC_LeaveControl(object sender, IpdTimeCode.LeaveTCEventArgs e)
        {
            btnMarkOut.Focus();
        }

        #endregion

        #region AVH and drag and drop

        /// <summary>Opens the AVH audio routing settings, created on first use.</summary>
        private void btnAvh_Click(object sender, EventArgs e)
        {
            try
            {
                // A player without its border first raises its own control click, before the
                // dialog opens.
                if (!m_withBorder) RaiseControlClick();
                // The AVH settings object is created once and reused, so its state carries over
                // between openings.
                if (m_Config == null) m_Config = new AvhConfig();
                m_Config.ShowDialog(StaticMatrixFunction.FormMatrix);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>A right click lists the user's AVH templates.</summary>
        private void btnAvh_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The template menu needs an existing configuration, so right clicks before the
                // first left click do nothing.
                if (e.Button != MouseButtons.Right || m_Config == null)
                    return;
                // Old items are cleared before the null check, so a null template list leaves the
                // menu empty and not shown.
                mnuAVH.Items.Clear();
                var templates = m_Config.LoadTemplates();
                if (templates == null)
                    return;
                foreach (AVHTemplate template in templates)
                {
                    // Only templates whose UserID matches the current user are listed.
                    if (template.UserID == CUserManager.UserManager.UserID)
                        mnuAVH.Items.Add(new ToolStripMenuItem(template.ToString()) { Tag = template });
                }
                // The menu opens at the mouse position, converted into the button's client
                // coordinates.
                mnuAVH.Show(btnAvh, btnAvh.PointToClient(Control.MousePosition));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void mnuAVH_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items without an AVHTemplate tag are ignored.
                if (m_Config != null && e.ClickedItem.Tag is AVHTemplate)
                    m_Config.ApplyTemplate((AVHTemplate)e.ClickedItem.Tag);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>A clip dragged on the player is handled as one dragged on the timeline screen.</summary>
        private void pnl_DragOver(object sender, DragEventArgs e)
        {
            // Drag-over is forwarded only when the controller is a TimeLine.TimeLineController,
            // whereas DragDrop calls through m_timelinecontroller whenever it is not null.
            TimeLine.TimeLineController controller = m_timelinecontroller as TimeLine.TimeLineController;
            if (controller != null)
                controller.TimeLineView_DragOver(sender, e);
        }

        private void pnl_DragDrop(object sender, DragEventArgs e)
        {
            if (m_timelinecontroller != null)
                m_timelinecontroller.TimeLineView_DragDrop(sender, e);
        }

        #endregion
    }
}
