/*
 * Routes events from a ShuttlePro jog/shuttle controller to either the clip player or the timeline
 * editor, depending on which view TimeLineController reports as active. Most handlers check their
 * gates in the same order. They bail out while the timeline engine is in replace mode, then pick
 * the active view, then skip timeline work when linked to E2A and E2A mode is on. Only then do
 * they call the timeline engine, a player controller, or a base-class overload that is handed the
 * right player. Player-view actions go to the second player controller and timeline transport to
 * the first, while the LinkedToE2ADiff flag moves play and pause onto a third controller held by
 * TimeLineController.
 */
using System;

using PlayerControler;
using ShuttlePro;

using TleTransitionMode = TleDataClasses.TleTransitionMode;
using TimeLineEngine = TimeLine_Engine;
using TorbetorCommon = RenlaNix;

namespace TimeLine
{
    /// <summary>
    /// Overrides the per-event virtual handlers of ShuttlePro.ShuttleProCommand; any event handler
    /// not overridden here keeps the base class behaviour, and several overrides call back into
    /// base overloads that take a player controller.
    /// </summary>
    public class ShuttleProCommandTimeLine : ShuttlePro.ShuttleProCommand
    {       

        /// <summary>
        /// Cast to int and passed as the first argument of every AddLog and AddException call in
        /// this class, so all log output from these handlers shares this one value; changing it
        /// moves every line at once.
        /// </summary>
        byte m_LogType = 89;

        /// <summary>
        /// Shared by every handler: it supplies the view state (isPlayerActive, isTimeLineActive),
        /// the replace and E2A state, the TLE engine controller and a third player controller. The
        /// constructor dereferences it immediately, so a null argument throws there rather than
        /// later in a handler.
        /// </summary>
        TimeLineController m_TimeLineController;
        /// <summary>
        /// Timeline-side player: in the timeline view, rewind, fast forward, jog jumps,
        /// centred-shuttle play and numbered shuttle positions all act on this controller.
        /// </summary>
        CPlayerControler m_playerControler1;
        /// <summary>
        /// Player-side controller: clip and train navigation, cue, mark, step, live, save-clip and
        /// all player-view transport act on this controller.
        /// </summary>
        CPlayerControler m_playerControler2;
        

        /// <summary>
        /// False unless set from outside; nothing in this class assigns it. When true,
        /// timeline-view handlers return early while IsE2AMode() holds, and play/pause in the
        /// timeline view go to PlayerControler3 instead of TimeLineController.
        /// </summary>
        bool m_LinkedToE2ADiff = false;
        public bool LinkedToE2ADiff
        {
            get { return m_LinkedToE2ADiff;   }
            set { m_LinkedToE2ADiff = value; }
        }
        

        /// <summary>
        /// The two player arguments are only forwarded to the base constructor; the fields the
        /// overrides use are read from _TimeLineController instead, so the handlers here act on
        /// whatever controllers the timeline controller holds at construction time.
        /// </summary>
        public ShuttleProCommandTimeLine(CPlayerControler _PlayerControler, TimeLineController _TimeLineController, CPlayerControler _PlayerControler2)
            : base(_PlayerControler, _PlayerControler2)
        {
            m_TimeLineController = _TimeLineController;
            // Read once here; if TimeLineController later returns different objects from
            // PlayerControler or PlayerControler2, these fields still hold the instances captured
            // now.
            m_playerControler1 = _TimeLineController.PlayerControler;
            m_playerControler2 = _TimeLineController.PlayerControler2;
        }

        /// <summary>
        /// 
        /// D*
        /// 
        /// </summary>
        
        // 2 Previous Train or edit	
        public override void EVENT_BUTTON_2_Pressed()
        {
            // Button 2 goes to the previous train or clip in the player view and to the previous
            // transition in the timeline view; with neither view active nothing happens.
            try
            {
                // Replace mode blocks this button completely, before any view check, so navigation
                // cannot move the timeline while a replace is in progress.
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isPlayerActive())
                {
                    // A loaded train is stepped backwards live; without one, the previous ganged
                    // clip is loaded instead. The player branch has no E2A guard, because that
                    // guard only protects the timeline.
                    if (m_playerControler2.IsTrainLoaded)
                        m_playerControler2.LiveOnPreviousTrain();
                    else
                        m_playerControler2.LoadPreviousGangedClip();
                }
                else
                    if (m_TimeLineController.View.isTimeLineActive())
                    {
                        // E2A guard: when linked to E2A and the controller is in E2A mode,
                        // timeline navigation is left to the E2A side and the press is dropped.
                        if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                            return;

                        m_TimeLineController.TLEController.GotoPrevTransition();
                    }
            }
            catch (Exception e)
            {
                // Logged and swallowed so an exception from the timeline or player code never
                // propagates back to whatever raised the device event; the same pattern closes
                // every handler below.
                Log.CLog.Log.AddException((int)m_LogType, e);

            }
        }

