/*
 * Encodes a list of 16-bit playlist IDs as a 2-byte count followed by 2 bytes per ID, each
 * produced by CConvert's UInt16 conversions. ToByte recomputes the count from the array before
 * writing, so NbrPlayList matches the IDs sent; FromByte reads the count and then exactly that
 * many IDs, replacing the array. The class has no database mapping attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class PlaylistList : DataObjectBase
    {
        protected DataPrimitif<ushort> m_NbrPlayList = new DataPrimitif<ushort>();
        /// <summary>
        /// Starts as an empty array; FromByte replaces it with a new array sized from the decoded
        /// count.
        /// </summary>
        protected DataPrimitif<ushort>[] m_aPlaylistID;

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

        public DataPrimitif<ushort> NbrPlayList { get { return m_NbrPlayList; } }
        public DataPrimitif<ushort>[] aPlaylistID { get { return m_aPlaylistID; } }

        public PlaylistList()
            : base("PlaylistList", 0, 0)
        {
            m_aPlaylistID = new DataPrimitif<ushort>[0];
        }
        public override byte[] ToByte()
        {
            byte[] ret = null;

            try
            {
                ArrayList tmpToByte = new ArrayList();
                
                // A null array is written as the count field alone, after Reset, with no IDs
                // following it.
                if (m_aPlaylistID == null)
                {
                    m_NbrPlayList.Reset();

                    foreach (byte b in RenlaNix.CConvert.Converter.UInt16ToByteArray(m_NbrPlayList.Value))
                    {
                        tmpToByte.Add(b);
                    }
                }
                else
                {
                    // Convert.ToUInt16 throws OverflowException for more than 65535 entries; the
                    // catch below logs it and the method returns null.
                    m_NbrPlayList.Value = Convert.ToUInt16(m_aPlaylistID.Length);

                    tmpToByte.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(m_NbrPlayList.Value));
                    // For IDs 5 and 9 the output is 6 bytes: the count 2, then each ID at two
                    // bytes apiece.
                    foreach (DataPrimitif<ushort> dp in m_aPlaylistID)
                    {
                        tmpToByte.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(dp.Value));
                    }
                }

                ret = new byte[tmpToByte.Count];
                tmpToByte.CopyTo(0, ret, 0, tmpToByte.Count);
            }
            catch (Exception ex)
            { CLog.Log.AddException(m_LogType, ex); }

            return ret;
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the index just past the last ID; from start 0 with a count of 3, it reads 2 + 3
        /// × 2 bytes and returns 8.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counterSource = _StartCounterSource;

            try
            {
                m_NbrPlayList.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[counterSource], _ByteData[counterSource + 1] });
                counterSource += 2;
                // The count wrapper converts to an int for the array size, so a count of 0 yields
                // an empty list and only the 2 count bytes are consumed.
                m_aPlaylistID = new DataPrimitif<ushort>[m_NbrPlayList];
                for (int i = 0; i < m_NbrPlayList; ++i)
                {
                    m_aPlaylistID[i] = new DataPrimitif<ushort>();
                    m_aPlaylistID[i].ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[counterSource], _ByteData[counterSource + 1] });
                    counterSource += 2;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // The list and count are cleared, so no partly filled list with null entries is kept.
                m_aPlaylistID = new DataPrimitif<ushort>[0];
                m_NbrPlayList.Reset();
                // Returning the buffer length tells the caller nothing more can be read from this
                // buffer.
                counterSource = _ByteData.Length;
            }

            return counterSource;
        }

    }
}
