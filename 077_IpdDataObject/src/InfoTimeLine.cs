/*
 * Converts an XT server's timeline player state to and from one byte record. ToByte writes the
 * instance count and each instance's record, then the program count and each program's record,
 * then the 4-byte commit IRQ, the genlock byte and the analog LTC byte. FromByte reads the same
 * fields in the same order, and each nested record returns the cursor where the next one starts.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// Timeline player state of an XT server (MulticamPlayRespond GetInfoTimeLine, rebroadcast by IpClientGetDataNotify): the instances, the programs, the commit IRQ (4 bytes), the genlock and analog LTC flags (1 byte each). Each list is sent as a one-byte count then its entries.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    public class InfoTimeLine : DataObjectBase
    {
        #region Property Binding
        /// <summary>
        /// These binding tables are static, so every InfoTimeLine instance shares them.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        protected List<InfoInstance> m_Instances = new List<InfoInstance>();
        [FieldDBName(false)]
        public List<InfoInstance> Instances { get { return m_Instances; } }

        protected List<InfoPgm> m_Pgms = new List<InfoPgm>();
        [FieldDBName(false)]
        public List<InfoPgm> Pgms { get { return m_Pgms; } }
        /// <summary>
        /// The count is cast to a byte, so 256 programs report 0.
        /// </summary>
        public byte NbrPgm { get { return (byte)m_Pgms.Count; } }

        protected DataPrimitif<uint> m_CommitIrq = new DataPrimitif<uint>();
        [FieldDBName(false)]
        public DataPrimitif<uint> CommitIrq { get { return m_CommitIrq; } }

        protected DataPrimitif<byte> m_GenLockOK = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> GenLockOK { get { return m_GenLockOK; } }

        protected DataPrimitif<byte> m_AnalogLtc = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> AnalogLtc { get { return m_AnalogLtc; } }

        public InfoTimeLine() : base("InfoTimeLine", 0, 0) { }

        public override byte[] ToByte()
        {
            List<byte> l_Bytes = new List<byte>();
            // Only the low 8 bits of the count are written, so 300 instances are written as 44.
            l_Bytes.Add((byte)m_Instances.Count);
            foreach (InfoInstance l_Instance in m_Instances)
                l_Bytes.AddRange(l_Instance.ToByte());
            l_Bytes.Add((byte)m_Pgms.Count);
            foreach (InfoPgm l_Pgm in m_Pgms)
                l_Bytes.AddRange(l_Pgm.ToByte());
            l_Bytes.AddRange(m_CommitIrq.Value.IPD_ToByteArray());
            l_Bytes.Add(m_GenLockOK.Value);
            l_Bytes.Add(m_AnalogLtc.Value);
            return l_Bytes.ToArray();
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_Counter = _StartCounterSource;
            // The lists are replaced rather than cleared, so a list taken earlier from Instances
            // or Pgms keeps its old entries.
            m_Instances = new List<InfoInstance>();
            // The count byte is consumed first. A count of zero reads no records and goes straight
            // to the program count.
            for (int l_Count = _ByteData[l_Counter++]; l_Count > 0; l_Count--)
            {
                InfoInstance l_Instance = new InfoInstance();
                l_Counter = l_Instance.FromByte(l_Counter, _ByteData);
                m_Instances.Add(l_Instance);
            }
            m_Pgms = new List<InfoPgm>();
            for (int l_Count = _ByteData[l_Counter++]; l_Count > 0; l_Count--)
            {
                InfoPgm l_Pgm = new InfoPgm();
                l_Counter = l_Pgm.FromByte(l_Counter, _ByteData);
                m_Pgms.Add(l_Pgm);
            }
            // There is no try/catch here, so a buffer that ends inside these four bytes throws to
            // the caller.
            m_CommitIrq.ForceValue = m_CommitIrq.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]); l_Counter += 4;
            m_GenLockOK.ForceValue = _ByteData[l_Counter++];
            m_AnalogLtc.ForceValue = _ByteData[l_Counter++];
            // With no instances and no programs, a record read from 0 returns 8: two count bytes,
            // 4 IRQ bytes and the two flag bytes.
            return l_Counter;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
    }
}
