/*
 * Connects to a device over a serial port. Outgoing data gets a leading sync byte, and incoming
 * bytes are parsed into frames. Bytes from the port's OnData callback are queued for a parser
 * thread, which finds a sync byte, reads the next byte as a payload length, collects that many
 * bytes and hands the frame to EnqueueReceivedData. Open creates the port and parser thread on
 * first use, opens the port with the settings built by the constructor, and sends the Init
 * message. Read only resends Init every 5 seconds, and Close unhooks the callback, closes the port
 * and stops the parser thread.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;

using Log.CLog;
using static RenlaNix.CUtilities;
using TorbetorSerial;

namespace DeviceConnection
{
    public class SerialDeviceConnection : DeviceConnectionBase
    {
        private const byte RECEIVED_SYNC_BYTE = 0xA5;

        /// <summary>
        /// Both sync constants have the same value, so the Receiving state's check against
        /// SEND_SYNC_BYTE also matches a received sync byte.
        /// </summary>
        private const byte SEND_SYNC_BYTE = 0xA5;

        private TorbetorSerialPort m_SerialPort = null;

        private TorbetorSerialSettings m_SerialSettings;

        enum StateMachine
        {
            WaitForSyncByte = 0,

            StartReceiving,
                
            Receiving,
        }

        /// <summary>
        /// The parser state lives in a field, so a frame split across several OnData chunks is
        /// picked up where the previous chunk stopped.
        /// </summary>
        private StateMachine m_State = StateMachine.WaitForSyncByte;

        private Thread m_StateMachineThread = null;

        /// <summary>
        /// Raw chunks from the port callback, each queued whole; DoStateMachine drains them.
        /// </summary>
        private Queue<byte[]> m_ReceivedBytes = new Queue<byte[]>();

        private ManualResetEvent m_ReceivedBytesMRE = new ManualResetEvent(false);

        public SerialDeviceConnection(string _Port, UInt32 _BaudRate, UInt32 _DataBits, Parity _Parity, StopBits _StopBits)
        {
            try
            {
                m_SerialSettings = new TorbetorSerialSettings();
                m_SerialSettings.BaudRate = _BaudRate;
                m_SerialSettings.DataBits = _DataBits;
                m_SerialSettings.Parity = _Parity;
                m_SerialSettings.StopBits = _StopBits;

                UInt32 aPortNumber;
                // The characters after the three-letter prefix are read, so "COM3" gives 3 and
                // "COM12" gives 12. A failed parse is logged and setup stops with no port set.
                if (!UInt32.TryParse(_Port.Substring(3), out aPortNumber))
                {
                    CLog.Log.AddError(m_LogType, "RemoteP::Init: Invalid port number " + _Port);
                    m_SerialSettings = null;
                    return;
                }
                // Numbers are stored zero-based: "COM3" parses to 3 and is stored as PortNb 2.
                aPortNumber -= 1;

                // Verify the port type and number because they are important for the serial DLL
                if (_Port.IndexOf("COM") != -1)
                {
                    m_SerialSettings.SerialType = SerialType.Com; // Com port type
                }
                else if (_Port.IndexOf("USB") != -1)
                {
                    m_SerialSettings.SerialType = SerialType.Usb; // Usb port type
                }
                else
                {
                    // An unknown prefix is only logged. Setup continues and SerialType keeps its
                    // default value.
                    CLog.Log.AddError(m_LogType, "RemoteP::Init: Invalid port type " + _Port);
                }
                // This is set to false whether the port name was "COM" or "USB".
                IsUSBConnection = false;
                m_SerialSettings.PortNb = (int)aPortNumber;           // Port number
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Only the sync byte is prepended, with no length byte. For example, {0x01, 0x01} is
        /// written as {0xA5, 0x01, 0x01}.
        /// </summary>
        protected override void DoSendData(byte[] _Data)
        {
            try
            {
                byte[] aData = new byte[_Data.Length + 1];
                aData[0] = SEND_SYNC_BYTE;
                Array.Copy(_Data, 0, aData, 1, _Data.Length);

                // Write data
                m_SerialPort.WriteData(aData, (uint)aData.Length);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void Init()
        {
            try
            {
                // Init sends the fixed two-byte message 0x01 0x01, framed by DoSendData.
                byte[] r = new byte[2];
                r[0] = 0x01;
                r[1] = 0x01;
                DoSendData(r);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override void Open()
        {
            try
            {
                // The port and parser thread are built only when no port exists: on the first
                // Open, or again after Close has cleared m_SerialPort.
                if (m_SerialPort == null)
                {
                    #region Start Thread which is in charge of DoStateMachine :)
                    m_StateMachineThread = new Thread(DoStateMachine, 10240);
                    m_StateMachineThread.Name = "SerialDeviceConnection - DoStateMachine";
                    m_StateMachineThread.Start();
                    #endregion

                    m_SerialPort = new TorbetorSerialPort();
                    m_SerialPort.OnData += new TorbetorSerialPort.OnDataDelegate(m_SerialPort_DataReceived);
                }

                if (!m_SerialPort.IsOpen)
                {
                    // If OpenPort returns false, the state is left as it was and the base read
                    // thread calls Open again after 5 seconds.
                    if (m_SerialPort.OpenPort(m_SerialSettings))
                    {
                        if (m_SerialPort.IsOpen)
                        {
                            SetConnectionState(DeviceConnectionState.Openned);
                            Init();
                        }
                        else
                        {
                            SetConnectionState(DeviceConnectionState.Closed);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_SerialPort_DataReceived(Byte[] data)
        {
            try
            {
                lock (m_ReceivedBytes)
                {
                    // Enqueue and Set both happen under the lock, so the parser thread finds the
                    // chunk as soon as it is signalled.
                    m_ReceivedBytes.Enqueue(data);
                    m_ReceivedBytesMRE.Set();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override void Read()
        {
            try
            {
                // No bytes are read here, since they arrive through the OnData callback. This call
                // resends Init, and the 5-second sleep paces the base read loop.
                Init();
                System.Threading.Thread.Sleep(5000);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override void Close()
        {
            try
            {
                if (m_SerialPort != null)
                {
                    // Removing with a new delegate instance works because delegates that share a
                    // target and method compare equal.
                    m_SerialPort.OnData -= new TorbetorSerialPort.OnDataDelegate(m_SerialPort_DataReceived);
                    m_SerialPort.ClosePort();
                    m_SerialPort = null;

                    SetConnectionState(DeviceConnectionState.Closed);
                }

                if (m_StateMachineThread != null)
                {
                    #region Stop Thread which is in charge of DoStateMachine
                    CUtil.StopThread(m_StateMachineThread);
                    m_StateMachineThread = null;
                    #endregion
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Example: the chunk A5 03 10 20 30 is handled as follows. WaitForSyncByte consumes A5,
        /// StartReceiving takes 03 as the length, and Receiving adds 10, 20 and 30. When the count
        /// reaches 3, the frame {10, 20, 30} is queued and the state returns to WaitForSyncByte.
        /// </summary>
        private void DoStateMachine()
        {
            byte[] aReceivedBytes;
            // aList and aPayloadSize are locals but persist across loop passes. Together with
            // m_State, they carry a partial frame over to the next chunk.
            List<byte> aList = new List<byte>();
            int aPayloadSize = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        if (m_ReceivedBytes.Count == 0)
                        {
                            m_ReceivedBytesMRE.WaitOne();
                            m_ReceivedBytesMRE.Reset();
                        }

                        aReceivedBytes = null;
                        lock (m_ReceivedBytes)
                        {
                            if (m_ReceivedBytes.Count > 0)
                            {
                                aReceivedBytes = m_ReceivedBytes.Dequeue();
                            }
                        }

                        if (aReceivedBytes != null)
                        {
                            int i = 0;
                            while (i < aReceivedBytes.Length)
                            {
                                switch (m_State)
                                {
                                    case StateMachine.WaitForSyncByte:
                                        {
                                            // Bytes before the sync byte are skipped. If the chunk
                                            // ends without one, the state stays WaitForSyncByte
                                            // for the next chunk.
                                            while (i < aReceivedBytes.Length)
                                            {
                                                if (aReceivedBytes[i] == RECEIVED_SYNC_BYTE)
                                                {
                                                    m_State = StateMachine.StartReceiving;
                                                    ++i;
                                                    break;
                                                }
                                                ++i;
                                            }
                                            aList.Clear();
                                        }
                                        break;

                                    case StateMachine.StartReceiving:
                                        {
                                            if (i < aReceivedBytes.Length)
                                            {
                                                // The length is a single byte, so it ranges from 0
                                                // to 255. With 0, the count check after each Add
                                                // never matches, and collection goes on until the
                                                // next 0xA5.
                                                aPayloadSize = (int)aReceivedBytes[i];
                                                ++i;

                                                aList.Clear();
                                                m_State = StateMachine.Receiving;
                                            }
                                        }
                                        break;

                                    case StateMachine.Receiving:
                                        {
                                            while (i < aReceivedBytes.Length)
                                            {
                                                // A 0xA5 inside a payload is taken as a new frame
                                                // start. The bytes gathered so far are dropped when
                                                // StartReceiving clears the list, and the following
                                                // byte is read as a length.
                                                if (aReceivedBytes[i] == SEND_SYNC_BYTE)
                                                {
                                                    m_State = StateMachine.StartReceiving;
                                                    ++i;
                                                    break;
                                                }
                                                
                                                aList.Add(aReceivedBytes[i]);
                                                ++i;

                                                if (aList.Count == aPayloadSize)
                                                {
                                                    EnqueueReceivedData(aList.ToArray());
                                                    // Break leaves only the inner loop. Any remaining
                                                    // bytes in the chunk go back through the switch, now
                                                    // looking for a sync byte.
                                                    m_State = StateMachine.WaitForSyncByte;
                                                    break;
                                                }
                                            }
                                        }
                                        break;

                                    default:
                                        {
                                            m_State = StateMachine.WaitForSyncByte;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException)    // do not log this, exit from the thread trough Exception.
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                        Thread.Sleep(100);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) // do not log this, exit from the thread trough Exception.
            {
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
    }
}
