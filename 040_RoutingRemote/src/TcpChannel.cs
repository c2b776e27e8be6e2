/*
 * Wraps one TCP connection to a peer host and speaks the routing protocol over it. Open attaches a
 * helper either to an already connected socket or to a host and port, and StartReading begins
 * delivery of received frames. Each received frame goes through _transport_OnReceivedData into
 * HandleCommand, which dispatches on the command byte. HandleCommand handles the host-id
 * handshake, answers lists and pings, forwards frames to other hosts through HostRouter, or hands
 * them to local application handlers. Outgoing frames pass through Send, which counts bytes and
 * runs the failure handler on short writes. The close paths and the failure handler reset the
 * status to Idle and raise the link events.
 */
using System.Net;
using IpdComm;
using Log;
using System;
using System.Text;
using CIpRemoteCom;
using TcpComm;

namespace RoutingRemote {
    #region local class
    /// <summary>
    /// Status moves from Starting (set in Open) to Running (set when the peer's host id answer
    /// arrives) and back to Idle on failure or close.
    /// </summary>
    public class TcpChannel : ITransport {
        #region members

        /// <summary>
        /// Caps the hex dumps built by BuildOutputLog and BuildInputLog to the first 16 bytes of a
        /// frame.
        /// </summary>
        public const int MaxLogBytesDisplayed = 16;
        /// <summary>
        /// Index of the command byte in every frame. The header fields read in HandleCommand follow
        /// it: bytes 4..7 hold the source host id, byte 8 the source application id, bytes 9..12
        /// the target host id and byte 13 the target application id.
        /// </summary>
        private const int Offset = 3;
        /// <summary>
        /// Passed as the first argument to every CLog call in this class.
        /// </summary>
        private static int m_LogType = 95;

        #endregion

        #region events

        /// <summary>
        /// OnLinkUp is raised when the host id answer arrives, OnLinkDown only from Close(bool,
        /// bool) when asked, and OnLinkFailed from the connection failure handler. The first two
        /// pass null event args.
        /// </summary>
        public event EventHandler OnLinkUp;
        public event EventHandler OnLinkDown;
        public event EventHandler OnLinkFailed;

        #endregion

        #region private fields

        /// <summary>
        /// Created in the constructor and used for the channel's whole life; the message counters,
        /// IPAddress and HostName are all read from it.
        /// </summary>
        private TcpHelper _transport;
        /// <summary>
        /// Byte totals are updated with plain additions: Send adds to _bytesSent and the receive
        /// handler adds to _bytesReceived.
        /// </summary>
        private long _bytesSent;
        private long _bytesReceived;
        private TransportStatus _status;
        private string _logPrefix;
        private string _logDataPrefix;
        /// <summary>
        /// Zero until a host id answer (command 130) is received. SendCloseConnection and the
        /// applications list request use it as the target host.
        /// </summary>
        private uint _hostId;
        private IpdCommProtocol _ipdCommProtocol;
        /// <summary>
        /// Scratch header reused for every outgoing request this channel builds; it is refilled
        /// right before each Build call, so no values carry over from one request to the next.
        /// </summary>
        private RoutingData _routingData = new RoutingData();
        private WatchDogAnswer _watchDogAnswer = new WatchDogAnswer();
        private string _key;
        /// <summary>
        /// Counters shared by all channels and updated with Interlocked. _newLink goes up on each
        /// StartReading and _lostLink on each CloseInternal.
        /// </summary>
        private static long _lostLink = 0;
        private static long _newLink = 0;

        #endregion

        #region ctor(s)

        /// <summary>
        /// Exceptions here are only logged, so a failed construction leaves a channel with null
        /// members and no error reaches the caller.
        /// </summary>
        public TcpChannel(string key) {
            try {
                _logPrefix = "TcpChannel";
                _logDataPrefix = "TcpData";
                _ipdCommProtocol = new IpdCommProtocol();
                _transport = new TcpHelper(false);
                // Both handlers are wired before Open, so failures and data arriving right after
                // the connect reach this channel.
                _transport.OnConnectionFailed += new EventHandler(_transport_OnConnectionFailed);
                _transport.OnReceivedData += new EventHandler(_transport_OnReceivedData);
                _key = key;
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {   
                }
            }
        }

        #endregion ctor(s)

        #region properties

        public long MsgInCount {
            get { return _transport.MsgInCount; }
        }