        // 3 Next Train or edit
        public override void EVENT_BUTTON_3_Pressed()
        {
            // Button 3 mirrors button 2 with next instead of previous, using the same gate order:
            // replace mode, then view, then the E2A guard for the timeline only.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isPlayerActive())
                {
                    // Same choice as the previous-button case: live on the next train when one is
                    // loaded, otherwise load the next ganged clip.
                    if (m_playerControler2.IsTrainLoaded)
                        m_playerControler2.LiveOnNextTrain();
                    else
                        m_playerControler2.LoadNextGangedClip();
                }
                else
                    if (m_TimeLineController.View.isTimeLineActive())
                    {
                        if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                            return;

                        m_TimeLineController.TLEController.GotoNextTransition();
                    }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 4 Preview in PGM
        public override void EVENT_BUTTON_4_Pressed()
        {
            // Button 4 shows the player clip in PGM through the base handler, or performs a match
            // frame from the timeline.
            try
            {
                // Unlike buttons 2 and 3, the replace-mode rejection is logged before returning.
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_4_Pressed in replaceMode");
                    return;
                }

                if (m_TimeLineController.View.isPlayerActive())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_4_Pressed in Player => base");
                    // Uses the base overload that takes a player, handing it the player-side
                    // controller rather than the timeline one.
                    base.EVENT_BUTTON_4_Pressed(m_playerControler2);
                }
                else
                {
                    // This else branch covers any state where the player view is not active,
                    // without testing isTimeLineActive. Match frame is therefore attempted
                    // whenever the player view is inactive and the E2A guard does not apply.
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_4_Pressed in Timeline => Match Frame");
                    m_TimeLineController.TLEController.PerformMatchFrame();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        /// <summary>
        /// 
        /// S*
        /// 
        /// </summary>
        
        // SP Camera to play
        public override void EVENT_SELECT_TRAIN_Pressed(CTrainInfo _TrainInfo)
        {
            // Select-train event: it has no replace-mode or view check and acts only when a train
            // is given and the player-side controller is linked to PGM.
            try
            {
                // The null test comes first, so the && short-circuits and IsLinkedToPGM is not
                // read for a null train. Live then receives the camera converted to a string
                // together with the serial number.
                if (_TrainInfo != null &&
                    m_playerControler2.IsLinkedToPGM == true)
                    m_playerControler2.Live(_TrainInfo.Camera.ToString(), _TrainInfo.SerialNum);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }
        
        // 5 Play
        public override void EVENT_BUTTON_5_Pressed()
        {
            // Button 5 starts play. In the timeline this happens only in edit mode; in the player
            // view it is unconditional. Both routes use the same argument, 100.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                // Timeline play needs edit mode. When the timeline is active but not in edit mode,
                // the else-if tests the player view, so play reaches the player only if that view
                // also reports active.
                if (m_TimeLineController.View.isTimeLineActive()
                    && m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                {
                    // Linked mode plays PlayerControler3 and bails out only when E2A mode and the
                    // locked panel both hold, which is looser than the other handlers. For
                    // example, with E2A mode on and the panel unlocked, PlayerControler3.Play(100)
                    // still runs.
                    if (m_LinkedToE2ADiff == true)
                    {
                        if (m_TimeLineController.IsE2AMode() && m_TimeLineController.IsE2APanelLocked())
                            return;

                        m_TimeLineController.PlayerControler3.Play(100);
                    }
                    else
                        m_TimeLineController.Play(100);
                }
                else
                    if (m_TimeLineController.View.isPlayerActive())
                {
                    m_playerControler2.Play(100);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 6 Pause
        public override void EVENT_BUTTON_6_Pressed()
        {
            // Button 6 pauses, with the same routing as button 5: edit-mode timeline, then the
            // linked or unlinked controller, then the player view.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isTimeLineActive()
                    && m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                {
                    if (m_LinkedToE2ADiff == true)
                    {
                        // Same locked-panel rule as play, so pausing in linked E2A mode is refused
                        // only while the panel is locked.
                        if (m_TimeLineController.IsE2AMode() && m_TimeLineController.IsE2APanelLocked())
                            return;

                        m_TimeLineController.PlayerControler3.Pause();
                    }
                    else
                        m_TimeLineController.Pause();
                }
                // A plain if rather than else-if: after the timeline branch the player view is
                // checked again, so if both views report active both are paused. A return from the
                // E2A lock test above exits before this line is reached.
                if (m_TimeLineController.View.isPlayerActive())
                {
                    m_playerControler2.Pause();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 7 Rewind
        public override void EVENT_BUTTON_7_Pressed()
        {
            // Button 7 rewinds: the player view rewinds the player-side controller, and the
            // timeline view rewinds the timeline's own player.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isPlayerActive())
                {
                    m_playerControler2.FastRewind();
                }
                else
                    if (m_TimeLineController.View.isTimeLineActive())
                    {
                        // Only the timeline branch carries the E2A guard. Rewind has no edit-mode
                        // requirement, so it also works on the timeline outside edit mode.
                        if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                            return;

                        m_playerControler1.FastRewind();
                    }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 8 FastFWD
        public override void EVENT_BUTTON_8_Pressed()
        {
            // Button 8 fast-forwards, the exact mirror of button 7 including the E2A guard on the
            // timeline side only.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isPlayerActive())
                {
                    m_playerControler2.FastForward();
                }
                else
                    if (m_TimeLineController.View.isTimeLineActive())
                    {
                        if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                            return;

                        m_playerControler1.FastForward();
                    }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        /// <summary>
        /// 
        /// J*
        /// 
        /// </summary>
        
        // JOG Forward
        public override void EVENT_JOG_FORWARD_Pressed()
        {
            // Jog forward: in train selection it defers to the base; in the timeline it jumps or
            // trims; in the player view it steps.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                // TrainSelectViewIsActive is inherited from the base class. While it is set, the
                // jog moves that selection through the base handler and the view routing below is
                // skipped.
                if (TrainSelectViewIsActive == true)
                {
                    base.EVENT_JOG_FORWARD_Pressed();
                }
                else
                {
                    if (m_TimeLineController.View.isTimeLineActive())
                    {
                        if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                            return;

                        // In edit mode the jog jumps the timeline player by 2. Outside edit mode
                        // the same jog becomes a trim-out shortcut, with the TrimSide value cast
                        // to int for PerformTrimByShortcut.
                        if(m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                            m_playerControler1.DoJump(2);
                        else
                            m_TimeLineController.TLEController.PerformTrimByShortcut((int)TimeLine.TimeLineController.TrimSide.TRIM_OUT);
                    }
                    // This is an independent if, so it is also reached after the timeline branch
                    // when both views are active. An E2A return above exits before it.
                    if (m_TimeLineController.View.isPlayerActive())
                    {
                        m_playerControler2.DoStep(1);
                    }
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // JOG Reward
        public override void EVENT_JOG_REWARD_Pressed()
        {
            // Jog reverse mirrors jog forward: a jump of -2 in edit mode, a trim-in shortcut
            // outside it, and a step of -1 in the player view.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (TrainSelectViewIsActive == true)
                {
                    base.EVENT_JOG_REWARD_Pressed();
                }
                else
                {
                    if (m_TimeLineController.View.isTimeLineActive())
                    {
                        if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                            return;

                        // Edit mode jumps backwards. Otherwise the trim side is TRIM_IN, the
                        // opposite side from jog forward's TRIM_OUT.
                        if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                            m_playerControler1.DoJump(-2);
                        else
                            m_TimeLineController.TLEController.PerformTrimByShortcut((int)TimeLine.TimeLineController.TrimSide.TRIM_IN);
                    }
                    if (m_TimeLineController.View.isPlayerActive())
                    {
                        m_playerControler2.DoStep(-1);
                    }
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        /// <summary>
        /// 
        /// Shuttle*
        /// 
        /// </summary>
        
        // shuttle center to play normal
        public override void EVENT_SHUTTLE_CENTERED_Pressed()
        {
            // Shuttle centred: the timeline player is played with 0, and the player view goes
            // through the base centred handler.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    // The centred position acts on the timeline player whatever the edit mode,
                    // unlike the numbered shuttle positions below, which only act in edit mode.
                    m_playerControler1.Play(0);
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    // This check is not chained to the timeline branch, so if both views report
                    // active, each gets its own centred action.
                    base.EVENT_SHUTTLE_CENTERED_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to FWD play 1
        public override void EVENT_SHUTTLE_FORWARD_1_Pressed()
        {
            // Shuttle forward 1 sets the pattern for all fourteen numbered shuttle positions,
            // forward and reverse 1 to 7. They differ only in which base overload receives the
            // player.
            try
            {
                // In replace mode the shuttle does not simply return: focus is handed back to the
                // TLE controller first, so shuttle movement during a replace keeps keyboard focus
                // on the timeline.
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    // Outside edit mode the shuttle does nothing on the timeline. There is no trim
                    // fallback here, unlike the jog handlers.
                    if(m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_FORWARD_1_Pressed(m_playerControler1);
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    // The player view uses the same base overload with the player-side controller;
                    // this if is independent of the timeline branch above.
                    base.EVENT_SHUTTLE_FORWARD_1_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to FWD play 2
        public override void EVENT_SHUTTLE_FORWARD_2_Pressed()
        {
            // Forward position 2 uses the routing of position 1 unchanged, with replace-mode
            // focus, the E2A guard, edit-mode gating and the base overload for position 2.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_FORWARD_2_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_FORWARD_2_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to FWD play 3
        public override void EVENT_SHUTTLE_FORWARD_3_Pressed()
        {
            // Forward position 3 follows the same gates and forwards to the base overload for
            // position 3.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_FORWARD_3_Pressed(m_playerControler1);
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_FORWARD_3_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to FWD play 4
        public override void EVENT_SHUTTLE_FORWARD_4_Pressed()
        {
            // Forward position 4 behaves the same way, changing only the base overload that
            // interprets the speed.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_FORWARD_4_Pressed(m_playerControler1);
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_FORWARD_4_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to FWD play 5
        public override void EVENT_SHUTTLE_FORWARD_5_Pressed()
        {
            // Forward position 5 keeps the same replace-mode focus and edit-mode rule as the other
            // positions.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_FORWARD_5_Pressed(m_playerControler1);
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_FORWARD_5_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to FWD play 6
        public override void EVENT_SHUTTLE_FORWARD_6_Pressed()
        {
            // Forward position 6 repeats the pattern with its own base overload.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_FORWARD_6_Pressed(m_playerControler1);
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_FORWARD_6_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to FWD play 7
        public override void EVENT_SHUTTLE_FORWARD_7_Pressed()
        {
            // Forward position 7 is the last forward step, routed like the others.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_FORWARD_7_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_FORWARD_7_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to REWD play 1
        public override void EVENT_SHUTTLE_REWARD_1_Pressed()
        {
            // Reverse position 1 follows the forward pattern, sending the chosen player to the
            // base reverse handler for position 1.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_REWARD_1_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_REWARD_1_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to REWD play 2
        public override void EVENT_SHUTTLE_REWARD_2_Pressed()
        {
            // Reverse position 2 uses the same gates, with the base reverse overload for position
            // 2.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_REWARD_2_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_REWARD_2_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to REWD play 3
        public override void EVENT_SHUTTLE_REWARD_3_Pressed()
        {
            // Reverse position 3 is routed identically to the other reverse positions.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_REWARD_3_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_REWARD_3_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to REWD play 4
        public override void EVENT_SHUTTLE_REWARD_4_Pressed()
        {
            // Reverse position 4 restores timeline focus during replace and needs edit mode for
            // the timeline.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_REWARD_4_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_REWARD_4_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to REWD play 5
        public override void EVENT_SHUTTLE_REWARD_5_Pressed()
        {
            // Reverse position 5 uses the same routing; only the base overload differs.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_REWARD_5_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_REWARD_5_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to REWD play 6
        public override void EVENT_SHUTTLE_REWARD_6_Pressed()
        {
            // Reverse position 6 repeats the reverse pattern.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_REWARD_6_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())
                {
                    base.EVENT_SHUTTLE_REWARD_6_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // Shuttle to REWD play 7
        public override void EVENT_SHUTTLE_REWARD_7_Pressed()
        {
            // Reverse position 7 is the last reverse step, using the same gates as position 1.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    m_TimeLineController.TLEController.setFocus();
                    return;
                }

                if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                        base.EVENT_SHUTTLE_REWARD_7_Pressed(m_playerControler1);        
                }
                if (m_TimeLineController.View.isPlayerActive())                
                {
                    base.EVENT_SHUTTLE_REWARD_7_Pressed(m_playerControler2);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 11 CTRL1 With Spring (0) cueIn 
        public override void EVENT_CTRL_BUTTON_10_Pressed()
        {
            // CTRL button 10 cues in on the player side only. There is no replace-mode check, so
            // it runs during a replace as long as the player view is active.
            try
            {
                if (m_TimeLineController.View.isPlayerActive())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_CTRL_BUTTON_10_Pressed in Player => CueIn");
                    m_playerControler2.CueIn();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 12 CTRL2 With Spring (0) cueOut
        public override void EVENT_CTRL_BUTTON_11_Pressed()
        {
            // CTRL button 11 cues out, player side only, also without a replace-mode check.
            try
            {
                if (m_TimeLineController.View.isPlayerActive())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_CTRL_BUTTON_11_Pressed in Player => CueOut");
                    m_playerControler2.CueOut();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 13 Start/Stop Replace
        public override void EVENT_BUTTON_9_Pressed()
        {
            // Button 9 starts or stops a replace. It has no top-level replace-mode return, because
            // it is the button that has to act while a replace is running.
            try
            {
                if (m_TimeLineController.View.isPlayerActive())
                {
                    // In the player view, replace mode only logs and returns. Otherwise the press
                    // puts the player-side controller live.
                    if (m_TimeLineController.TLEController.IsReplaceMode())
                    {
                        Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_9_Pressed in Player & replaceMode");
                        return;
                    }

                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_9_Pressed in Player => Live");
                    m_playerControler2.Live();
                }
                else if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    // Both replace flags are logged before the choice is made, so the log shows
                    // which one caused a start or a stop.
                    Log.CLog.Log.AddLog((int)m_LogType, "m_TimeLineController.TLEController.IsReplaceMode():" + m_TimeLineController.TLEController.IsReplaceMode());
                    Log.CLog.Log.AddLog((int)m_LogType, "m_TimeLineController.IsReplacing():" + m_TimeLineController.IsReplacing());
                    // A replace starts only when neither the engine's replace mode nor the
                    // controller's replacing flag is set; either one being true leads to
                    // cancel-or-stop. For example, with IsReplaceMode false and IsReplacing true,
                    // checkCancelOrStopReplace runs.
                    if (m_TimeLineController.TLEController.IsReplaceMode() == false && m_TimeLineController.IsReplacing() == false)
                    {
                        Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_9_Pressed in Timeline => Start Replace");
                        m_TimeLineController.TLEController.PerformReplace();
                        // Focus is returned to the TLE controller after starting and also after
                        // stopping, so later key input reaches the timeline.
                        m_TimeLineController.TLEController.setFocus();
                    }
                    else
                    {
                        Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_9_Pressed in Timeline => Stop Replace");
                        m_TimeLineController.checkCancelOrStopReplace();
                        m_TimeLineController.TLEController.setFocus();                        
                    }
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 10 I Hold	
        public override void EVENT_BUTTON_10_Pressed()
        {
            // Button 10 sets a mark-in on the player-side controller, or on the timeline engine in
            // edit mode.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_10_Pressed in replaceMode");
                    return;
                }

                if (m_TimeLineController.View.isPlayerActive())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_10_Pressed - Player => Live");
                    m_playerControler2.MarkIn();
                }
                else if (m_TimeLineController.View.isTimeLineActive()
                         && m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                {
                    // The timeline mark-in needs edit mode and is also subject to the E2A guard;
                    // the player branch has neither condition.
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_10_Pressed - Timeline => Markin");
                    m_TimeLineController.TLEController.MarkIn();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 11 O
        public override void EVENT_BUTTON_11_Pressed()
        {
            // Button 11 sets a mark-out, with the same gates as mark-in.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_11_Pressed in replaceMode");
                    return;
                }

                if (m_TimeLineController.View.isPlayerActive())
                {
                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_11_Pressed Player => MarkOut");
                    m_playerControler2.MarkOut();
                }
                else if (m_TimeLineController.View.isTimeLineActive()
                         && m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    Log.CLog.Log.AddLog((int)m_LogType, "ShuttleProCommandTimeLine - EVENT_BUTTON_11_Pressed Timeline => MarkOut");
                    m_TimeLineController.TLEController.MarkOut();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 12 U
        public override void EVENT_BUTTON_12_Pressed()
        {
            // Button 12 inserts the player clip into the timeline from the player view, or extends
            // an edit in the timeline's edit mode.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isPlayerActive())
                {
                    m_TimeLineController.Insert();
                }
                else if (m_TimeLineController.View.isTimeLineActive()
                         && m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    // PerformExtend is wrapped in the m_booldel delegate and passed to DoInvoke;
                    // its bool result is not read here.
                    TorbetorCommon.StaticMatrixFunction.DoInvoke(new m_booldel(m_TimeLineController.TLEController.PerformExtend));
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }
        /// <summary>
        /// A private nested delegate type that matches PerformExtend's signature, with no
        /// parameters and a bool return, so the method group can be turned into a delegate instance
        /// for DoInvoke.
        /// </summary>
        delegate bool m_booldel();

        // 13 S
        public override void EVENT_BUTTON_13_Pressed()
        {
            // Button 13 overwrites into the timeline from the player view, or cuts in the
            // timeline's edit mode.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isPlayerActive())
                {
                    m_TimeLineController.Overwrite();
                }
                else if (m_TimeLineController.View.isTimeLineActive()
                         && m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    // The cut is made at the timecode the engine reports for the now line, read at
                    // the moment of the press.
                    m_TimeLineController.TLEController.PerformCutAtTC(m_TimeLineController.TLEController.GetNowLineTC());                    
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 14 Switch Player / TL / E2A
        public override void EVENT_BUTTON_14_Pressed()
        {
            // Button 14 switches between player and timeline. Both branches call
            // ActivatePlayerTimeLine, but only the timeline branch is subject to the E2A guard,
            // and with neither view active nothing happens.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                    return;

                if (m_TimeLineController.View.isPlayerActive())
                {
                    m_TimeLineController.View.ActivatePlayerTimeLine();
                }
                else
                    if (m_TimeLineController.View.isTimeLineActive())
                    {
                        if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                            return;

                        m_TimeLineController.View.ActivatePlayerTimeLine();
                    }
                    
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }
        }

        // 15 Trim In/Out ou Save new Clip
        public override void EVENT_BUTTON_15_Pressed()
        {
            // Button 15 saves a new clip in the player view, or toggles trim in the timeline view.
            try
            {
                if (m_TimeLineController.TLEController.IsReplaceMode())
                {
                    return;
                }

                if (m_TimeLineController.View.isPlayerActive())
                {
                    // SaveNewClip is wrapped in a DelegateDo delegate and run through DoInvoke
                    // rather than called directly.
                    TorbetorCommon.StaticMatrixFunction.DoInvoke(new TorbetorCommon.CCShowDelegate.DelegateDo(m_playerControler2.SaveNewClip));
                }
                else if (m_TimeLineController.View.isTimeLineActive())
                {
                    if (m_LinkedToE2ADiff == true && m_TimeLineController.IsE2AMode())
                        return;

                    // This acts as a toggle. In edit mode it enters trim; otherwise it leaves trim
                    // and restores the normal OSD. The jog handlers use the same edit-mode test to
                    // choose between jumping and trimming.
                    if (m_TimeLineController.TLEController.TleModeManager.IsEditMode)
                    {
                        // The in-trim/out-trim transition mode is set first, then trim is entered
                        // at the current now-line timecode, and the OSD display is switched last,
                        // after the engine state has changed.
                        m_TimeLineController.TLEController.TleModeManager.SetTrimMode(TleTransitionMode.TLE_TRANSITION_IN_TRIM_OUT);
                        m_TimeLineController.TLEController.EnterTrimMode(m_TimeLineController.TLEController.GetNowLineTC());

                        m_TimeLineController.OSDChangeMode(TimeLineObjects.TimeLineConstants.OSDDisplayMode.NORMAL_TRIM_IN_OUT);
                    }
                    else
                    {
                        m_TimeLineController.TLEController.LeaveTrimMode();

                        m_TimeLineController.OSDChangeMode(TimeLineObjects.TimeLineConstants.OSDDisplayMode.NORMAL);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException((int)m_LogType, e);
            }


        }

    }
}
