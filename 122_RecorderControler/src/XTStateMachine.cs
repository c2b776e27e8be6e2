/*
 * Tracks one recorder channel per instance. An instance is linked to a channel by machine ID and
 * channel number. It reads live status, in/out points, capacity and lock fields from a shared
 * status-polling client, and sends record, mark, set, reset and lock commands through a shared
 * CAVSP connection. The first instance built creates the shared connection, the polling client,
 * the notification handlers and a background thread, and Destroy on the last one releases them.
 * Every 100 ms that thread, holding the instance-list lock, steps each instance's state machine,
 * which follows link changes, maps polled status to idle, recording or error, and raises
 * StateRecorderChanged. Channel and asset-item data come from the database on link and again when
 * matching notifications arrive.
 */
using General = TorvoLinReturnCode.General;
using CLog = Log.CLog;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using DataObjectBase = IpdDataObject.DataObjectBase;
using AssetItem = IpdDataObject.AssetItem;
using ConfigMulticam = IpdDataObject.ConfigMulticam;
using InfoRecorder = IpdDataObject.InfoRecorder;
using InfoRecorders = IpdDataObject.InfoRecorders;
using InfoUser = IpdDataObject.InfoUser;
using InfoUsers = IpdDataObject.InfoUsers;
using IPDirectorZalneVel = IpdDataObject.IPDirectorZalneVel;
using IPDirectorZalneVels = IpdDataObject.IPDirectorZalneVels;
using LsmSerialNum = IpdDataObject.LsmSerialNum;
using Storage = IpdDataObject.Storage;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using Version = IpdDataObject.Version;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using CAVSP;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteCom;
using CIpRemoteDb;
using IpdDataObject;
using Log;
using StatusPollingII;
using UserManager;

namespace RecorderControler
{
    /// <summary>
    /// Expected call order: construct, call LinkToChannel, read properties or send commands, then
    /// call Destroy. Destroy removes the instance from the shared list, and the last Destroy stops
    /// the thread and releases the shared connection.
    /// </summary>
    public class XTStateMachine
    {
        /// <summary>
        /// One channel whose lock fields must be written together, built by LockCurrentChannel and
        /// UnLockCurrentChannel from the current channel plus any rows found by the multiplexing
        /// query.
        /// </summary>
        private class CChannelLockInfo
        {
            /// <summary>
            /// One-based channel number. The lock methods shift a bit by this value to build the
            /// group mask sent to the machine.
            /// </summary>
            public byte Num;
            public byte ChannelType;
            public UInt32 MachineID;

            public CChannelLockInfo(byte _ChannelType, UInt32 _MachineID, byte _Num)
            {
                Num = _Num;
                ChannelType = _ChannelType;
                MachineID = _MachineID;
            }
        }

        /// <summary>
        /// Every live instance. The list also serves as the lock object, so the constructor,
        /// Destroy and the background loop never run over the list at the same time.
        /// </summary>
        private static List<XTStateMachine> s_RecorderXTList = new List<XTStateMachine>();
        /// <summary>
        /// Passed to StatusPollingClient.RegisterRecChannel when linking, so it decides how the
        /// polling client registers this channel.
        /// </summary>
        private bool m_CalculateInfo = true;
        /// <summary>
        /// Runs s_DoStateMachine for all instances. It is created by the first constructor and
        /// stopped by the last Destroy.
        /// </summary>
        private static Thread s_ThreadStateMachine = null;
        /// <summary>
        /// Log category given to AddException by the instance methods and the notification
        /// handlers. The background loop logs under its own number instead.
        /// </summary>
        private static int m_LogType = 123;
        /// <summary>
        /// Connection shared by all instances to send multicam commands and read application
        /// status. It is null while no instance exists.
        /// </summary>
        private static CAVSP.CAVSP s_AVSP = null;
        /// <summary>
        /// Created over s_AVSP when the first instance is built and disposed by the last Destroy.
        /// The properties read its data through static StatusPollingClient methods.
        /// </summary>
        private static StatusPollingClient s_StatusPollingClient = null;
        /// <summary>
        /// Kept so Destroy can unsubscribe the exact delegate that the constructor added.
        /// </summary>
        private static EventHandler s_HandleIpClientChannelNotifyEvent_DataReceived = null;
        private static EventHandler s_HandleIpClientAssetItemNotifyEvent_DataReceived = null;
        /// <summary>
        /// Receives the state before and after the change. It is only raised when the two differ.
        /// </summary>
        public delegate void StateRecorderChangedHandler(StateRecorder _OldState, StateRecorder _NewState);
        internal List<RecordersXT> i_RecorderXTManagerLinkedToThisRecorder = new List<RecordersXT>();


        #region Propriétés

        /// <summary>
        /// Number of live instances, read from the shared list without taking its lock.
        /// </summary>
        public static int NumberOfInstance
        {
            get { return s_RecorderXTList.Count; }
        }

