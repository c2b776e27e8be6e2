/*
 * Binds one key strip of a RemoteP surface to a player channel. Key presses become player
 * commands, and player notifications become key LED colours. A key-to-function map drives both
 * directions: LoadCommands fills it from a database row and SaveAction edits it. CommandTreatment
 * looks up a pressed key's function and forwards it to a RemotePCommands handler, while the
 * IChannelView callbacks walk the same map to recolour every key bound to the affected function.
 * Two flags, m_isLocked and m_IsIdle, gate key handling and LED updates, and a per-user view
 * permission check repeats the gate. Apart from LoadCommands, the methods that do work catch and
 * log exceptions under m_LogType instead of letting them propagate.
 */
using CComponentManager = ComponentManager.CComponentManager;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Windows.Forms;
using IpdDataObject;
using Log.CLog;
using PlayerControler;
using System.Xml;
using static UserManager.CUserManager;
using System.Collections.Generic;
using static ComponentManager.CComponentManager;
using Settings;
using IpdInterfaces;
using System.Data.SqlClient;
using RenlaNix;

namespace RemoteManager
{
    /// <summary>
    /// Implements IChannelView and hands itself to its own CPlayerControler, so that controller's
    /// notifications arrive at the methods in the region below. Only the handlers for transport,
    /// loop, on-air, record and lock state change LEDs.
    /// </summary>
    public class RemotePChannel : IChannelView
    {
        /// <summary>
        /// Log category passed with every exception this class logs. Because it is const, the
        /// static helpers GetEnumAction and GetStringAction can use it as well.
        /// </summary>
        public const int m_LogType = 131;

        /// <summary>
        /// Controller for the linked channel, created in the constructor with this instance as its
        /// view. LinkToChannel or LoadCommands open a channel on it, and UnlinkChannels releases
        /// it.
        /// </summary>
        public CPlayerControler m_PlayerControler;
        /// <summary>
        /// Command set built on this strip's own controller. RemotePCommandsHandler falls back to
        /// it when no container form drives the same channel on PGM.
        /// </summary>
        public RemotePCommands m_RemotePCommands;

        /// <summary>
        /// Owning surface, used for LED writes, LED code lookup, the device number and access to
        /// the controller.
        /// </summary>
        public RemoteP m_RemoteP;
        /// <summary>
        /// Zero-based strip index on the surface. It is passed to every LED call and used as the
        /// save key, while ConfigAux holds a one-based label.
        /// </summary>
        public int m_NumChannel;
        /// <summary>
        /// Functions a key can be bound to. LoadCommands parses stored text into these names with
        /// Enum.Parse, so renaming a member breaks stored mappings. None marks an unbound key,
        /// which SetKeysColor keeps dark.
        /// </summary>
        public enum RemotePAction
        {
            None,
            Play,
            Pause,
            Previous,
            Next,
            Skip,
            GotoMarkIn,
            GotoMarkOut,
            Recue,
            PreviewTransition,
            FastForward,
            FastRewind,
            Return,
            Snap,
            EToE,
            Loop,
            OnAir,
            PlayVar
        }
        /// <summary>
        /// Key-to-function map for this strip. CommandTreatment ignores any key absent from the
        /// map. Several keys may share one function, and SetKeysColor then lights all of them
        /// together.
        /// </summary>
        public Dictionary<RemoteP.RemotePKey, RemotePAction> m_RemotePActions;