        public long MsgOutCount {
            get { return _transport.MsgOutCount; }
        }

        public static long LostLink {
            get { return _lostLink; }
        }

        public static long NewLink {
            get { return _newLink; }
        }

        public string Key {
            get { return _key; }
        }

        /// <summary>
        /// Used by HandleCommand to find the PC record when a peer from another workgroup is
        /// refused.
        /// </summary>
        public IPAddress IPAddress {
            get { return _transport.IPAddress; }
        }

        /// <summary>
        /// initiazes resources needed for client-server communications
        /// Connect to remote host
        /// </summary>
        /// <param name="data">(in) object containing needed fields for initialization (specific to protocol)</param>
        /// <param name="errors">(out) in case of error, returns description of the errors that were occured</param>
        /// <return>function result:
        ///		0 - success
        ///     otherwise - error code
        /// </return>
        public short Open(TransportOpenData data, ref string errors) {
            // Result codes: 0 success, 1 to 3 from the host/port open of the helper, 4 for a
            // socket that is not connected, 5 for a SocketException and 7 for any other exception.
            short res = 0;
            // Starting is kept after a successful open until the host id answer arrives. While it
            // lasts, the failure handler only logs and does not close the channel.
            _status = TransportStatus.Starting;
            try {
                // Open data of any other type leaves res at 0, so Open reports success without
                // opening anything.
                if (data is TcpChannelSocketOpenData) {
                    TcpChannelSocketOpenData d = (TcpChannelSocketOpenData) data;
                    // The helper is only attached to a socket that is already connected; otherwise
                    // the socket is left alone and code 4 is returned.
                    if (d.Socket.Connected == false) {
                        CLog.Log.AddError(m_LogType, _logPrefix + " : Open with not connected socket");
                        res = 4;
                    } else {
                        CLog.Log.AddLog(m_LogType, _logPrefix + " : Open opening with socket " + d.Socket.RemoteEndPoint.ToString());
                        _transport.Open(d.Socket);
                    }
                } else if (data is TcpChannelHostOpenData) {
                    TcpChannelHostOpenData d = (TcpChannelHostOpenData) data;
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : Open opening host " + d.IpAddress.ToString());
                    // Only this branch can produce codes 1 to 3; the socket branch always leaves
                    // res at 0 or 4.
                    res = _transport.Open(d.IpAddress.ToString(), d.Port);
                }
                // Translates the numeric code into text for the caller. Codes 5 and 7 are not
                // listed here because the catch below fills errors for them.
                switch (res) {
                    case 1:
                        errors = "Invalid host name";
                        break;
                    case 2:
                        errors = "Cannot get host info";
                        break;
                    case 3:
                        errors = "Skip local host";
                        break;
                    case 4:
                        errors = "Not connected socket";
                        break;
                    case 0:
                        break;
                }
            } catch (Exception ex) {
                try {
                    errors = ex.Message;
                    // A SocketException adds its native error code to the message, e.g. "...
                    // [10061]", and is reported as 5 rather than 7.
                    if (ex is System.Net.Sockets.SocketException) {
                        res = 5;
                        errors += " [" + ((System.Net.Sockets.SocketException)ex).ErrorCode + "]";
                    } else {
                        res = 7;
                    }
                    CLog.Log.AddException(m_LogType, ex);
                } catch {
                }
            }
            // Any failure puts the status back to Idle, so a later Open starts from a clean state.
            if (res != 0) {
                _status = TransportStatus.Idle;
            }
            return res;
        }

        /// <summary>
        /// Start reading process on socket
        /// </summary>
        public void StartReading() {
            try {
                // Counted before reading starts, so NewLink includes channels whose read start
                // then throws.
                System.Threading.Interlocked.Increment(ref _newLink);
                _transport.StartReading();
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
            }
        }

