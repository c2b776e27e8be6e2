/*
 * Manages one serial or USB-serial link, configured from an XML node, together with the remotes
 * attached to it. Incoming bytes arrive through the port's OnData callback into m_InQueue. A
 * decode thread splits them into frames ending in 0x0a and hands each frame to the remote whose
 * device character it carries. A send thread drains m_Commands onto the port, while a presence
 * thread polls every remote once a second and tracks its connected state by whether an answer
 * arrives in time. Each remote's WaitAnswer event links the three: SendProc resets it before a
 * write, the decode thread sets it on a 6-byte reply, and PresenceProc waits on it.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using TorbetorSerial;
using System.Xml;
using Log;

namespace RemoteManager
{
    public class RemoteControler
    {
        /// <summary>
        /// Milliseconds a presence reply may take before the remote is marked disconnected.
        /// </summary>
        public const int WaitAnswerTimeout = 3000;
        /// <summary>
        /// Pause between passes of the send loop, so at most one queued frame goes out per pass.
        /// </summary>
        public const int SendRate = 10;        //en millisecondes

        public const int m_LogType = 131;

        /// <summary>
        /// Volatile so all three worker threads see a change without locking; each of their loops
        /// checks it.
        /// </summary>
        private volatile bool _mustRun = true;

        public TorbetorSerialPort m_SerialPort;
        private Thread m_DecodeThread;
        private Thread m_SendThread;
        private Thread m_PresenceThread;

        private bool m_ReadTimeOut = true;

        /// <summary>
        /// Set by DataReceived whenever a chunk is queued. It is a manual-reset event, cleared by
        /// the decode thread only once the queue is empty.
        /// </summary>
        private System.Threading.ManualResetEvent _dataReceived = new System.Threading.ManualResetEvent(false);

        public TorbetorSerialSettings m_SerialSettings;

        private object m_LockIsShift = new object();

        /// <summary>
        /// Port name from the configuration, such as "COM3" or a name containing "USB". Its fourth
        /// character is read as the port number.
        /// </summary>
        public String m_Port;
        public List<IRemote> m_IRemoteList = new List<IRemote>();
        /// <summary>
        /// Raw chunks from the port, shared between the callback thread and the decode thread and
        /// guarded by the queue's SyncRoot.
        /// </summary>
        public Queue<byte[]> m_InQueue = new Queue<byte[]>();
        /// <summary>
        /// Outgoing frames. SendProc dequeues them under this queue's SyncRoot, so anything that
        /// enqueues should lock the same object.
        /// </summary>
        public Queue<byte[]> m_Commands = new Queue<byte[]>();

        /// <summary>
        /// Creates the remote from the same node first, then reads the ComPort, BaudRate, DataBits,
        /// Parity and StopBits attributes. Parity and StopBits must be enum member names such as
        /// "None" or "One". A missing attribute or a bad value throws, is logged, and leaves the
        /// remaining settings unset.
        /// </summary>
        public RemoteControler(XmlNode _config)
        {
            try
            {              
                m_Port = _config.Attributes["ComPort"].Value;

                AddRemote(_config);

                m_SerialSettings = new TorbetorSerialSettings();
                m_SerialPort = new TorbetorSerialPort();
                m_SerialSettings.BaudRate = uint.Parse(_config.Attributes["BaudRate"].Value);
                m_SerialSettings.DataBits = uint.Parse(_config.Attributes["DataBits"].Value);
                m_SerialSettings.Parity = (Parity)Enum.Parse(typeof(Parity), _config.Attributes["Parity"].Value); 
                m_SerialSettings.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _config.Attributes["StopBits"].Value);
                uint portNb;
                // Only the fourth character is taken: "COM3" gives 3, which is stored as the
                // zero-based number 2.
                if (!uint.TryParse(m_Port.Substring(3, 1), out portNb))
                {
                    CLog.Log.AddError(m_LogType, "RemoteP::Init: Invalid port number " + m_Port);
                }
                --portNb;
                // "COM" selects a plain serial port and "USB" the USB variant; any other name is
                // logged and keeps the default type.
                if (m_Port.IndexOf("COM") != -1)
                {
                    m_SerialSettings.SerialType = SerialType.SERIAL;
                }
                else if(m_Port.IndexOf("USB") != -1)  
                {
                    m_SerialSettings.SerialType = SerialType.SERIAL_USB;
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "RemoteP::Init: Invalid port type " + m_Port);
                }
                m_SerialSettings.PortNb = (int)portNb;
                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Hooks the data callback, opens the port and, on success, starts the decode, send and
        /// presence threads. It returns the port's IsOpen, or false when an exception is logged.
        /// </summary>
        public bool Open()
        {
            bool isOpen = false;

            try
            {
                CLog.Log.AddLog(m_LogType, string.Format("Opening {0} {1} {2}", this.m_SerialSettings.SerialType.ToString(), this.m_SerialSettings.PortNb, this.m_SerialSettings.BaudRate));
                // Removing the handler before adding it keeps exactly one subscription if Open is
                // called again.
                m_SerialPort.OnData -= new TorbetorSerialPort.OnDataDelegate(DataReceived);
                m_SerialPort.OnData += new TorbetorSerialPort.OnDataDelegate(DataReceived);
                if (m_SerialPort.OpenPort(m_SerialSettings))
                {
                    // 0x2800 sets a maximum stack size of 10240 bytes for each worker thread.
                    m_DecodeThread = new System.Threading.Thread(new ThreadStart(TryDecodeCommandProc), 0x2800);
                    m_DecodeThread.Priority = ThreadPriority.Highest;
                    m_DecodeThread.IsBackground = true;
                    m_DecodeThread.Name = "Sony Decode";
                    m_DecodeThread.Start();

                    m_SendThread = new System.Threading.Thread(new ThreadStart(SendProc), 0x2800);
                    m_SendThread.Priority = ThreadPriority.Highest;
                    m_SendThread.IsBackground = true;
                    m_SendThread.Name = "Sony Send";
                    m_SendThread.Start();

                    // The presence thread keeps normal priority, unlike the decode and send
                    // threads.
                    m_PresenceThread = new System.Threading.Thread(new ThreadStart(PresenceProc), 0x2800);
                    m_PresenceThread.IsBackground = true;
                    m_PresenceThread.Start();

                    if (m_SerialPort.IsOpen)
                    {
                        CLog.Log.AddLog(m_LogType, "RemoteP opened " + this.ToString());
                    }

                }
                return m_SerialPort.IsOpen;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return isOpen;
            }
        }

        /// <summary>
        /// Runs on the port's callback thread. Enqueue and Set share a lock with the decode
        /// thread's Reset, so the signal cannot be cleared while a chunk is still queued.
        /// </summary>
        private void DataReceived(byte[] data)
        {
            try
            {
                lock (((System.Collections.ICollection)m_InQueue).SyncRoot)
                {
                    m_InQueue.Enqueue(data);
                    _dataReceived.Set();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Loops every second over all remotes. State changes raise PerformOnRemotePLinkChanged
        /// only on a transition between connected and disconnected. A remote whose Presence call
        /// fails still waits the full timeout. Any exception ends the thread.
        /// </summary>
        private void PresenceProc()
        {
            try
            {
                while (_mustRun)
                {
                    foreach (IRemote remote in m_IRemoteList)
                    {
                        if (!remote.Presence())
                        {
                            CLog.Log.AddError(m_LogType, "SendProc: Presence failed");
                        }
                        // Waits up to 3000 ms for each remote, so with two silent remotes one
                        // round takes about 7 s, counting the 1 s pause.
                        if (!remote.WaitAnswer().WaitOne(WaitAnswerTimeout, false))
                        {
                            if (remote.IsConnected()) { remote.SetToConnect(false); remote.PerformOnRemotePLinkChanged(); }
                            continue;
                        }
                        else
                        {
                            if (!remote.IsConnected()) { remote.SetToConnect(true); remote.PerformOnRemotePLinkChanged(); }
                        } 
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Bytes build up across chunks in rcvData until a 0x0a arrives, so a frame can span
        /// several chunks. Counting the delimiter, frames of 4 or 5 bytes are dropped and all
        /// others are dispatched.
        /// </summary>
        private void TryDecodeCommandProc()
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "TryDecodeCommandProc started " + this.ToString());
                List<byte> rcvData = new List<byte>();
                while(_mustRun)
                {
                    _dataReceived.WaitOne();
                    if (!_mustRun)
                    {
                        break;
                    }
                    while (m_InQueue.Count > 0)
                    {
                        byte[] data = null;
                        lock (((System.Collections.ICollection)m_InQueue).SyncRoot)
                        {
                            data = m_InQueue.Dequeue();
                        }
                        for(int i = 0; i<data.Length; ++i)
                        {
                            rcvData.Add(data[i]);
                            if (data[i] == 0x0a)  // délimiteur de fin de trame
                            {
                                byte[] rcvData2 = rcvData.ToArray();
                                if (!(rcvData2.Length == 4 || rcvData2.Length == 5))
                                {
                                    try
                                    {
                                        // A 6-byte frame is taken as a presence reply and releases
                                        // PresenceProc's wait before the data is passed on.
                                        if (rcvData2.Length == 6) //Réponse au Presence
                                        {
                                            GetDevice(rcvData2, true).WaitAnswer().Set();
                                        }
                                        // If no remote matches, GetDevice returns null and this
                                        // call throws; the exception is caught and logged as a bad
                                        // command.
                                        GetDevice(rcvData2, true).ReceiveData(rcvData2);
                                    }
                                    catch (Exception)
                                    {
                                        CLog.Log.AddError(m_LogType, "Bad command received");
                                    }
                                }
                                // Starts the next frame empty; bytes after the last delimiter stay
                                // for the next chunk.
                                rcvData = new List<byte>();
                            }
                        }
                        
                    }
                    // Reset after the queue is drained, under the queue lock, and only if no chunk
                    // arrived after the last Count check.
                    lock (((System.Collections.ICollection)m_InQueue).SyncRoot)
                    {
                        if (m_InQueue.Count == 0)
                        {
                            _dataReceived.Reset();
                        }
                    }
                }
                CLog.Log.AddLog(m_LogType, "TryDecodeCommandProc graceful shutdown " + this.ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Polls every 10 ms and sends at most one frame per pass. WaitAnswer is reset before the
        /// write, so only a reply arriving after it counts. A failed write logs the bytes as
        /// characters and loops again without sleeping.
        /// </summary>
        private void SendProc()
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "SendProc started " + this.ToString());
                
                byte[] dataValue = null;
                while (_mustRun)
                {                                     
                    if (m_Commands.Count > 0)
                    {
                       lock (((System.Collections.ICollection)m_Commands).SyncRoot)
                       {
                           dataValue = m_Commands.Dequeue();
                       }
                       // The outgoing frame is matched to its remote by the same length rules that
                       // GetDevice applies to replies.
                       GetDevice(dataValue, false).WaitAnswer().Reset();
                       if (dataValue == null || dataValue.Length <= 0 || (m_SerialPort.WriteData(dataValue, (uint)dataValue.Length) == -1))
                       {                            
                            string cmd = string.Empty;
                            foreach (byte b in dataValue)
                            {
                                cmd += (char)b;
                            }                            
                            CLog.Log.AddError(m_LogType, "SendProc: write error " + cmd);
                            continue;
                       }                        
                       if (!_mustRun) 
                          break;
                    }
                    
                   Thread.Sleep(SendRate);
                }
                CLog.Log.AddLog(m_LogType, "SendProc graceful shutdown " + this.ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Picks the device character by frame length: 7, 9 or 10 bytes use index 2, and 5 or 6
        /// bytes use index 0. Any other length leaves a space, which matches no remote unless one
        /// uses that character. Returns the first remote whose Device() matches, or null.
        /// </summary>
        private IRemote GetDevice(byte[] _command, bool receivedCommand)
        {
            IRemote remote = null;
            try
            {
                char device = ' ';
                int l = _command.Length;
                switch (l)            // Test en fonction de la reponse
                {
                    case 9:
                    case 10:
                       device = (char)_command[2];
                       break;
                    case 7:
                       device = (char)_command[2];
                       break;        // Avec espace  P0 1 0 1 01
                                     // Sans espace  P0100100

                    case 5:
                    case 6:
                       device = (char)_command[0];
                       break;        // P100001
                }
                
                foreach (IRemote irc in m_IRemoteList)
                {
                    if (irc.Device() == device)
                    {
                        remote = irc;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return remote;
        }

        /// <summary>
        /// Forwards to the manager, converting the device character to its digit value, so '2'
        /// becomes 2. A non-digit throws, and the exception is logged.
        /// </summary>
        public void Save(int _ChannelNum, char _Device, RemoteP.RemotePKey remotePInAction, RemotePChannel.RemotePAction remotePAction)
        {
            try
            {
                CRemoteManager.Instance().Save(this.m_Port, int.Parse(""+_Device), _ChannelNum, remotePInAction.ToString(), remotePAction.ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Only elements named RemoteP are accepted. Each becomes a remote of type 'P', using the
        /// first character of Num as its device id and NbChannels as its channel count. Other names
        /// are logged and ignored.
        /// </summary>
        public void AddRemote(XmlNode _config)
        {
            try
            {
                switch (_config.Name)
                {
                    case "RemoteP":
                        IRemote MyNewRc = new RemoteP(this, 'P', _config.Attributes["Num"].Value[0], int.Parse(_config.Attributes["NbChannels"].Value), _config);
                        m_IRemoteList.Add(MyNewRc);
                        break;

                    default:
                        CLog.Log.AddError(m_LogType, "RemoteP::Init: Unknown remote type " + _config.Name);
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
