/*
 * Carries a notification record made of four typed value wrappers and a ten-slot array of info
 * entries, exposed through read-only wrapper properties and a settable array.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TimelineGCNotify : ICtrlTimelineGCNotify
    {
        protected DataPrimitif<byte> m_Instance = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_NbGC = new DataPrimitif<byte>();

        /// <summary>
        /// The array is created as TimelineGCInfo[], so storing any other ICtrlTimelineGCInfo
        /// implementation in a slot throws ArrayTypeMismatchException; all slots start null.
        /// </summary>
        private ICtrlTimelineGCInfo[] m_GCInfo = new TimelineGCInfo[10];

        /// <summary>
        /// Private, so instances cannot be created with new from outside this class.
        /// </summary>
        private TimelineGCNotify()
        {
        }

        #region Public Properties
        public DataPrimitif<byte> Instance { get { return m_Instance; } }
        public DataPrimitif<byte> NumUser { get { return m_NumUser; } }
        public DataPrimitif<uint> TicketUser { get { return m_TicketUser; } }
        public DataPrimitif<byte> NbGC { get { return m_NbGC; } }

        public ICtrlTimelineGCInfo[] GCInfo
        {
            get
            {
                return m_GCInfo;
            }
            set
            {
                m_GCInfo = value;
            }
        }

        #endregion
    }
}
