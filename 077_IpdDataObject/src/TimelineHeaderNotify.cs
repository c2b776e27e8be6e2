/*
 * Decodes a timeline header notification from a fixed byte layout. The fields are a user header,
 * timeline number and name, a variable id with its size byte, track and reference timecode, effect
 * defaults, return and error codes, and a 64-bit checksum. ToByte returns null, so this type is
 * only decoded here. FromByte moves one cursor through the fields in wire order and returns where
 * it stopped. It resets m_UnicodeFlag first, so the VarID's Unicode choice comes from a fresh flag
 * rather than from an earlier call.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using RenlaNix;
using System.ComponentModel;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Fields read by FromByte: Instance 1, NumUser 1, TicketUser 4, NumTimeline 2, Name
    /// TimelineNameSize, VarId_Size 1, VarID TimelineVarIDSize, ReadOnly 1, TrackNumber 2,
    /// TimeLineRefTimeCode 8, EffectiveDuration 4, AudioConfiguration 1, DefaultEffect 1,
    /// DefaultEffectDuration 2, ReturnCode 2, ErrorCode 2, CheckSumTimeLine 8. That totals 40 +
    /// TimelineNameSize + TimelineVarIDSize bytes.
    /// </summary>
    public class TimelineHeaderNotify : DataObjectBase
    {
        /// <summary>
        /// Version and NoficationType are not set by FromByte, since the decoded layout begins at
        /// Instance; they keep whatever value they already had.
        /// </summary>
        [FieldDBName(false, "Version", false, true, false, false, false)]
        public DataPrimitif<Byte> Version
        {
            get { return m_Version; }
        }

        [FieldDBName(false, "NoficationType", false, true, false, false, false)]
        public DataPrimitif<Byte> NoficationType
        {
            get { return m_NoficationType; }
        }

        [FieldDBName(false, "Instance", false, false, false, false, false)]
        public DataPrimitif<Byte> Instance
        {
            get { return m_Instance; }
        }

        [FieldDBName(false, "NumUser", false, false, false, false, false)]
        public DataPrimitif<Byte> NumUser
        {
            get { return m_NumUser; }
        }
        [FieldDBName(false, "TicketUser", false, false, false, false, false)]
        public DataPrimitif<UInt32> TicketUser
        {
            get { return m_TicketUser; }
        }
        [FieldDBName(false, "NumTimeline", false, true, false, false, false)]
        public DataPrimitif<UInt16> NumTimeline
        {
            get { return m_NumTimeline; }
        }
        [FieldDBName(false, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Holds the size byte from the wire, but FromByte always reads a fixed TimelineVarIDSize
        /// bytes for VarID whatever this value is.
        /// </summary>
        [FieldDBName(false, "VarId_Size", false, false, false, false, false)]
        public DataPrimitif<Byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }

        [FieldDBName(false, "VarID", false, false, false, false, false)]
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }

        [FieldDBName(false, "ReadOnly", false, false, false, false, false)]
        public DataPrimitif<Byte> ReadOnly
        {
            get { return m_ReadOnly; }
        }
        [FieldDBName(false, "TrackNumber", false, true, false, false, false)]
        public DataPrimitif<UInt16> TrackNumber
        {
            get { return m_TrackNumber; }
        }
        [FieldDBName(false, "TimeLineRefTimeCode", false, false, false, false, false)]
        public DataObject<TimeCode> TimeLineRefTimeCode
        {
            get { return m_TimeLineRefTimeCode; }
        }
        [FieldDBName(false, "EffectiveDuration", false, false, false, false, false)]
        public DataPrimitif<UInt32> EffectiveDuration
        {
            get { return m_EffectiveDuration; }
        }
        [FieldDBName(false, "m_AudioConfiguration", false, false, false, false, false)]
        public DataPrimitif<Byte> AudioConfiguration
        {
            get { return m_AudioConfiguration; }
        }
        [FieldDBName(false, "m_DefaultEffect", false, false, false, false, false)]
        public DataPrimitif<Byte> DefaultEffect
        {
            get { return m_DefaultEffect; }
        }
        [FieldDBName(false, "m_DefaultEffectDuration", false, false, false, false, false)]
        public DataPrimitif<UInt16> DefaultEffectDuration
        {
            get { return m_DefaultEffectDuration; }
        }
        [FieldDBName(false, "ReturnCode", false, false, false, false, false)]
        public DataPrimitif<UInt16> ReturnCode
        {
            get { return m_ReturnCode; }
        }
        [FieldDBName(false, "ErrorCode", false, false, false, false, false)]
        public DataPrimitif<UInt16> ErrorCode
        {
            get { return m_ErrorCode; }
        }
        [FieldDBName(false, "CheckSumTimeLine", false, false, false, false, false)]
        public DataPrimitif<UInt64> CheckSumTimeLine
        {
            get { return m_CheckSumTimeLine; }
        }

        protected DataPrimitif<Byte> m_Version = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NoficationType = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_Instance = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_NumUser = new DataPrimitif<Byte>();
        protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();
        protected DataPrimitif<UInt16> m_NumTimeline = new DataPrimitif<UInt16>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<Byte> m_VarId_Size = new DataPrimitif<Byte>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<Byte> m_ReadOnly = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt16> m_TrackNumber = new DataPrimitif<UInt16>();
        /// <summary>
        /// FromByte decodes into this wrapper's existing Value instead of assigning a new TimeCode,
        /// so the wrapper created here is the one filled.
        /// </summary>
        protected DataObject<TimeCode> m_TimeLineRefTimeCode = new DataObject<TimeCode>();
        protected DataPrimitif<UInt32> m_EffectiveDuration = new DataPrimitif<UInt32>();
        protected DataPrimitif<Byte> m_AudioConfiguration = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_DefaultEffect = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt16> m_DefaultEffectDuration = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_ReturnCode = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_ErrorCode = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt64> m_CheckSumTimeLine = new DataPrimitif<UInt64>();

        /// <summary>
        /// Stored in static fields, so every TimelineHeaderNotify shares one binding map and one
        /// table name.
        /// </summary>
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        override internal Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        public TimelineHeaderNotify()
            : base("TimelineHeaderNotify", 0, 0)
        {
        }

        #region byte array management
        /// <summary>
        /// Encoding is not provided: this returns null, not an empty array, so callers must check
        /// before using the result.
        /// </summary>
        public override byte[] ToByte()
        {
            return null;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the offset after CheckSumTimeLine; from a start of 0 that is 40 +
        /// TimelineNameSize + TimelineVarIDSize. On an exception such as data shorter than the
        /// layout, it logs and returns the data length, and fields decoded before the failure keep
        /// their new values.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int _StartCounter = _StartCounterSource;
            try
            {
                m_UnicodeFlag = new byte[1];

                //Instance
                m_Instance.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;
                //NumUser
                m_NumUser.ForceValue = _ByteData[_StartCounter];
                _StartCounter++;

                // Multi-byte integers here and below are assembled by the library converters from
                // consecutive bytes at the cursor, in the converters' byte order.
                m_TicketUser.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    );
                _StartCounter += 4;

                // NumTimeline follows the eight-byte user header; from a start of 0 it occupies
                // offsets 6 and 7.
                m_NumTimeline.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    );
                _StartCounter += 2;

                //Name
                m_Name.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(
                   false
                   , _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                     , _ByteData[_StartCounter + 4]
                    , _ByteData[_StartCounter + 5]
                    , _ByteData[_StartCounter + 6]
                    , _ByteData[_StartCounter + 7]
                    , _ByteData[_StartCounter + 8]
                    , _ByteData[_StartCounter + 9]
                    , _ByteData[_StartCounter + 10]
                    , _ByteData[_StartCounter + 11]
                    , _ByteData[_StartCounter + 12]
                    , _ByteData[_StartCounter + 13]
                    , _ByteData[_StartCounter + 14]
                    , _ByteData[_StartCounter + 15]
                    , _ByteData[_StartCounter + 16]
                    , _ByteData[_StartCounter + 17]
                    , _ByteData[_StartCounter + 18]
                    , _ByteData[_StartCounter + 19]
                    , _ByteData[_StartCounter + 20]
                    , _ByteData[_StartCounter + 21]
                    , _ByteData[_StartCounter + 22]
                    , _ByteData[_StartCounter + 23]
                    );
                // The name is decoded from the 24 bytes listed above with the Unicode argument
                // false; the cursor then moves by TimelineNameSize.
                _StartCounter += RenlaNix.CIPRemoteConstants.TimelineNameSize;

                //Varid size
                m_VarId_Size.Value = _ByteData[_StartCounter];
                _StartCounter++;

                // The VarID bytes are copied into their own buffer of exactly TimelineVarIDSize so
                // the converter receives the whole field as one array. length is the write index
                // into that buffer, running from 0 to TimelineVarIDSize-1 while i walks the
                // matching source offsets.
                byte[] _arrayVarid = new byte[RenlaNix.CIPRemoteConstants.TimelineVarIDSize];
                int length = 0;
                for (int i = _StartCounter; i < _StartCounter + RenlaNix.CIPRemoteConstants.TimelineVarIDSize; i++)
                {
                    _arrayVarid[length] = _ByteData[i];
                    length++;
                }

                //Varid
                m_VarID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(
                  RenlaNix.CManageBitmap.ManageBitmap.isBitRised(0, m_UnicodeFlag)
                    , _arrayVarid
                    );
                // The Unicode choice for VarID comes from bit 0 of m_UnicodeFlag, which this
                // method set to a new one-byte array at its start and does not change before this
                // point.
                _StartCounter += RenlaNix.CIPRemoteConstants.TimelineVarIDSize;

                //ReadOnly
                m_ReadOnly.Value = _ByteData[_StartCounter];
                // From ReadOnly to the checksum the fields take a fixed 31 bytes, whatever the
                // name and id sizes are.
                _StartCounter++;

                m_TrackNumber.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    _ByteData[_StartCounter]
                   , _ByteData[_StartCounter + 1]
                   );
                _StartCounter += 2;

                //TimeLineRefTC
                m_TimeLineRefTimeCode.Value.FromByte(_StartCounter, _ByteData);
                // TimeCode.FromByte receives the whole buffer and the cursor, and its return value
                // is not used. The cursor advances a fixed 8 bytes, the timecode width also used
                // by TimelineGCInfo.
                _StartCounter += 8;

                m_EffectiveDuration.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                     _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    );
                _StartCounter += 4;

                //AudioConfiguration
                m_AudioConfiguration.Value = _ByteData[_StartCounter];
                _StartCounter++;

                //DefaultEffect
                m_DefaultEffect.Value = _ByteData[_StartCounter];
                _StartCounter++;

                m_DefaultEffectDuration.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    );
                _StartCounter += 2;

                m_ReturnCode.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                                   _ByteData[_StartCounter]
                                  , _ByteData[_StartCounter + 1]
                                  );
                _StartCounter += 2;

                m_ErrorCode.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    );
                _StartCounter += 2;

                // The trailing 64-bit checksum is only read and stored; nothing here compares it
                // with the decoded bytes.
                m_CheckSumTimeLine.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt64(
                      _ByteData[_StartCounter]
                    , _ByteData[_StartCounter + 1]
                    , _ByteData[_StartCounter + 2]
                    , _ByteData[_StartCounter + 3]
                    , _ByteData[_StartCounter + 4]
                    , _ByteData[_StartCounter + 5]
                    , _ByteData[_StartCounter + 6]
                    , _ByteData[_StartCounter + 7]
                    );
                _StartCounter += 8;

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
