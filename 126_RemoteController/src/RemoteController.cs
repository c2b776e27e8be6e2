/*
 * Owns the link to a remote panel and drives both directions of it. Incoming bytes from the device
 * connection are decoded by the subclass and raised one command at a time through DataReceived.
 * Outgoing commands are encoded by the subclass and written through SendCommand. On the serial
 * path a background thread polls for presence and marks the link down when no frame has come in
 * time, while presence frames mark it up; each change is reported through ConnectionChanged with a
 * status from GetConnectionState. Dispose unhooks the events, closes the connection and stops the
 * poller.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using static RenlaNix.CUtilities;
using DeviceConnection;
using CLog = Log.CLog.Log;

namespace RemoteController
{
    public abstract class RemoteController
    {
        #region Variables

        private DeviceConnectionBase m_DeviceConnection;
        /// <summary>
        /// Log category passed with every CLog call in this class.
        /// </summary>
        int m_LogType = 173;
        /// <summary>
        /// Created only by the serial constructor, so it stays null on the USB path; Dispose stops
        /// it and clears the reference.
        /// </summary>
        Thread m_ThreadSerialConnection = null;
        /// <summary>
        /// Set from presence frames and cleared by the poller's timeout; GetConnectionState
        /// consults it only for serial connections.
        /// </summary>
        bool m_IsSerialLinkUp = false;
        /// <summary>
        /// Refreshed by every successfully decoded frame, not only by presence frames; the poller
        /// compares it against its cycle start time.
        /// </summary>
        DateTime m_LastTimeSerialLinkUp;

        /// <summary>
        /// Stays "" until a six-byte version frame arrives; while it is "", the poller keeps
        /// requesting version and position.
        /// </summary>
        private string m_RemoteVersion = "";
        private Version m_RemoteVersionWithOutDate = new Version();

        #endregion

        #region Proprietes

        public string RemoteVersion
        {
            get
            {
                return m_RemoteVersion;
            }
            set
            {
                m_RemoteVersion = value;
            }
        }

        public Version RemoteVersionWithoutDate
        {
            get
            {
                return m_RemoteVersionWithOutDate;
            }
        }


        #endregion

        #region Constructeur/Destructeur

        /// <summary>
        /// Last SetLed sent per single key, updated in SendCommand under a lock because sends and
        /// connection events can come from different threads; it is emptied on every connection
        /// status event.
        /// </summary>
        Dictionary<RemoteKey, SetLed> m_ColorDico = new Dictionary<RemoteKey, SetLed>();
        /// <summary>
        /// The handlers are hooked before the poller starts and before the version request, so
        /// early replies reach DataReceived. The thread gets a 10240-byte stack. Failures are only
        /// logged, so the object can exist without a working connection.
        /// </summary>
        public RemoteController(string _Port, UInt32 _BaudRate,
                                UInt32 _DataBits, Parity _Parity, StopBits _StopBits)
        {
            try
            {
                m_DeviceConnection = new SerialDeviceConnection(_Port, _BaudRate,
                    _DataBits, _Parity, _StopBits);

                m_DeviceConnection.DataReceived += new DeviceConnectionBase.DataReceivedHandler(m_DeviceConnection_DataReceived);
                m_DeviceConnection.ConnectionStateChanged += new DeviceConnectionBase.ConnectionStateChangedHandler(m_DeviceConnection_ConnectionStateChanged);

                m_ThreadSerialConnection = new Thread(DoCheckSerialConnection, 10240);
                m_ThreadSerialConnection.Name = "RemoteCtrl - Thread Check Serial Connection";
                m_ThreadSerialConnection.Start();

                AskVersion();
            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Sets up no poller thread, so the serial link flag stays false and the status depends
        /// only on the connection state.
        /// </summary>
        public RemoteController(UInt16 _VendorID, UInt16 _ProductID, UInt32 _InstanceNb)
        {
            try
            {
                m_DeviceConnection = new UsbDeviceConnection(_VendorID, _ProductID, _InstanceNb);

                m_DeviceConnection.DataReceived += new DeviceConnectionBase.DataReceivedHandler(m_DeviceConnection_DataReceived);
                m_DeviceConnection.ConnectionStateChanged += new DeviceConnectionBase.ConnectionStateChangedHandler(m_DeviceConnection_ConnectionStateChanged);

                AskVersion();

            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// The new state argument is ignored; the status is recomputed so that serial link state
        /// and connection type are taken into account.
        /// </summary>
        void m_DeviceConnection_ConnectionStateChanged(DeviceConnectionBase.DeviceConnectionState _NewState)
        {
            try
            {
                LaunchConnectionChangedEvent(GetConnectionState());
            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }
        #endregion

        #region Event

        #region dataReceivedHandler

        public delegate void dataReceivedHandler(ReceivedCommandData _Command);

        private event dataReceivedHandler m_eDataReceived;
        /// <summary>
        /// The check blocks a repeat only when the delegate equals the whole current invocation
        /// list, i.e. when it is already the sole subscriber.
        /// </summary>
        public event dataReceivedHandler DataReceived
        {
            add
            {
                if (m_eDataReceived != value)
                {
                    m_eDataReceived += value;
                }
            }
            remove
            {
                m_eDataReceived -= value;
            }
        }
        #endregion Connection

        #region ConnectionChangedEvent
        public delegate void ConnectionChangedHandler(RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus _NewState);
        private event ConnectionChangedHandler m_eConnectionChanged;
        public event ConnectionChangedHandler ConnectionChanged
        {
            add
            {
                if (m_eConnectionChanged != value)
                {
                    m_eConnectionChanged += value;
                }
            }
            remove
            {
                m_eConnectionChanged -= value;
            }
        }

        /// <summary>
        /// Subscribers are notified first, then the LED cache is emptied, so every status change,
        /// up or down, starts the per-key tracking afresh.
        /// </summary>
        private void LaunchConnectionChangedEvent(RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus _NewState)
        {
            try
            {
                if (m_eConnectionChanged != null)
                    m_eConnectionChanged(_NewState);

                lock (m_ColorDico)
                {
                    m_ColorDico.Clear();
                }

            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Connection down gives Disconnected for USB and Uplog for serial. Connection up gives
        /// UsbConnected for USB, and for serial SerialLinkUp when presence is confirmed or Uplog
        /// otherwise. An exception leaves the initial Disconnected.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus GetConnectionState()
        {
            RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus _Status;

            _Status = RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus.e_STATUS_Disconnected;
            try
            {
                if (m_DeviceConnection.ConnectionState == DeviceConnectionBase.DeviceConnectionState.DEVICE_CONNECTION_STATE_DOWN)
                {
                    if (m_DeviceConnection.IsUSBConnection)
                        _Status = RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus.e_STATUS_Disconnected;
                    else
                        _Status = RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus.e_STATUS_Uplog;
                }
                else
                {
                    if (m_DeviceConnection.IsUSBConnection)
                        _Status = RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus.e_STATUS_UsbConnected;
                    else
                    {
                        if (m_IsSerialLinkUp)
                            _Status = RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus.e_STATUS_SerialLinkUp;
                        else
                            _Status = RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus.e_STATUS_Uplog;
                    }
                }

            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }

            return _Status;
        }

        #endregion
        #endregion
        #region Method
        /// <summary>
        /// Order matters: events are unhooked before the connection is disposed so no callback runs
        /// during teardown, and the poller is stopped last.
        /// </summary>
        protected void Dispose()
        {
            try
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                m_DeviceConnection.DataReceived -= new DeviceConnectionBase.DataReceivedHandler(m_DeviceConnection_DataReceived);
                m_DeviceConnection.ConnectionStateChanged -= new DeviceConnectionBase.ConnectionStateChangedHandler(m_DeviceConnection_ConnectionStateChanged);
                m_DeviceConnection.Dispose();

                CUtil.StopThread(m_ThreadSerialConnection);
                m_ThreadSerialConnection = null;

            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }

        void m_DeviceConnection_DataReceived(Byte[] _Data)
        {
            try
            {
                List<ReceivedCommandData> _Commands;
                // Frames that fail to decode skip both the subscribers and the timestamp refresh.
                if (DecodeCommand(_Data, out _Commands))
                {
                    foreach (ReceivedCommandData _Command in _Commands)
                    {
                        // Subscribers see each command before the controller updates its own
                        // version and link state from it.
                        if (m_eDataReceived != null)
                            m_eDataReceived(_Command);
                        if (_Command is RemoteVersion)
                        {
                            m_RemoteVersion = (_Command as RemoteVersion).GetVersion;
                            // This becomes null when the version frame did not carry exactly six
                            // bytes.
                            m_RemoteVersionWithOutDate = (_Command as RemoteVersion).GetVersionWithOutDate;
                            CLog.AddLog(m_LogType, "Remote B Version " + m_RemoteVersion);
                        }

                        if (_Command is RemotePresence)
                        {
                            // Only a change of presence raises ConnectionChanged; repeated
                            // identical presence frames just refresh the timestamp below.
                            if (m_IsSerialLinkUp != (_Command as RemotePresence).IsPresent)
                            {
                                m_LastTimeSerialLinkUp = DateTime.Now;
                                m_IsSerialLinkUp = (_Command as RemotePresence).IsPresent;
                                LaunchConnectionChangedEvent(GetConnectionState());
                            }
                        }
                    }
                    // Any decoded frame counts as a sign of life for the poller, including one
                    // that yielded no commands.
                    m_LastTimeSerialLinkUp = DateTime.Now;
                }
                else
                {
                    String _SData = String.Empty;
                    foreach (Byte _B in _Data)
                        _SData = _SData + "0x" + _B.ToString("X2");
                    CLog.AddError(m_LogType, "Error to decode trame " + _SData);
                }
            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }

        /// <summary>When set (from the monitoring), every frame sent is logged.</summary>
        public bool ActiveLog { get; private set; }
        public void ActiveDeactiveLog() { ActiveLog = !ActiveLog; }

        /// <summary>
        /// Encoding and sending failures are logged, not thrown, so callers get no failure signal.
        /// </summary>
        public void SendCommand(SendCommandData _Command)
        {
            try
            {
                // Each wheel-mode command is delayed 100 ms on the calling thread before it is
                // encoded.
                if (_Command is SetWheelMode)
                    Thread.Sleep(100);

                // Only single-key LED commands are tracked; Key_None and All are left out.
                if (_Command is SetLed && (_Command as SetLed).m_RemoteKey != RemoteKey.Key_None && (_Command as SetLed).m_RemoteKey != RemoteKey.All)
                {
                    SetLed _SetLed = null;

                    lock (m_ColorDico)
                    {
                        if (m_ColorDico.TryGetValue((_Command as SetLed).m_RemoteKey, out _SetLed))
                        {
                            // An existing entry is replaced only when colour or blink differ; the
                            // frame is sent either way.
                            if (_SetLed.m_LedBlink != _Command.m_LedBlink
                                || _SetLed.m_LedColor != _Command.m_LedColor)
                            {
                                m_ColorDico[(_Command as SetLed).m_RemoteKey] = (_Command as SetLed);
                            }
                        }
                        else
                        {
                            m_ColorDico.Add((_Command as SetLed).m_RemoteKey, (_Command as SetLed));
                        }
                    }
                }

                Byte[] _Data;
                if (EncodeCommand(_Command, out _Data))
                {
                    m_DeviceConnection.SendData(_Data);
                    // BitConverter.ToString writes dash-separated hex, e.g. a green LED on key 5
                    // logs "03-05-01".
                    if (ActiveLog)
                        CLog.AddLog(m_LogType, "Send " + _Command.GetType().Name + ": " + BitConverter.ToString(_Data));
                }
                else
                    CLog.AddError(m_LogType, "Error to encode commande " + _Command);
            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }

        /// <summary>
        /// Runs until the thread is aborted. Each cycle sends the requests, waits 4 s, then checks
        /// when the last frame arrived. Other exceptions are logged and the loop continues after
        /// 100 ms, so repeated failures do not spin.
        /// </summary>
        private void DoCheckSerialConnection()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The cycle start is captured before the requests, so a frame that answers
                        // this cycle's presence request is always later than it.
                        DateTime _Time = DateTime.Now;
                        SendCommand(new RequestPresence());
                        if (m_RemoteVersion == "")
                        {
                            SendCommand(new RequestVersion());
                            SendCommand(new RequestCurrentPosition());
                        }

                        Thread.Sleep(4000);

                        // Check Serial Connection
                        if (m_IsSerialLinkUp)
                        {
                            // The link is dropped only if the last frame is more than 4000 ms
                            // older than this cycle's start, e.g. a frame 5 s before start gives
                            // 5000 > 4000 and marks it down; a frame during the sleep keeps it up.
                            TimeSpan _Span = _Time - m_LastTimeSerialLinkUp;
                            if (_Time > m_LastTimeSerialLinkUp && _Span.TotalMilliseconds > 4000)
                            {
                                m_IsSerialLinkUp = false;
                                LaunchConnectionChangedEvent(GetConnectionState());
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Abort is the normal way the thread is stopped, so it ends the loop
                        // without logging.
                        break;
                    }
                    catch (Exception _E)
                    {
                        CLog.AddException(m_LogType, _E);
                        Thread.Sleep(100);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // don't report thread abort
            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }

        #endregion

        #region Abstract
        /// <summary>
        /// Subclasses return false on failure; on success the list holds zero or more commands in
        /// frame order.
        /// </summary>
        protected abstract bool DecodeCommand(Byte[] _Data, out List<ReceivedCommandData> _Command);
        protected abstract bool EncodeCommand(SendCommandData _Command, out Byte[] _Data);
        #endregion

        /// <summary>
        /// Sends one version request at construction; the serial poller repeats it until a version
        /// is stored.
        /// </summary>
        private void AskVersion()
        {
            try
            {
                SendCommand(new RequestVersion());
            }
            catch (Exception _E)
            {
                CLog.AddException(m_LogType, _E);
            }
        }
    }
}
