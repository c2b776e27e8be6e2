/*
 * Turns raw reports from a jog/shuttle device, delivered through ShuttlePro2Wrapper callbacks,
 * into calls on player command objects. ReceiveShuttleProCommand decodes each report into at most
 * one buttonconstants value and puts it on m_CommandQueue. A dedicated thread,
 * DoWorkDequeueCommand, drains that queue and, while a user is authenticated, calls the matching
 * method on the command object chosen by ShuttleProCommandHandler. ShuttleProCommandHandler
 * prefers a timeline handler or OCX player linked to the same channel over the class's own
 * ShuttleProCommand. A second thread polls every 15 seconds and reinitialises the library whenever
 * the constructor or ReceiveShuttleProStatus has marked it NotConnected. The queue and its
 * ManualResetEvent are shared by producer and consumer under a lock on that event; SetLink, the
 * unlink methods and layout restore raise an instance event and a static event shared by all
 * instances.
 */
using static RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using IpdDataObject;
using PlayerControler;
using RenlaNix;
using static RenlaNix.CUtilities;
using Log;
using UserManager;
using Shortcut;
using MonitoringManager;
using ComponentManager;
using TimeLine;
 using IpdInterfaces;

namespace ShuttlePro
{   
    /// <summary>
    /// Device front end that is also a component, a channel view, a child form and a monitored
    /// object. Most IChannelView and IChildForm members below have empty bodies, so notifications
    /// pushed to this view are received and ignored. The working parts are the constructor, the two
    /// library callbacks, the two worker threads, the link and unlink methods, layout save and
    /// restore, and the ShuttleProCommandHandler lookup that decides which command object receives
    /// each decoded device event.
    /// </summary>
    public class CShuttlePro : IRemoteConfig, IChannelView, IChildForm, IMonitorable
    {
        // delegate
        public delegate void EventChannelChangedHandler(byte playerIndex);
        /// <summary>
        /// Backing delegate for the per-instance EventChannelChange event. It is raised with this
        /// as sender and null event args from SetLink, UnLink, UnLinkFromLayout, doInitLayout and
        /// the forwarder for the own command's channel change.
        /// </summary>
        private EventHandler m_EventChannelChange;
        /// <summary>
        /// Static backing field, so one invocation list is shared by every CShuttlePro instance:
        /// subscribers hear about link changes on any instance and get only the player number, not
        /// which instance changed.
        /// </summary>
        private static event CShuttlePro.EventChannelChangedHandler m_EventChannelChanged;

        #region EventChannelChange
        /// <summary>
        /// Custom accessors simply forward to m_EventChannelChange; there is no locking, so
        /// subscription from several threads relies on the usual delegate combine behaviour.
        /// </summary>
        public event EventHandler EventChannelChange
        {
            add { this.m_EventChannelChange += value; }
            remove { this.m_EventChannelChange -= value; }
        }
        public static event EventChannelChangedHandler EventChannelChanged
        {
            // The add accessor skips the combine when the whole current invocation list compares
            // equal to value, as when that delegate is already the only subscriber; anything
            // thrown during add or remove is swallowed without logging.
            add { try { if (CShuttlePro.m_EventChannelChanged != value) { CShuttlePro.m_EventChannelChanged += value; } } catch { } }
            remove { try { CShuttlePro.m_EventChannelChanged -= value; } catch { } }
        }
        #endregion

        #region constants

        #region buttonconstants
        /// <summary>
        /// Decoded device events as queued on m_CommandQueue. Numbering is structural: plain
        /// buttons are 1001 to 1015, Ctrl variants 1101 to 1115 and Shift variants 1201 to 1215, so
        /// ReceiveShuttleProCommand derives a modifier variant by adding 100 or 200 to the plain
        /// value; renumbering any group breaks that arithmetic and the range check that guards it.
        /// </summary>
        public enum buttonconstants
        {
            /// <summary>
            /// Zero means no event was decoded from a report; ReceiveShuttleProCommand queues
            /// nothing while buttonEvent still holds this value.
            /// </summary>
            EVENT_NONE = (0),
            /// <summary>
            /// One jog step in either direction; the direction comes from comparing the new jog
            /// byte with the previous one.
            /// </summary>
            EVENT_JOG_FORWARD = (2000 + 1),
            EVENT_JOG_REWARD = (2000 + 2),
            /// <summary>
            /// Shuttle ring positions: centred is 3000, forward positions 1 to 7 are 3001 to 3007
            /// and reverse positions 1 to 7 are 3101 to 3107, each produced by one case of the
            /// shuttle switch in ReceiveShuttleProCommand.
            /// </summary>
            EVENT_SHUTTLE_CENTERED = (3000),
            EVENT_SHUTTLE_FORWARD_1 = (3000 + 1),
            EVENT_SHUTTLE_FORWARD_2 = (3000 + 2),
            EVENT_SHUTTLE_FORWARD_3 = (3000 + 3),
            EVENT_SHUTTLE_FORWARD_4 = (3000 + 4),
            EVENT_SHUTTLE_FORWARD_5 = (3000 + 5),
            EVENT_SHUTTLE_FORWARD_6 = (3000 + 6),
            EVENT_SHUTTLE_FORWARD_7 = (3000 + 7),
            EVENT_SHUTTLE_REWARD_1 = (3100 + 1),
            EVENT_SHUTTLE_REWARD_2 = (3100 + 2),
            EVENT_SHUTTLE_REWARD_3 = (3100 + 3),
            EVENT_SHUTTLE_REWARD_4 = (3100 + 4),
            EVENT_SHUTTLE_REWARD_5 = (3100 + 5),
            EVENT_SHUTTLE_REWARD_6 = (3100 + 6),
            EVENT_SHUTTLE_REWARD_7 = (3100 + 7),

            /// <summary>
            /// Plain button range; EVENT_BUTTON_1 and EVENT_BUTTON_15 are used as the inclusive
            /// bounds that decide whether a modifier offset may be added, so the values in between
            /// must stay contiguous.
            /// </summary>
            EVENT_BUTTON_1        = (1001),
            EVENT_BUTTON_2        = (1002),
            EVENT_BUTTON_3        = (1003),
            EVENT_BUTTON_4        = (1004),
            EVENT_BUTTON_5        = (1005),
            EVENT_BUTTON_6        = (1006),
            EVENT_BUTTON_7        = (1007),
            EVENT_BUTTON_8        = (1008),
            EVENT_BUTTON_9        = (1009),
            EVENT_BUTTON_10       = (1010),
            EVENT_BUTTON_11       = (1011),
            EVENT_BUTTON_12       = (1012),
            EVENT_BUTTON_13       = (1013),
            EVENT_BUTTON_14	      = (1014),
            EVENT_BUTTON_15	      = (1015),

            /// <summary>
            /// Ctrl variants, each exactly EVENT_BUTTON_n plus 100; for example EVENT_BUTTON_4
            /// (1004) plus 100 gives 1104, EVENT_CTRL_BUTTON_4.
            /// </summary>
            EVENT_CTRL_BUTTON_1   = (1101),
            EVENT_CTRL_BUTTON_2   = (1102),
            EVENT_CTRL_BUTTON_3   = (1103),
            EVENT_CTRL_BUTTON_4   = (1104),
            EVENT_CTRL_BUTTON_5   = (1105),
            EVENT_CTRL_BUTTON_6   = (1106),
            EVENT_CTRL_BUTTON_7   = (1107),
            EVENT_CTRL_BUTTON_8   = (1108),
            EVENT_CTRL_BUTTON_9   = (1109),
            EVENT_CTRL_BUTTON_10  = (1110),
            EVENT_CTRL_BUTTON_11  = (1111),
            EVENT_CTRL_BUTTON_12  = (1112),
            EVENT_CTRL_BUTTON_13  = (1113),
            EVENT_CTRL_BUTTON_14  = (1114),
            EVENT_CTRL_BUTTON_15  = (1115),

