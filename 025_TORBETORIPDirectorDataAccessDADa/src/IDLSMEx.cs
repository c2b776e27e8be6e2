namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// LSM identifier (LsmID and camera) together with the serial number of the LSM that holds it.
    /// </summary>
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class IDLSMEx : IDLSM, IDAPrivateIDLSMEx
    {
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        protected DataPrimitif<uint> m_LsmSerialNum = new DataPrimitif<uint>();
        [FieldDBName(true, "LsmSerialNum", false, false, false, false, false)]
        public DataPrimitif<uint> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        public IDLSMEx()
            : base("IDLSMEx")
        {
        }

        /// <summary>
        /// True while no part of the identifier is set.
        /// </summary>
        public bool IsEmpty()
        {
            return LsmSerialNum.IsNull && LsmID.IsNull && Camera.IsNull;
        }

        public bool Equals(IDAIDLSMEx _other)
        {
            return _other != null && LsmSerialNum.Equals(_other.LsmSerialNum) && LsmID.Equals(_other.LsmID) && Camera.Equals(_other.Camera);
        }
    }
}