        /// <summary>
        /// Returns the surface's controller. If m_RemoteP is null the field read throws, the
        /// exception is logged, and the method returns null; SaveAction calls straight through the
        /// result.
        /// </summary>
        public RemoteControler GetControler()
        {
            try
            {
                return m_RemoteP.m_RemoteControl;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Configuration views attached to this strip. Each one is asked to redraw its channel name
        /// when the linked channel or its info changes, and on unlink.
        /// </summary>
        public List<IRemoteChannelConfig> m_IRemoteChannelConfigList = new List<IRemoteChannelConfig>();
        public string ConfigAux = string.Empty;

        /// <summary>
        /// Linked channel identity, copied in by LinkToChannel or LoadCommands and zeroed by
        /// UnlinkChannels. These two values feed every CanViewPlayer and CanViewRecorder check in
        /// this class.
        /// </summary>
        int m_SN;
        byte m_ChannelNum;

        /// <summary>
        /// Last colour written for the Play, EToE and PlayVar keys. Handlers skip a write when the
        /// cache already matches the target. Undefined matches neither Green nor Off, so setting it
        /// forces the next evaluation to repaint.
        /// </summary>
        RemoteP.RemotePLedState m_PlayLedColor = RemoteP.RemotePLedState.Undefined;
        RemoteP.RemotePLedState m_EToELedColor = RemoteP.RemotePLedState.Undefined;
        RemoteP.RemotePLedState m_PlayVarLedColor = RemoteP.RemotePLedState.Undefined;
        /// <summary>
        /// Starts locked, so until LockChanged reports an unlock, key presses are ignored and most
        /// LED updates are suppressed.
        /// </summary>
        bool m_isLocked = true;
        /// <summary>
        /// Set true by any idle player state. RiseEvents returns at once while it is true, so
        /// ResetAllColoredFunctions has no effect on an idle strip.
        /// </summary>
        bool m_IsIdle = true;	//No remoteEvents are rised for non-pilote channel
        /// <summary>
        /// Creates the controller and the command set but links no channel. LoadCommands or
        /// LinkToChannel must follow before keys do anything. The map starts empty, so
        /// ResetAllColoredFunctions, which looks up five keys in it, fails and logs until
        /// LoadCommands has filled it.
        /// </summary>
        public RemotePChannel(RemoteControler _remoteControler, RemoteP _remoteP, int _NumChannel, XmlNode _Config)
        {
            try
            {
                m_PlayerControler = new CPlayerControler(this);
                m_RemoteP = _remoteP;
                // Builds the one-based label by appending to ConfigAux, which starts empty. For
                // example, strip 2 gives "03" and strip 12 gives "13".
                if (_NumChannel + 1 > 10)
                    ConfigAux += _NumChannel + 1;
                else
                    ConfigAux += "0" + (_NumChannel + 1);

                // The command set wraps the same controller, so commands sent through
                // m_RemotePCommands act on this strip's linked channel.
                m_RemotePCommands = new RemotePCommands(m_PlayerControler);
                m_NumChannel = _NumChannel;
                m_RemotePActions = new Dictionary<RemoteP.RemotePKey, RemotePAction>();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Links from an exchange payload. A single object links only if it is a player channel and
        /// the user is an administrator or may view that player; otherwise it is ignored silently.
        /// Several objects are passed whole to the surface's LinkToChannels, and an empty payload
        /// does nothing.
        /// </summary>
        public void LinkToChannel(CExchangeObjects _ddObjects)
        {
            try
            {
                if (_ddObjects.Count == 1)
                {
                    if (_ddObjects[0].Type == ExchangeObjectType.dotChannelPlayer &&
                        (UserManager.CUserManager.UserManager.IsUserAdmin || UserManager.CUserManager.UserManager.CanViewPlayer(_ddObjects[0].Channel_SerialNumber, _ddObjects[0].Channel_Num, true)))
                        LinkToChannel(_ddObjects[0].Channel_SerialNumber, RenlaNix.CIPRemoteConstants.LsmChannelType.ltPlayer, _ddObjects[0].Channel_Num);
                }
                else if (_ddObjects.Count > 1)
                {
                    m_RemoteP.LinkToChannels(_ddObjects);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Records the channel identity, opens the channel through the controller, then saves the
        /// link under the controller's port, the device number and this strip index. If OpenChannel
        /// throws, the new identity is already stored but nothing is saved.
        /// </summary>
        public void LinkToChannel(int _SN, RenlaNix.CIPRemoteConstants.LsmChannelType _ChannelType, byte _ChannelNum)
        {
            try
            {
                m_SN = _SN;
                m_ChannelNum = _ChannelNum;
                m_PlayerControler.OpenChannel(_SN, _ChannelType, _ChannelNum);
                // Device() is turned into text and parsed back to int. If its text is not an
                // integer, int.Parse throws and the exception is logged, so the link is opened but
                // not saved.
                CRemoteManager.Instance().SaveChannel(m_RemoteP.m_RemoteControl.m_Port, int.Parse("" + m_RemoteP.Device()), m_NumChannel, _SN, _ChannelNum);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the strip to its locked, unlinked state. It zeroes the identity, redraws the
        /// attached names, saves a 0/0 link for this strip, and switches every LED off.
        /// </summary>
        public void UnlinkChannels()
        {
            try
            {
                m_PlayerControler.UnLink();
                // Relocked so that no key press reaches the controller until a later LockChanged
                // unlock.
                m_isLocked = true;

                m_SN = 0;
                m_ChannelNum = 0;

                foreach (IRemoteChannelConfig _IChannel in m_IRemoteChannelConfigList)
                {
                    _IChannel.DrawChannelName();
                }
                CRemoteManager.Instance().SaveChannel(m_RemoteP.m_RemoteControl.m_Port, int.Parse("" + m_RemoteP.Device()), m_NumChannel, 0, 0);
                m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Off);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Paints every key bound to _ActionKey with _Color. As a side effect, each call also turns
        /// off every key bound to None, whatever function is being painted. Example: with Ply→Play,
        /// Pau→Pause and Cue→None, SetKeysColor(Play, Green) lights Ply, leaves Pau alone and
        /// switches Cue off.
        /// </summary>
        private void SetKeysColor(RemotePAction _ActionKey, RemoteP.RemotePLedState _Color)
        {
            try
            {
                foreach (KeyValuePair<RemoteP.RemotePKey, RemotePAction> _remotePAction in m_RemotePActions)
                {

                    if (_remotePAction.Value == _ActionKey)
                        m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), _Color);
                    if (_remotePAction.Value == RemotePAction.None)
                        m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), RemoteP.RemotePLedState.Off);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region IPlayerView interface implementation

        /// <summary>
        /// This view takes no part in drag-and-drop.
        /// </summary>
        public DragDropComponent DragDropComponent
        {
            get { return DragDropComponent.None; }
        }

        /// <summary>
        /// Playlist and activation notifications are accepted and ignored, because the strip shows
        /// no playlist state.
        /// </summary>
        public void CurrentElemIDONAIRChanged(int _PlaylistElemID) { }
        public void NextElemIDChanged(int _PlaylistElemID) { }
        public void ElemPlsABRollUpdated(int _PlaylistElemID) { }
        public void ActivateViewPlayer() { }
        public void LinkToPlaylistFromPlayerControler(int _plID) { }

        /// <summary>
        /// Redraws each attached view's channel name. The LEDs are left to the lock and state
        /// notifications.
        /// </summary>
        public void LinkedChannelChanged()
        {
            try
            {
                foreach (IRemoteChannelConfig _IChannel in m_IRemoteChannelConfigList)
                {
                    _IChannel.DrawChannelName();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Lights the EToE keys red when the controller's record status is 12 or 255, and off
        /// otherwise. The argument is ignored because the status is read from InfoPlayer, which
        /// lets RiseEvents pass 0. Unlike the player handlers, this one checks CanViewRecorder.
        /// </summary>
        public void RecStatusChanged(byte _StatusRec)
        {
            try
            {
                // Returning while locked keeps the red that LockChanged painted.
                if (m_isLocked) return;

                if (UserManager.CUserManager.UserManager.IsUserAdmin || UserManager.CUserManager.UserManager.CanViewRecorder(m_SN, m_ChannelNum, true))
                {

                    // The write comes before m_EToELedColor is updated and is never skipped on a
                    // matching cache, so each call resends the colour.
                    SetKeysColor(RemotePAction.EToE, (m_PlayerControler.InfoPlayer.StatusRec == 12 || m_PlayerControler.InfoPlayer.StatusRec == 255) ? RemoteP.RemotePLedState.Red : RemoteP.RemotePLedState.Off);

                    if (m_PlayerControler.InfoPlayer.StatusRec == 12 || m_PlayerControler.InfoPlayer.StatusRec == 255)
                        m_EToELedColor = RemoteP.RemotePLedState.Red;
                    else
                        m_EToELedColor = RemoteP.RemotePLedState.Off;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Lock changes apply only while a channel is open, meaning ChannelIndex is not -1. With no
        /// open channel the call is ignored and m_isLocked keeps its value.
        /// </summary>
        public void LockChanged(LockType _LockType)
        {
            try
            {
                if (m_PlayerControler != null && m_PlayerControler.CurrentChannelInfo != null && m_PlayerControler.CurrentChannelInfo.ChannelIndex != -1)
                {
                    switch (_LockType)
                    {
                        // Both gates are cleared before ResetAllColoredFunctions runs. That method
                        // paints everything red while locked, and its RiseEvents calls return at
                        // once while idle.
                        case LockType.Unlocked:
                            m_isLocked = false;
                            m_IsIdle = false;
                            ResetAllColoredFunctions();
                            break;
                        // All three lock kinds paint the whole strip red and store red in the
                        // three caches. Red equals neither Green nor Off, so the first evaluation
                        // after unlocking repaints.
                        case LockType.Locked:
                        case LockType.FullLocked:
                        case LockType.TalkbackLocked:
                            m_isLocked = true;
                            m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Red);
                            m_PlayLedColor = RemoteP.RemotePLedState.Red;
                            m_EToELedColor = RemoteP.RemotePLedState.Red;
                            m_PlayVarLedColor = RemoteP.RemotePLedState.Red;
                            break;
                        // Waiting for idle darkens the strip and clears the caches to Off without
                        // touching m_isLocked, so keys stay blocked or allowed as before.
                        case LockType.Unlock_WaitingIdle:
                            m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Off);
                            m_PlayLedColor = RemoteP.RemotePLedState.Off;
                            m_EToELedColor = RemoteP.RemotePLedState.Off;
                            m_PlayVarLedColor = RemoteP.RemotePLedState.Off;
                            break;
                        // Any other lock value unlocks. Unlike Unlocked it keeps m_IsIdle, so on
                        // an idle strip the refresh that follows changes nothing.
                        default:
                            m_isLocked = false;
                            ResetAllColoredFunctions();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Mode 0 turns the Loop keys off, mode 2 lights them red, and any other value lights them
        /// green; for example, mode 1 gives green.
        /// </summary>
        public void LoopModeChanged(byte _LoopMode)
        {
            try
            {
                if (m_isLocked) return;

                if (UserManager.CUserManager.UserManager.IsUserAdmin || UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                {
                    if (_LoopMode == 0)
                        SetKeysColor(RemotePAction.Loop, RemoteP.RemotePLedState.Off);
                    else if (_LoopMode == 2)
                        SetKeysColor(RemotePAction.Loop, RemoteP.RemotePLedState.Red);
                    else
                        SetKeysColor(RemotePAction.Loop, RemoteP.RemotePLedState.Green);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                TimeCodeChanged(m_PlayerControler.TcGlobalInfo);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                TimeCodeChanged(m_PlayerControler.TcGlobalInfo);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Lights the OnAir keys red while the channel is on air and off otherwise. RiseEvents
        /// calls this with the controller's current OnAir value.
        /// </summary>
        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {
            try
            {
                if (m_isLocked) return;

                if (UserManager.CUserManager.UserManager.IsUserAdmin || UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                {
                    SetKeysColor(RemotePAction.OnAir, _IsChannelOnAir ? RemoteP.RemotePLedState.Red : RemoteP.RemotePLedState.Off);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Redraws the attached configuration views only; a change of channel info touches no LED.
        /// </summary>
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            try
            {
                foreach (IRemoteChannelConfig _IChannel in m_IRemoteChannelConfigList)
                    _IChannel.DrawChannelName();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Repaints the Play, PlayVar and FastForward keys when the controller's diff mode changes.
        /// The argument is not read: everything comes from the controller's current properties.
        /// </summary>
        public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
        {
            try
            {
                // An idle controller resets the three caches to Undefined, darkens the strip and
                // marks it idle. The next non-idle evaluation therefore repaints from scratch.
                if (m_PlayerControler.StatePlayer == enumStatePlayer.eStateIdle)
                {
                    m_EToELedColor = RemoteP.RemotePLedState.Undefined;
                    m_PlayLedColor = RemoteP.RemotePLedState.Undefined;
                    m_PlayVarLedColor = RemoteP.RemotePLedState.Undefined;
                    m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Off);
                    m_IsIdle = true;
                    return;
                }
                // Marked active before the lock test, so RiseEvents can work as soon as the strip
                // is unlocked.
                m_IsIdle = false;
                if (m_isLocked) return;
                if (!UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                    return;

                // The loop walks the keys, so a function bound to several keys is evaluated once
                // per key. The first pass paints all that function's keys through SetKeysColor,
                // and the cache check turns the repeats into no-ops.
                foreach (KeyValuePair<RemoteP.RemotePKey, RemotePAction> _remotePAction in m_RemotePActions)
                {
                    switch (_remotePAction.Value)
                    {
                        // Plain play means the mode is playing, stopped or black video, ForceMode
                        // is 0, and the speed numerator equals a positive denominator. Example:
                        // SpeedN 100 with SpeedD 100 lights Play green, while SpeedN 50 with
                        // SpeedD 100, or SpeedN 0, does not.
                        case RemotePAction.Play:
                            if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                                m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                                m_PlayerControler.SpeedD == m_PlayerControler.SpeedN &&
                                m_PlayerControler.SpeedN > 0)
                            {
                                // Already green, so skip rather than send the same colour again.
                                if (m_PlayLedColor == RemoteP.RemotePLedState.Green)
                                    break;
                                m_PlayLedColor = RemoteP.RemotePLedState.Green;
                                if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                    break;

                                // Green Play also switches off the Pause and shuttle keys. The
                                // FastForward condition below cannot hold at the same time.
                                SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Green);
                                SetKeysColor(RemotePAction.Pause, RemoteP.RemotePLedState.Off);

                                SetKeysColor(RemotePAction.FastForward, RemoteP.RemotePLedState.Off);
                                SetKeysColor(RemotePAction.FastRewind, RemoteP.RemotePLedState.Off);
                            }
                            else
                            {
                                // When plain play stops, Off is written only once, on the first
                                // change away from a non-Off cache. That cache may be Green,
                                // Undefined or Red.
                                if (m_PlayLedColor != RemoteP.RemotePLedState.Off)
                                {
                                    m_PlayLedColor = RemoteP.RemotePLedState.Off;
                                    if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                        break;

                                    SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Off);
                                }
                            }
                            break;
                        // Variable play uses the same mode and ForceMode test as Play, but the
                        // speed must exactly equal the user's configured variable speed, as
                        // IsPlayVar checks.
                        case RemotePAction.PlayVar:
                            if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                                m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                                m_PlayerControler.SpeedN > 0 && IsPlayVar(m_PlayerControler.SpeedN, m_PlayerControler.SpeedD))
                            {
                                if (m_PlayVarLedColor == RemoteP.RemotePLedState.Green)
                                    break;
                                m_PlayVarLedColor = RemoteP.RemotePLedState.Green;
                                if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                    break;

                                SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Green);
                                SetKeysColor(RemotePAction.Pause, RemoteP.RemotePLedState.Off);

                                SetKeysColor(RemotePAction.FastForward, RemoteP.RemotePLedState.Off);
                                SetKeysColor(RemotePAction.FastRewind, RemoteP.RemotePLedState.Off);
                            }
                            else
                            {
                                if (m_PlayVarLedColor != RemoteP.RemotePLedState.Off)
                                {
                                    m_PlayVarLedColor = RemoteP.RemotePLedState.Off;
                                    if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                        break;

                                    SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Off);
                                }

                            }
                            break;
                        // FastForward is green when the channel is outside the three play modes or
                        // forced, and InfoPlayer's speed is positive but differs from its
                        // denominator. Example: paused with SpeedN 300 and SpeedD 100 lights it.
                        // This key has no cache, so it is rewritten on every evaluation.
                        case RemotePAction.FastForward:
                            if (((m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsPlaying &&
                                m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsStopped &&
                                m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsBlackVideo) ||
                                (m_PlayerControler.InfoPlayer.ForceMode != 0)) &&
                                (m_PlayerControler.InfoPlayer.SpeedN.Value > 0 && m_PlayerControler.InfoPlayer.SpeedN.Value != m_PlayerControler.InfoPlayer.SpeedD.Value))
                                SetKeysColor(RemotePAction.FastForward, RemoteP.RemotePLedState.Green);
                            else
                                SetKeysColor(RemotePAction.FastForward, RemoteP.RemotePLedState.Off);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns true only when the speed fraction matches the user's RECORDER_VAR_SPEED setting
        /// term for term. Equal ratios do not count: with a setting of 50 over 100, a speed of 1
        /// over 2 returns false. The setting is read on each call, starting from the VarSpeed built
        /// here, which GetUserSetting may replace. Any exception returns false.
        /// </summary>
        bool IsPlayVar(int SpeedN, int SpeedD)
        {
            bool ret = false;
            try
            {
                VarSpeed v = new VarSpeed(100, 3);
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.RECORDER_VAR_SPEED, ref v);

                if (SpeedN == v.Numerator && SpeedD == v.Denominator)
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Starts with the same idle and gating test as DiffModePlayerChanged. The _State argument
        /// is ignored in favour of the controller's StatePlayer. Besides Play and PlayVar, this
        /// handler also repaints the Pause, FastForward and FastRewind keys.
        /// </summary>
        public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
            try
            {
                if (m_PlayerControler.StatePlayer == enumStatePlayer.eStateIdle)
                {
                    m_EToELedColor = RemoteP.RemotePLedState.Undefined;
                    m_PlayLedColor = RemoteP.RemotePLedState.Undefined;
                    m_PlayVarLedColor = RemoteP.RemotePLedState.Undefined;
                    m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Off);
                    m_IsIdle = true;
                    return;
                }
                m_IsIdle = false;
                // Locked or unpermitted strips return here, so an unlock must come before any
                // speed change shows.
                if (m_isLocked) return;
                if (!UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                    return;

                foreach (KeyValuePair<RemoteP.RemotePKey, RemotePAction> _remotePAction in m_RemotePActions)
                {
                    switch (_remotePAction.Value)
                    {
                        case RemotePAction.Play:
                            if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                                m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                                m_PlayerControler.SpeedD == m_PlayerControler.SpeedN &&
                                m_PlayerControler.SpeedN > 0)
                            {
                                if (m_PlayLedColor == RemoteP.RemotePLedState.Green)
                                    break;
                                m_PlayLedColor = RemoteP.RemotePLedState.Green;
                                if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                    break;

                                SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Green);
                                SetKeysColor(RemotePAction.Pause, RemoteP.RemotePLedState.Off);

                                SetKeysColor(RemotePAction.FastForward, RemoteP.RemotePLedState.Off);
                                SetKeysColor(RemotePAction.FastRewind, RemoteP.RemotePLedState.Off);
                            }
                            else
                            {
                                if (m_PlayLedColor != RemoteP.RemotePLedState.Off)
                                {
                                    m_PlayLedColor = RemoteP.RemotePLedState.Off;
                                    if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                        break;

                                    SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Off);
                                }
                            }
                            break;
                        case RemotePAction.PlayVar:
                            if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                                m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                                m_PlayerControler.SpeedN > 0 && IsPlayVar(m_PlayerControler.SpeedN, m_PlayerControler.SpeedD))
                            {
                                if (m_PlayVarLedColor == RemoteP.RemotePLedState.Green)
                                    break;
                                m_PlayVarLedColor = RemoteP.RemotePLedState.Green;
                                if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                    break;

                                SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Green);
                                SetKeysColor(RemotePAction.Pause, RemoteP.RemotePLedState.Off);

                                SetKeysColor(RemotePAction.FastForward, RemoteP.RemotePLedState.Off);
                                SetKeysColor(RemotePAction.FastRewind, RemoteP.RemotePLedState.Off);
                            }
                            else
                            {
                                if (m_PlayVarLedColor != RemoteP.RemotePLedState.Off)
                                {
                                    m_PlayVarLedColor = RemoteP.RemotePLedState.Off;
                                    if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                        break;

                                    SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Off);
                                }
                            }
                            break;
                        // Pause is green exactly when _SpeedN is 0, taken from the argument rather
                        // than the controller. Play and PlayVar are then re-derived through
                        // RiseEvents, whose cases bypass the cached-colour skip.
                        case RemotePAction.Pause:
                            if (_SpeedN == 0)
                                m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), RemoteP.RemotePLedState.Green);
                            else
                                m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), RemoteP.RemotePLedState.Off);
                            // RiseEvents does not call back into SpeedChanged for Play or PlayVar,
                            // so this recursion stops after one level. With two Pause keys the
                            // re-derivation runs twice.
                            RiseEvents(RemotePAction.Play);
                            RiseEvents(RemotePAction.PlayVar);
                            break;
                        // Here the LED is written for this key alone through Led, not through
                        // SetKeysColor, so no keys bound to None are switched off along the way.
                        case RemotePAction.FastForward:
                            if (((m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsPlaying &&
                                m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsStopped &&
                                m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsBlackVideo) ||
                                (m_PlayerControler.InfoPlayer.ForceMode != 0)) &&
                                (m_PlayerControler.InfoPlayer.SpeedN.Value > 0 && m_PlayerControler.InfoPlayer.SpeedN.Value != m_PlayerControler.InfoPlayer.SpeedD.Value))
                                m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), RemoteP.RemotePLedState.Green);
                            else
                                m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), RemoteP.RemotePLedState.Off);
                            RiseEvents(RemotePAction.Play);
                            RiseEvents(RemotePAction.PlayVar);
                            break;
                        // FastRewind lights under the same mode-or-forced condition when the
                        // controller's speed, converted to short, is negative. For example, -200
                        // lights it, while 0 or 200 does not.
                        case RemotePAction.FastRewind:
                            if (((m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsPlaying &&
                                m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsStopped &&
                                m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsBlackVideo) ||
                                (m_PlayerControler.InfoPlayer.ForceMode != 0)) &&
                                ((short)m_PlayerControler.InfoPlayer.SpeedN < 0))
                                m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), RemoteP.RemotePLedState.Green);
                            else
                                m_RemoteP.Led(m_RemoteP.GetLedCode(m_NumChannel, _remotePAction.Key), RemoteP.RemotePLedState.Off);
                            RiseEvents(RemotePAction.Play);
                            RiseEvents(RemotePAction.PlayVar);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
        }

        /// <summary>
        /// Uses the _State argument for the idle test. Unlike the speed and mode handlers, it does
        /// not return early when the strip is locked or unpermitted. The caches are still updated,
        /// and only the LED writes are skipped by the test inside each case.
        /// </summary>
        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
            try
            {
                if (_State == enumStatePlayer.eStateIdle)
                {
                    m_EToELedColor = RemoteP.RemotePLedState.Undefined;
                    m_PlayLedColor = RemoteP.RemotePLedState.Undefined;
                    m_PlayVarLedColor = RemoteP.RemotePLedState.Undefined;
                    m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Off);
                    m_IsIdle = true;
                    return;
                }
                // Only Play and PlayVar are evaluated here. A green one turns Pause off but leaves
                // the shuttle keys as they are.
                m_IsIdle = false;

                foreach (KeyValuePair<RemoteP.RemotePKey, RemotePAction> _remotePAction in m_RemotePActions)
                {
                    switch (_remotePAction.Value)
                    {
                        case RemotePAction.Play:
                            if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                                m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                                m_PlayerControler.SpeedD == m_PlayerControler.SpeedN &&
                                m_PlayerControler.SpeedN > 0)
                            {
                                if (m_PlayLedColor == RemoteP.RemotePLedState.Green)
                                    break;
                                m_PlayLedColor = RemoteP.RemotePLedState.Green;
                                if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                    break;

                                SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Green);
                                SetKeysColor(RemotePAction.Pause, RemoteP.RemotePLedState.Off);
                            }
                            else
                            {
                                if (m_PlayLedColor != RemoteP.RemotePLedState.Off)
                                {
                                    m_PlayLedColor = RemoteP.RemotePLedState.Off;
                                    if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                        break;
                                    SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Off);
                                }
                            }
                            break;
                        case RemotePAction.PlayVar:
                            if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                                m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                                m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                                m_PlayerControler.SpeedN > 0 && IsPlayVar(m_PlayerControler.SpeedN, m_PlayerControler.SpeedD))
                            {
                                if (m_PlayVarLedColor == RemoteP.RemotePLedState.Green)
                                    break;
                                m_PlayVarLedColor = RemoteP.RemotePLedState.Green;
                                if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                    break;

                                SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Green);
                                SetKeysColor(RemotePAction.Pause, RemoteP.RemotePLedState.Off);
                            }
                            else
                            {
                                if (m_PlayVarLedColor != RemoteP.RemotePLedState.Off)
                                {
                                    m_PlayVarLedColor = RemoteP.RemotePLedState.Off;
                                    if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                        break;
                                    SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Off);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The remaining IChannelView notifications have empty bodies: clip, timecode, popup, grid
        /// and message-box events leave the strip unchanged.
        /// </summary>
        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        { }

        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        { }

        public void BorneInChanged(uint _Fields)
        { }

        public void BorneOutChanged(uint _Fields)
        { }

        public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
        { }

        public void ChangeLoopButtonState(bool _State)
        { }

        public void ClearAllPopupLinkedClip()
        { }

        public void ClearAllPopupTrain()
        { }

        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        { }

        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
        { }

        public void ClipNameChanged(string _ClipName)
        { }

        public void ClipProtectedStatusChanged(short _protectedStatus)
        { }

        public void ConfigChanged(bool _State)
        { }

        public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        { }

        public void EmptyGridGC()
        { }

        public void EnableMenu(bool _Sate)
        { }

        public void FillGridGC(System.Collections.ArrayList _aCh, CChannelInfos _DDChannel, int _group)
        { }

        public void GangButtonChange(bool _State)
        { }

        public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
        { }

        public void ImgModeChanged(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        { }

        public void LatestCreatedClipChanged(CClipSummary _LatestClip)
        { }

        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        { }

        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        { }

        public void LiveTrainChanged(string _TrainName)
        { }

        public void MakeClipApplied()
        { }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        { }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        { }

        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        { }

        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        { }

        public void MessageBoxShowWarning(string _texte, string _caption)
        { }

        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        { }

        public void PGMPRVMode(bool _State)
        { }

        public void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        { }

        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
        { }

        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
        { }

        public void ProtectInChanged(uint _Fields)
        { }

        public void ProtectOutChanged(uint _Fields)
        { }

        public void SecondControlActif()
        { }

        public void ShowGangedChannels(bool _bShow)
        { }

        public void ShuttlePro(bool _ShuttleProState)
        { }

        public void SpeedFFLabelChanged(string _Speed)
        { }

        public void SpeedFRLabelChanged(string _Speed)
        { }

        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        { }

        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        { }

        public void TimeCodeInFieldChanged(uint _Fields)
        { }

        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
        { }

        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        { }

        public void VideoFormatChanged(byte _VideoFormat)
        { }

        public void EndCueDurationChanged(ushort _duration)
        { }

        public void EndCueStateChanged(byte _status)
        { }

        public void PostRollDurationChanged(ushort _duration)
        { }

        public void PostRollStateChanged(byte _status)
        { }

        #endregion // IPlayerView interface implementation

        /// <summary>
        /// Restores the strip from a database row. Column 4 holds the linked channel value and
        /// column 5 its number, and 0 in column 4 means no link. Each column from index 6 on is one
        /// key: the column name is the key and the cell holds the function name. There is no
        /// try/catch, so a NULL cell, an unknown name or a failing OpenChannel reaches the caller.
        /// </summary>
        internal void LoadCommands(SqlDataReader channelDataReader)
        {
            if (channelDataReader.GetInt32(4) != 0)
            {
                m_SN = channelDataReader.GetInt32(4);
                m_ChannelNum = channelDataReader.GetByte(5);
                m_PlayerControler.OpenChannel(channelDataReader.GetInt32(4), RenlaNix.CIPRemoteConstants.LsmChannelType.ltPlayer, channelDataReader.GetByte(5));
            }
            // The map is cleared first so that old bindings do not survive. A throw later in the
            // loop leaves only the keys read up to that point.
            m_RemotePActions.Clear();
            // Example: a column named Ply holding "Play  " maps RemotePKey.Ply to
            // RemotePAction.Play after trimming. Enum.Parse is case-sensitive here, so "play"
            // throws.
            for (int x = 6; x < channelDataReader.FieldCount; x++)
                m_RemotePActions.Add((RemoteP.RemotePKey)Enum.Parse(typeof(RemoteP.RemotePKey), channelDataReader.GetName(x)), (RemotePAction)Enum.Parse(typeof(RemotePAction), channelDataReader.GetString(x).Trim()));
        }

        /// <summary>
        /// Re-derives the LEDs for one function from the controller's current state, and does
        /// nothing while the strip is locked, idle or unpermitted. Stateful functions go through
        /// their notification handlers, while momentary ones are simply turned off. Play and
        /// PlayVar set the cache and write unconditionally, so calling them forces a repaint even
        /// when the cache already matches.
        /// </summary>
        public void RiseEvents(RemotePAction _RemotePAction)
        {
            try
            {
                if (m_isLocked || m_IsIdle) return;
                if (!UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                    return;

                switch (_RemotePAction)
                {
                    case RemotePAction.EToE:
                        // The cache is cleared before EToE is re-evaluated from the controller's
                        // record status.
                        m_EToELedColor = RemoteP.RemotePLedState.Undefined;
                        RecStatusChanged(0);
                        break;
                    // FastForward, FastRewind and Pause all repaint through SpeedChanged with the
                    // controller's current state and speed. That re-evaluates every mapped key,
                    // not just the one asked for.
                    case RemotePAction.FastForward:
                        SpeedChanged(m_PlayerControler.StatePlayer, m_PlayerControler.SpeedN, m_PlayerControler.SpeedD);
                        break;
                    case RemotePAction.FastRewind:
                        SpeedChanged(m_PlayerControler.StatePlayer, m_PlayerControler.SpeedN, m_PlayerControler.SpeedD);
                        break;
                    case RemotePAction.GotoMarkIn:
                        SetKeysColor(RemotePAction.GotoMarkIn, RemoteP.RemotePLedState.Off);
                        break;
                    case RemotePAction.GotoMarkOut:
                        SetKeysColor(RemotePAction.GotoMarkOut, RemoteP.RemotePLedState.Off);
                        break;
                    // The clip's loop type, cast to byte, supplies the mode values that
                    // LoopModeChanged tests.
                    case RemotePAction.Loop:
                        LoopModeChanged((byte)m_PlayerControler.InfoPlayer.ClipLoopType);
                        break;
                    case RemotePAction.Next:
                        SetKeysColor(RemotePAction.Next, RemoteP.RemotePLedState.Off);
                        break;
                    case RemotePAction.OnAir:
                        OnAirStatusChanged(m_PlayerControler.OnAir);
                        break;
                    case RemotePAction.Pause:
                        SpeedChanged(m_PlayerControler.StatePlayer, m_PlayerControler.SpeedN, m_PlayerControler.SpeedD);
                        break;
                    case RemotePAction.Play:
                        if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                             m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                             m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                            m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                            m_PlayerControler.SpeedD == m_PlayerControler.SpeedN &&
                            m_PlayerControler.SpeedN > 0)
                        {
                            m_PlayLedColor = RemoteP.RemotePLedState.Green;
                            if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                break;
                            SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Green);
                        }
                        else
                        {
                            m_PlayLedColor = RemoteP.RemotePLedState.Off;
                            if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                break;
                            SetKeysColor(RemotePAction.Play, RemoteP.RemotePLedState.Off);
                        }
                        break;
                    case RemotePAction.PlayVar:
                        if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsPlaying ||
                            m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsStopped ||
                            m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.eDiffPlayIsBlackVideo) &&
                            m_PlayerControler.InfoPlayer.ForceMode == 0 &&
                            m_PlayerControler.SpeedN > 0 && IsPlayVar(m_PlayerControler.SpeedN, m_PlayerControler.SpeedD))
                        {
                            m_PlayVarLedColor = RemoteP.RemotePLedState.Green;
                            if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                break;
                            SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Green);
                        }
                        else
                        {
                            m_PlayVarLedColor = RemoteP.RemotePLedState.Off;
                            if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                                break;
                            SetKeysColor(RemotePAction.PlayVar, RemoteP.RemotePLedState.Off);
                        }
                        break;
                    case RemotePAction.PreviewTransition:
                        SetKeysColor(RemotePAction.PreviewTransition, RemoteP.RemotePLedState.Off);
                        break;
                    case RemotePAction.Previous:
                        SetKeysColor(RemotePAction.Previous, RemoteP.RemotePLedState.Off);
                        break;
                    case RemotePAction.Recue:
                        SetKeysColor(RemotePAction.Recue, RemoteP.RemotePLedState.Off);
                        break;
                    case RemotePAction.Return:
                        SetKeysColor(RemotePAction.Return, RemoteP.RemotePLedState.Off);
                        break;
                    case RemotePAction.Skip:
                        SetKeysColor(RemotePAction.Skip, RemoteP.RemotePLedState.Off);
                        break;
                    case RemotePAction.Snap:
                        SetKeysColor(RemotePAction.Snap, RemoteP.RemotePLedState.Off);
                        break;
                    // Turns off the keys bound to None; SetKeysColor does this as a side effect
                    // for any function.
                    case RemotePAction.None:
                        SetKeysColor(RemotePAction.None, RemoteP.RemotePLedState.Off);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Chooses which command set receives key commands. Each read scans the container forms of
        /// type IRemotePCommandsHandler and returns the first whose controller is linked to PGM and
        /// shows this strip's LsmSerialNumber and ChannelNum. With no match, or if the scan throws,
        /// this strip's own m_RemotePCommands is returned.
        /// </summary>
        public RemotePCommands RemotePCommandsHandler
        {
            get
            {
                try
                {
                    foreach (IContainerForm icf in CComponentManager.componentManager.GetAllIContainerFormFromType<IRemotePCommandsHandler>())
                    {
                        IRemotePCommandsHandler irpch = (IRemotePCommandsHandler)icf;
                        if (irpch.GetRemotePCommands() != null &&
                            irpch.GetRemotePCommands().PlayerControler != null &&
                            irpch.GetRemotePCommands().PlayerControler.IsLinkedToPGM &&
                            irpch.GetRemotePCommands().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_RemotePCommands.PlayerControler.CurrentChannelInfo.LsmSerialNumber &&
                            irpch.GetRemotePCommands().PlayerControler.CurrentChannelInfo.ChannelNum == m_RemotePCommands.PlayerControler.CurrentChannelInfo.ChannelNum)
                            return irpch.GetRemotePCommands();
                    }
                    return m_RemotePCommands;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return m_RemotePCommands;
                }
            }
        }

        /// <summary>
        /// Dispatches a key press. Locked strips, users without view permission, and keys absent
        /// from the map are ignored. Most functions forward to RemotePCommandsHandler, read afresh
        /// for each call. Next, Previous, PreviewTransition and Skip first check whether a playlist
        /// element with an item ID above 0 is loaded.
        /// </summary>
        public void CommandTreatment(RemoteP.RemotePKey key)
        {
            try
            {
                if (m_isLocked) return;
                if (!UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                    return;

                if (m_RemotePActions.ContainsKey(key))
                {
                    RemotePAction _Action = m_RemotePActions[key];
                    switch (_Action)
                    {
                        case RemotePAction.EToE:
                            RemotePCommandsHandler.EToECommand();
                            break;
                        case RemotePAction.Next:
                            // During post-roll, Next goes straight to this strip's controller with
                            // false and bypasses the command handler.
                            if (m_PlayerControler.StatePlayer == enumStatePlayer.eStateRollingPostroll)
                            {
                                m_PlayerControler.Next(false);
                                break;
                            }
                            // With no playlist item, Next acts only while playing or paused. It
                            // calls LiveOnNextTrain when IsTrainLoaded is set, and
                            // LoadNextGangedClip otherwise.
                            if (m_PlayerControler.CurrentPlaylistElem == null || m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value <= 0)
                            {
                                if (m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsPlaying &&
                                   m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsPaused)
                                    break;
                                if (m_PlayerControler.IsTrainLoaded)
                                    m_PlayerControler.LiveOnNextTrain();
                                else
                                    m_PlayerControler.LoadNextGangedClip();
                                break;
                            }
                            // With a playlist item whose ID is above 0, Next goes through the
                            // selected command handler.
                            RemotePCommandsHandler.NextCommand();
                            break;
                        case RemotePAction.Pause:
                            RemotePCommandsHandler.PauseCommand();
                            break;
                        case RemotePAction.Play:
                            RemotePCommandsHandler.PlayCommand();
                            break;
                        case RemotePAction.PlayVar:
                            RemotePCommandsHandler.PlayVarCommand();
                            break;
                        case RemotePAction.PreviewTransition:
                            // PreviewTransition needs a playlist item with an ID above 0;
                            // otherwise the key does nothing.
                            if (m_PlayerControler.CurrentPlaylistElem == null || m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value <= 0)
                                break;
                            RemotePCommandsHandler.PreviewCommand();
                            break;
                        case RemotePAction.Previous:
                            // Previous mirrors Next without the post-roll case, using
                            // LiveOnPreviousTrain or LoadPreviousGangedClip when no playlist item
                            // is loaded.
                            if (m_PlayerControler.CurrentPlaylistElem == null || m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value <= 0)
                            {
                                if (m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsPlaying &&
                                    m_PlayerControler.ChannelDiffMode != enumDiffModePlayer.eDiffPlayIsPaused)
                                    break;
                                if (m_PlayerControler.IsTrainLoaded)
                                    m_PlayerControler.LiveOnPreviousTrain();
                                else
                                    m_PlayerControler.LoadPreviousGangedClip();
                                break;
                            }
                            RemotePCommandsHandler.PreviousCommand();
                            break;
                        case RemotePAction.Recue:
                            // RecueCommand reports whether it acted. When it returns false, the
                            // key falls back to CueInCommand.
                            if (!RemotePCommandsHandler.RecueCommand())
                                RemotePCommandsHandler.CueInCommand();
                            break;
                        case RemotePAction.FastForward:
                            RemotePCommandsHandler.FastForwardCommand();
                            break;
                        case RemotePAction.FastRewind:
                            RemotePCommandsHandler.FastRewindCommand();
                            break;
                        case RemotePAction.GotoMarkIn:
                            RemotePCommandsHandler.CueInCommand();
                            break;
                        case RemotePAction.GotoMarkOut:
                            RemotePCommandsHandler.CueOutCommand();
                            break;
                        case RemotePAction.Return:
                            RemotePCommandsHandler.ReturnCommand();
                            break;
                        case RemotePAction.Skip:
                            // Skip, like PreviewTransition, is ignored unless a playlist item with
                            // an ID above 0 is loaded.
                            if (m_PlayerControler.CurrentPlaylistElem == null ||
                                m_PlayerControler.CurrentPlaylistElem.PlaylistItemID.Value <= 0)
                                break;
                            RemotePCommandsHandler.SkipCommand();
                            break;
                        case RemotePAction.Snap:
                            RemotePCommandsHandler.SnapCommand();
                            break;
                        case RemotePAction.Loop:
                            RemotePCommandsHandler.LoopCommand();
                            break;
                        case RemotePAction.OnAir:
                            RemotePCommandsHandler.OnAirCommand();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Repaints the whole strip from scratch. With no open channel, every LED goes off. When
        /// locked or unpermitted, every LED goes red and the EToE and Play caches become red.
        /// Otherwise each distinct function bound to the Cue, Nxt, Pau, Ply and Prv keys is
        /// refreshed through RiseEvents.
        /// </summary>
        internal void ResetAllColoredFunctions()
        {
            try
            {
                // A null CurrentChannelInfo throws here and is logged, so nothing is painted.
                if (m_PlayerControler.CurrentChannelInfo.ChannelIndex == -1)
                {
                    m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Off);
                    return;

                }

                if (m_isLocked || !UserManager.CUserManager.UserManager.IsUserAdmin && !UserManager.CUserManager.UserManager.CanViewPlayer(m_SN, m_ChannelNum, true))
                {
                    m_RemoteP.AllChannelLeds(m_NumChannel, RemoteP.RemotePLedState.Red);
                    m_EToELedColor = RemoteP.RemotePLedState.Red;
                    m_PlayLedColor = RemoteP.RemotePLedState.Red;
                    return;
                }

                // Undefined caches make the Play and EToE refreshes below write whatever they
                // compute.
                m_EToELedColor = RemoteP.RemotePLedState.Undefined;
                m_PlayLedColor = RemoteP.RemotePLedState.Undefined;
                // Duplicates are dropped so a function bound to two of these keys is refreshed
                // once. Example: Ply→Play, Pau→Pause and Cue, Nxt, Prv→None give None, Pause, Play
                // in that order. Each of the five keys must be in the map: a missing one makes the
                // indexer throw KeyNotFoundException, which is logged and ends the refresh.
                List<RemotePAction> lActions = new List<RemotePAction>();
                if (!lActions.Contains(m_RemotePActions[RemoteP.RemotePKey.Cue])) lActions.Add(m_RemotePActions[RemoteP.RemotePKey.Cue]);
                if (!lActions.Contains(m_RemotePActions[RemoteP.RemotePKey.Nxt])) lActions.Add(m_RemotePActions[RemoteP.RemotePKey.Nxt]);
                if (!lActions.Contains(m_RemotePActions[RemoteP.RemotePKey.Pau])) lActions.Add(m_RemotePActions[RemoteP.RemotePKey.Pau]);
                if (!lActions.Contains(m_RemotePActions[RemoteP.RemotePKey.Ply])) lActions.Add(m_RemotePActions[RemoteP.RemotePKey.Ply]);
                if (!lActions.Contains(m_RemotePActions[RemoteP.RemotePKey.Prv])) lActions.Add(m_RemotePActions[RemoteP.RemotePKey.Prv]);

                // The refresh for Pause runs through SpeedChanged and repaints every mapped key,
                // while the refresh for None just darkens unbound keys.
                foreach (RemotePAction _Action in lActions)
                {
                    RiseEvents(_Action);
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Maps a display string back to a function by comparing it with each resource string in
        /// turn. Every test runs, so if two resources share the same text, the later test wins.
        /// Text that matches none of them yields None.
        /// </summary>
        public static RemotePAction GetEnumAction(string text)
        {
            RemotePAction _remotePAction = RemotePAction.None;
            try
            {

                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PLAY")) _remotePAction = RemotePAction.Play;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PLAYVAR")) _remotePAction = RemotePAction.PlayVar;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PREVIOUS")) _remotePAction = RemotePAction.Previous;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_NEXT")) _remotePAction = RemotePAction.Next;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_SKIP")) _remotePAction = RemotePAction.Skip;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_GOTO_IN")) _remotePAction = RemotePAction.GotoMarkIn;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_GOTO_OUT")) _remotePAction = RemotePAction.GotoMarkOut;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_RECUE")) _remotePAction = RemotePAction.Recue;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PREVIEW_TRANSITION")) _remotePAction = RemotePAction.PreviewTransition;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_FF")) _remotePAction = RemotePAction.FastForward;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_FR")) _remotePAction = RemotePAction.FastRewind;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_RETURN")) _remotePAction = RemotePAction.Return;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_SNAP")) _remotePAction = RemotePAction.Snap;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_EE")) _remotePAction = RemotePAction.EToE;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_LOOP")) _remotePAction = RemotePAction.Loop;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_ON_AIR")) _remotePAction = RemotePAction.OnAir;
                if (text == JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PAUSE")) _remotePAction = RemotePAction.Pause;
            }
            catch (Exception ex)
            {
                // The const log type is usable here because the method is static.
                CLog.Log.AddException(m_LogType, ex);
            }
            return _remotePAction;
        }

        /// <summary>
        /// Inverse of GetEnumAction: returns the resource string for a function, or the NONE
        /// resource for None and any unlisted value. If a lookup throws, the NONE text fetched
        /// first is returned.
        /// </summary>
        public static string GetStringAction(RemotePAction action)
        {
            string _resultString = JallaDex.JallaDex.RsxMgr.GetString("NONE");
            try
            {
                switch (action)
                {
                    case RemotePAction.Play:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PLAY");
                        break;
                    case RemotePAction.PlayVar:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PLAYVAR");
                        break;
                    case RemotePAction.Previous:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PREVIOUS");
                        break;
                    case RemotePAction.Next:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_NEXT");
                        break;
                    case RemotePAction.Skip:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_SKIP");
                        break;
                    case RemotePAction.GotoMarkIn:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_GOTO_IN");
                        break;
                    case RemotePAction.GotoMarkOut:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_GOTO_OUT");
                        break;
                    case RemotePAction.Recue:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_RECUE");
                        break;
                    case RemotePAction.PreviewTransition:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PREVIEW_TRANSITION");
                        break;
                    case RemotePAction.FastForward:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_FF");
                        break;
                    case RemotePAction.FastRewind:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_FR");
                        break;
                    case RemotePAction.Return:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_RETURN");
                        break;
                    case RemotePAction.Snap:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_SNAP");
                        break;
                    case RemotePAction.EToE:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_EE");
                        break;
                    case RemotePAction.Loop:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_LOOP");
                        break;
                    case RemotePAction.OnAir:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_ON_AIR");
                        break;
                    case RemotePAction.Pause:
                        _resultString = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_ACTION_PAUSE");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _resultString;
        }

        /// <summary>
        /// Saves the binding through the surface's controller first, and only if that succeeds
        /// updates the map and refreshes the new function's LEDs. If GetControler returns null, the
        /// resulting exception is logged and the map is left unchanged.
        /// </summary>
        internal void SaveAction(RemoteP.RemotePKey key, RemotePAction remotePAction)
        {
            try
            {
                GetControler().Save(m_NumChannel, m_RemoteP.Device(), key, remotePAction);
                // Remove followed by Add replaces an existing binding and also works for a key
                // that was not yet mapped, since Remove on a missing key just returns false.
                m_RemotePActions.Remove(key);
                m_RemotePActions.Add(key, remotePAction);
                // RiseEvents paints the keys of the new function, but returns at once while the
                // strip is locked or idle.
                RiseEvents(remotePAction);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
