/*
 * Carries the arguments of a timeline merge and converts them to and from a byte record that
 * extends the TimelineArgBase record. ToByte appends one byte for NumTLineToAppend and four for
 * Options after the base bytes. FromByte reads those five bytes in the same order, starting where
 * the base parser stopped, so the two methods must change together.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject.Classes
{
    using static RenlaNix.CConvert;
    using CLog = global::Log.CLog;
    using System;
    using System.Collections.Generic;

    public class TimelineMergeArg : TimelineArgBase
    {
         
        [FieldDBName(false, "NumTLineToAppend", false, false, false,true, true)]
        public DataPrimitif<byte> NumTLineToAppend
        { get { return m_NumTLineToAppend; } }

        [FieldDBName(false, "m_Options", false, false, false, false,true)]
        public DataPrimitif<UInt32> Options
        { get { return m_Options; } }


        protected DataPrimitif<byte> m_NumTLineToAppend = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_Options = new DataPrimitif<UInt32>();

        #region Constructor
        public TimelineMergeArg()
        {
        }
        #endregion

        #region overrideInterface
        public override byte[] ToByte()
        {

            List<Byte> sRes = new List<byte>(base.ToByte());

            try
            {
                UInt32 iUint32 = 0;

                // Resets the inherited m_UnicodeFlag to a single zero byte before encoding.
                m_UnicodeFlag = new Byte[1];
                
                // NumTLineToAppend is added through the holder's conversion to byte, whether or
                // not it was ever set.
                sRes.Add(m_NumTLineToAppend);

                // An Options value that was never changed is sent as zero, so the field always
                // takes four bytes.
                if (this.m_Options.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_Options.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));
          
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                sRes.Clear();
            }
            return sRes.ToArray();
        }


        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            // The base class parses its own fields first and returns the offset where this class's
            // bytes begin.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            Int32 iCpt = _StartCounterSource;

            try
            {
                m_NumTLineToAppend.ForceValue = _ByteData[iCpt];
                iCpt++;

                // Options takes the next four bytes. Example: if the base ends at 12, the count
                // sits at 12, Options at 13 to 16, and 17 is returned.
                m_Options.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;

                }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // A buffer that is too short raises an index error that lands here. Returning the
                // buffer length tells the caller that nothing is left to parse.
                iCpt = _ByteData.Length;
            }
            return iCpt;
        }

        #endregion

    }
}
