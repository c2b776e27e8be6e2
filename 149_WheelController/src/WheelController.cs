using System;
using RemoteController;

namespace WheelController
{
    /// <summary>
    /// Turns the wheel frames of the Remote B (jog, shuttle and variable-speed positions) into
    /// play and step commands (DoCommandData) for the panel, and gives the wheel position that
    /// matches a player speed when the panel switches the wheel mode.
    /// Jog: the signed position change since the last frame, in NbStepByTurn units, is a field
    /// step. Shuttle: the offset of the position from the centre (128) is the speed in
    /// sixteenths. Variable speed: the position 0..255 is the speed 0..1 (negative with shift).
    /// </summary>
    public class WheelController : IDisposable
    {
        public delegate void doCommandHandler(DoCommandData _DoCommandData);
        public event doCommandHandler DoCommand;

        private const byte ShuttleCentre = 128;
        private const ushort ShuttleSpeedD = 16;
        private const ushort VarSpeedD = 255;

        private WheelMode m_CurrentWheelMode = WheelMode.Jog;
        private byte m_LastJogPos;
        private bool m_JogStarted = false;
        private int m_JogRemainder = 0;
        private speedData m_CurrentSpeed = new speedData(0, 1);

        /// <summary>Wheel positions for one field step in jog mode (at least 1).</summary>
        public int NbStepByTurn { get; set; } = 1;

        public WheelMode CurrentWheelMode { get { return m_CurrentWheelMode; } }

        /// <summary>The speed last reported by the player (ReceivedCommandDataWheel) or by the wheel.</summary>
        public speedData CurrentSpeed { get { return m_CurrentSpeed; } }

        public void SendCommand(ReceivedCommandData _Command)
        {
            if (_Command is ReceivedCommandDataWheel)
            {
                ReceivedCommandDataWheel wheel = (ReceivedCommandDataWheel)_Command;
                m_CurrentSpeed = new speedData(wheel.SpeedN, wheel.SpeedD);
            }
            else if (_Command is WheelJog)
            {
                WheelJog jog = (WheelJog)_Command;
                m_CurrentWheelMode = WheelMode.Jog;
                if (!m_JogStarted)
                {
                    m_JogStarted = true;
                    m_LastJogPos = jog.Pos;
                    return;
                }
                int delta = (sbyte)(byte)(jog.Pos - m_LastJogPos);
                m_LastJogPos = jog.Pos;
                m_JogRemainder += delta;
                int unit = Math.Max(1, NbStepByTurn);
                int step = m_JogRemainder / unit;
                m_JogRemainder -= step * unit;
                if (step != 0)
                {
                    Raise(new DoPlay(0, 1, step));
                }
            }
            else if (_Command is WheelShuttle)
            {
                WheelShuttle shuttle = (WheelShuttle)_Command;
                m_CurrentWheelMode = WheelMode.Shuttle;
                m_JogStarted = false;
                m_CurrentSpeed = new speedData((short)(shuttle.Pos - ShuttleCentre), ShuttleSpeedD);
                Raise(new DoPlay(m_CurrentSpeed.SpeedN, m_CurrentSpeed.SpeedD));
            }
            else if (_Command is WheelVar)
            {
                WheelVar var = (WheelVar)_Command;
                m_CurrentWheelMode = var.Shift ? WheelMode.ShiftVar : WheelMode.Var;
                m_JogStarted = false;
                m_CurrentSpeed = new speedData((short)(var.Shift ? -var.Pos : var.Pos), VarSpeedD);
                Raise(new DoPlay(m_CurrentSpeed.SpeedN, m_CurrentSpeed.SpeedD));
            }
        }

        /// <summary>Shuttle position that plays at SpeedN/SpeedD (clamped to the wheel's range).</summary>
        public byte getShuttlePosition(short _SpeedN, ushort _SpeedD)
        {
            if (_SpeedD == 0)
            {
                return ShuttleCentre;
            }
            int pos = ShuttleCentre + (int)Math.Round((double)_SpeedN * ShuttleSpeedD / _SpeedD);
            return (byte)Math.Max(0, Math.Min(255, pos));
        }

        /// <summary>Variable-speed position that plays at the absolute speed SpeedN/SpeedD (0..1).</summary>
        public byte getVarPosition(short _SpeedN, ushort _SpeedD)
        {
            if (_SpeedD == 0)
            {
                return 0;
            }
            int pos = (int)Math.Round(Math.Abs((double)_SpeedN) * VarSpeedD / _SpeedD);
            return (byte)Math.Max(0, Math.Min(255, pos));
        }

        private void Raise(DoCommandData _Data)
        {
            doCommandHandler handler = DoCommand;
            if (handler != null)
            {
                handler(_Data);
            }
        }

        public void Dispose()
        {
            DoCommand = null;
        }
    }
}
