/*
 * Packs a 12-bit clip id and a camera letter into two bytes and unpacks them. The id's low byte
 * comes first; the second byte holds the id's top four bits in its low nibble and the camera
 * offset from 'A' in its high nibble. The binding dictionaries and the table name are static and
 * shared by all instances.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// A clip on one server: its id (12 bits) and camera letter, on 2 bytes: the id little-endian with the camera in the high nibble of the second byte (A = 0), as IDLSMEx without the serial number.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    public class IDLSM : DataObjectBase
    {
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }

        protected DataPrimitif<short> m_LsmID = new DataPrimitif<short>();
        [FieldDBName(true, "LsmID", false, false, false, false, false)]
        public DataPrimitif<short> LsmID { get { return m_LsmID; } }

        protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();
        [FieldDBName(true, "Camera", false, false, false, false, false)]
        public DataPrimitif<char> Camera { get { return m_Camera; } }

        public IDLSM() : base("IDLSM", 0, 0) { }
        /// <summary>
        /// Lets a subclass such as IDLSMEx pass its own class name to the base.
        /// </summary>
        protected IDLSM(string _ClassName) : base(_ClassName, 0, 0) { }

        public override byte[] ToByte()
        {
            // An unset camera ('\0') is written as 'A', and a lowercase letter is uppercased.
            char l_Camera = m_Camera.Value == '\0' ? 'A' : char.ToUpper(m_Camera.Value);
            // For example, id 0x123 with camera 'C' gives 0x23, then 0x01 | (2 << 4) = 0x21. Id
            // bits above the twelfth are dropped.
            return new byte[] { (byte)(m_LsmID.Value & 0xFF), (byte)(((m_LsmID.Value >> 8) & 0x0F) | ((l_Camera - 'A') << 4)) };
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Reverses ToByte: 0x23 | (0x01 << 8) = 0x123, and the high nibble 2 gives 'A' + 2 =
            // 'C'.
            m_LsmID.ForceValue = (short)(_ByteData[_StartCounterSource] | ((_ByteData[_StartCounterSource + 1] & 0x0F) << 8));
            m_Camera.ForceValue = (char)('A' + (_ByteData[_StartCounterSource + 1] >> 4));
            // Returns the index just past the two bytes read.
            return _StartCounterSource + 2;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
    }
}
