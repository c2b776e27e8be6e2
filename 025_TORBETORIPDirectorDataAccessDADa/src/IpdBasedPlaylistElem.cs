/*
 * Holds one playlist element as a node of a nested-set tree. Its clip, timecode, colour, counter
 * and asset-item values each sit in a DataPrimitif, DataEnum or DataObject wrapper, exposed
 * through a get-only property tagged with a database column name. ToByte writes the inherited tree
 * fields and then every wrapped field into one byte array in a fixed order, and FromByte reads
 * that same order back by threading a running offset through each field's own FromByte. Clone
 * builds a fresh element and copies each non-null field, cloning timecodes and list items.
 * GetNbAssetItemInAsset fills six file counters from the AssetItem table, and CompareTo orders
 * elements by their left bound.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// TableDBName ties the class to the IpdBasedPlaylistElem table. The inherited fields m_Left,
    /// m_Right, m_Level, m_NParentID, m_ID and m_LogType are not declared here but are used by
    /// ToByte, FromByte, Clone and CompareTo alongside the fields below.
    /// </summary>
    [Serializable]
    [TableDBName("IpdBasedPlaylistElem")]
    internal class IpdBasedPlaylistElem : NestedSet<IDAIpdBasedPlaylistElem, IpdBasedPlaylistElem>, IDAPrivateIpdBasedPlaylistElem
    {
        #region Propiedades privadas
        private bool LOGINFOS;
        /// <summary>
        /// Every column value lives in a wrapper created once here and never replaced. The get-only
        /// properties hand out these same objects, so callers change a value through the wrapper,
        /// as GetNbAssetItemInAsset does with .Value, and any reference a caller keeps stays
        /// current after later edits or a FromByte.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.ElemPlsType, Byte> m_ElemType = new DataEnum<CIPRemoteConstants.ElemPlsType, byte>();
        /// <summary>
        /// Unlike most ID-like fields, this one is not among the leading fields of the byte stream;
        /// ToByte writes it right after m_ID, once the tag list has been written.
        /// </summary>
        protected DataPrimitif<Int32> m_IpdBasedPlaylistItemID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_PlaylistElemNum = new DataPrimitif<Int32>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, Byte> m_TypeBorneIn = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte>();
        protected DataPrimitif<UInt32> m_VideoBorneIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_AudioBorneIn = new DataPrimitif<UInt32>();
        protected DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, Byte> m_TypeBorneOut = new DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte>();
        protected DataPrimitif<UInt32> m_VideoBorneOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_AudioBorneOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int16> m_SpeedN = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_SpeedD = new DataPrimitif<Int16>();
        protected DataPrimitif<Byte> m_VideoEffectType = new DataPrimitif<Byte>();
        protected DataPrimitif<Int16> m_VideoEffectDuration = new DataPrimitif<Int16>();
        protected DataPrimitif<Byte> m_AudioEffectType = new DataPrimitif<Byte>();
        protected DataPrimitif<Int16> m_AudioEffectDuration = new DataPrimitif<Int16>();
        protected DataEnum<CIPRemoteConstants.ElemPlsStillMode, Byte> m_StillMode = new DataEnum<CIPRemoteConstants.ElemPlsStillMode, Byte>();
        protected DataPrimitif<Int16> m_TransitionTimer = new DataPrimitif<Int16>();
        protected DataEnum<CIPRemoteConstants.SQLStatus, Byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
        protected DataPrimitif<UInt32> m_TrainDelayDuration = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_TrainDelay = new DataPrimitif<UInt32>();
        protected DataPrimitif<Byte> m_StartModeGPI = new DataPrimitif<Byte>();
        /// <summary>
        /// TimeCode values use DataObject rather than DataPrimitif. Clone copies most of them
        /// through TimeCode.Clone, so the copy and the source do not share TimeCode instances.
        /// </summary>
        protected DataObject<TimeCode> m_StartModeTime = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.ElemPlsStartMode, Byte> m_StartMode = new DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte>();
        protected DataPrimitif<String> m_Comment = new DataPrimitif<String>();
        protected DataObject<TimeCode> m_TrainVideoTCIN = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCIN = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainVideoTCOUT = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TrainAudioTCOUT = new DataObject<TimeCode>();
        protected DataPrimitif<Guid> m_ElemGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<UInt16> m_NbRunLoop = new DataPrimitif<UInt16>();
        protected DataPrimitif<string> m_ThumbnailTCRefPath = new DataPrimitif<string>();
        /// <summary>
        /// This is the only wrapper given a starting value: TimeCode.Empty converted to a DateTime,
        /// instead of the wrapper's default. A fresh element, and therefore every Clone result
        /// whose source has a null value here, starts from it.
        /// </summary>
        protected DataPrimitif<DateTime> m_ThumbnailLastQuery = new DataPrimitif<DateTime>(TimeCode.Empty.ToDateTime());
        protected DataPrimitif<bool> m_RecreateThumbnail = new DataPrimitif<bool>();
        protected DataPrimitif<Int32> m_AssetItemID = new DataPrimitif<Int32>();
        protected DataEnum<CIPRemoteConstants.ClipStatus, Byte> m_ClipStatus = new DataEnum<CIPRemoteConstants.ClipStatus, byte>();
        /// <summary>
        /// A plain list rather than a wrapper. ToByte writes its size as a single byte, so at most
        /// 255 entries can be serialised. FromByte swaps in a new list rather than refilling this
        /// one.
        /// </summary>
        private List<IDAIdentifiantPlaylistElem> m_IdentifiantPlaylistElems = new List<IDAIdentifiantPlaylistElem>();
        protected DataPrimitif<String> m_NameVirtual = new DataPrimitif<String>();
        protected DataObject<TimeCode> m_INVirtual = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_OUTVirtual = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.BoundariesMode, Byte> m_BoundariesMode = new DataEnum<CIPRemoteConstants.BoundariesMode, byte>();
        protected DataPrimitif<String> m_VarID = new DataPrimitif<String>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataEnum<CIPRemoteConstants.ElemFreezeMode, Byte> m_FreezeMode = new DataEnum<CIPRemoteConstants.ElemFreezeMode, byte>();
        protected DataPrimitif<String> m_CustomField1 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_CustomField2 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_CustomField3 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_CustomField4 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_CustomField5 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_CustomField6 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_ThirdPartyID = new DataPrimitif<String>();
        protected DataPrimitif<Byte> m_BackColor_B = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_BackColor_G = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_BackColor_R = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_ForeColor_B = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_ForeColor_G = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_ForeColor_R = new DataPrimitif<Byte>();
        /// <summary>
        /// Clone copies this enum with CopyFrom, while every other wrapper is copied by assigning
        /// ForceValue.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.PlsOperationType, Byte> m_OperationType = new DataEnum<CIPRemoteConstants.PlsOperationType, byte>();
        /// <summary>
        /// Written to the byte stream just after OperationType. Clone does not copy it, so a clone
        /// keeps the constructor's value.
        /// </summary>
        protected DataPrimitif<Int32> m_OperationNum = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_OperationElemNum = new DataPrimitif<Int32>();
        protected DataPrimitif<bool> m_IsTrain = new DataPrimitif<bool>();
        private DataObject<TimeCode> m_VideoTCInLTC = new DataObject<TimeCode>();
        private DataPrimitif<uint> m_ProtectIn = new DataPrimitif<uint>();
        private DataPrimitif<uint> m_ProtectOut = new DataPrimitif<uint>();
        /// <summary>
        /// The six counters from m_NbFileHI to m_NbFileHiOffline are filled by
        /// GetNbAssetItemInAsset. The two Offline counters are the ones incremented for rows whose
        /// Online column equals ONLINE_STREAM.
        /// </summary>
        protected DataPrimitif<Int32> m_NbFileHI = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbFileLO = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbXTHI = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbXTLO = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbFileLOOffline = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_NbFileHiOffline = new DataPrimitif<Int32>();
        private DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        private DataObject<TimeCode> m_AudioTCOutPrimary = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_AudioTCInPrimary = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_AudioTCOutUSR = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_AudioTCInUSR = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_AudioTCOutLTC = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_AudioTCInLTC = new DataObject<TimeCode>();
        private DataPrimitif<String> m_AssetItemCamera = new DataPrimitif<String>();
        private DataObject<TimeCode> m_TrainAudioTCOUTPrimary = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TrainVideoTCOUTPrimary = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TrainAudioTCINPrimary = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TrainVideoTCINPrimary = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TrainAudioTCOUTUSR = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TrainVideoTCOUTUSR = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TrainAudioTCINUSR = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_TrainVideoTCINUSR = new DataObject<TimeCode>();
        private DataPrimitif<bool> m_IsBlackClip = new DataPrimitif<bool>();
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> m_AssetItemPrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte>();
        protected DataPrimitif<Byte> m_VideoFormat = new DataPrimitif<Byte>();
        protected DataPrimitif<bool> m_IsVirtualClip = new DataPrimitif<bool>();
        protected DataObject<TimeCode> m_VideoTCInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCInPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCOutLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCOutPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_VideoTCOutUSR = new DataObject<TimeCode>();
        /// <summary>
        /// Clone copies this value, but ToByte does not write it and FromByte does not read it, so
        /// it does not survive a byte round trip.
        /// </summary>
        protected DataPrimitif<Boolean> m_AskForThumbnail = new DataPrimitif<bool>();
        protected DataPrimitif<String> m_ClipName = new DataPrimitif<String>();
        protected DataPrimitif<int> m_VideoOffsetTCIn = new DataPrimitif<int>();
        protected DataPrimitif<int> m_VideoOffsetTCOut = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AudioOffsetTCIn = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AudioOffsetTCOut = new DataPrimitif<int>();
        protected DataObject<TimeCode> m_LimitINPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOUTPrimary = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitInLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitInUSER = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutLTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutUSER = new DataObject<TimeCode>();
        private DataPrimitif<bool> m_AssetItemIsTrain = new DataPrimitif<bool>();
        private DataPrimitif<String> m_AssetItemDisplayLsmKey = new DataPrimitif<String>();
        private DataEnum<CIPRemoteConstants.FillAndKeyType, byte> m_FillKeyType = new DataEnum<CIPRemoteConstants.FillAndKeyType, byte>();
        private DataEnum<CIPRemoteConstants.ElemPlsStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.ElemPlsStatus, byte>();
        private DataObject<TimeCode> m_AudioTCDuration = new DataObject<TimeCode>();
        private DataObject<TimeCode> m_VideoTCDuration = new DataObject<TimeCode>();
        /// <summary>
        /// Its attribute has a false first flag, and it is neither written by ToByte nor read by
        /// FromByte, so only Clone carries it to another instance.
        /// </summary>
        private DataObject<TimeCode> m_OnAirTime = new DataObject<TimeCode>();
        private DataPrimitif<String> m_UmID = new DataPrimitif<String>();
        private DataPrimitif<String> m_VirtualVarID = new DataPrimitif<String>();
        private DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_AssetItemOnlineStatus = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
        private DataEnum<CIPRemoteConstants.Mode, byte> m_AssetItemMode = new DataEnum<CIPRemoteConstants.Mode, byte>();
        private DataPrimitif<int> m_AssetItemLsmID = new DataPrimitif<int>();
        private DataPrimitif<String> m_AssetItemCameraName = new DataPrimitif<String>();
        /// <summary>
        /// Serialised like the identifiant list, with a one-byte count ahead of the items. FromByte
        /// and the Tags setter both replace this list, so a reference taken from Tags beforehand
        /// keeps the old contents.
        /// </summary>
        private List<IDAIpdBasedPlaylistTag> m_Tags = new List<IDAIpdBasedPlaylistTag>();

        /// <summary>
        /// In the byte stream this comes late, after SQLStatus and Status and before the four train
        /// timecodes, and FromByte reads it at that same point.
        /// </summary>
        protected DataPrimitif<int> m_Channel = new DataPrimitif<int>();
        /// <summary>
        /// Not handled by ToByte, FromByte or Clone, so its value stays on the instance where it
        /// was set.
        /// </summary>
        protected DataPrimitif<bool> m_IsMoved = new DataPrimitif<bool>();

        #endregion

        #region Getteurs et setteurs
        //Implementation requise de IDANestedSet
        /// <summary>
        /// Correspondance entre les noms de propriétés et les DataObject
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Reads and writes the static s_PropertiesBinding, so a set through any instance
            // changes the map for every element of this class. It stays null until something
            // assigns it.
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// Correspondance entre les noms de la base de données et les DataObject
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            // Backed by the static s_DBPropertiesBinding, so this map, which is keyed by database
            // name, is shared by all instances and is null until assigned.
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Nom de la table dans laquelle sont persistées ces données
        /// </summary>
        public override string TableName
        {
            // Backed by the static s_TableName, which starts as string.Empty. Nothing in this
            // class copies the TableDBName attribute value into it.
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// The second argument is the column name, which can differ from the property name. For
        /// example, ThirdPartyID maps to ThirdParty_ID and TrainVideoTCIN maps to VideoTcIn.
        /// ElemType, ClipLouthID and AssetItemID end their flags with true.
        /// </summary>
        [FieldDBName(true, "ElemType", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.ElemPlsType, Byte> ElemType
        {
            get { return m_ElemType; }
        }

        /// <summary>
        /// Only this property and PlaylistElemNum use the flag pattern false, false, false, true,
        /// true.
        /// </summary>
        [FieldDBName(true, "IpdBasedPlaylistItemID", false, false, false, true, true)]
        public DataPrimitif<Int32> IpdBasedPlaylistItemID
        {
            get { return m_IpdBasedPlaylistItemID; }
        }

        [FieldDBName(true, "PlaylistElemNum", false, false, false, true, true)]
        public DataPrimitif<Int32> PlaylistElemNum
        {
            get { return m_PlaylistElemNum; }
            // Nothing can change the playlistElemNum
        }

        [FieldDBName(true, "ClipLouthID", false, true, false, false, true)]
        public DataPrimitif<String> ClipLouthID
        {
            get { return m_ClipLouthID; }
        }

        /// <summary>
        /// The Borne In/Out triplets, the speed pair and the effect fields all carry all-false
        /// flags after the column name. Most other properties set the fourth argument to true.
        /// </summary>
        [FieldDBName(true, "TypeBorneIn", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, Byte> TypeBorneIn
        {
            get { return m_TypeBorneIn; }
        }

        [FieldDBName(true, "VideoBorneIn", false, false, false, false, false)]
        public DataPrimitif<UInt32> VideoBorneIn
        {
            get { return m_VideoBorneIn; }
        }

        [FieldDBName(true, "AudioBorneIn", false, false, false, false, false)]
        public DataPrimitif<UInt32> AudioBorneIn
        {
            get { return m_AudioBorneIn; }
        }

        [FieldDBName(true, "TypeBorneOut", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, Byte> TypeBorneOut
        {
            get { return m_TypeBorneOut; }
        }

        [FieldDBName(true, "VideoBorneOut", false, false, false, false, false)]
        public DataPrimitif<UInt32> VideoBorneOut
        {
            get { return m_VideoBorneOut; }
        }

        [FieldDBName(true, "AudioBorneOut", false, false, false, false, false)]
        public DataPrimitif<UInt32> AudioBorneOut
        {
            get { return m_AudioBorneOut; }
        }

        [FieldDBName(true, "SpeedN", false, false, false, false, false)]
        public DataPrimitif<Int16> SpeedN
        {
            get { return m_SpeedN; }
        }

        [FieldDBName(true, "SpeedD", false, false, false, false, false)]
        public DataPrimitif<Int16> SpeedD
        {
            get { return m_SpeedD; }
        }

        /// <summary>
        /// Mapped to a column like the others but absent from ToByte and FromByte, so its value
        /// reaches other instances only through Clone.
        /// </summary>
        [FieldDBName(true, "AskForThumbnail", false, true, false, false, false)]
        public DataPrimitif<Boolean> AskForThumbnail
        {
            get { return m_AskForThumbnail; }
        }

        [FieldDBName(true, "VideoEffectType", false, false, false, false, false)]
        public DataPrimitif<Byte> VideoEffectType
        {
            get { return m_VideoEffectType; }
        }

        [FieldDBName(true, "VideoEffectDuration", false, false, false, false, false)]
        public DataPrimitif<Int16> VideoEffectDuration
        {
            get { return m_VideoEffectDuration; }
        }

        [FieldDBName(true, "AudioEffectType", false, false, false, false, false)]
        public DataPrimitif<Byte> AudioEffectType
        {
            get { return m_AudioEffectType; }
        }

        [FieldDBName(true, "AudioEffectDuration", false, false, false, false, false)]
        public DataPrimitif<Int16> AudioEffectDuration
        {
            get { return m_AudioEffectDuration; }
        }

        [FieldDBName(true, "StillMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsStillMode, Byte> StillMode
        {
            get { return m_StillMode; }
        }

        [FieldDBName(true, "TransitionTimer", false, true, false, false, false)]
        public DataPrimitif<Int16> TransitionTimer
        {
            get { return m_TransitionTimer; }
        }

        /// <summary>
        /// The flags here are false, false, false, true, false, the same fourth flag as the two ID
        /// properties above. In the byte stream SQLStatus sits near the end, just before Status.
        /// </summary>
        [FieldDBName(true, "SQLStatus", false, false, false, true, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, Byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }

        [FieldDBName(true, "TrainDelayDuration", false, true, false, false, false)]
        public DataPrimitif<UInt32> TrainDelayDuration
        {
            get { return m_TrainDelayDuration; }
        }

        [FieldDBName(true, "TrainDelay", false, true, false, false, false)]
        public DataPrimitif<UInt32> TrainDelay
        {
            get { return m_TrainDelay; }
        }

        [FieldDBName(true, "StartModeGPI", false, true, false, false, false)]
        public DataPrimitif<Byte> StartModeGPI
        {
            get { return m_StartModeGPI; }
        }

        [FieldDBName(true, "StartModeTime", false, true, false, false, false)]
        public DataObject<TimeCode> StartModeTime
        {
            get { return m_StartModeTime; }
        }

        [FieldDBName(true, "StartMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsStartMode, Byte> StartMode
        {
            get { return m_StartMode; }
        }

        [FieldDBName(true, "Comment", false, true, false, false, false)]
        public DataPrimitif<String> Comment
        {
            get { return m_Comment; }
        }

        /// <summary>
        /// The four properties that begin with Train map to columns without that prefix. So
        /// VideoTcIn is the column for TrainVideoTCIN, not for VideoTCInLTC or VideoTCInUSR.
        /// </summary>
        [FieldDBName(true, "VideoTcIn", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCIN
        {
            get { return m_TrainVideoTCIN; }
        }

        [FieldDBName(true, "AudioTcIn", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCIN
        {
            get { return m_TrainAudioTCIN; }
        }

        [FieldDBName(true, "VideoTcOut", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCOUT
        {
            get { return m_TrainVideoTCOUT; }
        }

        [FieldDBName(true, "AudioTcOut", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCOUT
        {
            get { return m_TrainAudioTCOUT; }
        }

        [FieldDBName(true, "ElemGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> ElemGuid
        {
            get { return m_ElemGuid; }
        }

        /// <summary>
        /// This attribute takes an eighth argument (false), unlike the seven-argument form used on
        /// every other property.
        /// </summary>
        [FieldDBName(true, "NbRunLoop", false, true, false, false, false, false)]
        public DataPrimitif<UInt16> NbRunLoop
        {
            get { return m_NbRunLoop; }
        }

        [FieldDBName(true, "ThumbnailTCRefPath", false, true, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath
        {
            get { return m_ThumbnailTCRefPath; }
        }

        [FieldDBName(true, "ThumbnailLastQuery", false, true, false, false, false)]
        public DataPrimitif<DateTime> ThumbnailLastQuery
        {
            get { return m_ThumbnailLastQuery; }
        }

        [FieldDBName(true, "RecreateThumbnail", false, true, false, false, false)]
        public DataPrimitif<Boolean> RecreateThumbnail
        {
            get { return m_RecreateThumbnail; }
        }

        [FieldDBName(true, "AssetItemID", false, true, false, false, true)]
        public DataPrimitif<Int32> AssetItemID
        {
            get { return m_AssetItemID; }
        }

        [FieldDBName(true, "ClipStatus", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ClipStatus, Byte> ClipStatus
        {
            get { return m_ClipStatus; }
        }

        [FieldDBName(true, "NameVirtual", false, true, false, false, false)]
        public DataPrimitif<String> NameVirtual
        {
            get { return m_NameVirtual; }
        }

        [FieldDBName(true, "INVirtual", false, true, false, false, false)]
        public DataObject<TimeCode> INVirtual
        {
            get { return m_INVirtual; }
        }

        [FieldDBName(true, "OUTVirtual", false, true, false, false, false)]
        public DataObject<TimeCode> OUTVirtual
        {
            get { return m_OUTVirtual; }
        }

        [FieldDBName(true, "BoundariesMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.BoundariesMode, Byte> BoundariesMode
        {
            get { return m_BoundariesMode; }
        }

        [FieldDBName(true, "VarID", false, true, false, false, false)]
        public DataPrimitif<String> VarID
        {
            get { return m_VarID; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        [FieldDBName(true, "FreezeMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemFreezeMode, Byte> FreezeMode
        {
            get { return m_FreezeMode; }
        }

        [FieldDBName(true, "CustomField1", false, true, false, false, false)]
        public DataPrimitif<String> CustomField1
        {
            get { return m_CustomField1; }
        }

        [FieldDBName(true, "CustomField2", false, true, false, false, false)]
        public DataPrimitif<String> CustomField2
        {
            get { return m_CustomField2; }
        }

        [FieldDBName(true, "CustomField3", false, true, false, false, false)]
        public DataPrimitif<String> CustomField3
        {
            get { return m_CustomField3; }
        }

        [FieldDBName(true, "CustomField4", false, true, false, false, false)]
        public DataPrimitif<String> CustomField4
        {
            get { return m_CustomField4; }
        }

        [FieldDBName(true, "CustomField5", false, true, false, false, false)]
        public DataPrimitif<String> CustomField5
        {
            get { return m_CustomField5; }
        }

        [FieldDBName(true, "CustomField6", false, true, false, false, false)]
        public DataPrimitif<String> CustomField6
        {
            get { return m_CustomField6; }
        }
        /// <summary>
        /// The column name carries an underscore (ThirdParty_ID) that the property name does not.
        /// </summary>
        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<String> ThirdPartyID
        {
            get { return m_ThirdPartyID; }
        }
        [FieldDBName(true, "ForeColor_R", false, true, false, false, false)]
        public DataPrimitif<Byte> ForeColor_R
        {
            get { return m_ForeColor_R; }
        }
        [FieldDBName(true, "ForeColor_G", false, true, false, false, false)]
        public DataPrimitif<Byte> ForeColor_G
        {
            get { return m_ForeColor_G; }
        }
        [FieldDBName(true, "ForeColor_B", false, true, false, false, false)]
        public DataPrimitif<Byte> ForeColor_B
        {
            get { return m_ForeColor_B; }
        }
        [FieldDBName(true, "BackColor_R", false, true, false, false, false)]
        public DataPrimitif<Byte> BackColor_R
        {
            get { return m_BackColor_R; }
        }
        [FieldDBName(true, "BackColor_G", false, true, false, false, false)]
        public DataPrimitif<Byte> BackColor_G
        {
            get { return m_BackColor_G; }
        }
        [FieldDBName(true, "BackColor_B", false, true, false, false, false)]
        public DataPrimitif<Byte> BackColor_B
        {
            get { return m_BackColor_B; }
        }

        [FieldDBName(true, "OperationType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.PlsOperationType, Byte> OperationType
        {
            get { return m_OperationType; }
        }

        /// <summary>
        /// Unlike TrainVideoTCIN and its three siblings, the USR variants keep the Train prefix in
        /// their column names, for example TrainVideoTcInUsr.
        /// </summary>
        [FieldDBName(true, "TrainVideoTcInUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCINUSR
        {
            get { return m_TrainVideoTCINUSR; }
        }

        [FieldDBName(true, "TrainAudioTcInUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCINUSR
        {
            get { return m_TrainAudioTCINUSR; }
        }

        [FieldDBName(true, "TrainVideoTcOutUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCOUTUSR
        {
            get { return m_TrainVideoTCOUTUSR; }
        }

        [FieldDBName(true, "TrainAudioTcOutUsr", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCOUTUSR
        {
            get { return m_TrainAudioTCOUTUSR;}
        }


        /// <summary>
        /// First flag false, as with Tags, OnAirTime and IsMoved. Unlike the wrapper properties, it
        /// has a setter, so the whole list object can be swapped.
        /// </summary>
        [FieldDBName(false, "IdentifiantPlaylistElems", false, true, false, false, true)]
        public List<IDAIdentifiantPlaylistElem> IdentifiantPlaylistElems
        {
            get { return m_IdentifiantPlaylistElems; }
            set { m_IdentifiantPlaylistElems = value; }
        }

        [FieldDBName(true, "IsTrain", false, true, false, false, false)]
        public DataPrimitif<bool> IsTrain
        {
            get { return m_IsTrain; }
        }

        [FieldDBName(true, "VideoTCInLTC", false, true, false, false, false)]
        public DataObject<TimeCode> VideoTCInLTC
        {
            get { return m_VideoTCInLTC; }
        }

        [FieldDBName(true, "ProtectIn", false, true, false, false, false)]
        public DataPrimitif<uint> ProtectIn
        {
            get { return m_ProtectIn; }
        }

        [FieldDBName(true, "ProtectOut", false, true, false, false, false)]
        public DataPrimitif<uint> ProtectOut
        {
            get { return m_ProtectOut; }
        }

        [FieldDBName(true, "NbFileHi", false, true, false, false, false)]
        public DataPrimitif<Int32> NbFileHI
        {
            get { return m_NbFileHI; }
        }

        [FieldDBName(true, "NbFileLO", false, true, false, false, false)]
        public DataPrimitif<Int32> NbFileLO
        {
            get { return m_NbFileLO; }
        }

        [FieldDBName(true, "NbXTHI", false, true, false, false, false)]
        public DataPrimitif<Int32> NbXTHI
        {
            get { return m_NbXTHI; }
        }

        [FieldDBName(true, "NbXTLO", false, true, false, false, false)]
        public DataPrimitif<Int32> NbXTLO
        {
            get { return m_NbXTLO; }
        }

        [FieldDBName(true, "NbFileHIOffline", false, true, false, false, false)]
        public DataPrimitif<Int32> NbFileHiOffline
        {
            get { return m_NbFileHiOffline; }
        }

        [FieldDBName(true, "NbFileLOOffline", false, true, false, false, false)]
        public DataPrimitif<Int32> NbFileLOOffline
        {
            get { return m_NbFileLOOffline; }
        }

        [FieldDBName(true, "TrainVideoTCINPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCINPrimary
        {
            get { return m_TrainVideoTCINPrimary; }
        }


        [FieldDBName(true, "TrainAudioTCINPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCINPrimary
        {
            get { return m_TrainAudioTCINPrimary; }
        }

        [FieldDBName(true, "TrainVideoTCOUTPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainVideoTCOUTPrimary
        {
            get { return m_TrainVideoTCOUTPrimary; }
        }


        [FieldDBName(true, "TrainAudioTCOUTPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TrainAudioTCOUTPrimary
        {
            get { return m_TrainAudioTCOUTPrimary; }
        }

        [FieldDBName(true, "IsBlackClip", false, true, false, false, false)]
        public DataPrimitif<Boolean> IsBlackClip
        {
            get { return m_IsBlackClip; }
        }

        /// <summary>
        /// The six audio LTC, USR and Primary timecodes, AssetItemCamera and AssetItemCameraName
        /// end their flags with true. The remaining timecode properties end with false.
        /// </summary>
        [FieldDBName(true, "AudioTCInLTC", false, true, false, false, true)]
        public DataObject<TimeCode> AudioTCInLTC
        {
            get { return m_AudioTCInLTC; }
        }

        [FieldDBName(true, "AudioTCOutLTC", false, true, false, false, true)]
        public DataObject<TimeCode> AudioTCOutLTC
        {
            get { return m_AudioTCOutLTC; }

        }

        [FieldDBName(true, "AudioTCInUSR", false, true, false, false, true)]
        public DataObject<TimeCode> AudioTCInUSR
        {
            get { return m_AudioTCInUSR; }
        }

        [FieldDBName(true, "AudioTCOutUSR", false, true, false, false, true)]
        public DataObject<TimeCode> AudioTCOutUSR
        {
            get { return m_AudioTCOutUSR; }
        }


        [FieldDBName(true, "AudioTCInPrimary", false, true, false, false, true)]
        public DataObject<TimeCode> AudioTCInPrimary
        {
            get { return m_AudioTCInPrimary; }
        }

        [FieldDBName(true, "AudioTCOutPrimary", false, true, false, false, true)]
        public DataObject<TimeCode> AudioTCOutPrimary
        {
            get { return m_AudioTCOutPrimary; }
        }

        [FieldDBName(true, "AssetItemCamera", false, true, false, false, true)]
        public DataPrimitif<String> AssetItemCamera
        {
            get { return m_AssetItemCamera; }
        }

        [FieldDBName(true, "AssetID", false, true, false, false, false)]
        public DataPrimitif<int> AssetID
        {
            get { return m_AssetID; }
        }

        [FieldDBName(true, "LsmSerialNum", false, true, false, false, false)]
        public DataPrimitif<UInt32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        [FieldDBName(true, "AssetItemPrimaryType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> AssetItemPrimaryType
        {
            get { return m_AssetItemPrimaryType; }
        }

        [FieldDBName(true, "VideoFormat", false, true, false, false, false)]
        public DataPrimitif<Byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }

        [FieldDBName(true, "IsVirtualClip", false, true, false, false, false)]
        public DataPrimitif<bool> IsVirtualClip
        {
            get { return m_IsVirtualClip; }
        }

        [FieldDBName(true, "VideoTCInUSR", false, true, false, false, false)]
        public DataObject<TimeCode> VideoTCInUSR
        {
            get { return m_VideoTCInUSR; }
        }

        [FieldDBName(true, "VideoTCInPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> VideoTCInPrimary
        {
            get { return m_VideoTCInPrimary; }
        }

        [FieldDBName(true, "VideoTCOutLTC", false, true, false, false, false)]
        public DataObject<TimeCode> VideoTCOutLTC
        {
            get { return m_VideoTCOutLTC; }
        }

        [FieldDBName(true, "VideoTCOutPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> VideoTCOutPrimary
        {
            get { return m_VideoTCOutPrimary; }
        }

        [FieldDBName(true, "VideoTCOutUSR", false, true, false, false, false)]
        public DataObject<TimeCode> VideoTCOutUSR
        {
            get { return m_VideoTCOutUSR; }
        }


        [FieldDBName(true, "ClipName", false, true, false, false, false)]
        public DataPrimitif<String> ClipName
        {
            get { return m_ClipName; }
        }

        [FieldDBName(true, "VideoOffsetTCIn", false, true, false, false, false)]
        public DataPrimitif<int> VideoOffsetTCIn
        {
            get { return m_VideoOffsetTCIn; }
        }

        [FieldDBName(true, "VideoOffsetTCOut", false, true, false, false, false)]
        public DataPrimitif<int> VideoOffsetTCOut
        {
            get { return m_VideoOffsetTCOut; }
        }

        [FieldDBName(true, "AudioOffsetTCIn", false, true, false, false, false)]
        public DataPrimitif<int> AudioOffsetTCIn
        {
            get { return m_AudioOffsetTCIn; }
        }

        [FieldDBName(true, "AudioOffsetTCOut", false, true, false, false, false)]
        public DataPrimitif<int> AudioOffsetTCOut
        {
            get { return m_AudioOffsetTCOut; }
        }

        [FieldDBName(true, "LimitINPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> LimitINPrimary
        {
            get { return m_LimitINPrimary; }
        }

        [FieldDBName(true, "LimitOUTPrimary", false, true, false, false, false)]
        public DataObject<TimeCode> LimitOUTPrimary
        {
            get { return m_LimitOUTPrimary; }
        }

        [FieldDBName(true, "LimitInLTC", false, true, false, false, false)]
        public DataObject<TimeCode> LimitInLTC
        {
            get { return m_LimitInLTC; }
        }

        [FieldDBName(true, "LimitInUSER", false, true, false, false, false)]
        public DataObject<TimeCode> LimitInUSER
        {
            get { return m_LimitInUSER; }
        }

        [FieldDBName(true, "LimitOutLTC", false, true, false, false, false)]
        public DataObject<TimeCode> LimitOutLTC
        {
            get { return m_LimitOutLTC; }
        }

        [FieldDBName(true, "LimitOutUSER", false, true, false, false, false)]
        public DataObject<TimeCode> LimitOutUSER
        {
            get { return m_LimitOutUSER; }
        }

        [FieldDBName(true, "AssetItemIsTrain", false, true, false, false, false)]
        public DataPrimitif<bool> AssetItemIsTrain
        {
            get { return m_AssetItemIsTrain; }
        }

        [FieldDBName(true, "AssetItemDisplayLsmKey", false, true, false, false, false)]
        public DataPrimitif<String> AssetItemDisplayLsmKey
        {
            get { return m_AssetItemDisplayLsmKey; }
        }

        [FieldDBName(true, "FillKeyType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillKeyType
        {
            get { return m_FillKeyType; }
        }

        [FieldDBName(true, "Status", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.ElemPlsStatus, byte> Status
        {
            get { return m_Status; }
        }

        [FieldDBName(true, "AudioTCDuration", false, true, false, false, false)]
        public DataObject<TimeCode> AudioTCDuration
        {
            get { return m_AudioTCDuration; }
        }

        [FieldDBName(true, "VideoTCDuration", false, true, false, false, false)]
        public DataObject<TimeCode> VideoTCDuration
        {
            get { return m_VideoTCDuration; }
        }

        /// <summary>
        /// OnAirTime has a false first flag, and ToByte and FromByte skip it.
        /// </summary>
        [FieldDBName(false, "OnAirTime", false, true, false, false, false)]
        public DataObject<TimeCode> OnAirTime
        {
            get { return m_OnAirTime; }
        }

        [FieldDBName(true, "UmID", false, true, false, false, false)]
        public DataPrimitif<String> UmID
        {
            get { return m_UmID; }
        }

        [FieldDBName(true, "VirtualVarID", false, true, false, false, false)]
        public DataPrimitif<String> VirtualVarID
        {
            get { return m_VirtualVarID; }
        }

        [FieldDBName(true, "AssetItemMode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, Byte> AssetItemMode
        {
            get { return m_AssetItemMode; }
        }

        [FieldDBName(true, "AssetItemLsmID", false, true, false, false, false)]
        public DataPrimitif<Int32> AssetItemLsmID
        {
            get { return m_AssetItemLsmID; }
        }

        [FieldDBName(true, "AssetItemCameraName", false, true, false, false, true)]
        public DataPrimitif<String> AssetItemCameraName
        {
            get { return m_AssetItemCameraName; }
        }

        [FieldDBName(true, "AssetItemOnlineStatus", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.OnlineStatus, Byte> AssetItemOnlineStatus
        {
            get { return m_AssetItemOnlineStatus; }
        }

        /// <summary>
        /// The setter replaces the list object outright. ToByte and Clone then work from whatever
        /// list is assigned.
        /// </summary>
        [FieldDBName(false, "Tags", false, true, false, false, true)]
        public List<IDAIpdBasedPlaylistTag> Tags
        {
            get { return m_Tags; }
            set { m_Tags = value; }
        }
        [FieldDBName(true, "Channel", false, true, false, false, false)]
        public DataPrimitif<int> Channel
        {
            get { return m_Channel; }
        }

        /// <summary>
        /// Mapped with a false first flag. No serialisation or cloning path in this class touches
        /// it.
        /// </summary>
        [FieldDBName(false, "IsMoved", false, true, false, false, false)]
        public DataPrimitif<bool> IsMoved
        {
            get { return m_IsMoved; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Passes the table name and two numeric arguments to the NestedSet base, then sets the
        /// inherited Level to 0 through InitValue. A new element, and so every clone, starts with
        /// Level 0.
        /// </summary>
        public IpdBasedPlaylistElem()
            : base("IpdBasedPlaylistElem", 4, 1)
        {
            Level.InitValue((Byte)0);
        }

        /// <summary>
        /// Serialises the element into the layout that FromByte reads. Nothing in the stream marks
        /// which field a byte belongs to, so both methods must list the fields in exactly the same
        /// order. A new field has to be inserted at the same point in both, or every later field is
        /// decoded from the wrong offset.
        /// </summary>
        public override byte[] ToByte()
        {
            List<Byte> bytesData = new List<byte>();
            // Any failure while encoding is caught below and empties the buffer, so the caller
            // gets an empty array rather than a partial encoding.
            try
            {
                // The inherited tree position (left, right, level and parent) leads the stream.
                // The inherited m_ID is written much later, after the tag list.
                bytesData.AddRange(m_Left.ToByte());
                bytesData.AddRange(m_Right.ToByte());
                bytesData.AddRange(m_Level.ToByte());
                bytesData.AddRange(m_NParentID.ToByte());
                // NbRunLoop comes before PlaylistElemNum, and ElemType comes only after Guid. The
                // order follows this method's layout, not the declaration order of the fields.
                bytesData.AddRange(m_NbRunLoop.ToByte());
                bytesData.AddRange(m_PlaylistElemNum.ToByte());
                bytesData.AddRange(m_ClipLouthID.ToByte());
                bytesData.AddRange(m_TypeBorneIn.ToByte());
                bytesData.AddRange(m_VideoBorneIn.ToByte());
                bytesData.AddRange(m_AudioBorneIn.ToByte());
                bytesData.AddRange(m_TypeBorneOut.ToByte());
                bytesData.AddRange(m_VideoBorneOut.ToByte());
                bytesData.AddRange(m_AudioBorneOut.ToByte());
                bytesData.AddRange(m_SpeedN.ToByte());
                bytesData.AddRange(m_SpeedD.ToByte());
                bytesData.AddRange(m_VideoEffectType.ToByte());
                bytesData.AddRange(m_VideoEffectDuration.ToByte());
                bytesData.AddRange(m_AudioEffectType.ToByte());
                bytesData.AddRange(m_AudioEffectDuration.ToByte());
                bytesData.AddRange(m_StillMode.ToByte());
                bytesData.AddRange(m_TransitionTimer.ToByte());
                bytesData.AddRange(m_StartMode.ToByte());
                bytesData.AddRange(m_StartModeTime.ToByte());
                bytesData.AddRange(m_StartModeGPI.ToByte());
                bytesData.AddRange(m_TrainDelay.ToByte());
                bytesData.AddRange(m_TrainDelayDuration.ToByte());
                bytesData.AddRange(m_FreezeMode.ToByte());
                bytesData.AddRange(m_Guid.ToByte());
                bytesData.AddRange(m_ElemType.ToByte());
                bytesData.AddRange(m_ThumbnailTCRefPath.ToByte());
                bytesData.AddRange(m_ThumbnailLastQuery.ToByte());
                bytesData.AddRange(m_RecreateThumbnail.ToByte());
                bytesData.AddRange(m_ForeColor_R.ToByte());
                bytesData.AddRange(m_ForeColor_G.ToByte());
                bytesData.AddRange(m_ForeColor_B.ToByte());
                bytesData.AddRange(m_BackColor_R.ToByte());
                bytesData.AddRange(m_BackColor_G.ToByte());
                bytesData.AddRange(m_BackColor_B.ToByte());
                bytesData.AddRange(m_Comment.ToByte());
                bytesData.AddRange(m_OperationType.ToByte());
                bytesData.AddRange(m_OperationNum.ToByte());
                bytesData.AddRange(m_TrainVideoTCINUSR.ToByte());
                bytesData.AddRange(m_TrainAudioTCINUSR.ToByte());
                bytesData.AddRange(m_TrainVideoTCOUTUSR.ToByte());
                bytesData.AddRange(m_TrainAudioTCOUTUSR.ToByte());
                bytesData.AddRange(m_IsTrain.ToByte());
                bytesData.AddRange(m_VideoTCInLTC.ToByte());
                bytesData.AddRange(m_ProtectIn.ToByte());
                bytesData.AddRange(m_ProtectOut.ToByte());
                bytesData.AddRange(m_NbFileHI.ToByte());
                bytesData.AddRange(m_NbFileLO.ToByte());
                bytesData.AddRange(m_NbXTHI.ToByte());
                bytesData.AddRange(m_NbXTLO.ToByte());
                bytesData.AddRange(m_NbFileHiOffline.ToByte());
                bytesData.AddRange(m_NbFileLOOffline.ToByte());
                bytesData.AddRange(m_TrainVideoTCINPrimary.ToByte());
                bytesData.AddRange(m_TrainAudioTCINPrimary.ToByte());
                bytesData.AddRange(m_TrainVideoTCOUTPrimary.ToByte());
                bytesData.AddRange(m_TrainAudioTCOUTPrimary.ToByte());
                bytesData.AddRange(m_IsBlackClip.ToByte());
                bytesData.AddRange(m_AudioTCInLTC.ToByte());
                bytesData.AddRange(m_AudioTCOutLTC.ToByte());
                bytesData.AddRange(m_AudioTCInUSR.ToByte());
                bytesData.AddRange(m_AudioTCOutUSR.ToByte());
                bytesData.AddRange(m_AudioTCInPrimary.ToByte());
                bytesData.AddRange(m_AudioTCOutPrimary.ToByte());
                bytesData.AddRange(m_AssetItemCamera.ToByte());
                bytesData.AddRange(m_AssetID.ToByte());
                bytesData.AddRange(m_IsVirtualClip.ToByte());
                // AssetItemPrimaryType is written here and again after VideoFormat. FromByte reads
                // it at both positions, so the two copies must stay in the layout, or be removed,
                // together.
                bytesData.AddRange(m_AssetItemPrimaryType.ToByte());
                bytesData.AddRange(m_VideoFormat.ToByte());
                bytesData.AddRange(m_AssetItemPrimaryType.ToByte());
                bytesData.AddRange(m_LsmSerialNum.ToByte());
                bytesData.AddRange(m_VideoTCInUSR.ToByte());
                bytesData.AddRange(m_VideoTCInPrimary.ToByte());
                bytesData.AddRange(m_VideoTCOutLTC.ToByte());
                bytesData.AddRange(m_VideoTCOutPrimary.ToByte());
                bytesData.AddRange(m_VideoTCOutUSR.ToByte());
                bytesData.AddRange(m_ClipName.ToByte());
                bytesData.AddRange(m_LimitINPrimary.ToByte());
                bytesData.AddRange(m_LimitOUTPrimary.ToByte());
                bytesData.AddRange(m_LimitInLTC.ToByte());
                bytesData.AddRange(m_LimitOutLTC.ToByte());
                bytesData.AddRange(m_LimitInUSER.ToByte());
                bytesData.AddRange(m_LimitOutUSER.ToByte());
                bytesData.AddRange(m_VideoOffsetTCIn.ToByte());
                bytesData.AddRange(m_VideoOffsetTCOut.ToByte());
                bytesData.AddRange(m_AudioOffsetTCIn.ToByte());
                bytesData.AddRange(m_AudioOffsetTCOut.ToByte());
                bytesData.AddRange(m_AssetItemIsTrain.ToByte());
                bytesData.AddRange(m_AssetItemDisplayLsmKey.ToByte());
                bytesData.AddRange(m_FillKeyType.ToByte());
                bytesData.AddRange(m_AudioTCDuration.ToByte());
                bytesData.AddRange(m_VideoTCDuration.ToByte());
                bytesData.AddRange(m_UmID.ToByte());
                bytesData.AddRange(m_VirtualVarID.ToByte());
                bytesData.AddRange(m_AssetItemMode.ToByte());
                bytesData.AddRange(m_AssetItemLsmID.ToByte());
                bytesData.AddRange(m_AssetItemCameraName.ToByte());
                bytesData.AddRange(m_AssetItemOnlineStatus.ToByte());

                // The tag list is length-prefixed with one byte. For example, two tags give the
                // byte 0x02, followed by each tag's own encoding, followed by the element's m_ID.
                // With no tags, the single byte 0x00 is written.
                int nTagsCount = 0;

                if (m_Tags != null)
                    nTagsCount = m_Tags.Count;

                // Convert.ToByte throws OverflowException for a count above 255. The catch then
                // clears the buffer, and ToByte returns an empty array.
                bytesData.Add(System.Convert.ToByte(nTagsCount));

                foreach (IDAIpdBasedPlaylistTag tag in m_Tags)
                {
                    bytesData.AddRange(tag.ToByte());
                }

                // m_ID follows the tags here, then the item ID, ElemGuid, AssetItemID and
                // ClipStatus. FromByte reads them at the same point.
                bytesData.AddRange(m_ID.ToByte());
                bytesData.AddRange(m_IpdBasedPlaylistItemID.ToByte());
                bytesData.AddRange(m_ElemGuid.ToByte());
                bytesData.AddRange(m_AssetItemID.ToByte());
                bytesData.AddRange(m_ClipStatus.ToByte());

                bytesData.AddRange(m_NameVirtual.ToByte());
                bytesData.AddRange(m_INVirtual.ToByte());
                bytesData.AddRange(m_OUTVirtual.ToByte());
                bytesData.AddRange(m_BoundariesMode.ToByte());
                bytesData.AddRange(m_VarID.ToByte());

                #region  Sérialisation des IdentifiantPlaylistElems

                //On enregistre un byte contenant le nombre d'objets de la liste. (255 max)
                int nIdentifiantsCount = 0;

                if (m_IdentifiantPlaylistElems != null)
                    nIdentifiantsCount = m_IdentifiantPlaylistElems.Count;

                // The identifiant count uses the same one-byte prefix as the tags. More than 255
                // identifiants make the whole call return an empty array.
                bytesData.Add(System.Convert.ToByte(nIdentifiantsCount));

                // The loop variable is typed as the concrete IdentifiantPlaylistElem. An entry of
                // any other IDAIdentifiantPlaylistElem implementation throws InvalidCastException,
                // and the output is emptied.
                foreach (IdentifiantPlaylistElem identifiant in m_IdentifiantPlaylistElems)
                {
                    bytesData.AddRange(identifiant.ToByte());
                }

                bytesData.AddRange(m_CustomField1.ToByte());
                bytesData.AddRange(m_CustomField2.ToByte());
                bytesData.AddRange(m_CustomField3.ToByte());
                bytesData.AddRange(m_CustomField4.ToByte());
                bytesData.AddRange(m_CustomField5.ToByte());
                bytesData.AddRange(m_CustomField6.ToByte());
                bytesData.AddRange(m_ThirdPartyID.ToByte());
                // SQLStatus, Status, Channel and the four train timecodes close the stream, so
                // FromByte reads them last.
                bytesData.AddRange(m_SQLStatus.ToByte());
                bytesData.AddRange(m_Status.ToByte());
                bytesData.AddRange(m_Channel.ToByte());
                bytesData.AddRange(m_TrainVideoTCIN.ToByte());
                bytesData.AddRange(m_TrainAudioTCIN.ToByte());
                bytesData.AddRange(m_TrainVideoTCOUT.ToByte());
                bytesData.AddRange(m_TrainAudioTCOUT.ToByte());
                #endregion
            }
            catch (Exception ex)
            {
                // Logged under the inherited m_LogType. The cleared buffer becomes the empty array
                // returned below.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                bytesData.Clear();
            }
            return bytesData.ToArray();
        }

        /// <summary>
        /// Decodes from the start of the buffer and returns the offset just past this element,
        /// which equals the buffer length when the buffer holds exactly one element.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Each wrapper's FromByte reads from the offset it is given and returns the offset after
        /// what it consumed, so nStartCounter walks the buffer field by field. The returned offset
        /// lets a caller decode several elements packed end to end in one array by passing each
        /// result back as the next start.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            Int32 nStartCounter = _StartCounterSource;
            try
            {
                // The first four reads restore the inherited tree position, matching the first
                // four writes in ToByte.
                nStartCounter = m_Left.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_Right.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_Level.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NParentID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NbRunLoop.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_PlaylistElemNum.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ClipLouthID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TypeBorneIn.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoBorneIn.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioBorneIn.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TypeBorneOut.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoBorneOut.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioBorneOut.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_SpeedN.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_SpeedD.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoEffectType.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoEffectDuration.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioEffectType.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioEffectDuration.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_StillMode.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TransitionTimer.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_StartMode.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_StartModeTime.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_StartModeGPI.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainDelay.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainDelayDuration.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_FreezeMode.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_Guid.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ElemType.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ThumbnailTCRefPath.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ThumbnailLastQuery.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_RecreateThumbnail.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ForeColor_R.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ForeColor_G.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ForeColor_B.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_BackColor_R.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_BackColor_G.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_BackColor_B.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_Comment.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_OperationType.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_OperationNum.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainVideoTCINUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainAudioTCINUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainVideoTCOUTUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainAudioTCOUTUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_IsTrain.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoTCInLTC.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ProtectIn.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ProtectOut.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NbFileHI.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NbFileLO.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NbXTHI.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NbXTLO.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NbFileHiOffline.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NbFileLOOffline.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainVideoTCINPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainAudioTCINPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainVideoTCOUTPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainAudioTCOUTPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_IsBlackClip.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioTCInLTC.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioTCOutLTC.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioTCInUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioTCOutUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioTCInPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioTCOutPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemCamera.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_IsVirtualClip.FromByte(nStartCounter, _ByteData);
                // Read twice to match the two writes in ToByte. The second read, after
                // VideoFormat, overwrites the first.
                nStartCounter = m_AssetItemPrimaryType.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoFormat.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemPrimaryType.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_LsmSerialNum.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoTCInUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoTCInPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoTCOutLTC.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoTCOutPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoTCOutUSR.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ClipName.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_LimitINPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_LimitOUTPrimary.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_LimitInLTC.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_LimitOutLTC.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_LimitInUSER.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_LimitOutUSER.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoOffsetTCIn.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoOffsetTCOut.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioOffsetTCIn.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioOffsetTCOut.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemIsTrain.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemDisplayLsmKey.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_FillKeyType.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AudioTCDuration.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VideoTCDuration.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_UmID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VirtualVarID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemMode.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemLsmID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemCameraName.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemOnlineStatus.FromByte(nStartCounter, _ByteData);


                // The count is the single byte that ToByte wrote, so it lies between 0 and 255.
                // The increment below steps past it before the tags themselves.
                int nTagsCount = Convert.ToInt32(_ByteData[nStartCounter]);
                nStartCounter++;

                byte[] tagsBytes = new byte[nTagsCount];
                Array.Copy(_ByteData, nStartCounter, tagsBytes, 0, nTagsCount);

                // The previous tag list is replaced rather than cleared, so a list handed out
                // earlier by Tags keeps its old contents and is no longer the element's list.
                m_Tags = new List<IDAIpdBasedPlaylistTag>();

                for (int i = 0; i < nTagsCount; i++)
                {
                    // Each tag comes from DAFactory and is given the OCTET coding style before it
                    // reads its bytes. The identifiant loop below does the same with directly
                    // constructed items.
                    IDAIpdBasedPlaylistTag oTag = DAFactory.Instance.CreateIDAIpdBasedPlaylistTag("FromByteIpdBasePlaylistElem");
                    oTag.CodageStyle = DACodageStyle.OCTET;
                    // Each tag advances the shared offset by the length of its own encoding, so
                    // tags of different sizes follow one another without any size field between
                    // them.
                    nStartCounter = oTag.FromByte(nStartCounter, _ByteData);
                    m_Tags.Add(oTag);
                }

                // m_ID is read here, after the tags, because that is where ToByte put it.
                nStartCounter = m_ID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_IpdBasedPlaylistItemID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ElemGuid.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_AssetItemID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ClipStatus.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_NameVirtual.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_INVirtual.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_OUTVirtual.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_BoundariesMode.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_VarID.FromByte(nStartCounter, _ByteData);

                #region  Déserialisation des IdentifiantPlaylistElems
                //On encode sur le premier byte le nombre d'objets suivants
                int nIdentifiantsCount = Convert.ToInt32(_ByteData[nStartCounter]);
                // Steps past the identifiant count byte so the first identifiant starts reading at
                // the next position.
                nStartCounter++;

                byte[] identifiantsBytes = new byte[nIdentifiantsCount];
                Array.Copy(_ByteData, nStartCounter, identifiantsBytes, 0, nIdentifiantsCount);

                // As with tags, a new list replaces the old one. A buffer with a count of 0 leaves
                // the element with an empty list.
                m_IdentifiantPlaylistElems = new List<IDAIdentifiantPlaylistElem>();

                for (int i = 0; i < nIdentifiantsCount; i++)
                {
                    // Identifiants are constructed directly as IdentifiantPlaylistElem, while tags
                    // come from the factory.
                    IdentifiantPlaylistElem oItem = new IdentifiantPlaylistElem();
                    oItem.CodageStyle = DACodageStyle.OCTET;
                    nStartCounter = oItem.FromByte(nStartCounter, _ByteData);
                    m_IdentifiantPlaylistElems.Add(oItem);
                }
                // From here to the end, the reads mirror the tail of ToByte: the custom fields,
                // ThirdPartyID, SQLStatus, Status, Channel and then the four train timecodes.
                nStartCounter = m_CustomField1.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_CustomField2.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_CustomField3.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_CustomField4.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_CustomField5.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_CustomField6.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_ThirdPartyID.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_SQLStatus.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_Status.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_Channel.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainVideoTCIN.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainAudioTCIN.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainVideoTCOUT.FromByte(nStartCounter, _ByteData);
                nStartCounter = m_TrainAudioTCOUT.FromByte(nStartCounter, _ByteData);
                #endregion
            }
            catch (Exception ex)
            {
                // On any failure, such as a buffer that ends early, the exception is logged and
                // the offset jumps to the buffer's length. A caller looping over packed elements
                // then stops instead of reading from a misaligned position. Fields decoded before
                // the failure keep their new values, and later fields keep their previous ones.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                nStartCounter = _ByteData.Length;
            }

            return nStartCounter;
        }

        /// <summary>
        /// Builds a new element through the constructor and copies each field that is not null, so
        /// a null field in the source leaves the clone's fresh wrapper as it was constructed.
        /// Fields not listed here keep the constructor's values. These include the inherited tree
        /// position and ID, OperationNum and IsMoved, so the clone starts with Level 0.
        /// </summary>
        public override object Clone()
        {
            // Stays null only if the constructor itself throws. Once the constructor has run, a
            // failure part-way through copying returns the partly filled clone.
            IpdBasedPlaylistElem myClone = null;
            try
            {
                myClone = new IpdBasedPlaylistElem();

                if (!ElemType.IsNull)
                    myClone.ElemType.ForceValue = ElemType;
                if (!IpdBasedPlaylistItemID.IsNull)
                    myClone.IpdBasedPlaylistItemID.ForceValue = IpdBasedPlaylistItemID;
                if (!PlaylistElemNum.IsNull)
                    myClone.PlaylistElemNum.ForceValue = PlaylistElemNum;
                if (!ClipLouthID.IsNull)
                    myClone.ClipLouthID.ForceValue = ClipLouthID;
                if (!TypeBorneIn.IsNull)
                    myClone.TypeBorneIn.ForceValue = TypeBorneIn;
                if (!VideoBorneIn.IsNull)
                    myClone.VideoBorneIn.ForceValue = VideoBorneIn;
                if (!AudioBorneIn.IsNull)
                    myClone.AudioBorneIn.ForceValue = AudioBorneIn;
                if (!TypeBorneOut.IsNull)
                    myClone.TypeBorneOut.ForceValue = TypeBorneOut;
                if (!VideoBorneOut.IsNull)
                    myClone.VideoBorneOut.ForceValue = VideoBorneOut;
                if (!AudioBorneOut.IsNull)
                    myClone.AudioBorneOut.ForceValue = AudioBorneOut;
                if (!SpeedN.IsNull)
                    myClone.SpeedN.ForceValue = SpeedN;
                if (!SpeedD.IsNull)
                    myClone.SpeedD.ForceValue = SpeedD;
                if (!VideoEffectType.IsNull)
                    myClone.VideoEffectType.ForceValue = VideoEffectType;
                if (!VideoEffectDuration.IsNull)
                    myClone.VideoEffectDuration.ForceValue = VideoEffectDuration;
                if (!AudioEffectType.IsNull)
                    myClone.AudioEffectType.ForceValue = AudioEffectType;
                if (!AudioEffectDuration.IsNull)
                    myClone.AudioEffectDuration.ForceValue = AudioEffectDuration;
                if (!StillMode.IsNull)
                    myClone.StillMode.ForceValue = StillMode;
                if (!TransitionTimer.IsNull)
                    myClone.TransitionTimer.ForceValue = TransitionTimer;
                if (!SQLStatus.IsNull)
                    myClone.SQLStatus.ForceValue = SQLStatus;
                if (!TrainDelayDuration.IsNull)
                    myClone.TrainDelayDuration.ForceValue = TrainDelayDuration;
                if (!TrainDelay.IsNull)
                    myClone.TrainDelay.ForceValue = TrainDelay;
                if (!StartModeGPI.IsNull)
                    myClone.StartModeGPI.ForceValue = StartModeGPI;
                // TimeCode values are copied through TimeCode.Clone, so changing the clone's
                // timecode does not alter the source's.
                if (!StartModeTime.IsNull)
                    myClone.StartModeTime.ForceValue = (TimeCode)StartModeTime.Clone();
                if (!StartMode.IsNull)
                    myClone.StartMode.ForceValue = StartMode;
                if (!Comment.IsNull)
                    myClone.Comment.ForceValue = Comment;
                if (!TrainVideoTCIN.IsNull)
                    myClone.TrainVideoTCIN.ForceValue = (TimeCode)TrainVideoTCIN.Clone();
                if (!TrainAudioTCIN.IsNull)
                    myClone.TrainAudioTCIN.ForceValue = (TimeCode)TrainAudioTCIN.Clone();
                if (!TrainVideoTCOUT.IsNull)
                    myClone.TrainVideoTCOUT.ForceValue = (TimeCode)TrainVideoTCOUT.Clone();
                if (!TrainAudioTCOUT.IsNull)
                    myClone.TrainAudioTCOUT.ForceValue = (TimeCode)TrainAudioTCOUT.Clone();
                if (!ElemGuid.IsNull)
                    myClone.ElemGuid.ForceValue = ElemGuid;
                if (!NbRunLoop.IsNull)
                    myClone.NbRunLoop.ForceValue = NbRunLoop;
                if (!ThumbnailTCRefPath.IsNull)
                    myClone.ThumbnailTCRefPath.ForceValue = ThumbnailTCRefPath;
                if (!ThumbnailLastQuery.IsNull)
                    myClone.ThumbnailLastQuery.ForceValue = ThumbnailLastQuery;
                if (!RecreateThumbnail.IsNull)
                    myClone.RecreateThumbnail.ForceValue = RecreateThumbnail;
                if (!AssetItemID.IsNull)
                    myClone.AssetItemID.ForceValue = AssetItemID;
                if (!ClipStatus.IsNull)
                    myClone.ClipStatus.ForceValue = ClipStatus;


                // Each identifiant is cloned into the new element's list, so later edits to the
                // clone's identifiants do not reach the source. An empty source list adds nothing.
                for (int i = 0; i < IdentifiantPlaylistElems.Count; i++)
                    myClone.IdentifiantPlaylistElems.Add((IDAIdentifiantPlaylistElem)IdentifiantPlaylistElems[i].Clone());

                if (!NameVirtual.IsNull)
                    myClone.NameVirtual.ForceValue = NameVirtual;
                if (!INVirtual.IsNull)
                    myClone.INVirtual.ForceValue = (TimeCode)INVirtual.Clone();
                if (!OUTVirtual.IsNull)
                    myClone.OUTVirtual.ForceValue = (TimeCode)OUTVirtual.Clone();
                if (!BoundariesMode.IsNull)
                    myClone.BoundariesMode.ForceValue = BoundariesMode;
                if (!VarID.IsNull)
                    myClone.VarID.ForceValue = VarID;
                if (!Guid.IsNull)
                    myClone.Guid.ForceValue = Guid;
                if (!FreezeMode.IsNull)
                    myClone.FreezeMode.ForceValue = FreezeMode;
                if (!CustomField1.IsNull)
                    myClone.CustomField1.ForceValue = CustomField1;
                if (!CustomField2.IsNull)
                    myClone.CustomField2.ForceValue = CustomField2;
                if (!CustomField3.IsNull)
                    myClone.CustomField3.ForceValue = CustomField3;
                if (!CustomField4.IsNull)
                    myClone.CustomField4.ForceValue = CustomField4;
                if (!CustomField5.IsNull)
                    myClone.CustomField5.ForceValue = CustomField5;
                if (!CustomField6.IsNull)
                    myClone.CustomField6.ForceValue = CustomField6;
                if (!ThirdPartyID.IsNull)
                    myClone.ThirdPartyID.ForceValue = ThirdPartyID;
                if (!BackColor_B.IsNull)
                    myClone.BackColor_B.ForceValue = BackColor_B;
                if (!BackColor_G.IsNull)
                    myClone.BackColor_G.ForceValue = BackColor_G;
                if (!BackColor_R.IsNull)
                    myClone.BackColor_R.ForceValue = BackColor_R;
                if (!ForeColor_B.IsNull)
                    myClone.ForeColor_B.ForceValue = ForeColor_B;
                if (!ForeColor_G.IsNull)
                    myClone.ForeColor_G.ForceValue = ForeColor_G;
                if (!ForeColor_R.IsNull)
                    myClone.ForeColor_R.ForceValue = ForeColor_R;
                // OperationType is the one field copied with CopyFrom instead of a ForceValue
                // assignment.
                if (!OperationType.IsNull)
                    myClone.OperationType.CopyFrom(OperationType);
                if (!IsTrain.IsNull)
                    myClone.IsTrain.ForceValue = IsTrain;
                if (!VideoTCInLTC.IsNull)
                    myClone.VideoTCInLTC.ForceValue = (TimeCode)VideoTCInLTC.Clone();
                if (!ProtectIn.IsNull)
                    myClone.ProtectIn.ForceValue = ProtectIn;
                if (!ProtectOut.IsNull)
                    myClone.ProtectOut.ForceValue = ProtectOut;
                if (!NbFileHI.IsNull)
                    myClone.NbFileHI.ForceValue = NbFileHI;
                if (!NbFileLO.IsNull)
                    myClone.NbFileLO.ForceValue = NbFileLO;
                if (!NbXTHI.IsNull)
                    myClone.NbXTHI.ForceValue = NbXTHI;
                if (!NbXTLO.IsNull)
                    myClone.NbXTLO.ForceValue = NbXTLO;
                if (!NbFileLOOffline.IsNull)
                    myClone.NbFileLOOffline.ForceValue = NbFileLOOffline;
                if (!NbFileHiOffline.IsNull)
                    myClone.NbFileHiOffline.ForceValue = NbFileHiOffline;
                if (!AssetID.IsNull)
                    myClone.AssetID.ForceValue = AssetID;
                if (!AudioTCInLTC.IsNull)
                    myClone.AudioTCInLTC.ForceValue = (TimeCode)AudioTCInLTC.Clone();
                if (!AudioTCOutLTC.IsNull)
                    myClone.AudioTCOutLTC.ForceValue = (TimeCode)AudioTCOutLTC.Clone();
                if (!AudioTCInUSR.IsNull)
                    myClone.AudioTCInUSR.ForceValue = (TimeCode)AudioTCInUSR.Clone();
                if (!AudioTCOutUSR.IsNull)
                    myClone.AudioTCOutUSR.ForceValue = (TimeCode)AudioTCOutUSR.Clone();
                if (!AudioTCInPrimary.IsNull)
                    myClone.AudioTCInPrimary.ForceValue = (TimeCode)AudioTCInPrimary.Clone();
                if (!AudioTCOutPrimary.IsNull)
                    myClone.AudioTCOutPrimary.ForceValue = (TimeCode)AudioTCOutPrimary.Clone();
                if (!AssetItemCamera.IsNull)
                    myClone.AssetItemCamera.ForceValue = AssetItemCamera;
                if (!TrainAudioTCOUTPrimary.IsNull)
                    myClone.TrainAudioTCOUTPrimary.ForceValue = (TimeCode)TrainAudioTCOUTPrimary.Clone();
                if (!TrainVideoTCOUTPrimary.IsNull)
                    myClone.TrainVideoTCOUTPrimary.ForceValue = (TimeCode)TrainVideoTCOUTPrimary.Clone();
                if (!TrainAudioTCINPrimary.IsNull)
                    myClone.TrainAudioTCINPrimary.ForceValue = (TimeCode)TrainAudioTCINPrimary.Clone();
                if (!TrainVideoTCINPrimary.IsNull)
                    myClone.TrainVideoTCINPrimary.ForceValue = (TimeCode)TrainVideoTCINPrimary.Clone();
                if (!TrainAudioTCOUTUSR.IsNull)
                    myClone.TrainAudioTCOUTUSR.ForceValue = (TimeCode)TrainAudioTCOUTUSR.Clone();
                if (!TrainVideoTCOUTUSR.IsNull)
                    myClone.TrainVideoTCOUTUSR.ForceValue = (TimeCode)TrainVideoTCOUTUSR.Clone();
                if (!TrainAudioTCINUSR.IsNull)
                    myClone.TrainAudioTCINUSR.ForceValue = (TimeCode)TrainAudioTCINUSR.Clone();
                if (!TrainVideoTCINUSR.IsNull)
                    myClone.TrainVideoTCINUSR.ForceValue = (TimeCode)TrainVideoTCINUSR.Clone();
                if (!IsBlackClip.IsNull)
                    myClone.IsBlackClip.ForceValue = IsBlackClip;
                if (!LsmSerialNum.IsNull)
                    myClone.LsmSerialNum.ForceValue = LsmSerialNum;
                if (!AssetItemPrimaryType.IsNull)
                    myClone.AssetItemPrimaryType.ForceValue = AssetItemPrimaryType;
                if (!VideoFormat.IsNull)
                    myClone.VideoFormat.ForceValue = VideoFormat;
                if (!IsVirtualClip.IsNull)
                    myClone.IsVirtualClip.ForceValue = IsVirtualClip;
                if (!VideoTCInUSR.IsNull)
                    myClone.VideoTCInUSR.ForceValue = (TimeCode)VideoTCInUSR;
                if (!VideoTCInPrimary.IsNull)
                    myClone.VideoTCInPrimary.ForceValue = (TimeCode)VideoTCInPrimary.Clone();
                if (!VideoTCOutLTC.IsNull)
                    myClone.VideoTCOutLTC.ForceValue = (TimeCode)VideoTCOutLTC.Clone();
                if (!VideoTCOutPrimary.IsNull)
                    myClone.VideoTCOutPrimary.ForceValue = (TimeCode)VideoTCOutPrimary.Clone();
                if (!VideoTCOutUSR.IsNull)
                    myClone.VideoTCOutUSR.ForceValue = (TimeCode)VideoTCOutUSR.Clone();
                if (!AskForThumbnail.IsNull)
                    myClone.AskForThumbnail.ForceValue = AskForThumbnail;
                if (!ClipName.IsNull)
                    myClone.ClipName.ForceValue = ClipName;
                if (!VideoOffsetTCIn.IsNull)
                    myClone.VideoOffsetTCIn.ForceValue = VideoOffsetTCIn;
                if (!VideoOffsetTCOut.IsNull)
                    myClone.VideoOffsetTCOut.ForceValue = VideoOffsetTCOut;
                if (!AudioOffsetTCIn.IsNull)
                    myClone.AudioOffsetTCIn.ForceValue = AudioOffsetTCIn;
                if (!AudioOffsetTCOut.IsNull)
                    myClone.AudioOffsetTCOut.ForceValue = AudioOffsetTCOut;
                if (!LimitINPrimary.IsNull)
                    myClone.LimitINPrimary.ForceValue = (TimeCode)LimitINPrimary.Clone();
                if (!LimitOUTPrimary.IsNull)
                    myClone.LimitOUTPrimary.ForceValue = (TimeCode)LimitOUTPrimary.Clone();
                if (!LimitInLTC.IsNull)
                    myClone.LimitInLTC.ForceValue = (TimeCode)LimitInLTC.Clone();
                if (!LimitOutLTC.IsNull)
                    myClone.LimitOutLTC.ForceValue = (TimeCode)LimitOutLTC.Clone();
                if (!LimitInUSER.IsNull)
                    myClone.LimitInUSER.ForceValue = (TimeCode)LimitInUSER.Clone();
                if (!LimitOutUSER.IsNull)
                    myClone.LimitOutUSER.ForceValue = (TimeCode)LimitOutUSER.Clone();
                if (!AssetItemIsTrain.IsNull)
                    myClone.AssetItemIsTrain.ForceValue = AssetItemIsTrain;
                if (!AssetItemDisplayLsmKey.IsNull)
                    myClone.AssetItemDisplayLsmKey.ForceValue = AssetItemDisplayLsmKey;
                if (!FillKeyType.IsNull)
                    myClone.FillKeyType.ForceValue = FillKeyType;
                if (!Status.IsNull)
                    myClone.Status.ForceValue = Status;
                if (!AudioTCDuration.IsNull)
                    myClone.AudioTCDuration.ForceValue = (TimeCode)AudioTCDuration.Clone();
                if (!VideoTCDuration.IsNull)
                    myClone.VideoTCDuration.ForceValue = (TimeCode)VideoTCDuration.Clone();
                if (!OnAirTime.IsNull)
                    myClone.OnAirTime.ForceValue = OnAirTime;
                if (!UmID.IsNull)
                    myClone.UmID.ForceValue = UmID;
                if (!VirtualVarID.IsNull)
                    myClone.VirtualVarID.ForceValue = VirtualVarID;
                if (!AssetItemOnlineStatus.IsNull)
                    myClone.AssetItemOnlineStatus.ForceValue = AssetItemOnlineStatus;
                if (!AssetItemMode.IsNull)
                    myClone.AssetItemMode.ForceValue = AssetItemMode;
                if (!AssetItemLsmID.IsNull)
                    myClone.AssetItemLsmID.ForceValue = AssetItemLsmID;
                if (!AssetItemCameraName.IsNull)
                    myClone.AssetItemCameraName.ForceValue = AssetItemCameraName;
                // Tags are cloned one by one into the clone's own list, in the same order, so the
                // two elements never share tag objects.
                for (int i = 0; i < Tags.Count; i++)
                    myClone.Tags.Add((IDAIpdBasedPlaylistTag)Tags[i].Clone());

                if (!Channel.IsNull)
                    myClone.Channel.ForceValue = Channel;
            }
            catch (Exception ex)
            {
                // Logged under the inherited m_LogType. The partly filled clone is still returned
                // below.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return myClone;
        }
        #endregion
        #region Private Methods
        private void AddLog(string _Log)
        {
        }
        #endregion

        #region IDAIpdBasedPlaylistElem Members

        public ReturnCode LoadFromDBEx()
        {
            throw new NotImplementedException("PlayList datamodel is changed");
        }


        /// <summary>
        /// Casts the transaction to PrivateDBTransaction and runs the count on its IPRemoteDB. If
        /// the cast throws, the exception is logged before the counting overload runs, so the
        /// counters keep their earlier values rather than being reset.
        /// </summary>
        public void GetNbAssetItemInAsset(IDADBTransaction _transaction, int _AssetItemID)
        {
            try
            {
                GetNbAssetItemInAsset(((PrivateDBTransaction)(_transaction)).IPRemoteDB, _AssetItemID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Counts the media items that belong to the same asset as the given asset item and stores
        /// the totals in the NbFile and NbXT counters. All counters, the two offline ones included,
        /// are reset to 0 first, so repeated calls do not accumulate and a failed query leaves them
        /// at 0.
        /// </summary>
        public void GetNbAssetItemInAsset(TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb _ipRemoteDb, int _AssetItemID)
        {
            NbFileHI.Value = 0;
            NbFileHiOffline.Value = 0;
            NbFileLOOffline.Value = 0;
            NbFileLO.Value = 0;
            NbXTHI.Value = 0;
            NbXTLO.Value = 0;

            // Declared outside the try so the finally block can close the reader whether the query
            // succeeded, failed or was never run.
            System.Data.SqlClient.SqlDataReader myReader = null;

            try
            {
                // The query runs only when the connection reports CONNECTED. Otherwise the method
                // returns with all six counters at 0.
                if (((PrivateDBTransaction)(_ipRemoteDb)).IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The subquery finds the asset that owns item @1. The outer query lists every
                    // item of that asset, the given item included, whose Status is @2, @3 or @7,
                    // or that is an online-stream video file whose Status is not @6. Only Type,
                    // Mode and Online are fetched, as columns 0, 1 and 2.
                    String strCommand =
                    "Select Type, Mode, Online from AssetItem where AssetID in" +
                    "(select AssetID from AssetItem where ID = @1) and " +
                    "(Status = @2 or Status = @3 or Status = @7 or (AssetItem.Online = @4 and Type = @5 and Status != @6))";
                    // The arguments follow the order @1 to @7: the item ID, READY, READ_WRITE,
                    // ONLINE_STREAM, ITEM_VIDEO_FILE, ERROR and READ_ONLY. Rows are read only when
                    // Select returns ReturnCode.OK.
                    if (((PrivateDBTransaction)(_ipRemoteDb)).IPRemoteDB.Select(out myReader,
                        strCommand,
                        _AssetItemID,
                        (Byte)CIPRemoteConstants.Status.STATUS_READY,
                        (Byte)CIPRemoteConstants.Status.STATUS_READ_WRITE,
                        (Byte)CIPRemoteConstants.OnlineStatus.ONLINE_STREAM,
                        (Byte)CIPRemoteConstants.Type.ITEM_VIDEO_FILE,
                        (Byte)CIPRemoteConstants.Status.STATUS_ERROR,
                        (Byte)CIPRemoteConstants.Status.STATUS_READ_ONLY) == ReturnCode.OK)
                    {
                        while (myReader.Read())
                        {
                            // Rows with a null Type or Mode are skipped and add to no counter.
                            if (!myReader.IsDBNull(0) && !myReader.IsDBNull(1))
                            {
                                // Video files are split by mode and then by Online, and any mode
                                // other than HIGH_DEF counts as LO. For example, rows (VIDEO_FILE,
                                // HIGH_DEF, ONLINE_STREAM), (VIDEO_FILE, HIGH_DEF, other) and
                                // (VIDEO_FILE, other, other) give NbFileHiOffline 1, NbFileHI 1
                                // and NbFileLO 1. Types other than the two tested add to nothing.
                                if (myReader.GetByte(0) == (Byte)CIPRemoteConstants.Type.ITEM_VIDEO_FILE)
                                {
                                    if (myReader.GetByte(1) == (Byte)CIPRemoteConstants.Mode.HIGH_DEF)// Single file High def
                                    {
                                        if (myReader.GetByte(2) == (Byte)CIPRemoteConstants.OnlineStatus.ONLINE_STREAM)// online/offline
                                            NbFileHiOffline.Value++;
                                        else
                                            NbFileHI.Value++;
                                    }
                                    else
                                    {
                                        if (myReader.GetByte(2) == (Byte)CIPRemoteConstants.OnlineStatus.ONLINE_STREAM) // online/offline
                                            NbFileLOOffline.Value++;
                                        else
                                            NbFileLO.Value++;
                                    }
                                }
                                else if (myReader.GetByte(0) == (Byte)CIPRemoteConstants.Type.ITEM_BRAVEREN_FILE)
                                {
                                    // Items of the Braveren file type are split only by mode, with no
                                    // online distinction. Every mode other than HIGH_DEF counts as
                                    // low resolution.
                                    if (myReader.GetByte(1) == (Byte)CIPRemoteConstants.Mode.HIGH_DEF)// Braveren file High def
                                        NbXTHI.Value++;
                                    else
                                        NbXTLO.Value++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure during the loop leaves each counter at the value it had reached when
                // the exception was thrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Closing has its own try, so an error while closing is logged rather than thrown
                // out of the finally block, where it would replace the method's normal outcome.
                try
                {
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
        }


        #endregion

        #region IComparable Members

        /// <summary>
        /// Orders elements by their nested-set left bound. For example, Left 3 against Left 7 gives
        /// -4, so this element sorts first, and equal bounds give 0. If the subtraction throws, for
        /// instance on a null _other, the exception is logged and 0 is returned.
        /// </summary>
        public override int CompareTo(IDAIpdBasedPlaylistElem _other)
        {
            Int32 nResult = 0;
            try
            {
                nResult = this.m_Left.Value - _other.Left.Value;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return nResult;
        }

        #endregion

        #region Static properties
        /// <summary>
        /// The three statics back the PropertiesBinding, DBPropertiesBinding and TableName
        /// properties, so all instances share one copy of each. The maps start null and the name
        /// starts empty until something assigns them.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        #endregion
    }
}
