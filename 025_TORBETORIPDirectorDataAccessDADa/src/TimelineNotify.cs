/*
 * Converts a timeline notification record to and from a fixed, field-by-field byte layout. ToByte
 * appends each field in a set order and writes zero for most fields that were never changed.
 * FromByte reads the same order, advancing a running position by each field's width. A version
 * byte of 255 stops parsing, and any notification type listed in TimelineNotification hands the
 * rest of the buffer to a TimelineHeaderNotify. The property-binding maps and table name are
 * static, so every instance shares them. Both directions catch all exceptions and log them through
 * InfraStaticPublic.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#region ReSharper
// ReSharper disable SpecifyACultureInStringConversionExplicitly
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable ConvertPropertyToExpressionBody
// ReSharper disable SuggestUseVarKeywordEvident
// ReSharper disable PartialMethodWithSinglePart
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	///<summary>
	///<para>DataAccess object TimelineNotify</para>
	///</summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
	internal class TimelineNotify : DataObjectBase<IDATimelineNotify, TimelineNotify>, IDATimelineNotify
	{
        /// <summary>
        /// Notification types whose body is a TimelineHeaderNotify. New and deleted are the
        /// CREATE_TIMELINE and DELETE_TIMELINE codes; the others take codes of their own.
        /// </summary>
        internal enum TimelineNotification : byte
        {
            /// <summary>
            /// The new and deleted members take their byte values from DANotificationType, so
            /// FromByte compares the received type byte against those shared codes.
            /// </summary>
            TIMELINE_NEW = (byte)DANotificationType.CREATE_TIMELINE,
            TIMELINE_DELETED = (byte)DANotificationType.DELETE_TIMELINE,
            /// <summary>
            /// The later members have no explicit values, so they follow on by one: MARK is 52,
            /// OUT_SET 53, SOFT_MARKED 54 and SOFT_UNLOCK 55. Adding a member before SOFT_UNLOCK
            /// shifts every later code.
            /// </summary>
            TIMELINE_FILLED = 51,
            TIMELINE_MARK,
            TIMELINE_OUT_SET,
            TIMELINE_SOFT_MARKED,
            TIMELINE_SOFT_UNLOCK
        }

		#region Fields

        /// <summary>
        /// Static, so a single binding map serves all TimelineNotify instances. It stays null until
        /// something assigns it through the PropertiesBinding setter on any instance.
        /// </summary>
        private static Dictionary<string,DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string,DataObjectBaseBinding> PropertiesBinding
        {
            get 
            {
                return TimelineNotify.s_PropertiesBinding;
            }
            set 
            { 
                TimelineNotify.s_PropertiesBinding = value; 
            }
        }
        
        /// <summary>
        /// Shared by all instances like the map above. A value set through one object is seen by
        /// every other one.
        /// </summary>
        private static Dictionary<string,DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string,DataObjectBaseBinding> DBPropertiesBinding
        {
            get 
            {
                return TimelineNotify.s_DBPropertiesBinding;
            }
            set 
            { 
                TimelineNotify.s_DBPropertiesBinding = value; 
            }
        }
        
        /// <summary>
        /// Static and empty by default. Assigning TableName on any instance changes it for all
        /// instances.
        /// </summary>
        private static string s_TableName = String.Empty;
        public override string TableName
        {
            get 
            {
                return TimelineNotify.s_TableName;
            }
            set 
            { 
                TimelineNotify.s_TableName = value; 
            }
        }
        

		/// <summary>
		/// Leading byte of the layout. In FromByte the value 255 ends parsing at once and the
		/// method returns -1.
		/// </summary>
		protected DataPrimitif<byte> m_Version = new DataPrimitif<byte>();
        [FieldDBName(false,"Version",false,true,false,false,false)]
        public DataPrimitif<byte> Version 
        { 
            get { return m_Version; } 
        }
		/// <summary>
		/// Second byte of the layout. FromByte compares it with the TimelineNotification codes to
		/// choose between the header path and the full field layout.
		/// </summary>
		protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        [FieldDBName(false,"Type",false,true,false,false,false)]
        public DataPrimitif<byte> Type 
        { 
            get { return m_Type; } 
        }
		protected DataPrimitif<byte> m_Instance = new DataPrimitif<byte>();
        [FieldDBName(false,"Instance",false,false,false,false,false)]
        public DataPrimitif<byte> Instance 
        { 
            get { return m_Instance; } 
        }
		protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        [FieldDBName(false,"NumUser",false,false,false,false,false)]
        public DataPrimitif<byte> NumUser 
        { 
            get { return m_NumUser; } 
        }
		protected DataPrimitif<short> m_NumTimeline = new DataPrimitif<short>();
        [FieldDBName(false,"NumTimeline",false,true,false,false,false)]
        public DataPrimitif<short> NumTimeline 
        { 
            get { return m_NumTimeline; } 
        }
		protected DataPrimitif<short> m_TrackNumber = new DataPrimitif<short>();
        [FieldDBName(false,"TrackNumber",false,true,false,false,false)]
        public DataPrimitif<short> TrackNumber 
        { 
            get { return m_TrackNumber; } 
        }
		protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();
        [FieldDBName(false,"TicketUser",false,false,false,false,false)]
        public DataPrimitif<uint> TicketUser 
        { 
            get { return m_TicketUser; } 
        }
		protected DataPrimitif<ushort> m_ID = new DataPrimitif<ushort>();
        [FieldDBName(false,"ID",false,false,false,false,false)]
        public DataPrimitif<ushort> ID 
        { 
            get { return m_ID; } 
        }
		protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        [FieldDBName(false,"IRQIn",false,false,false,false,false)]
        public DataPrimitif<uint> IRQIn 
        { 
            get { return m_IRQIn; } 
        }
		/// <summary>
		/// Sent as a fixed-width string field. ToByte pads or cuts it to
		/// CIPRemoteConstants.TimelineLouthIDSize bytes.
		/// </summary>
		protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        [FieldDBName(false,"ClipLouthID",false,false,false,false,false)]
        public DataPrimitif<string> ClipLouthID 
        { 
            get { return m_ClipLouthID; } 
        }
		/// <summary>
		/// FromByte replaces this wrapper's value with a fresh TimeCode before filling it from
		/// eight bytes. Any TimeCode held before the parse is not reused.
		/// </summary>
		protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        [FieldDBName(false,"TCIn",false,false,false,false,false)]
        public DataObject<TimeCode> TCIn 
        { 
            get { return m_TCIn; } 
        }
		protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        [FieldDBName(false,"TCOut",false,false,false,false,false)]
        public DataObject<TimeCode> TCOut 
        { 
            get { return m_TCOut; } 
        }
		protected DataPrimitif<byte> m_TcTypeTransmitted = new DataPrimitif<byte>();
        [FieldDBName(true,"TcTypeTransmitted",false,false,false,true,true)]
        public DataPrimitif<byte> TcTypeTransmitted 
        { 
            get { return m_TcTypeTransmitted; } 
        }
		protected DataPrimitif<short> m_SpeedN = new DataPrimitif<short>();
        [FieldDBName(false,"SpeedN",false,false,false,false,false)]
        public DataPrimitif<short> SpeedN 
        { 
            get { return m_SpeedN; } 
        }
		protected DataPrimitif<ushort> m_SpeedD = new DataPrimitif<ushort>();
        [FieldDBName(false,"SpeedD",false,false,false,false,false)]
        public DataPrimitif<ushort> SpeedD 
        { 
            get { return m_SpeedD; } 
        }
		protected DataPrimitif<byte> m_EffectType = new DataPrimitif<byte>();
        [FieldDBName(false,"EffectType",false,true,false,false,false)]
        public DataPrimitif<byte> EffectType 
        { 
            get { return m_EffectType; } 
        }
		protected DataPrimitif<ushort> m_EffectDuration = new DataPrimitif<ushort>();
        [FieldDBName(false,"EffectDuration",false,false,false,false,false)]
        public DataPrimitif<ushort> EffectDuration 
        { 
            get { return m_EffectDuration; } 
        }
		protected DataPrimitif<ushort> m_EffectPos = new DataPrimitif<ushort>();
        [FieldDBName(false,"EffectPos",false,false,false,false,false)]
        public DataPrimitif<ushort> EffectPos 
        { 
            get { return m_EffectPos; } 
        }
		protected DataPrimitif<uint> m_Sync = new DataPrimitif<uint>();
        [FieldDBName(false,"Sync",false,false,false,false,false)]
        public DataPrimitif<uint> Sync 
        { 
            get { return m_Sync; } 
        }
		protected DataPrimitif<uint> m_FirstOffset = new DataPrimitif<uint>();
        [FieldDBName(false,"FirstOffset",false,false,false,false,false)]
        public DataPrimitif<uint> FirstOffset 
        { 
            get { return m_FirstOffset; } 
        }
		protected DataPrimitif<uint> m_LastOffset = new DataPrimitif<uint>();
        [FieldDBName(false,"LastOffset",false,false,false,false,false)]
        public DataPrimitif<uint> LastOffset 
        { 
            get { return m_LastOffset; } 
        }
		protected DataPrimitif<int> m_Offset = new DataPrimitif<int>();
        [FieldDBName(false,"Offset",false,false,false,false,false)]
        public DataPrimitif<int> Offset 
        { 
            get { return m_Offset; } 
        }
		protected DataPrimitif<ushort> m_ReturnCode = new DataPrimitif<ushort>();
        [FieldDBName(false,"ReturnCode",false,false,false,false,false)]
        public DataPrimitif<ushort> ReturnCode 
        { 
            get { return m_ReturnCode; } 
        }
		protected DataPrimitif<ushort> m_ErrorCode = new DataPrimitif<ushort>();
        [FieldDBName(false,"ErrorCode",false,false,false,false,false)]
        public DataPrimitif<ushort> ErrorCode 
        { 
            get { return m_ErrorCode; } 
        }
		protected DataPrimitif<uint> m_Bitmap = new DataPrimitif<uint>();
        [FieldDBName(false,"Bitmap",false,false,false,false,false)]
        public DataPrimitif<uint> Bitmap 
        { 
            get { return m_Bitmap; } 
        }
		protected DataPrimitif<byte> m_TagType = new DataPrimitif<byte>();
        [FieldDBName(true,"TagType",false,true,false,false,false)]
        public DataPrimitif<byte> TagType 
        { 
            get { return m_TagType; } 
        }
		/// <summary>
		/// Fixed-size tag parameter buffer of TAG_MAX_PARAM_SIZE bytes. ToByte writes the whole
		/// array, and FromByte fills exactly TAG_MAX_PARAM_SIZE entries.
		/// </summary>
		private byte[] m_TagParam = new byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];
		public byte[] TagParam
		{
			get { return m_TagParam; }
			// Replacing the array changes the layout. ToByte writes its full length whatever that
			// length is. In FromByte a shorter array throws IndexOutOfRangeException, which is
			// caught and logged. A null array makes AddRange throw in ToByte, so ToByte returns an
			// empty result.
			set { m_TagParam = value; }
		}
		protected DataPrimitif<uint> m_MassiveMoveIrqIn = new DataPrimitif<uint>();
        [FieldDBName(false,"MassiveMoveIrqIn",false,false,false,false,false)]
        public DataPrimitif<uint> MassiveMoveIrqIn 
        { 
            get { return m_MassiveMoveIrqIn; } 
        }
		protected DataPrimitif<uint> m_MassiveMoveIrqOut = new DataPrimitif<uint>();
        [FieldDBName(false,"MassiveMoveIrqOut",false,false,false,false,false)]
        public DataPrimitif<uint> MassiveMoveIrqOut 
        { 
            get { return m_MassiveMoveIrqOut; } 
        }
		protected DataPrimitif<uint> m_MassiveMoveIrqTarget = new DataPrimitif<uint>();
        [FieldDBName(false,"MassiveMoveIrqTarget",false,false,false,false,false)]
        public DataPrimitif<uint> MassiveMoveIrqTarget 
        { 
            get { return m_MassiveMoveIrqTarget; } 
        }
		protected DataPrimitif<byte> m_FreezeMode = new DataPrimitif<byte>();
        [FieldDBName(true,"FreezeMode",false,true,false,false,false)]
        public DataPrimitif<byte> FreezeMode 
        { 
            get { return m_FreezeMode; } 
        }

		/// <summary>
		/// Assigned only in FromByte's header branch. After a full-layout parse it keeps whatever
		/// it held before, which is null on a new object.
		/// </summary>
		private IDATimelineHeaderNotify m_timelineHeaderNotify;
		public IDATimelineHeaderNotify TimelineHeaderNotify
		{
			get { return m_timelineHeaderNotify; }
			set { m_timelineHeaderNotify = value; }
		}




		#endregion

	    #region Ctors

	    public TimelineNotify ()
            : base("TimelineNotify",0,0)
        {
        }

		#endregion
		
		#region Methods
		
        /// <summary>
        /// Builds the byte image in the same field order that FromByte reads. Most fields are
        /// written as zero unless WasChanged is set. Type, Instance, NumUser, EffectType, TagType
        /// and FreezeMode are written from Value without that test. TimelineHeaderNotify is never
        /// written.
        /// </summary>
        public override byte[] ToByte()
        {
            List<Byte> returnValue = new List<Byte>();
            Boolean cutString = false;
            // These locals are reused from one field to the next. Each field's if/else assigns
            // them before use, so no value carries over from the previous field.
            UInt32 localUInt32 = 0;
            UInt16 localUInt16 = 0;
            Int16 localInt16 = 0;
            Int32 localInt32 = 0;

            try
            {
                // The inherited unicode flag is reset to a new one-byte array on every call, here
                // and in FromByte.
                m_UnicodeFlag = new byte[1];
                
                Byte localByte;
                // Pattern used for most fields: take the value only if WasChanged is set, and
                // otherwise write zero of the field's width. For example, an unset TicketUser
                // still takes four zero bytes, so later fields stay at their fixed positions.
                if (m_Version.WasChanged)
                {
                    localByte = m_Version.Value;
                }
                else
                {
                    localByte = 0;
                }
                returnValue.Add(localByte);
                // Written straight from Value with no WasChanged test, like Instance and NumUser
                // below.
                returnValue.Add(m_Type.Value);
                returnValue.Add(m_Instance.Value);
                returnValue.Add(m_NumUser.Value);
                if (m_NumTimeline.WasChanged)
                {
                    localInt16 = m_NumTimeline.Value;
                }
                else
                {
                    localInt16 = 0;
                }
                returnValue.AddRange(localInt16.IPD_ToByteArray());
                if (m_TrackNumber.WasChanged)
                {
                    localInt16 = m_TrackNumber.Value;
                }
                else
                {
                    localInt16 = 0;
                }
                returnValue.AddRange(localInt16.IPD_ToByteArray());
                if (m_TicketUser.WasChanged)
                {
                    localUInt32 = m_TicketUser.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                if (m_ID.WasChanged)
                {
                    localUInt16 = m_ID.Value;
                }
                else
                {
                    localUInt16 = 0;
                }
                returnValue.AddRange(localUInt16.IPD_ToByteArray());
                if (m_IRQIn.WasChanged)
                {
                    localUInt32 = m_IRQIn.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                String localString;
                if (m_ClipLouthID.WasChanged)
                {
                    localString = m_ClipLouthID.Value;
                }
                else
                {
                    localString = String.Empty;
                }
                // The encoder fits the string to TimelineLouthIDSize bytes. An unchanged
                // ClipLouthID is encoded from String.Empty, so the field keeps its width.
                returnValue.AddRange(StringExtend.IPD_ToByteArray(localString, CIPRemoteConstants.TimelineLouthIDSize, out cutString));
                // The wrapper field is set when the object is created. If it were null,
                // TimeCode.Empty's bytes would be written so the field still takes its place in
                // the layout.
                if (m_TCIn != null)
                {
                    returnValue.AddRange(m_TCIn.Value.ToByte());
                }
                else 
                {
                    returnValue.AddRange(TimeCode.Empty.ToByte());
                }
                if (m_TCOut != null)
                {
                    returnValue.AddRange(m_TCOut.Value.ToByte());
                }
                else 
                {
                    returnValue.AddRange(TimeCode.Empty.ToByte());
                }
                if (m_TcTypeTransmitted.WasChanged)
                {
                    localByte = m_TcTypeTransmitted.Value;
                }
                else
                {
                    localByte = 0;
                }
                returnValue.Add(localByte);
                if (m_SpeedN.WasChanged)
                {
                    localInt16 = m_SpeedN.Value;
                }
                else
                {
                    localInt16 = 0;
                }
                returnValue.AddRange(localInt16.IPD_ToByteArray());
                if (m_SpeedD.WasChanged)
                {
                    localUInt16 = m_SpeedD.Value;
                }
                else
                {
                    localUInt16 = 0;
                }
                returnValue.AddRange(localUInt16.IPD_ToByteArray());
                returnValue.Add(m_EffectType.Value);
                if (m_EffectDuration.WasChanged)
                {
                    localUInt16 = m_EffectDuration.Value;
                }
                else
                {
                    localUInt16 = 0;
                }
                returnValue.AddRange(localUInt16.IPD_ToByteArray());
                if (m_EffectPos.WasChanged)
                {
                    localUInt16 = m_EffectPos.Value;
                }
                else
                {
                    localUInt16 = 0;
                }
                returnValue.AddRange(localUInt16.IPD_ToByteArray());
                if (m_Sync.WasChanged)
                {
                    localUInt32 = m_Sync.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                if (m_FirstOffset.WasChanged)
                {
                    localUInt32 = m_FirstOffset.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                if (m_LastOffset.WasChanged)
                {
                    localUInt32 = m_LastOffset.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                if (m_Offset.WasChanged)
                {
                    localInt32 = m_Offset.Value;
                }
                else
                {
                    localInt32 = 0;
                }
                returnValue.AddRange(localInt32.IPD_ToByteArray());
                if (m_ReturnCode.WasChanged)
                {
                    localUInt16 = m_ReturnCode.Value;
                }
                else
                {
                    localUInt16 = 0;
                }
                returnValue.AddRange(localUInt16.IPD_ToByteArray());
                if (m_ErrorCode.WasChanged)
                {
                    localUInt16 = m_ErrorCode.Value;
                }
                else
                {
                    localUInt16 = 0;
                }
                returnValue.AddRange(localUInt16.IPD_ToByteArray());
                if (m_Bitmap.WasChanged)
                {
                    localUInt32 = m_Bitmap.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                // Tag type is written from Value directly. It is followed immediately by the raw
                // tag parameter bytes.
                returnValue.Add(m_TagType.Value);

                // The array is copied as-is, with no WasChanged test and no padding.
                returnValue.AddRange(m_TagParam);

                if (m_MassiveMoveIrqIn.WasChanged)
                {
                    localUInt32 = m_MassiveMoveIrqIn.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                if (m_MassiveMoveIrqOut.WasChanged)
                {
                    localUInt32 = m_MassiveMoveIrqOut.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                if (m_MassiveMoveIrqTarget.WasChanged)
                {
                    localUInt32 = m_MassiveMoveIrqTarget.Value;
                }
                else
                {
                    localUInt32 = 0;
                }
                returnValue.AddRange(localUInt32.IPD_ToByteArray());
                // FreezeMode is the last byte of the layout and has no zero default.
                returnValue.Add(m_FreezeMode.Value);
            }
            catch (Exception ex)
            {
                // On any failure the partly built list is discarded, so the caller gets an empty
                // array rather than a truncated record.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnValue.Clear();
            }

            
            return returnValue.ToArray();
        }
        
		
        /// <summary>
        /// Parses from the start of the buffer. The return value follows the same rules as the
        /// positioned overload.
        /// </summary>
        public override int FromByte (params byte[] _byteData)
        {
            return this.FromByte(0, _byteData);
        }

		/// <summary>
		/// Reads fields starting at _startCounterSource and returns the position just past the last
		/// byte read. It returns -1 for version 255, and the buffer length if an exception is
		/// caught.
		/// </summary>
		public override int FromByte (int _startCounterSource, byte[] _byteData)
		{
            Int32 counter = _startCounterSource;
          
            try
            {
                m_UnicodeFlag = new byte[1];
                
                // ForceValue is used to load each decoded field. Offset, Bitmap and the three
                // massive-move fields below are loaded through Value instead.
                m_Version.ForceValue = _byteData[counter];
                counter++;
                // Only the version byte has been consumed when the method returns here. All other
                // fields keep their previous contents.
                if (m_Version.Value == 255)
                {
                    return -1;
                }
                m_Type.ForceValue = _byteData[counter];
                counter++;
                // These seven comparisons cover every member of TimelineNotification. For example,
                // a type byte of 52 (TIMELINE_MARK) takes this branch, and Instance and all later
                // fields are left untouched.
                if (m_Type.Value == (byte)TimelineNotification.TIMELINE_DELETED || m_Type.Value == (byte)TimelineNotification.TIMELINE_FILLED || m_Type.Value == (byte)TimelineNotification.TIMELINE_MARK || m_Type.Value == (byte)TimelineNotification.TIMELINE_NEW || m_Type.Value == (byte)TimelineNotification.TIMELINE_SOFT_MARKED || m_Type.Value == (byte)TimelineNotification.TIMELINE_SOFT_UNLOCK || m_Type.Value == (byte)TimelineNotification.TIMELINE_OUT_SET)
                {
                    m_timelineHeaderNotify = new TimelineHeaderNotify();
                    m_timelineHeaderNotify.Version.Value = m_Version.Value;
                    m_timelineHeaderNotify.NoficationType.Value = m_Type.Value;
                    // The header parses from the byte just after Type. It is given the version and
                    // type already read, since those two bytes are not passed to it again.
                    int localCounter =   m_timelineHeaderNotify.FromByte(counter,_byteData);
                    // The value the header's FromByte returns is added to the running counter, and
                    // that sum is returned.
                    counter += localCounter;
                    return counter;
                }
                // With a start of 0, the full layout places Instance at 2, NumUser at 3,
                // NumTimeline at 4–5, TrackNumber at 6–7, TicketUser at 8–11, ID at 12–13 and
                // IRQIn at 14–17. ClipLouthID starts at 18.
                m_Instance.ForceValue = _byteData[counter];
                counter++;
                m_NumUser.ForceValue = _byteData[counter];
                counter++;
                m_NumTimeline.ForceValue = m_NumTimeline.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_TrackNumber.ForceValue = m_TrackNumber.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_TicketUser.ForceValue = m_TicketUser.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_ID.ForceValue = m_ID.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_IRQIn.ForceValue = m_IRQIn.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                // Eight bytes at the counter are decoded into the string. The counter then
                // advances by CIPRemoteConstants.ClipLouthIdSize.
                m_ClipLouthID.ForceValue = m_ClipLouthID.ForceValue.IPD_FromByteArray(false, _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7]);
                counter += CIPRemoteConstants.ClipLouthIdSize;
                // Each time code is rebuilt with TC_ORIGINAL as its type and then filled from
                // eight bytes. The counter always advances by eight.
                m_TCIn.ForceValue = new TimeCode((Byte)CIPRemoteConstants.TC_PRIMARY.TC_ORIGINAL);
                m_TCIn.Value.FromByte(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7]);
                counter += 8;
                m_TCOut.ForceValue = new TimeCode((Byte)CIPRemoteConstants.TC_PRIMARY.TC_ORIGINAL);
                m_TCOut.Value.FromByte(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7]);
                counter += 8;
                m_TcTypeTransmitted.ForceValue = _byteData[counter];
                counter++;
                m_SpeedN.ForceValue = m_SpeedN.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_SpeedD.ForceValue = m_SpeedD.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_EffectType.ForceValue = _byteData[counter];
                counter++;
                m_EffectDuration.ForceValue = m_EffectDuration.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_EffectPos.ForceValue = m_EffectPos.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_Sync.ForceValue = m_Sync.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_FirstOffset.ForceValue = m_FirstOffset.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_LastOffset.ForceValue = m_LastOffset.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_Offset.Value = m_Offset.Value.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_ReturnCode.ForceValue = m_ReturnCode.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_ErrorCode.ForceValue = m_ErrorCode.ForceValue.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1]);
                counter += 2;
                m_Bitmap.Value = m_Bitmap.Value.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_TagType.ForceValue = _byteData[counter];
                counter++;
                // Copies TAG_MAX_PARAM_SIZE bytes into m_TagParam from index 0. The loop runs over
                // buffer positions, and tagCounter tracks the destination index.
                Int32 tagCounter = 0;
                for (int i = counter; i < (counter + TimelineTag.TAG_MAX_PARAM_SIZE); i++)
                {
                    m_TagParam[tagCounter] = _byteData[i];
                    tagCounter++;
                }
                // The counter moves past the tag area as a block after the copy, since the loop
                // did not advance it.
                counter += (int)TimelineTag.TAG_MAX_PARAM_SIZE;

                m_MassiveMoveIrqIn.Value = m_MassiveMoveIrqIn.Value.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                this.MassiveMoveIrqOut.Value = this.MassiveMoveIrqOut.Value.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_MassiveMoveIrqTarget.Value = m_MassiveMoveIrqTarget.Value.IPD_FromByteArray(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3]);
                counter += 4;
                m_FreezeMode.ForceValue = _byteData[counter];
                // On a complete parse the counter now sits just past FreezeMode. This is the
                // position returned to the caller.
                counter++;
            }
            catch (Exception ex)
            {
                // Any failure, including running past the end of a short buffer, is logged. The
                // result is then set to the buffer length, so the caller treats the whole buffer
                // as consumed. Fields read before the failure keep their new values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                counter = _byteData.Length;
            }
            
            return counter;
		}

		#endregion

        #region Static

        /// <summary>
        /// A public static field rather than a constant, so any code that can reach it can change
        /// its value at run time.
        /// </summary>
        public static UInt16 TIMELINE_UPDATED_BUT_RELOAD_NEEDED = 0x1093;
        
        #endregion
	}
}
