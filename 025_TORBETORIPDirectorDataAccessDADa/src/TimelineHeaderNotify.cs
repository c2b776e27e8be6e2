using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Common;
using System.Data.SqlTypes;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Decoded from a notification message only. NO_TABLE marks it as having no table of its own.
    /// </summary>
    [TableDBName("NO_TABLE")]
    internal class TimelineHeaderNotify : DataObjectBase<IDATimelineHeaderNotify, TimelineHeaderNotify>, IDATimelineHeaderNotify
    {
        /// <summary>
        /// Binding table "InfraProperty"/"Property"
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// The binding tables are static, so all instances of this notification share them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Binding table "PropertyInDataBase"/"DBsiersProperty"
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        private static string s_TableName = String.Empty;

        /// <summary>
        /// Version is UInt8; 8 bits unsigned.  
        /// </summary>
        [FieldDBName(false, "Version", false, true, false, false, false)]
        public DataPrimitif<byte> Version
        {
            get { return m_Version; }
        }
        protected DataPrimitif<byte> m_Version = new DataPrimitif<byte>();

        /// <summary>
        /// NoficationType is UInt8; 8 bits unsigned.  
        /// </summary>
        [FieldDBName(false, "NoficationType", false, true, false, false, false)]
        public DataPrimitif<byte> NoficationType
        {
            get { return m_NoficationType; }
        }
        protected DataPrimitif<byte> m_NoficationType = new DataPrimitif<byte>();

        /// <summary>
        /// Instance is UInt8; 8 bits unsigned.
        /// </summary>
        [FieldDBName(false, "Instance", false, false, false, false, false)]
        public DataPrimitif<byte> Instance
        {
            get { return m_Instance; }
        }
        protected DataPrimitif<byte> m_Instance = new DataPrimitif<byte>();

        /// <summary>
        /// Number of big User is UInt8; 8 bits unsigned.  
        /// </summary>
        [FieldDBName(false, "NumUser", false, false, false, false, false)]
        public DataPrimitif<byte> NumUser
        {
            get { return m_NumUser; }
        }
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();

        /// <summary>
        /// TicketUser is uint32 32 bits unsigned
        /// </summary>
        [FieldDBName(false, "TicketUser", false, false, false, false, false)]
        public DataPrimitif<uint> TicketUser
        {
            get { return m_TicketUser; }
        }
        protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();

        /// <summary>
        /// NumTimeline is UInt16; 16 bits unsigned.  
        /// </summary>
        [FieldDBName(false, "NumTimeline", false, true, false, false, false)]
        public DataPrimitif<ushort> NumTimeline
        {
            get { return m_NumTimeline; }
        }
        protected DataPrimitif<ushort> m_NumTimeline = new DataPrimitif<ushort>();

        /// <summary>
        /// Timeline name is string.  
        /// </summary>
        [FieldDBName(false, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        /// <summary>
        /// Variable identifier size is UInt8; 8 bits unsigned.
        /// </summary>
        [FieldDBName(false, "VarId_Size", false, false, false, false, false)]
        public DataPrimitif<byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();

        /// <summary>
        /// Variable identifier optional "".  
        /// </summary>
        [FieldDBName(false, "VarID", false, false, false, false, false)]
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();

        /// <summary>
        /// ReadOnly is UInt8; 8 bits unsigned.  
        /// </summary>
        [FieldDBName(false, "ReadOnly", false, false, false, false, false)]
        public DataPrimitif<byte> ReadOnly
        {
            get { return m_ReadOnly; }
        }
        protected DataPrimitif<byte> m_ReadOnly = new DataPrimitif<byte>();

        /// <summary>
        /// TrackNumber is UInt16; 16 bits unsigned
        /// </summary>
        [FieldDBName(false, "TrackNumber", false, true, false, false, false)]
        public DataPrimitif<ushort> TrackNumber
        {
            get { return m_TrackNumber; }
        }
        protected DataPrimitif<ushort> m_TrackNumber = new DataPrimitif<ushort>();

        /// <summary>
        /// Time line reference timecode
        /// </summary>
        [FieldDBName(false, "TimeLineRefTimeCode", false, false, false, false, false)]
        public DataObject<TimeCode> TimeLineRefTimeCode
        {
            get { return m_TimeLineRefTimeCode; }
        }
        protected DataObject<TimeCode> m_TimeLineRefTimeCode = new DataObject<TimeCode>();

        /// <summary>
        /// Effective Duration is UInt32; 32 bits unsigned, value = number of frames  
        /// </summary>
        [FieldDBName(false, "EffectiveDuration", false, false, false, false, false)]
        public DataPrimitif<uint> EffectiveDuration
        {
            get { return m_EffectiveDuration; }
        }
        protected DataPrimitif<uint> m_EffectiveDuration = new DataPrimitif<uint>();


        /// <summary>
        /// Audio configuration is UInt8; 8 bits unsigned.
        /// </summary>
        [FieldDBName(false, "m_AudioConfiguration", false, false, false, false, false)]
        public DataPrimitif<byte> AudioConfiguration
        {
            get { return m_AudioConfiguration; }
        }
        protected DataPrimitif<byte> m_AudioConfiguration = new DataPrimitif<byte>();

        /// <summary>
        /// 0x00 Cut or 0x01 MIX or 0x02 RIPPLE       
        /// </summary>
        [FieldDBName(false, "m_DefaultEffect", false, false, false, false, false)]
        public DataPrimitif<byte> DefaultEffect
        {
            get { return m_DefaultEffect; }
        }
        protected DataPrimitif<byte> m_DefaultEffect = new DataPrimitif<byte>();

        /// <summary>
        /// 0x0001 to 0xFFFF , Number of video frame       
        /// </summary>
        [FieldDBName(false, "m_DefaultEffectDuration", false, false, false, false, false)]
        public DataPrimitif<ushort> DefaultEffectDuration
        {
            get { return m_DefaultEffectDuration; }
        }
        protected DataPrimitif<ushort> m_DefaultEffectDuration = new DataPrimitif<ushort>();

        /// <summary>
        /// Return code	UInt16	16 bit
        /// </summary>
        [FieldDBName(false, "ReturnCode", false, false, false, false, false)]
        public DataPrimitif<ushort> ReturnCode
        {
            get { return m_ReturnCode; }
        }
        protected DataPrimitif<ushort> m_ReturnCode = new DataPrimitif<ushort>();

        /// <summary>
        /// Error Code	Uint 16  16 bits / 2 bytes
        /// </summary>
        [FieldDBName(false, "ErrorCode", false, false, false, false, false)]
        public DataPrimitif<ushort> ErrorCode
        {
            get { return m_ErrorCode; }
        }
        protected DataPrimitif<ushort> m_ErrorCode = new DataPrimitif<ushort>();

        /// <summary>
        /// CheckSumTimeLine is UInt64; 64 bits unsigned  
        /// </summary>
        [FieldDBName(false, "CheckSumTimeLine", false, false, false, false, false)]
        public DataPrimitif<ulong> CheckSumTimeLine
        {
            get { return m_CheckSumTimeLine; }
        }
        protected DataPrimitif<ulong> m_CheckSumTimeLine = new DataPrimitif<ulong>();

        /// <summary>
        /// The name passed to the base identifies this object type. The two zeros are kept as
        /// given.
        /// </summary>
        public TimelineHeaderNotify()
            : base("TimelineHeaderNotify", 0, 0)
        {

        }
        #region IDADataObjectBase<DABlob> Membres
        /// <summary>
        /// This notification is only ever received, so it is never serialised and null is returned.
        /// </summary>
        public override byte[] ToByte()
        {

            return null;

        }
        /// <summary>
        /// Parses from the start of the buffer.
        /// </summary>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Reads the fields strictly in wire order from _startCounterSource and returns the offset
        /// just past the checksum, so a caller can go on parsing from there. Every field advances
        /// tempCounter by its own width. Reordering a step or changing a width shifts every later
        /// field. With a start of 0, Instance is at 0, NumUser at 1, TicketUser at 2 to 5,
        /// NumTimeline at 6 to 7, and Name begins at 8.
        /// </summary>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int tempCounter = _startCounterSource;
            try
            {

                {
                    // The flag array is always freshly zeroed, so bit 0 is clear when VarID is
                    // decoded below. Set the bit before that decode if the identifier ever has to
                    // be read as Unicode.
                    m_UnicodeFlag = new Byte[1];
                    // The message body starts with Instance. Version and NoficationType are never
                    // read here, so they keep whatever value they already hold.
                    m_Instance.ForceValue = _byteData[tempCounter];
                    ++tempCounter;

                    m_NumUser.ForceValue = _byteData[tempCounter];
                    ++tempCounter;

                    /* Start Timeline Notify item : Ticket User */
                    m_TicketUser.ForceValue = UInt32Extend.IPD_FromByteArray(m_TicketUser.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1], _byteData[tempCounter + 2], _byteData[tempCounter + 3]);
                    tempCounter += sizeof(uint);
                    /* End Timeline Notify item : Ticket User */

                    /* Start Timeline Notify item : NumTimeline */
                    m_NumTimeline.ForceValue = UInt16Extend.IPD_FromByteArray(m_NumTimeline.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1]);
                    tempCounter += sizeof(ushort);
                    /* End Timeline Notify item : NumTimeline */

                    /* Start Timeline Notify item : Name */
                    m_Name.ForceValue = StringExtend.IPD_FromByteArray(m_Name.ForceValue, false, _byteData[tempCounter], _byteData[tempCounter + 1], _byteData[tempCounter + 2], _byteData[tempCounter + 3], _byteData[tempCounter + 4], _byteData[tempCounter + 5], _byteData[tempCounter + 6], _byteData[tempCounter + 7], _byteData[tempCounter + 8], _byteData[tempCounter + 9], _byteData[tempCounter + 10], _byteData[tempCounter + 11], _byteData[tempCounter + 12], _byteData[tempCounter + 13], _byteData[tempCounter + 14], _byteData[tempCounter + 15], _byteData[tempCounter + 16], _byteData[tempCounter + 17], _byteData[tempCounter + 18], _byteData[tempCounter + 19], _byteData[tempCounter + 20], _byteData[tempCounter + 21], _byteData[tempCounter + 22], _byteData[tempCounter + 23]);
                    // Name is decoded from the 24 bytes passed above, but the offset moves by
                    // TimelineNameSize. The bytes read and the distance advanced must stay in
                    // step, or every field after the name lands on the wrong offset.
                    tempCounter += (int)(CIPRemoteConstants.TimelineNameSize);
                    /* End Timeline Notify item : Name */

                    /* Start Timeline Notify item : VarId_Size */
                    m_VarId_Size.Value = _byteData[tempCounter];
                    ++tempCounter;
                    /* End Timeline Notify item : VarId_Size */

                    /* Start Timeline Notify item : VarID */
                    int varIdSize = (int)(CIPRemoteConstants.TimelineVarIDSize);
                    byte[] varIdBytes = new byte[varIdSize];
                    int varIdIndex = 0;
                    // Copies the slot into its own array, because the string decoder takes the
                    // whole array as the text bytes.
                    for (int byteIndex = tempCounter; byteIndex < tempCounter + varIdSize; byteIndex++)
                    {
                        varIdBytes[varIdIndex] = _byteData[byteIndex];
                        varIdIndex++;
                    }
                    m_VarID.ForceValue = StringExtend.IPD_FromByteArray(m_VarID.ForceValue, m_UnicodeFlag.IPD_IsBitRised(0), varIdBytes);
                    tempCounter += varIdSize;
                    /* End Timeline Notify item : VarID */

                    /* Start Timeline Notify item : ReadOnly */
                    m_ReadOnly.Value = _byteData[tempCounter];
                    ++tempCounter;
                    /* End Timeline Notify item : ReadOnly */

                    /* Start Timeline Notify item : TrackNumber */
                    m_TrackNumber.ForceValue = UInt16Extend.IPD_FromByteArray(m_TrackNumber.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1]);
                    tempCounter += sizeof(ushort);
                    /* End Timeline Notify item : TrackNumber */

                    /* Start Timeline Notify item : TimeLineRefTimeCode 8 Bytes*/
                    m_TimeLineRefTimeCode.Value.FromByte(tempCounter, _byteData);
                    tempCounter += 8;
                    /* End Timeline Notify item : TimeLineRefTimeCode */

                    /* Start Timeline Notify item : EffectiveDuration */
                    m_EffectiveDuration.ForceValue = UInt32Extend.IPD_FromByteArray(m_EffectiveDuration.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1], _byteData[tempCounter + 2], _byteData[tempCounter + 3]);
                    tempCounter += sizeof(uint);
                    /* End Timeline Notify item : EffectiveDuration */

                    /* Start Timeline Notify item : AudioConfiguration */
                    m_AudioConfiguration.Value = _byteData[tempCounter];
                    ++tempCounter;
                    /* End Timeline Notify item : AudioConfiguration */


                    /* Start Timeline Notify item : DefaultEffectType */
                    m_DefaultEffect.Value = _byteData[tempCounter];
                    ++tempCounter;
                    /* End Timeline Notify item : DefaultEffectType */


                    /* Start Timeline Notify item : DefaultEffectDuration */
                    m_DefaultEffectDuration.ForceValue = UInt16Extend.IPD_FromByteArray(m_DefaultEffectDuration.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1]);
                    tempCounter += sizeof(ushort);
                    /* End Timeline Notify item : DefaultEffectDuration */


                    /* Start Timeline Notify item : ReturnCode */
                    m_ReturnCode.ForceValue = UInt16Extend.IPD_FromByteArray(m_ReturnCode.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1]);
                    tempCounter += sizeof(ushort);
                    /* End Timeline Notify item : ReturnCode */


                    /* Start Timeline Notify item : ErrorCode */
                    m_ErrorCode.ForceValue = UInt16Extend.IPD_FromByteArray(m_ErrorCode.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1]);
                    tempCounter += sizeof(ushort);
                    /* End Timeline Notify item : ErrorCode */


                    /* Start Timeline Notify item : CheckSumTimeLine */
                    m_CheckSumTimeLine.ForceValue = UInt64Extend.IPD_FromByteArray(m_CheckSumTimeLine.ForceValue, _byteData[tempCounter], _byteData[tempCounter + 1], _byteData[tempCounter + 2], _byteData[tempCounter + 3], _byteData[tempCounter + 4], _byteData[tempCounter + 5], _byteData[tempCounter + 6], _byteData[tempCounter + 7]);
                    tempCounter += sizeof(ulong);
                    /* End Timeline Notify item : CheckSumTimeLine */
                }
            }
            catch (System.Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                // Reporting the full buffer length as consumed tells the caller to stop parsing
                // this buffer instead of resuming in the middle of a broken message.
                tempCounter = _byteData.Length;
            }
            return tempCounter;
        }


        #endregion IDADataObjectBase<DABlob> Membres

    }
}
