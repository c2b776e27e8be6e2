/*
 * Connects one serial or USB link to the routing layer. The transport's receive callback queues
 * each incoming frame, and a worker thread started by Open takes them off the queue one at a time.
 * For each frame the worker either routes it onward, hands it to a local application handler, or
 * answers the host-id handshake. A link-up event starts a separate thread that sends host-id
 * requests; when the worker processes the peer's answer, the channel becomes Running and raises
 * OnLinkUp. The receive callback, the worker and Close share the queue, its reset event and the
 * stop flag; no frame is processed until Open succeeds, and Close stops the worker by setting the
 * flag and waking it.
 */
namespace RoutingRemote
{
    using System;
    using System.Collections;
    using System.IO.Ports;
    using System.Threading;
    using CIpRemoteCom;
    using IpdComm;
    using Log;

    public class SerialChannel : ITransport
    {
        /// <summary>
        /// Upper bound for frames waiting in _serialEventQueue, also passed as the queue's initial
        /// capacity, which the queue can grow past. The overflow test in _transport_OnDataReceived
        /// uses '&gt;', so the reset only happens when a frame arrives while 257 are already
        /// queued.
        /// </summary>
        private const int SerialQueueMaxLength = 256;
        private const int Offset = 3;		// offset for message.data in the queue elements
        /// <summary>
        /// Log category passed with every CLog call in this class.
        /// </summary>
        private static int m_LogType = 95;

        /// <summary>
        /// Always created as a SerialMPR in the constructor, so several properties and methods cast
        /// it back to SerialMPR to reach its counters and debug screen.
        /// </summary>
        private ISerial _transport;
        private string _port;
        /// <summary>
        /// Set to Usb only by the three-argument constructor; Open uses it to choose the FT2232
        /// device type instead of Comm.
        /// </summary>
        private TransportType _type;
        /// <summary>
        /// Starting after Open and after each link-down, Running once the worker processes a
        /// GetHostIdAnswer; threadGetHostId polls it to stop retrying.
        /// </summary>
        private TransportStatus _status;
       
        /// <summary>
        /// Filled by the receive callback and drained by the worker; enqueue, dequeue, clear and
        /// the empty check before Reset all lock SyncRoot.
        /// </summary>
        private Queue _serialEventQueue = new
Queue(SerialQueueMaxLength);
        /// <summary>
        /// Manual reset, so it stays signalled until the worker finds the queue empty under the
        /// lock; Close also sets it to wake the worker.
        /// </summary>
        private ManualResetEvent _serialEventEvent = new ManualResetEvent(false);
        /// <summary>
        /// Frames dequeued by the current worker; zeroed when the worker starts and set to -1 when
        /// it ends.
        /// </summary>
        private long _msgInCount;
        private string _logPrefix;
        /// <summary>
        /// Peer's id read from bytes 4-7 of its GetHostIdAnswer; 0 until that answer arrives.
        /// </summary>
        private uint _hostId;
        /// <summary>
        /// Read by the worker before each wait and before each frame; set by Close, cleared by
        /// Open.
        /// </summary>
        private bool _serialEventStop;
        /// <summary>
        /// Counts how often an inbound queue overflow forced the link down.
        /// </summary>
        private ulong _forcedLostLinkMsgIn;
        /// <summary>
        /// Highest inbound queue length seen since the last reset or overflow.
        /// </summary>
        private int _maxFifoInLength;
        /// <summary>
        /// Static, so every channel instance adds to the same totals, which is why they are
        /// incremented with Interlocked.
        /// </summary>
        private static long _lostLink = 0;   // lost link events
        private static long _newLink = 0;    // new link events
        /// <summary>
        /// Sent to the peer when it asks for this side's host id.
        /// </summary>
        private uint _localHostId;
        private IpdComm.IpdCommProtocol _ipdProtocol;
        /// <summary>
        /// Receives GetApplicationsListAnswer frames whose byte 13 equals 2 and whose target host
        /// is not routable.
        /// </summary>
        private WatchDogAnswer _watchDogAnswer = new WatchDogAnswer();
 
        //
        // Event handlers
        //
        public event EventHandler OnLinkUp;
        /// <summary>
        /// Raised from the transport's link-down callback after the status drops back to Starting;
        /// OnLinkUp, by contrast, is raised on the worker thread only after the peer's
        /// GetHostIdAnswer has been processed.
        /// </summary>
        public event EventHandler OnLinkDown;
        /// <summary>
        /// Raised when the worker loop ends through an exception, including a thread abort.
        /// </summary>
        public event EventHandler OnConnectionFailed;

