/*
 * Converts a timeline command argument to a fixed-layout byte block and back, extending the block
 * that TimelineArgBase builds. ToByte takes the base bytes first, then appends the name, variable
 * ID, track, reference time code, audio, effect and flag fields in one fixed order. FromByte lets
 * the base read its part and continues from the offset the base returns, reading the same fields
 * in the same order. Fields never set are written as zero or as an empty fixed-width string, so
 * each field keeps its slot whichever values were assigned. Both directions share m_UnicodeFlag:
 * bit 0 marks a Unicode name and bit 3 a Unicode variable ID. Errors are logged rather than
 * thrown, producing an empty array or an offset equal to the buffer length.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Each public property only returns its protected holder, so callers change values through the
    /// holder itself and cannot replace it.
    /// </summary>
    [Serializable]
    class TimelineArg : TimelineArgBase, IDATimelineArg
    {
        [FieldDBNameAttribute(false, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name { get { return m_Name; } }
        [FieldDBNameAttribute(false, "VarId_Size", false, false, false, false, false)]
        public DataPrimitif<byte> VarId_Size { get { return m_VarId_Size; } }
        [FieldDBNameAttribute(false, "VarID", false, false, false, false, false)]
        public DataPrimitif<String> VarID { get { return m_VarID; } }
        [FieldDBNameAttribute(false, "ReadOnly", false, false, false, false, false)]
        public DataPrimitif<byte> ReadOnly { get { return m_ReadOnly; } }
        [FieldDBNameAttribute(false, "TrackNumber", false, false, false, true, false)]
        public DataPrimitif<UInt16> TrackNumber { get { return m_TrackNumber; } }
        [FieldDBNameAttribute(false, "TimeLineRefTimeCode", false, false, false, false, false)]
        public DataObject<TimeCode> TimeLineRefTimeCode { get { return m_TimeLineRefTimeCode; } }
        [FieldDBNameAttribute(false, "m_ConfigAudio", false, false, false, false, false)]
        public DataPrimitif<byte> ConfigAudio { get { return m_ConfigAudio; } }
        [FieldDBNameAttribute(false, "TimeLineDefaultEffect", false, false, false, false, false)]
        public DataPrimitif<byte> TimeLineDefaultEffect { get { return m_TimeLineDefaultEffect; } }
        [FieldDBNameAttribute(false, "TimeLineDefaultEffectDuration", false, false, false, true, false)]
        public DataPrimitif<UInt16> TimeLineDefaultEffectDuration { get { return m_TimeLineDefaultEffectDuration; } }
        [FieldDBNameAttribute(false, "Force", false, false, false, false, false)]
        public DataPrimitif<byte> Force { get { return m_Force; } }
        [FieldDBNameAttribute(false, "DeleteAssociatedClips", false, false, false, false, false)]
        public DataPrimitif<bool> DeleteAssociatedClips { get { return m_DeleteAssociatedClips; } }
        [FieldDBNameAttribute(false, "SerialNum", false, false, false, false, false)]
        public DataPrimitif<uint> SerialNum { get { return m_SerialNum; } }
        [FieldDBNameAttribute(false, "TimelineID", false, false, false, false, false)]
        public DataPrimitif<int> TimelineID { get { return m_TimelineID; } }
        [FieldDBNameAttribute(false, "UserID", false, false, false, false, false)]
        public DataPrimitif<int> UserID { get { return m_UserID; } }
        [FieldDBNameAttribute(false, "AddInFifo", false, false, false, false, false)]
        public DataPrimitif<bool> AddInFifo { get { return m_AddInFifo; } }

        /// <summary>
        /// Every holder is created by its field initializer, so ToByte and FromByte use WasChanged
        /// and Value without null checks. Only the TimeCode inside m_TimeLineRefTimeCode can be
        /// null, and ToByte tests for that.
        /// </summary>
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();
        protected DataPrimitif<String> m_VarID = new DataPrimitif<String>();
        protected DataPrimitif<byte> m_ReadOnly = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_TrackNumber = new DataPrimitif<UInt16>();
        protected DataObject<TimeCode> m_TimeLineRefTimeCode = new DataObject<TimeCode>();
        protected DataPrimitif<byte> m_ConfigAudio = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TimeLineDefaultEffect = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_TimeLineDefaultEffectDuration = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_Force = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_DeleteAssociatedClips = new DataPrimitif<bool>();
        /// <summary>
        /// SerialNum, TimelineID, UserID and AddInFifo appear in neither ToByte nor FromByte here,
        /// so they are not carried in the byte block.
        /// </summary>
        protected DataPrimitif<UInt32> m_SerialNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int32> m_TimelineID = new DataPrimitif<int>();
        protected DataPrimitif<Int32> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_AddInFifo = new DataPrimitif<bool>();

        /// <summary>
        /// These are plain values without a holder or field attribute, so they have no change
        /// tracking, and the byte conversion here leaves them out.
        /// </summary>
        private UInt32 m_machineID;
        private byte m_ApplicationID;
    
        public UInt32 MachineID { get { return m_machineID; } set { m_machineID = value; } }
        public byte ApplicationID { get { return m_ApplicationID; } set { m_ApplicationID = value; } }
        

        /// <summary>
        /// No setup of its own. The implicit base constructor call and the field initializers are
        /// all the state a new instance gets.
        /// </summary>
        public TimelineArg()
        {
        }
        /// <summary>
        /// Convert the value of the object into bytes
        /// </summary>
        /// <returns>A table containing all parameters</returns>
        public override byte[] ToByte()
        {
            // Each string encoding call refills useUnicode, and the flag is tested right after
            // that call. A Unicode name therefore does not affect the variable ID check.
            bool useUnicode = false;
            UInt16 tempItemValue_UInt16 = 0;
            byte tempItemValue_Byte;
            String tempItemValue_String;
            UInt64 TimeLineRefTimeCode = 0;
            // The base bytes come first, so the fields of this class start where the base block
            // ends. This is the same offset that FromByte gets back from base.FromByte.
            List<byte> result = new List<byte>(base.ToByte());
            try
            {
                // A fresh one-byte flag replaces the one the base ToByte just built, so only the
                // bits raised below are kept.
                m_UnicodeFlag = new byte[1];

                // An unset name becomes an empty string, but it is still encoded to the
                // TimelineNameSize width that FromByte skips over, so later fields do not shift.
                if (m_Name.WasChanged == true)
                {
                    tempItemValue_String = m_Name.Value;
                }
                else
                {
                    tempItemValue_String = String.Empty;
                }
                result.AddRange(tempItemValue_String.IPD_ToByteArray(CIPRemoteConstants.TimelineNameSize, out useUnicode));
                if (useUnicode == true)
                {
                    m_UnicodeFlag.IPD_RiseBit(0);
                }

                // VarId_Size is appended whatever its WasChanged state, unlike the fields around
                // it.
                result.Add(m_VarId_Size);
                
                if (m_VarID.WasChanged == true)
                {
                    tempItemValue_String = m_VarID.Value;
                }
                else
                {
                    tempItemValue_String = String.Empty;
                }
                // Same fixed-width pattern as the name, but it uses TimelineVarIDSize and flag bit
                // 3.
                result.AddRange(tempItemValue_String.IPD_ToByteArray(CIPRemoteConstants.TimelineVarIDSize, out useUnicode));
                if (useUnicode == true)
                {
                    m_UnicodeFlag.IPD_RiseBit(3);
                }

                if (m_ReadOnly.WasChanged == true)
                {
                    tempItemValue_Byte = m_ReadOnly.Value;
                }
                else
                {
                    tempItemValue_Byte = 0;
                }
                result.Add(tempItemValue_Byte);

                // Unset numeric fields are written as zero so every later field keeps its offset.
                // TrackNumber fills two bytes because FromByte reads two.
                if (m_TrackNumber.WasChanged == true)
                {
                    tempItemValue_UInt16 = m_TrackNumber.Value;
                }
                else
                {
                    tempItemValue_UInt16 = 0;
                }
                result.AddRange(tempItemValue_UInt16.IPD_ToByteArray());

                // A present time code writes its own ToByte output. Without one, a zero UInt64
                // fills the slot, eight bytes wide to match the eight bytes FromByte reads.
                if (m_TimeLineRefTimeCode.Value != null)
                {
                    result.AddRange(m_TimeLineRefTimeCode.Value.ToByte());
                }
                else
                {
                    TimeLineRefTimeCode = 0;
                    result.AddRange(TimeLineRefTimeCode.IPD_ToByteArray());
                }

                if (m_ConfigAudio.WasChanged == true)
                {
                    tempItemValue_Byte = m_ConfigAudio.Value;
                }
                else
                {
                    tempItemValue_Byte = 0;
                }
                result.Add(tempItemValue_Byte);

                if (m_TimeLineDefaultEffect.WasChanged == true)
                {
                    tempItemValue_Byte = m_TimeLineDefaultEffect.Value;
                }
                else
                {
                    tempItemValue_Byte = 0;
                }
                result.Add(tempItemValue_Byte);

                if (m_TimeLineDefaultEffectDuration.WasChanged == true)
                {
                    tempItemValue_UInt16 = m_TimeLineDefaultEffectDuration.Value;
                }
                else
                {
                    tempItemValue_UInt16 = 0;
                }
                result.AddRange(tempItemValue_UInt16.IPD_ToByteArray());

                if (m_Force.WasChanged == true)
                {
                    tempItemValue_Byte = m_Force.Value;
                }
                else
                {
                    tempItemValue_Byte = 0;
                }
                result.Add(tempItemValue_Byte);

                // Written as one byte without a WasChanged check: 1 for true, 0 for false.
                result.Add(Convert.ToByte((bool)m_DeleteAssociatedClips));
            }
            catch (System.Exception myException)
            {
                // A failure anywhere discards the whole list, base bytes included, so the caller
                // gets an empty array instead of a partial block.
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
            // The params form always decodes from offset 0.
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
            // The base consumes its fixed 28-byte block and returns the next offset. For example,
            // a successful base read that starts at 0 returns 28.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int startCounter = _startCounterSource;
            try
            {
                // The decoder receives the name bytes one by one from startCounter and tests bit 0
                // of m_UnicodeFlag. This method never sets that flag, so it must already describe
                // how the incoming name was encoded.
                m_Name.ForceValue = m_Name.ForceValue.IPD_FromByteArray(
                    m_UnicodeFlag.IPD_IsBitRised(0),
                    _byteData[startCounter],
                    _byteData[startCounter + 1],
                    _byteData[startCounter + 2],
                    _byteData[startCounter + 3],
                    _byteData[startCounter + 4],
                    _byteData[startCounter + 5],
                    _byteData[startCounter + 6],
                    _byteData[startCounter + 7],
                    _byteData[startCounter + 8],
                    _byteData[startCounter + 9],
                    _byteData[startCounter + 10],
                    _byteData[startCounter + 11],
                    _byteData[startCounter + 12],
                    _byteData[startCounter + 13],
                    _byteData[startCounter + 14],
                    _byteData[startCounter + 15],
                    _byteData[startCounter + 16],
                    _byteData[startCounter + 17],
                    _byteData[startCounter + 18],
                    _byteData[startCounter + 19],
                    _byteData[startCounter + 20],
                    _byteData[startCounter + 21],
                    _byteData[startCounter + 22],
                    _byteData[startCounter + 23]);
                // The cursor moves past the whole fixed name field, however long the decoded name
                // is.
                startCounter += CIPRemoteConstants.TimelineNameSize;

                m_VarId_Size.Value = _byteData[startCounter];
                startCounter++;

                // The variable ID bytes are copied into a scratch array of the fixed width and
                // then converted using bit 3 of the same flag.
                byte[] tempCharTab = new byte[CIPRemoteConstants.TimelineVarIDSize];
                int tempCounter = 0;
                for (int tempIDCounter = startCounter; tempIDCounter < startCounter + CIPRemoteConstants.TimelineVarIDSize; tempIDCounter++)
                {
                    tempCharTab[tempCounter] = _byteData[tempIDCounter];
                    tempCounter++;
                }
                m_VarID.ForceValue = tempCharTab.IPD_ToString(m_UnicodeFlag.IPD_IsBitRised(3));
                startCounter += CIPRemoteConstants.TimelineVarIDSize;

                m_ReadOnly.Value = _byteData[startCounter];
                startCounter++;

                m_TrackNumber.ForceValue = m_TrackNumber.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;

                // A new TimeCode replaces any previous one before its eight bytes are decoded into
                // it, so an earlier instance is not partly overwritten.
                m_TimeLineRefTimeCode.ForceValue = new TimeCode((byte)4);
                m_TimeLineRefTimeCode.Value.FromByte(
                    _byteData[startCounter],
                    _byteData[startCounter + 1],
                    _byteData[startCounter + 2],
                    _byteData[startCounter + 3],

                    _byteData[startCounter + 4],
                    _byteData[startCounter + 5],
                    _byteData[startCounter + 6],
                    _byteData[startCounter + 7]);
                startCounter += 8;

                m_ConfigAudio.Value = _byteData[startCounter];
                startCounter++;

                m_TimeLineDefaultEffect.Value = _byteData[startCounter];
                startCounter++;

                m_TimeLineDefaultEffectDuration.ForceValue = m_TimeLineDefaultEffectDuration.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;

                m_Force.Value = _byteData[startCounter];
                startCounter++;

                // Any nonzero byte decodes as true.
                m_DeleteAssociatedClips.Value = Convert.ToBoolean(_byteData[startCounter]);
                // On success the result is the offset just after the last byte read. These fields
                // take TimelineNameSize + TimelineVarIDSize + 18 bytes, so a full read from 0
                // returns 46 + TimelineNameSize + TimelineVarIDSize.
                startCounter++;
            }
            catch (System.Exception myException)
            {
                // A buffer that is too short throws when it is indexed past its end. The exception
                // is logged and the buffer length is returned, so the caller sees the buffer as
                // fully consumed. Fields decoded before the failure keep their new values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, myException);
                startCounter = _byteData.Length;
            }
            return startCounter;
        }
    }
}
