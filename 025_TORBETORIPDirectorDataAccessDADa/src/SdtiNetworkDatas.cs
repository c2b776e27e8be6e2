/*
 * Holds a list of SdtiNetworkData records, maps to no table, and converts the list to and from one
 * flat buffer. In that buffer, six-byte entries sit back to back with no count or separator.
 * ToByte concatenates each entry's own bytes, and FromByte clears the list and rebuilds it entry
 * by entry, advancing by the offset each entry returns.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable]
    class SdtiNetworkDatas : DataObjectBase<IDASdtiNetworkDatas, SdtiNetworkDatas>, IDASdtiNetworkDatas
    {
        #region PropertiesBinding
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        #endregion

        #region DBPropertiesBinding
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        #endregion

        #region TableName
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        static private string s_TableName = string.Empty;
        #endregion
        
        #region Properties
        
        #region SdtiNetworkDataList
        /// <summary>
        /// The list has no setter, so callers fill or read this instance directly.
        /// </summary>
        public ClonableList<IDASdtiNetworkData> SdtiNetworkDataList { get { return m_SdtiNetworkDataList; } }
        private ClonableList<IDASdtiNetworkData> m_SdtiNetworkDataList = new ClonableList<IDASdtiNetworkData>();
        #endregion
        
        #endregion

        #region Constructor
        public SdtiNetworkDatas()  : base("SdtiNetworkDatas", 0, 0)
        {  }
        #endregion

        #region SpecialConvert

        public override byte[] ToByte()
        {
           List<byte> ByteList = new List<byte>();
           try
           {
               // The foreach casts each item to SdtiNetworkData. Any other implementation of the
               // interface throws, and only the bytes of earlier items are returned.
               foreach (SdtiNetworkData data in m_SdtiNetworkDataList)
               {
                   foreach (byte b in data.ToByte())
                   {
                       ByteList.Add(b);
                   }
               }
           }
           catch (Exception ex)
           {
               // The error is logged, and the partial byte list built so far is still returned.
               InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
           }
            return  ByteList.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int StartCounter = _StartCounterSource;
          
            try
            {
                // Clearing first means the list holds only entries from this buffer. After a
                // failure, it keeps the entries read up to that point.
                m_SdtiNetworkDataList.Clear();
                // An entry needs the 6 bytes it takes to start being read; fewer are ignored
                // without an error. If a read fails, the entry's own FromByte returns the buffer
                // length and the loop ends.
                while (_ByteData.Length - StartCounter >= 6)
                {
                   SdtiNetworkData DATA_TEMP = new SdtiNetworkData();
                   // Each entry returns the offset of the next one. For example, a 14-byte buffer
                   // read from 0 gives entries at 0 and 6, leaves StartCounter at 12 with two
                   // bytes left, and returns 12.
                   StartCounter = DATA_TEMP.FromByte(StartCounter, _ByteData);
                   m_SdtiNetworkDataList.Add(DATA_TEMP);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // After an exception, the whole buffer is reported as consumed.
                StartCounter = _ByteData.Length;
            }

            return StartCounter;
        }
        #endregion
    }
}
