/*
 * Holds the arguments of a timeline insert and serializes them as a byte record appended to the
 * TimelineArgBase record. After the base bytes come two 4-byte IRQ points, a clip id sized by
 * ClipLouthIdSize, two 8-byte timecodes, four single-byte fields and a clip name sized by
 * ClipNameSize. ToByte writes this layout, putting zero, an empty string or TimeCode.Empty where a
 * value is unset or missing. FromByte reads it back field by field from the offset the base parser
 * returns. Both methods depend on the same order and widths, so a change to one must be mirrored
 * in the other.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using static RenlaNix.CConvert;
    using CLog = global::Log.CLog;
    using System;
    using System.Collections.Generic;


    public class TimelineInsertArg : TimelineArgBase
    {
        [FieldDBName(false, "PointIRQIn", false, false, false, false, true)]
        public DataPrimitif<UInt32> PointIRQIn
        { get { return m_PointIRQIn; } }

        [FieldDBName(false, "PointIRQOut", false, false, false, false, true)]
        public DataPrimitif<UInt32> PointIRQOut
        { get { return m_PointIRQOut; } }

        [FieldDBName(false, "ClipLouthID", false, false, false, false, false)]
        public DataPrimitif<string> ClipLouthID
        { get { return m_ClipLouthID; } }

        [FieldDBName(false, "ClipTCIn", false, false, false, false, true)]
        public DataObject<TimeCode> ClipTCIn
        { get { return m_ClipTCIn; } }

        [FieldDBName(false, "ClipTCOut", false, false, false, false, true)]
        public DataObject<TimeCode> ClipTCOut
        { get { return m_ClipTCOut; } }
                
        [FieldDBName(false, "TcTypeTransmitted", false, false, false, true, true)]
        public DataPrimitif<byte> TcTypeTransmitted
        { get { return m_TcTypeTransmitted; } }

        [FieldDBName(false, "InsertAtSecurityZone", false, false, false, true, true)]
        public DataPrimitif<bool> InsertAtSecurityZone
        { get { return m_InsertAtSecurityZone; } }

        [FieldDBName(false, "FreezeOnShortIn", false, false, false, true, true)]
        public DataPrimitif<byte> FreezeOnShortIn
        { get { return m_FreezeOnShortIn; } }

        [FieldDBName(false, "UseClipName", false, false, false, true, true)]
        public DataPrimitif<bool> UseClipName
        { get { return m_UseClipName; } }

        [FieldDBName(false, "ClipName", false, false, false, false, false)]
        public DataPrimitif<string> ClipName
        { get { return m_ClipName; } }

        // Pour les timeline_insert
        protected DataPrimitif<UInt32> m_PointIRQIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_PointIRQOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataObject<TimeCode> m_ClipTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_ClipTCOut = new DataObject<TimeCode>(); 
        protected DataPrimitif<byte> m_TcTypeTransmitted = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_InsertAtSecurityZone = new DataPrimitif<bool>();
        protected DataPrimitif<byte> m_FreezeOnShortIn = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_UseClipName = new DataPrimitif<bool>();


        protected DataPrimitif<string> m_ClipName = new DataPrimitif<string>();

        #region Constructor
        public TimelineInsertArg()
        {

        }
        #endregion
        #region overrideInterface

        public override byte[] ToByte()
        {
            List<Byte> sRes = new List<byte>(base.ToByte());

            try
            {
                bool bTruncat = false;
                UInt32 iUint32 = 0;

                // Resets the inherited m_UnicodeFlag to one zero byte before anything is encoded.
                m_UnicodeFlag = new Byte[1];   

                // An IRQ point that was never changed is written as zero, so the two points always
                // take eight bytes together.
                if (this.m_PointIRQIn.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_PointIRQIn.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));

                if (this.m_PointIRQOut.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_PointIRQOut.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));

                Byte Data;
                String sCast;
                // An unset clip id becomes an empty string but still passes through the sized
                // conversion, so the field keeps the width that FromByte steps over.
                if (this.m_ClipLouthID.WasChanged) sCast = m_ClipLouthID.Value;
                else sCast = "";
                sRes.AddRange(Converter.StringToByteArray(sCast, RenlaNix.CIPRemoteConstants.ClipLouthIdSize, out bTruncat));

                // The timecodes are chosen by a null check on the holder, not by WasChanged.
                // TimeCode.Empty is encoded when the holder is null.
                if (m_ClipTCIn != null) sRes.AddRange(m_ClipTCIn.Value.ToByte());
                else sRes.AddRange(TimeCode.Empty.ToByte());

                if (m_ClipTCOut != null) sRes.AddRange(m_ClipTCOut.Value.ToByte());
                else sRes.AddRange(TimeCode.Empty.ToByte());

                // A timecode type that was never changed is sent as zero.
                if (this.m_TcTypeTransmitted.WasChanged) Data = m_TcTypeTransmitted.Value;
                else Data = 0;
                sRes.Add(Data);

                // The three flag bytes follow in a fixed order (security zone, freeze on short in,
                // use clip name), the same order FromByte reads them.
                sRes.Add(Convert.ToByte(m_InsertAtSecurityZone));

                sRes.Add(m_FreezeOnShortIn);

                sRes.Add(Convert.ToByte(m_UseClipName));

                if (this.m_ClipName.WasChanged) sCast = m_ClipName.Value;
                else sCast = "";
                // The clip name is the last field, so any new field must be added after it in both
                // ToByte and FromByte.
                sRes.AddRange(Converter.StringToByteArray(sCast, RenlaNix.CIPRemoteConstants.ClipNameSize, out bTruncat));
  
            }
            catch (Exception e)
            {
                // Any failure drops the whole record, base bytes included, and the method returns
                // an empty array.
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
            // The base class consumes its own fields first and returns the offset where the insert
            // fields begin.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            Int32 iCpt = _StartCounterSource;

            try
            {
                // The two IRQ points are read as four bytes each, in, then out.
                m_PointIRQIn.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;
                m_PointIRQOut.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;
                // The clip id is rebuilt from eight bytes at the current offset. The offset then
                // moves by ClipLouthIdSize, the width ToByte used for this field.
                m_ClipLouthID.ForceValue = Converter.ByteArrayToString(false, _ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3], _ByteData[iCpt + 4], _ByteData[iCpt + 5], _ByteData[iCpt + 6], _ByteData[iCpt + 7]);
                iCpt += RenlaNix.CIPRemoteConstants.ClipLouthIdSize;

                // A new TimeCode is installed in the holder before its eight bytes are read into
                // it. The same is done for the out timecode.
                m_ClipTCIn.ForceValue = new TimeCode((byte)4);
                m_ClipTCIn.Value.FromByte(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3], _ByteData[iCpt + 4], _ByteData[iCpt + 5], _ByteData[iCpt + 6], _ByteData[iCpt + 7]);
                iCpt += 8;

                m_ClipTCOut.ForceValue = new TimeCode((byte)4);
                m_ClipTCOut.Value.FromByte(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3], _ByteData[iCpt + 4], _ByteData[iCpt + 5], _ByteData[iCpt + 6], _ByteData[iCpt + 7]);
                iCpt += 8;

                m_TcTypeTransmitted.ForceValue = _ByteData[iCpt];
                iCpt++;

                // Convert.ToBoolean turns any non-zero byte into true and zero into false.
                m_InsertAtSecurityZone.ForceValue = Convert.ToBoolean(_ByteData[iCpt]);
                iCpt++;

                m_FreezeOnShortIn.ForceValue = _ByteData[iCpt];
                iCpt++;

                m_UseClipName.ForceValue = Convert.ToBoolean(_ByteData[iCpt]);
                iCpt++;

                // Twenty-four bytes at the current offset form the clip name. The offset then
                // moves by ClipNameSize.
                m_ClipName.ForceValue = Converter.ByteArrayToString(false, _ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3], _ByteData[iCpt + 4], _ByteData[iCpt + 5], _ByteData[iCpt + 6], _ByteData[iCpt + 7],
                    _ByteData[iCpt + 8], _ByteData[iCpt + 9], _ByteData[iCpt + 10], _ByteData[iCpt + 11], _ByteData[iCpt + 12], _ByteData[iCpt + 13], _ByteData[iCpt + 14], _ByteData[iCpt + 15],
                    _ByteData[iCpt + 16], _ByteData[iCpt + 17], _ByteData[iCpt + 18], _ByteData[iCpt + 19], _ByteData[iCpt + 20], _ByteData[iCpt + 21], _ByteData[iCpt + 22], _ByteData[iCpt + 23]);
                iCpt += RenlaNix.CIPRemoteConstants.ClipNameSize;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // A buffer that is too short ends here. The buffer length is returned so the
                // caller stops parsing.
                iCpt = _ByteData.Length;
            }
            return iCpt;
        }

        #endregion

    }
}
