/*
 * Switches the wheel of a RemoteB device between shuttle, jog, fast jog and temporary jog, leaves
 * browse mode, and routes the wheel controller's events. The mode methods share
 * m_CurrentWheelMode, m_oldWheelMode and the soft-lock and browsing flags. To find which key's LED
 * to change, they look up actions in m_ActionsDico (and, for browse, m_ShiftActionsDico). Each
 * switch records the mode and sends LED and wheel-mode commands to m_RemoteBController.
 * m_WheelController_DoCommand later reads the recorded mode to choose how each wheel movement is
 * handled. Every method logs exceptions through Log.CLog and swallows them.
 */
using System;
using System.Collections.Generic;
using System.Timers;

using Log.CLog;
using PlayerControler;
using RemoteController;
using MonitoringManager;
using IpdInterfaces;
using RenlaNix;
using WheelController;

namespace RemoteBInterface
{
    public partial class CRemoteB : IRemoteConfig, PlayerControler.IChannelView, IMonitorable, IChildForm
    {
        #region Private Methods
        /// <summary>
        /// Active le shuttle
        /// </summary>
        /// <param name="_key"></param>
        private void ActiveShuttle(RemoteKey _key)
        {
            // Switches to shuttle. It releases a soft brake if one is set, records the mode and
            // clears the get-in and get-out LEDs. It then lights the pressed key green and sends
            // shuttle mode with a start position taken from the player's current speed.
            RemoteKey _GetInKey = RemoteKey.REMOTE_KEY_INVALID;
            RemoteKey _OutKey = RemoteKey.REMOTE_KEY_INVALID;
            Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> _ActionsDico = null;


            try
            {
                // The flag is cleared together with the release command, so a later call with no
                // soft lock sends no brake command.
                if (m_SoftLockActif)
                {
                    m_SoftLockActif = false;
                    m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.WHEEL_BRAKE_RELEASED));
                }
                    // Written before any command is sent. If a send below throws, the catch logs
                    // it and this value stays as shuttle.
                    m_CurrentWheelMode = WheelMode.WHEEL_MODE_SHUTTLE;
                    _GetInKey = _OutKey = RemoteKey.REMOTE_KEY_INVALID;
                    _ActionsDico = m_ActionsDico;
                    // Looks for the keys bound to the get-in and get-out actions and stops once
                    // both are known. If an action is bound to several keys, the last one seen
                    // before the loop stops is kept.
                    foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> _kp in _ActionsDico)
                    {
                        if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetInPoint)
                        {
                            _GetInKey = _kp.Key;
                        }
                        if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetOutPoint)
                        {
                            _OutKey = _kp.Key;
                        }

                        if (_GetInKey != RemoteKey.REMOTE_KEY_INVALID && _OutKey != RemoteKey.REMOTE_KEY_INVALID)
                            break;
                    }

                    // The point LEDs are sent colour 0 with blinking off only when both actions
                    // are bound; with just one bound, neither LED is touched.
                    if (_GetInKey != RemoteKey.REMOTE_KEY_INVALID && _OutKey != RemoteKey.REMOTE_KEY_INVALID)
                    {
                        m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                        m_RemoteBController.SendCommand(new SetLed(_OutKey, 0, LedBlink.LED_BLINK_OFF));
                        m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                    }

                    m_RemoteBController.SendCommand(new SetLed(_key, LedColor.LED_COLOR_GREEN, LedBlink.LED_BLINK_OFF));
                    // The wheel controller turns the player's SpeedN and SpeedD into the position
                    // sent with the mode; SpeedD is cast to ushort for that call.
                    m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEEL_MODE_SHUTTLE,
                        m_WheelController.getShuttlePosition(m_PlayerControler.SpeedN, (ushort)m_PlayerControler.SpeedD)));
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        } // ActiveShuttle

        /// <summary>
        /// Active le jog
        /// </summary>
        /// <param name="_key"></param>
        private void ActiveJog(RemoteKey _key)
        {
            // Switches to plain jog. Unlike ActiveShuttle, the mode field is written after the
            // device commands, so a send that throws leaves the previous mode recorded.
            RemoteKey _GetInKey = RemoteKey.REMOTE_KEY_INVALID;
            RemoteKey _OutKey = RemoteKey.REMOTE_KEY_INVALID;
            Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> _ActionsDico = null;

            try
            {
                // Without a soft lock, m_NeedBreakWheel is set for other code to read; with a soft
                // lock already active, the flag is left as it is.
                if (!m_SoftLockActif)
                {
                    m_NeedBreakWheel = true;
                }

                _GetInKey = _OutKey = RemoteKey.REMOTE_KEY_INVALID;
                _ActionsDico = m_ActionsDico;
                // Same lookup as in ActiveShuttle: both point LEDs are cleared, or neither.
                foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> _kp in _ActionsDico)
                {
                    if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetInPoint)
                    {
                        _GetInKey = _kp.Key;
                    }
                    if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetOutPoint)
                    {
                        _OutKey = _kp.Key;
                    }

                    if (_OutKey != RemoteKey.REMOTE_KEY_INVALID && _GetInKey != RemoteKey.REMOTE_KEY_INVALID)
                        break;
                }

                if (_GetInKey != RemoteKey.REMOTE_KEY_INVALID && _OutKey != RemoteKey.REMOTE_KEY_INVALID)
                {
                    m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                    m_RemoteBController.SendCommand(new SetLed(_OutKey, 0, LedBlink.LED_BLINK_OFF));
                    m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                }

                m_RemoteBController.SendCommand(new SetLed(_key, LedColor.LED_COLOR_GREEN, LedBlink.LED_BLINK_OFF));
                // Jog mode is sent with a position of 0.
                m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEEL_MODE_JOG, 0));

                m_CurrentWheelMode = WheelMode.WHEEL_MODE_JOG;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        } // ActiveJog

        /// <summary>
        /// Active le fastjog
        /// </summary>
        /// <param name="_key"></param>
        private void ActiveFastJog(RemoteKey _key)
        {
            RemoteKey _GetInKey = RemoteKey.REMOTE_KEY_INVALID;
            RemoteKey _OutKey = RemoteKey.REMOTE_KEY_INVALID;
            Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> _ActionsDico = null;

            try
            {
                // Works as a toggle on m_CurrentWheelMode. The first press enters fast jog and
                // makes the key blink green; a press while in fast jog goes back to jog with a
                // steady green LED.
                if (m_CurrentWheelMode != WheelMode.WHEEL_MODE_FAST_JOG)
                {
                    m_CurrentWheelMode = WheelMode.WHEEL_MODE_FAST_JOG;
                    m_RemoteBController.SendCommand(new SetLed(_key, LedColor.LED_COLOR_GREEN, LedBlink.LED_BLINK_BLINKNUM));
                    // The device is sent plain jog mode in both branches. Fast jog lives only in
                    // m_CurrentWheelMode and the blinking LED, and m_WheelController_DoCommand
                    // handles it the same way as jog.
                    m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEEL_MODE_JOG, 0));

                    _GetInKey = _OutKey = RemoteKey.REMOTE_KEY_INVALID;
                    _ActionsDico = m_ActionsDico;
                    foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> _kp in _ActionsDico)
                    {
                        if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetInPoint)
                        {
                            _GetInKey = _kp.Key;
                        }
                        if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetOutPoint)
                        {
                            _OutKey = _kp.Key;
                        }

                        if (_GetInKey != RemoteKey.REMOTE_KEY_INVALID && _OutKey != RemoteKey.REMOTE_KEY_INVALID)
                            break;
                    }

                    if (_GetInKey != RemoteKey.REMOTE_KEY_INVALID && _OutKey != RemoteKey.REMOTE_KEY_INVALID)
                    {
                        m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                        m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                        m_RemoteBController.SendCommand(new SetLed(_OutKey, 0, LedBlink.LED_BLINK_OFF));
                    }
                }
                else if (m_CurrentWheelMode != WheelMode.WHEEL_MODE_JOG) // Desactive le fastjog
                {
                    // This branch runs only when the mode is already fast jog, because the first
                    // test failed, so the jog check always passes. The LED stops blinking and the
                    // mode drops back to jog.
                    m_RemoteBController.SendCommand(new SetLed(_key, LedColor.LED_COLOR_GREEN, LedBlink.LED_BLINK_OFF));
                    m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEEL_MODE_JOG, 0));

                    m_CurrentWheelMode = WheelMode.WHEEL_MODE_JOG;

                    _GetInKey = _OutKey = RemoteKey.REMOTE_KEY_INVALID;
                    _ActionsDico = m_ActionsDico;
                    foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> _kp in _ActionsDico)
                    {
                        if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetInPoint)
                        {
                            _GetInKey = _kp.Key;
                        }
                        if (_kp.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetOutPoint)
                        {
                            _OutKey = _kp.Key;
                        }

                        if (_GetInKey != RemoteKey.REMOTE_KEY_INVALID && _OutKey != RemoteKey.REMOTE_KEY_INVALID)
                            break;
                    }

                    // Only the two point LEDs are cleared here; the pressed key's LED was set to
                    // steady green above.
                    if (_GetInKey != RemoteKey.REMOTE_KEY_INVALID && _OutKey != RemoteKey.REMOTE_KEY_INVALID)
                    {
                        m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                        m_RemoteBController.SendCommand(new SetLed(_OutKey, 0, LedBlink.LED_BLINK_OFF));
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        } // ActiveFastJog

        /// <summary>
        /// Active le Jog temporaire
        /// </summary>
        private void ActiveTemporyJog()
        {
            Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> _ActionsDico = null;
            try
            {
                // Starts a temporary jog unless one is already running. A running one means the
                // current mode is jog and the saved mode is not jog; plain jog (old and current
                // both jog) enters again and saves jog. Example: from shuttle, the first call
                // saves shuttle and sets jog; a second call finds jog with shuttle saved and only
                // turns the key red again.
                if (m_CurrentWheelMode != WheelMode.WHEEL_MODE_JOG || m_oldWheelMode == m_CurrentWheelMode)
                {
                    // Saves the mode to return to. A mode other than these five leaves
                    // m_oldWheelMode unchanged.
                    if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_JOG)
                        m_oldWheelMode = WheelMode.WHEEL_MODE_JOG;
                    else if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_SHUTTLE)
                        m_oldWheelMode = WheelMode.WHEEL_MODE_SHUTTLE;
                    else if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_VARIABLE)
                        m_oldWheelMode = WheelMode.WHEEL_MODE_VARIABLE;
                    else if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_STEP)
                        m_oldWheelMode = WheelMode.WHEEL_MODE_STEP;
                    else if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_FAST_JOG)
                        m_oldWheelMode = WheelMode.WHEEL_MODE_FAST_JOG;

                    m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEEL_MODE_JOG, 0));
                    m_RemoteBController.SendCommand(new SetWheelMode(WheelMode.WHEEL_MODE_JOG, 0));

                    _ActionsDico = m_ActionsDico;
                    Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction>.Enumerator _EDico = _ActionsDico.GetEnumerator();

                    RemoteKey _TemporyJogKey = RemoteKey.REMOTE_KEY_INVALID;
                    RemoteKey _GetInKey = RemoteKey.REMOTE_KEY_INVALID;
                    RemoteKey _GetOutKey = RemoteKey.REMOTE_KEY_INVALID;
                    // Searches for the temporary-jog, get-in and get-out keys together, and
                    // changes LEDs only once all three are found. Then the point LEDs are cleared
                    // and the temporary-jog key turns red. If any of the three is unbound, the
                    // mode still changes but no LED does.
                    while (_EDico.MoveNext())
                    {
                        if (_EDico.Current.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_TemporyJog)
                        {
                            _TemporyJogKey = _EDico.Current.Key;
                        }
                        if (_EDico.Current.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetInPoint)
                        {
                            _GetInKey = _EDico.Current.Key;
                        }
                        if (_EDico.Current.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_GetOutPoint)
                        {
                            _GetOutKey = _EDico.Current.Key;
                        }
                        if (_TemporyJogKey != RemoteKey.REMOTE_KEY_INVALID
                            && _GetInKey != RemoteKey.REMOTE_KEY_INVALID
                            && _GetOutKey != RemoteKey.REMOTE_KEY_INVALID) 
                        {
                            m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                            m_RemoteBController.SendCommand(new SetLed(_GetInKey, 0, LedBlink.LED_BLINK_OFF));
                            m_RemoteBController.SendCommand(new SetLed(_GetOutKey, 0, LedBlink.LED_BLINK_OFF));
                            m_RemoteBController.SendCommand(new SetLed(_TemporyJogKey, LedColor.LED_COLOR_RED, LedBlink.LED_BLINK_OFF));
                            break;
                        }
                    }

                    // Set last, so while m_oldWheelMode holds a mode other than jog, later calls
                    // take the else branch.
                    m_CurrentWheelMode = WheelMode.WHEEL_MODE_JOG;
                }
                else
                {
                    // A temporary jog is already running, so no mode command is sent; only the
                    // first key bound to the temporary-jog action is set red again.
                    _ActionsDico = m_ActionsDico;
                    Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction>.Enumerator _EDico = _ActionsDico.GetEnumerator();

                    while (_EDico.MoveNext())
                    {
                        if (_EDico.Current.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_TemporyJog)
                        {
                            m_RemoteBController.SendCommand(new SetLed(_EDico.Current.Key, LedColor.LED_COLOR_RED, LedBlink.LED_BLINK_OFF));
                            break;
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        } // ActiveTemporyJog

        /// <summary>
        /// Leaves browse mode if it is active and does nothing otherwise.
        /// </summary>
        private void DesactiveBrowse()
        {
            Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> _ActionsDico = null;
            try
            {
                if (m_BrowsingModeActif)
                {
                    // The surrounding check means this always becomes false; the handler is told
                    // browsing is off before any LED changes.
                    m_BrowsingModeActif = !m_BrowsingModeActif;
                    RemoteBCommandHandler.Browse_Pressed(m_BrowsingModeActif);
                    _ActionsDico = m_ActionsDico;
                    Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction>.Enumerator _EDico = _ActionsDico.GetEnumerator();
                    bool _BrowsingLedTurnOff = false;
                    // Browse may be bound in the normal map or the shifted one. The normal map is
                    // searched first, and the shifted map only if no key was found there, so at
                    // most one LED is turned off.
                    while (_EDico.MoveNext())
                    {
                        if (_EDico.Current.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_Browse)
                        {
                            m_RemoteBController.SendCommand(new SetLed(_EDico.Current.Key, 0, LedBlink.LED_BLINK_OFF));
                            _BrowsingLedTurnOff = true;
                            break;
                        }
                    }
                    if (!_BrowsingLedTurnOff)
                    {
                        _ActionsDico = m_ShiftActionsDico;
                        _EDico = _ActionsDico.GetEnumerator();
                        while (_EDico.MoveNext())
                        {
                            if (_EDico.Current.Value == CIPRemoteConstants.RemoteBAction.Remote_B_Action_Browse)
                            {
                                m_RemoteBController.SendCommand(new SetLed(_EDico.Current.Key, 0, LedBlink.LED_BLINK_OFF));
                                break;
                            }
                        }
                    }

                    // Once browsing is off, the wheel-mode restore handler is called directly with
                    // a null sender and null arguments.
                    m_RemoteBCommand_EventSetOldModeWheel(null, null);
                }
            }

            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        } // DesactiveBrowse

        /// <summary>
        /// fonction appelee par le wheelcontroller
        /// </summary>
        /// <param name="_DoCommandData"></param>
        void m_WheelController_DoCommand(DoCommandData _DoCommandData)
        {
            try
            {
                // m_UsingWheel stays true while this event is handled and is set back to false at
                // the end.
                m_UsingWheel = true;
                // m_TimerWheel restarts on each wheel event, so it measures time since the last
                // movement. While a channel, clip-list or train select view is active, it is
                // stopped and not restarted.
                if (m_TimerWheel.Enabled)
                {
                    m_TimerWheel.Stop();
                }
                if (!RemoteBCommand.ChannelSelectViewIsActive && !RemoteBCommand.ClipListSelectViewIsActive && !RemoteBCommand.TrainSelectViewIsActive)
                {
                    m_TimerWheel.Start();
                }

                if (_DoCommandData is DoPlay)
                {
                    // When a select view is active it takes the wheel first, through the
                    // m_RemoteBCommand instance rather than the static handler.
                    if (RemoteBCommand.ChannelSelectViewIsActive || RemoteBCommand.ClipListSelectViewIsActive || RemoteBCommand.TrainSelectViewIsActive)
                    {
                        m_RemoteBCommand.Wheel_Command(_DoCommandData);
                    }
                    else if (m_BrowsingModeActif)
                    {
                        // In browse mode the sign of Step sets the direction, and a Step of 0 does
                        // nothing. Example: Step -3 calls Prev_Pressed(true, -3); only if that
                        // returns false is Browse_PrevClip(3) tried, and the buzzer sounds only
                        // when both return false.
                        if (((DoPlay)_DoCommandData).Step < 0)
                        {
                            if (!RemoteBCommandHandler.Prev_Pressed(m_BrowsingModeActif, ((DoPlay)_DoCommandData).Step) &&
                                !RemoteBCommandHandler.Browse_PrevClip(Math.Abs(((DoPlay)_DoCommandData).Step)))
                                ActiveBuzzer();
                        }
                        else if (((DoPlay)_DoCommandData).Step > 0)
                        {
                            // Moving forward, Browse_NextClip gets Step as it is, since it is
                            // already positive.
                            if (!RemoteBCommandHandler.Next_Pressed(m_BrowsingModeActif, ((DoPlay)_DoCommandData).Step) &&
                                !RemoteBCommandHandler.Browse_NextClip(((DoPlay)_DoCommandData).Step))
                                ActiveBuzzer();
                        }
                    }
                    else if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_JOG || m_CurrentWheelMode == WheelMode.WHEEL_MODE_FAST_JOG)
                    {
                        // Outside browse mode, the recorded wheel mode picks the handler's mode.
                        // Jog and fast jog both map to jog, variable and step both map to
                        // variable, and any other value passes none.
                        RemoteBCommandHandler.Wheel_Command(_DoCommandData, CIPRemoteConstants.RemoteBWheelMode.RB_WHEEL_MODE_JOG);
                    }
                    else if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_SHUTTLE)
                    {
                        RemoteBCommandHandler.Wheel_Command(_DoCommandData, CIPRemoteConstants.RemoteBWheelMode.RB_WHEEL_MODE_SHUTTLE);
                    }
                    else if (m_CurrentWheelMode == WheelMode.WHEEL_MODE_VARIABLE || m_CurrentWheelMode == WheelMode.WHEEL_MODE_STEP)
                    {
                        RemoteBCommandHandler.Wheel_Command(_DoCommandData, CIPRemoteConstants.RemoteBWheelMode.RB_WHEEL_MODE_VARIABLE);
                    }
                    else
                    {
                        RemoteBCommandHandler.Wheel_Command(_DoCommandData, CIPRemoteConstants.RemoteBWheelMode.RB_WHEEL_MODE_NONE);
                    }
                }
                else if (_DoCommandData is DoStep)
                {
                    // Step events carry no wheel mode and go straight to the handler.
                    RemoteBCommandHandler.Wheel_Command(_DoCommandData);
                }
                else if (_DoCommandData is DoLock)
                {
                    // The brake state carried by a lock event is sent to m_RemoteBController as a
                    // brake command.
                    m_RemoteBController.SendCommand(new SetWheelBrake(((DoLock)_DoCommandData).WheelBrake));
                }

                // A command of any other type reaches this point having done nothing beyond the
                // timer handling above.
                m_UsingWheel = false;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        } // m_WheelController_DoCommand

        private void m_RemoteBCommand_EventChannelChange(object sender, EventArgs e)
        {
            try
            {
                // Passes the change on through two delegates, each called only if it is non-null:
                // c gets this and null, then a gets Player.
                if (c != null)
                {
                    c(this, null);
                }
                if (a != null)
                {
                    a(Player);
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        #endregion
    } // CRemoteB
} // RemoteBInterface
