/*
 * Adds two fields to the 28-byte timeline header: a one-byte EditTL and a four-byte Options,
 * giving a 33-byte payload. ToByte appends them after base.ToByte, and FromByte reads them from
 * the offset that base.FromByte returns. Both sides must therefore keep the same order.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelineCommitArg : TimelineArgBase
    {
        protected DataPrimitif<byte> m_EditTL = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_Options = new DataPrimitif<uint>();

        public TimelineCommitArg()
            : base()
        {
        }

        [FieldDBName(false, "EditTL", false, false, false, true, true)]
        public DataPrimitif<byte> EditTL
        {
            get { return m_EditTL; }
        }
        [FieldDBName(false, "Options", false, false, false, true, true)]
        public DataPrimitif<uint> Options
        {
            get { return m_Options; }
        }

        public override byte[] ToByte()
        {
            UInt32 _TmpUint32 = 0;
            List<byte> result = new List<byte>(base.ToByte());

            try
            {

                // EditTL is written as stored, through the wrapper's conversion to byte, with no
                // WasChanged check. Options, by contrast, falls back to zero when it was never
                // changed.
                result.Add(m_EditTL);

                if (m_Options.WasChanged)
                    _TmpUint32 = m_Options.Value;
                else
                    _TmpUint32 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(_TmpUint32));
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // Clearing also drops the base header bytes already in the list, so a failure
                // yields an empty array rather than a partial one.
                result.Clear();
            }
            return result.ToArray();
        }

        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }


        /// <summary>
        /// Returns start + 33 on success. A buffer with fewer than 28 bytes from the start throws
        /// ArgumentException from base.FromByte, which is called outside this try.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            Int32 _CursorPos = _StartCounterSource;
            try
            {
                // If the base logged a failure and returned the buffer length, this index is past
                // the end. The catch below then also reports the whole buffer as consumed.
                m_EditTL.ForceValue = _ByteData[_CursorPos];
                _CursorPos++;

                m_Options.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1], _ByteData[_CursorPos + 2], _ByteData[_CursorPos + 3] });
                _CursorPos += 4;


            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                _CursorPos = _ByteData.Length;
            }
            return _CursorPos;
        }


    }
}
