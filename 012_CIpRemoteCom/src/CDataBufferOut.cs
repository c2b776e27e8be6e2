/*
 * Describes one outgoing message: destination machine and application ids, payload bytes,
 * broadcast and ping flags, a debug level and a protocol command type. Each constructor sets a
 * different subset of these fields. Any field a constructor skips keeps its default: DebugLevel 1,
 * IsPing false, and the command type at its enum value zero. Only the single-argument constructor
 * makes a broadcast, addressed to machine 0xFF and application 0xFF. CompareCDataBufferOut orders
 * these objects by MachineID then ApplicationID, which is how CDataBufferOutArray groups them per
 * destination.
 */
using System;

using IpdDataObject;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CDataBufferOut.
    /// </summary>
    [Serializable()]
    public class CDataBufferOut
    {
        /// <summary>
        /// Starts at 1. Only the two constructors taking _Level change it.
        /// </summary>
        byte m_DebugLevel = 1;

        private uint m_MachineID;
        private byte m_ApplicationID;
        private byte[] m_AByteData;

        private bool m_IsBroadcast;
        private bool m_IsPing;

        /// <summary>
        /// Stays at the enum's zero value unless a constructor assigns it.
        /// </summary>
        private RoutingProtocol.ProtocolCmdType m_ProtocolCmdType;



        public uint MachineID
        {
            get { return m_MachineID; }
        }
        public byte ApplicationID
        {
            get { return m_ApplicationID; }
        }
        public bool IsBroadcast
        {
            get { return m_IsBroadcast; }
        }
        public byte[] aByteData
        {
            get { return m_AByteData; }
        }
        public byte DebugLevel
        {
            get { return m_DebugLevel; }
        }
        public bool IsPing
        {
            get { return m_IsPing; }
        }
        public RoutingProtocol.ProtocolCmdType ProtocolCommandType
        {
            get { return m_ProtocolCmdType; }
        }



        /// <summary>
        /// The TimeStamp itself is not stored. A non-null value only selects
        /// WithTimeStampAfterTicketAndCmd, and null leaves the default command type.
        /// </summary>
        public CDataBufferOut(uint MachineID, byte ApplicationID, byte[] aByteData, TimeStamp _TimeStamp)
        {
            m_IsBroadcast = false;
            m_MachineID = MachineID;	
            m_ApplicationID = ApplicationID;
            m_AByteData = aByteData;

            if (_TimeStamp != null)
            {
                m_ProtocolCmdType = RoutingProtocol.ProtocolCmdType.WithTimeStampAfterTicketAndCmd;
            }
        }
        /// <summary>
        /// Sets the ping flag and leaves the command type at its default.
        /// </summary>
        public CDataBufferOut(uint MachineID, byte ApplicationID, byte[] aByteData, bool _IsPing)
        {
            m_IsBroadcast = false;
            m_MachineID = MachineID;
            m_ApplicationID = ApplicationID;
            m_AByteData = aByteData;

            m_IsPing = _IsPing;
        }
        public CDataBufferOut(uint MachineID, byte ApplicationID, byte[] aByteData, bool _IsPing, RoutingProtocol.ProtocolCmdType _ProtocolCmdType)
        {
            m_IsBroadcast = false;
            m_MachineID = MachineID;
            m_ApplicationID = ApplicationID;
            m_AByteData = aByteData;

            m_IsPing = _IsPing;
            m_ProtocolCmdType = _ProtocolCmdType;
        }
        /// <summary>
        /// Leaves ping false, debug level 1 and the command type at its default.
        /// </summary>
        public CDataBufferOut(uint MachineID, byte ApplicationID, byte[] aByteData)
        {
            m_IsBroadcast = false;
            m_MachineID = MachineID;
            m_ApplicationID = ApplicationID;
            m_AByteData = aByteData;
        }
        public CDataBufferOut(uint MachineID, byte ApplicationID, byte[] aByteData, RoutingProtocol.ProtocolCmdType _ProtocolCmdType)
        {
            m_IsBroadcast = false;
            m_MachineID = MachineID;
            m_ApplicationID = ApplicationID;
            m_AByteData = aByteData;

            m_ProtocolCmdType = _ProtocolCmdType;
        }
        /// <summary>
        /// The only constructor besides the next one that overrides the default debug level of 1.
        /// </summary>
        public CDataBufferOut(byte _Level, uint MachineID, byte ApplicationID, byte[] aByteData)
        {
            m_DebugLevel = _Level;
            m_IsBroadcast = false;
            m_MachineID = MachineID;
            m_ApplicationID = ApplicationID;
            m_AByteData = aByteData;
        }
        public CDataBufferOut(byte _Level, uint MachineID, byte ApplicationID, byte[] aByteData, TimeStamp _TimeStamp)
        {
            m_DebugLevel = _Level;
            m_IsBroadcast = false;
            m_MachineID = MachineID;
            m_ApplicationID = ApplicationID;
            m_AByteData = aByteData;

            if (_TimeStamp != null)
            {
                m_ProtocolCmdType = RoutingProtocol.ProtocolCmdType.WithTimeStampAfterTicketAndCmd;
            }
        }
        /// <summary>
        /// The 0xFF ids mean a broadcast compares equal to every other broadcast under
        /// CompareCDataBufferOut.
        /// </summary>
        public CDataBufferOut(byte[] aByteData)
        {
            m_IsBroadcast = true;
            m_MachineID = 0xFF;
            m_ApplicationID = 0xFF;
            m_AByteData = aByteData;
        }
    }
}
