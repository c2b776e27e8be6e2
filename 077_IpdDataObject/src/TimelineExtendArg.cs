/*
 * Adds to the fields encoded by TimelineArgBase: two unsigned 32-bit points, a mode byte, a
 * creation flag and two signed 32-bit offsets. ToByte starts from the base class's bytes and
 * appends these fields. FromByte lets the base class consume its part first and continues from the
 * offset it returns, so both sides keep the base part ahead of this class's fields. A field that
 * was never changed is sent as zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Bytes appended after the base part: ExtendPointIRQ (4), SelectedEditPointIrq (4), ExtendMode
    /// (1), ClipCreation (1), OffsetFld (4), OffsetIrq (4), which is 18 bytes in all.
    /// </summary>
    [Serializable()]
    public class TimelineExtendArg : TimelineArgBase
    {
        [FieldDBName(false, "ExtendPointIRQ", false, false, false, false, true)]
        public DataPrimitif<UInt32> ExtendPointIRQ
        {
            get { return m_ExtendPointIRQ; }
        }

        [FieldDBName(false, "SelectedEditPointIrq", false, false, false, false, true)]
        public DataPrimitif<UInt32> SelectedEditPointIrq
        {
            get { return m_SelectedEditPointIrq; }
        }

        [FieldDBName(false, "ExtendMode", false, false, false, false, false)]
        public DataPrimitif<Byte> ExtendMode
        {
            get { return m_ExtendMode; }
        }

        [FieldDBName(false, "ClipCreation", false, false, false, false, false)]
        public DataPrimitif<Boolean> ClipCreation
        {
            get { return m_ClipCreation; }
        }

        [FieldDBName(false, "OffsetFld", false, false, false, false, true)]
        public DataPrimitif<Int32> OffsetFld
        {
            get { return m_OffsetFld; }
        }

        [FieldDBName(false, "OffsetIrq", false, false, false, false, true)]
        public DataPrimitif<Int32> OffsetIrq
        {
            get { return m_OffsetIrq; }
        }

        protected DataPrimitif<uint> m_ExtendPointIRQ = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_SelectedEditPointIrq = new DataPrimitif<uint>();
        protected DataPrimitif<Byte> m_ExtendMode = new DataPrimitif<Byte>();
        protected DataPrimitif<Boolean> m_ClipCreation = new DataPrimitif<Boolean>();
        protected DataPrimitif<int> m_OffsetFld = new DataPrimitif<int>();
        protected DataPrimitif<int> m_OffsetIrq = new DataPrimitif<int>();
        #region construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public TimelineExtendArg()
        {

        }
        #endregion

        #region byte array management
        /// <summary>
        /// The base bytes are copied before the try, so an exception from base.ToByte is not caught
        /// here. An exception in the appended part clears the whole list, base bytes included, and
        /// yields an empty array.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> ByteArray = new List<byte>(base.ToByte());
            try
            {

                int _IvalTemp = 0;
                uint _ValTemp = 0;
               
                m_UnicodeFlag = new byte[1];

                // Each field follows the same rule: unless WasChanged is set, 0 is written in its
                // place whatever Value holds.
                if (m_ExtendPointIRQ.WasChanged)
                {
                    _ValTemp = m_ExtendPointIRQ.Value;
                }
                else
                {
                    _ValTemp = 0;
                }
                ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(_ValTemp));

                if (m_SelectedEditPointIrq.WasChanged)
                {
                    _ValTemp = m_SelectedEditPointIrq.Value;
                }
                else
                {
                    _ValTemp = 0;
                }
                ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(_ValTemp));

                Byte _Ubyte;
                if (m_ExtendMode.WasChanged)
                {
                    _Ubyte = m_ExtendMode.Value;
                }
                else
                {
                    _Ubyte = 0;
                }
                ByteArray.Add(_Ubyte);

                // The flag travels as one byte, 1 for true and 0 for false, through
                // System.Convert.ToByte.
                if (m_ClipCreation.WasChanged)
                {
                    _Ubyte = System.Convert.ToByte(m_ClipCreation.Value);
                }
                else
                {
                    _Ubyte = 0;
                }
                ByteArray.Add(_Ubyte);

                if (m_OffsetFld.WasChanged)
                {
                    _IvalTemp = m_OffsetFld.Value;
                }
                else
                {
                    _IvalTemp = 0;
                }
                // The two offsets are signed and go through the Int32 converters on both sides,
                // unlike the unsigned points above.
                ByteArray.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(_IvalTemp));

                if (m_OffsetIrq.WasChanged)
                {
                    _IvalTemp = m_OffsetIrq.Value;
                }
                else
                {
                    _IvalTemp = 0;
                }
                ByteArray.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(_IvalTemp));

            }
            catch (Exception ex)
            {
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
        /// base.FromByte runs outside the try, and its returned offset becomes this method's start;
        /// exceptions it raises are not handled here. On success the method returns that start +
        /// 18, for example 58 when the base part ends at 40. On failure it returns the data length.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int _StartCounter = _StartCounterSource;
            try
            {
                
                m_ExtendPointIRQ.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    );
                // Fields are read back in exactly the order ToByte appends them; reordering either
                // side shifts every later field.
                _StartCounter += 4;
                m_SelectedEditPointIrq.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    );
                _StartCounter += 4;

                m_ExtendMode.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;

                // Reads the one-byte flag back as a Boolean.
                m_ClipCreation.ForceValue = Convert.ToBoolean(_ByteData[_StartCounter]);
                _StartCounter++;

                m_OffsetFld.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    );
                _StartCounter += 4;

                m_OffsetIrq.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    );
                _StartCounter += 4;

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
