/*
 * Drives the LEDs, buzzer and wheel brake of a remote controller from the state of the player it
 * is linked to. It also answers the channel-view and remote-config callbacks through which that
 * player reports changes. Player notifications about timecode, in/out points, recording, speed,
 * state and loop mode feed a few helpers: CheckInOutColor, RecStatus and ActiveButtonColor. Each
 * helper finds the remote key bound to an action in m_ActionsDico (RecStatus also checks
 * m_ShiftActionsDico) and sends SetLed commands through m_RemoteBController. Linking, unlinking
 * and channel changes notify the EventChannelChange subscribers held in field c and the static
 * handler returned by a. Most methods that do work catch any exception and log it with m_LogType
 * instead of letting it reach the caller.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using IpdInterfaces;
using PlayerControler;
using RemoteController;
using RenlaNix;
using UserManager;
using Settings;
using System.Threading;
using MonitoringManager;
namespace RemoteBInterface
{
    // Inerface to display information in a specific manner (application depedant)    
    public partial class CRemoteB : IRemoteConfig, IChannelView, IMonitorable, IChildForm
    {
        #region Mehtods

        /// <summary>
        /// Colours the SetIn key LED first and then the SetOut key LED, sending exactly one SetLed
        /// per key found. Green means the player sits on the point and red means no point or no
        /// link. Otherwise the colour depends on which side of the point the player is. For
        /// example, with VideoBorneIn at field 1200, a current field of 1200 gives green, 1000
        /// gives red and 1500 gives yellow. If no key is bound to SetIn, the method returns before
        /// the SetOut LED is touched.
        /// </summary>
        private void CheckInOutColor()
        {
            try
            {
                // Search SetInOut action
                RemoteKey _RemoteKeyInSet = RemoteKey.NULL;

                // Only the first key found with the SetIn action is used; any other keys bound to
                // SetIn are left as they are.
                foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> kvp in m_ActionsDico)
                {
                    if (kvp.Value == CIPRemoteConstants.RemoteBAction.SetIn)
                    {
                        _RemoteKeyInSet = kvp.Key;
                        break;
                    }
                }
                // No SetIn key means there is nothing to colour, and the SetOut part is skipped as
                // well.
                if (_RemoteKeyInSet == RemoteKey.NULL)
                    return;

                // A player not linked to PGM always gets a red SetIn LED.
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    // For LoRes Player and if an ingest is in progress => red light on SetIn button
                    if (m_PlayerControler.IsLoResPlayer && m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.Ingest)
                    {
                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.RED, LedBlink.BLINK_0));
                    }
                    else
                    {
                        // Playlist mode is taken only when a current playlist element exists and
                        // NumPLst is neither 0xFF nor zero. In that mode the in point is the
                        // element's VideoBorneIn field count. Otherwise the timecode-based TcIN is
                        // used.
                        if (m_PlayerControler.CurrentPlaylistElem != null && m_PlayerControler.InfoPlayer.NumPLst.Value != 0xFF && m_PlayerControler.InfoPlayer.NumPLst.Value > 0)
                        {
                            if (m_PlayerControler.InfoPlayer.NumPLst.Value != 0xFF && m_PlayerControler.InfoPlayer.NumPLst.Value > 0)
                            {
                                // Compares field counts: exactly on the in point is green, before
                                // it is red and past it is yellow.
                                if (m_PlayerControler.InfoPlayer.Field.Value == m_PlayerControler.CurrentPlaylistElem.VideoBorneIn.Value)
                                {
                                    m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.GREEN, LedBlink.BLINK_0));
                                }
                                else if (m_PlayerControler.InfoPlayer.Field.Value < m_PlayerControler.CurrentPlaylistElem.VideoBorneIn.Value)
                                {
                                    m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.RED, LedBlink.BLINK_0));
                                }
                                else
                                {
                                    m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.YELLOW, LedBlink.BLINK_0));
                                }
                            }
                        }
                        else if (m_PlayerControler.TcIN != TimeCode.Empty)
                        {
                            // When the current primary timecode equals TcIN exactly, the LED goes
                            // green.
                            if (m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value != m_PlayerControler.TcIN)
                            {
                                TimeCode _Duration = TimeCode.Empty;

                                // GetDuration measures the gap between the current timecode and
                                // the in point. A gap whose ToIRQ value is 1 or less still counts
                                // as being on the point.
                                _Duration = TimeCode.GetDuration(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc, m_PlayerControler.TcIN);
                                // With LsmID 0, the LED is only green or yellow; it is never red
                                // for being before the in point.
                                if (m_PlayerControler.CurrentAssetItem.LsmID.Value == 0)
                                {
                                    if (_Duration.ToIRQ() <= 1)
                                    {
                                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.GREEN, LedBlink.BLINK_0));
                                    }
                                    else
                                    {
                                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.YELLOW, LedBlink.BLINK_0));
                                    }
                                }
                                else
                                {
                                    // With a non-zero LsmID, the same tolerance of 1 gives green;
                                    // otherwise being before TcIN gives red and being after it
                                    // gives yellow.
                                    if (_Duration.ToIRQ() <= 1)
                                    {
                                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.GREEN, LedBlink.BLINK_0));
                                    }
                                    else
                                    {
                                        if (m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value < m_PlayerControler.TcIN)
                                        {
                                            m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.RED, LedBlink.BLINK_0));
                                        }
                                        else
                                        {
                                            m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.YELLOW, LedBlink.BLINK_0));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.GREEN, LedBlink.BLINK_0));
                            }
                        }
                        else
                        {
                            // No playlist element and an empty TcIN means no in point is set, so
                            // the LED goes red.
                            m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.RED, LedBlink.BLINK_0));
                        }
                    }
                }
                else
                {
                    m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyInSet, LedColor.RED, LedBlink.BLINK_0));
                }

                // Search SetOut action
                RemoteKey _RemoteKeyOutSet = RemoteKey.NULL;

                // The same first-match search as for SetIn, this time for the SetOut action.
                foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> kvp in m_ActionsDico)
                {
                    if (kvp.Value == CIPRemoteConstants.RemoteBAction.SetOut)
                    {
                        _RemoteKeyOutSet = kvp.Key;
                        break;
                    }
                }
                // Returning here leaves the SetIn LED as already sent.
                if (_RemoteKeyOutSet == RemoteKey.NULL)
                    return;

                if (m_PlayerControler.IsLinkedToPGM)
                {
                    // For LoRes Player and if an ingest is in progress => red light on SetOut button
                    if (m_PlayerControler.IsLoResPlayer && m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.Ingest)
                    {
                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.RED, LedBlink.BLINK_0));
                    }
                    else
                    {
                        // This mirrors the in-point logic with the sides swapped: on VideoBorneOut
                        // is green, past it is red and before it is yellow. For example, with the
                        // out point at 2000, field 2100 gives red and field 1900 gives yellow.
                        if (m_PlayerControler.CurrentPlaylistElem != null && m_PlayerControler.InfoPlayer.NumPLst.Value != 0xFF && m_PlayerControler.InfoPlayer.NumPLst.Value > 0)
                        {
                            if (m_PlayerControler.InfoPlayer.Field.Value == m_PlayerControler.CurrentPlaylistElem.VideoBorneOut.Value)
                            {
                                m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.GREEN, LedBlink.BLINK_0));
                            }
                            else if (m_PlayerControler.InfoPlayer.Field.Value > m_PlayerControler.CurrentPlaylistElem.VideoBorneOut.Value)
                            {
                                m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.RED, LedBlink.BLINK_0));
                            }
                            else
                            {
                                m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.YELLOW, LedBlink.BLINK_0));
                            }
                        }
                        else if (m_PlayerControler.TcOUT != TimeCode.Empty)
                        {
                            // An exact timecode match on TcOUT gives green; unlike the in point,
                            // no tolerance of 1 is applied here.
                            if (m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value != m_PlayerControler.TcOUT)
                            {
                                TimeCode _Duration = TimeCode.Empty;
                                _Duration = TimeCode.GetDuration(m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc, m_PlayerControler.TcOUT);
                                // With LsmID 0, any position off the out point shows yellow, even
                                // past it.
                                if (m_PlayerControler.CurrentAssetItem.LsmID.Value == 0)
                                {
                                    m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.YELLOW, LedBlink.BLINK_0));
                                }
                                else
                                {
                                    // With a non-zero LsmID, being past TcOUT gives red and being
                                    // before it gives yellow.
                                    if (m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value > m_PlayerControler.TcOUT)
                                    {
                                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.RED, LedBlink.BLINK_0));
                                    }
                                    else
                                    {
                                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.YELLOW, LedBlink.BLINK_0));
                                    }
                                }
                            }
                            else
                            {
                                m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.GREEN, LedBlink.BLINK_0));
                            }
                        }
                        else
                        {
                            // No out point is set, so the LED goes red.
                            m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.RED, LedBlink.BLINK_0));
                        }
                    }
                }
                else
                {
                    m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyOutSet, LedColor.RED, LedBlink.BLINK_0));
                }
            }
            catch (System.Exception _ex)
            {
                // LED commands sent before the exception stay in effect on the remote.
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Sends SetBuzzer(5) to the remote; a failure to send is only logged.
        /// </summary>
        private void ActiveBuzzer()
        {
            try
            {
                m_RemoteBController.SendCommand(new SetBuzzer(5));
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Sets the LED of the key bound to ShowRecStatus, which is red by default and never
        /// blinks. The LED turns green when the player's StatusRec has a value equal to 12 or 0xFF.
        /// The normal action map is searched before the shift map, so a binding in the normal map
        /// wins.
        /// </summary>
        private void RecStatus()
        {
            try
            {
                RemoteKey _RemoteKeyRecStatus = RemoteKey.NULL;
                LedColor _Color = LedColor.RED;
                LedBlink _Blink = LedBlink.BLINK_0;
                foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> kvp in m_ActionsDico)
                {
                    if (kvp.Value == CIPRemoteConstants.RemoteBAction.ShowRecStatus)
                    {
                        _RemoteKeyRecStatus = kvp.Key;
                        break;
                    }
                }
                // This second search only runs when the normal map holds no ShowRecStatus key.
                if (_RemoteKeyRecStatus == RemoteKey.NULL)
                {
                    // Search into shift action dico if shift action is diwen instead of normal action
                    foreach (KeyValuePair<RemoteKey, CIPRemoteConstants.RemoteBAction> kvp in m_ShiftActionsDico)
                    {
                        if (kvp.Value == CIPRemoteConstants.RemoteBAction.ShowRecStatus)
                        {
                            _RemoteKeyRecStatus = kvp.Key;
                            break;
                        }
                    }
                }
                // With the action bound in neither map, no LED command is sent.
                if (_RemoteKeyRecStatus == RemoteKey.NULL)
                {
                    return;
                }

                // IsNull is tested first, so the byte comparisons only run on a StatusRec that
                // holds a value.
                if (!m_PlayerControler.InfoPlayer.StatusRec.IsNull
                    && (m_PlayerControler.InfoPlayer.StatusRec == (byte)12 || m_PlayerControler.InfoPlayer.StatusRec == (byte)0xFF))
                {
                    _Color = LedColor.GREEN;
                }
                m_RemoteBController.SendCommand(new SetLed((RemoteKey)_RemoteKeyRecStatus, _Color, _Blink));
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        #endregion Methods

        /// <summary>
        /// Timer handler that engages the wheel brake once the wheel has been released and a brake
        /// is pending. It first reads the Shuttle_HighMaxSpeed user setting into highVSpeed, which
        /// starts as 100/3 before the call. The brake goes on when the player runs at normal speed
        /// (SpeedN equal to SpeedD and positive) or when its speed ratio equals the ratio of
        /// highVSpeed. For example, SpeedN 100 with SpeedD 3 matches a 100/3 setting. The wheel
        /// mode must also be WHEEL_NEUTRAL_X1 or WHEEL_STOP.
        /// </summary>
        private void m_TimerWheel_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                VarSpeed highVSpeed = new VarSpeed(100, 3);

                // Get the current HighMaxValue param
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.Shuttle_HighMaxSpeed, ref highVSpeed);


                // Nothing happens while the wheel is in use or when no brake was requested; the
                // timer keeps running in that case.
                if (m_UsingWheel == false && m_NeedBreakWheel == true)
                {
                    //WHEEL BREAK
                    if ((m_PlayerControler.SpeedN == m_PlayerControler.SpeedD && m_PlayerControler.SpeedN > 0)
                        || (highVSpeed.Denominator > 0 && m_PlayerControler.SpeedN > 0
                            && (m_PlayerControler.SpeedN / m_PlayerControler.SpeedD) ==
                               (highVSpeed.Numerator / highVSpeed.Denominator)))
                    {
                        if (m_CurrentWheelMode == WheelMode.WHEEL_NEUTRAL_X1 ||
                            m_CurrentWheelMode == WheelMode.WHEEL_STOP)
                        {
                            m_UsingWheel = false;
                            // Stopping the timer before braking keeps the handler from firing
                            // again. Clearing m_NeedBreakWheel afterwards marks the brake request
                            // as done.
                            this.m_TimerWheel.Stop();
                            m_SoftLockActif = true;
                            m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.Active));
                            m_NeedBreakWheel = false;
                        }
                    }
                }
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Returns false only when both the remote's version and the configured compatible version
        /// have a Major above zero and the remote's version is lower. For example, remote 2.1
        /// against configured 2.3 gives false, while a configured 0.x always gives true. An
        /// exception also leaves the result true.
        /// </summary>
        private bool CheckVersionRemoteB()
        {
            bool _Result = true;
            try
            {
                if (m_RemoteBController.RemoteVersionWithoutDate.Major > 0
                    && m_ConfigCompatibleRemoteBVersion.Major > 0
                    && m_RemoteBController.RemoteVersionWithoutDate < m_ConfigCompatibleRemoteBVersion)
                {
                    _Result = false;
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return _Result;
        }

        #region IRemoteConfig Members

        /// <summary>
        /// Returns the linked channel's name, or an empty string when there is no player controller
        /// or reading the name fails.
        /// </summary>
        public string ChannelName
        {
            get
            {
                try
                {
                    if (this.RemoteBCommandHandler.PlayerControler != null)
                    {
                        return this.RemoteBCommandHandler.PlayerControler.CurrentChannelInfo.ChannelName;
                    }
                    else
                        return "";
                }
                catch (System.Exception _ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _ex);
                    return "";
                }
            }
        }

        /// <summary>Forgets the channels of the F keys, before a layout sets them again.</summary>
        private void ResetFKeyDico()
        {
            m_FKeyChannelDico.Clear();
            // The favourite map is cleared too, so ClipIDChanged finds no keys left over in either
            // mode.
            m_FKeyFavouriteChannelDico.Clear();
        }

        /// <summary>
        /// Backing delegate for EventChannelChange. SetLink, UnLink, UnLinkFromLayout,
        /// PlayerStateChanged and DoSendChannelChangeThread invoke it directly, with this as sender
        /// and null EventArgs.
        /// </summary>
        private EventHandler c;
        /// <summary>The link code raises the channel change under these names.</summary>
        private EventHandler EventLinkedChannelChanged { get { return c; } }
        /// <summary>
        /// Static accessor for m_EventChannelChanged, so every instance reports through the same
        /// handler, passing it the current Player number.
        /// </summary>
        private static EventChannelChangedHandler a { get { return m_EventChannelChanged; } }

        /// <summary>
        /// Explicit accessors store subscribers in c instead of a compiler-generated field, which
        /// lets this class invoke c directly.
        /// </summary>
        public event EventHandler EventChannelChange
        {
            add
            {
                c += value;
            }
            remove
            {
                c -= value;
            }
        }

        /// <summary>
        /// True only when a player controller exists, the remote's connection state is
        /// CheckingAvailable or Connected, and the player is linked to PGM. Any other state, or an
        /// exception, gives false.
        /// </summary>
        public bool IsLinkedToChannel()
        {
            try
            {
                if (this.RemoteBCommandHandler.PlayerControler != null)
                {
                    if (m_RemoteBController.GetConnectionState() == CIPRemoteConstants.RemoteBConnectionStatus.CheckingAvailable
                    || m_RemoteBController.GetConnectionState() == CIPRemoteConstants.RemoteBConnectionStatus.Connected)
                    {
                        return this.RemoteBCommandHandler.PlayerControler.IsLinkedToPGM;
                    }
                }
                return false;
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
                return false;
            }
        }

        /// <summary>
        /// Maps MachineID to a byte, with values outside 0 to 0xFF reported as 0. For example, 300
        /// gives 0 and 12 gives 12. A missing player controller or a failure also gives 0.
        /// </summary>
        public byte Machine
        {
            get
            {
                try
                {
                    if (this.RemoteBCommandHandler.PlayerControler != null)
                    {
                        if (this.RemoteBCommandHandler.PlayerControler.MachineID < 0
                            || this.RemoteBCommandHandler.PlayerControler.MachineID > 0xFF)
                        {
                            return 0;
                        }
                        else
                        {
                            return Convert.ToByte(this.RemoteBCommandHandler.PlayerControler.MachineID);
                        }
                    }
                    else
                        return 0;
                }
                catch (System.Exception _ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _ex);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException for a PlayerNumber outside 0 to 255; the catch
        /// turns that into 0.
        /// </summary>
        public byte Player
        {
            get
            {
                try
                {
                    if (this.RemoteBCommandHandler.PlayerControler != null)
                    {
                        return Convert.ToByte(this.RemoteBCommandHandler.PlayerControler.PlayerNumber);
                    }
                    return 0;
                }
                catch (System.Exception _ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _ex);
                    return 0;
                }
            }
        }

        public void SendCommand(EnumRemoteCommandConfig _EnumRemoteCommandConfig)
        {

        }

        /// <summary>
        /// Returns the linked channel's LsmSerialNumber, or 0 without a player controller or on
        /// failure.
        /// </summary>
        public int SerialNum
        {
            get
            {
                try
                {
                    if (this.RemoteBCommandHandler.PlayerControler != null)
                    {
                        return this.RemoteBCommandHandler.PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                    }
                    return 0;
                }
                catch (System.Exception _ex)
                {
                    Log.CLog.Log.AddException(m_LogType, _ex);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Links the player controller and then notifies the other components. An all-ones _Machine
        /// value links to the existing player controller; any other value links by machine and
        /// player. The channel name is then shown on the matrix OSD in LawnGreen, after which the c
        /// subscribers are raised, then a. Player is read after the link, so the static handler
        /// receives the newly linked player number.
        /// </summary>
        public void SetLink(uint _Machine, int _SerialNum, byte _Player, string _ChannelName)
        {
            try
            {
                if (this.RemoteBCommandHandler.PlayerControler != null)
                {
                    if (_Machine != 0xFFFFFFFF)
                        this.RemoteBCommandHandler.PlayerControler.LinkToPGMFromShuttle(_Machine, _Player);
                    else
                        this.RemoteBCommandHandler.PlayerControler.LinkToExistingPlayerControler();
                    // CurrentChannelInfo is read after linking, so the OSD shows the channel just
                    // linked.
                    RenlaNix.StaticMatrixFunction.matrix.DisplayOSD(this.RemoteBCommandHandler.PlayerControler.CurrentChannelInfo.ChannelName, Color.LawnGreen);
                    if (this.c != null && this != null)
                    {
                        this.c(this, null);
                    }
                    if (a != null)
                    {
                        a(Player);
                    }
                }
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Unlinks the player controller and then raises c and a exactly as SetLink does, so
        /// listeners see the unlinked state. Without a player controller, no event is raised.
        /// </summary>
        public void UnLink()
        {
            try
            {
                if (this.RemoteBCommandHandler.PlayerControler != null)
                {
                    this.RemoteBCommandHandler.PlayerControler.UnLink();
                    if (this.c != null && this != null)
                    {
                        this.c(this, null);
                    }
                    if (a != null)
                    {
                        a(Player);
                    }
                }
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Behaves like UnLink, but reaches the player controller through m_RemoteBCommand instead
        /// of RemoteBCommandHandler.
        /// </summary>
        public void UnLinkFromLayout()
        {
            try
            {
                if (this.m_RemoteBCommand.PlayerControler != null)
                {
                    this.m_RemoteBCommand.PlayerControler.UnLink();
                    if (this.c != null && this != null)
                    {
                        this.c(this, null);
                    }
                    if (a != null)
                    {
                        a(Player);
                    }
                }
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// The remote never takes part in drag and drop, so this always reports eUnknown.
        /// </summary>
        public DragDropComponent DragDropComponent
        {
            get { return DragDropComponent.eUnknown; }
        }

        #endregion


        #region IChannelView Membres

        public void LinkToPlaylistFromPlayerControler(int _plID)
        {
            //nothing to do
        }

        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        {
        }

        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        {
        }

        /// <summary>
        /// The byte argument is not passed on; RecStatus reads StatusRec from the player's
        /// InfoPlayer itself.
        /// </summary>
        public void RecStatusChanged(byte _StatusRec)
        {
            try
            {
                RecStatus();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
        {

        }

        /// <summary>
        /// A loop button change only triggers a refresh of the button colours through
        /// ActiveButtonColor.
        /// </summary>
        public void ChangeLoopButtonState(bool _State)
        {
            try
            {
                ActiveButtonColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void ClearAllPopupLinkedClip()
        {
        }

        public void ClearAllPopupTrain()
        {
        }

        /// <summary>
        /// Refreshes the LEDs of the F keys in the active map (favourite or normal) to show which
        /// source holds the current clip. Keys whose source matches the loaded clip blink green
        /// (BLINK_250_500_LOOP); other keys with a source get steady green. For a lo-res player the
        /// match is made against the player's current asset item or asset. For any other player, it
        /// is made against _ClipID, with a loaded train required for blinking.
        /// </summary>
        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineID)
        {
            try
            {
                if (m_PlayerControler.IsLoResPlayer)
                {
                    // m_IsInFavouriteMode decides which key map is coloured; the other map's keys
                    // get no LED command.
                    Dictionary<RemoteKey, FKeyChannel> CurrentFKeyChannelDico = m_FKeyChannelDico;
                    if (m_IsInFavouriteMode)
                    {
                        CurrentFKeyChannelDico = m_FKeyFavouriteChannelDico;
                    }

                    foreach (KeyValuePair<RemoteKey, FKeyChannel> kvp in CurrentFKeyChannelDico)
                    {
                        bool Clip = false;
                        // Keys without a SourceItem are skipped and receive no LED command at all.
                        if (kvp.Value.SourceItem != null)
                        {
                            // Blinking needs a loaded train; otherwise every key with a source
                            // falls through to steady green.
                            if (m_PlayerControler.IsTrainLoaded)
                            {
                                // A source matches when mode, LSM serial number and camera ID all
                                // agree; the camera value is converted by CUtilities.GetCameraID
                                // before comparing.
                                if (kvp.Value.SourceItem.Mode.Value == m_PlayerControler.CurrentAssetItem.Mode.Value)
                                {
                                    if (kvp.Value.SourceItem.LsmSerialNum.Value ==
                                        m_PlayerControler.CurrentAssetItem.LsmSerialNum.Value)
                                    {
                                        if (kvp.Value.SourceItem.Num.Value ==
                                            CUtilities.GetCameraID(m_PlayerControler.CurrentAssetItem.Camera.Value))
                                        {
                                            Clip = true;
                                            m_RemoteBController.SendCommand(new SetLed(kvp.Key, LedColor.GREEN, LedBlink.BLINK_250_500_LOOP));
                                        }
                                    }
                                }
                                else
                                {
                                    // When the modes differ and the current item is an ASSET, the
                                    // asset's items are searched for a clip in the source's mode
                                    // instead.
                                    if (m_PlayerControler.CurrentAssetItem.Mode.Value ==
                                        CIPRemoteConstants.Mode.ASSET)
                                    {
                                        foreach (AssetItem _Itm in m_PlayerControler.CurrentAsset.AssetItems)
                                        {
                                            if (_Itm.Mode == kvp.Value.SourceItem.Mode.Value
                                                && _Itm.Type.Value == CIPRemoteConstants.AssetItemType.Clip)
                                            {
                                                if (kvp.Value.SourceItem.LsmSerialNum.Value ==
                                                    _Itm.LsmSerialNum.Value)
                                                {
                                                    if (kvp.Value.SourceItem.Num.Value ==
                                                        CUtilities.GetCameraID(_Itm.Camera.Value))
                                                    {
                                                        Clip = true;
                                                        m_RemoteBController.SendCommand(new SetLed(kvp.Key, LedColor.GREEN,
                                                                                LedBlink.BLINK_250_500_LOOP));
                                                    }
                                                }
                                                // The search stops at the first clip item in the
                                                // source's mode, whether or not its serial and
                                                // camera matched, so later items are never compared.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Clip stays false unless a match blinked the key, so every key with a
                            // source ends up with exactly one LED command.
                            if (!Clip)
                            {
                                m_RemoteBController.SendCommand(new SetLed(kvp.Key, LedColor.GREEN, LedBlink.BLINK_0));
                            }
                        }
                    }
                }
                else
                {
                    Dictionary<RemoteKey, FKeyChannel> CurrentFKeyChannelDico = m_FKeyChannelDico;
                    if (m_IsInFavouriteMode)
                    {
                        CurrentFKeyChannelDico = m_FKeyFavouriteChannelDico;
                    }

                    foreach (KeyValuePair<RemoteKey, FKeyChannel> kvp in CurrentFKeyChannelDico)
                    {
                        if (kvp.Value.SourceItem != null)
                        {
                            // This compares the raw LsmSerialNum of _ClipID, while the camera goes
                            // through GetCameraID as in the lo-res path.
                            if (kvp.Value.SourceItem.LsmSerialNum.Value == _ClipID.LsmSerialNum)
                            {
                                if (kvp.Value.SourceItem.Num.Value == CUtilities.GetCameraID(_ClipID.Camera.Value)
                                    && m_PlayerControler.IsTrainLoaded)
                                {
                                    m_RemoteBController.SendCommand(new SetLed(kvp.Key, LedColor.GREEN, LedBlink.BLINK_250_500_LOOP));
                                    // Continuing skips the steady-green command below, so the
                                    // blinking state sent above is not overwritten.
                                    continue;
                                }
                            }
                            m_RemoteBController.SendCommand(new SetLed(kvp.Key, LedColor.GREEN, LedBlink.BLINK_0));
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

        }

        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
        {

        }

        public void MakeClipApplied()
        {
        }

        public void ClipProtectedStatusChanged(short _protectedStatus)
        {
        }

        public void ClipNameChanged(string _ClipName)
        {
        }

        public void ConfigChanged(bool _State)
        {
        }

        public void EmptyGridGC()
        {
        }

        public void EnableMenu(bool _Sate)
        {
        }

        public void FillGridGC(System.Collections.ArrayList _aCh, CChannelInfos _DDChannel, int _group)
        {
        }

        public void GangButtonChange(bool _State)
        {
        }

        public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
        {
        }

        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        /// <summary>
        /// Refreshes the F-key status and the recording LED, then raises the c subscribers on a
        /// separate thread so they do not run on the caller's thread. The loop mode is copied from
        /// InfoPlayer only while the player is linked to PGM; otherwise m_LoopMode keeps its
        /// previous value.
        /// </summary>
        public void LinkedChannelChanged()
        {
            try
            {
                CheckFKeyStatus(false);
                this.RecStatus();
                // The second Thread argument is the maximum stack size, here 10240 bytes.
                Thread _Thread = new Thread(new ThreadStart(DoSendChannelChangeThread), 1024 * 10);
                _Thread.Start();
                if (m_PlayerControler.IsLinkedToPGM)
                    m_LoopMode = m_PlayerControler.InfoPlayer.ClipLoopType.Value;

            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Worker-thread body that raises c with null EventArgs. The catch matters here because an
        /// exception escaping a worker thread would terminate the process.
        /// </summary>
        private void DoSendChannelChangeThread()
        {
            try
            {
                if (this.c != null && this != null)
                {
                    this.c(this, null);
                }
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Any live train change only refreshes the recording-status LED.
        /// </summary>
        public void LiveTrainChanged(string _TrainName)
        {
            try
            {
                this.RecStatus();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }
        public void LockChanged(LockType _LockType)
        {
        }

        /// <summary>
        /// The new mode is stored before ActiveButtonColor runs, so any read of m_LoopMode during
        /// the refresh sees it.
        /// </summary>
        public void LoopModeChanged(byte _LoopMode)
        {
            try
            {
                m_LoopMode = _LoopMode;
                ActiveButtonColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }



        /// <summary>
        /// CheckInOutColor reads TcIN and TcOUT from the player controller itself, so both the
        /// SetIn and SetOut LEDs are recomputed whichever point changed.
        /// </summary>
        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                CheckInOutColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// As for the in point, a change of the out memory recomputes both LEDs.
        /// </summary>
        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            try
            {
                CheckInOutColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        {
        }

        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
        }

        public void MessageBoxShowWarning(string _texte, string _caption)
        {
        }

        public void PGMPRVMode(bool _State)
        {
        }

        /// <summary>
        /// A change of player info only refreshes the button colours.
        /// </summary>
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            try
            {
                ActiveButtonColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Refreshes the button colours on every state change. On Eject for a lo-res player, it
        /// also raises c synchronously on the caller's thread, unlike LinkedChannelChanged.
        /// </summary>
        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
            try
            {
                ActiveButtonColor();
                if (_State == enumStatePlayer.Eject)
                {
                    //soft locked
                    if (m_PlayerControler.IsLoResPlayer)
                    {
                        if (c != null && this != null)
                        {
                            c(this, null);
                        }
                    }
                }
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        {
        }

        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
        {

        }

        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
        {
        }

        public void SecondControlActif()
        {
        }

        public void ShowGangedChannels(bool _bShow)
        {
        }

        public void ShuttlePro(bool _ShuttleProState)
        {
        }

        /// <summary>
        /// The state and speed arguments are not passed on; ActiveButtonColor refreshes the button
        /// colours.
        /// </summary>
        public void SpeedChanged(enumStatePlayer _State, int speedN, int speedD)
        {
            try
            {
                ActiveButtonColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void SpeedFFLabelChanged(string _Speed)
        {
        }

        public void SpeedFRLabelChanged(string _Speed)
        {
        }

        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        {

        }

        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        {

        }

        /// <summary>
        /// Runs on every timecode update and sends up to two SetLed commands each time, one for
        /// SetIn and one for SetOut, if those keys are bound.
        /// </summary>
        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
            try
            {
                CheckInOutColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
        {
        }

        public void VideoFormatChanged(byte _VideoFormat)
        {

        }

        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {

        }

        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        {
        }

        #endregion

        #region IChannelView Membres New version


        /// <summary>
        /// A change of the playlist in field recomputes both the in and out LEDs through
        /// CheckInOutColor.
        /// </summary>
        public void BorneInChanged(uint _Fields)
        {
            try
            {
                CheckInOutColor();
            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void BorneOutChanged(uint _Fields)
        {
        }



        public void ProtectInChanged(uint _Fields)
        {
        }

        public void ProtectOutChanged(uint _Fields)
        {
        }





        public void TimeCodeInFieldChanged(uint _Fields)
        {
            try
            {

            }
            catch (System.Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void LatestCreatedClipChanged(CClipSummary _LatestClip)
        {

        }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {

        }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {

        }

        #endregion

    }
}
