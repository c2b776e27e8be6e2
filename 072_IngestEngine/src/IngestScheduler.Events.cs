/*
 * Event handlers that drive the ingest scheduler time line. A timer tick moves the now line
 * forward, stretches growing clips up to it, and then either follows the now line or redraws only
 * the tracks that changed. A background loop slides the touch bar while the pointer stays near a
 * side edge. Mouse moves drive the state machine held in TleGraphics.instance.Action, using
 * m_ActionObject, m_SelectedClips and m_DownPoint: hovering with no button detects resize grips,
 * the first qualifying left-button move turns a Before* state into its active state, and later
 * moves clamp the action's time code. Hover events build tooltips for clips, channel headers and a
 * global warning summary.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    public partial class IngestScheduler : UserControl
    {
        #region events

        /// <summary>
        /// Runs on each now-line timer tick. UpdateNowLine returns the new now-line time code, and
        /// any growing clip that ends before it is stretched to it. Example: a clip with TCOut
        /// 10:00:00:00 and a now line at 10:00:05:00 gets TCOut 10:00:05:00, and its track is
        /// queued for redraw.
        /// </summary>
        private void timerNL_Tick(object sender, EventArgs e)
        {
            try
            {
                // Holds each track whose growing clip was stretched, with no duplicates, so that
                // each such track is redrawn only once below.
                List<int> updatedTracks = new List<int>();

                TimeCode currentValue = this.m_model.UpdateNowLine();

                
                foreach (TleClip clip in this.m_model.GrowingClips)
                {
                    // This only moves TCOut forward. A growing clip whose TCOut is already at or
                    // past the now line keeps its value.
                    if (currentValue > clip.TCOut)
                    {
                        // Stores a clone rather than currentValue itself, so the clip never holds
                        // the same reference the model returned.
                        clip.TCOut = (TimeCode)currentValue.Clone();
                        if (!updatedTracks.Contains(clip.Track))
                        {
                            updatedTracks.Add(clip.Track);
                        }
                    }
                }

                // The view follows the now line while the lock is on and neither Shift nor Control
                // is held, and it always follows while the touch bar is scrolling. Holding either
                // modifier key stops the following, so the redraw branch runs instead.
                if (((ModifierKeys & Keys.Shift) != Keys.Shift && (ModifierKeys & Keys.Control) != Keys.Control && this.m_LockNowLine) || this.ipdTouchBar1.Scrolling)
                {

                    // The second GotoTC argument is true only while the touch bar is scrolling.
                    if (this.ipdTouchBar1.Scrolling)
                    {
                        GotoTC(this.m_model.Timeline.NowLineTC, true);
                    }
                    else
                    {
                        GotoTC(this.m_model.Timeline.NowLineTC, false);
                    }

                }
                else
                {
                    // When the view is not following the now line, only the tracks whose growing
                    // clips were stretched are redrawn.
                    foreach (int track in updatedTracks)
                    {
                        RedrawTrack(track, false, false);
                    }

                    // GetZoomPoints returns two unit values, and the time line is redrawn only
                    // when the now line lies strictly between them. Example: with points 1000 and
                    // 5000, a now line at 3000 triggers a redraw, but one at 5000 does not.
                    UInt64 zoomLevel1 = 0;
                    UInt64 zoomLevel2 = 0;

                    TleZoom.instance.GetZoomPoints(out zoomLevel1, out zoomLevel2);

                    
                    if (this.m_model.Timeline.NowLineTC.Units > zoomLevel1 && this.m_model.Timeline.NowLineTC.Units < zoomLevel2)
                    {
                        RedrawTimeLine();
                    }
                }
                // Calls the mouse-move handler with null arguments so that an action in progress
                // is clamped again against the new now line and rendered, even when the mouse has
                // not moved. With a null e, every branch that reads the pointer position is
                // skipped.
                this_MouseMove(this, null);

                // For each track, redraws the track of the first clip whose block has status
                // CURRENT. Both breaks stop at that clip so the track is redrawn once, and
                // redrawAnyway is reset for every track.
                bool redrawAnyway = false;
                foreach (var track in this.m_model.Timeline.TrackList)
                {
                    redrawAnyway = false;
                    foreach (var list in track.Clips)
                    {
                        foreach (var clip in list)
                        {
                            if (clip.Block.Status == IngestObject.CBlock.BlockStatus.CURRENT)
                            {
                                this.RedrawTrack(clip.Track, false, false);
                                redrawAnyway = true;
                                break;
                            }
                        }
                        if (redrawAnyway) break;
                    }
                }
                

                // Renders only when no action is active. During an action, the this_MouseMove call
                // above has already rendered.
                if (TleGraphics.instance.Action == TleAction.None)
                {
                    Render();
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows the exception so a failing tick does not propagate out of the
                // timer event, and the next tick runs again.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs forever on a background thread. It blocks on m_ThreadScrollMRE until the event is
        /// set. While the pointer stays outside the middle band, it slides the touch bar at
        /// m_ScrollSpeed and then sleeps TouchPanelThreadDelay. Once the pointer is back in the
        /// middle, it sets the speed to 0, slides once so the bar stops, and resets the event so
        /// the next iteration blocks again.
        /// </summary>
        private void ThreadScroll()
        {
            try
            {
                while (true)
                {
                    // The inner try keeps the loop running after an exception in a single
                    // iteration; the exception is only logged.
                    try
                    {
                        m_ThreadScrollMRE.WaitOne();
                        // The edge band is 50 pixels inside the left and right panels;
                        // Control.MousePosition is converted on the UI thread to draw control
                        // coordinates to match the panel widths.
                        int mouseX = (int)this.Invoke(new Func<int>(() => this.m_DrawControl.PointToClient(Control.MousePosition).X));
                        // The middle band excludes the side panels plus 50 px on each side.
                        // Example: with LeftPanelWidth 200, TotalWidth 1000 and RightPanelWidth
                        // 100, an X from 251 to 849 stops the scroll, while X 240 keeps sliding.
                        if (mouseX > TleGraphics.instance.LeftPanelWidth + 50 && mouseX < TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth - 50)
                        {
                            m_ScrollSpeed = 0;
                            this.ipdTouchBar1.ForceSlide(m_ScrollSpeed);
                            m_ThreadScrollMRE.Reset();
                        }
                        else
                        {
                            this.ipdTouchBar1.ForceSlide(m_ScrollSpeed);
                            Thread.Sleep(TleConfig.instance.TouchPanelThreadDelay);
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Hides the tooltip if it is active, disposes it and sets the field to null, so the next
        /// hover recreates it through RecreateTooltip. Render runs only when a tooltip existed.
        /// </summary>
        private void this_MouseHoverStop(object sender, MouseMoveEventArgs e)
        {
            try
            {
                if (this.m_ToolTip != null)
                {
                    if (this.m_ToolTip.Active)
                    {
                        this.m_ToolTip.Hide(this.m_DrawControl);
                    }
                    m_ToolTip.Dispose();
                    this.m_ToolTip = null;
                    Render();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// On release after a press, starts m_TimerDropSpeed only when the release X differs from
        /// the last drag sample stored in m_LastSpeedMouseDown. A release at the same X starts no
        /// timer.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (m_mouseDown)
                {
                    m_mouseDown = false;
                    if (m_LastSpeedMouseDown.X != e.X)
                        m_TimerDropSpeed.Start();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // Called outside the try, so the base handlers run even when the logic above throws.
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Handles a pointer move in two stages. First, if the pointer has moved beyond the dead
        /// zone, it either drag-scrolls or changes Action and the cursor. Second, it feeds the
        /// event to m_ActionObject for the active action and clamps the resulting time code. The
        /// timer also calls this method with e null; that call runs only the second stage, using
        /// the last stored event.
        /// </summary>
        private void this_MouseMove(object sender, MouseMoveEventArgs e)
        {
            try
            {
                if (this.m_ActionObject != null)
                {
                    // Snap is cleared on every move. Among the clamps below, only the now-line
                    // clamp in ResizeLeft sets it back to true.
                    this.m_ActionObject.snap = false;
                }

                // InitialMoveSpeed acts as a dead zone in pixels. It falls back to 1 when there is
                // no user setting, no value, or a value that is not an int. Example: with a value
                // of 3 and a press at (100,50), a move to (103,50) is ignored, but a move to
                // (104,50) passes.
                Settings.Setting userSetting = null;
                if (UserManager.CUserManager.UserSetting != null)
                    userSetting = UserManager.CUserManager.UserSetting.GetUserSettingNoDB(Settings.CSettingInfo.SettingsID.InitialMoveSpeed);

                object settingValue = userSetting == null ? null : userSetting.Value;
                int moveSpeed = 1; ;
                if (settingValue != null && settingValue is int)
                {
                    moveSpeed = (int)settingValue;
                }

                // Uses a separate test for each axis. Moving past the dead zone on either X or Y
                // is enough.
                if (e != null && (Math.Abs(m_positionXMouseDown - e.mousePt.X) > moveSpeed || Math.Abs(m_positionYMouseDown - e.mousePt.Y) > moveSpeed))
                {
                    // A set m_DownPoint means a drag-scroll. The delta is the previous X minus the
                    // current X, so moving the pointer 30 px left scrolls by +30. m_DownPoint
                    // advances on every move so each delta is incremental. The return skips all
                    // action handling.
                    if (this.m_DownPoint != TleGraphics.EmptyPoint)
                    {
                        m_SpeedScroll = m_LastSpeedMouseDown.X - e.mousePt.X;
                        m_LastSpeedMouseDown = e.mousePt;

                        int delta = this.m_DownPoint.X - e.mousePt.X;
                        this.m_DownPoint = e.mousePt;
                        this.Cursor = Cursors.Hand;
                        this.m_controller.RaiseDisableLockNowLine();
                        ipdTouchBar1_TrackPositionChanged(delta);
                        return;
                    }

                    // A left-button move during any action other than DoDragDop does nothing here;
                    // the checks below handle those states.
                    if (e.buttons == MouseButtons.Left && (TleGraphics.instance.Action != TleAction.None && TleGraphics.instance.Action != TleAction.DoDragDop))
                    {

                    }
                    else if (e.buttons == MouseButtons.Left && TleGraphics.instance.Action == TleAction.DoDragDop)
                    {
                        // Starts a move drag-and-drop of the action object's exchange objects.
                        // Resetting Action afterwards keeps the next move from starting another
                        // drag.
                        DragDropManager.CDragDropManager.Instance.DoDragDrop(this, RenlaNix.DragDropComponent.IngestScheduler, this.m_ActionObject.exchangeObjects, DragDropEffects.Move);
                        TleGraphics.instance.Action = TleAction.None;
                    }

                    // With no button held and no action, or a Prepare resize state, checks whether
                    // the pointer is on a clip edge. GetDrawingBlocksAtX returns the blocks at
                    // this X, the clip, and the clip's pixel span x1 to x2.
                    if ((TleGraphics.instance.Action == TleAction.None || TleGraphics.instance.Action == TleAction.PrepareResizeLeft || TleGraphics.instance.Action == TleAction.PrepareResizeRight) && e.track.TrackAndSubTrackInit && e.buttons == MouseButtons.None && e.MousePtInTracksInit)
                    {
                        int x1 = 0;
                        int x2 = 0;
                        TleClip clip;

                        List<TleDrawingBlock> blocks = this.m_model.Timeline.TrackList[e.track.track].GetDrawingBlocksAtX(e.track.subTrack, e.mousePtInTracks.X, out clip, out x1, out x2);

                        // Grips are offered only when there is exactly one block, or some blocks
                        // with exactly one selected clip. The first block must also hold exactly
                        // one clip and a clip must be returned. Otherwise the cursor goes back to
                        // default.
                        if ((blocks.Count == 1 || (blocks.Count != 0 && this.m_SelectedClips.Count == 1)) && blocks[0].Clips.Length == 1 && clip != null)
                        {
                            // The right edge is tested first, within ResizeGrip pixels of x2.
                            // Example: with ResizeGrip 5 and x2 at 400, an X from 396 to 404 hits
                            // the grip. The right edge can be resized for FUTUR or CURRENT blocks;
                            // any other status, or more than one selected block, shows
                            // m_DeleteVertexCursor with Action None.
                            if (Math.Abs(x2 - e.mousePtInTracks.X) < TleConfig.instance.ResizeGrip)
                            {
                                if ((clip.Block.Status != IngestObject.CBlock.BlockStatus.FUTUR && clip.Block.Status != IngestObject.CBlock.BlockStatus.CURRENT) || this.m_controller.GetSelectedBlocks().Count > 1)
                                {
                                    TleGraphics.instance.Action = TleAction.None;
                                    this.Cursor = m_DeleteVertexCursor;
                                }
                                else
                                {
                                    TleGraphics.instance.Action = TleAction.PrepareResizeRight;
                                    this.Cursor = Cursors.SizeWE;
                                    // When exactly one other clip is selected, the action object
                                    // wraps that selected clip instead of the hovered one.
                                    if (this.m_SelectedClips.Count == 1 && !this.m_SelectedClips.Contains(clip))
                                    {
                                        this.m_ActionObject = new ActionObject(this.m_SelectedClips[0]);
                                    }
                                    else
                                    {
                                        this.m_ActionObject = new ActionObject(clip);
                                    }
                                }
                            }
                            else if (x2 - x1 > TleConfig.instance.SmallBlockThreshold && Math.Abs(x1 - e.mousePtInTracks.X) < TleConfig.instance.ResizeGrip)
                            {
                                if (clip.Block.Status != IngestObject.CBlock.BlockStatus.FUTUR || this.m_controller.GetSelectedBlocks().Count > 1)
                                {
                                    TleGraphics.instance.Action = TleAction.None;
                                    this.Cursor = m_DeleteVertexCursor;
                                }
                                else
                                {
                                    TleGraphics.instance.Action = TleAction.PrepareResizeLeft;
                                    this.Cursor = Cursors.SizeWE;
                                    if (this.m_SelectedClips.Count == 1 && !this.m_SelectedClips.Contains(clip))
                                    {
                                        this.m_ActionObject = new ActionObject(this.m_SelectedClips[0]);
                                    }
                                    else
                                    {
                                        this.m_ActionObject = new ActionObject(clip);
                                    }
                                }
                            }
                            else
                            {
                                TleGraphics.instance.Action = TleAction.None;
                                this.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            TleGraphics.instance.Action = TleAction.None;
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if ((TleGraphics.instance.Action == TleAction.BeforeDragDrop && e.track.TrackAndSubTrackInit && e.buttons == MouseButtons.Left && e.MousePtInTracksInit))
                    {

                        // On the first drag move after a press, the clip waiting to be selected on
                        // mouse up is added to the selection now. Redraw happens only if the clip
                        // was newly added, and the field is cleared either way.
                        if (this.m_TleClipToSelectOnMouseUp != null)
                        {
                            if (!this.m_SelectedClips.Contains(this.m_TleClipToSelectOnMouseUp))
                            {
                                this.m_SelectedClips.Add(this.m_TleClipToSelectOnMouseUp);
                                RedrawTimeLineAndTracks(true, true);
                            }
                            this.m_TleClipToSelectOnMouseUp = null;
                        }

                        // The drag becomes active only with exactly one selected block. Otherwise
                        // Action stays BeforeDragDrop and m_DeleteVertexCursor is shown.
                        if (this.m_controller.GetSelectedBlocks().Count == 1)
                        {
                            this.Cursor = Cursors.SizeAll;
                            TleGraphics.instance.Action = TleAction.DragDrop;
                        }
                        else
                        {
                            this.Cursor = m_DeleteVertexCursor;
                        }
                    }
                    else if ((TleGraphics.instance.Action == TleAction.BeforeNewSchedule && e.track.TrackAndSubTrackInit && e.buttons == MouseButtons.Left && e.MousePtInTracksInit))
                    {
                        // A new schedule starts only after the pointer moves more than twice
                        // MagnetGrip from the start point. Example: with MagnetGrip 4, the move
                        // must exceed 8 px.
                        if (this.m_ActionObject != null && Math.Abs(this.m_ActionObject.start.mousePt.X - e.mousePt.X) > TleConfig.instance.MagnetGrip * 2)
                        {
                            this.Cursor = Cursors.SizeWE;
                            TleGraphics.instance.Action = TleAction.NewSchedule;
                        }
                    }
                    else if ((TleGraphics.instance.Action == TleAction.BeforeResizeLeft && e.track.TrackAndSubTrackInit && e.buttons == MouseButtons.Left && e.MousePtInTracksInit))
                    {
                        this.Cursor = Cursors.SizeWE;
                        TleGraphics.instance.Action = TleAction.ResizeLeft;
                    }
                    else if ((TleGraphics.instance.Action == TleAction.BeforeResizeRight && e.track.TrackAndSubTrackInit && e.buttons == MouseButtons.Left && e.MousePtInTracksInit))
                    {
                        this.Cursor = Cursors.SizeWE;
                        TleGraphics.instance.Action = TleAction.ResizeRight;
                    }
                }

                // Stores the current event in the action object and calls Magnetize with the
                // current step interval. DragDrop is the only action that passes true as the third
                // argument.
                if (TleGraphics.instance.Action == TleAction.DragDrop && this.m_ActionObject != null)
                {
                    if (e != null)
                    {
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, true);
                    }
                }
                else if (TleGraphics.instance.Action == TleAction.NewSchedule && this.m_ActionObject != null)
                {
                    if (e != null)
                    {
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, false);
                    }

                    // Caps a new schedule at one DAY on either side of its start time code, and
                    // turns snap off when the cap applies.
                    if (this.m_ActionObject.current.tc < this.m_ActionObject.start.tc)
                    {
                        if (this.m_ActionObject.current.tc.Units < this.m_ActionObject.start.tc.Units - TleClip.DAY.Units)
                        {
                            this.m_ActionObject.current.tc = new TimeCode(TleZoom.instance.Format);
                            this.m_ActionObject.current.tc.SetUnits(this.m_ActionObject.start.tc.Units - TleClip.DAY.Units);
                            this.m_ActionObject.snap = false;
                        }
                    }
                    else
                    {
                        if (this.m_ActionObject.current.tc > this.m_ActionObject.start.tc + TleClip.DAY)
                        {
                            this.m_ActionObject.current.tc = new TimeCode(TleZoom.instance.Format);
                            this.m_ActionObject.current.tc = this.m_ActionObject.start.tc + TleClip.DAY;
                            this.m_ActionObject.snap = false;
                        }
                    }
                }
                else if (TleGraphics.instance.Action == TleAction.ResizeLeft && this.m_ActionObject != null)
                {
                    // minTCOut is computed from the clip's TCOut and MinClipLength before the
                    // pointer update. A null result skips the last clamp.
                    TimeCode minTCOut = TimeCode.GetDuration(this.m_ActionObject.clip.TCOut, TleConfig.instance.MinClipLength);

                    if (e != null)
                    {
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, false);
                    }

                    // Clamps run in order: not before the now line (snap on), then not more than a
                    // DAY before the start, then not past minTCOut. The last clamp that applies
                    // wins.
                    if (this.m_ActionObject.current.tc < this.m_model.Timeline.NowLineTC)
                    {
                        this.m_ActionObject.current.tc = (TimeCode)this.m_model.Timeline.NowLineTC.Clone();
                        this.m_ActionObject.snap = true;
                    }

                    if (this.m_ActionObject.current.tc < TimeCode.SubTimeCode(this.m_ActionObject.start.tc, TleClip.DAY))
                    {
                        this.m_ActionObject.current.tc = TimeCode.SubTimeCode(this.m_ActionObject.start.tc, TleClip.DAY);
                        this.m_ActionObject.snap = false;
                    }

                    if (minTCOut != null && this.m_ActionObject.current.tc > minTCOut)
                    {
                        this.m_ActionObject.current.tc = minTCOut;
                    }
                }
                else if (TleGraphics.instance.Action == TleAction.ResizeRight && this.m_ActionObject != null)
                {
                    if (e != null)
                    {
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, false);
                    }

                    // Clamps run in order: not before the now line, then not more than a DAY after
                    // the start, then at least TCIn plus MinClipLength. Example: with TCIn at 1000
                    // units and MinClipLength 250, the end can be no earlier than 1250, even if
                    // that is before the now line.
                    if (this.m_ActionObject.current.tc < this.m_model.Timeline.NowLineTC)
                    {
                        this.m_ActionObject.current.tc = (TimeCode)this.m_model.Timeline.NowLineTC.Clone();
                    }

                    if (this.m_ActionObject.current.tc > this.m_ActionObject.start.tc + TleClip.DAY)
                    {
                        this.m_ActionObject.current.tc = this.m_ActionObject.start.tc + TleClip.DAY;
                    }

                    TimeCode minTCOut = (TimeCode)this.m_ActionObject.clip.TCIn.Clone();
                    minTCOut.SetUnits(this.m_ActionObject.clip.TCIn.Units + TleConfig.instance.MinClipLength.Units);

                    if (this.m_ActionObject.current.tc < minTCOut)
                    {
                        this.m_ActionObject.current.tc = minTCOut;
                    }
                }

                // Any active action redraws effects and renders, including the null-event call
                // from the timer.
                if (TleGraphics.instance.Action != TleAction.None)
                {
                    RedrawEffects();
                    Render();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds tooltips for three zones. Over a clip area, it lists the clips under the pointer.
        /// Over a track header, it shows either the warning summary of the sub-tracks or the
        /// channel information. Outside the tracks, over the top of the right panel, it summarizes
        /// the warnings of every track.
        /// </summary>
        private void this_MouseHover(object sender, MouseMoveEventArgs e)
        {
            string tooltipText = "";
            int numClipOnScreen = 0;
            int numSourceItem = 0;
            try
            {
                if (e.track.TrackAndSubTrackInit)
                {
                    if (TleGraphics.instance.Action == TleAction.None && e != null && e.mousePtInTracks.X != TleGraphics.EmptyPoint.X)
                    {
                        TleClip clipOut;

                        List<TleDrawingBlock> blocks = this.m_model.Timeline.TrackList[e.track.track].GetDrawingBlocksAtX(e.track.subTrack, e.mousePtInTracks.X, out clipOut);

                        if (blocks != null && blocks.Count > 0)
                        {
                            // numSourceItem counts every clip for the title, while the text lists
                            // at most ToolTipMaxElems clips. Example: with a maximum of 3 and two
                            // blocks of 2 clips each, the count reaches 4 at the fourth clip and
                            // breaks, so the text shows 3 clips plus "..." and the title reads "4
                            // items in group".
                            foreach (TleDrawingBlock block in blocks)
                            {
                                numSourceItem += block.Clips.Length;

                                if (numClipOnScreen > TleConfig.instance.ToolTipMaxElems)
                                    continue;

                                foreach (TleClip clip in block.Clips)
                                {
                                    numClipOnScreen++;

                                    if (numClipOnScreen > TleConfig.instance.ToolTipMaxElems)
                                        break;

                                    tooltipText += clip.ToString() + "\n\n";
                                }
                            }

                            if (numClipOnScreen > TleConfig.instance.ToolTipMaxElems)
                            {
                                tooltipText += "...";
                            }
                        }

                        // The singular title is used only for exactly one clip. With no blocks,
                        // the title reads "(0 items in group)" and the text is empty.
                        if (numSourceItem == 1)
                        {
                            RecreateTooltip(ToolTipIcon.Info, "Clip info");
                        }
                        else
                        {
                            RecreateTooltip(ToolTipIcon.Info, "Clip info (" + numSourceItem + " items in group)");
                        }

                        Point pointMouse = e.mousePt;
                        pointMouse.X += 2;
                        pointMouse.Y += 2;
                        // A ToolTipDuration of 0 calls Show without a duration. Any other value is
                        // passed as the display time in milliseconds.
                        if (TleConfig.instance.ToolTipDuration == 0)
                            this.m_ToolTip.Show(tooltipText.Trim(), this.m_DrawControl, pointMouse);
                        else
                            this.m_ToolTip.Show(tooltipText.Trim(), this.m_DrawControl, pointMouse, TleConfig.instance.ToolTipDuration);
                    }
                    else if (e.mousePtInTracks.X == TleGraphics.EmptyPoint.X && e.mousePt.X < TleGraphics.instance.Tracks[e.track.track].statusRect.X)
                    {
                        int y;
                        String warningMsg = "";
                        
                        // The call is used here only for its out y, the track's top. warningRect.Y
                        // is relative to that top, so y is added to it.
                        TleGraphics.instance.IsTrackVisible(e.track.track, out y);
                        if (e.mousePtInTracks.Y > (y + TleGraphics.instance.Tracks[e.track.track].warningRect.Y)
                            && e.mousePt.X < (TleGraphics.instance.Tracks[e.track.track].warningRect.X + TleGraphics.instance.Tracks[e.track.track].warningRect.Width))
                        {
                            warningMsg = "";
                            
                            // Builds one block per sub-track whose status has the Warning flag:
                            // the channel label followed by its messages. Blocks are separated by
                            // a newline, and the tooltip is skipped if none are found.
                            for (int subTrack =0; subTrack < this.m_model.Timeline.TrackList[e.track.track].Status.Length; ++subTrack)
                            {
                                string singleWarningMsg = string.Empty;
                                if ((this.m_model.Timeline.TrackList[e.track.track].Status[subTrack].Status & IngestObject.SourceItemState.Warning) == IngestObject.SourceItemState.Warning)
                                {
                                    singleWarningMsg = "Status for channel " + this.m_model.Timeline.TrackList[e.track.track].Label[subTrack];
                                    foreach (string status in this.m_model.Timeline.TrackList[e.track.track].Status[subTrack].Message)
                                    {
                                        singleWarningMsg += "\n - " + status;
                                    }
                                }
                                if (singleWarningMsg.Length > 0)
                                {
                                    if (warningMsg.Length == 0)
                                    {
                                        warningMsg += singleWarningMsg;
                                    }
                                    else
                                    {
                                        warningMsg += "\n" + singleWarningMsg;
                                    }
                                }
                            }
                            if (warningMsg.Length > 0)
                            {
                                RecreateTooltip(ToolTipIcon.Warning, "Warning summary");
                                if (TleConfig.instance.ToolTipDuration == 0)
                                    this.m_ToolTip.Show(warningMsg.Trim(), this.m_DrawControl, e.mousePt);
                                else
                                    this.m_ToolTip.Show(warningMsg.Trim(), this.m_DrawControl, e.mousePt, TleConfig.instance.ToolTipDuration);
                            }
                        }
                        else if (TleGraphics.instance.IsTrackVisible(e.track.track, out y))
                        {
                            // Channel info shows the label plus a target line for every source
                            // item of the track whose status is INITIALIZING and type RECORDER.
                            // Mode BOTH is labelled Stream Hi, and any other mode Stream Lo.
                            if (TleGraphics.instance.Tracks[e.track.track].IsSubTrackDisplayed(e.track.subTrack))
                            {
                                int subY = TleGraphics.instance.Tracks[e.track.track].GetSubTrackY(e.track.subTrack);

                                tooltipText = "Channel Name : " + this.m_model.Timeline.TrackList[e.track.track].Label[e.track.subTrack];

                                foreach (IpdDataObject.SourceCtrlSourceItem si in this.m_model.Timeline.TrackList[e.track.track].ListSourceItem)
                                {
                                    if (si.Online == RenlaNix.CIPRemoteConstants.OnlineStatus.INITIALIZING)
                                    {
                                        if (si.Type == RenlaNix.CIPRemoteConstants.SourceItemType.RECORDER)
                                        {
                                            if (si.Mode == RenlaNix.CIPRemoteConstants.Mode.BOTH)
                                            {
                                                tooltipText += "\r\nTarget for Stream Hi : " + GetTargetName(si);
                                            }
                                            else
                                            {
                                                tooltipText += "\r\nTarget for Stream Lo : " + GetTargetName(si);
                                            }
                                        }
                                    }
                                }
                                // Any message in this sub-track's status switches the tooltip to a
                                // warning, whether or not the Warning flag is set.
                                string singleTooltipText = string.Empty;
                                foreach (string status in this.m_model.Timeline.TrackList[e.track.track].Status[e.track.subTrack].Message)
                                {
                                    singleTooltipText += "\n - " +  status;
                                }
                                if (singleTooltipText.Length > 0)
                                {
                                    RecreateTooltip(ToolTipIcon.Warning, "Warning summary");
                                    tooltipText += singleTooltipText;
                                }
                                else
                                {
                                    RecreateTooltip(ToolTipIcon.Info, "Channel Informations");
                                }

                                if (TleConfig.instance.ToolTipDuration == 0)
                                    this.m_ToolTip.Show(tooltipText.Trim(), this.m_DrawControl, e.mousePt);
                                else
                                    this.m_ToolTip.Show(tooltipText.Trim(), this.m_DrawControl, e.mousePt, TleConfig.instance.ToolTipDuration);

                            }
                        }
                    }
                }
                else
                {
                    // The rectangle covers the right panel from the top down through the time line
                    // and top button area, inset by GapBetweenTracks on the left and by 1 px on
                    // the right and bottom.
                    RectangleF globalCommandRect = new RectangleF(TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth + TleGraphics.instance.GapBetweenTracks,
                                                                            0,
                                                                            TleGraphics.instance.RightPanelWidth - TleGraphics.instance.GapBetweenTracks - 1,
                                                                            TleGraphics.instance.TLHeight + TleGraphics.instance.TopButtonAreaHeight - 1);

                    if (globalCommandRect.Contains(e.mousePt))
                    {
                        string warningMsg = string.Empty;
                        
                        // Lists every sub-track whose current source item warning is not NO, with
                        // its messages on the same line joined by " - ". CurrentSourceItems is
                        // indexed with the same sub-track index as Status.
                        for (int track = 0; track < this.m_model.Timeline.TrackList.Count; ++track)
                        {
                            for (int subTrack = 0; subTrack < this.m_model.Timeline.TrackList[track].Status.Length; ++subTrack)
                            {
                                if (this.m_model.Timeline.TrackList[track].SourceCtrl.CurrentSourceItems[subTrack].Warning.Value != RenlaNix.CIPRemoteConstants.SourceItemWarning.NO)
                                {
                                    warningMsg += "\n" + this.m_model.Timeline.TrackList[track].SourceCtrl.CurrentSourceItems[subTrack].Name.Value;
                                    foreach (string status in this.m_model.Timeline.TrackList[track].Status[subTrack].Message)
                                    {
                                        warningMsg += " - " + status;
                                    }
                                }
                            }
                        }
                        if (warningMsg != "")
                        {
                            RecreateTooltip(ToolTipIcon.Warning, "Warning");
                            // Unlike the other branches, this one always passes ToolTipDuration,
                            // even when it is 0.
                            this.m_ToolTip.Show(warningMsg.Trim(), this.m_DrawControl, e.mousePt, TleConfig.instance.ToolTipDuration);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Resolves a display name, trying the target ID first and then the directory ID, and loads
        /// the record from the database on every call. Returns "Error - Not Defined" when neither
        /// ID is set or when the lookup throws; the exception is logged.
        /// </summary>
        private string GetTargetName(IpdDataObject.SourceCtrlSourceItem si)
        {
            try
            {
                if (!si.SourceItemTargetID.IsNull)
                {
                    IpdDataObject.Target target = new IpdDataObject.Target();
                    target.ID.Value = si.SourceItemTargetID;
                    target.LoadFromDB();

                    return target.Name.Value;
                }
                else if (!si.SourceItemDirectoryID.IsNull)
                {
                    IpdDataObject.Directory dir = new IpdDataObject.Directory();
                    dir.ID.Value = si.SourceItemDirectoryID;
                    dir.LoadFromDB();

                    return dir.Name.Value;
                }
                return "Error - Not Defined";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return "Error - Not Defined";
            }
        }
        #endregion
    }
}