        //
        // Public methods
        //

        // constructor
        public SerialChannel(string port, uint localHostId)
        {
            try
            {
                _logPrefix = "SerialChannel";
                _port = port;
                _localHostId = localHostId;
                _ipdProtocol = new IpdCommProtocol();

                // If the SerialMPR constructor throws, the exception is only logged, _transport
                // stays null and no handlers are attached; later calls that reach _transport then
                // throw, and most methods log that and return their error value.
                _transport = new SerialMPR(port);
                // The receive callback feeds the queue; the two link callbacks drive the status
                // and the handshake.
                _transport.OnDataReceived += _transport_OnDataReceived;
                _transport.OnLinkUp += _transport_OnLinkUp;
                _transport.OnLinkDown += _transport_OnLinkDown;
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }

        public SerialChannel(string port, uint localHostId, bool isUsb)
            : this(port, localHostId)
        {
            try
            {
                // When isUsb is false, _type keeps its default value, and Open then opens the port
                // as a Comm device.
                if (isUsb == true)
                {
                    _type = TransportType.Usb;
                }
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }

        /// <summary>
        /// Letter marking the worker's last step ('A' started, 'B' waiting, 'E' frame dequeued, 'P'
        /// cleanup, 'Q' exited), so other threads can see which step the worker last reached.
        /// </summary>
        public char MsgInStatus
        {
            get
            {
                return _msgInStatus;
            }
        }

        /// <summary>
        /// Total link-down callbacks over all SerialChannel instances.
        /// </summary>
        public static long LostLink
        {
            get
            {
                return _lostLink;
            }
        }

        public static long NewLink
        {
            get
            {
                return _newLink;
            }
        }

        /// <summary>
        /// Forwards to SerialMPR's outbound counters; like the other casting properties, it throws
        /// if _transport is null.
        /// </summary>
        public int FifoOutLength
        {
            get { return ((SerialMPR)_transport).FifoOutLength; }
        }

        public int MaxFifoOutLength
        {
            get { return ((SerialMPR)_transport).MaxFifoOutLength; }
        }

        public uint ForcedLostLinkMsgOut
        {
            get { return ((SerialMPR)_transport).ForcedLostLinkMsgOut; }
        }

        /// <summary>
        /// Reports SerialMPR's own counter, unlike the static LostLink, which counts this class's
        /// callbacks over all instances.
        /// </summary>
        public uint LostLinkXt
        {
            get { return ((SerialMPR)_transport).LostLink; }
        }

        public uint NewLinkXt
        {
            get { return ((SerialMPR)_transport).NewLink; }
        }

        public ulong ItTaskCount
        {
            get { return ((SerialMPR)_transport).ItTaskCount; }
        }

        public ulong ForcedLostLinkMsgIn
        {
            get { return _forcedLostLinkMsgIn; }
        }

        /// <summary>
        /// Read without the lock, so the value is only a snapshot.
        /// </summary>
        public int FifoInLength
        {
            get { return _serialEventQueue.Count; }
        }

        public int MaxFifoInLength
        {
            get
            {
                return _maxFifoInLength;
            }
        }

        /// <summary>
        /// The port name is the key; HostName returns the same string.
        /// </summary>
        public string Key
        {
            get { return _port; }
        }
        
        public long MsgInCount
        {
            get { return _msgInCount; }
        }
        
        //
        // Implementation
        //

        void _transport_OnLinkDown(object sender, System.EventArgs e)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, _logPrefix+" : _transport_OnLinkDown: "+ ToString());
                // Going back to Starting lets the next link-up handshake in threadGetHostId run,
                // because that loop stops as soon as the status is Running.
                _status = TransportStatus.Starting;
                Interlocked.Increment(ref _lostLink);
                if(OnLinkDown != null)
                {
                    OnLinkDown(this, e);
                }
                else
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc _transport_OnLinkDown OnLinkDown not set");
                }
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }

