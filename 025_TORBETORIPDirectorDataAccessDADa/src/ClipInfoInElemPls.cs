/*
 * Holds the in and out timecodes and an offset for one clip inside a playlist element. The
 * timecode and offset members are held in DataObject and DataPrimitif wrappers, while the clip
 * identifier is a plain string.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ClipInfoInElemPls : IDAClipInfoInElemPls
    {
        /// <summary>
        /// Has no initializer, so it reads as null until ClipLouthID is assigned.
        /// </summary>
        private string m_ClipLouthID;
        /// <summary>
        /// Each wrapper starts as a new empty instance, so a fresh object never returns null here,
        /// but the setters accept any replacement, including null.
        /// </summary>
        private DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        /// <summary>
        /// A long wrapped in DataPrimitif, created empty on construction.
        /// </summary>
        private DataPrimitif<long> m_OffsetTC = new DataPrimitif<long>();
        
        public DataObject<TimeCode> TCIn
        {
            get
            {
                return m_TCIn;
            }
            set
            {
                m_TCIn = value;
            }
        }

        public DataObject<TimeCode> TCOut
        {
            get
            {
                return m_TCOut;
            }
            set
            {
                m_TCOut = value;
            }
        }

        public string ClipLouthID
        {
            get
            {
                return m_ClipLouthID;
            }
            set
            {
                m_ClipLouthID = value;
            }
        }

        public DataPrimitif<long> OffsetTC
        {
            get
            {
                return m_OffsetTC;
            }
            set
            {
                m_OffsetTC = value;
            }
        }
    }
}
