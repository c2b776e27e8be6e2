/*
 * Finishes a mouse gesture on the schedule timeline and turns it into one scheduling edit: a copy
 * or move of a block by drag-drop, a new schedule drawn across tracks, or a resize of a block's
 * left or right edge. It reads the current TleGraphics action and the m_ActionObject that earlier
 * mouse handlers filled in, fixes the final time code (magnetizing it, clamping it to the now line
 * or to one day from the start point) and copies what it needs into locals. It then resets the
 * shared gesture state, unselects tracks in most cases, redraws, and raises at most one controller
 * event with the saved values. Any exception is logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using Settings;
using IngestObject;
using IngestController;
using JallaDex;
using StatusPollingII;
using SourceControler;
using UserManager;
using Log;

using IpdGraphics;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    public partial class IngestScheduler : UserControl
    {
        #region Events Associated to DataGridSource
            /// <summary>
            /// Runs on mouse release and closes out whatever gesture m_mouseDown,
            /// m_TleClipToSelectOnMouseUp and m_ActionObject describe; at the end m_ActionObject is
            /// left as a fresh empty ActionObject for the next gesture.
            /// </summary>
            private void this_eMouseUp(Object sender, MouseMoveEventArgs e)
            {
                // for this function post process treatment
                Boolean boolrender = false;
                // Each render flag records which controller event to raise after cleanup. At most
                // one of them ends up true, so the else-if chain near the end raises at most one
                // event.
                Boolean boolcopyrender = false;
                Boolean boolmoverender = false;
                Boolean boolnewrender = false;
                Boolean boolresizeleftrender = false;
                Boolean boolresizerightrender = false;
                // Set by whichever action branch runs first, so the later branches skip.
                Boolean boolActionDone = false;

                // These locals keep the block, tracks and time codes past the point where
                // m_ActionObject is set to null, because the controller events are raised only
                // after that reset.
                CBlock block = null;
                List<TleTrackInstance> destinationsNew = new List<TleTrackInstance>();
                TleTrackInstance originalMove = new TleTrackInstance();
                TleTrackInstance destinationMove = new TleTrackInstance();
                TimeCode timeCodeSrc = null;
                TimeCode timeCodeDest = null;
                Boolean snap = false;
                // Only the final else branch, reached when no action branch ran, sets this to
                // false and keeps the track selection.
                Boolean boolUnselectTracks = true;
                Boolean createInAllSubTrack = false;

                // treatment
                try
                {
                    // A press that is still flagged as down ends the press here. The drop-speed
                    // timer starts only when the release X differs from the X stored in
                    // m_LastSpeedMouseDown.
                    if (m_mouseDown)
                    {
                        m_TleClipToSelectOnMouseUp = null;
                        m_mouseDown = false;
                        if (m_LastSpeedMouseDown.X != e.mousePt.X) m_TimerDropSpeed.Start();
                    }
                    else if (m_TleClipToSelectOnMouseUp != null)
                    {	// this trick enables selection/deselection of clip with SHIFT+Click in original place
                        // The clip parked on mouse down is toggled here: it is added when absent
                        // and removed when already selected, so a second SHIFT+Click on the same
                        // clip deselects it.
                        if (!m_SelectedClips.Contains(m_TleClipToSelectOnMouseUp))
                        {
                            m_SelectedClips.Add(m_TleClipToSelectOnMouseUp);
                        }
                        else
                        {
                            m_SelectedClips.Remove(m_TleClipToSelectOnMouseUp);
                        }
                        m_TleClipToSelectOnMouseUp = null;
                    }

                    // Puts back the now-line lock value saved in m_LockNowLineOldValue, whatever
                    // the gesture turns out to be.
                    m_controller.InternalSetLockNowLine(m_LockNowLineOldValue);
                    // Resetting the ManualResetEvent makes any thread waiting on it block until it
                    // is set again.
                    m_ThreadScrollMRE.Reset();

                    // state definitions
                    CSettingList.PlayListCopyMove doCopyOrMove = CSettingList.PlayListCopyMove.Copy;

                    // Copy is the default if the user setting does not change it. The value may be
                    // Copy, Move or Both, and Both triggers the dialog below.
                    UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PlayListCopyOrMove,
                        ref doCopyOrMove);

                    // Asks the user only when the setting is Both, a drag-drop is pending and
                    // there are destination items. The action is parked as None while the modal
                    // dialog is open and restored afterwards. Cancel leaves it as None, so only the
                    // cleanup and redraw below run.
                    if (boolActionDone == false && TleGraphics.instance.Action == TleAction.DragDrop &&
                        doCopyOrMove == CSettingList.PlayListCopyMove.Both && m_CurrentDestinationSourceItems.Count > 0)
                    {
                        TleAction save = TleGraphics.instance.Action;
                        TleGraphics.instance.Action = TleAction.None;
                        Form copyMove = new FormCopyMove(
                            JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)General.COPY),
                            JallaDex.JallaDex.RsxMgr.GetString((JallaDexDefinition)General.MOVE),
                            true, true);
                        // The dialog is modal and is disposed right after it closes, before its
                        // result is used.
                        DialogResult result = copyMove.ShowDialog();
                        copyMove.Dispose();
                        if (result == DialogResult.Cancel)
                        {
                            save = TleAction.None;
                        }
                        // Yes means Copy and No means Move. After this, doCopyOrMove is Both only
                        // after a cancel, when the action is None.
                        if (result == DialogResult.Yes)
                        {
                            doCopyOrMove = CSettingList.PlayListCopyMove.Copy;
                        }
                        else if (result == DialogResult.No)
                        {
                            doCopyOrMove = CSettingList.PlayListCopyMove.Move;
                        }
                        TleGraphics.instance.Action = save;
                    }

                    // Copy runs when the setting is Copy without Ctrl, or when it is Move and Ctrl is held.
                    // Ctrl turns the configured action into the other one.
                    if (boolActionDone == false && TleGraphics.instance.Action == TleAction.DragDrop &&
                        (doCopyOrMove == CSettingList.PlayListCopyMove.Move && (Control.ModifierKeys & Keys.Control) == Keys.Control ||
                        doCopyOrMove == CSettingList.PlayListCopyMove.Copy && (Control.ModifierKeys & Keys.Control) != Keys.Control))
                    { // copy
                        // With the setting Copy and Ctrl released, or Move and Ctrl held, this
                        // branch takes the drop and the move branch below is skipped.
                        boolActionDone = true;

                        // actionObject definition
                        this.m_ActionObject.current = e;
                        // Copy and move both pass true as the last Magnetize argument, while the
                        // new and resize branches pass false.
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, true);

                        // Dropping before the now line forces snap on. That flag is handed to
                        // RaiseCopyBlock so the controller can place the copy.
                        if (this.m_ActionObject.current.tc < m_model.Timeline.NowLineTC)
                        {
                            this.m_ActionObject.snap = true;
                        }
                        // A vertical-only drag keeps the clip's original TCIn and ignores the
                        // horizontal mouse position. The same rule applies to the move and resize
                        // left branches; resize right keeps the clip's original TCOut.
                        if (this.m_ActionObject.forceVerticaly)
                        {
                            this.m_ActionObject.current.tc = this.m_ActionObject.clip.TCIn;
                        }

                        // actionObject check
                        if (this.m_ActionObject.current.track.TrackAndSubTrackInit)
                        {
                            // A copy is raised only when the drop point lies on an initialized
                            // track and sub track. Otherwise the screen is still redrawn but no
                            // copy event is raised.
                            boolcopyrender = true;
                            block = this.m_ActionObject.clip.Block;
                            originalMove = this.m_ActionObject.start.track;
                            destinationMove = this.m_ActionObject.current.track;
                            timeCodeSrc = this.m_ActionObject.current.tc;
                            snap = this.m_ActionObject.snap;
                        }

                        boolrender = true;
                    }
                    // Reached for Move without Ctrl, or for Copy with Ctrl held. Move with Ctrl
                    // was already taken by the copy branch, which also sets boolActionDone.
                    if (boolActionDone == false && TleGraphics.instance.Action == TleAction.DragDrop &&
                        ((Control.ModifierKeys & Keys.Control) == Keys.Control && doCopyOrMove == CSettingList.PlayListCopyMove.Copy ||
                        doCopyOrMove == CSettingList.PlayListCopyMove.Move))
                    { // move
                        boolActionDone = true;

                        // actionObject definition
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, true);

                        if (this.m_ActionObject.current.tc < m_model.Timeline.NowLineTC)
                        {
                            this.m_ActionObject.snap = true;
                        }
                        if (this.m_ActionObject.forceVerticaly)
                        {
                            this.m_ActionObject.current.tc = this.m_ActionObject.clip.TCIn;
                        }

                        // actionObject check
                        if (this.m_ActionObject.current.track.TrackAndSubTrackInit)
                        {
                            // These values are the same ones the copy branch saves. Only the flag
                            // differs, so RaiseMoveBlock gets the same arguments as RaiseCopyBlock
                            // would.
                            boolmoverender = true;
                            block = this.m_ActionObject.clip.Block;
                            originalMove = this.m_ActionObject.start.track;
                            destinationMove = this.m_ActionObject.current.track;
                            timeCodeSrc = this.m_ActionObject.current.tc;
                            snap = this.m_ActionObject.snap;
                        }

                        boolrender = true;
                    }
                    else if (boolActionDone == false && TleGraphics.instance.Action == TleAction.NewSchedule)
                    { // new
                        boolActionDone = true;

                        // actionObject definition
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, false);

                        // The new schedule may be drawn leftwards, but it is limited to one day on
                        // either side of the press point. For example, with a start of
                        // 10:00:00:00, a release two days earlier is set to start minus DAY, and
                        // snap is turned off.
                        if (this.m_ActionObject.current.tc < this.m_ActionObject.start.tc)
                        {
                            // The nested test clamps only when the point lies more than a day
                            // before the start. A point between start minus DAY and start is kept.
                            if (this.m_ActionObject.current.tc < TimeCode.SubTimeCode(this.m_ActionObject.start.tc, TleClip.DAY))
                            {
                                this.m_ActionObject.current.tc = TimeCode.SubTimeCode(this.m_ActionObject.start.tc, TleClip.DAY);
                                this.m_ActionObject.snap = false;
                            }
                        }
                        else if (this.m_ActionObject.current.tc > this.m_ActionObject.start.tc + TleClip.DAY)
                        {
                            this.m_ActionObject.current.tc = this.m_ActionObject.start.tc + TleClip.DAY;
                            this.m_ActionObject.snap = false;
                        }

                        // actionObject check
                        if (this.m_ActionObject.current.MousePtInTracksInit)
                        {
                            // timeCodeSrc and timeCodeDest below keep the drag order, so when the
                            // drag went leftwards the destination time code comes before the
                            // source.
                            boolnewrender = true;
                            originalMove = this.m_ActionObject.start.track;
                            {
                                // selected track
                                if (m_model.Timeline.TrackList[this.m_ActionObject.start.track.track].IsSelected())
                                {
                                    // When the pressed track is selected, the new block goes on it
                                    // first and then on every other selected track. The pressed
                                    // track is listed once only, because entries with the same
                                    // track and subTrack are skipped.
                                    destinationsNew.Add(this.m_ActionObject.start.track);
                                    List<TleTrackInstance> selectedTrack = m_model.Timeline.GetSelectedTracks();
                                    foreach (TleTrackInstance track in selectedTrack)
                                    {
                                        if (this.m_ActionObject.start.track.track != track.track || this.m_ActionObject.start.track.subTrack != track.subTrack)
                                        {
                                            destinationsNew.Add(track);
                                        }
                                    }
                                }
                                else
                                { // normal track
                                    // If the pressed track is not selected, the block goes only on
                                    // that track and the rest of the selection is ignored.
                                    destinationsNew.Add(this.m_ActionObject.start.track);
                                }
                            }
                            // The new-schedule event takes the press time code and the clamped
                            // release time code. createInAllSubTrack is passed on unchanged from
                            // the action object.
                            timeCodeSrc = this.m_ActionObject.start.tc;
                            timeCodeDest = this.m_ActionObject.current.tc;
                            snap = this.m_ActionObject.snap;
                            createInAllSubTrack = this.m_ActionObject.createInAllSubTrack;
                        }

                        boolrender = true;
                    }
                    else if (boolActionDone == false && TleGraphics.instance.Action == TleAction.ResizeLeft)
                    { // resize left
                        boolActionDone = true;

                        // actionObject definition
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, false);

                        if (this.m_ActionObject.current.tc < m_model.Timeline.NowLineTC)
                        {
                            this.m_ActionObject.snap = true;
                        }
                        if (this.m_ActionObject.forceVerticaly)
                        {
                            this.m_ActionObject.current.tc = this.m_ActionObject.clip.TCIn;
                        }
                        // The left edge can move at most one day before the press point. When it
                        // is clamped there, snap is turned off.
                        if (this.m_ActionObject.current.tc < TimeCode.SubTimeCode(this.m_ActionObject.start.tc, TleClip.DAY))
                        {
                            this.m_ActionObject.current.tc = TimeCode.SubTimeCode(this.m_ActionObject.start.tc, TleClip.DAY);
                            this.m_ActionObject.snap = false;
                        }

                        // actionObject check
                        if (this.m_ActionObject.current.MousePtInTracksInit)
                        {
                            boolresizeleftrender = true;
                            block = this.m_ActionObject.clip.Block;
                            originalMove = this.m_ActionObject.start.track;
                            timeCodeSrc = this.m_ActionObject.current.tc;
                            timeCodeDest = this.m_ActionObject.clip.TCOut;
                            snap = this.m_ActionObject.snap;
                            // The model is resized right away with the new TCIn and the unchanged
                            // TCOut, and RaiseResizeBlock is raised later with the same bounds.
                            m_model.Timeline.ResizeBlock(this.m_ActionObject.clip,
                                                this.m_ActionObject.start.track.track,
                                                this.m_ActionObject.start.track.subTrack,
                                                this.m_ActionObject.current.tc,
                                                this.m_ActionObject.clip.TCOut);
                            
                        }

                        boolrender = true;
                    }
                    else if (boolActionDone == false && TleGraphics.instance.Action == TleAction.ResizeRight)
                    { // resize right
                        boolActionDone = true;

                        // actionObject definition
                        this.m_ActionObject.current = e;
                        this.m_ActionObject.Magnetize(TleZoom.instance.GetCurrentStepInterval(), false, false);

                        if (this.m_ActionObject.current.tc < m_model.Timeline.NowLineTC)
                        {
                            // Unlike the other branches, a right edge before the now line is moved
                            // up to the now line itself instead of turning on snap.
                            this.m_ActionObject.current.tc = m_model.Timeline.NowLineTC;
                        }
                        if (this.m_ActionObject.forceVerticaly)
                        {
                            // The vertical-only override runs after the now-line clamp, so in that
                            // case the original TCOut is kept even if it lies before the now line.
                            this.m_ActionObject.current.tc = this.m_ActionObject.clip.TCOut;
                        }
                        // The right edge may be at most one day after the press point.
                        if (this.m_ActionObject.current.tc > this.m_ActionObject.start.tc + TleClip.DAY)
                        {
                            this.m_ActionObject.current.tc = this.m_ActionObject.start.tc + TleClip.DAY;
                        }

                        // actionObject check
                        if (this.m_ActionObject.current.MousePtInTracksInit)
                        {
                            boolresizerightrender = true;
                            block = this.m_ActionObject.clip.Block;
                            originalMove = this.m_ActionObject.start.track;
                            // The left bound stays the clip's current TCIn and only the right edge
                            // changes. The later RaiseResizeBlock call always passes false for
                            // snap here.
                            timeCodeSrc = this.m_ActionObject.clip.TCIn;
                            timeCodeDest = this.m_ActionObject.current.tc;
                            // The model is resized directly here with the clip's TCIn and the
                            // clamped right edge, before the shared state is reset.
                            m_model.Timeline.ResizeBlock(this.m_ActionObject.clip,
                                                this.m_ActionObject.start.track.track,
                                                this.m_ActionObject.start.track.subTrack,
                                                this.m_ActionObject.clip.TCIn,
                                                this.m_ActionObject.current.tc);
                            
                        }

                        boolrender = true;
                    }
                    else
                    {
                        boolrender = true;
                        // When no drag-drop, new or resize action ran, for example for a plain
                        // click, the screen is still redrawn but track selection is left as it is.
                        boolUnselectTracks = false;
                    }
                     
                    // Every track in the timeline is unselected, including the ones just used as
                    // destinations for a new schedule.
                    if (boolUnselectTracks)
                    {
                        // unselect all tracks
                        for (int iTrack = 0; iTrack < m_model.Timeline.TrackList.Count; iTrack++)
                        {
                            m_model.Timeline.TrackList[iTrack].Unselect();
                        }
                    }

                    // The gesture state is cleared before redraw and before the controller events,
                    // so rendering sees no action in progress. This is why the needed values were
                    // copied into locals first.
                    m_DownPoint = TleGraphics.EmptyPoint;
                    m_ActionObject = null;
                    TleGraphics.instance.Action = TleAction.None;
                    this.Cursor = Cursors.Default;

                    // actions post processing (render etc... )
                    this.ipdTouchBar1.ForceSlide(0);
                    // boolrender is set in every branch, so the redraw always runs before any
                    // controller event.
                    if (boolrender == true)
                    {
                        RedrawTimeLineAndTracks(true, true);
                        RedrawEffects();
                        Render();
                    }
                    if (boolcopyrender == true)
                    {
                        // Copy and move raise their events only when drop destination items exist.
                        // An empty m_CurrentDestinationSourceItems list drops the edit silently
                        // after the redraw.
                        if (m_CurrentDestinationSourceItems.Count > 0)
                        {
                            m_controller.RaiseCopyBlock(block, originalMove, destinationMove, timeCodeSrc, snap, m_CurrentDestinationSourceItems);
                            // A copy disables the now-line lock only if it is currently on, while
                            // a move below disables it every time it is raised.
                            if (m_LockNowLine == true)
                            {
                                m_controller.RaiseDisableLockNowLine();
                            }
                        }
                    }
                    else if (boolmoverender == true)
                    {
                        if (m_CurrentDestinationSourceItems.Count > 0)
                        {
                            m_controller.RaiseMoveBlock(block, originalMove, destinationMove, timeCodeSrc, snap, m_CurrentDestinationSourceItems);
                            
                            m_controller.RaiseDisableLockNowLine();
                        }
                    }
                    else if (boolresizeleftrender == true)
                    {
                        m_controller.RaiseResizeBlock(block, originalMove, timeCodeSrc, timeCodeDest, snap);
                    }
                    else if (boolresizerightrender == true)
                    {
                        m_controller.RaiseResizeBlock(block, originalMove, timeCodeSrc, timeCodeDest, false);
                    }
                    else if (boolnewrender == true)
                    {
                        // destinationsNew holds at least the pressed track when this flag is set,
                        // since both selection paths add it.
                        m_controller.RaiseNewBlock(destinationsNew, timeCodeSrc, timeCodeDest, snap, createInAllSubTrack);
                    }

                    // A fresh ActionObject built with null replaces the cleared one, ready for the
                    // next mouse-down to fill in.
                    m_ActionObject = new ActionObject(null);
                }
                catch (Exception except)
                {
                    // Errors are logged under m_LogType and swallowed. State already reset before
                    // the failure stays reset, and any events not yet raised are skipped.
                    Log.CLog.Log.AddException(m_LogType, except);
                }
            }
        #endregion
    }
}
