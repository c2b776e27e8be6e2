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
        /// <summary>
        /// The 4-byte wire form that the IPDP decoder reads for an IDLSMEx: the 2 bytes of the IDLSM (clip ID and
        /// camera), then the low 16 bits of the XT's serial number, low byte first.
        /// </summary>
        public override byte[] ToByte()
        {
            byte[] idLsm = base.ToByte();
            return new byte[] { idLsm[0], idLsm[1], (byte)(LsmSerialNum.Value & 0xFF), (byte)((LsmSerialNum.Value >> 8) & 0xFF) };
        }

        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            base.FromByte(_startCounterSource, _byteData);
            LsmSerialNum.ForceValue = (uint)(_byteData[_startCounterSource + 2] | (_byteData[_startCounterSource + 3] << 8));
            return _startCounterSource + 4;
        }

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
