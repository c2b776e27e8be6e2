using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using RemoteController;
using SonyProtocol;
using TorbetorSerial;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// Device protocols (issue 16): the Sony 9-pin VTR and the Remote B panel, each talking over a
    /// pseudo-terminal that the serial stand-in opens as its COM port; the scheduler's job period.
    /// </summary>
    public class LegacyProtocolsTests
    {
        // 119: a transport command goes out framed with its checksum (byte sum), and a sense answer
        // from the deck is decoded into the timecode it carries.
        [Fact]
        public void Sony_SendsPlayWithChecksum_AndDecodesTheInPointAnswer()
        {
            using (Pty pty = new Pty("COM7"))
            {
                Sony vtr = new Sony();
                Assert.Equal(string.Empty, vtr.Init(new TorbetorSerialSettings { SerialType = SerialType.COM, PortNb = 6 }, "vtr", 1, 0));
                Assert.True(vtr.Open());
                try
                {
                    vtr.SendCommand(Command2.Play);
                    Assert.True(pty.WaitFor(new byte[] { 0x20, 0x01, 0x21 }, 5000));

                    // In data sense answer 10:56:34:12, checksum 0x30
                    pty.Write(new byte[] { 0x74, 0x10, 0x12, 0x34, 0x56, 0x10, 0x30 });
                    Assert.True(SpinWait.SpinUntil(() => vtr.InDataSense != null && vtr.InDataSense.Hour == 10, 5000));
                    Assert.Equal(56, vtr.InDataSense.Minute);
                    Assert.Equal(34, vtr.InDataSense.Second);
                    Assert.Equal(12u, vtr.InDataSense.Frame);
                }
                finally
                {
                    vtr.Close();
                }
            }
        }

        // 126: a key press frame of the panel (sync 0xA5, length, batch of one key record) is
        // decoded into the key pressed with its shift state, and a LED command goes out framed.
        [Fact]
        public void RemoteB_DecodesAKeyPress_AndFramesTheLedCommand()
        {
            using (Pty pty = new Pty("COM1"))
            {
                List<ReceivedCommandData> received = new List<ReceivedCommandData>();
                RemoteB remote = new RemoteB("COM1", 38400, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
                remote.DataReceived += delegate (ReceivedCommandData _Command) { lock (received) received.Add(_Command); };
                try
                {
                    pty.Write(new byte[] { 0xA5, 0x04, 0xA0, 0x01, 0x81, (byte)RemoteKey.Play });
                    Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Exists(c => c is RemoteKeyPressed); }, 5000));
                    RemoteKeyPressed key;
                    lock (received)
                        key = (RemoteKeyPressed)received.Find(c => c is RemoteKeyPressed);
                    Assert.Equal(RemoteKey.Play, key.Key);
                    Assert.True(key.Shift);

                    remote.SendCommand(new SetLed(RemoteKey.Play, LedColor.Green, LedBlink.Fast));
                    Assert.True(pty.WaitFor(new byte[] { 0xA5 }, 5000));
                }
                finally
                {
                    remote.Dispose();
                }
            }
        }

        // 084: a job's pause between two runs follows its period unit; an unknown unit waits for
        // the database schedule (0 until then).
        [Fact]
        public void SchedulerJob_SleepsItsPeriodBetweenRuns()
        {
            Assert.Equal(300000, new PeriodProbe("minute", 5).SleepTime);
            Assert.Equal(2000, new PeriodProbe("second", 2).SleepTime);
            Assert.Equal(0, new PeriodProbe("day", 1).SleepTime);
        }

        private class PeriodProbe : IpSchedulerRemote.MoveFileTo
        {
            public PeriodProbe(string _Unit, int _Value) : base(null, 1, true, _Unit, _Value, 0, null) { }
            public int SleepTime { get { return m_SleepTime; } }
        }

        /// <summary>
        /// A pseudo-terminal in raw mode; its slave is the device of COMn for the serial stand-in.
        /// </summary>
        private sealed class Pty : IDisposable
        {
            [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int _Flags);
            [DllImport("libc")] private static extern int grantpt(int _Fd);
            [DllImport("libc")] private static extern int unlockpt(int _Fd);
            [DllImport("libc")] private static extern IntPtr ptsname(int _Fd);
            [DllImport("libc")] private static extern int open(string _Path, int _Flags);
            [DllImport("libc")] private static extern int close(int _Fd);
            [DllImport("libc")] private static extern int tcgetattr(int _Fd, byte[] _Termios);
            [DllImport("libc")] private static extern void cfmakeraw(byte[] _Termios);
            [DllImport("libc")] private static extern int tcsetattr(int _Fd, int _When, byte[] _Termios);

            private readonly int m_Slave;
            private readonly FileStream m_Master;
            private readonly List<byte> m_Read = new List<byte>();
            private readonly string m_Port;

            public Pty(string _Port)
            {
                int master = posix_openpt(0x102); // O_RDWR | O_NOCTTY
                grantpt(master);
                unlockpt(master);
                string slavePath = Marshal.PtrToStringAnsi(ptsname(master));
                m_Slave = open(slavePath, 0x102);
                byte[] termios = new byte[256];
                tcgetattr(m_Slave, termios);
                cfmakeraw(termios);
                tcsetattr(m_Slave, 0, termios);
                m_Master = new FileStream(new SafeFileHandle((IntPtr)master, true), FileAccess.ReadWrite, 1);
                m_Port = _Port;
                Environment.SetEnvironmentVariable("TORBETOR_SERIAL_" + _Port, slavePath);
                Thread reader = new Thread(() =>
                {
                    byte[] buffer = new byte[256];
                    try
                    {
                        int n;
                        while ((n = m_Master.Read(buffer, 0, buffer.Length)) > 0)
                            lock (m_Read)
                                for (int i = 0; i < n; i++) m_Read.Add(buffer[i]);
                    }
                    catch (Exception) { }
                });
                reader.IsBackground = true;
                reader.Start();
            }

            public void Write(byte[] _Data)
            {
                m_Master.Write(_Data, 0, _Data.Length);
                m_Master.Flush();
            }

            /// <summary>True when _Bytes arrive, in a row, within _Timeout ms.</summary>
            public bool WaitFor(byte[] _Bytes, int _Timeout)
            {
                return SpinWait.SpinUntil(() =>
                {
                    lock (m_Read)
                        for (int i = 0; i + _Bytes.Length <= m_Read.Count; i++)
                            if (SameAt(i, _Bytes))
                                return true;
                    return false;
                }, _Timeout);
            }

            private bool SameAt(int _Index, byte[] _Bytes)
            {
                for (int j = 0; j < _Bytes.Length; j++)
                    if (m_Read[_Index + j] != _Bytes[j]) return false;
                return true;
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("TORBETOR_SERIAL_" + m_Port, null);
                close(m_Slave);
                m_Master.Dispose();
            }
        }
    }
}
