/*
 * Encodes and decodes a counted list of clip identifiers: a one-byte count followed by that many
 * fixed-width id fields. ToByte and FromByte walk the same layout in the same order, and the count
 * byte decides how many id fields each processes. Decoded ids go into a ten-slot array that
 * callers can also replace through LouthIDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CConvert;
using RenlaNix;
using System.Windows.Forms;

namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    public class TimelineGrowingClipArg : DataObjectBase
    {
        /// <summary>
        /// The number of louth clip identifiers
        /// </summary>
        [FieldDBName(false, "NbIdLouth", false, false, false, false, true)]
        public DataPrimitif<Byte> NbIdLouth
        {
            get { return m_NbIdLouth; }
        }
        /// <summary>
        /// The louth clip identifiers
        /// </summary>
        public string[] LouthIDs
        {
            get { return m_LouthIDs; }
            set { m_LouthIDs = value; }
        }

        protected DataPrimitif<Byte> m_NbIdLouth = new DataPrimitif<Byte>();
        /// <summary>
        /// Ten slots. FromByte writes slots 0 to count-1 and leaves the rest untouched, so ids from
        /// an earlier decode can remain beyond the new count.
        /// </summary>
        string[] m_LouthIDs = new string[10];

        /// <summary>
        /// Like the table name below, these maps live in static fields shared by every
        /// TimelineGrowingClipArg.
        /// </summary>
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        override internal Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


 

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        public TimelineGrowingClipArg()
        {
        }

        #region byte array management
        /// <summary>
        /// Layout: NbIdLouth (1 byte), then one ClipLouthIdSize-byte field per counted id.
        /// Example: 2 ids take 1 + 2 × ClipLouthIdSize bytes.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> ByteArray = new List<byte>();
            try
            {
                bool _ignoreUnicode = false;

                // The count byte is always written first. When LouthIDs is null or empty, nothing
                // follows it.
                ByteArray.Add((byte)m_NbIdLouth);
                if (m_LouthIDs != null && m_LouthIDs.Length > 0)
                {
                    // Only the first NbIdLouth elements of the array are written.
                    // The count byte therefore sets how many id fields follow.
                    foreach (string _Item in m_LouthIDs.Take((byte)m_NbIdLouth))
                    {
                        ByteArray.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(_Item, RenlaNix.CIPRemoteConstants.ClipLouthIdSize, out _ignoreUnicode));
                    }
                }

            }
            catch (Exception ex)
            {
                // On any exception the partial buffer is cleared and an empty array is returned.
                global::Log.CLog.Log.AddException(m_LogType, ex);
                ByteArray.Clear();
            }
            return ByteArray.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the offset after the last id read; with a count of 2 that is start + 1 + 2 ×
        /// ClipLouthIdSize. A count above ten runs past the array: the exception is logged, the
        /// data length is returned, and ids decoded before that stay set.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _StartCounter = _StartCounterSource;
            try
            {
                m_NbIdLouth.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;
                if ((byte)m_NbIdLouth > 0)
                {
                    for (int i = 0; i < (byte)m_NbIdLouth; i++)
                    {
                        // Each id is decoded from the eight bytes at the cursor with the Unicode
                        // argument false, while the cursor advances by ClipLouthIdSize.
                        m_LouthIDs[i] = RenlaNix.CConvert.Converter.ByteArrayToString(
                            false
                            , _ByteData[_StartCounter]
                            , _ByteData[_StartCounter + 1]
                            , _ByteData[_StartCounter + 2]
                            , _ByteData[_StartCounter + 3]
                            , _ByteData[_StartCounter + 4]
                            , _ByteData[_StartCounter + 5]
                            , _ByteData[_StartCounter + 6]
                            , _ByteData[_StartCounter + 7]
                            );
                        _StartCounter += RenlaNix.CIPRemoteConstants.ClipLouthIdSize;
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
                _StartCounter = _ByteData.Length;
            }
            return _StartCounter;
        }
        #endregion
    }
}
