/*
 * Declares the class's static change-notification events and the methods that raise them
 * indirectly. A RaiseEvent_ method does not invoke its event. It packs the calling instance, the
 * given event data and the event's current delegate into a CStatusPollingEventData, appends it to
 * the shared static queue s_QueueEvent under a lock, then sets s_ManualResetEventEvent so whatever
 * waits on that signal can take the item. Delivery to subscribers is therefore deferred and does
 * not happen inside the raise call. The file also declares the static and instance state the class
 * shares: configuration lists, per-machine polling client tables, receive counters and the handles
 * used for timecode and on-air lookups.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Log.CLog;
using IpdDataObject;

using MonitoringManager;
using ErrorManager;

using CIpRemoteDb;
using CIpRemoteCom;
using CAVSP;

using RenlaNix;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;


namespace StatusPollingII
{
    #region StatusPollingClient

    public partial class StatusPollingClient : IMonitorable
    {
        #region Events

        /// <summary>
        /// Every event is static, so a handler attached here is shared across all
        /// StatusPollingClient instances and stays reachable through the event until it is removed.
        /// Which instance raised a change is carried in the queued CStatusPollingEventData, not by
        /// the event itself.
        /// </summary>
        public static event System.EventHandler playerPropertyChanged_IDClip;
        public static event System.EventHandler playerPropertyChanged_OnAirChanged;
        public static event System.EventHandler playerPropertyChanged_numPLst;
        public static event System.EventHandler playerPropertyChanged_idElem;
        public static event System.EventHandler playerPropertyChanged_idElemAudio;
        public static event System.EventHandler playerPropertyChanged_idElemPrev;
        public static event System.EventHandler playerPropertyChanged_InSetByUser;
        public static event System.EventHandler playerPropertyChanged_OutSetByUser;
        public static event System.EventHandler playerPropertyChanged_InSetByUserField;
        public static event System.EventHandler playerPropertyChanged_OutSetByUserField;
        public static event System.EventHandler playerPropertyChanged_RollModePlayingChanged;
        public static event System.EventHandler playerPropertyChanged_RollElemPlNumChanged;
        public static event System.EventHandler playerPropertyChanged_RollPaylistNumChanged;
        public static event System.EventHandler playerPropertyChanged_RollNextElemPlNumChanged;
        public static event System.EventHandler recorderPropertyChanged_Status;
        public static event System.EventHandler configPropertyChanged_CtrlPlay;
        public static event System.EventHandler configPropertyChanged_CtrlRec;
        public static event System.EventHandler ipDirectorZalneVelChanged_LockUserID;
        public static event System.EventHandler ipDirectorZalneVelChanged_NumUser;
        public static event System.EventHandler ipDirectorZalneVelChanged_DefaultTrain;
        public static event System.EventHandler ipDirectorZalneVelChanged_ReturnTrain;
        public static event System.EventHandler ipDirectorZalneVelChanged_ReturnTC;
        public static event System.EventHandler ipDirectorZalneVelChanged_Lock;
        public static event System.EventHandler ipDirectorZalneVelChanged_OnAir;
        public static event System.EventHandler ipDirectorZalneVelChanged_IsPGM;
        public static event System.EventHandler ipDirectorZalneVelChanged_IsPRV;
        public static event System.EventHandler ipDirectorZalneVelChanged_lockTimeline;
        public static event System.EventHandler ipDirectorZalneVelChanged_RollGroup;
        public static event System.EventHandler ipDirectorZalneVelChanged_RollPlayerNum;
        public static event System.EventHandler ipDirectorZalneVelChanged_RollPaylistNum;
        public static event System.EventHandler ipDirectorZalneVelChanged_RollElemPlNum;
        public static event System.EventHandler ipDirectorZalneVelChanged_RollNextElemPlNum;
        public static event System.EventHandler ipDirectorZalneVelChanged_RollModeIsPlaying;
        public static event System.EventHandler vtrPropertyChanged_LockedUserID;
        public static event System.EventHandler playerPropertyChanged_IDNextClip;
        public static event System.EventHandler playerPropertyChanged_ForceMode;
        public static event System.EventHandler eRegisteredChannelsChanged;
        public static event System.EventHandler Cdm2EncoderPropertyChanged_EncStatus;
        public static event System.EventHandler Cdm2ServerPropertyChanged_SrvStatus;

        #region 6.6.0 - event for OC

        public static event System.EventHandler OCRecStatusProgressChanged;
        public static event System.EventHandler OCRecStatusChanged;

        #endregion 6.6.0 - event for OC
        #region 6.7.90
        public static event System.EventHandler MulticamWarningValueChanged;
        #endregion 6.7.90
        /// <summary>
        /// Passing playerPropertyChanged_IDClip as an argument snapshots its delegate at enqueue
        /// time. Handlers added after this call are not in the queued item, handlers removed after
        /// it still are, and with no subscribers the item carries null. The enqueue is locked
        /// because s_QueueEvent is a plain Queue reached from every instance. Set runs only after
        /// the item is in the queue, so a waiter woken by the signal finds it there.
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_IDClip(RenlaNix.CEventData _evData)
        {
            try
            {
                // Locking on a null s_QueueEvent throws ArgumentNullException, which the catch
                // turns into a log entry. A raise before the queue is created therefore drops the
                // notification without reaching the caller.
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_IDClip));
                }
                // A ManualResetEvent stays signalled until reset, so enqueues made before the
                // waiter runs share one signal. For example, three quick raises leave three items
                // in the queue but one set state, so the queue, not the signal, records how many
                // notifications are pending.
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                // Failures from the lock, the enqueue or the Set are logged under s_LogType and
                // not rethrown, so the polling code that called the raise method carries on.
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        /// <summary>
        /// Same queue-then-signal steps as the IDClip raiser. Because the item carries the
        /// next-clip delegate, subscribers to the current clip and to the next clip are reached
        /// separately.
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_IDNextClip(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_IDNextClip));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        /// <summary>
        /// The on-air notification takes the same shared queue as every other event, so it gets no
        /// priority over property changes queued before it.
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_OnAirChanged(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_OnAirChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        protected void RaiseEvent_playerPropertyChanged_numPLst(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_numPLst));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        /// <summary>
        /// The delegate captured here is playerPropertyChanged_ForceMode as it stands at this
        /// moment; changing its subscribers later does not alter items already queued.
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_ForceMode(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_ForceMode));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        protected void RaiseEvent_playerPropertyChanged_idElem(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_idElem));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        protected void RaiseEvent_playerPropertyChanged_idElemAudio(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_idElemAudio));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        protected void RaiseEvent_playerPropertyChanged_idElemPrev(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_idElemPrev));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        protected void RaiseEvent_playerPropertyChanged_InSetByUser(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_InSetByUser));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        protected void RaiseEvent_playerPropertyChanged_OutSetByUser(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_OutSetByUser));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        /// <summary>
        /// Recorder status changes go into the same s_QueueEvent as player changes, so a single
        /// queue holds player and recorder notifications from all instances.
        /// </summary>
        protected void RaiseEvent_recorderPropertyChanged_Status(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, recorderPropertyChanged_Status));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        /// <summary>
        /// Differs from the InSetByUser raiser only in the delegate it captures; the event data is
        /// passed through unchanged in both.
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_InSetByUserField(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_InSetByUserField));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        protected void RaiseEvent_playerPropertyChanged_RollElemPlNumChanged(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_RollElemPlNumChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        /// <summary>
        /// Last raiser of the group. Like the others it returns as soon as the item is queued and
        /// the signal set, before any handler has run.
        /// </summary>
        protected void RaiseEvent_playerPropertyChanged_RollModePlayingChanged(RenlaNix.CEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_RollModePlayingChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        #endregion Events

        #region Fields

        /// <summary>
        /// Shared by every instance and guarded by locking on the queue object itself. Any code
        /// that touches it must take the same lock, or it can race with the enqueues above.
        /// </summary>
        internal static Queue<CStatusPollingEventData> s_QueueEvent;
        internal static Thread s_ThreadEvent;
        /// <summary>
        /// Set after each enqueue. Being manual-reset, it is not cleared when a wait on it returns;
        /// it stays set until Reset is called.
        /// </summary>
        internal static ManualResetEvent s_ManualResetEventEvent;
        internal static ArrayListEx s_XtConfiguration;
        internal static ArrayListEx s_CdmConfiguration;
        internal static ArrayListEx s_OCConfiguration;
        /// <summary>
        /// Instance fields, unlike the static ArrayListEx configuration lists above, so each client
        /// holds its own configuration object while the lists are shared by all.
        /// </summary>
        internal XtCConfigurationStatusPoolings m_MyXtConfigurationStatusPoolings;
        internal CdmCConfigurationStatusPoolings m_MyCdmConfigurationStatusPoolings;
        internal CydaRiaCConfigurationStatusPoolings m_MyOCConfigurationStatusPoolings;
        /// <summary>
        /// Category passed to Log.CLog.Log.AddException by each raise method. It is static, so
        /// every instance logs under the same value.
        /// </summary>
        private static int s_LogType;
        private static int s_intNbrConnection;
        private static List<StatusPollingClient> s_Instances;
        private static Dictionary<string, int> s_InstanceLooker;
        /// <summary>
        /// Keyed by UInt32, while the Cdm and OC tables use int keys, so a lookup must use the key
        /// type of the table it targets.
        /// </summary>
        private static Dictionary<UInt32, XtInfoPollingClient> s_XtInfoPolling;
        private static Dictionary<int, CdmInfoPollingClient> s_CdmInfoPolling;
        private static Dictionary<int, OCInfoPollingClient> s_OCInfoPolling;
        private static Dictionary<uint, string> s_NetworkBySerialNum;
        private static CIpRemoteDb.CIpRemoteDb s_IpRemoteDB;
        /// <summary>
        /// Declared int, unlike the UInt32 receive counters below, so incrementing past
        /// int.MaxValue in the default unchecked context wraps to a negative value.
        /// </summary>
        private static int s_CounterTimerReceiveXT;
        private static int s_CounterTimerReceiveVtr;
        private static CAVSP.CAVSP s_AVSP;
        internal static bool s_CalculateInfo;
        /// <summary>
        /// The TcIn, TcToField and FieldToTC fields come in matching sets of a UInt32 ticket, a
        /// ManualResetEvent and a result field. FieldToTC has two results, a time-of-day and a user
        /// timecode. Being static, each set is a single slot for the whole process rather than one
        /// per instance.
        /// </summary>
        private static UInt32 s_TicketTcIn;
        private static UInt32 s_TicketTcToField;
        private static UInt32 s_TicketFieldToTC;
        private static Dictionary<string, List<TC2Field>> s_Tc2FieldDictionary;
        private static ManualResetEvent s_ManualResetEventTcIn;
        private static ManualResetEvent s_ManualResetEventTcToField;
        private static ManualResetEvent s_ManualResetEventFieldToTC;
        private static TimeCode s_ValueTcIn;
        private static object s_GetSDTIDateObjLock;
        private static UInt32 s_ValueTcToField;
        private static TimeCode s_ValueFieldToTCTod;
        private static TimeCode s_ValueFieldToTCUsr;
        /// <summary>
        /// Unsigned 32-bit counters wrap from 4294967295 back to 0 when incremented in the default
        /// unchecked context, so they never go negative. A difference between two readings still
        /// comes out right across one wrap if it is computed in UInt32.
        /// </summary>
        private static UInt32 s_CounterReceivePlayer;
        private static UInt32 s_CounterReceiveRecorder;
        private static UInt32 s_CounterReceiveConfig;
        private static UInt32 s_CounterReceiveTcIn;
        private static UInt32 s_CounterReceiveTcInFromMaster;
        private static UInt32 s_CounterReceiveIpDirectorZalneVels;
        private static UInt32 s_CounterReceiveGpiIn;
        private static UInt32 s_CounterReceiveGpiOut;
        private static UInt32 s_CounterReceiveCapacity;
        private static UInt32 s_CounterReceiveTimeLine;
        private static UInt32 s_CounterReceiveVtr;
        private static UInt32 s_CounterReceiveCdm;
        private static UInt32 s_CounterReceiveOC;
        private static UInt32 s_CounterReceiveXStream;
        private static UInt32 s_CounterReceiveCdm2EncoderStatus;
        private static UInt32 s_CounterReceiveCdm2ServerStatus;
        private static UInt32 s_CounterReceiveOCRecStatus;
        private static UInt32 s_CounterReceiveMulticamInformation;

        /// <summary>
        /// Another matching set, like the timecode ones: a byte player index, a bool result, a
        /// ManualResetEvent and a UInt32 ticket, all static and shared by every instance.
        /// </summary>
        private static byte s_PlayerIndexIsPlayerOnAir;
        private static bool s_ValueIsPlayerOnAir;
        private static ManualResetEvent s_ManualResetEventsPlayerOnAir;
        private static UInt32 s_TicketIsPlayerOnAir;
        private static InfoRecorderCalculcated s_LTCCalculcated;
        private static TimeCode s_LTC;
        private static bool s_BadLTCOnNetwork;
        private static bool s_OldBadLTCOnNetwork;

        /// <summary>
        /// Initialised at its declaration, unlike most static fields here, so it is not null before
        /// any setup code runs.
        /// </summary>
        private static List<uint> s_ManagedMachine = new List<uint>();
        private static DateTime s_LastRespondGetMasterTCIn;
        private static bool s_MasterStatusPoolingActiated;
        private static uint s_LTCMachineID;

        // Saves messages that the Master Server sends to client
        private static Dictionary<uint, Dictionary<CommandType, byte>> s_MasterAcceptMessage = new Dictionary<uint, Dictionary<CommandType, byte>>();

        /// <summary>
        /// Per-instance flag, unlike the static s_MasterStatusPoolingActiated above, which holds
        /// one value for the whole process.
        /// </summary>
        private bool m_MasterStatusPooling;
        private static StatusPollingSynchroDBServer s_MasterStatusPollingSynchroDBServer;
        private static Thread s_MasterStatusPoolingSendRequest;

        private static Thread s_VerifyDate;
        /// <summary>
        /// Static despite its m_ prefix, so one handler is shared by all instances and assigning it
        /// from any instance replaces it for all of them.
        /// </summary>
        private static DateChangedHandler m_DateChanged;

        #endregion Fields
    }
    #endregion StatusPollingClient
}
