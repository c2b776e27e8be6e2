/*
 * Bridges an application's buffered messaging to a communication component created through a
 * factory, and keeps a list of known remote applications with their connection status. Outgoing
 * buffers placed in an out queue or an out array wake their own sender threads through reset
 * events. Each buffer addressed to this instance, or to machine 0 and application 0, is looped
 * back into the incoming queues; every other buffer is broadcast or sent through the component.
 * Incoming bytes from the component are wrapped and routed to a normal or a high-priority in
 * queue. Application-list reports add, confirm or remove entries and raise opened and closed
 * events, while a watcher thread re-raises the opened event for entries left in the opened state
 * past their deadline. The component is created on a background thread about a second after
 * construction, so members that depend on it see null until then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraComm;
using System.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    /// <summary>
    /// Owns the in/out buffers and the application list shared by three worker threads and the
    /// component's callbacks. Most lookups lock the application list object itself. That lock is
    /// re-entrant, so a method already holding it can call GetApplicationListId, which takes it
    /// again.
    /// </summary>
    [Serializable()]
    class RemoteCom : IInfraRemoteCom
    {
        public const int MAX_SIZE_AVSP_MESSAGE = 252;
        private const int PeriodConnectRequestDown = 5;
        private const int PeriodConnectRequestUp = 15;
        private const int PeriodConnectRequestAfterConnectRequestDown = 30;
        private const int PeriodConnectRequestAfterConnectRequestUp = 60;
        public const int SocketNotDefined = -1;

        /// <summary>
        /// Log category passed with every log and exception entry written by this class.
        /// </summary>
        private static readonly string m_LogType = "RoutingRemote";

        /// <summary>
        /// Raised with this instance as sender whenever the communication component raises its own
        /// routing-logic request; the workgroup string is passed through unchanged.
        /// </summary>
        private IPEvent<IInfraRemoteCom, string> m_eNeedToStartLogicRouting = new IPEvent<IInfraRemoteCom, string>(false);
        public event IPEvent<IInfraRemoteCom, string>.IPEventEventHandler eNeedToStartLogicRouting
        {
            add { m_eNeedToStartLogicRouting.eEvent += value; }
            remove { m_eNeedToStartLogicRouting.eEvent -= value; }
        }

        /// <summary>
        /// Raised for each newly reported remote application in m_IpdComm_OnApplicationListChanged,
        /// and again by DoVerifyConnection while an entry stays in the opened state past its
        /// deadline.
        /// </summary>
        IPEvent<IInfraRemoteCom, IInfraEventData> eEvent_ConnectionIsOpenned = new IPEvent<IInfraRemoteCom, IInfraEventData>(false);
        public event IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler Event_ConnectionIsOpenned { add { eEvent_ConnectionIsOpenned.eEvent += value; } remove { eEvent_ConnectionIsOpenned.eEvent -= value; } }

        /// <summary>
        /// Raised by DeleteUnusedSocket for each entry removed from the application list, carrying
        /// the entry and the status it had when removed.
        /// </summary>
        IPEvent<IInfraRemoteCom, IInfraEventData> eEvent_ConnectionClosed = new IPEvent<IInfraRemoteCom, IInfraEventData>(false);
        public event IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler Event_ConnectionClosed { add { eEvent_ConnectionClosed.eEvent += value; } remove { eEvent_ConnectionClosed.eEvent -= value; } }

        /// <summary>
        /// Raised with null data on every connection state change of the component, both on open
        /// and on any other state.
        /// </summary>
        IPEvent<IInfraRemoteCom, IInfraEventData> eEvent_IpdpConnectionChanged = new IPEvent<IInfraRemoteCom, IInfraEventData>(false);
        public event IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler Event_IpdpConnectionChanged { add { eEvent_IpdpConnectionChanged.eEvent += value; } remove { eEvent_IpdpConnectionChanged.eEvent -= value; } }

        /// <summary>
        /// Known remote applications; the list object doubles as the lock for the reads and writes
        /// on it in this class.
        /// </summary>
        public IInfraInfoApplicationList r_CInfoApplicationList;

        public IInfraDataBufferInQueue r_CDataBufferInQueue;
        public IInfraDataBufferInQueue r_CDataBufferInQueueHighPriority;
        public IInfraDataBufferOutQueue r_CDataBufferOutQueue;
        public IInfraDataBufferOutArray r_CDataBufferOutArray;

        public Queue r_EventQueue;

        private IPThread m_ThreadDequeueBufferOutQueue;
        private IPThread m_ThreadDequeueBufferOutArray;
        private IPThread m_ThreadVerifyConnection;
        /// <summary>
        /// Each out-buffer thread waits on its own reset event, which the matching EventEnqueue
        /// handler sets.
        /// </summary>
        private ManualResetEvent m_ManualResetEventDequeueBufferOutQueue;
        private ManualResetEvent m_ManualResetEventDequeueBufferOutArray;

        /// <summary>
        /// Socket type given to the constructor; used to recognise this instance's own entry in the
        /// application list and in the routing-card filter of the application-list handler.
        /// </summary>
        private InfraSocketStaticType m_IntMySocketStaticType = InfraSocketStaticType.Unknown;
        /// <summary>
        /// Starts equal to the constructor's socket type and is not changed in this class; used for
        /// loopback matching and when creating the communication component.
        /// </summary>
        private InfraSocketStaticType m_MyCurrentSocketStatic;
        /// <summary>
        /// Read only by DoIHaveToConnectToThisSocket; an empty array when the constructor gets no
        /// extra arguments, null only if the caller passes null explicitly.
        /// </summary>
        private InfraSocketStaticType[] m_aSocketStaticTypeMustBeConnected;

        /// <summary>
        /// Only ever set to zero in this class; exposed through CounterTimerManageCommunication.
        /// </summary>
        private byte m_CounterTimerManageCommunication = 0;

        /// <summary>
        /// Created on a background thread by InitIpdComm. It stays null until then, or for good if
        /// creation fails, so its uses either check for null or sit inside a try block.
        /// </summary>
        private Infrastructure.InfraComm.IInfraComm m_IpdComm = null;
        /// <summary>
        /// Set by m_IpdComm_OnConnectionStateChanged: true only for the open state, false for any
        /// other.
        /// </summary>
        private bool m_IsConnected = false;
        /// <summary>
        /// Ticket of the last incoming buffer, overwritten on every OnData callback.
        /// </summary>
        private uint m_LastTicketReceive = 0;
        private ManualResetEvent m_PingEvent;
        private int m_PingTime;
        private int m_PingTimeMax = 0;
        /// <summary>
        /// Pacing state for the out-array thread: the time the pass counter was last reset and,
        /// below, the pass counter itself.
        /// </summary>
        private DateTime m_LastResetSendCmd = DateTime.MinValue;
        private int m_NbOpSinceLastWaitOne = 0;

        public bool IsConnected { get { return m_IsConnected; } }

        /// <summary>
        /// Always false here, whatever StandAlone value was passed to the constructor.
        /// </summary>
        public bool ModeStandAlone { get { return false; } }

        /// <summary>
        /// Returns 0 while the component is null. During that time, loopback and self-entry checks
        /// compare against machine 0.
        /// </summary>
        public uint MyMachineID 
        {
            get 
            {
                if (m_IpdComm != null)
                    return m_IpdComm.MachineIDLong;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Falls back to the text Unknown until the component exists.
        /// </summary>
        public string Workgroup
        {
            get
            {
                if (m_IpdComm != null)
                    return m_IpdComm.Workgroup;
                else
                    return "Unknown";
            }
        }

        public InfraSocketStaticType IntMySocketStaticType { get { return m_IntMySocketStaticType; } }
        public InfraSocketStaticType MyCurrentSocketStatic { get { return m_MyCurrentSocketStatic; } }

        /// <summary>
        /// These four getters dereference the thread fields, which Dispose sets to null, so they
        /// throw NullReferenceException after Dispose.
        /// </summary>
        public System.Threading.ThreadState ThreadDequeueBufferOutStatusQueue { get { return m_ThreadDequeueBufferOutQueue.ThreadState; } }
        public bool ThreadDequeueBufferOutAliveQueue { get { return m_ThreadDequeueBufferOutQueue.Thread.IsAlive; } }
        public System.Threading.ThreadState ThreadDequeueBufferOutStatusArray { get { return m_ThreadDequeueBufferOutArray.ThreadState; } }
        public bool ThreadDequeueBufferOutAliveArray { get { return m_ThreadDequeueBufferOutArray.Thread.IsAlive; } }

        /// <summary>
        /// Constant 1; no counter lies behind it in this class.
        /// </summary>
        public byte CounterTimerVerifyMachine { get { return 1; } }
        public byte CounterTimerManageCommunication { get { return m_CounterTimerManageCommunication; } }
        public uint LastTicketReceive { get { return m_LastTicketReceive; } }
        public int PingTime { get { return m_PingTime; } }
        public int PingTimeMax { get { return m_PingTimeMax; } }

        #region DataBuffer
        public IInfraInfoApplicationList InfoApplicationList { get { return r_CInfoApplicationList; } set { r_CInfoApplicationList = value; } }

        public IInfraDataBufferInQueue DataBufferInQueue { get { return r_CDataBufferInQueue; } set { r_CDataBufferInQueue = value; } }
        /// <summary>
        /// Receives only buffers whose Famille is 16, as chosen in AddDataInQueue.
        /// </summary>
        public IInfraDataBufferInQueue DataBufferInQueueHighPriority { get { return r_CDataBufferInQueueHighPriority; } set { r_CDataBufferInQueueHighPriority = value; } }
        /// <summary>
        /// The setters replace a buffer without moving event subscriptions. The constructor's
        /// EventEnqueue handlers stay on the original out queue and out array. The sender threads
        /// read the field on each pass, so a replaced out buffer is still drained, but only after
        /// the 5-second wait times out rather than on enqueue.
        /// </summary>
        public IInfraDataBufferOutQueue DataBufferOutQueue { get { return r_CDataBufferOutQueue; } set { r_CDataBufferOutQueue = value; } }
        public IInfraDataBufferOutArray DataBufferOutArray { get { return r_CDataBufferOutArray; } set { r_CDataBufferOutArray = value; } }
        #endregion

        /// <summary>
        /// Builds every buffer and reset event and subscribes to the out buffers' enqueue events
        /// before any thread starts, so an early enqueue can already signal a sender. It then
        /// starts four threads: one that creates the communication component, two senders and the
        /// connection watcher. It returns without waiting for the component, so MyMachineID and
        /// Workgroup report their fallbacks for at least a second.
        /// </summary>
        public RemoteCom(bool StandAlone, InfraSocketStaticType MySocketStaticType, int _IpdCommPort, string _workgroup = "", params InfraSocketStaticType[] aSocketStaticTypeMustBeConnected)
        {
            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "RemoteCom");

            m_IntMySocketStaticType = MySocketStaticType;
            m_MyCurrentSocketStatic = MySocketStaticType;
            m_aSocketStaticTypeMustBeConnected = aSocketStaticTypeMustBeConnected;

            r_CInfoApplicationList = new InfoApplicationList();
            r_CDataBufferInQueue = new DataBufferInQueue();
            r_CDataBufferInQueueHighPriority = new DataBufferInQueue();
            r_CDataBufferOutQueue = new DataBufferOutQueue();
            r_CDataBufferOutArray = new DataBufferOutArray();
            r_EventQueue = new Queue();
            m_ManualResetEventDequeueBufferOutQueue = new ManualResetEvent(false);
            m_ManualResetEventDequeueBufferOutArray = new ManualResetEvent(false);
            m_PingEvent = new ManualResetEvent(false);

            r_CDataBufferOutQueue.EventEnqueue += new IPEvent<IInfraDataBufferOutQueue, IInfraEventData>.IPEventEventHandler(OnrCDataBufferOutQueueEnqueue);
            r_CDataBufferOutArray.EventEnqueue += new IPEvent<IInfraDataBufferOutArray, IInfraEventData>.IPEventEventHandler(OnrCDataBufferOutArrayEnqueue);

            // Crée l'instance et démarre le thread
            (new IPThread(delegate()
            {
                // The thread object is not kept in a field; its work ends when InitIpdComm
                // returns.
                InitIpdComm(StandAlone, _IpdCommPort, _workgroup);

            }
            )).Start();

            m_ThreadDequeueBufferOutQueue = new IPThread(new System.Threading.ThreadStart(DoWorkDequeueBufferOutQueue));
            m_ThreadDequeueBufferOutQueue.Thread.Name = "IpRemoteCom - Dequeue Out Command Queue";
            m_ThreadDequeueBufferOutQueue.Start();

            m_ThreadDequeueBufferOutArray = new IPThread(new System.Threading.ThreadStart(DoWorkDequeueBufferOutArray));
            m_ThreadDequeueBufferOutArray.Thread.Name = "IpRemoteCom - Dequeue Out Command Array";
            m_ThreadDequeueBufferOutArray.Start();

            m_ThreadVerifyConnection = new IPThread(new System.Threading.ThreadStart(DoVerifyConnection));
            m_ThreadVerifyConnection.Thread.Name = "IpRemoteCom - Verify Connection";
            m_ThreadVerifyConnection.Start();

            m_CounterTimerManageCommunication = 0;
        }

        /// <summary>
        /// Waits one second, creates the component through the factory with the current socket
        /// type, then hooks its application-list, state, data and routing-logic events to this
        /// class's handlers. Exceptions are only logged. If creation throws, m_IpdComm stays null
        /// and the senders log and drop buffers meant for remote targets. If a subscription throws,
        /// the component is set but the later events stay unhooked.
        /// </summary>
        public void InitIpdComm(bool _standAlone, int _IpdCommPort, string _workgroup)
        {
            try
            {
                Thread.Sleep(1000);
                m_IpdComm = InfraFactoryAVSP.Instance.CreateIInfraComm("InitIpdComm", MyCurrentSocketStatic, _IpdCommPort, _standAlone, _workgroup);
                m_IpdComm.OnApplicationListChanged += new IPEvent<IInfraComm, IInfraApplicationList>.IPEventEventHandler(m_IpdComm_OnApplicationListChanged);
                m_IpdComm.OnConnectionStateChanged += new IPEvent<IInfraComm, InfraStateMachine>.IPEventEventHandler(m_IpdComm_OnConnectionStateChanged);
                m_IpdComm.OnData += new IPEvent<IInfraComm, byte[]>.IPEventEventHandler(m_IpdComm_OnData);

                m_IpdComm.eNeedToStartLogicRouting += new IPEvent<IInfraComm, string>.IPEventEventHandler(m_IpdComm_eNeedToStartLogicRouting);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        public void Dispose()
        {
            try
            {
                try
                {
                    // Removing a freshly created delegate works because delegate equality compares
                    // target and method. This first statement dereferences m_IpdComm, so when it
                    // is null the empty catch swallows the NullReferenceException and the
                    // unsubscriptions below it are skipped as well.
                    m_IpdComm.eNeedToStartLogicRouting -= new IPEvent<IInfraComm, string>.IPEventEventHandler(m_IpdComm_eNeedToStartLogicRouting);

                    r_CDataBufferOutQueue.EventEnqueue -= new IPEvent<IInfraDataBufferOutQueue, IInfraEventData>.IPEventEventHandler(OnrCDataBufferOutQueueEnqueue);
                    r_CDataBufferOutArray.EventEnqueue -= new IPEvent<IInfraDataBufferOutArray, IInfraEventData>.IPEventEventHandler(OnrCDataBufferOutArrayEnqueue);
                    m_IpdComm.OnApplicationListChanged -= new IPEvent<IInfraComm, IInfraApplicationList>.IPEventEventHandler(m_IpdComm_OnApplicationListChanged);
                    m_IpdComm.OnConnectionStateChanged -= new IPEvent<IInfraComm, InfraStateMachine>.IPEventEventHandler(m_IpdComm_OnConnectionStateChanged);
                    m_IpdComm.OnData -= new IPEvent<IInfraComm, byte[]>.IPEventEventHandler(m_IpdComm_OnData);
                }
                catch { }

                // Each thread field is nulled after stopping, so a second Dispose skips the stops.
                if (m_ThreadVerifyConnection != null)
                {
                    m_ThreadVerifyConnection.Stop();
                    m_ThreadVerifyConnection = null;
                }

                if (m_ThreadDequeueBufferOutQueue != null)
                {
                    m_ThreadDequeueBufferOutQueue.Stop();
                    m_ThreadDequeueBufferOutQueue = null;
                }

                if (m_ThreadDequeueBufferOutArray != null)
                {
                    m_ThreadDequeueBufferOutArray.Stop();
                    m_ThreadDequeueBufferOutArray = null;
                }

                r_CInfoApplicationList.Clear();
                r_CDataBufferInQueue.Clear();
                r_CDataBufferInQueueHighPriority.Clear();
                r_CDataBufferOutQueue.Clear();
            }
            finally
            {
                // Runs even when stopping threads or clearing buffers throws.
                if (m_IpdComm != null)
                    m_IpdComm.Dispose();
            }
        }

        /// <summary>
        /// Wakes DoWorkDequeueBufferOutQueue; the event stays set until that thread finds the queue
        /// empty and resets it.
        /// </summary>
        void OnrCDataBufferOutQueueEnqueue(object sender, IInfraEventData e)
        {
            try
            {
                m_ManualResetEventDequeueBufferOutQueue.Set();
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Wakes DoWorkDequeueBufferOutArray; the event stays set until that thread finds the array
        /// empty on a pass.
        /// </summary>
        void OnrCDataBufferOutArrayEnqueue(object sender, IInfraEventData e)
        {

            try
            {
                m_ManualResetEventDequeueBufferOutArray.Set();
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Sender loop for the out queue: waits on the reset event while the queue is empty, then
        /// drains every buffer in order before checking again. Runs until the thread is aborted.
        /// Other exceptions are logged and the loop resumes; only the buffer being handled at that
        /// moment is lost.
        /// </summary>
        private void DoWorkDequeueBufferOutQueue()
        {
            while (true)
            {
                try
                {
                    //O wait until the queue isnt empty
                    if (r_CDataBufferOutQueue.Count == 0)
                    {
                        // Trimming under the queue lock releases spare capacity while idle.
                        lock (r_CDataBufferOutQueue)
                        {
                            r_CDataBufferOutQueue.TrimToSize();
                        }
                        // The 5-second timeout makes the loop recheck the count even without a
                        // signal, so an item enqueued between the emptiness check and Reset is
                        // still picked up within 5 seconds.
                        m_ManualResetEventDequeueBufferOutQueue.WaitOne(5000, true);
                    }
                    //O Send every queued buffer
                    while(r_CDataBufferOutQueue.Count != 0)
                    {
                        DataBufferOut _dataBufferOut;
                        _dataBufferOut = (DataBufferOut)r_CDataBufferOutQueue.Dequeue();
                        // && binds tighter than ||, so this reads (machine 0 and application 0) or
                        // (this machine and this socket type). Example: MachineID 0 with
                        // ApplicationID 0 loops back, while MyMachineID with another socket type
                        // goes to the component.
                        if (_dataBufferOut.MachineID == 0 && _dataBufferOut.ApplicationID == 0 || _dataBufferOut.MachineID == MyMachineID && _dataBufferOut.ApplicationID == m_MyCurrentSocketStatic)
                        {
                            // Looped-back data is built with true and stamped with this machine
                            // and socket type, then routed by priority exactly like received data.
                            AddDataInQueue(new DataBufferIn(_dataBufferOut.aByteData, true, MyMachineID, m_MyCurrentSocketStatic));
                        }
                        else if (m_IpdComm != null)
                        {
                            // A buffer with a null payload is dequeued and dropped without a log
                            // entry.
                            if (_dataBufferOut.aByteData != null)
                            {
                                if (_dataBufferOut.IsBroadcast)
                                    m_IpdComm.BroadcastData(_dataBufferOut.aByteData);
                                else
                                    m_IpdComm.SendData(_dataBufferOut.MachineID, _dataBufferOut.ApplicationID, _dataBufferOut.ProtocolCommandType, _dataBufferOut.aByteData);
                            }
                        }
                        else
                        {
                            // The buffer is already dequeued, so it is lost after this log entry.
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "DoWorkDequeueBufferOut() - Library IPRClient - IPRClient is null");
                        }
                    }
                    // Reset only when empty; if items arrived meanwhile, the event stays set and
                    // the next pass skips the wait.
                    if (r_CDataBufferOutQueue.Count == 0)
                        m_ManualResetEventDequeueBufferOutQueue.Reset();
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }
        }

        /// <summary>
        /// Sender loop for the out array. Each dequeued element is an object array of DataBufferOut
        /// items, and each item follows the same loopback, broadcast and send rules as the queue
        /// sender. Unlike the queue sender, it takes one element per pass and paces itself with a
        /// count of loop passes. Runs until aborted; other exceptions are logged and the loop
        /// resumes.
        /// </summary>
        private void DoWorkDequeueBufferOutArray()
        {
            while (true)
            {
                try
                {
                    // After more than 80 passes since the last reset, the thread sleeps one second
                    // and restarts the count. Example: with the array never empty, passes 1 to 81
                    // raise the count to 81 and pass 82 sleeps.
                    if (m_NbOpSinceLastWaitOne > 80)
                    {
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "m_NbOpSinceLastWaitOne > 40 => Sleep 3 secondes");
                        Thread.Sleep(1000);
                        m_NbOpSinceLastWaitOne = 0;
                        m_LastResetSendCmd = DateTime.Now;
                    }
                    else
                    {
                        m_NbOpSinceLastWaitOne++;
                    }
                    //O wait until the queue isnt empty
                    if (r_CDataBufferOutArray.Count == 0)
                    {
                        lock (r_CDataBufferOutArray)
                        {
                            r_CDataBufferOutArray.TrimToSize();
                        }
                        // After an idle wait, the count is reset only if more than 5 seconds have
                        // passed since the last reset, so short idle gaps keep the count going.
                        m_ManualResetEventDequeueBufferOutArray.WaitOne(5000, true);
                        if ((DateTime.Now - m_LastResetSendCmd).TotalSeconds > 5)
                        {
                            m_LastResetSendCmd = DateTime.Now;
                            m_NbOpSinceLastWaitOne = 0;
                        }
                    }
                    //O Send every queued buffer
                    if (r_CDataBufferOutArray.Count != 0)
                    {
                        // The element must be an object[] of DataBufferOut; anything else throws
                        // on the cast, which is logged, and the rest of that element is lost. When
                        // the array is empty on a pass, the event is reset instead; a nonempty
                        // array keeps it set so the next pass does not wait.
                        foreach (object _dataBuffOutUnit in (object[])r_CDataBufferOutArray.Dequeue())
                        {
                            DataBufferOut _dataBufferOut = (DataBufferOut)_dataBuffOutUnit;
                            if (_dataBufferOut.MachineID == 0 && _dataBufferOut.ApplicationID == 0 || _dataBufferOut.MachineID == MyMachineID && _dataBufferOut.ApplicationID == m_MyCurrentSocketStatic)
                            {
                                AddDataInQueue(new DataBufferIn(_dataBufferOut.aByteData, true, MyMachineID, m_MyCurrentSocketStatic));
                            }
                            else if (m_IpdComm != null)
                            {
                                if (_dataBufferOut.aByteData != null)
                                {
                                    if (_dataBufferOut.IsBroadcast)
                                        m_IpdComm.BroadcastData(_dataBufferOut.aByteData);
                                    else
                                        m_IpdComm.SendData(_dataBufferOut.MachineID, _dataBufferOut.ApplicationID, _dataBufferOut.ProtocolCommandType, _dataBufferOut.aByteData);
                                }
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "DoWorkDequeueBufferOut() - Library IPRClient - IPRClient is null");
                            }
                        }
                    }
                    else
                        m_ManualResetEventDequeueBufferOutArray.Reset();
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }
        }

        /// <summary>
        /// Does nothing in this class.
        /// </summary>
        public void StartAutoConnect()
        {
        }

        /// <summary>
        /// True for this instance's own machine and socket type. Otherwise it is true only when the
        /// socket type appears in the must-connect list, on any machine. Example: with list {A, B},
        /// type B on any machine gives true and type C gives false. An index equal to the array
        /// length after the loop means no match, so an empty or null list gives false for every
        /// other socket. The int machine id is compared with the uint MyMachineID by widening both,
        /// so a negative id never matches.
        /// </summary>
        private bool DoIHaveToConnectToThisSocket(int _idMachine, InfraSocketStaticType _idSocketStatic)
        {
            InfraSocketStaticType _myApplicationID = InfraSocketStaticType.Unknown;
            int i = 0;

            _myApplicationID = _idSocketStatic;

            if (_idMachine == this.MyMachineID && _idSocketStatic == m_MyCurrentSocketStatic)
                return true;

            if(m_aSocketStaticTypeMustBeConnected==null)
                return false;

            for (i = 0; i < m_aSocketStaticTypeMustBeConnected.Length; i++)
            {
                if (_myApplicationID == m_aSocketStaticTypeMustBeConnected[i])
                {
                    break;
                }
            }

            if (i == m_aSocketStaticTypeMustBeConnected.Length)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns a value from 0 up to but excluding _Max, for example 0 to 9 for 10, or 0 for 0.
        /// A negative _Max makes Random.Next throw; that is logged and _Max itself is returned.
        /// </summary>
        public int GetRandom(int _Max)
        {
            try
            {
                Random _Random = new Random();
                return _Random.Next(_Max);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                return _Max;
            }
        }

        /// <summary>
        /// Linear search for the first entry matching machine and static socket type; returns its
        /// index or -1. An index is only meaningful while the caller holds the list lock, which is
        /// why the lookups below call this inside their own lock; the nested lock on the same
        /// object does not block them.
        /// </summary>
        public int GetApplicationListId(uint MachineID, InfraSocketStaticType ApplicationID)
        {
            int i = 0;
            int _Id = 0;

            try
            {
                _Id = -1;
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].IdMachine == MachineID && r_CInfoApplicationList[i].IdSocketStatic == ApplicationID)
                        {
                            _Id = i;
                            break;
                        }
                    }
                }

                return _Id;
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                return -1;
            }
        }

        /// <summary>
        /// Same search keyed on the dynamic source socket id; returns the first matching index, or
        /// -1 when none matches or on an exception.
        /// </summary>
        internal int GetApplicationListId(int IdSocketDynamicSource)
        {
            int i, _Id;

            try
            {
                _Id = -1;
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].IdSocketDynamicSource == IdSocketDynamicSource)
                        {
                            _Id = i;
                            break;
                        }
                    }
                }
                return _Id;
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                _Id = -1;
            }
            return _Id;
        }

        /// <summary>
        /// Maps a dynamic socket id to its machine ID; 0 when the id is not in the list or on
        /// error.
        /// </summary>
        public uint GetMachineID(byte IdSocketDynamic)
        {
            try
            {
                lock (r_CInfoApplicationList)
                {
                    int i = GetApplicationListId(IdSocketDynamic);
                    if (i >= 0)
                        return r_CInfoApplicationList[i].IdMachine;
                    else
                        return 0;
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                return 0;
            }
        }

        /// <summary>
        /// Machine IDs and serial numbers are treated as the same number here. In the default
        /// unchecked context, a negative serial wraps, for example -1 becomes 4294967295.
        /// </summary>
        public uint GetMachineIDFromSerialNumber(int _SerialNumber)
        {
            uint _SerialNum = 0;
            try
            {
                _SerialNum = (uint)_SerialNumber;
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return _SerialNum;
        }

        /// <summary>
        /// The first entry with this user number wins; returns 0 when none matches.
        /// </summary>
        public uint GetMachineIDFromNumUser(byte _NumUser)
        {
            uint _MachineID = 0;
            int i;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].NumUser == _NumUser)
                        {
                            _MachineID = r_CInfoApplicationList[i].IdMachine;
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return _MachineID;
        }

        /// <summary>
        /// Compares the part of each entry's name before the first backslash with _MachineName,
        /// exactly and case-sensitively. Example: entry PC1\App matches PC1 but not pc1. Names that
        /// are blank after trimming are skipped, and the first match is returned. A null name
        /// throws, which is logged and ends the search with null.
        /// </summary>
        public IInfraInfoApplication GetInfoApplicationFromMachineName(string _MachineName)
        {
            IInfraInfoApplication _InfoApplication = null;
            int i;
            string _PostName;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].Name.Trim() != "")
                        {
                            _PostName = r_CInfoApplicationList[i].Name.Split('\\')[0];
                            if (_PostName == _MachineName)
                            {
                                _InfoApplication = r_CInfoApplicationList[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return _InfoApplication;
        }

        /// <summary>
        /// Collects every entry with this static socket type. Returns an empty list when none
        /// match, and on an exception the entries collected so far.
        /// </summary>
        public List<IInfraInfoApplication> GetInfoApplicationsSocketType(InfraSocketStaticType _applicationID)
        {
            List<IInfraInfoApplication> _ListInfoApplication = new List<IInfraInfoApplication>();
            int i;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].IdSocketStatic == _applicationID)
                            _ListInfoApplication.Add(r_CInfoApplicationList[i]);
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return _ListInfoApplication;
        }

        /// <summary>
        /// Identity mapping, the reverse of GetMachineIDFromSerialNumber.
        /// </summary>
        public uint GetSerialNumberFromMachineID(uint _MachineID)
        {
            return _MachineID;
        }

        /// <summary>
        /// The stored serial is text, and only the first entry with the user number is tried.
        /// TryParse yields 0 for text that is not an unsigned number: "123" gives 123, "12a" gives
        /// 0.
        /// </summary>
        public uint GetSerialNumberFromNumUser(byte _NumUser)
        {
            uint _SerialNumber = 0;
            int i;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].NumUser == _NumUser)
                        {
                            UInt32.TryParse(r_CInfoApplicationList[i].SerialNum, out _SerialNumber);
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return _SerialNumber;
        }

        /// <summary>
        /// Several applications can share a machine, so list order decides which entry's user
        /// number is returned; 0 when none match.
        /// </summary>
        public byte GetNumUserFromMachineID(uint _MachineID)
        {
            byte _NumUser = 0;
            int i;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].IdMachine == _MachineID)
                        {
                            _NumUser = r_CInfoApplicationList[i].NumUser;
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return _NumUser;
        }

        /// <summary>
        /// Compares the stored serial text with the decimal text of the number, so 42 matches "42"
        /// but not "042".
        /// </summary>
        public byte GetNumUserFromSerialNumber(int _SerialNumber)
        {
            byte _NumUser = 0;
            int i;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].SerialNum == _SerialNumber.ToString())
                        {
                            _NumUser = r_CInfoApplicationList[i].NumUser;
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return _NumUser;
        }

        /// <summary>
        /// Returns Unknown when the dynamic socket id is not in the list or on error.
        /// </summary>
        public InfraSocketStaticType GetSocketStatic(int IdSocketDynamic)
        {
            try
            {
                lock (r_CInfoApplicationList)
                {
                    int i = GetApplicationListId(IdSocketDynamic);
                    if (i >= 0)
                        return r_CInfoApplicationList[i].IdSocketStatic;
                    else
                        return InfraSocketStaticType.Unknown;
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                return InfraSocketStaticType.Unknown;
            }
        }
        /// <summary>
        /// The result starts as NOT_OK with a null value; a match fills the value with the entry's
        /// machine ID and static socket type.
        /// </summary>
        public ReturnCodeGeneric<IInfraMachineIDApplicationID> GetInfoSocket(int IdSocketDynamic)
        {
            ReturnCodeGeneric<IInfraMachineIDApplicationID> _ReturnCode = new ReturnCodeGeneric<IInfraMachineIDApplicationID>(ReturnCode.NOT_OK, null);
            try
            {
                lock (r_CInfoApplicationList)
                {
                    int i = GetApplicationListId(IdSocketDynamic);
                    if (i >= 0)
                    {
                        MachineIDApplicationID _SocketInfo = new MachineIDApplicationID();
                        _SocketInfo.MachineID = r_CInfoApplicationList[i].IdMachine;
                        _SocketInfo.ApplicationID = r_CInfoApplicationList[i].IdSocketStatic;

                        _ReturnCode.ReturnValue = _SocketInfo;
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                _ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            return _ReturnCode;
        }

        /// <summary>
        /// Returns null when no entry matches or on error; the returned entry is read by the caller
        /// after the list lock is released.
        /// </summary>
        public IInfraInfoApplication GetInfoApplication(uint IdMachine, InfraSocketStaticType IdSocketStatic)
        {
            try
            {
                lock (r_CInfoApplicationList)
                {
                    int i = GetApplicationListId(IdMachine, IdSocketStatic);
                    if (i >= 0)
                        return r_CInfoApplicationList[i];
                    else
                        return null;
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                return null;
            }
        }

        /// <summary>
        /// Same pattern as GetInfoSocket: the result starts as NOT_OK with a null value, and a
        /// match fills it with the entry's status and dynamic source id.
        /// </summary>
        public ReturnCodeGeneric<IInfraSocketDynamicConnectionStatus> GetSocketDynamic(uint IdMachine, InfraSocketStaticType IdSocketStatic)
        {
            ReturnCodeGeneric<IInfraSocketDynamicConnectionStatus> _ReturnCode = new ReturnCodeGeneric<IInfraSocketDynamicConnectionStatus>(ReturnCode.NOT_OK, null);

            try
            {
                lock (r_CInfoApplicationList)
                {
                    int i = GetApplicationListId(IdMachine, IdSocketStatic);
                    if (i >= 0)
                    {
                        IInfraInfoApplication _InfoApplication = r_CInfoApplicationList[i];
                        IInfraSocketDynamicConnectionStatus _SocketConnectionStatus = new SocketDynamicConnectionStatus();

                        _SocketConnectionStatus.ConnectionStatus = _InfoApplication.Status;
                        _SocketConnectionStatus.IdSocketDynamicSource = (int)_InfoApplication.IdSocketDynamicSource;

                        _ReturnCode.ReturnValue = _SocketConnectionStatus;
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                _ReturnCode.ReturnCode = ReturnCode.NOT_OK;
            }

            return _ReturnCode;
        }

        /// <summary>
        /// Returns Unknown both when the entry is absent and on error.
        /// </summary>
        public InfraStatus GetStatus(uint IdMachine, InfraSocketStaticType IdSocketStatic)
        {
            try
            {
                lock (r_CInfoApplicationList)
                {
                    int i = GetApplicationListId(IdMachine, IdSocketStatic);
                    if (i >= 0)
                        return r_CInfoApplicationList[i].Status;
                    else
                        return InfraStatus.Unknown;
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                return InfraStatus.Unknown;
            }
        }

        /// <summary>
        /// Removes, under the list lock, every entry that is not Ok and still has MustBeDelete set.
        /// It then raises ConnectionClosed for each removed entry outside the lock, with its
        /// machine, socket type, previous status and the entry itself. Entries in the Ok state are
        /// never removed here.
        /// </summary>
        public void DeleteUnusedSocket()
        {
            int i;
            uint _Id = 0;
            InfraSocketStaticType IdLostSocket = InfraSocketStaticType.Unknown;
            InfraStatus _OldState = InfraStatus.StandBy;
            List<IInfraInfoApplication> _UnusedSocketList = new List<IInfraInfoApplication>();
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (r_CInfoApplicationList[i].Status != InfraStatus.Ok && r_CInfoApplicationList[i].MustBeDelete == true)
                        {
                            _UnusedSocketList.Add(r_CInfoApplicationList[i]);
                            r_CInfoApplicationList.RemoveAt(i);
                            // RemoveAt shifts later entries down, so the index steps back to
                            // examine the entry that moved into this slot. Example: with removable
                            // entries at 2 and 3, removing 2 moves the old 3 into slot 2, which is
                            // checked next.
                            i--;
                        }
                    }
                }

                for (i = 0; i < _UnusedSocketList.Count; i++)
                {
                    _Id = _UnusedSocketList[i].IdMachine;
                    IdLostSocket = _UnusedSocketList[i].IdSocketStatic;
                    _OldState = _UnusedSocketList[i].Status;

                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "IdLostMachine - Send EventClose on socket " + _Id.ToString() + " - " + IdLostSocket.ToString());
                    eEvent_ConnectionClosed.RaiseEvent(this, InfraFactoryAVSP.Instance.CreateIInfraEventData("DeleteUnusedSocket", 0, _Id, IdLostSocket, _OldState, _UnusedSocketList[i]));
                }

            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Wraps received bytes as an incoming buffer, records its ticket and routes it by
        /// priority. An exception while building or queuing the buffer is logged and the data is
        /// dropped.
        /// </summary>
        private void m_IpdComm_OnData(IInfraComm sender, byte[] _Data)
        {
            try
            {
                DataBufferIn _dataBuffIn = new DataBufferIn(_Data, false);
                m_LastTicketReceive = _dataBuffIn.Ticket;
                AddDataInQueue(_dataBuffIn);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Buffers whose Famille is 16 go to the high-priority in queue and all others to the
        /// normal in queue, for both received and looped-back data.
        /// </summary>
        void AddDataInQueue(DataBufferIn _dataBufferIn)
        {
            try
            {
                if (_dataBufferIn.Famille == 16)
                    r_CDataBufferInQueueHighPriority.Enqueue(_dataBufferIn);
                else
                    r_CDataBufferInQueue.Enqueue(_dataBufferIn);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Re-raises the component's request with this instance as sender.
        /// </summary>
        void m_IpdComm_eNeedToStartLogicRouting(Infrastructure.InfraComm.IInfraComm _sender, string _requiredWorkgroup)
        {
            try
            {
                m_eNeedToStartLogicRouting.RaiseEvent(this,_requiredWorkgroup);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Any state other than OopenConnection is treated as a disconnect.
        /// </summary>
        void m_IpdComm_OnConnectionStateChanged(IInfraComm sender, InfraStateMachine _State)
        {
            try
            {
                if (_State == InfraStateMachine.OopenConnection)
                {
                    // On open, all four buffers are emptied, each under its own lock, before
                    // listeners hear of the change; nothing queued before the connection is sent
                    // or read afterwards.
                    m_IsConnected = true;
                    lock (r_CDataBufferOutQueue)
                    {
                        r_CDataBufferOutQueue.Clear();
                    }
                    lock (r_CDataBufferInQueue)
                    {
                        r_CDataBufferInQueue.Clear();
                    }
                    lock (r_CDataBufferInQueueHighPriority)
                    {
                        r_CDataBufferInQueueHighPriority.Clear();
                    }
                    lock (r_CDataBufferOutArray)
                    {
                        r_CDataBufferOutArray.Clear();
                    }
                    eEvent_IpdpConnectionChanged.RaiseEvent(this, null);
                }
                else
                {
                    // On disconnect, the event is raised first and the application list is cleared
                    // afterwards. The cleared entries do not pass through DeleteUnusedSocket, so
                    // no ConnectionClosed event is raised for them.
                    m_IsConnected = false;
                    eEvent_IpdpConnectionChanged.RaiseEvent(this, null);

                    lock (r_CInfoApplicationList)
                    {
                        r_CInfoApplicationList.Clear();
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Reconciles the application list with a fresh report from the component. SetMustBeDelete
        /// is called first, then each reported application either clears the flag on its existing
        /// entry or is added as a new entry. After the lock, new remote entries get
        /// ConnectionIsOpenned. DeleteUnusedSocket then drops the flagged entries that are not Ok
        /// and raises ConnectionClosed for them.
        /// </summary>
        void m_IpdComm_OnApplicationListChanged(IInfraComm sender, IInfraApplicationList _ApplicationList)
        {
            try
            {
                List<IInfraInfoApplication> _OpennedSocketList = new List<IInfraInfoApplication>();
                lock (r_CInfoApplicationList)
                {
                r_CInfoApplicationList.SetMustBeDelete();

                for (int i = 0; i < _ApplicationList.Count; i++)
                {
                    // When this instance's own socket type is RoutingLogic or later in enum order,
                    // reported RoutingDynamicCard applications are ignored. They are not added,
                    // and an existing one keeps its delete flag. Every other combination passes
                    // the filter.
                    if ((this.IntMySocketStaticType >= InfraSocketStaticType.RoutingLogic && _ApplicationList[i].SocketType == InfraSocketStaticType.RoutingDynamicCard) == false)
                    {
                        int _Id = GetApplicationListId(_ApplicationList[i].MachineIDLong, _ApplicationList[i].SocketType);
                        if (_Id < 0)
                        {
                            r_CInfoApplicationList.Add(new InfoApplication(_ApplicationList[i].MachineIDLong, _ApplicationList[i].SocketType));
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Managing Communication - Exec_OnGetApplicationsList - "
                                                                                                                + _ApplicationList[i].MachineIDLong.ToString()
                                                                                                                + " - " + _ApplicationList[i].SocketType);
                            // The lookup is repeated after Add to get the new entry's index.
                            _Id = GetApplicationListId(_ApplicationList[i].MachineIDLong, _ApplicationList[i].SocketType);

                            // This instance's own entry starts Ok, so DeleteUnusedSocket will not
                            // remove it while it stays Ok.
                            if (r_CInfoApplicationList[_Id].IdMachine == MyMachineID && r_CInfoApplicationList[_Id].IdSocketStatic == m_IntMySocketStaticType)
                            {//C'est l'état de ma machine
                                r_CInfoApplicationList[_Id].Status = InfraStatus.Ok;
                            }
                            else
                            {
                                r_CInfoApplicationList[_Id].Status = InfraStatus.ConnectionOpenned;
                                // A remote entry starts in the opened state with a deadline 10
                                // seconds ahead. DoVerifyConnection re-raises the opened event
                                // once that deadline has passed if the status is still opened.
                                r_CInfoApplicationList[_Id].TimeStampLastStep = DateTime.Now + TimeSpan.FromSeconds(10);
                                r_CInfoApplicationList[_Id].Counter++;
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "RemoteCom - Send Event_ConnectionIsOpenned on machine " + r_CInfoApplicationList[_Id].IdMachine.ToString() + " application " + r_CInfoApplicationList[_Id].IdSocketStatic.ToString());
                                _OpennedSocketList.Add(r_CInfoApplicationList[_Id]);
                            }
                        }
                        else
                        {
                            // This nested lock on the same object is re-entrant and does not
                            // block.
                            lock (r_CInfoApplicationList)
                            {
                                r_CInfoApplicationList[_Id].MustBeDelete = false;
                            }
                        }
                    }
                }
                }

                // Open events are raised outside the list lock, as in DeleteUnusedSocket.
                for (int i = 0; i < _OpennedSocketList.Count; i++)
                    eEvent_ConnectionIsOpenned.RaiseEvent(this, InfraFactoryAVSP.Instance.CreateIInfraEventData("m_IpdComm_OnApplicationListChanged", 0, _OpennedSocketList[i].IdMachine, _OpennedSocketList[i].IdSocketStatic));

                DeleteUnusedSocket();

            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Every 5 seconds, collects the entries still in the opened state whose deadline has
        /// passed and raises ConnectionIsOpenned for each outside the list lock. Neither status nor
        /// deadline is changed here, so such an entry is announced again on every pass until
        /// something else moves it out of the opened state. Example: an entry added at t=0 has its
        /// deadline at t=10 s and is announced on each pass after that. Ends when the thread is
        /// aborted; other exceptions are logged and the loop continues.
        /// </summary>
        public void DoVerifyConnection()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        Thread.Sleep(5000);

                        List<IInfraInfoApplication> _OpennedSocketList = new List<IInfraInfoApplication>();
                        lock (r_CInfoApplicationList)
                        for (int j = 0; j < r_CInfoApplicationList.Count; j++)
                        {
                            if (r_CInfoApplicationList[j].Status == InfraStatus.ConnectionOpenned && (r_CInfoApplicationList[j].TimeStampLastStep < DateTime.Now))
                            {
                                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "RemoteCom - Send Event_ConnectionIsOpenned on machine " + r_CInfoApplicationList[j].IdMachine.ToString() + " application " + r_CInfoApplicationList[j].IdSocketStatic.ToString());
                                _OpennedSocketList.Add(r_CInfoApplicationList[j]);
                            }
                        }
                        // Open events are raised outside the list lock, as in DeleteUnusedSocket.
                        for (int j = 0; j < _OpennedSocketList.Count; j++)
                            eEvent_ConnectionIsOpenned.RaiseEvent(this, InfraFactoryAVSP.Instance.CreateIInfraEventData("DoVerifyConnection", 0, _OpennedSocketList[j].IdMachine, _OpennedSocketList[j].IdSocketStatic));
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception err)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }
    }
}
