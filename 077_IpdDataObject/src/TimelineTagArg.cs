/*
 * Converts the arguments of a tag operation to and from bytes appended after the base
 * TimelineArgBase part: IRQIn (4), Offset (4), Type (1), Param (32) and LastOffset (4), 45 bytes
 * in all. The fields mirror TimelineTag, except that Offset is unsigned here and LastOffset is
 * added at the end. ToByte writes each Value directly without checking WasChanged, and FromByte
 * lets the base consume its part first, then reads the same fields in the same order.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class TimelineTagArg : TimelineArgBase
    {
        [FieldDBName(false, "IRQIn", false, true, false, false, true)]
        public DataPrimitif<uint> IRQIn
        {
            get { return m_IRQIn; }
        }

        [FieldDBName(false, "Offset", false, true, false, false, true)]
        public DataPrimitif<uint> Offset
        {
            get { return m_Offset; }
        }

        [FieldDBName(false, "Type", false, true, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }
        /// <summary>
        /// Param can be replaced with an array of any length; ToByte writes it as it is, while
        /// FromByte fills exactly TAG_MAX_PARAM_SIZE entries of the held array and needs it to be
        /// at least that long.
        /// </summary>
        public byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        [FieldDBName(false, "LastOffset", false, true, false, false, true)]
        public DataPrimitif<uint> LastOffset
        {
            get { return m_LastOffset; }
        }

        #region Members
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_Offset = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        /// <summary>
        /// Sized from TimelineTag.TAG_MAX_PARAM_SIZE, so the block matches the 32 bytes that
        /// FromByte reads.
        /// </summary>
        private byte[] m_Param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
        protected DataPrimitif<uint> m_LastOffset = new DataPrimitif<uint>();
        #endregion
        #region Constructor
        public TimelineTagArg() { }
        #endregion
        #region Methods
        public override byte[] ToByte()
        {
            List<byte> l_list = new List<byte>(base.ToByte());

            try
            {
                #region Add m_IRQIn

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(m_IRQIn.Value));

                #endregion
                #region Add m_Offset

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(m_Offset.Value));

                #endregion
                #region Add m_Type

                l_list.Add(m_Type.Value);

                #endregion
                #region Add m_Param

                // Param is written between Type and LastOffset, so the length of the held array
                // directly shifts where LastOffset lands in the output.
                l_list.AddRange(m_Param);

                #endregion
                #region Add m_LastOffset

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(m_LastOffset.Value));

                #endregion

            }
            catch (System.Exception e)
            {
                // An exception discards the base bytes too and returns an empty array.
                global::Log.CLog.Log.AddException(m_LogType, e);
                l_list.Clear();
            }
            return l_list.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Example: if the base ends at 12, IRQIn is read from 12–15, Offset from 16–19, Type
            // from 20, Param from 21–52 and LastOffset from 53–56, and 57 is returned.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int l_Index = _StartCounterSource;
            try
            {
                #region Read m_IRQIn

                m_IRQIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;

                #endregion
                #region Read Offset

                m_Offset.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;

                #endregion
                #region Read Type

                m_Type.ForceValue = _ByteData[l_Index];
                l_Index += 1;

                #endregion
                #region Read Param

                int li = 0;
                for (int l_I = l_Index; l_I < l_Index + TimelineTag.TAG_MAX_PARAM_SIZE; l_I++)
                {
                    // Fills the existing m_Param array in place, so an array obtained earlier
                    // through Param sees the new bytes.
                    m_Param[li] = _ByteData[l_I];
                    li++;
                }
                l_Index += TimelineTag.TAG_MAX_PARAM_SIZE;

                #endregion
                #region Read LastOffset

                m_LastOffset.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;

                #endregion
            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // A short buffer sets the returned index to the buffer length; fields already
                // parsed keep their values.
                l_Index = _ByteData.Length;
            }
            return l_Index;
        }
        #endregion
    }
}