        /// <summary>
        /// Dispatches one received frame on the byte at index 3. Frames addressed to a routable
        /// host are passed to HostRouter unchanged; the rest are answered on this channel or given
        /// to the local handler picked by the target application id in byte 13. A length check that
        /// fails returns at once, so the longest-command timing at the end is not updated for that
        /// frame.
        /// </summary>
        public void HandleCommand(byte[] data) {
            IpdCommand command;
            try {
                DateTime tm = DateTime.Now;
                string cname = "";
                if (data != null && data.Length > 3) {
                    // Casting a byte to the enum never throws, so an unknown command still gets a
                    // name here and then falls to the default case.
                    command = (IpdCommand) (data[0 + Offset]);
                    cname = command.ToString();
                    switch (data[0+Offset]) {

                        #region getHostId

                        case 2:
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : HandleCommand GeHostId");
                            // The workgroup name fills everything after the command byte. A 4-byte
                            // frame gives len 0 and only logs an error.
                            int len = data.Length - 4;
                            if (len <= 0) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand: GeHostId WorkGroup not found ");
                            } else {
                                byte[] wg = new byte[len];
                                System.Buffer.BlockCopy(data, 4, wg, 0, len);
                                // Trailing padding is trimmed and the compare below ignores case,
                                // so "group1  " matches a configured "GROUP1".
                                string workGroup = ASCIIEncoding.ASCII.GetString(wg).TrimEnd();
                                if (!workGroup.ToUpper().Equals(Config.WorkGroup.ToUpper())) {
                                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
									string.Format("HandleCommand: GeHostId PC connection refused {0}, worgroup {1} != {2}", ToString(), workGroup, Config.WorkGroup));
                                    // On a workgroup mismatch the channel is first taken out of
                                    // the transport manager, then everything known about the PC at
                                    // this IP is removed.
                                    TransportManager.Current.RemoveTransport(this);

                                    // The PC is looked up by the remote IP address, not by the
                                    // channel key, because the peer's host id is not known yet.
                                    PcHost pc = HostRouter.Current.GetPc(IPAddress);
                                    if (pc != null) {
                                        if (Config.LogDebugInfo) {
                                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
											string.Format("RunServer: remove host {0} for different workgroup.", pc));
                                        }
                                        // all applications connectd to same host
                                        Applications.Current.RemoveApplications(pc.HostId);
                                        // close XT forms
                                        TransportManager.Current.GuiCloseXtsHandledBy(pc.HostId);
                                        // remove host and its sub-hosts from lists
                                        HostRouter.Current.RemovePcHost(pc);
                                        // Handlers are told only after the host and its sub-hosts
                                        // have been removed, so the list they receive is already
                                        // updated.
                                        Applications.Current.SendHostsListChangedToAllHandlers();

                                    }
                                }
                            }
                            // Reached after both branches above, so the local host id answer is
                            // sent whether the workgroup matched or not.
                            ushort res = GetHostId(true);
							if(res != 0) {
								CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand: GeHostId send answer failed");
							}
                            break;

                        #endregion

                        #region getHostIdAnswer

                        case 130:
                            // There is no length check; a frame shorter than 8 bytes makes
                            // ToUInt32 throw, and the outer catch only logs it.
                            _hostId = System.BitConverter.ToUInt32(data, 4);
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : HandleCommand GetHostIdAnswer " + _hostId);
                            // Moving to Running here ends the Starting phase, so from now on a
                            // connection failure closes the channel and raises OnLinkFailed.
                            _status = TransportStatus.Running;
                            if (OnLinkUp != null) {
                                OnLinkUp(this, null);
                            }
                            // saveguard for watch-dog time init
                            HostRouter.Current.GetPc(_key).WatchDogStarted = DateTime.Now;
                            // Both watchdog timestamps are set to the same moment so the first
                            // keep-alive check does not see a stale answer time.
                            HostRouter.Current.GetPc(_key).WatchDogAnswer = DateTime.Now;
                            // read applications list
                            _routingData.SourceHostId = HostRouter.Current.LocalHostId;
                            _routingData.SourceApplicationId = 2;
                            _routingData.TargetHostId = _hostId;
                            _routingData.TargetApplicationId = 2;
                            // The request asks the peer's server application (id 2) for its
                            // applications list from the local server application. It is written
                            // straight through the helper, so Send's byte counting and short-write
                            // check do not apply to it.
                            byte[] req = _ipdCommProtocol.BuildGetApplicationsListRequest(_routingData);
                            _transport.Send(req);
                            break;

                        #endregion

                        #region getHostsList

                        case 3:
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : HandleCommand GetHostsList");
                            // The answer holds the whole host list from HostRouter and is sent
                            // back on this channel only.
                            byte[] ans = _ipdCommProtocol.BuildGetHostsListAnswerRequest(HostRouter.Current.GetHostsList());
                            int res2 = Send(ans);
                            if (res2 != 0) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand: GetHostsList send failed");
                            }
                            break;

