/*
 * Header details of one received message: sender machine ID, application socket type, timestamp
 * and its flag, and ticket. All values are set once in the constructor and exposed read-only, so
 * EventPacking builds a new instance when it must change the sender.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class MsgInfo:ILogicMsgInfo 
    {
        UInt32              m_MachineID;

        LogicSocketStaticType m_ApplicationID;
        ILogicTimeStamp     m_TimeStamp;
        /// <summary>
        /// Stored apart from m_TimeStamp; receivers in this document always pass a timestamp
        /// object, so a caller should check this flag rather than test TimeStamp for null.
        /// </summary>
        Boolean             m_HasTimeStamp;
        UInt32              m_Ticket;
        #region property


        public UInt32 MachineID
        {
            get
            {
                return m_MachineID;
            }
        }
        public LogicSocketStaticType ApplicationID
        {
            get
            {
                return m_ApplicationID;
            }
        }
        public ILogicTimeStamp TimeStamp
        {
            get
            {
                return m_TimeStamp;
            }
        }
        public Boolean HasTimeStamp
        {
            get
            {
                return m_HasTimeStamp;
            }
        }
        public UInt32 Ticket
        {
            get
            {
                return m_Ticket;
            }
        }
        #endregion

        /// <summary>
        /// The timestamp reference is stored as given, not copied.
        /// </summary>
        public MsgInfo(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Boolean _HasTimeStamp, ILogicTimeStamp _TimeStamp, UInt32 _Ticket)
        {
            m_MachineID = _MachineID;
            m_ApplicationID = _ApplicationID;
            m_TimeStamp = _TimeStamp;
            m_HasTimeStamp = _HasTimeStamp;
            m_Ticket = _Ticket;
        }
    }
}
