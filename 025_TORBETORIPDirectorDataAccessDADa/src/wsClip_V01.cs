/*
 * Plain data holder for a clip. It has Guid IDs for itself and its asset, a name, several string
 * identifiers, a serial number and a clip type, each behind a get/set property. Every field starts
 * at a set default (Guid.Empty, String.Empty, 0 or Normal), so a fresh instance has no null
 * strings.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class wsClip_V01 : IDAwsClip_V01
    {
        #region internal member
        private Guid m_ID = Guid.Empty;
        private Guid m_AssetID = Guid.Empty;
        private string m_Name = String.Empty;
        private uint m_LsmSerialNum = 0;
        /// <summary>
        /// LsmID is a string here, while TimelineClipInfo keeps it as a short, so copying between
        /// them needs parsing or formatting.
        /// </summary>
        private string m_LsmID = String.Empty;
        private string m_UmID = String.Empty;
        private string m_VarID = String.Empty;
        private string m_MaterialID = String.Empty;
        /// <summary>
        /// Type starts as Normal, not at whatever the enum's zero value is.
        /// </summary>
        private DAwsClipType_V01 m_Type = DAwsClipType_V01.Normal;
        #endregion internal member

        #region public member get/set

        #region IDAwsClip_V01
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

        public Guid AssetID
        {
            get
            {
                return m_AssetID;
            }
            set
            {
                m_AssetID = value;
            }
        }

        public String Name
        {
            get
            {
                return m_Name;
            }
            // The string setters do not guard against null, so a caller can replace the
            // String.Empty defaults with null.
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

        public String LsmID
        {
            get
            {
                return m_LsmID;
            }
            set
            {
                m_LsmID = value;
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

        public String MaterialID
        {
            get
            {
                return m_MaterialID;
            }
            set
            {
                m_MaterialID = value;
            }
        }

        public DAwsClipType_V01 Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        #endregion
        #endregion public member get/set
    }
}
