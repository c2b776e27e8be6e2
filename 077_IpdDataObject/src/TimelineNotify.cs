/*
 * Converts one timeline notification between a set of wrapped field values and a flat byte array.
 * ToByte writes every field in a fixed order and width, using zero for most fields whose
 * WasChanged is false. FromByte reads the fields back in the same order from a given start
 * position and returns the position just past the record. FromByte stops early for a version byte
 * of 255. For timeline-level notification types it hands the rest of the record to a
 * TimelineHeaderNotify instead of filling the per-clip fields. Failures are logged; ToByte then
 * returns an empty array and FromByte the buffer length.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;

    [Serializable]
    public class TimelineNotify : DataObjectBase
    {
        /// <summary>
        /// Members are stored as a single raw byte in the Type field, so a byte matching no member
        /// still parses. 16 and 32 have no member here, and PURGE sits apart at 50.
        /// </summary>
        public enum NotificationType : byte
        {
            NONE_TYPE = 0,
            INSERT = 1,
            UPDATE = 2,
            REMOVE = 3,
            OFFSET = 4,
            ADD_GPI = 5,
            REMOVE_GPI = 6,
            UPDATE_LAST = 7,
            CREATE_TIMELINE = 8,
            CLEAR_TIMELINE = 9,
            DELETE_TIMELINE = 10,
            ERROR = 11,
            END = 12,
            INSERT_TAG = 13,
            REMOVE_TAG = 14,
            UPDATE_TAG = 15,
            UPDATE_TIMELINE = 17,
            OFFSET_TAG = 18,
            MERGE_BLACK_CLIPS = 19,
            END_REPLACE = 20,
            UPDATE_RANGE_TAG = 21,
            REMOVE_RANGE_TAG = 22,
            INCREMENT_RANGE_TAG = 23,
            RESET_RANGE_TAG = 24,
            SAVE_CLIENT = 25,
            UNDO_CLIENT = 26,
            REDO_CLIENT = 27,   
            CLEAR_UNDO_CLIENT = 28,
            MOVE = 29,
            MERGE_BLACKCLIPS_PARTIAL = 30,
            DELETE_ASSOCIATED_CLIP = 31,
            PURGE = 50,
            MERGE_TIMELINE = 33

        }

        public static UInt16 TIMELINE_UPDATED_BUT_RELOAD_NEEDED = 4243;

        /// <summary>
        /// These static caches and the table name are reached through the overridden properties
        /// below and are shared by every TimelineNotify instance, so setting them on one object
        /// changes them for all.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        private static string s_TableName = "";

        #region Variables membres
        /// <summary>
        /// Set only by FromByte for the seven timeline-level types it checks, or through the
        /// setter. A parse of any other type leaves whatever it held before.
        /// </summary>
        private TimelineHeaderNotify m_timelineHeaderNotify;
        #endregion


        #region Membres propres a un timeline
        protected DataPrimitif<byte> m_Version = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Instance = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_NumTimeline = new DataPrimitif<short>();
        protected DataPrimitif<short> m_TrackNumber = new DataPrimitif<short>();
        protected DataPrimitif<uint> m_TicketUser = new DataPrimitif<uint>();
        protected DataPrimitif<UInt16> m_ID = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        protected DataPrimitif<byte> m_TcTypeTransmitted = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_SpeedN = new DataPrimitif<short>();
        protected DataPrimitif<UInt16> m_SpeedD = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_EffectType = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_EffectDuration = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_EffectPos = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_Sync = new DataPrimitif<uint>();
        protected DataPrimitif<UInt32> m_FirstOffset = new DataPrimitif<uint>();
        protected DataPrimitif<UInt32> m_LastOffset = new DataPrimitif<uint>();
        protected DataPrimitif<int> m_Offset = new DataPrimitif<int>();              //signed
        protected DataPrimitif<UInt16> m_ReturnCode = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_ErrorCode = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_Bitmap = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_TagType = new DataPrimitif<byte>();
        /// <summary>
        /// Sized to TimelineTag.TAG_MAX_PARAM_SIZE because FromByte always copies exactly that many
        /// bytes into it, starting at index 0.
        /// </summary>
        private byte[] m_TagParam = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
        protected DataPrimitif<UInt32> m_MassiveMoveIrqIn = new DataPrimitif<uint>();
        protected DataPrimitif<UInt32> m_MassiveMoveIrqOut = new DataPrimitif<uint>();
        protected DataPrimitif<UInt32> m_MassiveMoveIrqTarget = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_FreezeMode = new DataPrimitif<byte>(); 
        #endregion

        #region Constructeurs
        public TimelineNotify()
            : base("TimelineNotify", 0, 0)
        {}
        #endregion

        #region Accesseurs

        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return TimelineNotify.s_PropertiesBinding; }
            set { TimelineNotify.s_PropertiesBinding = value; }
        }

        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return TimelineNotify.s_DBPropertiesBinding; }
            set { TimelineNotify.s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return TimelineNotify.s_TableName; }
            set { TimelineNotify.s_TableName = value; }
        }
     
      
        [FieldDBName(false, "Version", false, true, false, false, false)]
        public DataPrimitif<byte> Version
        {
            get { return this.m_Version; }
        }

        [FieldDBName(false, "Type", false, true, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return this.m_Type; }
        }

        [FieldDBName(false, "Instance", false, false, false, false, false)]
        public DataPrimitif<byte> Instance
        {
            get { return this.m_Instance; }
        }

        [FieldDBName(false, "NumUser", false, false, false, false, false)]
        public DataPrimitif<byte> NumUser
        {
            get { return this.m_NumUser; }
        }

        [FieldDBName(false, "NumTimeline", false, true, false, false, false)]
        public DataPrimitif<short> NumTimeline
        {
            get { return this.m_NumTimeline; }
        }

        [FieldDBName(false, "TrackNumber", false, true, false, false, false)]
        public DataPrimitif<short> TrackNumber
        {
            get { return this.m_TrackNumber; }
        }

        [FieldDBName(false, "TicketUser", false, false, false, false, false)]
        public DataPrimitif<uint> TicketUser
        {
            get { return this.m_TicketUser; }
        }

        [FieldDBName(false, "ID", false, false, false, false, false)]
        public DataPrimitif<UInt16> ID
        {
            get { return this.m_ID; }
        }

        [FieldDBName(false, "IRQIn", false, false, false, false, false)]
        public DataPrimitif<UInt32> IRQIn
        {
            get { return this.m_IRQIn; }
        }

        [FieldDBName(false, "ClipLouthID", false, false, false, false, false)]
        public DataPrimitif<string> ClipLouthID
        {
            get { return this.m_ClipLouthID; }
        }

        [FieldDBName(false, "TCIn", false, false, false, false, false)]
        public DataObject<TimeCode> TCIn
        {
            get { return this.m_TCIn; }
        }

        [FieldDBName(false, "TCOut", false, false, false, false, false)]
        public DataObject<TimeCode> TCOut
        {
            get { return this.m_TCOut; }
        }

        [FieldDBName(true, "TcTypeTransmitted", false, false, false, true, true)]
        public DataPrimitif<byte> TcTypeTransmitted
        {
            get { return this.m_TcTypeTransmitted; }
        }

        [FieldDBName(false, "SpeedN", false, false, false, false, false)]
        public DataPrimitif<short> SpeedN
        {
            get { return this.m_SpeedN; }
        }

        [FieldDBName(false, "SpeedD", false, false, false, false, false)]
        public DataPrimitif<UInt16> SpeedD
        {
            get { return this.m_SpeedD; }
        }

        [FieldDBName(false, "EffectType", false, true, false, false, false)]
        public DataPrimitif<byte> EffectType
        {
            get { return this.m_EffectType; }
        }

        [FieldDBName(false, "EffectDuration", false, false, false, false, false)]
        public DataPrimitif<UInt16> EffectDuration
        {
            get { return this.m_EffectDuration; }
        }

        [FieldDBName(false, "EffectPos", false, false, false, false, false)]
        public DataPrimitif<UInt16> EffectPos
        {
            get { return this.m_EffectPos; }
        }

        [FieldDBName(false, "Sync", false, false, false, false, false)]
        public DataPrimitif<UInt32> Sync
        {
            get { return this.m_Sync; }
        }

        [FieldDBName(false, "FirstOffset", false, false, false, false, false)]
        public DataPrimitif<UInt32> FirstOffset
        {
            get { return this.m_FirstOffset; }
        }

        [FieldDBName(false, "LastOffset", false, false, false, false, false)]
        public DataPrimitif<UInt32> LastOffset
        {
            get { return this.m_LastOffset; }
        }

        [FieldDBName(false, "Offset", false, false, false, false, false)]
        public DataPrimitif<int> Offset
        {
            get { return this.m_Offset; }
        }

        [FieldDBName(false, "ReturnCode", false, false, false, false, false)]
        public DataPrimitif<UInt16> ReturnCode
        {
            get { return this.m_ReturnCode; }
        }

        [FieldDBName(false, "ErrorCode", false, false, false, false, false)]
        public DataPrimitif<UInt16> ErrorCode
        {
            get { return this.m_ErrorCode; }
        }

        [FieldDBName(false, "Bitmap", false, false, false, false, false)]
        public DataPrimitif<UInt32> Bitmap
        {
            get { return this.m_Bitmap; }
        }

        [FieldDBName(true, "TagType", false, true, false, false, false)]
        public DataPrimitif<byte> TagType
        {
            get { return this.m_TagType; }
        }

        /// <summary>
        /// The getter hands out the internal array itself, so writes through it change the next
        /// ToByte output. ToByte writes the whole array, so its length sets the record size.
        /// FromByte fills exactly TAG_MAX_PARAM_SIZE entries and throws on a shorter array assigned
        /// here.
        /// </summary>
        public byte[] TagParam
        {
            get { return this.m_TagParam; }
            set { m_TagParam = value; }
        }

        [FieldDBName(false, "MassiveMoveIrqIn", false, false, false, false, false)]
        public DataPrimitif<UInt32> MassiveMoveIrqIn
        {
            get { return this.m_MassiveMoveIrqIn; }
        }

        [FieldDBName(false, "MassiveMoveIrqOut", false, false, false, false, false)]
        public DataPrimitif<UInt32> MassiveMoveIrqOut
        {
            get { return this.m_MassiveMoveIrqOut; }
        }

        [FieldDBName(false, "MassiveMoveIrqTarget", false, false, false, false, false)]
        public DataPrimitif<UInt32> MassiveMoveIrqTarget
        {
            get { return this.m_MassiveMoveIrqTarget; }
        }

        [FieldDBName(true, "FreezeMode", false, true, false, false, false)]
        public DataPrimitif<byte> FreezeMode
        {
            get { return this.m_FreezeMode; }
        }

        /// <summary>
        /// TimelineHeaderNotify for snapshot timeline notify(timeline update and view update)
        /// </summary>
        public TimelineHeaderNotify TimelineHeaderNotify
        {
            get { return m_timelineHeaderNotify; }
            set { m_timelineHeaderNotify = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Transformation de l'objet en tableau d'octet
        /// </summary>
        /// <returns>Notification au format Byte</returns>
        public override byte[] ToByte()
        {
            System.Collections.Generic.List<byte> Notification = new System.Collections.Generic.List<byte>();
            try
            {
                bool portResult = false;
                UInt32 Param32 = 0;
                UInt16 Param16 = 0;
                Int16 ParamS16 = 0;
                Int32 ParamS32 = 0;

                // Reset to a single zero byte before each serialization; FromByte does the same
                // reset before reading.
                m_UnicodeFlag = new byte[1] { 0 };

                #region Notification
                // Most fields are written as zero unless WasChanged is set. Type, Instance,
                // NumUser, EffectType, TagType and FreezeMode are always written from Value.
                Notification.Add(m_Version.WasChanged ? m_Version.Value : (byte)0);
                Notification.Add(m_Type.Value);
                Notification.Add(m_Instance.Value);
                Notification.Add(m_NumUser.Value);

                ParamS16 = m_NumTimeline.WasChanged ? m_NumTimeline.Value : (Int16)0;
                // Each multi-byte field goes through CConvert.Converter, and FromByte reads it
                // back with the matching converter over the same number of bytes, so the two
                // methods must change together.
                Notification.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(ParamS16));

                ParamS16 = m_TrackNumber.WasChanged ? m_TrackNumber.Value : (Int16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(ParamS16));

                Param32 = m_TicketUser.WasChanged ? m_TicketUser.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                Param16 = m_ID.WasChanged ? m_ID.Value : (UInt16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(Param16));

                // IRQIn is the last fixed-width field before the Louth ID slot. That slot starts
                // 18 bytes into the record: four single bytes, then two Int16 fields, TicketUser,
                // ID and IRQIn, giving 4 + 4 + 4 + 2 + 4.
                Param32 = m_IRQIn.WasChanged ? m_IRQIn.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                string ClipLouthID = m_ClipLouthID.WasChanged ? m_ClipLouthID.Value : "";
                // The Louth ID is written at the fixed size TimelineLouthIDSize, so an empty
                // string still fills its whole slot. FromByte copies eight bytes for the string
                // and then advances by ClipLouthIdSize. Later fields only line up when both sides
                // agree on the slot width.
                Notification.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(ClipLouthID, RenlaNix.CIPRemoteConstants.TimelineLouthIDSize, out portResult));

                // If a wrapper field is null, the bytes of TimeCode.Empty are written instead,
                // keeping the record length fixed. FromByte consumes eight bytes for each time
                // code.
                if (m_TCIn != null)
                    Notification.AddRange(this.m_TCIn.Value.ToByte());
                else
                    Notification.AddRange(TimeCode.Empty.ToByte());

                if (m_TCOut != null)
                    Notification.AddRange(this.m_TCOut.Value.ToByte());
                else
                    Notification.AddRange(TimeCode.Empty.ToByte());


                // TcTypeTransmitted directly follows the two time codes. If TimeCode.ToByte
                // produced other than eight bytes, FromByte would read this and every later field
                // from the wrong position.
                Notification.Add(m_TcTypeTransmitted.WasChanged ? m_TcTypeTransmitted.Value : (byte)0);

                
                // SpeedN is signed and SpeedD unsigned, two bytes each, matching ByteArrayToInt16
                // and ByteArrayToUInt16 in FromByte.
                ParamS16 = m_SpeedN.WasChanged ? m_SpeedN.Value : (Int16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(ParamS16));

                Param16 = m_SpeedD.WasChanged ? m_SpeedD.Value : (UInt16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(Param16));

                Notification.Add(m_EffectType.Value);

                Param16 = m_EffectDuration.WasChanged ? m_EffectDuration.Value : (UInt16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(Param16));

                Param16 = m_EffectPos.WasChanged ? m_EffectPos.Value : (UInt16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(Param16));

                Param32 = m_Sync.WasChanged ? m_Sync.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                Param32 = m_FirstOffset.WasChanged ? m_FirstOffset.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                Param32 = m_LastOffset.WasChanged ? m_LastOffset.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                // Offset is the only signed 32-bit field, written with Int32ToByteArray and read
                // back with ByteArrayToInt32.
                ParamS32 = m_Offset.WasChanged ? m_Offset.Value : (Int32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(ParamS32));

                Param16 = m_ReturnCode.WasChanged ? m_ReturnCode.Value : (UInt16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(Param16));

                Param16 = m_ErrorCode.WasChanged ? m_ErrorCode.Value : (UInt16)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(Param16));

                // Bitmap is written as one 32-bit value; its bits are not interpreted in this
                // class.
                Param32 = m_Bitmap.WasChanged ? m_Bitmap.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                Notification.Add(m_TagType.Value);

                // The tag parameters go out as raw bytes with no length prefix, so the reader
                // relies on TAG_MAX_PARAM_SIZE alone.
                Notification.AddRange(m_TagParam);

                // The three MassiveMove values, four bytes each, follow the tag parameters, so
                // their position in the record depends on m_TagParam's length.
                Param32 = m_MassiveMoveIrqIn.WasChanged ? m_MassiveMoveIrqIn.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                Param32 = m_MassiveMoveIrqOut.WasChanged ? m_MassiveMoveIrqOut.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                Param32 = m_MassiveMoveIrqTarget.WasChanged ? m_MassiveMoveIrqTarget.Value : (UInt32)0;
                Notification.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(Param32));

                // FreezeMode is the final byte of the record; FromByte returns the position just
                // after it.
                Notification.Add(m_FreezeMode.Value);
                #endregion
            }
            catch (Exception Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, Ex);

                // On any exception the partial record is discarded and an empty array returned,
                // never a truncated one.
                Notification.Clear();
            }
            return Notification.ToArray();
        }

        /// <summary>
        /// Transformation des données d'un flux d'octet dans l'objet
        /// </summary>
        /// <param name="_ByteData">Flux d'octet des informations de la notification</param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Parses from the start of the buffer; the params form also accepts bytes passed one
            // by one.
            return FromByte(0, _ByteData); ;
        }

        /// <summary>
        /// Transformation des données d'un flux d'octet dans l'objet
        /// </summary>
        /// <param name="_StartCounterSource">Pointeur vers le flux source d'octet</param>
        /// <param name="_ByteData">Flux d'octet des informations de la notification</param>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // _StartCounterSource is an absolute index into _ByteData, and retour moves forward
            // field by field. A full per-clip record consumes 82 + ClipLouthIdSize +
            // TimelineTag.TAG_MAX_PARAM_SIZE bytes, so parsing from 0 returns that total.
            int retour = _StartCounterSource;
            try
            {
                // Reset as in ToByte, before any byte is read.
                m_UnicodeFlag = new byte[1] { 0 };

                //Check Version
                m_Version.ForceValue = (byte)_ByteData[retour];
                retour++;
                // A version byte of 255 ends parsing with -1 once only the version is stored; the
                // type and all other fields keep earlier values. This return leaves the try
                // directly, so nothing is logged.
                if (((byte)m_Version.Value) == 255)
                    return -1;

                // The type byte is stored before the branch, so m_Type holds it on both paths.
                m_Type.ForceValue = (byte)_ByteData[retour];
                retour++;

                // For these seven types, the rest of the record is parsed by a new
                // TimelineHeaderNotify. None of the per-clip fields below are touched.
                if (this.m_Type.Value == (byte)NotificationType.CREATE_TIMELINE || this.m_Type.Value == (byte)NotificationType.DELETE_TIMELINE ||
                    this.m_Type.Value == (byte)NotificationType.DELETE_ASSOCIATED_CLIP || this.m_Type.Value == (byte)NotificationType.CLEAR_TIMELINE ||
                    this.m_Type.Value == (byte)NotificationType.UPDATE_TIMELINE || this.m_Type.Value == (byte)NotificationType.MERGE_BLACK_CLIPS ||
                    this.m_Type.Value == (byte)NotificationType.PURGE)
                {

                    m_timelineHeaderNotify = new TimelineHeaderNotify();

                    // The version and type already consumed are copied into the header object,
                    // because it is handed the position just after them.
                    m_timelineHeaderNotify.Version.Value = m_Version.Value;
                    m_timelineHeaderNotify.NoficationType.Value = m_Type.Value;

                    // Exceptions thrown by the header parser land in this method's catch, which
                    // returns the buffer length.
                    int test = m_timelineHeaderNotify.FromByte(retour, _ByteData);
                    // The header parser's return value is added to the cursor, so it is treated as
                    // a count of bytes read. This class's own FromByte instead returns an absolute
                    // position. For example, starting at 0 the cursor is 2 here, and a return of
                    // 30 gives 32.
                    retour += test;

                    return retour;
                }


                // From here every read indexes the buffer directly. A buffer ending early throws
                // IndexOutOfRangeException, which the catch below turns into the buffer length.
                m_Instance.ForceValue = (byte)_ByteData[retour];
                retour++;

                m_NumUser.ForceValue = (byte)_ByteData[retour];
                retour++;

                // Two-byte fields are rebuilt from a new two-element array and the cursor moves by
                // 2. Four-byte fields use four elements and move by 4, mirroring the widths ToByte
                // writes.
                m_NumTimeline.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_TrackNumber.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_TicketUser.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_ID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_IRQIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_ClipLouthID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(
                    false,
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] ,
                            _ByteData[retour + 4], _ByteData[retour + 5], _ByteData[retour + 6], _ByteData[retour + 7] }
                    );
                // The cursor moves by ClipLouthIdSize rather than by the eight bytes copied above,
                // so the next field starts at retour plus that constant.
                retour = retour + RenlaNix.CIPRemoteConstants.ClipLouthIdSize;


                // A new TimeCode is set before parsing into it, replacing the object from any
                // earlier parse; TCOut below is handled the same way.
                m_TCIn.ForceValue = new TimeCode();
                m_TCIn.Value.FromByte(new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3],
                                                   _ByteData[retour + 4], _ByteData[retour + 5], _ByteData[retour + 6], _ByteData[retour + 7]});
                retour = retour + 8;

                m_TCOut.ForceValue = new TimeCode();
                m_TCOut.Value.FromByte(new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3],
                                                   _ByteData[retour + 4], _ByteData[retour + 5], _ByteData[retour + 6], _ByteData[retour + 7]});
                retour = retour + 8;

                m_TcTypeTransmitted.ForceValue = (byte)_ByteData[retour];
                retour++;
                
                m_SpeedN.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_SpeedD.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_EffectType.ForceValue = (byte)_ByteData[retour];
                retour++;

                m_EffectDuration.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_EffectPos.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_Sync.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_FirstOffset.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_LastOffset.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_Offset.Value = RenlaNix.CConvert.Converter.ByteArrayToInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_ReturnCode.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_ErrorCode.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1] }
                    );
                retour = retour + 2;

                m_Bitmap.Value = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_TagType.ForceValue = (byte)_ByteData[retour];
                retour++;

                // Copies TAG_MAX_PARAM_SIZE bytes into m_TagParam from index 0 whatever the
                // array's current length, then advances the cursor by the same amount.
                int i = 0;
                // The bound is relative to retour, so with TAG_MAX_PARAM_SIZE equal to n the loop
                // reads indexes retour through retour + n - 1.
                for (int tmp = retour; tmp < retour + TimelineTag.TAG_MAX_PARAM_SIZE; tmp++)
                {
                    m_TagParam[i] = _ByteData[tmp];
                    i++;
                }
                retour = retour + TimelineTag.TAG_MAX_PARAM_SIZE;


                m_MassiveMoveIrqIn.Value = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                // Set through the public MassiveMoveIrqOut property, which returns the same
                // m_MassiveMoveIrqOut wrapper as the field.
                this.MassiveMoveIrqOut.Value = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                m_MassiveMoveIrqTarget.Value = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[retour], _ByteData[retour + 1], _ByteData[retour + 2], _ByteData[retour + 3] }
                    );
                retour = retour + 4;

                // After FreezeMode, retour is one past the record; TimelineNotifyList uses it as
                // the start of the next record.
                m_FreezeMode.ForceValue = (byte)_ByteData[retour];
                retour++;
            }
            catch (Exception Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, Ex);

                // Fields read before the failure keep their new values. Returning the buffer
                // length makes a caller such as TimelineNotifyList stop reading.
                retour = _ByteData.Length;
            }
            return retour;
        }
        #endregion
    }
}
