/*
 * Runs the TleView control's background loops and handlers for input, locking and the edit-to-air
 * panel. The hover loop polls the mouse every 50 ms and raises hover and hover-stop events. The
 * effects, goto-timecode and now-line loops sleep on wait handles and do one pass each time they
 * are signalled; the last two turn timecodes into frame numbers for the timeline controller.
 * Locking and unlocking go through DoInvoke to the Perform methods, which create the lock form
 * when needed and keep its drag handlers forwarded to the render panel. Timers poll the modifier
 * keys and drive loop transitions, and a background worker switches now-line notifications every
 * second.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using IpdDataObject;
using System.ComponentModel;
using System.Drawing;
using RenlaNix;
using TimeLine;
using LorviDor;
using System.Windows.Forms.Design;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class TleView : UserControl, ITimeLineChild, TleDataClasses.ITLEView
    {

        #region members

        #region Thread

        /// <summary>
        /// Loops forever, polling every 50 ms. Whenever the position changes, the hover start time
        /// is reset, and a hover-stop event goes out if a hover had been reported. Once the mouse
        /// has stayed still longer than HoverDelay, one hover event goes out, and the flag blocks
        /// repeats until the mouse moves. For example, with HoverDelay at 500, the event fires on
        /// the first poll after 500 ms of stillness, so between 500 and 550 ms in.
        /// </summary>
        private void MouseHoverThread()
        {
            bool HoverEventAlreadySent = false; ;
            try
            {
                while (true)
                {
                    try
                    {
                        Thread.Sleep(50);
                        // The handlers are copied to locals, so an unsubscribe on another thread
                        // between the null check and the call cannot leave a null delegate to
                        // invoke.
                        MouseEventHandler i = eMouseHover, j = eMouseHoverStop;
                        if (Control.MousePosition != m_OldMousePosition)
                        {

                            m_StartHover = DateTime.Now;
                            m_OldMousePosition = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                            // Hover-stop is only sent for a hover that was actually reported, so
                            // plain mouse movement never raises it on its own.
                            if (j != null && HoverEventAlreadySent)
                            {
                                StaticMatrixFunction.DoBeginInvoke(new MouseEventHandler(j),
                                         this, new MouseEventArgs(Control.MouseButtons, 1, m_OldMousePosition.X, m_OldMousePosition.Y, 0));
                            }
                            HoverEventAlreadySent = false;
                        }
                        else
                        {
                            if (!HoverEventAlreadySent)
                            {
                                // After a hover has been sent, this test is skipped until the next
                                // move, so the start time reset below has no effect before then.
                                if ((DateTime.Now - m_StartHover).TotalMilliseconds > m_controller.TleConfig.HoverDelay)
                                {
                                    m_StartHover = DateTime.Now;
                                    if (i != null)
                                    {
                                        StaticMatrixFunction.DoBeginInvoke(new MouseEventHandler(i),
                                           this, new MouseEventArgs(Control.MouseButtons, 1, m_OldMousePosition.X, m_OldMousePosition.Y, 0)); 
                                    }
                                    HoverEventAlreadySent = true;
                                }
                            }

                        }

                    }
                    catch (ThreadAbortException)
                    {
                    }
                    catch (Exception AllEx)
                    {
                        // An error is logged and the loop carries on, so one failing poll does not
                        // end hover tracking.
                        Log.CLog.Log.AddException(m_LogType, AllEx);
                    }
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Each pass is woken by m_TimerEffectsMRE. It queues RedrawEffects through DoBeginInvoke,
        /// renders on this thread, then pauses 35 ms, so passes are at least 35 ms apart however
        /// often the event is set.
        /// </summary>
        private void TimerEffectsThread()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The manual-reset event is reset right after the wait, so a signal that
                        // arrives during the redraw and render stays set and causes another pass.
                        m_TimerEffectsMRE.WaitOne();
                        m_TimerEffectsMRE.Reset();
                        StaticMatrixFunction.DoBeginInvoke(new TleDataClasses.Delegates.m_VoidBoolDel(RedrawEffects));
                        this.Render();
                        Thread.Sleep(35);
                    }
                    catch (Exception ex)
                    {
                        // Logging inside the loop keeps the thread alive after a failed redraw or
                        // render.
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Redraws the effects directly on the thread that raised the event, so a new popup shows
        /// at once without waiting for the effects loop.
        /// </summary>
        private void m_PopupManager_ePopupAdded(object sender, EventArgs e)
        {
            try
            {
                this.RedrawEffects();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Meant for a dedicated thread. It polls every 50 ms until one second has passed since
        /// m_KeyboardUpTempo, then queues a single left-button DoMouseUp at Point.Empty and exits.
        /// If m_KeyboardUpTempo is moved later meanwhile, the deadline moves with it.
        /// </summary>
        private void MouseUpThread()
        {
            while (true)
            {
                // The field is read fresh on each poll, so updates made while waiting push the
                // deadline back.
                if (DateTime.Now > m_KeyboardUpTempo.AddMilliseconds(1000))
                {
                    StaticMatrixFunction.DoBeginInvoke(new TleDataClasses.Delegates.m_MouseUpDelegate(this.DoMouseUp), Point.Empty, MouseButtons.Left);      
                    break;
                }
                else
                {
                    Thread.Sleep(50);
                }
            }


        }

        /// <summary>
        /// Woken by m_GotoTCARE, it turns the requested timecode into a clip-relative frame and
        /// sends it to GotoField. With an auto-reset event, several Sets during one pass cause only
        /// one more pass, which reads whatever field values are current then. Earlier requests are
        /// simply skipped.
        /// </summary>
        private void GotoTCThread()
        {
            long LocalFrame = 0;
            long LocalFrame2 = 0;
                
            try
            {
                while (true)
                {
                    try
                    {
                        this.m_GotoTCARE.WaitOne();

                        // The two-value form is used only when both a second timecode and a second
                        // element are set, and it sends both frames in one call.
                        if (m_GotoTCValue2 != null && m_GotoTCElem2 != null)
                        {
                            // Frame equals goto value minus the clip's in-limit plus its
                            // in-protect. For example, a goto value of 1000 frames with
                            // ClipLimitIn 400 and ClipProtectIn 10 gives frame 610.
                            LocalFrame = m_GotoTCValue - (TimeCode)m_GotoTCElem.ClipLimitIn + (int)m_GotoTCElem.ClipProtectIn;
                            LocalFrame2 = m_GotoTCValue2 - (TimeCode)m_GotoTCElem2.ClipLimitIn + (int)m_GotoTCElem2.ClipProtectIn;

                            m_controller.ITimeLineController.GotoField((uint)LocalFrame, (uint)LocalFrame2);
                        }
                        else
                        {
                            // Player 2 takes two frames more off than the general formula, so with
                            // the numbers above the frame becomes 608.
                            if (m_GotoTCPlayer == 2) 
                            {
                                // is for 2 freeze player, we boost the timecode of 2 frame to be sure that frame is good process
                                LocalFrame = m_GotoTCValue - 2L - (TimeCode)m_GotoTCElem.ClipLimitIn + (int)m_GotoTCElem.ClipProtectIn;

                                m_controller.ITimeLineController.GotoField((uint)LocalFrame, m_GotoTCPlayer);
                            }
                            else
                            {
                                LocalFrame = m_GotoTCValue - (TimeCode)m_GotoTCElem.ClipLimitIn + (int)m_GotoTCElem.ClipProtectIn;

                                m_controller.ITimeLineController.GotoField((uint)LocalFrame, m_GotoTCPlayer);
                            }                            
                        }

                       

                        // The pause after each pass limits goto requests to about one every 20 ms
                        // plus the time the call takes.
                        Thread.Sleep(20);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Woken by m_SetNowLineARE. It converts the latest now-line timecode with ToIRQ and moves
        /// the controller, then updates the displayed now line. A null timecode skips all of this.
        /// </summary>
        private void SetNowLineThread()
        {
            uint LocalFrame = 0;

            try
            {
                while (true)
                {
                    try
                    {
                        this.m_SetNowLineARE.WaitOne();
                        if (m_SetNowLineTC != null)
                        {
                            LocalFrame = m_SetNowLineTC.ToIRQ();
                            // While the mouse is held down, it only preloads the position instead
                            // of jumping. It switches to Jump once the button is up.
                            if (m_MouseDown)
                            {
                                m_controller.ITimeLineController.PreloadTimeLine(LocalFrame);
                            }
                            else
                            {
                                m_controller.ITimeLineController.Jump(LocalFrame);
                            }
                            
                            // The now line is updated after the controller call, so it follows the
                            // position that was just requested.
                            m_controller.SetNowLine(m_SetNowLineTC, true);
                        }
                        Thread.Sleep(20);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
         #endregion

        #region Lock & Key

        /// <summary>
        /// Watches for WM_KEYDOWN, which is 0x100. Escape restores the default cursor and turns off
        /// the controller's mouse lock. It returns false on every path, so no message is consumed
        /// and other handlers still get the Escape key.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                // Check for the Escape key
                if (m.Msg == 0x100)
                {
                    Keys keyCode = Keys.None;

                    // OR-ing with Keys.None just turns the virtual-key code in WParam into a Keys
                    // value. Only a bare Escape code matches the test below.
                    keyCode = keyCode | (Keys)m.WParam.ToInt32();

                    if (keyCode == (Keys.Escape))
                    {
                        this.Cursor = Cursors.Default;
                        m_controller.setLockMouse(false);
                    }

                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }


        #region Lock Screen
        /// <summary>
        /// Runs PerformUnLockForm through DoInvoke; any error while dispatching is only logged.
        /// </summary>
        public void UnLockForm()
        {
            try
            {
                StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(PerformUnLockForm));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void PerformUnLockForm()
        {
            try
            {
                // A missing or disposed lock form is rebuilt only when the control has a parent
                // form. Otherwise nothing below runs.
                if (m_LockForm == null || m_LockForm.IsDisposed == true)
                {
                    if (this.ParentForm != null)
                        NewLockForm(this.ParentForm);

                }
                if (m_LockForm != null)
                {
                    m_LockForm.UnLock();
                    // Unlocking detaches the drag forwarding, so an unlocked overlay no longer
                    // passes drag events to the render panel. A lock form that was just created
                    // gets its handlers attached and then removed here.
                    m_LockForm.DragEnter -= new DragEventHandler(m_LockForm_DragEnter);
                    m_LockForm.DragOver -= new DragEventHandler(m_LockForm_DragOver);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void LockForm()
        {
            try
            {
                // Locking is ignored until the control has started.
                if (m_Started == false) return;
                StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(PerformLockForm));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Works out this control's area in the lock form's client coordinates: from its bounds in
        /// the parent, to screen, to the lock form's client space. It passes that region to Lock
        /// along with the control.
        /// </summary>
        public void PerformLockForm()
        {
            try
            {
                if (m_LockForm == null || m_LockForm.IsDisposed == true)
                    NewLockForm(ParentForm);
                Rectangle Result = new Rectangle(new Point(this.Bounds.X, Bounds.Y),
                                                                new Size(this.Width, this.Height));
                Region Foo = new Region(m_LockForm.RectangleToClient(Parent.RectangleToScreen(Result)));

                // The handlers are removed and then added again, so they end up attached exactly
                // once however many times locking repeats. Removing a delegate that is not
                // attached does nothing, and new delegates for the same method compare equal.
                m_LockForm.DragEnter -= new DragEventHandler(m_LockForm_DragEnter);
                m_LockForm.DragOver -= new DragEventHandler(m_LockForm_DragOver);
                m_LockForm.DragEnter += new DragEventHandler(m_LockForm_DragEnter);
                m_LockForm.DragOver += new DragEventHandler(m_LockForm_DragOver);

                m_LockForm.Lock(this, Foo);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Replaces the stored lock form without touching the old one, and attaches the drag
        /// forwarding that PerformLockForm and PerformUnLockForm later manage.
        /// </summary>
        private void NewLockForm(Form _ParentForm)
        {
            try
            {
                m_LockForm = new LockForm(_ParentForm, this);
                m_LockForm.DragEnter += new DragEventHandler(m_LockForm_DragEnter);
                m_LockForm.DragOver += new DragEventHandler(m_LockForm_DragOver);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion

        /// <summary>
        /// Drags over the lock form are handled as if they were over the render panel, so dropping
        /// still works while the form is locked.
        /// </summary>
        private void m_LockForm_DragOver(object sender, DragEventArgs e)
        {
            panelRender_DragOver(sender, e);
        }

        private void m_LockForm_DragEnter(object sender, DragEventArgs e)
        {
            panelRender_DragEnter(sender, e);
        }


        #endregion

        #region Region ITimeLineChild
       
        /// <summary>
        /// Every second, until cancelled, it settles m_EnableNowLineNotif under
        /// m_EnableTLNotifLockObject. If m_ShouldReenableTLNotif is set, notifications are on. If
        /// it is not, they are turned off for this pass and the flag is set again, so unless it is
        /// cleared before the next second, notifications come back on then.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (true)
                {
                    try
                    {
                        Thread.Sleep(1000);

                        // Cancellation is only checked after each one-second sleep, so stopping
                        // the worker can take up to a second.
                        if (backgroundWorker1.CancellationPending)
                        {
                            return;
                        }

                        // The flag test and the writes happen under one lock, so another thread
                        // holding the same lock sees both fields change together.
                        lock (m_EnableTLNotifLockObject)
                        {
                            if (m_ShouldReenableTLNotif)
                            {
                                m_EnableNowLineNotif = true;
                            }
                            else
                            {
                                m_EnableNowLineNotif = false;
                                m_ShouldReenableTLNotif = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        /// <summary>
        /// Each tick runs one loop-around step. Errors are logged so the timer keeps firing.
        /// </summary>
        private void timerLoop_Tick(object sender, EventArgs e)
        {
            try
            {
                this.DoLoopAroundTransition();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Region ITLEView

        /// <summary>
        /// Polls ModifierKeys and raises eModifierKeyChanged once for each of Ctrl, Shift and Alt
        /// whose state changed since the last tick. If Ctrl and Shift are pressed between two
        /// ticks, two events are raised. Each stored state is updated before its event, so handlers
        /// that read it see the new value.
        /// </summary>
        private void timerModifierKeys_Tick(object sender, EventArgs e)
        {
            try
            {
                bool NewStateCTRL = (ModifierKeys & Keys.Control) == (Keys.Control);
                bool NewStateSHIFT = (ModifierKeys & Keys.Shift) == (Keys.Shift);
                bool NewStateALT = (ModifierKeys & Keys.Alt) == (Keys.Alt);
                EventHandler<TleModifierChangedArgs> h = eModifierKeyChanged;

                if (NewStateCTRL != s_StateCTRL)
                {
                    s_StateCTRL = NewStateCTRL;
                    if (h != null)
                        h(this, new TleModifierChangedArgs(NewStateCTRL, Keys.Control));
                }
                if (NewStateSHIFT != s_StateSHIFT)
                {


                    s_StateSHIFT = NewStateSHIFT;
                    if (h != null)
                        h(this, new TleModifierChangedArgs(NewStateSHIFT, Keys.Shift));
                }
                if (NewStateALT != s_StateALT)
                {
                    s_StateALT = NewStateALT;
                    if (h != null)
                        h(this, new TleModifierChangedArgs(NewStateALT, Keys.Alt));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        
        /// <summary>
        /// Maps each edit-to-air panel button to one controller call. Buttons not listed in the
        /// switch are ignored.
        /// </summary>
        public void editToAirPanel_eButtonPressed(object sender, E2APanel.E2AEventArgs e)
        {
            try
            {
                switch (e.ButtonPressed)
                {
                    case E2APanel.E2AButtonPressed.CommitButtonPressed:
                        // Commit is refused while the mouse is locked or the controller is in
                        // replace mode. Commit All has no such check.
                        if (m_LockMouse == false && m_controller.IsReplaceMode() == false)
                            m_controller.ITimeLineController.Commit();
                        break;
                    case E2APanel.E2AButtonPressed.SlowButtonPressed:
                        m_controller.ITimeLineController.SpeedNudging(false);
                        break;
                    case E2APanel.E2AButtonPressed.FastButtonPressed:
                        m_controller.ITimeLineController.SpeedNudging(true);
                        break;
                    case E2APanel.E2AButtonPressed.PauseButtonPressed:
                        m_controller.ITimeLineController.PauseE2ATimeline();
                        break;
                    case E2APanel.E2AButtonPressed.PlayButtonPressed:
                        // Play always passes 100 and Stop preloads position 0. Preload converts
                        // the panel's timecode with ToIRQ.
                        m_controller.ITimeLineController.PlayE2ATimeline(100);
                        break;
                    case E2APanel.E2AButtonPressed.StopButtonPressed:
                        m_controller.ITimeLineController.PreloadE2ATimeline(0);
                        break;
                    case E2APanel.E2AButtonPressed.SyncButtonPressed:
                        m_controller.ITimeLineController.sync();
                        break;
                    case E2APanel.E2AButtonPressed.PlaySync:
                        m_controller.ITimeLineController.playSync();
                        break;
                    case E2APanel.E2AButtonPressed.PreloadPressed:
                        m_controller.ITimeLineController.PreloadE2ATimeline(e.TimeCode.ToIRQ());
                        break;
                    case E2APanel.E2AButtonPressed.CommitAllButtonPressed:
                        m_controller.ITimeLineController.CommitAllTLE();
                        break;
                    case E2APanel.E2AButtonPressed.OverWriteScheduleWithSequenceBtnPressed:
                        m_controller.ITimeLineController.OverwriteTLEWithTLO();
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Picks the commit button look. It is normal when not highlighted or when there is no
        /// timeline. When highlighted, it is the warning look if TimeCode.IsSE holds for _smallest
        /// against OtherTCs[0] plus the user's remaining-commit threshold. Otherwise it is plain
        /// highlighted.
        /// </summary>
        public void E2ASetCommitColor(bool _highlighted, TimeCode _smallest)
        {
            try
            {
                if (m_model.TimeLine != null)
                {
                    if (_highlighted)
                    {
                        // The warning needs at least two non-null OtherTCs and a threshold
                        // setting. If any of them is missing, the button is plain highlighted,
                        // never warned, even though only the first entry is used in the
                        // comparison.
                        if (m_model.TimeLine.OtherTCs != null && m_model.TimeLine.OtherTCs.Length > 1
                            && m_model.TimeLine.OtherTCs[0] != null && m_model.TimeLine.OtherTCs[1] != null
                            && UserManager.CUserManager.UserSetting.Timeline_RemainingCommitThresholdWarning != null && TimeCode.IsSE(_smallest, TimeCode.AddTimeCode(m_model.TimeLine.OtherTCs[0] , UserManager.CUserManager.UserSetting.Timeline_RemainingCommitThresholdWarning)))
                        {
                            m_E2APanel.SetCommitButtonState(E2APanel.E2ACommitButtonState.E2ACommitButtonStateWarnHighlighted);
                        }
                        else
                        {
                            m_E2APanel.SetCommitButtonState(E2APanel.E2ACommitButtonState.E2ACommitButtonStateHighlighted);
                        }
                    }
                    else
                    {
                        m_E2APanel.SetCommitButtonState(E2APanel.E2ACommitButtonState.E2ACommitButtonStateNormal);
                    }
                }
                else
                {
                    m_E2APanel.SetCommitButtonState(E2APanel.E2ACommitButtonState.E2ACommitButtonStateNormal);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Passes the flag straight to the panel, logging any error instead of throwing it to the
        /// caller.
        /// </summary>
        public void E2ASetCommitPossible(bool _possible)
        {
            try
            {
                m_E2APanel.SetCommitPossible(_possible);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        
       
        #endregion
    }
}
