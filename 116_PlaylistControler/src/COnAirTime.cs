/*
 * Pairs an element id with a UInt32 duration; the constructor sets both, and the ElemId and
 * Duration properties can replace them later.
 */
using System;

namespace PlaylistControler
{
    public class COnAirTime
    {
        private Int32 m_elemId;
        private UInt32 m_duration;

        public Int32 ElemId
        {
            get { return m_elemId; }
            set { m_elemId = value; }
        }
        public UInt32 Duration
        {
            get { return m_duration; }
            set { m_duration = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public COnAirTime(Int32 _id, UInt32 _duration)
        {
            m_elemId = _id;
            m_duration = _duration;
        }
    }
}