        /// <summary>
        /// Zero whenever the instance is not linked, even though the backing field may still hold a
        /// value until the state machine clears it.
        /// </summary>
        public UInt32 RecorderMachineID
        {
            get
            {
                if (IsRecorderLinked)
                    return m_RecorderMachineID;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Zero-based index used for polled-data lists and channel bit masks. It returns 0 when
        /// unlinked.
        /// </summary>
        public byte RecorderChannelNumberIndex
        {
            get
            {
                if (IsRecorderLinked)
                    return m_RecorderChannelNumberIndex;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Channel number as given to LinkToChannel. It returns 0 when unlinked.
        /// </summary>
        public byte RecorderChannelNumber
        {
            get
            {
                if (IsRecorderLinked)
                    return m_RecorderChannelNumber;
                else
                    return 0;
            }
        }

        public bool IsRecorderLinked
        {
            get
            {
                return m_RecorderIsLinked;
            }
        }

        /// <summary>
        /// True only when the loaded channel info allows control, the Lock flag is clear, and the
        /// lock user is none (-1 or 0) or the current user. Example: Lock false, LockUserID 5,
        /// current user 5 gives true if channel info allows it.
        /// </summary>
        public bool CanIControl
        {
            get
            {
                // Each use of Lock and LockUserID queries the polling client again, so one
                // evaluation can read the polled values twice.
                if (m_ChannelInfo.CanIControl && !Lock &&
                    (LockUserID < 1 || LockUserID == CUserManager.UserManager.UserID))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True when the Lock flag is set or another user holds the channel. MarkIn, MarkOut, SetIn
        /// and SetOut are skipped while this is true.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                if ((Lock) || (LockUserID > 0 && LockUserID != CUserManager.UserManager.UserID))
                    return true;
                else
                    return false;
            }
        }

        public CChannelInfos ChannelInfo
        {
            get
            {
                return m_ChannelInfo;
            }
        }

        /// <summary>
        /// Changes to the same value are ignored. Because the state machine assigns through this
        /// property, the event usually fires on the background thread while the instance-list lock
        /// is held.
        /// </summary>
        public StateRecorder StateRecorder
        {
            get { return m_StateRecorder; }
            set
            {
                if (m_StateRecorder != value)
                {
                    StateRecorder tmp = m_StateRecorder;
                    m_StateRecorder = value;
                    if (StateRecorderChanged != null)
                        StateRecorderChanged(tmp, m_StateRecorder);
                }
            }
        }

        /// <summary>
        /// Calculated timecode info for this channel's index. It returns the Empty value when the
        /// instance is unlinked or the polling client has no calculated data for the machine.
        /// </summary>
        public TimeCodeGlobalInfo TimeCodeGlobalInfo
        {
            get
            {
                if (m_RecorderIsLinked)
                {
                    // Indexed by the zero-based channel index, so an index of 2 reads the third
                    // calculated entry.
                    var info = StatusPollingClient.GetInfoRecordersCalculated(m_RecorderMachineID);
                    if (info != null)
                        return info[m_RecorderChannelNumberIndex].TC_Calculated;
                    else
                        return (TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty;
                }
                else
                    return (TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty;
            }
        }

        /// <summary>
        /// Polled recorder info for this channel. It returns a new empty InfoRecorder when the
        /// instance is unlinked.
        /// </summary>
        public InfoRecorder InfoRecorder
        {
            get
            {
                if (m_RecorderIsLinked)
                    return (InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex];
                else
                    return new InfoRecorder();
            }
        }

        /// <summary>
        /// In-point set by the user, taken as time-of-day or user timecode depending on the primary
        /// type loaded from the asset item in LoadChannelInfo.
        /// </summary>
        public TimeCode TcIn
        {
            get
            {
                if (m_RecorderIsLinked)
                {
                    TimeCode tmp;
                    // Primary timecode selects the TOD in-point, and any other value selects the
                    // USR in-point.
                    if (m_TCToDisplay == CIPRemoteConstants.TC_PRIMARY.PRIMARY_TIMECODE)
                    {
                        tmp = ((TimeCode)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).InSetByUserTOD);
                        // An empty in-point is given the video format of the recorder's current
                        // primary timecode, so even an unset point carries the recorder's format.
                        if (tmp == TimeCode.Empty)
                            tmp.SetVideoFormat(((TimeCode)((TimeCodeGlobalInfo)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).Tc).PrimaryTc).VideoFormat);
                        return tmp;
                    }
                    else
                    {
                        tmp = ((TimeCode)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).InSetByUserUSR);
                        if (tmp == TimeCode.Empty)
                            tmp.SetVideoFormat(((TimeCode)((TimeCodeGlobalInfo)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).Tc).PrimaryTc).VideoFormat);
                        return tmp;
                    }
                }
                else
                    return new TimeCode();
            }
        }

        /// <summary>
        /// Out-point counterpart of TcIn. It uses the same TOD/USR choice and the same video-format
        /// fill for an empty value.
        /// </summary>
        public TimeCode TcOut
        {
            get
            {
                if (m_RecorderIsLinked)
                {
                    TimeCode tmp;
                    if (m_TCToDisplay == CIPRemoteConstants.TC_PRIMARY.PRIMARY_TIMECODE)
                    {
                        tmp = ((TimeCode)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).OutSetByUserTOD);
                        if (tmp == TimeCode.Empty)
                            tmp.SetVideoFormat(((TimeCode)((TimeCodeGlobalInfo)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).Tc).PrimaryTc).VideoFormat);
                        return tmp;
                    }
                    else
                    {
                        tmp = ((TimeCode)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).OutSetByUserUSR);
                        if (tmp == TimeCode.Empty)
                            tmp.SetVideoFormat(((TimeCode)((TimeCodeGlobalInfo)((InfoRecorder)StatusPollingII.StatusPollingClient.GetInfoRecorders(m_RecorderMachineID).InfoRecorderList[m_RecorderChannelNumberIndex]).Tc).PrimaryTc).VideoFormat);
                        return tmp;
                    }
                }
                else
                    return new TimeCode();
            }
        }

        /// <summary>
        /// Recording capacity converted to a TimeCode through SetIRQ. It returns a default TimeCode
        /// when the instance is unlinked or there is no polled data.
        /// </summary>
        public TimeCode Capacity
        {
            get
            {
                if (m_RecorderIsLinked)
                {
                    InfoRecorders info = StatusPollingClient.GetInfoRecorders(m_RecorderMachineID);
                    TimeCode tc = new TimeCode();
                    if (info != null)
                    {
                        tc.SetIRQ(((InfoRecorder)info.InfoRecorderList[m_RecorderChannelNumberIndex]).Capacity.Value);
                    }
                    return tc;
                }
                else
                    return new TimeCode();
            }
        }

