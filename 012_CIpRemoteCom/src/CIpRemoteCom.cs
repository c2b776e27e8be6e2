/*
 * Bridges the application's buffered message queues to an IpdComm2 link and tracks which remote
 * applications are reachable. Items enqueued into r_CDataBufferOutQueue or r_CDataBufferOutArray
 * raise EventEnqueue, which sets a ManualResetEvent that wakes a dedicated worker thread; that
 * thread sends, broadcasts or loops each item back into r_CDataBufferInQueue and may record it in
 * static debug histories. Incoming IpdComm2 data lands in r_CDataBufferInQueue, connection-state
 * changes flush the queues or the application list, and application-list updates reconcile
 * r_CInfoApplicationList by mark-and-sweep, raising opened and closed events. A third thread
 * re-raises the opened event for entries left Opened past their deadline, and the IpdComm2 object
 * is only created 15 seconds after construction, so sends and machine lookups see no link until
 * then. Dispose must be called to detach handlers, stop the three worker threads and release
 * IpdComm2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Configuration;
using System.Net.Sockets;
using System.Runtime.Remoting;
using Log ;
using MonitoringManager ;
using System.Diagnostics;
using System.Collections.Specialized;
using System.Net.NetworkInformation;
using System.Drawing;

using IpdDataObject ;
using static RenlaNix.CUtilities;
using IpdComm2 ;



namespace CIpRemoteCom
{
    /// <summary>
    /// Registered with MonitorManager as an IMonitorable, it offers debug-level commands through
    /// ExecuteCommand and the recorded send history through GetData.
    /// </summary>
    [Serializable]
    public class CIpRemoteCom : IMonitorable
    {
        #region Constantes
        public const int MAX_SIZE_AVSP_MESSAGE = 252 ;   // No more than  MAX_SIZE_AVSP_MESSAGE Bytes.

        // Client only
        private const int PeriodConnectRequestDown = 5;     // see CAVSPMESSAGE::PERIOD_CONNECTREQUEST
        private const int PeriodConnectRequestUp = 15;      // see CAVSPMESSAGE::PERIOD_CONNECTREQUEST

        private const int PeriodConnectRequestAfterConnectRequestDown = 30;     // see CAVSPMESSAGE::PERIOD_CONNECTREQUEST_AFTERCONNECTREQUEST
        private const int PeriodConnectRequestAfterConnectRequestUp = 60;      // see CAVSPMESSAGE::PERIOD_CONNECTREQUEST_AFTERCONNECTREQUEST
 
        public const int SocketNotDefined = -1;
        #endregion

        #region Event
        /// <summary>
        /// Raised from two threads: the IpdComm2 callback that adds a remote entry, and
        /// DoVerifyConnection, which re-raises it on every poll while the entry stays Opened past
        /// TimeStampLastStep.
        /// </summary>
        public EventHandler Event_ConnectionIsOpenned;     // CEventData(id machine,id application)
        /// <summary>
        /// Raised by DeleteUnusedSocket after the entry has already left r_CInfoApplicationList, so
        /// handlers must take the removed object from the event data rather than from the lookup
        /// methods.
        /// </summary>
        public EventHandler Event_ConnectionClosed;        // CEventData(id machine,id application,status,objApplication)
        /// <summary>
        /// Raised with null arguments on every IpdComm2 state change; read IsConnected to know
        /// which way it went. On reconnection the buffers are already cleared when it fires; on
        /// loss the application list is cleared only after it returns.
        /// </summary>
        public EventHandler Event_AVSPConnectionChanged;
        /// <summary>
        /// Raised on the IpdComm2 callback thread after the same bytes have been queued in
        /// r_CDataBufferInQueue, so both a handler and a queue consumer see each message.
        /// </summary>
        public EventHandler Event_DataReceived; // CEventData(Data)
        #endregion

        #region Debug message (Avsp)

        /// <summary>
        /// Maps the first payload byte to a family name plus a table from command byte to command
        /// name; it may be null, in which case the debug recorder falls back to numeric strings for
        /// both.
        /// </summary>
        private static Dictionary<byte, KeyValuePair<string, Dictionary<byte, string>>> m_AvspDebugMessageFamillies;
        
        /// <summary>
        /// Per-family history keyed by family name; each row is {time, machine ID low 15 bits,
        /// application ID, command}. Static, so every instance writes into the same histories.
        /// </summary>
        private static Dictionary<string, List<string[]>> m_AvspDebugMessage = new Dictionary<string, List<string[]>>();
        /// <summary>
        /// Combined history of all families; each row carries the family name before the command.
        /// </summary>
        private static List<string[]> m_AvspDebugMessageAllFamilly = new List<string[]>();
        /// <summary>
        /// An item is recorded only when this level is less than or equal to its DebugLevel; with
        /// the default 99 only items whose DebugLevel is at least 99 are kept, and ExecuteCommand
        /// can lower it to 0, 1 or 2.
        /// </summary>
        private static int m_AvspDebugLevel = 99;

        /// <summary>
        /// Enforced by dropping one oldest row per insert: adding the 101st row to a family removes
        /// its first, so a lowered cap shrinks an existing list by at most one row per new item.
        /// </summary>
        private static int m_AvspDebugMaxMsg= 100;
        /// <summary>
        /// Same one-row-per-insert trimming as the per-family cap, applied to the combined history.
        /// </summary>
        private static int m_AvspDebugMaxMsgAllFamilly = 1000;

        public static Dictionary<string, List<string[]>> AvspDebugMessage
        {
            get { return CIpRemoteCom.m_AvspDebugMessage; }
            set { CIpRemoteCom.m_AvspDebugMessage = value; }
        }

        public static List<string[]> AvspDebugMessageAllFamilly
        {
            get { return CIpRemoteCom.m_AvspDebugMessageAllFamilly; }
            set { CIpRemoteCom.m_AvspDebugMessageAllFamilly = value; }
        }

        public static Dictionary<byte, KeyValuePair<string, Dictionary<byte, string>>> AvspDebugMessageFamillies
        {
            get { return CIpRemoteCom.m_AvspDebugMessageFamillies; }
            set { CIpRemoteCom.m_AvspDebugMessageFamillies = value; }
        }

        public static int AvspDebugLevel
        {
            get { return CIpRemoteCom.m_AvspDebugLevel; }
            set { CIpRemoteCom.m_AvspDebugLevel = value; }
        }
        public static int AvspDebugMaxMsg
        {
            get { return CIpRemoteCom.m_AvspDebugMaxMsg; }
            set { CIpRemoteCom.m_AvspDebugMaxMsg = value; }
        }
        public static int AvspDebugMaxMsgAllFamilly
        {
            get { return CIpRemoteCom.m_AvspDebugMaxMsgAllFamilly; }
            set { CIpRemoteCom.m_AvspDebugMaxMsgAllFamilly = value; }
        }
        #endregion

        #region Public fields

        // List les applications
        // Attention il ne fait pas de SetLock sur la liste. Faire un lock avant le get (manuelement).
        // C'est la seule liste qui n'est pas thread safe.
        // C'est la liste obligatoire pour la créatin des threads de communication.
        public CInfoApplicationList r_CInfoApplicationList;  

        /// <summary>
        /// Filled by m_IpdComm_OnData and by the workers' loop-back of items addressed to machine
        /// 0, application 0; cleared on every reconnection.
        /// </summary>
        public CDataBufferInQueue r_CDataBufferInQueue;
        /// <summary>
        /// Items sent one at a time by DoWorkDequeueBufferOutQueue; each enqueue wakes that thread
        /// through EventEnqueue.
        /// </summary>
        public CDataBufferOutQueue r_CDataBufferOutQueue;

        /// <summary>
        /// Items taken in batches by DoWorkDequeueBufferOutArray, whose loop pauses for 3 s after
        /// 41 passes.
        /// </summary>
        public CDataBufferOutArray r_CDataBufferOutArray;
        public Queue r_EventQueue;  
        #endregion

        #region private fields
        private Thread m_ThreadDequeueBufferOutQueue = null;
        private Thread m_ThreadDequeueBufferOutArray = null;
        private Thread m_ThreadVerifyConnection = null;

        /// <summary>
        /// Set by the enqueue handlers and reset by the matching worker once its buffer is empty;
        /// the worker waits on it with a 5 s timeout, so it still polls when no signal comes.
        /// </summary>
        private ManualResetEvent m_ManualResetEventDequeueBufferOutQueue;
        private ManualResetEvent m_ManualResetEventDequeueBufferOutArray;

        /// <summary>
        /// Socket type fixed at construction and used to recognise this application's own entry in
        /// the application list.
        /// </summary>
        private int m_IntMySocketStaticType;
        /// <summary>
        /// Socket type handed to IpdComm2 and used by the self test in
        /// DoIHaveToConnectToThisSocket; it starts equal to m_IntMySocketStaticType and nothing
        /// here changes it later.
        /// </summary>
        private byte m_MyCurrentSocketStatic;

        /// <summary>
        /// Socket types this application should connect to; may be null, in which case only its own
        /// socket qualifies.
        /// </summary>
        private int[] m_aSocketStaticTypeMustBeConnected;


        private byte m_CounterTimerManageCommunication = 0;

        /// <summary>
        /// Null for the first 15 seconds after construction, and for good if InitIpdComm fails; its
        /// users either test it or run inside a catch.
        /// </summary>
        private IpdComm2.IpdComm2 m_IpdComm;
        /// <summary>
        /// Starts at MinValue, so the first empty wait in DoWorkDequeueBufferOutArray is always
        /// more than 10 s past it and resets the throttle counter.
        /// </summary>
        private DateTime m_LastResetSendCmd = DateTime.MinValue;
        #endregion

        #region Public properties

        int m_Delay ;
        public int Delay
        {
            get { return m_Delay ; }
        }

        /// <summary>
        /// True only between an ECONNECTED_READY report from IpdComm2 and the next report of any
        /// other state; false until the first report.
        /// </summary>
        public bool IsConnected
        {
            get { return m_IsConnected; }
        }
        public bool ModeStandAlone
        {
            get { return false;}
        }
        /// <summary>
        /// Identifiant unique de la machine courante (format long)
        /// </summary>
        public UInt32 MyMachineID
        {
            // 0 until InitIpdComm has created the IpdComm2 object, about 15 s after construction,
            // or if that creation failed.
            get { return m_IpdComm != null ? m_IpdComm.MachineIDLong : 0; }
        }
        /// <summary>
        /// Groupe de travail de la machine courante
        /// </summary>
        public string Workgroup
        {
            // "Unknown" during the same window in which MyMachineID reads 0.
            get { return m_IpdComm != null ? m_IpdComm.Workgroup : "Unknown"; }
        }
        /// <summary>
        /// Type de Socket Statique de l'application courante (toujours en lecture seule)
        /// </summary>
        public int IntMySocketStaticType
        {
            get { return this.m_IntMySocketStaticType; }
        }
        /// <summary>
        /// Type de Socket Statique (peut etre différent de IntMySocketStaticType)
        /// </summary>
        public byte MyCurrentSocketStatic
        {
            get { return this.m_MyCurrentSocketStatic; }
        }
        /// <summary>
        /// Thread de gestion des sorties - Queue
        /// </summary>
        public System.Threading.ThreadState ThreadDequeueBufferOutStatusQueue
        {
            get { return m_ThreadDequeueBufferOutArray.ThreadState; }
        }
        /// <summary>
        /// Thread de gestion des sorties - Queue
        /// </summary>
        public bool ThreadDequeueBufferOutAliveQueue
        {
            get { return m_ThreadDequeueBufferOutArray.IsAlive; }
        }
        /// <summary>
        /// Thread de gestion des sorties - Array
        /// </summary>
        public System.Threading.ThreadState ThreadDequeueBufferOutStatusArray
        {
            get { return m_ThreadDequeueBufferOutQueue.ThreadState; }
        }
        /// <summary>
        /// Thread de gestion des sorties - Array
        /// </summary>
        public bool ThreadDequeueBufferOutAliveArray
        {
            get { return m_ThreadDequeueBufferOutQueue.IsAlive; }
        }

        public byte CounterTimerVerifyMachine
        {
            get { return 1; }
        }
        public byte CounterTimerManageCommunication
        {
            get { return this.m_CounterTimerManageCommunication; }
        }

        /// <summary>
        /// Ticket of the most recently received message, written on the IpdComm2 callback thread.
        /// </summary>
        public UInt32 LastTicketReceive
        {
            get { return this.m_LastTicketReceive; }
        }

        public int PingTime
        {
            get { return this.m_PingTime; }
        }

        public int PingTimeMax
        {
            get { return this.m_PingTimeMax; }
        }
        #endregion

        #region Public Method

        // Constructeur
        //
        // StandAlone : si client seul sans serveur
        // MySocketStaticType : Type de socket de cette application
        //      Si client : enum CIpRemoteCom, CIpRemoteCom::ClientType
        //      Si server : enum CIpRemoteCom, CIpRemoteCom::ServerType
        //
        // ...aSocketStaticTypeMustBeConnected : liste des socket dont la connexion sur cette machine est requise.
        //      Si la valeur SocketNotDefined état passée à l'intéreur faire :
        //          Socket client : enum CConfigMachine, CClientConfigMachine::ClientClientType
        //          Socket server : enum CConfigMachine, CClientConfigMachine::ClientServerType 
        //          Socket station LLC :  enum CIpRemoteCom, CIpRemoteCom::TrainBlockageType,

        public CIpRemoteCom(bool StandAlone, byte MySocketStaticType, params int[] aSocketStaticTypeMustBeConnected)
        {
            // Log category passed to every log call of this instance.
            m_LogType = 6;
            m_RestartingRunning = false; 

            try
            {
                NameValueCollection SettingsAvsp = (NameValueCollection)ConfigurationSettings.GetConfig("AVSP");
                m_Delay = Convert.ToInt32(SettingsAvsp["Delay"]) ;
            }
            catch
            {
                m_Delay = 250;
            }
            if (m_Delay < 250)
            {
                m_Delay = 250;
            }
            m_Delay = 2000;

            m_IntMySocketStaticType = MySocketStaticType;
            m_MyCurrentSocketStatic = MySocketStaticType;
            // The array is kept by reference, not copied, so later changes to it by the caller are
            // seen by DoIHaveToConnectToThisSocket.
            m_aSocketStaticTypeMustBeConnected = aSocketStaticTypeMustBeConnected;


            // Every buffer exists before any thread starts, so the workers and the IpdComm2
            // callbacks never find them null.
            r_CInfoApplicationList = new CInfoApplicationList();

            r_CDataBufferInQueue = new CDataBufferInQueue();
            r_CDataBufferOutQueue = new CDataBufferOutQueue();
            r_CDataBufferOutArray = new CDataBufferOutArray();
            r_EventQueue = new Queue();

            // Both events start unsignalled, so each worker's first WaitOne lasts up to 5 s unless
            // something is enqueued.
            m_ManualResetEventDequeueBufferOutQueue = new ManualResetEvent(false);
            m_ManualResetEventDequeueBufferOutArray = new ManualResetEvent(false);
            m_PingEvent = new ManualResetEvent(false);

            // Subscribing before the workers start means an enqueue from the very first moment
            // sets the matching event.
            this.r_CDataBufferOutQueue.EventEnqueue += new EventHandler(this.OnrCDataBufferOutQueueEnqueue);
            this.r_CDataBufferOutArray.EventEnqueue += new EventHandler(this.OnrCDataBufferOutArrayEnqueue);

            (new Thread(new ThreadStart(InitIpdComm), 10240)).Start();

            // InitIpdComm runs on its own unnamed thread, so the constructor returns at once; the
            // workers start now and, until m_IpdComm exists, log an error for each item instead of
            // sending it. The 10240 argument is each thread's maximum stack size in bytes.
            m_ThreadDequeueBufferOutQueue = new Thread(new ThreadStart(DoWorkDequeueBufferOutQueue), 10240);
            m_ThreadDequeueBufferOutQueue.Name = "IpRemoteCom - Dequeue Out Command Queue";
            m_ThreadDequeueBufferOutQueue.Start();

            m_ThreadDequeueBufferOutArray = new Thread(new ThreadStart(DoWorkDequeueBufferOutArray), 10240);
            m_ThreadDequeueBufferOutArray.Name = "IpRemoteCom - Dequeue Out Command Array";
            m_ThreadDequeueBufferOutArray.Start();

            // Polls the application list every 5 s; see DoVerifyConnection.
            m_ThreadVerifyConnection = new Thread(new ThreadStart(DoVerifyConnection), 10240);
            m_ThreadVerifyConnection.Name = "IpRemoteCom - Verify Connection";
            m_ThreadVerifyConnection.Start();

            this.m_CounterTimerManageCommunication = 0;

            // Registered last, after every field read by GetData and ExecuteCommand has been set.
            MonitorManager.Instance.RegisterMe((IMonitorable)this);
        }

        /// <summary>
        /// Init IpdComm
        /// </summary>
        public void InitIpdComm()
        {
            try
            {
                // The delay runs before IpdComm2 is built; until then m_IpdComm is null and
                // MyMachineID reads 0.
                Thread.Sleep(15000);
                
                // Built from m_MyCurrentSocketStatic, converted from byte through int to the
                // SocketStaticType enum.
                this.m_IpdComm = new IpdComm2.IpdComm2((SocketStaticType)(int)this.MyCurrentSocketStatic);

                // Handlers are attached only after the IpdComm2 constructor returns, so nothing it
                // raises during construction reaches this class.
                this.m_IpdComm.OnApplicationListChanged += new IpdComm2.IpdComm2.OnApplicationListChangedHander(
                    this.m_IpdComm_OnApplicationListChanged);
                this.m_IpdComm.OnConnectionStateChanged += new IpdComm2.IpdComm2.OnConnectionStateChangedHander(
                    this.m_IpdComm_OnConnectionStateChanged);
                this.m_IpdComm.OnData += new IpdComm2.IpdComm2.OnDataHander(this.m_IpdComm_OnData);
            }
            catch (Exception exception)
            {
                // After a failure m_IpdComm stays null: items are logged as errors instead of
                // sent, and no data, connection or application-list callbacks arrive.
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Fonction à appeler avant de fermer le programme pour fermer toutes les ressources du IPRClient
        /// </summary>
        public void Dispose()
        {
            try
            {

                // Detaching first keeps new enqueue signals and IpdComm2 callbacks away from the
                // objects about to be cleared. Removing with a fresh delegate works because
                // delegates compare equal by target and method; if m_IpdComm is still null the
                // exception ends this block and the empty catch lets shutdown continue.
                try
                {
                    r_CDataBufferOutQueue.EventEnqueue -= new EventHandler(this.OnrCDataBufferOutQueueEnqueue);
                    r_CDataBufferOutArray.EventEnqueue -= new EventHandler(this.OnrCDataBufferOutArrayEnqueue);

                    m_IpdComm.OnApplicationListChanged -= new IpdComm2.IpdComm2.OnApplicationListChangedHander(
                        this.m_IpdComm_OnApplicationListChanged);
                    m_IpdComm.OnConnectionStateChanged -= new IpdComm2.IpdComm2.OnConnectionStateChangedHander(
                        this.m_IpdComm_OnConnectionStateChanged);
                    m_IpdComm.OnData -= new IpdComm2.IpdComm2.OnDataHander(this.m_IpdComm_OnData);
                }
                catch
                {
                }

                // Close Thread du Client
                MonitorManager.Instance.SendMessage(this, "Stop Thread");

                // Nulling each field after stopping its thread makes a repeated call skip that
                // thread.
                if (m_ThreadVerifyConnection != null)
                {
                    CUtil.StopThread(m_ThreadVerifyConnection);
                    m_ThreadVerifyConnection = null;
                }
                if (m_ThreadDequeueBufferOutQueue != null)
                {
                    CUtil.StopThread(m_ThreadDequeueBufferOutQueue);
                    m_ThreadDequeueBufferOutQueue = null;
                }
                if (m_ThreadDequeueBufferOutArray != null)
                {
                    CUtil.StopThread(m_ThreadDequeueBufferOutArray);
                    m_ThreadDequeueBufferOutArray = null;
                }

                // Cleared after the worker threads have been passed to CUtil.StopThread.
                MonitorManager.Instance.SendMessage(this, "Clear List ");
                this.r_CInfoApplicationList.Clear();
                this.r_CDataBufferInQueue.Clear();
                this.r_CDataBufferOutQueue.Clear();

                MonitorManager.Instance.UnRegisterMe((IMonitorable)this);
            }
            finally
            {
                // In the finally block so IpdComm2 is disposed even when stopping threads or
                // clearing lists throws; the null test covers an InitIpdComm that never finished.
                if (m_IpdComm != null)
                {
                    m_IpdComm.Dispose();
                }
                MonitorManager.Instance.SendMessage(this, "Close IpdComm ");
            }
        }
        #endregion

        #region IpdComm event
        /// <summary>
        /// Runs on the IpdComm2 callback thread; if wrapping the bytes throws, the message is
        /// logged and not queued.
        /// </summary>
        void m_IpdComm_OnData(byte[] _Data)
        {
            try
            {
                // The flag is false here and true for the items the workers loop back, which lets
                // consumers of the incoming queue tell the two apart.
                CDataBufferIn returnValue = new CDataBufferIn(_Data, false);
                // Updated before the event fires, so handlers reading LastTicketReceive see this
                // message's ticket.
                m_LastTicketReceive = returnValue.Ticket;
                r_CDataBufferInQueue.Enqueue(returnValue);
                if (Event_DataReceived != null)
                {
                    Event_DataReceived(this, new RenlaNix.CEventData(0, _Data));
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        void m_IpdComm_OnConnectionStateChanged(IpdComm2.IpdComm2.StateMachine _State)
        {
            try
            {
                // Only ECONNECTED_READY counts as connected; every other state, intermediate ones
                // included, is treated as a loss.
                if (_State == IpdComm2.IpdComm2.StateMachine.ECONNECTED_READY)
                {
                    m_IsConnected = true;
                    // Nettoye les queue pour qu'elles soit vide à la reconnexion
                    lock (r_CDataBufferOutQueue)
                    {
                        // Each clear takes the buffer's own lock, the same object the workers lock
                        // around TrimToSize.
                        r_CDataBufferOutQueue.Clear();
                    }
                    lock (r_CDataBufferInQueue)
                    {
                        r_CDataBufferInQueue.Clear();
                    }
                    lock (r_CDataBufferOutArray)
                    {
                        r_CDataBufferOutArray.Clear();
                    }

                    // Fired after the flush, so handlers that enqueue straight away do not have
                    // their items wiped.
                    if (Event_AVSPConnectionChanged != null)
                    {
                        Event_AVSPConnectionChanged(this, null);
                    }
                }
                else
                {
                    m_IsConnected = false;

                    // Here the event fires before the list is cleared, so handlers still see the
                    // old entries; the cleared entries get no Event_ConnectionClosed, because the
                    // clear bypasses DeleteUnusedSocket.
                    if (Event_AVSPConnectionChanged != null)
                    {
                        Event_AVSPConnectionChanged(this, null);
                    }

                    lock (r_CInfoApplicationList)
                    {
                        r_CInfoApplicationList.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Treats its argument as the complete current application list: any entry it does not
        /// report is swept by DeleteUnusedSocket.
        /// </summary>
        void m_IpdComm_OnApplicationListChanged(RoutingProtocol.ApplicationList _ApplicationList)
        {
            try
            {
                // Mark-and-sweep: entries are flagged here, entries still reported get
                // MustBeDelete = false below, and DeleteUnusedSocket removes whatever stays
                // flagged.
                r_CInfoApplicationList.SetMustBeDelete();
                {
                    for (int i = 0; i < _ApplicationList.Count; i++)
                    {
                        // Key is machine ID plus socket type, with the reported SocketType
                        // narrowed to a byte to match IdSocketStatic.
                        int indexInList = GetApplicationListId(_ApplicationList[i].MachineIDLong, (byte)_ApplicationList[i].SocketType);
                        if (indexInList < 0)
                        {
                            // New entries are appended; the log and monitor lines that follow
                            // record each arrival.
                            r_CInfoApplicationList.Add(new CInfoApplication(_ApplicationList[i].MachineIDLong, (byte)(SocketStaticType)_ApplicationList[i].SocketType));
                            Log.CLog.Log.AddLog(this.m_LogType, "Managing Communication - Exec_OnGetApplicationsList - " +
                                _ApplicationList[i].MachineIDLong.ToString() + " - " + _ApplicationList[i].SocketType.ToString());
                            MonitorManager.Instance.SendMessage(this, "GetApplicationsList - New Machine ID = " +
                                _ApplicationList[i].MachineIDLong.ToString() + " - " + _ApplicationList[i].SocketType.ToString());

                            // The re-lookup gives the new entry's index. The entry whose machine
                            // ID is this machine and whose socket type is the constructor's
                            // becomes Loop, which DeleteUnusedSocket never removes and
                            // DoVerifyConnection never re-announces; any other becomes Opened with
                            // a deadline 10 s ahead and its Counter raised by one.
                            indexInList = GetApplicationListId(_ApplicationList[i].MachineIDLong, (byte)_ApplicationList[i].SocketType);

                            // Si c'est un socket statique de client
                            // on s'envois
                            if (((CInfoApplication)r_CInfoApplicationList[indexInList]).IdMachine == MyMachineID &&
                                ((CInfoApplication)r_CInfoApplicationList[indexInList]).IdSocketStatic == this.m_IntMySocketStaticType)
                            {
                                // Init pour pas renvoyé d'event de reconnection entre avsp et cet appli
                                ((CInfoApplication)r_CInfoApplicationList[indexInList]).IntStatus = CInfoApplication.Status.Loop;
                            }
                            else
                            {
                                ((CInfoApplication)r_CInfoApplicationList[indexInList]).IntStatus = CInfoApplication.Status.Opened;
                                ((CInfoApplication)r_CInfoApplicationList[indexInList]).TimeStampLastStep = DateTime.Now + TimeSpan.FromSeconds(10);
                                ((CInfoApplication)r_CInfoApplicationList[indexInList]).Counter += 1;

                                // Announced at once; if still Opened after the 10 s deadline it is
                                // announced again on each 5 s poll of DoVerifyConnection. Example:
                                // added at 12:00:00, the next announcement comes on the first poll
                                // after 12:00:10, roughly between 12:00:10 and 12:00:15.
                                if (Event_ConnectionIsOpenned != null)
                                {
                                    Log.CLog.Log.AddLog(this.m_LogType, "CIpRemoteCom - Send Event_ConnectionIsOpenned on machine " +
                                        ((CInfoApplication)r_CInfoApplicationList[indexInList]).IdMachine + " application " + ((CInfoApplication)r_CInfoApplicationList[indexInList]).IdSocketStatic);
                                    MonitorManager.Instance.SendMessage(this, "Send Event_ConnectionIsOpenned on machine " + ((CInfoApplication)r_CInfoApplicationList[indexInList]).IdMachine +
                                        " application " + ((CInfoApplication)r_CInfoApplicationList[indexInList]).IdSocketStatic);

                                    Event_ConnectionIsOpenned(this, new RenlaNix.CEventData
                                        (0, ((CInfoApplication)r_CInfoApplicationList[indexInList]).IdMachine,
                                        ((CInfoApplication)r_CInfoApplicationList[indexInList]).IdSocketStatic));
                                }
                            }
                        }
                        // Déja existante
                        else
                        {
                            // Known entry: clearing MustBeDelete spares it from the sweep; its
                            // status, deadline and Counter are left as they were.
                            lock (r_CInfoApplicationList)
                            {
                                ((CInfoApplication)r_CInfoApplicationList[indexInList]).MustBeDelete = false;
                            }
                        }
                    }
                }
                // The sweep runs once, after every reported entry is handled; an exception earlier
                // in the loop skips it, leaving flagged entries in place until the next update.
                DeleteUnusedSocket();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }
 
        #endregion

        #region IpdComm Method
        /// <summary>
        /// Runs on the enqueuing thread and only signals, so the caller never waits for the send
        /// itself.
        /// </summary>
        private void OnrCDataBufferOutQueueEnqueue(object sender, EventArgs e)
        {
            try
            {
                m_ManualResetEventDequeueBufferOutQueue.Set();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        private void OnrCDataBufferOutArrayEnqueue(object sender, EventArgs e)
        {
            try
            {
                m_ManualResetEventDequeueBufferOutArray.Set();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Thread de traitement d'envoi
        /// </summary>
        private void DoWorkDequeueBufferOutQueue()
        {
            try
            {
                // Une boucle dans laquel on va faire le suivi de l'envoi des demandes 
                while (true)
                {
                    try
                    {
                        // On an empty queue the buffer is trimmed under its lock, then the thread
                        // waits until an enqueue sets the event or 5 s pass; the timeout keeps the
                        // loop polling even without a signal.
                        if (r_CDataBufferOutQueue.Count == 0)
                        {
                            lock (r_CDataBufferOutQueue)
                            {
                                r_CDataBufferOutQueue.TrimToSize();
                            }
                            m_ManualResetEventDequeueBufferOutQueue.WaitOne(5000, true);
                        }

                        // Drains every queued item in one go, in enqueue order, before going back
                        // to wait.
                        while (r_CDataBufferOutQueue.Count != 0)
                        {
                            // Récupérer les données à envoyer
                            CDataBufferOut returnValue = (CDataBufferOut)r_CDataBufferOutQueue.Dequeue();

                            // Il s'agit d'un message pour la réception d'une nouvelle application
                            // On le met donc dans le sens réception avec l'aplication 0/0/0 pour info
                            // qu'il s'agit d'une nouvelle socket.
                            if (returnValue.MachineID == 0 && returnValue.ApplicationID == 0)
                            {
                                // MachineID 0 with ApplicationID 0 is never sent: the bytes are
                                // wrapped as a loop-back item with the flag true and placed in the
                                // incoming queue.
                                r_CDataBufferInQueue.Enqueue(new CDataBufferIn(returnValue.aByteData, true));
                            }
                            else
                            {
                                // Sinon envoi
                                if (m_IpdComm != null)
                                {
                                    if (returnValue.aByteData != null)
                                    {
                                        // A broadcast ignores MachineID and ApplicationID; a
                                        // directed send casts ApplicationID to SocketStaticType
                                        // and passes ProtocolCommandType through.
                                        if (returnValue.IsBroadcast)
                                        {
                                            m_IpdComm.BroadcastData(returnValue.aByteData);
                                        }
                                        else
                                        {
                                            m_IpdComm.SendData(returnValue.MachineID, (SocketStaticType)returnValue.ApplicationID, returnValue.ProtocolCommandType, returnValue.aByteData);
                                        }
                                    }
                                    else
                                    {
                                        // A null payload produces only a monitor message; nothing
                                        // is sent and the item is not kept.
                                        MonitorManager.Instance.SendMessage(this,
                                            "Error to Send to " + returnValue.MachineID + " - " + returnValue.ApplicationID);
                                    }
                                }
                                else
                                {
                                    // Items dequeued before InitIpdComm has finished land here:
                                    // logged as errors, not sent and not retried.
                                    Log.CLog.Log.AddError(this.m_LogType,
                                        "DoWorkDequeueBufferOut() - Library IPRClient - IPRClient is null");
                                }
                            }

                            // Avsp debug message
                            if (AvspDebugLevel <= returnValue.DebugLevel  )
                            {

                                // Debug recording happens after the send, only when AvspDebugLevel
                                // <= DebugLevel. Example: with AvspDebugLevel 1, items of
                                // DebugLevel 1 or 2 are recorded and DebugLevel 0 is not.
                                string strFamilly;
                                string strCommand;
                                byte bCommand;

                                // Byte 0 selects the family; the command is byte 5 for payloads of
                                // 6 bytes or more, else byte 1. Example: a 4-byte payload {a, b,
                                // c, d} gives family a and command b. A payload shorter than 2
                                // bytes throws here and the catch below logs it.
                                if (returnValue.aByteData.Length >= 6)
                                {
                                    bCommand = returnValue.aByteData[5];
                                }
                                else
                                {
                                    bCommand = returnValue.aByteData[1];
                                }

                                KeyValuePair<string, Dictionary<byte, string>> multi;

                                // A null family table or an unknown family byte gives numeric
                                // strings for both; a known family with an unknown command keeps
                                // the family name but a numeric command.
                                if (AvspDebugMessageFamillies != null && AvspDebugMessageFamillies.TryGetValue(returnValue.aByteData[0], out multi) == true)
                                {
                                    strFamilly = multi.Key;

                                    if (!multi.Value.TryGetValue(bCommand, out strCommand))
                                    {
                                        strCommand = bCommand.ToString();
                                    }

                                }
                                else
                                {
                                    strFamilly = returnValue.aByteData[0].ToString();
                                    strCommand = bCommand.ToString();
                                }


                                // Pour le debug
                                List<string[]> aFamilly = null;

                                // MachineID & 0x7fff keeps the low 15 bits, so 0x18005 is shown as
                                // 5.
                                string[] familly = new string[5] { DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss:ffff"), (returnValue.MachineID&0x7fff).ToString(), returnValue.ApplicationID.ToString(), strFamilly, strCommand }; ;

                                aFamilly = CIpRemoteCom.AvspDebugMessageAllFamilly;
                                // The combined history is locked on its own list; after each add
                                // at most one oldest row is dropped, so a list already at 1000
                                // rows stays at 1000.
                                lock (aFamilly)
                                {
                                    aFamilly.Add(familly);

                                    if (aFamilly.Count > AvspDebugMaxMsgAllFamilly)
                                    {
                                        aFamilly.RemoveAt(0);
                                    }
                                }

                                // The dictionary lock only covers finding or creating the family
                                // list; the row is then added under that list's own lock, which is
                                // also the lock GetData takes before reading it.
                                lock (AvspDebugMessage)
                                {
                                    if (AvspDebugMessage.ContainsKey(strFamilly) == false)
                                    {
                                        aFamilly = new List<string[]>();
                                        AvspDebugMessage.Add(strFamilly, aFamilly);
                                    }
                                    else
                                    {
                                        aFamilly = AvspDebugMessage[strFamilly];
                                    }
                                }
                                lock (aFamilly)
                                {
                                    familly = new string[4] { System.DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss:ffff"), (returnValue.MachineID & 0x7fff).ToString(), returnValue.ApplicationID.ToString(), strCommand };
                                    aFamilly.Add(familly);

                                    if (aFamilly.Count > AvspDebugMaxMsg)
                                    {
                                        aFamilly.RemoveAt(0);
                                    }
                                }
                            }
                        }

                        // Reset only when the queue is empty after the drain; items enqueued
                        // during the drain were already picked up by the inner loop.
                        if (r_CDataBufferOutQueue.Count == 0)
                        {
                            m_ManualResetEventDequeueBufferOutQueue.Reset();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // A ThreadAbortException is raised again at the end of this catch unless
                        // the abort is reset, so the outer handler logs it and sleeps 500 ms
                        // before the thread ends.
                        break;
                    }
                    catch (Exception exception)
                    {
                        // Any other exception is logged and the loop goes on with the next item,
                        // so one bad item does not stop the sender; the item that threw is not
                        // re-queued.
                        Log.CLog.Log.AddException(this.m_LogType, exception);
                    }
                }
            }
            catch (ThreadAbortException threadAbortException)
            {
                Log.CLog.Log.AddException(this.m_LogType, threadAbortException);
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        private void DoWorkDequeueBufferOutArray()
        {
            try
            {
                // Une boucle dans laquel on va faire le suivi de l'envoi des demandes 
                while (true)
                {
                    try
                    {
                        // The counter rises by one per pass, so after 41 passes the 42nd sleeps 3
                        // s and restarts from 0. A pass sends a whole batch, so the limit counts
                        // batches, not messages.
                        if (m_NbOpSinceLastWaitOne > 40)
                        {
                            Log.CLog.Log.AddLog(m_LogType, "m_NbOpSinceLastWaitOne > 40 => Sleep 3 secondes");
                            Thread.Sleep(3000);
                            m_NbOpSinceLastWaitOne = 0;
                        }
                        else
                        {
                            m_NbOpSinceLastWaitOne++;
                        }

                        // Empty buffer: trim under its lock, wait up to 5 s for an enqueue, then
                        // restart the throttle count if more than 10 s have passed since the last
                        // restart, so passes spread over idle time never add up to a pause.
                        if (r_CDataBufferOutArray.Count == 0)
                        {
                            // La méthode GetRange de l'objet r_CDataBufferOutArray ne fonctionne pas
                            // pour faire un delete des éléments exportés (elle peut entrainer le plantage de l'AVSP)
                            // Pour éviter cette pour ve on le recréer une plus petit avec uniquement
                            // les objets à exporter.
                            lock (r_CDataBufferOutArray)
                            {
                                r_CDataBufferOutArray.TrimToSize();
                            }
                            m_ManualResetEventDequeueBufferOutArray.WaitOne(5000, true);
                            if (((TimeSpan)(System.DateTime.Now - m_LastResetSendCmd)).TotalSeconds > 10)
                            {
                                m_LastResetSendCmd = System.DateTime.Now;
                                m_NbOpSinceLastWaitOne = 0;
                            }
                        }

                        // Each pass sends whatever Dequeue returns, item by item in order; the
                        // loop-back, send and debug steps match those of
                        // DoWorkDequeueBufferOutQueue.
                        if (r_CDataBufferOutArray.Count != 0)
                        {
                            foreach (object buffer in r_CDataBufferOutArray.Dequeue())
                            {

                                CDataBufferOut returnValue = ((CDataBufferOut)buffer);
                                #region Envoi des datas

                                // Il s'agit d'un message pour la réception d'une nouvelle application
                                // On le met donc dans le sens réception avec l'aplication 0/0/0 pour info
                                // qu'il s'agit d'une nouvelle socket.
                                if (returnValue.MachineID == 0 && returnValue.ApplicationID == 0)
                                {
                                    // Same loop-back rule: MachineID 0 with ApplicationID 0 goes
                                    // to the incoming queue, never to IpdComm2.
                                    r_CDataBufferInQueue.Enqueue(new CDataBufferIn(returnValue.aByteData, true));
                                }
                                else
                                {
                                    // Sinon envoi
                                    if (m_IpdComm != null)
                                    {
                                        if (returnValue.aByteData != null)
                                        {
                                            if (returnValue.IsBroadcast)
                                            {

                                                m_IpdComm.BroadcastData(returnValue.aByteData);
                                            }
                                            else
                                            {
                                                m_IpdComm.SendData(returnValue.MachineID, (SocketStaticType)returnValue.ApplicationID, returnValue.ProtocolCommandType, returnValue.aByteData);
                                            }
                                        }
                                        else
                                        {
                                            MonitorManager.Instance.SendMessage(this,
                                                "Error to Send to " + returnValue.MachineID + " - " + returnValue.ApplicationID);
                                        }
                                    }
                                    else
                                    {
                                        // Items taken before m_IpdComm exists are logged with the
                                        // same text as in the queue worker and not sent.
                                        Log.CLog.Log.AddError(this.m_LogType,
                                            "DoWorkDequeueBufferOut() - Library IPRClient - IPRClient is null");
                                    }
                                }
                                    #endregion

                                //AVSP debug message
                                if (AvspDebugLevel <= returnValue.DebugLevel )
                                {
                                    string strFamilly;
                                    string strCommand;

                                    byte bCommand;

                                    // Same command-byte choice: byte 5 when there are at least 6
                                    // bytes, otherwise byte 1.
                                    if (returnValue.aByteData.Length >= 6)
                                    {
                                        bCommand = returnValue.aByteData[5];
                                    }
                                    else
                                    {
                                        bCommand = returnValue.aByteData[1];
                                    }

                                    KeyValuePair<string, Dictionary<byte, string>> multi;

                                    if (AvspDebugMessageFamillies != null && AvspDebugMessageFamillies.TryGetValue(returnValue.aByteData[0], out multi) == true)
                                    {
                                        strFamilly = multi.Key;

                                        if (!multi.Value.TryGetValue(bCommand, out strCommand))
                                        {
                                            strCommand = bCommand.ToString();
                                        }

                                    }
                                    else
                                    {
                                        strFamilly = returnValue.aByteData[0].ToString();
                                        strCommand = bCommand.ToString();
                                    }

                                    // Pour le debug
                                    List<string[]> aFamilly = null;

                                    // Rows from this worker share the static histories with the
                                    // queue worker, so both senders appear interleaved in GetData.
                                    string[] familly = new string[5] { System.DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss:ffff"), (returnValue.MachineID & 0x7fff).ToString(), returnValue.ApplicationID.ToString(), strFamilly, strCommand }; ;

                                    aFamilly = CIpRemoteCom.AvspDebugMessageAllFamilly;
                                    lock (aFamilly)
                                    {
                                        aFamilly.Add(familly);

                                        if (aFamilly.Count > AvspDebugMaxMsgAllFamilly)
                                        {
                                            aFamilly.RemoveAt(0);
                                        }
                                    }

                                    lock (AvspDebugMessage)
                                    {
                                        if (AvspDebugMessage.ContainsKey(strFamilly) == false)
                                        {
                                            aFamilly = new List<string[]>();
                                            AvspDebugMessage.Add(strFamilly, aFamilly);
                                        }
                                        else
                                        {
                                            aFamilly = AvspDebugMessage[strFamilly];
                                        }
                                    }
                                    lock (aFamilly)
                                    {
                                        familly = new string[4] { System.DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss:ffff"), (returnValue.MachineID & 0x7fff).ToString(), returnValue.ApplicationID.ToString(), strCommand };
                                        aFamilly.Add(familly);

                                        if (aFamilly.Count > AvspDebugMaxMsg)
                                        {
                                            aFamilly.RemoveAt(0);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reset only when this pass found nothing; after a batch the loop goes
                            // straight back to check for more.
                            m_ManualResetEventDequeueBufferOutArray.Reset();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // As in the queue worker, the abort is raised again after this catch and
                        // reaches the outer handler.
                        break;
                    }
                    catch (Exception exception)
                    {
                        Log.CLog.Log.AddException(this.m_LogType, exception);
                    }
                }
            }
            catch (ThreadAbortException threadAbortException)
            {
                Log.CLog.Log.AddException(this.m_LogType, threadAbortException);
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// Thread de vérification des connexions en attente
        /// </summary>
        public void DoVerifyConnection()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // Polls every 5 s; a failing pass is logged and the next poll goes ahead.
                        Thread.Sleep(5000);

                        for (int i = 0; i < r_CInfoApplicationList.Count; i++)
                        {
                            // Announces only entries still Opened whose deadline has passed, and
                            // only when a handler is attached; nothing here moves the status or
                            // deadline on, so such an entry is announced on every poll until its
                            // status or TimeStampLastStep changes.
                            if (((CInfoApplication)r_CInfoApplicationList[i]).IntStatus == CInfoApplication.Status.Opened &&
                                ((CInfoApplication)r_CInfoApplicationList[i]).TimeStampLastStep < DateTime.Now &&
                                Event_ConnectionIsOpenned != null)
                            {
                                Log.CLog.Log.AddLog(this.m_LogType, "CIpRemoteCom - Send Event_ConnectionIsOpenned on machine " +
                                    ((CInfoApplication)r_CInfoApplicationList[i]).IdMachine + " application " + ((CInfoApplication)r_CInfoApplicationList[i]).IdSocketStatic);
                                MonitorManager.Instance.SendMessage(this, "Send Event_ConnectionIsOpenned on machine " + ((CInfoApplication)r_CInfoApplicationList[i]).IdMachine +
                                    " application " + ((CInfoApplication)r_CInfoApplicationList[i]).IdSocketStatic);

                                Event_ConnectionIsOpenned(this, new RenlaNix.CEventData
                                    (0, ((CInfoApplication)r_CInfoApplicationList[i]).IdMachine,
                                    ((CInfoApplication)r_CInfoApplicationList[i]).IdSocketStatic));
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // An abort ends the thread; the outer empty catch absorbs an abort raised
                        // again after this handler.
                        return;
                    }
                    catch (Exception exception)
                    {
                        Log.CLog.Log.AddException(this.m_LogType, exception);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }




        public void StartAutoConnect()
        {
        }



        #endregion

        #region Identification - Get ApplicationList
        /// <summary>
        /// Returns its argument unchanged, so socket type and static socket ID are the same number
        /// here.
        /// </summary>
        public int GetSocketType(int ByteIdSocketStatic)
        {
            try
            {
                return ByteIdSocketStatic;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
                return -1;
            }
        }

        /// <summary>
        /// Fonction a utiliser pour savoir si on doit se connecter a cette socket
        /// </summary>
        /// <param name="IdMachine"></param>
        /// <param name="IdSocketStatic"></param>
        /// <returns></returns>
        private bool DoIHaveToConnectToThisSocket(int _idMachine, int _idSocketStatic)
        {
            Int32 socketType = 0;
            Int32 i = 0;

            // Récupère le type de socket grâce au Byte d'entrée
            socketType = this.GetSocketType(_idSocketStatic);

            // Si c'est moi même
            if (_idMachine == (long)this.MyMachineID && _idSocketStatic == (int)this.m_MyCurrentSocketStatic)
            {
                // Own machine and own current socket: connect regardless of the list.
                return true;
            }

            // S'il n'y a pas de liste --> je me connecte pas
            if (this.m_aSocketStaticTypeMustBeConnected == null)
            {
                // A null list means connect to nothing but this application's own socket.
                return false;
            }

            // i = position dans la liste de socket à me connecter
            i = 0;
            // Linear search that stops at the first match or at Length. Example: with list {3, 7},
            // type 7 stops at i = 1 and gives true; type 5 runs to i = 2 = Length and gives false.
            while (i < this.m_aSocketStaticTypeMustBeConnected.Length)
            {
                if (socketType == (int)this.m_aSocketStaticTypeMustBeConnected[i])
                {
                    break;
                }
                i = i + 1;
            }
            // Si on se trouve à la fin de la liste --> je ne me connecte pas 
            if (i == this.m_aSocketStaticTypeMustBeConnected.Length)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Autre fonction
        /// <summary>
        /// Retourne un nombre alléatoire compri entre 0 et _Max.
        /// Permet de savoir si la demande de connexion doit être envoyée
        /// </summary>
        /// <param name="_Max">Nombre maximum</param>
        /// <returns></returns>
        public int GetRandom(int _Max)
        {
            try
            {
                // Random.Next(_Max) gives 0 up to _Max - 1, and 0 when _Max is 0; a negative _Max
                // throws ArgumentOutOfRangeException and the catch returns _Max itself.
                Random rnd = new Random();
                return rnd.Next(_Max);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
                return _Max;
            }
        }
        #endregion
        #region public Function

        /// <summary>
        /// Get Position in Array
        /// </summary>
        /// <param name="MachineID"></param>
        /// <param name="ApplicationID"></param>
        /// <returns>position in hasArray or -1</returns>
        public int GetApplicationListId(UInt32 MachineID, byte ApplicationID)
        {
            int i = 0;
            int pos = 0;

            try
            {

                pos = -1;
                // The list lock is re-entrant for the same thread, so callers that already hold
                // it, like GetInfoApplication, can call in. The first entry matching both machine
                // ID and socket type wins; -1 if none matches or on error.
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)r_CInfoApplicationList[i]).IdMachine == MachineID &&
                            ((CInfoApplication)r_CInfoApplicationList[i]).IdSocketStatic == ApplicationID)
                        {
                            pos = i;
                            break;
                        }
                    }
                }
                return pos;
            }

            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
                return -1;
            }
        }

        /// <summary>
        /// Same scan keyed on IdSocketDynamicSource; with duplicates the first match wins.
        /// </summary>
        internal int GetApplicationListId(int IdSocketDynamicSource)
        {
            int i = 0;
            int pos = 0;
            try
            {
                pos = -1;
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)r_CInfoApplicationList[i]).IdSocketDynamicSource == IdSocketDynamicSource)
                        {
                            pos = i;
                            break;
                        }
                    }
                }
                return pos;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
                return -1;
            }
        }

        /// <summary>
        /// Récupère l'identifiant de la machine à laquel est connectée la socket dont l'
        /// IdSocketDynamic est passé en paramètre.
        /// </summary>
        /// <param name="IdSocketDynamic">Identifiant de la socket dynamique dont on veut 
        ///     connaitre la machine sortante</param>
        /// <returns>IpdMachineId : Identifiant de la machine ou 0 si elle n'est pas trouvée</returns>
        public UInt32 GetMachineID(byte IdSocketDynamic)
        {
            int pos;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    // The byte argument widens to int and goes to the dynamic-socket overload; 0
                    // means not found.
                    pos = GetApplicationListId(IdSocketDynamic);
                    if (pos >= 0)
                        return ((CInfoApplication)r_CInfoApplicationList[pos]).IdMachine;
                    return 0;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);

                return 0;
            }
        }
        /// <summary>
        /// Retourne la machine en fonction de la désignation de la machine
        /// </summary>
        /// <param name="_MachineName">SerialNumber machine</param>
        /// <returns>ID Machine</returns>
        public UInt32 GetMachineIDFromSerialNumber(Int32 _SerialNumber)
        {
            UInt32 idMachine = 0;
            try
            {
                // The serial is used as the machine ID directly; in an unchecked context a
                // negative value wraps, so -1 gives 4294967295.
                idMachine = (uint)_SerialNumber;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            return idMachine;
        }
        /// <summary>
        /// Retourne l'ID Machine en fonction de lN°User de la machine
        /// </summary>
        /// <param name="_NumUser"></param>
        /// <returns></returns>
        public UInt32 GetMachineIDFromNumUser(Byte _NumUser)
        {
            UInt32 idMachine=0;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    // The first entry with a matching NumUser wins; 0 when none matches, which
                    // callers cannot tell apart from a machine whose ID is 0.
                    for (int i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)r_CInfoApplicationList[i]).NumUser == _NumUser)
                        {
                            idMachine = ((CInfoApplication)r_CInfoApplicationList[i]).IdMachine;
                            break;

                        }

                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            return idMachine;
        }

        /// <summary>
        /// Retourne l'object CInfoApplication en fonction du nom de machine
        /// </summary>
        /// <param name="_MachineName"></param>
        /// <returns></returns>
        public CInfoApplication GetCInfoApplicationFromMachineName(string _MachineName)
        {
            CInfoApplication cApp = null;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    string machineName;
                    for (int i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        // Blank names are skipped; otherwise the part of Name before the first
                        // backslash must equal the argument exactly, case included. Example: Name
                        // "PC01\App" matches "PC01" but not "pc01".
                        if (((CInfoApplication)r_CInfoApplicationList[i]).Name.Trim() != "")
                        {
                            machineName = ((CInfoApplication)r_CInfoApplicationList[i]).Name.Split('\\')[0];
                            if (machineName == _MachineName)
                            {
                                cApp = (CInfoApplication)r_CInfoApplicationList[i];
                                break;

                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            return cApp;
        }

        /// <summary>
        /// Retourne le SerialNumber en fonction de lId Machine
        /// </summary>
        /// <param name="MachineID"></param>
        /// <returns></returns>
        public int GetSerialNumberFromMachineID(UInt32 _MachineID)
        {
            Int32 _SerialNumber = -1;
            try
            {
                // Reverse of GetMachineIDFromSerialNumber: in an unchecked context 4294967295
                // becomes -1; the -1 default survives only if the cast throws.
                _SerialNumber = (int)_MachineID;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            return _SerialNumber;
        }
        /// <summary>
        /// Retourne le serial Number en fonction du N°User
        /// </summary>
        /// <param name="_NumUser"></param>
        /// <returns></returns>
        public int GetSerialNumberFromNumUser(Byte _NumUser)
        {
            int returnValue = -1;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (int i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)r_CInfoApplicationList[i]).NumUser == _NumUser)
                        {
                            // SerialNum is parsed from text, and a failed parse sets returnValue
                            // to 0, so 0 means unparsable while -1 means no entry with that
                            // NumUser.
                            Int32.TryParse(((CInfoApplication)r_CInfoApplicationList[i]).SerialNum, out returnValue);
                            break;

                        }

                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            return returnValue;
        }
        /// <summary>
        /// Retourn le N°User en fonction du Machine ID
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <returns></returns>
        public byte GetNumUserFromMachineID(UInt32 _MachineID)
        {
            byte _NumUser = 0;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (int i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        // The first match wins; 0 when the machine is unknown.
                        if (((CInfoApplication)r_CInfoApplicationList[i]).IdMachine == _MachineID)
                        {
                            _NumUser = ((CInfoApplication)r_CInfoApplicationList[i]).NumUser;
                            break;

                        }

                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            return _NumUser;
        }
        /// <summary>
        /// Retourne le N°User en fonction du SerialNumber
        /// </summary>
        /// <param name="_SerialNumber"></param>
        /// <returns></returns>
        public byte GetNumUserFromSerialNumber(Int32 _SerialNumber)
        {
            byte _NumUser = 0;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    for (int i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        // Compares SerialNum as text against the integer's decimal form, so a
                        // stored "0042" does not match 42.
                        if (((CInfoApplication)r_CInfoApplicationList[i]).SerialNum == _SerialNumber.ToString())
                        {
                            _NumUser = ((CInfoApplication)r_CInfoApplicationList[i]).NumUser;
                            break;

                        }

                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            return _NumUser;
        }

        /// <summary>
        /// Retourne la socket statique à laquelle la socket dynamique est connectée
        /// </summary>
        /// <param name="IdSocketDynamic"></param>
        /// <returns></returns>
        public int GetSocketStatic(int IdSocketDynamic)
        {
            int pos;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    // -1 when no entry has this dynamic socket ID.
                    pos = GetApplicationListId(IdSocketDynamic);
                    if (pos >= 0)
                        return ((CInfoApplication)r_CInfoApplicationList[pos]).IdSocketStatic;
                    return -1;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);

                return -1;
            }
        }

        /// <summary>
        /// Retourne True et des valeurs value si la socket dynamique existe, False si elle n'existe plus
        /// </summary>
        /// <param name="IdSocketDynamic"></param>
        /// <param name="MachineID"></param>
        /// <param name="ApplicationID"></param>
        public bool GetInfoSocket(int IdSocketDynamic, out UInt32 MachineID, out byte ApplicationID)
        {
            int pos;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    pos = GetApplicationListId(IdSocketDynamic);
                    if (pos >= 0)
                    {
                        MachineID = ((CInfoApplication)r_CInfoApplicationList[pos]).IdMachine;
                        ApplicationID = Convert.ToByte(((CInfoApplication)r_CInfoApplicationList[pos]).IdSocketStatic);
                        return true;
                    }
                    else
                    {
                        MachineID = 0;
                        ApplicationID = 0;
                        return false;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);

                // Out parameters must be set on every path, so the catch zeroes them before
                // returning false.
                MachineID = 0;
                ApplicationID = 0;
                return false;
            }
        }

        /// <summary>
        /// Renvoi l'objet qui contient les infos sur une connexion grâce à l'identifiant de la machine et l'
        /// identifiant de l'application
        /// </summary>
        /// <param name="IdMachine"></param>
        /// <param name="IdSocketStatic"></param>
        /// <returns></returns>
        public CInfoApplication GetInfoApplication(UInt32 IdMachine, byte IdSocketStatic)
        {
            int pos;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    // Returns the shared entry object itself, so changes made through it are seen
                    // by every thread that uses the list.
                    pos = GetApplicationListId(IdMachine, IdSocketStatic);
                    if (pos >= 0)
                        return (CInfoApplication)r_CInfoApplicationList[pos];
                    return null;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);

                return null;
            }
        }

        /// <summary>
        /// Retourne lidentifiant de la socket dynamique correspondant aux identifiants de machine et d'application
        /// passés en paramètres 
        /// </summary>
        /// <param name="IdMachine">Identifiant unique de la machine</param>
        /// <param name="IdSocketStatic">Identifiant de la socket statique, qui est l'objet fournit par la couche
        /// communication</param>
        /// <returns>Identifiant de la socket dynamique</returns>
        internal int GetSocketDynamic(UInt32 IdMachine, byte IdSocketStatic)
        {
            int pos;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    pos = GetApplicationListId(IdMachine, IdSocketStatic);
                    if (pos >= 0)
                        return ((CInfoApplication)r_CInfoApplicationList[pos]).IdSocketDynamicSource;
                    return -1;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);

                return -1;
            }
        }

        public int GetSocketDynamic(UInt32 IdMachine, byte IdSocketStatic, out int ConnectionStatus)
        {
            // Set first because an out parameter must be assigned before any return, including the
            // one inside the lock.
            ConnectionStatus = -1;
            int pos;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    pos = GetApplicationListId(IdMachine, IdSocketStatic);
                    if (pos >= 0)
                    {
                        ConnectionStatus = ((CInfoApplication)r_CInfoApplicationList[pos]).IntStatus;
                        return ((CInfoApplication)r_CInfoApplicationList[pos]).IdSocketDynamicSource;
                    }
                    ConnectionStatus = -1;
                    return -1;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);

                ConnectionStatus = -1;
                return -1;
            }
        }

        public int GetStatus(UInt32 IdMachine, byte IdSocketStatic)
        {
            int pos;
            try
            {
                lock (r_CInfoApplicationList)
                {
                    pos = GetApplicationListId(IdMachine, IdSocketStatic);
                    if (pos >= 0)
                        return ((CInfoApplication)r_CInfoApplicationList[pos]).IntStatus;
                    // 4 comes back both when no entry matches and when the lookup throws, so
                    // callers get a status value rather than -1 here.
                    return 4;
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);

                return 4;
            }
        }


        #endregion


        #region private Function

        /// <summary>
        /// Can be called from outside; it removes every flagged entry that is not Loop, whoever
        /// flagged it.
        /// </summary>
        public void DeleteUnusedSocket()
        {
            int i; uint machineID = 0u; byte socketStaticID = 0; int statusAtRemoval = 0;
            List<CInfoApplication> appliList = new List<CInfoApplication>();
            try
            {
                // Flagged entries are collected and removed under the lock; Loop entries stay even
                // when flagged.
                lock (r_CInfoApplicationList)
                {
                    for (i = 0; i < r_CInfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)r_CInfoApplicationList[i]).IntStatus != CInfoApplication.Status.Loop &&
                            ((CInfoApplication)r_CInfoApplicationList[i]).MustBeDelete)
                        {

                            appliList.Add((CInfoApplication)r_CInfoApplicationList[i]);
                            r_CInfoApplicationList.RemoveAt(i);
                            // Stepping back after RemoveAt makes the entry that shifted into slot
                            // i get checked too. Example: [A, B, C] with A and B flagged: A goes
                            // at i = 0, i becomes -1 then 0, B is now at 0 and goes, C stays.
                            i--;
                        }
                    }
                }

                // Events are raised after the lock is released, so other threads are not held up
                // while handlers run; each event carries the status the entry had when it was
                // removed.
                for (i = 0; i < appliList.Count; i++)
                {
                    machineID = appliList[i].IdMachine;
                    socketStaticID = appliList[i].IdSocketStatic;
                    statusAtRemoval = appliList[i].IntStatus;

                    if (Event_ConnectionClosed != null)
                    {
                        Log.CLog.Log.AddLog(this.m_LogType, "IdLostMachine - Send EventClose on socket " + machineID.ToString() + " - " + socketStaticID.ToString());
                        Event_ConnectionClosed(this, new RenlaNix.CEventData
                            (0, machineID, socketStaticID, statusAtRemoval, appliList[i]));
                    }
                }

            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }
        #endregion

        #region Debug
        public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
        {
            try
            {
                // Only Command-type requests act, and their numbers match the commands GetData
                // registers. 0, 1 and 2 lower the threshold so that more items are recorded; 3
                // sets 99 and clears both histories; any other number is ignored.
                if (_Command.Type == MonitoringManager.ValueType.Command)
                {
                    switch (_Command.NumCommand)
                    {
                        case 0: AvspDebugLevel = 0;
                            break;
                        case 1: AvspDebugLevel = 1;
                            break;
                        case 2: AvspDebugLevel = 2;
                            break;
                        case 3: AvspDebugLevel = 99;
                            AvspDebugMessage.Clear();
                            AvspDebugMessageAllFamilly.Clear();
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }
        /// <summary>
        /// Rebuilds the monitor view on each call: the command list on the grid, then one list for
        /// the combined history and one per family.
        /// </summary>
        public void GetData(MonitoringManager.MonitoringType _Type, ref MonitoringManager.IGrid _Grid, ref MonitoringManager.ILists _List)
        {
            // List IDs come from this counter: 0 for the combined list, then 1, 2 and so on per
            // family, in dictionary enumeration order.
            int familly = 0;

            try
            {
                ((MonitoringManager.IListCommand)_Grid).AddCommand(0, "Set debug level to Debug verbose");
                ((MonitoringManager.IListCommand)_Grid).AddCommand(1, "Set debug level to Debug normal");
                ((MonitoringManager.IListCommand)_Grid).AddCommand(2, "Set debug level to Debug light");
                ((MonitoringManager.IListCommand)_Grid).AddCommand(3, "Set debug level to none");

                List all = new List(familly++, "All familly");
                all.AddColumn("Date");
                all.AddColumn("MachineID");
                all.AddColumn("ApplicationID");
                all.AddColumn("Familly");
                all.AddColumn("Command");
                // Each history is read under the same lock the workers take when writing to it.
                lock (AvspDebugMessageAllFamilly)
                {

                    foreach (string[] msg in AvspDebugMessageAllFamilly)
                    {
                        all.AddRow(Color.White, msg[0], msg[1], msg[2], msg[3], msg[4]);

                    }
                }
                _List.AddList(all);

                // Holds the dictionary lock while taking each family list's lock; the workers
                // release the dictionary lock before taking a family list's lock, so they never
                // wait for the dictionary while holding a list.
                lock (AvspDebugMessage)
                {

                    foreach (KeyValuePair<string, List<string[]>> kvp in AvspDebugMessage)
                    {

                        List _List1 = new List(familly++, kvp.Key);
                        _List1.AddColumn("Date");
                        _List1.AddColumn("MachineID");
                        _List1.AddColumn("ApplicationID");
                        _List1.AddColumn("Command");

                        lock (kvp.Value)
                        {

                            foreach (string[] msg in kvp.Value)
                            {
                                _List1.AddRow(Color.White, msg[0], msg[1], msg[2], msg[3]);

                            }
                        }

                        _List.AddList(_List1);


                    }
                }
            }

            catch (Exception exception)
            {
                Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        public string GetName()
        {
            return "CIpRemoteCom";
        }

        #endregion
        #region private field

        private int m_LogType;

        //-- L'état de la connexion
        private bool m_IsConnected;

        private bool m_RestartingRunning;

        // --
        private UInt32 m_LastTicketReceive = 0;

        // Ping
        ManualResetEvent m_PingEvent;
        int m_PingTime;
        int m_PingTimeMax;
        DateTime m_PingTimeReceive;
        DateTime m_PingTimeSend;

        // Optimisation des tâches : bloquer les thread de temps en temps
        // Renouveler le blocage des thread tous les 40 appels à la méthode WaitOne
        Int32 m_NbOpSinceLastWaitOne = 0;
        #endregion
    }
}
