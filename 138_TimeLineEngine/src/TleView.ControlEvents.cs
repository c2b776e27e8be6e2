/*
 * Handles the mouse, keyboard, scroll, paint and menu events of the timeline view and turns them
 * into calls on the shared model (m_model), the controller (m_controller) and the drawing helpers
 * (m_TleGraphics, m_TleZoom). Several handlers first ask checkMouseState whether input is locked
 * and check that a timeline is loaded, then act, then redraw with RedrawTimeLineAndTracks or
 * RedrawTimeLine followed by Render. Side-panel mouse events are split by height: presses inside
 * the track band toggle track activation here, while those above or below it are shifted by the
 * panel width and handed to DoMouseDown, DoMove and DoMouseUp. Time-code editor events turn
 * time-of-day values into timeline-relative ones by subtracting the timeline StartTC before
 * setting marks or preloading. Every handler except control_MouseDown catches any exception and
 * logs it with m_LogType.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Resources;

//IPD
using IpdDataObject;
using LorviDor.TimeCodeEdit;

//UserManager
using UserManager;

//Log
using CLog = Log.CLog;

//TorbetorUtil
using static RenlaNix.CUtilities.CUtil;
using static JallaDex.JallaDex;
using JallaDex;
using RenlaNix;


//Error
using ErrorManager;

//Model Controler

//ZensaRo
using TORVOLINMessageBox;

//TimeLine
using TimeLine;
using TimeLineObjects;
using TleDataClasses;



using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : System.Windows.Forms.UserControl, ITimeLineChild, ITLEView
	{
		/// <summary>
		/// Press on the left panel. Inside the track band, a left click toggles track activation,
		/// and Shift extends the toggle from the last clicked track. Outside the band, the press is
		/// forwarded as a timeline press. Both paths are skipped while an action is running or
		/// replace mode is on.
		/// </summary>
		private void panelLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            try
            {
                // While the mouse is locked, checkMouseState also switches to the wait cursor, so
                // the press is dropped with visible feedback.
                if (this.checkMouseState())
                {
                    return;
                }

                if (m_model.TimeLine == null)
                    return;

                //Trt #11619
                TimeCode tc;
                int track;
                // The track band starts below the timeline header plus the upper selection zone
                // and ends above the lower selection zone; both bounds are strict comparisons.
                if (e.Location.Y > m_TleGraphics.TLHeight + m_TleGraphics.SelectionBoxZoneUpperHeight &&
                    e.Location.Y < m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight)
                {
                    if (m_Action == TleAction.None && !m_controller.TleModeManager.IsReplaceMode)
                    {
                        tc = null;
                        track = -1;
                        // ScreenToWorld maps the point to a time code and a track index; the range
                        // test below drops any index that is negative or at or past
                        // TrackList.Count, so only real tracks are toggled.
                        m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
                        if (e.Button == System.Windows.Forms.MouseButtons.Left && track >= 0 && track < this.m_model.TimeLine.TrackList.Count)
                        {
                            // Clicking a track clears either the selected locators or the selected
                            // GPI tags, depending on which one the switcher value currently points
                            // to.
                            if (m_LocatorsGpiSwitcherValue)
                                m_controller.TleModeManager.ClearSelectedLocators();
                            else
                                m_controller.TleModeManager.ClearSelectedGPITags();
                            //Trt #17815
                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && m_DownTrackForFilter != -1)
                            {
                                // Shift+click covers every track from the anchor
                                // m_DownTrackForFilter to the clicked one, inclusive. An anchor of
                                // -1 means no earlier click, so the plain single-track toggle is
                                // used instead.
                                int t = track;
                                int tMin;
                                int tMax;
                                // The range is ordered so that the loop always runs upward: with
                                // anchor 5 and click 2, tMin is 2 and tMax is 5.
                                if (m_DownTrackForFilter < track)
                                {
                                    tMin = m_DownTrackForFilter;
                                    tMax = track;
                                }
                                else
                                {
                                    tMin = track;
                                    tMax = m_DownTrackForFilter;
                                }
                                //Préparation du traitemnt
                                bool activ = !m_model.TimeLine.TrackList[track].Active;
                                // Every track in the range gets the opposite of the clicked
                                // track's state; tracks are not toggled one by one. Example:
                                // anchor 2, click 5 with track 5 inactive makes tracks 2, 3, 4 and
                                // 5 all active, whatever their earlier state.
                                t = tMin;
                                //On applique pour chaque track présent entre les indexs
                                while (t <= tMax)
                                {
                                    
                                    m_model.TimeLine.TrackList[t].SetActive(activ);
                                    // SelectAverageTransition runs only for tracks being
                                    // activated; deactivated tracks get no extra processing.
                                    if (activ)
                                        SelectAverageTransition(t);  
                                    
                                    t++;
                                }
                            }
                            else
                            {
                                // A plain click flips only the clicked track, and activating it
                                // runs SelectAverageTransition just as in the range case.
                                if (m_model.TimeLine.TrackList[track].Active == true)
                                {
                                    m_model.TimeLine.TrackList[track].SetActive(false);
                                }
                                else
                                {
                                    m_model.TimeLine.TrackList[track].SetActive(true);
                                    SelectAverageTransition(track);
                                }
                            }  

                            // The clicked track becomes the anchor for the next Shift+click, also
                            // after a range, so successive Shift+clicks chain from the last one.
                            m_DownTrackForFilter = track ;

                            // Elements are reloaded and the controller gets the first selected
                            // tracks before any redraw, so the drawing reflects the new activation
                            // state.
                            m_controller.PerformElemLoad();

                            m_controller.ITimeLineController.selectTrack(m_controller.GetFirstSelectedTracks());

                            RedrawTimeLineAndTracks();
                            RedrawLeftPanel();
                            Render();

                            // The paused timeline time code is refreshed last, after the model and
                            // the view are updated.
                            m_controller.ITimeLineController.RefreshPausedTimelineTC();
                        }

                    }
                }

                // Presses above the band (header and upper selection zone) or below it (lower
                // selection zone) belong to the timeline drawing rather than to a track.
                if ((e.Location.Y < m_TleGraphics.TLHeight + m_TleGraphics.SelectionBoxZoneUpperHeight) || (e.Location.Y > m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight))
                {
                    if (m_Action == TleAction.None && !m_controller.TleModeManager.IsReplaceMode)
                    {
                        // To take account of right panel width
                        Point TranslatedLocation = new Point(e.Location.X - ((UserControl)sender).Width, e.Location.Y);

                        // e.X lies between 0 and the sender width, so the translated X lies
                        // between minus that width and -1, measured from the sender's right edge.
                        DoMouseDown(TranslatedLocation, e.Button);
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so an error in a click never leaves this
                // handler.
                CLog.Log.AddException(this.m_LogType, ex);
            }
		}

		/// <summary>
		/// Forwards left-button drags over the header and selection zones to DoMove, translated as
		/// in panelLeft_MouseDown. Moves inside the track band, or with other buttons, do nothing
		/// here.
		/// </summary>
		private void panelButtons_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            try
            {
                if (this.checkMouseState())
                {
                    return;
                }

                if (m_model.TimeLine == null)
                    return;

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if ((e.Location.Y < m_TleGraphics.TLHeight + m_TleGraphics.SelectionBoxZoneUpperHeight) || (e.Location.Y > m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight))
                    {
                        Point translatedLocation = new Point(e.Location.X - ((UserControl)sender).Width, e.Location.Y);  // To take account of right panel width
                        DoMove(translatedLocation, e.Button);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
		}

		/// <summary>
		/// Release handler. The release is forwarded to DoMouseUp only when the mouse is unlocked,
		/// a timeline is loaded and the point is outside the track band. The click notification and
		/// the focus move happen on every release.
		/// </summary>
		private void panelButtons_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            try
            {
                if (!this.checkMouseState())
                {
                    if (m_model.TimeLine != null)
                    {
                        if ((e.Location.Y < m_TleGraphics.TLHeight + m_TleGraphics.SelectionBoxZoneUpperHeight) || (e.Location.Y > m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight))
                        {
                            Point TranslatedLocation = new Point(e.Location.X - ((UserControl)sender).Width, e.Location.Y);  // To take account of right panel width
                            DoMouseUp(TranslatedLocation, e.Button);
                        }
                    }
                }

                // Without a border the view raises its own click notification here, which is why
                // control_Click returns early for panelButtons instead of raising it a second
                // time.
                if (!m_withBorder)
                    RaiseControlClick();

                // Focus goes back to the timeline name after every release, even a locked one.
                this.setFocusToTimelineName();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
   
		}

        /// <summary>
        /// Vérifie si la souris est lockée.
        /// Si un check est en cours et que la souris est bloquée alors
        /// son icone est passée en wait du coup
        /// </summary>
        /// <returns></returns>
        private bool checkMouseState()
        {
            // Returns true while m_LockMouse is set and shows the wait cursor. Otherwise it clears
            // a leftover wait cursor and returns false. Callers treat true as "ignore this input";
            // an exception yields false, so input then goes through.
            try
            {

                if (m_LockMouse)
                {
                    this.Cursor = Cursors.WaitCursor;
                    return true;
                }

                // A wait cursor left over from a locked period is reset to Default once the lock
                // is gone, so code checking the cursor right after this call sees Default.
                if (this.Cursor == Cursors.WaitCursor)
                {
                    this.Cursor = Cursors.Default;
                }

                return false;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return false;
        }

        // Le timer d'auto-scrolling
        private void timerScroll_Tick(object sender, System.EventArgs e)
        {
            // Each tick moves the horizontal scrollbar one SmallChange in the direction given by
            // m_ScrollLeft, clamped at either end.
            try
            {
                if (m_ScrollLeft)
                {
                    // Example with Minimum 0 and SmallChange 10: Value 15 is above 10, so it
                    // becomes 5; on the next tick 5 is not above 10, so it snaps to 0.
                    if (this.hScrollBar1.Value > (this.hScrollBar1.Minimum + this.hScrollBar1.SmallChange))
                        this.hScrollBar1.Value -= this.hScrollBar1.SmallChange;
                    else
                        this.hScrollBar1.Value = this.hScrollBar1.Minimum;
                }
                else
                {
                    // The right end is clamped at Maximum - LargeChange. Example with Maximum
                    // 1000, LargeChange 100 and SmallChange 10: 885 is below 890, so it becomes
                    // 895; on the next tick 895 is not below 890, so it becomes 900.
                    if (this.hScrollBar1.Value < (this.hScrollBar1.Maximum - this.hScrollBar1.LargeChange - this.hScrollBar1.SmallChange))
                        this.hScrollBar1.Value += this.hScrollBar1.SmallChange;
                    else
                        this.hScrollBar1.Value = this.hScrollBar1.Maximum - this.hScrollBar1.LargeChange;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
		}

        private void trackBar1_Scroll(object sender, System.EventArgs e)
        {
            try
            {
                // The trackbar value is passed unchanged as the zoom level.
                SetZoomLevel(this.trackBar1.Value);

                // Affichage du temps pris par l'application des effets (slow ou stop)
                if (this.m_Action != TleAction.None)
                {
                    // While an action is in progress, the effect timing display is shown again
                    // after the zoom change, so it matches the new view.
                    this.DisplayEffectsWithTempo();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        private void hScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The scrollbar value is read as a position in the timeline's own format through
                // SetIRQ, and MoveScrollBar shifts the view to that offset. With no timeline
                // loaded, the Format access throws, and the event is only logged.
                TimeCode TCOffset = new TimeCode(this.m_model.TimeLine.Format);
                TCOffset.SetIRQ((uint)this.hScrollBar1.Value);
                MoveScrollBar(TCOffset);

                // Affichage du temps pris par l'application des effets (slow ou stop)
                if (this.m_Action != TleAction.None)
                {
                    this.DisplayEffectsWithTempo();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        private void hScrollBar1_TrackPositionChanged(int _Position)
        {
            try
            {
                // Same conversion as hScrollBar1_ValueChanged, but it uses the position passed by
                // the track-position event instead of the bar's Value.
                TimeCode TCOffset = new TimeCode(this.m_model.TimeLine.Format);
                TCOffset.SetIRQ((uint)_Position);
                MoveScrollBar(TCOffset);

                // Affichage du temps pris par l'application des effets (slow ou stop)
                if (this.m_Action != TleAction.None)
                {
                    this.DisplayEffectsWithTempo();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        private void panel1_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Label gradients and text colours are set again on every resize, before the
                // graphics are rebuilt.
                lblTimeLineName.BackGroundColorFrom = Color.DimGray;
                lblTimeLineName.BackGroundColorTo = Color.Silver;
                lblTimeLineName.LabelForeColor = Color.White;
                lblTimeLineVarID.BackGroundColorFrom = Color.DimGray;
                lblTimeLineVarID.BackGroundColorTo = Color.Silver;
                lblTimeLineVarID.LabelForeColor = Color.White;

                // ReinitGraphics runs before RefreshAll, so the refresh draws with the rebuilt
                // graphics.
                ReinitGraphics();

                RefreshAll();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
		}

        private void Render_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Painting does nothing but render; all drawing preparation happens in the Redraw
                // methods called elsewhere.
                Render();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        private void panelRender_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            try
            {
                //Pavé Echap => on se retrouve à l'arrivée d'un process
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape aborts only drag-and-drop and the two resize actions; any other
                    // running action is left as it is.
                    if (this.m_Action == TleAction.DragDrop
                        || this.m_Action == TleAction.ResizeRight || this.m_Action == TleAction.ResizeLeft)
                    {
                        this.m_Action = TleAction.None;

                        // Si la souris n'est pas lockée
                        if (!m_LockMouse)
                        {
                            // m_LockMouse still holds its old value here, so a locked view keeps
                            // its wait cursor at this point.
                            this.Cursor = Cursors.Default;
                        }

                        //Trt #11964
                        this.m_ActionObject = null;

                        //il faut raffraichir la vue sinon on voit les DragImages à leurs places
                        RedrawTimeLineAndTracks();
                        // Effects are redrawn along with the tracks, so no part of the cancelled
                        // action stays on screen.
                        RedrawEffects();
                        Render();
                    }

                    // Escape clears the mouse lock in every case, even when no action was
                    // cancelled, so it also frees a view left in the locked state.
                    m_LockMouse = false;
                }
                //Control+Alt+D
                else if (e.Alt && e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+Alt+D on the render panel calls PerformTimeLineLoad with null; in
                    // tbLsmId the same keys toggle the debug flag instead.
                    this.m_controller.PerformTimeLineLoad(null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The colour editor is not opened while the mouse is locked.
                if (this.m_LockMouse)
                {
                    return;
                }

                // The dialog starts from the current UserColors. Only an OK result replaces them,
                // and then the graphics are rebuilt and everything is redrawn.
                FormUserColors temp = new FormUserColors(this.m_TleGraphics.UserColors);
                if (temp.ShowDialog() == DialogResult.OK)
                {
                    this.m_TleGraphics.UserColors = temp.Ret;
                    ReinitGraphics();
                    RefreshAll();
                }
                // The dialog is disposed after both outcomes.
                temp.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

		private void control_Click(object sender, System.EventArgs e)
		{
            try
            {
                // pour ignorer le cas "clic sur la timeline"
                if (sender == this.panelRender || sender == this.panelButtons)
                    return;

                // Clicks on any other child control raise the view's click notification when the
                // view has no border.
                if (!m_withBorder)
                    RaiseControlClick();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        
        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press on a child control raises the click notification when the view is
            // borderless and returns focus to the timeline name; there is no lock check here.
            if (!m_withBorder)
                RaiseControlClick();

            this.setFocusToTimelineName();

        }
        
        //Déclenchement d'une recherche de timeline par l'ID LSM avec la touche Entree
        //Ctrl+Alt+D => debug
        private void tbLsmId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter loads a timeline from the first two characters of tbLsmId. The checks below
            // run first, in order: mouse lock, replace mode, wait cursor, and a controller lock
            // when a timeline is loaded.
            try
            {
                // Si la souris est lockée alors on ne fait pas le traitement.
                // Arreté le chargement.
                if (this.checkMouseState())
                {
                    return;
                }

                if (m_controller.TleModeManager.IsReplaceMode)
                {
                    return;
                }

                if (this.Cursor == Cursors.WaitCursor)
                {
                    return;
                }

                if (m_model.TimeLine != null)
                {
                    // With a timeline loaded, a lock reported by the controller blocks both the
                    // load and the debug toggle.
                    if (m_controller.ITimeLineController.isLocked())
                        return;
                }

                if (e.KeyCode == Keys.Enter)
                {
                    int lsmVar = -1;
                    // Only the first two characters are parsed: "07" or "07abc" give 7, "4" is too
                    // short, and "a7" fails TryParse, so nothing is loaded.
                    if (tbLsmId.Text.Length >= 2 && int.TryParse(tbLsmId.Text.Substring(0, 2), out lsmVar))
                    {
                        m_controller.ITimeLineController.LoadTimeLineByLsmId(lsmVar);
                        // After a load request, focus moves to the render panel and the player is
                        // set inactive.
                        this.panelRender.Focus();
                        m_controller.ITimeLineController.setPlayerActive(false);
                    }
                }
                else if (e.Alt && e.Control && e.KeyCode == Keys.D)
                {
                    // DEBUG_INFOS is static on TleConfig, so the toggle is shared by everything
                    // reading it; the debug menu strip visibility follows the new value.
                    TleDataClasses.TleConfig.DEBUG_INFOS = !TleDataClasses.TleConfig.DEBUG_INFOS;
                    this.ipdMenuStrip1.Visible = TleDataClasses.TleConfig.DEBUG_INFOS;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Se mettre à ce TC en Play
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcNowLine_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // Without a timeline there is no StartTC to measure from, so the request is
                // ignored.
                if (this.m_model.TimeLine == null)
                {
                    return;
                }
                // The editor gives a time of day; subtracting StartTC makes it timeline-relative.
                // Example: StartTC 10:00:00:00 and TOD 10:00:12:00 give 00:00:12:00, which is
                // preloaded through ToIRQ.
                TimeCode timelineTC = TimeCode.SubTimeCode(e.TimeCodeGlobalInfo.TOD.Value, this.m_model.TimeLine.StartTC);
                m_controller.ITimeLineController.PreloadTimeLine(timelineTC.ToIRQ());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        ///***************************************************************
        /// <summary>
        /// Méthode Goto sur le TC Mark In
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcMarkIn_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                if (this.m_model.TimeLine == null)
                {
                    return;
                }

                // The controller and the view receive the timeline-relative time code, while
                // OSDSetIn receives the original time-of-day value.
                TimeCode timelineTC = TimeCode.SubTimeCode(e.TimeCodeGlobalInfo.TOD.Value, this.m_model.TimeLine.StartTC);
                m_controller.ITimeLineController.MarkIn(timelineTC);
                m_controller.PerformSetMarkInInView(timelineTC);
                m_controller.ITimeLineController.OSDSetIn(e.TimeCodeGlobalInfo.TOD.Value.ToIRQ());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        ///***************************************************************
        /// <summary>
        /// Méthode Goto sur le TC Mark Out
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcMarkOut_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                if (this.m_model.TimeLine == null)
                {
                    return;
                }

                // Mirrors tcMarkIn_GotoTC for the Out side: relative time code to the controller
                // and view, time of day to the OSD.
                TimeCode timelineTC = TimeCode.SubTimeCode(e.TimeCodeGlobalInfo.TOD.Value, this.m_model.TimeLine.StartTC);
                m_controller.ITimeLineController.MarkOut(timelineTC);
                m_controller.PerformSetMarkOutInView(timelineTC);
                m_controller.ITimeLineController.OSDSetOut(e.TimeCodeGlobalInfo.TOD.Value.ToIRQ());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        ///***************************************************************
        /// <summary>
        /// Méthode Goto sur le TC Mark Duratiom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcMarkDur_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // A duration typed into tcMarkDur is used only when exactly one mark is set, to
                // place the missing mark that far from the existing one. When the HasMarks test
                // passes, or neither mark exists, the value is ignored.
                if (this.m_model.TimeLine == null)
                {
                    return;
                }

                // Si pas de Mark du tout ou si Mark In et Mark Out définis
                if (this.m_model.TimeLine.HasMarks(TleController.MinClipLength) ||
                    (! this.m_model.TimeLine.HasMark(true) && ! this.m_model.TimeLine.HasMark(false)))
                {
                    return;
                }

                // Sinon, si un seul Mark In défini
                if (this.m_model.TimeLine.HasMark(true))
                {
                    // Ajouter la durée au Mark In et faire un goto sur le résultat
                    TimeCode tempTimeline = TimeCode.AddTimeCode(this.tcMarkIn.Value.TOD.Value, e.TimeCodeGlobalInfo.TOD.Value);
                    // Example: StartTC 10:00:00:00, Mark In 10:00:05:00 and duration 00:00:02:00
                    // give tempTimeline 10:00:07:00 and a Mark Out at relative 00:00:07:00.
                    TimeCode timelineTC = TimeCode.SubTimeCode(tempTimeline, this.m_model.TimeLine.StartTC);
                    // A result before the timeline start is not used as a mark; both marks and the
                    // duration display are cleared instead.
                    if (!timelineTC.Negative)
                    {
                        m_controller.ITimeLineController.MarkOut(timelineTC);
                        m_controller.PerformSetMarkOutInView(timelineTC);
                        m_controller.ITimeLineController.OSDSetOut(tempTimeline.ToIRQ());
                    }
                    // clear
                    else
                    {
                        this.m_controller.clearMarks();
                        this.RefreshTCMarkDuration(TimeCode.Empty);
                    }
                }
                // Sinon (i.e. un seul Mark Out défini)
                else
                {
                    // Soustraire la durée au Mark Out et faire un goto sur le résultat
                    TimeCode tempTimeline = TimeCode.SubTimeCode(this.tcMarkOut.Value.TOD.Value, e.TimeCodeGlobalInfo.TOD.Value);
                    // This branch runs only when Mark Out alone is set. Example: StartTC
                    // 10:00:00:00, Mark Out 10:00:01:00 and duration 00:00:03:00 give 09:59:58:00,
                    // which is negative relative to the start, so the marks are cleared.
                    TimeCode timelineTC = TimeCode.SubTimeCode(tempTimeline, this.m_model.TimeLine.StartTC);
                    if (!timelineTC.Negative)
                    {
                        m_controller.ITimeLineController.MarkIn(timelineTC);
                        m_controller.PerformSetMarkInInView(timelineTC);
                        m_controller.ITimeLineController.OSDSetIn(tempTimeline.ToIRQ());
                    }
                    // clear
                    else
                    {
                        this.m_controller.clearMarks();
                        this.RefreshTCMarkDuration(TimeCode.Empty);
                    }
                }
			}
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        ///***************************************************************
        /// <summary>
        /// Activer le controle à la souris
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcMarkIn_MouseEnter(object sender, System.EventArgs e)
        {
            try
            {
                // Hovering an IpdTimeCode editor enables or disables it before the user can type,
                // so its state follows the current marks.
                if ((sender is IpdTimeCode))
                {
                    IpdTimeCode temp = (IpdTimeCode)sender;

                    // tcMarkDur is disabled in exactly the cases where tcMarkDur_GotoTC would
                    // return without acting; the other editors are disabled only when no timeline
                    // is loaded.
                    if (this.m_model.TimeLine == null ||
						// Cas Mark Duration
						(sender == this.tcMarkDur && this.m_model.TimeLine != null && (this.m_model.TimeLine.HasMarks(TleController.MinClipLength) ||
						 (!this.m_model.TimeLine.HasMark(true) && !this.m_model.TimeLine.HasMark(false)))))
                    {
						temp.Enabled = false;
                    }
                    else
                    {
						temp.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Context-menu handler shared by several items; it branches on sender, and each branch
        /// works on TleModeManager.SelectedBlocks.
        /// </summary>
        private void mitDeleteElement_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == mitDeleteElement)
                {
                    //suppression du ou des éléments sélectionnés
                    this.m_controller.PerformDelete(this.m_controller.TleModeManager.SelectedBlocks, this.m_controller.TleConfig.InsertMode);

                    // The selection is cleared once PerformDelete has used it, so later commands
                    // do not act on the deleted blocks.
                    this.m_controller.TleModeManager.ClearSelectedElements();

                    // Rafraichissement du TC de durée
                    TimeCode minTC, MaxTC;
                    // The displayed duration is recomputed from the remaining content: extremes
                    // 00:00:10:00 and 00:01:00:00 give 00:00:50:00.
                    m_model.TimeLine.GetExtremePoints(out minTC, out MaxTC);
                    RefreshTCDuration(TimeCode.SubTimeCode(MaxTC, minTC));

                    RedrawTimeLineAndTracks();
                    Render();
                }
                else if (sender == mitAddSwapElement)
                {
                    // Only the first selected block is checked against black clips, and its track
                    // alone supplies the mono range for the dialog.
                    if (m_controller.TleModeManager.SelectedBlocks.Length > 0 && !m_controller.TleModeManager.SelectedBlocks[0].IsBlackClip)
                    {
                        // The transition test covers all selected blocks, and its result is passed
                        // to the dialog.
                        bool bHasTransition = m_model.TimeLine.HasTransitionAtIRQ(this.m_controller.TleModeManager.SelectedBlocks);
                        int elementTrack = m_controller.TleModeManager.SelectedBlocks[0].Track;

                        int monoFrom;
                        int monoTo;
                        int monoCount;
                        TleModel.GetTrackMonos(elementTrack, out monoFrom, out monoTo, out monoCount);

                        AudioMatrixForm dlg = new AudioMatrixForm(elementTrack, monoCount, monoFrom, monoTo, true, false, bHasTransition);

                        // The dialog is disposed on OK and on cancel.
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // The byte array built by the dialog is passed unchanged to
                            // PerformInsertTagSwapGlobal for every selected block.
                            byte[] msg = dlg.BuildTagParams();

                            this.m_controller.PerformInsertTagSwapGlobal(m_controller.TleModeManager.SelectedBlocks, msg);
                            dlg.Dispose();

                            RedrawTimeLineAndTracks();
                            Render();
                        }
                        else
                        {
                            dlg.Dispose();
                        }
                    }
                }
                else if (sender == mitDeleteSwapElement)
                {
                    // Deleting swaps needs a Yes on the confirmation; the view is redrawn whether
                    // or not anything was deleted.
                    if (m_controller.TleModeManager.SelectedBlocks.Length > 0 && !m_controller.TleModeManager.SelectedBlocks[0].IsBlackClip)
                    {
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RessourceManager.GetString(
                            "TIMELINE_VIEW_DELETESWAPQUESTION"),
                            JallaDex.JallaDex.RessourceManager.GetString("WARNING"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this.m_controller.PerformDeleteTagSwap(m_controller.TleModeManager.SelectedBlocks);
                        }
                    }

                    RedrawTimeLineAndTracks();
                    Render();
                }
                else if (sender == mitModifySwapElement)
                {
                    // The loop below sets four facts about the selection: whether all blocks are
                    // non-black, whether they share one track, whether any has swaps (bHasSwap),
                    // and the first block carrying swap tags (validSwap).
                    bool bAllValid = true;
                    bool bSameTrack = true;
                    int track = -1;
                    bool bHasSwap = false;

                    TleBlock validSwap = null;

                    //vérification de la possibilité de modifier les swaps
                    foreach (TleBlock block in m_controller.TleModeManager.SelectedBlocks)
                    {
                        //vérification des blocks vs les black clips
                        if (block.IsBlackClip)
                            bAllValid = false;
                        //vérification de la synchro des blocks
                        if (track == -1)
                            track = block.Track;
                        else if (track != block.Track)
                            bSameTrack = false;

                        // bHasSwap is set by a block with swap tags but no global swap, or by one
                        // with more than one valid swap; a block whose only swap is global leaves
                        // it false.
                        if ((block.Elem.TagsSwap.Count > 0 && !block.HasGlobalSwap()) || block.GetValidSwapCount() > 1)
                            bHasSwap = true;

                        // validSwap keeps the first block, in selection order, that has any swap
                        // tags.
                        if (block.Elem.TagsSwap.Count > 0 && validSwap == null)
                            validSwap = block;
                    }

                    // An empty selection, a black clip, or blocks on different tracks end the
                    // command silently.
                    if (m_controller.TleModeManager.SelectedBlocks.Length > 0 && bAllValid)
                    {
                        if (bSameTrack)
                        {
                            DialogResult res = DialogResult.No;
                            // The Yes/No question is asked only when bHasSwap is set; otherwise
                            // the command goes on as if Yes were answered.
                            if (bHasSwap)
                            {
                                res = TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RessourceManager.GetString(
                                "TIMELINE_VIEW_DELETESWAPINSGLOBALQUESTION"),
                                JallaDex.JallaDex.RessourceManager.GetString("WARNING"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                res = DialogResult.Yes;
                            }

                            if (res == DialogResult.Yes)
                            {
                                // If no selected block has swap tags, an error message is shown
                                // and nothing is changed.
                                if (validSwap == null)
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, CErrorManager.ErrorManager.GetMessage(
                                    "TIMELINE_ERROR_NOGLOBALSWAP"),
                                    JallaDex.JallaDex.RessourceManager.GetString("ERROR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                int GBGTrack = validSwap.Track;

                                //récupération des monos du dernier track des éléments sélectionnés
                                int monoFrom;
                                int monoTo;
                                int monoCount;
                                // The mono range comes from validSwap's track; the same-track
                                // check above makes it the track of the whole selection.
                                TleModel.GetTrackMonos(GBGTrack, out monoFrom, out monoTo, out monoCount);

                                bool bHasTransition = this.m_model.TimeLine.HasTransitionAtIRQ(m_controller.TleModeManager.SelectedBlocks);

                                AudioMatrixForm dlg;
                                // The dialog starts from the existing global swap parameters when
                                // validSwap has one, and otherwise from the track defaults.
                                if (validSwap.Elem.TagsSwap.Count > 0 && validSwap.HasGlobalSwap())
                                    dlg = new AudioMatrixForm(validSwap.GetGlobalSwap().Param, monoCount, monoFrom, monoTo, true, false, bHasTransition);
                                else
                                    dlg = new AudioMatrixForm(GBGTrack, monoCount, monoFrom, monoTo, true, false, bHasTransition);

                                if (dlg.ShowDialog() == DialogResult.OK)
                                {
                                    byte[] msg = dlg.BuildTagParams();

                                    this.m_controller.PerformUpdateTagSwapGlobal(m_controller.TleModeManager.SelectedBlocks, msg);
                                }
                                // The dialog is disposed and the view redrawn after both OK and
                                // Cancel; only OK updates the swaps.
                                dlg.Dispose();

                                RedrawTimeLineAndTracks();
                                Render();
                            }
                        }
                    }
                }
                else if (sender == mitRenameElement)
                {
                    this.renameSelectedElements();


                }
                else if (sender == mitSettingsElement)
                {

                }
                else if (sender == mitReplaceSettingsElement)
                {
                    ReplaceForm dlg;
                    // On the first use, default replace settings are built from the video tracks;
                    // later uses reopen the dialog with the settings kept from the last OK.
                    if (m_ReplaceSettings == null)
                    {
                        //Construction du tableau de tableau de swaps
                        byte[][] swaps = new byte[this.m_model.TimeLine.TrackList.Count][];

                        //On passe par les tracks id plutôt que celles appelées
                        List<int> tracks = this.m_model.TimeLine.GetTracksByType(TleTrackType.VIDEO);

                        // swaps is sized by the total track count but filled only for video
                        // tracks, in order: with four tracks of which two are video, entries 0 and
                        // 1 are set and 2 and 3 stay null.
                        int cpt = 0;
                        foreach (int track in tracks)
                        {
                            int monoFrom;
                            int monoTo;
                            int monoCount;
                            TleModel.GetTrackMonos(track, out monoFrom, out monoTo, out monoCount);


                            // Each video track gets the swap element built from its own mono
                            // range.
                            swaps[cpt++] = TleModel.GetSwapElement(monoFrom, monoTo);
                        }

                        // InitDefaultSettings fills the static ReplaceForm.DefaultSettings, which
                        // the dialog constructed next receives.
                        ReplaceForm.InitDefaultSettings(tracks, this.m_model.TimeLine.Format, swaps, false);
                        dlg = new ReplaceForm(
                            this.m_model.TimeLine.Format,
                            this.m_model.TimeLine.GetTracksByType(TleTrackType.VIDEO),
                            ReplaceForm.DefaultSettings,
                            this.m_controller.ITimeLineController.GetGPIOut()
                            , this.m_model.TimeLine.AudioConfiguration
                            );
                    }
                    else
                    {
                        dlg = new ReplaceForm(
                            this.m_model.TimeLine.Format,
                            this.m_model.TimeLine.GetTracksByType(TleTrackType.VIDEO),
                            this.m_ReplaceSettings,
                            this.m_controller.ITimeLineController.GetGPIOut()
                            , this.m_model.TimeLine.AudioConfiguration
                            );
                    }

                    // The dialog is modal to the parent form, and focus returns to the timeline
                    // name right after it closes.
                    DialogResult res = dlg.ShowDialog(this.ParentForm);
                    this.setFocusToTimelineName();
                    
                    if (res == DialogResult.OK)
                    {
                        // Only OK stores the settings. After a Cancel with nothing stored yet, the
                        // defaults are rebuilt on the next use.
                        m_ReplaceSettings = dlg.Settings;
                    }

                    dlg.Dispose();

                    RedrawTimeLine();
                    Render();
                }
                else if (sender == mitFitToContentElement)
                {
                    this.FitIntoView();
                }
                else if (sender == this.mitResyncAVElement)
                {
                    // Both resync items call PerformResync on the selection; only the flag
                    // differs, true for this item and false for the next.
                    m_controller.PerformResync(m_controller.TleModeManager.SelectedBlocks, true);
                    RedrawTimeLineAndTracks();
                }
                else if (sender == this.mitResyncVAElement)
                {
                    m_controller.PerformResync(m_controller.TleModeManager.SelectedBlocks, false);
                }
                else if (sender == mitSelectCameraToolStripMenuItem)
                {
                }
                else if (sender == mitSetTimecodeslipToolStripMenuItem)
                {
                    // Slip needs a non-null first selected block, whose TCIn and TCOut set up the
                    // form.
                    if (m_controller.TleModeManager.SelectedBlocks != null && m_controller.TleModeManager.SelectedBlocks.Length > 0
                        && m_controller.TleModeManager.SelectedBlocks[0] != null)
                    {
                        TleModelController.FormSlipTC formSlipTC = new TleModelController.FormSlipTC(m_controller.TleModeManager.SelectedBlocks[0].TCIn, m_controller.TleModeManager.SelectedBlocks[0].TCOut);
                        DialogResult res = formSlipTC.ShowDialog(this);
                        if (res == DialogResult.OK)
                        {
                            TimeCode tcIn = formSlipTC.GetTimeCode(true);
                            formSlipTC.GetTimeCode(false);
                           
                            // The action is built around the first block, with one entry per
                            // selected block in the transition, magnet and time code arrays.
                            TleActionObject action = new TleActionObject(m_controller.TleModeManager.SelectedBlocks[0]);
                           
                            action.ActionTransitionList = new TleTransition[m_controller.TleModeManager.SelectedBlocks.Length];
                            action.ActionMagnet = new bool[action.ActionTransitionList.Length];
                            action.ActionTCList = new TimeCode[action.ActionTransitionList.Length];
                            action.OffsetIRQ = TimeCode.Empty;
                            
                            //set relative timecode in current mouse position
                            action.CurrentTC = this.m_controller.TleModeManager.SelectedBlocks[0].IRQIn + TimeCode.SubTimeCode(
                                                                                tcIn,
                                                                                this.m_controller.TleModeManager.SelectedBlocks[0].TCIn).ToIRQWithDate();

                            // CurrentTC acts as a simulated pointer position: the first block's
                            // IRQIn moved by the new TC in minus its old TCIn, for example by the
                            // ToIRQWithDate value of 00:00:00:05 when the new TC in is five frames
                            // later. Each block's time code is then computed by GetCurrent from
                            // that position.
                            for (int i = 0; i < action.ActionTransitionList.Length; i++)
                            {
                                TleBlock block = m_controller.TleModeManager.SelectedBlocks[i];
                                
                                // The block's index in its own track's BlockList is stored in its
                                // transition entry.
                                int index = this.m_model.TimeLine.TrackList[block.Track].BlockList.IndexOf(block);

                                action.ActionTransitionList[i] = new TleTransition(block, index);

                                TimeCode current = GetCurrent(action.CurrentTC, block, TleAction.Slip, GetCurrentMode.BLOCKFROMMOUSE, action);
                                action.ActionTCList[i] = current;
                            }
                            // PerformSlip runs once every entry of the action has been filled.
                            this.m_controller.PerformSlip(action);
                        }
                        // The form is disposed and the view redrawn whether or not the slip was
                        // confirmed.
                        formSlipTC.Dispose();
                        RedrawTimeLineAndTracks();
                        Render();


                    }


                }
		    }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        
        }

        private void tbLabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter commits the typed label. Each selected block gets the new label and name
                // locally, and the collected element IDs are renamed through the controller in one
                // call.
                if (e.KeyChar == '\r')
                {
                    TextBox tb = (TextBox)sender;
                    List<int> tabElemID = new List<int>();
                    foreach (TleBlock block in this.m_controller.TleModeManager.SelectedBlocks)
                    {
                        tabElemID.Add(block.Elem.ID.Value);
                        block.Elem.ElemLabel.Value = tb.Text;
                        block.ElementName = tb.Text;

                    }
                    m_controller.ITimeLineController.renameElems(tabElemID, tb.Text);
                    RedrawTimeLineAndTracks();
                    Render();
                    // The edit box is disposed once the rename has been sent, and shortcuts are
                    // turned back on.
                    tb.Dispose();

                    // Les shortcut sont de nouveau possibles.
                    this.m_controller.ITimeLineController.enableShortcuts(true);
                }

                else if (e.KeyChar == (char)Keys.Escape)
                {
                    // Escape disposes the box without applying the text, so no block is renamed.
                    TextBox tb = (TextBox)sender;
                    tb.Dispose();
                    // Les shortcut sont de nouveau possibles.
                    this.m_controller.ITimeLineController.enableShortcuts(true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Traitement en cas de perte de focus sur la textbox servant à renommer l'élément choisi.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbLabel_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // Losing focus also drops the edit without renaming; only Enter in
                // tbLabel_KeyPress applies the text.
                TextBox tb = (TextBox)sender;

                // Les shortcut sont de nouveau possibles.
                this.m_controller.ITimeLineController.enableShortcuts(true);

                tb.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        #region Set speed

        /// <summary>
        /// recuperation du drop down de la vitesse.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mitSetSpeed_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items with no Tag are ignored; any other Tag is cast to an int speed value.
                if (e.ClickedItem.Tag != null)
                {
                    int iSpeed = (int)e.ClickedItem.Tag;
                    

                    // A Tag of 0 asks for a custom value. Cancel, or a value outside 20 to 400,
                    // ends the command without changes. An accepted value is written into the
                    // first drop-down item's Tag and Text, so a later click on that item applies
                    // it directly without the dialog.
                    if (iSpeed == 0)
                    {
                        CustomSpeedForm sform = new CustomSpeedForm();

                        if (sform.ShowDialog(this) != DialogResult.OK)
                        {
                            sform.Dispose();
                            return;
                        }

                        iSpeed = sform.Speed;
                        sform.Dispose();
                       
                        if (iSpeed < 20 || iSpeed > 400)
                        {
                            return;
                        }

                        mitSetSpeed.DropDownItems[0].Tag = iSpeed;
                        mitSetSpeed.DropDownItems[0].Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SPEED_CUSTOM") + ": " + iSpeed + "%";
                        
                    }

                    int speed = 100;
                    int recordSpeed = 100;
                    // Tag values 33 and 66 use a record speed of 300, with speed 100 and 200
                    // respectively, so the ratios are one third and two thirds. Any other value is
                    // used as the speed with a record speed of 100; for example, 150 gives 150 and
                    // 100.
                    if (iSpeed == 33)
                    {
                        speed = 100;
                        recordSpeed = 300;
                    }
                    else if (iSpeed == 66)
                    {
                        speed = 200;
                        recordSpeed = 300;
                    }
                    else
                    {
                        speed = iSpeed;
                        recordSpeed = 100;
                    }
                   

                    // Speed and record speed are applied to every selected block. Values up to 400
                    // fit both the short and the ushort cast.
                    this.m_controller.PerformSetSpeed(m_controller.TleModeManager.SelectedBlocks, (short)speed, (ushort)recordSpeed);
                    RedrawTimeLineAndTracks();

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        #endregion
        
    }
}