        void _transport_OnLinkUp(object sender, System.EventArgs e)
        {
            try
            {
                // The handshake sleeps and retries, so it runs on its own thread with a 10 KB
                // maximum stack instead of blocking the transport's callback.
                Thread newThread = new Thread(new ThreadStart(threadGetHostId), 10 * 1024);
                newThread.Start();
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }

        private void threadGetHostId()
        {
            try
            {
                CLog.Log.AddLog(m_LogType, _logPrefix + " : _transport_OnLinkUp: " + ToString());
                Interlocked.Increment(ref _newLink);
                int attempt;
                ushort error = 0;
                attempt = 0;
                // Sends up to five GetHostId requests 500 ms apart, giving the peer about 2.5 s in
                // total. The loop ends early once the worker has set Running: if the answer is
                // processed after the second send, the third check sees Running and attempt stays
                // 2.
                while (_status != TransportStatus.Running && attempt < 5)
                {
                    attempt++;
                    Thread.Sleep(500);
                    error = GetHostId(false);
                }
                // Only the last send's result is kept: a send error on the last attempt is logged
                // first, and attempt == 5 with no send error means all five requests went out.
                if (error != 0)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + String.Format("_transport_OnLinkUp: GetHostId failed error = {0}", error));
                }
                else if (attempt == 5)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + String.Format("_transport_OnLinkUp: GetHostId failed error = {0} after 5 attempt !!!!", error));
                }
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }
   
        void _transport_OnDataReceived(object sender, System.EventArgs e)
        {
            try
            {
                // The cast throws InvalidCastException for other EventArgs types, which the catch
                // logs; the null test covers only a null e.
                SerialEventData data = (SerialEventData)e;

                if (data == null)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_OnDataReceived null data received");
                    return;
                }

                // The lock keeps the overflow test, the enqueue and the high-water update
                // consistent with the worker's dequeue and its empty check before Reset.
                lock(_serialEventQueue.SyncRoot)
                {
                    // On overflow, all queued frames and the arriving one are dropped, the
                    // overflow counter rises, the high-water mark restarts at 0 and the transport
                    // is told to force a lost link.
                    if (_serialEventQueue.Count > SerialQueueMaxLength)
                    {
                        CLog.Log.AddError(m_LogType, _logPrefix+" : _transport_OnDataReceived queue full, forcing reset");
                        _serialEventQueue.Clear();
                        _forcedLostLinkMsgIn++;
                        _maxFifoInLength = 0;
                        ForceLostLink();
                        return;
                    }
                    _serialEventQueue.Enqueue(data);
                
                    // Example: with a mark of 4, the fifth queued frame raises it to 5; the mark
                    // only falls through ResetMaxFifoInLength or an overflow.
                    if (_serialEventQueue.Count >= _maxFifoInLength)
                    {
                        _maxFifoInLength = _serialEventQueue.Count;
                    }
                }
                // Set outside the lock; the worker checks Count and resets under the same lock, so
                // a frame enqueued here is never left waiting for the next frame.
                _serialEventEvent.Set();
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }

        private char _msgInStatus;

        /// <summary>
        /// Worker loop started by Open on a background thread. It waits on the event, drains the
        /// queue one frame at a time and dispatches on DataType. Exceptions inside one iteration
        /// are logged and the loop continues; the outer handlers end the worker and raise
        /// OnConnectionFailed.
        /// </summary>
        public void HandleSerialEventProc()
        {
            _msgInCount = 0;
            try
            {
                _msgInStatus = 'A';                
                CLog.Log.AddLog(m_LogType, _logPrefix + " : HandleSerialEventProc thread started");
            }
            catch
            {}
            try
            {
            while (_serialEventStop == false)
            {
                try
                {
                    _msgInStatus = 'B';
                    // Blocks until a frame is enqueued or Close sets the event.
                    _serialEventEvent.WaitOne();
                    _msgInStatus = 'C';
                    // The stop flag is checked per frame, so Close ends the drain without working
                    // through the frames still queued.
                    while (_serialEventQueue.Count > 0 && _serialEventStop == false)
                    {
                        SerialEventData serialData;
                        _msgInStatus = 'D';
                        lock (_serialEventQueue.SyncRoot)
                        {
                            serialData = (SerialEventData)_serialEventQueue.Dequeue();
                        }
                        _msgInStatus = 'E';
                        _msgInCount++;
						
                        switch (serialData.DataType)
                        {
                            case IpdCommand.GetHostId:	// GetHostId request
                                _msgInStatus = 'F';
                                CLog.Log.AddLog(m_LogType, _logPrefix+" : HandleSerialEventProc: GetHostId "+ToString());
                                // A peer's request is answered with this side's local host id.
                                ushort errorReq = GetHostId(true);
                                if (errorReq != 0)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + String.Format("HandleSerialEventProc: GetHostId GetHostId answer failed, error = {0}", errorReq));
                                }
                                break;

                            case IpdCommand.GetHostIdAnswer: // GetHostId request answer
                                _msgInStatus = 'G';
                                // Setting Running here is what ends the retry loop in
                                // threadGetHostId.
                                _hostId = BitConverter.ToUInt32(serialData.Data, 4);
                                CLog.Log.AddLog(m_LogType, _logPrefix+" : HandleSerialEventProc: GetHostIdAnswer host = "+_hostId);
                                _status = TransportStatus.Running;

                                if(OnLinkUp != null)
                                {
                                    OnLinkUp(this, new EventArgs());
                                }
                                else
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc GetHostIdAnswer OnLinkUp not set");
                                }
                                break;

                            #region Frame Router

                              
                            case IpdCommand.GetApplicationsListAnswer:  // GetApplicationsList answer
                                _msgInStatus = 'H';
                                // The three routing cases read the same layout: bytes 4-7 target
                                // router, byte 8 its socket type, bytes 9-12 target host, byte 13
                                // the target socket type, which also selects the local
                                // application. A length of at least 14 is needed to read byte 13.
                                if (serialData.Data.Length <= 13)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc: GetApplicationsListAnswer invalid length = " + serialData.Data.Length);
                                    break;
                                }   
                                UInt32 targetRouter = BitConverter.ToUInt32(serialData.Data, 4);
                                UInt32 targetHost = BitConverter.ToUInt32(serialData.Data, 9);
                                CLog.Log.AddLog(m_LogType, _logPrefix+" : "+String.Format("HandleSerialEventProc GetApplicationsListAnswer {0}-{1} {2}-{3}", 
                                    targetRouter, (SocketStaticType)serialData.Data[8], targetHost, (SocketStaticType)serialData.Data[13]));

                                // Frames for a host the router accepts are forwarded whole.
                                // Otherwise byte 13 picks a local consumer: value 2 goes to the
                                // watchdog answer handler, any other value to the application
                                // registered for it.
                                if (HostRouter.Current.IsRoutable(targetHost))
                                {
                                    //new ipdheader, need to route the msg
                                    HostRouter.Current.Route(serialData.Data);
                                }
                                else if (serialData.Data[13] == 2)
                                {
                                    _watchDogAnswer.HandleAnswer(serialData.Data);
                                }
                                else
                                {
                                    IpdCommHandler handler;
                                    // send to destination application
                                    handler = Applications.Current.GetHandler(serialData.Data[13]);
                                    if (handler == null)
                                    {
                                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc: GetApplicationsListAnswer target application not found " + (SocketStaticType)serialData.Data[13]);
                                        break;
                                    }
                                    if (handler.Send(serialData.Data) == false)
                                    {
                                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc: GetApplicationsListAnswer send failed");
                                    }
                                }
                                break;

                            case IpdCommand.PingAnswer:     // ping
                                _msgInStatus = 'I';
                                // A ping answer must be exactly the 14 bytes holding the router
                                // and host fields.
                                if (serialData.Data.Length != 14)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc PingAnswer invalid length = " + serialData.Data.Length);
                                    break;
                                } 
                                targetRouter = BitConverter.ToUInt32(serialData.Data, 4);
                                targetHost = BitConverter.ToUInt32(serialData.Data, 9);
                                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("HandleSerialEventProc PingAnswer {0}-{1} {2}-{3}", 
                                    targetRouter, (SocketStaticType)serialData.Data[8], 
                                    targetHost, (SocketStaticType)serialData.Data[13]));
                                

                                // Same dispatch as the applications-list answer, without the
                                // watchdog branch.
                                if (HostRouter.Current.IsRoutable(targetHost))
                                {
                                    //new ipdheader, need to route the msg
                                    HostRouter.Current.Route(serialData.Data);
                                }
                                else
                                {
                                    IpdCommHandler handler;
                                    // send to destination application
                                    handler = Applications.Current.GetHandler(serialData.Data[13]);
                                    if (handler == null)
                                    {
                                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc PingAnswer target application not found " + (SocketStaticType)serialData.Data[13]);
                                        break;
                                    }
                                    if (handler.Send(serialData.Data) == false)
                                    {
                                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc PingAnswer send failed");
                                    }
                                }
                                break;

                            case IpdCommand.SendData:  // forward request (route info)
                                _msgInStatus = 'J';
                                // SendData needs more than the 14 router and host bytes, so a
                                // 15-byte frame is the shortest accepted.
                                if (serialData.Data.Length <= 14)
                                {
                                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc SendData invalid length = " + serialData.Data.Length);
                                    break;
                                } 
                                    
                                targetRouter = BitConverter.ToUInt32(serialData.Data, 4);
                                targetHost = BitConverter.ToUInt32(serialData.Data, 9);
                                // Unlike the other cases, per-frame logging here depends on
                                // Config.LogDebugInfo.
                                if(Config.LogDebugInfo)
                                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("HandleSerialEventProc SendData {0}-{1} {2}-{3}", 
                                    targetRouter, (SocketStaticType)serialData.Data[8], 
                                    targetHost, (SocketStaticType)serialData.Data[13]));

                                if (HostRouter.Current.IsRoutable(targetHost))
                                {
                                    //new ipdheader, need to route the msg
                                    HostRouter.Current.Route(serialData.Data);
                                }
                                else
                                {
                                    IpdCommHandler handler;
                                    // send to destination application
                                    handler = Applications.Current.GetHandler(serialData.Data[13]);
                                    if (handler == null)
                                    {
                                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc SendData target application not found " + (SocketStaticType)serialData.Data[13]);
                                        break;
                                    }
                                    if (handler.Send(serialData.Data) == false)
                                    {
                                        CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc SendData send failed");
                                    }
                                }
                                break;
                            #endregion
                            default:
                                _msgInStatus = 'K';
                                // Converted to its numeric value and formatted with "X2" so the
                                // unknown command is logged as a hex value.
                                CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc not handled 0x"+Convert.ToInt64((IpdCommand)serialData.DataType).ToString("X2"));
                                break;
                        }
                    }
                    _msgInStatus = 'L';
                    // Reset only while the queue is empty under the lock; a frame enqueued later
                    // is followed by its own Set.
                    lock (_serialEventQueue.SyncRoot)
                    {
                        if (_serialEventQueue.Count == 0)
                        {
                            _serialEventEvent.Reset();
                        }
                    }
                    _msgInStatus = 'M';
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType,ex);
                }
            }
            }
            catch (ThreadAbortException ex)
            {
                // A ThreadAbortException caught by the per-iteration handler is raised again at
                // the end of that catch block, so an abort always ends up here.
                try
                {
                    _msgInStatus = 'N';
                    CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc: Thread aborted" + ex);
                    EventArgs e = new EventArgs();
                    if (OnConnectionFailed != null)
                    {
                        OnConnectionFailed(this, e);
                    }
                }
                catch (Exception ex2)
                {
                    try { CLog.Log.AddException(m_LogType,ex2); } catch {}
                }
            }
            catch (Exception ex)
            {
                // Reached when an exception escapes the per-iteration handler itself, for example
                // from the logger.
                try
                {
                    _msgInStatus = 'O';
                    CLog.Log.AddException(m_LogType,ex);
                    EventArgs e = new EventArgs();
                    if (OnConnectionFailed != null)
                    {
                        OnConnectionFailed(this, e);
                    }
                }
                catch (Exception ex2)
                {
                    try { CLog.Log.AddError(m_LogType, _logPrefix + " : HandleSerialEventProc: catch (Exception ex) " + ex2); }
                    catch { }
                }
            }
            finally
            {
                try
                {
                    _msgInStatus = 'P';
                    _serialEventEvent.Reset();
                    // A MsgInCount of -1 tells readers that the worker has ended.
                    _msgInCount = -1;
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : HandleSerialEventProc ended gracefully");
                }
                catch (Exception ex)
                {
                    try { CLog.Log.AddException(m_LogType,ex); } catch {}
                }
            }
            _msgInStatus = 'Q';
        }

        // transport service
        public short Open(TransportOpenData data, ref string errors)
        {
            short result = -1;
            try
            {
                // The cast throws for any other TransportOpenData, which leaves result at -1 and
                // the status unchanged.
                SerialChannelOpenData serialData = (SerialChannelOpenData) data;
                _status = TransportStatus.Starting;
                SerialDeviceType type = SerialDeviceType.Comm;
                if (_type == TransportType.Usb)
                {
                    type = SerialDeviceType.FT2232;
                }
                // A non-zero result from the transport is returned as it is, and no worker is
                // started.
                result = _transport.Open(type);

                if(result == 0)
                {
                    // Clearing the flag undoes a previous Close before the new worker first checks
                    // it.
                    _serialEventStop = false;
                    Thread newThread = new Thread(new ThreadStart(HandleSerialEventProc), 10 * 1024);
                    newThread.Name = "Serial Event " + _port;
                    newThread.Priority = ThreadPriority.Normal;
                    // A background thread does not keep the process alive on exit.
                    newThread.IsBackground = true;
                    newThread.Start();
                }
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
            return result;
        }

        public override string ToString()
        {
            try
            {
                // The host id shows 0 until the handshake has completed.
                return String.Format("SerialChannel: {0} {1} {2}", _port, _hostId.ToString(), _type.ToString());
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
                return "";
            }
        }

        public void ForceLostLink()
        {
            try
            {
                _transport.ForceLostLink();
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }
        //
        // ITransport implementation
        //

        public uint HostId
        {
            get { return _hostId; }
        }

        public TransportType Type
        {
            get { return _type; }
        }

        public TransportStatus Status
        {
            get { return _status; }
        }

        public string HostName
        {
            get { return _port; }
        }

        public long BytesSent
        {
            get { return _transport.BytesSent; }
        }

        public long BytesReceived
        {
            get { return _transport.BytesReceived; }
        }

        public short Close()
        {
            // 10 is returned if an exception occurs before _transport.Close returns; otherwise its
            // result is returned.
            short result = 10;
            try
            {
                CLog.Log.AddLog(m_LogType, _logPrefix + " : Close closing " + ToString());
                // The flag is set before the event so the woken worker leaves its loop instead of
                // waiting again.
                _serialEventStop = true;
                _serialEventEvent.Set();
                CLog.Log.AddCritical(m_LogType, _logPrefix + " : start ForceLostLink _transport ");
                _transport.ForceLostLink();
                CLog.Log.AddCritical(m_LogType, _logPrefix + " : end ForceLostLink _transport with result = " + result);
                CLog.Log.AddCritical(m_LogType, _logPrefix + " : start Close _transport ");
                result = _transport.Close();
                CLog.Log.AddCritical(m_LogType, _logPrefix + " : end Close _transport with result = " + result);
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
            return result;
        }

        /// <summary>
        /// Returns 10 if an exception is thrown and 3 if the port is closed; otherwise the
        /// result of _transport.Send.
        /// </summary>
        public ushort Send(byte [] data)
        {
            ushort result = 10;
            try
            {
                if(_transport.IsOpen == false)
                {
                    result = 3;
                }
                else
                {
                    result = _transport.Send(data);
                }
            }
            catch(Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
            return result;
        }

        /// <summary>
        /// threadGetHostId calls this with false to send requests; the worker calls it with true to
        /// answer a peer's request with this side's id.
        /// </summary>
        public ushort GetHostId(bool isAnswer)
        {
            ushort result = 10;
            try
            {
                CLog.Log.AddLog(m_LogType, _logPrefix+" : GetHostId: is answer = "+isAnswer);
                // A closed port gives 3 before any frame is built; an exception gives 10;
                // otherwise the result of Send is returned.
                if (_transport.IsOpen == false)
                {
                    result = 3;
                    return result;
                }
                byte[] data;
                if (isAnswer)
                {
                    data = _ipdProtocol.BuildGetHostIdAnswerRequest(_localHostId);
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("GetHostId: Sending answer {0}", ToString()));
                }
                else
                {
                    data = _ipdProtocol.BuildGetHostIdRequest();
                    CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("Sending GetHostId {0}", ToString()));
                }
                result = Send(data);
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
            return result;
        }
        
        /// <summary>
        /// A get debug screen will be sent to ixt
        /// </summary>
        /// <returns>The serial debug infos</returns>
        public byte[] GetDebugScreen()
        {
            try
            {
                return ((SerialMPR)_transport).GetDebugScreen();
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
                // An empty array stands for failure, so callers never receive null.
                return new byte[0];
            }
        }

        /// <summary>
        /// Force an update of debuging screen 
        /// </summary>
        public void UpdateDebugScreen(bool displayDecor)
        {
            try
            {
                ((SerialMPR)_transport).UpdateDebugScreen(displayDecor);
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }
     
        public void ResetMaxFifoOutLength()
        {
            try
            {
                ((SerialMPR)_transport).ResetMaxFifoOutLength();
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }

        public void ResetMaxFifoInLength()
        {
            try
            {
                // Only the inbound high-water mark is cleared here; the outbound one is cleared
                // through ResetMaxFifoOutLength.
                _maxFifoInLength = 0;
            }
            catch (Exception ex)
            {
                try { CLog.Log.AddException(m_LogType,ex); } catch {}
            }
        }
    }
}
