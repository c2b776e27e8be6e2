/*
 * Holds the fixed 28-byte header shared by the timeline argument messages and converts it to and
 * from bytes. Each field is a DataPrimitif wrapper exposed read-only through a property tagged
 * with its database column name. ToByte appends the fields in a fixed order, and FromByte reads
 * them back in that same order and returns the offset just past them. Derived classes call the
 * base first and handle their own fields after that offset. The binding dictionaries and table
 * name are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class TimelineArgBase : DataObjectBase
    {
        /// <summary>
        /// Header fields in wire order. ToByte writes them at widths of 1, 2, 2, 2, 1, 1, 4, 1, 1,
        /// 2, 2, 4, 1 and 4 bytes, which sum to the 28 that FromByte checks for.
        /// </summary>
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        protected DataPrimitif<ushort> m_TimelineTracks = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_PlayerTracks = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_SyncTracks = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_NumTimeline = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Mode = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_CmdPlayer = new DataPrimitif<short>();
        protected DataPrimitif<short> m_CmdRecorder = new DataPrimitif<short>();
        protected DataPrimitif<uint> m_GotoIRQ = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_MoveNowlineMode = new DataPrimitif<byte>();
        protected DataPrimitif<uint> m_Bitmap = new DataPrimitif<uint>();

        // Static metadata
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// These statics back the overridden binding and table-name properties. A value set through
        /// any instance is seen by all of them, including TimelineArg and TimelineCommitArg, which
        /// do not override these properties.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";

        /// <summary>
        /// Passes the fixed name "TimelineArgBase" and two zeros to DataObjectBase. Nothing else is
        /// needed here because each field is initialised at its declaration.
        /// </summary>
        public TimelineArgBase()
            : base("TimelineArgBase", 0, 0)
        {
        }


        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }


        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }


        /// <summary>
        /// Setting TableName on one instance changes it for every instance, since the setter writes
        /// the static field.
        /// </summary>
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }

        }


        [FieldDBName(false, "TLVersion", false, true)]
        public DataPrimitif<byte> TLVersion
        {
            get { return m_TLVersion; }
        }
        [FieldDBName(false, "TimelineTracks", false, true)]
        public DataPrimitif<ushort> TimelineTracks
        {
            get { return m_TimelineTracks; }
        }
        [FieldDBName(false, "PlayerTracks", false, true)]
        public DataPrimitif<ushort> PlayerTracks
        {
            get { return m_PlayerTracks; }
        }
        [FieldDBName(false, "SyncTracks", false, true)]
        public DataPrimitif<ushort> SyncTracks
        {
            get { return m_SyncTracks; }
        }
        [FieldDBName(false, "NumTimeline", false, true)]
        public DataPrimitif<byte> NumTimeline
        {
            get { return m_NumTimeline; }
        }
        [FieldDBName(false, "NumUser", false, true)]
        public DataPrimitif<byte> NumUser
        {
            get { return m_NumUser; }
        }
        [FieldDBName(false, "TicketUser", false, false)]
        public DataPrimitif<uint> TicketUser
        {
            get { return m_TicketUser; }
        }
        [FieldDBName(false, "Type", false, true)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }
        [FieldDBName(false, "Mode", false, true)]
        public DataPrimitif<byte> Mode
        {
            get { return m_Mode; }
        }
        [FieldDBName(false, "CmdPlayer", false, true)]
        public DataPrimitif<short> CmdPlayer
        {
            get { return m_CmdPlayer; }
        }
        [FieldDBName(false, "CmdRecorder", false, true)]
        public DataPrimitif<short> CmdRecorder
        {
            get { return m_CmdRecorder; }
        }
        [FieldDBName(false, "GotoIRQ", false, false)]
        public DataPrimitif<uint> GotoIRQ
        {
            get { return m_GotoIRQ; }
        }
        [FieldDBName(false, "MoveNowlineMode", false, true)]
        public DataPrimitif<byte> MoveNowlineMode
        {
            get { return m_MoveNowlineMode; }
        }
        [FieldDBName(false, "Bitmap", false, false)]
        public DataPrimitif<uint> Bitmap
        {
            get { return m_Bitmap; }
        }

        /// <summary>
        /// Writes the header as 28 bytes, in exactly the order FromByte reads them back.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> result = new List<byte>();
            try
            {
                UInt16 _TmpUint16 = 0;
                Int16 _TmpInt16 = 0;
                UInt32 _TmpUint32 = 0;

                // Resets m_UnicodeFlag to a single zero byte. TimelineArg.ToByte resets it again
                // after this call, before setting its own string bits.
                m_UnicodeFlag = new byte[1];
                // TLVersion, NumTimeline, NumUser, Type, Mode and MoveNowlineMode are written from
                // Value directly with no WasChanged check. The wider fields instead fall back to
                // zero when unchanged.
                result.Add(m_TLVersion.Value);

                // A field never marked as changed is sent as 0 whatever its Value holds; an
                // untouched TimelineTracks, for example, yields two zero bytes.
                if (m_TimelineTracks.WasChanged)
                    _TmpUint16 = m_TimelineTracks.Value;
                else
                    _TmpUint16 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(_TmpUint16));

                if (m_PlayerTracks.WasChanged)
                    _TmpUint16 = m_PlayerTracks.Value;
                else
                    _TmpUint16 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(_TmpUint16));

                if (m_SyncTracks.WasChanged)
                    _TmpUint16 = m_SyncTracks.Value;
                else
                    _TmpUint16 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(_TmpUint16));

                result.Add(m_NumTimeline.Value);
                result.Add(m_NumUser.Value);

                if (m_TicketUser.WasChanged)
                    _TmpUint32 = m_TicketUser.Value;
                else
                    _TmpUint32 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(_TmpUint32));

                result.Add(m_Type.Value);
                result.Add(m_Mode.Value);

                if (m_CmdPlayer.WasChanged)
                    _TmpInt16 = m_CmdPlayer.Value;
                else
                    _TmpInt16 = 0;
                // CmdPlayer and CmdRecorder are signed and go through the Int16 converter. A value
                // such as -1 occupies the same two-byte slot that FromByte reads back with
                // ByteArrayToInt16.
                result.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(_TmpInt16));

                if (m_CmdRecorder.WasChanged)
                    _TmpInt16 = m_CmdRecorder.Value;
                else
                    _TmpInt16 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(_TmpInt16));

                if (m_GotoIRQ.WasChanged)
                    _TmpUint32 = m_GotoIRQ.Value;
                else
                    _TmpUint32 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(_TmpUint32));

                result.Add(m_MoveNowlineMode.Value);

                if (m_Bitmap.WasChanged)
                    _TmpUint32 = m_Bitmap.Value;
                else
                    _TmpUint32 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(_TmpUint32));

            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // Clearing drops any bytes already appended, so a failure yields an empty array,
                // not a truncated header.
                result.Clear();
            }
            return result.ToArray();
        }

        /// <summary>
        /// The params form lets callers pass the bytes directly; it always starts reading at offset
        /// 0.
        /// </summary>
        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Returns the offset just past the header, which is _StartCounterSource + 28 on success.
        /// Derived FromByte methods continue reading from that returned offset.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            Int32 _CursorPos = _StartCounterSource;

            // The check sits outside the try, so a short buffer throws ArgumentException to the
            // caller instead of being logged. For example, a 30-byte buffer read from offset 3
            // leaves 27 bytes and throws.
            if (_ByteData.Length - _CursorPos < 28)
                throw new ArgumentException("Buffer too short for timeline header.", "_ByteData");

            try
            {
                // Fields are assigned with ForceValue in exactly the order ToByte writes them.
                // Reordering either side alone shifts every later field.
                m_TLVersion.ForceValue = _ByteData[_CursorPos];
                _CursorPos++;

                m_TimelineTracks.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1] });
                _CursorPos += 2;

                m_PlayerTracks.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1] });
                _CursorPos += 2;

                m_SyncTracks.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1] });
                _CursorPos += 2;

                m_NumTimeline.ForceValue = _ByteData[_CursorPos];
                _CursorPos++;

                m_NumUser.ForceValue = _ByteData[_CursorPos];
                _CursorPos++;

                m_TicketUser.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1], _ByteData[_CursorPos + 2], _ByteData[_CursorPos + 3] });
                _CursorPos += 4;

                m_Type.ForceValue = _ByteData[_CursorPos];
                _CursorPos++;

                m_Mode.ForceValue = _ByteData[_CursorPos];
                _CursorPos++;

                m_CmdPlayer.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1] });
                _CursorPos += 2;

                m_CmdRecorder.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1] });
                _CursorPos += 2;

                m_GotoIRQ.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1], _ByteData[_CursorPos + 2], _ByteData[_CursorPos + 3] });
                _CursorPos += 4;

                m_MoveNowlineMode.ForceValue = _ByteData[_CursorPos];
                _CursorPos++;

                m_Bitmap.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new Byte[] { _ByteData[_CursorPos], _ByteData[_CursorPos + 1], _ByteData[_CursorPos + 2], _ByteData[_CursorPos + 3] });
                _CursorPos += 4;
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // After a logged failure the cursor jumps to the buffer end, so a derived class
                // continuing from the returned offset finds no bytes left and fails in its own
                // catch.
                _CursorPos = _ByteData.Length;
            }
            return _CursorPos;
        }
    }
}
