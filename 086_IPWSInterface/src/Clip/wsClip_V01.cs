/*
 * Holds one clip's identifiers and name as a data contract whose members all serialize through
 * their public properties. Each property is a plain read/write pass-through to its backing field
 * with no checks, so any value, including null strings, is stored as given.
 */
using System;
using System.Runtime.Serialization ;

namespace IPWSInterface.Clip
{
    [Serializable]
    [DataContract ]
    public class wsClip_V01 : wsObject
    {
        /// <summary>
        /// Both Guid fields start as Guid.Empty and the strings start as empty rather than null, so
        /// a newly constructed clip never returns null from its getters.
        /// </summary>
        private System.Guid m_ID = System.Guid.Empty;
        private System.Guid m_AssetID = System.Guid.Empty;
        private string m_Name = string.Empty;
        /// <summary>
        /// Starts at Int32.MinValue rather than 0, so a fresh instance reports that value until a
        /// caller assigns a serial number.
        /// </summary>
        private int m_LsmSerialNum = Int32.MinValue;
        private string m_LsmID = string.Empty;
        private string m_UmID = string.Empty;
        private string m_VarID = string.Empty;
        private string m_MaterialID = string.Empty;

        [DataMember]
        public System.Guid ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [DataMember]
        public System.Guid AssetID
        {
            get { return m_AssetID; }
            set { m_AssetID = value; }
        }

        [DataMember]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [DataMember]
        public int LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }

        [DataMember]
        public string LsmID
        {
            get { return m_LsmID ; }
            set { m_LsmID = value ; }
        }

        [DataMember]
        public string UmID
        {
            get { return m_UmID; }
            set { m_UmID = value; }
        }

        [DataMember]
        public string VarID
        {
            get { return m_VarID ; }
            set { m_VarID = value ; }
        }

        [DataMember]
        public string MaterialID
        {
            get { return m_MaterialID; }
            set { m_MaterialID = value; }
        }
    }
}
