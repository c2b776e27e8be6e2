// Stand-in for the serial library TorbetorSerial (absent on this machine): only the members that
// 032 DeviceConnection, 119 SonyProtocol, 127 RemoteManager and 128 RoutageConfig (which ports exist) call. A port is opened as a file:
// the device path of COMn or USBn is read from the environment variable TORBETOR_SERIAL_COMn or
// TORBETOR_SERIAL_USBn (for example a pseudo-terminal /dev/pts/N), else COMn on Windows and
// /dev/ttySn-1 or /dev/ttyUSBn-1 elsewhere. The bytes go over it unchanged; a reader thread hands
// each chunk read to OnData.
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace TorbetorSerial
{
    public enum SerialType
    {
        COM = 0,
        USB = 1,
        SERIAL = COM,
        SERIAL_USB = USB,
        Com = COM,
        Usb = USB,
        RS232 = COM,
    }

    public class TorbetorSerialSettings
    {
        public SerialType SerialType { get; set; }
        /// <summary>Zero-based: 0 is COM1.</summary>
        public int PortNb { get; set; }
        public uint BaudRate { get; set; } = 38400;
        public uint DataBits { get; set; } = 8;
        public Parity Parity { get; set; } = Parity.Odd;
        public StopBits StopBits { get; set; } = StopBits.One;

        public string DevicePath
        {
            get
            {
                string name = (SerialType == SerialType.USB ? "USB" : "COM") + (PortNb + 1);
                string path = Environment.GetEnvironmentVariable("TORBETOR_SERIAL_" + name);
                if (!string.IsNullOrEmpty(path))
                {
                    return path;
                }
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    return name;
                }
                return (SerialType == SerialType.USB ? "/dev/ttyUSB" : "/dev/ttyS") + PortNb;
            }
        }
    }

    public class TorbetorSerialPort
    {
        public delegate void OnDataDelegate(byte[] data);
        public event OnDataDelegate OnData;

        private Stream m_Stream;
        private Thread m_ReadThread;

        public bool IsOpen { get { return m_Stream != null; } }

        /// <summary>True when the device of COMn or USBn (n from 1) is present.</summary>
        public bool IsDeviceExist(SerialType _Type, byte _Number)
        {
            return File.Exists(new TorbetorSerialSettings { SerialType = _Type, PortNb = _Number - 1 }.DevicePath);
        }

        public bool OpenPort(TorbetorSerialSettings _Settings)
        {
            try
            {
                ClosePort();
                string path = _Settings.DevicePath;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SerialPort port = new SerialPort(path, (int)_Settings.BaudRate, _Settings.Parity, (int)_Settings.DataBits, _Settings.StopBits);
                    port.Open();
                    m_Stream = port.BaseStream;
                }
                else
                {
                    m_Stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                }
                Stream stream = m_Stream;
                m_ReadThread = new Thread(() => ReadLoop(stream));
                m_ReadThread.IsBackground = true;
                m_ReadThread.Start();
                return true;
            }
            catch (Exception)
            {
                m_Stream = null;
                return false;
            }
        }

        private void ReadLoop(Stream _Stream)
        {
            byte[] buffer = new byte[256];
            try
            {
                int read;
                while ((read = _Stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[read];
                    Array.Copy(buffer, data, read);
                    OnDataDelegate handler = OnData;
                    if (handler != null)
                    {
                        handler(data);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Number of bytes written, -1 on failure.</summary>
        public int WriteData(byte[] _Data, uint _Length)
        {
            try
            {
                m_Stream.Write(_Data, 0, (int)_Length);
                m_Stream.Flush();
                return (int)_Length;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public void ClosePort()
        {
            Stream stream = m_Stream;
            m_Stream = null;
            if (stream != null)
            {
                try { stream.Dispose(); } catch (Exception) { }
            }
        }
    }
}
