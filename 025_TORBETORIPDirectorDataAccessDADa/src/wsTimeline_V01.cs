/*
 * Plain data holder for a timeline. It holds a Guid ID, a name, a VarID, a serial number and a
 * timeline number, each a get/set property over a field with a set default.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// It is public and marked Serializable, while the other ws holders here are internal and carry
    /// no attribute.
    /// </summary>
    [Serializable]
    public class wsTimeline_V01 : IDAwsTimeline_V01
    {
        #region internal member
        private Guid m_ID = Guid.Empty;
        private string m_Name = string.Empty;
        private string m_VarID = string.Empty;
        private uint m_LsmSerialNum = 0;
        /// <summary>
        /// The timeline number is a string, while wsPlaylist_V01 keeps its playlist number as an
        /// int, so the two need conversion to be compared.
        /// </summary>
        private string m_LsmTimelineNum = string.Empty;
        #endregion internal member

        #region public member get/set

        #region IDAwsTimeline_V01
        public Guid ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        public string VarID
        {
            get
            {
                return m_VarID;
            }
            set
            {
                m_VarID = value;
            }
        }

        public uint LsmSerialNum
        {
            get
            {
                return m_LsmSerialNum;
            }
            set
            {
                m_LsmSerialNum = value;
            }
        }

        public string LsmTimelineNum
        {
            get
            {
                return m_LsmTimelineNum;
            }
            set
            {
                m_LsmTimelineNum = value;
            }
        }
        #endregion
        #endregion public member get/set
    }
}
