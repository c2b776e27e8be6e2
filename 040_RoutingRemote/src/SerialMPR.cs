/*
 * Wraps one serial port in a TrspPortManaged transport and turns its callbacks into the ISerial
 * events: link up, link down, connection failed and framed data received. Open sets up and opens
 * the port, then starts a background thread that calls the transport's ItTask about every 25 ms
 * until Close signals the shared ManualResetEvent. Incoming frames arrive in _transport_commEvent,
 * where they are checked for start byte and length. They are then sorted by the command byte at
 * index 3 into SerialEventData for OnDataReceived. Send writes raw frames. Byte counters,
 * transport statistics and the debug screen are exposed as pass-through members, and every failure
 * is logged and turned into a default value.
 */
using System;
using System.Text;
using System.Threading;
using IprRouting;
using IpdComm;
using Log;

namespace RoutingRemote
{
    /// <summary>
    /// SerialMPR provides communication to a specific serial port.
    /// </summary>
    class SerialMPR : ISerial
    {
        #region Private constant members
        private const int SerialQueueMaxLength = 256;

        /// <summary>
        /// Caps how many bytes the input and output dumps print; a 20-byte frame shows indices 0 to
        /// 15 and then the "16 bytes max displayed" note.
        /// </summary>
        private const short MaxLogBytesDisplayed = 16;
        #endregion

        #region Private members
        /// <summary>
        /// Created in the constructor and used by every member; if its creation throws, it stays
        /// null, and each later call fails into its own catch and returns that member's default.
        /// </summary>
        private TrspPortManaged _transport;

        private string _port;

        /// <summary>
        /// Stop signal for the tick thread. Open replaces it with a fresh unsignalled event before
        /// starting each thread, and Close sets whichever event is current.
        /// </summary>
        private ManualResetEvent _itTaskEvent = new ManualResetEvent(false);

        private string _logPrefix;

        private string _logDataPrefix;

        /// <summary>
        /// Reset to zero when a tick thread starts and incremented once per loop pass, so it counts
        /// ticks since the last Open.
        /// </summary>
        private ulong _itTaskCount;

        /// <summary>
        /// Counts only successful writes (transport result 0) and only accepted frames; neither is
        /// reset by Open or Close.
        /// </summary>
        private long _bytesSent;
        private long _bytesReceived;
        #endregion

        #region Events
        public event EventHandler OnDataReceived;
        public event EventHandler OnLinkUp;
        public event EventHandler OnLinkDown;
        public event EventHandler OnConnectionFailed;
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the port name for the later Open and hooks the transport callback; the port
        /// itself is not touched until Open.
        /// </summary>
        public SerialMPR(string port)
        {
            try
            {
                _logPrefix = "SerialMPR";
                _logDataPrefix = "SerialData";
                _port = port;
                _transport = new TrspPortManaged();
                // The handler must be attached before Open, because link and message events are
                // delivered through this callback.
                _transport.commEvent += new CommEvent(_transport_commEvent);
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Utility private methods
        /// <summary>
        /// Debug purpose: build a traceable log to see data received
        /// </summary>
        private string BuildInputLog(byte[] data)
        {
            // Stays empty if formatting throws, so the caller still gets a string to append to its
            // log line.
            string inputLog = string.Empty;

            try
            {
                StringBuilder messageLogBuilder = new StringBuilder("COM-IN: ");

                // Each byte is written as "[index] = hex"; the loop stops after
                // MaxLogBytesDisplayed entries and appends a note instead of the rest.
                for (int i = 0; i < data.Length; i++)
                {
                    if (i >= MaxLogBytesDisplayed)
                    {
                        messageLogBuilder.Append(MaxLogBytesDisplayed);
                        messageLogBuilder.Append(" bytes max displayed");
                        break;
                    }
                    messageLogBuilder.Append(string.Format("[{0}] = {1} ", i.ToString(), data[i].ToString("X2")));
                }

                inputLog = messageLogBuilder.ToString();
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }

            return inputLog;
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Runs on the transport's callback. It sorts events by type, and for incoming messages it
        /// checks the frame as a whole: the first byte must be 0x02, and bytes 1 and 2 must hold
        /// the count of the bytes that follow them. Only then does it pick the command from byte 3.
        /// Any rejected input is logged and dropped without raising an event.
        /// </summary>
        private void _transport_commEvent(CommEventData data)
        {
            try
            {
                if (null == data)
                {
                    Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: null data received");
                    return;
                }

                switch (data.EventType)
                {
                    case CommEventType.vCommLinkUp:
                        // Transport buffers are cleared on each new link, before OnLinkUp is
                        // raised, so subscribers start from empty queues.
                        _transport.ResetBuffers();
                        if (null != OnLinkUp)
                        {
                            OnLinkUp(this, new EventArgs());
                        }
                        else
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: OnLinkUp not used");
                        }
                        break;
                    case CommEventType.vCommLinkDown:
                        if (null != OnLinkDown)
                        {
                            OnLinkDown(this, new EventArgs());
                        }
                        else
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: OnLinkDown not used");
                        }
                        break;
                    // Outgoing-message notices are only written to the error log with their UsData
                    // value; no event is raised.
                    case CommEventType.vCommMsgOut:
                        Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: vMsgOut 0x" + data.UsData.ToString("X2"));
                        break;
                    case CommEventType.vMsgIn:
                        if (null == data.UcnData)
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: null UcnData received");
                            return;
                        }

                        // Frames of three bytes or fewer are rejected, so every frame that goes on
                        // has a byte at index 3 to hold the command.
                        if (data.UcnData.Length <= 3)
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: invalid command length " + data.UcnData.Length.ToString());
                            return;

                        }
                        if (data.UcnData[0] != 0x02)
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: invalid start of command 0x" + data.UcnData[0].ToString("X2"));
                            return;
                        }

                        // BitConverter reads in the machine's byte order. On a little-endian host
                        // the 5-byte frame 02 02 00 xx yy gives 2, which equals 5 - 3, so it
                        // passes.
                        ushort dataLength = BitConverter.ToUInt16(data.UcnData, 1);
                        if (dataLength != data.UcnData.Length - 3)
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : " + string.Format("_transport_commEvent invalid length {0} != {1}", dataLength.ToString(), (data.UcnData.Length - 3).ToString()));
                            return;
                        }
                        // Without a subscriber the frame is dropped before it is counted, so
                        // BytesReceived only covers frames that could be delivered.
                        if (null == OnDataReceived)
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: Session OnDataReceived not used");
                            return;
                        }

