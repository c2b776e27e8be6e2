/*
 * Holds the leading header fields of a timeline argument and converts them to and from a fixed
 * block that FromByte reads as 28 bytes; TimelineArg builds its own fields on top of this block.
 * ToByte writes the fields in one order. Most numeric fields are zeroed when never set, while the
 * version, count, type, mode and nowline-mode bytes are written as they stand. FromByte reads the
 * same order from a given offset and returns the offset after the block. The table name and both
 * binding dictionaries live in static fields, so every instance, TimelineArg included, reads and
 * replaces the same values through the overriding properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class TimelineArgBase : DataObjectBase<IDATimelineArgBase, TimelineArgBase>, IDATimelineArgBase
    {
        /// <summary>
        /// The getter and setter both go to a static field, so assigning through any one instance
        /// changes the binding that every TimelineArgBase and TimelineArg sees. It stays null until
        /// something assigns it.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return TimelineArgBase.s_PropertiesBinding;
            }
            set
            {
                TimelineArgBase.s_PropertiesBinding = value;
            }
        }
        /// <summary>
        /// Shared across instances in the same way as PropertiesBinding, through its own static
        /// field.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return TimelineArgBase.s_DBPropertiesBinding;
            }
            set
            {
                TimelineArgBase.s_DBPropertiesBinding = value;
            }
        }
        /// <summary>
        /// The table name is also static, so setting it through one instance renames it for all
        /// instances.
        /// </summary>
        public override string TableName
        {
            get
            {
                return TimelineArgBase.s_TableName;
            }
            set
            {
                TimelineArgBase.s_TableName = value;
            }
        }

        /// <summary>
        /// Each property returns its protected holder, so callers and TimelineArg set values
        /// through the holder and cannot swap it out.
        /// </summary>
        [FieldDBNameAttribute(false, "TLVersion", false, true, false, false, false)]
        public DataPrimitif<byte> TLVersion { get { return m_TLVersion; } }
        [FieldDBNameAttribute(false, "TimelineTracks", false, true, false, false, false)]
        public DataPrimitif<UInt16> TimelineTracks { get { return m_TimelineTracks; } }
        [FieldDBNameAttribute(false, "PlayerTracks", false, true, false, false, false)]
        public DataPrimitif<UInt16> PlayerTracks { get { return m_PlayerTracks; } }
        [FieldDBNameAttribute(false, "SyncTracks", false, true, false, false, false)]
        public DataPrimitif<UInt16> SyncTracks { get { return m_SyncTracks; } }
        [FieldDBNameAttribute(false, "NumTimeline", false, true, false, false, false)]
        public DataPrimitif<byte> NumTimeline { get { return m_NumTimeline; } }
        [FieldDBNameAttribute(false, "NumUser", false, true, false, false, false)]
        public DataPrimitif<byte> NumUser { get { return m_NumUser; } }
        [FieldDBNameAttribute(false, "TicketUser", false, false, false, false, false)]
        public DataPrimitif<UInt32> TicketUser { get { return m_TicketUser; } }
        [FieldDBNameAttribute(false, "Type", false, true, false, false, false)]
        public DataPrimitif<byte> Type { get { return m_Type; } }
        [FieldDBNameAttribute(false, "Mode", false, true, false, false, false)]
        public DataPrimitif<byte> Mode { get { return m_Mode; } }
        [FieldDBNameAttribute(false, "CmdPlayer", false, true, false, false, false)]
        public DataPrimitif<Int16> CmdPlayer { get { return m_CmdPlayer; } }
        [FieldDBNameAttribute(false, "CmdRecorder", false, true, false, false, false)]
        public DataPrimitif<Int16> CmdRecorder { get { return m_CmdRecorder; } }
        [FieldDBNameAttribute(false, "GotoIRQ", false, false, false, false, false)]
        public DataPrimitif<UInt32> GotoIRQ { get { return m_GotoIRQ; } }
        [FieldDBNameAttribute(false, "MoveNowlineMode", false, true, false, false, false)]
        public DataPrimitif<byte> MoveNowlineMode { get { return m_MoveNowlineMode; } }
        [FieldDBNameAttribute(false, "Bitmap", false, false, false, false, false)]
        public DataPrimitif<UInt32> Bitmap { get { return m_Bitmap; } }

        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_TimelineTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_PlayerTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_SyncTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_NumTimeline = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_TicketUser = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Mode = new DataPrimitif<byte>();
        protected DataPrimitif<Int16> m_CmdPlayer = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_CmdRecorder = new DataPrimitif<Int16>();
        protected DataPrimitif<UInt32> m_GotoIRQ = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_MoveNowlineMode = new DataPrimitif<byte>();
        protected DataPrimitif<UInt32> m_Bitmap = new DataPrimitif<UInt32>();

        /// <summary>
        /// All three statics start unset and are shared by every instance; only the overriding
        /// properties above read or write them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;

        /// <summary>
        /// TimelineArg adds no constructor logic, so this base call is the only constructor setup
        /// either type receives.
        /// </summary>
        public TimelineArgBase()
            : base("TimelineArgBase", 0, 0)
        {
        }

        /// <summary>
        /// Convert the value of the object into bytes
        /// </summary>
        /// <returns>A table containing all parameters</returns>
        public override byte[] ToByte()
        {
            // Fields are appended in exactly the order FromByte reads them. Byte fields are read
            // as 1 byte, UInt16 and Int16 as 2, and UInt32 as 4.
            List<byte> result = new List<byte>();
            try
            {
                UInt16 tempItemValue_UInt16 = 0;
                Int16 tempItemValue_Int16 = 0;
                UInt32 tempItemValue_UInt32 = 0;

                // Resets the Unicode flag to one clear byte. This block holds no strings, and
                // TimelineArg.ToByte resets the flag again after this call.
                m_UnicodeFlag = new byte[1];

                // TLVersion is written from Value without a WasChanged test, as are NumTimeline,
                // NumUser, Type, Mode and MoveNowlineMode. The other fields fall back to zero when
                // unset.
                result.Add(m_TLVersion.Value);

                // An unset field still fills its slot with zeros, so the offsets of all later
                // fields stay fixed.
                if (m_TimelineTracks.WasChanged == true)
                {
                    tempItemValue_UInt16 = m_TimelineTracks.Value;
                }
                else
                {
                    tempItemValue_UInt16 = 0;
                }
                result.AddRange(tempItemValue_UInt16.IPD_ToByteArray());
                
                if (m_PlayerTracks.WasChanged == true)
                {
                    tempItemValue_UInt16 = m_PlayerTracks.Value;
                }
                else
                {
                    tempItemValue_UInt16 = 0;
                }
                result.AddRange(tempItemValue_UInt16.IPD_ToByteArray());

                if (m_SyncTracks.WasChanged == true)
                {
                    tempItemValue_UInt16 = m_SyncTracks.Value;
                }
                else
                {
                    tempItemValue_UInt16 = 0;
                }
                result.AddRange(tempItemValue_UInt16.IPD_ToByteArray());

                result.Add(m_NumTimeline.Value);
                result.Add(m_NumUser.Value);

                // TicketUser occupies relative offsets 9 to 12, right after the two single-byte
                // counts at 7 and 8.
                if (m_TicketUser.WasChanged == true)
                {
                    tempItemValue_UInt32 = m_TicketUser.Value;
                }
                else
                {
                    tempItemValue_UInt32 = 0;
                }
                result.AddRange(tempItemValue_UInt32.IPD_ToByteArray());

                result.Add(m_Type.Value);
                result.Add(m_Mode.Value);

                if (m_CmdPlayer.WasChanged == true)
                {
                    tempItemValue_Int16 = m_CmdPlayer.Value;
                }
                else
                {
                    tempItemValue_Int16 = 0;
                }
                result.AddRange(tempItemValue_Int16.IPD_ToByteArray());

                if (m_CmdRecorder.WasChanged == true)
                {
                    tempItemValue_Int16 = m_CmdRecorder.Value;
                }
                else
                {
                    tempItemValue_Int16 = 0;
                }
                result.AddRange(tempItemValue_Int16.IPD_ToByteArray());

                // GotoIRQ occupies relative offsets 19 to 22, after CmdPlayer at 15 to 16 and
                // CmdRecorder at 17 to 18.
                if (m_GotoIRQ.WasChanged == true)
                {
                    tempItemValue_UInt32 = m_GotoIRQ.Value;
                }
                else
                {
                    tempItemValue_UInt32 = 0;
                }
                result.AddRange(tempItemValue_UInt32.IPD_ToByteArray());

                result.Add(m_MoveNowlineMode.Value);

                // Bitmap is last, at relative offsets 24 to 27, which brings the block to 28
                // bytes.
                if (m_Bitmap.WasChanged == true)
                {
                    tempItemValue_UInt32 = m_Bitmap.Value;
                }
                else
                {
                    tempItemValue_UInt32 = 0;
                }
                result.AddRange(tempItemValue_UInt32.IPD_ToByteArray());
            }
            catch (System.Exception myException)
            {
                // On failure the partly filled list is cleared and an empty array is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, myException);
                result.Clear();
            }
            return result.ToArray();
        }
        /// <summary>
        /// Convert bytes into the value of the object
        /// </summary>
        /// <param name="_byteData">Byte data table</param>
        /// <returns>the end of reading</returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Decoding always starts at offset 0 of the buffer.
            return FromByte(0, _byteData);
        }
        /// <summary>
        /// Convert bytes into the value of the object
        /// </summary>
        /// <param name="_startCounterSource">begin of reading</param>
        /// <param name="_byteData">Byte data table</param>
        /// <returns>the end of reading</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // The cursor starts at the caller's offset, so this block can sit anywhere in a larger
            // buffer; TimelineArg.FromByte passes its own start here.
            int startCounter = _startCounterSource;
            try
            {
                // Every field here is assigned through ForceValue, whatever WasChanged said when
                // the bytes were written.
                m_TLVersion.ForceValue = _byteData[startCounter];
                startCounter++;
                // Multi-byte values take their bytes in buffer order, and IPD_FromByteArray
                // combines them. The three track counts sit at relative offsets 1, 3 and 5.
                m_TimelineTracks.ForceValue = m_TimelineTracks.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;
                m_PlayerTracks.ForceValue = m_PlayerTracks.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;
                m_SyncTracks.ForceValue = m_SyncTracks.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;

                m_NumTimeline.ForceValue = _byteData[startCounter];
                startCounter++;

                m_NumUser.ForceValue = _byteData[startCounter];
                startCounter++;

                // Four bytes starting at relative offset 9; the same pattern is used for GotoIRQ
                // and Bitmap.
                m_TicketUser.ForceValue = m_TicketUser.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                startCounter += 4;
                
                m_Type.ForceValue = _byteData[startCounter ];
                startCounter++;
                m_Mode.ForceValue = _byteData[startCounter];
                startCounter++;

                // The two command values are signed Int16 values and each takes two bytes.
                m_CmdPlayer.ForceValue = m_CmdPlayer.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;
                m_CmdRecorder.ForceValue = m_CmdRecorder.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;
                m_GotoIRQ.ForceValue = m_GotoIRQ.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                startCounter += 4;

                m_MoveNowlineMode.ForceValue = _byteData[startCounter];
                startCounter++;
                m_Bitmap.ForceValue = m_Bitmap.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                // After Bitmap the cursor is 28 bytes past the start; for example, a start of 10
                // gives 38.
                startCounter += 4;
            }
            catch (System.Exception myException)
            {
                // An index past the buffer end is caught and logged, and the buffer length is
                // returned. TimelineArg.FromByte then continues from that length, fails on its
                // first index and returns the length again.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, myException);
                startCounter = _byteData.Length;
            }
            return startCounter;
        }
    }
}
