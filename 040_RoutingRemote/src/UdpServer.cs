/*
 * Listens for UDP datagrams on Config.StartUdpPort in a background thread and turns the text
 * messages of other routing hosts into host-list changes and events. The thread binds the port,
 * joins the configured multicast group, raises OnServerStarted and then polls every 100 ms until
 * Close clears _mustRun. Each datagram is decoded as ASCII and dropped if it comes from a local
 * address (unless it carries BroadcastData) or lacks the header tag. The rest are dispatched by
 * substring: NewXt registers or refreshes a remote Xt, LocalHostId announces a PC that is accepted
 * or evicted by workgroup, and BroadcastData has its raw payload cut out and passed to
 * OnBroadcastData. A socket setup failure raises OnConnectionFailed, and OnServerClosed is raised
 * whenever the thread ends.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using Log;
using RenlaNix;
using RoutingRemote;

namespace RoutingRemote
{
    //============================================================================
	// A BIG STRING 
    //
    //	IPDirector - 5.66.43.2502
    //	NewXt:[LocalHostId=[2504648717],OwnerHostId=[0],GatewayHostId=[640328741],ConfName=[],WorkGroup=[DEV_GROUP],GlobalName=[],Comment=[],CommPortAddress=[],Version=[5.66.50.2533], Build=[2004-12-19: 14:12]
    //  
    //	IPDirector - 5.68.68.2534
    //	NewXt:[Version=[5.68.68.2534], 
	//		   Build=[2005-02-07: 15:00],
	//         LocalHostId=[-1641751331], 
	//		   OwnerHostId=[0],
	//         GatewayHostId=[-1689308907], 
	//		   ConfName=[], 
	//		   WorkGroup=[DEV_GROUP], 
	//		   GlobalName=[], 
	//		   Comment=[], 
	//		   CommPortAddress=[]
    //
    //	NewPc:[Version=[5.68.68.2534],Build=[2005-02-07: 15:00],WorkGroup=[DEV_GROUP],MbxName=[MasterClient #-1641751331],LocalHostId=[-1641751331],AppsList=[ServerMonitoringManager;<MonitoringManagerHandler>;1,;<EventVisuHandler>;11,],XtList=[ServerMonitoringManager;<MonitoringManagerHandler>;61331855{5.68.68.2534}{2005-02-07: 15:34},RDM;<RoutingDataMessager>;30,;<EventVisuHandler>;60,;<EventVisuHandler>;100,],ToolsList=[RDM,;<RoutingDataMessager>;,;<EventVisuHandler>;,;],MgtList=[IpdManager,;<IpdManagerHandler>;,;<EventVisuHandler>;,;]
    
    // NEW PC: [Version=[5.66.50.2533],Build=[2004-12-19: 14:12],
	// WorkGroup=[DEV_GROUP],MbxName=[MasterClient #835936277],LocalHostId=[835936277],
	// AppsList=[ServerMonitoringManager;<MonitoringManagerHandler>;1,],
	// XtList=[ServerMonitoringManager;<MonitoringManagerHandler>;1051210064{5.66.50.2533}{2004-12-21: 12:18},],
	// ToolsList=[],
	// MgtList=[IpdManager,;<IpdManagerHandler>;,;]
	//============================================================================

    public class UdpServer
    {
        private static int        m_LogType = 95;
        
        /// <summary>
        /// Poll takes microseconds, and this value also bounds how long the loop waits before it
        /// sees _mustRun cleared by Close.
        /// </summary>
        public const    int       UdpPollTimeout = 100000; // => 100000 us == 100ms
        public const    int       UdpStartSendRetry = 3;
        /// <summary>
        /// NewXt uses this as the lower bound of its random pause between announcement rounds and
        /// adds up to 6000 ms on top.
        /// </summary>
        public const    int       UdpStartSendTimeout = 60000; // => 60000 ms == 60 s

        /// <summary>
        /// Every event is raised synchronously on the listening thread. This one carries
        /// UdpInfoEventArgs with the sender endpoint and host id, for a PC announcement from an
        /// address that has no TCP channel yet.
        /// </summary>
        public event EventHandler OnConnectionAccepted;
        /// <summary>
        /// Raised with TcpComm.TcpErrorEventArgs holding the exception text when the socket cannot
        /// be set up or the loop fails outside its per-datagram handler; a missing handler is only
        /// logged.
        /// </summary>
        public event EventHandler OnConnectionFailed;
        public event EventHandler OnServerStarted;
        public event EventHandler OnServerClosed;
        /// <summary>
        /// Carries BroadcastDataEventArgs with a copy of the raw payload bytes rather than the
        /// decoded text; without a handler the payload is dropped.
        /// </summary>
        public event EventHandler OnBroadcastData;

        private Thread            _listeningThread;
        /// <summary>
        /// Set only by Close and read by the listening thread after each poll; once it is false, a
        /// pending datagram is not read and the loop ends.
        /// </summary>
        private bool              _mustRun = true;
        private string            _logPrefix = "UdpServer";

        public UdpServer()
		{
            // The thread starts inside the constructor with a 10240-byte maximum stack, so its
            // events may fire before handlers added after construction are attached. As a
            // background thread it does not keep the process alive.
            _listeningThread = new Thread(new ThreadStart(RunServer), 10240);
            _listeningThread.Name ="UDP Listening #" + Config.StartUdpPort.ToString();
            _listeningThread.IsBackground = true;
            _listeningThread.Start();
        }

        public void Close()
		{
            CLog.Log.AddLog(m_LogType, _logPrefix + " : Close: closing");
            // Only asks the loop to stop; the listening thread closes the socket and raises
            // OnServerClosed once it next checks the flag.
            _mustRun = false;
        }

        public void RunServer()
		{
            Socket       socket = null;

            try
			{
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPEndPoint	 ipLocalEndPoint = new IPEndPoint(IPAddress.Any, Config.StartUdpPort);
                // rep starts as the local endpoint only to give ReceiveFrom an EndPoint variable.
                // Each ReceiveFrom overwrites it with the sender's address and port, which the
                // handlers below read.
                EndPoint     rep = (EndPoint)ipLocalEndPoint;

                // ReuseAddress is set before Bind, where it takes effect, so that other sockets
                // may bind the same port.
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                // bind with address and port
                socket.Bind(ipLocalEndPoint);

                // Joins the configured multicast group, so announcements sent to that group also
                // arrive on this socket alongside datagrams addressed to the port directly.
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(Config.MulticastAddress));

                // TTL 64 applies only to multicast sent from this socket, and the listening code
                // itself sends nothing.
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 64);

                CLog.Log.AddLog(m_LogType, _logPrefix + " : RunServer: listening on port #" + Config.StartUdpPort.ToString());
				
                // let know that we are starting
                if (OnServerStarted != null)
                    OnServerStarted(this, new EventArgs());
                else
                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: OnServerStarted no callback defined");
                
                while (_mustRun)
				{
				    try
				    {
				        // Poll waits up to 100 ms for a datagram; the extra _mustRun test skips
				        // reading when Close was called during the wait.
				        if (socket.Poll(UdpPollTimeout, SelectMode.SelectRead) && _mustRun)
					    {
						    //===========================
                            // Data can be received
						    //===========================
						    byte[]	buffer;
                            string  message;
                            int     nbRead;

                            // receive some data
                            buffer = new byte[1024];
                            // A new 1024-byte buffer is used for each datagram and kept, because
                            // the BroadcastData branch copies its payload from these raw bytes
                            // rather than from the decoded string.
                            nbRead = socket.ReceiveFrom(buffer, ref rep);
                            // ASCII decoding maps each byte to exactly one character, so character
                            // positions in message equal byte offsets in buffer; the BroadcastData
                            // copy depends on this.
                            message = System.Text.Encoding.ASCII.GetString(buffer, 0, nbRead);

                            // Debug logging covers every message except those carrying
                            // BroadcastData.
                            int pos = message.IndexOf("BroadcastData");
                            if (pos == -1)
                            {
                                // log everything but broadcast data
                                if (Config.LogDebugInfo)
                                    CLog.Log.AddLog(m_LogType, _logPrefix + " : RunServer: received " + message.Length.ToString() + " bytes from " + rep.ToString());
                                if (Config.LogDebugInfo)
                                    CLog.Log.AddLog(m_LogType, _logPrefix + " : RunServer: received " + message);
                            }

                            // Messages from one of this host's own addresses are dropped except
                            // BroadcastData, so payloads this host broadcast also reach its own
                            // OnBroadcastData subscribers.
                            if (HostRouter.Current.IsLocalIPAddress(((IPEndPoint)rep).Address))
                            {
                                pos = message.IndexOf("BroadcastData");
                                if (pos == -1)
                                {
                                    // skip all messages from local
                                    if (Config.LogDebugInfo)
                                        CLog.Log.AddLog(m_LogType, _logPrefix + " : RunServer: skip localhost data");
                                    continue;
                                }
                            }

                            // check header
                            pos = message.IndexOf("IPDirector - ");
                            // Every accepted message must contain the header tag somewhere in its
                            // text; without it the datagram is logged and dropped.
                            if (pos == -1)
                            {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid header");
                                continue;
                            }

                            // Looking for a new Xt
                            pos = message.IndexOf("NewXt");
                            // This test must come before the LocalHostId test, because a NewXt
                            // text with a LocalHostId field, as in the samples above, would
                            // otherwise reach the PC branch. Every path through this branch ends
                            // with continue.
                            if (pos != -1) 
							{
                                int startHostId;
                                int endHostId;
                                uint hostId;
                                uint gatewayHostId;
                                string workGroup;

                                // The host id is the text between the first '=[' after the NewXt
                                // tag and the next ']'; the gateway id is the text between the
                                // following ',[' and its next ']'.
                                startHostId = message.IndexOf("=[", pos + 1);
                                if (startHostId == -1)
								{
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid NewXt host id start");
                                    continue;
                                }

                                endHostId = message.IndexOf(",[", startHostId + 2);
                                if (endHostId == -1)
								{
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid NewXt host id end");
                                    continue;
                                }

                                // uint.Parse throws on empty or non-numeric text, for example
                                // '-5'; the per-datagram catch logs the exception and the loop
                                // moves on to the next datagram.
                                hostId = uint.Parse(message.Substring(startHostId + 2, message.IndexOf(']',startHostId + 2) - startHostId - 2));
                                // The id must be one HostRouter classifies as an Xt id, and the
                                // gateway below must be one it classifies as a PC id; either
                                // mismatch drops the message.
                                if (!HostRouter.Current.IsXtHostId(hostId))
								{
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid NewXt host id");
                                    continue;
                                }
                                
                                gatewayHostId = uint.Parse(message.Substring(endHostId + 2, message.IndexOf(']',endHostId + 2) - endHostId - 2));
                                if (!HostRouter.Current.IsPcHostId(gatewayHostId))
								{
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid NewXt gateway host id");
                                    continue;
                                }

                                // The search runs over the whole message, not only past the NewXt
                                // tag.
                                pos = message.IndexOf("WorkGroup");
                                if (pos == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: NewXt no workgroup found");
                                    continue;
                                }

                                pos = message.IndexOf("=[", pos + 1);
                                if (pos == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: NewXt invalid workgroup");
                                    continue;
                                }

                                // With pos at the '=' of 'WorkGroup=[ABC]', the ']' sits at pos +
                                // 5, which gives a length of 5 - 2 = 3 and the value ABC.
                                workGroup = message.Substring(pos + 2, message.IndexOf(']', pos) - pos - 2);
                                
                                // Workgroups are compared case-insensitively through ToUpper, and
                                // an Xt from another workgroup is ignored without changing any
                                // list.
                                if(!workGroup.ToUpper().Equals(Config.WorkGroup.ToUpper()))
                                {
                                    if (Config.LogDebugInfo)
                                        CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("RunServer: NewXt connection refused for {0}, worgroup {1} != {2}",
                                                                                                                  rep.ToString(),
                                                                                                                  workGroup,
                                                                                                                  Config.WorkGroup));
                                    continue;
                                }

                                // try to find this Xt host:
								// - either our IP has changed and we miss it
								// - or it's new in RoutingTable net 
                                XtHost foundXt = HostRouter.Current.GetXt(hostId.ToString());
								if(foundXt == null)
								{
									// An unknown Xt is created with status HostUp, gatewayHostId
									// as its main PC and the REM: prefix; listeners are notified
									// even when AddXtHost reports failure.
									foundXt = new XtHost(hostId, gatewayHostId, "REM:", HostStatus.HostUp, true);		
									if(!HostRouter.Current.AddXtHost(foundXt))
										CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: HostRouter.AddXtHost failed");
									
                                    HostRouter.Current.FireXtListChanged();								
								}
								else // xt already now from routing table net
								{
									//-----------------------------------------------------------
                                    // check if present status has changed/are OK => UP
                                    //-----------------------------------------------------------
                                                                        
                                    bool hasBeenModified = false;

                                    // Check if our Main Pc has changed
									if(foundXt.MainPc != gatewayHostId)
									{
										// A changed gateway is recorded and the status set to
										// Undefined, which sends the Xt through the switch's
										// default branch below. That branch marks it HostUp and
										// clears Message again, including the text just set here.
										CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("RunServer: main Pc changed from {0} to {1}", foundXt.MainPc, gatewayHostId));
										foundXt.Message   = string.Format("Main Pc changed from {0} to {1}", foundXt.MainPc, gatewayHostId);
										foundXt.MainPc    = gatewayHostId;
										foundXt.Status    = HostStatus.Undefined;
										hasBeenModified   = true;
									}

									// check if status is still OK (only communication recovering)
									switch (foundXt.Status)
									{
										case HostStatus.HostUp:
											// do nothing host is still up
											// but looks like it is our ip which has changed
										    break;
        
										// Any status other than HostUp is replaced by HostUp, with
										// Message emptied and both watchdog timestamps reset to
										// DateTime.MinValue.
										default:
											foundXt.Status    = HostStatus.HostUp;
											foundXt.Message   = string.Empty;
											foundXt.WatchDogStarted   = DateTime.MinValue;
											foundXt.WatchDogAnswer    = DateTime.MinValue;
											hasBeenModified   = true;
											break;
									}

									// modification must be notified
									if(hasBeenModified)
									{
										// Only an actual change notifies listeners, this time with
										// the Xt itself, and runs VerifyDictionnaries; an Xt
										// already up under the same gateway changes nothing.
										HostRouter.Current.FireXtListChanged(foundXt);
										HostRouter.Current.VerifyDictionnaries();
									}
								}
                                
                                // always store that this Xt has MonitoringManager, but simply store it
                                Applications.Current.SetApplication(foundXt.HostId, (byte) ApplicationTools.MonitoringManager);
                                // For every valid NewXt, whether the Xt is new or known, the
                                // MonitoringManager application is recorded for it and every
                                // handler is told the host list changed.
                                Applications.Current.SendHostsListChangedToAllHandlers();
                                continue;
                            }

                            // Looking for a new Pc
                            pos = message.IndexOf("LocalHostId");
                            // Any other message with a LocalHostId field is a PC announcement, and
                            // only its host id and workgroup are read.
                            if (pos != -1) 
                            {
                                int startHostId;
                                uint hostId;
                                UdpInfoEventArgs net;

                                startHostId = message.IndexOf("=[", pos + 1);
                                if (startHostId == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid NewPC host id start");
                                    continue;
                                }

                                hostId = uint.Parse(message.Substring(startHostId + 2, message.IndexOf(']', startHostId + 2) - startHostId - 2));
                                // An announcement carrying this host's own id is dropped, logged
                                // only when debug info is on, and never passed to
                                // OnConnectionAccepted.
                                if (hostId == HostRouter.Current.LocalHostId)
								{
                                    string logMessage = string.Format("HostId {0} conflict from IP adress {1}", hostId, ((IPEndPoint)rep).Address);
                                    if(Config.LogDebugInfo)
									    CLog.Log.AddLog(m_LogType, _logPrefix + " : RunServer: " + logMessage);
									continue;
								}

                                pos = message.IndexOf("WorkGroup");
                                if (pos == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: NewPC no workgroup found");
                                    continue;
                                }

                                pos = message.IndexOf("=[", pos + 1);
                                if (pos == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: NewPC invalid workgroup");
                                    continue;
                                }

                                string workGroup = message.Substring(pos + 2, message.IndexOf(']', pos) - pos - 2);
                                
                                // Workgroups are compared case-insensitively. On a mismatch the
                                // sender is evicted by address: first its TCP channel if any, then
                                // its applications, the GUIs of the Xts it handles and its PcHost
                                // entry, and finally handlers are told the host list changed.
                                if(!workGroup.ToUpper().Equals(Config.WorkGroup.ToUpper()))
                                {
                                    if (Config.LogDebugInfo)
                                        CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("RunServer: New PC connection refused for {0}, worgroup {1} != {2}",
                                                                                                                rep.ToString(),
                                                                                                                workGroup,
                                                                                                                Config.WorkGroup));
                                    TcpChannel tcpChannel = TransportManager.Current.Contains(((IPEndPoint)rep).Address);
                                    if (tcpChannel != null)
                                    {
                                        if (Config.LogDebugInfo)
                                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("RunServer: remove tcp channel {0} for different workgroup.", tcpChannel));
                                        TransportManager.Current.RemoveTransport(tcpChannel);

                                    }
                                    // remove the PC if it exist
                                    PcHost pcHost = HostRouter.Current.GetPc(((IPEndPoint)rep).Address);
                                    if (pcHost != null)
                                    {
                                        if (Config.LogDebugInfo)
                                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("RunServer: remove host {0} for different workgroup.", pcHost));
                                        // remove application both from handler and application list
                                        Applications.Current.RemoveApplications(pcHost.HostId);
                                        
                                        // close any related Xt gui
                                        TransportManager.Current.GuiCloseXtsHandledBy(pcHost.HostId);

                                        // remove from host list
                                        HostRouter.Current.RemovePcHost(pcHost);
                                        Applications.Current.SendHostsListChangedToAllHandlers();
                                    }

                                    continue;
                                }


                                // check if such connection exist
                                // if yes then it's a multicast to many network devices
                                // and we already received a packet from this address
                                TcpChannel tcp = TransportManager.Current.Contains(((IPEndPoint)rep).Address);
                                // An existing TCP channel to the sender's address means the PC is
                                // already connected, so repeated announcements from it raise no
                                // second OnConnectionAccepted.
                                if (tcp != null)
                                {
                                    // this TCP has already been opened
                                    if (Config.LogDebugInfo)
                                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("RunServer: host {0} already started, skip it.", tcp));
                                    continue;
                                }


                                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("RunServer: New UDP host #{0} workgroup {1} detected", hostId.ToString(), workGroup));

                                // if we receive such data => this is really a new(unknown) PC
                                if (OnConnectionAccepted == null)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: no OnConnectionAccepted delegate exists !!!");
                                    continue;
                                }
                                
                                // Only the sender endpoint and the parsed host id reach the
                                // handler, and the next datagram waits until the handler returns.
                                net = new UdpInfoEventArgs(((IPEndPoint)rep), hostId);
                                OnConnectionAccepted(this, net);

                                continue;
                            }

                            pos = message.IndexOf("BroadcastData");
                            if (pos != -1)
                            {
                                
                                int  startData;
                                int  len = 0;


                                // receive broadcast data
                                startData = message.IndexOf("=[", pos + 1);
                                if (startData == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid BroadcastData start");
                                    continue;
                                }

                                len = 0;
                                // If the length field is missing or not a number, or the slice
                                // runs past the end, the empty catch leaves the message as
                                // received; len stays 0 when the conversion itself failed.
                                try
                                {
                                    // The field after '=[' starts with a 4-digit decimal length
                                    // followed by that many raw bytes. The raw part is cut out of
                                    // message so that payload bytes cannot be read as the
                                    // WorkGroup field or its brackets. For example, '=[0005hello]'
                                    // gives len 5, a head ending at '=[' and a tail starting at
                                    // ']', which leaves '=[]'.
                                    string strLen = message.Substring(startData + 2, 4);
                                    len = Convert.ToInt32(strLen);
                                               
                                    string strHead = message.Substring(0, startData + 2);
                                    string strTail = message.Substring(startData + 2 + 4 + len);

                                    message = strHead + strTail;
                                }
                                catch { }

                                int startWorkGroup;
                                // WorkGroup is looked up in the shortened message, and a foreign
                                // workgroup drops the payload without logging.
                                startWorkGroup = message.IndexOf("WorkGroup");
                                if (startWorkGroup == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: no workgroup found");
                                    continue;
                                }

                                startWorkGroup = message.IndexOf("=[", startWorkGroup + 1);
                                if (startWorkGroup == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid workgroup");
                                    continue;
                                }

                                string workGroup = message.Substring(startWorkGroup + 2, message.IndexOf(']', startWorkGroup) - startWorkGroup - 2);

                                
                                if (!workGroup.ToUpper().Equals(Config.WorkGroup.ToUpper()))
                                    // not same workgroup
                                    continue;
                                    
                                // adjust the length
                                int j = message.IndexOf("]", startData + 2);
                                // After the cut, the first ']' past '=[' is the field's closing
                                // bracket, and a message without one is dropped.
                                if (j == -1)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: invalid BroadcastData end");
                                    continue;
                                }

                                // extract the raw data
                                byte[] buf2 = new byte[len];
                                // The payload is copied from the raw buffer at the same offset it
                                // has in the text, startData + 2 + 4 (for example byte 21 when
                                // '=[' starts at 15), into a new array of len bytes.
                                Buffer.BlockCopy(buffer, startData + 2 + 4, buf2, 0, buf2.Length);

                                // notify
                                if (OnBroadcastData != null)
                                    OnBroadcastData(this, new BroadcastDataEventArgs(buf2));
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        // only log exception, we can still handle connection
                        CLog.Log.AddException(m_LogType, e);
                    }
                }

                // Reached only after Close; the socket itself is closed in the finally block
                // below.
                CLog.Log.AddLog(m_LogType, _logPrefix + " : RunServer: closing ...");

                
            }
            catch (Exception e)
            {
                // Setup failures such as a port that cannot be bound end up here, as does anything
                // thrown outside the per-datagram try; the exception text goes to
                // OnConnectionFailed.
                CLog.Log.AddException(m_LogType, e);

                TcpComm.TcpErrorEventArgs tcpEvent = new TcpComm.TcpErrorEventArgs(e.ToString());
                if(OnConnectionFailed != null)
                    OnConnectionFailed(this, tcpEvent);
                else 
                    CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: no callback defined");
            }
            finally
            {
                try
                {
                    if(socket != null)
                    {
                        // Closing the socket also ends its multicast membership. This finally
                        // block runs after both a normal exit and a failure, so OnServerClosed is
                        // raised in either case, after OnConnectionFailed when both apply.
                        socket.Close();
                        socket = null;
                    }

                    _listeningThread = null;

                    CLog.Log.AddLog(m_LogType, _logPrefix + " : RunServer: thread finished");

                    if(OnServerClosed != null)
                        OnServerClosed(this, new EventArgs());
                    else 
                        CLog.Log.AddError(m_LogType, _logPrefix + " : RunServer: OnServerClosed no callback defined");
                }
                catch(Exception e)
                {
                    // Errors while closing or inside the OnServerClosed handler are only logged,
                    // so the thread still ends without throwing.
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
    }
}
