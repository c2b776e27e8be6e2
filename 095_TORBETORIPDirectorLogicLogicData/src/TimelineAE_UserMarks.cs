using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic part (business processing) related to time line's user marks.
    /// </summary>
    class TimelineAE_UserMarks : ILogicTimelineAE_UserMarks
    {
        //~~~~~Attributes~~~~~//
        /// <summary>
        /// User mark timeline id.
        /// </summary>
        protected DataPrimitif<int> m_TimelineId = new DataPrimitif<int>();
        /// <summary>
        /// User mark timecode
        /// </summary>
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        /// <summary>
        /// User mark type
        /// </summary>
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();

        /// <summary>
        /// Timeline id of the user mark. There is no setter, so callers change the value inside the
        /// returned wrapper rather than replacing the wrapper.
        /// </summary>
        public DataPrimitif<int> TimelineId
        {
            get { return m_TimelineId; }
        }
        /// <summary>
        /// User marks time code
        /// </summary>
        public DataPrimitif<uint> IRQIn
        {
            // Returns the same wrapper instance each call, so a value set through one reference is
            // seen by every reader of this mark.
            get { return m_IRQIn; }
        }
        /// <summary>
        /// Type of the user mark
        /// </summary>
        public DataPrimitif<byte> Type
        {
            // Type is held as a single byte.
            get { return m_Type; }
        }

    }
}