                        // Added before the per-command length checks below, so a frame later
                        // rejected there is still counted.
                        _bytesReceived += data.UcnData.Length;
                        if (Config.LogDebugInfo)
                        {
                            // First command - differ about data or other command to reduce voluminous log
                            if (_bytesReceived > 3 && data.UcnData[3] == 5)
                            {
                                Log.CLog.Log.AddLog(m_LogType, _logDataPrefix + " : " + BuildInputLog(data.UcnData));
                            }
                            else
                            {
                                Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : " + BuildInputLog(data.UcnData));
                            }
                        }

                        SerialEventData eventData = null;
                        // Each known command byte maps to one IpdCommand. Code 2 carries no
                        // payload (null), while the others pass the whole frame, header included,
                        // to the subscriber.
                        switch (data.UcnData[3])
                        {
                            case 2:
                                if (Config.LogDebugInfo)
                                {
                                    Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : _transport_commEvent: GeHostId");
                                }

                                eventData = new SerialEventData(IpdComm.IpdCommand.GetHostId, null);
                                OnDataReceived(this, eventData);
                                break;

                            case 130:
                                {
                                    if (Config.LogDebugInfo)
                                    {
                                        Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : _transport_commEvent: GetHostIdAnswer");
                                    }

                                    // A host id answer needs at least 5 bytes, one past the
                                    // command byte; shorter ones are dropped, and only logged when
                                    // debug info is on.
                                    if (data.UcnData.Length <= 4)
                                    {
                                        if (Config.LogDebugInfo)
                                        {
                                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: GetHostIdAnswer invalid length " + data.UcnData.Length.ToString());
                                        }
                                        return;

                                    }
                                    eventData = new SerialEventData(IpdComm.IpdCommand.GetHostIdAnswer, data.UcnData);
                                    OnDataReceived(this, eventData);
                                    break;
                                }

                            case 132:
                                {
                                    if (Config.LogDebugInfo)
                                    {
                                        Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : _transport_commEvent: GetApplicationsListAnswer");
                                    }

                                    // An applications list answer must be longer than 14 bytes, so
                                    // 15 is the smallest accepted length.
                                    if (data.UcnData.Length <= 4 + 7 + 3)
                                    {
                                        if (Config.LogDebugInfo)
                                        {
                                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: GetApplicationsListAnswer invalid length " + data.UcnData.Length.ToString());
                                        }
                                        return;

                                    }
                                    eventData = new SerialEventData(IpdComm.IpdCommand.GetApplicationsListAnswer, data.UcnData);
                                    OnDataReceived(this, eventData);
                                    break;
                                }

                            case 134:
                                {
                                    if (Config.LogDebugInfo)
                                    {
                                        Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : _transport_commEvent: PingAnswer");
                                    }

                                    // A ping answer must be exactly 14 bytes long; any other
                                    // length is dropped.
                                    if (data.UcnData.Length != 4 + 7 + 3)
                                    {
                                        if (Config.LogDebugInfo)
                                        {
                                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: PingAnswer invalid length " + data.UcnData.Length.ToString());
                                        }
                                        return;

                                    }
                                    eventData = new SerialEventData(IpdComm.IpdCommand.PingAnswer, data.UcnData);
                                    OnDataReceived(this, eventData);
                                    break;
                                }

                            // Data transfers (code 5) skip the extra length check and the
                            // per-command debug line, because the debug log above already routes
                            // them under the separate data prefix.
                            case 5:
                                OnDataReceived(this, new SerialEventData(IpdComm.IpdCommand.DataTransfert, data.UcnData));
                                break;
                            default:
                                if (Config.LogDebugInfo)
                                {
                                    Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: Unexpected data 0x" + data.UcnData[3].ToString("X2"));
                                }
                                break;
                        }
                        break;
                    // Unknown event types are only logged when debug info is on, so in normal runs
                    // they vanish silently.
                    default:
                        if (Config.LogDebugInfo)
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : _transport_commEvent: Unexpected data type 0x" + data.EventType.ToString("X"));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Drivers statistics

