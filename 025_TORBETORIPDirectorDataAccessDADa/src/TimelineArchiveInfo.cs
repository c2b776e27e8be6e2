/*
 * An immutable record of a recorder user number and a timeline number, used to identify a timeline
 * for archiving.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class TimelineArchiveInfo : IDATimelineArchiveInfo
    {
        public byte XtNumUser { get { return m_XtNumUser; } }
        public short TimelineNum { get { return m_TimelineNum; } }

        #region Ctrs

        /// <summary>
        /// The only constructor. Both values are stored without checks and cannot be changed
        /// afterwards.
        /// </summary>
        public TimelineArchiveInfo(byte _xtNumUser, short _timelineNum)
        {
            m_XtNumUser = _xtNumUser;
            m_TimelineNum = _timelineNum;
        }

        #endregion

        #region Member

        private byte m_XtNumUser;
        private short m_TimelineNum;

        #endregion
    }
}
