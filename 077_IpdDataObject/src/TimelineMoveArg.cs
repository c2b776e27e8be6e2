/*
 * Carries the arguments of a timeline move and serializes them after the TimelineArgBase record.
 * The layout is three 4-byte IRQ points (in, out, target) followed by five single bytes (source
 * track, target track, mode, offset track and change tags), 17 bytes beyond the base. ToByte
 * writes zero for any IRQ point that was never changed but writes the single-byte fields as they
 * stand. FromByte reads the same order, starting at the offset the base parser returns, and forces
 * every field.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using static RenlaNix.CConvert;
    using CLog = global::Log.CLog;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class TimelineMoveArg : TimelineArgBase
    {

        // Attribut

        [FieldDBName(false, "MoveInPointIrq", false, false, false, true,true)]
        public DataPrimitif<UInt32> MoveInPointIrq
        { get { return m_MoveInPointIrq; } }

        [FieldDBName(false, "MoveOutPointIrq", false, false, false, true, true)]
        public DataPrimitif<UInt32> MoveOutPointIrq
        { get { return m_MoveOutPointIrq; } }

        [FieldDBName(false, "MoveTargetPointIrq", false, false, false, true, true)]
        public DataPrimitif<UInt32> MoveTargetPointIrq
        { get { return m_MoveTargetPointIrq; } }

        [FieldDBName(false, "MoveSourceTrack", false, false, false,true, true)]
        public DataPrimitif<Byte> MoveSourceTrack
        { get { return m_MoveSourceTrack; } }
 
        [FieldDBName(false, "MoveTargetTrack", false, false, false,true, true)]
        public DataPrimitif<Byte> MoveTargetTrack
        { get { return m_MoveTargetTrack; } }

        [FieldDBName(false, "MoveMode", false, false, false, true,true)]
        public DataPrimitif<Byte> MoveMode
        { get { return m_MoveMode; } }

        [FieldDBName(false, "OffsetTrack", false, false, false, true, true)]
        public DataPrimitif<Byte> OffsetTrack
        { get { return m_OffsetTrack; } }

        [FieldDBName(false, "ChangeTags", false, false, false, true, true)]
        public DataPrimitif<Byte> ChangeTags
        { get { return m_ChangeTags; } }

        protected DataPrimitif<UInt32> m_MoveInPointIrq = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_MoveOutPointIrq = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_MoveTargetPointIrq = new DataPrimitif<UInt32>();
        protected DataPrimitif<Byte> m_MoveSourceTrack = new DataPrimitif<byte>();
        protected DataPrimitif<Byte> m_MoveTargetTrack = new DataPrimitif<byte>();
        protected DataPrimitif<Byte> m_MoveMode = new DataPrimitif<byte>();
        protected DataPrimitif<Byte> m_OffsetTrack = new DataPrimitif<byte>();
        protected DataPrimitif<Byte> m_ChangeTags = new DataPrimitif<byte>();

        #region Constructor
        public TimelineMoveArg()
        {

        }
        #endregion

        #region overrideInterface

        public override byte[] ToByte()
        {
            // A zero value shared by every IRQ point that was never changed.
            UInt32 iUint32 = 0;
            // The base bytes are copied before the try block, so an exception thrown by the base
            // ToByte is not caught or logged here.
            List<Byte> sRes = new List<byte>(base.ToByte());
            try
            {
                // The three points go out in the order in, out, target, which is the order
                // FromByte reads them.
                if (this.m_MoveInPointIrq.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_MoveInPointIrq.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));

                if (this.m_MoveOutPointIrq.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_MoveOutPointIrq.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));

                if (this.m_MoveTargetPointIrq.WasChanged) sRes.AddRange(Converter.UInt32ToByteArray(m_MoveTargetPointIrq.Value));
                else sRes.AddRange(Converter.UInt32ToByteArray(iUint32));

                // The track, mode and tag bytes are written whatever their WasChanged state,
                // through the holders' conversion to byte or through Value.
                sRes.Add(m_MoveSourceTrack);
                sRes.Add(m_MoveTargetTrack);
                sRes.Add(m_MoveMode);
                sRes.Add(m_OffsetTrack.Value);
                sRes.Add(m_ChangeTags);
            }

            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Clearing also discards the base bytes, so a failure yields an empty array.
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
            // The base class parses its fields first, and the move fields start at the offset it
            // returns.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            Int32 iCpt = _StartCounterSource;

            try
            {
                m_MoveInPointIrq.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;
                m_MoveOutPointIrq.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;
                m_MoveTargetPointIrq.ForceValue = Converter.ByteArrayToUInt32(_ByteData[iCpt], _ByteData[iCpt + 1], _ByteData[iCpt + 2], _ByteData[iCpt + 3]);
                iCpt += 4;

                // The five single-byte fields follow in the same order ToByte wrote them.
                m_MoveSourceTrack.ForceValue = _ByteData[iCpt];
                iCpt++;
                m_MoveTargetTrack.ForceValue = _ByteData[iCpt];
                iCpt++;
                m_MoveMode.ForceValue = _ByteData[iCpt];
                iCpt++;

                m_OffsetTrack.ForceValue = _ByteData[iCpt];
                iCpt++;

                m_ChangeTags.ForceValue = _ByteData[iCpt];
                iCpt++;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // A buffer shorter than the base record plus 17 bytes raises an index error here.
                // The buffer length is returned so the caller stops parsing.
                iCpt = _ByteData.Length;
            }
            // Example: if the base ends at offset 10, a full parse returns 27.
            return iCpt;
        }
        #endregion
    }
}