        /// <summary>
        /// Lock owner from the polled data: -1 means unlinked, no data or a read error, 0 means no
        /// owner, and a positive value is a user ID.
        /// </summary>
        public int LockUserID
        {
            get
            {
                try
                {
                    if (m_RecorderIsLinked)
                    {
                        IPDirectorZalneVels iPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(m_RecorderMachineID);
                        if (iPDirectorZalneVels != null)
                        {
                            // Lock entries for recorder channels start 8 places into the list.
                            // Index 0 reads entry 8, and index 2 reads entry 10, which matches the
                            // bit Num+7 written by the lock methods.
                            return ((IPDirectorZalneVel)iPDirectorZalneVels.IPDirecorZalneVelList[m_RecorderChannelNumberIndex + 8]).LockUserID.Value;
                        }
                        else
                            return -1;
                    }
                    else
                        return -1;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return -1;
                }
            }
            // The setter writes to the machine and does not change any local field. The new value
            // shows up here only after the polling client sees it.
            set
            {
                try
                {
                    // Any positive value locks for the current user. The given value is not sent,
                    // because LockCurrentChannel writes the logged-in user's ID.
                    if (value > 0)
                        LockCurrentChannel(false, true);
                    else
                    {
                        // A value of 0 or less is written as-is to this channel only, with no
                        // multiplexing lookup. Nothing is sent when the instance is unlinked.
                        ushort grp;
                        IPDirectorZalneVel infoModif = new IPDirectorZalneVel();
                        infoModif.LockUserID.Value = value;
                        if (m_RecorderIsLinked)
                        {
                            // One bit per zero-based index, for example index 2 gives mask 4.
                            grp = Convert.ToUInt16(1 << m_RecorderChannelNumberIndex);
                            UInt32 idReq;
                            s_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_RecorderMachineID, (byte)1, grp, infoModif, out idReq);
                        }

                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Lock flag from the same polled entry as LockUserID. It returns false when unlinked, when
        /// there is no data, or on error.
        /// </summary>
        public bool Lock
        {
            get
            {
                try
                {
                    if (m_RecorderIsLinked)
                    {
                        IPDirectorZalneVels iPDirectorZalneVels = StatusPollingClient.GetIpDirectorZalneVels(m_RecorderMachineID);
                        if (iPDirectorZalneVels != null)
                        {
                            return ((IPDirectorZalneVel)iPDirectorZalneVels.IPDirecorZalneVelList[m_RecorderChannelNumberIndex + 8]).Lock.Value;
                        }
                        else
                            return false;
                    }
                    else
                        return false;

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    return false;
                }
            }
            // Setting true locks only when no lock of any kind is active, and then sets both the
            // flag and the owner. Setting false unlocks unless another user owns the channel.
            set
            {
                try
                {
                    if (value)
                    {
                        // LockCurrentChannel(true, true) sets both the Lock flag and LockUserID on
                        // the current channel and on its multiplexed channels.
                        if (!IsOneLockActive)
                            LockCurrentChannel(true, true);
                    }
                    else
                    {
                        // UnLockCurrentChannel(true, false) clears only the Lock flag, so a
                        // LockUserID set earlier stays in place.
                        if (!IsLockUserByOther)
                            UnLockCurrentChannel(true, false);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// True when the Lock flag is set or any user ID above 0 holds the channel. Both -1 (no
        /// data) and 0 count as unlocked.
        /// </summary>
        public bool IsOneLockActive
        {
            get
            {
                if (Lock)
                    return true;
                else if (LockUserID == -1 || LockUserID == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// True only for a positive owner ID that differs from the logged-in user.
        /// </summary>
        public bool IsLockUserByOther
        {
            get
            {
                if (LockUserID > 0 && LockUserID != UserManager.CUserManager.UserManager.UserID)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Compares the owner ID directly with the logged-in user ID, with no check that the owner
        /// is positive.
        /// </summary>
        public bool IsLockUserByMe
        {
            get
            {
                if (LockUserID == UserManager.CUserManager.UserManager.UserID)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Set from the asset item's PrimaryType column in LoadChannelInfo. It drives the TOD/USR
        /// choice in TcIn and TcOut.
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY TCToDisplay
        {
            get
            {
                return m_TCToDisplay;
            }
        }

        /// <summary>
        /// Acts only while linked and when the value differs. Turning it on stores the flag and
        /// re-links to the same channel, so the polling client registration is redone with the new
        /// flag.
        /// </summary>
        public bool CalculateInfo
        {
            get
            {
                return m_CalculateInfo;
            }
            set
            {
                if (IsRecorderLinked && m_CalculateInfo != value)
                {
                    if (value)
                    {
                        m_CalculateInfo = value;
                        if (m_RecorderIsLinked)
                        {
                            // The channel and machine are copied first because UnlinkToChannel
                            // zeroes the fields that LinkToChannel needs.
                            byte chanNum = m_RecorderChannelNumber;
                            uint machineId = m_RecorderMachineID;
                            UnlinkToChannel();
                            LinkToChannel(chanNum, machineId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Machine that MarkIn, MarkOut, SetIn and SetOut are addressed to. GetPasserelleMachineID
        /// loads it from the Storage table, and callers can override it.
        /// </summary>
        public UInt32 PasserelleRecorderMachineID
        {
            get
            {
                return m_PasserelleRecorderMachineID;
            }
            set
            {
                m_PasserelleRecorderMachineID = value;
            }
        }

        #endregion

        #region Variables
        private bool m_RecorderIsLinked = false;
        /// <summary>
        /// Zero-based form of the channel number, computed in LinkToChannel. It drives list indexes
        /// and the 1 &lt;&lt; index masks.
        /// </summary>
        private byte m_RecorderChannelNumberIndex = 0;
        private byte m_RecorderChannelNumber = 0;
        private UInt32 m_RecorderMachineID = 0;
        private UInt32 m_PasserelleRecorderMachineID = 0;
        /// <summary>
        /// Starts at the enum's default value and is then driven by DoStateMachine and
        /// UnlinkToChannel.
        /// </summary>
        private StateRecorder m_StateRecorder;
        private CIPRemoteConstants.TC_PRIMARY m_TCToDisplay;
        /// <summary>
        /// Filled by LoadChannelInfo. It is never set to null here, so CanIControl can read it
        /// without a null check.
        /// </summary>
        private CChannelInfos m_ChannelInfo = new CChannelInfos();

        #endregion

        #region Events

        /// <summary>
        /// Raised by the StateRecorder setter with the old and new state. Handlers run on whichever
        /// thread made the assignment.
        /// </summary>
        public event StateRecorderChangedHandler StateRecorderChanged;

        #endregion


        #region Méthodes

        /// <summary>
        /// Adds this instance to the shared list under its lock. The first instance also builds the
        /// shared connection, subscribes the two notification handlers, creates the polling client
        /// over that connection, and starts the background loop. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        public XTStateMachine(bool _CalculateInfo)
        {
            try
            {
                lock (s_RecorderXTList)
                {
                    m_CalculateInfo = _CalculateInfo;
                    s_RecorderXTList.Add(this);
                    // Only the instance that brings the count to 1 sets up the shared objects, so
                    // later instances reuse them.
                    if (s_RecorderXTList.Count == 1)
                    {
                        s_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version((byte)1, (byte)1, (byte)1), false, 3, 1, 4, 6);
                        // The delegate is built from this first instance, so the asset-item
                        // handler's GetPasserelleMachineID call always runs on that instance.
                        s_HandleIpClientChannelNotifyEvent_DataReceived = new EventHandler(Event_IpClientChannelNotify);
                        CAVSP.IpClientChannelNotify.Event_DataReceived += s_HandleIpClientChannelNotifyEvent_DataReceived;
                        s_HandleIpClientAssetItemNotifyEvent_DataReceived = new EventHandler(Event_IpClientAssetItemNotify);
                        CAVSP.IpClientAssetItemNotify.Event_DataReceived += s_HandleIpClientAssetItemNotifyEvent_DataReceived;

                        s_StatusPollingClient = new StatusPollingClient(s_AVSP, true);
                        // The second argument is the thread's maximum stack size in bytes.
                        s_ThreadStateMachine = new Thread(s_DoStateMachine, 10240);
                        s_ThreadStateMachine.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unlinks first so the polling client registration is removed. It then leaves the shared
        /// list, and if this was the last instance it stops the loop thread before disposing the
        /// polling client, unsubscribing the handlers and disposing the connection.
        /// </summary>
        public void Destroy()
        {
            try
            {
                if (IsRecorderLinked)
                    UnlinkToChannel();
                int tmp;
                lock (s_RecorderXTList)
                {
                    tmp = s_RecorderXTList.Count;
                    s_RecorderXTList.Remove(this);
                    // Teardown happens only when exactly this instance was the last one. A Destroy
                    // call on an instance already removed leaves the count unchanged and skips it.
                    if (tmp == 1 && s_RecorderXTList.Count == 0)
                    {
                        // The thread is stopped before the polling client and connection are
                        // disposed, so the loop does not step instances over disposed objects.
                        CUtilities.CUtil.StopThread(s_ThreadStateMachine);
                        s_ThreadStateMachine = null;
                        s_StatusPollingClient.Dispose(true);
                        s_StatusPollingClient = null;
                        CAVSP.IpClientChannelNotify.Event_DataReceived -= s_HandleIpClientChannelNotifyEvent_DataReceived;
                        s_HandleIpClientChannelNotifyEvent_DataReceived = null;
                        CAVSP.IpClientAssetItemNotify.Event_DataReceived -= s_HandleIpClientAssetItemNotifyEvent_DataReceived;
                        s_HandleIpClientAssetItemNotifyEvent_DataReceived = null;
                        s_AVSP.Dispose();
                        s_AVSP = null;
                    }
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns OK at once when the requested channel and machine equal the stored ones.
        /// Otherwise it unlinks and, for a machine ID above 0, links, registers with the polling
        /// client, and loads channel info and the gateway machine ID. Machine ID 0 or an exception
        /// gives NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToChannel(byte _RecorderChannelNumber, UInt32 _RecorderChannelMachineID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = General.Default.NOT_OK;
            try
            {
                // The stored fields are zeroed when unlinked, so asking for channel 0 on machine 0
                // while unlinked returns OK without linking.
                if (m_RecorderChannelNumber != _RecorderChannelNumber || m_RecorderMachineID != _RecorderChannelMachineID)
                {
                    if (m_RecorderIsLinked)
                        UnlinkToChannel();
                    if (!m_RecorderIsLinked && _RecorderChannelMachineID > 0)
                    {
                        m_RecorderIsLinked = true;
                        // Converts the channel number to a zero-based index. For example, if
                        // sGetNumIndexBasedOnNum returns 3, the index is 2.
                        m_RecorderChannelNumberIndex = (byte)(CRecorderControler.sGetNumIndexBasedOnNum(_RecorderChannelNumber) - 1);
                        m_RecorderChannelNumber = _RecorderChannelNumber;
                        m_RecorderMachineID = _RecorderChannelMachineID;
                        // Must happen before the property reads, which look up polled data by this
                        // machine ID.
                        s_StatusPollingClient.RegisterRecChannel(_RecorderChannelNumber, _RecorderChannelMachineID, m_CalculateInfo);
                        // The link fields are set first because LoadChannelInfo and
                        // GetPasserelleMachineID read RecorderMachineID and the index through the
                        // linked-only properties.
                        LoadChannelInfo();
                        GetPasserelleMachineID();
                        result = General.Default.OK;
                    }
                }
                else
                    result = General.Default.OK;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        /// <summary>
        /// Unregisters the channel from the polling client, clears the link fields, and sets
        /// REC_IDLE, which raises StateRecorderChanged. It returns NOT_OK when the instance was not
        /// linked.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = General.Default.NOT_OK;
            try
            {
                if (m_RecorderIsLinked)
                {
                    // Uses the current number and machine before they are zeroed, since the
                    // polling client identifies the registration by them.
                    s_StatusPollingClient.UnregisterRecChannel(m_RecorderChannelNumber, m_RecorderMachineID);
                    m_RecorderIsLinked = false;
                    m_RecorderChannelNumberIndex = 0;
                    m_RecorderChannelNumber = 0;
                    m_RecorderMachineID = 0;
                    // With the link flag already false, the next state-machine tick moves REC_IDLE
                    // to DESINIT_REC and then to REC_NOK.
                    StateRecorder = StateRecorder.REC_IDLE;
                    result = General.Default.OK;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        #region Events

        /// <summary>
        /// Handles asset-item notifications. A change reloads channel info for every linked
        /// instance whose AssetItemID matches, and an update refreshes the gateway machine ID.
        /// </summary>
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                if (eventData.intCommande == Convert.ToInt32((byte)CAssetItemEvent.CAssetItemEventEnum.C_ON_ASSETITEM_CHANGED))
                {
                    // The payload is nested object arrays, and the asset item ID is the first
                    // element of the second array.
                    int assetItemId = (int)((object[])((object[])eventData.objParameters)[1])[0];
                    for (int i = 0; i < s_RecorderXTList.Count; i++)
                    {
                        if (s_RecorderXTList[i].IsRecorderLinked && s_RecorderXTList[i].m_ChannelInfo.AssetItemID == assetItemId)
                        {
                            s_RecorderXTList[i].LoadChannelInfo();
                        }
                    }
                }
                else if (eventData.intCommande == Convert.ToInt32((byte)CAssetItemEvent.CAssetItemEventEnum.C_ON_UPDATE_ASSETITEM))
                {
                    // Runs on the instance whose delegate was subscribed, the first instance
                    // created, not on each instance in the list.
                    GetPasserelleMachineID();
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads the Storage row for this recorder's serial number and recorder type, and takes its
        /// RoutageMachineNum as the machine that mark and set commands go to.
        /// </summary>
        private void GetPasserelleMachineID()
        {
            try
            {
                if (IsRecorderLinked)
                {
                    Storage stg = new Storage();
                    stg.SerialNumber.Value = (int)m_RecorderMachineID;
                    stg.Type.Value = CIPRemoteConstants.StorageType.STORAGE_RECORDER;
                    // When the row cannot be loaded, the previous gateway ID is kept.
                    if (stg.LoadFromDB(false))
                        m_PasserelleRecorderMachineID = stg.RoutageMachineNum.Value;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles channel-changed and selection-changed notifications. For instance ID 0 it
        /// reloads channel info for every linked instance whose LSM serial number and channel
        /// number match the payload.
        /// </summary>
        private static void Event_IpClientChannelNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                if (eventData.intCommande == Convert.ToInt32((byte)CIpClientChannelNotify.IpClientChannelNotifyEnum.C_ON_CHANNEL_CHANGED)
                    || eventData.intCommande == Convert.ToInt32((byte)CIpClientChannelNotify.IpClientChannelNotifyEnum.C_ON_SELECTED_CHANGED))
                {
                    if (((object[])eventData.objParameters).Length > 0)
                    {
                        // The second array of the payload holds, in order: serial number, instance
                        // ID, channel number, channel type and sub-type.
                        int lsmSerialNum = (int)((object[])((object[])eventData.objParameters)[1])[0];
                        byte lsmInstanceId = (byte)((object[])((object[])eventData.objParameters)[1])[1];
                        byte channelNum = (byte)((object[])((object[])eventData.objParameters)[1])[2];
                        int channelType = (int)((object[])((object[])eventData.objParameters)[1])[3];
                        int channelSubType = (int)((object[])((object[])eventData.objParameters)[1])[4];
                        // Notifications for any other instance ID are ignored.
                        if (lsmInstanceId == 0)
                        {
                            for (int i = 0; i < s_RecorderXTList.Count; i++)
                            {
                                if (s_RecorderXTList[i].IsRecorderLinked &&
                                     s_RecorderXTList[i].m_ChannelInfo.LsmSerialNumber == lsmSerialNum && s_RecorderXTList[i].m_ChannelInfo.ChannelNum == channelNum)
                                {
                                    s_RecorderXTList[i].LoadChannelInfo();
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Thread DoState Machine

        /// <summary>
        /// Background loop that, every 100 ms, locks the instance list and calls DoStateMachine on
        /// each instance. A ThreadAbortException ends the loop, and any other exception is logged
        /// before the next round.
        /// </summary>
        private static void s_DoStateMachine()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // While this lock is held, constructors and Destroy calls wait, and so do
                        // StateRecorderChanged handlers raised from these steps.
                        lock (s_RecorderXTList)
                        {
                            for (int i = 0; i < s_RecorderXTList.Count; i++)
                            {
                                s_RecorderXTList[i].DoStateMachine();
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Stopping the thread aborts it, and returning here ends the loop.
                        return;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(111, ex);
                    }
                    // The sleep is outside the lock, so constructors and Destroy calls can get in
                    // between rounds.
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(111, ex);
            }
        }

        /// <summary>
        /// One step per tick. REC_NOK moves to INIT_REC once linked, INIT_REC moves to
        /// WAIT_INIT_REC, and WAIT_INIT_REC polls until ForceStatusRecorder picks idle, recording
        /// or error. Those three states then track status through VerifStatusRecorder. Losing the
        /// link in any state except REC_NOK leads to DESINIT_REC and then REC_NOK.
        /// </summary>
        private void DoStateMachine()
        {
            try
            {
                switch (StateRecorder)
                {
                    // Stays in REC_NOK while unlinked, so an unlinked instance idles here.
                    case StateRecorder.REC_NOK:
                        if (m_RecorderIsLinked)
                            StateRecorder = StateRecorder.INIT_REC;
                        break;
                    case StateRecorder.INIT_REC:
                        if (!m_RecorderIsLinked)
                            StateRecorder = StateRecorder.DESINIT_REC;
                        else
                            StateRecorder = StateRecorder.WAIT_INIT_REC;
                        break;
                    // Clears the stored channel fields, which LinkToChannel compares against, and
                    // returns to REC_NOK.
                    case StateRecorder.DESINIT_REC:
                        m_RecorderChannelNumber = 0;
                        m_RecorderChannelNumberIndex = 0;
                        m_RecorderMachineID = 0;
                        StateRecorder = StateRecorder.REC_NOK;
                        break;
                    // ForceStatusRecorder may leave the state unchanged when there is no polled
                    // data, so this state repeats every tick until data arrives.
                    case StateRecorder.WAIT_INIT_REC:
                        if (!m_RecorderIsLinked)
                            StateRecorder = StateRecorder.DESINIT_REC;
                        else
                            ForceStatusRecorder();
                        break;
                    // ERROR is polled like the other two, so a later status of 3 or 12 moves it to
                    // REC_IDLE or RECORDING.
                    case StateRecorder.REC_IDLE:
                    case StateRecorder.RECORDING:
                    case StateRecorder.ERROR:
                        if (!m_RecorderIsLinked)
                            StateRecorder = StateRecorder.DESINIT_REC;
                        else
                            VerifStatusRecorder();
                        break;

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

        #endregion

        /// <summary>
        /// Sets the first working state after linking: ERROR when the application status is not 7,
        /// otherwise REC_IDLE or RECORDING from the low four bits of the polled channel status.
        /// Without polled data, the state stays unchanged.
        /// </summary>
        private void ForceStatusRecorder()
        {
            try
            {
                // The status is read for the RECORDER_XT application on this recorder's machine.
                if (s_AVSP.GetStatus(m_RecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT) != 7)
                {
                    StateRecorder = StateRecorder.ERROR;
                }
                else
                {
                    InfoRecorders infoRecorders = StatusPollingClient.GetInfoRecorders(m_RecorderMachineID);
                    if (infoRecorders != null)
                    {
                        // Only the low four bits are compared. For example, status 0x23 masks to 3
                        // and gives REC_IDLE, and 0x1C masks to 12 and gives RECORDING. Any other
                        // value also gives REC_IDLE.
                        switch (((InfoRecorder)infoRecorders.InfoRecorderList[m_RecorderChannelNumberIndex]).Status.Value & 0x0F)
                        {
                            case 3:
                                StateRecorder = StateRecorder.REC_IDLE;
                                break;
                            case 12:
                                StateRecorder = StateRecorder.RECORDING;
                                break;
                            default:
                                StateRecorder = StateRecorder.REC_IDLE;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Follows status changes after the first state is set. It returns true when it moved the
        /// state to REC_IDLE or RECORDING, and false for no change, no polled data or an exception.
        /// </summary>
        private bool VerifStatusRecorder()
        {
            try
            {
                bool StateChanged = false;
                InfoRecorders infoRecorders = StatusPollingClient.GetInfoRecorders(m_RecorderMachineID);
                if (infoRecorders != null)
                {
                    // Same low-four-bit mask as ForceStatusRecorder. Example: 0x13 masks to 3, so
                    // REC_IDLE.
                    switch (((InfoRecorder)infoRecorders.InfoRecorderList[m_RecorderChannelNumberIndex]).Status.Value & 0x0F)
                    {
                        case 3:
                            if (StateRecorder != StateRecorder.REC_IDLE)
                            {
                                StateRecorder = StateRecorder.REC_IDLE;
                                StateChanged = true;
                            }
                            break;
                        case 12:
                            if (StateRecorder != StateRecorder.RECORDING)
                            {
                                StateRecorder = StateRecorder.RECORDING;
                                StateChanged = true;
                            }
                            break;
                        // Unlike ForceStatusRecorder, other values leave the current state as it
                        // is, including ERROR.
                        default:
                            break;
                    }

                }
                return StateChanged;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Sends a start-record command to the recorder machine using the channel number, not a bit
        /// mask. It is sent only when linked, CanIControl holds and the user manager grants the
        /// resource. The request ID is discarded.
        /// </summary>
        public void StartRec()
        {
            UInt32 idReq = 0;
            try
            {
                if (IsRecorderLinked && CanIControl && CUserManager.UserManager.CanViewRessource((int)m_RecorderMachineID, CIPRemoteConstants.LsmChannelType.CHANNEL_TYPE_RECORDER, m_RecorderChannelNumber, true))
                    s_AVSP.MulticamRecCommand.StartRec(m_RecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, m_RecorderChannelNumber, out idReq);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stop counterpart of StartRec, with the same three conditions and the same addressing by
        /// recorder machine and channel number.
        /// </summary>
        public void StopRec()
        {
            UInt32 idReq = 0;
            try
            {
                if (IsRecorderLinked && CanIControl && CUserManager.UserManager.CanViewRessource((int)m_RecorderMachineID, CIPRemoteConstants.LsmChannelType.CHANNEL_TYPE_RECORDER, m_RecorderChannelNumber, true))
                    s_AVSP.MulticamRecCommand.StopRec(m_RecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, m_RecorderChannelNumber, out idReq);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes lock fields to the current channel and to every channel the database links to it
        /// through multiplexing. _Lock sets the Lock flag and _LockByUser sets LockUserID to the
        /// logged-in user. When both are false, only the database connection is opened and closed.
        /// </summary>
        private void LockCurrentChannel(bool _Lock, bool _LockByUser)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            ushort grp;
            IPDirectorZalneVel infoModif;
            UInt32 idReq;
            SqlDataReader dr = null;
            string reqSel;
            UInt32 tmpMachineId;
            byte tmpChannelIndex;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode reqRes = General.Default.NOT_OK;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("LockCurrentChannel", m_LogType);
                if (_Lock || _LockByUser)
                {
                    List<CChannelLockInfo> lstChannelLocked = new List<CChannelLockInfo>();
                    //Ajout le channel actuel
                    tmpMachineId = m_RecorderMachineID;
                    // The one-based number is the zero-based index plus 1, for example index 2
                    // gives number 3.
                    tmpChannelIndex = Convert.ToByte((m_RecorderChannelNumberIndex) + 1);
                    lstChannelLocked.Add(new CChannelLockInfo((byte)RenlaNix.CIPRemoteConstants.LsmChannelType.CHANNEL_TYPE_RECORDER, m_RecorderMachineID, Convert.ToByte((m_RecorderChannelNumberIndex) + 1)));
                    //Regarde si le multing est utilisé ou non
                    #region Avec Multiplexing
                    if (ipRemoteDb.Status == 1)
                    {
                        //regarde les autres channels qu'il faut locker
                        reqSel = "SELECT RoutageMachineNum, Num FROM SourceItem,Source,Storage WHERE SourceID=Source.ID AND MSListID IN (SELECT MSListID FROM SourceItem, Storage, Source WHERE SourceID=Source.ID AND SourceItem.LsmSerialNum=Storage.SerialNumber AND Storage.Type=@1  AND Storage.SerialNumber=@2 AND SourceItem.Num=@3 AND Storage.AccessOnlyViaSDTI =@4) AND SourceItem.Type=@4 AND Online=@5";
                        // Runs only when the database connection status is 1, so without it only
                        // the current channel is locked.
                        reqRes = ipRemoteDb.Select(ref dr, reqSel, new object[] { (byte)CIPRemoteConstants.CHANNEL_TYPE.CHANNEL_TYPE_RECORDER, tmpMachineId, tmpChannelIndex, (byte)CIPRemoteConstants.CHANNEL_TYPE.CHANNEL_FEED, (byte)CIPRemoteConstants.StorageOnline.STORAGE_ONLINE, 0 });
                        if (reqRes == General.Default.OK)
                        {
                            while (dr.Read())
                            {
                                // Rows with a routing machine number of 0 or less are skipped.
                                if (dr.GetInt16(0) > 0)
                                {
                                    lstChannelLocked.Add(new CChannelLockInfo(dr.GetByte(1), Convert.ToByte(dr.GetInt16(0)), dr.GetByte(2)));
                                }
                            }
                            if (dr != null)
                            {
                                dr.Close(); dr = null;
                            }
                        }
                    }
                    #endregion

                    #region Locked of channels
                    // Each channel gets its own IPDirectorZalneVel object, and only the fields
                    // chosen by the two flags are assigned.
                    foreach (var chanelInfo in lstChannelLocked)
                    {
                        infoModif = new IPDirectorZalneVel();
                        if (_Lock)
                            infoModif.Lock.Value = true;
                        if (_LockByUser)
                        {
                            infoModif.LockUserID.Value = UserManager.CUserManager.UserManager.UserID;
                        }
                        // Recorder entries use bit Num-1, for example Num 3 gives mask 4.
                        if (chanelInfo.ChannelType == 1)   // recorder
                        {
                            grp = Convert.ToUInt16(1 << (chanelInfo.Num - 1));
                            s_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(chanelInfo.MachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, grp, infoModif, out idReq);
                        }
                        else   // channel
                        {
                            // Other channel types use bit Num+7, for example Num 1 gives 256. This
                            // is the same +8 offset that the Lock and LockUserID getters read
                            // from.
                            grp = Convert.ToUInt16(1 << (chanelInfo.Num + 7));
                            s_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(chanelInfo.MachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, grp, infoModif, out idReq);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Closes the reader and destroys the database wrapper even when the query or a
                // command threw. Errors during cleanup are only logged.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Mirror of LockCurrentChannel over the same channel set. _Lock writes Lock false and
        /// _LockByUser writes LockUserID 0. Within this class it is called only from the Lock
        /// setter, with (true, false).
        /// </summary>
        private void UnLockCurrentChannel(bool _Lock, bool _LockByUser)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            ushort grp;
            IPDirectorZalneVel infoModif;
            UInt32 idReq;
            SqlDataReader dr = null;
            string reqSel;
            UInt32 tmpMachineId;
            byte tmpChannelIndex;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode reqRes = General.Default.NOT_OK;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("UnLockCurrentChannel", m_LogType);
                if (_Lock || _LockByUser)
                {
                    List<CChannelLockInfo> lstChannelLocked = new List<CChannelLockInfo>();
                    //Ajout le channel actuel
                    tmpMachineId = m_RecorderMachineID;
                    tmpChannelIndex = Convert.ToByte((m_RecorderChannelNumberIndex) + 1);
                    lstChannelLocked.Add(new CChannelLockInfo((byte)RenlaNix.CIPRemoteConstants.LsmChannelType.CHANNEL_TYPE_RECORDER, m_RecorderMachineID, Convert.ToByte((m_RecorderChannelNumberIndex) + 1)));
                    //Regarde si le multing est utilisé ou non
                    #region Avec Multiplexing
                    if (ipRemoteDb.Status == 1)
                    {
                        //regarde les autres channels qu'il faut locker
                        reqSel = "SELECT RoutageMachineNum, Num FROM SourceItem, Source,Storage WHERE SourceID=Source.ID AND MSListID IN (SELECT MSListID FROM SourceItem,Source, Storage WHERE SourceID=Source.ID AND SourceItem.LsmSerialNum=Storage.SerialNumber AND Storage.Type=@1  AND Storage.SerialNumber=@2 AND SourceItem.Num=@3 AND Storage.AccessOnlyViaSDTI =@4 ) AND SourceItem.Type=@4 AND Online=@5";
                        reqRes = ipRemoteDb.Select(ref dr, reqSel, new object[] { (byte)CIPRemoteConstants.CHANNEL_TYPE.CHANNEL_TYPE_RECORDER, tmpMachineId, tmpChannelIndex, (byte)CIPRemoteConstants.CHANNEL_TYPE.CHANNEL_FEED, (byte)CIPRemoteConstants.StorageOnline.STORAGE_ONLINE, 0 });
                        if (reqRes == General.Default.OK)
                        {
                            while (dr.Read())
                            {
                                if (dr.GetInt16(0) > 0)
                                {
                                    lstChannelLocked.Add(new CChannelLockInfo(dr.GetByte(1), Convert.ToByte(dr.GetInt16(0)), dr.GetByte(2)));
                                }
                            }
                            if (dr != null)
                            {
                                dr.Close(); dr = null;
                            }
                        }
                    }
                    #endregion

                    #region Locked of channels
                    foreach (var chanelInfo in lstChannelLocked)
                    {
                        infoModif = new IPDirectorZalneVel();
                        // Only fields assigned here are part of the write, so with _LockByUser
                        // false the owner ID is not touched.
                        if (_Lock)
                            infoModif.Lock.Value = false;
                        if (_LockByUser)
                        {
                            // Zero is the "no owner" value that IsOneLockActive and CanIControl
                            // treat as unlocked.
                            infoModif.LockUserID.Value = 0;
                        }
                        if (chanelInfo.ChannelType == 1)   // recorder
                        {
                            grp = Convert.ToUInt16(1 << (chanelInfo.Num - 1));
                            s_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(chanelInfo.MachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, grp, infoModif, out idReq);
                        }
                        else   // channel
                        {
                            grp = Convert.ToUInt16(1 << (chanelInfo.Num + 7));
                            s_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(chanelInfo.MachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, grp, infoModif, out idReq);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Marks an in-point on this channel unless IsLocked. The command goes to the gateway
        /// machine, with a one-bit channel mask and the recorder machine ID as the LSM serial
        /// number. Index 2 gives mask 4.
        /// </summary>
        public void MarkIn()
        {
            UInt32 idReq = 0;
            try
            {
                // Only IsLocked is checked, not the link state or CanIControl.
                if (!IsLocked)
                    s_AVSP.MulticamRecCommand.MarkIn(m_PasserelleRecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, (byte)(1 << m_RecorderChannelNumberIndex), new LsmSerialNum((int)m_RecorderMachineID), out idReq);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Out-point counterpart of MarkIn, with the same gateway addressing and the same IsLocked
        /// check.
        /// </summary>
        public void MarkOut()
        {
            UInt32 idReq = 0;
            try
            {
                if (!IsLocked)
                    s_AVSP.MulticamRecCommand.MarkOut(m_PasserelleRecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, (byte)(1 << m_RecorderChannelNumberIndex), new LsmSerialNum((int)m_RecorderMachineID), out idReq);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sends a given in-point to the gateway machine unless IsLocked. It passes a clone of the
        /// timecode and the primary timecode type from the calculated TimeCodeGlobalInfo.
        /// </summary>
        public void SetIn(TimeCode _TcIn)
        {
            UInt32 idReq = 0;

            try
            {
                // TimeCodeGlobalInfo is read at call time, so an unlinked instance sends the Empty
                // info's primary type.
                if (!IsLocked)
                    s_AVSP.MulticamRecCommand.setIn(m_PasserelleRecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, (byte)(1 << m_RecorderChannelNumberIndex), new LsmSerialNum((int)m_RecorderMachineID), (TimeCode)_TcIn.Clone(), (byte)(int)TimeCodeGlobalInfo.PrimaryTcType.Value, out idReq);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Out-point counterpart of SetIn, sending a cloned timecode and the current primary type.
        /// </summary>
        public void SetOut(TimeCode _TcOut)
        {
            UInt32 idReq = 0;

            try
            {
                if (!IsLocked)
                    s_AVSP.MulticamRecCommand.setOut(m_PasserelleRecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, (byte)(1 << m_RecorderChannelNumberIndex), new LsmSerialNum((int)m_RecorderMachineID), (TimeCode)_TcOut.Clone(), (byte)(int)TimeCodeGlobalInfo.PrimaryTcType.Value, out idReq);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Clears only the in-point through ResetInOut(true, false).
        /// </summary>
        public void ClearIn()
        {
            try
            {
                ResetInOut(true, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sends a reset of the in-point, out-point or both to the recorder machine itself, not to
        /// the gateway. It does nothing when unlinked, when both flags are false, or when
        /// CanIControl is false.
        /// </summary>
        public void ResetInOut(bool _ResetIn, bool _ResetOut)
        {
            try
            {
                if (IsRecorderLinked == true)
                {
                    if (_ResetIn || _ResetOut)
                    {
                        uint idReq;

                        // Reset code: 1 clears in, 2 clears out, 3 clears both. For example,
                        // (true, true) sends 3.
                        byte Reset = 0;
                        if (_ResetIn && _ResetOut)
                            Reset = 3;
                        else if (_ResetIn)
                            Reset = 1;
                        else if (_ResetOut)
                            Reset = 2;
                        // Uses CanIControl, a stricter check than the IsLocked test in MarkIn,
                        // since it also needs channel-info permission.
                        if (CanIControl)
                            s_AVSP.MulticamRecCommand.ResetInOut(m_RecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT, (byte)(1 << m_RecorderChannelNumberIndex), new LsmSerialNum((int)m_RecorderMachineID), Reset, out idReq);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears only the out-point through ResetInOut(false, true).
        /// </summary>
        public void ClearOut()
        {
            try
            {
                ResetInOut(false, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads this channel's source item (serial number, names, multiplexing list fields) and
        /// then its audio-video asset item (ID and primary timecode type) from the database into
        /// m_ChannelInfo and m_TCToDisplay. Nothing is loaded when the connection status is not 1.
        /// </summary>
        private void LoadChannelInfo()
        {
            SqlDataReader dr = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            try
            {
                
                // Reads through the linked-only properties, so an unlinked call queries machine 0
                // and channel 1.
                uint machineId = RecorderMachineID;
                byte channelNum = (byte)(RecorderChannelNumberIndex + 1);
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("RecorderXT - LoadChannelInfo", m_LogType);
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode reqRes = General.Default.NOT_OK;
                string reqSel;
                if (ipRemoteDb.Status == 1)
                {
                    reqSel = "select LsmSerialNum, SourceItem.Name, MSListID, MSListPos, MSListType,";
                    reqSel += "MSUnsync ";
                    reqSel += "from Source, SourceItem where SourceItem.SourceID = Source.ID AND Num = @1 ";
                    reqSel += "and LsmSerialNum =@2";
                    
                    // Parameter 1 is the one-based channel number and parameter 2 is the machine
                    // ID as an int.
                    if (ipRemoteDb.Select(ref dr, reqSel, new object[] { channelNum, (int)machineId }) == General.Default.OK)
                    {

                        if (dr.Read())
                        {
                            // Existing info is reset before filling, so fields from a previous
                            // channel do not carry over. When no row matches, the old info is
                            // kept.
                            if (m_ChannelInfo == null)
                                m_ChannelInfo = new CChannelInfos();
                            else
                                m_ChannelInfo.Reset();
                            m_ChannelInfo.LsmSerialNumber = dr.GetInt32(0);
                            m_ChannelInfo.ChannelNum = channelNum;
                            m_ChannelInfo.NumUser = CRecorderControler.sGetNumUser(m_ChannelInfo.LsmSerialNumber);
                            m_ChannelInfo.CanIControl = (CUserManager.UserManager.CanViewRecorder(m_ChannelInfo.LsmSerialNumber, (byte)m_ChannelInfo.ChannelIndex, true));
                            m_ChannelInfo.DefaultName = dr.GetString(1).Trim();
                            m_ChannelInfo.ChannelName = dr.GetString(1).Trim();
                            if (m_ChannelInfo.ChannelName == "REC" + channelNum)
                            {
                                m_ChannelInfo.ChannelName = m_ChannelInfo.DefaultName;
                            }
                            // Null columns get defaults: -1 for MSListID and 0 for list position,
                            // list type and MSUnsync.
                            int tmpInt = -1;
                            if (!dr.IsDBNull(2))
                                tmpInt = dr.GetInt32(2);
                            m_ChannelInfo.MSListID = tmpInt;
                            byte tmpByte = 0;
                            if (!dr.IsDBNull(3))
                                tmpByte = dr.GetByte(3);
                            m_ChannelInfo.MSListPos = tmpByte;
                            tmpByte = 0;
                            if (!dr.IsDBNull(4))
                                tmpByte = dr.GetByte(4);
                            m_ChannelInfo.MSListType = tmpByte;
                            tmpByte = 0;
                            if (!dr.IsDBNull(5))
                                tmpByte = dr.GetByte(5);
                            m_ChannelInfo.MSUnsync = tmpByte;
                            m_ChannelInfo.RoutageMachineNum = machineId;
                            dr.Close(); dr = null;
                        }
                        else
                        {
                            dr.Close(); dr = null;
                        }
                    }

                    reqSel = "SELECT AssetItem.ID, PrimaryType FROM AssetItem, Asset WHERE Asset.ID=AssetID AND Type=@1 AND LsmSerialNum=@2 AND LsmID=0 AND Online=@3 AND Camera=@4";
                    // Runs even if the first query found no row, and then uses whatever
                    // LsmSerialNumber and ChannelNum m_ChannelInfo already held. The camera name
                    // is derived from the channel number.
                    if (ipRemoteDb.Select(ref dr, reqSel, new object[] { (byte)CIPRemoteConstants.ASSET_ITEM_TYPE.TYPE_AUDIOVIDEO, m_ChannelInfo.LsmSerialNumber, (byte)CIPRemoteConstants.ONLINE.ONLINE, RenlaNix.CUtilities.GetCameraName((byte)m_ChannelInfo.ChannelNum) }) == General.Default.OK)
                    {
                       
                        if (dr.Read())
                        {
                            m_ChannelInfo.AssetItemID = dr.GetInt32(0);
                            // Sets the TOD/USR choice used by TcIn and TcOut. Without a matching
                            // asset row, the previous value stays.
                            m_TCToDisplay = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);

                        }
                        dr.Close(); dr = null;
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Closes the reader and destroys the database wrapper on every path, including
                // after an exception.
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// True only when linked, the application info and the multicam config are both available,
        /// the config's IPDP user number indexes a valid entry, and that user's UserCtrlRec has the
        /// bit for this channel's index set. Any other case or an exception gives false.
        /// </summary>
        public bool HasControlInMulticamConfig()
        {
            bool retBool = false;
            try
            {
                if (m_RecorderIsLinked)
                {
                    IpdDataObject.ConfigMulticam confMulticam;
                    CInfoApplication tmp = s_AVSP.GetInfoApplication(m_RecorderMachineID, (byte)CIPRemoteConstants.IP_CLIENT_APPLICATION.RECORDER_XT);
                    confMulticam = StatusPollingClient.GetConfigMulticam(m_RecorderMachineID);
                    if (confMulticam != null && tmp != null)
                    {
                        // The shift binds tighter than &, so this tests Value & (1 << index).
                        // Example: index 2 with UserCtrlRec 5 gives 5 & 4 = 4, which is true.
                        if (confMulticam != null && (byte)confMulticam.IPDP_UserNum < ((InfoUsers)confMulticam.InfoUsers).InfoUserList.Length
                        && (((InfoUser)((InfoUsers)confMulticam.InfoUsers).InfoUserList[(byte)confMulticam.IPDP_UserNum]).UserCtrlRec.Value & 1 << m_RecorderChannelNumberIndex) != 0)
                        {
                            retBool = true;
                        }
                        else
                        {
                            retBool = false;
                        }
                    }
                    else
                        retBool = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retBool;
        }
        #endregion
    }
}
