/*
 * Holds one channel's status flags: timeline lock, roll grouping, lock type, Pgm, Pvr and
 * mix-on-one-channel. Each setter writes its backing field only when the new value differs. No
 * event or other side effect follows a change, so that guard does not change observable behaviour.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicChannelManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// There is no constructor, so every flag starts false and Lock starts at the zero value of
    /// LogicLockType.
    /// </summary>
    internal class ChannelStatus : ILogicChannelStatus
    {
        private bool m_IsTimeLineLocked;
        public bool IsTimeLineLocked
        {
            get
            {
                return m_IsTimeLineLocked;
            }
            set
            {
                if (value != m_IsTimeLineLocked)
                {
                    m_IsTimeLineLocked = value;
                }
            }
        }

        private bool m_IsRollGrouped;
        public bool IsRollGrouped
        {
            get
            {
                return m_IsRollGrouped;
            }
            set
            {
                if (value != m_IsRollGrouped)
                {
                    m_IsRollGrouped = value;
                }
            }
        }

        /// <summary>
        /// The lock is stored as the channel manager's lock-type enum and is compared with != like
        /// the boolean flags.
        /// </summary>
        private LogicChannelManager.LogicLockType m_Lock;
        public LogicChannelManager.LogicLockType Lock
        {
            get
            {
                return m_Lock;
            }
            set
            {
                if (value != m_Lock)
                {
                    m_Lock = value;
                }
            }
        }

        private bool m_IsPgm;
        public bool IsPgm
        {
            get
            {
                return m_IsPgm;
            }
            set
            {
                if (value != m_IsPgm)
                {
                    m_IsPgm = value;
                }
            }
        }

        private bool m_IsPvr;
        public bool IsPvr
        {
            get
            {
                return m_IsPvr;
            }
            set
            {
                if (value != m_IsPvr)
                {
                    m_IsPvr = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other flags, this is an auto-property with no backing field and no change
        /// check.
        /// </summary>
        public bool IsMixOnOneChannel { set; get; }
    }
}
