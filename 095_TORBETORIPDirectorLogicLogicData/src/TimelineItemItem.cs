/*
 * Pairs an ILogicTimelineMoveItem with a track number and an additional track number. The
 * constructors accept only the concrete TimelineMoveItem, while the Obj property accepts any
 * ILogicTimelineMoveItem. The two-argument constructor leaves AddTrack at 0.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    class TimeLineItemItem : ILogicTimeLineItemItem
    {
        private ushort m_AddTrack;
        public ushort AddTrack
        {
            get { return m_AddTrack; }
            set { m_AddTrack = value; }
        }

        private ushort m_Track;
        public ushort Track
        {
            get { return m_Track; }
            set { m_Track = value; }
        }

        private ILogicTimelineMoveItem m_Obj;
        public ILogicTimelineMoveItem Obj
        {
            get { return m_Obj; }
            set { m_Obj = value; }
        }

        /// <summary>
        /// Leaves Obj null and both tracks at 0.
        /// </summary>
        public TimeLineItemItem() { }

        public TimeLineItemItem(ushort _track, TimelineMoveItem _obj)
        {
            m_Track = _track;
            m_Obj = _obj;
        }

        public TimeLineItemItem(ushort _track, ushort _addTrack, TimelineMoveItem _obj)
        {
            m_Track = _track;
            m_AddTrack = _addTrack;
            m_Obj = _obj;
        }
    }
}
