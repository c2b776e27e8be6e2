// STAND-IN for a VTR (a PAL Digital Betacam deck) on its 9-pin (RS-422) remote port, which this machine lacks, for
// 119 SonyProtocol. It opens a pseudo-terminal and prints the path of its slave on the first line of its output: point
// the serial stand-in at it (TORBETOR_SERIAL_COMn, stubs/TorbetorSerial). It answers the frames that 119 sends as a deck
// does (command bytes, data, byte-sum checksum): its device type, the status and current time sense (the tape position
// moving at the speed of the transport command last given), the preroll time; it takes play, stop, fast forward,
// rewind, jog/var/shuttle, cue-up, preroll and the in/out presets with an ACK, and NAKs what it does not know. No tape.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace SonyVtr
{
    internal static class Program
    {
        [DllImport("libc")] private static extern int grantpt(int _Fd);
        [DllImport("libc")] private static extern int unlockpt(int _Fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int _Fd);
        [DllImport("libc")] private static extern int open(string _Path, int _Flags);
        [DllImport("libc")] private static extern int tcgetattr(int _Fd, byte[] _Termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] _Termios);
        [DllImport("libc")] private static extern int tcsetattr(int _Fd, int _When, byte[] _Termios);

        private const double FramesPerSecond = 25;

        private static readonly object s_Lock = new object();
        private static double s_Frames = 10 * 3600 * FramesPerSecond;   // the tape starts at 10:00:00:00
        private static double s_Speed;
        private static DateTime s_Since = DateTime.UtcNow;
        private static byte s_Transport = 0x20;                          // status byte 1: STOP
        private static byte[] s_PreRoll = { 0x00, 0x05, 0x00, 0x00 };    // 00:00:05:00

        private static int Main(string[] args)
        {
            // Mono's FileStream takes only a file it opened itself, so the master is opened by path
            FileStream master = new FileStream("/dev/ptmx", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            int fd = (int)master.SafeFileHandle.DangerousGetHandle();
            grantpt(fd);
            unlockpt(fd);
            string slave = Marshal.PtrToStringAnsi(ptsname(fd));
            // the slave stays open here too, so that the master reads on while the program's port is closed
            int slaveFd = open(slave, 0x102);
            byte[] termios = new byte[256];
            tcgetattr(slaveFd, termios);
            cfmakeraw(termios);
            tcsetattr(slaveFd, 0, termios);
            Console.WriteLine(slave);
            Console.Out.Flush();

            byte[] frame = new byte[18];
            int length = 0, b;
            while ((b = master.ReadByte()) >= 0)
            {
                frame[length++] = (byte)b;
                int size = 3 + (frame[0] & 0x0F);
                if (length < size)
                    continue;
                length = 0;
                byte sum = 0;
                for (int i = 0; i < size - 1; i++) sum += frame[i];
                byte[] answer = sum == frame[size - 1] ? Answer(frame[0], frame[1], frame) : new byte[] { 0x11, 0x12, 0x04 };   // NAK: checksum error
                byte[] sent = new byte[answer.Length + 1];
                Buffer.BlockCopy(answer, 0, sent, 0, answer.Length);
                foreach (byte a in answer) sent[answer.Length] += a;
                master.Write(sent, 0, sent.Length);
                master.Flush();
            }
            return 0;
        }

        /// <summary>The answer to a frame, without its checksum.</summary>
        private static byte[] Answer(byte _Command1, byte _Command2, byte[] _Frame)
        {
            lock (s_Lock)
            {
                s_Frames = Position();
                s_Since = DateTime.UtcNow;
                switch ((_Command1 & 0xF0) << 8 | _Command2)
                {
                    case 0x0011: return new byte[] { 0x12, 0x11, 0x21, 0x01 };                   // device type: PAL DVW-A500P
                    case 0x2000: return Transport(0, 0x20);                                         // stop
                    case 0x2001: return Transport(1, 0x01);                                         // play
                    case 0x2010: return Transport(10, 0x04);                                        // fast forward
                    case 0x2020: return Transport(-10, 0x08);                                       // rewind
                    case 0x2002: return Transport(1, 0x02);                                         // record
                    case 0x200F: return Transport(0, 0x10);                                         // eject
                    case 0x2011: case 0x2012: case 0x2013: return Transport(Shuttle(_Frame[2]), 0x00);
                    case 0x2021: case 0x2022: case 0x2023: return Transport(-Shuttle(_Frame[2]), 0x00);
                    case 0x2031:                                                                    // cue up with data
                        s_Frames = Frames(_Frame, 2);
                        return Transport(0, 0x20);
                    case 0x2030:                                                                    // preroll
                        s_Frames -= Frames(s_PreRoll, 0);
                        return Transport(0, 0x20);
                    case 0x4031: s_PreRoll = new[] { _Frame[2], _Frame[3], _Frame[4], _Frame[5] }; return Ack();
                    case 0x4014: case 0x4015: case 0x4020: case 0x4021: return Ack();            // in/out presets and resets
                    case 0x600C: return Time(0x04, s_Frames);                                       // current time (LTC)
                    case 0x6031: return new byte[] { 0x74, 0x31, s_PreRoll[0], s_PreRoll[1], s_PreRoll[2], s_PreRoll[3] };
                    case 0x6020:                                                                    // status: byte 1 holds the transport
                        int count = _Frame[2] & 0x0F, start = _Frame[2] >> 4;
                        byte[] status = new byte[2 + count];
                        status[0] = (byte)(0x70 | count);
                        status[1] = 0x20;
                        if (start <= 1 && 1 < start + count) status[2 + 1 - start] = s_Transport;
                        return status;
                    default: return new byte[] { 0x11, 0x12, 0x01 };                                // NAK: undefined command
                }
            }
        }

        private static byte[] Transport(double _Speed, byte _Status)
        {
            s_Speed = _Speed;
            s_Transport = _Status;
            return Ack();
        }

        private static byte[] Ack()
        {
            return new byte[] { 0x10, 0x01 };
        }

        /// <summary>The speed of a jog/var/shuttle data byte: 1 (play) at 64, 0.1 at 32, about 50 at 118.</summary>
        private static double Shuttle(byte _Data)
        {
            return Math.Pow(10, _Data / 32.0 - 2);
        }

        private static double Position()
        {
            return Math.Max(0, s_Frames + s_Speed * (DateTime.UtcNow - s_Since).TotalSeconds * FramesPerSecond);
        }

        /// <summary>A time code answer: frames, seconds, minutes, hours in BCD.</summary>
        private static byte[] Time(byte _Command2, double _Frames)
        {
            long frames = (long)_Frames;
            long[] parts = { frames % 25, frames / 25 % 60, frames / 1500 % 60, frames / 90000 % 24 };
            byte[] answer = { 0x74, _Command2, 0, 0, 0, 0 };
            for (int i = 0; i < 4; i++) answer[2 + i] = (byte)(parts[i] / 10 << 4 | parts[i] % 10);
            return answer;
        }

        private static double Frames(byte[] _Bcd, int _Offset)
        {
            Func<byte, int> bcd = v => (v >> 4) * 10 + (v & 0x0F);
            return bcd(_Bcd[_Offset]) + bcd(_Bcd[_Offset + 1]) * 25 + bcd(_Bcd[_Offset + 2]) * 1500 + bcd((byte)(_Bcd[_Offset + 3] & 0x3F)) * 90000;
        }
    }
}
