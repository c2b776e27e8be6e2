namespace TORBETOR.IPDirector.Logic.LogicData
{
    using TORBETOR.IPDirector.Logic.LogicRemote;

    /// <summary>
    /// Command bytes of remote-panel frames.
    /// </summary>
    internal static class LogicCommandData
    {
        /// <summary>
        /// Frames that carry no key command (wheel moves, version).
        /// </summary>
        public const byte UnSync = 0x00;
    }

    /// <summary>
    /// One field bag for every command sent to a remote panel; each command sets the fields it
    /// needs and the others keep their defaults.
    /// </summary>
    internal abstract class SendCommandData : ILogicSendCommandData
    {
        internal LogicLedColor m_LedColor;
        internal LogicLedBlink m_LedBlink;
        internal LogicRemoteKey m_RemoteKey = LogicRemoteKey.Key_None;
        internal LogicWheelBrake m_WheelBrake;
        internal byte m_25msMultiplicator;
        internal LogicWheelMode m_WheelMode;
        internal byte m_WheelPostion;

        public LogicRemoteKey RemoteKey { get { return m_RemoteKey; } }
        public LogicLedColor LedColor { get { return m_LedColor; } }
        public LogicLedBlink LedBlink { get { return m_LedBlink; } }
        public LogicWheelBrake WheelBrake { get { return m_WheelBrake; } }
        public byte _25msMultiplicator { get { return m_25msMultiplicator; } }
        public LogicWheelMode WheelMode { get { return m_WheelMode; } }
        public byte WheelPostion { get { return m_WheelPostion; } }
    }

    /// <summary>
    /// Base of every frame received from a remote panel; each frame fills the fields it carries.
    /// </summary>
    internal abstract class ReceivedCommandData : ILogicReceivedCommandData
    {
        internal byte m_Command;
        internal bool m_Shift;
        internal byte m_WheelPos;
        internal byte m_WheelTurn;
        internal byte[] m_Version;

        protected ReceivedCommandData(byte _Command, bool _Shift, byte _WheelPos, byte _WheelTurn, byte[] _Version)
        {
            m_Command = _Command;
            m_Shift = _Shift;
            m_WheelPos = _WheelPos;
            m_WheelTurn = _WheelTurn;
            m_Version = _Version;
        }

        public byte Command { get { return m_Command; } }
        public bool Shift { get { return m_Shift; } }
        public byte WheelPos { get { return m_WheelPos; } }
        public byte WheelTurn { get { return m_WheelTurn; } }
        public byte[] Version { get { return m_Version; } }
    }
}