        /// <summary>
        /// Each statistics getter forwards to the transport and returns 0 if the call throws, so a
        /// failure reads the same as an empty counter.
        /// </summary>
        public int FifoOutLength
        {
            get
            {
                try
                {
                    return (int)_transport.GetBuffersUse();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }
                    return 0;
                }
            }
        }

        /// <summary>
        /// Holds the high-water mark until ResetMaxFifoOutLength clears it on the transport.
        /// </summary>
        public int MaxFifoOutLength
        {
            get
            {
                try
                {
                    return (int)_transport.GetMaxBuffersUse();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }
                    return 0;
                }
            }
        }


        public uint ForcedLostLinkMsgOut
        {
            get
            {
                try
                {
                    return _transport.GetForcedLostLink();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }
                    return 0;
                }
            }
        }


        public uint LostLink
        {
            get
            {
                try
                {
                    return _transport.GetLostLink();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }
                    return 0;
                }
            }
        }

        public uint NewLink
        {
            get
            {
                try
                {
                    return _transport.GetNewLink();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }
                    return 0;
                }
            }
        }
        #endregion

        #region ISerial implementation
        /// <summary>
        /// I/T task counter
        /// </summary>
        public ulong ItTaskCount
        {
            get { return _itTaskCount; }
        }

        /// <summary>
        /// Number of bytes sent
        /// </summary>
        public long BytesSent { get { return _bytesSent; } }
        /// <summary>
        /// Number of bytes received
        /// </summary>
        public long BytesReceived { get { return _bytesReceived; } }

        /// <summary>
        /// Reports false on any exception as well as when the transport says the port is closed.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                try
                {
                    return _transport.IsOpen();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Periodic task run code
        /// </summary>
        public void ItTask()
        {
            try
            {
                _transport.ItTask();
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Close connnection
        /// </summary>
        /// <returns>Transport close result code</returns>
        public short Close()
        {
            // The value 10 is what the method returns if logging or the transport close throws
            // before rc is assigned.
            short rc = 10;

            try
            {
                Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : Close closing port #" + _port);

                // The port is closed before the stop event is set, so the tick thread may run one
                // more ItTask on a closed transport before it sees the signal.
                rc = _transport.Close();

                // Sets the event held by the running thread, since that thread was given this same
                // instance by Open; the thread then leaves its loop within one 25 ms wait.
                _itTaskEvent.Set();
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }

            return rc;
        }

        public void ForceLostLink()
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : ForceLostLink port #" + _port);
                _transport.ForceLostLink();
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Open connection
        /// </summary>
        /// <returns>0 if succeed, error code else</returns>
        public short Open(SerialDeviceType deviceType)
        {
            try
            {
                // Passes the stored port name, 115200 and the device type to the transport; on
                // refusal it returns 1 without opening anything.
                if (!_transport.ChangePort(_port, (uint)115200, (uint)deviceType))
                {
                    Log.CLog.Log.AddError(m_LogType, _logPrefix + " : Open: ChangePort failed for " + _port);
                    return 1;
                }

                // A nonzero result is returned as is, and no tick thread is started in that case.
                short rc = _transport.Open(300);

                if (rc != 0)
                {
                    Log.CLog.Log.AddError(m_LogType, _logPrefix + " : Open: Open failed " + rc.ToString());
                    return rc;
                }

                // A new event is made before the thread starts, so the thread captures an
                // unsignalled event even if an earlier thread reset or left the old one set.
                _itTaskEvent = new ManualResetEvent(false);
                // The thread runs in the background at highest priority with a 10240-byte stack,
                // so it does not keep the process alive.
                Thread itTaskThread = new Thread(new ThreadStart(ItTaskProc), 10240);
                itTaskThread.Name = "ItTask port " + _port;
                itTaskThread.Priority = ThreadPriority.Highest;
                itTaskThread.IsBackground = true;
                itTaskThread.Start();
                // WakeUp is sent after the tick thread is running. On failure, Close both closes
                // the port and stops that thread, and the WakeUp code is returned as a short.
                UInt16 rcWakeup = _transport.WakeUp();
                if (rcWakeup != 0)
                {
                    Log.CLog.Log.AddError(m_LogType, _logPrefix + " : Open: WakeUp failed for " + _port);
                    this.Close();
                    return (short)rcWakeup;
                }

                return rc;
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
                return 10;
            }
        }

        /// <summary>
        /// Loop body of the tick thread started by Open. It waits up to 25 ms on the stop event,
        /// then calls ItTask and counts the pass. Exceptions inside one pass are logged and the
        /// loop goes on.
        /// </summary>
        public void ItTaskProc()
        {
            // The event is read once into a local, so a later Open that replaces _itTaskEvent
            // cannot redirect this thread's stop signal.
            ManualResetEvent stopEvent = _itTaskEvent;
            try
            {
                try
                {
                    // The names are reversed from their use: the variable named Max starts at
                    // TimeSpan.MaxValue and keeps the smallest interval seen, and Min keeps the
                    // largest.
                    TimeSpan tsItTaskElapsedTimeMin = TimeSpan.MinValue;
                    TimeSpan tsItTaskElapsedTimeMax = TimeSpan.MaxValue;

                    DateTime dtNow = DateTime.Now;
                    DateTime dtNowPrevious;

                    _itTaskCount = 0;

                    Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : ItTaskProc thread started");
                    while (true)
                    {
                        try
                        {
                            // A true result means the event was signalled, and the loop breaks; a
                            // false result after 25 ms means it is time for another tick.
                            if (stopEvent.WaitOne(25, false))
                            {
                                Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : ItTaskProc end asked");
                                break;
                            }

                            ItTask();
                            _itTaskCount++;

                            // The interval is measured from the previous pass, so it includes the
                            // 25 ms wait plus ItTask's run time; the first pass measures from the
                            // thread's start.
                            dtNowPrevious = dtNow;
                            dtNow = System.DateTime.Now;
                            TimeSpan tsItTaskElapsedTime = dtNow.Subtract(dtNowPrevious);

                            // Any interval shorter than the one kept so far replaces it and is
                            // logged. The first pass always logs, because MaxValue is larger than
                            // any real interval.
                            if (tsItTaskElapsedTimeMax > tsItTaskElapsedTime)
                            {
                                tsItTaskElapsedTimeMax = tsItTaskElapsedTime;
                                Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : New mininimum ItTaskElapsedTime = " + tsItTaskElapsedTimeMax);
                            }

                            // Any interval longer than the one kept so far replaces it and is
                            // logged; the first pass always logs too, because MinValue is below
                            // every interval.
                            if (tsItTaskElapsedTimeMin < tsItTaskElapsedTime)
                            {
                                tsItTaskElapsedTimeMin = tsItTaskElapsedTime;
                                Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : New maximum ItTaskElapsedTime = " + tsItTaskElapsedTimeMin);
                            }
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The inner handler catches everything inside the loop, so this path is
                    // reached only from the setup lines before it. It logs the error and then
                    // raises OnConnectionFailed if anyone subscribed.
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }

                    try
                    {
                        EventArgs e = new EventArgs();
                        if (null != OnConnectionFailed)
                        {
                            OnConnectionFailed(this, e);
                        }
                    }
                    catch (Exception ex2)
                    {
                        try
                        {
                            Log.CLog.Log.AddError(m_LogType, _logPrefix + " : ItTaskProc #2: Exception catched: " + ex2);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            finally
            {
                try
                {
                    // The thread's own stop event is reset when the thread ends; each Open gives
                    // its new tick thread a fresh event.
                    stopEvent.Reset();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    catch
                    {
                    }
                }
            }
            // Logged after the finally block, so it appears both after a normal stop and after the
            // connection-failed path.
            try
            {
                Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : ItTaskProc ended gracefully");
            }
            catch
            {
            }
        }

        /// <summary>
        /// String representation of object
        /// </summary>
        /// <returns>Object string representation</returns>
        public override string ToString()
        {
            try
            {
                // Used in log text to name the port, for example "SerialMPR: port COM3" when the
                // stored port is "COM3".
                return "SerialMPR: port " + _port;
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
                return "";
            }
        }

        /// <summary>
        /// Build a log describing an output array of byte
        /// </summary>
        /// <param name="data">Data to build log for</param>
        /// <returns>Log describing output data</returns>
        private string BuildOutputLog(byte[] data)
        {
            string outputLog = string.Empty;

            try
            {
                // The header states the frame length and the current outgoing buffer use, read
                // through FifoOutLength, before the byte dump.
                StringBuilder messageLogBuilder = new StringBuilder("Send: sending ");
                messageLogBuilder.Append(data.Length);
                messageLogBuilder.Append(" bytes buffers #");
                messageLogBuilder.Append(this.FifoOutLength);
                messageLogBuilder.Append(Environment.NewLine);
                messageLogBuilder.Append("COM-OUT: ");

                for (int i = 0; i < data.Length; i++)
                {
                    if (i >= MaxLogBytesDisplayed)
                    {
                        messageLogBuilder.Append(MaxLogBytesDisplayed);
                        messageLogBuilder.Append(" bytes max displayed");
                        break;
                    }
                    messageLogBuilder.Append(string.Format("[{0}] = {1} ", i.ToString(), data[i].ToString("X2")));
                }

                outputLog = messageLogBuilder.ToString();
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }

            return outputLog;
        }

        /// <summary>
        /// Sends data
        /// </summary>
        /// <param name="data">Data to send</param>
        /// <returns>0 if succeed, else error code</returns>
        public ushort Send(byte[] data)
        {
            try
            {
                // A closed port returns 3 before the data is read at all, so a null array while
                // closed also gives 3 rather than 10.
                if (!_transport.IsOpen())
                {
                    return 3;
                }

                if (Config.LogDebugInfo)
                {
                    // Frames with command byte 5 are logged under the data prefix, so bulky data
                    // traffic can be told apart from control commands.
                    if (data.Length > 3 && data[3] == 5)
                    {
                        Log.CLog.Log.AddLog(m_LogType, _logDataPrefix + " : " + BuildOutputLog(data));
                    }
                    else
                    {
                        Log.CLog.Log.AddLog(m_LogType, _logPrefix + " : " + BuildOutputLog(data));
                    }
                }

                // The full array length is passed to the transport, and BytesSent grows only when
                // the write returns 0.
                ushort rc = _transport.WriteString(data, data.Length);
                if (rc == 0)
                {
                    _bytesSent += data.Length;
                }
                return rc;
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
                return 10;
            }
        }
        #endregion

        #region Debug Screen Displayed on MPR RS232 Port
        public void UpdateDebugScreen(bool displayDecor)
        {
            try
            {
                // The flag is passed to the transport as 1 or 0.
                if (displayDecor)
                {
                    _transport.UpdateDebugScreen(1);
                }
                else
                {
                    _transport.UpdateDebugScreen(0);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }
        }

        public byte[] GetDebugScreen()
        {
            try
            {
                // The debug screen is refreshed with the flag off before it is read. On an
                // exception an empty array is returned, never null.
                UpdateDebugScreen(false);
                byte[] data = _transport.GetSerialDebugScreen();
                return data;
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
                return new byte[0];
            }
        }

        /// <summary>
        /// Clears the transport's high-water mark, which MaxFifoOutLength then reports again from
        /// that point.
        /// </summary>
        public void ResetMaxFifoOutLength()
        {
            try
            {
                _transport.ResetMaxBufferUse();
            }
            catch (Exception ex)
            {
                try
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Passed as the first argument to every log call in this class.
        /// </summary>
        private static int m_LogType = 186;
    }
}
