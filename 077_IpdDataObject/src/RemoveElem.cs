/*
 * Carries three 32-bit integers (a playlistID and a first and last elemPLID) and converts them to
 * and from a fixed 12-byte record. ToByte writes the three values in declaration order through
 * Converter.Int32ToByteArray. FromByte reads them back in the same order with
 * Converter.ByteArrayToInt32 and returns the offset just past the record, so a caller can chain
 * further reads. The binding tables and table name are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;
using System.Timers;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class RemoveElem : DataObjectBase, IEquatable<RemoveElem>
    {
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBName()]
        public DataPrimitif<Int32> playlistID
        {
            get { return m_playlistID; }
        }

        [FieldDBName()]
        public DataPrimitif<Int32> elemPLIDFirst
        {
            get { return m_elemPLIDFirst; }
        }

        [FieldDBName()]
        public DataPrimitif<Int32> elemPLIDLast
        {
            get { return m_elemPLIDLast; }
        }

        protected DataPrimitif<Int32> m_playlistID = new DataPrimitif<int>();
        protected DataPrimitif<Int32> m_elemPLIDFirst = new DataPrimitif<int>();
        protected DataPrimitif<Int32> m_elemPLIDLast = new DataPrimitif<int>();

        public RemoveElem()
            : base("RemoveElem", 0, 0)
        {

        }

        /// <summary>
        /// Delegates to the object-level Equals, so equality follows whatever override that call
        /// resolves to.
        /// </summary>
        public bool Equals(RemoveElem other)
        {
            return Equals((object)other);
        }

        /// <summary>
        /// Produces 4 bytes per field, 12 in all. If a conversion throws, the exception is logged
        /// and the bytes gathered so far are returned, so a shorter array signals a failure.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lstByte = new List<byte>();
            try
            {
                foreach (byte b in Converter.Int32ToByteArray(m_playlistID.Value))
                    lstByte.Add(b);
                foreach (byte b in Converter.Int32ToByteArray(m_elemPLIDFirst.Value))
                    lstByte.Add(b);
                foreach (byte b in Converter.Int32ToByteArray(m_elemPLIDLast.Value))
                    lstByte.Add(b);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return lstByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Consumes exactly 12 bytes starting at _StartCounterSource; for example, a start of 5
        /// reads indices 5 to 16 and returns 17. If the array is too short, the index error is
        /// logged, any field already read keeps its new value, and _ByteData.Length is returned so
        /// a caller stops reading.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                m_playlistID.ForceValue = Converter.ByteArrayToInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;
                m_elemPLIDFirst.ForceValue = Converter.ByteArrayToInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;
                m_elemPLIDLast.ForceValue = Converter.ByteArrayToInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                counter = _ByteData.Length;
            }
            return counter;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