            /// <summary>
            /// Shift variants, each exactly EVENT_BUTTON_n plus 200; for example EVENT_BUTTON_7
            /// (1007) plus 200 gives 1207, EVENT_SHIFT_BUTTON_7.
            /// </summary>
            EVENT_SHIFT_BUTTON_1   = (1201),
            EVENT_SHIFT_BUTTON_2   = (1202),
            EVENT_SHIFT_BUTTON_3   = (1203),
            EVENT_SHIFT_BUTTON_4   = (1204),
            EVENT_SHIFT_BUTTON_5   = (1205),
            EVENT_SHIFT_BUTTON_6   = (1206),
            EVENT_SHIFT_BUTTON_7   = (1207),
            EVENT_SHIFT_BUTTON_8   = (1208),
            EVENT_SHIFT_BUTTON_9   = (1209),
            EVENT_SHIFT_BUTTON_10  = (1210),
            EVENT_SHIFT_BUTTON_11  = (1211),
            EVENT_SHIFT_BUTTON_12  = (1212),
            EVENT_SHIFT_BUTTON_13  = (1213),
            EVENT_SHIFT_BUTTON_14  = (1214),
            EVENT_SHIFT_BUTTON_15  = (1215)
        }
        #endregion

        // ShuttlePro2 status
        enum ShuttlePro2Status
        {
            /// <summary>
            /// NotConnected is the only state DoShuttleProManagement acts on: while it holds, each
            /// 15 second cycle closes and reinitialises the library; Connected is left alone.
            /// </summary>
            NotConnected = 0,
            Connected = 1
        }

        #endregion

        #region attributes
        private IMatrix m_FormIpDirector = null;
        /// <summary>
        /// Category value passed with every log line and exception entry written by this class.
        /// </summary>
        private int m_LogType = 49;

        /// <summary>
        /// FIFO of decoded events; ReceiveShuttleProCommand and SendCommand enqueue, only the
        /// dequeue thread removes. Every enqueue is paired with setting
        /// m_ManualResetEventDequeueCommand under a lock on that event.
        /// </summary>
        private CCommandQueue m_CommandQueue;
        private Thread m_ThreadDequeueCommand;
        private Thread m_ThreadShuttleProManagement;
        /// <summary>
        /// Wakes the dequeue thread. It is also the lock object for enqueue-and-set and for the
        /// check-and-reset at the end of each drain pass, which together keep a wakeup from being
        /// lost.
        /// </summary>
        private ManualResetEvent m_ManualResetEventDequeueCommand;

        /// <summary>
        /// This instance's own command object, built on m_MyPlayerControler. It is the last-resort
        /// target of ShuttleProCommandHandler and always receives EVENT_BUTTON_1, the permitted
        /// Ctrl 2 and Ctrl 3 presses, and jog steps while its channel select view is active.
        /// </summary>
        private ShuttleProCommand m_ShuttleProCommand;
        /// <summary>
        /// Optional command of an OCX player, set by doInitLayout or the ShuttleProCommandOCX
        /// setter. ShuttleProCommandHandler returns it while its controller is linked to PGM and
        /// sets this field back to null once it has no controller or is unlinked.
        /// </summary>
        private ShuttleProCommand m_ShuttleProCommandOCX;
        private CPlayerControler m_MyPlayerControler = null;

        /// <summary>
        /// Callback delegates handed to ExpInitEx. They are held in fields so they stay reachable
        /// for the garbage collector for as long as the library may call them, and the same
        /// instances are passed again on every reconnect attempt.
        /// </summary>
        private ShuttlePro2Wrapper.delegateFctShuttleCommand m_ShuttlePro2WrapperdelegateFctShuttleCommand;
        private ShuttlePro2Wrapper.delegateFctShuttleStatus m_ShuttlePro2WrapperdelegateFctShuttleStatus;
        /// <summary>
        /// Connection state written under objLock by the constructor, the management thread and
        /// ReceiveShuttleProStatus, and read by the management loop and GetData.
        /// </summary>
        private ShuttlePro2Status m_ShuttlePro2Status;

        /// <summary>
        /// Last raw button mask and last raw jog/shuttle word; a report only produces events for
        /// the parts that differ from these, so repeated identical reports are ignored.
        /// </summary>
        private ushort m_PreviousButton = 0;
        private ushort m_PreviousJogShuttle = 0;

        /// <summary>
        /// Last jog byte, used to tell the jog direction. Its starting value is never compared
        /// against, because m_FirstJog makes the first jog change only record the new position.
        /// </summary>
        private byte m_PreviousJog = 7;
        private byte m_PreviousShuttle = 0;

        /// <summary>
        /// When true, the next jog change just records the position without queuing a jog event. It
        /// starts true and SetLink sets it true again, so the first movement after a relink cannot
        /// produce a step from a stale reference position.
        /// </summary>
        private bool m_FirstJog = true;

        /// <summary>
        /// Guards writes to m_ShuttlePro2Status and the matching log line so the status and its log
        /// entry are produced together.
        /// </summary>
        private object objLock = new object();

        #endregion