                        #endregion

                        #region broadcastData

                        // The full frame, header included, is handed to every local handler; it is
                        // neither routed nor checked for length.
                        case 10:
                            // broadcast to all local handlers
                            Applications.Current.BroadcastDataToAllHandler(data);
                            break;

                        #endregion

                        #region getApplicationsList

                        case 4:
                            // A list request is exactly the 14-byte header with no payload.
                            if (data.Length != 14) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand GetApplicationsList invalid length = " + data.Length);
                                return;
                            }
                            uint sourceHostId = System.BitConverter.ToUInt32(data, 4);
                            uint targetHostId = System.BitConverter.ToUInt32(data, 9);
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
							string.Format("HandleCommand GetApplicationsList {0}-{1} {2}", sourceHostId, (SocketStaticType) data[8], targetHostId));

                            // is remote message
                            if (HostRouter.Current.IsRoutable(targetHostId)) {
                                // The frame is forwarded unchanged; this host neither answers it
                                // nor looks at the target application.
                                HostRouter.Current.Route(data);
                            } else {
                                // deadlock prevention
                                if (HostRouter.Current.IsXtHandledLocally(targetHostId)) {
                                    // For a locally handled XT that is not up, no answer is sent
                                    // at all, so the requester gets no reply.
                                    XtHost xt = HostRouter.Current.GetXt(targetHostId);
									if(xt != null && xt.Status != HostStatus.HostUp) {
                                        CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("HandleCommand GetApplicationsList XT #{0} down => no answer", xt.HostId));
                                        break;
                                    }
                                }
                                // this is for me
                                _routingData.SourceHostId = targetHostId;
                                // The answer swaps the two ends: it comes from the requested
                                // host's server application (2) and goes back to the requesting
                                // host and application from byte 8. For example, a request 10-7 to
                                // 20 is answered 20-2 to 10-7.
                                _routingData.SourceApplicationId = 2;
                                _routingData.TargetHostId = sourceHostId;
                                _routingData.TargetApplicationId = data[8];

                                // The list is taken for the requested host id, which may be a
                                // locally handled host rather than this one.
                                byte[] answer = _ipdCommProtocol.BuildGetApplicationsListAnswerRequest(_routingData, Applications.Current.GetApplications(targetHostId));

                                int res3 = Send(answer);
                                if (res3 != 0) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand: GetApplicationsList send failed");
                                }
                            }
                            break;

                        #endregion

                        #region getApplicationsListAnswer

                        case 132:
                            // The answer carries a payload after the 14-byte header, so at least
                            // 14 bytes are needed.
                            if (data.Length <= 13) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand GetApplicationsListAnswer invalid length = " + data.Length);
                                return;
                            }

                            sourceHostId = System.BitConverter.ToUInt32(data, 4);
                            targetHostId = System.BitConverter.ToUInt32(data, 9);
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
                                string.Format( "HandleCommand GetApplicationsListAnswer {0}-{1} {2}-{3}", sourceHostId, (SocketStaticType)data[8], 
                                targetHostId,(SocketStaticType)data[13]));

                            // is remote message
                            if (HostRouter.Current.IsRoutable(targetHostId)) {
                                HostRouter.Current.Route(data);
                            } else {
                                // keep alive
                                if (data[13] == 2) {
                                    // Answers sent to application 2 are keep-alive replies; they
                                    // go to the watchdog and not to any handler.
                                    _watchDogAnswer.HandleAnswer(data);
                                    break;
                                }
                                // this is for me
                                IpdCommHandler handler = Applications.Current.GetHandler(data[13]);
                                if (handler == null) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand GetApplicationsListAnswer target application not found " + (SocketStaticType) data[13]);
                                    return;
                                }
                                bool sendResult = handler.Send(data);
                                if (sendResult == false) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand GetApplicationsListAnswer send failed");
                                }
                            }
                            break;

                        #endregion

                        #region sendData

                        case 5:
                            // Data frames need at least one payload byte after the 14-byte header,
                            // so the minimum length is 15.
                            if (data.Length <= 14) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand SendData invalid length = " + data.Length);
                                return;
                            }

                            sourceHostId = System.BitConverter.ToUInt32(data, 4);
                            targetHostId = System.BitConverter.ToUInt32(data, 9);
                            // Data frames are the most frequent, so their log line is written only
                            // when debug logging is on.
                            if (Config.LogDebugInfo) {
                                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + 
                                string.Format("HandleCommand SendData {0}-{1} {2}-{3}", sourceHostId, (SocketStaticType)data[8], 
                                targetHostId,(SocketStaticType)data[13]));
                            }

                            // is remote message
                            if (HostRouter.Current.IsRoutable(targetHostId)) {
                                HostRouter.Current.Route(data);
                            } else {
                                // this is for me
                                IpdCommHandler handler = Applications.Current.GetHandler(data[13]);
                                if (handler == null) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand SendData target application not found " + (SocketStaticType) data[13]);
                                    return;
                                }
                                bool sendResult = handler.Send(data);
                                if (sendResult == false) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand SendData send failed");
                                }
                            }
                            break;

                        #endregion

                        #region ping

                        case 6:
                            // A ping is exactly the 14-byte header.
                            if (data.Length != 14) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand Ping invalid length = " + data.Length);
                                return;
                            }

                            sourceHostId = System.BitConverter.ToUInt32(data, 4);
                            targetHostId = System.BitConverter.ToUInt32(data, 9);
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
                            string.Format("HandleCommand Ping {0}-{1} {2}-{3}", sourceHostId, (SocketStaticType)data[8],
                            targetHostId,(SocketStaticType) data[13]));

                            // is remote message
                            if (HostRouter.Current.IsRoutable(targetHostId)) {
                                HostRouter.Current.Route(data);
                            } else {
                                // to server
                                if(data[13] == 2) {
                                    // The ping is turned into an answer in place: command 134,
                                    // host ids exchanged and application ids swapped. For example,
                                    // 10-7 to 20-2 becomes 20-2 to 10-7 and is sent back on this
                                    // channel.
                                    data[Offset] = 134;
                                    Buffer.BlockCopy(BitConverter.GetBytes(sourceHostId), 0, data, 9, 4);
                                    Buffer.BlockCopy(BitConverter.GetBytes(targetHostId), 0, data, 4, 4);
                                    Util.Current.Swap(ref data[8], ref data[13]);
                                    int resp = Send(data);
                                    if (resp != 0) {
                                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand Ping send failed");
                                    }
                                    break;
                                }
                                // this is for me
                                IpdCommHandler handler = Applications.Current.GetHandler(data[13]);
                                if (handler == null) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand Ping target application not found " + (SocketStaticType) data[13]);
                                    return;
                                }
                                bool sendResult = handler.Send(data);
                                if (sendResult == false) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand Ping send failed");
                                }
                            }
                            break;

                        #endregion

                        #region pingAnswer

                        case 134:
                            // A ping answer is exactly the 14-byte header, like the ping it
                            // answers.
                            if (data.Length != 14) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand PingAnswer invalid length = " + data.Length);
                                return;
                            }

                            sourceHostId = System.BitConverter.ToUInt32(data, 4);
                            targetHostId = System.BitConverter.ToUInt32(data, 9);
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
                                string.Format( "HandleCommand PingAnswer {0}-{1} {2}-{3}", sourceHostId, (SocketStaticType) data[8],
                                targetHostId,(SocketStaticType) data[13]));

                            // is remote message
                            if (HostRouter.Current.IsRoutable(targetHostId)) {
                                HostRouter.Current.Route(data);
                            } else {
                                // this is for me
                                IpdCommHandler handler = Applications.Current.GetHandler(data[13]);
                                if (handler == null) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand PingAnswer target application not found " + (SocketStaticType) data[13]);
                                    return;
                                }
                                bool sendResult = handler.Send(data);
                                if (sendResult == false) {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand PingAnswer send failed");
                                }
                            }
                            break;

                        #endregion

                        #region closeConnection

                        case 7:
                            // A close request is exactly the 14-byte header.
                            if (data.Length != 14) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand CloseConnection invalid length = " + data.Length);
                                return;
                            }

                            sourceHostId = System.BitConverter.ToUInt32(data, 4);
                            targetHostId = System.BitConverter.ToUInt32(data, 9);
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
								string.Format("HandleCommand CloseConnection {0}-{1} {2}-{3}", sourceHostId, (SocketStaticType) data[8],
                               	targetHostId, (SocketStaticType) data[13]));

                            // is remote message
                            if (HostRouter.Current.IsRoutable(targetHostId)) {
                                // Close requests for other hosts are only forwarded. Otherwise the
                                // link is closed without sending a close back, and OnLinkDown is
                                // raised.
                                HostRouter.Current.Route(data);
                            } else {
                                // I'm a subhost so break my link with main host, main host will send inform abut it to other computers
                                Close(false, true);
                            }
                            break;


                        #endregion

                        #region application closed

                        case 68:
                            // An application-closed notice is exactly the 14-byte header.
                            if (data.Length != 14) {
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand ApplicationClosed invalid length = " + data.Length);
                                return;
                            }

                            sourceHostId = System.BitConverter.ToUInt32(data, 4);
                            targetHostId = System.BitConverter.ToUInt32(data, 9);
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " +
								string.Format("HandleCommand ApplicationClosed {0}-{1} {2}-{3}", sourceHostId, (SocketStaticType) data[8],
                               	targetHostId, (SocketStaticType) data[13]));

                            // The application removed is the sender's (source host and byte 8),
                            // not the target's. There is no routing check for this command.
                            if (Applications.Current.RemoveApplication(sourceHostId, data[8])) {
                                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("HandleCommand ApplicationClosed application {0} successfully removed", ((SocketStaticType) data[8]).ToString()));
                            } else{
                                CLog.Log.AddError(m_LogType, _logPrefix + " : " + string.Format("HandleCommand ApplicationClosed application {0} removing failed", ((SocketStaticType) data[8]).ToString()));
                            }
                            // Local XTs get the same frame only when at least one is present.
                            if(HostRouter.Current.LocalXtCount > 0) {
                                TransportManager.Current.NotifyLocalXts(data);
                            }
                            break;

                        #endregion

                        default:
                            // The command is logged as two hex digits, e.g. 0x2A.
                            CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand Unknown command 0x" + data[0+Offset].ToString("X2"));
                            break;
                    }
                } else {
                    // Frames of three bytes or fewer cannot hold a command byte and are only
                    // logged.
                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand invalid data");
                    if (data != null) {
                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleCommand length = " + data.Length);
                    }
                }

                // The slowest command so far is kept in static fields on Applications. For invalid
                // data the recorded name is empty.
                double d = (DateTime.Now - tm).TotalMilliseconds;
                if (Applications.TimeSpanLongerCommand < d) {
                    Applications.TimeSpanLongerCommand = d;
                    Applications.TextLongerCommand = cname;
                }
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
            }
        }

        /// <summary>
        /// Send get host id request
        /// </summary>
        public ushort GetHostId(bool isAnswer) {
            // Returns Send's code (0, 4, 5, 6 or 7), or 7 if building the frame throws.
            ushort res = 0;
            try {
                CLog.Log.AddLog(m_LogType, _logPrefix + " : GetHostId: is answer = " + isAnswer);
                byte[] data;
                // The answer carries the local host id; the request carries the configured
                // workgroup, which the peer checks in its own command 2 handling.
                if (isAnswer) {
                    data = _ipdCommProtocol.BuildGetHostIdAnswerRequest(HostRouter.Current.LocalHostId);
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("GetHostId: Sending answer {0}", ToString()));
                } else {
                    data = _ipdCommProtocol.BuildGetHostIdRequest(Config.WorkGroup);
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + string.Format("Sending GetHostId {0}", ToString()));
                }
                res = Send(data);
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
                res = 7;
            }
            return res;
        }

        /// <summary>
        /// Used in log lines across this class; gives hostId, key, status and the helper's own
        /// text, or an empty string if formatting throws.
        /// </summary>
        public override string ToString() {
            string s;
            try {
                s = string.Format("TcpChannel: {0} {1} {2} {3}", _hostId, _key, _status, _transport);
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
                s = "";
            }
            return s;
        }

        #endregion

        #region properties

        /// <summary>
        /// retrieve computer id (after host id exchange)
        /// </summary>
        public uint HostId {
            // Stays 0 until the peer's host id answer has been handled.
            get { return _hostId; }
        }

        public TransportType Type {
            get { return TransportType.Tcp; }
        }

        public TransportStatus Status {
            get { return _status; }
        }

        public string HostName {
            get { return _transport.HostName; }
        }

        public long BytesSent {
            get { return _bytesSent; }
        }

        public long BytesReceived {
            get { return _bytesReceived; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Close tcp connections
        /// Send close connection and breaks connection on socket
        /// </summary>
        public short Close() {
            // Sends a close to the peer first and sets the status to Idle, but raises no link
            // event. Returns the helper's close result, or -1 on an exception.
            short res = 0;
            try {
                res = CloseInternal(true);
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
                res = -1;
            }
            return res;
        }

        /// <summary>
        /// Same as Close() but lets the caller skip the close message and choose whether OnLinkDown
        /// is raised. The event fires only after the helper has been closed.
        /// </summary>
        public short Close(bool sendCloseConnection, bool useOnLinkDown) {
            short res = 0;
            try {
                res = CloseInternal(sendCloseConnection);
                _status = TransportStatus.Idle;
                if (useOnLinkDown && OnLinkDown != null) {
                    OnLinkDown(this, null);
                }
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
                res = -1;
            }
            return res;
        }

        /// <summary>
        /// Shared by both Close overloads and the failure handler. Each call counts one lost link,
        /// even when the channel was never running.
        /// </summary>
        private short CloseInternal(bool sendCloseConnection) {
            short res = 0;
            try {
                System.Threading.Interlocked.Increment(ref _lostLink);
                CLog.Log.AddLog(m_LogType, _logPrefix + " : CloseInternal: " + ToString());
                // Sending goes through Send, so a short write here runs the failure handler, which
                // calls this method again with false before this call finishes.
                if (sendCloseConnection) {
                    // send connection close
                    SendCloseConnection();
                    // Time for message processing
                    System.Threading.Thread.Sleep(50);
                }
                // Idle is set before the helper is closed, so a failure event raised during the
                // close does not have to work against a Running status.
                _status = TransportStatus.Idle;
                res = _transport.Close();
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
                res = -1;
            }
            return res;
        }

        /// <summary>
        /// After all applications are closed this message is sent to delete communication link at other side
        /// </summary>
        private void SendCloseConnection() {
            // Tells the peer to drop its link: the frame goes from the local server application
            // (2) to the peer's application 2 on _hostId. The Send result is ignored.
            try {
                // Nothing is sent on a socket that is not connected, and closing goes on
                // regardless.
                if (_transport.IsConnected == false) {
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : SendCloseConnection: abort, socket not connected");
                    return;
                }
                CLog.Log.AddLog(m_LogType, _logPrefix + " : SendCloseConnection: to " + _transport);
                _routingData.SourceHostId = HostRouter.Current.LocalHostId;
                _routingData.SourceApplicationId = 2;
                _routingData.TargetHostId = _hostId;
                _routingData.TargetApplicationId = 2;
                byte [] data = _ipdCommProtocol.BuildCloseConnectionRequest(_routingData);
                Send(data);
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
            }
        }

        /// <summary>
        /// Builds a hex dump of the frame, e.g. "[0] = 0A [1] = FF ". Frames longer than 16 bytes
        /// end after index 15 with "16 bytes max displayed"; on an exception the result is an empty
        /// string.
        /// </summary>
        private string BuildOutputLog(byte[] data) {
            string log = string.Empty;
            try {
                StringBuilder sb = new StringBuilder("TCP-OUT: ");
                for (int i = 0; i < data.Length; i++) {
                    if (i >= MaxLogBytesDisplayed) {
                        sb.Append(MaxLogBytesDisplayed);
                        sb.Append(" bytes max displayed");
                        break;
                    }
                    sb.Append(string.Format("[{0}] = {1} ", i, data[i].ToString("X2")));
                }
                log = sb.ToString();
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
            }
            return log;
        }

        /// <summary>
        /// send data to connected peers
        /// </summary>
        /// <param name="data">bytes to send</param>
        /// <returns>0 - OK
        /// 4 - invalid argument (too small length)
        /// 5 - send error
        /// 6 - I/O exception</returns>
        public ushort Send(byte[] data) {
            // Codes: 0 all bytes written, 4 frame shorter than 2 bytes, 5 short write, 6 exception
            // from logging or the helper, 7 any other exception, such as null data.
            ushort res = 7;
            try {
                int ret = 0;
                if (data.Length < 2) {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : Send invalid length = " + data.Length);
                    return 4;
                }
                try {
                    if (Config.LogDebugInfo) {
                        // Data frames (command 5) are logged under the TcpData prefix so they can
                        // be told apart from control traffic.
                        if (data.Length > Offset && data[Offset] == 5) {
                            CLog.Log.AddLog(m_LogType, _logDataPrefix + " : " + BuildOutputLog(data));
                        } else {
                            CLog.Log.AddLog(m_LogType, _logPrefix + " : " + BuildOutputLog(data));
                        }
                    }
                    ret = _transport.Send(data);
                    // Only positive counts are added, so an error return from the helper leaves
                    // _bytesSent as it was.
                    if (ret > 0) {
                        _bytesSent += ret;
                    }
                    if (ret != data.Length) {
                        CLog.Log.AddError(m_LogType, _logPrefix + " : Send not all bytes sent, " + ret + " != " + data.Length);
                        // A short write is treated as a lost link: the failure handler closes the
                        // channel, unless it is still Starting, before code 5 is returned.
                        _transport_OnConnectionFailed(this, new TcpErrorEventArgs("Send failed"));
                        return 5;
                    }
                } catch (Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                    return 6;
                }
                res = 0;
            } catch (Exception e) {
                try {
                    CLog.Log.AddException(m_LogType, e);
                } catch {
                }
            }
            return res;
        }

        #endregion

        #region Eventhandlers

        /// <summary>
        /// Failures during the Starting phase, before the host id answer, are only logged, so no
        /// close and no OnLinkFailed happen then. Later failures close the helper without a close
        /// message and pass the original event args on to OnLinkFailed.
        /// </summary>
        private void _transport_OnConnectionFailed(object sender, EventArgs e) {
            try {
                if (_status == TransportStatus.Starting) {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_OnConnectionFailed: probably aborted by peer");
                    return;
                }
                CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_OnConnectionFailed: close Tcp channel");
                // No close message is sent, because the connection is already considered broken.
                CloseInternal(false);
                _status = TransportStatus.Idle;
                if (OnLinkFailed != null) {
                    OnLinkFailed(this, e);
                } else {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_OnConnectionFailed: OnLinkFailed not set");
                }
            } catch (Exception ex) {
                try {
                    CLog.Log.AddException(m_LogType, ex);
                } catch {
                }
            }
        }

        /// <summary>
        /// Same dump format as BuildOutputLog with the TCP-IN prefix and the same 16-byte cap.
        /// </summary>
        private string BuildInputLog(byte[] data) {
            string log = string.Empty;
            try {
                StringBuilder sb = new StringBuilder("TCP-IN: ");
                for (int i = 0; i < data.Length; i++) {
                    if (i >= MaxLogBytesDisplayed) {
                        sb.Append(MaxLogBytesDisplayed);
                        sb.Append(" bytes max displayed");
                        break;
                    }
                    sb.Append(string.Format("[{0}] = {1} ", i, data[i].ToString("X2")));
                }
                log = sb.ToString();
            } catch (Exception ex) {
                try {
                    CLog.Log.AddException(m_LogType, ex);
                } catch {
                }
            }
            return log;
        }

        /// <summary>
        /// Insert received data in buffer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _transport_OnReceivedData(object sender, EventArgs e) {
            // Each received event is counted and then handled as one frame; exceptions, including
            // a failed cast of the args, are only logged.
            try {
                TcpEventData ed = (TcpEventData) e;
                int length = ed.Data.Length;
                _bytesReceived += length;
                // Index 3 is the command byte (Offset); data frames are logged under the TcpData
                // prefix, like in Send.
                if(length > 3 && ed.Data[3] == 5) {
                    if (Config.LogDebugInfo) {
                        CLog.Log.AddLog(m_LogType, _logDataPrefix + " : " + BuildInputLog(ed.Data));
                    }
                } else if (Config.LogDebugInfo) {
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + BuildInputLog(ed.Data));
                }
                HandleCommand(ed.Data);
            } catch (Exception ex) {
                try {
                    CLog.Log.AddException(m_LogType, ex);
                } catch {
                }
            }
        }
        #endregion

        #region Debug only

        /// <summary>
        /// Asks the helper to simulate an error so the link loss path can be tested; only the
        /// helper's reaction decides what follows.
        /// </summary>
        public void ForceLostLink() {
			try {
        		CLog.Log.AddLog(m_LogType, _logPrefix + " : ForceError: " + this);
        		_transport.ForceError();
			} catch(Exception e) {
				try {
					CLog.Log.AddException(m_LogType, e);
				} catch { }
			}
		}
    #endregion
    }
    #endregion local class
}
