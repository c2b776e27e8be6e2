/*
 * Renders the track-header bitmaps on each side of the timeline and handles every mouse move over
 * the drawing surface. The public Redraw methods marshal onto the thread that owns m_DrawControl,
 * and their private I_ counterparts paint into the LeftPanel and RightPanel bitmaps held by
 * m_TleGraphics. DoMove splits on the pressed buttons. With the left button down, it advances or
 * starts a drag: moving selected blocks, GPI tags, volume tags, the now line or trims. With no
 * button down, it picks the cursor shape and the volume point under the pointer. The state
 * m_Action, m_ActionObject, m_FullTrack, m_FullTrackMode and m_LockMouse is read and changed
 * across these branches.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ScreenManager;
using RenlaNix;
using TimeLine;
using TleDataClasses;
using static TleDataClasses.Delegates;
using ErrorManager;
using CLog = Log.CLog;
using System.Drawing;
using System.Drawing.Drawing2D;
using IpdDataObject;
using UndoManager;
using LorviDor;
using UserManager;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine {
    public partial class TleView : UserControl, ITimeLineChild, ITLEView {

        #region Controls

        /// <summary>
        /// Runs I_RedrawLeftPanel through m_DrawControl.Invoke, so it can be called from any
        /// thread. It returns that method's result, or false after logging if the Invoke call
        /// itself throws.
        /// </summary>
        public bool RedrawLeftPanel() {
            try {
                return (bool)m_DrawControl.Invoke(new m_VoidBoolDel(I_RedrawLeftPanel));
            }
            catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        /// <summary>
        /// Paints one rounded label block per track into the LeftPanel bitmap. Blocks are stacked
        /// downward from TrackAreaStart in TrackList order, using each track's entry in
        /// TrackHeights. Returns false when no timeline is loaded or any step throws.
        /// </summary>
        private bool I_RedrawLeftPanel() {
            try {
                using (Graphics g = Graphics.FromImage(m_TleGraphics.LeftPanel)) {
                    // The clear comes before the null-timeline check, so with no timeline the
                    // panel is left blank rather than showing old labels.
                    g.Clear(m_controller.TleConfig.BackColor);
                    if (m_model.TimeLine == null)
                        return false;
                    int top = m_TleGraphics.TrackAreaStart;
                    int height = 10;

                    foreach (TleTrack track in m_model.TimeLine.TrackList) {
                        // The block is the track height minus 10, capped at 50, and centered in
                        // the track. A 40-pixel track gives a 30-pixel block starting (40-30)/2 =
                        // 5 below the track top. An 80-pixel track gives 70, capped to 50,
                        // starting 15 below.
                        height = m_TleGraphics.TrackHeights[track.Num] - 10;
                        if (height > 50)
                            height = 50;

                        // Leaves a 15-pixel margin on both sides, so the block is LeftPanel.Width
                        // - 30 wide.
                        Rectangle r = new Rectangle(15, top + (m_TleGraphics.TrackHeights[track.Num] - height) / 2, m_TleGraphics.LeftPanel.Width - 30, height);
                        // Active tracks get a selection-color-to-SteelBlue gradient with white
                        // text, inactive ones a gray gradient with black text. In both, Label sits
                        // about a third of the way down in the main font and LabelMonos sits 12
                        // pixels above the block bottom in the small font.
                        if (track.Active) {
                            using (LinearGradientBrush blockBrush = new LinearGradientBrush(r, m_controller.TleConfig.SelectionColor, Color.SteelBlue, LinearGradientMode.ForwardDiagonal)) {
                                m_TleGraphics.DrawRoundedBlock(g, blockBrush, null, r);

                                g.DrawString(track.Label, m_TleGraphics.MainFont, Brushes.White, r.X + 3, r.Y + r.Height / 3 - 10);
                                g.DrawString(track.LabelMonos, m_TleGraphics.SmallFont, Brushes.White, r.X + 3, r.Y + r.Height - 12);
                            }
                        }
                        else {
                            using (LinearGradientBrush blockBrush = new LinearGradientBrush(r, Color.Gray, Color.DarkGray, LinearGradientMode.ForwardDiagonal)) {
                                m_TleGraphics.DrawRoundedBlock(g, blockBrush, null, r);
                                g.DrawString(track.Label, m_TleGraphics.MainFont, Brushes.Black, r.X + 3, r.Y + r.Height / 3 - 10);
                                g.DrawString(track.LabelMonos, m_TleGraphics.SmallFont, Brushes.Black, r.X + 3, r.Y + r.Height - 12);
                            }
                        }

                        // The track whose Num equals m_DownTrackForFilter also gets an outline
                        // grown by 2 pixels on every side. The outline uses the action-block color
                        // at half the configured ActionBlockAlpha.
                        if (track.Num == m_DownTrackForFilter) {
                            r.Inflate(2, 2);
                            using (Pen p = new Pen(Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ActionBlockColor), 2)) {
                                m_TleGraphics.DrawRoundedBlock(g, null, p, r);
                            }

                        }
                        // Advances by the full track height, not the block height, so every block
                        // stays aligned with its track even when the 50-pixel cap applies.
                        top += m_TleGraphics.TrackHeights[track.Num];
                    }
                }

                return true;
            }
            catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Same thread marshaling and error handling as RedrawLeftPanel, for the right panel.
        /// </summary>
        public bool RedrawRightPanel() {
            try {
                return (bool)m_DrawControl.Invoke(new m_VoidBoolDel(I_RedrawRightPanel));
            }
            catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Draws three buttons for each non-video track into the RightPanel bitmap: FullTrack,
        /// AudioTrack and mute. Each button rectangle comes from GetButtonRect at the track's
        /// origin, and each icon is fitted through GetIconRectFromButtonRect.
        /// </summary>
        private bool I_RedrawRightPanel() {
            try {
                using (Graphics g = Graphics.FromImage(m_TleGraphics.RightPanel)) {
                    g.Clear(m_controller.TleConfig.BackColor);

                    if (m_model.TimeLine == null)
                        return false;

                    // The four icons are fetched once before the loop. The edit-mode button shows
                    // the FullTrack icon, and the fullscreen button shows the AudioTrack icon.
                    Bitmap iconMute = m_TleGraphics.Icons[(int)TimeLineIcons.MuteOn];
                    Bitmap iconUnmute = m_TleGraphics.Icons[(int)TimeLineIcons.MuteOff];
                    Bitmap iconEditMode = m_TleGraphics.Icons[(int)TimeLineIcons.FullTrack];
                    Bitmap iconEditModeFullScreen = m_TleGraphics.Icons[(int)TimeLineIcons.AudioTrack];

                    foreach (TleTrack track in m_model.TimeLine.TrackList) {
                        // Video tracks get no buttons at all.
                        if (track.Type != TleTrackType.Video) {
                            Rectangle r = m_TleGraphics.GetButtonRect(TimeLineIcons.FullTrack, m_TleGraphics.GetTrackOriginFromTrack(track.Num));
                            m_TleGraphics.DrawRoundedBlock(g, Brushes.White, null, r);
                            // A button looks pressed when its track is m_FullTrack and
                            // m_FullTrackMode matches: Normal for this button, Fullscreen for the
                            // next. The icon is drawn first and then covered by the selection
                            // color at alpha 128. Otherwise the button gets a black outline with
                            // the icon on top. Since m_FullTrackMode holds one value, at most one
                            // of the two buttons on a track is pressed.
                            if (track.Num == m_FullTrack && m_FullTrackMode == TleFullTrackMode.Normal) {
                                g.DrawImage(iconEditMode, m_TleGraphics.GetIconRectFromButtonRect(r));
                                using (Brush b = new SolidBrush(Color.FromArgb(128, m_controller.TleConfig.SelectionColor))) {
                                    m_TleGraphics.DrawRoundedBlock(g, b, null, r);
                                }
                            }
                            else {
                                m_TleGraphics.DrawRoundedBlock(g, null, Pens.Black, r);
                                g.DrawImage(iconEditMode, m_TleGraphics.GetIconRectFromButtonRect(r));
                            }
                            r = m_TleGraphics.GetButtonRect(TimeLineIcons.AudioTrack, m_TleGraphics.GetTrackOriginFromTrack(track.Num));
                            m_TleGraphics.DrawRoundedBlock(g, Brushes.White, null, r);
                            if (track.Num == m_FullTrack && m_FullTrackMode == TleFullTrackMode.Fullscreen) {
                                g.DrawImage(iconEditModeFullScreen, m_TleGraphics.GetIconRectFromButtonRect(r));
                                using (Brush b = new SolidBrush(Color.FromArgb(128, m_controller.TleConfig.SelectionColor))) {
                                    m_TleGraphics.DrawRoundedBlock(g, b, null, r);
                                }
                            }
                            else {
                                m_TleGraphics.DrawRoundedBlock(g, null, Pens.Black, r);
                                g.DrawImage(iconEditModeFullScreen, m_TleGraphics.GetIconRectFromButtonRect(r));
                            }
                            // The mute button is always white with a black outline, and only its
                            // icon changes with track.Muted.
                            r = m_TleGraphics.GetButtonRect(TimeLineIcons.MuteOn, m_TleGraphics.GetTrackOriginFromTrack(track.Num));
                            m_TleGraphics.DrawRoundedBlock(g, Brushes.White, null, r);
                            m_TleGraphics.DrawRoundedBlock(g, null, Pens.Black, r);
                            if (track.Muted)
                                g.DrawImage(iconMute, m_TleGraphics.GetIconRectFromButtonRect(r));
                            else
                                g.DrawImage(iconUnmute, m_TleGraphics.GetIconRectFromButtonRect(r));
                        }
                    }
                }

                return true;
            }
            catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }
        public void SuspendRedraws(bool _suspend) {
        }
        /// <summary>
        /// Ensures m_ToolTip is a new ToolTip with the given icon and title and animation on. If
        /// one is still held, an error is logged and the old one is disposed before the
        /// replacement, so only one instance is ever kept.
        /// </summary>
        public void RecreateTooltip(ToolTipIcon _icon, string _caption, string _title) {
            try {
                if (m_ToolTip == null)
                    m_ToolTip = new ToolTip();
                else {
                    CLog.Log.AddError(m_LogType, "m_ToolTip not properly disposed");
                    m_ToolTip.Dispose();
                    m_ToolTip = null;
                    m_ToolTip = new ToolTip();
                }
                m_ToolTip.ToolTipIcon = _icon;
                m_ToolTip.ToolTipTitle = _title;
                m_ToolTip.UseAnimation = true;
            }
            catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion controls

        #region methods

        /// <summary>
        /// Shows at most one of pnlSwap and pnlVolume as an overlay. With _visible true, only the
        /// one equal to _pnl is shown; any other _pnl leaves both hidden but is still restyled. The
        /// shown panel takes panelButtons' background color. With _visible false, both are hidden
        /// and _pnl is not touched.
        /// </summary>
        internal void SetLeftPanelOverlay(Panel _pnl, string _label, bool _visible) {
            try {
                if (_visible) {
                    pnlSwap.Visible = (_pnl == pnlSwap);
                    pnlVolume.Visible = (_pnl == pnlVolume);
                    _pnl.BackColor = panelButtons.BackColor;
                    // Only the first child Label whose Tag is the string "LABEL" gets the caption
                    // and a transparent background; the loop stops there.
                    foreach (Control c in _pnl.Controls) {
                        if ((c is Label) && ((string)c.Tag) == "LABEL") {
                            ((Label)c).BackColor = Color.Transparent;
                            ((Label)c).Text = _label;
                            break;
                        }
                    }
                }
                else {
                    pnlSwap.Visible = false;
                    pnlVolume.Visible = false;
                }
            }
            catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Handles one mouse move at client point e with the given buttons. Left means a drag in
        /// progress, None means hovering, and other button states do nothing. Any exception is
        /// logged and the move is dropped.
        /// </summary>
        private void DoMove(Point e, MouseButtons _buttons) {
            int track;
            TimeCode tc;
            int inTrack = 0;
            try {
                // TleUtil.EmptyPoint tells the method to use the live cursor position instead,
                // converted from screen coordinates to m_DrawControl's client coordinates.
                if (e == TleUtil.EmptyPoint)
                    e = m_DrawControl.PointToClient(new Point(MousePosition.X, MousePosition.Y));
                if (_buttons == MouseButtons.Left) {
                    // The first left-button move after m_MouseDown is set only clears the flag and
                    // returns. The drag logic below runs from the next move onward.
                    if (m_MouseDown) {
                        m_MouseDown = false;
                        return;
                    }
                    // A block drag-drop starts only under these conditions: no action is running,
                    // the mode is edit but not replace, no full-track view is open, and the
                    // pointer is below TLHeight and above the lower selection-box zone.
                    if (m_Action == TleAction.None && m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode
                        && e.Y > m_TleGraphics.TLHeight && e.Y < m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight
                        && m_FullTrack == -1) {
                        TimeCode tmpTC = null;
                        int tmpTrack = -1;
                        m_TleZoom.ScreenToWorld(e.X, e.Y, out tmpTC, out tmpTrack);
                        if (tmpTC != null) {
                            m_model.SetEven(tmpTC);
                            TleBlock tmpClickedBlock = null;
                            TleBlock block = m_model.TimeLine.TrackList[tmpTrack].GetBlockAtTC(tmpTC, out tmpClickedBlock);
                            // The drag begins only if the block under the pointer is selected, not
                            // IsLastBC, has an Elem and is Online. All selected blocks then become
                            // the action list, sorted by SortAscTleBlockComparison. ActionTCList
                            // and ActionMagnet are sized to match that list, and OffsetIRQ keeps
                            // the timecode where the block was grabbed.
                            if (m_controller.TleModeManager.SelectedBlocksContains(block) && block != null && !block.IsLastBC && block.Elem != null && block.Online) {
                                m_ActionObject = new TleActionObject(block);
                                m_ActionObject.ActionObjectList = m_controller.TleModeManager.SelectedBlocks.ToList();
                                m_ActionObject.ActionObjectList.Sort(TleBlock.SortAscTleBlockComparison);
                                m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionObjectList.Count];
                                m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionObjectList.Count];
                                m_ActionObject.OffsetIRQ = tmpTC;
                                Cursor = Cursors.SizeAll;
                                m_Action = TleAction.DragDrop;
                            }
                        }
                    }

                    // BeforeMoveGPITag becomes MoveGPITag on the first drag move and returns. The
                    // tag itself follows the pointer from the next move.
                    if (m_Action == TleAction.BeforeMoveGPITag) {
                        m_Action = TleAction.MoveGPITag;
                        Cursor = Cursors.SizeAll;
                        return;
                    }

                    // This tc and track feed DoSetCurrentTC now and DoStartTrim at the end of the
                    // left-button branch.
                    m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track, false);
                    m_model.SetEven(tc);

                    DoSetCurrentTC(tc, track, false);

                    // Dragging one volume tag in the fullscreen full-track view. By the clamping
                    // below, X of m_AudioRangesPerTrack is the lowest dB and Y the highest, and
                    // convertY is pixels per dB. A range of -60 to 12 spans 72 dB; on a 144-pixel
                    // track that gives 2 pixels per dB.
                    if (m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.Fullscreen && m_Action == TleAction.MoveTagAudioLevel) {

                        int maxAudioWorkSpan = m_AudioRangesPerTrack[m_FullTrack].Y - m_AudioRangesPerTrack[m_FullTrack].X;
                        float convertY = ((float)m_TleGraphics.FullTrack.Height / maxAudioWorkSpan);
                        double vol_dB_last = Get_volume_dB_at_Y(e.Y, m_FullTrack);
                        // atempY is the screen row of 0 dB, using the same mapping as the hover
                        // code: (Y - 0) * convertY + TrackAreaStart. With Y = 12, 2 pixels per dB
                        // and TrackAreaStart = 30 this is 54. A pointer at row 50 with MagnetGrip
                        // 3 is 4 < 6 away, so the volume snaps to exactly 0.
                        float atempY = m_AudioRangesPerTrack[m_FullTrack].Y * convertY + m_TleGraphics.TrackAreaStart;
                        if (Math.Abs(e.Y - atempY) < m_controller.TleConfig.MagnetGrip * 2) {
                            vol_dB_last = 0;
                        }


                        //удерживает тег внутри блока пока идет перетаскивание
                        if (tc < m_ActionObject.ActionObjectList[0].IRQIn)
                            tc = m_ActionObject.ActionObjectList[0].IRQIn.Clone() as TimeCode;
                        else if (tc > (m_ActionObject.ActionObjectList[0].IRQIn + m_ActionObject.ActionObjectList[0].IRQDuration))
                            tc = (m_ActionObject.ActionObjectList[0].IRQIn + m_ActionObject.ActionObjectList[0].IRQDuration);

                        // Keeps the dragged tag between its neighbors on the first action block. A
                        // tag with a lower offset pushes tc to at least 2 IRQ units after it, and
                        // a higher one pushes tc to at most 2 units before it. For example, a left
                        // neighbor at IRQ 100 and a pointer at 95 give 102. A tag with an equal
                        // offset is skipped.
                        if (m_ActionObject.ActionObjectList[0].Elem != null && m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn != null) foreach (TimelineTag tag in m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn) {
                                if (tag.Offset < m_ActionObject.TimelineTag.Offset) {
                                    if (tc.ToIRQ() <= m_ActionObject.ActionObjectList[0].TC2IRQ(m_ActionObject.ActionObjectList[0].TCIn + tag.Offset))
                                        tc.SetIRQ(m_ActionObject.ActionObjectList[0].TC2IRQ(m_ActionObject.ActionObjectList[0].TCIn + tag.Offset) + 2);
                                }
                                else if (tag.Offset > m_ActionObject.TimelineTag.Offset) {
                                    if (tc.ToIRQ() >= m_ActionObject.ActionObjectList[0].TC2IRQ(m_ActionObject.ActionObjectList[0].TCIn + tag.Offset))
                                        tc.SetIRQ(m_ActionObject.ActionObjectList[0].TC2IRQ(m_ActionObject.ActionObjectList[0].TCIn + tag.Offset) - 2);
                                }
                            }



                        // The volume is clamped to the track's range and stored in hundredths of a
                        // dB, so -3.25 dB becomes -325 in CurrentY.
                        if (vol_dB_last < m_AudioRangesPerTrack[m_FullTrack].X)
                            vol_dB_last = m_AudioRangesPerTrack[m_FullTrack].X;
                        else if (vol_dB_last > m_AudioRangesPerTrack[m_FullTrack].Y)
                            vol_dB_last = m_AudioRangesPerTrack[m_FullTrack].Y;

                        m_ActionObject.CurrentY = (int)(vol_dB_last * 100);
                        m_ActionObject.CurrentTC = tc;



                    }
                    // BeforeMoveTagAudioLevelLine becomes MoveTagAudioLevelLine on the first move
                    // and returns, like the GPI tag case.
                    if (m_Action == TleAction.BeforeMoveTagAudioLevelLine) {
                        m_Action = TleAction.MoveTagAudioLevelLine;
                        return;
                    }

                    if (m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.Fullscreen) {

                        // When several tags move together, CurrentY is the dB change from the
                        // press point ActionPoint to the pointer, in hundredths. A press at -6.0
                        // dB and a pointer at -4.5 dB give 150. Convert.ToInt32 rounds to nearest,
                        // with midpoints going to even. The log line records the raw, truncated
                        // and rounded forms.
                        if (m_Action == TleAction.MoveTagAudioLevelBetweenInOut || m_Action == TleAction.MoveTagAudioLevelLine) {  //перемещение сразу нескольких тегов громкости
                            double vol_dB_last = Get_volume_dB_at_Y(e.Y, m_FullTrack);
                            Point tmpPp = m_ActionObject.ActionPoint;
                            double clik = Get_volume_dB_at_Y(tmpPp.Y, m_FullTrack);

                            m_ActionObject.CurrentY = Convert.ToInt32((vol_dB_last - clik) * 100);
                            CLog.Log.AddLog(m_LogType, (vol_dB_last - clik) * 100 + "***" + (int)((vol_dB_last - clik) * 100) + "***" + Convert.ToInt32((vol_dB_last - clik) * 100));

                        }
                    }

                    // Each running drag kind repaints through DisplayEffectsWithTempo. Block
                    // drags, resizes, roll, slip and slide do this only while m_ActionObject
                    // exists.
                    if (m_Action == TleAction.DragDrop || m_Action == TleAction.DragAssetItem) {
                        
                        if (m_ActionObject != null) {
                            DisplayEffectsWithTempo();
                        }
                    }
                    else if (m_Action == TleAction.ResizeRight || m_Action == TleAction.ResizeLeft) {
                        
                        if (m_ActionObject != null) {
                            DisplayEffectsWithTempo();
                        }
                    }
                    else if (m_Action == TleAction.Roll || m_Action == TleAction.Slip || m_Action == TleAction.Slide) {
                        
                        if (m_ActionObject != null) {
                            DisplayEffectsWithTempo();
                        }
                    }
                    else if (m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.Fullscreen
                        && (m_Action == TleAction.MoveTagAudioLevel || m_Action == TleAction.MoveTagAudioLevelBetweenInOut || m_Action == TleAction.MoveTagAudioLevelLine)) {
                        DisplayEffectsWithTempo();
                    }
                    else if (m_Action == TleAction.MoveGPITag)
                        DisplayEffectsWithTempo();

                    // Auto-scroll runs on every left-button move that gets here, whatever m_Action
                    // is. The timer is restarted with true within DragDropScrollZone pixels of the
                    // left edge and with false near the right edge, and it is stopped anywhere
                    // between.
                    if (e.X < m_controller.TleConfig.DragDropScrollZone) {
                        RestartScrollTimer(true);
                    }
                    else if (e.X > m_DrawControl.Width - m_controller.TleConfig.DragDropScrollZone) {
                        RestartScrollTimer(false);
                    }
                    else {
                        if (timerScroll.Enabled)
                            timerScroll.Stop();
                    }

                    // A selection box is repainted only while it has an action object.
                    if (m_Action == TleAction.SelectionBox && m_ActionObject != null) {
                        DisplayEffectsWithTempo();
                    }

                    // An idle press above TLHeight, or a SetNowLine already under way, moves the
                    // now line in edit but not replace mode. Once set, SetNowLine keeps steering
                    // later moves even below TLHeight. One unit is added to the world X unless
                    // trackBar1 is at its minimum.
                    if ((m_Action == TleAction.None && e.Y < m_TleGraphics.TLHeight) || m_Action == TleAction.SetNowLine) {
                        if (m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode) {
                            m_Action = TleAction.SetNowLine;
                            int identity;
                            if (trackBar1.Value == trackBar1.Minimum) {
                                identity = 0;
                            }
                            else identity = 1;

                            TimeCode vtc = m_TleZoom.ScreenXToWorldX(e.X) + identity;
                            m_model.SetEven(vtc);
                            // Now-line notifications are switched off through TempDisableNLNotif
                            // before DoSetNowLine is called.
                            TempDisableNLNotif();
                            DoSetNowLine(vtc);
                        }
                    }

                    // Every left-button move that did not return early ends here with the tc and
                    // track from the second conversion.
                    DoStartTrim(tc, track, e);
                }
                else if (_buttons == MouseButtons.None) {
                    // While hovering above TLHeight or over the fullscreen track area, effects are
                    // repainted and m_EffectsFlag is set. When the pointer leaves, one more
                    // repaint happens and the flag is cleared.
                    if (e.Y < m_TleGraphics.TLHeight || (e.Y > m_TleGraphics.TrackAreaStart && m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.Fullscreen)) {
                        DisplayEffectsWithTempo();
                        m_EffectsFlag = true;
                    }
                    else if (m_EffectsFlag) {
                        DisplayEffectsWithTempo();
                        m_EffectsFlag = false;
                    }

                    // Hover hit-testing and cursor changes happen only while no action is running.
                    if (m_Action == TleAction.None) {
                        TimeCode currentTC;
                        m_TleZoom.ScreenToWorld(e.X, e.Y, out currentTC, out inTrack);

                        // A track value equal to EmptyPoint.Y means the pointer is over no track,
                        // so nothing changes.
                        if (inTrack == TleUtil.EmptyPoint.Y) { return; }
                        // In fullscreen view, the volume tags of the full-track block under the
                        // pointer are hit-tested. The first tag within 2 * MagnetGrip pixels on
                        // both axes becomes m_ActionObject. If no tag is hit, m_ActionObject is
                        // cleared.
                        if (m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.Fullscreen) {//hovering over volume level overlay
                            Boolean IsvolumePointSelected = false;
                            TleBlock blockTmp = m_model.TimeLine.TrackList[m_FullTrack].GetBlockAtTC(currentTC);
                            float KosY = 0;
                            float TranslatCoorY = 0;
                            if (blockTmp != null && blockTmp.Elem != null && blockTmp.Elem.TagsLevelIn != null) {
                                int maxAudioWorkSpan = m_AudioRangesPerTrack[m_FullTrack].Y - m_AudioRangesPerTrack[m_FullTrack].X;
                                float convertY = ((float)m_TleGraphics.FullTrack.Height / maxAudioWorkSpan);
                                float tmpvol_dB = 0;
                                foreach (IpdDataObject.TimelineTag t in blockTmp.Elem.TagsLevelIn){
                                    RenlaNix.CConvert cc = RenlaNix.CConvert.Converter;
                                    byte[] by = new byte[2];
                                    by[0] = t.Param[0];
                                    by[1] = t.Param[1];
                                    // The tag's first two Param bytes are read as an Int16 in
                                    // hundredths of a dB, so -600 becomes -6.0 dB.
                                    tmpvol_dB = (float)cc.ByteArrayToInt16(by) / 100;
                                    KosY = m_TleZoom.WorldXToScreenX(blockTmp.TC2IRQ(blockTmp.TCIn + t.Offset));
                                    // Screen Y grows as the volume falls, and the range top sits
                                    // at TrackAreaStart. With top 12, a tag at -6 dB, 2 pixels per
                                    // dB and TrackAreaStart 30: (12 + 6) * 2 + 30 = 66.
                                    TranslatCoorY = (m_AudioRangesPerTrack[m_FullTrack].Y - tmpvol_dB) * convertY + m_TleGraphics.TrackAreaStart;
                                    if (Math.Abs(e.X - KosY) < m_controller.TleConfig.MagnetGrip * 2 && Math.Abs(e.Y - TranslatCoorY) < m_controller.TleConfig.MagnetGrip * 2) {
                                        m_ActionObject = new TleActionObject(t);
                                        IsvolumePointSelected = true;
                                        break;
                                    }
                                }
                            }
                            if (!IsvolumePointSelected) {
                                m_ActionObject = null;
                            }
                        }
                        else if (currentTC != null) {
                            track = inTrack;
                            // The trim-mode cursors apply only on an active track that exists in
                            // TrackList. Every mode except Overlap and RightOverlap first checks
                            // all selected transitions. If one on an active track has an offline
                            // block, the action and action object are reset and the method
                            // returns.
                            if (m_model != null && m_model.TimeLine != null && m_model.TimeLine.TrackList != null && m_model.TimeLine.TrackList.Count > track && m_model.TimeLine.TrackList[track].Active) {
                                if (m_controller.TleModeManager.TrimMode == TleTransitionMode.Dynamic) {
                                    int trackTsTmp = -1;

                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        // The track checked is taken from the first non-null of
                                        // BLeft, BRight and BSlipSlide.
                                        if (tr.BLeft != null) trackTsTmp = tr.BLeft.Track;
                                        else if (tr.BRight != null) trackTsTmp = tr.BRight.Track;
                                        else if (tr.BSlipSlide != null) trackTsTmp = tr.BSlipSlide.Track;

                                        if (m_model.TimeLine.TrackList[trackTsTmp].Active)
                                            if (tr.BLeft != null && !tr.BLeft.Online || tr.BRight != null && !tr.BRight.Online || tr.BSlipSlide != null && !tr.BSlipSlide.Online) {
                                                m_Action = TleAction.None;
                                                if (!m_LockMouse)
                                                    Cursor = Cursors.Default;
                                                m_ActionObject = null;
                                                return;
                                            }
                                    }
                                    // In Dynamic mode the cursor becomes NoMoveHoriz within
                                    // ResizeGrip of BLeft's out point on BLeft's track. The first
                                    // hit stops the loop. Each miss before it resets the cursor
                                    // unless m_LockMouse is set, while the special shapes are set
                                    // even when it is.
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        int x = m_TleZoom.WorldXToScreenX(tr.BLeft.IRQIn + tr.BLeft.IRQDuration);
                                        int x2 = m_TleZoom.WorldXToScreenX(tr.BRight.IRQIn);
                                        if (e.X < x + m_controller.TleConfig.ResizeGrip && e.X > x - m_controller.TleConfig.ResizeGrip && track == tr.BLeft.Track) {
                                            Cursor = Cursors.NoMoveHoriz;
                                            break;
                                        }
                                        else
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                    }
                                }
                                else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.Overlap) {
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        if (tr.BLeft != null && !tr.BLeft.Online && m_model.TimeLine.TrackList[tr.BLeft.Track].Active) {
                                            m_Action = TleAction.None;
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                            m_ActionObject = null;
                                            return;
                                        }
                                    }

                                    // In Overlap mode the cursor becomes PanWest only just inside
                                    // BLeft's end. With the end at x = 200 and ResizeGrip 8, e.X
                                    // must be 193 to 196, because both bounds are strict.
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        int x = m_TleZoom.WorldXToScreenX(tr.BLeft.IRQIn + tr.BLeft.IRQDuration);

                                        if (e.X < x - 3 && e.X > x - m_controller.TleConfig.ResizeGrip && track == tr.BLeft.Track) {
                                            Cursor = Cursors.PanWest;
                                            break;
                                        }
                                        else
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                    }
                                }
                                else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.RightOverlap) {
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        if (tr.BRight != null && !tr.BRight.Online && m_model.TimeLine.TrackList[tr.BRight.Track].Active) {
                                            m_Action = TleAction.None;
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                            m_ActionObject = null;
                                            return;
                                        }
                                    }

                                    // In RightOverlap mode the cursor becomes PanEast just inside
                                    // BRight's start. With the start at x = 200 and ResizeGrip 8,
                                    // e.X must be 204 to 207.
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        int x = m_TleZoom.WorldXToScreenX(tr.BRight.IRQIn);
                                        if (e.X < x + m_controller.TleConfig.ResizeGrip && e.X > x + 3 && track == tr.BRight.Track) {
                                            Cursor = Cursors.PanEast;
                                            break;
                                        }
                                        else
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                    }
                                }
                                else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.ResizeIn) {
                                    int trackTsTmp = -1;

                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        if (tr.BLeft != null) trackTsTmp = tr.BLeft.Track;
                                        else if (tr.BRight != null) trackTsTmp = tr.BRight.Track;
                                        else if (tr.BSlipSlide != null) trackTsTmp = tr.BSlipSlide.Track;

                                        if (m_model.TimeLine.TrackList[trackTsTmp].Active)
                                            if (tr.BLeft != null && !tr.BLeft.Online || tr.BRight != null && !tr.BRight.Online || tr.BSlipSlide != null && !tr.BSlipSlide.Online) {
                                                m_Action = TleAction.None;
                                                if (!m_LockMouse)
                                                    Cursor = Cursors.Default;
                                                m_ActionObject = null;
                                                return;
                                            }
                                    }
                                    // In ResizeIn mode the cursor becomes SizeWE anywhere over
                                    // BSlipSlide's span on its track, widened by ResizeGrip on
                                    // both sides.
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        int x = m_TleZoom.WorldXToScreenX(tr.BSlipSlide.IRQIn);
                                        int x2 = m_TleZoom.WorldXToScreenX(tr.BSlipSlide.IRQIn + tr.BSlipSlide.IRQDuration);
                                        if (e.X < x2 + m_controller.TleConfig.ResizeGrip && e.X > x - m_controller.TleConfig.ResizeGrip && track == tr.BSlipSlide.Track) {
                                            Cursor = Cursors.SizeWE;
                                            break;
                                        }
                                        else
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                    }
                                }
                                else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.ResizeOut) {
                                    int trackTsTmp = -1;

                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        if (tr.BLeft != null) trackTsTmp = tr.BLeft.Track;
                                        else if (tr.BRight != null) trackTsTmp = tr.BRight.Track;
                                        else if (tr.BSlipSlide != null) trackTsTmp = tr.BSlipSlide.Track;

                                        if (m_model.TimeLine.TrackList[trackTsTmp].Active)
                                            if (tr.BLeft != null && !tr.BLeft.Online || tr.BRight != null && !tr.BRight.Online || tr.BSlipSlide != null && !tr.BSlipSlide.Online) {
                                                m_Action = TleAction.None;
                                                if (!m_LockMouse)
                                                    Cursor = Cursors.Default;
                                                m_ActionObject = null;
                                                return;
                                            }
                                    }
                                    // ResizeOut uses the same hit area as ResizeIn but shows the
                                    // VSplit cursor.
                                    foreach (TleTransition tr in m_controller.TleModeManager.SelectedTransitions) {
                                        int x = m_TleZoom.WorldXToScreenX(tr.BSlipSlide.IRQIn);
                                        int x2 = m_TleZoom.WorldXToScreenX(tr.BSlipSlide.IRQIn + tr.BSlipSlide.IRQDuration);
                                        if (e.X < x2 + m_controller.TleConfig.ResizeGrip && e.X > x - m_controller.TleConfig.ResizeGrip && track == tr.BSlipSlide.Track) {
                                            Cursor = Cursors.VSplit;
                                            break;
                                        }
                                        else
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                    }
                                }
                                else {
                                    // Any other trim mode leaves the default cursor, unless the
                                    // mouse is locked.
                                    if (!m_LockMouse)
                                        Cursor = Cursors.Default;
                                }
                            }
                            else {
                                // Inactive or out-of-range tracks get the default cursor.
                                if (!m_LockMouse)
                                    Cursor = Cursors.Default;
                            }
                        }
                        else {
                            // When the pointer maps to no timecode, the cursor goes back to
                            // default.
                            if (!m_LockMouse)
                                Cursor = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex) {
                // The exception is only logged. Any state already changed earlier in this move
                // stays as it is.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion methods
    }
}
