/*
 * Reads and writes one program-output record as a flat byte sequence whose field order is fixed by
 * ToByte and mirrored by FromByte. Bytes, uints and the trailing delta are read at fixed widths,
 * 14 bytes before the two timecodes and 5 after. The timecodes set their own length by returning
 * the next offset from TimeCode.FromByte. No length is checked and no exception is caught, so a
 * short buffer throws out of FromByte with earlier fields already overwritten. The returned offset
 * lets a caller read several records back to back.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// State of one program output of the XT timeline player, as sent in InfoTimeLine: program and timeline numbers (1 byte each), now line, effective duration and IRQ out (4 bytes each), the TOD and user time codes out (8 bytes each), the primary time code (1 byte) and the delta between the analog LTC and the now line (4 bytes).
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    public class InfoPgm : DataObjectBase
    {
        #region Property Binding
        /// <summary>
        /// Static, so every InfoPgm shares these binding tables and the table name.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        protected DataPrimitif<byte> m_NumPgm = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> NumPgm { get { return m_NumPgm; } }

        protected DataPrimitif<byte> m_NumTL = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> NumTL { get { return m_NumTL; } }

        protected DataPrimitif<uint> m_NowLine = new DataPrimitif<uint>();
        [FieldDBName(false)]
        public DataPrimitif<uint> NowLine { get { return m_NowLine; } }

        protected DataPrimitif<uint> m_EffectiveDuration = new DataPrimitif<uint>();
        [FieldDBName(false)]
        public DataPrimitif<uint> EffectiveDuration { get { return m_EffectiveDuration; } }

        protected DataPrimitif<uint> m_IRQOut = new DataPrimitif<uint>();
        [FieldDBName(false)]
        public DataPrimitif<uint> IRQOut { get { return m_IRQOut; } }

        protected DataObject<TimeCode> m_TCOutTod = new DataObject<TimeCode>();
        [FieldDBName(false)]
        public DataObject<TimeCode> TCOutTod { get { return m_TCOutTod; } }

        protected DataObject<TimeCode> m_TCOutUsr = new DataObject<TimeCode>();
        [FieldDBName(false)]
        public DataObject<TimeCode> TCOutUsr { get { return m_TCOutUsr; } }

        protected DataPrimitif<byte> m_TcPrimary = new DataPrimitif<byte>();
        [FieldDBName(false)]
        public DataPrimitif<byte> TcPrimary { get { return m_TcPrimary; } }

        protected DataPrimitif<uint> m_DeltaAnalogLtcNowLine = new DataPrimitif<uint>();
        [FieldDBName(false)]
        public DataPrimitif<uint> DeltaAnalogLtcNowLine { get { return m_DeltaAnalogLtcNowLine; } }

        public InfoPgm() : base("InfoPgm", 0, 0)
        {
            // ToByte dereferences both timecode values, so they must exist before any
            // serialization.
            m_TCOutTod.ForceValue = new TimeCode();
            m_TCOutUsr.ForceValue = new TimeCode();
        }

        public override byte[] ToByte()
        {
            List<byte> l_Bytes = new List<byte>();
            l_Bytes.Add(m_NumPgm.Value);
            l_Bytes.Add(m_NumTL.Value);
            l_Bytes.AddRange(m_NowLine.Value.IPD_ToByteArray());
            l_Bytes.AddRange(m_EffectiveDuration.Value.IPD_ToByteArray());
            l_Bytes.AddRange(m_IRQOut.Value.IPD_ToByteArray());
            // The TOD timecode is written before the user timecode, and FromByte reads them in the
            // same order.
            l_Bytes.AddRange(m_TCOutTod.Value.ToByte());
            l_Bytes.AddRange(m_TCOutUsr.Value.ToByte());
            // TcPrimary is a single byte between the user timecode and the delta, so its position
            // depends on the length TimeCode.ToByte produced.
            l_Bytes.Add(m_TcPrimary.Value);
            l_Bytes.AddRange(m_DeltaAnalogLtcNowLine.Value.IPD_ToByteArray());
            return l_Bytes.ToArray();
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_Counter = _StartCounterSource;
            m_NumPgm.ForceValue = _ByteData[l_Counter++];
            m_NumTL.ForceValue = _ByteData[l_Counter++];
            m_NowLine.ForceValue = m_NowLine.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]); l_Counter += 4;
            m_EffectiveDuration.ForceValue = m_EffectiveDuration.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]); l_Counter += 4;
            m_IRQOut.ForceValue = m_IRQOut.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]); l_Counter += 4;
            // A new TimeCode replaces the old value before decoding, so a reference to the
            // previous TimeCode taken from TCOutTod.Value is not updated by this read.
            m_TCOutTod.ForceValue = new TimeCode();
            // The counter comes back from TimeCode.FromByte instead of being advanced by a fixed
            // step, so any change in the timecode length moves TcPrimary and the delta with it.
            l_Counter = m_TCOutTod.Value.FromByte(l_Counter, _ByteData);
            m_TCOutUsr.ForceValue = new TimeCode();
            l_Counter = m_TCOutUsr.Value.FromByte(l_Counter, _ByteData);
            m_TcPrimary.ForceValue = _ByteData[l_Counter++];
            // Example: with the timecodes ending at offset 30, TcPrimary is read at 30, the delta
            // from bytes 31 to 34, and 35 is returned.
            m_DeltaAnalogLtcNowLine.ForceValue = m_DeltaAnalogLtcNowLine.Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]); l_Counter += 4;
            return l_Counter;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
    }
}