        #region constructor
        /// <summary>
        /// Builds the queue, the wake event, the own controller and command, and the callback
        /// delegates, then starts both worker threads and only afterwards opens the library. Any
        /// exception is logged and leaves a partly built object, since nothing is rolled back.
        /// </summary>
        public CShuttlePro()
        {
            try
            {
                // Kept for the matrix form; SetLink reads StaticMatrixFunction.matrix directly
                // rather than through this field.
                m_FormIpDirector = StaticMatrixFunction.matrix;
                m_CommandQueue = new CCommandQueue();
                m_ManualResetEventDequeueCommand = new ManualResetEvent(false);

                // The own player controller is created with this view, and the own command wraps
                // it; the command's channel change is forwarded to this class's two events by
                // m_ShuttleProCommand_EventChannelChange.
                m_MyPlayerControler = new CPlayerControler(this);
                m_ShuttleProCommand = new ShuttleProCommand(m_MyPlayerControler, this);
                m_ShuttleProCommand.EventChannelChange += new EventHandler(m_ShuttleProCommand_EventChannelChange);

                // Both delegates must exist before ExpInitEx is called here and before the
                // management thread may call it again, since each call receives these instances.
                m_ShuttlePro2WrapperdelegateFctShuttleCommand = new ShuttlePro2Wrapper.delegateFctShuttleCommand(ReceiveShuttleProCommand);
                m_ShuttlePro2WrapperdelegateFctShuttleStatus = new ShuttlePro2Wrapper.delegateFctShuttleStatus(ReceiveShuttleProStatus);

                // The dequeue thread is started before the library is opened, so it is already
                // waiting on the event when the first callback can enqueue anything.
                m_ThreadDequeueCommand = new Thread(DoWorkDequeueCommand, 10240);
                m_ThreadDequeueCommand.Name = "RemoteShuttlePro - Dequeue Command";
                m_ThreadDequeueCommand.Start();

                // The management thread sleeps 15 seconds before its first check, so the status
                // written just below by the constructor is normally in place when it first looks.
                m_ThreadShuttleProManagement = new Thread(DoShuttleProManagement, 10240);
                m_ThreadShuttleProManagement.Name = "RemoteShuttlePro - ShuttlePro Management";
                m_ThreadShuttleProManagement.Start();

                // A return value of 0 from ExpInitEx is treated as success and marks the device
                // Connected; any other value marks it NotConnected, which the management thread
                // then retries every 15 seconds.
                if (ShuttlePro2Wrapper.ExpInitEx(m_ShuttlePro2WrapperdelegateFctShuttleCommand, m_ShuttlePro2WrapperdelegateFctShuttleStatus) == 0)
                {
                    lock (objLock)
                    {
                        m_ShuttlePro2Status = ShuttlePro2Status.Connected;
                        CLog.Log.AddLog(m_LogType, "Set ShuttlePro2 to " + ShuttlePro2Status.Connected.ToString());
                    }
                }
                else
                {
                    lock (objLock)
                    {
                        m_ShuttlePro2Status = ShuttlePro2Status.NotConnected;
                        CLog.Log.AddLog(m_LogType, "Set ShuttlePro2 to " + ShuttlePro2Status.NotConnected.ToString());
                    }
                }
                // Registration lets other components find this instance and lets the monitoring
                // manager call GetData; Dispose undoes both.
                CComponentManager.componentManager.AddReference(this);

                MonitoringManager.MonitorManager.Instance.RegisterMe(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Properties
        public string ChannelName
        {
            get
            {
                try
                {
                    // Reads through ShuttleProCommandHandler, so the name is that of whichever
                    // command currently wins the handler lookup, not necessarily the own command;
                    // an empty string is returned when it has no controller or reading fails.
                    if (ShuttleProCommandHandler.PlayerControler != null)
                        return ShuttleProCommandHandler.PlayerControler.CurrentChannelInfo.ChannelName;
                    else
                        return "";
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return "";
                }
            }
        }

        /// <summary>
        /// is linked to a machine
        /// </summary>
        /// <returns>true if is linked</returns>
        public bool IsLinkedToChannel()
        {
            try
            {
                // True only when the selected handler's controller reports IsLinkedToPGM; a
                // missing controller or an exception gives false.
                if (ShuttleProCommandHandler.PlayerControler != null)
                    return ShuttleProCommandHandler.PlayerControler.IsLinkedToPGM;
                else
                    return false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// return the machine number
        /// </summary>
        public byte Machine
        {
            get
            {
                try
                {
                    if (ShuttleProCommandHandler.PlayerControler != null)
                    {
                        // MachineID is range checked before conversion so values outside 0 to 255
                        // return 0 instead of throwing; for example 300 gives 0 and 12 gives 12. A
                        // missing controller also gives 0.
                        if (ShuttleProCommandHandler.PlayerControler.MachineID < 0 || ShuttleProCommandHandler.PlayerControler.MachineID > byte.MaxValue)
                            return 0;
                        else
                            return Convert.ToByte(ShuttleProCommandHandler.PlayerControler.MachineID);
                    }
                    else
                        return 0;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return 0;
                }
            }
        }

        /// <summary>
        /// return the player number
        /// </summary>
        public byte Player
        {
            get
            {
                try
                {
                    // Conversion failures, for example a player number above 255, end in the catch
                    // and return 0, which is also the value raise sites pass when no controller is
                    // present.
                    if (ShuttleProCommandHandler.PlayerControler != null)
                        return Convert.ToByte(ShuttleProCommandHandler.PlayerControler.PlayerNumber);
                    else
                        return 0;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return 0;
                }
            }
        }

        /// <summary>
        /// send the "clear" or "pause" command to the remote
        /// </summary>
        public void SendCommand(RenlaNix.EnumRemoteCommandConfig _EnumRemoteCommandConfig)
        {
            try
            {
                // Clear acts immediately on the calling thread, clearing both In and Out on the
                // currently selected handler's controller.
                if (_EnumRemoteCommandConfig == EnumRemoteCommandConfig.Clear)
                {
                    ShuttleProCommandHandler.PlayerControler.ClearIn();
                    ShuttleProCommandHandler.PlayerControler.ClearOut();
                }
                else if (_EnumRemoteCommandConfig == EnumRemoteCommandConfig.Pause)
                {
                    // Pause is not executed here: it queues EVENT_BUTTON_4 so it runs on the
                    // dequeue thread in order with device input, and is discarded like any other
                    // queued event while no user is authenticated.
                    lock (m_ManualResetEventDequeueCommand)
                    {
                        m_CommandQueue.Enqueue(buttonconstants.EVENT_BUTTON_4);
                        m_ManualResetEventDequeueCommand.Set();
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// return the current SerialNumber
        /// </summary>
        /// <returns>the current serial number</returns>
        public int SerialNum
        {
            get
            {
                try
                {
                    if (ShuttleProCommandHandler.PlayerControler != null)
                        return ShuttleProCommandHandler.PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                    else
                        return 0;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Interface with Screen
        /// </summary>
        /// <param name="_Machine">rout machine</param>
        /// <param name="_SerialNum">lsmSerial number</param>
        /// <param name="_Player">channel ident</param>
        public void SetLink(uint _Machine, int _SerialNum, byte _Player, string _ChannelName)
        {
            try
            {
                if (ShuttleProCommandHandler.PlayerControler != null)
                {
                    // uint.MaxValue is the marker for no machine: the selected controller then
                    // links to an existing player controller instead of to the given machine and
                    // player. Other values link to that machine and player.
                    if (_Machine != uint.MaxValue)
                        ShuttleProCommandHandler.PlayerControler.LinkToPGMFromShuttle(_Machine, _Player);
                    else
                        ShuttleProCommandHandler.PlayerControler.LinkToExistingPlayerControler();
                    // After any relink FastJog is cleared and the first-jog flag is rearmed, so
                    // the next jog movement only sets the reference position and produces no step.
                    ShuttleProCommandHandler.FastJog = false;
                    m_FirstJog = true;
                    // Shows the newly linked channel name as an on-screen message, then notifies
                    // instance subscribers and static subscribers in that order.
                    StaticMatrixFunction.matrix.DisplayOSD(ShuttleProCommandHandler.PlayerControler.CurrentChannelInfo.ChannelName, Color.LawnGreen);
                    if (m_EventChannelChange != null)
                        m_EventChannelChange(this, null);
                    if (m_EventChannelChanged != null)
                        m_EventChannelChanged(this.Player);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Interface with Screen
        /// </summary>
        public void UnLink()
        {
            try
            {
                if (ShuttleProCommandHandler.PlayerControler != null)
                {
                    // Unlinks the controller of the currently selected handler, which may belong
                    // to another component's command, then raises both change events.
                    ShuttleProCommandHandler.PlayerControler.UnLink();
                    if (m_EventChannelChange != null)
                        m_EventChannelChange(this, null);
                    if (m_EventChannelChanged != null)
                        m_EventChannelChanged(this.Player);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        
        /// <summary>
        /// Interface with Screen and Group
        /// </summary>
        public void UnLinkFromLayout()
        {
            try
            {
                // Unlike UnLink, this always unlinks this instance's own command's controller,
                // whatever handler is currently selected.
                if (m_ShuttleProCommand.PlayerControler != null)
                {
                    m_ShuttleProCommand.PlayerControler.UnLink();
                    if (m_EventChannelChange != null)
                        m_EventChannelChange(this, null);
                    if (m_EventChannelChanged != null)
                        m_EventChannelChanged(this.Player);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Interface with Screen
        /// </summary>
        public DragDropComponent DragDropComponent
        {
            // The component offers no drag and drop type.
            get { return DragDropComponent.NONE; }
        }
        #endregion

        #region Receive Events
        #region Id and channel ----------------------------------------

        /// <summary>
        /// This and the notification methods that follow are IChannelView callbacks with empty
        /// bodies; player, clip, timecode and status updates pushed to this view have no effect
        /// here.
        /// </summary>
        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
        }

        public void NextElemIDChanged(int _PlaylistElemID)
        {
        }


        /// <summary>
        /// To Update the current elem of the playlist on ABROLL (stop and ffab happend)
        /// </summary>
        /// <param name="_PlaylistElemID">elem id to update</param>
        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
        }

        /// <summary>
        /// link player to playlist
        /// </summary>
        /// <param name="_plID">playlist ID</param>
        public void LinkToPlaylistFromPlayerControler(int _plID)
        {
        }

        #endregion

        #region Status on air -----------------------------------------
        /// <summary>
        /// event AsRunLogSatus
        /// </summary>
        /// <param name="_AsRunLogStatus">AsRunLogStatus state</param>
        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        {
        }

        /// <summary>
        /// event PostRollPlaying
        /// </summary>
        /// <param name="_PostRollPlaying">PostRoll state</param>
        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        {
        }

        /// <summary>
        /// change the rec status
        /// </summary>
        /// <param name="_StatusRec">new StatusREc</param>
        public void RecStatusChanged(byte _StatusRec)
        {
        }

        #endregion

        #region Player Structure --------------------------------------
        /// <summary>
        /// emit a capacity change event
        /// </summary>
        /// <param name="_Tc">remaining storage time information</param>
        /// <param name="_RemainingType">is tc estimated</param>
        public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
        {
        }

        /// <summary>
        /// activate or disactivate Loop button
        /// </summary>
        /// <param name="_State">true to validate</param>
        public void ChangeLoopButtonState(bool _State)
        {
        }

        /// <summary>
        /// clear the linked clip popup
        /// </summary>
        public void ClearAllPopupLinkedClip()
        {
        }

        /// <summary>
        /// clear the train popup
        /// </summary>
        public void ClearAllPopupTrain()
        {
        }

        /// <summary>
        /// Occurs when clip identity changed
        /// </summary>
        /// <param name="_ClipID">Clip Identity</param>
        /// <param name="_MachineID">Clip Machine Num Owner</param>
        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineID)
        {
        }

        /// <summary>
        /// infos ip (ipadress or iphostname)
        /// </summary>
        /// <param name="_ClipIPInfo">ipadress</param>
        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
        {
        }

        /// <summary>
        /// make clip on apply
        /// </summary>
        public void MakeClipApplied()
        {
        }

        /// <summary>
        /// change the is protected filed of the clip
        /// </summary>
        /// <param name="_protectedStatus">protected state of the clip (1 is protected else not protected"</param>
        public void ClipProtectedStatusChanged(short _protectedStatus)
        {
        }

        /// <summary>
        /// new clip name
        /// </summary>
        public void ClipNameChanged(string _ClipName)
        {
        }

        /// <summary>
        /// configration checked of the player
        /// </summary>
        /// <param name="_State">true if the player is checked</param>
        public void ConfigChanged(bool _State)
        {
        }

        /// <summary>
        /// Empty Grid show channel
        /// </summary>
        public void EmptyGridGC()
        {
        }

        /// <summary>
        /// enable a menu and is sub items
        /// </summary>
        /// <param name="_Sate">new enabled state</param>
        public void EnableMenu(bool _Sate)
        {
        }

        /// <summary>
        /// event FillGridGC
        /// </summary>
        /// <param name="_aCh">array with LsmSerialNb</param>
        /// <param name="_DDChannel">The channel currently link into the DDChannel</param>
        /// <param name="_group">Group number that the director want to display</param>
        public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group)
        {
        }

        /// <summary>
        /// change the gang button state
        /// </summary>
        /// <param name="_State">new state gang button</param>
        public void GangButtonChange(bool _State)
        {
        }

        /// <summary>
        /// to highlight a channel in device controler
        /// </summary>
        /// <param name="_CurrentChannel">The channel currently in DDChannel</param>
        public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
        {
        }

        /// <summary>
        /// new limit endcue
        /// </summary>
        /// <param name="_Value">new endcue</param>
        /// <param name="_VideoFormat">VideoFormat</param>
        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        /// <summary>
        /// new limit prerollcue
        /// </summary>
        /// <param name="_Value">new prerollcue</param>
        /// <param name="_VideoFormat">VideoFormat</param>
        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        /// <summary>
        /// LinkedChannel was modified
        /// </summary>
        public void LinkedChannelChanged()
        {
        }

        /// <summary>
        /// new live train name
        /// </summary>
        /// <param name="_TrainName">new train name</param>
        public void LiveTrainChanged(string _TrainName)
        {
        }

        /// <summary>
        /// event LockChanged
        /// </summary>
        /// <param name="_LockType">channel lock state</param>
        public void LockChanged(LockType _LockType)
        {
        }

        /// <summary>
        /// event LoopModeChanged
        /// </summary>
        /// <param name="_LoopMode">loop mode</param>
        public void LoopModeChanged(byte _LoopMode)
        {
        }

        /// <summary>
        /// Memory IN changed
        /// </summary>
        /// <param name="_Value">Memory IN TC</param>
        /// <param name="_VideoFormat">VideoFormat</param>
        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        /// <summary>
        /// Memory OUT changed
        /// </summary>
        /// <param name="_Value">Memory OUT TC</param>
        /// <param name="_VideoFormat">VideoFormat</param>
        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void MessageBoxShowError(String _texte, String _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        {
        }

        public void MessageBoxShowQuestion(String _texte, String _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
        }

        public void MessageBoxShowWarning(String _texte, String _caption)
        {
        }

        /// <summary>
        /// PGM()/PRV(false) mode
        /// </summary>
        /// <param name="_State">true for pgm mode</param>
        public void PGMPRVMode(bool _State)
        {
        }

        /// <summary>
        /// PlayerInfoChanged
        /// </summary>
        /// <param name="_ChannelInfo">Channel informations</param>
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
        }

        /// <summary>
        /// event PlayerStateChanged
        /// </summary>
        /// <param name="_State">player state</param>
        /// <param name="_InfoPlayer">player data</param>
        public void PlayerStateChanged(PlayerControler.enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
        }

        /// <summary>
        /// popup linked clip
        /// </summary>
        /// <param name="_IDLsm">Nearest Clip</param>
        /// <param name="_MenuItem">Popup channel data</param>
        /// <param name="_nbitem">number of item in _menuItem</param>
        public void PopupLinkedClip(IDLSMEx _IDLsm, String _MenuItem, Int32 _nbitem)
        {
        }

        /// <summary>
        /// popup train for devices
        /// </summary>
        /// <param name="_chInfos">Program channel</param>
        /// <param name="_MenuItem">Popup channel data</param>
        /// <param name="_nbchilditem">number of child items in _menuItem</param>
        /// <param name="_nbparentitem">number of parent items in _menuItem</param>
        public void PopupNetworkTrain(CChannelInfos _chInfos, String _MenuItem, Int32 _nbchilditem, Int32 _nbparentitem)
        {
        }

        /// <summary>
        /// popup train
        /// </summary>
        /// <param name="_chInfos">Program channel</param>
        /// <param name="_MenuItem">Popup channel data</param>
        /// <param name="_nbitem">number of item in _menuItem</param>
        public void PopupTrain(CChannelInfos _chInfos, String _MenuItem, Int32 _nbitem)
        {
        }

        /// <summary>
        /// event SecondControlActif
        /// </summary>
        public void SecondControlActif()
        {
        }
        /// <summary>
        /// Show the gang channels
        /// </summary>
        /// <param name="_bShow">true to show</param>
        public void ShowGangedChannels(bool _bShow)
        {
        }

        /// <summary>
        /// Interface with Screen
        /// </summary>
        public void ShuttlePro(bool _ShuttleProState)
        {
        }

        /// <summary>
        /// the speed changed
        /// </summary>
        /// <param name="speedN">speed numerator</param>
        /// <param name="speedD">speed denominator</param>
        public void SpeedChanged(PlayerControler.enumStatePlayer _State, Int32 speedN, Int32 speedD)
        {
        }

        /// <summary>
        /// the speed forward
        /// </summary>
        /// <param name="_Speed">new speed</param>
        public void SpeedFFLabelChanged(String _Speed)
        {
        }

        /// <summary>
        /// the speed rewind changed
        /// </summary>
        /// <param name="_Speed">new speed</param>
        public void SpeedFRLabelChanged(String _Speed)
        {
        }

        /// <summary>
        /// Video in changed
        /// </summary>
        /// <param name="_Value">Video in</param>
        /// <param name="_VideoFormat">VideoFormat</param>
        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        /// <summary>
        /// Video out changed
        /// </summary>
        /// <param name="_Value">Video Out</param>
        /// <param name="_VideoFormat">VideoFormat</param>
        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        /// <summary>
        /// new timecode, cue and duration send to user interface
        /// </summary>
        /// <param name="_Tc"> timecode </param>
        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
        }

        /// <summary>
        /// Update the in and out of a playlist element
        /// </summary>
        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
        {
        }

        /// <summary>
        /// event VideoFormatChanged
        /// </summary>
        /// <param name="_VideoFormat">new video format</param>
        public void VideoFormatChanged(byte _VideoFormat)
        {
        }

        /// <summary>
        /// Update the AIR status on the player
        /// </summary>
        /// <param name="_IsChannelOnAir">true to show that the channel is onair</param>
        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {
        }

        public void ActivateViewPlayer()
        {
        }

        /// <summary>
        /// event UpdateGC_Infos
        /// </summary>
        /// <param name="_lChInfos">List of channelInfos</param>
        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        {
        }

        /// <summary>
        /// informs that fields change for start cue
        /// </summary>
        /// <param name="_Fields">fields</param>
        public void BorneInChanged(uint _Fields)
        {
        }

        /// <summary>
        /// informs that fields change for duration
        /// </summary>
        /// <param name="_Fields">fields</param>
        public void BorneOutChanged(uint _Fields)
        {
        }

        /// <summary>
        /// informs that fields change for start cue
        /// </summary>
        /// <param name="_Fields">fields</param>
        public void ProtectInChanged(uint _Fields)
        {
        }

        /// <summary>
        /// informs that fields change for duration
        /// </summary>
        /// <param name="_Fields">fields</param>
        public void ProtectOutChanged(uint _Fields)
        {
        }

        /// <summary>
        /// informs that fields change
        /// </summary>
        /// <param name="_Fields">fields</param>
        public void TimeCodeInFieldChanged(uint _Fields)
        {
        }

        /// <summary>
        /// Event: It's used to know that a record has been stopped and to get clip summary of this recorded clip
        /// </summary>
        /// <param name="_LatestClip">Clip summary</param>
        public void LatestCreatedClipChanged(CClipSummary _LatestClip)
        {
        }

        /// <summary>
        /// informs that fields of memory in changed
        /// </summary>
        /// <param name="_Fields">fields</param>
        /// <param name="_VideoFormat">video format</param>
        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {
        }

        /// <summary>
        /// informs that fields of memory in changed
        /// </summary>
        /// <param name="_Fields">fields</param>
        /// <param name="_VideoFormat">video format</param>
        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {
        }

        /// <summary>
        /// Video mode changed (Frame or Field)
        /// </summary>
        /// <param name="_ImgMode">video mode</param>
        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
        }

        /// <summary>
        /// DisplayTCType Changed
        /// </summary>
        /// <param name="_NewDisplayTCType">The new display TC type</param>
        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
        }

        #region ENDCUE
        public void EndCueDurationChanged(ushort _duration)
        {
        }

        public void EndCueStateChanged(byte _status)
        {
        }
        #endregion

        #region POSTROLL
        public void PostRollDurationChanged(ushort _duration)
        {
        }

        public void PostRollStateChanged(byte _status)
        {
        }
        #endregion

        public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
        {
        }
        #endregion
        #endregion

        #region Public function
        /// <summary>
        /// to "shuttlePro2 (if created) to use it with the selected machine"
        /// </summary>
        public ShuttleProCommand ShuttleProCommandOCX
        {
            // Setter used by doInitLayout to attach an OCX player's command; the getter of
            // ShuttleProCommandHandler may set the backing field back to null.
            get { return m_ShuttleProCommandOCX; }
            set { m_ShuttleProCommandOCX = value; }
        }

        /// <summary>
        /// Picks the command that should receive a device event, searching again on every access:
        /// first timeline commands whose primary controller is linked to PGM and matches, then
        /// those whose PlayerControler2 does, then any handler's command, then a linked OCX
        /// command, and finally the own command. A candidate matches when the own controller is
        /// linked to PGM with the same LsmSerialNumber and ChannelNum, or when an OCX command is
        /// linked to PGM and the candidate's player is lo-res; a match is only returned if its
        /// PrefilterCommand returns true.
        /// </summary>
        private ShuttleProCommand ShuttleProCommandHandler
        {
            get
            {
                try
                {
                    // try to find channel with an effective link to PGM
                    foreach (IContainerForm iContFrm in CComponentManager.componentManager.GetAllIContainerFormFromType<IShuttleProCommandHandler>())
                    {
                        // Every container form registered for IShuttleProCommandHandler is asked
                        // for its command; handlers returning null or a command that is not a
                        // ShuttleProCommandTimeLine are skipped in this first pass.
                        IShuttleProCommandHandler iShPrCmdHandler = (IShuttleProCommandHandler)iContFrm;
                        if (iShPrCmdHandler.GetShuttleProCommand() != null && iShPrCmdHandler.GetShuttleProCommand() is ShuttleProCommandTimeLine)
                        {
                            if ((iShPrCmdHandler.GetShuttleProCommand().PlayerControler != null) && iShPrCmdHandler.GetShuttleProCommand().PlayerControler.IsLinkedToPGM)
                            {
                                // Example: the own controller linked to serial 5, channel 2, and a
                                // timeline command whose primary controller is linked to serial 5,
                                // channel 2, satisfy the first clause; with no OCX command the
                                // second clause is false and plays no part.
                                if (((m_ShuttleProCommand.PlayerControler.IsLinkedToPGM) && (iShPrCmdHandler.GetShuttleProCommand().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_ShuttleProCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber) &&
                                    (iShPrCmdHandler.GetShuttleProCommand().PlayerControler.CurrentChannelInfo.ChannelNum == m_ShuttleProCommand.PlayerControler.CurrentChannelInfo.ChannelNum)) ||
                                    ((m_ShuttleProCommandOCX != null) && (m_ShuttleProCommandOCX.PlayerControler.IsLinkedToPGM) && (iShPrCmdHandler.GetShuttleProCommand().PlayerControler.IsLoResPlayer)))
                                {
                                    // When PrefilterCommand returns false the search continues
                                    // with the second controller and the remaining handlers rather
                                    // than stopping.
                                    if (iShPrCmdHandler.GetShuttleProCommand().PrefilterCommand())
                                        return iShPrCmdHandler.GetShuttleProCommand();
                                }
                            }
                            // The same test is applied to the timeline command's PlayerControler2,
                            // so a match on the second controller of a timeline is also accepted.
                            if ((iShPrCmdHandler.GetShuttleProCommand().PlayerControler2 != null) && iShPrCmdHandler.GetShuttleProCommand().PlayerControler2.IsLinkedToPGM)
                            {
                                if (((m_ShuttleProCommand.PlayerControler.IsLinkedToPGM) && (iShPrCmdHandler.GetShuttleProCommand().PlayerControler2.CurrentChannelInfo.LsmSerialNumber == m_ShuttleProCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber) &&
                                    (iShPrCmdHandler.GetShuttleProCommand().PlayerControler2.CurrentChannelInfo.ChannelNum == m_ShuttleProCommand.PlayerControler.CurrentChannelInfo.ChannelNum)) ||
                                    ((m_ShuttleProCommandOCX != null) && (m_ShuttleProCommandOCX.PlayerControler.IsLinkedToPGM) && (iShPrCmdHandler.GetShuttleProCommand().PlayerControler2.IsLoResPlayer)))
                                {
                                    // Before returning a command matched through PlayerControler2
                                    // its LinkedToE2ADiff flag is set to true, so the caller
                                    // receives it with that flag set; the primary controller
                                    // branch above does not touch the flag.
                                    if (iShPrCmdHandler.GetShuttleProCommand().PrefilterCommand())
                                    {
                                        ((ShuttleProCommandTimeLine)iShPrCmdHandler.GetShuttleProCommand()).LinkedToE2ADiff = true;
                                        return iShPrCmdHandler.GetShuttleProCommand();
                                    }
                                }
                            }
                        }
                    }
                    // try to find channel with an effective link to PGM
                    foreach (IContainerForm iContFrm in CComponentManager.componentManager.GetAllIContainerFormFromType<IShuttleProCommandHandler>())
                    {
                        // Second pass over the same handlers without the timeline type restriction
                        // and only the primary controller; a timeline command whose
                        // PrefilterCommand refused in the first pass is asked again here.
                        IShuttleProCommandHandler iShPrCmdHandler = (IShuttleProCommandHandler)iContFrm;
                        if ((iShPrCmdHandler.GetShuttleProCommand()!=null) && (iShPrCmdHandler.GetShuttleProCommand().PlayerControler!=null) && iShPrCmdHandler.GetShuttleProCommand().PlayerControler.IsLinkedToPGM)
                        {
                            if (((m_ShuttleProCommand.PlayerControler.IsLinkedToPGM) && (iShPrCmdHandler.GetShuttleProCommand().PlayerControler.CurrentChannelInfo.LsmSerialNumber == m_ShuttleProCommand.PlayerControler.CurrentChannelInfo.LsmSerialNumber) &&
                                (iShPrCmdHandler.GetShuttleProCommand().PlayerControler.CurrentChannelInfo.ChannelNum == m_ShuttleProCommand.PlayerControler.CurrentChannelInfo.ChannelNum)) ||
                                ((m_ShuttleProCommandOCX != null) && (m_ShuttleProCommandOCX.PlayerControler.IsLinkedToPGM) && (iShPrCmdHandler.GetShuttleProCommand().PlayerControler.IsLoResPlayer)))
                            {
                                if (iShPrCmdHandler.GetShuttleProCommand().PrefilterCommand())
                                    return iShPrCmdHandler.GetShuttleProCommand();
                            }
                        }
                    }

                    // The OCX command is used only while it has a controller linked to PGM;
                    // otherwise the field is cleared here, so an unlinked OCX player is dropped on
                    // the next lookup and never consulted again until reassigned.
                    if (m_ShuttleProCommandOCX != null)
                    {
                        if (m_ShuttleProCommandOCX.PlayerControler != null)
                        {
                            if (m_ShuttleProCommandOCX.PlayerControler.IsLinkedToPGM)
                                return m_ShuttleProCommandOCX;
                            else
                                m_ShuttleProCommandOCX = null;
                        }
                        else
                            m_ShuttleProCommandOCX = null;
                    }
                    // Default when nothing else qualifies; an exception anywhere in the search
                    // also falls back to the own command.
                    return m_ShuttleProCommand;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return m_ShuttleProCommand;
                }
            }
        }
        #endregion

        #region private function



        /// <summary>
        /// Dispose 
        /// </summary>
        public void Dispose(bool _Disposing)
        {
            try
            {

                // Teardown order: leave the component manager, dispose the own command, stop both
                // threads, close the library, drop the callback delegates, destroy the own
                // controller and unregister from monitoring. Any exception is logged and stops the
                // remaining steps.
                CComponentManager.componentManager.RemoveReference(this);
                
                // Only the own command is disposed; an OCX command in m_ShuttleProCommandOCX is
                // not touched.
                m_ShuttleProCommand.Dispose(true);

                // Each thread field is nulled after CUtil.StopThread, so calling Dispose again
                // skips the thread steps.
                if (m_ThreadDequeueCommand != null)
                {
                    CUtil.StopThread(m_ThreadDequeueCommand);
                    m_ThreadDequeueCommand = null;
                }
                if (m_ThreadShuttleProManagement != null)
                {
                    CUtil.StopThread(m_ThreadShuttleProManagement);
                    m_ThreadShuttleProManagement = null;
                }
                //Close Lib shuttle
                ShuttlePro2Wrapper.ExpClose();

                // The delegates are released only after ExpClose, so they stay referenced while
                // the library is still open.
                m_ShuttlePro2WrapperdelegateFctShuttleCommand = null;
                m_ShuttlePro2WrapperdelegateFctShuttleStatus = null;

                m_MyPlayerControler.Destroy();
                MonitorManager.Instance.UnRegisterMe(this);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Reconnect loop for the management thread: every 15 seconds, if the status is
        /// NotConnected it closes and reopens the library with the stored delegates and marks
        /// Connected on success. A failed attempt leaves NotConnected for the next cycle; other
        /// exceptions are logged and the loop continues, while a ThreadAbortException ends it.
        /// </summary>
        public void DoShuttleProManagement()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The sleep comes first, so a disconnect reported by
                        // ReceiveShuttleProStatus is retried within at most about 15 seconds, and
                        // a failed reconnect waits a full cycle before the next try.
                        Thread.Sleep(15000);
                        switch (m_ShuttlePro2Status)
                        {
                            case (ShuttlePro2Status.NotConnected):

                                // The library is closed before each ExpInitEx attempt, so every
                                // retry starts from a closed state.
                                ShuttlePro2Wrapper.ExpClose();
                                // A return value of 0 is taken as success; the status is written
                                // under objLock with its log line, the same way the constructor
                                // does it.
                                if (ShuttlePro2Wrapper.ExpInitEx(m_ShuttlePro2WrapperdelegateFctShuttleCommand, m_ShuttlePro2WrapperdelegateFctShuttleStatus) == 0)
                                {
                                    lock (objLock)
                                    {
                                        m_ShuttlePro2Status = ShuttlePro2Status.Connected;
                                        CLog.Log.AddLog(m_LogType, "Set ShuttlePro2 to " + ShuttlePro2Status.Connected.ToString());
                                    }
                                }
                                break;
                            case (ShuttlePro2Status.Connected):
                            default:
                                //Nothing fo the moment....
                                break;
                        }
                    }
                    catch (ThreadAbortException) { break; } //End of the job
                    catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                }
            }
            catch (ThreadAbortException) { } //End of the job
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        } 

        /// <summary>
        /// ReceiveShuttleProStatus is called automaticaly by the dll
        /// </summary>
        /// <param name="_ShuttleStatus"></param>
        public void ReceiveShuttleProStatus(uint _ShuttleStatus)
        {
            // Called by the library with a status word: any non-zero value marks the device
            // NotConnected so the management thread reopens it; zero leaves the current status
            // unchanged rather than setting Connected.
            try
            {
                if (_ShuttleStatus != 0)
                {
                    lock (objLock)
                    {
                        m_ShuttlePro2Status = ShuttlePro2Status.NotConnected;
                        CLog.Log.AddLog(m_LogType, "Set ShuttlePro2 to " + ShuttlePro2Status.NotConnected.ToString());
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// ReceiveShuttleProCommand is called automaticaly by the dll
        /// </summary>
        /// <param name="_JogShuttle"></param>
        /// <param name="_Buttons"></param>
        public void ReceiveShuttleProCommand(ushort _JogShuttle, ushort _Buttons)
        {
            // Decodes one report into at most one event; when several parts change in the same
            // report, the shuttle result is overwritten by a jog step and both by a button, so
            // only the last assigned value is queued. All event assignment happens on the
            // library's callback thread; the actual work is deferred to the dequeue thread.
            buttonconstants buttonEvent = buttonconstants.EVENT_NONE;
            byte newShuttle = 0;
            byte newJog = 0;
            try
            {
                // The high byte is the jog position and the low byte the shuttle position; for
                // example 0x05FE gives jog 5 and shuttle 0xFE.
                byte jogPosition = Convert.ToByte((_JogShuttle & 0xFF00) >> 8);
                byte shuttlePosition = Convert.ToByte(_JogShuttle & 0x00FF);

                // Jog and shuttle are only examined when the whole 16 bit word differs from the
                // last one, and the stored word, jog and shuttle values are all updated inside
                // this block.
                if (m_PreviousJogShuttle != _JogShuttle)
                {
                    m_PreviousJogShuttle = _JogShuttle;
                    if (m_PreviousShuttle != shuttlePosition)
                    {

                        // Low byte 0 is centre, 1 to 7 are forward positions and 0xFF down to 0xF9
                        // are reverse positions 1 to 7; for example 0xFE maps to
                        // EVENT_SHUTTLE_REWARD_2. Any other value matches no case and produces no
                        // shuttle event.
                        switch (shuttlePosition)
                        {
                            case 0x00:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_CENTERED;
                                break;

                            case 0x01:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_FORWARD_1;
                                break;

                            case 0x02:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_FORWARD_2;
                                break;

                            case 0x03:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_FORWARD_3;
                                break;

                            case 0x04:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_FORWARD_4;
                                break;

                            case 0x05:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_FORWARD_5;
                                break;

                            case 0x06:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_FORWARD_6;
                                break;

                            case 0x07:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_FORWARD_7;
                                break;

                            case 0xff:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_REWARD_1;
                                break;

                            case 0xfe:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_REWARD_2;
                                break;

                            case 0xfd:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_REWARD_3;
                                break;

                            case 0xfc:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_REWARD_4;
                                break;

                            case 0xfb:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_REWARD_5;
                                break;

                            case 0xfa:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_REWARD_6;
                                break;

                            case 0xf9:
                                buttonEvent = buttonconstants.EVENT_SHUTTLE_REWARD_7;
                                break;
                        }
                    }

                    // A jog step is produced only when the jog byte changed and this is not the
                    // first jog change since construction or the last SetLink.
                    if (m_PreviousJog != jogPosition)
                    {
                        if (m_FirstJog)
                            m_FirstJog = false;
                        else
                        {
                            // Direction comes from a plain numeric comparison of the two bytes: a
                            // smaller new value queues EVENT_JOG_REWARD, a larger one
                            // EVENT_JOG_FORWARD; for example 5 followed by 6 gives
                            // EVENT_JOG_FORWARD.
                            if (m_PreviousJog > jogPosition)
                                buttonEvent = buttonconstants.EVENT_JOG_REWARD;
                            else
                                buttonEvent = buttonconstants.EVENT_JOG_FORWARD;
                        }
                    }
                    // The new positions are stored even when no event was produced, so the next
                    // report compares against what the device last sent.
                    newShuttle = shuttlePosition;
                    newJog = jogPosition;

                    m_PreviousShuttle = newShuttle;
                    m_PreviousJog = newJog;
                }
                // Buttons are compared as a whole mask; releasing a button to 0 stores the new
                // mask without queuing anything, so pressing the same button again produces a new
                // event.
                if (m_PreviousButton != _Buttons)
                {
                    m_PreviousButton = _Buttons;
                    // Only a mask with exactly one of these bits maps to a button; a mask with two
                    // or more bits set matches no case and leaves buttonEvent unchanged.
                    switch (_Buttons)
                    {
                        case 0x0001:
                            buttonEvent = buttonconstants.EVENT_BUTTON_1;
                            break;
                        case 0x0002:
                            buttonEvent = buttonconstants.EVENT_BUTTON_2;
                            break;
                        case 0x0004:
                            buttonEvent = buttonconstants.EVENT_BUTTON_3;
                            break;
                        case 0x0008:
                            buttonEvent = buttonconstants.EVENT_BUTTON_4;
                            break;
                        case 0x0010:
                            buttonEvent = buttonconstants.EVENT_BUTTON_5;
                            break;
                        case 0x0020:
                            buttonEvent = buttonconstants.EVENT_BUTTON_6;
                            break;
                        case 0x0040:
                            buttonEvent = buttonconstants.EVENT_BUTTON_7;
                            break;
                        case 0x0080:
                            buttonEvent = buttonconstants.EVENT_BUTTON_8;
                            break;
                        case 0x0100:
                            buttonEvent = buttonconstants.EVENT_BUTTON_9;
                            break;
                        // From bit 0x0200 upward the mapping does not follow bit order: 0x0200 is
                        // button 12, 0x0400 is 14, 0x0800 is 13, 0x1000 is 15, 0x2000 is 10 and
                        // 0x4000 is 11. Changing these cases changes which handler method a given
                        // bit calls.
                        case 0x0200:
                            buttonEvent = buttonconstants.EVENT_BUTTON_12;
                            break;
                        case 0x0400:
                            buttonEvent = buttonconstants.EVENT_BUTTON_14;
                            break;
                        case 0x0800:
                            buttonEvent = buttonconstants.EVENT_BUTTON_13;
                            break;
                        case 0x1000:
                            buttonEvent = buttonconstants.EVENT_BUTTON_15;
                            break;
                        case 0x2000:
                            buttonEvent = buttonconstants.EVENT_BUTTON_10;
                            break;
                        case 0x4000:
                            buttonEvent = buttonconstants.EVENT_BUTTON_11;
                            break;
                    }
                    // Keyboard modifiers are read at the moment of the callback; Ctrl takes
                    // precedence over Shift, so Ctrl plus Shift with bit 0x0008 gives 1004 plus
                    // 100, EVENT_CTRL_BUTTON_4. The range check keeps jog and shuttle events from
                    // being shifted.
                    if (buttonEvent >= buttonconstants.EVENT_BUTTON_1 && buttonEvent <= buttonconstants.EVENT_BUTTON_15)
                    {
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                            buttonEvent += 100;
                        else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                            buttonEvent += 200;
                    }
                }
                // Enqueue and Set happen together under the event's lock, pairing with the
                // check-and-reset in DoWorkDequeueCommand so the consumer cannot reset the event
                // after this enqueue and then miss the item.
                if (buttonEvent != buttonconstants.EVENT_NONE)
                {
                    lock (m_ManualResetEventDequeueCommand)
                    {
                        m_CommandQueue.Enqueue(buttonEvent);
                        m_ManualResetEventDequeueCommand.Set();
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Consumer loop of the dequeue thread: wait for the event, drain the queue, then reset the
        /// event only if the queue is still empty. Each event is dispatched to its handler method
        /// on this thread; an exception during one pass is logged and the loop waits again, while a
        /// ThreadAbortException ends it.
        /// </summary>
        private void DoWorkDequeueCommand()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The event stays signalled while items remain, so WaitOne returns at once
                        // if a producer added work during the previous pass.
                        m_ManualResetEventDequeueCommand.WaitOne();
                        buttonconstants myCommand;
                        while (m_CommandQueue.Count != 0)
                        {
                            myCommand = m_CommandQueue.Dequeue();
                            // Events dequeued while no user is authenticated are discarded, not
                            // kept for later, so device input made before login has no effect.
                            if (CUserManager.UserManager.IsUserAuthentified)
                            {
                                #region Treatment
                                switch (myCommand)
                                {
                                    #region Button
                                    // Button 1 always goes to the own command and never through
                                    // the handler lookup.
                                    case buttonconstants.EVENT_BUTTON_1:
                                        m_ShuttleProCommand.EVENT_BUTTON_1_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_2:
                                        // Each case reads ShuttleProCommandHandler again, so every
                                        // dispatch performs a fresh search and the target can
                                        // change between consecutive events as links change.
                                        ShuttleProCommandHandler.EVENT_BUTTON_2_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_3:
                                        ShuttleProCommandHandler.EVENT_BUTTON_3_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_4:
                                        ShuttleProCommandHandler.EVENT_BUTTON_4_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_5:
                                        ShuttleProCommandHandler.EVENT_BUTTON_5_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_6:
                                        ShuttleProCommandHandler.EVENT_BUTTON_6_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_7:
                                        ShuttleProCommandHandler.EVENT_BUTTON_7_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_8:
                                        ShuttleProCommandHandler.EVENT_BUTTON_8_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_9:
                                        ShuttleProCommandHandler.EVENT_BUTTON_9_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_10:
                                        ShuttleProCommandHandler.EVENT_BUTTON_10_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_11:
                                        ShuttleProCommandHandler.EVENT_BUTTON_11_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_12:
                                        ShuttleProCommandHandler.EVENT_BUTTON_12_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_13:
                                        ShuttleProCommandHandler.EVENT_BUTTON_13_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_14:
                                        ShuttleProCommandHandler.EVENT_BUTTON_14_Pressed();
                                        break;
                                    case buttonconstants.EVENT_BUTTON_15:
                                        ShuttleProCommandHandler.EVENT_BUTTON_15_Pressed();
                                        break;
                                    #endregion

                                    #region CTRL_BUTTON
                                    case buttonconstants.EVENT_CTRL_BUTTON_1:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_1_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_2:
                                        // When the selected handler's player is lo-res the press
                                        // is only logged; otherwise it always goes to the own
                                        // command. The handler is looked up up to three times for
                                        // this single test.
                                        if ((ShuttleProCommandHandler != null) && (ShuttleProCommandHandler.PlayerControler!=null) && (ShuttleProCommandHandler.PlayerControler.IsLoResPlayer))
                                            CLog.Log.AddLog(m_LogType, "Software Player has no previous channel !!!");
                                        else
                                            m_ShuttleProCommand.EVENT_CTRL_BUTTON_2_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_3:
                                        // Same rule as Ctrl 2: refused with a log line for a
                                        // lo-res player, otherwise sent to the own command.
                                        if ((ShuttleProCommandHandler != null) && (ShuttleProCommandHandler.PlayerControler != null) && (ShuttleProCommandHandler.PlayerControler.IsLoResPlayer))
                                            CLog.Log.AddLog(m_LogType, "Software Player has no next channel !!!");
                                        else
                                            m_ShuttleProCommand.EVENT_CTRL_BUTTON_3_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_4:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_4_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_5:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_5_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_6:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_6_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_7:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_7_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_8:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_8_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_9:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_9_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_10:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_10_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_11:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_11_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_12:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_12_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_13:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_13_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_14:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_14_Pressed();
                                        break;
                                    case buttonconstants.EVENT_CTRL_BUTTON_15:
                                        ShuttleProCommandHandler.EVENT_CTRL_BUTTON_15_Pressed();
                                        break;
                                    #endregion

                                    #region SHIFT_BUTTON
                                    case buttonconstants.EVENT_SHIFT_BUTTON_1:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_1_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_2:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_2_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_3:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_3_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_4:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_4_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_5:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_5_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_6:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_6_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_7:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_7_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_8:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_8_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_9:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_9_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_10:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_10_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_11:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_11_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_12:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_12_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_13:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_13_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_14:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_14_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHIFT_BUTTON_15:
                                        ShuttleProCommandHandler.EVENT_SHIFT_BUTTON_15_Pressed();
                                        break;
                                    #endregion

                                    #region Jogs / ShuttlePro
                                    // While the own command reports ChannelSelectViewIsActive, jog
                                    // steps go to it instead of to the selected handler; otherwise
                                    // they follow the handler lookup like other events.
                                    case buttonconstants.EVENT_JOG_FORWARD:
                                        if (m_ShuttleProCommand.ChannelSelectViewIsActive)
                                            m_ShuttleProCommand.EVENT_JOG_FORWARD_Pressed();
                                        else
                                            ShuttleProCommandHandler.EVENT_JOG_FORWARD_Pressed();
                                        break;
                                    case buttonconstants.EVENT_JOG_REWARD:
                                        if (m_ShuttleProCommand.ChannelSelectViewIsActive)
                                            m_ShuttleProCommand.EVENT_JOG_REWARD_Pressed();
                                        else
                                            ShuttleProCommandHandler.EVENT_JOG_REWARD_Pressed();   
                                        break;
                                    // Shuttle positions always go to the selected handler,
                                    // including centre, even while the own command's channel
                                    // select view is active.
                                    case buttonconstants.EVENT_SHUTTLE_CENTERED:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_CENTERED_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_FORWARD_1:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_FORWARD_1_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_FORWARD_2:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_FORWARD_2_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_FORWARD_3:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_FORWARD_3_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_FORWARD_4:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_FORWARD_4_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_FORWARD_5:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_FORWARD_5_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_FORWARD_6:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_FORWARD_6_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_FORWARD_7:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_FORWARD_7_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_REWARD_1:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_REWARD_1_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_REWARD_2:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_REWARD_2_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_REWARD_3:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_REWARD_3_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_REWARD_4:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_REWARD_4_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_REWARD_5:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_REWARD_5_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_REWARD_6:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_REWARD_6_Pressed();
                                        break;
                                    case buttonconstants.EVENT_SHUTTLE_REWARD_7:
                                        ShuttleProCommandHandler.EVENT_SHUTTLE_REWARD_7_Pressed();
                                        break;
                                    #endregion
                                }
                                #endregion
                            }
                        }
                        // Reset is done under the same lock producers use and only if nothing
                        // arrived after the drain loop ended; if an item was added meanwhile the
                        // event stays set and the next WaitOne returns immediately.
                        lock (m_ManualResetEventDequeueCommand)
                        {
                            if (m_CommandQueue.Count == 0)
                                m_ManualResetEventDequeueCommand.Reset();
                        }
                    }
                    catch (ThreadAbortException) { break; } //End of the job
                    catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
                }
            }
            catch (ThreadAbortException) { } //End of the job
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region IChildForm
        /// <summary>
        /// return layout of the object
        /// </summary>
        public LayOutForm GetLayout()
        {
            // Saves the link for layout persistence; the layout type value is fixed and two tags
            // are added only when the selected handler's controller is linked to PGM, so an
            // unlinked view saves a layout with no tags. Any exception makes the method return
            // null.
            LayOutForm layOutForm = null;
            try
            {
                layOutForm = new LayOutForm();
                layOutForm.Type.Value = 25;
                if (ShuttleProCommandHandler.PlayerControler.IsLinkedToPGM)
                {
                    // A lo-res player is saved with uint.MaxValue as machine and byte.MaxValue as
                    // player; uint.MaxValue is the value doInitLayout tests to attach an OCX
                    // player instead of linking to a machine.
                    if (ShuttleProCommandHandler.PlayerControler.IsLoResPlayer)
                    {
                        layOutForm.Tag.Add(new LayOutTag(layOutForm.ID.Value, 2, uint.MaxValue.ToString()));
                        layOutForm.Tag.Add(new LayOutTag(layOutForm.ID.Value, 4, byte.MaxValue.ToString()));
                    }
                    else
                    {
                        layOutForm.Tag.Add(new LayOutTag(layOutForm.ID.Value, 2, ShuttleProCommandHandler.PlayerControler.MachineID.ToString()));
                        // The player tag stores PlayerIndex plus 1; for example index 0 is saved
                        // as "1".
                        layOutForm.Tag.Add(new LayOutTag(layOutForm.ID.Value, 4, (ShuttleProCommandHandler.PlayerControler.PlayerIndex + 1).ToString()));
                    }
                }
            }
            catch (Exception ex) 
            { 
                CLog.Log.AddException(m_LogType, ex);
                layOutForm = null;
            }          
            return layOutForm;
        }

        /// <summary>
        /// Initialisation of the layout
        /// </summary>
        /// <param name="_layOutForm">Layout form</param>
        public void InitLayout(LayOutForm _layOutForm)
        {
            try
            {
                if (_layOutForm != null)
                {
                    // Restore runs on its own short-lived thread so the caller is not blocked
                    // while the link is made; a null layout is ignored.
                    Thread thread = new Thread(doInitLayout, 1024);
                    thread.Start(_layOutForm);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public void doInitLayout(object _olayOutForm)
        {
            // Restores a saved link: parses the machine and player tags, and only when both parse
            // without error and two recognised tags were counted does it either attach the first
            // OCX player or link to the given machine and player.
            if (_olayOutForm is LayOutForm)
            {
                LayOutForm _layOutForm = (LayOutForm)_olayOutForm;
                bool error;
                uint machineNb = 0;
                byte channelID = 0;
                try
                {
                    if (_layOutForm != null)
                    {
                        error = false;
                        int retriveValue = 0;
                        RenlaNix.DragDropChannel dd = new RenlaNix.DragDropChannel();
                        // Tags of other types are ignored; a tag whose text fails to parse sets
                        // the error flag, which cancels the whole restore even if the other tag
                        // was fine.
                        foreach (LayOutTag lot in _layOutForm.Tag)
                        {
                            switch ((int)lot.Type)
                            {
                                case (int)LayOutTagType.MACHINE_CHN_NUM:
                                    if (uint.TryParse((string)lot.Object, out machineNb))
                                    {
                                        dd.RoutageMachineNum = machineNb;
                                        retriveValue++;
                                    }
                                    else
                                        error = true;
                                    break;

                                case (int)LayOutTagType.PLAYER_CHN_NUM:
                                    if (byte.TryParse((string)lot.Object, out channelID))
                                    {
                                        dd.ChannelNum = channelID;
                                        retriveValue++;
                                    }
                                    else
                                        error = true;
                                    break;

                                default:
                                    break;
                            }
                        }
                        // Example: tags "3" and "2" give machineNb 3 and channelID 2 and lead to
                        // SetLink(3, 0, 2, ""); a player tag of "300" fails byte parsing and
                        // nothing is restored.
                        if (!error && (retriveValue == 2))
                        {
                            // The uint.MaxValue marker is handled here, so SetLink is reached only
                            // with real machine numbers from this path.
                            if (machineNb == uint.MaxValue)
                            {
                                // Only the first OCX player in the list is used; with an empty
                                // list nothing is attached and no event is raised. Only the
                                // instance event is raised here, not the static one.
                                List<ShuttleProCommand> listOcxPlayer = CPlayerControler.GetAllOcxPlayer();
                                if (listOcxPlayer.Count > 0)
                                {
                                    ShuttleProCommandOCX = listOcxPlayer[0];
                                    if (m_EventChannelChange != null)
                                        m_EventChannelChange(this, null);
                                }
                            }
                            else
                                SetLink(machineNb, 0, channelID, "");
                        }
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }
        }

        #endregion

        #region to debug
        /// <summary>
        /// debug player controler
        /// </summary>
        public void ShowPlayerControlerDebugScreen()
        {
            try
            {
                // Opens the debug screen of whichever controller the handler lookup selects at the
                // time of the call.
                ShuttleProCommandHandler.PlayerControler.ShowDebugScreen();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion

        #region Not Implemented IChildForm

        /// <summary>
        /// The IChildForm members in this region have no behaviour; IsActivated always reports
        /// false.
        /// </summary>
        public void Activate()
        {
        }

        public void AutoConnect()
        {
        }

        public void ChangeColors()
        {
        }

        public void ChangeLanguage()
        {
        }

        public void Close()
        {
        }

        public void DeActivate()
        {
        }

        public void DoShortcut(CShortcutList.CONST _ShortcutListCommand)
        {
        }

        public bool IsActivated
        {
            get { return false; }
        }

        public void Leave(Control _newFocus)
        {
        }

        public PlayerControler.CPlayerControler PlayerControler
        {
            // Exposes the controller of the command selected by the handler lookup, so it can
            // change between reads.
            get { return this.ShuttleProCommandHandler.PlayerControler; }
        }

        public void SettingsUpdated()
        {
        }

        public void Sleep()
        {
        }

        public void WakeUp()
        {
        }

        #endregion


        /// <summary>
        /// Next clip notifications are ignored like the other view callbacks.
        /// </summary>
        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
        }

        /// <summary>
        /// To raise EventChannelChange
        /// </summary>
        void m_ShuttleProCommand_EventChannelChange(object sender, EventArgs e)
        {
            try
            {
                // Forwards the own command's channel change to both events so subscribers see it
                // the same way as a SetLink or UnLink.
                if (m_EventChannelChange != null)
                    m_EventChannelChange(this, null);
                if (m_EventChannelChanged != null)
                    m_EventChannelChanged(this.Player);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #region IMonitorable Members

        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            
        }

        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                // Reports queue length, the state of both worker threads and the connection status
                // to the monitoring grid; any exception while filling the grid is logged and the
                // remaining values are left out.
                _Grid.AddValue("Command Queue Count", m_CommandQueue.Count.ToString());
                _Grid.AddValue("Thread Dequeue Command", m_ThreadDequeueCommand.ThreadState.ToString());
                _Grid.AddValue("Thread ShuttlePro Management", m_ThreadShuttleProManagement.ThreadState.ToString());
                _Grid.AddValue("ShuttlePro Status", m_ShuttlePro2Status.ToString());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public string GetName()
        {
            // Fixed name under which this object appears to the monitoring manager.
            return "ShuttlePro";
        }

        #endregion
    }
}
