/*
 * Carries a playlist ID and a first and last element ID and encodes them as 2 + 4 + 4 = 10 bytes
 * in that order, using CConvert's UInt16 and UInt32 conversions. FromByte reads the same three
 * fields in the same order, advancing by 2, 4 and 4, and returns the index after them. HasChange
 * reports whether any of the three wrappers was modified. None of the fields are mapped to
 * database columns.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class RemoveElemLsm : DataObjectBase, IEquatable<RemoveElemLsm>
    {
        private DataPrimitif<ushort> m_playlistID = new DataPrimitif<ushort>();
        private DataPrimitif<uint> m_elemPLIDFirst = new DataPrimitif<uint>();
        private DataPrimitif<uint> m_elemPLIDLast = new DataPrimitif<uint>();
        
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding;
        private static string s_TableName = "";
 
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

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<ushort> playlistID { get { return m_playlistID; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> elemPLIDFirst { get { return m_elemPLIDFirst; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> elemPLIDLast { get { return m_elemPLIDLast; } }

        /// <summary>
        /// True as soon as any of the three wrappers reports WasChanged, so a change to one field
        /// marks the whole object changed.
        /// </summary>
        public bool HasChange
        {
            get { return m_playlistID.WasChanged || m_elemPLIDFirst.WasChanged || m_elemPLIDLast.WasChanged; }
        }
        public RemoveElemLsm()
            : base("RemoveElemLsm", 0, 0)
        {
        }
        public override Int32 FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Starting at index 0, playlistID is taken from offset 0, elemPLIDFirst from offset 2 and
        /// elemPLIDLast from offset 6, and 10 is returned.
        /// </summary>
        public override int FromByte(int _counterSource, byte[] byteData)
        {
            var counterSource = _counterSource;
            try
            {
                m_playlistID.Value = Converter.ByteArrayToUInt16(new[] { byteData[counterSource], byteData[counterSource + 1], byteData[counterSource + 2], byteData[counterSource + 3] });
                counterSource += 2;
                m_elemPLIDFirst.Value = Converter.ByteArrayToUInt32(new[] { byteData[counterSource], byteData[counterSource + 1], byteData[counterSource + 2], byteData[counterSource + 3] });
                counterSource += 4;
                m_elemPLIDLast.Value = Converter.ByteArrayToUInt32(new[] { byteData[counterSource], byteData[counterSource + 1], byteData[counterSource + 2], byteData[counterSource + 3] });
                counterSource += 4;
            }
            catch(Exception ex)
            {
                // The index reached before the failure is returned, not the buffer length; fields
                // read before it keep their new values.
                CLog.Log.AddException(m_LogType, ex);
            }
            return counterSource;
        }

        /// <summary>
        /// Produces the 10-byte layout that FromByte reads; on an exception it logs and returns
        /// null.
        /// </summary>
        public override byte[] ToByte()
        {
            byte[] ret = null;
            try
            {
                var bytetmp = new List<byte>();

                foreach (byte b in Converter.UInt16ToByteArray((ushort)m_playlistID.Value))
                    bytetmp.Add(b);
                foreach (byte b in Converter.UInt32ToByteArray((uint)m_elemPLIDFirst.Value))
                    bytetmp.Add(b);
                foreach (byte b in Converter.UInt32ToByteArray((uint)m_elemPLIDLast.Value))
                    bytetmp.Add(b);

                ret = new byte[bytetmp.Count];
                bytetmp.CopyTo(0, ret, 0, bytetmp.Count);
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
           
            return ret;
        }
      
        #region IEquatable<RemoveElemLsm> Members

        public bool Equals(RemoveElemLsm other)
        {
            return this.Equals(other);
        }

        #endregion
    }
}
