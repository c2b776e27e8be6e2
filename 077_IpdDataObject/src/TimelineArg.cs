/*
 * Extends the timeline header with a timeline description and serializes it after the base header.
 * ToByte calls the base first and then appends its own fields; FromByte lets the base consume the
 * header and continues from the offset it returns. Two strings are written at fixed widths, and
 * each string converter's out flag is recorded as a bit in the shared m_UnicodeFlag byte, which
 * FromByte consults to pick the decoding. Several properties are held in memory only and are not
 * part of the byte layout.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class TimelineArg : TimelineArgBase
    {
        /// <summary>
        /// MachineID and ApplicationID are plain fields with no DataPrimitif wrapper or FieldDBName
        /// attribute. Neither ToByte nor FromByte writes or reads them.
        /// </summary>
        private UInt32 m_machineID;
        private Byte m_ApplicationID;

        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();
        protected DataPrimitif<String> m_VarID = new DataPrimitif<String>();
        protected DataPrimitif<byte> m_ReadOnly = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_TrackNumber = new DataPrimitif<ushort>();
        protected DataObject<TimeCode> m_TimeLineRefTimeCode = new DataObject<TimeCode>();
        protected DataPrimitif<byte> m_ConfigAudio = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TimeLineDefaultEffect = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_TimeLineDefaultEffectDuration = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_Force = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_DeleteAssociatedClips = new DataPrimitif<bool>();
        /// <summary>
        /// SerialNum, TimelineID, UserID and AddInFifo are exposed with database names, but ToByte
        /// does not write them and FromByte does not read them, so they do not travel in the byte
        /// form.
        /// </summary>
        protected DataPrimitif<int> m_SerialNum = new DataPrimitif<int>();
        protected DataPrimitif<int> m_TimelineID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_AddInFifo = new DataPrimitif<bool>();

        public TimelineArg()
            : base()
        {
        }

        [FieldDBName(false, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }
        [FieldDBName(false, "VarId_Size", false, false)]
        public DataPrimitif<byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }
        [FieldDBName(false, "VarID", false, false)]
        public DataPrimitif<String> VarID
        {
            get { return m_VarID; }
        }
        [FieldDBName(false, "ReadOnly", false, false)]
        public DataPrimitif<byte> ReadOnly
        {
            get { return m_ReadOnly; }
        }
        [FieldDBName(false, "TrackNumber", false, false, false, true)]
        public DataPrimitif<UInt16> TrackNumber
        {
            get { return m_TrackNumber; }
        }
        [FieldDBName(false, "TimeLineRefTimeCode", false, false)]
        public DataObject<TimeCode> TimeLineRefTimeCode
        {
            get { return m_TimeLineRefTimeCode; }
        }
        [FieldDBName(false, "m_ConfigAudio", false, false)]
        public DataPrimitif<byte> ConfigAudio
        {
            get { return m_ConfigAudio; }
        }
        [FieldDBName(false, "TimeLineDefaultEffect", false, false)]
        public DataPrimitif<byte> TimeLineDefaultEffect
        {
            get { return m_TimeLineDefaultEffect; }
        }
        [FieldDBName(false, "TimeLineDefaultEffectDuration", false, false, false, true)]
        public DataPrimitif<UInt16> TimeLineDefaultEffectDuration
        {
            get { return m_TimeLineDefaultEffectDuration; }
        }
        [FieldDBName(false, "Force", false, false)]
        public DataPrimitif<byte> Force
        {
            get { return m_Force; }
        }
        [FieldDBName(false, "DeleteAssociatedClips", false, false)]
        public DataPrimitif<bool> DeleteAssociatedClips
        {
            get { return m_DeleteAssociatedClips; }
        }
        [FieldDBName(false, "SerialNum", false, false)]
        public DataPrimitif<int> SerialNum
        {
            get { return m_SerialNum; }
        }
        [FieldDBName(false, "TimelineID", false, false)]
        public DataPrimitif<int> TimelineID
        {
            get { return m_TimelineID; }
        }
        [FieldDBName(false, "UserID", false, false)]
        public DataPrimitif<int> UserID
        {
            get { return m_UserID; }
        }
        [FieldDBName(false, "AddInFifo", false, false)]
        public DataPrimitif<bool> AddInFifo
        {
            get { return m_AddInFifo; }
        }

        public UInt32 MachineID
        {
            get { return m_machineID; }
            set { m_machineID = value; }
        }
        public Byte ApplicationID
        {
            get { return m_ApplicationID; }
            set { m_ApplicationID = value; }
        }

        /// <summary>
        /// Appends to the 28 base bytes, in order: Name at TimelineNameSize width, a one-byte
        /// VarId_Size, VarID at TimelineVarIDSize width, then 17 bytes of fixed-width fields. That
        /// gives 28 + TimelineNameSize + TimelineVarIDSize + 18 bytes in all. Any exception empties
        /// the whole result, base header included.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> result = new List<byte>(base.ToByte());

            try
            {
                Boolean _TmpBool = false;
                UInt16 _TmpUint16 = 0;
                Byte _TmpByte;
                String _TmpString;
                UInt64 _TmpUint64 = 0;

                // Resets the flag byte again after base.ToByte, so bits 0 and 3 reflect only the
                // strings written in this call. A bit left over from an earlier call would change
                // how FromByte decodes on this instance.
                m_UnicodeFlag = new byte[1];

                if (m_Name.WasChanged)
                    _TmpString = m_Name.Value;
                else
                    _TmpString = "";
                // TimelineNameSize is passed as the field width, the same amount FromByte advances
                // past. When the converter's out flag comes back true, bit 0 of m_UnicodeFlag is
                // raised.
                result.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(_TmpString, RenlaNix.CIPRemoteConstants.TimelineNameSize, out _TmpBool));
                if (_TmpBool)
                    RenlaNix.CManageBitmap.ManageBitmap.riseBit(0, m_UnicodeFlag);


                // VarId_Size is written as stored, through the wrapper's conversion to byte, with
                // no fallback to zero. It is a separate byte ahead of the fixed-width VarID.
                result.Add(m_VarId_Size);

                if (m_VarID.WasChanged)
                    _TmpString = m_VarID.Value;
                else
                    _TmpString = "";
                // VarID uses bit 3 of the flag, not bit 1; FromByte tests the same bit numbers, 0
                // and 3.
                result.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(_TmpString, RenlaNix.CIPRemoteConstants.TimelineVarIDSize, out _TmpBool));
                if (_TmpBool)
                    RenlaNix.CManageBitmap.ManageBitmap.riseBit(3, m_UnicodeFlag);


                if (m_ReadOnly.WasChanged)
                    _TmpByte = m_ReadOnly.Value;
                else
                    _TmpByte = 0;
                result.Add(_TmpByte);

                if (m_TrackNumber.WasChanged)
                    _TmpUint16 = m_TrackNumber.Value;
                else
                    _TmpUint16 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(_TmpUint16));

                // A null timecode is replaced by a zero UInt64 so that the slot keeps its width.
                // FromByte always reads 8 bytes here and builds a new TimeCode from them, so a
                // null sent comes back as a TimeCode decoded from those bytes, not as null.
                if (m_TimeLineRefTimeCode.Value != null)
                    result.AddRange(m_TimeLineRefTimeCode.Value.ToByte());
                else
                {
                    _TmpUint64 = 0;
                    result.AddRange(RenlaNix.CConvert.Converter.UInt64ToByteArray(_TmpUint64));
                }

                if (m_ConfigAudio.WasChanged)
                    _TmpByte = m_ConfigAudio.Value;
                else
                    _TmpByte = 0;
                result.Add(_TmpByte);

                if (m_TimeLineDefaultEffect.WasChanged)
                    _TmpByte = m_TimeLineDefaultEffect.Value;
                else
                    _TmpByte = 0;
                result.Add(_TmpByte);

                if (m_TimeLineDefaultEffectDuration.WasChanged)
                    _TmpUint16 = m_TimeLineDefaultEffectDuration.Value;
                else
                    _TmpUint16 = 0;
                result.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(_TmpUint16));

                if (m_Force.WasChanged)
                    _TmpByte = m_Force.Value;
                else
                    _TmpByte = 0;
                result.Add(_TmpByte);

                // The cast reads the wrapper as bool, and Convert.ToByte turns true into 1 and
                // false into 0. The reader maps any nonzero byte back to true.
                result.Add(Convert.ToByte((bool)m_DeleteAssociatedClips));
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                result.Clear();
            }
            return result.ToArray();
        }

        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// The base call sits outside this try, so a short header throws to the caller. The derived
        /// fields are then read from the offset the base returns. On success the result is start +
        /// 28 + TimelineNameSize + TimelineVarIDSize + 18.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            Int32 _CursorPos = _StartCounterSource;
            try
            {

                // The decoding is chosen from bit 0 of m_UnicodeFlag as it currently stands on
                // this instance. This method does not read that flag from the buffer, so decoding
                // follows whatever value the instance already holds. The 24 bytes copied literally
                // here must stay equal to TimelineNameSize, by which the cursor advances next.
                m_Name.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(RenlaNix.CManageBitmap.ManageBitmap.isBitRised(0, m_UnicodeFlag),
                    new Byte[] {
                _ByteData[_CursorPos],
                _ByteData[_CursorPos + 1],
                _ByteData[_CursorPos + 2],
                _ByteData[_CursorPos + 3],
                _ByteData[_CursorPos + 4],
                _ByteData[_CursorPos + 5],
                _ByteData[_CursorPos + 6],
                _ByteData[_CursorPos + 7],
                _ByteData[_CursorPos + 8],
                _ByteData[_CursorPos + 9],
                _ByteData[_CursorPos + 10],
                _ByteData[_CursorPos + 11],
                _ByteData[_CursorPos + 12],
                _ByteData[_CursorPos + 13],
                _ByteData[_CursorPos + 14],
                _ByteData[_CursorPos + 15],
                _ByteData[_CursorPos + 16],
                _ByteData[_CursorPos + 17],
                _ByteData[_CursorPos + 18],
                _ByteData[_CursorPos + 19],
                _ByteData[_CursorPos + 20],
                _ByteData[_CursorPos + 21],
                _ByteData[_CursorPos + 22],
                _ByteData[_CursorPos + 23]});

                _CursorPos += RenlaNix.CIPRemoteConstants.TimelineNameSize;

                // VarId_Size is stored as read but does not limit how many VarID bytes are taken:
                // the full TimelineVarIDSize width is always consumed.
                m_VarId_Size.Value = _ByteData[_CursorPos];
                _CursorPos++;

                // The loop copies the bytes from _CursorPos up to _CursorPos + TimelineVarIDSize
                // into _VarID, with _VarID_Count running from 0 alongside. Reading past the end of
                // the buffer throws and lands in the catch.
                Byte[] _VarID = new byte[RenlaNix.CIPRemoteConstants.TimelineVarIDSize];
                Int32 _VarID_Count = 0;

                for (Int32 _VarID_Pos = _CursorPos; _VarID_Pos < _CursorPos + RenlaNix.CIPRemoteConstants.TimelineVarIDSize; _VarID_Pos++)
                {
                    _VarID[_VarID_Count] = _ByteData[_VarID_Pos];
                    _VarID_Count++;
                }

                m_VarID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(RenlaNix.CManageBitmap.ManageBitmap.isBitRised(3, m_UnicodeFlag), _VarID);
                _CursorPos += RenlaNix.CIPRemoteConstants.TimelineVarIDSize;

                m_ReadOnly.Value = _ByteData[_CursorPos];
                _CursorPos++;

                m_TrackNumber.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new Byte[] {
                    _ByteData[_CursorPos],
                    _ByteData[_CursorPos + 1]});
                _CursorPos += 2;

                // A fresh TimeCode replaces any earlier object on every read and fills itself from
                // a copy of the next 8 bytes. Its own FromByte return value is not used, so the
                // cursor always moves by exactly 8.
                m_TimeLineRefTimeCode.ForceValue = new TimeCode((byte)4);
                m_TimeLineRefTimeCode.Value.FromByte(
                    new Byte[] {
                    _ByteData[_CursorPos],
                    _ByteData[_CursorPos + 1],
                    _ByteData[_CursorPos + 2],
                    _ByteData[_CursorPos + 3],
                    _ByteData[_CursorPos + 4],
                    _ByteData[_CursorPos + 5],
                    _ByteData[_CursorPos + 6],
                    _ByteData[_CursorPos + 7]});
                _CursorPos += 8;

                m_ConfigAudio.Value = _ByteData[_CursorPos];
                _CursorPos++;

                m_TimeLineDefaultEffect.Value = _ByteData[_CursorPos];
                _CursorPos++;

                m_TimeLineDefaultEffectDuration.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new Byte[] {
                    _ByteData[_CursorPos],
                    _ByteData[_CursorPos + 1]});
                _CursorPos += 2;

                m_Force.Value = _ByteData[_CursorPos];
                _CursorPos++;

                // Any nonzero byte decodes to true, so true written as 1 by ToByte reads back as
                // true.
                m_DeleteAssociatedClips.Value = Convert.ToBoolean(_ByteData[_CursorPos]);
                _CursorPos++;
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // Fields assigned before the failure keep their new values. The cursor jumps to
                // the end so that callers see the whole buffer as consumed; this includes the case
                // where the base already returned the buffer length.
                _CursorPos = _ByteData.Length;
            }
            return _CursorPos;
        }
    }
}
