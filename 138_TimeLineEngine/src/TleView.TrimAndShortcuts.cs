/*
 * Starts trims, moves and selection changes on the timeline view, from mouse hit-tests and from
 * keyboard shortcuts. Trim and move shortcuts share the m_Action and m_ActionObject state. The
 * first press arms an action, through DoStartTrim or inline setup. Each later press only shifts
 * m_ActionObject.CurrentTC by two timecode units per frame through DoSetCurrentTC, then sets
 * m_TimerEffectsMRE. Each such shortcut also stamps m_KeyboardUpTempo and keeps a MouseUpThread
 * worker running. Every method catches and logs its own exceptions through CLog instead of
 * throwing them to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLog = Log.CLog;
using IpdDataObject;
using LorviDor;
using System.Drawing;
using System.Threading;
using static RenlaNix.CUtilities;
using UserManager;
using ScreenManager;
using TimeLine;
using TleDataClasses;
using UndoManager;
using TORVOLINMessageBox;
	
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        /// <summary>
        /// Starts a trim for the current TrimMode, but only when no action is running, the view is
        /// in neither edit nor replace mode, and the given track is active. It first cancels if a
        /// checked selected transition has an offline block. It then hit-tests the selected
        /// transitions in order and arms the first match: it sets m_Action, builds m_ActionObject
        /// with magnet and timecode arrays sized to the selection, and moves the preview through
        /// DoGotoTC. Point.Empty skips the hit test, so the first selected transition is armed. If
        /// nothing matches, m_Action stays None.
        /// </summary>
        private void DoStartTrim(TimeCode tcOffset, int track, Point e)
        {
            try
            {
                // Only one action runs at a time. A call made while m_Action is already set does
                // nothing, so a caller can safely call this on every key press.
                if (m_Action == TleAction.None)
                {
                    if (!m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode)
                    {
                        int startX;
                        int endX;

                        // The given track must be active; a gesture on an inactive track is
                        // ignored.
                        if (m_model.TimeLine.TrackList[track].Active == true)
                        {
                            //TRIM BOTH
                            if (m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimBoth)
                            {
                                // track_checking takes the track of the first non-null block of
                                // each transition, in BLeft, BRight, BSlipSlide order. It is used
                                // only to decide whether that transition must pass the offline
                                // check.
                                int track_checking = -1;

                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    if (transition.BLeft != null)
                                    {
                                        track_checking = transition.BLeft.Track;
                                    }
                                    else if (transition.BRight != null)
                                    {
                                        track_checking = transition.BRight.Track;
                                    }
                                    else if (transition.BSlipSlide != null)
                                    {
                                        track_checking = transition.BSlipSlide.Track;
                                    }

                                    // An offline block in a transition on an active track aborts
                                    // the whole trim. Transitions on inactive tracks are not
                                    // checked.
                                    if (m_model.TimeLine.TrackList[track_checking].Active == true)
                                    {
                                        if ((transition.BLeft != null && transition.BLeft.Online == false) ||
                                            (transition.BRight != null && transition.BRight.Online == false) ||
                                            (transition.BSlipSlide != null && transition.BSlipSlide.Online == false))
                                        {
                                            // Cancel: clear the action, restore the default cursor
                                            // unless the mouse is locked, and drop the action
                                            // object so no partial setup survives.
                                            m_Action = TleAction.None;
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                            m_ActionObject = null;
                                            return;
                                        }
                                    }
                                }
                                
                                
                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // The cut point is the end of BLeft (IRQIn + IRQDuration) in
                                    // screen X. A press within ResizeGrip pixels on either side,
                                    // on BLeft's track, arms a Roll. Example: with the cut at
                                    // X=400 and ResizeGrip 6, the strict bounds accept X 395 to
                                    // 405.
                                    startX = m_TleZoom.WorldXToScreenX(transition.BLeft.IRQIn + transition.BLeft.IRQDuration);
                                    endX = m_TleZoom.WorldXToScreenX(transition.BRight.IRQIn);
                                    if (e == Point.Empty ||
                                        (e.X < startX + m_controller.TleConfig.ResizeGrip &&
                                        e.X > startX - m_controller.TleConfig.ResizeGrip &&
                                        track == transition.BLeft.Track))
                                    {
                                        m_Action = TleAction.Roll;                                        
                                        // A Roll alters both sides of the cut, so the action
                                        // object holds both BLeft and BRight.
                                        m_ActionObject = new TleActionObject(transition.BLeft,transition.BRight);
                                        // All selected transitions take part. ActionMagnet and
                                        // ActionTCList get one slot per selected transition, in
                                        // the same index order as ActionTransitionList.
                                        m_ActionObject.ActionTransitionList = m_controller.TleModeManager.SelectedTransitions;
                                        m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionTransitionList.Length];
                                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionTransitionList.Length];
                                        CLog.Log.AddLog(m_LogType, "DoStartTrim 2 clips");
                                        // Previews the outgoing clip at its TCOut and the incoming
                                        // clip at its TCIn.
                                        DoGotoTC(transition.BLeft.Elem, transition.BLeft.TCOut, transition.BRight.Elem, transition.BRight.TCIn);

                                        // Only the first matching transition arms the action.
                                        break;
                                    }
                                }
                            }
                            //TRIM LEFT
                            else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimLeft)
                            {
                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // Trim left alters only the outgoing clips, so only BLeft
                                    // blocks on active tracks are checked for being offline.
                                    if (transition.BLeft != null && !transition.BLeft.Online && m_model.TimeLine.TrackList[transition.BLeft.Track].Active == true)
                                    {
                                        m_Action = TleAction.None;
                                        if(!m_LockMouse)
                                            Cursor = Cursors.Default;
                                        m_ActionObject = null;
                                        return;
                                    }
                                }                                
                                                                
                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // The hit zone lies wholly to the left of the cut, from
                                    // ResizeGrip pixels left up to 3 pixels left, both exclusive.
                                    // Example: with the cut at X=400 and ResizeGrip 10, X 391 to
                                    // 396 hits. Trim left moves the outgoing clip's right edge,
                                    // hence ResizeRight on BLeft.
                                    startX = m_TleZoom.WorldXToScreenX(transition.BLeft.IRQIn + transition.BLeft.IRQDuration);
                                    if (e == Point.Empty ||
                                        (e.X < startX - 3 &&
                                        e.X > startX - m_controller.TleConfig.ResizeGrip &&
                                        track == transition.BLeft.Track))
                                    {
                                        m_Action = TleAction.ResizeRight;                                        
                                        m_ActionObject = new TleActionObject(transition.BLeft);
                                        m_ActionObject.ActionTransitionList = m_controller.TleModeManager.SelectedTransitions;
                                        m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionTransitionList.Length];
                                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionTransitionList.Length];
                                        // Previews the outgoing clip at its TCOut. The trailing
                                        // argument is 2 here and 1 in trim right.
                                        DoGotoTC(transition.BLeft.Elem, transition.BLeft.TCOut, 2);

                                        break;
                                    }
                                }                                
                            }                            
                            //TRIM RIGHT
                            else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimRight)
                            {
                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // Mirror of trim left: only the incoming BRight blocks on
                                    // active tracks are checked.
                                    if (transition.BRight != null && !transition.BRight.Online && m_model.TimeLine.TrackList[transition.BRight.Track].Active == true)
                                    {
                                        m_Action = TleAction.None;
                                        if (!m_LockMouse)
                                            Cursor = Cursors.Default;
                                        m_ActionObject = null;
                                        return;
                                    }
                                }
                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // The hit zone lies wholly to the right of the cut at
                                    // BRight.IRQIn, from 3 pixels right to ResizeGrip pixels
                                    // right, both exclusive. Trim right moves the incoming clip's
                                    // left edge, hence ResizeLeft on BRight.
                                    startX = m_TleZoom.WorldXToScreenX(transition.BRight.IRQIn);
                                    if (e == Point.Empty ||
                                        (e.X < startX + m_controller.TleConfig.ResizeGrip &&
                                        e.X > startX + 3 &&
                                        track == transition.BRight.Track))
                                    {
                                        m_Action = TleAction.ResizeLeft;                                        
                                        m_ActionObject = new TleActionObject(transition.BRight);
                                        m_ActionObject.ActionTransitionList = m_controller.TleModeManager.SelectedTransitions;
                                        m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionTransitionList.Length];
                                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionTransitionList.Length];
                                        CLog.Log.AddLog(m_LogType, "DoStartTrim tc=" + transition.BRight.TCIn );
                                        // Previews the incoming clip at its TCIn.
                                        DoGotoTC(transition.BRight.Elem, transition.BRight.TCIn, 1);

                                        break;
                                    }
                                }
                            }
                            //TRIM SLIDE
                            else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimSlide)
                            {
                                int track_checking = -1;

                                // Same offline check as trim both: any offline block in a
                                // transition on an active track cancels the slide.
                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    if (transition.BLeft != null)
                                    {
                                        track_checking = transition.BLeft.Track;
                                    }
                                    else if (transition.BRight != null)
                                    {
                                        track_checking = transition.BRight.Track;
                                    }
                                    else if (transition.BSlipSlide != null)
                                    {
                                        track_checking = transition.BSlipSlide.Track;
                                    }

                                    if (m_model.TimeLine.TrackList[track_checking].Active == true)
                                    {
                                        if ((transition.BLeft != null && transition.BLeft.Online == false) ||
                                            (transition.BRight != null && transition.BRight.Online == false) ||
                                            (transition.BSlipSlide != null && transition.BSlipSlide.Online == false))
                                        {
                                            m_Action = TleAction.None;
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                            m_ActionObject = null;
                                            return;
                                        }
                                    }
                                }


                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // The slide hit zone spans the whole BSlipSlide block plus
                                    // ResizeGrip pixels past each end, on that block's track.
                                    // Example: a block drawn from X=200 to X=300 with ResizeGrip 5
                                    // accepts X 196 to 304.
                                    startX = m_TleZoom.WorldXToScreenX(transition.BSlipSlide.IRQIn);
                                    endX = m_TleZoom.WorldXToScreenX(transition.BSlipSlide.IRQIn + transition.BSlipSlide.IRQDuration);
                                    if (e == Point.Empty ||
                                        (e.X < endX + m_controller.TleConfig.ResizeGrip &&
                                        e.X > startX - m_controller.TleConfig.ResizeGrip &&
                                        track == transition.BSlipSlide.Track))
                                    {
                                        m_Action = TleAction.Slide;                                        
                                        m_ActionObject = new TleActionObject(transition.BSlipSlide);
                                        // OffsetIRQ records how far tcOffset lies past the block's
                                        // IRQIn. Example: tcOffset 1050 and IRQIn 1000 give 50,
                                        // raised by one when the result has Parity set. With no
                                        // tcOffset, OffsetIRQ is left as the constructor made it.
                                        if (tcOffset != null)
                                        {
                                            m_ActionObject.OffsetIRQ = TimeCode.SubTimeCode(tcOffset, transition.BSlipSlide.IRQIn);
                                            if (m_ActionObject.OffsetIRQ.Parity)
                                                m_ActionObject.OffsetIRQ++;
                                        }
                                        m_ActionObject.ActionTransitionList = m_controller.TleModeManager.SelectedTransitions;
                                        m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionTransitionList.Length];
                                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionTransitionList.Length];
                                        // Previews the neighbours of the slid block: BLeft two
                                        // units before its TCOut and BRight at its TCIn. Both must
                                        // be non-null on this path.
                                        DoGotoTC(transition.BLeft.Elem, transition.BLeft.TCOut - 2, transition.BRight.Elem, transition.BRight.TCIn);

                                        break;
                                    }
                                }

                            }
                            //TRIM SLIP
                            else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimSlip)
                            {
                                int track_checking = -1;

                                // Same offline check as trim both and slide, applied before a slip
                                // can start.
                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    if (transition.BLeft != null)
                                    {
                                        track_checking = transition.BLeft.Track;
                                    }
                                    else if (transition.BRight != null)
                                    {
                                        track_checking = transition.BRight.Track;
                                    }
                                    else if (transition.BSlipSlide != null)
                                    {
                                        track_checking = transition.BSlipSlide.Track;
                                    }

                                    if (m_model.TimeLine.TrackList[track_checking].Active == true)
                                    {
                                        if ((transition.BLeft != null && transition.BLeft.Online == false) ||
                                            (transition.BRight != null && transition.BRight.Online == false) ||
                                            (transition.BSlipSlide != null && transition.BSlipSlide.Online == false))
                                        {
                                            m_Action = TleAction.None;
                                            if (!m_LockMouse)
                                                Cursor = Cursors.Default;
                                            m_ActionObject = null;
                                            return;
                                        }
                                    }
                                }

                                foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                                {
                                    // Same hit zone as slide. Only the action type and the preview
                                    // differ.
                                    startX = m_TleZoom.WorldXToScreenX(transition.BSlipSlide.IRQIn);
                                    endX = m_TleZoom.WorldXToScreenX(transition.BSlipSlide.IRQIn + transition.BSlipSlide.IRQDuration);
                                    if (e == Point.Empty ||
                                        (e.X < endX + m_controller.TleConfig.ResizeGrip &&
                                        e.X > startX - m_controller.TleConfig.ResizeGrip &&
                                        track == transition.BSlipSlide.Track))
                                    {
                                        m_Action = TleAction.Slip;                                        
                                        
                                        m_ActionObject = new TleActionObject(transition.BSlipSlide);
                                        if (tcOffset != null)
                                        {
                                            // Same offset rule as slide: tcOffset minus the
                                            // block's IRQIn, raised by one when Parity is set.
                                            m_ActionObject.OffsetIRQ = TimeCode.SubTimeCode(tcOffset, transition.BSlipSlide.IRQIn);
                                            if(m_ActionObject.OffsetIRQ.Parity)
                                                m_ActionObject.OffsetIRQ++;                                            
                                        }
                                        m_ActionObject.ActionTransitionList = m_controller.TleModeManager.SelectedTransitions;
                                        m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionTransitionList.Length];
                                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionTransitionList.Length];
                                        // Both previews show the slipped block itself, at its TCIn
                                        // and two units before its TCOut.
                                        DoGotoTC(transition.BSlipSlide.Elem, transition.BSlipSlide.TCIn, transition.BSlipSlide.Elem, transition.BSlipSlide.TCOut - 2);

                                        break;
                                    }
                                }

                            }
                        }                    
                    }                     
                }       
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown. Any state set before the throw is left as
                // it was.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs after each shortcut step that moves CurrentTC. It only sets m_TimerEffectsMRE and
        /// logs any exception from doing so.
        /// </summary>
        private void DisplayEffectsWithTempo()
        {
            try
            {
                m_TimerEffectsMRE.Set();                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs at the start of each keyboard trim, move and transition-select shortcut. It stamps
        /// m_KeyboardUpTempo with the time of the latest key action and makes sure a MouseUpThread
        /// worker with a 10 KB stack exists and is running.
        /// </summary>
        private void ResetKeyboardTimer()
        {
            try
            {
                // The timestamp is refreshed on every call, including when the worker is already
                // running.
                m_KeyboardUpTempo = DateTime.Now;

                // First shortcut: no worker exists yet, so one is created and started.
                if (m_KeyboardUpThread == null)
                {
                    //Thread keyboard
                    m_KeyboardUpThread = new Thread(new ThreadStart(MouseUpThread), 1024 * 10);
                    m_KeyboardUpThread.Start();
                }
                else if (m_KeyboardUpThread.ThreadState != ThreadState.Running)
                {
                    CUtil.StopThread(m_KeyboardUpThread);

                    //Create thread keyboard
                    m_KeyboardUpThread = new Thread(new ThreadStart(MouseUpThread), 1024 * 10);
                    m_KeyboardUpThread.Start();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keyboard trim: moves the trim point of the selected transitions by _frames frames, two
        /// timecode units each; a negative value lowers the timecode. The first press arms the trim
        /// through DoStartTrim with Point.Empty. Later presses find m_Action already set, so only
        /// CurrentTC advances.
        /// </summary>
        public void PerformTrimByShortcut(int _frames)
        {
            try
            {
                ResetKeyboardTimer();

                // Runs only outside edit and replace mode, and only with at least one transition
                // selected.
                if (m_controller.TleModeManager.IsEditMode == false &&
                    m_controller.TleModeManager.IsReplaceMode == false &&
                    m_controller.TleModeManager.SelectedTransitions.Length > 0)
                {
                    TleTransition selectedTransition = null;
                    TleBlock blockToGotoTC = null;

                    int track_checking = -1;

                    // Same offline guard as DoStartTrim, so a shortcut cannot arm a trim that the
                    // mouse path would refuse.
                    foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                    {
                        if (transition.BLeft != null)
                        {
                            track_checking = transition.BLeft.Track;
                        }
                        else if (transition.BRight != null)
                        {
                            track_checking = transition.BRight.Track;
                        }
                        else if (transition.BSlipSlide != null)
                        {
                            track_checking = transition.BSlipSlide.Track;
                        }

                        if (m_model.TimeLine.TrackList[track_checking].Active == true)
                        {
                            if ((transition.BLeft != null && transition.BLeft.Online == false) ||
                                (transition.BRight != null && transition.BRight.Online == false) ||
                                (transition.BSlipSlide != null && transition.BSlipSlide.Online == false))
                            {
                                m_Action = TleAction.None;
                                if (!m_LockMouse)
                                    Cursor = Cursors.Default;
                                m_ActionObject = null;
                                return;
                            }
                        }
                    }

                    // Picks the first selected transition that has a block on an active track,
                    // plus the block to start from: BSlipSlide if present, else BLeft, else
                    // BRight. A transition that passes the test always has one of these, so the
                    // final else is never reached for it.
                    for (int i = 0; i < m_controller.TleModeManager.SelectedTransitions.Length; i++)
                    {
                        if (m_controller.TleModeManager.SelectedTransitions[i] != null && 
                            (m_controller.TleModeManager.SelectedTransitions[i].BRight != null && m_model.TimeLine.TrackList[m_controller.TleModeManager.SelectedTransitions[i].BRight.Track].Active == true ||
                            m_controller.TleModeManager.SelectedTransitions[i].BLeft != null && m_model.TimeLine.TrackList[m_controller.TleModeManager.SelectedTransitions[i].BLeft.Track].Active == true ||
                            m_controller.TleModeManager.SelectedTransitions[i].BSlipSlide != null && m_model.TimeLine.TrackList[m_controller.TleModeManager.SelectedTransitions[i].BSlipSlide.Track].Active == true))
                        {
                            selectedTransition = m_controller.TleModeManager.SelectedTransitions[i];

                            if (selectedTransition.BSlipSlide != null)
                            {
                                blockToGotoTC = selectedTransition.BSlipSlide;
                                break;
                            }
                            else if (selectedTransition.BLeft != null)
                            {
                                blockToGotoTC = selectedTransition.BLeft;
                                break;
                            }
                            else if (selectedTransition.BRight != null)
                            {
                                blockToGotoTC = selectedTransition.BRight;
                                break;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }

                    // No transition has a block on an active track, so no trim starts.
                    if (selectedTransition == null || blockToGotoTC == null)
                        return;

                    // The block's IRQIn is passed as tcOffset, and Point.Empty skips the hit test,
                    // so DoStartTrim arms the first selected transition for the current mode. If
                    // an earlier press already set m_Action, this call does nothing.
                    DoStartTrim(blockToGotoTC.IRQIn, blockToGotoTC.Track, Point.Empty);

                    // Edge trims step only when the first selected transition has the clip the
                    // mode needs: BLeft for trim left, BRight for trim right, and both for trim
                    // both. The steps below read SelectedTransitions[0], which need not be the
                    // transition picked above.
                    if ((m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimBoth ||
                        m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimLeft ||
                        m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimRight) &&
                        ((m_controller.TleModeManager.SelectedTransitions[0].BLeft != null && m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimLeft) ||
                        (m_controller.TleModeManager.SelectedTransitions[0].BLeft != null && m_controller.TleModeManager.SelectedTransitions[0].BRight != null &&
                        m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimBoth) ||
                        (m_controller.TleModeManager.SelectedTransitions[0].BRight != null && 
                        m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimRight)))
                    {
                        TimeCode newTC;
                        // Once CurrentTC is set, each press adds _frames * 2 to it. Example:
                        // CurrentTC 1000 and _frames = -3 give 994. Before that, the start comes
                        // from the cut itself.
                        if (m_ActionObject.CurrentTC != null)
                        {
                            newTC = m_ActionObject.CurrentTC + (_frames * 2);
                        }
                        else if (m_controller.TleModeManager.SelectedTransitions[0].BRight != null)
                        {
                            // On the first press the trim starts from the incoming clip's IRQIn.
                            newTC = m_controller.TleModeManager.SelectedTransitions[0].BRight.IRQIn + (_frames * 2);
                        }
                        else
                        {
                            // Without an incoming clip, the trim starts from the outgoing clip's end.
                            newTC = m_controller.TleModeManager.SelectedTransitions[0].BLeft.IRQIn + m_controller.TleModeManager.SelectedTransitions[0].BLeft.IRQDuration + (_frames * 2);
                        }
                        // The step is applied on BRight's track when BRight exists, else on
                        // BLeft's track.
                        DoSetCurrentTC(newTC, (m_controller.TleModeManager.SelectedTransitions[0].BRight != null ? m_controller.TleModeManager.SelectedTransitions[0].BRight : m_controller.TleModeManager.SelectedTransitions[0].BLeft).Track, true);
                        // Sets m_TimerEffectsMRE once the new position has been applied.
                        DisplayEffectsWithTempo();
                    }
                    else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimSlip &&
                              m_controller.TleModeManager.SelectedTransitions[0].BSlipSlide != null)
                    {
                        TimeCode newTC;
                        // Slip starts from the BSlipSlide block's IRQIn on its first step.
                        // Example: IRQIn 2000 and _frames = 5 give 2010. Later steps continue from
                        // CurrentTC.
                        if (m_ActionObject.CurrentTC != null)
                        {
                            newTC = m_ActionObject.CurrentTC + (_frames * 2);
                        }
                        else
                        {
                            newTC = m_controller.TleModeManager.SelectedTransitions[0].BSlipSlide.IRQIn + (_frames * 2);
                        }
                        // The step is applied on the track of the first selected transition's
                        // BSlipSlide block.
                        DoSetCurrentTC(newTC, m_controller.TleModeManager.SelectedTransitions[0].BSlipSlide.Track, true);
                        DisplayEffectsWithTempo();
                    }
                    else if (m_controller.TleModeManager.TrimMode == TleTransitionMode.TMTrimSlide &&
                              m_controller.TleModeManager.SelectedTransitions[0].BSlipSlide != null)
                    {
                        TimeCode newTC;
                        // Slide uses the same start rule as slip, from BSlipSlide.IRQIn and then
                        // from CurrentTC.
                        if (m_ActionObject.CurrentTC != null)
                        {
                            newTC = m_ActionObject.CurrentTC + (_frames * 2);
                        }
                        else
                        {
                            newTC = m_controller.TleModeManager.SelectedTransitions[0].BSlipSlide.IRQIn + (_frames * 2);
                        }
                        DoSetCurrentTC(newTC, m_controller.TleModeManager.SelectedTransitions[0].BSlipSlide.Track, true);
                        DisplayEffectsWithTempo();
                    }
                }                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keyboard move of the selected blocks in edit mode. The first press arms a DragDrop
        /// action over every selected block. Each press then shifts CurrentTC by _frames * 2 and
        /// applies it through DoSetCurrentTC on the first selected block's track.
        /// </summary>
        public void PerformMoveByShortcut(int _frames)
        {
            try
            {
                ResetKeyboardTimer();
                
                if (m_controller.TleModeManager.IsEditMode == true &&
                    m_controller.TleModeManager.IsReplaceMode == false &&
                    m_controller.TleModeManager.SelectedBlocks.Length > 0)
                {
                    // An offline selected block on an active track cancels the move and clears the
                    // action. Blocks on inactive tracks are not checked.
                    foreach (TleBlock block in m_controller.TleModeManager.SelectedBlocks)
                    {
                        if (m_model.TimeLine.TrackList[block.Track].Active == true && block != null && block.Online == false)
                        {
                            m_Action = TleAction.None;
                            if (!m_LockMouse)
                                Cursor = Cursors.Default;
                            m_ActionObject = null;
                            return;
                        }
                    }

                    if (m_Action == TleAction.None)
                    {
                        // The action list is the selection sorted by
                        // TleBlock.SortAscTleBlockComparison, with one timecode slot and one
                        // magnet slot per block. The anchor block, OffsetIRQ and CurrentTC come
                        // from SelectedBlocks[0] in selection order, not from the first entry of
                        // the sorted list.
                        m_ActionObject = new TleActionObject(m_controller.TleModeManager.SelectedBlocks[0]);
                        m_ActionObject.ActionObjectList = TleUtil.ToList(m_controller.TleModeManager.SelectedBlocks);
                        m_ActionObject.ActionObjectList.Sort(TleBlock.SortAscTleBlockComparison);
                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionObjectList.Count];
                        m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionObjectList.Count];
                        // OffsetIRQ and CurrentTC both start from a Clone of the anchor's IRQIn,
                        // so the first press lands at IRQIn + _frames * 2.
                        m_ActionObject.OffsetIRQ = (TimeCode)m_controller.TleModeManager.SelectedBlocks[0].IRQIn.Clone();
                        m_ActionObject.CurrentTC = (TimeCode)m_controller.TleModeManager.SelectedBlocks[0].IRQIn.Clone();
                        Cursor = Cursors.SizeAll;
                        m_Action = TleAction.DragDrop;
                    }

                    // This also runs on the first press, since DragDrop was just set above. If a
                    // different action is in progress, neither block runs and nothing moves.
                    if (m_Action == TleAction.DragDrop)
                    {
                        // Example: anchor IRQIn 500 and _frames = 4 give 508 on the first press
                        // and 516 on the next.
                        TimeCode newTC = m_ActionObject.CurrentTC + (_frames * 2);
                        DoSetCurrentTC(newTC, m_controller.TleModeManager.SelectedBlocks[0].Track, true);
                        DisplayEffectsWithTempo();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keyboard move of the selected GPI tags in edit mode. The first press sets up a
        /// MoveGPITag action anchored on one block, with every selected tag in TimelineTags. Later
        /// presses only shift CurrentTC by _frames * 2.
        /// </summary>
        public void PerformMoveGPIByShortcut(int _frames)
        {
            try
            {
                ResetKeyboardTimer();

                if (m_controller.TleModeManager.IsEditMode == true &&
                     m_controller.TleModeManager.IsReplaceMode == false &&
                     m_controller.TleModeManager.SelectedGPITags.Length > 0)
                {
                    if (m_Action == TleAction.None)
                    {
                        bool mixGPITagsInBlocks = false;
                        TleBlock mixedBlock = null;

                        // When m_FullTrack is -1, the tags may move together only if they all sit
                        // in one block and that block passes Is100PC(). The first tag fixes the
                        // block; any later tag that breaks either rule sets mixGPITagsInBlocks.
                        // With a single tag the test never runs. When m_FullTrack is not -1, the
                        // scan is skipped.
                        if (m_FullTrack == -1)
                        {
                            foreach (TleTagSelection selectedTime in m_controller.TleModeManager.SelectedGPITags)
                            {
                                if (mixedBlock == null)
                                {
                                    mixedBlock = selectedTime.block;
                                }
                                else
                                {
                                    if (selectedTime.block != mixedBlock || mixedBlock.Is100PC() == false)
                                    {
                                        mixGPITagsInBlocks = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // A mixed selection leaves m_Action at None, so the step below is skipped
                        // and the press has no effect.
                        if (mixGPITagsInBlocks == false)
                        {
                            // The start position comes from the first selected tag: its block's
                            // TCIn plus the tag's Offset, cast to int, converted with that block's
                            // TC2IRQ into a TimeCode in the timeline's format.
                            TimeCode tc = new TimeCode(m_model.TimeLine.Format);                            
                            TleTagSelection selectedTag = m_controller.TleModeManager.SelectedGPITags[0];
                            if (mixedBlock == null)
                                mixedBlock = selectedTag.block;
                            tc.SetIRQ(selectedTag.block.TC2IRQ(selectedTag.block.TCIn + (int)selectedTag.tag.Offset));
                            m_ActionObject = new TleActionObject(mixedBlock);
                            // The action list holds only the anchor block. The selected tags
                            // travel with it through TimelineTags.
                            m_ActionObject.ActionObjectList = TleUtil.ToList(new TleBlock[] { mixedBlock });
                            m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionObjectList.Count];
                            m_ActionObject.ActionMagnet = new bool[m_ActionObject.ActionObjectList.Count];                            
                            m_ActionObject.CurrentTC = tc;
                            m_ActionObject.OffsetIRQ = (TimeCode)tc.Clone();
                            m_ActionObject.TimelineTags = TleUtil.ToList(m_controller.TleModeManager.SelectedGPITags);
                            m_Action = TleAction.MoveGPITag;
                        }
                    }

                    if (m_Action == TleAction.MoveGPITag)
                    {
                        // Each press moves the tag position by two units per frame from the last
                        // one, on the anchor block's track.
                        TimeCode newTC = m_ActionObject.CurrentTC + (_frames * 2);
                        DoSetCurrentTC(newTC, m_ActionObject.ActionObjectList[0].Track, true);
                        DisplayEffectsWithTempo();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves the now line by _frames in the direction given by _next, but only when the zoom
        /// reports both end points. It clears m_MouseDown first and touches neither the keyboard
        /// timer nor m_Action. The timecode SetNowLineAtFrames returns through mouseTC is not used.
        /// </summary>
        public void PerformMoveNLByShortcut(bool _next, int _frames)
        {
            TimeCode zoomMin;
            TimeCode zoomMax;
            TimeCode mouseTC = null;
            try
            {
                m_MouseDown = false;
                m_TleZoom.GetZoomPoints(out zoomMin, out zoomMax);
                if (zoomMin != null && zoomMax != null)
                {
                    SetNowLineAtFrames(_next,_frames,out mouseTC);
                    RedrawTimeLineAndTracks();
                    Render();
                }                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves the selected transitions to the previous or next cut while keeping several tracks
        /// aligned. It gathers the selected transitions whose BRight is on an active track and
        /// clears the selection. It then keeps moving one of them with GetNearestTransition until
        /// all share one BRight.IRQIn. Finally it reselects them, reloads elements and redraws.
        /// </summary>
        public void PerformSelectTransitionByShortcut(NearestTransitionType _type)
        {
            try
            {
                ResetKeyboardTimer();

                List<TleTransition> transitionList = new List<TleTransition>();

                if (m_controller.TleModeManager.IsEditMode == false &&
                    m_controller.TleModeManager.IsReplaceMode == false)
                {
                    // Transitions whose BRight is on an inactive track are dropped. A non-null
                    // transition without a BRight logs an error and returns before the selection
                    // is cleared.
                    foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
                    {
                        if (transition != null)
                        {
                            if (transition.BRight != null)
                            {
                                if (m_model.TimeLine.TrackList[transition.BRight.Track].Active == true)
                                    transitionList.Add(transition);
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, "transition blocks null");
                                RedrawTimeLineAndTracks();
                                Render();
                                return;
                            }
                        }
                    }

                    // From here the selection is rebuilt from transitionList. If that list is
                    // empty, the loop below returns with nothing selected.
                    m_controller.TleModeManager.ClearSelectedTransitions();

                    bool next;

                    // Each round moves one transition. Example with TTNext: cuts at 100 on track 1
                    // and 200 on track 2. Round one moves the 100 cut to track 1's next cut. If
                    // that is 200, all match and the loop ends. If it is 300, the list is {300,
                    // 200}, and round two moves the 200 cut to track 2's next cut.
                    do
                    {
                        TleTransition transitionToChange = null;

                        foreach (TleTransition transition in transitionList)
                        {
                            if (transition != null)
                            {
                                if (transitionToChange == null)
                                {
                                    transitionToChange = transition;
                                }
                                else if (_type == NearestTransitionType.TTPrevious)
                                {
                                    if (transition.BRight.IRQIn > transitionToChange.BRight.IRQIn)
                                        transitionToChange = transition;
                                }
                                else
                                {
                                    if (transition.BRight.IRQIn < transitionToChange.BRight.IRQIn)
                                        transitionToChange = transition;
                                }
                            }
                        }

                        if (transitionToChange == null)
                        {
                            RedrawTimeLineAndTracks();
                            Render();
                            return;
                        }

                        // At a track end nothing changes: a next step from a last block, or a
                        // previous step from a transition without BLeft. Setting next and
                        // continuing jumps to the loop test, which ends the loop with the list as
                        // it stands.
                        if (transitionToChange.BRight.IsLastBC && NearestTransitionType.TTNext == _type ||
                        (transitionToChange.BLeft == null && NearestTransitionType.TTPrevious == _type))
                        {
                            next = true;
                            continue;
                        }

                        // The nearest transition in the _type direction on the same track, for the
                        // current TrimMode, replaces the old one in the list.
                        TleTransition newNearestTransition = m_model.GetNearestTransition(transitionToChange.BRight.IRQIn, transitionToChange.BRight.Track, _type, m_controller.TleModeManager.TrimMode, false);
                        transitionList.Remove(transitionToChange);
                        transitionList.Add(newNearestTransition);

                        // next becomes false as soon as any BRight.IRQIn differs from the first
                        // one, which forces another round.
                        TimeCode minIRQIn = null;
                        next = true;
                        for (int i = 0; i < transitionList.Count; i++)
                        {
                            if (minIRQIn == null)
                            {
                                minIRQIn = transitionList[i].BRight.IRQIn;
                            }
                            else if (transitionList[i].BRight.IRQIn != minIRQIn)
                            {
                                next = false;
                                break;
                            }
                        }
                    } while (next == false);

                    // Null entries are skipped when reselecting.
                    for (int i = 0; i < transitionList.Count; i++)
                    {
                        if(transitionList[i] != null)
                            m_controller.TleModeManager.SelectTransition(transitionList[i]);
                    }

                    // Reloads elements for the new selection before the redraw.
                    m_controller.PerformElemLoad();

                    RedrawTimeLineAndTracks();
                    Render();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Zooms to the level GetClosestZoom picks for the span between the timeline's extreme
        /// points, then scrolls to the start. A return of -1 leaves the zoom unchanged, but the
        /// scroll still resets.
        /// </summary>
        internal void FitIntoView()
        {
            try
            {
                TimeCode minPoint;
                TimeCode maxPoint;
                m_model.TimeLine.GetExtremePoints(false, out minPoint, out maxPoint);

                TimeCode duration = TimeCode.SubTimeCode(maxPoint, minPoint);
                int zoomLevel = m_TleZoom.GetClosestZoom(duration, true);
                if (zoomLevel != -1)
                {
                    SetZoomLevel(zoomLevel);
                }

                hScrollBar1.Value = hScrollBar1.Minimum;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears every selected element and redraws each affected track once. Tracks are gathered
        /// before ClearSelectedElements because the selection they come from is empty afterwards.
        /// </summary>
        public void PerformClearSelectedAndRefresh()
        {
            try
            {
                List<int> tracks = new List<int>();

                // When any swap tag is selected, m_FullTrack is redrawn as well.
                if (m_controller.TleModeManager.SelectedSwapTags.Length > 0)
                {
                    RedrawFullTrack(m_FullTrack);
                }

                foreach (TleBlock block in m_controller.TleModeManager.SelectedBlocks)
                {
                    // Each track is added only once, so a track with several selected items is
                    // redrawn a single time.
                    if (tracks.Contains(block.Track) == false)
                        tracks.Add(block.Track);
                }

                foreach (TleTransition trans in m_controller.TleModeManager.SelectedTransitions)
                {
                    // Later checks overwrite earlier ones, so a transition's track comes from
                    // BSlipSlide if present, else BRight, else BLeft.
                    TleBlock auxBlock = null;

                    if (trans.BLeft != null)
                    {
                        auxBlock = trans.BLeft;
                    }

                    if (trans.BRight != null)
                    {
                        auxBlock = trans.BRight;
                    }

                    if (trans.BSlipSlide != null)
                    {
                        auxBlock = trans.BSlipSlide;
                    }

                    if (auxBlock != null && tracks.Contains(auxBlock.Track) == false)
                        tracks.Add(auxBlock.Track);
                }

                m_controller.TleModeManager.ClearSelectedElements();

                foreach (int track in tracks)
                {
                    RedrawTrack(track);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the block selection with the blocks on one side of the now line. With _from
        /// true, the range runs from NowLineTC to the last point. Otherwise it runs from the first
        /// point to NowLineTC.
        /// </summary>
        public void SelectFromNowLine(bool _from)
        {
            try
            {                
                m_controller.TleModeManager.ClearSelectedBlocks();

                TimeCode minPoint;
                TimeCode maxPoint;
                m_model.TimeLine.GetExtremePoints(out minPoint, out maxPoint);

                TimeCode min = minPoint;
                TimeCode max = maxPoint;

                if (_from == true)
                {
                    min = m_model.TimeLine.NowLineTC;
                }
                else
                {
                    max = m_model.TimeLine.NowLineTC;
                }
 
                // Same call as in SelectAll, except that the last argument is true here.
                m_controller.TleModeManager.SelectBlock(m_model.TimeLine.GetBlocksBetweenPoints(min, max, true, true, false, true));

                RedrawTimeLineAndTracks();
                Render();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the block selection with every block between the timeline's extreme points,
        /// then redraws.
        /// </summary>
        public void SelectAll()
        {
            try
            {
                m_controller.TleModeManager.ClearSelectedBlocks();

                TimeCode minPoint;
                TimeCode maxPoint;
                m_model.TimeLine.GetExtremePoints(out minPoint, out maxPoint);

                TimeCode min = minPoint;
                TimeCode max = maxPoint;
                
                
                // Uses the same flags as SelectAllBetweenMarks, so only the range differs between
                // them.
                m_controller.TleModeManager.SelectBlock(m_model.TimeLine.GetBlocksBetweenPoints(min, max, true, true, false, false));

                RedrawTimeLineAndTracks();
                Render();

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the block selection with the blocks between the MarkINTC and MarkOUTTC
        /// timecodes, then redraws.
        /// </summary>
        public void SelectAllBetweenMarks()
        {
            try
            {
                m_controller.TleModeManager.ClearSelectedBlocks();            

                TimeCode min = m_model.TimeLine.MarkINTC;
                TimeCode max = m_model.TimeLine.MarkOUTTC;

                m_controller.TleModeManager.SelectBlock(m_model.TimeLine.GetBlocksBetweenPoints(min, max, true, true, false, false));

                RedrawTimeLineAndTracks();
                Render();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
	}
}
