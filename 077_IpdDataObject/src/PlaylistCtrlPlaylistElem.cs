/*
 * Holds one playlist element as the playlist control grid uses it, loads it from the database and
 * turns its fields into grid text. LoadFromDBEx is the main path. It runs the base load, reads one
 * extended row, fixes up train and clip flags, derives the LTC, user and primary timecodes from in
 * limits plus offsets, and then refreshes asset item counters, tags, identifiers and the virtual
 * VarID, in that order. ConvertElemDataToGridData, GetVideoDuration, GetAudioDuration and
 * GetAudioLevelValue read that prepared state. The grid conversion writes one static scratch
 * TimeCode shared by all instances. Static finders look up element IDs by third-party ID or ID and
 * return loaded elements or a Guid.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteDb;
using CLog = global::Log.CLog;
using System.Data;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Extends the base playlist element with grid and database fields.
    /// Equals(PlaylistCtrlPlaylistElem) defers to the inherited object overload, and Clone copies
    /// every field by hand. Each database method in this class opens and destroys its own
    /// CIpRemoteDb connection, except GetVirtualVarID and GetNbAssetItemInAsset, which use the
    /// connection their caller passes and leave it open.
    /// </summary>
    [Serializable()]
    public class PlaylistCtrlPlaylistElem : PlaylistElem , IEquatable<PlaylistCtrlPlaylistElem>
    {
        /// <summary>The bound, still, start and effect kinds that the playlist's time calculation (116 CTimeTransition) compares with.</summary>
        public static class BORNE_ENUM { public const byte Empty = 0, MaxTrainDuration = (byte)CIPRemoteConstants.ElemPlsTypeBorneOut.TRAINTYPE_TRAINDURATION; }
        /// <summary>
        /// TIMED is the transition-timer still mode as a byte, so it can be compared directly with
        /// the byte form of StillMode.
        /// </summary>
        public static class STILL_MODE_ENUM { public const byte TIMED = (byte)CIPRemoteConstants.ElemPlsStillMode.TRANSITION_TIMER; }
        /// <summary>
        /// TIMED is the start-on-time mode as a byte, for comparisons with the byte form of
        /// StartMode.
        /// </summary>
        public static class START_MODE_ENUM { public const byte TIMED = (byte)CIPRemoteConstants.ElemPlsStartMode.STARTMODETIME; }
        /// <summary>
        /// CUT is taken from VideoEffectType.CUT with no cast, so that constant must already
        /// convert implicitly to byte. The VideoFX grid column also falls back to the CUT label for
        /// unknown effects.
        /// </summary>
        public static class EFFECT_ENUM { public const byte CUT = CIPRemoteConstants.VideoEffectType.CUT; }
        #region members
        /// <summary>
        /// The video in and out timecodes in three references: LTC, user and primary. LoadFromDBEx
        /// derives each in point as the matching LimitIn value plus VideoOffsetTCIn. It derives
        /// each out point from that same LimitIn value plus VideoOffsetTCOut, so the out limits
        /// never take part.
        /// </summary>
        protected DataObject<TimeCode> m_VideoTCInLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCOutLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCOutUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCInPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCOutPrimary = new DataObject<TimeCode>();

        /// <summary>
        /// The audio counterparts of the video timecodes, derived the same way in LoadFromDBEx but
        /// with AudioOffsetTCIn and AudioOffsetTCOut. GetAudioDuration prefers the LTC pair when
        /// out minus in is positive.
        /// </summary>
        protected DataObject<TimeCode> m_AudioTCInLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AudioTCOutLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AudioTCInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AudioTCOutUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AudioTCInPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AudioTCOutPrimary = new DataObject<TimeCode>();
        /// <summary>
        /// Nothing in this class computes these two wrappers; only Clone copies them.
        /// GetVideoDuration and GetAudioDuration build fresh TimeCode values instead of reading
        /// them.
        /// </summary>
        protected DataObject<TimeCode> m_AudioTCDuration = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCDuration = new DataObject<TimeCode>();

        /// <summary>
        /// Offsets relative to the in limit of each reference, added to a TimeCode as Int64. When
        /// an out offset is null, LoadFromDBEx leaves the matching three out timecodes at whatever
        /// they held before.
        /// </summary>
        protected DataPrimitif<Int32> m_VideoOffsetTCOut = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_VideoOffsetTCIn = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_AudioOffsetTCOut = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_AudioOffsetTCIn = new DataPrimitif<Int32>();
        /// <summary>
        /// Only Clone reads these two protect values in this class; no display or duration code
        /// uses them.
        /// </summary>
        protected DataPrimitif<UInt32> m_ProtectIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_ProtectOut = new DataPrimitif<UInt32>();
        /// <summary>
        /// The ClipName column shows this text for non-virtual clips. LoadFromDBEx overwrites it
        /// with the dictionary name for black clips and with NameVirtual for virtual clips that
        /// have one.
        /// </summary>
        protected DataPrimitif<string> m_ClipName = new DataPrimitif<string>();

        /// <summary>
        /// Clip availability. The ClipStatus column maps it to text. The ClipName column builds
        /// LIVE or DELAY train text only when it is one of the two available values, local or
        /// network.
        /// </summary>
        protected DataEnum<RenlaNix.CIPRemoteConstants.ElemPlsStatus, Byte> m_Status = new DataEnum<CIPRemoteConstants.ElemPlsStatus, Byte>();
        protected DataPrimitif<string> m_ThumbnailPath = new DataPrimitif<string>();
        /// <summary>
        /// LoadFromDBEx forces this to 0 for black clips, together with the fixed display key and
        /// camera name.
        /// </summary>
        protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<Int32>();
        protected DataPrimitif<string> m_AssetItemCameraName = new DataPrimitif<string>();
        /// <summary>
        /// The format passed to every TimeCode built for display or duration. When it is non-zero,
        /// LoadFromDBEx keeps only its low three bits. For black and virtual clips it first sets it
        /// from PlaylistItem.GetVideoFormat(-1).
        /// </summary>
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        /// <summary>
        /// LoadFromDBEx rebuilds this list on each call from the current PlaylistTag rows in ID
        /// order; the Comments and AudioLevel columns read it. Because the field is private with a
        /// read-only property, Clone writes the new object's field directly.
        /// </summary>
        private ClonableList<DataObject<PlaylistTag>> m_tags = new ClonableList<DataObject<PlaylistTag>>();
        /// <summary>
        /// The OnAirTime column shows it as a timecode, and the RecordedOn column shows its date
        /// when it is neither null nor TimeCode.Empty.
        /// </summary>
        protected DataObject<TimeCode> m_OnAirTime = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_OnAirTimeAsWillRunLog = new DataObject<TimeCode>();

        /// <summary>
        /// Recomputed near the end of every extended load. It is false only for an element whose in
        /// bound is time-based, whose out bound is time-based and whose asset item is not a train.
        /// Many grid columns switch to the Train* timecodes when it is true.
        /// </summary>
        protected DataPrimitif<bool> m_isTrain = new DataPrimitif<bool>();
        /// <summary>
        /// The asset item mode. GetNbAssetItemInAsset reads the same Mode column directly from
        /// AssetItem rows rather than through this field.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.Mode, Byte> m_AssetItemMode = new DataEnum<CIPRemoteConstants.Mode, Byte>();
        protected DataPrimitif<string> m_AssetItemDisplayLsmKey = new DataPrimitif<string>();
        protected DataPrimitif<Int32> m_AssetItemLsmID = new DataPrimitif<Int32>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> m_AssetItemPrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataPrimitif<char> m_AssetItemCamera = new DataPrimitif<char>();
        protected DataObject<TimeCode> m_LimitInLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitInUSER = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutUSER = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitInPrimary= new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutPrimary = new DataObject<TimeCode>();
        protected DataPrimitif<string> m_TrainName = new DataPrimitif<string>();
        /// <summary>
        /// The constructor sets both on-air flags to false and Clone copies them; no other code in
        /// this class changes them.
        /// </summary>
        protected DataPrimitif<bool> m_isCurrentElemOnAir = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_isNextElemOnAir = new DataPrimitif<bool>();
        /// <summary>
        /// RGB components of the grid row colours, each one byte from 0 to 255. Clone copies them
        /// separately.
        /// </summary>
        protected DataPrimitif<byte> m_ForeColor_R = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ForeColor_G = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ForeColor_B = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_BackColor_R = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_BackColor_G = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_BackColor_B = new DataPrimitif<byte>();
        protected DataPrimitif<Int32> m_GroupOnAirDuration = new DataPrimitif<Int32>();
        protected DataPrimitif<bool> m_AssetItemIsTrain = new DataPrimitif<bool>();
        /// <summary>
        /// Train timecodes in the user and primary references. When isTrain ends up true,
        /// LoadFromDBEx fills the four primary ones from the user ones if AssetItemPrimaryType is
        /// the user type, and otherwise from the base TrainVideoTCIN/OUT and TrainAudioTCIN/OUT
        /// fields.
        /// </summary>
        protected DataObject<TimeCode> m_TrainVideoTCINUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCINUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainVideoTCOUTUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCOUTUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainVideoTCINPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCINPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainVideoTCOUTPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCOUTPrimary = new DataObject<TimeCode>();
        /// <summary>
        /// Starts false in the constructor; Clone copies it.
        /// </summary>
        protected DataPrimitif<bool> m_ElemLoadedOnControlPanel = new DataPrimitif<bool>();
        /// <summary>
        /// LoadFromDBEx sets this when ClipLouthID is found in the black clip name dictionary.
        /// Black clips show dashes or UNKNOWN in the timecode and date columns, and their
        /// ClipLouthID in the VarID and Camera columns.
        /// </summary>
        protected DataPrimitif<bool> m_IsBlackClip = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_UmID = new DataPrimitif<string>();
        /// <summary>
        /// Export group and loop identifiers. Clone copies the two group numbers and the two group
        /// Guids, but not the loop Guids.
        /// </summary>
        protected DataPrimitif<int> m_ExportGroupOUT = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ExportGroupIN = new DataPrimitif<int>();
        protected DataPrimitif<System.Guid> m_ExportGroupOUTGuid = new DataPrimitif<System.Guid>();
        protected DataPrimitif<System.Guid> m_ExportGroupINGuid = new DataPrimitif<System.Guid>();
        protected DataPrimitif<System.Guid> m_ExportLoopOUTGuid = new DataPrimitif<System.Guid>();
        protected DataPrimitif<System.Guid> m_ExportLoopINGuid = new DataPrimitif<System.Guid>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, Byte> m_AssetItemOnlineStatus = new DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, Byte>();
        protected DataPrimitif<bool> m_IsFirstElemOfLoop = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsLastElemOfLoop = new DataPrimitif<bool>();
        /// <summary>
        /// Loop bookkeeping fields; this class only copies them in Clone, apart from the DB mapping
        /// on the properties.
        /// </summary>
        protected DataPrimitif<UInt16> m_NbRunLoopToExecuted = new DataPrimitif<UInt16>();
        protected DataObject<TimeCode> m_LoopDuration = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_NbElemInLoop = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_LoopIsMaximise = new DataPrimitif<bool>();
        /// <summary>
        /// Group position flags. This class only copies them in Clone.
        /// </summary>
        protected DataPrimitif<bool> m_IsFirstElemOfGroup = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsLastElemOfGroup = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsFirstNormalElemOfGroup = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsLastNormalElemOfGroup = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsStartTCOnError = new DataPrimitif<bool>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.FillAndKeyType, Byte> m_FillKeyType = new DataEnum<CIPRemoteConstants.FillAndKeyType, Byte>();
        /// <summary>
        /// Restore progress, with -1 meaning no value. LoadFromDBEx sets it to -1 unless restore
        /// checking is requested and the file manager reports a progress for this element.
        /// </summary>
        protected DataPrimitif<Int32> m_RestoreProgressStatus = new DataPrimitif<Int32>();
        /// <summary>
        /// LoadFromDBEx sets this for elements whose ClipLouthID is the virtual clip ID and that
        /// have no asset item. The primary timecode columns then show INVirtual and OUTVirtual.
        /// </summary>
        protected DataPrimitif<bool> m_IsVirtualClip = new DataPrimitif<bool>();
        /// <summary>
        /// Counters of asset items that share this element's asset, split by clip type, mode and
        /// online state. GetNbAssetItemInAsset resets and fills them, and LoadFromDBEx calls it
        /// only for real clips.
        /// </summary>
        protected DataPrimitif<Int32> m_NbFileHI = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbFileLO = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbXTHI = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbXTLO = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbFileLOOffline = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbFileHiOffline = new DataPrimitif<Int32>();
        /// <summary>
        /// Set to true once the extended query returns OK in LoadFromDBEx, even if no row came back
        /// or the tag query failed afterwards.
        /// </summary>
        protected DataPrimitif<bool> m_HasBeenLoadFromDBEX = new DataPrimitif<bool>();
        /// <summary>
        /// When this is greater than 0, LoadFromDBEx asks the Asset table for its VirtualVarID;
        /// otherwise VarID is used directly.
        /// </summary>
        protected DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        protected DataPrimitif<Int32> m_Channel = new DataPrimitif<Int32>();

        /// <summary>
        /// The VarID column shows this value for non-black clips. LoadFromDBEx fills it from the
        /// asset and falls back to VarID when the asset has none.
        /// </summary>
        protected DataPrimitif<string> m_VirtualVarID = new DataPrimitif<string>();
        protected DataPrimitif<int> m_NbElemInGroup = new DataPrimitif<Int32>();
        #endregion

        #region attributes
        /// <summary>
        /// The binding table lives in a static field, so reading or setting it through any instance
        /// reads or replaces the one table shared by every PlaylistCtrlPlaylistElem.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// Shares one static table across all instances in the same way as PropertiesBinding, for
        /// the database-side bindings.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }

            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Backed by the static s_TableName, which starts as an empty string. A set through one
        /// instance changes the table name seen by all instances.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        /// <summary>
        /// LoadFromDBEx overwrites this after reading the extended row, as LimitInLTC plus
        /// VideoOffsetTCIn. The Video*LTC columns and GetVideoDuration read it.
        /// </summary>
        [FieldDBName(false, "VideoTCInLTC", false, false, false, false, true)]
        public DataObject<TimeCode> VideoTCInLTC
        {
            get { return this.m_VideoTCInLTC; }
        }
        /// <summary>
        /// LoadFromDBEx sets this only when VideoOffsetTCOut is not null, as LimitInLTC plus that
        /// offset.
        /// </summary>
        [FieldDBName(false, "VideoTCOutLTC", false, false, false, false, true)]
        public DataObject<TimeCode> VideoTCOutLTC
        {
            get { return this.m_VideoTCOutLTC; }
        }
        [FieldDBName(false, "VideoTCInUSR", false, false, false, false, true)]
        public DataObject<TimeCode> VideoTCInUSR
        {
            get { return this.m_VideoTCInUSR; }
        }
        [FieldDBName(false, "VideoTCOutUSR", false, false, false, false, true)]
        public DataObject<TimeCode> VideoTCOutUSR
        {
            get { return this.m_VideoTCOutUSR; }
        }
        [FieldDBName(false, "VideoTCInPrimary", false, false, false, false, true)]
        public DataObject<TimeCode> VideoTCInPrimary
        {
            get { return this.m_VideoTCInPrimary; }
        }
        [FieldDBName(false, "VideoTCOutPrimary", false, false, false, false, true)]
        public DataObject<TimeCode> VideoTCOutPrimary
        {
            get { return this.m_VideoTCOutPrimary; }
        }
        
        [FieldDBName(false, "AudioTCInLTC", false, false, false, false, true)]
        public DataObject<TimeCode> AudioTCInLTC
        {
            get { return this.m_AudioTCInLTC; }
        }
        [FieldDBName(false, "AudioTCOutLTC", false, false, false, false, true)]
        public DataObject<TimeCode> AudioTCOutLTC
        {
            get { return this.m_AudioTCOutLTC; }
        }
        [FieldDBName(false, "AudioTCInUSR", false, false, false, false, true)]
        public DataObject<TimeCode> AudioTCInUSR
        {
            get { return this.m_AudioTCInUSR; }
        }
        [FieldDBName(false, "AudioTCOutUSR", false, false, false, false, true)]
        public DataObject<TimeCode> AudioTCOutUSR
        {
            get { return this.m_AudioTCOutUSR; }
        }
        [FieldDBName(false, "AudioTCInPrimary", false, false, false, false, true)]
        public DataObject<TimeCode> AudioTCInPrimary
        {
            get { return this.m_AudioTCInPrimary; }
        }
        [FieldDBName(false, "AudioTCOutPrimary", false, false, false, false, true)]
        public DataObject<TimeCode> AudioTCOutPrimary
        {
            get { return this.m_AudioTCOutPrimary; }
        }
        [FieldDBName(true, "AudioTCDuration", false, false, false, false, true)]
        public DataObject<TimeCode> AudioTCDuration
        {
            get { return this.m_AudioTCDuration; }
        }
        [FieldDBName(true, "VideoTCDuration", false, false, false, false, true)]
        public DataObject<TimeCode> VideoTCDuration
        {
            get { return this.m_VideoTCDuration; }
        }
         /// <summary>
         /// The base of all LTC in and out timecodes derived in LoadFromDBEx, because both the in
         /// and the out offsets are added to it.
         /// </summary>
         [FieldDBName(true, "LimitInLTC", false, false, false, false, true)]
        public DataObject<TimeCode> LimitInLTC
        {
            get { return this.m_LimitInLTC; }
        }
        /// <summary>
        /// None of the derivations in this class read the out limits; Clone only copies them.
        /// </summary>
        [FieldDBName(true, "LimitOutLTC", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOutLTC
        {
            get { return this.m_LimitOutLTC; }
        }
        [FieldDBName(true, "LimitInUSER", false, false, false, false, true)]
        public DataObject<TimeCode> LimitInUSER
        {
            get { return this.m_LimitInUSER; }
        }
        [FieldDBName(true, "LimitOutUSER", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOutUSER
        {
            get { return this.m_LimitOutUSER; }
        }
        [FieldDBName(true, "LimitInPrimary", false, false, false, false, true)]
        public DataObject<TimeCode> LimitInPrimary
        {
            get { return this.m_LimitInPrimary; }
        }
        [FieldDBName(true, "LimitOutPrimary", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOutPrimary
        {
            get { return this.m_LimitOutPrimary; }
        }
        /// <summary>
        /// A null value here makes LoadFromDBEx skip the out timecode derivation for all three
        /// video references.
        /// </summary>
        [FieldDBName(true, "VideoOffsetTCOut", false, false, false, false, true)]
        public DataPrimitif<Int32> VideoOffsetTCOut
        {
            get { return this.m_VideoOffsetTCOut; }
        }
        [FieldDBName(true, "VideoOffsetTCIn", false, false, false, false, true)]
        public DataPrimitif<Int32> VideoOffsetTCIn
        {
            get { return this.m_VideoOffsetTCIn; }
        }
        [FieldDBName(true, "AudioOffsetTCOut", false, false, false, false, true)]
        public DataPrimitif<Int32> AudioOffsetTCOut
        {
            get { return this.m_AudioOffsetTCOut; }
        }
        [FieldDBName(true, "AudioOffsetTCIn", false, false, false, false, true)]
        public DataPrimitif<Int32> AudioOffsetTCIn
        {
            get { return this.m_AudioOffsetTCIn; }
        }
        [FieldDBName(true, "ProtectIn", false, false, false, false, true)]
        public DataPrimitif<UInt32> ProtectIn
        {
            get { return this.m_ProtectIn; }
        }
        [FieldDBName(true, "ProtectOut", false, false, false, false, true)]
        public DataPrimitif<UInt32> ProtectOut
        {
            get { return this.m_ProtectOut; }
        }
        [FieldDBName(true, "ClipName", false, false, false, false, true)]
        public DataPrimitif<string> ClipName
        {
            get { return this.m_ClipName; }
        }
        [FieldDBName(true, "Status", false, false, false, false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.ElemPlsStatus, Byte> Status
        {
            get { return this.m_Status; }
        }
        [FieldDBName(true, "ThumbnailPath", false, false, false, false, true)]
        public DataPrimitif<string> ThumbnailPath
        {
            get { return this.m_ThumbnailPath; }
        }
        [FieldDBName(true, "LsmSerialNum", false, false, false, false, true)]
        public DataPrimitif<int> LsmSerialNum
        {
            get { return this.m_LsmSerialNum; }
        }
        [FieldDBName(true, "AssetItemCameraName", false, false, false, false, true)]
        public DataPrimitif<string> AssetItemCameraName
        {
            get { return this.m_AssetItemCameraName; }
        }
        [FieldDBName(true, "VideoFormat", false, false, false, false, true)]
        public DataPrimitif<byte> VideoFormat
        {
            get { return this.m_VideoFormat; }
        }
        /// <summary>
        /// Returns the list object itself, so callers that add or remove tags change what the
        /// Comments and AudioLevel columns see on this element.
        /// </summary>
        [FieldDBName(false, "tags", false, false, false, false, true)]
        public ClonableList<DataObject<PlaylistTag>> tags
        {
            get { return m_tags; }
        }
        [FieldDBName(false, "OnAirTime", false, false, false, false, true)]
        public DataObject<TimeCode> OnAirTime
        {
            get { return this.m_OnAirTime; }
        }
        [FieldDBName(false, "OnAirTime", false, false, false, false, true)]
        public DataObject<TimeCode> OnAirTimeAsWillRunLog
        {
            get { return this.m_OnAirTimeAsWillRunLog; }
        }
        /// <summary>
        /// Several grid columns branch on this flag before looking at the bound types.
        /// </summary>
        [FieldDBName(false, "isTrain", false, false, false, false, true)]
        public DataPrimitif<bool> isTrain
        {
            get { return this.m_isTrain; }
        }
        [FieldDBName(true, "AssetItemMode", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.Mode, Byte> AssetItemMode
        {
            get { return this.m_AssetItemMode; }
        }
        [FieldDBName(true, "AssetItemDisplayLsmKey", false, false, false, false, true)]
        public DataPrimitif<string> AssetItemDisplayLsmKey
        {
            get { return this.m_AssetItemDisplayLsmKey; }
        }
        [FieldDBName(true, "AssetItemLsmID", false, false, false, false, true)]
        public DataPrimitif<int> AssetItemLsmID
        {
            get { return this.m_AssetItemLsmID; }
        }
        [FieldDBName(true, "AssetItemPrimaryType", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> AssetItemPrimaryType
        {
            get { return this.m_AssetItemPrimaryType; }
        }
        [FieldDBName(true, "AssetItemCamera", false, false, false, false, true)]
        public DataPrimitif<char> AssetItemCamera
        {
            get { return this.m_AssetItemCamera; }
        }
        [FieldDBName(true, "TrainName", false, false, false, false, true)]
        public DataPrimitif<string> TrainName
        {
            get { return this.m_TrainName; }
        }
        [FieldDBName(false, "isCurrentElemOnAir", false, false, false, false, true)]
        public DataPrimitif<bool> isCurrentElemOnAir
        {
            get { return this.m_isCurrentElemOnAir; }
        }
        [FieldDBName(false, "isNextElemOnAir", false, false, false, false, true)]
        public DataPrimitif<bool> isNextElemOnAir
        {
            get { return this.m_isNextElemOnAir; }
        }
        [FieldDBName(true, "ForeColor_R", false, false, false, false, true)]
        public DataPrimitif<byte> ForeColor_R
        {
            get { return this.m_ForeColor_R; }
        }
        [FieldDBName(true, "ForeColor_G", false, false, false, false, true)]
        public DataPrimitif<byte> ForeColor_G
        {
            get { return this.m_ForeColor_G; }
        }
        [FieldDBName(true, "ForeColor_B", false, false, false, false, true)]
        public DataPrimitif<byte> ForeColor_B
        {
            get { return this.m_ForeColor_B; }
        }
        [FieldDBName(true, "BackColor_R", false, false, false, false, true)]
        public DataPrimitif<byte> BackColor_R
        {
            get { return this.m_BackColor_R; }
        }
        [FieldDBName(true, "BackColor_G", false, false, false, false, true)]
        public DataPrimitif<byte> BackColor_G
        {
            get { return this.m_BackColor_G; }
        }
        [FieldDBName(true, "BackColor_B", false, false, false, false, true)]
        public DataPrimitif<byte> BackColor_B
        {
            get { return this.m_BackColor_B; }
        }
        [FieldDBName(false, "GroupOnAirDuration", false, false, false, false, true)]
        public DataPrimitif<Int32> GroupOnAirDuration
        {
            get { return this.m_GroupOnAirDuration; }
        }
        [FieldDBName(true, "AssetItemIsTrain", false, false, false, false, true)]
        public DataPrimitif<bool> AssetItemIsTrain
        {
            get { return this.m_AssetItemIsTrain; }
        }
        [FieldDBName(true, "TrainVideoTcInUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCINUSR
        {
            get { return this.m_TrainVideoTCINUSR; }
        }
        [FieldDBName(true, "TrainAudioTcInUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCINUSR
        {
            get { return this.m_TrainAudioTCINUSR; }
        }
        [FieldDBName(true, "TrainVideoTcOutUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCOUTUSR
        {
            get { return this.m_TrainVideoTCOUTUSR; }
        }
        [FieldDBName(true, "TrainAudioTcOutUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCOUTUSR
        {
            get { return this.m_TrainAudioTCOUTUSR; }
        }
        [FieldDBName(true, "TrainVideoTCINPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCINPrimary
        {
            get { return this.m_TrainVideoTCINPrimary; }
        }
        [FieldDBName(true, "TrainAudioTCINPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCINPrimary
        {
            get { return this.m_TrainAudioTCINPrimary; }
        }
        [FieldDBName(true, "TrainVideoTCOUTPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCOUTPrimary
        {
            get { return this.m_TrainVideoTCOUTPrimary; }
        }
        [FieldDBName(true, "TrainAudioTCOUTPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCOUTPrimary
        {
            get { return this.m_TrainAudioTCOUTPrimary; }
        }
        [FieldDBName(false, "ElemLoadedOnControlPanel", false, true, false, false, false)]
        public DataPrimitif<bool> ElemLoadedOnControlPanel
        {
            get { return this.m_ElemLoadedOnControlPanel; }
        }
        [FieldDBName(false, "IsBlackClip", false, true, false, false, false)]
        public DataPrimitif<bool> IsBlackClip
        {
            get { return this.m_IsBlackClip; }
        }
        [FieldDBName(true, "UmID", false, true, false, false, false)]
        public DataPrimitif<string> UmID
        {
            get { return this.m_UmID; }
        }
        [FieldDBName(false, "ExportGroupOUT", false, true, false, false, false)]
        public DataPrimitif<int> ExportGroupOUT
        {
            get { return this.m_ExportGroupOUT; }
        }
        [FieldDBName(false, "ExportGroupIN", false, true, false, false, false)]
        public DataPrimitif<int> ExportGroupIN
        {
            get { return this.m_ExportGroupIN; }
        }
        [FieldDBName(false, "ExportGroupOUTGuid", false, true, false, false, false)]
        public DataPrimitif<System.Guid> ExportGroupOUTGuid
        {
            get { return this.m_ExportGroupOUTGuid; }
        }
        [FieldDBName(false, "ExportGroupINGuid", false, true, false, false, false)]
        public DataPrimitif<System.Guid> ExportGroupINGuid
        {
            get { return this.m_ExportGroupINGuid; }
        }
        [FieldDBName(false, "ExportLoopOUTGuid", false, true, false, false, false)]
        public DataPrimitif<System.Guid> ExportLoopOUTGuid
        {
            get { return this.m_ExportLoopOUTGuid; }
        }
        [FieldDBName(false, "ExportLoopINGuid", false, true, false, false, false)]
        public DataPrimitif<System.Guid> ExportLoopINGuid
        {
            get { return this.m_ExportLoopINGuid; }
        }
        [FieldDBName(true, "AssetItemOnlineStatus", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, Byte> AssetItemOnlineStatus
        {
            get { return this.m_AssetItemOnlineStatus; }
        }
        [FieldDBName(true, "IsFirstElemOfLoop", false, true, false, false, false)]
        public DataPrimitif<bool> IsFirstElemOfLoop
        {
            get { return this.m_IsFirstElemOfLoop; }
        }
        [FieldDBName(true, "IsLastElemOfLoop", false, true, false, false, false)]
        public DataPrimitif<bool> IsLastElemOfLoop
        {
            get { return this.m_IsLastElemOfLoop; }
        }
        [FieldDBName(true, "NbRunLoopToExecuted", false, true, false, false, false)]
        public DataPrimitif<UInt16> NbRunLoopToExecuted
        {
            get { return this.m_NbRunLoopToExecuted; }
        }
        [FieldDBName(true, "LoopDuration", false, true, false, false, false)]
        public DataObject<TimeCode> LoopDuration
        {
            get { return this.m_LoopDuration; }
        }
        [FieldDBName(false, "NbElemInLoop", false, true, false, false, false)]
        public DataPrimitif<int> NbElemInLoop
        {
            get { return this.m_NbElemInLoop; }
        }
        [FieldDBName(false, "LoopIsMaximise", false, true, false, false, false)]
        public DataPrimitif<bool> LoopIsMaximise
        {
            get { return this.m_LoopIsMaximise; }
        }
        [FieldDBName(true, "IsFirstElemOfGroup", false, true, false, false, false)]
        public DataPrimitif<bool> IsFirstElemOfGroup
        {
            get { return this.m_IsFirstElemOfGroup; }
        }
        [FieldDBName(true, "IsLastElemOfGroup", false, true, false, false, false)]
        public DataPrimitif<bool> IsLastElemOfGroup
        {
            get { return this.m_IsLastElemOfGroup; }
        }
        [FieldDBName(true, "IsFirstNormalElemOfGroup", false, true, false, false, false)]
        public DataPrimitif<bool> IsFirstNormalElemOfGroup
        {
            get { return this.m_IsFirstNormalElemOfGroup; }
        }
        [FieldDBName(true, "IsLastNormalElemOfGroup", false, true, false, false, false)]
        public DataPrimitif<bool> IsLastNormalElemOfGroup
        {
            get { return this.m_IsLastNormalElemOfGroup; }
        }
        [FieldDBName(false, "IsStartTCOnError", false, true, false, false, false)]
        public DataPrimitif<bool> IsStartTCOnError
        {
            get { return this.m_IsStartTCOnError; }
        }
        [FieldDBName(true, "FillKeyType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.FillAndKeyType, Byte> FillKeyType
        {
            get { return this.m_FillKeyType; }
        }
        [FieldDBName(true, "RestoreProgressStatus", false, true, false, false, false)]
        public DataPrimitif<int> RestoreProgressStatus
        {
            get { return this.m_RestoreProgressStatus; }
        }
        /// <summary>
        /// GetNbAssetItemInAsset is skipped for virtual clips, and the VideoInUSRLTC, VideoInUSR,
        /// out and date columns return dashes or UNKNOWN at once for them.
        /// </summary>
        [FieldDBName(false, "IsVirtualClip", false, true, false, false, false)]
        public DataPrimitif<bool> IsVirtualClip
        {
            get { return this.m_IsVirtualClip; }
        }
        [FieldDBName(true, "NbFileHI", false, true, false, false, false)]
        public DataPrimitif<int> NbFileHI
        {
            get { return m_NbFileHI; }
        }
        [FieldDBName(true, "NbFileLO", false, true, false, false, false)]
        public DataPrimitif<int> NbFileLO
        {
            get { return m_NbFileLO; }
        }
        [FieldDBName(true, "NbXTHI", false, true, false, false, false)]
        public DataPrimitif<int> NbXTHI
        {
            get { return m_NbXTHI; }
        }
        [FieldDBName(true, "NbXTLO", false, true, false, false, false)]
        public DataPrimitif<int> NbXTLO
        {
            get { return m_NbXTLO; }
        }
        [FieldDBName(true, "NbFileHIOffline", false, true, false, false, false)]
        public DataPrimitif<int> NbFileHIOffline
        {
            get { return m_NbFileHiOffline; }
        }
        [FieldDBName(true, "NbFileLOOffline", false, true, false, false, false)]
        public DataPrimitif<int> NbFileLOOffline
        {
            get { return m_NbFileLOOffline; }
        }
        /// <summary>
        /// Marks that LoadFromDBEx got past its extended query; Clone copies it.
        /// </summary>
        [FieldDBName(false, "HasBeenLoadFromDBEX", false, true, false, false, false)]
        public DataPrimitif<bool> HasBeenLoadFromDBEX
        {
            get { return m_HasBeenLoadFromDBEX; }
        }
        [FieldDBName(true, "AssetID", false, true, false, false, false)]
        public DataPrimitif<int> AssetID
        {
            get { return m_AssetID; }
        }
        [FieldDBName(true, "Channel", false, true, false, false, false)]
        public DataPrimitif<Int32> Channel
        {
            get { return this.m_Channel; }
        }
        [FieldDBName(true, "VirtualVarID", false, true, false, false, false)]
        public DataPrimitif<string> VirtualVarID
        {
            get { return this.m_VirtualVarID; }
        }
        [FieldDBName(true, "NbElemInGroup", false, true, false, false, false)]
        public DataPrimitif<int> NbElemInGroup
        {
            get { return m_NbElemInGroup; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// A scratch TimeCode shared by all instances. ConvertElemDataToGridData sets its format
        /// and IRQ value or replaces it before formatting, so its content is only meaningful right
        /// after the line that sets it.
        /// </summary>
        static TimeCode s_TcToDoToString = new TimeCode();
        #endregion

        /// <summary>
        /// Passes the element type name and two numeric arguments to the base constructor, then
        /// clears the control-panel and on-air flags. If setting them throws, the exception is
        /// logged and the object is still constructed.
        /// </summary>
        public PlaylistCtrlPlaylistElem()
            : base("PlaylistCtrlPlaylistElem", 4, 1)
        {
            try
            {
                m_ElemLoadedOnControlPanel.Value = false;
                this.m_isCurrentElemOnAir.Value = false;
                this.m_isNextElemOnAir.Value = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, ex);
            }
        }

        #region IEquatable<PlaylistCtrlPlaylistElem> Members
        /// <summary>
        /// Casts to object and calls the object overload, so equality follows whatever
        /// Equals(object) this class inherits; a null argument takes the same path.
        /// </summary>
        public bool Equals(PlaylistCtrlPlaylistElem other)
        {
            return Equals((object)other);
        }
        #endregion

        /// <summary>
        /// Builds a new element and copies each field with ForceValue, base-class fields first,
        /// then this class's fields. TimeCode wrappers go through the wrapper's Clone and are cast
        /// back to TimeCode, while plain values are copied through Value. If any copy throws, the
        /// exception is logged and the partly filled clone is returned; null comes back only if
        /// creating the new object throws.
        /// </summary>
        public override object Clone()
        {
            PlaylistCtrlPlaylistElem result = null;
            try
            {
                result = new PlaylistCtrlPlaylistElem();
                // ID and Guid are copied as well, so the clone carries the same identity keys as
                // its source.
                result.ID.ForceValue = this.ID.Value;
                result.Guid.ForceValue = this.Guid.Value;
                result.PlaylistItemID.ForceValue = this.PlaylistItemID.Value;
                result.PlaylistElemNum.ForceValue = this.PlaylistElemNum.Value;
                result.Position.ForceValue = this.Position.Value;
                result.IpdPosition.ForceValue = this.IpdPosition.Value;
                result.ClipLouthID.ForceValue = this.ClipLouthID.Value;
                result.TypeBorneIn.ForceValue = this.TypeBorneIn.Value;
                result.VideoBorneIn.ForceValue = this.VideoBorneIn.Value;
                result.AudioBorneIn.ForceValue = this.AudioBorneIn.Value;
                result.TypeBorneOut.ForceValue = this.TypeBorneOut.Value;
                result.VideoBorneOut.ForceValue = this.VideoBorneOut.Value;
                result.AudioBorneOut.ForceValue = this.AudioBorneOut.Value;
                result.SpeedN.ForceValue = this.SpeedN.Value;
                result.SpeedD.ForceValue = this.SpeedD.Value;
                result.VideoEffectType.ForceValue = this.VideoEffectType.Value;
                result.VideoEffectDuration.ForceValue = this.VideoEffectDuration.Value;
                result.AudioEffectType.ForceValue = this.AudioEffectType.Value;
                result.AudioEffectDuration.ForceValue = this.AudioEffectDuration.Value;
                result.StillMode.ForceValue = this.StillMode.Value;
                result.TransitionTimer.ForceValue = this.TransitionTimer.Value;
                result.SQLStatus.ForceValue = this.SQLStatus.Value;
                result.TrainDelayDuration.ForceValue = this.TrainDelayDuration.Value;
                result.TrainDelay.ForceValue = this.TrainDelay.Value;
                result.StartModeGPI.ForceValue = this.StartModeGPI.Value;
                // Each TimeCode is cloned through DataPrimitif<TimeCode>.Clone, then unwrapped by
                // the two casts before ForceValue stores it.
                result.StartModeTime.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.StartModeTime.Clone();
                result.StartMode.ForceValue = this.StartMode.Value;
                result.Comment.ForceValue = this.Comment.Value;
                result.TrainVideoTCIN.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainVideoTCIN.Clone();
                result.TrainAudioTCIN.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainAudioTCIN.Clone();
                result.TrainVideoTCOUT.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainVideoTCOUT.Clone();
                result.TrainAudioTCOUT.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainAudioTCOUT.Clone();
                result.ElemGuid.ForceValue = this.ElemGuid.Value;
                result.IsInGroupGuid.ForceValue = this.IsInGroupGuid.Value;

                result.VideoTCInLTC.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.VideoTCInLTC.Clone();
                result.VideoTCOutLTC.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.VideoTCOutLTC.Clone();
                result.VideoTCInUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.VideoTCInUSR.Clone();
                result.VideoTCOutUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.VideoTCOutUSR.Clone();
                result.VideoTCInPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.VideoTCInPrimary.Clone();
                result.VideoTCOutPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.VideoTCOutPrimary.Clone();
                result.AudioTCInLTC.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.AudioTCInLTC.Clone();
                result.AudioTCOutLTC.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.AudioTCOutLTC.Clone();
                result.AudioTCInUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.AudioTCInUSR.Clone();
                result.AudioTCOutUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.AudioTCOutUSR.Clone();
                result.AudioTCInPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.AudioTCInPrimary.Clone();
                result.AudioTCOutPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.AudioTCOutPrimary.Clone();
                result.AudioTCDuration.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.AudioTCDuration.Clone();
                result.VideoTCDuration.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.VideoTCDuration.Clone();

                result.VideoOffsetTCOut.ForceValue = this.VideoOffsetTCOut.Value;
                result.VideoOffsetTCIn.ForceValue = this.VideoOffsetTCIn.Value;
                result.AudioOffsetTCOut.ForceValue = this.AudioOffsetTCOut.Value;
                result.AudioOffsetTCIn.ForceValue = this.AudioOffsetTCIn.Value;
                result.ProtectIn.ForceValue = this.ProtectIn.Value;
                result.ProtectOut.ForceValue = this.ProtectOut.Value;
                result.ClipName.ForceValue = this.ClipName.Value;
                result.Status.ForceValue = this.Status.Value;
                result.ThumbnailPath.ForceValue = this.ThumbnailPath.Value;
                result.LsmSerialNum.ForceValue = this.LsmSerialNum.Value;
                result.AssetItemCameraName.ForceValue = this.AssetItemCameraName.Value;
                result.VideoFormat.ForceValue = this.VideoFormat.Value;
                // Clones the tag list and assigns it to the private field of the new object,
                // because the tags property has no setter.
                result.m_tags = (ClonableList<DataObject<PlaylistTag>>)this.tags.Clone();
                result.OnAirTime.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.OnAirTime.Clone();
                result.isTrain.ForceValue = this.isTrain.Value;
                result.AssetItemMode.ForceValue = this.AssetItemMode.Value;
                result.AssetItemDisplayLsmKey.ForceValue = this.AssetItemDisplayLsmKey.Value;
                result.AssetItemLsmID.ForceValue = this.AssetItemLsmID.Value;
                result.AssetItemPrimaryType.ForceValue = this.AssetItemPrimaryType.Value;
                result.AssetItemCamera.ForceValue = this.AssetItemCamera.Value;
                result.LimitInLTC.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.LimitInLTC.Clone();
                result.LimitOutLTC.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.LimitOutLTC.Clone();
                result.LimitInUSER.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.LimitInUSER.Clone();
                result.LimitOutUSER.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.LimitOutUSER.Clone();
                result.LimitInPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.LimitInPrimary.Clone();
                result.LimitOutPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.LimitOutPrimary.Clone();
                result.TrainName.ForceValue = this.TrainName.Value;
                result.isCurrentElemOnAir.ForceValue = this.isCurrentElemOnAir.Value;
                result.isNextElemOnAir.ForceValue = this.isNextElemOnAir.Value;
                result.ForeColor_R.ForceValue = this.ForeColor_R.Value;
                result.ForeColor_G.ForceValue = this.ForeColor_G.Value;
                result.ForeColor_B.ForceValue = this.ForeColor_B.Value;
                result.BackColor_R.ForceValue = this.BackColor_R.Value;
                result.BackColor_G.ForceValue = this.BackColor_G.Value;
                result.BackColor_B.ForceValue = this.BackColor_B.Value;
                result.ElemType.ForceValue = this.ElemType.Value;
                result.IsInGroupID.ForceValue = this.IsInGroupID.Value;
                result.GroupOnAirDuration.ForceValue = this.GroupOnAirDuration.Value;
                result.AssetItemIsTrain.ForceValue = this.AssetItemIsTrain.Value;
                result.TrainVideoTCINUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainVideoTCINUSR.Clone();
                result.TrainAudioTCINUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainAudioTCINUSR.Clone();
                result.TrainVideoTCOUTUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainVideoTCOUTUSR.Clone();
                result.TrainAudioTCOUTUSR.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainAudioTCOUTUSR.Clone();
                result.TrainVideoTCINPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainVideoTCINPrimary.Clone();
                result.TrainAudioTCINPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainAudioTCINPrimary.Clone();
                result.TrainVideoTCOUTPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainVideoTCOUTPrimary.Clone();
                result.TrainAudioTCOUTPrimary.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.TrainAudioTCOUTPrimary.Clone();
                // This field takes .Value, like the others.
                result.ElemLoadedOnControlPanel.ForceValue = this.ElemLoadedOnControlPanel.Value;
                result.IsBlackClip.ForceValue = this.IsBlackClip.Value;
                result.UmID.ForceValue = this.UmID.Value;
                result.ExportGroupOUT.ForceValue = this.ExportGroupOUT.Value;
                result.ExportGroupIN.ForceValue = this.ExportGroupIN.Value;
                result.ExportGroupOUTGuid.ForceValue = this.ExportGroupOUTGuid.Value;
                result.ExportGroupINGuid.ForceValue = this.ExportGroupINGuid.Value;
                result.AssetItemOnlineStatus.ForceValue = this.AssetItemOnlineStatus.Value;
                result.IsFirstElemOfLoop.ForceValue = this.IsFirstElemOfLoop.Value;
                result.IsLastElemOfLoop.ForceValue = this.IsLastElemOfLoop.Value;
                result.IDLoop.ForceValue = this.IDLoop.Value;
                result.NbRunLoop.ForceValue = this.NbRunLoop.Value;
                result.NbRunLoopToExecuted.ForceValue = this.NbRunLoopToExecuted.Value;
                result.LoopDuration.ForceValue = this.LoopDuration.Value;
                result.NbElemInLoop.ForceValue = this.NbElemInLoop.Value;
                result.LoopIsMaximise.ForceValue = this.LoopIsMaximise.Value;
                result.IsFirstElemOfGroup.ForceValue = this.IsFirstElemOfGroup.Value;
                result.IsLastElemOfGroup.ForceValue = this.IsLastElemOfGroup.Value;
                result.IsFirstNormalElemOfGroup.ForceValue = this.IsFirstNormalElemOfGroup.Value;
                result.IsLastNormalElemOfGroup.ForceValue = this.IsLastNormalElemOfGroup.Value;
                result.IsStartTCOnError.ForceValue = this.IsStartTCOnError.Value;
                result.FillKeyType.ForceValue = this.FillKeyType.Value;
                result.RestoreProgressStatus.ForceValue = this.RestoreProgressStatus;
                result.IsVirtualClip.ForceValue = this.IsVirtualClip;
                result.AssetItemID.ForceValue = this.AssetItemID.Value;
                result.ClipStatus.ForceValue = this.ClipStatus.Value;
                // Assigned through the property rather than with ForceValue, unlike the fields
                // around it.
                result.IdentifiantPlaylistElems = this.IdentifiantPlaylistElems;
                result.NameVirtual.ForceValue = this.NameVirtual.Value;
                result.INVirtual.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.INVirtual.Clone();
                result.OUTVirtual.ForceValue = (TimeCode)(DataPrimitif<TimeCode>)this.OUTVirtual.Clone();
                result.BoundariesMode.ForceValue = this.BoundariesMode.Value;
                result.VarID.ForceValue = this.VarID.Value;

                // The asset item counters are copied as values, so the clone keeps the counts from
                // the last GetNbAssetItemInAsset call without querying again.
                result.NbFileHI.ForceValue = this.NbFileHI.Value;
                result.NbFileLO.ForceValue = this.NbFileLO.Value;
                result.NbXTHI.ForceValue = this.NbXTHI.Value;
                result.NbXTLO.ForceValue = this.NbXTLO.Value;
                result.NbFileHIOffline.ForceValue = this.NbFileHIOffline.Value;
                result.NbFileLOOffline.ForceValue = this.NbFileLOOffline.Value;
                result.HasBeenLoadFromDBEX.ForceValue = this.HasBeenLoadFromDBEX.Value;
                result.AssetID.ForceValue = this.AssetID.Value;
                result.Channel.ForceValue = this.Channel.Value;
                result.CustomField1.ForceValue = this.CustomField1.Value;
                result.CustomField2.ForceValue = this.CustomField2.Value;
                result.CustomField3.ForceValue = this.CustomField3.Value;
                result.CustomField4.ForceValue = this.CustomField4.Value;
                result.CustomField5.ForceValue = this.CustomField5.Value;
                result.CustomField6.ForceValue = this.CustomField6.Value;
                result.ThirdPartyID.ForceValue = this.ThirdPartyID.Value;
                result.FreezeMode.ForceValue = this.FreezeMode.Value;
                result.VirtualVarID.ForceValue = this.VirtualVarID.Value;
                result.NbElemInGroup.ForceValue = this.NbElemInGroup.Value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, ex);
            }
            return result;
        }

        /// <summary>
        /// Returns the text of one grid column for this element. Each case reads fields that
        /// LoadFromDBEx prepared, with separate branches for black clips, virtual clips and trains.
        /// An unlisted column type reaches the default and yields an empty string. Any exception is
        /// logged, and the text built so far, often empty, is returned.
        /// </summary>
        public string ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType _columnType)
        {
            string resultString = "";
            uint duration;
            Int32 leSpeed;
            Int32 nbComment;
            PlaylistTag itemTags;
            try
            {
                switch (_columnType)
                {
                    case CIPRemoteConstants.PlaylistColumnsType.UMID:
                        // A null wrapper, a null value and an empty string all give an empty cell.
                        // Otherwise the value is trimmed, so " ABC " shows as "ABC".
                        if (m_UmID.IsNull || m_UmID.Value == null || m_UmID.Value == "")
                        {
                            resultString = string.Empty;
                        }
                        else
                        {
                            resultString = m_UmID.Value.Trim();
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VarID:
                        // Black clips show their ClipLouthID instead of a VarID. Other elements
                        // show the trimmed VirtualVarID, or nothing when it is null or empty.
                        if ((bool)m_IsBlackClip)
                        {
                            resultString = m_ClipLouthID;
                        }
                        else if (m_VirtualVarID.IsNull || m_VirtualVarID.Value == null || m_VirtualVarID.Value == "")
                        {
                            resultString = string.Empty;
                        }
                        else
                        {
                            resultString = m_VirtualVarID.Value.Trim();
                        }

                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.OnAirTime:
                        // Formats the on-air timecode with TimeCode.ToString; the RecordedOn case
                        // shows the same value as a date.
                        resultString = m_OnAirTime.Value.ToString();
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.ClipName:
                        // Virtual clips show NameVirtual. Otherwise a null clip name gives an
                        // empty cell, and train LIVE/DELAY text is built only when the status is
                        // local or network available.
                        if ((bool)m_IsVirtualClip)
                        {
                            resultString = this.m_NameVirtual.Value.ToString();
                        }
                        else
                        {
                            if (m_ClipName.IsNull || m_ClipName.Value == null)
                            {
                                resultString = "";
                            }
                            else
                            {
                                if ((Byte)this.m_Status == Convert.ToByte(CIPRemoteConstants.ElemPlsStatus.PIpLclAvail) ||
                                    (Byte)this.m_Status == Convert.ToByte(CIPRemoteConstants.ElemPlsStatus.PIpNetAvail))
                                {
                                    if (m_isTrain.Value == false)
                                    {
                                        resultString = m_ClipName;
                                    }
                                    else
                                    {
                                        // Replaces the shared scratch with a new TimeCode in this
                                        // element's format. The next line sets it to two seconds,
                                        // so ToIRQ gives the LIVE threshold in the same units as
                                        // VideoBorneIn.
                                        s_TcToDoToString = new TimeCode(m_VideoFormat);
                                        s_TcToDoToString.SetDateTime(0, 0, 2, 0, false); //2 sec to do to the start
                                        // A delay-type in bound at or below the two-second IRQ
                                        // value counts as LIVE and gives, for example, "Train1 -
                                        // LIVE". A larger delay, or any other in-bound type, goes
                                        // to the DELAY branch. The name comes from getTrainName,
                                        // which queries the database on each call.
                                        if (this.m_TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInDelay &&
                                            m_VideoBorneIn <= s_TcToDoToString.ToIRQ())
                                        {
                                            resultString = getTrainName(ClipLouthID.Value).Trim() + " - LIVE";
                                        }
                                        else
                                        {
                                            resultString = getTrainName(ClipLouthID.Value).Trim() + " - DELAY";
                                            // Only delay-type bounds append the delay itself,
                                            // formatted as a timecode from VideoBorneIn. Other
                                            // bound types show just the name and " - DELAY".
                                            if (this.m_TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInDelay)
                                            {
                                                s_TcToDoToString.SetIRQ(m_VideoBorneIn.Value);
                                                resultString += " " + s_TcToDoToString.ToString();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Elements that are not available show the stored clip name,
                                    // even trains.
                                    resultString = m_ClipName;
                                }
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.LsmID:
                        // Shows the trimmed display key; null or empty keys give an empty cell.
                        if (!m_AssetItemDisplayLsmKey.IsNull && m_AssetItemDisplayLsmKey.Value != null && m_AssetItemDisplayLsmKey.Value != "")
                        {
                            resultString = m_AssetItemDisplayLsmKey.Value.Trim();
                        }
                        else
                        {
                            resultString = "";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.ClipStatus:
                        // Anything that is not local available, network available or network
                        // unavailable, including values outside the enumeration, is shown as
                        // Local_Unavail.
                        if ((Byte)this.m_Status == Convert.ToByte(CIPRemoteConstants.ElemPlsStatus.PIpLclAvail))
                        {
                            resultString = "Local_Avail";
                        }
                        else if ((Byte)this.m_Status == Convert.ToByte(CIPRemoteConstants.ElemPlsStatus.PIpNetAvail))
                        {
                            resultString = "Network_Avail";
                        }
                        else if ((Byte)this.m_Status == Convert.ToByte(CIPRemoteConstants.ElemPlsStatus.PIpNetUnAvail))
                        {
                            resultString = "Network_Unavail";
                        }
                        else
                        {
                            resultString = "Local_Unavail";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.Duration:
                        // Both bound types at 0 is the plain timecode case; any other combination
                        // takes the train branch.
                        if ((Byte)m_TypeBorneIn == 0 && (Byte)m_TypeBorneOut == 0)
                        {
                            //si on est en simple TC normal
                            if (m_VideoBorneOut.Value != UInt32.MaxValue && ((Int64)m_VideoBorneOut.Value - (Int64)m_VideoBorneIn.Value) > 0)
                            {
                                // The difference is taken only after the Int64 test proves out is
                                // greater than in, so the uint subtraction cannot wrap. For
                                // example, in 1000 and out 1750 give 750, formatted in the
                                // element's format. An out bound of UInt32.MaxValue, or one not
                                // above the in bound, shows the localized UNKNOWN text.
                                duration = m_VideoBorneOut.Value - m_VideoBorneIn.Value;
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                s_TcToDoToString.SetIRQ(duration);
                                resultString = s_TcToDoToString.ToString();
                            }
                            else
                                resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                        }
                        else // cas d'un training
                        {
                            // A non-null, non-zero TrainDelayDuration is shown ahead of everything
                            // else, read as an IRQ count like the bounds.
                            if (this.m_TrainDelayDuration.IsNull == false && this.m_TrainDelayDuration.Value != 0)
                            {
                                // Si on a le TCdurée, on l'affiche tout le temps
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                s_TcToDoToString.SetIRQ(m_TrainDelayDuration.Value);
                                resultString = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                // Without a duration, a non-zero TrainDelay gives UNKNOWN. Only a
                                // zero TrainDelay falls back to out minus in, checked as in the
                                // plain case, e.g. 2000 and 2500 show 500.
                                if (this.m_TrainDelay.Value != 0)
                                {
                                    // cas ou le train est en cour d'enregistrement ou retard
                                    resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                                }
                                else if (m_VideoBorneOut.Value != UInt32.MaxValue && ((Int64)m_VideoBorneOut.Value - (Int64)m_VideoBorneIn.Value) > 0)
                                {
                                    // cas ou on a un TC IN et TC OUT prédédent  (plus vraiment utile ?)
                                    duration = m_VideoBorneOut.Value - m_VideoBorneIn.Value;
                                    s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                    s_TcToDoToString.SetIRQ(duration);
                                    resultString = s_TcToDoToString.ToString();
                                }
                                else
                                    resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoFX:
                        // Maps the effect byte to a localized label. Values that match none of the
                        // listed effects show the CUT label, the same as the replace effect.
                        if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.PIpVidRepl))
                        {
                            //CUT
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CUT");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.PIpVidMix))
                        {
                            //MIX
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_MIX");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.PIpVidWipeLR))
                        {
                            //WipeLR
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPELR");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.PIpVidWipeRL))
                        {
                            //WipeRL
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_WIPERL");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.PIpVidFadeFromBlack))
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADEFROMBLACK");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.PIpVidFadeToBlack))
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOBLACK");
                        }
                        else if (this.VideoEffectType == Convert.ToByte(CIPRemoteConstants.VideoFX.PIpVidFadeFromToBlack))
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOFROM_BLACK");
                        }
                        else
                        {
                            //CUT
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CUT");
                        }

                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoTransitionTimer:
                        // Effect durations are turned into text by
                        // TimeCode.TransformFieldTransitionToString in the video format. The audio
                        // timer below uses the video format too.
                        resultString = TimeCode.TransformFieldTransitionToString(this.VideoEffectDuration, m_VideoFormat);
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.AudioTransitionTimer:
                        resultString = TimeCode.TransformFieldTransitionToString(this.AudioEffectDuration, m_VideoFormat);
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.StillMode:
                        // Three still modes have labels; every other value, including the no-still
                        // case, shows NoStillMode.
                        if ((Byte)this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.PIpStopOnFirstFrame))
                        {
                            resultString = "Stop_First";
                        }
                        else if ((Byte)this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.PIpStopOnLastFrame))
                        {
                            resultString = "Stop_Last";
                        }
                        else if ((Byte)this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.PIpStopOnTransitionTimer))
                        {
                            resultString = "Stop_TransitionTimer";
                        }
                        else
                        {
                            resultString = "NoStillMode";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.StartMode:
                        // Five start modes have labels, and any other byte shows NoStartMode.
                        if ((Byte)this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.PIpStartOnAutomatic))
                        {
                            resultString = "Automatic";
                        }
                        else if ((Byte)this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.PIpStartOnGPI))
                        {
                            resultString = "On GPI";
                        }
                        else if ((Byte)this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.PIpStartOnManual))
                        {
                            resultString = "Manually";
                        }
                        else if ((Byte)this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.PIpStartOnTime))
                        {
                            resultString = "On Time";
                        }
                        else if ((Byte)this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.PIpStartOnJumpTime))
                        {
                            resultString = "Jump On Time";
                        }
                        else
                        {
                            resultString = "NoStartMode";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.StillTimer:
                        // The still timer is shown only for the transition-timer still mode,
                        // converted from TransitionTimer as Int32; other modes give an empty cell.
                        if ((Byte)this.StillMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStillMode.PIpStopOnTransitionTimer))
                        {
                            resultString = TimeCode.TransformFieldTransitionToString((Int32)this.TransitionTimer.Value, m_VideoFormat);
                        }
                        else
                        {
                            resultString = "";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.StartTime:
                        // A start time is shown only for the on-time and jump-on-time modes, which
                        // are the only modes that use StartModeTime; other modes give an empty
                        // cell.
                        if ((Byte)this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.PIpStartOnTime) ||
                            (Byte)this.StartMode == Convert.ToByte(CIPRemoteConstants.ElemPlsStartMode.PIpStartOnJumpTime))
                        {
                            resultString = this.StartModeTime.Value.ToString();
                        }
                        else
                        {
                            resultString = "";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.Speed:
                        // Speed is SpeedN times 100 divided by SpeedD with integer division. So 1
                        // and 2 give "50 %", 1 and 3 give "33 %", and 2 and 1 give "200 %". A zero
                        // denominator shows "Unk".
                        if (SpeedD != 0)
                        {
                            leSpeed = ((Int16)SpeedN * 100 / (Int16)SpeedD);
                            resultString = leSpeed.ToString() + " %";
                        }
                        else
                        {
                            resultString = "Unk";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.Offset:
                        // Shows the video in bound minus the audio in bound, both as uint,
                        // rendered the same way as a transition duration.
                        resultString = TimeCode.TransformFieldTransitionToString(((uint)m_VideoBorneIn - (uint)m_AudioBorneIn), m_VideoFormat);
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.AudioFX:
                        // Mix and stereo mix share the MIX label, and values that match no case
                        // also show MIX. The video column falls back to CUT instead.
                        if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.PIpAudCut))
                        {
                            //Cut
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_CUT");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.PIpAudMix) ||
                            this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.PIpAudStereoMix))
                        {
                            //Mix ou mix stereo
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_MIX");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.PIpAudFadeFromMute))
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADE_FROM_MUTE");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.PIpAudFadeFromToMute))
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOFROM_MUTE");
                        }
                        else if (this.AudioEffectType == Convert.ToByte(CIPRemoteConstants.AudioFX.PIpAudFadeToMute))
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDR_PANEL_FADETOMUTE");
                        }
                        else
                        {
                            //Mix
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_MIX");
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.RecordedOn:
                        // Shows only the date part of the on-air time as day, abbreviated month
                        // and four-digit year; a null or empty on-air time gives an empty cell.
                        if (!m_OnAirTime.Value.IsNull && m_OnAirTime.Value != TimeCode.Empty)
                        {
                                resultString = m_OnAirTime.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            resultString = "";
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.Camera:
                        // Checks in a fixed order: a black clip shows its ClipLouthID, a train
                        // shows NameVirtual, a null camera name shows nothing, and anything else
                        // shows the trimmed camera name.
                        if ((bool)m_IsBlackClip)
                        {
                            resultString = m_ClipLouthID;
                        }
                        else if ((bool)m_isTrain)
                        {
                            resultString = m_NameVirtual;
                        }
                        else if (AssetItemCameraName.Value == null)
                        {
                            resultString = string.Empty;
                        }
                        else
                        {
                            resultString = AssetItemCameraName.Value.Trim();
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.Location:
                        // The Location column is always empty for this element type.
                        resultString = "";
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.Comments:
                        // L'affichage se fait en interne dans la grille
                        nbComment = 0;
                        // Counts the tags whose command code is 1, 2, 3 or 17, and only the count
                        // goes into the cell. Tags with codes 1, 18 and 17 give "2"; no tags give
                        // "0".
                        foreach (DataObject<PlaylistTag> itemTag in m_tags)
                        {
                            itemTags = itemTag;
                            if (itemTags.Command.Value == 1 || itemTags.Command.Value == 3 || itemTags.Command.Value == 2 || itemTags.Command.Value == 17)
                            {
                                nbComment++;
                            }
                        }
                        resultString = nbComment.ToString();
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoInUSRLTC:
                        // Black and virtual clips return dashes at once. Trains show
                        // TrainVideoTCIN only when the in bound is time-based and dashes
                        // otherwise. Other elements show VideoTCInLTC, or dashes when it is null.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = "--:--:--:--";
                            return resultString;
                        }
                        if (m_isTrain.Value == true)
                        {
                            if (this.m_TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime)
                            {
                                resultString = this.m_TrainVideoTCIN.Value.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                                // Video format 4 gets a semicolon before the frame field; every
                                // other format keeps colons. The same choice appears in each train
                                // timecode column.
                                if (this.m_VideoFormat == 4)
                                {
                                    resultString = "--:--:--;--";
                                }
                                else
                                {
                                    resultString = "--:--:--:--";
                                }
                            }
                        }
                        else
                        {
                            if (this.m_VideoTCInLTC.IsNull == false)
                            {
                                resultString = this.m_VideoTCInLTC.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoInUSR:
                        // Same rules as the LTC in column, using the user-reference fields:
                        // TrainVideoTCINUSR for trains and VideoTCInUSR otherwise.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = "--:--:--:--";
                            return resultString;
                        }
                        if (m_isTrain.Value == true)
                        {
                            if (this.m_TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime)
                            {
                                resultString = this.m_TrainVideoTCINUSR.Value.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                                if (this.m_VideoFormat == 4)
                                {
                                    resultString = "--:--:--;--";
                                }
                                else
                                {
                                    resultString = "--:--:--:--";
                                }
                            }
                        }
                        else
                        {
                            if (this.m_VideoTCInUSR.IsNull == false)
                            {
                                resultString = this.m_VideoTCInUSR.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                            }
                        }
                        break;

                    case CIPRemoteConstants.PlaylistColumnsType.VideoInPrimary:
                        // Only black clips return dashes at once here. Virtual clips show
                        // INVirtual instead, so this column and VideoOutPrimary are where virtual
                        // bounds become visible.
                        if ((bool)m_IsBlackClip)
                        {
                            resultString = "--:--:--:--";
                            return resultString;
                        }
                        if ((bool)m_IsVirtualClip == true)
                        {
                            // When IN is empty but OUT is set, IN is formatted with the true-flag
                            // overload of ToString. In every other case, including both empty, the
                            // plain ToString is used.
                            if (m_INVirtual.Value == TimeCode.Empty && m_OUTVirtual.Value != TimeCode.Empty)
                            {
                                resultString = m_INVirtual.Value.ToString(true);
                            }
                            else
                            {
                                resultString = m_INVirtual.Value.ToString();
                            }
                            return resultString;
                        }
                        if (isTrain.Value == true)
                        {
                            // Trains with a time-based in bound show the primary train in timecode
                            // that LoadFromDBEx copied from the user or LTC train value.
                            if (this.m_TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime)
                            {
                                resultString = this.m_TrainVideoTCINPrimary.Value.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                                if (this.m_VideoFormat == 4)
                                {
                                    resultString = "--:--:--;--";
                                }
                                else
                                {
                                    resultString = "--:--:--:--";
                                }
                            }
                        }
                        else
                        {
                            if (this.m_VideoTCInPrimary.IsNull == false)
                            {
                                resultString = this.m_VideoTCInPrimary.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoOutLTC:
                        // Black and virtual clips get dashes. Trains show TrainVideoTCOUT for a
                        // time-based out bound. A time-based in with a duration out gives train in
                        // plus TrainDelayDuration, and other train bounds give dashes. Non-trains
                        // show VideoTCOutLTC or dashes.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = "--:--:--:--";
                            return resultString;
                        }
                        if (isTrain.Value == true)
                        {
                            if (this.m_TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime)
                            {
                                resultString = this.m_TrainVideoTCOUT.Value.ToString();
                            }
                            else if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime &&
                                     this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpDuration)
                            {
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                // The computed out point is the train in timecode plus
                                // TrainDelayDuration, stored in the shared scratch and then
                                // formatted.
                                s_TcToDoToString = this.TrainVideoTCIN.Value + this.m_TrainDelayDuration;
                                resultString = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                                if (this.m_VideoFormat == 4)
                                {
                                    resultString = "--:--:--;--";
                                }
                                else
                                {
                                    resultString = "--:--:--:--";
                                }
                            }
                        }
                        else
                        {
                            if (this.m_VideoTCOutLTC.IsNull == false)
                            {
                                resultString = this.m_VideoTCOutLTC.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoOutUSR:
                        // Same rules as the LTC out column, using TrainVideoTCOUTUSR,
                        // TrainVideoTCINUSR and VideoTCOutUSR.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = "--:--:--:--";
                            return resultString;
                        }
                        if (isTrain.Value == true)
                        {
                            if (this.m_TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime)
                            {
                                resultString = this.m_TrainVideoTCOUTUSR.Value.ToString();
                            }
                            else if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime &&
                              this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpDuration)
                            {
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINUSR.Value + this.m_TrainDelayDuration;
                                resultString = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                                if (this.m_VideoFormat == 4)
                                {
                                    resultString = "--:--:--;--";
                                }
                                else
                                {
                                    resultString = "--:--:--:--";
                                }
                            }
                        }
                        else
                        {
                            if (this.m_VideoTCOutUSR.IsNull == false)
                            {
                                resultString = this.m_VideoTCOutUSR.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoOutPrimary:
                        // Black clips get dashes. Virtual clips show OUTVirtual, using the
                        // true-flag ToString when OUT is empty but IN is set. Trains and other
                        // elements follow the LTC out rules with the primary fields.
                        if ((bool)m_IsBlackClip)
                        {
                            resultString = "--:--:--:--";
                            return resultString;
                        }
                        if ((bool)m_IsVirtualClip == true)
                        {
                            if (m_OUTVirtual.Value == TimeCode.Empty && m_INVirtual.Value != TimeCode.Empty)
                            {
                                resultString = m_OUTVirtual.Value.ToString(true);
                            }
                            else
                            {
                                resultString = m_OUTVirtual.Value.ToString();
                            }
                            return resultString;
                        }
                        if (isTrain == true)
                        {
                            if (this.m_TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime)
                            {
                                resultString = this.m_TrainVideoTCOUTPrimary.Value.ToString();
                            }
                            else if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime &&
                                    this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpDuration)
                            {
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINPrimary.Value + this.m_TrainDelayDuration;
                                resultString = s_TcToDoToString.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                                if (this.m_VideoFormat == 4)
                                {
                                    resultString = "--:--:--;--";
                                }
                                else
                                {
                                    resultString = "--:--:--:--";
                                }
                            }
                        }
                        else
                        {
                            if (this.m_VideoTCOutPrimary.IsNull == false)
                            {
                                resultString = this.m_VideoTCOutPrimary.ToString();
                            }
                            else
                            {
                                resultString = "--:--:--:--";
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoInDateLTC:
                        // Shows the timecode's date as day, abbreviated month and year. A null
                        // timecode, or one whose year is 1970, gives UNKNOWN. Black and virtual
                        // clips return UNKNOWN at once.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            return resultString;
                        }
                        if (this.m_VideoTCInLTC.Value.IsNull == false && m_VideoTCInLTC.Value.Year != 1970)
                        {
                            resultString = this.m_VideoTCInLTC.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                        }

                        // The train check runs after the plain date, so for trains the plain
                        // result is always replaced: by the train in date when the in bound is
                        // time-based and set, otherwise by UNKNOWN.
                        if (m_isTrain == true)
                        {
                            if (m_TrainVideoTCIN.Value.IsNull == false && TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime)
                            {
                                resultString = m_TrainVideoTCIN.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoOutDateLTC:
                        // Same plain rules on VideoTCOutLTC. For trains, a time-based out bound
                        // shows the train out date, and a time-based in with a duration out shows
                        // the date of train in plus duration.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            return resultString;
                        }
                        if (this.m_VideoTCOutLTC.Value.IsNull == false && m_VideoTCOutLTC.Value.Year != 1970)
                        {
                            resultString = this.m_VideoTCOutLTC.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                        }

                        if (m_isTrain == true)
                        {
                            if (m_TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime && m_TrainVideoTCOUT.Value.IsNull == false)
                            {
                                resultString = m_TrainVideoTCOUT.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime &&
                                     this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpDuration)
                            {
                                // The date of the computed out point, train in plus
                                // TrainDelayDuration, so a duration that crosses midnight shows
                                // the following day.
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCIN.Value + this.m_TrainDelayDuration;
                                resultString = s_TcToDoToString.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoInDateUSR:
                        // User-reference version of the in date: VideoTCInUSR for plain elements,
                        // TrainVideoTCINUSR for trains with a time-based in bound.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            return resultString;
                        }
                        if (this.m_VideoTCInUSR.Value.IsNull == false && m_VideoTCInUSR.Value.Year != 1970)
                        {
                            resultString = this.m_VideoTCInUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                        }

                        if (m_isTrain == true)
                        {
                            if (m_TrainVideoTCINUSR.Value.IsNull == false && TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime)
                            {
                                resultString = m_TrainVideoTCINUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoOutDateUSR:
                        // User-reference version of the out date, computing train in plus duration
                        // from TrainVideoTCINUSR when the out bound is a duration.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            return resultString;
                        }
                        if (this.m_VideoTCOutUSR.Value.IsNull == false && m_VideoTCOutUSR.Value.Year != 1970)
                        {
                            resultString = this.m_VideoTCOutUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                        }

                        if (m_isTrain == true)
                        {
                            if (m_TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime && m_TrainVideoTCOUTUSR.Value.IsNull == false)
                            {
                                resultString = m_TrainVideoTCOUTUSR.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime &&
                                     this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpDuration)
                            {
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINUSR.Value + this.m_TrainDelayDuration;
                                resultString = s_TcToDoToString.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoInDatePrimary:
                        // Primary-reference version of the in date. Unlike the primary timecode
                        // column, virtual clips get UNKNOWN here rather than INVirtual.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            return resultString;
                        }
                        if (this.m_VideoTCInPrimary.Value.IsNull == false && m_VideoTCInPrimary.Value.Year != 1970)
                        {
                            resultString = this.m_VideoTCInPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                        }

                        if (m_isTrain == true)
                        {
                            if (m_TrainVideoTCINPrimary.Value.IsNull == false && TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime)
                            {
                                resultString = m_TrainVideoTCINPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.VideoOutDatePrimary:
                        // Primary-reference version of the out date, with the same train rules as
                        // the LTC and user out dates.
                        if ((bool)m_IsBlackClip || (bool)m_IsVirtualClip)
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            return resultString;
                        }
                        if (this.m_VideoTCOutPrimary.Value.IsNull == false && m_VideoTCOutPrimary.Value.Year != 1970)
                        {
                            resultString = this.m_VideoTCOutPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                        }
                        else
                        {
                            resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                        }

                        if (m_isTrain == true)
                        {
                            if (m_TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime && m_TrainVideoTCOUTPrimary.Value.IsNull == false)
                            {
                                resultString = m_TrainVideoTCOUTPrimary.Value.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else if (this.TypeBorneIn == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime &&
                                     this.TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpDuration)
                            {
                                s_TcToDoToString.SetVideoFormat(m_VideoFormat);
                                s_TcToDoToString = this.TrainVideoTCINPrimary.Value + this.m_TrainDelayDuration;
                                resultString = s_TcToDoToString.ToDateTime().ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                resultString = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                            }
                        }
                        break;
                    case CIPRemoteConstants.PlaylistColumnsType.FillKeyType:
                        // Formats the fill and key wrapper with its own ToString.
                        resultString = this.m_FillKeyType.ToString();
                        break;


                    case CIPRemoteConstants.PlaylistColumnsType.AudioLevel:
                        // Shows the signed level computed by GetAudioLevelValue, e.g. "-12" or
                        // "0".
                        resultString = GetAudioLevelValue().ToString();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, ex);
            }
            return resultString;
        }
        /// <summary>
        /// Reads the level from the first tag whose command is the audio-level command and returns
        /// it divided by 100. It returns 0 when there are no tags, when no tag has that command, or
        /// when an exception is logged.
        /// </summary>
        public Int16 GetAudioLevelValue()
        {
            Int16 result = 0;
            try
            {
                if (this.tags != null && this.tags.Count > 0)
                {
                    PlaylistTag pt;
                    string cmdDesc;
                    List<byte> bparam;
                    byte[] paramByte;
                    int indexMono;
                    foreach (DataObject<PlaylistTag> tagD in this.tags)
                    {
                        pt = tagD;

                        // The first matching tag decides the result; the break below stops the
                        // search, so later audio-level tags are never read.
                        if (pt.Command.Value == (int)CIPRemoteConstants.PlaylistCommands.PL_AUDIO_LEVEL) // 18
                        {

                            //on converti le paramatre en bytes
                            cmdDesc = pt.Param.Value;
                            bparam = new List<byte>();
                            paramByte = null;
                            // Each character of Param becomes two bytes in UTF-16 little-endian
                            // order, so a 3-character string fills 6 bytes. An empty Param leaves
                            // paramByte null, and the loop below then fills zeros.
                            if (cmdDesc.Length > 0)
                            {
                                paramByte = new byte[cmdDesc.Length * 2];
                                System.Text.Encoding.Unicode.GetBytes(cmdDesc, 0, cmdDesc.Length, paramByte, 0);
                                //attention comme on utilise de l'Unicode on a 2 Bytes par charactère
                                //donc il faut supprimer les caractères impairs des Bytes
                            }
                            //la valeurs peur aller jusqu'a 32 parametres en BYTES
                            //du coup on se qu'un param sur 2 que l'on veut
                            //donc 32*2 = 64 paramètres
                            //on recopie le tout

                            for (indexMono = 0; indexMono < 32; indexMono++)
                            {
                                // Collects the even-index bytes, which are the low bytes of the
                                // first 32 characters, and pads with 0 once the string runs out.
                                // Spaces that LoadFromDBEx turned into NUL characters give 0 here
                                // as well.
                                if (paramByte != null && indexMono * 2 < paramByte.Length)
                                    bparam.Add(paramByte[indexMono * 2]);
                                else
                                    bparam.Add(0);
                            }


                            // Only the first two collected bytes are combined into an Int16.
                            // Integer division by 100 then truncates toward zero, so 1550 gives 15
                            // and -1550 gives -15.
                            result = (Int16)(ByteParamToShort(bparam.ToArray(), 0) / 100);
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, ex);
            }
            return result;
        }
        /// <summary>
        /// Combines the bytes at _mono*2 and _mono*2+1 through CConvert.Converter.ByteArrayToInt16,
        /// whose byte order decides the value. If the first index is past the end, or reading or
        /// converting throws, it returns 32767, and GetAudioLevelValue would turn that into 327.
        /// </summary>
        private Int16 ByteParamToShort(Byte[] _param, Int32 _mono)
        {
            try
            {
                Int32 index = _mono * 2;
                if (index < _param.Length)
                {
                    Int16 result = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _param[index], _param[index + 1] });
                    return result;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, ex);
            }
            return 32767;
        }
        /// <summary>
        /// Returns a display name for the recording whose asset item has the given ClipLouthID,
        /// joining the asset item to its storage by serial number. It opens its own connection and
        /// returns an empty string when nothing matches or any step throws.
        /// </summary>
        public string getTrainName(string _recLouthID)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            SqlDataReader _datareader = null;
            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getTrainName", m_LogType);  //pour la string de connexion

                String _request;
                // The query joins AssetItem and Storage with an implicit inner join. @1 is taken
                // from _recLouthID, which Select receives as a parameter value rather than as
                // text.
                _request = "Select AssetItem.Camera,AssetItem.Name,Storage.NumUser,Storage.Name ";
                _request += "from AssetItem,Storage ";
                _request += "where AssetItem.LsmSerialNum = Storage.SerialNumber and AssetItem.ClipLouthID = @1";

                if (_ipRemoteDb.Select(ref _datareader, _request, _recLouthID) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (_datareader.Read())
                    {

                        // Only the first row decides the result. A blank asset item name builds
                        // the two-digit NumUser, an underscore, the storage name, "_REC" and
                        // CUtilities.GetCameraID of the camera's first character. NumUser 3 and
                        // storage "Main" give "03_Main_REC" plus that ID; otherwise the trimmed
                        // asset item name is returned.
                        if (_datareader.GetString(1).Trim() == "")
                        {
                            return (_datareader.GetByte(2).ToString("00")) + "_" +
                                (_datareader.GetString(3).Trim()) + "_REC" + CUtilities.GetCameraID(_datareader.GetString(0)[0]);
                        }
                        else
                        {
                            return (_datareader.GetString(1).Trim()).ToString();
                        }
                    }
                    // Runs only when the query returned no row. The return inside the loop skips
                    // it, and the finally block below then closes the reader and destroys the
                    // connection.
                    _datareader.Close();
                    _datareader = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_datareader != null)
                    {
                        _datareader.Close();
                        _datareader = null;
                    }
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, e);
                }
            }
            return "";
        }
        /// <summary>
        /// Loads without restore checking and with the current SQL status for the element rows.
        /// </summary>
        public bool LoadFromDBEx()
        {
            return LoadFromDBEx(false);
        }
        /// <summary>
        /// Keeps the current SQL status and lets the caller choose whether restore progress is
        /// queried.
        /// </summary>
        public bool LoadFromDBEx(Boolean _CheckRestore)
        {
            return LoadFromDBEx(_CheckRestore, CIPRemoteConstants.SQLStatus.SQL_CURRENT);
        }

        /// <summary>
        /// Fills this element from the database for the ID already set. The base LoadFromDB(true)
        /// runs first, then the extended row, the derived timecodes and flags, the asset counters,
        /// the tags, the identifiers and the virtual VarID. It returns true only when the tag query
        /// succeeds, and logs any exception and returns false before that point.
        /// </summary>
        public bool LoadFromDBEx(Boolean _CheckRestore, CIPRemoteConstants.SQLStatus _sqlStatusElemPl)
        {
            bool result = false;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            SqlDataReader _datareader = null;
            String _query = "";
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode sqlCode;
            int lineCount = 0;
            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromDBEx", m_LogType);
                // The base load must succeed first. If it returns false, nothing else is read and
                // the method returns false with the connection destroyed in finally.
                if (LoadFromDB(true))
                {
                    // The table function receives the playlist item ID, the requested status for
                    // the element, the current status and this element's ID, all written into the
                    // query text as integers.
                    _query = "SELECT * FROM TorbetorFct_GetElemPlsExtendInfosForOneElem2(" + PlaylistItemID.Value + "," + ((Int32)_sqlStatusElemPl) + "," + ((Int32)CIPRemoteConstants.SQLStatus.SQL_CURRENT) + "," + this.ID.Value + ")";
                    if (_ipRemoteDb.Status == (Int32)CIPRemoteConstants.SqlConnectionStatus.SQL_CONNECTION_STATUS_OK)
                    {
                        sqlCode = _ipRemoteDb.Select(ref _datareader, _query);
                        if (sqlCode == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (_datareader.Read())
                            {
                                // Copies the extended row's columns into the bound fields; every
                                // step below works on those fresh values.
                                SetFieldValue(_datareader, true);

                                // A TrainDelay of exactly 0 that is not null is turned into null,
                                // and the in bound becomes time-based. If there is also a positive
                                // out bound and no delay duration, the out bound becomes
                                // time-based too, which can make the element a non-train a few
                                // steps later.
                                if (TrainDelay.Value == 0 && TrainDelay.IsNull == false)
                                {
                                    TrainDelay.SetToNull();
                                    TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime;

                                    if (this.VideoBorneOut > 0)
                                    {
                                        if (TrainDelayDuration.IsNull || TrainDelayDuration.Value == 0)
                                        {
                                            TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime;
                                        }
                                    }
                                }
                                // A zero duration is stored as null, so the duration code and grid
                                // columns treat it as absent rather than as a zero-length train.
                                if (TrainDelayDuration.Value == 0)
                                {
                                    TrainDelayDuration.SetToNull();
                                }

                                //si le clip est du noir on change le clipname
                                string loc = "";
                                // A ClipLouthID found in the black clip name dictionary turns the
                                // element into a black clip. It gets the dictionary name, serial
                                // 0, a fixed display key and camera, no train flags, and the
                                // default video format.
                                if (!ClipLouthID.IsNull && CUtilities.s_BlackClipNameDico.TryGetValue(ClipLouthID.Value, out loc))
                                {
                                    ClipName.Value = loc;
                                    this.LsmSerialNum.Value = 0;
                                    AssetItemDisplayLsmKey.Value = "000/Z";
                                    AssetItemCameraName.Value = "Z";
                                    AssetItemIsTrain.Value = false;
                                    this.isTrain.Value = false;
                                    IsBlackClip.Value = true;
                                    // GetVideoFormat(-1) sets the format for black and virtual
                                    // clips, and the three-bit mask below then applies to it as
                                    // well.
                                    VideoFormat.Value = PlaylistItem.GetVideoFormat(-1);
                                }
                                // A virtual clip is one whose ClipLouthID equals
                                // CUtilities.s_VirtualClipLouthID and whose AssetItemID is 0 or
                                // less. Its clip name becomes NameVirtual when that is set, and
                                // its display key is cleared.
                                if (!ClipLouthID.IsNull && CUtilities.s_VirtualClipLouthID == ClipLouthID.Value && (int)this.AssetItemID <= 0)
                                {
                                    if (!this.m_NameVirtual.IsNull)
                                    {
                                        this.m_ClipName.Value = this.m_NameVirtual.Value;
                                    }
                                    this.m_AssetItemDisplayLsmKey.Value = "";
                                    this.m_IsVirtualClip.Value = true;
                                    VideoFormat.Value = PlaylistItem.GetVideoFormat(-1);
                                }
                                // Keeps only the low three bits of a non-zero format, so 0x0C
                                // becomes 0x04 and 0x09 becomes 0x01.
                                if (VideoFormat.Value != 0)
                                {//if 0 we didn't use Ltc on video format to compute TC, we keep the VideoFormat on the elementplaylist
                                    VideoFormat.Value = (Byte)(VideoFormat.Value & 0x07);
                                }
                                // All six video timecodes are computed from the in limits. An in
                                // offset of 100 and an out offset of 600 put in and out 100 and
                                // 600 units after LimitInLTC, so 500 apart. A null out offset
                                // leaves the out timecodes untouched.
                                this.m_VideoTCInLTC.Value = this.m_LimitInLTC.Value + (Int64)this.m_VideoOffsetTCIn.Value;
                                if (this.m_VideoOffsetTCOut.IsNull == false)
                                {
                                    this.m_VideoTCOutLTC.Value = this.m_LimitInLTC.Value + (Int64)this.m_VideoOffsetTCOut.Value;
                                }

                                this.m_VideoTCInUSR.Value = this.m_LimitInUSER.Value + (Int64)this.m_VideoOffsetTCIn.Value;
                                if (this.m_VideoOffsetTCOut.IsNull == false)
                                {
                                    this.m_VideoTCOutUSR.Value = this.m_LimitInUSER.Value + (Int64)this.m_VideoOffsetTCOut.Value;
                                }

                                this.m_VideoTCInPrimary.Value = this.m_LimitInPrimary.Value + (Int64)this.m_VideoOffsetTCIn.Value;
                                if (this.m_VideoOffsetTCOut.IsNull == false)
                                {
                                    this.m_VideoTCOutPrimary.Value = this.m_LimitInPrimary.Value + (Int64)this.m_VideoOffsetTCOut.Value;
                                }

                                // Audio timecodes use the same in limits as the video ones, so
                                // only the audio offsets make audio and video differ.
                                this.m_AudioTCInLTC.Value = this.m_LimitInLTC.Value + (Int64)this.m_AudioOffsetTCIn.Value;
                                if (this.m_AudioOffsetTCOut.IsNull == false)
                                {
                                    this.m_AudioTCOutLTC.Value = this.m_LimitInLTC.Value + (Int64)this.m_AudioOffsetTCOut.Value;
                                }

                                this.m_AudioTCInUSR.Value = this.m_LimitInUSER.Value + (Int64)this.m_AudioOffsetTCIn.Value;
                                if (this.m_AudioOffsetTCOut.IsNull == false)
                                {
                                    this.m_AudioTCOutUSR.Value = this.m_LimitInUSER.Value + (Int64)this.m_AudioOffsetTCOut.Value;
                                }

                                this.m_AudioTCInPrimary.Value = this.m_LimitInPrimary.Value + (Int64)this.m_AudioOffsetTCIn.Value;
                                if (this.m_AudioOffsetTCOut.IsNull == false)
                                {
                                    this.m_AudioTCOutPrimary.Value = this.m_LimitInPrimary.Value + (Int64)this.m_AudioOffsetTCOut.Value;
                                }

                                // This runs after the black clip branch, so it decides the final
                                // isTrain for every element, black clips included. An element
                                // needs a time-based in and out and a non-train asset item to
                                // count as a non-train.
                                if (TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.PIpInTime &&
                                     TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.PIpOutTime && AssetItemIsTrain.Value == false)
                                {
                                    this.isTrain.Value = false;
                                }
                                else
                                {
                                    this.isTrain.Value = true;
                                }
                                if (this.isTrain.Value == true)
                                {
                                    // The primary train timecodes are copies of one reference: the
                                    // user values when the asset item's primary type is user,
                                    // otherwise the base train timecodes.
                                    if (this.AssetItemPrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC_PRIMAY_USER)
                                    {
                                        TrainVideoTCINPrimary.Value = TrainVideoTCINUSR.Value;
                                        TrainVideoTCOUTPrimary.Value = TrainVideoTCOUTUSR.Value;
                                        TrainAudioTCINPrimary.Value = TrainAudioTCINUSR.Value;
                                        TrainAudioTCOUTPrimary.Value = TrainAudioTCOUTUSR.Value;
                                    }
                                    else
                                    {
                                        TrainVideoTCINPrimary.Value = TrainVideoTCIN.Value;
                                        TrainVideoTCOUTPrimary.Value = TrainVideoTCOUT.Value;
                                        TrainAudioTCINPrimary.Value = TrainAudioTCIN.Value;
                                        TrainAudioTCOUTPrimary.Value = TrainAudioTCOUT.Value;
                                    }
                                }
                                // With restore checking, -1 is written first and replaced only if
                                // the file manager returns true for this element, asset item and
                                // asset. Without it, the value is simply -1.
                                if (_CheckRestore == true)
                                {
                                    int _progress = -1;
                                    RestoreProgressStatus.Value = -1;
                                    if (XFileManager.CXFileManager.XFileManager.GetProgressForPlaylistElem(this.ID, this.AssetItemID, this.AssetID, out _progress))
                                    {
                                        RestoreProgressStatus.Value = _progress;
                                    }
                                }
                                else
                                {
                                    RestoreProgressStatus.Value = -1;
                                }

                                lineCount++;
                            }
                            // The reader is closed before the same connection is used for the
                            // counter, tag, identifier and VarID queries below. Those queries also
                            // run when the extended query returned no row.
                            _datareader.Close();
                            _datareader = null;
                            //on recupere le nbr d'asset item
                            if (m_AssetItemID.Value > 0 && (bool)m_IsVirtualClip == false && (bool)m_IsBlackClip == false)
                            {
                                // Asset item counters are refreshed only for real clips, meaning a
                                // positive asset item ID and neither virtual nor black, through
                                // this method's open connection.
                                GetNbAssetItemInAsset(_ipRemoteDb, (int)AssetItemID);
                            }

                            // Existing tags are cleared before the query, so a failed tag query
                            // leaves the element with no tags and the method returns false.
                            PlaylistTag pt = new PlaylistTag();
                            if (tags != null && tags.Count > 0)
                                tags.Clear();
                            List<PlaylistTag> resultTags;
                            if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)pt.SelectFromDB<PlaylistTag>(_ipRemoteDb, "SELECT * FROM PlaylistTag WHERE PlaylistElemID = @1 AND SQLStatus = @2 ORDER BY ID", new object[] { this.ID.Value, (Byte)CIPRemoteConstants.SQLStatus.SQL_CURRENT }, true, out resultTags) == TorvoLinReturnCode.General.Default.OK)
                            {
                                for (int i = 0; i < resultTags.Count; i++)
                                {
                                    // Spaces in each tag parameter become NUL characters before
                                    // storing, which GetAudioLevelValue then reads as zero bytes.
                                    resultTags[i].Param.Value = resultTags[i].Param.Value.Replace(' ', '\0');
                                    DataObject<PlaylistTag> ptd = new DataObject<PlaylistTag>();
                                    ptd.Value = resultTags[i];
                                    this.tags.Add(ptd);
                                }
                                // The whole load reports success here, after the tag query returns
                                // OK, even if it found no tags.
                                result = true;
                            }

                            // Identifiers are cleared and then replaced by the query result when
                            // it is OK; on failure the list stays empty.
                            if (IdentifiantPlaylistElems != null && IdentifiantPlaylistElems.Count > 0)
                                IdentifiantPlaylistElems.Clear();
                            IdentifiantPlaylistElem ide = new IdentifiantPlaylistElem();
                            List<IdentifiantPlaylistElem> resultIde;
                            if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)ide.SelectFromDB<IdentifiantPlaylistElem>(_ipRemoteDb, "SELECT * FROM IdentifiantPlaylistElem WHERE PlaylistElemID = @1", new object[] { this.ID.Value }, true, out resultIde) == TorvoLinReturnCode.General.Default.OK)
                            {
                                IdentifiantPlaylistElems = resultIde;
                            }
                            
                            //recup du VirtualVarID --> si pas de VirtualVarID on prend le VarID
                            if (m_AssetID.Value > 0)
                            {
                                m_VirtualVarID.Value = this.GetVirtualVarID(_ipRemoteDb, m_AssetID.Value);
                                if (m_VirtualVarID.Value == string.Empty && m_UmID != CUtilities.s_VirtualClipLouthID)//UmID is where ClipLouthID is present
                                {
                                    m_VirtualVarID.Value = m_VarID.Value;
                                }                                
                            }
                            else
                            {
                                m_VirtualVarID.Value = m_VarID.Value;
                            }
                            // Set once the extended query has answered OK, even when the tag query
                            // returned false.
                            this.m_HasBeenLoadFromDBEX.Value = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_datareader != null)
                    {
                        _datareader.Close();
                        _datareader = null;
                    }
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the video length as a new TimeCode in the element's format, or TimeCode.Empty
        /// when it cannot be known. The plain case prefers the LTC timecodes and falls back to the
        /// bound difference. The train case prefers TrainDelayDuration, returns Empty while
        /// TrainDelay is non-zero, and otherwise uses the bounds.
        /// </summary>
        public TimeCode GetVideoDuration()
        {
            TimeCode videoDuration = new TimeCode(m_VideoFormat);
            try
            {
                if ((Byte)this.m_TypeBorneIn == 0 && (Byte)this.m_TypeBorneOut == 0)
                {
                    //si on est en simple TC normal                      
                    if ((this.m_VideoTCOutLTC.Value - this.m_VideoTCInLTC.Value) > 0)
                    {
                        // The LTC timecodes that LoadFromDBEx derived are used whenever their
                        // difference is positive, through TimeCode.GetDuration with out first and
                        // in second.
                        videoDuration = TimeCode.GetDuration((TimeCode)(DataPrimitif<TimeCode>)VideoTCOutLTC, (TimeCode)(DataPrimitif<TimeCode>)VideoTCInLTC);
                    }
                    else if (((Int64)m_VideoBorneOut.Value - (Int64)m_VideoBorneIn.Value) > 0)
                    {
                        // The Int64 test above ensures out is greater than in, so the uint
                        // subtraction is positive. In 400 and out 900 give an IRQ count of 500.
                        UInt32 duration = m_VideoBorneOut.Value - m_VideoBorneIn.Value;
                        videoDuration.SetIRQ(duration);
                    }
                    else
                        videoDuration = TimeCode.Empty;
                }
                else
                {
                    if (this.m_TrainDelayDuration.IsNull == false && this.m_TrainDelayDuration.Value != 0)
                    {
                        //Si on a le TCdurée, on l'affiche tout le temps
                        videoDuration.SetIRQ(this.m_TrainDelayDuration.Value);
                    }
                    else
                    {
                        if (this.m_TrainDelay.Value != 0)
                        {
                            //cas ou le train est en cour d'enregistrement ou retard
                            videoDuration = TimeCode.Empty;
                        }
                        else if (((Int64)m_VideoBorneOut.Value - (Int64)m_VideoBorneIn.Value) > 0)
                        {
                            //cas ou on a un TC IN et TC OUT prédédent  (plus vraiment utile ?)
                            UInt32 duration = m_VideoBorneOut.Value - m_VideoBorneIn.Value;
                            videoDuration.SetIRQ(duration);
                        }
                        else
                            videoDuration = TimeCode.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, e);
            }
            return videoDuration;
        }
        /// <summary>
        /// Works like GetVideoDuration on the audio timecodes and bounds. It still builds its
        /// TimeCode in the video format and uses the same TrainDelayDuration and TrainDelay for
        /// trains.
        /// </summary>
        public TimeCode GetAudioDuration()
        {
            TimeCode audioDuration = new TimeCode(m_VideoFormat);
            try
            {
                if ((Byte)this.m_TypeBorneIn == 0 && (Byte)this.m_TypeBorneOut == 0)
                {
                    //si on es en simple TC normal
                    if ((this.m_AudioTCOutLTC.Value - this.m_AudioTCInLTC.Value) > 0)
                    {
                        audioDuration = TimeCode.GetDuration((TimeCode)(DataPrimitif<TimeCode>)AudioTCOutLTC, (TimeCode)(DataPrimitif<TimeCode>)AudioTCInLTC);
                    }
                    else if (((Int64)this.m_AudioBorneOut.Value - (Int64)this.m_AudioBorneIn.Value) > 0)
                    {
                        UInt32 duration = m_AudioBorneOut.Value - this.m_AudioBorneIn.Value;
                        audioDuration.SetIRQ(duration);
                    }
                    else
                        audioDuration = TimeCode.Empty;
                }
                else
                {
                    if (this.m_TrainDelayDuration.IsNull == false && this.m_TrainDelayDuration.Value != 0)
                    {
                        //Si on a le TCdurée, on l'affiche tout le temps
                        audioDuration.SetIRQ(this.m_TrainDelayDuration.Value);
                    }
                    else
                    {
                        if (this.m_TrainDelay.Value != 0)
                        {
                            //cas ou le train est en cour d'enregistrement ou retard
                            audioDuration = TimeCode.Empty;
                        }
                        else if (((Int64)this.m_AudioBorneOut.Value - (Int64)this.m_AudioBorneIn.Value) > 0)
                        {
                            //cas ou on a un TC IN et TC OUT prédédent  (plus vraiment utile ?)
                            UInt32 duration = (m_AudioBorneOut.Value - this.m_AudioBorneIn.Value);
                            audioDuration.SetIRQ(duration);
                        }
                        else
                            audioDuration = TimeCode.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(PlaylistCtrlPlaylistElem.m_LogType, e);
            }
            return audioDuration;
        }

        /// <summary>
        /// Reads the VirtualVarID of one asset through the caller's open connection and returns it.
        /// It returns an empty string when the connection status is not OK, the query fails, the
        /// value is null or DBNull or not a string, or an exception is logged.
        /// </summary>
        public string GetVirtualVarID(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _AssetID)
        {
            string strVirtualVarID = "";
            SqlDataReader datareader = null;
            String req = "";
            object temp = null;

            try
            {
                if (_ipRemoteDb.Status == (Int32)CIPRemoteConstants.SqlConnectionStatus.SQL_CONNECTION_STATUS_OK)
                {
                    // The asset ID is an int, written into the query text with no parameter.
                    strVirtualVarID = "SELECT VirtualVarID FROM Asset WHERE ID=" + _AssetID;
                    if (_ipRemoteDb.Scalar(ref temp, strVirtualVarID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (temp != null)
                        {
                            if (temp != DBNull.Value)
                            {
                                if (temp is string)
                                {
                                    req = (string)temp;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (datareader != null)
                    {
                        datareader.Close();
                        datareader = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return req;
        }
        /// <summary>
        /// Counts the asset items that belong to the same asset as _AssetItemID, using the caller's
        /// connection. It writes the counts straight into the six counter fields and leaves them at
        /// zero when the connection status is not OK or the query fails.
        /// </summary>
        public void GetNbAssetItemInAsset(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _AssetItemID)
        {
            // These counters start at zero on each call.
            NbFileHI.Value = 0;
            NbFileHIOffline.Value = 0;
            NbFileLOOffline.Value = 0;
            NbFileLO.Value = 0;
            NbXTHI.Value = 0;
            NbXTLO.Value = 0;
            SqlDataReader datareader = null;
            try
            {
                if (_ipRemoteDb.Status == (Int32)CIPRemoteConstants.SqlConnectionStatus.SQL_CONNECTION_STATUS_OK)
                {
                    // The subquery finds the asset of the given item. Rows are kept if their
                    // status is local or network, or if they are online video items whose status
                    // is not template.
                    string reqGetNbFile = "Select Type, Mode, Online from AssetItem where AssetID in(select AssetID from AssetItem where ID = @1) and (Status = @2 or Status = @3 or (AssetItem.Online = @4 and Type = @5 and Status != @6))";

                    if (_ipRemoteDb.Select(ref datareader, reqGetNbFile, _AssetItemID, (Byte)CIPRemoteConstants.AssetItemStatus.ST_PIpLcl,
                        (Byte)CIPRemoteConstants.AssetItemStatus.ST_PIpNet, (Byte)CIPRemoteConstants.AssetItemOnLine.ON_LINE,
                        (Byte)CIPRemoteConstants.ClipType.CLIPTYPE_VIDEO, (Byte)CIPRemoteConstants.AssetItemStatus.ST_PIpTemplate) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (datareader.Read())
                        {
                            // Rows with a null type or mode are skipped, so they add to no
                            // counter.
                            if (!datareader.IsDBNull(0) && !datareader.IsDBNull(1))
                            {
                                // Video items in offline mode count as HI, split by the online
                                // column into NbFileHIOffline and NbFileHI. Video items in any
                                // other mode count as LO, split the same way. Two offline-mode
                                // video rows, one of them off line, give 1 and 1.
                                if (datareader.GetByte(0) == (Byte)CIPRemoteConstants.ClipType.CLIPTYPE_VIDEO)
                                {
                                    if (datareader.GetByte(1) == (Byte)CIPRemoteConstants.Mode.MD_OFFLINE)
                                    {
                                        if (datareader.GetByte(2) == (Byte)CIPRemoteConstants.OnlineStatus.OFF_LINE)
                                        {
                                            m_NbFileHiOffline.Value++;
                                        }
                                        else
                                        {
                                            m_NbFileHI.Value++;
                                        }
                                    }
                                    else if (datareader.GetByte(2) == (Byte)CIPRemoteConstants.OnlineStatus.OFF_LINE)
                                    {
                                        m_NbFileLOOffline.Value++;
                                    }
                                    else
                                    {
                                        m_NbFileLO.Value++;
                                    }
                                }
                                else if (datareader.GetByte(0) == (Byte)CIPRemoteConstants.ClipType.CLIPTYPE_EXTERNAL)
                                {
                                    if (datareader.GetByte(1) == (Byte)CIPRemoteConstants.Mode.MD_OFFLINE)
                                    {
                                        m_NbXTHI.Value++;
                                    }
                                    else
                                    {
                                        m_NbXTLO.Value++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (datareader != null)
                    {
                        datareader.Close();
                        datareader = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Returns the Guid of the playlist element with the given ID. It returns Guid.Empty for an
        /// ID of 0 or less, when the query fails, or when the column is null.
        /// </summary>
        public static Guid GetGuidByID(int _ID)
        {
            object result = null;
            String req = string.Empty;
            Guid guid = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;

            try
            {
                if (_ID > 0)
                {
                    req = @"SELECT Guid FROM PlaylistElem WHERE ID = @1";
                    _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);
                    if (_ipRemoteDb.Scalar(ref result, req, _ID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (result != null && result != DBNull.Value)
                        {
                            // The scalar is parsed from its string form, so a value that is not a
                            // valid Guid string throws and is logged, and Guid.Empty is returned.
                            guid = new Guid(result.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return guid;
        }

        /// <summary>
        /// Returns the most recent element, meaning the highest ID, with this third-party ID in the
        /// playlist item with the given Guid, fully loaded through LoadFromDBEx. It returns null
        /// when there is no match, the connection is not OK, or the load fails.
        /// </summary>
        public static PlaylistCtrlPlaylistElem GetByThirdPartyID(Guid _PlaylistItemID, string _ThirdPartyID)
        {
            object result = null;
            String req = string.Empty;
            Int32 id = Int32.MinValue;
            PlaylistCtrlPlaylistElem pce = null;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            try
            {
                // TOP 1 with ORDER BY ID descending picks the highest element ID when several
                // elements share the third-party ID. @1 is the third-party ID and @2 the playlist
                // item Guid.
                req = @"SELECT TOP 1 PlaylistElem.ID FROM PlaylistElem, PlaylistItem WHERE PlaylistElem.PlaylistItemID = PlaylistItem.ID AND ThirdParty_ID = @1 AND PlaylistItem.Guid = @2 ORDER BY ID Desc";
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetByThirdPartyID", m_LogType);
                if (_ipRemoteDb.Status == (Int32)CIPRemoteConstants.SqlConnectionStatus.SQL_CONNECTION_STATUS_OK)
                {
                    if (_ipRemoteDb.ExecScalar(ref result, req, true, _ThirdPartyID,_PlaylistItemID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // The scalar must parse as an Int32. DBNull or a non-numeric value leaves
                        // pce null.
                        if (result != null && result != DBNull.Value && Int32.TryParse(result.ToString(), out id))
                        {
                            pce = new PlaylistCtrlPlaylistElem();
                            pce.ID.Value = id;
                            // A new element with only its ID set is loaded here, which opens and
                            // closes its own second connection while this one is still alive.
                            if(!pce.LoadFromDBEx())
                            pce = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return pce;
        }
        /// <summary>
        /// Returns every element with exactly this third-party ID in playlist items with the given
        /// serial number and VarID, newest first. Elements whose LoadFromDBEx fails are left out.
        /// The list is never null: it is empty on no match, and partly filled if an exception stops
        /// the loop.
        /// </summary>
        public static List<PlaylistCtrlPlaylistElem> GetByThirdPartyID(Int32 _LsmSerialNum, string _VarID, string _ThirdPartyID)
        {
            String req = string.Empty;
            PlaylistCtrlPlaylistElem pce = null;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            List<PlaylistCtrlPlaylistElem> lpce = null;
            SqlDataReader _datareader = null;
            try
            {
                req = @"SELECT PlaylistElem.ID FROM PlaylistElem, PlaylistItem WHERE PlaylistElem.PlaylistItemID = PlaylistItem.ID AND PlaylistItem.LsmSerialNum = @1 AND PlaylistElem.ThirdParty_ID = @2 AND PlaylistItem.VarID = @3 ORDER BY PlaylistElem.ID Desc";
                lpce = new List<PlaylistCtrlPlaylistElem>();
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetByThirdPartyID", m_LogType);
                if (_ipRemoteDb.Status == (Int32)CIPRemoteConstants.SqlConnectionStatus.SQL_CONNECTION_STATUS_OK)
                {
                    // Parameters are passed in the order of @1, @2 and @3: serial number,
                    // third-party ID, then VarID.
                    if (_ipRemoteDb.Select(ref _datareader, req, (Int32)_LsmSerialNum, _ThirdPartyID, _VarID) == TorvoLinReturnCode.General.Default.OK && _datareader != null)
                    {
                        while(_datareader.Read())
                        {
                            // Each row's element is loaded with its own connection while this
                            // reader is still open. Ten matches mean ten extra connections opened
                            // and destroyed in turn.
                            pce = new PlaylistCtrlPlaylistElem();
                            pce.ID.Value = _datareader.GetInt32(0);
                            if (pce.LoadFromDBEx())
                            {
                                lpce.Add(pce);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_datareader != null)
                    {
                        _datareader.Close();
                        _datareader = null;
                    }
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return lpce;
        }
        /// <summary>
        /// Same as the exact overload, but matches the third-party ID with LIKE, optionally adding
        /// a % wildcard before and after it. Any % or _ already in _ThirdPartyID also acts as a
        /// LIKE wildcard.
        /// </summary>
        public static List<PlaylistCtrlPlaylistElem> GetByThirdPartyID(Int32 _LsmSerialNum, string _VarID, string _ThirdPartyID, Boolean _PrefixWildcart, Boolean _SuffixWildcart)
        {
            String req = string.Empty;
            PlaylistCtrlPlaylistElem pce = null;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            List<PlaylistCtrlPlaylistElem> lpce = null;
            SqlDataReader _datareader = null;
            string Prefix = string.Empty;
            string Suffix = string.Empty;
            try
            {
                if (_SuffixWildcart)
                {
                    Suffix = "%";
                }
                if (_PrefixWildcart)
                {
                    Prefix = "%";
                }
                // With both flags set, "AB12" becomes "%AB12%" and matches any ID containing it.
                // With only the suffix flag it becomes "AB12%" and matches IDs that start with it.
                _ThirdPartyID = Prefix + _ThirdPartyID + Suffix;
                req = @"SELECT PlaylistElem.ID FROM PlaylistElem, PlaylistItem WHERE PlaylistElem.PlaylistItemID = PlaylistItem.ID AND PlaylistItem.LsmSerialNum = @1 AND PlaylistElem.ThirdParty_ID LIKE @2 AND PlaylistItem.VarID = @3 ORDER BY PlaylistElem.ID Desc";
                lpce = new List<PlaylistCtrlPlaylistElem>();
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetByThirdPartyID", m_LogType);
                if (_ipRemoteDb.Status == (Int32)CIPRemoteConstants.SqlConnectionStatus.SQL_CONNECTION_STATUS_OK)
                {
                    if (_ipRemoteDb.Select(ref _datareader, req, (Int32)_LsmSerialNum, _ThirdPartyID, _VarID) == TorvoLinReturnCode.General.Default.OK && _datareader != null)
                    {
                        while (_datareader.Read())
                        {
                            pce = new PlaylistCtrlPlaylistElem();
                            pce.ID.Value = _datareader.GetInt32(0);
                            if (pce.LoadFromDBEx())
                            {
                                lpce.Add(pce);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_datareader != null)
                    {
                        _datareader.Close();
                        _datareader = null;
                    }
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return lpce;
        }
        #region static
        /// <summary>
        /// Shared binding tables and table name, read and written through the instance properties
        /// PropertiesBinding, DBPropertiesBinding and TableName. They start as null and an empty
        /// string until something sets them.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";
        #endregion
    }
}
