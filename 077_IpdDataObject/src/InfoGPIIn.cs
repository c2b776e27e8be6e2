/*
 * Unlike the selector-driven objects, every field is always written and read, so the record length
 * never varies. Equality is decided by comparing the serialized bytes.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// One GPI input of an XT server: enabled, channel, action, trigger (1 byte each) and delay (2 bytes).
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    public class InfoGPIIn : DataObjectBase, IEquatable<InfoGPIIn>
    {
        #region Property Binding
        /// <summary>
        /// Static, so the binding tables and table name are shared by all InfoGPIIn instances.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        protected DataPrimitif<byte> m_Enabled = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> Enabled { get { return m_Enabled; } }

        protected DataPrimitif<byte> m_Channel = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> Channel { get { return m_Channel; } }

        protected DataPrimitif<byte> m_Action = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> Action { get { return m_Action; } }

        protected DataPrimitif<byte> m_Trigger = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> Trigger { get { return m_Trigger; } }

        protected DataPrimitif<short> m_Delay = new DataPrimitif<short>();
        [FieldDBName(false)]
        public DataPrimitif<short> Delay { get { return m_Delay; } }

        public InfoGPIIn() : base("InfoGPIIn", 0, 0) { }

        /// <summary>
        /// Writes in a fixed order: Enabled, Channel, Action and Trigger, then the two bytes the
        /// IPD_ToByteArray extension produces for Delay.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> l_Bytes = new List<byte>();
            l_Bytes.Add(m_Enabled.Value);
            l_Bytes.Add(m_Channel.Value);
            l_Bytes.Add(m_Action.Value);
            l_Bytes.Add(m_Trigger.Value);
            l_Bytes.AddRange(m_Delay.Value.IPD_ToByteArray());
            return l_Bytes.ToArray();
        }

        /// <summary>
        /// Mirrors ToByte: it reads six bytes from _StartCounterSource and returns the index after
        /// them, so a start of 4 returns 10. There is no exception handling here, so a buffer with
        /// fewer than six bytes left throws to the caller rather than being logged.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_Counter = _StartCounterSource;
            m_Enabled.ForceValue = _ByteData[l_Counter++];
            m_Channel.ForceValue = _ByteData[l_Counter++];
            m_Action.ForceValue = _ByteData[l_Counter++];
            m_Trigger.ForceValue = _ByteData[l_Counter++];
            // The delay is rebuilt from the two bytes at the cursor by the IPD_FromByteArray
            // extension, whose byte order has to match IPD_ToByteArray for a round trip to hold.
            m_Delay.ForceValue = m_Delay.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1]); l_Counter += 2;
            return l_Counter;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>Two values are equal when their wire forms (ToByte) are.</summary>
        public bool Equals(InfoGPIIn _other)
        {
            // A null argument gives false. Otherwise both objects are serialized and the byte
            // sequences are compared element by element, so all five fields must match.
            return _other != null && System.Linq.Enumerable.SequenceEqual(ToByte(), _other.ToByte());
        }
    }
}
