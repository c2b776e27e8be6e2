/*
 * Keeps one process-wide view of the SDTI machine list, the logical network storage tree with its
 * LSM nodes, and the online and offline directory trees, loaded from the database and updated from
 * AVSP notifications. Init builds all of it under one static lock, then starts a worker that
 * drains queued AVSP notifications every 500 ms. The worker dispatches each one by family code to
 * a handler that edits the shared state and raises change events. A second thread polls every 5
 * seconds to request SDTI data from the master machine and to flush change events that were held
 * back. Dispose removes the subscriptions and stops both threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using CAVSP;
using TorvoLinReturnCode;
using RenlaNix;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using static RenlaNix.CUtilities;
using IpdDataObject;
using CIpRemoteDb;
using CLog = Log.CLog;
using MonitoringManager;
using UserManager;

namespace JalreDor
{
    /// <summary>
    /// Singleton holding the network and directory state. The static constructor creates the only
    /// instance, and callers reach it through Instance. Init must run once with an AVSP link before
    /// the lookup methods return data, because most of them check m_IsInitialized and otherwise
    /// return their default value. Every mutable structure here is read and written under
    /// s_LockObject. C# lock is reentrant on the same thread, so the nested calls between these
    /// methods (for example AddXTToHierarchy called from a locked handler) do not block themselves.
    /// </summary>
    public class SdtiNetworkClient : IMonitorable, IDisposable
    {
        /// <summary>
        /// Log category number passed as the first argument of every CLog call in this class, so
        /// all entries from this client are grouped under 114.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private int m_LogType = 114;
        /// <summary>
        /// Backing delegates for the five public events. The public add/remove accessors and the
        /// private synchronized ones both write to these same fields, and the Perform* methods and
        /// the flush thread read them directly.
        /// </summary>
        private StartManagingLsmHandler startManagingLsmHandler;
        private StopManagingLsmHandler stopManagingLsmHandler;
        private NetworkStorageUpdatedEventHandler networkStorageUpdatedEventHandler;
        private SdtiNetworkUpdatedEventHandler sdtiNetworkUpdatedEventHandler;
        private DirectoryHierarchyChangedEventHandler directoryHierarchyChangedEventHandler;
        /// <summary>
        /// Static lock shared by the Init path, the AVSP handlers, the user-change hooks and the
        /// public lookups. It guards m_SdtiNetworkDatas, m_FlatNetworkStorage, the network node
        /// lists and the directory trees.
        /// </summary>
        private static Object s_LockObject = new Object();
        /// <summary>
        /// Assigned once by the static constructor below and never reassigned in this class, so
        /// Dispose followed by Init reuses this same object.
        /// </summary>
        public static SdtiNetworkClient Instance = null;

        /// <summary>
        /// Holds AVSP notifications between the event callbacks that add them and the dequeue
        /// thread that handles them. Init creates it before subscribing to the AVSP events, so the
        /// callbacks always find a queue.
        /// </summary>
        private static CAVSPEventQueue s_AVSPEventQueue;
        private static ManualResetEvent s_ManualResetDequeueAVSPEvent;
        /// <summary>
        /// Heartbeat counter bumped once per dequeued event. It wraps from 65535 back to 0, and
        /// GetData shows it so a monitor can see whether the dequeue thread is still moving.
        /// </summary>
        private static UInt16 s_StatusThreadDequeueAVSPEvent = 0;
        /// <summary>
        /// Thread running DoWorkDequeueAVSPEvent. Init starts it as its last step, and Dispose
        /// stops it and clears it.
        /// </summary>
        private static Thread s_ThreadAVSPEvent = null;

        /// <summary>
        /// Set by Init and cleared by Dispose. Almost every handler and lookup checks it first and
        /// does nothing (or returns its default) while it is false.
        /// </summary>
        private bool m_IsInitialized = false;
        /// <summary>
        /// Table of SDTI machines (machine ID, physical network ID, user number).
        /// CreateFirstSdtiNetworkDatas fills it from the database at Init. A command-10 system
        /// response later replaces the whole object.
        /// </summary>
        private SdtiNetworkDatas m_SdtiNetworkDatas;
        private CAVSP.CAVSP m_Avsp;
        /// <summary>
        /// Maps a network ID to its NetworkStorage node, at every depth of the tree. Key 0 is the
        /// root node for machines whose network ID is not in the table.
        /// </summary>
        private Hashtable m_FlatNetworkStorage;
        /// <summary>
        /// Root of the logical network tree, also stored under key 0 of m_FlatNetworkStorage.
        /// Top-level networks from the database become its SubNetworks.
        /// </summary>
        private NetworkStorage m_NetworkStorage;
        public NetworkStorage LogicalNetworkStorage
        {
            get { return m_NetworkStorage; }
        }
        /// <summary>
        /// Last result of ForceRefreshXTList: online LSM records the current user has rights on. It
        /// is null until the first refresh, and again if a refresh query fails.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        private List<Storage> s_XTList;

        public SdtiNetworkDatas SdtiNetworkStorage
        {
            get { return m_SdtiNetworkDatas; }
        }

        /// <summary>
        /// Directory tree over storages counted as online. Built once by InitDirectoryHierarchy;
        /// afterwards only its SQLQuery is replaced and reloaded. The AVSP directory notifications
        /// edit it in memory between reloads.
        /// </summary>
        private NestedSetTree<Directory> m_DirectoryTree;
        private NestedSetTree<Directory> m_DirectoryTreeOffline;
        /// <summary>
        /// First default nearline storage matching the current user's directory clause, or null
        /// when none matches or the query fails. UpdateDefaultNearline recomputes it before each
        /// directory tree reload.
        /// </summary>
        private Storage m_DefaultNearLine;
        public Storage DefaultNearline
        {
            get { return m_DefaultNearLine; }
        }
        public NestedSetTree<Directory> DirectoryTree
        {
            get { return m_DirectoryTree; }
        }
        public NestedSetTree<Directory> DirectoryTreeOffline
        {
            get { return m_DirectoryTreeOffline; }
        }
        public List<Storage> XTList
        {
            get { return s_XTList; }
        }

        /// <summary>
        /// Public subscription point for the StartManagingLsm event. Errors while adding or
        /// removing are logged, not thrown.
        /// </summary>
        public event StartManagingLsmHandler StartManagingLsm
        {
            add
            {
                try
                {
                    // Skips the add only when the stored delegate equals the incoming one.
                    // Delegate equality compares whole invocation lists, so this catches the case
                    // where the same single handler is added twice in a row. A handler already
                    // inside a longer list can still be added again.
                    if (this.startManagingLsmHandler != value)
                        this.startManagingLsmHandler += value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            remove
            {
                try
                {
                    this.startManagingLsmHandler -= value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Private accessors over the same backing field. MethodImplOptions.Synchronized on
        /// instance accessors locks on this object, which is a different lock from s_LockObject.
        /// </summary>
        private event StartManagingLsmHandler eStartManagingLsm
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.startManagingLsmHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.startManagingLsmHandler -= value;
            }
        }

        /// <summary>
        /// Invokes all StartManagingLsm subscribers synchronously with the LSM serial number. When
        /// called from Treatment_IpClientAssetItemNotify, this runs on the dequeue thread while
        /// s_LockObject is held. If one subscriber throws, the later ones in the list are not
        /// called and the exception is only logged.
        /// </summary>
        protected void PerformStartManagingLsm(int _lsmSerialNum)
        {
            try
            {
                if (startManagingLsmHandler != null)
                {
                    startManagingLsmHandler.Invoke(_lsmSerialNum);
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        public event StopManagingLsmHandler StopManagingLsm
        {
            add
            {
                try
                {
                    if (this.stopManagingLsmHandler != value)
                        this.stopManagingLsmHandler += value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            remove
            {
                try
                {
                    this.stopManagingLsmHandler -= value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        private event StopManagingLsmHandler eStopManagingLsm
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.stopManagingLsmHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.stopManagingLsmHandler -= value;
            }
        }

        /// <summary>
        /// Same as PerformStartManagingLsm, for the StopManagingLsm subscribers, and likewise
        /// called under the static lock from the asset-item handler.
        /// </summary>
        protected void PerformStopManagingLsm(int _lsmSerialNum)
        {
            try
            {
                if (stopManagingLsmHandler != null)
                {
                    stopManagingLsmHandler.Invoke(_lsmSerialNum);
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }


        public event NetworkStorageUpdatedEventHandler NetworkStorageUpdated
        {
            add
            {
                try
                {
                    if (this.networkStorageUpdatedEventHandler != value)
                        this.networkStorageUpdatedEventHandler += value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            remove
            {
                try
                {
                    this.networkStorageUpdatedEventHandler -= value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        /// <summary>
        /// Rate-limits the NetworkStorageUpdated event. The first call fires at once and opens a
        /// window by setting the Furter flag. Calls made while the window is open only set the Need
        /// flag, and DoLaunchEvents turns them into at most one firing per 5-second tick. Example:
        /// calls at 0 s, 1 s and 2 s fire once at 0 s and once more at the next tick. The tick
        /// after that finds no pending call and closes the window, so a call at 12 s fires at once
        /// again.
        /// </summary>
        protected void PerformNetworkStorageUpdated()
        {
            try
            {
                if (networkStorageUpdatedEventHandler != null)
                {
                    // With no subscriber, nothing is recorded at all, so a subscriber added later
                    // does not receive earlier changes.
                    if (!m_FurterToLaunchNetworkStorageUpdated)
                    {
                        this.networkStorageUpdatedEventHandler(this);
                        m_FurterToLaunchNetworkStorageUpdated = true;
                    }
                    else
                    {
                        m_NeedToLaunchNetworkStorageUpdated = true;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        private event NetworkStorageUpdatedEventHandler internalNetworkStorageUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.networkStorageUpdatedEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.networkStorageUpdatedEventHandler -= value;
            }
        }

        public event SdtiNetworkUpdatedEventHandler SdtiNetworkUpdated
        {
            add
            {
                try
                {
                    if (this.sdtiNetworkUpdatedEventHandler != value)
                        this.sdtiNetworkUpdatedEventHandler += value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            remove
            {
                try
                {
                    this.sdtiNetworkUpdatedEventHandler -= value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        /// <summary>
        /// Same immediate-then-coalesced scheme as PerformNetworkStorageUpdated, using the
        /// SdtiNetwork pair of flags. Subscribers receive this object as sender.
        /// </summary>
        protected void PerformSdtiNetworkUpdated()
        {
            try
            {
                if (sdtiNetworkUpdatedEventHandler != null)
                {
                    if (!m_FurterToLaunchSdtiNetworkUpdated)
                    {
                        this.sdtiNetworkUpdatedEventHandler(this);
                        m_FurterToLaunchSdtiNetworkUpdated = true;
                    }
                    else
                    {
                        m_NeedToLaunchSdtiNetworkUpdated = true;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        private event SdtiNetworkUpdatedEventHandler internalSdtiNetworkUpdated
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.sdtiNetworkUpdatedEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.sdtiNetworkUpdatedEventHandler -= value;
            }
        }
        public event DirectoryHierarchyChangedEventHandler DirectoryHierarchyChanged
        {
            add
            {
                try
                {
                    if (this.directoryHierarchyChangedEventHandler != value)
                        this.directoryHierarchyChangedEventHandler += value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            remove
            {
                try
                {
                    this.directoryHierarchyChangedEventHandler -= value;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        /// <summary>
        /// Same immediate-then-coalesced scheme for DirectoryHierarchyChanged, whose delegate takes
        /// no arguments. It is called after every in-memory tree edit and after each successful
        /// reload, so bursts of directory notifications reach subscribers as one immediate event
        /// plus at most one per tick.
        /// </summary>
        protected void PerformDirectoryHierarchyChanged()
        {
            try
            {
                if (directoryHierarchyChangedEventHandler != null)
                {
                    if (!m_FurterToLaunchDirectoryHierarchyChanged)
                    {
                        this.directoryHierarchyChangedEventHandler();
                        m_FurterToLaunchDirectoryHierarchyChanged = true;
                    }
                    else
                    {
                        m_NeedToLaunchDirectoryHierarchyChanged = true;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        private event DirectoryHierarchyChangedEventHandler internalDirectoryHierarchyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.directoryHierarchyChangedEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.directoryHierarchyChangedEventHandler -= value;
            }
        }
        /// <summary>
        /// The static constructor runs before the first access to any static member, which makes
        /// Instance ready before any caller can read it.
        /// </summary>
        static SdtiNetworkClient()
        {
            SdtiNetworkClient.Instance = new SdtiNetworkClient();
        }

        /// <summary>
        /// Private, so the static constructor is the only creator. The flush/poll thread starts
        /// here, before Init. Until Init sets m_Avsp, its loop body does nothing except sleep.
        /// </summary>
        private SdtiNetworkClient()
        {
            try
            {
                // The second Thread argument is the maximum stack size in bytes: 10 * 1024 =
                // 10240.
                m_ThreadLaunchEvents = new Thread(new ThreadStart(DoLaunchEvents), 10 * 1024);
                m_ThreadLaunchEvents.Start();
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        #region Timer to Flush Events

        private Thread m_ThreadLaunchEvents;
        /// <summary>
        /// Paired flags per event. Furter means an immediate firing happened and its window is
        /// still open. Need means another change arrived during that window and must be flushed by
        /// DoLaunchEvents.
        /// </summary>
        private bool m_NeedToLaunchDirectoryHierarchyChanged = false;
        private bool m_FurterToLaunchDirectoryHierarchyChanged = false;
        private bool m_NeedToLaunchNetworkStorageUpdated = false;
        private bool m_FurterToLaunchNetworkStorageUpdated = false;
        private bool m_NeedToLaunchSdtiNetworkUpdated = false;
        private bool m_FurterToLaunchSdtiNetworkUpdated = false;
        /// <summary>
        /// Endless 5-second loop with two jobs. It asks the master machine for SDTI network data
        /// when the AVSP link has just come up, or when the SDTI table is empty. It also flushes or
        /// closes the throttling window of each of the three change events. Handlers are called on
        /// this thread, outside s_LockObject. An exception inside one pass is logged and the loop
        /// continues. A ThreadAbortException ends the thread.
        /// </summary>
        private void DoLaunchEvents()
        {
            bool _LastIsConnected = false;
            try
            {
                while (true)
                {
                    try
                    {
                        if (m_Avsp != null)
                        {
                            if (m_Avsp.IsConnected && m_Avsp.MyMachineID > 0)
                            {
                                // _LastIsConnected is local to the thread, so the request is sent
                                // on the first pass after a reconnect. Example: connected, then
                                // disconnected (flag cleared), then connected again sends one new
                                // request. While the table stays empty, the request repeats every
                                // 5 seconds.
                                if (!_LastIsConnected || m_SdtiNetworkDatas.SdtiNetworkDataList.Count == 0)
                                {
                                    UInt32 masterMachineID = GetMasterMachineID();
                                    // The reply comes back as a SystemCommand response and is
                                    // applied by Treatment_SystemCommandRespond when its command
                                    // is 10. The byte 4 is passed through unchanged.
                                    m_Avsp.SystemCommand.AskFromSdtiNetworkData(masterMachineID, (byte)4);
                                    _LastIsConnected = true;
                                }
                            }
                            else
                            {
                                _LastIsConnected = false;
                            }
                            // Each block either fires the pending change once and keeps the window
                            // open, or, with nothing pending, clears Furter. The next Perform call
                            // after that fires immediately again.
                            if (m_FurterToLaunchDirectoryHierarchyChanged)
                            {
                                if (m_NeedToLaunchDirectoryHierarchyChanged)
                                {
                                    m_NeedToLaunchDirectoryHierarchyChanged = false;
                                    if (this.directoryHierarchyChangedEventHandler != null)
                                    {
                                        this.directoryHierarchyChangedEventHandler();
                                    }
                                }
                                else
                                {
                                    m_FurterToLaunchDirectoryHierarchyChanged = false;
                                }
                            }

                            if (m_FurterToLaunchSdtiNetworkUpdated)
                            {
                                if (m_NeedToLaunchSdtiNetworkUpdated)
                                {
                                    m_NeedToLaunchSdtiNetworkUpdated = false;
                                    if (this.sdtiNetworkUpdatedEventHandler != null)
                                    {
                                        this.sdtiNetworkUpdatedEventHandler(this);
                                    }
                                }
                                else
                                {
                                    m_FurterToLaunchSdtiNetworkUpdated = false;
                                }
                            }

                            if (m_FurterToLaunchNetworkStorageUpdated)
                            {
                                if (m_NeedToLaunchNetworkStorageUpdated)
                                {
                                    m_NeedToLaunchNetworkStorageUpdated = false;
                                    if (this.networkStorageUpdatedEventHandler != null)
                                    {
                                        this.networkStorageUpdatedEventHandler(this);
                                    }
                                }
                                else
                                {
                                    m_FurterToLaunchNetworkStorageUpdated = false;
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    // Tick length for both the reconnect check and the event throttling. It is
                    // also the longest delay before a held-back change event is delivered.
                    Thread.Sleep(5000);
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Reads NumRoutage of the SynchroDBWatchDog row whose MasterStatus is 1 and returns it as
        /// the master machine ID. It returns 0 when the query fails, returns null or DBNull,
        /// returns a non-int value, or throws. The caller still sends its request with that 0.
        /// </summary>
        private UInt32 GetMasterMachineID()
        {
            UInt32 numRoutage = 0;
            CIpRemoteDb.CIpRemoteDb _DB = null;
            Object resultScalar = null;
            try
            {
                _DB = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
                // The is-int test matters because the column value arrives boxed. Unboxing a
                // different numeric type would throw instead of falling back to 0.
                if (_DB.Scalar(ref resultScalar, "select NumRoutage from SynchroDBWatchDog where MasterStatus = @1", new object[1] { (byte)1 }) == (int)TorvoLinReturnCode.General.Default.OK
                    && resultScalar != null && !resultScalar.Equals(DBNull.Value) && resultScalar is int)
                {
                    // A boxed int must be unboxed as int before conversion. Casting the object
                    // straight to UInt32 would throw InvalidCastException.
                    numRoutage = (UInt32)(int)resultScalar;
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            finally
            {
                // The DB helper is destroyed in every case, including when the query throws. A
                // failure during Destroy is logged so it cannot hide the returned value.
                try
                {
                    if (_DB != null)
                    {
                        _DB.Destroy();
                        _DB = null;
                    }
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);
                }
            }
            return numRoutage;
        }

        #endregion

        /// <summary>
        /// Dequeue event in a thread
        /// </summary>
        private void DoWorkDequeueAVSPEvent()
        {
            // Dequeue thread started by Init. Every 500 ms it drains the queue until Dequeue
            // returns null. Each event is routed by its family number, and these numbers match the
            // ones stamped by the four Event_* enqueue callbacks. Events of any other family are
            // dropped. An exception from one event is logged and ends the current drain; the
            // remaining events wait for the next wake-up.
            while (true)
            {
                try
                {
                    // Sleeps first, so a new event waits up to 500 ms before handling. The Count
                    // check below skips the inner loop when the queue is empty.
                    Thread.Sleep(500);

                    bool bCanProcess = (s_AVSPEventQueue.Count > 0);
                    while (bCanProcess)
                    {
                        // A null result is what ends the drain loop. Events added during the drain
                        // are handled in the same pass.
                        TimestampedEvent<CAVSPEvent> stEvent = s_AVSPEventQueue.Dequeue();
                        if (stEvent != null)
                        {
                            // Explicit wrap: at 65535 the counter goes back to 0 instead of
                            // overflowing.
                            if (s_StatusThreadDequeueAVSPEvent == UInt16.MaxValue)
                            {
                                s_StatusThreadDequeueAVSPEvent = 0;
                            }
                            else
                            {
                                s_StatusThreadDequeueAVSPEvent += 1;
                            }

                            CAVSPEvent avspEvent = (CAVSPEvent)stEvent.Value;
                            // The DecodeError branches call the same handler either way, so each
                            // handler receives its event whatever the flag says.
                            switch (avspEvent.Famille)
                            {
                                case 16:
                                    if (!avspEvent.DecodeError)
                                    {
                                        Treatment_SystemCommandRespond(avspEvent);
                                    }
                                    else
                                    {
                                        Treatment_SystemCommandRespond(avspEvent);
                                    }
                                    break;
                                case 144:
                                    if (!avspEvent.DecodeError)
                                    {
                                        Treatment_IpClientAssetItemNotify(avspEvent);
                                    }
                                    else
                                    {
                                        Treatment_IpClientAssetItemNotify(avspEvent);
                                    }
                                    break;
                                case 157:
                                    if (!avspEvent.DecodeError)
                                    {
                                        Treatment_IpClientDirectoryNotify(avspEvent);
                                    }
                                    else
                                    {
                                        Treatment_IpClientDirectoryNotify(avspEvent);
                                    }
                                    break;
                                case 160:
                                    if (!avspEvent.DecodeError)
                                    {
                                        Treatment_IpClientCydaRiaNotify(avspEvent);
                                    }
                                    else
                                    {
                                        Treatment_IpClientCydaRiaNotify(avspEvent);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            bCanProcess = false;
                        }
                    }
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);
                }
            }
        }

        #region Events management

        /// <summary>
        /// Enqueue event when received
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_SystemCommandRespond(object sender, EventArgs e)
        {
            // Runs on the AVSP callback thread. It only wraps the data as family 16 with a
            // timestamp and queues it, so no shared state is touched here and no lock is taken. A
            // non-CEventData argument fails the cast and is logged.
            try
            {
                CEventData eventData = (CEventData)e;
                CAVSPEvent evtAvsp = new CAVSPEvent(16, eventData, false);
                TimestampedEvent<CAVSPEvent> timestampedEvent = new TimestampedEvent<CAVSPEvent>(evtAvsp);
                s_AVSPEventQueue.Add(timestampedEvent);
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Same enqueue pattern as the system-command callback, for directory notifications stamped
        /// as family 157.
        /// </summary>
        private void Event_IpClientDirectoryNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                CAVSPEvent evtAvsp = new CAVSPEvent(157, eventData, false);
                TimestampedEvent<CAVSPEvent> timestampedEvent = new TimestampedEvent<CAVSPEvent>(evtAvsp);
                s_AVSPEventQueue.Add(timestampedEvent);
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Same enqueue pattern, stamped as family 160 and routed to
        /// Treatment_IpClientCydaRiaNotify.
        /// </summary>
        private void IpClientCydaRiaNotify_Event_DataReceived(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                CAVSPEvent evtAvsp = new CAVSPEvent(160, eventData, false);
                TimestampedEvent<CAVSPEvent> timestampedEvent = new TimestampedEvent<CAVSPEvent>(evtAvsp);
                s_AVSPEventQueue.Add(timestampedEvent);
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Same enqueue pattern, stamped as family 144 and routed to
        /// Treatment_IpClientAssetItemNotify.
        /// </summary>
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData eventData = (CEventData)e;
                CAVSPEvent evtAvsp = new CAVSPEvent(144, eventData, false);
                TimestampedEvent<CAVSPEvent> timestampedEvent = new TimestampedEvent<CAVSPEvent>(evtAvsp);
                s_AVSPEventQueue.Add(timestampedEvent);
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Only command 10 is handled: it swaps in a whole new SDTI table and raises
        /// SdtiNetworkUpdated. Other commands are ignored. The lock covers only the assignment, so
        /// the event fires outside it.
        /// </summary>
        private void Treatment_SystemCommandRespond(CAVSPEvent e)
        {
            try
            {
                CEventData _EvtData = e.EventData;
                if (_EvtData.intCommande == 10)
                {
                    lock (s_LockObject)
                    {
                        // Payload layout used by all these handlers: objParameters is an object[]
                        // whose element 1 is itself an object[] of arguments. Here argument 0 is
                        // the new SdtiNetworkDatas. A different shape throws a cast or index
                        // exception, which is logged, and the old table is kept.
                        m_SdtiNetworkDatas = (SdtiNetworkDatas)((object[])((object[])_EvtData.objParameters)[1])[0];
                    }
                    PerformSdtiNetworkUpdated();
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Reloads one storage row and rebuilds its place in the logical network lists. Nothing
        /// happens unless the client is initialized, the row loads, and a user is logged in (UserID
        /// not -1). The lock is held for the whole update, so the network updated event starts
        /// while it is held.
        /// </summary>
        private void Treatment_IpClientCydaRiaNotify(CAVSPEvent e)
        {
            CEventData _EvtData = null;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        _EvtData = e.EventData;
                        Storage _Storage = new Storage();
                        // Argument 1 of the payload is read as the storage key and written to ID,
                        // not to SerialNumber. LoadFromDB then fills the other fields from that
                        // row.
                        int serialNum = (int)((object[])((object[])_EvtData.objParameters)[1])[1];
                        _Storage.ID.Value = serialNum;
                        if (_Storage.LoadFromDB(false) == true)
                        {
                            switch (Convert.ToByte(_EvtData.intCommande))
                            {
                                // Removing before adding makes the lists hold the freshly loaded
                                // Storage object instead of an older copy. Otherwise
                                // AddXTToHierarchy would see the serial number already present and
                                // keep the old copy.
                                case IpClientCydaRiaNotify.CMD_CYDARIA_API_IS_MANAGED_V01:
                                    if (CUserManager.UserManager.UserID != -1)
                                    {
                                        RemoveXTToHierarchy(_Storage);
                                        AddXTToHierarchy(_Storage);
                                        PerformNetworkStorageUpdated();
                                    }
                                    break;
                                // Same remove-then-add as the managed case, except that an OFFLINE
                                // storage is left out of the lists after removal.
                                case IpClientCydaRiaNotify.CMD_CYDARIA_API_ISNT_MANAGED_V01:
                                    if (CUserManager.UserManager.UserID != -1)
                                    {
                                        RemoveXTToHierarchy(_Storage);
                                        if (_Storage.State.Value != CIPRemoteConstants.StorageState.OFFLINE)
                                        {
                                            AddXTToHierarchy(_Storage);
                                        }
                                        PerformNetworkStorageUpdated();
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Start/stop of LSM management. When a user is logged in, the handler refreshes the
        /// rights-filtered LSM list, adds or removes the LSM node by serial number, raises the
        /// matching start or stop event, and then raises NetworkStorageUpdated. Argument 0 of the
        /// payload is an LsmSerialNum. All of this runs under s_LockObject.
        /// </summary>
        private void Treatment_IpClientAssetItemNotify(CAVSPEvent e)
        {
            CEventData _EvtData = null;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        _EvtData = e.EventData;
                        uint fromMachineID = ((CMsgInfo)((object[])_EvtData.objParameters)[0]).MachineID;

                        switch (Convert.ToByte(_EvtData.intCommande))
                        {
                            // The XT list refresh comes first, so StartManagingLsm subscribers
                            // already see the new LSM in XTList.
                            case IpClientAssetItemNotify.CMD_START_MANAGING_LSM_V1:
                                if (CUserManager.UserManager.UserID != -1)
                                {
                                    ForceRefreshXTList();
                                    AddXTToHierarchy(((LsmSerialNum)((object[])((object[])_EvtData.objParameters)[1])[0]).SerialNum.Value);
                                    PerformStartManagingLsm(((LsmSerialNum)((object[])((object[])_EvtData.objParameters)[1])[0]).SerialNum.Value);
                                    PerformNetworkStorageUpdated();
                                }
                                break;
                            // Mirror of the start case. The refresh runs before removal, so
                            // StopManagingLsm subscribers see the list without the stopped LSM.
                            case IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1:
                                if (CUserManager.UserManager.UserID != -1)
                                {
                                    ForceRefreshXTList();
                                    RemoveXTToHierarchy(((LsmSerialNum)((object[])((object[])_EvtData.objParameters)[1])[0]).SerialNum.Value);
                                    PerformStopManagingLsm(((LsmSerialNum)((object[])((object[])_EvtData.objParameters)[1])[0]).SerialNum.Value);
                                    PerformNetworkStorageUpdated();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Handles directory tree notifications. Command 4 reloads both trees from the database
        /// whatever its sender. Create, delete and update notifications are applied to the online
        /// tree in memory, but only when they come from another machine or another application ID.
        /// Each in-memory edit takes the lock and checks that the client is initialized and the
        /// tree exists.
        /// </summary>
        private void Treatment_IpClientDirectoryNotify(CAVSPEvent e)
        {
            try
            {
                uint fromMachineID;
                byte fromApplicationID;
                CEventData _EvtData = e.EventData;

                fromMachineID = ((CMsgInfo)((object[])e.EventData.objParameters)[0]).MachineID;
                fromApplicationID = ((CMsgInfo)((object[])e.EventData.objParameters)[0]).ApplicationID;
                // The full reload re-reads the user's directory clause and the default nearline.
                // It raises DirectoryHierarchyChanged only if both tree reloads succeed.
                if (_EvtData.intCommande == 4)
                {
                    RefreshDirectoryHierarchy();
                }
                else
                {
                    // The sender's machine ID and application ID are compared with this AVSP
                    // link's own values. A notification that matches both is skipped, so edits
                    // announced by this same process are not applied a second time.
                    if (fromMachineID != m_Avsp.MyMachineID || fromApplicationID != (byte)m_Avsp.MyCurrentSocketStatic)
                    {
                        if (_EvtData.intCommande == IpClientDirectoryNotify.CMD_DIRECTORY_CREATED_V1)
                        {
                            lock (s_LockObject)
                            {
                                if (m_IsInitialized)
                                {
                                    if (m_DirectoryTree != null)
                                    {
                                        // Create payload: parent ID, insertion direction, then the
                                        // new Directory. The view permission is checked on the
                                        // parent, and only authenticated users get the insert.
                                        int parentDirectoryID = (int)((object[])((object[])e.EventData.objParameters)[1])[0];
                                        int direction = (int)((object[])((object[])e.EventData.objParameters)[1])[1];
                                        Directory affectedDirectory = (Directory)((object[])((object[])e.EventData.objParameters)[1])[2];
                                        if (CUserManager.UserManager.IsUserAuthentified && CUserManager.UserManager.CanI(DIRECTORYOp.VIEW, parentDirectoryID))
                                        {
                                            // The insert and the change event happen only when
                                            // Find on the parent ID returns null.
                                            if (m_DirectoryTree.Find(parentDirectoryID) == null)
                                            {
                                                m_DirectoryTree.InsertInMemory(affectedDirectory, direction);
                                                PerformDirectoryHierarchyChanged();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (_EvtData.intCommande == IpClientDirectoryNotify.CMD_DIRECTORY_DELETED_V1)
                        {
                            lock (s_LockObject)
                            {
                                if (m_IsInitialized)
                                {
                                    if (m_DirectoryTree != null)
                                    {
                                        // Delete payload: the directory ID only. It is removed
                                        // together with its subtree, and no permission check is
                                        // made.
                                        int directoryID = (int)((object[])((object[])e.EventData.objParameters)[1])[0];

                                        m_DirectoryTree.RemoveRecursivInMemory(directoryID);
                                        PerformDirectoryHierarchyChanged();
                                    }
                                }
                            }
                        }
                        else if (_EvtData.intCommande == IpClientDirectoryNotify.CMD_DIRECTORY_UPDATED_V1)
                        {
                            lock (s_LockObject)
                            {
                                if (m_IsInitialized)
                                {
                                    if (m_DirectoryTree != null)
                                    {
                                        // Update payload: parent ID, then the changed Directory.
                                        // It is applied only for an authenticated user with view
                                        // permission on that parent.
                                        int parentDirectoryID = (int)((object[])((object[])e.EventData.objParameters)[1])[0];
                                        Directory affectedDirectory = (Directory)((object[])((object[])e.EventData.objParameters)[1])[1];
                                        if (CUserManager.UserManager.IsUserAuthentified && CUserManager.UserManager.CanI(DIRECTORYOp.VIEW, parentDirectoryID))
                                        {
                                            m_DirectoryTree.UpdateInMemory(affectedDirectory);
                                            PerformDirectoryHierarchyChanged();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        #endregion

        #region Hooks Update hierarchy depending user plugged

        /// <summary>
        /// Hook for the user manager's UserChanged event. When the new ID is -1 (no user), it
        /// empties the rights-filtered StorageNodes of every network node and keeps
        /// StorageNodesNoRight. It then announces the change. Any other user ID is handled later by
        /// UserManager_UserHasChanged.
        /// </summary>
        private void UserManager_UserChanged(int _UserID)
        {
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized && _UserID == -1)
                    {
                        // Only the lists are cleared; the network nodes stay in place, so the tree
                        // can be refilled on the next login without rebuilding it.
                        foreach (DictionaryEntry entry in m_FlatNetworkStorage)
                        {
                            ((NetworkStorage)entry.Value).StorageNodes.Clear();
                        }
                        PerformNetworkStorageUpdated();
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        /// <summary>
        /// Remplit le flat network storage et l'arbre relié aux XT en fonction des droits de l'utilisateur
        /// </summary>
        /// <param name="_NewUserID"></param>
        private void UserManager_UserHasChanged(int _NewUserID)
        {
            // Runs when a real user (ID not -1) is set. Online player and recorder storages,
            // ordered by NetworkID then SerialNumber, are added to the tree, where
            // AddXTToHierarchy applies the new user's view rights. It then raises the network
            // event and reloads the directory trees, whose queries use the new user's directory
            // clause.
            string strSQL = string.Empty;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized && _NewUserID != -1)
                    {
                        // Trie tous les XT de l'utilisateur par netID
                        strSQL = "SELECT * " +
                                 "FROM Storage " +
                                 "WHERE ([Type]=@1 OR [Type]=@2) AND " +
                                       "[State]=@3 " +
                                 "ORDER BY NetworkID,SerialNumber";
                        // Empty holder used only to call SelectFromDB; the rows come back through
                        // the out list.
                        Storage _Storage = new Storage();
                        List<Storage> _XTList = new List<Storage>();

                        if (_Storage.SelectFromDB<Storage>(strSQL, new object[3] { CIPRemoteConstants.StorageType.PLAYER, CIPRemoteConstants.StorageType.RECORDER, CIPRemoteConstants.StorageState.ONLINE }, false, out _XTList) == (int)TorvoLinReturnCode.General.Default.OK)
                        { }

                        // AddXTToHierarchy skips serial numbers already present, so storages kept
                        // in StorageNodesNoRight from before the logout are not duplicated there.
                        foreach (Storage aXT in _XTList)
                        {
                            AddXTToHierarchy(aXT);
                        }
                        PerformNetworkStorageUpdated();
                        // Takes the same lock again on this thread, which C# allows because lock
                        // is reentrant.
                        RefreshDirectoryHierarchy();
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        #endregion

        #region Hierarchy DB / AVSP

        /// <summary>
        /// One-time setup under the lock; calls after the first do nothing until Dispose clears the
        /// flag. Order: register with the monitor, make sure the flush thread runs, keep the AVSP
        /// link, create the event queue, subscribe to AVSP and user-manager events, mark the client
        /// initialized, build the network tree, the directory trees and the initial SDTI table, and
        /// start the dequeue thread last.
        /// </summary>
        public void Init(CAVSP.CAVSP _Avsp)
        {
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized == false)
                    {
                        // Registering first lets the monitor's GetData calls reach this object;
                        // GetData does not check m_IsInitialized.
                        MonitorManager.Instance.RegisterMe(this);

                        // The constructor already starts this thread. The null check lets a later
                        // Init restart it after Dispose has stopped it and set the field to null.
                        if (m_ThreadLaunchEvents == null)
                        {
                            m_ThreadLaunchEvents = new Thread(new ThreadStart(DoLaunchEvents), 10 * 1024);
                            m_ThreadLaunchEvents.Start();
                        }

                        //init AVSP liason
                        m_Avsp = _Avsp;
                        // A new queue on each Init, so events queued before a Dispose are not
                        // carried into the next run.
                        s_AVSPEventQueue = new CAVSPEventQueue();

                        //init event
                        if (m_Avsp != null)
                        {
                            // The handlers are attached to static events on the command classes
                            // and not to the _Avsp instance itself. With a null link, no AVSP
                            // events are subscribed, and the queue only receives what other code
                            // adds.
                            SystemCommand.Event_DataReceived += new EventHandler(Event_SystemCommandRespond);
                            IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                            IpClientDirectoryNotify.Event_DataReceived += new EventHandler(Event_IpClientDirectoryNotify);
                            IpClientCydaRiaNotify.Event_DataReceived += new EventHandler(IpClientCydaRiaNotify_Event_DataReceived);
                        }

                        //init hook user manager
                        CUserManager.UserManager.UserChanged += new CUserManager.UserChangedHandler(UserManager_UserChanged);
                        CUserManager.UserManager.UserHasChanged += new CUserManager.UserHasChangedHandler(UserManager_UserHasChanged);

                        // Set before the tree building below, because CreateHierarchy,
                        // AddXTToHierarchy and the directory methods return early while
                        // m_IsInitialized is false.
                        m_IsInitialized = true;

                        // Create logical node for non routed network
                        m_FlatNetworkStorage = new Hashtable();
                        m_NetworkStorage = new NetworkStorage();
                        // Key 0 doubles as the fallback bucket: AddXTToHierarchy puts any storage
                        // whose NetworkID is not a key here under this root node.
                        m_FlatNetworkStorage.Add(0, m_NetworkStorage);

                        // Read Hashtable from DB
                        orderBy<NetworkStorage> _OrderBy = new orderBy<NetworkStorage>();
                        _OrderBy.Add(m_NetworkStorage, m_NetworkStorage.ID, OrderType.desc);
                        // Sorted by ID descending and reversed just below, so CreateHierarchy
                        // receives IDs in ascending order. It depends on that order, since each
                        // deeper ID is attached to the most recently added node.
                        List<NetworkStorage> _NetworkStorageList = m_NetworkStorage.SelectFromDB<NetworkStorage>(false, _OrderBy);

                        // Create hierarchy
                        if (_NetworkStorageList != null && _NetworkStorageList.Count > 0)
                        {
                            // After the reverse, the list runs from the lowest ID to the highest.
                            _NetworkStorageList.Reverse();
                            // If the first network's mode is CLOSE and a second one exists, the
                            // two are swapped, so the first network handled is not a CLOSE one.
                            // With a single network, nothing changes.
                            if (GetNetworkMode(_NetworkStorageList[0].ID.Value) == CIPRemoteConstants.Mode.CLOSE)
                            {
                                if (_NetworkStorageList.Count > 1)
                                {
                                    NetworkStorage Swap = _NetworkStorageList[0];
                                    _NetworkStorageList[0] = _NetworkStorageList[1];
                                    _NetworkStorageList[1] = Swap;
                                }
                            }
                            // 16777216 is 256^3, the starting mask for top-level networks. Each
                            // level down divides it by 256.
                            CreateHierarchy(m_NetworkStorage, _NetworkStorageList, 0, 16777216);//0x01000000
                        }

                        // Must come after m_IsInitialized is set, because
                        // RefreshDirectoryHierarchy does nothing (and logs a critical entry) while
                        // the flag is false.
                        InitDirectoryHierarchy();
                        CreateFirstSdtiNetworkDatas();
                        // Started last, so queued notifications are handled only after the tree,
                        // the directory trees and the SDTI table exist.
                        s_ThreadAVSPEvent = new Thread(this.DoWorkDequeueAVSPEvent);
                        s_ThreadAVSPEvent.Start();
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Recomputes m_DefaultNearLine from storages of type NEARLINE that are default, accessible
        /// and have already been online, joined to Directory and limited by the user manager's
        /// directory clause. The first row wins. The value is reset to null first, so a failed
        /// query or an empty result leaves it null.
        /// </summary>
        private void UpdateDefaultNearline()
        {
            m_DefaultNearLine = null;
            try
            {
                Storage _DefaultLine = new Storage();
                string strSql;
                strSql = "SELECT Storage.* " +
                         "FROM Storage INNER JOIN Directory ON Storage.ID=Directory.StorageID " +
                         "WHERE Type=@1 AND [Default]=@2 AND Accessible=@3 AND HasAlreadyBeenOnline=@4 AND " + UserManager.CUserManager.UserManager.DirectoryClause;

                List<Storage> _DefaultLineList = null;
                if (_DefaultLine.SelectFromDB<Storage>(strSql, new object[4] { CIPRemoteConstants.StorageType.NEARLINE, true, true, true }, false, out _DefaultLineList) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    if (_DefaultLineList != null && _DefaultLineList.Count > 0)
                    {
                        m_DefaultNearLine = _DefaultLineList[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Creates both NestedSetTree objects the first time only, then always ends with a full
        /// refresh. Later calls skip creation and just reload.
        /// </summary>
        private void InitDirectoryHierarchy()
        {
            try
            {
                lock (s_LockObject)
                {
                    if (m_DirectoryTree == null)
                    {
                        UpdateDefaultNearline();
                        string strSql = "SELECT Directory.* " +
                                        "FROM Directory INNER JOIN Storage ON Directory.StorageID=Storage.ID " +
                                        "WHERE Storage.Accessible=1 ";
                        // The extra online conditions (already been online, State 2, user
                        // directory clause) apply only when StaticMatrixFunction.matrix is
                        // non-null. Otherwise every directory on an accessible storage is
                        // included.
                        if (RenlaNix.StaticMatrixFunction.matrix != null)
                        {
                            strSql += "AND Storage.HasAlreadyBeenOnline=1 AND State=" + 2 + " AND " + UserManager.CUserManager.UserManager.DirectoryClause;
                        }
                        strSql += " ORDER BY [Left]";
                        
                        
                        m_DirectoryTree = new NestedSetTree<Directory>(strSql);
                        
                        
                        // Offline tree: storages that are inaccessible or not in State 2, among
                        // those already online once, limited by the same user directory clause.
                        // With the online filter active, the two trees split the directories by
                        // the Accessible/State test.
                        m_DirectoryTreeOffline = new NestedSetTree<Directory>("SELECT Directory.* " +
                                                                                "FROM Directory INNER JOIN Storage ON Directory.StorageID=Storage.ID " +
                                                                                "WHERE (Storage.Accessible=0 OR State!=" + 2 + ") AND Storage.HasAlreadyBeenOnline=1 AND " + UserManager.CUserManager.UserManager.DirectoryClause + " ORDER BY [Left]");


                    }
                    // Runs whether or not the trees were just built. It also calls
                    // UpdateDefaultNearline a second time when they were.
                    RefreshDirectoryHierarchy();
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Reloads both directory trees from the database under the lock. Both queries are rebuilt
        /// each time because the user manager's directory clause and the matrix check are read
        /// again on every call. DirectoryHierarchyChanged is raised (through the throttle) only if
        /// both reloads return true; otherwise a critical entry records the two results.
        /// </summary>
        private void RefreshDirectoryHierarchy()
        {
            bool onlineTreeRefreshed = false;
            bool offlineTreeRefreshed = false;

            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized && m_DirectoryTree != null)
                    {
                        UpdateDefaultNearline();
                        string strSql = "SELECT Directory.* " +
                                        "FROM Directory INNER JOIN Storage ON Directory.StorageID=Storage.ID " +
                                        "WHERE Storage.Accessible=1 ";
                        if (RenlaNix.StaticMatrixFunction.matrix != null)
                        {
                            strSql += "AND Storage.HasAlreadyBeenOnline=1 AND State=" + 2 + "  AND " + UserManager.CUserManager.UserManager.DirectoryClause;
                        }
                        
                        strSql +=" ORDER BY [Left]";
                        
                        // Only the query text changes; the tree object stays the same, so
                        // references held through DirectoryTree remain valid after a refresh.
                        m_DirectoryTree.SQLQuery = strSql;
                       
                        m_DirectoryTreeOffline.SQLQuery = "SELECT Directory.* " +
                                                              "FROM Directory INNER JOIN Storage ON Directory.StorageID=Storage.ID " +
                                                              "WHERE (Storage.Accessible = 0 or State!=" + 2 + " ) AND Storage.HasAlreadyBeenOnline=1 AND " + UserManager.CUserManager.UserManager.DirectoryClause +
                                                              " ORDER BY [Left]";

                        CLog.Log.AddLog(m_LogType, "Refresh directory tree : " + strSql);
                        onlineTreeRefreshed = m_DirectoryTree.RefreshFromDB();
                        offlineTreeRefreshed = m_DirectoryTreeOffline.RefreshFromDB();
                        // Both results must be true for the change event; one failed reload
                        // suppresses it, even if the other tree was updated.
                        if (onlineTreeRefreshed && offlineTreeRefreshed != false)
                        {
                            PerformDirectoryHierarchyChanged();
                        }
                        else
                        {
                            CLog.Log.AddCritical(m_LogType, string.Format("Cannot refresh directory hierarchy (refreshFromDB:{0} - refreshFromDBOffline:{1})", onlineTreeRefreshed, offlineTreeRefreshed));
                        }
                    }
                    else
                    {
                        CLog.Log.AddCritical(m_LogType, string.Format("Cannot refresh directory hierarchy (m_IsInitialized:{0} - m_DirectoryTree:{1})", m_IsInitialized, m_DirectoryTree));
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        /// <summary>
        /// Hierarchie de stockages réseaux à partir d'une liste
        /// </summary>
        /// <param name="_ParentNode">Noeud paire</param>
        /// <param name="_List">Liste à découper</param>
        /// <param name="_Indice">Indice du début du traitement</param>
        /// <param name="_Mask">Masque du réseau courant (doit être un facteur décimal de 256</param>
        /// <returns>Indice de fin du traitement</returns>
        private int CreateHierarchy(NetworkStorage _ParentNode, List<NetworkStorage> _List, int _Indice, uint _Mask)
        {
            // Builds the tree from an ascending ID list, one level per call. An ID divisible by
            // the mask is a child of _ParentNode and enters the flat table. Otherwise the call
            // recurses into the last child added, with the mask divided by 256. Example: IDs
            // 16777216, 33554432, 33619968 at mask 16777216: the first two are root children, and
            // 33619968 % 16777216 = 65536, so it goes under 33554432 at mask 65536, where 33619968
            // % 65536 = 0. The return value is the index where processing stopped.
            int ret = _Indice;
            try
            {
                if (m_IsInitialized && _ParentNode != null && _List != null)
                {
                    lock (s_LockObject)
                    {
                        while (ret < _List.Count)
                        {
                            // The remainder test decides the level: a zero remainder means the
                            // lower bytes below this level are all zero.
                            if (_List[ret].ID.Value % _Mask == 0)
                            {
                                m_FlatNetworkStorage.Add(_List[ret].ID.Value, _List[ret]);
                                _ParentNode.SubNetworks.Add(_List[ret]);
                                ret++;
                            }
                            else
                            {
                                if (_ParentNode.SubNetworks.Count > 0)
                                {
                                    // The recursion continues from the current index and returns
                                    // the index it reached, so the outer while loop resumes from
                                    // there.
                                    ret = CreateHierarchy(_ParentNode.SubNetworks[_ParentNode.SubNetworks.Count - 1], _List, ret, _Mask / 256);
                                }
                                else
                                {
                                    // An ID that belongs below this level when no child exists yet
                                    // is skipped and stays out of the tree and the flat table.
                                    ret++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            return ret;
        }

        /// <summary>
        /// Ajoute un XT dans l'arborescence
        /// </summary>
        /// <param name="_SerialNumber">Numéro de série</param>
        private void AddXTToHierarchy(int _SerialNumber)
        {
            // Overload by serial number. It loads the storage rows whose SerialNumber matches and
            // adds only the first one through the Storage overload. No matching row means no
            // change.
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        Storage store = new Storage();
                        store.SerialNumber.Value = _SerialNumber;
                        // Only SerialNumber is set on the template, so SelectFromDB is given that
                        // single field to match on.
                        List<Storage> stores = store.SelectFromDB<Storage>(false);

                        if (stores != null && stores.Count > 0)
                        {
                            AddXTToHierarchy(stores[0]);
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Places one storage into its network node. The node comes from the flat table by
        /// NetworkID, or is the root at key 0 when the ID is unknown. StorageNodes gets the storage
        /// only when the user manager is initialized, the user is authenticated and the user can
        /// view a player or recorder on it. StorageNodesNoRight is filled without any rights check.
        /// A storage whose serial number is already present is not added again.
        /// </summary>
        private void AddXTToHierarchy(Storage _XT)
        {
            bool bAdd = true;
            NetworkStorage network = null;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized && _XT != null)
                    {
                        // Unknown network IDs fall back to the root node, so no storage is dropped
                        // for lacking a network entry.
                        if (m_FlatNetworkStorage.ContainsKey(_XT.NetworkID.Value))
                        {
                            network = (NetworkStorage)m_FlatNetworkStorage[_XT.NetworkID.Value];
                        }
                        else
                        {
                            network = (NetworkStorage)m_FlatNetworkStorage[0];//non routed network
                        }
                        if (network != null)
                        {
                            // The rights check decides visibility for the user: StorageNodes is
                            // what GetData lists and what the logout hook clears.
                            if (CUserManager.UserManager.IsInitializated && CUserManager.UserManager.IsUserAuthentified && CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(_XT.SerialNumber.Value))
                            {
                                // Contains is followed by a serial-number scan, because a freshly
                                // loaded Storage object for the same device may not compare equal
                                // to the stored one.
                                if (!network.StorageNodes.Contains(_XT))
                                {
                                    foreach (Storage aStorage in network.StorageNodes)
                                    {
                                        if (aStorage.SerialNumber.Value == _XT.SerialNumber.Value)
                                        {
                                            bAdd = false;
                                        }
                                    }
                                    if (bAdd)
                                    {
                                        network.StorageNodes.Add(_XT);
                                    }
                                }
                            }

                            // The unfiltered list has the same duplicate test, so each serial
                            // number appears at most once per node.
                            if (!network.StorageNodesNoRight.Contains(_XT))
                            {
                                foreach (Storage aStorage in network.StorageNodesNoRight)
                                {
                                    if (aStorage.SerialNumber.Value == _XT.SerialNumber.Value)
                                    {
                                        bAdd = false;
                                    }
                                }
                                if (bAdd)
                                {
                                    network.StorageNodesNoRight.Add(_XT);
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
        /// <summary>
        /// Retire le XT de l'arborescence
        /// </summary>
        /// <param name="_Storage">Le XT</param>
        private void RemoveXTToHierarchy(Storage _Storage)
        {
            // Removes a storage, matched by ID, from the node lists of every network. StorageNodes
            // is searched only while a user is authenticated, while StorageNodesNoRight is always
            // searched. Each for loop ends at its first match, so removing inside the loop does
            // not skip an element.
            bool bFind = false;
            NetworkStorage _Network = null;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        foreach (DictionaryEntry Entry in m_FlatNetworkStorage)
                        {
                            _Network = (NetworkStorage)Entry.Value;

                            // Same gate as in AddXTToHierarchy, so the rights-filtered list is
                            // edited only under the conditions it is filled under.
                            if (CUserManager.UserManager.IsInitializated && CUserManager.UserManager.IsUserAuthentified)
                            {
                                for (int i = 0; i < _Network.StorageNodes.Count && !bFind; i++)
                                {
                                    if (_Network.StorageNodes[i].ID.Value == _Storage.ID.Value)
                                    {
                                        _Network.StorageNodes.Remove(_Network.StorageNodes[i]);
                                        bFind = true;
                                    }
                                }
                            }

                            bFind = false;
                            // bFind is reset here, so a match in StorageNodes does not stop the
                            // search of StorageNodesNoRight.
                            for (int i = 0; i < _Network.StorageNodesNoRight.Count && !bFind; i++)
                            {
                                if (_Network.StorageNodesNoRight[i].ID.Value == _Storage.ID.Value)
                                {
                                    _Network.StorageNodesNoRight.Remove(_Network.StorageNodesNoRight[i]);
                                    bFind = true;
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
        /// <summary>
        /// Same as the Storage overload, but it compares SerialNumber instead of ID. The LSM stop
        /// notification uses it because that notification only carries the serial number.
        /// </summary>
        private void RemoveXTToHierarchy(int _SerialNumber)
        {
            bool bFind = false;
            NetworkStorage _Network = null;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        foreach (DictionaryEntry Entry in m_FlatNetworkStorage)
                        {
                            _Network = (NetworkStorage)Entry.Value;

                            if (CUserManager.UserManager.IsInitializated && CUserManager.UserManager.IsUserAuthentified)
                            {
                                for (int i = 0; i < _Network.StorageNodes.Count && !bFind; i++)
                                {
                                    if (_Network.StorageNodes[i].SerialNumber.Value == _SerialNumber)
                                    {
                                        _Network.StorageNodes.Remove(_Network.StorageNodes[i]);
                                        bFind = true;
                                    }
                                }
                            }

                            bFind = false;
                            for (int i = 0; i < _Network.StorageNodesNoRight.Count && !bFind; i++)
                            {
                                if (_Network.StorageNodesNoRight[i].SerialNumber.Value == _SerialNumber)
                                {
                                    _Network.StorageNodesNoRight.Remove(_Network.StorageNodesNoRight[i]);
                                    bFind = true;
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

        #region Public Method Interface

        /// <summary>
        /// Returns the physical network ID of the first SDTI entry whose MachineID matches. It
        /// returns 0 when the client is not initialized, the machine is not listed, or the lookup
        /// throws.
        /// </summary>
        public int GetPhysicalNetwork(UInt32 _MachineID)
        {
            int _NetworkID = 0;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        foreach (SdtiNetworkData data in m_SdtiNetworkDatas.SdtiNetworkDataList)
                        {
                            if (data.MachineID.Value == _MachineID)
                            {
                                _NetworkID = data.NetworkId.Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            return _NetworkID;
        }

        /// <summary>
        /// Retourne le nom du réseaux physique de la machine SDTI
        /// </summary>
        /// <param name="_MachineID">machine sdti</param>
        /// <returns></returns>
        public String GetPhysicalNetworkName(UInt32 _MachineID)
        {
            // Turns a machine ID into a network name by taking its physical network ID from the
            // SDTI table and looking that ID up in the logical flat table. It returns an empty
            // string when the ID is 0 or less (including an unknown machine) or has no logical
            // node.
            int _NetworkID = -1;
            String _NetworkName = "";
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        _NetworkID = GetPhysicalNetwork(_MachineID);
                        // The > 0 test also keeps the root node at key 0, which has no database
                        // row, from being returned by name.
                        if (_NetworkID > 0 && m_FlatNetworkStorage.ContainsKey(_NetworkID))
                        {
                            NetworkStorage _NetwokStorage = (NetworkStorage)m_FlatNetworkStorage[_NetworkID];
                            _NetworkName = _NetwokStorage.Name.Value;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            return _NetworkName;
        }

        /// <summary>
        /// Tells whether two SDTI machines share a physical network. Equal IDs return true at once,
        /// even before Init. Otherwise the method scans the table until both machines are found and
        /// compares their network IDs. If either is missing, the client is not initialized, or the
        /// lookup throws, the result is false.
        /// </summary>
        public bool IsOnSamePhysicalNetwork(UInt32 MachineIDPrim, UInt32 MachineIDSec)
        {
            bool _flag = false, _finPrim = false, _finSec = false;
            byte _NetIDPrim = 0, _NetIDSec = 0;

            try
            {
                lock (s_LockObject)
                {
                    // The shortcut lets a machine count as on its own network even when the SDTI
                    // table does not list it.
                    if (MachineIDPrim == MachineIDSec)
                    {
                        _flag = true;
                    }
                    else
                    {
                        if (m_IsInitialized)
                        {
                            foreach (SdtiNetworkData _Network in m_SdtiNetworkDatas.SdtiNetworkDataList)
                            {
                                if (_Network.MachineID == MachineIDPrim)
                                {
                                    _finPrim = true;
                                    // Network IDs are cast to byte, so only their low 8 bits are
                                    // compared. Example: 5 and 5 give true, while 3 and 7 give
                                    // false.
                                    _NetIDPrim = (byte)(_Network.NetworkId);
                                }
                                if (_Network.MachineID == MachineIDSec)
                                {
                                    _finSec = true;
                                    _NetIDSec = (byte)(_Network.NetworkId);
                                }
                                // The loop stops as soon as both machines are found, so an entry
                                // that appears twice is only read up to that point.
                                if (_finPrim && _finSec)
                                {
                                    if (_NetIDPrim != _NetIDSec) { break; }
                                    _flag = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Log.CLog.Log.AddException(m_LogType, "SdtiNetworkManager is not initialiazed !!!!");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                _flag = false;
            }

            return _flag;
        }

        /// <summary>
        /// Lists the machines on the same physical network as MachineID. The network ID comes from
        /// the first SDTI entry for MachineID, and then every entry with that ID is collected.
        /// MachineID itself is included only when _WithMe is true. The result is empty if the
        /// machine is unknown, the table is null or the client is not initialized.
        /// </summary>
        public List<UInt32> GetPhysicalNetwork(UInt32 MachineID, bool _WithMe)
        { 
            List<UInt32> _MachineList = new List<uint>();
            byte _phyID = 0;
            bool _selfid = false;

            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        if (m_SdtiNetworkDatas != null)
                        {
                            //Find Release PhyNetworkID
                            foreach (SdtiNetworkData _Network in m_SdtiNetworkDatas.SdtiNetworkDataList)
                            {
                                if (_Network.MachineID == MachineID)
                                {
                                    _selfid = true;
                                    _phyID = (byte)(_Network.NetworkId);
                                    break;
                                }
                            }
                            // Without a match, _phyID stays 0. This test keeps the method from
                            // returning every machine on network 0.
                            if (_selfid)
                            {
                                foreach (SdtiNetworkData _Network in m_SdtiNetworkDatas.SdtiNetworkDataList)
                                {
                                    if (_Network.NetworkId == _phyID)
                                    {
                                        if (_Network.MachineID == MachineID)
                                        {
                                            if (_WithMe) { _MachineList.Add((uint)_Network.MachineID); }
                                        }
                                        else
                                        {
                                            _MachineList.Add((uint)_Network.MachineID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddException(m_LogType, "SdtiNetworkManager is not initialiazed !!!!");
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            return _MachineList;
        }

        /// <summary>
        /// Finds the machine whose SDTI entry has both this user number and this network ID and
        /// returns its MachineID. It returns 0 when there is no match, before Init, or on error.
        /// </summary>
        public UInt32 GetSerialNumByNumMulticam(byte _NumUser, int _NetworkID)
        {
            UInt32 _SerialNum = 0;
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized)
                    {
                        foreach (SdtiNetworkData _Network in m_SdtiNetworkDatas.SdtiNetworkDataList)
                        {
                            if (_Network.NumUser.Value == _NumUser && _Network.NetworkId.Value == _NetworkID)
                            {
                                _SerialNum = _Network.MachineID.Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            return _SerialNum;
        }
        /// <summary>
        /// Asks RessourceManagement which synchro DB routing number manages the LSM with this
        /// serial number. The result is the first SynchroManaging value other than -1 for the
        /// matching storage and RessourceType 1. It returns true with the value, or false with 0 on
        /// a failed query, a null or DBNull result, or an exception. The DB helper is destroyed in
        /// every case.
        /// </summary>
        public bool GetNumRoutageSynchroDBManagingThisLsm(int _LsmSerialNum,out uint _numRoutageSynchroDB)
        {

            CIpRemoteDb.CIpRemoteDb _pDB = null;
            SqlDataReader _pSqlReader = null;
            object synchroManagingValue;
            bool _error,_ret;
            try
            {
                _pDB = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBManagingThisLsm", m_LogType);

                synchroManagingValue = null;
                _error = false;
                _numRoutageSynchroDB = 0;

                if (!_error)
                {
                    // Arguments bind in order: @1 is the serial number and @2 is 1.
                    if (_pDB.Scalar(ref synchroManagingValue, "SELECT TOP 1 SynchroManaging FROM RessourceManagement WHERE RessourceID IN(SELECT ID FROM  Storage WHERE SerialNumber = @1) AND RessourceType=@2 AND SynchroManaging!=-1", _LsmSerialNum, 1) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (synchroManagingValue != null && synchroManagingValue.Equals(DBNull.Value) == false)
                        {
                            // The value is unboxed as int and then converted to uint; a non-int
                            // column value throws and lands in the catch, which returns false.
                            _numRoutageSynchroDB = (uint)(int)synchroManagingValue;
                        }
                        else
                        {
                            _error = true;
                        }
                    }
                    else
                    {
                        _error = true;
                    }
                }
                if (!_error)
                {
                    _ret = true;
                }
                else
                {
                    _numRoutageSynchroDB = 0;
                    _ret = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                _numRoutageSynchroDB = 0;
                _ret = false;
            }
            finally
            {
                try
                {
                    if (_pSqlReader != null) { _pSqlReader.Close(); _pSqlReader = null; }
                    if (_pDB != null) { _pDB.Destroy(); _pDB = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _ret;
        }

        /// <summary>
        /// Seeds the SDTI table from the database at Init, before any master response has arrived.
        /// It runs only when the DB connection status reports connected. Storages of Type 1 or 4
        /// with State 2 each become one SdtiNetworkData built from the fields of that row. A failed
        /// query leaves an empty but non-null table.
        /// </summary>
        private void CreateFirstSdtiNetworkDatas()
        {
            try
            {
                // When not connected, the table stays null until a command-10 response creates it.
                if (CIpRemoteDb.CIpRemoteDb.TestConnectionStatus == CIpRemoteDb.CIpRemoteDb.EnumStatus.IPREMOTEDB_CONNECTED)
                {

                    string _Request = "SELECT * FROM Storage WHERE (Type = @1 OR Type = @2) AND State = @3 ";

                    Storage _Store = new Storage();
                    List<Storage> _ListStore;

                    if (_Store.SelectFromDB<Storage>(_Request, new object[] { (byte)1, (byte)4, (byte)2 }, true, out _ListStore) != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        _ListStore = null;
                    }
                    lock (s_LockObject)
                    {
                        // Creates the container only if missing and appends to it, so rows are
                        // added to any data already present. A later command-10 response replaces
                        // the whole object.
                        if (m_SdtiNetworkDatas == null)
                        {
                            m_SdtiNetworkDatas = new SdtiNetworkDatas();
                        }
                        if (_ListStore != null && _ListStore.Count > 0)
                        {
                            for (int i = 0; i < _ListStore.Count; i++)
                            {
                                // The fields are narrowed here: SerialNumber becomes the uint
                                // MachineID and SdtiNetworkId becomes a byte, so a value above 255
                                // keeps only its low 8 bits.
                                m_SdtiNetworkDatas.SdtiNetworkDataList.Add(new SdtiNetworkData((uint)_ListStore[i].SerialNumber.Value, (byte)_ListStore[i].SdtiNetworkId.Value, _ListStore[i].NumUser.Value, _ListStore[i].IpAddress.Value, _ListStore[i].Port.Value, _ListStore[i].IpAddress2.Value, _ListStore[i].Port2.Value, _ListStore[i].User.Value, _ListStore[i].Pass.Value, _ListStore[i].Name.Value, _ListStore[i].TypeMachine.Value, (CIPRemoteConstants.TypeSDTI)(int)_ListStore[i].TypeSDTI.Value, (int)_ListStore[i].NumMachineSDTI.Value));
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

        /// <summary>
        /// Row returned by GetDefaultXT: LSM serial number, storage name and network name. The
        /// names stay empty when the database value is null.
        /// </summary>
        public class DefaultXTStruct
        {
            public uint LsmSerialNum;
            public string Name = string.Empty;
            public string NetName = string.Empty;
        }

        /// <summary>
        /// Passes Mode.ALL. Because that argument has a value, the network mode filter is added to
        /// the query.
        /// </summary>
        public DefaultXTStruct[] GetDefaultXT()
        {
            return GetDefaultXT(CIPRemoteConstants.Mode.ALL);
        }

        /// <summary>
        /// Lists default storages whose TypeMachine is the LSM type. The LEFT JOIN supplies the
        /// network name. The result is an array, empty when the query fails or throws. The reader
        /// and the DB helper are closed in finally on every path.
        /// </summary>
        public DefaultXTStruct[] GetDefaultXT(CIPRemoteConstants.Mode? _mode)
        {
            List<DefaultXTStruct> lstDefaults = new List<DefaultXTStruct>();
            CIpRemoteDb.CIpRemoteDb _DBConf = null;
            SqlDataReader _Reader = null;

            try
            {
                _DBConf = new CIpRemoteDb.CIpRemoteDb("GetDefaultXT", m_LogType);
                string query = "SELECT Storage.SerialNumber, Storage.Name, NetworkStorage.Name " +
                                        "FROM Storage " +
                                        "LEFT JOIN NetworkStorage ON Storage.NetworkID = NetworkStorage.ID " +
                                        "WHERE TypeMachine=@1 AND [Default]=1";
                // @2 appears in the query only when a mode is given, while both values are always
                // passed to Select.
                if(_mode.HasValue)
                {
                    query += " AND NetworkStorage.Mode=@2";
                }

                if (_DBConf.Select(ref _Reader, query, CIPRemoteConstants.StorageType.LSM, _mode) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    while (_Reader.Read())
                    {
                        // Rows with a null serial number are skipped. Names are trimmed, and null
                        // names keep the empty default.
                        if (_Reader.IsDBNull(0) == false)
                        {
                            DefaultXTStruct _xt = new DefaultXTStruct();
                            _xt.LsmSerialNum = (uint)(Int32)_Reader.GetInt32(0);

                            if (_Reader.IsDBNull(1) == false)
                            {
                                _xt.Name = _Reader.GetString(1).Trim();
                            }
                            if (_Reader.IsDBNull(2) == false)
                            {
                                _xt.NetName = _Reader.GetString(2).Trim();
                            }

                            lstDefaults.Add(_xt);
                        }
                    }
                    _Reader.Close();
                    _Reader = null;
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
                    if (_Reader != null) { _Reader.Close(); _Reader = null; }
                    if (_DBConf != null) { _DBConf.Destroy(); _DBConf = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return lstDefaults.ToArray();
        }

        /// <summary>
        /// Reads the Mode column of Storage rows with the given NetworkID. It returns Mode.ALL when
        /// the query fails, the value is null or DBNull, the value is not a byte, or an exception
        /// occurs. Init uses it to decide whether to swap the first two networks.
        /// </summary>
        private CIPRemoteConstants.Mode GetNetworkMode(uint _NetworkID)
        {
            CIpRemoteDb.CIpRemoteDb _DBConf = null;
            SqlDataReader _Reader = null;
            object _Value = null;
            CIPRemoteConstants.Mode _Mode = CIPRemoteConstants.Mode.ALL;

            try
            {
                _DBConf = new CIpRemoteDb.CIpRemoteDb("GetNetworkMode", m_LogType);
                string query = "Select Mode from Storage where NetworkID = @1";

                if (_DBConf.Scalar(ref _Value, query, _NetworkID) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    // Requires a boxed byte, because unboxing any other type as byte would throw.
                    if (_Value != null && _Value.Equals(DBNull.Value) == false && _Value is byte)
                    {
                        _Mode = (CIPRemoteConstants.Mode)((byte)_Value);
                    }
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
                    if (_Reader != null) { _Reader.Close(); _Reader = null; }
                    if (_DBConf != null) { _DBConf.Destroy(); _DBConf = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _Mode;
        }

        /// <summary>
        /// Replaces XTList with the online LSM rows the current user has rights on. If the query
        /// does not report OK, XTList becomes null.
        /// </summary>
        public void ForceRefreshXTList()
        {
            s_XTList = getLsmRecords(-1, true);
        }

        public List<Storage> getLsmRecords(int _lsmSerialNum)
        {
            return getLsmRecords(_lsmSerialNum, true);
        }

        /// <summary>
        /// Selects LSM storages in State 2, ordered by NumUser. A serial number above -1 limits the
        /// result to that device, and -1 returns all of them. With _VerifyRight set, only rows the
        /// user can view a player or recorder on are kept. A failed query or an exception gives
        /// null, and a successful query with no rows gives an empty list.
        /// </summary>
        public List<Storage> getLsmRecords(int _lsmSerialNum, bool _VerifyRight)
        {
            string request = "";
            Storage _XTStore = new Storage();
            List<Storage> xt_list = new List<Storage>();
            List<Storage> tmp_xt_list = null;

            try
            {
                request = "SELECT * " +
                          "FROM Storage " +
                          "WHERE Type = @1 AND State = @2 ";
                // The serial number is an int, so appending it to the SQL text only ever adds
                // decimal digits and a minus sign.
                if (_lsmSerialNum > -1)
                {
                    request += " AND SerialNumber = " + _lsmSerialNum + " ";
                }
                request += " ORDER BY NumUser ASC";
                if (_XTStore.SelectFromDB<Storage>(request, new object[2] { CIPRemoteConstants.StorageType.LSM, (byte)2 }, false, out xt_list) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    // The result list is created only after a successful select; that is where
                    // null on failure and an empty list on no rows come from.
                    tmp_xt_list = new List<Storage>();
                    foreach (Storage store in xt_list)
                    {
                        if (_VerifyRight)
                        {
                            if (UserManager.CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(store.SerialNumber.Value))
                            {
                                tmp_xt_list.Add(store);
                            }
                        }
                        else
                        {
                            tmp_xt_list.Add(store);
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return tmp_xt_list;
        }

        /// <summary>
        /// Same query and same null/empty results as getLsmRecords, without the rights check.
        /// </summary>
        public List<Storage> getAllLsmRecords(int _lsmSerialNum)
        {
            string request = "";
            Storage _XTStore = new Storage();
            List<Storage> xt_list = new List<Storage>();
            List<Storage> tmp_xt_list = null;

            try
            {
                request = "SELECT * " +
                          "FROM Storage " +
                          "WHERE Type = @1 AND State = @2 ";
                if (_lsmSerialNum > -1)
                {
                    request += " AND SerialNumber = " + _lsmSerialNum + " ";
                }
                request += " ORDER BY NumUser ASC";
                if (_XTStore.SelectFromDB<Storage>(request, new object[2] { CIPRemoteConstants.StorageType.LSM, (byte)2 }, false, out xt_list) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    tmp_xt_list = new List<Storage>();
                    foreach (Storage store in xt_list)
                    {
                        tmp_xt_list.Add(store);
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return tmp_xt_list;
        }

        /// <summary>
        /// Cache entry: the user number and the time it was read, so entries older than five
        /// minutes can be dropped.
        /// </summary>
        private struct NumUserDateTime
        {
            public byte numUser;
            public DateTime dateTime;
        }
        /// <summary>
        /// Per-instance cache from LSM serial number to user number. It is read and written without
        /// s_LockObject.
        /// </summary>
        private Dictionary<int, NumUserDateTime> m_NumUserCache = new Dictionary<int, NumUserDateTime>();
        /// <summary>
        /// Returns the user number of an LSM from a five-minute cache, reading the storage row on a
        /// miss. 255 means unknown: no single row, a query failure or an exception. Failures are
        /// not cached, so the next call tries the database again. Example: an entry stored four
        /// minutes ago is returned, while one stored six minutes ago is removed and read again.
        /// </summary>
        public byte GetNumUserFromLsmSerialNum(int _lsmSerialNum)
        {
            byte _numUser = 255;
            try
            {
                bool _notInCache = false;
                NumUserDateTime numDate;
                if (m_NumUserCache.TryGetValue(_lsmSerialNum, out numDate))
                {
                    // The flag is set true on a fresh cache hit, which is what skips the database
                    // read below.
                    if (numDate.dateTime > DateTime.Now.AddMinutes(-5))
                    {
                        _numUser = numDate.numUser;
                        _notInCache = true;
                    }
                    else
                    {
                        m_NumUserCache.Remove(_lsmSerialNum);
                    }
                }
                if (!_notInCache)
                {
                    // An expired entry was removed above, so Add cannot meet an existing key here.
                    if (internalGetNumUserFromLsmSerialNum(_lsmSerialNum, out _numUser))
                    {
                        numDate = new NumUserDateTime();
                        numDate.numUser = _numUser;
                        numDate.dateTime = DateTime.Now;
                        m_NumUserCache.Add(_lsmSerialNum, numDate);
                    }
                    else
                    {
                        _numUser = 255;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return _numUser;
        }
        /// <summary>
        /// Reads the storage rows with this serial number. It succeeds only when exactly one row
        /// comes back; zero or several rows return false with 255.
        /// </summary>
        private bool internalGetNumUserFromLsmSerialNum(int _lsmSerialNum,out byte _numUser)
        {

            bool _ret = false;
            _numUser = 255;
            try
            {
                Storage _XTStore = new Storage();
                _XTStore.SerialNumber.Value = _lsmSerialNum;
                List<Storage> xt_list = _XTStore.SelectFromDB<Storage>(false); 
                if(xt_list!=null && xt_list.Count==1)
                {
                    _numUser = xt_list[0].NumUser.Value;
                    _ret = true;
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                _ret = false;
            }
            return _ret;
        }
        #endregion
        #region IMonitorable Members
        public void ExecuteCommand(Int32 _IDSession, ICommand _Command)
        {
        }
        /// <summary>
        /// Fills the monitoring grid and lists. The grid gets the queue length, the dequeue
        /// heartbeat and one count per SDTI network ID. The lists are the SDTI machine table, each
        /// network's visible StorageNodes, and the online directory tree with its nested-set
        /// bounds. It does not check m_IsInitialized, so a call before Init fails on the null queue
        /// and is only logged.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            bool bPair = false;
            Dictionary<int, int> _Count = new Dictionary<int, int>();
            try
            {
                _Grid.AddValue("AVSP Event Queue Length", s_AVSPEventQueue.Count.ToString());
                _Grid.AddValue("AVSP Event Thread Status ", s_StatusThreadDequeueAVSPEvent.ToString());

                List SdtiNetwork = new List(0, "Sdti Network");
                SdtiNetwork.AddColumn("NumUser");
                SdtiNetwork.AddColumn("Machine Id");
                SdtiNetwork.AddColumn("Network Id");
                if (m_SdtiNetworkDatas != null && m_SdtiNetworkDatas.SdtiNetworkDataList != null)
                {
                    foreach (SdtiNetworkData s in m_SdtiNetworkDatas.SdtiNetworkDataList)
                    {
                        // bPair is shared by all three lists, so the white/light-gray alternation
                        // carries over from one list to the next.
                        bPair = !bPair;
                        if (bPair)
                        {
                            SdtiNetwork.AddRow(System.Drawing.Color.White, s.NumUser.Value.ToString(), s.MachineID.Value.ToString(), s.NetworkId.Value.ToString());
                        }
                        else
                        {
                            SdtiNetwork.AddRow(System.Drawing.Color.LightGray, s.NumUser.Value.ToString(), s.MachineID.Value.ToString(), s.NetworkId.Value.ToString());
                        }

                        // Counts machines per network ID. Example: three entries on network 2 and
                        // one on network 5 produce grid values 3 and 1.
                        if (_Count.ContainsKey((int)s.NetworkId.Value))
                        {
                            _Count[(int)s.NetworkId.Value] = _Count[(int)s.NetworkId.Value] + 1;
                        }
                        else
                        {
                            _Count.Add((int)s.NetworkId.Value, 1);
                        }
                    }
                }
                _List.AddList(SdtiNetwork);

                foreach (KeyValuePair<int, int> v in _Count)
                {
                    _Grid.AddValue("Netork " + v.Key, v.Value.ToString());
                }



                List LogicalNetwork = new List(1, "Logical Network");
                LogicalNetwork.AddColumn("Network ID");
                LogicalNetwork.AddColumn("Network name");
                LogicalNetwork.AddColumn("LSM ID");
                LogicalNetwork.AddColumn("LSM Name");
                {
                    NetworkStorage item = null;
                    // Only StorageNodes (the rights-filtered list) is shown, so this list is empty
                    // while no user is logged in.
                    foreach (DictionaryEntry Entry in m_FlatNetworkStorage)
                    {
                        item = (NetworkStorage)Entry.Value;
                        for (int i = 0; i < item.StorageNodes.Count; i++)
                        {

                            bPair = !bPair;
                            if (bPair)
                            {
                                LogicalNetwork.AddRow(System.Drawing.Color.White, item.ID.Value.ToString(), item.Name.Value, item.StorageNodes[i].SerialNumber.Value.ToString(), item.StorageNodes[i].Name.Value.ToString());
                            }
                            else
                            {
                                LogicalNetwork.AddRow(System.Drawing.Color.LightGray, item.ID.Value.ToString(), item.Name.Value, item.StorageNodes[i].SerialNumber.Value.ToString(), item.StorageNodes[i].Name.Value.ToString());
                            }
                        }
                    }
                }
                _List.AddList(LogicalNetwork);



                List DirectoryList = new List(2, "Directory NestedTree");
                DirectoryList.AddColumn("ID");
                DirectoryList.AddColumn("Left");
                DirectoryList.AddColumn("Right");
                DirectoryList.AddColumn("Level");
                DirectoryList.AddColumn("ScanInProgress");
                DirectoryList.AddColumn("FullPath");
                {
                   
                    // Each Directory is used through its NestedSetNode<Directory> form to read ID,
                    // Left, Right and Level next to its own fields.
                    foreach (Directory dir in m_DirectoryTree.FlatList)
                    {
                        NestedSetNode<Directory> node = dir;
                        string[] parameters = new string[6] { node.ID.ToString(), node.Left.ToString(), node.Right.ToString(), node.Level.ToString(), dir.ScanInProgress.ToString(), dir.FullPath.ToString() };
                        {
                            bPair = !bPair;
                            if (bPair)
                            {
                                DirectoryList.AddRow(System.Drawing.Color.White, parameters);
                            }
                            else
                            {
                                DirectoryList.AddRow(System.Drawing.Color.LightGray, parameters);
                            }
                        }
                    }
                    _List.AddList(DirectoryList);
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        public string GetName()
        { return "SdtiNetworkClient"; }
        #endregion
        /// <summary>
        /// Undoes Init under the lock: drops the AVSP link, detaches the four AVSP handlers and the
        /// two user-manager hooks, stops both threads and unregisters from the monitor. The trees,
        /// the SDTI table and the singleton stay, so a later Init starts over on the same object.
        /// Init then restarts the flush thread because its field is null.
        /// </summary>
        public void Dispose()
        {
            try
            {
                lock (s_LockObject)
                {
                    if (m_IsInitialized == true)
                    {
                        if (m_Avsp != null)
                        {
                            m_Avsp = null;
                            // A new delegate with the same target and method compares equal to the
                            // one added in Init, so -= removes the original subscription.
                            SystemCommand.Event_DataReceived -= new EventHandler(Event_SystemCommandRespond);
                            IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                            IpClientDirectoryNotify.Event_DataReceived -= new EventHandler(Event_IpClientDirectoryNotify);
                            IpClientCydaRiaNotify.Event_DataReceived -= new EventHandler(IpClientCydaRiaNotify_Event_DataReceived);
                        }

                        // After this line the field is null, which is the condition Init checks
                        // before starting a new flush thread.
                        CUtil.StopThread(m_ThreadLaunchEvents);
                        m_ThreadLaunchEvents = null;

                        if (s_ThreadAVSPEvent != null)
                        {
                            CUtil.StopThread(s_ThreadAVSPEvent);
                            s_ThreadAVSPEvent = null;
                        }

                        //unhook user manager
                        CUserManager.UserManager.UserChanged -= new CUserManager.UserChangedHandler(UserManager_UserChanged);
                        CUserManager.UserManager.UserHasChanged -= new CUserManager.UserHasChangedHandler(UserManager_UserHasChanged);

                        //remove to monitor manager
                        MonitorManager.Instance.UnRegisterMe(this);
                        // Cleared last, so the handlers and lookups stop working only after all
                        // subscriptions and threads have been torn down.
                        m_IsInitialized = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Public reload of both directory trees using the queries they already hold. Unlike
        /// RefreshDirectoryHierarchy, it does not rebuild the queries, refresh the default
        /// nearline, take s_LockObject or check initialization. It raises DirectoryHierarchyChanged
        /// whatever the two reloads return. If called before the trees exist, the null reference is
        /// logged.
        /// </summary>
        public void RefreshDirectoryNestedSetTree()
        {
            try
            {
                DirectoryTree.RefreshFromDB();
                DirectoryTreeOffline.RefreshFromDB();
                PerformDirectoryHierarchyChanged();
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Delegate types for the public events. The directory event carries no data. The network
        /// events pass this client as sender. The LSM events pass the serial number taken from the
        /// asset-item notification.
        /// </summary>
        public delegate void DirectoryHierarchyChangedEventHandler();
        public delegate void NetworkStorageUpdatedEventHandler(object sender);
        public delegate void SdtiNetworkUpdatedEventHandler(object sender);
        public delegate void StartManagingLsmHandler(int _lsmSerialNum);
        public delegate void StopManagingLsmHandler(int _lsmSerialNum);
    }
}
