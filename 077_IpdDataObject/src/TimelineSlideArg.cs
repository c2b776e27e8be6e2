/*
 * Serialises a slide edit argument as the base argument bytes followed by a 9-byte block: an
 * unsigned edit in-point, a signed offset and a clip-creation flag. FromByte lets the base class
 * read its part first and then continues from the index it returns, in the same order ToByte
 * writes.
 */
using System;
using System.Collections.Generic;

using CConvert = RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelineSlideArg : TimelineArgBase
    {
        #region fields

        protected DataPrimitif<UInt32> m_EditInPointIrq = new DataPrimitif<UInt32>();

        protected DataPrimitif<Int32> m_Offset = new DataPrimitif<Int32>();

        protected DataPrimitif<Boolean> m_ClipCreation = new DataPrimitif<bool>();

        #endregion

        #region publicProperties

        [FieldDBName(false, "EditInPointIrq", false, false, false, false, true)]
        public DataPrimitif<UInt32> EditInPointIrq
        {
            get { return m_EditInPointIrq; }

        }

        [FieldDBName(false, "Offset", false, false, false, false, true)]
        public DataPrimitif<Int32> Offset
        {
            get { return m_Offset; }

        }

        [FieldDBName(true, "ClipCreation", false, false, false, true, true)]
        public DataPrimitif<bool> ClipCreation
        {
            get { return m_ClipCreation; }

        }

        #endregion



        #region constructors
        public TimelineSlideArg()
        {
            
        }
        #endregion

        public override byte[] ToByte()
        {
            Int32 liValue = 0;
            UInt32 luiValue = 0;

            List<byte> lResult = new List<byte>(base.ToByte());

            try
            {
                // Reset after the base bytes are built. No field here is text, so nothing raises a
                // bit in it.
                this.m_UnicodeFlag = new Byte[1];

                // An unset in-point or offset is sent as 0, so an unset wrapper and an explicit 0
                // look the same on the wire.
                if (m_EditInPointIrq.WasChanged)
                {
                    luiValue = m_EditInPointIrq.Value;
                }
                else
                {
                    luiValue = 0;
                }
                lResult.AddRange(CConvert.Converter.UInt32ToByteArray(luiValue));


                if (m_Offset.WasChanged)
                {
                    liValue = m_Offset.Value;
                }
                else
                {
                    liValue = 0;
                }
                // Uses the signed conversion, which FromByte mirrors with ByteArrayToInt32, so a
                // negative offset such as -25 reads back as -25.
                lResult.AddRange(CConvert.Converter.Int32ToByteArray(liValue));

                // Convert.ToByte gives 1 for true and 0 for false.
                lResult.Add(Convert.ToByte(m_ClipCreation.Value));

            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // Clears the base bytes as well, so a failure yields an empty array.
                lResult.Clear();
            }

            return lResult.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the absolute index past the flag byte, or the array length on failure.
        /// </summary>
        public override int FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {

            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);

            Int32 liCounterRead = _StartCounterSource;
            try
            {
  
                m_EditInPointIrq.ForceValue = CConvert.Converter.ByteArrayToUInt32(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1], 
                                                        _ByteData[liCounterRead + 2], _ByteData[liCounterRead + 3] });
                liCounterRead += 4;

                m_Offset.ForceValue = CConvert.Converter.ByteArrayToInt32(
                                                    new Byte[] { _ByteData[liCounterRead], _ByteData[liCounterRead + 1], 
                                                        _ByteData[liCounterRead + 2], _ByteData[liCounterRead + 3] });
                liCounterRead += 4;

                // Convert.ToBoolean treats any nonzero byte as true, so only 0 reads back as
                // false.
                m_ClipCreation.ForceValue = Convert.ToBoolean(_ByteData[liCounterRead]);
                liCounterRead++;


            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                liCounterRead = _ByteData.Length;
            }

            return liCounterRead;
        }
    }
}
