/*
 * Holds the description of a timeline creation request: ticket, timeline ID, TLLsmNum, operation
 * type, the timeline data, bin IDs, publish group IDs and an estimated duration. There is no
 * constructor and no validation. Until they are set, the reference-typed members are null, the
 * numeric ones are zero and TypeOp is the enum's zero value.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region LogicData Timeline To Create
    class DataTimelineToCreate : ILogicDataTimelineToCreate
    {

        private uint m_Ticket;
        private int m_TimelineID;
        private short m_TLLsmNum;
        private LogicTimelineToCreateTypeOperation m_TypeOp;
        /// <summary>
        /// Timeline is held by reference, not copied, so this request sees edits made to that
        /// object after assignment.
        /// </summary>
        private ILogicDataTimeline m_Timeline;
        /// <summary>
        /// The setter keeps the caller's list, so later changes made through either reference are
        /// seen by both.
        /// </summary>
        private List<int> m_BinID;
        /// <summary>
        /// The array is stored by reference as well, and null stays null.
        /// </summary>
        private int[] m_PublishGroupID;
        private TimeCode m_EstimatedDuration;

        #region ILogicDataIPDTimelineToCreate Members

        public uint Ticket
        {
            get
            {
                return m_Ticket;
            }
            set
            {
                m_Ticket = value;
            }
        }
        public int TimelineID
        {
            get
            {
                return m_TimelineID;
            }
            set
            {
                m_TimelineID = value;
            }
        }
        public short TLLsmNum
        {
            get
            {
                return m_TLLsmNum;
            }
            set
            {
                m_TLLsmNum = value;
            }
        }
        public LogicTimelineToCreateTypeOperation TypeOp
        {
            get
            {
                return m_TypeOp;
            }
            set
            {
                m_TypeOp = value;
            }
        }
        public ILogicDataTimeline Timeline
        {
            get
            {
                return m_Timeline;
            }
            set
            {
                m_Timeline = value;
            }
        }
        public List<int> BinID
        {
            get
            {
                return m_BinID;
            }
            set
            {
                m_BinID = value;
            }
        }
        public int[] PublishGroupID
        {
            get
            {
                return m_PublishGroupID;
            }
            set
            {
                m_PublishGroupID = value;
            }
        }
        public TimeCode EstimatedDuration
        {
            get
            {
                return m_EstimatedDuration;
            }
            set
            {
                m_EstimatedDuration = value;
            }
        }

        #endregion

    }
    #endregion
}
