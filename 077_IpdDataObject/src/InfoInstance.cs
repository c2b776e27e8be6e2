/*
 * Reads and writes one instance record as a fixed 9-byte sequence: NumInstance, then EditIn, then
 * EditOut. FromByte reads each uint from four consecutive bytes and returns the offset after the
 * record, so starting at 10 it returns 19 and a caller can decode the next record from there.
 * Neither method checks lengths or catches exceptions. A buffer shorter than 9 bytes past the
 * start throws, and fields read before that point keep their new values.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// Edit points of one instance of a timeline program, as the XT server sends them in InfoTimeLine: instance number (1 byte), edit in and out (4 bytes each).
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    public class InfoInstance : DataObjectBase
    {
        #region Property Binding
        /// <summary>
        /// Static: all InfoInstance objects share the same binding tables and table name.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        protected DataPrimitif<byte> m_NumInstance = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> NumInstance { get { return m_NumInstance; } }

        protected DataPrimitif<uint> m_EditIn = new DataPrimitif<uint>();
        [FieldDBName(false)]
        public DataPrimitif<uint> EditIn { get { return m_EditIn; } }

        protected DataPrimitif<uint> m_EditOut = new DataPrimitif<uint>();
        [FieldDBName(false)]
        public DataPrimitif<uint> EditOut { get { return m_EditOut; } }

        public InfoInstance() : base("InfoInstance", 0, 0) { }

        public override byte[] ToByte()
        {
            List<byte> l_Bytes = new List<byte>();
            l_Bytes.Add(m_NumInstance.Value);
            // The write order here is the read order in FromByte; changing one without the other
            // shifts every later field.
            l_Bytes.AddRange(m_EditIn.Value.IPD_ToByteArray());
            l_Bytes.AddRange(m_EditOut.Value.IPD_ToByteArray());
            return l_Bytes.ToArray();
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_Counter = _StartCounterSource;
            m_NumInstance.ForceValue = _ByteData[l_Counter++];
            // The four bytes are passed to the conversion in stream order and the counter is then
            // moved by hand, so the index and the advance must stay in step.
            m_EditIn.ForceValue = m_EditIn.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]); l_Counter += 4;
            m_EditOut.ForceValue = m_EditOut.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]); l_Counter += 4;
            return l_Counter;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
    }
}
