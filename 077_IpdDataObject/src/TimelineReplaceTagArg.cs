/*
 * Holds one tag attached to a replace edit and converts it to and from a record of 2+4+4+1 bytes,
 * followed by TimelineTag.TAG_MAX_PARAM_SIZE parameter bytes. Unlike the other argument classes
 * here, it writes and reads no base-class bytes. FromByte returns the number of bytes it consumed,
 * which TimelineReplaceArg adds to its running position while reading its tag list.
 */
using System;
using System.Collections.Generic;

using CConvert = RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelineReplaceTagArg : TimelineArgBase
    {
        #region fields
        protected DataPrimitif<UInt16> m_TagTrack = new DataPrimitif<ushort>();

        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();

        protected DataPrimitif<UInt32> m_Offset = new DataPrimitif<UInt32>();

        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        /// <summary>
        /// Preallocated at the parameter size. FromByte fills this array in place, so it must still
        /// hold at least that many bytes when FromByte runs.
        /// </summary>
        private byte[] m_Param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
        #endregion

        #region publicProperties



        [FieldDBName(false, "TagTrack", false, true, false, false, true)]
        public DataPrimitif<UInt16> TagTrack
        {
            get { return m_TagTrack; }

        }

        [FieldDBName(false, "IRQIn", false, true, false, false, true)]
        public DataPrimitif<UInt32> IRQIn
        {
            get { return m_IRQIn; }

        }

        [FieldDBName(false, "Offset", false, true, false, false, true)]
        public DataPrimitif<UInt32> Offset
        {
            get { return m_Offset; }

        }

        [FieldDBName(false, "Type", false, true, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }

        }

        /// <summary>
        /// ToByte writes a replacement array at its own length, while FromByte always reads
        /// TAG_MAX_PARAM_SIZE bytes, so only arrays of that length round-trip.
        /// </summary>
        public byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }
        #endregion



        #region constructors
        public TimelineReplaceTagArg()
        {
            
        }
        #endregion


        /// <summary>
        /// Writes every field's value whether or not it was set, then the raw parameter bytes, and
        /// returns an empty array on failure.
        /// </summary>
        public override byte[] ToByte()
        {
        

            List<byte> lResult = new List<byte>();

            try
            {
                lResult.AddRange(CConvert.Converter.UInt16ToByteArray(m_TagTrack.Value));
                lResult.AddRange(CConvert.Converter.UInt32ToByteArray(m_IRQIn.Value));
                lResult.AddRange(CConvert.Converter.UInt32ToByteArray(m_Offset.Value));
                lResult.Add(m_Type.Value);
                lResult.AddRange(this.m_Param);
            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                lResult.Clear();
            }

            return lResult.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        public override int FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 liCounterRead = _StartCounterSource;

            try
            {

                m_TagTrack.ForceValue = CConvert.Converter.ByteArrayToUInt16(
                                                new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1] });
                liCounterRead += 2;

                m_IRQIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(
                                        new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1], 
                                                     _ByteData[liCounterRead + 2], _ByteData[liCounterRead + 3] });
                liCounterRead += 4;

                m_Offset.ForceValue = CConvert.Converter.ByteArrayToUInt32(
                                        new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1], 
                                                     _ByteData[liCounterRead + 2], _ByteData[liCounterRead + 3] });
                liCounterRead += 4;

                m_Type.ForceValue = _ByteData[liCounterRead];
                liCounterRead += 1;

                Int32 liIndex = 0;
                // Copies the parameter block byte for byte into m_Param, starting at index 0.
                for(int i=liCounterRead;i<liCounterRead + TimelineTag.TAG_MAX_PARAM_SIZE;i++)
                {
                    m_Param[liIndex] = _ByteData[i];
                    liIndex++;
                }

                liCounterRead += TimelineTag.TAG_MAX_PARAM_SIZE;

            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // Setting the position to the array length makes the returned count cover the rest
                // of the buffer, so the caller's position lands at the end.
                liCounterRead = _ByteData.Length;
            }

            // Returns a relative count: for a parameter size P, a start of 40 returns 11 + P, not
            // 51 + P.
            return liCounterRead - _StartCounterSource;
        }
    }
}
