/*
 * Plain data holder for a playlist. It holds a Guid ID, a name, a serial number, a playlist number
 * and two string identifiers, each a get/set property over a field with a set default.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class wsPlaylist_V01 : IDAwsPlaylist_V01
    {
        #region internal member
        private Guid m_ID = Guid.Empty;
        private string m_Name = String.Empty;
        private uint m_LsmSerialNum = 0;
        /// <summary>
        /// Unlike the other numeric fields, this one starts at Int32.MinValue, so a fresh instance
        /// can be told apart from one whose number was set to 0.
        /// </summary>
        private int m_LsmPlaylistNum = Int32.MinValue;
        private string m_UmID = String.Empty;
        private string m_VarID = String.Empty;
        #endregion internal member

        #region public member get/set

        #region IDAwsPlaylist_V01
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

        public String Name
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

        public int LsmPlaylistNum
        {
            get
            {
                return m_LsmPlaylistNum;
            }
            // The setter accepts any int, including Int32.MinValue, which makes the value look
            // unset again.
            set
            {
                m_LsmPlaylistNum = value;
            }
        }

        public String UmID
        {
            get
            {
                return m_UmID;
            }
            set
            {
                m_UmID = value;
            }
        }

        public String VarID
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
        #endregion
        #endregion public member get/set
    }
}
