/*
 * Holds one playlist element as a set of change-tracked value wrappers, and converts it between a
 * compact binary packet, database columns described by attributes, and in-memory copies. For the
 * selector-governed fields, ToByte appends only the wrappers whose WasChanged is set and raises
 * that field's bit in a 4-byte selector. It then puts the selector in front, with a 1-byte unicode
 * flag when a string needed one. FromByte reads the selector and consumes the same fields in the
 * same order, so the two methods must change together. When CodageStyle is IPCLIENT, both methods
 * also write or read a fixed tail of IDs, GUIDs, virtual-train values, identifiants and custom
 * strings that has no selector bits. The binding dictionaries and table name are static and shared
 * by all instances, and each static helper opens its own database connection, runs one scalar
 * query on the PlaylistElem table and destroys the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using CLog = global::Log.CLog;

using CIpRemoteDb;
using TorvoLinReturnCode;
using RenlaNix;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Serializable data object bound to the PlaylistElem table. Each public property returns its
    /// wrapper read-only, so callers change values through the wrapper rather than by replacing it.
    /// IdentifiantPlaylistElems is the exception: it is a plain list with a setter.
    /// </summary>
    [Serializable]
    [TableDBName("PlaylistElem")]
    public class PlaylistElem : DataObjectBase
    {
        #region "private const"

        /// <summary>
        /// this const make division between each field bit selector wich encode en first 2 byte of playlist packet
        /// each byte in the 2 byte the first one is 0 ( rerversed by ms coding)
        /// </summary>
        [Serializable]
        public class FIELD_SELECTOR_POS_V1
        {
            /// <summary>
            /// Bit numbers inside the 4-byte field selector, one per optional packet field. The
            /// wire order of fields is the order of the if-blocks in ToByte and FromByte, not bit
            /// order. For example, StillMode (bit 7) and TransitionTimer (bit 6) come before
            /// StartMode (bit 24), and bit 31 carries m_FreezeMode, which is written last. No field
            /// in this class uses positions 0 to 5.
            /// </summary>
            public const int FIELD_SELECTOR_POS_CELEMPLEX_FREEZEON_SHORT_IN = 31;
            public const int NbRunLoop = 30;
            public const int IDLoop = 29;
            public const int TrainDelayDuration = 28;
            public const int TrainDelay = 27;
            public const int StartModeGPI = 26;
            public const int StartModeTime = 25;
            public const int StartMode = 24;
            /// <summary>
            /// Marks that the unicode flag byte follows the selector. ToByte raises it only when
            /// some byte of m_UnicodeFlag is non-zero, and FromByte reads exactly one extra byte
            /// when it is set.
            /// </summary>
            public const int unicodeFlag = 23;
            /// <summary>
            /// Carries PlaylistElemNum as a 4-byte signed value.
            /// </summary>
            public const int numElemPlsLsm = 22;
            /// <summary>
            /// Carries Position, not IpdPosition; only Position travels in the packet.
            /// </summary>
            public const int position = 21;
            /// <summary>
            /// Carries ClipLouthID as a string of CIPRemoteConstants.ClipLouthIdSize bytes.
            /// </summary>
            public const int elemPlsId = 20;
            public const int typeBorneIn = 19;
            public const int borneVideoIn = 18;
            public const int borneAudioIn = 17;
            public const int typeBorneOut = 16;
            public const int borneVideoOut = 15;
            public const int borneAudioOut = 14;
            public const int speedN = 13;
            public const int speedD = 12;
            public const int videoEffectType = 11;
            public const int videoEffectDur = 10;
            public const int audioEffectType = 9;
            public const int audioEffectDur = 8;
            public const int StillMode = 7;
            public const int TransitionTimer = 6;
        };

        /// <summary>
        /// Bit numbers inside the 1-byte unicode flag. In this class only the elemPlsId bit is
        /// raised, by ToByte when the ClipLouthID conversion reports unicode. FromByte reads it
        /// back to pick the same decoding.
        /// </summary>
        [Serializable]
        public class UNICODE_FLAGS_POS_V1
        {
            public const int elemPlsId = 0;
            public const int VirtualName = 1;
            public const int varID = 2; 
        };

        #endregion
        #region static

        /// <summary>
        /// Instance switch for AddLog's trace output. It is private and no method here assigns it,
        /// so the "Encode:" position traces in ToByte are not written while it keeps this false
        /// initializer.
        /// </summary>
        private bool LOGINFOS = false;

        /// <summary>
        /// Static, so one dictionary serves every PlaylistElem; it stays null until something
        /// assigns it through PropertiesBinding.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Get the binding for the properties. 
        /// It's for each properties the right getter and setter of value from utilisation of sourceData is avalaible.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Reads the static field, so every instance sees the same bindings.
            get
            {
                return PlaylistElem.s_PropertiesBinding;
            }
            // Assigning through any one instance replaces the bindings for all instances, not just
            // this one.
            set
            {
                PlaylistElem.s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Database-side counterpart of s_PropertiesBinding, with the same sharing rule: static,
        /// null until assigned, and replaced for every instance by a set on any one of them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Get the binding for the properties. It's for each properties the right getter and setter of value from utilisation of Database is avalaible.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        /// <summary>
        /// Starts empty, and TableName reads and writes this static, so a value set on one instance
        /// is seen by all. The static query helpers below name the PlaylistElem table literally and
        /// do not read it.
        /// </summary>
        private static string s_TableName = "";
        /// <summary>
        /// Gets or sets the name of the Table in DB
        /// </summary>
        public override string TableName { get => s_TableName; set => s_TableName = value; }

        #endregion

        #region Attribut

        /// <summary>
        /// Copied by Clone and mapped to the IsInGroupID column, but neither ToByte nor FromByte
        /// touches it.
        /// </summary>
        protected DataPrimitif<int> m_IsInGroupID = new DataPrimitif<int>();

        /// <summary>
        /// Element type. It is copied by Clone and mapped to a column, yet it is absent from both
        /// the selector fields and the IPCLIENT tail, so a decoded element keeps whatever type it
        /// had before.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ElemPlsType, byte> m_ElemType = new DataEnum<CIPRemoteConstants.ElemPlsType, byte>();
        /// <summary>
        /// Travels only in the IPCLIENT tail, where an unchanged value is written as 0; the same
        /// holds for m_PlaylistItemID.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_PlaylistItemID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_PlaylistElemNum = new DataPrimitif<int>();
        /// <summary>
        /// Position is the packet field; m_IpdPosition on the next line is only a column and a
        /// Clone copy.
        /// </summary>
        protected DataPrimitif<short> m_Position = new DataPrimitif<short>();
        protected DataPrimitif<short> m_IpdPosition = new DataPrimitif<short>();
        /// <summary>
        /// Encoded with a fixed width of ClipLouthIdSize bytes, and the only value that can raise
        /// the elemPlsId unicode flag.
        /// </summary>
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte> m_TypeBorneIn = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte>();
        protected DataPrimitif<UInt32> m_VideoBorneIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_AudioBorneIn = new DataPrimitif<UInt32>();
        protected DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte> m_TypeBorneOut = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte>();
        protected DataPrimitif<UInt32> m_VideoBorneOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_AudioBorneOut = new DataPrimitif<UInt32>();
        /// <summary>
        /// SpeedN and SpeedD are separate 2-byte fields with their own selector bits, so either can
        /// be sent without the other.
        /// </summary>
        protected DataPrimitif<short> m_SpeedN = new DataPrimitif<short>();
        protected DataPrimitif<short> m_SpeedD = new DataPrimitif<short>();
        /// <summary>
        /// Effect types are single raw bytes; the effect durations are 2 bytes each.
        /// </summary>
        protected DataPrimitif<byte> m_VideoEffectType = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_VideoEffectDuration = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_AudioEffectType = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_AudioEffectDuration = new DataPrimitif<short>();
        /// <summary>
        /// Enum wrappers store a byte. ToByte casts the enum to one byte, and FromByte casts the
        /// byte back without checking that it is a named value.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> m_StillMode = new DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte>();
        protected DataPrimitif<short> m_TransitionTimer = new DataPrimitif<short>();
        /// <summary>
        /// Only a column and a Clone copy; it is never sent in the packet.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
        /// <summary>
        /// When decoded, a zero value is skipped rather than stored, for this field and for
        /// m_TrainDelay.
        /// </summary>
        protected DataPrimitif<UInt32> m_TrainDelayDuration = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_TrainDelay = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_StartModeGPI = new DataPrimitif<byte>();
        /// <summary>
        /// Its byte form comes from TimeCode's own ToByte and FromByte, so its length is set by
        /// TimeCode rather than here.
        /// </summary>
        protected DataObject<TimeCode> m_StartModeTime = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> m_StartMode = new DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte>();
        /// <summary>
        /// Comment, the four Train TC wrappers below and the group GUID are columns copied by
        /// Clone, but they are not part of the packet.
        /// </summary>
        protected DataPrimitif<string> m_Comment = new DataPrimitif<string>();
        protected DataObject<TimeCode> m_TrainVideoTCIN = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCIN = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainVideoTCOUT = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCOUT = new DataObject<TimeCode>();
        /// <summary>
        /// Always written in the IPCLIENT tail as 16 bytes, even when unchanged.
        /// </summary>
        protected DataPrimitif<Guid> m_ElemGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<Guid> m_IsInGroupGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<UInt32> m_IDLoop = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt16> m_NbRunLoop = new DataPrimitif<UInt16>();
        /// <summary>
        /// The thumbnail path, last-query time and RecreateThumbnail wrapper are mapped to columns
        /// but are neither encoded nor copied by Clone. A clone therefore starts with the new
        /// wrappers its constructor creates for them.
        /// </summary>
        protected DataPrimitif<String> m_ThumbnailTCRefPath = new DataPrimitif<String>();
        protected DataPrimitif<DateTime> m_ThumbnailLastQuery = new DataPrimitif<DateTime>();
        protected DataPrimitif<bool> m_RecreateThumbnail = new DataPrimitif<bool>();
        /// <summary>
        /// Written unconditionally in the IPCLIENT tail, like m_ClipStatus on the next line.
        /// </summary>
        protected DataPrimitif<int> m_AssetItemID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.ClipStatus, byte> m_ClipStatus = new DataEnum<CIPRemoteConstants.ClipStatus, byte>();
        /// <summary>
        /// A plain list rather than a tracked wrapper, so it has no WasChanged. ToByte writes its
        /// count as one byte followed by each item's own bytes, treating null as zero items, and
        /// FromByte replaces it with a new ClonableList.
        /// </summary>
        private List<IdentifiantPlaylistElem> m_IdentifiantPlaylistElems = new List<IdentifiantPlaylistElem>();
        /// <summary>
        /// NameVirtual, INVirtual, OUTVirtual and BoundariesMode are written unconditionally in the
        /// IPCLIENT tail, whatever the element type.
        /// </summary>
        protected DataPrimitif<string> m_NameVirtual = new DataPrimitif<string>();
        protected DataObject<TimeCode> m_INVirtual = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_OUTVirtual = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.BoundariesMode, byte> m_BoundariesMode = new DataEnum<CIPRemoteConstants.BoundariesMode, byte>();
        /// <summary>
        /// Trimmed on encode, and a null value is sent as an empty string.
        /// </summary>
        protected DataPrimitif<String> m_VarID = new DataPrimitif<string>();
        /// <summary>
        /// Distinct from m_ElemGuid: this is the column the Guid-based helper queries filter on,
        /// and it is not in the packet.
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        /// <summary>
        /// Carried on selector bit 31 and written as the last selector-governed field.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ElemFreezeMode, byte> m_FreezeMode = new DataEnum<CIPRemoteConstants.ElemFreezeMode, byte>();
        /// <summary>
        /// The six custom fields and m_ThirdPartyID travel only in the IPCLIENT tail, each trimmed
        /// and with null sent as an empty string.
        /// </summary>
        protected DataPrimitif<string> m_CustomField1 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_CustomField2 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_CustomField3 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_CustomField4 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_CustomField5 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_CustomField6 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ThirdPartyID = new DataPrimitif<string>();
        #endregion

        #region Constructor

        /// <summary>
        /// Passes 4 and 1 to the base: the selector and unicode flag lengths that ToByte allocates
        /// and FromByte reads.
        /// </summary>
        public PlaylistElem() : this("PlaylistElem", 4, 1) { }

        /// <summary>
        /// Lets a derived class supply its own class name and lengths. ToByte still allocates a
        /// 4-byte selector and a 1-byte flag on every call, and FromByte copies exactly 4 selector
        /// bytes.
        /// </summary>
        protected PlaylistElem(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength) : base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength) { }

        #endregion

        #region Properties

        /// <summary>
        /// Type de l'élément playlist. 
        /// Attributs spécifiques à certains types d'éléments :
        /// Eléments de type PLS_ELEM_VIRTUAL_TRAIN
        /// - nameVirtual
        /// - INVirtual
        /// - OUTVirtual
        /// - boundariesMode
        /// Eléments de type LS_ELEM_VAR_CLIP 
        /// - varID
        /// </summary>
        [FieldDBName(true, "ElemType", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.ElemPlsType, byte> ElemType { get { return m_ElemType; } }

        /// <summary>
        /// Primary key of Table
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID { get { return m_ID; } }

        /// <summary>
        /// Parent playlist item ID. In the packet it appears only in the IPCLIENT tail, and
        /// GetPLIDByID reads this column from the table by element ID.
        /// </summary>
        [FieldDBName(true, "PlaylistItemID", false, false, false, true, true)]
        public DataPrimitif<int> PlaylistItemID { get { return m_PlaylistItemID; } }

        /// <summary>
        /// Id of element in playlist
        /// </summary>
        [FieldDBName(true, "PlaylistElemNum", false, false, false, true, true)]
        public DataPrimitif<int> PlaylistElemNum { get { return m_PlaylistElemNum; } }

        /// <summary>
        /// Position du clip dans la LSM (l'index commence à 0) 
        /// </summary>
        [FieldDBName(true, "Position", false, false, false, false, false)]
        public DataPrimitif<short> Position { get { return m_Position; } }

        /// <summary>
        /// Column and Clone copy only; the packet's position value is Position.
        /// </summary>
        [FieldDBName(true, "IpdPosition", false, true, false, false, false)]
        public DataPrimitif<short> IpdPosition { get { return m_IpdPosition; } }

        /// <summary>
        /// Fixed-width packet string; its unicode flag is the only one this class raises.
        /// </summary>
        [FieldDBName(true, "ClipLouthID", false, true, false, false, true)]
        public DataPrimitif<string> ClipLouthID { get { return m_ClipLouthID; } }
        /// <summary>
        /// Sent as one byte when changed; the video and audio bounds that follow are 4-byte
        /// unsigned values with separate bits.
        /// </summary>
        [FieldDBName(true, "TypeBorneIn", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte> TypeBorneIn { get { return m_TypeBorneIn; } }
        [FieldDBName(true, "VideoBorneIn", false, false, false, false, false)]
        public DataPrimitif<UInt32> VideoBorneIn { get { return m_VideoBorneIn; } }
        [FieldDBName(true, "AudioBorneIn", false, false, false, false, false)]
        public DataPrimitif<UInt32> AudioBorneIn { get { return m_AudioBorneIn; } }
        [FieldDBName(true, "TypeBorneOut", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte> TypeBorneOut { get { return m_TypeBorneOut; } }
        [FieldDBName(true, "VideoBorneOut", false, false, false, false, false)]
        public DataPrimitif<UInt32> VideoBorneOut { get { return m_VideoBorneOut; } }
        [FieldDBName(true, "AudioBorneOut", false, false, false, false, false)]
        public DataPrimitif<UInt32> AudioBorneOut { get { return m_AudioBorneOut; } }
        [FieldDBName(true, "SpeedN", false, false, false, false, false)]
        public DataPrimitif<short> SpeedN { get { return m_SpeedN; } }
        [FieldDBName(true, "SpeedD", false, false, false, false, false)]
        public DataPrimitif<short> SpeedD { get { return m_SpeedD; } }
        [FieldDBName(true, "VideoEffectType", false, false, false, false, false)]
        public DataPrimitif<byte> VideoEffectType { get { return m_VideoEffectType; } }
        [FieldDBName(true, "VideoEffectDuration", false, false, false, false, false)]
        public DataPrimitif<short> VideoEffectDuration { get { return m_VideoEffectDuration; } }
        [FieldDBName(true, "AudioEffectType", false, false, false, false, false)]
        public DataPrimitif<byte> AudioEffectType { get { return m_AudioEffectType; } }
        [FieldDBName(true, "AudioEffectDuration", false, false, false, false, false)]
        public DataPrimitif<short> AudioEffectDuration { get { return m_AudioEffectDuration; } }
        [FieldDBName(true, "StillMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> StillMode { get { return m_StillMode; } }
        [FieldDBName(true, "TransitionTimer", false, true, false, false, false)]
        public DataPrimitif<short> TransitionTimer { get { return m_TransitionTimer; } }
        /// <summary>
        /// Never encoded in the packet; Clone copies it.
        /// </summary>
        [FieldDBName(true, "SQLStatus", false, false, false, true, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get { return m_SQLStatus; } }
        [FieldDBName(true, "TrainDelayDuration", false, true, false, false, false)]
        public DataPrimitif<UInt32> TrainDelayDuration { get { return m_TrainDelayDuration; } }
        [FieldDBName(true, "TrainDelay", false, true, false, false, false)]
        public DataPrimitif<UInt32> TrainDelay { get { return m_TrainDelay; } }
        [FieldDBName(true, "StartModeGPI", false, true, false, false, false)]
        public DataPrimitif<byte> StartModeGPI { get { return m_StartModeGPI; } }
        [FieldDBName(true, "StartModeTime", false, true, false, false, false)]
        public DataObject<TimeCode> StartModeTime { get { return m_StartModeTime; } }
        [FieldDBName(true, "StartMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> StartMode { get { return m_StartMode; } }
        [FieldDBName(true, "Comment", false, true, false, false, false)]
        public DataPrimitif<string> Comment { get { return m_Comment; } }
        /// <summary>
        /// The property name and the column name differ (VideoTcIn); the same holds for the three
        /// Train TC properties below.
        /// </summary>
        [FieldDBName(true, "VideoTcIn", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCIN { get { return m_TrainVideoTCIN; } }
        [FieldDBName(true, "AudioTcIn", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCIN { get { return m_TrainAudioTCIN; } }
        [FieldDBName(true, "VideoTcOut", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCOUT { get { return m_TrainVideoTCOUT; } }
        [FieldDBName(true, "AudioTcOut", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCOUT { get { return m_TrainAudioTCOUT; } }
        /// <summary>
        /// Unlike Guid, this value is sent in the IPCLIENT tail, and it is the column
        /// GetElemGuidByGuid returns.
        /// </summary>
        [FieldDBName(true, "ElemGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> ElemGuid { get { return m_ElemGuid; } }
        /// <summary>
        /// Elem is in group by GUID
        /// </summary>
        [FieldDBName(true, "IsInGroupGuid", false, true, false, false, false, false)]
        public DataPrimitif<Guid> IsInGroupGuid { get { return m_IsInGroupGuid; } }
        /// <summary>
        /// Id of LOOP or or Number of LOOP for _PlaylistElemType == CIPRemoteConstants.ElemPlsType.PLS_ELEM_START_LOOP
        /// </summary>
        [FieldDBName(true, "IDLoop", false, true, false, false, false, false)]
        public DataPrimitif<UInt32> IDLoop { get { return m_IDLoop; } }
        /// <summary>
        /// Number of LOOP of IDLoop
        /// </summary>
        [FieldDBName(true, "NbRunLoop", false, true, false, false, false, false)]
        public DataPrimitif<UInt16> NbRunLoop { get { return m_NbRunLoop; } }
        [FieldDBName(true, "ThumbnailTCRefPath", false, true, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath { get { return m_ThumbnailTCRefPath; } }
        [FieldDBName(true, "ThumbnailLastQuery", false, true, false, false, false)]
        public DataPrimitif<DateTime> ThumbnailLastQuery { get { return m_ThumbnailLastQuery; } }
        /// <summary>
        /// Set by Mediawindow to the FramebaseManager, so live play of LSM is updated
        /// </summary>
        [FieldDBName(true, "RecreateThumbnail", false, true, false, false, false)]
        public DataPrimitif<bool> RecreateThumbnail { get { return m_RecreateThumbnail; } }
        /// <summary>
        /// Sent in the IPCLIENT tail as 4 bytes regardless of WasChanged.
        /// </summary>
        [FieldDBName(true, "AssetItemID", false, true, false, false, true)]
        public DataPrimitif<int> AssetItemID { get { return m_AssetItemID; } }
        [FieldDBName(true, "ClipStatus", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ClipStatus, byte> ClipStatus { get { return m_ClipStatus; } }
        /// <summary>
        /// The only property with a setter. Assigning null is accepted: ToByte then writes a zero
        /// count and Clone keeps the null.
        /// </summary>
        [FieldDBName(false, "IdentifiantPlaylistElems", false, true, false, false, true)]
        public List<IdentifiantPlaylistElem> IdentifiantPlaylistElems { get => m_IdentifiantPlaylistElems; set => m_IdentifiantPlaylistElems = value; }
        /// <summary>
        /// attributs spéfiques objets elements de Playlist de type PLS_ELEM_VIRTUAL_TRAIN
        /// </summary>
        [FieldDBName(true, "NameVirtual", false, true, false, false, false)]
        public DataPrimitif<string> NameVirtual { get { return m_NameVirtual; } }
        [FieldDBName(true, "INVirtual", false, true, false, false, false)]
        public DataObject<TimeCode> INVirtual { get { return m_INVirtual; } }
        [FieldDBName(true, "OUTVirtual", false, true, false, false, false)]
        public DataObject<TimeCode> OUTVirtual { get { return m_OUTVirtual; } }
        [FieldDBName(true, "BoundariesMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.BoundariesMode, byte> BoundariesMode { get { return m_BoundariesMode; } }
        /// <summary>
        /// attributs spéfiques objets elements de Playlist de type PlsElemType.PLS_ELEM_VAR_CLIP
        /// </summary>
        [FieldDBName(true, "VarID", false, true, false, false, false)]
        public DataPrimitif<string> VarID { get { return m_VarID; } }
        /// <summary>
        /// Key for GetIDByGuid and GetElemGuidByGuid; Clone copies it, but the packet never carries
        /// it.
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }
        [FieldDBName(true, "FreezeMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemFreezeMode, byte> FreezeMode { get { return m_FreezeMode; } }
        [FieldDBName(true, "CustomField1", false, true, false, false, false)]
        public DataPrimitif<string> CustomField1 { get { return m_CustomField1; } }
        [FieldDBName(true, "CustomField2", false, true, false, false, false)]
        public DataPrimitif<string> CustomField2 { get { return m_CustomField2; } }
        [FieldDBName(true, "CustomField3", false, true, false, false, false)]
        public DataPrimitif<string> CustomField3 { get { return m_CustomField3; } }
        [FieldDBName(true, "CustomField4", false, true, false, false, false)]
        public DataPrimitif<string> CustomField4 { get { return m_CustomField4; } }
        [FieldDBName(true, "CustomField5", false, true, false, false, false)]
        public DataPrimitif<string> CustomField5 { get { return m_CustomField5; } }
        [FieldDBName(true, "CustomField6", false, true, false, false, false)]
        public DataPrimitif<string> CustomField6 { get { return m_CustomField6; } }
        /// <summary>
        /// Maps to the ThirdParty_ID column, whose name differs from the property by the
        /// underscore.
        /// </summary>
        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<string> ThirdPartyID { get { return m_ThirdPartyID; } }
        /// <summary>
        /// Elem is in group
        /// </summary>
        [FieldDBName(true, "IsInGroupID", false, true, false, false, true)]
        public DataPrimitif<int> IsInGroupID { get { return m_IsInGroupID; } }
        #endregion

        #region encodage/decodage

        /// <summary>
        /// Code les informations spécifiques à la playlist element 
        /// </summary>
        public override Byte[] ToByte()
        {
            // Field bytes are collected first. The selector and any unicode flag are inserted at
            // the front only at the end, because which bits are raised is known only after every
            // field has been visited.
            List<Byte> tempBytes = new List<Byte>();
            // Reused for each trimmed string in the IPCLIENT tail.
            string strvalue = "";
            try
            {
                bool tempUnicode = false;
                int counter = 0;
                // New arrays on every call clear any bits from an earlier encoding; 4 bytes give
                // 32 selector bits and 1 byte gives 8 unicode flags.
                m_FieldSelector = new Byte[4];
                m_UnicodeFlag = new Byte[1];
                AddLog("Start ToByte PlaylistElem");
                // Each block appends the value's bytes and then raises its bit. The block order
                // here is the wire order and must match FromByte exactly. NbRunLoop takes 2 bytes.
                if (m_NbRunLoop.WasChanged)
                {
                    AddLog("Encode:NbRunLoop pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.UInt16ToByteArray(m_NbRunLoop.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.NbRunLoop, m_FieldSelector);
                }

                // 4 bytes, read back as unsigned.
                if (m_IDLoop.WasChanged)
                {
                    AddLog("Encode:IDLoop pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_IDLoop.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.IDLoop, m_FieldSelector);
                }

                // 4 signed bytes for PlaylistElemNum.
                if (m_PlaylistElemNum.WasChanged)
                {
                    AddLog("Encode:numElemPlsLsm pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.Int32ToByteArray(m_PlaylistElemNum.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.numElemPlsLsm, m_FieldSelector);
                }
                if (m_Position.WasChanged)
                {
                    AddLog("Encode:position pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.Int16ToByteArray(m_Position.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.position, m_FieldSelector);
                }
                // The sized overload receives ClipLouthIdSize as the width and reports through
                // tempUnicode whether a unicode form was used. That result sets the elemPlsId flag
                // bit so FromByte decodes the same way.
                if (m_ClipLouthID.WasChanged)
                {
                    AddLog("Encode:elemPlsId pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(m_ClipLouthID.Value, CIPRemoteConstants.ClipLouthIdSize, out tempUnicode));
                    if (tempUnicode)
                    {
                        ManageBitmap.riseBit(PlaylistElem.UNICODE_FLAGS_POS_V1.elemPlsId, m_UnicodeFlag);
                    }
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.elemPlsId, m_FieldSelector);
                }
                // The enum goes out as a single byte cast.
                if (m_TypeBorneIn.WasChanged)
                {
                    AddLog("Encode:typeBorneIn pos" + tempBytes.Count);
                    tempBytes.Add((Byte)m_TypeBorneIn.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.typeBorneIn, m_FieldSelector);
                }
                if (m_VideoBorneIn.WasChanged)
                {
                    AddLog("Encode:borneVideoIn pos" + tempBytes.Count);
                    // Bound values use the unsigned 4-byte conversion, matching the
                    // ByteArrayToUInt32 reads in FromByte.
                    tempBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_VideoBorneIn.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.borneVideoIn, m_FieldSelector);
                }
                if (m_AudioBorneIn.WasChanged)
                {
                    AddLog("Encode:borneAudioIn pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_AudioBorneIn.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.borneAudioIn, m_FieldSelector);
                }
                if (m_TypeBorneOut.WasChanged)
                {
                    AddLog("Encode:typeBorneOut pos" + tempBytes.Count);
                    tempBytes.Add((Byte)m_TypeBorneOut.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.typeBorneOut, m_FieldSelector);
                }
                if (m_VideoBorneOut.WasChanged)
                {
                    AddLog("Encode:borneVideoOut pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_VideoBorneOut.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.borneVideoOut, m_FieldSelector);
                }
                if (m_AudioBorneOut.WasChanged)
                {
                    AddLog("Encode:borneAudioOut pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_AudioBorneOut.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.borneAudioOut, m_FieldSelector);
                }
                if (m_SpeedN.WasChanged)
                {
                    AddLog("Encode:speedN pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.Int16ToByteArray(m_SpeedN.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.speedN, m_FieldSelector);
                }
                if (m_SpeedD.WasChanged)
                {
                    AddLog("Encode:speedD pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.Int16ToByteArray(m_SpeedD.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.speedD, m_FieldSelector);
                }
                // The effect type is already a byte and is added directly.
                if (m_VideoEffectType.WasChanged)
                {
                    AddLog("Encode:videoEffectType pos" + tempBytes.Count);
                    tempBytes.Add(m_VideoEffectType.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.videoEffectType, m_FieldSelector);
                }
                if (m_VideoEffectDuration.WasChanged)
                {
                    AddLog("Encode:videoEffectDur pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.Int16ToByteArray(m_VideoEffectDuration.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.videoEffectDur, m_FieldSelector);
                }
                if (m_AudioEffectType.WasChanged)
                {
                    AddLog("Encode:audioEffectType pos" + tempBytes.Count);
                    tempBytes.Add(m_AudioEffectType.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.audioEffectType, m_FieldSelector);
                }
                if (m_AudioEffectDuration.WasChanged)
                {
                    AddLog("Encode:audioEffectDur pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.Int16ToByteArray(m_AudioEffectDuration.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.audioEffectDur, m_FieldSelector);
                }
                if (m_StillMode.WasChanged)
                {
                    AddLog("Encode:StillMode pos" + tempBytes.Count);
                    tempBytes.Add((Byte)m_StillMode.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.StillMode, m_FieldSelector);
                }
                if (m_TransitionTimer.WasChanged)
                {
                    AddLog("Encode:TransitionTimer pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.Int16ToByteArray(m_TransitionTimer.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.TransitionTimer, m_FieldSelector);
                }
                // StartMode and its time and GPI follow TransitionTimer even though their bit
                // numbers are higher. Adding a new field therefore means choosing its place in
                // both methods, not just a free bit.
                if (m_StartMode.WasChanged)
                {
                    AddLog("Encode:StartMode pos" + tempBytes.Count);
                    tempBytes.Add((Byte)m_StartMode.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.StartMode, m_FieldSelector);
                }
                // Depends on m_StartModeTime.Value being a TimeCode instance, whose own ToByte
                // supplies the bytes.
                if (m_StartModeTime.WasChanged)
                {
                    AddLog("Encode:StartModeTime pos" + tempBytes.Count);
                    tempBytes.AddRange(m_StartModeTime.Value.ToByte());
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.StartModeTime, m_FieldSelector);
                }
                if (m_StartModeGPI.WasChanged)
                {
                    AddLog("Encode:StartModeGPI pos" + tempBytes.Count);
                    tempBytes.Add(m_StartModeGPI.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.StartModeGPI, m_FieldSelector);
                }
                // TrainDelay precedes TrainDelayDuration on the wire, although its bit is lower.
                if (m_TrainDelay.WasChanged)
                {
                    AddLog("Encode:TrainDelay pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_TrainDelay.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.TrainDelay, m_FieldSelector);
                }
                if (m_TrainDelayDuration.WasChanged)
                {
                    AddLog("Encode:TrainDelayDuration pos" + tempBytes.Count);
                    tempBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_TrainDelayDuration.Value));
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.TrainDelayDuration, m_FieldSelector);
                }
                // Written without a trace line, as the last selector-governed field.
                if (m_FreezeMode.WasChanged)
                {
                    tempBytes.Add((Byte)m_FreezeMode.Value);
                    ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.FIELD_SELECTOR_POS_CELEMPLEX_FREEZEON_SHORT_IN, m_FieldSelector);
                }
                // The IPCLIENT tail has no selector bits. Every item is written in a fixed order
                // whatever WasChanged says, so a receiver must use the same CodageStyle to read
                // it.
                if (CodageStyle == CodageStyle.IPCLIENT)
                {
                    // Writing 0 for an unchanged ID keeps the tail's layout fixed. For example, an
                    // element with neither ID changed starts its tail with 8 zero bytes.
                    if (m_ID.WasChanged)
                    {
                        tempBytes.AddRange(CConvert.Converter.Int32ToByteArray(m_ID.Value));
                    }
                    else
                    {
                        tempBytes.AddRange(CConvert.Converter.Int32ToByteArray(0));
                    }
                    if (m_PlaylistItemID.WasChanged)
                    {
                        tempBytes.AddRange(CConvert.Converter.Int32ToByteArray(m_PlaylistItemID.Value));
                    }
                    else
                    {
                        tempBytes.AddRange(CConvert.Converter.Int32ToByteArray(0));
                    }
                    // Guid.ToByteArray gives 16 bytes, and FromByte rebuilds the value with the
                    // Guid byte-array constructor, so the round trip preserves it.
                    tempBytes.AddRange(m_ElemGuid.Value.ToByteArray());
                    tempBytes.AddRange(CConvert.Converter.Int32ToByteArray(m_AssetItemID.Value));
                    tempBytes.Add((Byte)m_ClipStatus.Value);
                    // Strings in the tail use the unsized overload; FromByte reads them with the
                    // ByteArrayToString overload that returns the next offset.
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(m_NameVirtual.Value));
                    // INVirtual and OUTVirtual encode themselves as TimeCodes, in the same order
                    // FromByte decodes them.
                    tempBytes.AddRange(m_INVirtual.Value.ToByte());
                    tempBytes.AddRange(m_OUTVirtual.Value.ToByte());
                    tempBytes.Add((Byte)m_BoundariesMode.Value);
                    // An IsNull wrapper and a null value both become an empty string. Otherwise
                    // surrounding whitespace is trimmed, so it does not survive a round trip.
                    if (!m_VarID.IsNull && m_VarID.Value != null)
                    {
                        strvalue = m_VarID.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));

                    // The count is a single byte: with 256 or more items, Convert.ToByte throws
                    // OverflowException, which the catch below turns into an empty result.
                    int NbIdentifiantPlaylistElem = 0;
                    if (m_IdentifiantPlaylistElems != null)
                        NbIdentifiantPlaylistElem = m_IdentifiantPlaylistElems.Count;
                    tempBytes.Add(Convert.ToByte(NbIdentifiantPlaylistElem));
                    if (m_IdentifiantPlaylistElems != null)
                    {
                        // Each item appends its own bytes, which FromByte later consumes through
                        // the item's FromByte.
                        foreach (IdentifiantPlaylistElem item in m_IdentifiantPlaylistElems)
                        {
                            tempBytes.AddRange(item.ToByte());
                        }
                    }
                    // The same null and trim rule applies to the six custom fields and
                    // ThirdPartyID, in the order FromByte reads them.
                    if (!m_CustomField1.IsNull && m_CustomField1.Value != null)
                    {
                        strvalue = m_CustomField1.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));
                    if (!m_CustomField2.IsNull && m_CustomField2.Value != null)
                    {
                        strvalue = m_CustomField2.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));
                    if (!m_CustomField3.IsNull && m_CustomField3.Value != null)
                    {
                        strvalue = m_CustomField3.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));
                    if (!m_CustomField4.IsNull && m_CustomField4.Value != null)
                    {
                        strvalue = m_CustomField4.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));
                    if (!m_CustomField5.IsNull && m_CustomField5.Value != null)
                    {
                        strvalue = m_CustomField5.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));
                    if (!m_CustomField6.IsNull && m_CustomField6.Value != null)
                    {
                        strvalue = m_CustomField6.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));
                    if (!m_ThirdPartyID.IsNull && m_ThirdPartyID.Value != null)
                    {
                        strvalue = m_ThirdPartyID.Value.Trim();
                    }
                    else
                    {
                        strvalue = "";
                    }
                    tempBytes.AddRange(CConvert.Converter.StringToByteArray(strvalue));

                }
                AddLog("End ToByte PlaylistElem");
                // An empty list means no selector field changed and the IPCLIENT tail was not
                // written; the method then returns an empty array with no selector at all.
                if (tempBytes.Count > 0)
                {
                    //ajoute champ unicodeFlag avant selecteur
                    bool flagpresent = false;
                    // Any non-zero flag byte means at least one string needs unicode decoding.
                    foreach (Byte b in m_UnicodeFlag)
                    {
                        if (b > 0)
                            flagpresent = true;
                    }
                    if (flagpresent)
                    {
                        // Flags are inserted first and the selector afterwards at the same
                        // starting index, so the final layout is selector (4 bytes), flag byte
                        // (1), then fields. The unicodeFlag bit is raised before the selector is
                        // copied in, so it is part of what is sent.
                        for (counter = 0; counter < m_UnicodeFlag.Length; counter++)
                        {
                            tempBytes.Insert(counter, m_UnicodeFlag[counter]);
                        }
                        ManageBitmap.riseBit(PlaylistElem.FIELD_SELECTOR_POS_V1.unicodeFlag, m_FieldSelector);
                    }
                    // Worked example outside IPCLIENT: if only Position changed, its 2 field bytes
                    // become 6 bytes, namely the 4 selector bytes with only the position bit
                    // raised, followed by the Int16 value.
                    for (counter = 0; counter < m_FieldSelector.Length; counter++)
                    {
                        tempBytes.Insert(counter, m_FieldSelector[counter]);
                    }
                }

            }
            catch (Exception exp)
            {
                // Clearing discards any partial packet, so a failure yields an empty array rather
                // than bytes that would misalign a reader.
                global::Log.CLog.Log.AddException(m_LogType, exp);
                tempBytes.Clear();
            }

            return tempBytes.ToArray();
        }

        public override Int32 FromByte(params Byte[] _ByteData)
        {
            // Decodes from the start of the buffer and returns the offset after this element.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Retire les informations spécifiques à la playlist element 
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            // Cursor into _ByteData. The returned value is the offset just after this element, so
            // a caller can decode several objects from one buffer in sequence.
            Int32 counterSource = _StartCounterSource;
            UInt32 temp = 0;
            try
            {

                //lecture du tableau des champs pris en compte
                Array.Copy(_ByteData, counterSource, m_FieldSelector, 0, 4);
                // The selector was copied into the existing m_FieldSelector, which must already
                // hold at least 4 bytes; m_UnicodeFlag likewise must hold at least 1.
                counterSource += 4;
                //lecture du tableau des champs spécifiques unicode
                Array.Clear(m_UnicodeFlag, 0, m_UnicodeFlag.Length);
                // Flags are cleared first so a packet without a flag byte does not inherit flags
                // from an earlier decode. The flag byte is present only when the unicodeFlag bit
                // is set.
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.unicodeFlag, m_FieldSelector))
                {
                    Array.Copy(_ByteData, counterSource, m_UnicodeFlag, 0, 1);
                    counterSource += 1;
                }
                // Each block consumes exactly the width ToByte wrote, in the same order. A raised
                // bit whose bytes are missing throws when indexing past the buffer, which the
                // catch below handles.
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.NbRunLoop, m_FieldSelector))
                {
                    m_NbRunLoop.ForceValue = CConvert.Converter.ByteArrayToUInt16(_ByteData[counterSource], _ByteData[counterSource + 1]);
                    counterSource += 2;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.IDLoop, m_FieldSelector))
                {
                    m_IDLoop.ForceValue = CConvert.Converter.ByteArrayToUInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.numElemPlsLsm, m_FieldSelector))
                {
                    // PlaylistElemNum is read as 4 signed bytes, matching Int32ToByteArray in
                    // ToByte.
                    m_PlaylistElemNum.ForceValue = CConvert.Converter.ByteArrayToInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.position, m_FieldSelector))
                {
                    m_Position.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counterSource], _ByteData[counterSource + 1]);
                    counterSource += 2;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.elemPlsId, m_FieldSelector))
                {
                    // The elemPlsId unicode flag chooses the decoding. The cursor then moves by
                    // ClipLouthIdSize, the same width ToByte wrote, so the following fields stay
                    // aligned.
                    m_ClipLouthID.ForceValue = CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(PlaylistElem.UNICODE_FLAGS_POS_V1.elemPlsId, m_UnicodeFlag), _ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3], _ByteData[counterSource + 4], _ByteData[counterSource + 5], _ByteData[counterSource + 6], _ByteData[counterSource + 7]);
                    counterSource += CIPRemoteConstants.ClipLouthIdSize;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.typeBorneIn, m_FieldSelector))
                {
                    // Casting a byte to the enum does not validate it, so an unknown byte becomes
                    // an unnamed enum value.
                    m_TypeBorneIn.ForceValue = (CIPRemoteConstants.ElemPlsTypeBorneIn)_ByteData[counterSource];
                    counterSource += 1;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.borneVideoIn, m_FieldSelector))
                {
                    m_VideoBorneIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.borneAudioIn, m_FieldSelector))
                {
                    m_AudioBorneIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.typeBorneOut, m_FieldSelector))
                {
                    m_TypeBorneOut.ForceValue = (CIPRemoteConstants.ElemPlsTypeBorneOut)_ByteData[counterSource];
                    counterSource += 1;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.borneVideoOut, m_FieldSelector))
                {
                    m_VideoBorneOut.ForceValue = CConvert.Converter.ByteArrayToUInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.borneAudioOut, m_FieldSelector))
                {
                    m_AudioBorneOut.ForceValue = CConvert.Converter.ByteArrayToUInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.speedN, m_FieldSelector))
                {
                    m_SpeedN.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counterSource], _ByteData[counterSource + 1]);
                    counterSource += 2;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.speedD, m_FieldSelector))
                {
                    m_SpeedD.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counterSource], _ByteData[counterSource + 1]);
                    counterSource += 2;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.videoEffectType, m_FieldSelector))
                {
                    // Effect types are raw single bytes, stored as read.
                    m_VideoEffectType.ForceValue = _ByteData[counterSource];
                    counterSource += 1;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.videoEffectDur, m_FieldSelector))
                {
                    m_VideoEffectDuration.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counterSource], _ByteData[counterSource + 1]);
                    counterSource += 2;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.audioEffectType, m_FieldSelector))
                {
                    m_AudioEffectType.ForceValue = _ByteData[counterSource];
                    counterSource += 1;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.audioEffectDur, m_FieldSelector))
                {
                    m_AudioEffectDuration.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counterSource], _ByteData[counterSource + 1]);
                    counterSource += 2;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.StillMode, m_FieldSelector))
                {
                    m_StillMode.ForceValue = (CIPRemoteConstants.ElemPlsStillMode)_ByteData[counterSource];
                    counterSource += 1;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.TransitionTimer, m_FieldSelector))
                {
                    m_TransitionTimer.ForceValue = CConvert.Converter.ByteArrayToInt16(_ByteData[counterSource], _ByteData[counterSource + 1]);
                    counterSource += 2;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.StartMode, m_FieldSelector))
                {
                    m_StartMode.ForceValue = (CIPRemoteConstants.ElemPlsStartMode)_ByteData[counterSource];
                    counterSource += 1;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.StartModeTime, m_FieldSelector))
                {
                    // TimeCode decodes into the existing instance and returns the next offset
                    // itself.
                    counterSource = m_StartModeTime.Value.FromByte(counterSource, _ByteData);
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.StartModeGPI, m_FieldSelector))
                {
                    m_StartModeGPI.ForceValue = _ByteData[counterSource];
                    counterSource += 1;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.TrainDelay, m_FieldSelector))
                {
                    // A zero value is consumed but not stored, so the field keeps its previous
                    // value. For example, bytes 00 00 00 00 advance the cursor by 4 and leave
                    // TrainDelay unchanged.
                    temp = CConvert.Converter.ByteArrayToUInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    if (temp != 0)
                        m_TrainDelay.ForceValue = temp;
                    counterSource += 4;
                }
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.TrainDelayDuration, m_FieldSelector))
                {
                    temp = CConvert.Converter.ByteArrayToUInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    if (temp != 0)
                        m_TrainDelayDuration.ForceValue = temp;
                    counterSource += 4;
                }

                // Bit 31 is read last, matching its place in ToByte.
                if (ManageBitmap.isBitRised(PlaylistElem.FIELD_SELECTOR_POS_V1.FIELD_SELECTOR_POS_CELEMPLEX_FREEZEON_SHORT_IN, m_FieldSelector))
                {
                    m_FreezeMode.ForceValue = (CIPRemoteConstants.ElemFreezeMode)_ByteData[counterSource];
                    counterSource += 1;
                }

                // The tail is read unconditionally and in the order ToByte wrote it: IDs,
                // ElemGuid, AssetItemID, ClipStatus, virtual-train values, VarID, identifiants,
                // custom fields, then ThirdPartyID.
                if (CodageStyle == CodageStyle.IPCLIENT)
                {
                    m_ID.ForceValue = CConvert.Converter.ByteArrayToInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                    m_PlaylistItemID.ForceValue = CConvert.Converter.ByteArrayToInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                    // Array initializer elements are evaluated left to right, so the
                    // post-increments take 16 consecutive bytes in order and leave the cursor
                    // after them.
                    m_ElemGuid.Value = new Guid(new byte[] { _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++], _ByteData[counterSource++] });
                    m_AssetItemID.ForceValue = CConvert.Converter.ByteArrayToInt32(_ByteData[counterSource], _ByteData[counterSource + 1], _ByteData[counterSource + 2], _ByteData[counterSource + 3]);
                    counterSource += 4;
                    // ClipStatus takes one byte, cast to the enum without a range check.
                    m_ClipStatus.ForceValue = ((CIPRemoteConstants.ClipStatus)_ByteData[counterSource]);
                    counterSource += 1;

                    string tmpstr;
                    string LASTSTRING = "";
                    // This overload returns the offset after the string it read.
                    counterSource = CConvert.Converter.ByteArrayToString(out LASTSTRING, counterSource, _ByteData);
                    m_NameVirtual.ForceValue = LASTSTRING;
                    // Trailing whitespace is removed from the decoded name.
                    m_NameVirtual.Value = m_NameVirtual.Value.TrimEnd();
                    counterSource = m_INVirtual.Value.FromByte(counterSource, _ByteData);
                    counterSource = m_OUTVirtual.Value.FromByte(counterSource, _ByteData);
                    // BoundariesMode sits between the OUT TimeCode and VarID, as in ToByte.
                    m_BoundariesMode.ForceValue = (CIPRemoteConstants.BoundariesMode)_ByteData[counterSource];
                    counterSource += 1;
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_VarID.ForceValue = tmpstr;


                    // A single byte, so at most 255 identifiants follow.
                    int NbIdentifiantPlaylistElem = Convert.ToInt32(_ByteData[counterSource]);
                    counterSource++;

                    byte[] IdentifiantPlaylistElemArray = new byte[NbIdentifiantPlaylistElem];
                    Array.Copy(_ByteData, counterSource, IdentifiantPlaylistElemArray, 0, NbIdentifiantPlaylistElem);

                    // A new list replaces the old one, so identifiants from an earlier decode are
                    // dropped, not merged.
                    m_IdentifiantPlaylistElems = new ClonableList<IdentifiantPlaylistElem>();
                    IdentifiantPlaylistElem elem;
                    for (int i = 0; i < NbIdentifiantPlaylistElem; i++)
                    {
                        elem = new IdentifiantPlaylistElem();
                        // The item decodes with this element's CodageStyle before reading its
                        // bytes.
                        elem.CodageStyle = CodageStyle;
                        counterSource = elem.FromByte(counterSource, _ByteData);
                        m_IdentifiantPlaylistElems.Add(elem);
                    }


                    // The custom fields and ThirdPartyID are read in the order ToByte appended
                    // them.
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_CustomField1.ForceValue = tmpstr;
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_CustomField2.ForceValue = tmpstr;
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_CustomField3.ForceValue = tmpstr;
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_CustomField4.ForceValue = tmpstr;
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_CustomField5.ForceValue = tmpstr;
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_CustomField6.ForceValue = tmpstr;
                    counterSource = CConvert.Converter.ByteArrayToString(out tmpstr, counterSource, _ByteData);
                    m_ThirdPartyID.ForceValue = tmpstr;
                }
            }
            catch (Exception exp)
            {
                global::Log.CLog.Log.AddException(m_LogType, exp);
                // On failure the error is logged and the cursor is moved to the end of the buffer;
                // fields decoded before the error keep their new values.
                counterSource = _ByteData.Length;
            }
            return counterSource;
        }

        #endregion

        #region IClonable Members

        /// <summary>
        /// Créée une copie de l'objet en cours
        /// </summary>
        public override object Clone()
        {
            // Stays null only if the constructor throws; a failure later returns a partly filled
            // copy.
            PlaylistElem oRet = null;

            try
            {
                // Always a PlaylistElem, even when called on a derived instance, so only the
                // fields listed here are copied.
                oRet = new PlaylistElem();
                // ForceValue sets each value on the new wrapper, and enum values are cast back to
                // their enum types.
                oRet.ElemType.ForceValue = (CIPRemoteConstants.ElemPlsType)this.ElemType.Value;
                oRet.Guid.ForceValue = this.Guid.Value;
                oRet.FreezeMode.ForceValue = (CIPRemoteConstants.ElemFreezeMode)this.FreezeMode.Value;
                oRet.IDLoop.ForceValue = this.IDLoop.Value;
                oRet.NbRunLoop.ForceValue = this.NbRunLoop.Value;
                oRet.IsInGroupID.ForceValue = this.IsInGroupID.Value;
                oRet.ID.ForceValue = this.ID.Value;
                oRet.PlaylistItemID.ForceValue = this.PlaylistItemID.Value;
                oRet.PlaylistElemNum.ForceValue = this.PlaylistElemNum.Value;
                oRet.Position.ForceValue = this.Position.Value;
                oRet.IpdPosition.ForceValue = this.IpdPosition.Value;
                oRet.ClipLouthID.ForceValue = this.ClipLouthID.Value;
                //            extended type in IPDirector 3.5
                oRet.TypeBorneIn.ForceValue = (CIPRemoteConstants.ElemPlsTypeBorneIn)this.TypeBorneIn.Value;
                oRet.VideoBorneIn.ForceValue = this.VideoBorneIn.Value;
                oRet.AudioBorneIn.ForceValue = this.AudioBorneIn.Value;
                oRet.TypeBorneOut.ForceValue = (CIPRemoteConstants.ElemPlsTypeBorneOut)this.TypeBorneOut.Value;
                oRet.VideoBorneOut.ForceValue = this.VideoBorneOut.Value;
                oRet.AudioBorneOut.ForceValue = this.AudioBorneOut.Value;
                oRet.SpeedN.ForceValue = this.SpeedN.Value;
                oRet.SpeedD.ForceValue = this.SpeedD.Value;
                oRet.VideoEffectType.ForceValue = this.VideoEffectType.Value;
                oRet.VideoEffectDuration.ForceValue = this.VideoEffectDuration.Value;
                oRet.AudioEffectType.ForceValue = this.AudioEffectType.Value;
                oRet.AudioEffectDuration.ForceValue = this.AudioEffectDuration.Value;
                oRet.StillMode.ForceValue = (CIPRemoteConstants.ElemPlsStillMode)this.StillMode.Value;
                oRet.TransitionTimer.ForceValue = this.TransitionTimer.Value;
                oRet.SQLStatus.ForceValue = (CIPRemoteConstants.SQLStatus)this.SQLStatus.Value;
                oRet.TrainDelayDuration.ForceValue = this.TrainDelayDuration.Value;
                oRet.TrainDelay.ForceValue = this.TrainDelay.Value;
                oRet.StartModeGPI.ForceValue = this.StartModeGPI.Value;
                // TimeCode fields go through the wrapper's Clone and a cast to TimeCode, unlike
                // the value fields, which copy Value directly.
                oRet.StartModeTime.ForceValue = (TimeCode)(DataObject<TimeCode>)this.StartModeTime.Clone();
                oRet.StartMode.ForceValue = (CIPRemoteConstants.ElemPlsStartMode)this.StartMode.Value;
                oRet.Comment.ForceValue = this.Comment.Value;
                oRet.TrainVideoTCIN.ForceValue = (TimeCode)(DataObject<TimeCode>)this.TrainVideoTCIN.Clone();
                oRet.TrainAudioTCIN.ForceValue = (TimeCode)(DataObject<TimeCode>)this.TrainAudioTCIN.Clone();
                oRet.TrainVideoTCOUT.ForceValue = (TimeCode)(DataObject<TimeCode>)this.TrainVideoTCOUT.Clone();
                oRet.TrainAudioTCOUT.ForceValue = (TimeCode)(DataObject<TimeCode>)this.TrainAudioTCOUT.Clone();
                oRet.ElemGuid.ForceValue = this.ElemGuid.Value;
                oRet.IsInGroupGuid.ForceValue = this.IsInGroupGuid.Value;
                oRet.AssetItemID.ForceValue = this.AssetItemID.Value;
                oRet.ClipStatus.ForceValue = (CIPRemoteConstants.ClipStatus)this.ClipStatus.Value;
                // A new list holding the same items is assigned here, not the same list instance.
                oRet.IdentifiantPlaylistElems = this.IdentifiantPlaylistElems == null ? null : new List<IdentifiantPlaylistElem>(this.IdentifiantPlaylistElems);
                //            attributs spéfiques objets elements de Playlist de type PlsElemType.PLS_ELEM_VIRTUAL_TRAIN
                oRet.NameVirtual.ForceValue = this.NameVirtual.Value;
                oRet.INVirtual.ForceValue = (TimeCode)(DataObject<TimeCode>)this.INVirtual.Clone();
                oRet.OUTVirtual.ForceValue = (TimeCode)(DataObject<TimeCode>)this.OUTVirtual.Clone();
                oRet.BoundariesMode.ForceValue = (CIPRemoteConstants.BoundariesMode)this.BoundariesMode.Value;
                //            attributs spéfiques objets elements de Playlist de type PlsElemType.PLS_ELEM_VAR_CLIP
                oRet.VarID.ForceValue = this.VarID.Value;

                // Custom strings are copied as they are, without the trim ToByte applies.
                oRet.CustomField1.ForceValue = this.CustomField1.Value;
                oRet.CustomField2.ForceValue = this.CustomField2.Value;
                oRet.CustomField3.ForceValue = this.CustomField3.Value;
                oRet.CustomField4.ForceValue = this.CustomField4.Value;
                oRet.CustomField5.ForceValue = this.CustomField5.Value;
                oRet.CustomField6.ForceValue = this.CustomField6.Value;
                oRet.ThirdPartyID.ForceValue = this.ThirdPartyID.Value;
            }
            catch (Exception e)
            {
                // The exception is logged, not rethrown, and whatever was built so far is
                // returned.
                global::Log.CLog.Log.AddException(m_LogType, e);
            }

            return oRet;
        }
        #endregion

        /// <summary>
        /// Writes only when LOGINFOS is true, and catches its own exceptions so tracing cannot
        /// interrupt ToByte.
        /// </summary>
        private void AddLog(string _Log)
        {
            try
            {
                if (LOGINFOS)
                    global::Log.CLog.Log.AddLog(-54, _Log);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Return the value of field ID by Guid from genreic DB
        /// </summary>
        public static Int32 GetIDByGuid(Guid _Guid)
        {
            // Receives the scalar result; stays null if the query does not set it.
            Object oresult = null;
            // Int32.MinValue is returned for an empty Guid, a failed query, no matching row or an
            // exception.
            Int32 ret = Int32.MinValue;
            CIpRemoteDb.CIpRemoteDb database = null;
            try
            {

                // An empty Guid returns at once without opening a connection.
                if (_Guid != System.Guid.Empty)
                {
                    // Each call opens its own connection, which the finally block destroys.
                    database = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);
                    // The Guid is bound as parameter @1 rather than spliced into the SQL. A return
                    // code other than OK leaves the result at Int32.MinValue without logging.
                    if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)database.Scalar(ref oresult, "SELECT ID FROM PlaylistElem WHERE Guid = @1", _Guid) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only this helper logs a missing row; the other lookups return their
                        // sentinel silently.
                        if (oresult != System.DBNull.Value && oresult != null)
                        {
                            // Converted through its string form; a value that does not parse
                            // throws and is handled by the catch.
                            ret = Convert.ToInt32(oresult.ToString());
                        }
                        else
                        {
                            global::Log.CLog.Log.AddError(m_LogType, "PlaylistElem.GetIDByGuid>" + " The Guid " + _Guid.ToString() + " not found in the DB !!!!!");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Destroy has its own try, so a cleanup error is logged and the computed result is
                // still returned.
                try
                {
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Return the value of field Guid by PlaylistElemNum and SerialNum from genreic DB
        /// </summary>
        public static Guid GetGuidByID(Int32 _PlaylistElemNum, Int32 _SerialNum)
        {
            Object oresult = null;
            // Guid.Empty signals no match, rejected input or an error.
            Guid ret = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb database = null;
            try
            {
                // Element number 0 is accepted, but the serial number must be positive.
                if (_PlaylistElemNum >= 0 && _SerialNum > 0)
                {
                    database = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);
                    // The EXISTS subquery limits the match to elements belonging to a PlaylistItem
                    // whose LsmSerialNum equals _SerialNum; both values are bound as parameters.
                    if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)database.Scalar(ref oresult, "SELECT Guid FROM PlaylistElem WHERE PlaylistElemNum = @1 AND EXISTS (SELECT  0 FROM PlaylistItem WHERE LsmSerialNum=@2 AND PlaylistItemID =ID)", _PlaylistElemNum, _SerialNum) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (oresult != null && oresult != System.DBNull.Value)
                        {
                            // Parsed from the column's string form; a malformed value throws and
                            // ends in the catch with Guid.Empty.
                            ret = new Guid(oresult.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Same cleanup as GetIDByGuid: the connection is destroyed even after an
                // exception.
                try
                {
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Return the value of field PlaylistItemID by ID from genreic DB
        /// </summary>
        public static Int32 GetPLIDByID(Int32 _ID)
        {
            Object oresult = null;
            // Int32.MinValue on a non-positive ID, no match or an error.
            Int32 ret = Int32.MinValue;
            CIpRemoteDb.CIpRemoteDb database = null;
            try
            {
                // Zero and negative IDs are not queried.
                if (_ID > 0)
                {
                    database = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);
                    if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)database.Scalar(ref oresult, "SELECT PlaylistItemID FROM PlaylistElem WHERE ID = @1", _ID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (oresult != null && oresult != System.DBNull.Value)
                        {
                            // The PlaylistItemID column value, converted through its string form.
                            ret = Convert.ToInt32(oresult.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Return the value of field ElemGuid by Guid from genreic DB
        /// </summary>
        public static Guid GetElemGuidByGuid(Guid _Guid)
        {
            Object oresult = null;
            Guid ret = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb database = null;
            try
            {
                // An empty Guid returns Guid.Empty without querying.
                if (_Guid != System.Guid.Empty)
                {
                    database = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);
                    // Looks up a row by its Guid column and returns that row's separate ElemGuid
                    // column, so the two GUIDs of one row are not interchangeable.
                    if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)database.Scalar(ref oresult, "SELECT ElemGuid FROM PlaylistElem WHERE Guid = @1", _Guid) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (oresult != null && oresult != System.DBNull.Value)
                        {
                            // A row whose ElemGuid is NULL yields Guid.Empty, the same result as
                            // no row.
                            ret = new Guid(oresult.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (database != null)
                    {
                        database.Destroy();
                        database = null;
                    }
                }
                catch (Exception e)
                {
                    global::Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

    }
}
