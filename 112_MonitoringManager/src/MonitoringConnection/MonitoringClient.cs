/*
 * Tracks machines connected to a monitoring server over TCP. Each accepted socket gets one
 * instance, which keeps the latest configuration and status replies decoded from that machine.
 * Three static threads serve all instances: one drains each outgoing packet queue when signalled
 * or every 5 seconds, one polls each socket and parses the incoming packets into the instance's
 * fields, and one queues a GetInfos request for every instance about every 5 seconds. The threads
 * start when the first instance is added to the static list and are passed to CUtil.StopThread
 * when the last one is removed. Every pass works on a snapshot copy of that list.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

using CLog = Log.CLog;

using static RenlaNix.CUtilities;

namespace MonitoringConnection
{
    /// <summary>
    /// The shared receive thread writes the state fields below, and the getters read them without a
    /// lock.
    /// </summary>
    public class MonitoringClient
    {

        /// <summary>
        /// The static send thread writes to this one socket and the static receive thread reads
        /// from it.
        /// </summary>
        private Socket m_ClientSocket;
        private string m_MachineIP;
        private string m_MachineName;

        /// <summary>
        /// Outgoing packets wait here until the send thread's next pass. EnQueueCommand and doSent
        /// both lock the queue object itself.
        /// </summary>
        private Queue<RemoteProtocol.Packet> m_CommandToSend;
        /// <summary>
        /// Holds the leading bytes of a packet that was cut off at the end of the previous read. It
        /// is an empty array whenever the last read ended on a packet boundary.
        /// </summary>
        private byte[] m_ReceivedRest = new byte[0];

        private ushort m_LastNumUser;
        private string m_LastWorkGroup;

        private RemoteProtocol.RoutageConfig m_RoutageConfig;
        private RemoteProtocol.VtrEngineConfig m_VtrEngineConfig;
        private RemoteProtocol.SynchroDBConfig m_SynchroDBConfig;
        private RemoteProtocol.IPDirectorConfig m_IPDirectorConfig;
        private RemoteProtocol.IPDriveConfig m_IPDriveConfig;
        private RemoteProtocol.IpAPIConfig m_IPDirectorAPIConfig;

        private RemoteProtocol.DataBase m_DataBase;
        private RemoteProtocol.RemoteInstallerInfos m_RemoteInstallerInfos;

        /// <summary>
        /// Starts as an empty string and takes the server of each DataBase reply whose server
        /// differs from the current value.
        /// </summary>
        private string m_LastDataBaseServer;

        private MonitoringServer m_MonitoringServer;

        /// <summary>
        /// Set only by IPSchedulerV2 replies, so it stays null until the first such reply arrives.
        /// </summary>
        private string m_IPSchedulerVersion;
        /// <summary>
        /// Starts as Stopped in the constructor and changes only when an IPSchedulerV2 reply
        /// carries a status.
        /// </summary>
        private RemoteProtocol.EnumStatus m_IPSchedulerStatus;

        /// <summary>
        /// Holds the IP text until a RemoteInstallerInfo reply supplies a non-null machine name.
        /// </summary>
        public string MachineName
        {
            get
            {
                return (m_MachineName);
            }
        }

        public string MachineIP
        {
            get
            {
                return (m_MachineIP);
            }
        }

        public string IPSchedulerVersion
        {
            get
            {
                return (m_IPSchedulerVersion);
            }
        }

        public RemoteProtocol.EnumStatus IPSchedulerStatus
        {
            get
            {
                return (m_IPSchedulerStatus);
            }
        }

        public RemoteProtocol.RoutageConfig RoutageConfig
        {
            get
            {
                return (m_RoutageConfig);
            }
        }
        public RemoteProtocol.VtrEngineConfig VtrEngineConfig
        {
            get
            {
                return (m_VtrEngineConfig);
            }
        }
        public RemoteProtocol.SynchroDBConfig SynchroDBConfig
        {
            get
            {
                return (m_SynchroDBConfig);
            }
        }
        public RemoteProtocol.IPDirectorConfig IPDirectorConfig
        {
            get
            {
                return (m_IPDirectorConfig);
            }
        }

        public RemoteProtocol.IPDriveConfig IPDriveConfig
        {
            get
            {
                return (m_IPDriveConfig);
            }
        }

        public RemoteProtocol.IpAPIConfig IPDirectorAPIConfig
        {
            get
            {
                return (m_IPDirectorAPIConfig);
            }
        }

       

        public RemoteProtocol.DataBase DataBase
        {
            get
            {
                return (m_DataBase);
            }
        }
        public RemoteProtocol.RemoteInstallerInfos RemoteInstallerInfos
        {
            get
            {
                return (m_RemoteInstallerInfos);
            }
        }
        public string LastDataBaseServer
        {
            get
            {
                return (m_LastDataBaseServer);
            }
        }



        /// <summary>
        /// Category passed to every log and exception call in this class.
        /// </summary>
        private int m_LogType = 119;

        static private Thread s_ThreadCommunicationOut;
        static private Thread s_ThreadCommunicationIn;
        static private Thread s_ThreadGetInfo;
        /// <summary>
        /// Registry of live instances that all three shared threads serve. It is only changed under
        /// its own lock, and the threads read it through GetClientsSnapshot.
        /// </summary>
        static private List<MonitoringClient> s_MonitoringClient = new List<MonitoringClient>();
        /// <summary>
        /// Set by EnQueueCommand so the send thread wakes at once instead of waiting out its 5
        /// second timeout.
        /// </summary>
        static private ManualResetEvent s_mreCommandToSend = new ManualResetEvent(false);
        /// <summary>
        /// Starts signalled and is set again each time a client registers, so the info thread's
        /// wait ends early and the new client gets its first GetInfos request without a 5 second
        /// delay.
        /// </summary>
        static private ManualResetEvent m_MREGetInfo = new ManualResetEvent(true);
       

        static private string m_LastDirectory = CLog.Log.DefaultTORBETORLogDirectory;

        /// <summary>
        /// Gives every config field a fresh object and sets the status to Stopped before anything
        /// is received. The instance then registers itself on a new thread, so the constructor
        /// returns before the shared threads know about it.
        /// </summary>
        public MonitoringClient(MonitoringServer _MonitoringServer,Socket _ClientSocket)
        {
            try
            {
                m_LastWorkGroup = "N/A";
                m_LastNumUser = ushort.MaxValue;
                m_RoutageConfig = new RemoteProtocol.RoutageConfig();
                m_SynchroDBConfig = new RemoteProtocol.SynchroDBConfig();
                m_IPDirectorConfig = new RemoteProtocol.IPDirectorConfig();
                m_RemoteInstallerInfos = new RemoteProtocol.RemoteInstallerInfos();
                m_VtrEngineConfig = new RemoteProtocol.VtrEngineConfig();
                m_IPDriveConfig = new RemoteProtocol.IPDriveConfig();
                m_IPDirectorAPIConfig = new RemoteProtocol.IpAPIConfig();
               

                m_LastDataBaseServer = "";

                m_IPSchedulerStatus = RemoteProtocol.EnumStatus.Stopped;

                m_CommandToSend = new Queue<RemoteProtocol.Packet>();
                
	            m_MonitoringServer = _MonitoringServer;
                m_ClientSocket = _ClientSocket;
                // The remote endpoint text has the form host:port, and only the part before the
                // first colon is kept.
                m_MachineIP = _ClientSocket.RemoteEndPoint.ToString().Split(':')[0];
                m_MachineName = m_MachineIP;
                
                (new Thread(InitializeThreads, 10240)).Start();
            }
            catch (Exception e)
            {
                // If anything above throws, the error is logged, the registration thread may never
                // start, and the caller still gets the object.
                CLog.Log.AddException(this.m_LogType, e);
            }
        }


        /// <summary>
        /// Runs three steps in order, each under its own try so one failure does not skip the
        /// others. Bye is queued, then unregistration starts on its own thread so Dispose does not
        /// wait on the list lock, then the socket is shut down and closed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Connection.Bye));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            
            try
            {
                (new Thread(this.StopThreads,10240)).Start();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            try
            {
                // Shutdown in both directions comes before Close, so neither side can send or
                // receive any more.
                if (this.m_ClientSocket != null)
                {
                    this.m_ClientSocket.Shutdown(SocketShutdown.Both);
                    this.m_ClientSocket.Close();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }


        /// <summary>
        /// Callable from any thread. The packet goes into this client's queue under its lock, and
        /// the event wakes the shared send thread.
        /// </summary>
        public void EnQueueCommand(RemoteProtocol.Packet _PacketToSend)
        {
            try
            {
                lock (m_CommandToSend)
                {
                    m_CommandToSend.Enqueue(_PacketToSend);
                }
                // The event is set after the lock is released, so the send thread can take the
                // lock to drain the queue.
                s_mreCommandToSend.Set();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }


        /// <summary>
        /// Runs on its own thread started by the constructor. Adding the client and the
        /// first-client check share one lock, so only the client that makes the count 1 creates the
        /// three shared threads.
        /// </summary>
        private void InitializeThreads()
        {
            try
            {
                lock (s_MonitoringClient)
                {
                    s_MonitoringClient.Add(this);
                    if (s_MonitoringClient.Count == 1)
                    {
                        //Sending thread
                        s_ThreadCommunicationOut = new Thread(doSentForAllClients, 10240);
                        s_ThreadCommunicationOut.Start();
                        //Receiving thread    
                        s_ThreadCommunicationIn = new Thread(doReceiveForAllClients, 10240);
                        s_ThreadCommunicationIn.Start();
                        //Info polling thread
                        s_ThreadGetInfo = new Thread(doGetInfoForAllClients, 10240);
                        s_ThreadGetInfo.Start();
                    }
                    // Wakes the info thread, so this client is sent its first GetInfos request
                    // without waiting for the 5 second timeout.
                    m_MREGetInfo.Set();
                }
                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }


        /// <summary>
        /// Removes this client under the list lock, and the shared threads are stopped only when
        /// the list becomes empty. If another client registers later, InitializeThreads sees a
        /// count of 1 and creates new threads.
        /// </summary>
        private void StopThreads()
        {
            try
            {
                lock (s_MonitoringClient)
                {
                    try
                    {
                        s_MonitoringClient.Remove(this);
                        //only when no client is left we stop the shared threads
                        if (s_MonitoringClient.Count == 0)
                        {
                            CUtil.StopThread(MonitoringClient.s_ThreadCommunicationOut);

                            CUtil.StopThread(MonitoringClient.s_ThreadCommunicationIn);

                            CUtil.StopThread(MonitoringClient.s_ThreadGetInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(this.m_LogType, e);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Copies the list under its lock, so the loops can call into clients without holding it
        /// while other threads add or remove clients.
        /// </summary>
        private static MonitoringClient[] GetClientsSnapshot()
        {
            lock (s_MonitoringClient)
            {
                return (s_MonitoringClient.ToArray());
            }
        }

        /// <summary>
        /// Loop body of the shared send thread. Each pass waits for an enqueue signal or 5 seconds,
        /// then drains the queue of every client in a snapshot. A failure on one client is logged
        /// and the loop moves on to the next.
        /// </summary>
        private void doSentForAllClients()
        {
            try
            {
                while (true)
                {
                    s_mreCommandToSend.WaitOne(5000, true);
                    // The reset follows the wait and comes before the drain. A packet queued after
                    // the reset either goes out in this pass or sets the event again for the next
                    // one.
                    s_mreCommandToSend.Reset();

                    try
                    {

                        // A copy of the shared list is taken under its lock, so
                        // InitializeThreads or StopThreads can change the list during the loop
                        // without affecting this pass.
                        MonitoringClient[] Clients = GetClientsSnapshot();
                        for (int i = 0; i < Clients.Length; i++)
                        {
                            try
                            {
                                Clients[i].doSent();
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                // A thread abort inside a client's send ends the whole send loop
                                // and is not logged.
                                return;
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(this.m_LogType, e);
                            }
                        }
                    
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(this.m_LogType, e);
                    }
                }
                
            }
            catch (System.Threading.ThreadAbortException)
            {
                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }



        /// <summary>
        /// Sends every queued packet of this client in queue order. It holds the queue lock for the
        /// whole drain, so EnQueueCommand callers on other threads block until every Send has
        /// returned.
        /// </summary>
        public void doSent()
        {
            try
            {
                // Set on every pass before any packet is sent.
                m_ClientSocket.DontFragment = true;

                try
                {
                    RemoteProtocol.Packet PacketToSend;
                    lock (m_CommandToSend)
                    {
                        while (m_CommandToSend.Count != 0)
                        {
                            PacketToSend = m_CommandToSend.Dequeue();
                            CLog.Log.AddLog(m_LogType, "Sending 0x" + string.Format("{0:X8} ", PacketToSend.Command) + " to " + m_ClientSocket.RemoteEndPoint.ToString());

                            m_ClientSocket.Send(PacketToSend.ToBytes());
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    //exit thread
                    return;
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    // These three socket error codes end the pass quietly, and any packets still
                    // in the queue wait for a later pass. Other socket errors are logged.
                    if ((e.ErrorCode == 10054) || (e.ErrorCode == 10053) || (e.ErrorCode == 10004))
                    {
                        //socket is closed by Host 
                        //OR client connection Closed
                        return;
                    }
                    CLog.Log.AddException(this.m_LogType, e);
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }


        /// <summary>
        /// Loop body of the shared receive thread. It polls every client in a snapshot, and the
        /// thread sleeps 500 ms only when a full pass found no client with bytes available.
        /// </summary>
        private void doReceiveForAllClients()
        {
            try
            {
                int i;
                bool donew=false;
                while (true)
                {
                    try
                    {
                        donew = false;
                        MonitoringClient[] Clients = GetClientsSnapshot();
                        for (i = 0; i < Clients.Length; i++)
                        {
                            try
                            {
                                if (Clients[i].doReceive())
                                {
                                    donew = true;
                                }
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                return;
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(this.m_LogType, e);
                            }
                        }
                        
                        
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(this.m_LogType, e);
                    }
                    // doReceive returns false only when no bytes were waiting, so one client with
                    // data keeps the loop polling without a pause.
                    if (donew == false)
                    {
                        Thread.Sleep(500);
                    }

                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Reads at most one buffer of bytes from this client's socket and applies every complete
        /// packet in it to the instance's fields. The result is false only when no bytes were
        /// available; every other path, errors included, returns true.
        /// </summary>
        public bool doReceive()
        {

            try
            {
                
                // This check keeps Receive from being called when no bytes are waiting.
                if (m_ClientSocket.Available == 0)
                    return false;

                
                // A single Receive reads at most 10240 bytes. The bytes of a packet cut at the end
                // of a read are kept and put in front of the next read.
                byte[] aBuffer = new byte[m_ReceivedRest.Length + 10240];
                int iRx=0;
                ushort iStartIndex=0;
                ushort iNextIndex;
                aBuffer.Initialize();
                m_ReceivedRest.CopyTo(aBuffer, 0);


                // Received bytes are placed after the carried rest. For example, 100 carried bytes
                // followed by a read of 3000 give a 10340-byte buffer and an iRx of 3100.
                iRx = m_ReceivedRest.Length + m_ClientSocket.Receive(aBuffer, m_ReceivedRest.Length, 10240, SocketFlags.None);
                // The rest is cleared here and filled again only if a packet is cut off further
                // down.
                m_ReceivedRest = new byte[0];
                CLog.Log.AddLog(this.m_LogType, "Received " + iRx + " bytes");
                RemoteProtocol.Packet Command;
                // Command.FromBytes returns the index where the next packet starts, and the loop
                // walks packet by packet until it reaches iRx.
                while (iStartIndex < iRx)
                {
                    Command = new RemoteProtocol.Packet();
                    //
                    //Get all the commands in the received buffer, ONLY IF THE COMMAND IS KNOWN
                    //
                    iNextIndex = Command.FromBytes(m_ClientSocket.RemoteEndPoint, aBuffer, iStartIndex, iRx);
                    // A packet that runs past the bytes received waits for the rest of it.
                    if (iNextIndex > iRx)
                    {
                        // Continuing the example, a packet that starts at 3050 and reports a next
                        // index of 3120 is past iRx 3100. Its 50 bytes are kept for the next read.
                        m_ReceivedRest = new byte[iRx - iStartIndex];
                        Array.Copy(aBuffer, iStartIndex, m_ReceivedRest, 0, m_ReceivedRest.Length);
                        break;
                    }
                    // The start index advances only after the packet is known to be complete.
                    iStartIndex = iNextIndex;
                    CLog.Log.AddLog(this.m_LogType, "Treatment Command 0x" + string.Format("{0:X8} ",Command.Command));

                    // Bye stops the loop and returns at once. Bytes after it in this read are not
                    // handled and are not kept as rest.
                    if (Command.Command == RemoteProtocol.Protocol.Request.Connection.Bye)
                    {
                        return(true);
                    }
                    // The packet is recognised and consumed here, and no field changes.
                    if (Command.Command == RemoteProtocol.Protocol.Request.Connection.CloseConnectionToServer)
                    {
                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.IPDirector)
                    {
                        if (Command.Arg1 != null)
                        {
                            m_IPDirectorConfig = (RemoteProtocol.IPDirectorConfig)Command.Arg1;
                        }
                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.SynchroDB)
                    {
                        if (Command.Arg1 != null)
                        {
                            m_SynchroDBConfig = (RemoteProtocol.SynchroDBConfig)Command.Arg1;
                        }
                    }

                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.IPDriveConfig)
                    {
                        if (Command.Arg1 != null)
                        {
                            m_IPDriveConfig = (RemoteProtocol.IPDriveConfig)Command.Arg1;
                        }
                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.IpAPIConfig)
                    {
                        if (Command.Arg1 != null)
                        {
                            m_IPDirectorAPIConfig = (RemoteProtocol.IpAPIConfig)Command.Arg1;
                        }
                    }

                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.IPScheduler)
                    {
                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.IPSchedulerV2)
                    {
                        if (Command.Arg1 != null)
                        {
                            // Status and version are applied independently, so a reply with only
                            // one of its arguments set leaves the other value as it was.
                            m_IPSchedulerStatus = (RemoteProtocol.EnumStatus)Command.Arg1;
                        }
                        if (Command.Arg2 != null)
                        {
                            m_IPSchedulerVersion = (string)Command.Arg2;
                        }

                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.Routage)
                    {
                        if (Command.Arg1 != null)
                        {
                            //Set
                            lock (m_RoutageConfig)
                            {
                                m_RoutageConfig = (RemoteProtocol.RoutageConfig)Command.Arg1;
                            }
                        }
                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.Vtr)
                    {
                        if (Command.Arg1 != null)
                        {
                            m_VtrEngineConfig = (RemoteProtocol.VtrEngineConfig)Command.Arg1;
                        }
                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.DataBase)
                    {
                        if (Command.Arg1 != null)
                        {
                            m_DataBase = (RemoteProtocol.DataBase)Command.Arg1;
                            // The last server value is replaced only when it differs from the
                            // reply's server.
                            if (m_LastDataBaseServer != m_DataBase.Server)
                            {
                                m_LastDataBaseServer = m_DataBase.Server;
                            }
                        }
                    }
                    else if (Command.Command == RemoteProtocol.Protocol.Reply.Info.RemoteInstallerInfo)
                    {
                        if (Command.Arg1 != null)
                        {
                            RemoteProtocol.ClientModes tmpclientmode = m_RemoteInstallerInfos.ClientMode;
                            RemoteProtocol.ClientModes newclientmode = ((RemoteProtocol.RemoteInstallerInfos)Command.Arg1).ClientMode;

                            m_RemoteInstallerInfos = (RemoteProtocol.RemoteInstallerInfos)Command.Arg1;

                            // A reply with no machine name puts the display name back to the IP
                            // text.
                            if (m_RemoteInstallerInfos.MachineName != null)
                            {
                                m_MachineName = m_RemoteInstallerInfos.MachineName;
                            }
                            else
                            {
                                m_MachineName = m_MachineIP;
                            }
                        }
                    }
                    else if ((Command.Command == RemoteProtocol.Protocol.Reply.Info.RunningOp) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Info.StopRunningOp) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Info.StopRunningOp) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.UpdateDatabase) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.UpdateRoutageConfig) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.UpdateRemoteInstallerConfig) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.UpdateIPDriveConfig) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.UpdateSynchroDBConfig) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.UpdateVtrConfig) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.UpdateIpDirectorConfig) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.ResendVersion) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.ZipLogs) ||
                            (Command.Command == RemoteProtocol.Protocol.Reply.Action.OkForSendVersion) ||
                            (Command.Command == RemoteProtocol.Protocol.Notify.Info.ReceivingVersion) ||
                            (Command.Command == RemoteProtocol.Protocol.Notify.Info.VersionReceived) ||
                            (Command.Command == RemoteProtocol.Protocol.Notify.Info.AskForBlock))
                    {
                        // These replies and notifications are parsed and consumed so the parse
                        // position moves past them, but they change no field.
                        ushort Cmd=Command.Command;
                        //never used
                    }
                    

                }
                return (true);
            }
            catch (System.Threading.ThreadAbortException)
            {
                //kill the thread ---- Not a problem (brutal exit will crash GC and can be very problematic)
                return (true);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                // These three codes return true without a log entry.
                if ((e.ErrorCode == 10054) || (e.ErrorCode == 10053) || (e.ErrorCode==10004))
                {
                    //socket is closed by Host (10054)
                    //network down (machine destroy or Cable unplugged or network is shut)  (10053)
                    return (true);
                }
                else
                    if ((e.ErrorCode == 10060) || (e.ErrorCode == 10035))
                    {
                    }
                    else
                    {
                        // All other socket errors except the two codes above are logged before
                        // returning true. Those two codes fall through to the final return true
                        // without a log entry.
                        CLog.Log.AddException(this.m_LogType, e);
                        return (true);
                    }


            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            // Reached after a non-socket exception has been logged, or after one of the two
            // unlogged socket codes.
            return (true);
        }






        /// <summary>
        /// Loop body of the shared info thread. Each pass queues a GetInfos request for every
        /// client in a snapshot, then waits up to 5 seconds or until a newly registered client sets
        /// the event.
        /// </summary>
        private void doGetInfoForAllClients()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        MonitoringClient[] Clients = GetClientsSnapshot();
                        for (int i = 0; i < Clients.Length; i++)
                        {
                            try
                            {
                                Clients[i].doGetInfo();
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                return;
                            }
                            catch (Exception e)
                            {
                                CLog.Log.AddException(this.m_LogType, e);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(this.m_LogType, e);
                    }

                    // The wait comes after the requests, so the first pass runs as soon as the
                    // thread starts.
                    m_MREGetInfo.WaitOne(5000, true);
                    m_MREGetInfo.Reset();

                }
            }
            catch (System.Threading.ThreadAbortException)
            {

                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

        }

        /// <summary>
        /// Sends nothing directly. It only queues a GetInfos packet, which the send thread
        /// transmits and whose replies doReceive stores.
        /// </summary>
        public void doGetInfo()
        {
            try
            {
                try
                {
                    this.EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Info.GetInfos));
                }
                catch (System.Threading.ThreadAbortException)
                {
                    return;
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(this.m_LogType, e);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }


        }



        /// <summary>
        /// Returns the machine name, which is the IP text until a RemoteInstallerInfo reply names
        /// the machine.
        /// </summary>
        public override string ToString()
        {
            return (m_MachineName);
        }


    }


}
