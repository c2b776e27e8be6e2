/*
 * Keeps a TCP link to a routing service on the loopback address and turns its packets into events
 * for the rest of the program. The constructor starts three threads. One runs a state machine that
 * builds, connects, reads and tears down the socket in a loop. One sends a WatchDog packet every
 * five seconds. One drains the inbound queue that the receive loop fills and signals through a
 * manual-reset event. That consumer records the machine ID and workgroup, replaces the application
 * list, times watchdog replies and raises the data event. Outgoing data gets a ten-byte routing
 * header, and a packet is written only while the state is Connected; each legacy event is
 * forwarded into the matching interface event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;

using System.Drawing;
using System.Runtime.CompilerServices;

using MonitoringManager;

using NetConfiguration;

using CLog = Log.CLog;
using RenlaNix;
using RoutingProtocol;
using ApplicationList = RoutingProtocol.ApplicationList;
using TORBETOR.IPDirector.Infrastructure.InfraComm;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;

namespace IpdComm2
{
    /// <summary>
    /// The AVSP link to the local routing service, for both generations: the legacy CIpRemoteCom
    /// (012) and, as IInfraComm, the layered RemoteCom (067).
    /// </summary>
    public class IpdComm2 : MonitoringManager.IMonitorable, IInfraComm
    {
        #region Static
        #region Variables
        /// <summary>
        /// Registered once with the log and shared by every instance; only SendData writes to it,
        /// and only for Priority commands.
        /// </summary>
        static int m_LogTypeTimeStampedCommand = Log.CLog.Log.AddCodeDefinedApplication("TimestampedCommands");

        /// <summary>
        /// Static, so with several instances it holds the count of whichever instance last touched
        /// its own queue; it is refreshed on enqueue, on dequeue and in GetData.
        /// </summary>
        static int s_MsgInQueueLenght = 0;
        #endregion
        #region Propreties
        static public int MsgInQueueLenght { get { return s_MsgInQueueLenght; } }
        #endregion
        #endregion
        #region Variables
        int m_LogType = 202;


        ApplicationList m_ApplicationList = new ApplicationList();
        /// <summary>
        /// Announced in the Connect packet right after the socket connects, and written as byte 4
        /// of every header that AddHeaderInfo builds.
        /// </summary>
        CIpRemoteCom.SocketStaticType m_SocketType;

        /// <summary>The routing service's port when the caller gives it; 0 reads Net_IpdCommPort.</summary>
        int m_IpdCommPort;
        /// <summary>
        /// Stays 0 until a Connected packet sets it; the interface add accessors and
        /// SetApplicationList treat a value above 0 as "the service has answered". It is not
        /// cleared when the link drops.
        /// </summary>
        uint m_MachineID = 0;
        string m_Workgroup = "Unknown";
        /// <summary>
        /// The converter's four bytes of m_MachineID, refreshed in the Connected handler and copied
        /// into header bytes 0 to 3; until then the array holds zeros.
        /// </summary>
        byte[] m_MachineIDinBytes = new byte[4];


        /// <summary>
        /// Written only by the state-machine thread, but Send reads it from the watchdog, the
        /// consumer and outside callers.
        /// </summary>
        StateMachine m_State = StateMachine.NotConnected;
        Socket m_Socket = null;


        /// <summary>
        /// Filled by DoReceive on the state-machine thread and drained by DoDequeueMsgIn; the queue
        /// object itself is the lock both sides take.
        /// </summary>
        Queue<Packet> m_MsgInQueue = new Queue<Packet>();

        Thread m_ThreadDoStateMachine;
        Thread m_ThreadWatchDog;
        Thread m_ThreadDequeueMsgIn;
        /// <summary>
        /// Set by Dispose; the state-machine loop tests it, and DoReceive uses it to skip logging
        /// the socket error that closing produces.
        /// </summary>
        bool m_Exiting = false;

        /// <summary>
        /// Set after each enqueue and reset by the consumer as soon as it wakes, before it drains
        /// the queue.
        /// </summary>
        ManualResetEvent m_ManualResetEventMsgInQueue = new ManualResetEvent(false);

        /// <summary>
        /// Sentinels: GetData shows "?" while the last duration is double.MaxValue or the maximum
        /// is double.MinValue.
        /// </summary>
        DateTime m_LastWatchDogSent = DateTime.MinValue;
        DateTime m_LastWatchDogReceived = DateTime.MinValue;
        double m_LastWatchDogDuration = double.MaxValue;
        double m_MaxWatchDogDuration = double.MinValue;
        NetConfiguration.CNetConfiguration m_NetConfiguration;


        /// <summary>
        /// Snapshots of DoReceive's working buffer, kept only for the monitoring grid;
        /// m_ReceiveCounter wraps from 255 back to 0.
        /// </summary>
        int m_BufferSize;
        int m_BufferUsed;
        int m_BufferOffset;
        int m_ReceiveCounter;

        /// <summary>
        /// Progress label and wrapping counter for the consumer thread, read only by GetData.
        /// </summary>
        string m_ThreadDequeueMsgInCurrentAction = "Not Started";
        int m_ReceiveThreadDequeueMsgIn   = 0;
        #endregion
        #region Propreties
        public uint MachineIDLong { get { return m_MachineID; } }
        public string Workgroup { get { return m_Workgroup; } }
        /// <summary>
        /// Clears the top bit of the ID, so 0x80000005 reads as 5 while MachineIDLong keeps the
        /// full value.
        /// </summary>
        public uint MachineIDShort { get { return m_MachineID & 0x7FFFFFFF; } }

        public DateTime LastWatchDogSent { get { return m_LastWatchDogSent; } }

        /// <summary>
        /// The setter lets a caller reset the peak, for example to double.MinValue, after which
        /// GetData shows "?" until the next acknowledgement.
        /// </summary>
        public double MaxWatchDogDuration { get { return m_MaxWatchDogDuration; } set { m_MaxWatchDogDuration = value; } }
        public double LastWatchDogDuration { get { return m_LastWatchDogDuration; } }

        public ApplicationList ApplicationList { get { return m_ApplicationList; } }
        public StateMachine State { get { return m_State; } }

        public int BufferSize { get { return m_BufferSize; } }
        public int BufferUsed { get { return m_BufferUsed; } }
        public int BufferOffset { get { return m_BufferOffset; } }
        public int ReceiveCounter { get { return m_ReceiveCounter; } }
        #endregion

        /// <summary>
        /// The interface members cast this enum by numeric value to InfraStateMachine.
        /// ECONNECTED_READY is the same value as Connected, not a fifth state.
        /// </summary>
        public enum StateMachine
        {
            NotConnected,
            Connecting,
            Connected,
            Reinitializing,
            ECONNECTED_READY = Connected, // the name CIpRemoteCom (012) uses
        }

        public delegate void OnApplicationListChangedHander(ApplicationList _ApplicationList);
        public delegate void OnConnectionStateChangedHander(StateMachine _State);
        public delegate void OnDataHander(byte[] _Data);
        
        public event OnApplicationListChangedHander OnApplicationListChanged;
        public event OnConnectionStateChangedHander OnConnectionStateChanged;
        public event OnDataHander OnData;
        

        #region IInfraComm
        // The layered RemoteCom (067) creates the link by its interface, with the port its
        // configuration holds; the routing service gives the machine ID and the workgroup.
        internal IpdComm2(InfraSocketStaticType _SocketType, int _IpdCommPort, bool _standAlone, string _workGroup)
            : this((CIpRemoteCom.SocketStaticType)_SocketType, _IpdCommPort)
        {
        }

        /// <summary>
        /// Interface-side events that the constructor's lambdas feed. The add accessors below can
        /// also call a new handler directly, once, on the subscribing thread.
        /// </summary>
        IPEvent<IInfraComm, IInfraApplicationList> m_InfraApplicationListChanged = new IPEvent<IInfraComm, IInfraApplicationList>(false);
        IPEvent<IInfraComm, InfraStateMachine> m_InfraConnectionStateChanged = new IPEvent<IInfraComm, InfraStateMachine>(false);
        IPEvent<IInfraComm, byte[]> m_InfraData = new IPEvent<IInfraComm, byte[]>(false);
        IPEvent<IInfraComm, string> m_NeedToStartLogicRouting = new IPEvent<IInfraComm, string>(false);

        // The link connects from its constructor on, so RemoteCom, which subscribes once it holds the
        // link, may come after the routing service's answer: it is then told the state and list at once.
        event IPEvent<IInfraComm, IInfraApplicationList>.IPEventEventHandler IInfraComm.OnApplicationListChanged
        {
            add { m_InfraApplicationListChanged.eEvent += value; if (m_MachineID > 0) value(this, m_ApplicationList); }
            remove { m_InfraApplicationListChanged.eEvent -= value; }
        }
        event IPEvent<IInfraComm, InfraStateMachine>.IPEventEventHandler IInfraComm.OnConnectionStateChanged
        {
            // Because m_MachineID survives a drop, a handler added after a disconnect is told the
            // current state, which may be NotConnected or Connecting.
            add { m_InfraConnectionStateChanged.eEvent += value; if (m_MachineID > 0) value(this, (InfraStateMachine)m_State); }
            remove { m_InfraConnectionStateChanged.eEvent -= value; }
        }
        event IPEvent<IInfraComm, byte[]>.IPEventEventHandler IInfraComm.OnData { add { m_InfraData.eEvent += value; } remove { m_InfraData.eEvent -= value; } }
        // The routing service runs as a service of its own here: this link never asks for one.
        event IPEvent<IInfraComm, string>.IPEventEventHandler IInfraComm.eNeedToStartLogicRouting { add { m_NeedToStartLogicRouting.eEvent += value; } remove { m_NeedToStartLogicRouting.eEvent -= value; } }

        /// <summary>
        /// Returns the object currently held; SetApplicationList replaces the reference, so a
        /// caller keeps whatever list was current when it asked.
        /// </summary>
        IInfraApplicationList IInfraComm.ApplicationList { get { return m_ApplicationList; } }
        InfraStateMachine IInfraComm.State { get { return (InfraStateMachine)m_State; } }

        void IInfraComm.SendData(uint _MachineID, InfraSocketStaticType _Application, InfraProtocolCmdType _ProtocolCmdType, byte[] _Data)
        {
            // Both enums are converted by numeric value into the legacy types before the shared
            // SendData runs.
            SendData(_MachineID, (CIpRemoteCom.SocketStaticType)_Application, (ProtocolCmdType)_ProtocolCmdType, _Data);
        }

        // The link shows in the monitoring console of 112, where the constructor registers it.
        void IInfraComm.ExecuteCommand(int _IDSession, TORBETOR.IPDirector.Infrastructure.InfraMonitoring.IInfraCommand _Command)
        {
        }
        /// <summary>
        /// Left empty; the monitoring grid is filled by the IMonitorable GetData further down.
        /// </summary>
        void IInfraComm.GetData(TORBETOR.IPDirector.Infrastructure.InfraMonitoring.InfraMonitoringType _Type, ref TORBETOR.IPDirector.Infrastructure.InfraMonitoring.IInfraGrid _Grid, ref TORBETOR.IPDirector.Infrastructure.InfraMonitoring.IInfraLists _List)
        {
        }
        #endregion

        #region  Constructor & Destructor
        /// <summary>
        /// The order matters here. The forwarding lambdas are added before any thread starts, so
        /// the first events already reach the interface subscribers. The configuration object
        /// exists before DoStateMachine needs it for the port. Each thread is created with a
        /// maximum stack of 10240 bytes. An exception is logged and leaves the object partly built,
        /// with no exception thrown to the caller.
        /// </summary>
        public IpdComm2(CIpRemoteCom.SocketStaticType _SocketType, int _IpdCommPort = 0)
        {
            try
            {
                m_SocketType = _SocketType;
                m_IpdCommPort = _IpdCommPort;
                // With these handlers attached, the legacy events are never null from here on, so
                // the null checks before raising them pass even when no outside code subscribes.
                OnApplicationListChanged += _List => m_InfraApplicationListChanged.RaiseEvent(this, _List);
                OnConnectionStateChanged += _State => m_InfraConnectionStateChanged.RaiseEvent(this, (InfraStateMachine)_State);
                OnData += _Data => m_InfraData.RaiseEvent(this, _Data);
                
                MonitorManager.Instance.RegisterMe(this);

                // Read only when m_IpdCommPort is 0 or negative, and disposed in Dispose.
                m_NetConfiguration = new CNetConfiguration();

                m_ThreadDoStateMachine = new Thread(DoStateMachine, 10240);
                m_ThreadDoStateMachine.Name = "IpdComm - DoStateMachine";
                m_ThreadDoStateMachine.Start();

                m_ThreadWatchDog = new Thread(DoWatchDog, 10240);
                m_ThreadWatchDog.Name = "IpdComm - WatchDog - " + m_MachineID;
                m_ThreadWatchDog.Start();

                m_ThreadDequeueMsgIn = new Thread(DoDequeueMsgIn, 10240);
                m_ThreadDequeueMsgIn.Name = "IpdComm - DequeueMsgIn - " + m_MachineID + " (" + MachineIDShort + ")";
                m_ThreadDequeueMsgIn.Start();

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        /// <summary>
        /// Shutdown sends Deconnecting while the state may still be Connected, waits 250 ms so it
        /// can leave, and then sets m_Exiting. Next it stops the watchdog, closes the socket to end
        /// the blocked receive, and stops the other two threads. Each step is wrapped separately so
        /// that a failure in one does not skip the later ones.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Send drops this packet silently unless the link is Connected at this moment.
                Send(new Packet(ProtocolCmd.Deconnecting));
                Thread.Sleep(250);

                m_Exiting = true;

                if (m_ThreadWatchDog != null)
                {
                    RenlaNix.CUtilities.CUtil.StopThread(m_ThreadWatchDog); m_ThreadWatchDog = null;
                }

                try
                {
                    if (m_Socket != null)
                    {
                        // m_Exiting is already true here, so the SocketException that the
                        // interrupted receive raises is not logged.
                        m_Socket.Close();
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }

                try
                {
                    if (m_ThreadDoStateMachine != null)
                    {
                        RenlaNix.CUtilities.CUtil.StopThread(m_ThreadDoStateMachine); m_ThreadDoStateMachine = null;
                    }
                    if (m_ThreadDequeueMsgIn != null)
                    {
                        RenlaNix.CUtilities.CUtil.StopThread(m_ThreadDequeueMsgIn); m_ThreadDequeueMsgIn = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }

                MonitorManager.Instance.UnRegisterMe(this);
                m_NetConfiguration.Dispose();
                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion
        #region Private

        /// <summary>
        /// Drives the cycle NotConnected, Connecting, Connected, Reinitializing and back to
        /// NotConnected, one step per pass. In Connected, DoReceive blocks for the whole life of
        /// the link. A failed connect goes to Reinitializing after a 5 s sleep, so with the service
        /// down there is about one attempt every five seconds. _Reconnecting makes a drop get
        /// reported once, on the first NotConnected pass after a link has existed.
        /// </summary>
        private void DoStateMachine()
        {
            bool _Reconnecting = false;
            try
            {
                while (!m_Exiting)
                {
                    try
                    {
                        StateMachine oldState = m_State;

                        switch (m_State)
                        {
                            case StateMachine.NotConnected:
                                // On the very first pass _Reconnecting is false, so nothing is
                                // raised until a connection has been made and lost.
                                if(_Reconnecting && OnConnectionStateChanged != null)
                                {
                                    OnConnectionStateChanged(m_State);
                                    _Reconnecting = false;
                                }

                                // A fresh socket is built on every round, because Reinitializing
                                // closes and nulls the previous one. Both buffers are sized to
                                // Packet.SocketBuffer, and DontFragment sets the IP don't-fragment
                                // flag.
                                m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                m_Socket.SendBufferSize = Packet.SocketBuffer;
                                m_Socket.ReceiveBufferSize = Packet.SocketBuffer;
                                m_Socket.DontFragment = true;
                                m_State = StateMachine.Connecting;
                                break;


                            case StateMachine.Connecting:
                                if (m_Socket != null)
                                {
                                    try
                                    {                                        
                                        EndPoint _RemoteEndPoint;
                                        
                                        byte[] _RemoteAdress = new byte[4];
                                        _RemoteAdress[0] = 127;
                                        _RemoteAdress[1] = 0;
                                        _RemoteAdress[2] = 0;
                                        _RemoteAdress[3] = 1;                                        
                                        // The address is the IPv4 loopback, 127.0.0.1. The port is
                                        // m_IpdCommPort when it is positive; with the default 0 it
                                        // comes from the network configuration.
                                        _RemoteEndPoint = new IPEndPoint(new IPAddress(_RemoteAdress), m_IpdCommPort > 0 ? m_IpdCommPort : m_NetConfiguration.IpdCommPort);
                                        
                                        // A blocking connect; a refused connection throws a
                                        // SocketException, which the catch below turns into
                                        // Reinitializing.
                                        m_Socket.Connect(_RemoteEndPoint);
                                        if (m_Socket.Connected)
                                        {
                                            // The state must be Connected before this Send,
                                            // because Send writes nothing in any other state;
                                            // swapping these two lines would drop the Connect
                                            // packet.
                                            m_State = StateMachine.Connected;
                                            Send(new Packet(ProtocolCmd.Connect, m_SocketType));
                                        }
                                        else
                                        {
                                            m_State = StateMachine.Reinitializing;
                                            Thread.Sleep(5000);
                                        }

                                    }
                                    catch (SocketException)
                                    {
                                        m_State = StateMachine.Reinitializing;
                                        Thread.Sleep(5000);
                                    }                                    
                                }
                                break;
                            case StateMachine.Reinitializing:
                                try
                                {
                                    // Replacing the list with an empty one announces the loss to
                                    // subscribers, but only once a machine ID has been received.
                                    SetApplicationList(new ApplicationList());
                                    SocketUtil.CloseSocket(ref m_Socket);
                                    // Nulled so that the NotConnected step always starts from a
                                    // new socket.
                                    m_Socket = null;
                                }
                                catch (Exception e)
                                {
                                    Log.CLog.Log.AddException(m_LogType, e);
                                }

                                m_State = StateMachine.NotConnected;
                                break;
                            case StateMachine.Connected:
                                // Arms the drop report for the next NotConnected pass.
                                _Reconnecting = true;
                                // Returns on a zero-length read, a Deconnecting packet or any
                                // exception, and every one of those leads to Reinitializing.
                                DoReceive();
                                m_State = StateMachine.Reinitializing;
                                break;
                        }

                        // Logs only passes that changed the state, so a long Connected period
                        // produces one entry.
                        if (oldState != m_State)
                        {
                            Log.CLog.Log.AddLog(m_LogType, "State chaged from " + oldState + " to " + m_State);
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        /// <summary>
        /// The socket is read into a buffer of one socket size and copied into a work buffer three
        /// times that size, where Packet.FromBytes parses frames. FromBytes reads from _Offset up
        /// to _NbRec and returns the offset after what it consumed. It flags _WaitForComplement
        /// when a frame needs more bytes; those bytes are then read and appended after _NbRec. Once
        /// more than half the work buffer is in use, the unparsed tail moves to the front. Each
        /// complete known packet other than Deconnecting is queued for DoDequeueMsgIn.
        /// </summary>
        private void DoReceive()
        {
            byte[] _BufferReceive = new byte[Packet.SocketBuffer];

            int _Offset;
            EndPoint _SRemoteEndPoint = null;
            EndPoint _SEndPointTemp = null;
            Packet _Packet = new Packet();
            int _NbRec = 0;
            int _NbRecTmp = 0;
            bool _FrameInCompleted = false;
            bool _WaitForComplement = false;
            // Example: with a 3000-byte work buffer, _NbRec 1600 and _Offset 1200 move 400 bytes
            // to index 0, leaving _NbRec 400 and _Offset 0.
            byte[] _BufferDoReceive = new byte[3 * Packet.SocketBuffer];
            DateTime _ReceiveTime = DateTime.MaxValue;

            DateTime _StartReceiveTime = DateTime.Now;
            TimeSpan _ReceiveDuration;

            bool _ExitReceive = false;

            try
            {
                while (!_ExitReceive)
                {
                    try
                    {
                        // The current remote endpoint goes to FromBytes, together with the one
                        // seen on the previous parse in _SEndPointTemp.
                        _SRemoteEndPoint = m_Socket.RemoteEndPoint;

                        // Each outer pass starts over at offset 0 and copies the new read to the
                        // start of the work buffer.
                        _Offset = 0;
                        _NbRec = 0;
  
                        m_BufferSize = _BufferDoReceive.Length;
                        m_BufferUsed = _NbRec;
                        m_BufferOffset = _Offset;
                        m_ReceiveCounter++;
                        // Wraps the counter so it stays within 0 to 255.
                        if (m_ReceiveCounter > 255) m_ReceiveCounter = 0;

                        _StartReceiveTime = DateTime.Now;
                        // Blocks until data arrives and returns at most one socket buffer of
                        // bytes.
                        _NbRec = m_Socket.Receive(_BufferReceive);
                        _ReceiveDuration = DateTime.Now - _StartReceiveTime;
                        System.Array.Copy(_BufferReceive, _BufferDoReceive, _NbRec);

                        if (_NbRec != 0)
                        {
                            while (_Offset < _NbRec && !_ExitReceive)
                            {
                                m_BufferSize = _BufferDoReceive.Length;
                                m_BufferUsed = _NbRec;
                                m_BufferOffset = _Offset;
                                m_ReceiveCounter++;
                                if (m_ReceiveCounter > 255) m_ReceiveCounter = 0;


                                // Compacts before parsing when more than half of the work buffer
                                // is already filled.
                                if (_NbRec > 0.5f * _BufferDoReceive.Length)
                                {
                                    int _OldNbRec = _NbRec;
                                    int _OldOffset = _Offset;

                                    System.Array.Copy(_BufferDoReceive, _Offset, _BufferDoReceive, 0, _NbRec - _Offset);
                                    _NbRec -= _Offset;
                                    _Offset = 0;

                                    Log.CLog.Log.AddLog(m_LogType, "CR in buffer : oldoffset : " + _OldOffset + " - oldnbRec : " + _OldNbRec + "  offset : " + _Offset + " - nbRec : " + _NbRec);
                                }
                                //2- continuous frame reception
                                _Packet = new Packet();
                                // After this call _Offset points past the bytes this packet
                                // consumed, and the flags tell whether it needs more.
                                _Offset = _Packet.FromBytes(_SRemoteEndPoint, _BufferDoReceive, _Offset, _NbRec, out _FrameInCompleted, out _WaitForComplement, _SEndPointTemp);
                                _SEndPointTemp = _SRemoteEndPoint;
                                // Keeps reading while the parser waits for the rest of a frame,
                                // appending each read after the bytes already held.
                                while (_WaitForComplement == true && !_FrameInCompleted && !_ExitReceive)
                                {
                                    //Receive complement frame in this loop while data received are incompleted frame
                                    _StartReceiveTime = DateTime.Now;
                                    _NbRecTmp = m_Socket.Receive(_BufferReceive);
                                    _ReceiveDuration = DateTime.Now - _StartReceiveTime;

                                    if (_NbRecTmp != 0)
                                    {
                                        //Buffer as Received
                                        System.Array.Copy(_BufferReceive, 0, _BufferDoReceive, _NbRec, _NbRecTmp);
                                        _NbRec = _NbRec + _NbRecTmp;

                                        //Process received incompleted frame
                                        _Offset = _Packet.FromBytes(_SRemoteEndPoint, _BufferDoReceive, _Offset, _NbRec, out _FrameInCompleted, out _WaitForComplement, _SEndPointTemp);

                                        // Only a warning in the log: the buffer is more than two
                                        // thirds full.
                                        if (_NbRec > 0.66666f * _BufferDoReceive.Length)
                                        {
                                            Log.CLog.Log.AddLog(m_LogType, "Sub Receive --- offset : " + _Offset + " - nbRec : " + _NbRec);
                                        }

                                        // Same compaction as above; it moves only the bytes from
                                        // _Offset on, so the partial frame's unread part stays
                                        // intact.
                                        if (_NbRec > 0.5f * _BufferDoReceive.Length)
                                        {
                                            int _OldNbRec = _NbRec;
                                            int _OldOffset = _Offset;

                                            System.Array.Copy(_BufferDoReceive, _Offset, _BufferDoReceive, 0, _NbRec - _Offset);
                                            _NbRec -= _Offset;
                                            _Offset = 0;

                                            Log.CLog.Log.AddLog(m_LogType, "CR in buffer : oldoffset : " + _OldOffset + " - oldnbRec : " + _OldNbRec + "  offset : " + _Offset + " - nbRec : " + _NbRec);
                                        }
                                        m_BufferUsed = _NbRec;
                                        m_BufferOffset = _Offset;
                                    }
                                    else
                                    {
                                        // A zero-length read in the middle of a frame ends the
                                        // whole receive, and the state machine then reinitializes.
                                        _ExitReceive = true;
                                        break;
                                    }
                                }

                                if (_FrameInCompleted)
                                {
                                    //Do anything because next loop begin will restart to receive a new one okay this time
                                    break;
                                }


                                //3-Process received packet
                                try
                                {
                                    // Unknown commands are logged and not queued.
                                    if (_Packet.Command == ProtocolCmd.Unknown)
                                    {
                                        Log.CLog.Log.AddError(m_LogType, "Command Unkown received !!!");
                                    }
                                    else
                                    {
                                        // From the second packet on, a gap of more than 250 ms
                                        // since the previous one is logged as an error.
                                        if (_ReceiveTime == DateTime.MaxValue)
                                        {
                                        }
                                        else
                                        {
                                            if ((DateTime.Now - _ReceiveTime).TotalMilliseconds > 250) Log.CLog.Log.AddError(m_LogType, "Nothing received during " + (DateTime.Now - _ReceiveTime).TotalMilliseconds + " ms");
                                        }
                                        _ReceiveTime = DateTime.Now;

                                        // Deconnecting is not queued: returning ends the receive,
                                        // and the state machine moves to Reinitializing.
                                        if (_Packet.Command == ProtocolCmd.Deconnecting)
                                        {
                                            return;
                                        }


                                        // The enqueue and the Set happen under the queue lock, so
                                        // the consumer sees the packet when it next locks the
                                        // queue.
                                        lock (m_MsgInQueue)
                                        {
                                            m_MsgInQueue.Enqueue(_Packet);
                                            s_MsgInQueueLenght = m_MsgInQueue.Count;

                                            m_ManualResetEventMsgInQueue.Set();
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    CLog.Log.AddException(m_LogType, e);

                                }
                            }
                        }
                        else
                        {
                            // A zero-length read ends the loop only when Receive returned in no
                            // measurable time; otherwise the loop reads again.
                            if (_ReceiveDuration.TotalMilliseconds == 0)
                            {
                                _ExitReceive = true;
                                break;
                            }
                        }


                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (SocketException e)
                    {
                        if (!m_Exiting) CLog.Log.AddException(m_LogType, e);
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                        break;
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Every 5 s it resets the last duration to double.MaxValue, stamps the send time and sends
        /// WatchDog; the consumer computes the round trip when the acknowledgement arrives. While
        /// disconnected, Send drops the packet but the timestamp still moves. The loop ends only on
        /// ThreadAbortException, since it never tests m_Exiting.
        /// </summary>
        private void DoWatchDog()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        Thread.Sleep(5000);

                        m_LastWatchDogDuration = double.MaxValue;
                        m_LastWatchDogSent = DateTime.Now;
                        Send(new Packet(ProtocolCmd.WatchDog));
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        #region Internal
        /// <summary>
        /// Writes a packet only in the Connected state. The lock on the socket keeps packets from
        /// the watchdog, the consumer and outside callers from interleaving their bytes. A
        /// SocketException is swallowed, so a failed write loses that packet with no log entry.
        /// </summary>
        internal void Send(Packet _Packet)
        {
            try
            {
                if (m_State == StateMachine.Connected)
                {
                    lock (m_Socket)
                    {
                        m_Socket.Send(_Packet.ToBytes());
                    }
                }
            }
            catch(SocketException)
            {
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        #region Public
        /// <summary>
        /// Priority commands also get a line in the timestamped log. The payload is prefixed by
        /// AddHeaderInfo and wrapped in a SendDataToRemoteMachine packet. Nothing reports whether
        /// it was sent: when not Connected it is dropped.
        /// </summary>
        public void SendData(uint _MachineID, CIpRemoteCom.SocketStaticType _Application, ProtocolCmdType _ProtocolCmdType, byte[] _Data)
        {
            try
            {

                if (_ProtocolCmdType == ProtocolCmdType.Priority)
                {
                    CLog.Log.AddLog(m_LogTypeTimeStampedCommand, "Send Timestamped Command to " + _MachineID);
                }

                _Data = AddHeaderInfo(_MachineID, _Application, _Data);
                Send(new Packet(ProtocolCmd.SendDataToRemoteMachine, _MachineID, _Application, _ProtocolCmdType, uint.MaxValue, 1u, 0u, _Data));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// A broadcast header carries uint.MaxValue as the destination machine and socket type 0,
        /// and the packet goes out as SendDataToAllConnectedMachines.
        /// </summary>
        public void BroadcastData(byte[] _Data)
        {
            try
            {
                _Data = AddHeaderInfo(uint.MaxValue, 0, _Data);
                Send(new Packet(ProtocolCmd.SendDataToAllConnectedMachines, _Data));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }            
        }
        /// <summary>
        /// Stores the new list, sorts it in place and announces it, then logs each entry under log
        /// type 217. Before the machine ID is known, the list is kept but not raised; the Connected
        /// handler raises it then.
        /// </summary>
        private void SetApplicationList(ApplicationList _ApplicationList)
        {
            try
            {
                m_ApplicationList = _ApplicationList;
                m_ApplicationList.Sort();

                if (m_MachineID > 0 && OnApplicationListChanged != null) OnApplicationListChanged(m_ApplicationList);

                Log.CLog.Log.AddLog(217, "##############################################ApplicationListChanged#############################################");
                for (int i = 0; i < m_ApplicationList.Count; i++)
                {
                    Log.CLog.Log.AddLog(217, "Machine " + m_ApplicationList[i].MachineIDShort + " Gateway " + m_ApplicationList[i].GatewayMachineIDShort + " SocketType " + m_ApplicationList[i].SocketType);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            
        }

        #endregion
        #region IMonitorable Membres

        /// <summary>
        /// Monitoring commands are accepted and ignored.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
        }
        /// <summary>
        /// Fills the monitoring grid with identity, watchdog timing, the coloured state, buffer
        /// snapshots, queue and consumer counters, and a table of the application list. It reads
        /// fields that other threads write, taking no lock.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {

                _Grid.AddValue("MachineID", MachineIDShort + " (" + MachineIDLong + ")");
                _Grid.AddValue("Machine Name", Environment.MachineName);
                _Grid.AddValue("WorkGroup", m_Workgroup);
                _Grid.AddValue("SocketStaticType", m_SocketType + " (" + (int)m_SocketType + ")");

                _Grid.AddValue("", "");

                // For example, right after a watchdog is sent the last duration reads "?", because
                // DoWatchDog reset it to double.MaxValue.
                _Grid.AddValue("Last WatchDog Sent (duration - max)", LastWatchDogSent + " (" + (LastWatchDogDuration == double.MaxValue ? "?" : LastWatchDogDuration.ToString()) + " ms - " + (MaxWatchDogDuration == double.MinValue ? "?" : MaxWatchDogDuration.ToString()) + " ms)");                

                Color _ColorState = System.Drawing.Color.White;
                // Red for NotConnected and Reinitializing, orange for Connecting, green for
                // Connected; the white default covers any other value.
                switch (m_State)
                {
                    case StateMachine.NotConnected: _ColorState = System.Drawing.Color.Red; break;
                    case StateMachine.Connecting: _ColorState = System.Drawing.Color.Orange; break;
                    case StateMachine.Connected: _ColorState = System.Drawing.Color.Green; break;
                    case StateMachine.Reinitializing: _ColorState = System.Drawing.Color.Red; break;
                }
                _Grid.AddValue("State", m_State.ToString(), _ColorState);

                _Grid.AddValue("BufferSize", m_BufferSize.ToString());
                _Grid.AddValue("BufferOffset", m_BufferOffset.ToString());
                _Grid.AddValue("BufferUsed", m_BufferUsed.ToString());


                _Grid.AddValue("", "");

                _Grid.AddValue("MsgInQueue Lenght", m_MsgInQueue.Count.ToString());
                // Refreshes the static queue length as a side effect of being displayed.
                s_MsgInQueueLenght = m_MsgInQueue.Count;
                _Grid.AddValue("ReceiveCounter", m_ReceiveCounter.ToString());
                _Grid.AddValue("ThreadDequeueMsgInCurrentAction", m_ThreadDequeueMsgInCurrentAction.ToString());
                _Grid.AddValue("ReceiveThreadDequeueMsgIn", m_ReceiveThreadDequeueMsgIn.ToString());

                List _Tab = new List(1,"Application List");
                _Tab.AddColumn("MachineID");
                _Tab.AddColumn("Gateway ID");
                _Tab.AddColumn("MachineName");
                _Tab.AddColumn("SocketType");
                _List.AddList(_Tab);
                for (int i = 0; i < m_ApplicationList.Count; i++)
                {
                    _Tab.AddRow(new string[]{
                m_ApplicationList[i].MachineIDShort + " (" + m_ApplicationList[i].MachineIDLong + ")",                
                m_ApplicationList[i].GatewayMachineIDShort + " (" + m_ApplicationList[i].GatewayMachineIDLong + ")",
                m_ApplicationList[i].MachineName,
                m_ApplicationList[i].SocketType + " (" + ((int)m_ApplicationList[i].SocketType).ToString() + ")"
                        });
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        public string GetName()
        {
            return "IpdComm";
        }

        #endregion
        #region Private
        /// <summary>
        /// Builds the ten-byte header and then the payload. Bytes 0 to 3 are this machine's ID
        /// bytes and byte 4 its socket type; bytes 5 to 8 are the destination ID and byte 9 the
        /// destination socket type. A 3-byte payload becomes 13 bytes. Each socket type is cast to
        /// a byte, keeping only its low 8 bits. On a null payload the exception is logged and null
        /// is returned.
        /// </summary>
        private byte[] AddHeaderInfo(uint _DestMachineID, CIpRemoteCom.SocketStaticType _DestSocket, byte[] _Data)
        {
            byte[] _DataResult = null;
            int i = 0;
            try
            {
                _DataResult = new byte[_Data.Length + 10];                

                _DataResult[i++] = m_MachineIDinBytes[0];
                _DataResult[i++] = m_MachineIDinBytes[1];
                _DataResult[i++] = m_MachineIDinBytes[2];
                _DataResult[i++] = m_MachineIDinBytes[3];
                _DataResult[i++] = (byte)m_SocketType;

                byte[] _DestMachineIDinBytes = RenlaNix.CConvert.Converter.UInt32ToByteArray(_DestMachineID);
                _DataResult[i++] = _DestMachineIDinBytes[0];
                _DataResult[i++] = _DestMachineIDinBytes[1];
                _DataResult[i++] = _DestMachineIDinBytes[2];
                _DataResult[i++] = _DestMachineIDinBytes[3];
                _DataResult[i++] = (byte)_DestSocket;

                System.Array.Copy(_Data, 0, _DataResult, 10, _Data.Length);
            }
            catch(Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return _DataResult;
        }
        #endregion

        /// <summary>
        /// Waits for the event, resets it, then takes one packet at a time under the lock and
        /// handles it outside the lock, so that slow handlers do not hold up the receive thread.
        /// Every handler and event subscriber runs on this thread. Handling that takes more than 10
        /// ms is logged.
        /// </summary>
        public void DoDequeueMsgIn()
        {
            
            try
            {
                while (true)
                {
                    try
                    {
                        m_ThreadDequeueMsgInCurrentAction = "WaitOne";
                        m_ManualResetEventMsgInQueue.WaitOne();
                        // Resetting before the drain means a Set that arrives during the drain
                        // leaves the event signalled; the next WaitOne returns at once and the
                        // loop finds either that packet or an empty queue.
                        m_ManualResetEventMsgInQueue.Reset();
                        while (true)
                        {
                            try
                            {
                                m_ThreadDequeueMsgInCurrentAction = "Incrementing Counters";
                                m_ReceiveThreadDequeueMsgIn++;
                                if (m_ReceiveThreadDequeueMsgIn > 255) m_ReceiveThreadDequeueMsgIn = 0;


                                Packet _MsgIn = null;


                                m_ThreadDequeueMsgInCurrentAction = "Waiting Lock MsgInQueue";
                                // Only the dequeue itself is locked; the count is published before
                                // and after it.
                                lock (m_MsgInQueue)
                                {
                                    s_MsgInQueueLenght = m_MsgInQueue.Count;
                                    if (m_MsgInQueue.Count > 0)
                                    {
                                        m_ThreadDequeueMsgInCurrentAction = "Dequeing MsgInQueue ";
                                        _MsgIn = m_MsgInQueue.Dequeue();
                                    }
                                    s_MsgInQueueLenght = m_MsgInQueue.Count;
                                }


                                if (_MsgIn != null)
                                {
                                    m_ThreadDequeueMsgInCurrentAction = "Treating Packet " + _MsgIn.Command;
                                    try
                                    {
                                        DateTime _LocalDebugStart = DateTime.Now;
                                        //Treat Data





                                        switch (_MsgIn.Command)
                                        {
                                            case ProtocolCmd.Connected:

                                                // Arg1 carries the assigned machine ID and an
                                                // optional Arg2 the workgroup. Raising state and
                                                // list here delivers any list that arrived before
                                                // this packet, since SetApplicationList held it back
                                                // while the ID was 0.
                                                m_MachineID = (uint)_MsgIn.Arg1;
                                                m_MachineIDinBytes = RenlaNix.CConvert.Converter.UInt32ToByteArray(m_MachineID);
                                                if (_MsgIn.Arg2 != null)
                                                    m_Workgroup = (string)_MsgIn.Arg2;

                                                if (OnConnectionStateChanged != null) OnConnectionStateChanged(m_State);
                                                if (OnApplicationListChanged != null) OnApplicationListChanged(m_ApplicationList);

                                               break;
                                            case ProtocolCmd.WatchDog:
                                                // Answers the service's own watchdog directly from
                                                // this thread.
                                                Send(new Packet(ProtocolCmd.WatchDogAck));
                                                break;
                                            case ProtocolCmd.WatchDogAck:
                                                m_LastWatchDogReceived = DateTime.Now;
                                                // Example: a WatchDog sent at time t and
                                                // acknowledged at t plus 40 ms gives 40, and it
                                                // becomes the new maximum if it is the largest so
                                                // far. A late acknowledgement is measured from the
                                                // most recent send.
                                                m_LastWatchDogDuration = (m_LastWatchDogReceived - m_LastWatchDogSent).TotalMilliseconds;
                                                if (m_LastWatchDogDuration > m_MaxWatchDogDuration) m_MaxWatchDogDuration = m_LastWatchDogDuration;
                                                break;
                                            case ProtocolCmd.NotifyApplicationList:
                                                // Arg1 holds the new ApplicationList, which replaces
                                                // the current one and is announced.
                                                SetApplicationList((ApplicationList)_MsgIn.Arg1);
                                                Log.CLog.Log.AddLog(m_LogType,"SetApplicationList " + (int)((ApplicationList)_MsgIn.Arg1).Count + " elements");
                                                break;
                                            case ProtocolCmd.SendDataToRemoteMachine:
                                                // Directed data is taken from Arg7 and broadcast
                                                // data from Arg1, and each is passed to OnData as
                                                // received.
                                                if (OnData != null) OnData((byte[])_MsgIn.Arg7);
                                                break;
                                            case ProtocolCmd.SendDataToAllConnectedMachines:
                                                if (OnData != null) OnData((byte[])_MsgIn.Arg1);
                                                break;
                                        }


                                        m_ThreadDequeueMsgInCurrentAction = "End Treatement " + _MsgIn.Command + " + Add logs";
                                        DateTime _LocalDebugEnd = DateTime.Now;

                                        // Two checks: the handling alone, and the time from the
                                        // packet's InitTimeEnter to the end of handling, each
                                        // logged when above 10 ms.
                                        if ((_LocalDebugEnd - _LocalDebugStart).TotalMilliseconds > 10) Log.CLog.Log.AddError(m_LogType, "Treatment of dequeue to long !!! : " + (_LocalDebugEnd - _LocalDebugStart).TotalMilliseconds + " ms (" + _MsgIn.Command+")");
                                        if ((_LocalDebugEnd - _MsgIn.InitTimeEnter).TotalMilliseconds > 10) Log.CLog.Log.AddError(m_LogType, "Treatment between dequeue and From Byte to long !!! : " + (_LocalDebugEnd - _MsgIn.InitTimeEnter).TotalMilliseconds + " ms (" + _MsgIn.Command + ")");
                                    }
                                    catch (Exception e)
                                    {
                                        CLog.Log.AddException(m_LogType, e);
                                    }
                                }
                                else
                                {
                                    // The queue is empty, so the thread goes back to waiting on
                                    // the event.
                                    break;
                                }
                            }
                            catch (ThreadAbortException)
                            {
                                // An abort during the drain ends the thread at once.
                                return;
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(m_LogType, e);
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
