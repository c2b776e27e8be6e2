/*
 * Holds eight GPI port bytes and serializes only those whose bit is set in the first byte of the
 * field selector. Bit 0x80 selects port 0 and each lower bit the next port, down to 0x01 for port
 * 7; ToByte and FromByte use the same mapping and port order, so the selector must match on both
 * sides. SetPortGpi and GetPortGpi give bounds-checked access to the same array that the PortGpi
 * property exposes directly. Equality compares the port values and ignores the selector.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class PortGpiConfig : DataObjectBase, IEquatable<PortGpiConfig>
    {
        /// <summary>
        /// Fixed at eight entries, each filled by the constructor, so every index from 0 to 7 has a
        /// wrapper to read or write.
        /// </summary>
        protected DataPrimitif<byte>[] m_PortGpi = new DataPrimitif<byte>[8];
        /// <summary>
        /// Indexes outside 0 to 7 are ignored without any error.
        /// </summary>
        public void SetPortGpi(int _index, byte _value)
        {
            if (_index >= 0 && _index < 8)
            {
                m_PortGpi[_index].Value = _value;
            }
        }
        /// <summary>
        /// Returns 0 for an index outside 0 to 7, the same as a port whose value is 0, so the two
        /// cases cannot be told apart from the result.
        /// </summary>
        public byte GetPortGpi(int _index)
        {
            byte retour = 0;
            if (_index >= 0 && _index < 8)
            {
                retour = m_PortGpi[_index].Value;
            }
            return retour;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = "";
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte>[] PortGpi
        {
            get { return m_PortGpi; }
        }

        public PortGpiConfig()
            : base("PortGpiConfig", 1, 0)
        {
            for (int i = 0; i < m_PortGpi.Length; ++i)
            {
                m_PortGpi[i] = new DataPrimitif<byte>();
            }
        }
        public override byte[] ToByte()
        {
            byte[] retBytes = null;

            try
            {
                Int32 fieldSelector;
                ArrayList tmpArray = new ArrayList();

                // Only the first selector byte is consulted, since its eight bits cover all eight
                // ports.
                fieldSelector = Convert.ToInt32(m_FieldSelector[0]);

                for (int i = 0; i < 8; ++i)
                {
                    int select;
                    // Maps loop index i to bit 0x80 shifted right by i; the default case is never
                    // taken because i stays within 0 to 7.
                    switch (i)
                    {
                        case 0: select = 0x80; break;
                        case 1: select = 0x40; break;
                        case 2: select = 0x20; break;
                        case 3: select = 0x10; break;
                        case 4: select = 0x08; break;
                        case 5: select = 0x04; break;
                        case 6: select = 0x02; break;
                        case 7: select = 0x01; break;
                        default: select = 0x00; break;
                    }
                    // With a selector of 0xA0, ports 0 and 2 pass this test and the result holds
                    // their two values in that order.
                    if ((fieldSelector & select) != 0)
                    {
                        tmpArray.Add(m_PortGpi[i].Value);
                    }
                }

                retBytes = new byte[tmpArray.Count];
                tmpArray.CopyTo(0, retBytes, 0, tmpArray.Count);
            }
            catch (Exception ex)
            {
                // After logging, null is returned, not an empty array.
                CLog.Log.AddException(m_LogType, ex);
            }

            return retBytes;
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Consumes one byte per selected port in ascending port order and returns the index after
        /// the last; a selector of 0xA0 from start 10 fills ports 0 and 2 from indexes 10 and 11
        /// and returns 12.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counterSource = _StartCounterSource;

            try
            {

                Int32 fieldSelector;
                fieldSelector = Convert.ToInt32(m_FieldSelector[0]);

                for (int i = 0; i < 8; ++i)
                {
                    int select;
                    switch (i)
                    {
                        case 0: select = 0x80; break;
                        case 1: select = 0x40; break;
                        case 2: select = 0x20; break;
                        case 3: select = 0x10; break;
                        case 4: select = 0x08; break;
                        case 5: select = 0x04; break;
                        case 6: select = 0x02; break;
                        case 7: select = 0x01; break;
                        default: select = 0x00; break;
                    }
                    if ((fieldSelector & select) != 0)
                    {
                        m_PortGpi[i].ForceValue = _ByteData[counterSource];
                        counterSource++;
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Returning the buffer length on failure leaves the caller nothing further to
                // read; ports filled before the failure keep their new values.
                counterSource = _ByteData.Length;
            }

            return counterSource;
        }
        #region IEquatable<PortGpiConfig> Members

        /// <summary>
        /// Two configurations are equal when all eight port values match.
        /// </summary>
        public bool Equals(PortGpiConfig other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            for (int i = 0; i < 8; ++i)
            {
                if (m_PortGpi[i].Value != other.m_PortGpi[i].Value)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
