using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using CLog = global::Log.CLog;
using CIpRemoteDb;
using IpdDataObject;
using TorvoLinReturnCode;
using CodecManager;
using RenlaNix;
using MetadataII;
using ErrorManager;
using System.Data.SqlClient;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// One AssetItem row, linked to an Asset through AssetID and to a MediaItem through
    /// MediaItemID. The methods here test each column's IsNull and WasChanged flags before copying
    /// or writing a value. The static scratch objects and caches below are shared by every instance
    /// and are touched inside s_Lock by SaveIntoDBEx and ClearHistory.
    /// </summary>
    [TableDBName("AssetItem")]
    [Serializable]
    public class AssetItem : DataObjectBase, IEquatable<AssetItem>
    {
        /// <summary>
        /// Column bindings for the AssetItem type. The overridden PropertiesBinding property reads
        /// and writes this static, so whatever the base class stores there is shared by every
        /// AssetItem instance rather than kept per object.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Shared in the same way as s_PropertiesBinding, for the bindings exposed through
        /// DBPropertiesBinding.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Starts empty. TableName writes straight into this static, so a name set through one
        /// instance is what every other instance reports.
        /// </summary>
        private static string s_TableName = "";

        /// <summary>
        /// Scratch Asset used by SaveIntoDBEx. Because it is static, it is replaced with a new
        /// Asset at the start of each call and is only touched while s_Lock is held. What it holds
        /// between calls belongs to whichever save ran last.
        /// </summary>
        private static Asset s_Asset = new Asset();
        private static MediaItem s_MediaItem = new MediaItem();
        private static Media s_Media = new Media();
        /// <summary>
        /// Cleared at the start of SaveIntoDBEx and by ClearHistory. SaveIntoDBEx runs its LouthID
        /// lookup only while this list is null or empty.
        /// </summary>
        private static List<MediaItem> s_MediaItemList = new List<MediaItem>();
        /// <summary>
        /// The single lock for the whole body of SaveIntoDBEx and for ClearHistory. Two saves
        /// therefore never interleave their use of the scratch objects and caches above.
        /// </summary>
        private static object s_Lock = new object();

        /// <summary>
        /// Storage mode cached by LSM serial number. GetStorageMode adds an entry only after a
        /// successful database read, so a failed lookup is tried again on the next call.
        /// ClearHistory empties this cache.
        /// </summary>
        private static Dictionary<int, RenlaNix.CIPRemoteConstants.Mode> s_StorageMode = new Dictionary<int, RenlaNix.CIPRemoteConstants.Mode>();
        /// <summary>
        /// MediaItem ID and Name cached by LouthID string, filled by SaveIntoDBEx after each
        /// successful MediaItem query. The key is the LouthID alone, so a cache hit skips both the
        /// train query and the plain query, whatever the serial number or camera of the clip.
        /// </summary>
        private static Dictionary<string, MediaItem> s_MediaItemLouthID = new Dictionary<string, MediaItem>();

        #region Enum public
        /// <summary>
        /// Audio layouts as byte values from 0 (no audio) to 4 (eight mono). The AudioMode column
        /// is held as a plain byte, so its type does not restrict it to these values.
        /// </summary>
        public enum AUDIOMODE : byte
        {
            NO_AUDIO = 0,
            MONO = 1,
            STEREO = 2,
            DUAL_STEREO = 3,
            EIGHT_MONO = 4
        }
        #endregion

        #region Binding
        /// <summary>
        /// Routes the base class's binding table to the static field, which makes the table per
        /// type rather than per instance.
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Table name property backed by the static s_TableName and shared across instances.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region Members
        /// <summary>
        /// Each column is wrapped so it can be null and can report WasChanged. SaveIntoDBEx copies
        /// a clip field only when the clip's wrapper is not null, so a null clip field leaves the
        /// value already on this item unchanged.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_MediaItemID = new DataPrimitif<int>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.AssetItemType, byte> m_Type = new DataEnum<RenlaNix.CIPRemoteConstants.AssetItemType, byte>();
        protected DataPrimitif<bool> m_IsTrain = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_LsmNum = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_LsmID = new DataPrimitif<short>();
        protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ClipMaterialID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_CameraPref = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_SourceLouthID = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte> m_Status = new DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.Role, byte> m_Role = new DataEnum<RenlaNix.CIPRemoteConstants.Role, byte>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, byte>();
        protected DataPrimitif<DateTime> m_MaterialCreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<uint> m_ProtectIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_ProtectOut = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneOut = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_FillAndKeyLouthID = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<RenlaNix.CIPRemoteConstants.AssetItemSLSMType, byte>();
        protected DataPrimitif<int> m_AspectRatio = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoFrequency = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoCompressionType = new DataPrimitif<byte>();
        protected DataPrimitif<ushort> m_VideoCompressionRate = new DataPrimitif<ushort>();
        protected DataPrimitif<int> m_VideoWrapper = new DataPrimitif<int>();
        protected DataPrimitif<int> m_IpdVideoFormat = new DataPrimitif<int>();
        protected DataPrimitif<int> m_VideoMode = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_AudioType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VBI = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_DisplayLsmKey = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey1 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey2 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey3 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey4 = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_DiffStatus = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_ProtectedStatus = new DataPrimitif<short>();
        protected DataPrimitif<short> m_CClipVersion = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_OperationPending = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_XFileStatus = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PublishedGroupList = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_RetryCounter = new DataPrimitif<byte>();
        protected DataPrimitif<DateTime> m_LastCreationRequest = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_GroupGuid = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_PurgeDate = new DataPrimitif<DateTime>();
        /// <summary>
        /// Time codes come in two parallel sets, time-of-day (Tod) and user (User), each with TC
        /// In/Out and Limit In/Out. SaveIntoDBEx fills both sets on the item, while the Asset gets
        /// only the set picked by the clip's PrimaryType.
        /// </summary>
        protected DataObject<TimeCode> m_AssetItemTodTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemTodTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemTodLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemTodLimitOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserLimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<byte> m_GroupType = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Filename = new DataPrimitif<string>();
        protected DataPrimitif<int> m_TargetID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_DirectoryID = new DataPrimitif<int>();
        protected DataObject<TimeCode> m_ProgressTimeCode = new DataObject<TimeCode>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<byte> m_AudioMode = new DataPrimitif<byte>();
        protected DataObject<TimeCode> m_AssetItemTodLimitOutOld = new DataObject<TimeCode>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.AssetItemError, byte> m_HasError = new DataEnum<RenlaNix.CIPRemoteConstants.AssetItemError, byte>();
        protected DataPrimitif<int> m_OldAssetID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.AssetItemMaster, byte> m_IsMaster = new DataEnum<RenlaNix.CIPRemoteConstants.AssetItemMaster, byte>();
        protected DataPrimitif<bool> m_CreatedForTimeLine = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_StorageID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_SourceName = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.OperationAskedFrom, byte> m_OperationAskedFrom = new DataEnum<RenlaNix.CIPRemoteConstants.OperationAskedFrom, byte>();
        protected DataPrimitif<bool> m_Is3D = new DataPrimitif<bool>();
        protected DataPrimitif<byte> m_AudioCodec = new DataPrimitif<byte>();
        protected DataObject<TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryTypeTCSource = new DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataPrimitif<bool> m_AskForThumbnail = new DataPrimitif<bool>();
        /// <summary>
        /// When set, GetOffsetTC returns this value as it is. When null, GetOffsetTC derives an
        /// offset from the TOD LimitIn and ProtectIn.
        /// </summary>
        protected DataPrimitif<long> m_OffsetTC = new DataPrimitif<long>();
        protected DataPrimitif<bool> m_IsLight = new DataPrimitif<bool>();
        #endregion

        /* DATABASE MEMBERS */
        #region Field Database
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            // Each property returns the live wrapper, not a copy. Callers set or clear the column
            // through .Value and SetToNull on the object this item holds, as SaveIntoDBEx does.
            get { return (this.m_ID); }
        }

        /// <summary>
        /// Set by SaveIntoDBEx from the resolved Asset. BreakAssetCoherence changes it again when
        /// it moves the item to a copied Asset.
        /// </summary>
        [FieldDBName(true, "AssetID", false, false, false, false, true)]
        public DataPrimitif<int> AssetID
        {
            get { return (this.m_AssetID); }
        }

        /// <summary>
        /// Found or created by SaveIntoDBEx from the clip's LouthID. It stays unchanged for an
        /// existing item when the clip carries no usable LouthID.
        /// </summary>
        [FieldDBName(true, "MediaItemID", false, false, false, false, true)]
        public DataPrimitif<int> MediaItemID
        {
            get { return (this.m_MediaItemID); }
        }

        /// <summary>
        /// SaveIntoDBEx always sets CLIP. FilterWithModeAndType and several static lookups select
        /// on this value together with Mode or Online.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.AssetItemType, byte> Type
        {
            get { return (this.m_Type); }
        }

        [FieldDBName(true, "IsTrain", false, false, false, false)]
        public DataPrimitif<bool> IsTrain
        {
            get { return (this.m_IsTrain); }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return (this.m_Name); }
        }

        [FieldDBName(true, "LsmSerialNum", false, true)]
        public DataPrimitif<int> LsmSerialNum
        {
            get { return (this.m_LsmSerialNum); }
        }

        [FieldDBName(true, "LsmNum", false, true, false, false, true)]
        public DataPrimitif<byte> LsmNum
        {
            get { return (this.m_LsmNum); }
        }

        [FieldDBName(true, "LsmID", false, true, false, false, true)]
        public DataPrimitif<short> LsmID
        {
            get { return (this.m_LsmID); }
        }

        [FieldDBName(true, "Camera", false, true, false, false, true)]
        public DataPrimitif<char> Camera
        {
            get { return (this.m_Camera); }
        }

        [FieldDBName(true, "ClipLouthID", false, true, false, false, true)]
        public DataPrimitif<string> ClipLouthID
        {
            get { return (this.m_ClipLouthID); }
        }

        [FieldDBName(true, "ClipMaterialID", false, true)]
        public DataPrimitif<string> ClipMaterialID
        {
            get { return (this.m_ClipMaterialID); }
        }

        [FieldDBName(true, "CameraPref", false, true)]
        public DataPrimitif<byte> CameraPref
        {
            get { return (this.m_CameraPref); }
        }

        [FieldDBName(true, "SourceLouthID", false, true)]
        public DataPrimitif<string> SourceLouthID
        {
            get { return (this.m_SourceLouthID); }
        }

        [FieldDBName(true, "Status", false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte> Status
        {
            get { return (this.m_Status); }
        }

        [FieldDBName(true, "Role", false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.Role, byte> Role
        {
            get { return (this.m_Role); }
        }

        [FieldDBName(true, "Mode", false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte> Mode
        {
            get { return (this.m_Mode); }
        }

        /// <summary>
        /// For train clips, SaveIntoDBEx derives this from the clip's TrainValid flag: OK gives
        /// ONLINE and anything else gives ARCHIVED. Other clips are always set to ONLINE.
        /// </summary>
        [FieldDBName(true, "Online", false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, byte> Online
        {
            get { return (this.m_Online); }
        }

        [FieldDBName(true, "MaterialCreationDate", false, true)]
        public DataPrimitif<DateTime> MaterialCreationDate
        {
            get { return (this.m_MaterialCreationDate); }
        }

        [FieldDBName(true, "ProtectIn", false, true)]
        public DataPrimitif<System.UInt32> ProtectIn
        {
            get { return (this.m_ProtectIn); }
        }

        [FieldDBName(true, "ProtectOut", false, true)]
        public DataPrimitif<System.UInt32> ProtectOut
        {
            get { return (this.m_ProtectOut); }
        }

        [FieldDBName(true, "BorneIn", false, true)]
        public DataPrimitif<System.UInt32> BorneIn
        {
            get { return (this.m_BorneIn); }
        }

        [FieldDBName(true, "BorneOut", false, true)]
        public DataPrimitif<System.UInt32> BorneOut
        {
            get { return (this.m_BorneOut); }
        }

        [FieldDBName(true, "FillAndKeyLouthID", false, true)]
        public DataPrimitif<string> FillAndKeyLouthID
        {
            get { return (this.m_FillAndKeyLouthID); }
        }

        [FieldDBName(true, "NbChannelAV", false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV
        {
            get { return (this.m_NbChannelAV); }
        }

        [FieldDBName(true, "AspectRatio", false, true)]
        public DataPrimitif<int> AspectRatio
        {
            get { return (this.m_AspectRatio); }
        }

        [FieldDBName(true, "VideoFormat", false, true)]
        public DataPrimitif<byte> VideoFormat
        {
            get { return (this.m_VideoFormat); }
        }

        [FieldDBName(true, "VideoFrequency", false, true)]
        public DataPrimitif<byte> VideoFrequency
        {
            get { return (this.m_VideoFrequency); }
        }

        [FieldDBName(true, "VideoCompressionType", false, true)]
        public DataPrimitif<byte> VideoCompressionType
        {
            get { return (this.m_VideoCompressionType); }
        }

        [FieldDBName(true, "VideoCompressionRate", false, true)]
        public DataPrimitif<UInt16> VideoCompressionRate
        {
            get { return (this.m_VideoCompressionRate); }
        }

        [FieldDBName(true, "VideoWrapper", false, true)]
        public DataPrimitif<int> VideoWrapper
        {
            get { return (this.m_VideoWrapper); }
        }

        [FieldDBName(true, "IpdVideoFormat", false, true)]
        public DataPrimitif<int> IpdVideoFormat
        {
            get { return (this.m_IpdVideoFormat); }
        }

        [FieldDBName(true, "VideoMode", false, true)]
        public DataPrimitif<int> VideoMode
        {
            get { return (this.m_VideoMode); }
        }

        [FieldDBName(true, "AudioType", false, true)]
        public DataPrimitif<byte> AudioType
        {
            get { return (this.m_AudioType); }
        }

        [FieldDBName(true, "VBI", false, true)]
        public DataPrimitif<byte> VBI
        {
            get { return (this.m_VBI); }
        }

        /// <summary>
        /// Rebuilt by UpdateDisplayLsmKey inside InsertInDB and UpdateInDB whenever Camera and
        /// LsmID are both set. That rebuild replaces any value copied from the clip.
        /// </summary>
        [FieldDBName(true, "DisplayLsmKey", false, true)]
        public DataPrimitif<string> DisplayLsmKey
        {
            get { return (this.m_DisplayLsmKey); }
        }

        [FieldDBName(true, "SortLsmKey1", false, true)]
        public DataPrimitif<string> SortLsmKey1
        {
            get { return (this.m_SortLsmKey1); }
        }

        [FieldDBName(true, "SortLsmKey2", false, true)]
        public DataPrimitif<string> SortLsmKey2
        {
            get { return (this.m_SortLsmKey2); }
        }

        [FieldDBName(true, "SortLsmKey3", false, true)]
        public DataPrimitif<string> SortLsmKey3
        {
            get { return (this.m_SortLsmKey3); }
        }

        [FieldDBName(true, "SortLsmKey4", false, true)]
        public DataPrimitif<string> SortLsmKey4
        {
            get { return (this.m_SortLsmKey4); }
        }

        [FieldDBName(true, "DiffStatus", false, true)]
        public DataPrimitif<byte> DiffStatus
        {
            get { return (this.m_DiffStatus); }
        }

        [FieldDBName(true, "ProtectedStatus", false, true)]
        public DataPrimitif<short> ProtectedStatus
        {
            get { return (this.m_ProtectedStatus); }
        }

        [FieldDBName(true, "CClipVersion", false, true)]
        public DataPrimitif<short> CClipVersion
        {
            get { return (this.m_CClipVersion); }
        }

        [FieldDBName(true, "OperationPending", false, true)]
        public DataPrimitif<byte> OperationPending
        {
            get { return (this.m_OperationPending); }
        }

        [FieldDBName(true, "XFileStatus", false, true)]
        public DataPrimitif<byte> XFileStatus
        {
            get { return (this.m_XFileStatus); }
        }

        /// <summary>
        /// Holds a user's Login. SetUserValue writes it with an SQL update that reads from the
        /// Users table, not through this wrapper.
        /// </summary>
        [FieldDBName(true, "Owner", false, true)]
        public DataPrimitif<string> Owner
        {
            get { return (this.m_Owner); }
        }

        [FieldDBName(true, "PublishedGroupList", false, true)]
        public DataPrimitif<string> PublishedGroupList
        {
            get { return (this.m_PublishedGroupList); }
        }

        [FieldDBName(true, "RetryCounter", false, true)]
        public DataPrimitif<byte> RetryCounter
        {
            get { return (this.m_RetryCounter); }
        }

        [FieldDBName(true, "LastCreationRequest", false, true)]
        public DataPrimitif<DateTime> LastCreationRequest
        {
            get { return (this.m_LastCreationRequest); }
        }

        [FieldDBName(true, "GroupGuid", false, true)]
        public DataPrimitif<string> GroupGuid
        {
            get { return (this.m_GroupGuid); }
        }

        [FieldDBName(true, "PurgeDate", false, true)]
        public DataPrimitif<DateTime> PurgeDate
        {
            get { return (this.m_PurgeDate); }
        }

        [FieldDBName(true, "AssetItemTodTCIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodTCIn
        {
            get { return (this.m_AssetItemTodTCIn); }
        }

        [FieldDBName(true, "AssetItemTodTCOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodTCOut
        {
            get { return (this.m_AssetItemTodTCOut); }
        }

        [FieldDBName(true, "AssetItemTodLimitIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodLimitIn
        {
            get { return (this.m_AssetItemTodLimitIn); }
        }
        
        [FieldDBName(true, "AssetItemTodLimitOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodLimitOut
        {
            get { return (this.m_AssetItemTodLimitOut); }
        }
        
        [FieldDBName(true, "AssetItemUserTCIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserTCIn
        {
            get { return (this.m_AssetItemUserTCIn); }
        }

        [FieldDBName(true, "AssetItemUserTCOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserTCOut
        {
            get { return (this.m_AssetItemUserTCOut); }
        }

        [FieldDBName(true, "AssetItemUserLimitIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserLimitIn
        {
            get { return (this.m_AssetItemUserLimitIn); }
        }

        [FieldDBName(true, "AssetItemUserLimitOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserLimitOut
        {
            get { return (this.m_AssetItemUserLimitOut); }
        }

        [FieldDBName(true, "GroupType", false, true, false, false, true)]
        public DataPrimitif<byte> GroupType
        {
            get { return (this.m_GroupType); }
        }

        [FieldDBName(true, "Filename", false, true, false, false, false)]
        public DataPrimitif<string> Filename
        {
            get { return (this.m_Filename); }
        }

        [FieldDBName(true, "TargetID", false, true, false, false, false)]
        public DataPrimitif<int> TargetID
        {
            get { return (this.m_TargetID); }
        }

        [FieldDBName(true, "DirectoryID", false, true, false, false, false)]
        public DataPrimitif<int> DirectoryID
        {
            get { return (this.m_DirectoryID); }
        }

        [FieldDBName(false, "ProgressTimeCode", false)]
        public DataObject<TimeCode> ProgressTimeCode
        {
            get { return (this.m_ProgressTimeCode); }
        }

        [FieldDBName(true, "Guid", false, true)]
        public DataPrimitif<Guid> Guid
        {
            get { return (this.m_Guid); }
        }

        [FieldDBName(true, "AudioMode", false, true, false, false, false, true)]
        public DataPrimitif<byte> AudioMode
        {
            get { return (this.m_AudioMode); }
        }

        [FieldDBName(true, "AssetItemTodLimitOutOld", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodLimitOutOld
        {
            get { return (this.m_AssetItemTodLimitOutOld); }
        }

        /// <summary>
        /// Set to COHERENCE_ISSUE by BreakAssetCoherence when it moves the item to a new Asset.
        /// </summary>
        [FieldDBName(true, "HasError", false, true, false, false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.AssetItemError, byte> HasError
        {
            get { return (this.m_HasError); }
        }

        /// <summary>
        /// Written by BreakAssetCoherence with the Asset ID the item belonged to before the move.
        /// </summary>
        [FieldDBName(true, "OldAssetID", false, true)]
        public DataPrimitif<int> OldAssetID
        {
            get { return (this.m_OldAssetID); }
        }

        [FieldDBName(true, "ThirdParty_ID", false, true)]
        public DataPrimitif<string> ThirdParty_ID
        {
            get { return (this.m_ThirdParty_ID); }
        }

        [FieldDBName(true, "VarID", false, true)]
        public DataPrimitif<string> VarID
        {
            get { return (this.m_VarID); }
        }

        [FieldDBName(true, "IsMaster", false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.AssetItemMaster, byte> IsMaster
        {
            get { return (this.m_IsMaster); }
        }

        [FieldDBName(true, "CreatedForTimeLine", false, true)]
        public DataPrimitif<bool> CreatedForTimeLine
        {
            get { return (this.m_CreatedForTimeLine); }
        }

        [FieldDBName(true, "StorageID", false, true)]
        public DataPrimitif<int> StorageID
        {
            get { return (this.m_StorageID); }
        }

        [FieldDBName(true, "SourceName", false, true)]
        public DataPrimitif<string> SourceName
        {
            get { return (this.m_SourceName); }
        }

        [FieldDBName(true, "OperationAskedFrom", false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.OperationAskedFrom, byte> OperationAskedFrom
        {
            get { return (this.m_OperationAskedFrom); }
        }

        [FieldDBName(true, "Is3D", false, true)]
        public DataPrimitif<Boolean> Is3D
        {
            get { return (this.m_Is3D); }
        }

        [FieldDBName(true, "AudioCodec", false, true)]
        public DataPrimitif<byte> AudioCodec
        {
            get { return (this.m_AudioCodec); }
        }

        [FieldDBName(true, "TCSourceTOD", false, true, false, false, true)]
        public DataObject<TimeCode> TCSourceTOD
        {
            get { return (this.m_TCSourceTOD); }
        }

        [FieldDBName(true, "TCSourceUSR", false, true, false, false, true)]
        public DataObject<TimeCode> TCSourceUSR
        {
            get { return (this.m_TCSourceUSR); }
        }

        [FieldDBName(true, "PrimaryTypeTCSource", false, true, false, false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTypeTCSource
        {
            get { return (this.m_PrimaryTypeTCSource); }
        }

        [FieldDBName(true, "AskForThumbnail", false, true)]
        public DataPrimitif<bool> AskForThumbnail
        {
            get { return m_AskForThumbnail; }
        }

        [FieldDBName(true, "OffsetTC", false, true)]
        public DataPrimitif<long> OffsetTC
        {
            get { return m_OffsetTC; }
        }

        /// <summary>
        /// When true, UpdateDisplayLsmKey stores an empty DisplayLsmKey.
        /// </summary>
        [FieldDBName(true, "IsLight", false, true)]
        public DataPrimitif<bool> IsLight
        {
            get { return m_IsLight; }
        }

        #endregion

        /// <summary>
        /// Each of the eight DoNotUse properties exposes a time code with its Type forced to
        /// TC25Image. Each getter calls Clone() on the stored wrapper, sets the Type on the clone's
        /// value and copies WasChanged across, so the column reports the same change state as the
        /// field it mirrors.
        /// </summary>
        [FieldDBName(true, "DoNotUseAssetItemTodTCInWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemTodTCInWithoutTypeForOptimization
        {
            get 
            { 
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemTodTCIn.Clone();
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                // Copied explicitly so the clone counts as changed exactly when the source field
                // does.
                _RetVal.WasChanged = m_AssetItemTodTCIn.WasChanged;
                return _RetVal;
            }
        }

        [FieldDBName(true, "DoNotUseAssetItemTodTCOutWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemTodTCOutWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemTodTCOut.Clone();
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                _RetVal.WasChanged = m_AssetItemTodTCOut.WasChanged;
                return _RetVal;
            }
        }

        [FieldDBName(true, "DoNotUseAssetItemTodLimitInWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemTodLimitInWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemTodLimitIn.Clone();
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                _RetVal.WasChanged = m_AssetItemTodLimitIn.WasChanged;
                return _RetVal;
            }
        }

        [FieldDBName(true, "DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemTodLimitOut.Clone();
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                _RetVal.WasChanged = m_AssetItemTodLimitOut.WasChanged;
                return _RetVal;
            }
        }

        [FieldDBName(true, "DoNotUseAssetItemUserTCInWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemUserTCInWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemUserTCIn.Clone();
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                _RetVal.WasChanged = m_AssetItemUserTCIn.WasChanged;
                return _RetVal;
            }
        }
        
        [FieldDBName(true, "DoNotUseAssetItemUserTCOutWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemUserTCOutWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemUserTCOut.Clone();
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                _RetVal.WasChanged = m_AssetItemUserTCOut.WasChanged;
                return _RetVal;
            }
        }

        [FieldDBName(true, "DoNotUseAssetItemUserLimitInWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemUserLimitInWithoutTypeForOptimization
        {
            get
            {
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemUserLimitIn.Clone();
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                _RetVal.WasChanged = m_AssetItemUserLimitIn.WasChanged;
                return _RetVal;
            }
        }

        [FieldDBName(true, "DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization", false, true, false, false, true, true)]
        public DataObject<TimeCode> DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization
        {
            get 
            { 
                DataObject<TimeCode> _RetVal = (DataObject<TimeCode>)m_AssetItemUserLimitOut.Clone(); 
                _RetVal.Value.Type = CIPRemoteConstants.TC_TYPE.TC25Image;
                _RetVal.WasChanged = m_AssetItemUserLimitOut.WasChanged;
                return _RetVal;
            }
        }



        /// <summary>
        /// Cached Asset behind the Asset property. The same instance is reused and reloaded in
        /// place. LoadFromDB resets it before the item itself is reloaded.
        /// </summary>
        private Asset m_Asset = new Asset();
        /// <summary>
        /// Loads the Asset named by AssetID on demand. Returns null when AssetID is null, when the
        /// load fails or on an exception. Example: AssetID 42 with a cached asset of ID 17 sets the
        /// cached ID to 42 and loads it. A second read with AssetID still 42 returns the same
        /// object with no query. Callers receive the cached instance itself, so changes they make
        /// to it are seen by the next read.
        /// </summary>
        public Asset Asset
        {
            get
            {
                try
                {
                    if (AssetID.IsNull)
                        return null;

                    if (m_Asset == null || m_Asset.ID.Value != m_AssetID.Value)
                    {
                        m_Asset.ID.Value = AssetID.Value;
                        if (m_Asset.LoadFromDB(false))
                            return m_Asset;
                        // A failed load resets the cached asset so that fields from the failed
                        // attempt are not returned later. The getter then falls through to null.
                        m_Asset.Reset(true);
                    }
                    else
                        return m_Asset;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the IDs published to this item. Each read opens its own connection and queries the
        /// AssetItemAccess rows for this ID with IsProprio = 0, skipping NULL IDs. Returns the
        /// list, possibly empty, when the query succeeds, and null when it fails or throws. Reader
        /// and connection are closed in finally. SaveIntoDBEx writes these rows, putting each
        /// published group ID into the UserID column with IsProprio false.
        /// </summary>
        public List<int> PublishedGroupIds
        {
            get
            {
                CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
                System.Data.SqlClient.SqlDataReader reader = null;
                try
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("PublishedGroupIds", m_LogType);
                    string query = "SELECT UserID FROM AssetItemAccess WHERE AssetItemId = @1 AND IsProprio = 0";
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = ipRemoteDb.Select(ref reader, query, ID.Value);
                    if (ret == TorvoLinReturnCode.General.Default.OK)
                    {
                        List<int> list = new List<int>();
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                                list.Add(reader.GetInt32(0));
                        }
                        return list; 
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                        if (ipRemoteDb != null)
                        {
                            ipRemoteDb.Destroy();
                            ipRemoteDb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                // Reached only after a failed query or an exception.
                return null;
            }
        }

        #region Constructor/Destructor
        /// <summary>
        /// Default constructor for plain AssetItem objects; it passes the class name and zero
        /// lengths to the base.
        /// </summary>
        public AssetItem()
            : this("AssetItem", 0, 0)
        {

        }

        /// <summary>
        /// For derived types, which pass their own class name and lengths to DataObjectBase.
        /// </summary>
        protected AssetItem(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength)
            : base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength)
        {
        }
        #endregion

        #region SaveIntoDB
        /// <summary>
        /// Recomputes DisplayLsmKey before the base insert, and fills LsmNum first when only the
        /// serial number is known. The row is then written with a key that matches the current LSM
        /// fields.
        /// </summary>
        public override bool InsertInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            UpdateDisplayLsmKey();
            return base.InsertInDB(_IpRemoteDb, _ResetWasChanged);
        }

        /// <summary>
        /// Delegates to the base SaveIntoDB2 and does not itself call UpdateDisplayLsmKey.
        /// </summary>
        public override bool SaveIntoDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            return base.SaveIntoDB2(_IpRemoteDb, _ResetWasChanged);
        }

        /// <summary>
        /// Runs the same key refresh as InsertInDB before the base update.
        /// </summary>
        public override bool UpdateInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
        {
            UpdateDisplayLsmKey();
            return base.UpdateInDB(_IpRemoteDb, _ResetWasChanged);
        }
        #endregion

        #region Private methodes
        /// <summary>
        /// Builds the display key from Camera, LsmID and LsmNum. When only the serial is known,
        /// LsmNum is first filled from LsmSerialNum through Storage. Nothing else changes unless
        /// Camera and LsmID are both set. Exceptions are logged and swallowed, so the insert or
        /// update that called this still goes ahead.
        /// </summary>
        private void UpdateDisplayLsmKey()
        {
            try
            {
                if (!m_LsmSerialNum.IsNull && m_LsmNum.IsNull)
                    m_LsmNum.Value = Storage.GetNumUserFromSerialNum(m_LsmSerialNum.Value);

                if (!m_Camera.IsNull && !m_LsmID.IsNull)
                {
                    // There are three cases. A non-light CLIP with LsmID 0 gives Cam, the camera,
                    // a slash and a two-digit LsmNum: Camera B with LsmNum 3 gives CamB/03. A
                    // light item, or LsmID 32767, gives an empty key. Anything else gives a
                    // three-digit LsmID, the camera, a slash and the two-digit LsmNum: LsmID 12,
                    // Camera A and LsmNum 5 give 012A/05.
                    if (!(bool)m_IsLight && m_LsmID.Value == 0 && m_Type.Value == CIPRemoteConstants.AssetItemType.CLIP)
                        m_DisplayLsmKey.Value = "Cam" + m_Camera.Value + "/" + string.Format("{0:D2}", m_LsmNum.Value);
                    else if ((bool)m_IsLight || m_LsmID.Value == 32767)
                        m_DisplayLsmKey.Value = "";
                    else
                        m_DisplayLsmKey.Value = string.Format("{0:D3}", m_LsmID.Value) + m_Camera.Value + "/" + string.Format("{0:D2}", m_LsmNum.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region ToByte/FromByte
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Public methode Database
        /// <summary>
        /// Writes a Clip into the database as this AssetItem and its Asset, all under s_Lock. The
        /// steps run in this order: read the stored state of an existing item, resolve or create
        /// the Asset, rebuild keywords, set Mode and Online, copy clip fields to the Asset, handle
        /// fill-and-key links and save the Asset (retrying once). Then it finds or creates the
        /// MediaItem, copies clip fields to this item and saves it. Last, it adds access rows,
        /// relinks secondary fill keys, pushes a VarID change to playlist rows and computes the
        /// restripe and retrim flags.
        /// </summary>
        public bool SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Clip _Clip, byte _LsmUserNetNbr, int _UserID, int[] _GroupsPublished, out int _AssetItemId, out int _AssetID, out TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _error, out List<AssetItem> _linkedAssetitems, out bool _varIDChanged, out bool _TCRestripped, out bool _ModifyTcIn, out bool _ClipRetrimmed)
        {
            string strSelect = null;
            bool _RetVal = true;
            string strSelectQuery = "";
            object objectReturn = null;
            int nbreRows = 0;

            // Out values start at their failure defaults: no linked items, IDs of -1 and every
            // change flag false. An early failure therefore still leaves every out parameter
            // assigned. The IDs are set only once their saves succeed.
            _linkedAssetitems = new List<AssetItem>();
            _AssetItemId = -1;
            _AssetID = -1;
            _error = TorvoLinReturnCode.General.Default.OK;

            int _TorbetorCode;
            RenlaNix.CIPRemoteConstants.KeywordType keytype;
            bool found;

            System.Data.SqlClient.SqlDataReader reader = null;
            IpDirectorCodecManagerIIDataOject dataObjCodecManager;

            bool OldNotUsed;
            string varID = "";
            _varIDChanged = false;
            _TCRestripped = false;
            _ClipRetrimmed = false;
            _ModifyTcIn = false;

            TimeCode oldTodTcIn = TimeCode.Empty;
            TimeCode oldUserTcIn = TimeCode.Empty;
            uint oldBorneIn = 0;
            uint oldBorneOut = 0;
            uint oldProtectOut = 0;
            // Taken before any save, because the save below assigns m_ID. The restripe and retrim
            // checks at the end use it to ignore items created by this call.
            bool wasNewItem = m_ID.IsNull;

            if (s_Lock != null)
            {
                lock (s_Lock)
                {
                    try
                    {
                        {
                            // Fresh scratch objects on every call keep one clip's Asset, Media and
                            // MediaItem values from leaking into the next save.
                            s_Asset = new Asset();
                            s_MediaItem = new MediaItem();
                            s_Media = new Media();

                            if (s_MediaItemList != null)
                                s_MediaItemList.Clear();

                            // For an existing item, the stored Asset link and the values needed
                            // for later comparisons are read first. VarID is kept for the playlist
                            // update, the fill-key fields go onto s_Asset, and the old TC In,
                            // ProtectOut and bornes are kept for the restripe and retrim checks.
                            // Setting s_Asset.ID here makes the new-item Asset lookup below skip,
                            // so this Asset is updated unless the train branch replaces it.
                            if (!m_ID.IsNull)
                            {
                                strSelectQuery = "SELECT AssetID, VarID, FillAndKeyID, FillAndKeyType, FillAndKeyPos, AssetItemTodTCIn, AssetItemUserTCIn, AssetItem.ProtectOut," +
                                                        "AssetItem.BorneIn,AssetItem.BorneOut FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID and AssetItem.ID=@1";

                                if (_IpRemoteDb.Select(ref reader, strSelectQuery, m_ID.Value) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    if (reader.Read())
                                    {
                                        // The value came from the row itself, so it is not marked
                                        // as changed.
                                        m_AssetID.Value = reader.GetInt32(0);
                                        m_AssetID.WasChanged = false;

                                        s_Asset.ID.Value = reader.GetInt32(0);
                                        if (!reader.IsDBNull(1))
                                            varID = reader.GetString(1).Trim();
                                        if (!reader.IsDBNull(2))
                                            s_Asset.FillKeyID.Value = reader.GetInt32(2);
                                        if (!reader.IsDBNull(3))
                                            s_Asset.FillAndKeyType.Value = (RenlaNix.CIPRemoteConstants.FillAndKeyType)reader.GetByte(3);
                                        if (!reader.IsDBNull(4))
                                            s_Asset.FillKeyPos.Value = reader.GetByte(4);
                                        // TC columns are read as 64-bit integers and passed to
                                        // FromDB as unsigned values. A NULL column leaves the old
                                        // value at Empty.
                                        if (!reader.IsDBNull(5))
                                            oldTodTcIn.FromDB((ulong)reader.GetInt64(5));
                                        if (!reader.IsDBNull(6))
                                            oldUserTcIn.FromDB((ulong)reader.GetInt64(6));
                                        // ProtectOut and the bornes stay 0 when the column is
                                        // NULL, and the checks below compare against that 0 like
                                        // any other value.
                                        if (!reader.IsDBNull(7))
                                            oldProtectOut = (uint)reader.GetInt32(7);
                                        if (!reader.IsDBNull(8))
                                            oldBorneIn = (uint)reader.GetInt32(8);
                                        if (!reader.IsDBNull(9))
                                            oldBorneOut = (uint)reader.GetInt32(9);

                                    }
                                    // Closed before the next query, so the connection carries no
                                    // open reader.
                                    reader.Close();
                                    reader = null;
                                }

                                // Runs only when the clip's DiffStatus was changed away from
                                // UPDATED while the stored item was UPDATED. In that case the item
                                // is moved to a copied Asset (forced) if the clip's TOD LimitOut
                                // differs from the stored one. When no LimitOut is stored, the
                                // move happens only if the clip's LimitOut is not Empty.
                                if (!_Clip.DiffStatus.IsNull && _Clip.DiffStatus.WasChanged && DiffStatus.Value == (byte)CIPRemoteConstants.LsmClipStatus.UPDATED &&
                                    _Clip.DiffStatus.Value != CIPRemoteConstants.LsmClipStatus.UPDATED)
                                {
                                    //Casser la coherence. Creation d'un nouvel Asset en y mettant la donnee LimitOut issu de la TOD.
                                    bool oldAssetUpdated;
                                    if (AssetItemTodLimitOut.IsNull)
                                    {
                                        if (_Clip.LimitOutTOD.Value != TimeCode.Empty)
                                            BreakAssetCoherence(true, out oldAssetUpdated);
                                    }
                                    else if (_Clip.LimitOutTOD.Value != AssetItemTodLimitOut.Value)
                                    {
                                        BreakAssetCoherence(true, out oldAssetUpdated);
                                    }
                                }

                                //New operation, LS Clip has been updated
                                if (_Clip.DiffStatus.Value == CIPRemoteConstants.LsmClipStatus.UPDATED)
                                {
                                    // For an updated clip, playlist elements using this item get
                                    // the clip's BorneOut when ProtectOut shrank or when no
                                    // ProtectOut was stored. Example: stored 500 and clip 400
                                    // updates them. Clip 600 does not, unless the stored value was
                                    // 0.
                                    if (_Clip.ProtectOut.Value < (uint)oldProtectOut)
                                        PlaylistControler.PlaylistElemManager.PlaylistElemMgr.UpdateBornesElemPlWithThisAssetItemID(ID.Value, _Clip.BorneOut.Value);
                                    else if (oldProtectOut == 0)
                                        PlaylistControler.PlaylistElemManager.PlaylistElemMgr.UpdateBornesElemPlWithThisAssetItemID(ID.Value, _Clip.BorneOut.Value);
                                }
                            }

                            // A train clip shares the Asset of the LsmID-0 train item on the same
                            // source. That source is found through the SourceItem with this serial
                            // number, camera number and MEDIA type. The first query excludes the
                            // SourceItem named like this clip and the second drops that filter;
                            // each result is accepted only when it holds exactly one Asset. If
                            // neither does, s_Asset keeps what it had: the stored Asset for an
                            // existing item, or a blank one.
                            if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                            {
                                found = false;
                                strSelectQuery = "SELECT Asset.* FROM ((SourceItem INNER JOIN MediaItem ON SourceItem.ID=MediaItem.SourceItemID) INNER JOIN "
                                    + "AssetItem ON MediaItem.ID=AssetItem.MediaItemID) INNER JOIN Asset ON AssetItem.AssetID=Asset.ID "
                                    + "WHERE SourceID = ("
                                    + "\tSELECT SourceID FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 AND Type = @3"
                                    + ") AND AssetItem.IsTrain=1 AND AssetItem.LsmID=0 AND SourceItem.Name != @4";


                                List<Asset> sourceItems;
                                if (s_Asset.SelectFromDB<Asset>(_IpRemoteDb, strSelectQuery, new object[] {
                                    _Clip.LsmSerialNum.Value,
                                    RenlaNix.CUtilities.GetCameraID(_Clip.Camera.Value),
                                    CIPRemoteConstants.SourceItemType.MEDIA, _Clip.IPClipName.Value }, false, out sourceItems) == TorvoLinReturnCode.General.Default.OK
                                    && sourceItems.Count == 1)
                                {
                                    s_Asset = sourceItems[0];
                                    found = true;
                                }
                                if (!found)
                                {
                                    strSelectQuery = "SELECT Asset.* FROM ((SourceItem INNER JOIN MediaItem ON SourceItem.ID=MediaItem.SourceItemID) INNER JOIN "
                                        + "AssetItem ON MediaItem.ID=AssetItem.MediaItemID) INNER JOIN Asset ON AssetItem.AssetID=Asset.ID "
                                        + "WHERE SourceID = ("
                                        + "\tSELECT SourceID FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 AND Type = @3"
                                        + ") AND AssetItem.IsTrain=1 AND AssetItem.LsmID=0";

                                    List<Asset> @as;
                                    if (s_Asset.SelectFromDB<Asset>(_IpRemoteDb, strSelectQuery, new object[] {
                                        _Clip.LsmSerialNum.Value,
                                        RenlaNix.CUtilities.GetCameraID(_Clip.Camera.Value),
                                        CIPRemoteConstants.SourceItemType.MEDIA }, false, out @as) == TorvoLinReturnCode.General.Default.OK
                                        && @as.Count == 1)
                                    {
                                        s_Asset = @as[0];
                                    }
                                }
                            }
                            else if (s_Asset.ID.IsNull)
                            {
                                // A new non-train item reuses the Asset of the single online MEDIA
                                // item with the same ClipLouthID and ClipMaterialID. With zero or
                                // several matches, or when either ID is missing, it gets a new
                                // Asset. If the query fails, the blank Asset from the start of the
                                // call is kept.
                                if (!_Clip.ClipLouthID.IsNull && !_Clip.ClipMaterialID.IsNull)
                                {
                                    strSelectQuery = "SELECT Asset.* FROM Asset WHERE ID IN (SELECT AssetID FROM AssetItem WHERE Type=@1 AND Online=@2 AND ClipLouthID=@3 AND ClipMaterialID=@4)";
                                    List<Asset> resultAsset;
                                    if (s_Asset.SelectFromDB<Asset>(_IpRemoteDb, strSelectQuery, new object[] { (byte)CIPRemoteConstants.AssetItemType.MEDIA, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _Clip.ClipLouthID.Value, _Clip.ClipMaterialID.Value }, false, out resultAsset) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        if (resultAsset.Count == 1)
                                            s_Asset = resultAsset[0];
                                        else
                                            s_Asset = new Asset();
                                    }
                                }
                                else
                                    s_Asset = new Asset();
                            }

                            // The virtual keyword strings are rebuilt from scratch on every save,
                            // with entries joined by a semicolon and a space.
                            s_Asset.VirtualKeywords.Value = "";
                            s_Asset.VirtualParticipantKeywords.Value = "";
                            bool kwChanged = false;
                            // Each clip keyword is looked up and added to a virtual string, but
                            // only indexes 0 to 4 have a KWID slot. A sixth keyword therefore
                            // appears in the strings without an ID on the Asset. A keyword whose
                            // wrapper is null is skipped entirely, and its KWID slot is left as it
                            // is on s_Asset.
                            for (int k = 0; k < _Clip.Keywords.Length; k++)
                            {
                                if (!_Clip.Keywords[k].IsNull)
                                {
                                    // -1 means no keyword ID, and it stays -1 for a blank keyword.
                                    _TorbetorCode = -1;
                                    if (_Clip.Keywords[k].Value.Trim() != "")
                                    {
                                        // The keyword lookup is case-insensitive and ignores
                                        // trailing blanks. The value is compared for equality, so
                                        // any % or _ in the keyword is matched literally.
                                        strSelectQuery = "SELECT ID, [Type] From Keyword WHERE LOWER(RTRIM(Value)) = @1";
                                        if (_IpRemoteDb.Select(ref reader, strSelectQuery, _Clip.Keywords[k].Value.Trim().ToLower()) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (reader.Read())
                                            {
                                                _TorbetorCode = reader.GetInt32(0);
                                                // Rows whose Type byte is 1 feed VirtualKeywords;
                                                // any other Type feeds VirtualParticipantKeywords.
                                                // Example: found keywords Goal (Type 1) and Referee
                                                // (Type 2) give VirtualKeywords Goal and
                                                // VirtualParticipantKeywords Referee.
                                                if (reader.GetByte(1) == 1)
                                                {
                                                    if (s_Asset.VirtualKeywords.Value == "")
                                                        s_Asset.VirtualKeywords.Value = _Clip.Keywords[k].Value.Trim();
                                                    else
                                                        s_Asset.VirtualKeywords.Value += "; " + _Clip.Keywords[k].Value.Trim();
                                                }
                                                else
                                                {
                                                    if (s_Asset.VirtualParticipantKeywords.Value == "")
                                                        s_Asset.VirtualParticipantKeywords.Value = _Clip.Keywords[k].Value.Trim();
                                                    else
                                                        s_Asset.VirtualParticipantKeywords.Value += "; " + _Clip.Keywords[k].Value.Trim();
                                                }
                                            }
                                            // Closed whether or not a row was found, before the
                                            // insert below uses the connection.
                                            reader.Close();
                                            reader = null;
                                        }

                                        //Not found so let's add it
                                        if (_TorbetorCode == -1)
                                        {
                                            // Unknown keywords are inserted as KEYWORD. The
                                            // insert's out value becomes the keyword ID used for
                                            // the KWID slot below.
                                            keytype = RenlaNix.CIPRemoteConstants.KeywordType.KEYWORD;
                                            strSelectQuery = "INSERT INTO Keyword(Value, Type) VALUES (@1,@2)";
                                            _IpRemoteDb.Insert(out _TorbetorCode, strSelectQuery, _Clip.Keywords[k].Value.Trim(), (int)keytype);

                                            if (keytype == RenlaNix.CIPRemoteConstants.KeywordType.KEYWORD)
                                            {
                                                if (s_Asset.VirtualKeywords.Value == "")
                                                    s_Asset.VirtualKeywords.Value = _Clip.Keywords[k].Value;
                                                else
                                                    s_Asset.VirtualKeywords.Value += "; " + _Clip.Keywords[k].Value.Trim();
                                            }
                                            else
                                            {
                                                if (s_Asset.VirtualParticipantKeywords.Value == "")
                                                    s_Asset.VirtualParticipantKeywords.Value = _Clip.Keywords[k].Value;
                                                else
                                                    s_Asset.VirtualParticipantKeywords.Value += "; " + _Clip.Keywords[k].Value;
                                            }
                                        }
                                    }

                                    // A found or inserted keyword sets the KWID slot for its index
                                    // and counts as a change. A blank keyword nulls the slot, and
                                    // counts as a change only when the clip's keyword was marked
                                    // changed. In that case WasChanged is forced so the NULL is
                                    // flagged for writing.
                                    switch (k)
                                    {
                                        case 0:
                                            if (_TorbetorCode != -1)
                                            {
                                                s_Asset.KWID1.Value = _TorbetorCode;
                                                kwChanged = true;
                                            }
                                            else
                                            {
                                                s_Asset.KWID1.SetToNull();
                                                if (_Clip.Keywords[k].WasChanged)
                                                {
                                                    kwChanged = true;
                                                    s_Asset.KWID1.WasChanged = true;
                                                }
                                            }
                                            break;
                                        case 1:
                                            if (_TorbetorCode != -1)
                                            {
                                                s_Asset.KWID2.Value = _TorbetorCode;
                                                kwChanged = true;
                                            }
                                            else
                                            {
                                                s_Asset.KWID2.SetToNull();
                                                if (_Clip.Keywords[k].WasChanged)
                                                {
                                                    kwChanged = true;
                                                    s_Asset.KWID2.WasChanged = true;
                                                }
                                            }
                                            break;
                                        case 2:
                                            if (_TorbetorCode != -1)
                                            {
                                                s_Asset.KWID3.Value = _TorbetorCode;
                                                kwChanged = true;
                                            }
                                            else
                                            {
                                                s_Asset.KWID3.SetToNull();
                                                if (_Clip.Keywords[k].WasChanged)
                                                {
                                                    kwChanged = true;
                                                    s_Asset.KWID3.WasChanged = true;
                                                }
                                            }
                                            break;
                                        case 3:
                                            if (_TorbetorCode != -1)
                                            {
                                                s_Asset.KWID4.Value = _TorbetorCode;
                                                kwChanged = true;
                                            }
                                            else
                                            {
                                                s_Asset.KWID4.SetToNull();
                                                if (_Clip.Keywords[k].WasChanged)
                                                {
                                                    kwChanged = true;
                                                    s_Asset.KWID4.WasChanged = true;
                                                }
                                            }
                                            break;
                                        case 4:
                                            if (_TorbetorCode != -1)
                                            {
                                                s_Asset.KWID5.Value = _TorbetorCode;
                                                kwChanged = true;
                                            }
                                            else
                                            {
                                                s_Asset.KWID5.SetToNull();
                                                if (_Clip.Keywords[k].WasChanged)
                                                {
                                                    kwChanged = true;
                                                    s_Asset.KWID5.WasChanged = true;
                                                }
                                            }
                                            break;
                                    }

                                }
                            }

                            // If any KWID changed, an empty virtual string becomes NULL and is
                            // marked changed. If none changed, it becomes NULL and is marked
                            // unchanged. Example: a clip whose only keyword was erased flags both
                            // strings as changed NULLs; a clip with no keyword marked changed
                            // leaves them unflagged.
                            if (kwChanged)
                            {
                                if (s_Asset.VirtualKeywords.Value == "")
                                {
                                    s_Asset.VirtualKeywords.SetToNull();
                                    s_Asset.VirtualKeywords.WasChanged = true;
                                }
                                if (s_Asset.VirtualParticipantKeywords.Value == "")
                                {
                                    s_Asset.VirtualParticipantKeywords.SetToNull();
                                    s_Asset.VirtualParticipantKeywords.WasChanged = true;
                                }
                            }
                            else
                            {
                                if (s_Asset.VirtualKeywords.Value == "")
                                {
                                    s_Asset.VirtualKeywords.SetToNull();
                                    s_Asset.VirtualKeywords.WasChanged = false;
                                }
                                if (s_Asset.VirtualParticipantKeywords.Value == "")
                                {
                                    s_Asset.VirtualParticipantKeywords.SetToNull();
                                    s_Asset.VirtualParticipantKeywords.WasChanged = false;
                                }
                            }

                            if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                            {
                                // TrainValid OK gives ONLINE; any other value gives ARCHIVED.
                                m_Online.Value = _Clip.TrainValid.Value == (byte)CIPRemoteConstants.LsmClipTrainStatus.OK ? CIPRemoteConstants.OnlineStatus.ONLINE : CIPRemoteConstants.OnlineStatus.ARCHIVED;
                                // Train clips take their mode from the online MEDIA SourceItem for
                                // this serial and camera. Other clips take it from the Storage row
                                // for the serial, through the s_StorageMode cache. Both fall back
                                // to DEFILITCH. Mode must be set here because the Asset name rule
                                // below reads it.
                                m_Mode.Value = GetSourceItemMode(_Clip.LsmSerialNum.Value, _Clip.Camera.Value);

                            }
                            else
                            {
                                m_Mode.Value = GetStorageMode(_Clip.LsmSerialNum.Value);
                                m_Online.Value = CIPRemoteConstants.OnlineStatus.ONLINE;
                            }

                            //MS list data
                            if (!_Clip.MSListID.IsNull && _Clip.MSListID.Value == 0)
                            {
                                // A list ID of 0 becomes NULL on both the clip and the Asset, and
                                // only then is a position of 0 also turned into NULL; a 0 position
                                // with a non-zero list ID is kept. These NULLs are set before the
                                // copy below, which skips null clip fields.
                                _Clip.MSListID.SetToNull();
                                s_Asset.MSListID.SetToNull();

                                if (!_Clip.MSListPos.IsNull && _Clip.MSListPos.Value == 0)
                                {
                                    _Clip.MSListPos.SetToNull();
                                    s_Asset.MSListPos.SetToNull();
                                }
                            }

                            // An empty gang Guid is turned into NULL, on the clip as well, so the
                            // copy below does not put Guid.Empty on the Asset.
                            if (!_Clip.GangGuid.IsNull && _Clip.GangGuid.Value == System.Guid.Empty)
                            {
                                _Clip.GangGuid.SetToNull();

                                s_Asset.GangGuid.SetToNull();
                            }

                            // Non-train clips always name the Asset; a train clip sets the name
                            // only in DEFILITCH mode.
                            if (!_Clip.IPClipName.IsNull && ((_Clip.LsmID.Value != CIPRemoteConstants.LsmClipTrainID) || (m_Mode.Value == CIPRemoteConstants.Mode.DEFILITCH
                                && _Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID )))
                                s_Asset.Name.Value = _Clip.IPClipName.Value;

                            // From here on, each clip field is copied to the Asset only when it is
                            // not null.
                            if (!_Clip.ThumbnailTCRefPath.IsNull)
                                s_Asset.ThumbnailTCRefPath.Value = _Clip.ThumbnailTCRefPath.Value;

                            if (!_Clip.GangGuid.IsNull)
                                s_Asset.GangGuid.Value = _Clip.GangGuid.Value;

                            if (!_Clip.FillAndKeyGuid.IsNull)
                                s_Asset.FillKeyGuid.Value = _Clip.FillAndKeyGuid.Value;

                            if (!_Clip.MSListID.IsNull)
                                s_Asset.MSListID.Value = _Clip.MSListID.Value;

                            if (!_Clip.MSListPos.IsNull)
                                s_Asset.MSListPos.Value = _Clip.MSListPos.Value;

                            if (!_Clip.InterestLevel.IsNull)
                                s_Asset.InterestLevel.Value = _Clip.InterestLevel.Value;

                            if (!_Clip.PrimaryType.IsNull)
                                s_Asset.PrimaryType.Value = _Clip.PrimaryType.Value;

                            if (!_Clip.ProfileID.IsNull)
                                s_Asset.ProfileID.Value = _Clip.ProfileID.Value;

                            if (!_Clip.TapeID.IsNull)
                                s_Asset.TapeID.Value = _Clip.TapeID.Value;


                            // The clip's PrimaryType picks which set, TOD or user, becomes the
                            // Asset's TC In/Out and Limit In/Out.
                            if (_Clip.PrimaryType.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD)
                            {
                                if (!_Clip.TCInTOD.IsNull)
                                    s_Asset.TCIn.Value = _Clip.TCInTOD.Value;

                                if (!_Clip.TCOutTOD.IsNull)
                                    s_Asset.TCOut.Value = _Clip.TCOutTOD.Value;

                                if (!_Clip.LimitInTOD.IsNull)
                                    s_Asset.LimitIn.Value = _Clip.LimitInTOD.Value;

                                if (!_Clip.LimitOutTOD.IsNull)
                                    s_Asset.LimitOut.Value = _Clip.LimitOutTOD.Value;
                            }
                            else
                            {
                                if (!_Clip.TCInUSR.IsNull)
                                    s_Asset.TCIn.Value = _Clip.TCInUSR.Value;

                                if (!_Clip.TCOutUSR.IsNull)
                                    s_Asset.TCOut.Value = _Clip.TCOutUSR.Value;

                                if (!_Clip.LimitInUSR.IsNull)
                                    s_Asset.LimitIn.Value = _Clip.LimitInUSR.Value;

                                if (!_Clip.LimitOutUSR.IsNull)
                                    s_Asset.LimitOut.Value = _Clip.LimitOutUSR.Value;
                            }

                            if (!_Clip.TCDuration.IsNull)
                                s_Asset.TCDuration.Value = _Clip.TCDuration.Value;

                            if (!_Clip.LimitDuration.IsNull)
                                s_Asset.LimitDuration.Value = _Clip.LimitDuration.Value;

                            if (!_Clip.VideoFormat.IsNull)
                                s_Asset.VideoFormat.Value = _Clip.VideoFormat.Value;

                            if (!_Clip.MaterialCreationDate.IsNull)
                                s_Asset.CreationDate.Value = _Clip.MaterialCreationDate.Value;

                            //Decide la nature du FillKey
                            if ((s_Asset.FillKeyID.IsNull || s_Asset.FillKeyID.Value <= 0) && _Clip.FillAndKeyType.WasChanged && (int)s_Asset.FillAndKeyType.Value != _Clip.FillAndKeyType.Value)
                            {
                                // The clip's fill-and-key type is taken only when all three hold:
                                // the Asset is in no fill-key group (ID null or at most 0), the
                                // clip's type was marked changed, and it differs from the Asset's
                                // type.
                                s_Asset.FillAndKeyType.Value = (RenlaNix.CIPRemoteConstants.FillAndKeyType)_Clip.FillAndKeyType.Value;
                            }

                            // A type that is still null is given a definite value: PRIMARY or
                            // SECONDARY when it reads as one of those, and NOT_LINKED otherwise or
                            // if reading throws.
                            if (s_Asset.FillAndKeyType.IsNull)
                            {
                                try
                                {
                                    if (s_Asset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.PRIMARY)
                                        s_Asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.PRIMARY;
                                    else if (s_Asset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.SECONDARY)
                                        s_Asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.SECONDARY;
                                    else
                                        s_Asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.NOT_LINKED;
                                }
                                catch
                                {
                                    s_Asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.NOT_LINKED;
                                }
                            }

                            // Only non-train clips whose FillAndKeyLouthID changed touch fill-key
                            // links. A non-blank ID links the Asset through SetFillAndKey. A blank
                            // ID unlinks it through UnlinkFillKey when the Asset has a group and
                            // is not SECONDARY. Both edit s_Asset before it is saved below, and
                            // both replace _linkedAssetitems.
                            if (_Clip.LsmID.Value != CIPRemoteConstants.LsmClipTrainID && _Clip.FillAndKeyLouthID.WasChanged)
                            {
                                if (!_Clip.FillAndKeyLouthID.IsNull && _Clip.FillAndKeyLouthID.Value.Trim() != "")
                                    this.SetFillAndKey(_Clip, s_Asset, _IpRemoteDb, out _linkedAssetitems);
                                else if (!s_Asset.FillKeyID.IsNull && s_Asset.FillAndKeyType.Value != CIPRemoteConstants.FillAndKeyType.SECONDARY)
                                    this.UnlinkFillKey(_Clip, s_Asset, _IpRemoteDb, out _linkedAssetitems);
                            }

                            // An ID of -1 is cleared with Reset before the save.
                            if (s_Asset.ID.Value == -1)
                                s_Asset.ID.Reset();

                            // If the first save fails, the ID is reset and the save is tried once
                            // more. Two failures make the whole call return false and skip the
                            // MediaItem and item steps.
                            if (!s_Asset.SaveIntoDB(_IpRemoteDb, false))
                            {
                                s_Asset.ID.Reset();
                                if (!s_Asset.SaveIntoDB(_IpRemoteDb, false))
                                {
                                    _RetVal = false;
                                }
                            }

                            if (_RetVal)
                            {
                                // This item now points at the saved Asset, whose ID also goes out
                                // through _AssetID.
                                m_AssetID.Value = s_Asset.ID.Value;
                                if (m_ID.IsNull)
                                {
                                    m_AssetID.WasChanged = false;
                                }
                                _AssetID = s_Asset.ID.Value;

                                //Search media Item to update
                                if (!_Clip.LsmID.IsNull)
                                {
                                    // A MediaItem is searched for only when the clip carries a
                                    // LouthID with a name: SourceLouthID and SourceName for normal
                                    // clips, ClipLouthID and IPClipName for train clips. Otherwise
                                    // a new item fails the call, and an existing item keeps its
                                    // MediaItemID.
                                    if ((!_Clip.SourceLouthID.IsNull && !_Clip.SourceName.IsNull && _Clip.LsmID.Value != CIPRemoteConstants.LsmClipTrainID)
                                        || (!_Clip.ClipLouthID.IsNull && !_Clip.IPClipName.IsNull && _Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID))
                                    {
                                        // Search MediaItemID among this LotuhID

                                        if (s_MediaItemList == null || s_MediaItemList.Count == 0)
                                        {
                                            // The LouthID to match is ClipLouthID for train clips
                                            // and SourceLouthID otherwise.
                                            string louthid = "";
                                            if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                                louthid = _Clip.ClipLouthID.Value;
                                            else
                                                louthid = _Clip.SourceLouthID.Value;

                                            // A cache hit sets MediaItemID and keeps the MediaItem
                                            // name in strSelect. That name later fills SourceName
                                            // when the clip has none.
                                            if (s_MediaItemLouthID.ContainsKey(louthid))
                                            {
                                                m_MediaItemID.Value = s_MediaItemLouthID[louthid].ID.Value;
                                                strSelect = s_MediaItemLouthID[louthid].Name.Value;
                                            }
                                            else if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                            {
                                                // Train lookup: an ESSENCE MediaItem with this
                                                // LouthID, under a MEDIA SourceItem with the clip's
                                                // serial number and a Num equal to the camera index
                                                // plus one.
                                                strSelectQuery = "SELECT ID, Name FROM MediaItem WHERE Type=@1 AND LouthID=@2 AND SourceItemID IN(SELECT ID FROM SourceItem WHERE LsmSerialNum=@3 AND Type=@4 AND Num=@5)";
                                                if (_IpRemoteDb.Select(ref reader, strSelectQuery, (byte)CIPRemoteConstants.MediaItemType.ESSENCE, louthid,
                                                _Clip.LsmSerialNum.Value, (byte)CIPRemoteConstants.SourceItemType.MEDIA, (CUtilities.GetCameraIndex(_Clip.Camera.Value) + 1)) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (reader.Read())
                                                    {
                                                        MediaItem mediait = new MediaItem();
                                                        mediait.ID.Value = reader.GetInt32(0);
                                                        if (!reader.IsDBNull(1))
                                                            mediait.Name.Value = reader.GetString(1);

                                                        m_MediaItemID.Value = reader.GetInt32(0);
                                                        // Cached only after a row was read. The ContainsKey
                                                        // check above, made under s_Lock, keeps Add from
                                                        // meeting a duplicate key.
                                                        s_MediaItemLouthID.Add(louthid, mediait);

                                                        strSelect = mediait.Name.Value;
                                                    }
                                                    reader.Close();
                                                    reader = null;
                                                }
                                            }
                                            else
                                            {
                                                // Normal lookup: the ESSENCE MediaItem with this
                                                // LouthID and the highest ID.
                                                strSelectQuery = "SELECT ID, Name FROM MediaItem WHERE Type=@1 AND LouthID=@2 ORDER BY ID desc";
                                                if (_IpRemoteDb.Select(ref reader, strSelectQuery, (byte)CIPRemoteConstants.MediaItemType.ESSENCE, louthid) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (reader.Read())
                                                    {
                                                        MediaItem mediait = new MediaItem();
                                                        mediait.ID.Value = reader.GetInt32(0);
                                                        if (!reader.IsDBNull(1))
                                                            mediait.Name.Value = reader.GetString(1);

                                                        m_MediaItemID.Value = reader.GetInt32(0);
                                                        s_MediaItemLouthID.Add(louthid, mediait);

                                                        strSelect = mediait.Name.Value;
                                                    }
                                                    reader.Close();
                                                    reader = null;
                                                }
                                            }
                                        }

                                        // Not Found
                                        if (m_MediaItemID.IsNull)
                                        {
                                            // No MediaItem was found, so one is created. This
                                            // needs both SourceName and SourceLouthID on the clip,
                                            // even for a train clip; without them the call fails.
                                            // A train clip first looks for the Media of the
                                            // LsmID-0 items on the same source, excluding the
                                            // SourceItem named like the clip and ordered by
                                            // Online, and takes the first. Otherwise a new Media
                                            // is named from IPClipName (train) or SourceName.
                                            if (!_Clip.SourceName.IsNull && !_Clip.SourceLouthID.IsNull)
                                            {
                                                // Search Media of this LsmSerial, Cam and Name

                                                s_Media = new Media();
                                                List<Media> mediaTemp = new List<Media>();
                                                if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                                {
                                                    strSelectQuery = "SELECT Media.* FROM (SourceItem INNER JOIN MediaItem ON SourceItem.ID=MediaItem.SourceItemID) INNER JOIN  Media ON MediaItem.MediaID=Media.ID " +
                                                                     " WHERE SourceID = (" +
                                                                     "\t\tSELECT SourceID FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 AND Type = @3" +
                                                                     ") AND MediaItem.LsmID=0 AND SourceItem.Name != @4 ORDER BY MediaItem.Online";
                                                    s_Media.SelectFromDB<Media>(_IpRemoteDb, strSelectQuery, new object[] { _Clip.LsmSerialNum.Value, RenlaNix.CUtilities.GetCameraID(_Clip.Camera.Value), CIPRemoteConstants.SourceItemType.MEDIA, _Clip.IPClipName.Value }, false, out mediaTemp);
                                                }

                                                if (mediaTemp.Count > 0)
                                                    s_Media = mediaTemp[0];
                                                else if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                                    s_Media.Name.Value = _Clip.IPClipName.Value;
                                                else
                                                    s_Media.Name.Value = _Clip.SourceName.Value;

                                                // An existing Media is reused without an insert; a
                                                // new one must insert successfully. The new
                                                // MediaItem is ESSENCE and TO_CREATE, takes this
                                                // item's Online value and the LouthID chosen above,
                                                // and for train clips also takes the clip name and
                                                // Mode.
                                                if (mediaTemp.Count > 0 || s_Media.InsertInDB(_IpRemoteDb, false))
                                                {
                                                    s_MediaItem = new MediaItem();
                                                    s_MediaItem.MediaID.Value = s_Media.ID.Value;
                                                    s_MediaItem.Online.Value = m_Online.Value;
                                                    s_MediaItem.Type.Value = RenlaNix.CIPRemoteConstants.MediaItemType.ESSENCE;
                                                    s_MediaItem.Status.Value = CIPRemoteConstants.SQLStatus.TO_CREATE;

                                                    if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                                        s_MediaItem.LouthID.Value = _Clip.ClipLouthID.Value;
                                                    else
                                                        s_MediaItem.LouthID.Value = _Clip.SourceLouthID.Value;

                                                    if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                                    {
                                                        s_MediaItem.Name.Value = _Clip.IPClipName.Value;
                                                        s_MediaItem.Mode.Value = m_Mode.Value;
                                                    }
                                                    else
                                                        s_MediaItem.Name.Value = _Clip.SourceName.Value;

                                                    // A failed MediaItem insert fails the call; success
                                                    // links this item to the new MediaItem.
                                                    if (!s_MediaItem.InsertInDB(_IpRemoteDb, false))
                                                        _RetVal = false;
                                                    else
                                                        m_MediaItemID.Value = s_MediaItem.ID.Value;
                                                }
                                                else
                                                    _RetVal = false;
                                            }
                                            else
                                                _RetVal = false;
                                        }
                                        else if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                        {
                                            //Media Item Found, on le s'assure que le bon Media est fet
                                            strSelectQuery = "SELECT Media.* FROM (SourceItem INNER JOIN MediaItem ON SourceItem.ID=MediaItem.SourceItemID) INNER JOIN  Media ON MediaItem.MediaID=Media.ID " +
                                                                 " WHERE SourceID = (" +
                                                                 "\t\tSELECT SourceID FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 AND Type = @3" +
                                                                 ") AND MediaItem.LsmID=0 AND SourceItem.Name != @4 ORDER BY MediaItem.Online";
                                            List<Media> mediaTemp = new List<Media>();
                                            s_Media.SelectFromDB<Media>(_IpRemoteDb, strSelectQuery, new object[] { _Clip.LsmSerialNum.Value, RenlaNix.CUtilities.GetCameraID(_Clip.Camera.Value), CIPRemoteConstants.SourceItemType.MEDIA, _Clip.IPClipName.Value }, false, out mediaTemp);
                                            //Forcage du mode
                                            string _updquery = "UPDATE MediaItem SET Mode=@1 " +
                                                           "  WHERE ID=@2";
                                            // For a train clip whose MediaItem was found, that
                                            // MediaItem's Mode is forced to this item's Mode. The
                                            // update's result is not used.
                                            OldNotUsed = _IpRemoteDb.Update(out nbreRows, _updquery, (byte)m_Mode.Value, m_MediaItemID.Value) == TorvoLinReturnCode.General.Default.OK;

                                            // Media reconciliation runs only when a sibling Media
                                            // was found and this MediaItem loads.
                                            if (mediaTemp.Count > 0)
                                            {
                                                MediaItem media = new MediaItem();
                                                media.ID.Value = m_MediaItemID.Value;
                                                if (media.LoadFromDB(true))
                                                {
                                                    // When the sibling's Media differs from this
                                                    // MediaItem's Media, every MediaItem on the higher
                                                    // Media ID is moved to the lower one. Example:
                                                    // sibling Media 10 and ours 14 moves all MediaID 14
                                                    // rows to 10. Sibling 20 and ours 14 moves all
                                                    // MediaID 20 rows to 14.
                                                    if (mediaTemp[0].ID.Value != media.MediaID.Value)
                                                    {
                                                        if (mediaTemp[0].ID.Value < media.MediaID.Value)
                                                        {
                                                            //Update All With new MediaID
                                                            _updquery = "UPDATE MediaItem SET MediaID=@1 " +
                                                           "  WHERE MediaID=@2";
                                                            if (_IpRemoteDb.Update(out nbreRows, _updquery, mediaTemp[0].ID.Value, media.MediaID.Value) == TorvoLinReturnCode.General.Default.OK)
                                                            {
                                                            }
                                                        }
                                                        else
                                                        {
                                                            //Update All With previous
                                                            _updquery = "UPDATE MediaItem SET MediaID=@1 " +
                                                           "  WHERE MediaID=@2";
                                                            if (_IpRemoteDb.Update(out nbreRows, _updquery, media.MediaID.Value, mediaTemp[0].ID.Value) == TorvoLinReturnCode.General.Default.OK)
                                                            {
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (m_ID.IsNull)
                                    {
                                        // A new item with no usable LouthID cannot get a
                                        // MediaItem, so the call fails.
                                        _RetVal = false;
                                    }
                                }

                                if (_RetVal)
                                {
                                    // StorageID comes from the Storage row whose SerialNumber
                                    // matches. A missing row or a non-integer result leaves
                                    // StorageID unchanged.
                                    strSelectQuery = "SELECT ID From Storage WHERE SerialNumber = @1";
                                    if (_IpRemoteDb.Scalar(ref objectReturn, strSelectQuery, _Clip.LsmSerialNum.Value) == TorvoLinReturnCode.General.Default.OK && objectReturn != null && objectReturn != DBNull.Value && objectReturn is int)
                                        StorageID.Value = (int)objectReturn;
                                }

                                if (_RetVal)
                                {
                                    // Copy phase: the item becomes a CLIP and each non-null clip
                                    // field is copied. LsmNum always comes from _LsmUserNetNbr.
                                    m_Type.Value = CIPRemoteConstants.AssetItemType.CLIP;

                                    if (!_Clip.IPClipName.IsNull)
                                        m_Name.Value = _Clip.IPClipName.Value;

                                    if (!_Clip.LsmSerialNum.IsNull)
                                        m_LsmSerialNum.Value = _Clip.LsmSerialNum.Value;

                                    m_LsmNum.Value = _LsmUserNetNbr;

                                    if (!_Clip.LsmID.IsNull)
                                        m_LsmID.Value = _Clip.LsmID.Value;

                                    if (!_Clip.Camera.IsNull)
                                        m_Camera.Value = _Clip.Camera.Value;

                                    if (!_Clip.ClipLouthID.IsNull)
                                        m_ClipLouthID.Value = _Clip.ClipLouthID.Value;

                                    if (!_Clip.ClipMaterialID.IsNull)
                                        m_ClipMaterialID.Value = _Clip.ClipMaterialID.Value;

                                    if (!_Clip.CameraPref.IsNull)
                                        m_CameraPref.Value = _Clip.CameraPref.Value;

                                    if (!_Clip.SourceLouthID.IsNull)
                                        m_SourceLouthID.Value = _Clip.SourceLouthID.Value;

                                    // SourceName is the clip's own, with trailing blanks removed,
                                    // when it is not blank. Otherwise, for a non-zero LsmID, it is
                                    // the name of the MediaItem found by LouthID in this call, if
                                    // there was one.
                                    if (!_Clip.SourceName.IsNull && _Clip.SourceName.Value.Trim() != "")
                                        m_SourceName.Value = _Clip.SourceName.Value.TrimEnd();
                                    else if (LsmID.Value != 0 && strSelect != null)
                                        m_SourceName.Value = strSelect;

                                    // Must stay after the SourceLouthID copy above, because for
                                    // train clips it overwrites that value with ClipLouthID.
                                    if (!_Clip.ClipLouthID.IsNull && m_LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                        m_SourceLouthID.Value = _Clip.ClipLouthID.Value;

                                    if (!_Clip.VarID.IsNull)
                                        m_VarID.Value = _Clip.VarID.Value;

                                    if (!_Clip.CreatedForTimeLine.IsNull)
                                        m_CreatedForTimeLine.Value = _Clip.CreatedForTimeLine.Value;

                                    if (!_Clip.MaterialCreationDate.IsNull)
                                        m_MaterialCreationDate.Value = _Clip.MaterialCreationDate.Value;

                                    if (!_Clip.ProtectIn.IsNull)
                                        m_ProtectIn.Value = _Clip.ProtectIn.Value;

                                    if (!_Clip.ProtectOut.IsNull)
                                        m_ProtectOut.Value = _Clip.ProtectOut.Value;

                                    if (!_Clip.BorneIn.IsNull)
                                        m_BorneIn.Value = _Clip.BorneIn.Value;

                                    if (!_Clip.BorneOut.IsNull)
                                        m_BorneOut.Value = _Clip.BorneOut.Value;

                                    if (!_Clip.FillAndKeyLouthID.IsNull)
                                        m_FillAndKeyLouthID.Value = _Clip.FillAndKeyLouthID.Value;

                                    if (!_Clip.NbChannelAV.IsNull)
                                        m_NbChannelAV.Value = _Clip.NbChannelAV.Value;

                                    if (!_Clip.AudioMode.IsNull)
                                    {
                                        m_AudioMode.Value = _Clip.AudioMode.Value;
                                    }

                                    // The codec manager converts the clip's codec fields. Each
                                    // converted value is copied only when its WasChanged flag is
                                    // set, so fields the converter did not report keep their
                                    // current values on this item.
                                    dataObjCodecManager = CodecManagerII.GetFromXt(new XtCodecManagerIIDataOject(_Clip));
                                    if (dataObjCodecManager.AspectRatioWasChanged)
                                        m_AspectRatio.Value = (int)dataObjCodecManager.AspectRatio;

                                    if (dataObjCodecManager.VideoFormatWasChanged)
                                        m_VideoFormat.Value = (byte)(int)dataObjCodecManager.VideoFormat;

                                    if (dataObjCodecManager.IpdVideoFormatWasChanged)
                                        m_IpdVideoFormat.Value = (int)dataObjCodecManager.IpdVideoFormat;

                                    if (dataObjCodecManager.VideoFrequencyWasChanged)
                                        m_VideoFrequency.Value = (byte)(int)dataObjCodecManager.VideoFrequency;

                                    if (dataObjCodecManager.VideoCodecWasChanged)
                                        m_VideoCompressionType.Value = (byte)(int)dataObjCodecManager.VideoCodec;

                                    if (dataObjCodecManager.VideoBitRateWasChanged)
                                        m_VideoCompressionRate.Value = (UInt16)dataObjCodecManager.VideoBitRate;

                                    if (dataObjCodecManager.AudioTypeWasChanged)
                                        m_AudioType.Value = (byte)(int)dataObjCodecManager.AudioType;

                                    if (dataObjCodecManager.VideoModeWasChanged)
                                        m_VideoMode.Value = (int)dataObjCodecManager.VideoMode;

                                    if (dataObjCodecManager.VideoWrapperWasChanged)
                                        m_VideoWrapper.Value = (int)dataObjCodecManager.VideoWrapper;

                                    if (dataObjCodecManager.Is3DWasChanged)
                                        m_Is3D.Value = dataObjCodecManager.Is3D;

                                    if (dataObjCodecManager.IsAudioCodecWasChanged)
                                        m_AudioCodec.Value = (byte)(int)dataObjCodecManager.AudioCodec;

                                    if (!_Clip.VBI.IsNull)
                                        m_VBI.Value = _Clip.VBI.Value;

                                    if (!_Clip.DisplayLsmKey.IsNull)
                                        m_DisplayLsmKey.Value = _Clip.DisplayLsmKey.Value;

                                    if (!_Clip.SortLsmKey1.IsNull)
                                        m_SortLsmKey1.Value = _Clip.SortLsmKey1.Value;

                                    if (!_Clip.DiffStatus.IsNull)
                                        m_DiffStatus.Value = (byte)(int)_Clip.DiffStatus.Value;

                                    if (!_Clip.ProtectedStatus.IsNull)
                                        m_ProtectedStatus.Value = _Clip.ProtectedStatus.Value;

                                    if (!_Clip.CClipVersion.IsNull)
                                        m_CClipVersion.Value = _Clip.CClipVersion.Value;

                                    if (!_Clip.XFileStatus.IsNull)
                                        m_XFileStatus.Value = _Clip.XFileStatus.Value;

                                    if (!_Clip.LastCreationRequest.IsNull)
                                        LastCreationRequest.Value = _Clip.LastCreationRequest.Value;

                                    if (!_Clip.RetryCounter.IsNull)
                                        RetryCounter.Value = _Clip.RetryCounter.Value;

                                    // IsTrain follows LsmID only when the clip's LsmID was marked
                                    // changed and is not null.
                                    if (_Clip.LsmID.WasChanged && !_Clip.LsmID.IsNull)
                                    {
                                        if (_Clip.LsmID.Value == CIPRemoteConstants.LsmClipTrainID)
                                        {
                                            m_IsTrain.Value = true;
                                        }
                                        else
                                        {
                                            m_IsTrain.Value = false;
                                        }
                                    }

                                    if (!_Clip.ThirdParty_ID.IsNull)
                                        m_ThirdParty_ID.Value = _Clip.ThirdParty_ID.Value;

                                    if (!_Clip.FileName.IsNull)
                                        m_Filename.Value = _Clip.FileName.Value;

                                    // Both TC sets are stored on the item, whatever the clip's
                                    // PrimaryType.
                                    if (!_Clip.TCInUSR.IsNull)
                                        AssetItemUserTCIn.Value = _Clip.TCInUSR.Value;

                                    if (!_Clip.TCOutUSR.IsNull)
                                        AssetItemUserTCOut.Value = _Clip.TCOutUSR.Value;

                                    if (!_Clip.LimitInUSR.IsNull)
                                        AssetItemUserLimitIn.Value = _Clip.LimitInUSR.Value;

                                    if (!_Clip.LimitOutUSR.IsNull)
                                        AssetItemUserLimitOut.Value = _Clip.LimitOutUSR.Value;

                                    if (!_Clip.TCInTOD.IsNull)
                                        AssetItemTodTCIn.Value = _Clip.TCInTOD.Value;

                                    if (!_Clip.TCOutTOD.IsNull)
                                        AssetItemTodTCOut.Value = _Clip.TCOutTOD.Value;

                                    if (!_Clip.LimitInTOD.IsNull)
                                        AssetItemTodLimitIn.Value = _Clip.LimitInTOD.Value;

                                    if (!_Clip.LimitOutTOD.IsNull)
                                        AssetItemTodLimitOut.Value = _Clip.LimitOutTOD.Value;


                                    if (!_Clip.TCSourceTOD.IsNull)
                                        TCSourceTOD.Value = _Clip.TCSourceTOD.Value;

                                    if (!_Clip.TCSourceUSR.IsNull)
                                        TCSourceUSR.Value = _Clip.TCSourceUSR.Value;

                                    if (!_Clip.PrimaryTypeTCSource.IsNull)
                                        PrimaryTypeTCSource.Value = _Clip.PrimaryTypeTCSource.Value;

                                    if (!_Clip.Mode.IsNull)
                                        Mode.Value = _Clip.Mode.Value;

                                    // Every save through this path marks the item TO_CREATE.
                                    Status.Value = CIPRemoteConstants.SQLStatus.TO_CREATE;

                                    //Cela est fait jusque ici pour avoir un traitement des mis a jour dans un train.
                                    if (!_Clip.DiffStatus.IsNull)
                                    {
                                        // DiffStatus is written again here, and an OK status also
                                        // clears GroupGuid.
                                        DiffStatus.Value = (byte)_Clip.DiffStatus;
                                        if (_Clip.DiffStatus.Value == CIPRemoteConstants.LsmClipStatus.OK)
                                        {
                                            GroupGuid.SetToNull();
                                        }
                                    }

                                    // On success, the new or existing ID goes out through
                                    // _AssetItemId.
                                    if (!SaveIntoDB(_IpRemoteDb, false))
                                    {
                                        _RetVal = false;
                                    }
                                    else
                                    {

                                        _AssetItemId = m_ID.Value;
                                    }
                                }
                            }

                            if (_RetVal && _UserID > 0)
                            {
                                strSelectQuery = "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES(@1,@2,@3)";
                                // On every successful call with a positive user, an owner row with
                                // IsProprio true is inserted, whether or not the item already
                                // existed. The insert's result does not affect the return value.
                                _IpRemoteDb.Insert(out _TorbetorCode, strSelectQuery, _UserID, _AssetItemId, true);
                            }

                            // Each published group becomes an AssetItemAccess row with IsProprio
                            // false; these are the rows PublishedGroupIds reads back. Results are
                            // not checked.
                            if (_RetVal && _GroupsPublished != null && _GroupsPublished.Length > 0)
                            {
                                strSelectQuery = "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) VALUES(@1,@2,@3)";
                                for (int igroup = 0; igroup < _GroupsPublished.Length; igroup++)
                                    _IpRemoteDb.Insert(out nbreRows, strSelectQuery, ID.Value, _GroupsPublished[igroup], false);
                            }
                            //Check if there is an asset secondary to take its fills
                            if (m_LsmID.Value != CIPRemoteConstants.LsmClipTrainID && s_Asset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.SECONDARY && _Clip.ClipLouthID.WasChanged && _Clip.ClipLouthID.Value.Trim() != "")
                            {
                                // When this clip's Asset is SECONDARY and its ClipLouthID changed,
                                // every online CLIP with a non-zero LsmID whose FillAndKeyLouthID
                                // names this LouthID is relinked with SetFillAndKey.
                                strSelectQuery = "SELECT ID FROM AssetItem WHERE Type=@1 AND LsmID!=0 AND Online=@2 AND FillAndKeyLouthID=@3";
                                if (_IpRemoteDb.Select(ref reader, strSelectQuery, (byte)CIPRemoteConstants.AssetItemType.CLIP, (byte)CIPRemoteConstants.OnlineStatus.ONLINE, _Clip.ClipLouthID.Value) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // IDs are collected and the reader closed before the loop, so
                                    // the loads and SetFillAndKey calls run with no reader open on
                                    // this connection.
                                    List<int> idItems = new List<int>();
                                    while (reader.Read())
                                        idItems.Add(reader.GetInt32(0));
                                    reader.Close();
                                    reader = null;

                                    // Items whose clip or Asset fails to load are skipped without
                                    // an error.
                                    for (int i = 0; i < idItems.Count; i++)
                                    {
                                        Clip secundary = new Clip();
                                        secundary.IPClipID.Value = idItems[i];
                                        if (secundary.LoadFromDBEx(false))
                                        {
                                            Asset assetLink = new Asset();
                                            assetLink.ID.Value = secundary.AssetID.Value;
                                            if (assetLink.LoadFromDB(false))
                                            {
                                                // Each call replaces _linkedAssetitems, so after the
                                                // loop it holds only the list from the last relinked
                                                // item.
                                                SetFillAndKey(secundary, assetLink, _IpRemoteDb, out _linkedAssetitems);
                                            }
                                        }
                                    }
                                }
                            }

                            // Id de l'assetitem/temoin doit etre le meme que le varid de la playlist et des requetes
                            if (m_VarID.Value != null && varID.Trim() != "" && varID != null)
                            {
                                // Skipped for new items, whose stored varID is empty. For an
                                // existing item whose trimmed VarID changed, playlist rows tied to
                                // this Asset's Guid are updated according to the
                                // AssociationClipElemType database parameter.
                                if (_RetVal)
                                {
                                    if (varID.Trim() != m_VarID.Value.Trim() && m_ID > 0)
                                    {
                                        CIPRemoteConstants.AssociationClipElemType associationWay = CIPRemoteConstants.AssociationClipElemType.MEPAS;

                                        associationWay = (CIPRemoteConstants.AssociationClipElemType)CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AssociationClipElemType;
                                        int count = 0;
                                        // In MEPAS mode, the new VarID is written to the
                                        // IdentifiantPlaylistElem rows for this Asset's Guid. It
                                        // is written to their PlaylistElem rows only if at least
                                        // one of those rows changed.
                                        if (associationWay == CIPRemoteConstants.AssociationClipElemType.MEPAS)
                                        {
                                            strSelect = "Update IdentifiantPlaylistElem set VarID = @1 where AssetGuid in(select Asset.Guid from Asset where ID = @2 )";
                                            _IpRemoteDb.Update(out count, strSelect, m_VarID.Value, s_Asset.ID.Value);
                                            if (count > 0)
                                            {
                                                strSelect = "Update PlaylistElem set VarID = @1 where ID in(select PlaylistElemID from IdentifiantPlaylistElem where AssetGuid in(select Asset.Guid from Asset where ID = @2 ))";
                                                _IpRemoteDb.Update(out count, strSelect, m_VarID.Value, s_Asset.ID.Value);
                                            }
                                        }
                                        else
                                        {
                                            // In other modes, elements in OUTSIDE boundaries mode
                                            // switch to MANUAL, then the IdentifiantPlaylistElem
                                            // rows are detached by setting AssetGuid to Guid.Empty
                                            // and ClipLouthID to empty. The order matters: the
                                            // first update finds the elements through the
                                            // AssetGuid that the second update clears.
                                            strSelect = "Update PlaylistElem set BoundariesMode = @1 where ID in(select PlaylistElemID from IdentifiantPlaylistElem where AssetGuid in(select Asset.Guid from Asset where ID = @2 )) AND BoundariesMode = @3";
                                            _IpRemoteDb.Update(out count, strSelect, (byte)CIPRemoteConstants.BoundariesMode.MANUAL, s_Asset.ID.Value, (byte)CIPRemoteConstants.BoundariesMode.OUTSIDE);

                                            strSelect = "Update IdentifiantPlaylistElem set AssetGuid = @1, ClipLouthID = @2 where AssetGuid in(select Asset.Guid from Asset where ID = @3 )";
                                            _IpRemoteDb.Update(out count, strSelect, System.Guid.Empty, string.Empty, s_Asset.ID.Value);
                                        }
                                        // Set in both modes, whatever the row counts.
                                        _varIDChanged = true;
                                    }
                                }
                            }

                            #region Check if TC were overided and  retrim (+left) occured
                            if (oldTodTcIn != null)
                            {
                                if (_RetVal)
                                {
                                    // Restripe means an existing item whose TOD or user TC In
                                    // changed. If BorneIn stayed the same, only TC In moved, so
                                    // _ModifyTcIn is set as well. Example: TOD TC In moving from
                                    // 10:00:00:00 to 10:00:05:00, with BorneIn 200 before and
                                    // after, sets both flags.
                                    if (oldTodTcIn != m_AssetItemTodTCIn.Value || oldUserTcIn != m_AssetItemUserTCIn.Value)
                                    {
                                        // m_ID > 0 and !wasNewItem keep a just-created item from
                                        // reporting a restripe against the Empty defaults.
                                        if (m_ID > 0 && !wasNewItem)
                                        {
                                            _TCRestripped = true;

                                            if (oldBorneIn == m_BorneIn)
                                            {
                                                _ModifyTcIn = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // On an existing item with ProtectOut unchanged, moved Bornes mean a
                            // retrim. A restripe that already moved TC In does not also count as a
                            // retrim.
                            if (m_ProtectOut == oldProtectOut && !wasNewItem)
                            {
                                // Example: ProtectOut unchanged and BorneIn moved from 100 to 150
                                // with no restripe sets _ClipRetrimmed. The same move combined
                                // with a restripe that set _ModifyTcIn does not.
                                if (oldBorneIn != m_BorneIn || oldBorneOut != m_BorneOut)
                                {
                                    if (!_TCRestripped || (_TCRestripped && !_ModifyTcIn))
                                    {
                                        _ClipRetrimmed = true;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception fails the call after it is logged. Leaving the lock block
                        // releases s_Lock.
                        CLog.Log.AddException(m_LogType, ex);
                        _RetVal = false;
                    }
                    finally
                    {
                        try
                        {
                            // A reader left open by an exception is closed here.
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Removes the Asset from its fill-and-key group. The parameter named s_Asset hides the
        /// static field inside this method, and _Clip is not read. The out list holds every
        /// AssetItem whose Asset is in the group, read before anything is unlinked. For each Asset
        /// of the group that has a MEDIA item, REMOVE_ASSET_FILLANDKEY history entries are gathered
        /// and written after the update.
        /// </summary>
        private void UnlinkFillKey(Clip _Clip, Asset s_Asset, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, out List<AssetItem> _linkedAssetItems)
        {
            int nbreRowAffected = 0;
            _linkedAssetItems = new List<AssetItem>();
            SqlDataReader sqlReader = null;
            try
            {
                AssetItem item = new AssetItem();
                item.SelectFromDB<AssetItem>("Select AssetItem.* from AssetItem, Asset where AssetItem.AssetID = Asset.ID and Asset.FillAndKeyID = @1", new object[] { s_Asset.FillKeyID.Value }, false, out _linkedAssetItems);


                string req = "";
                // Kept before the fields are nulled, because the position shift below needs them.
                int fillAndKeyPos = s_Asset.FillKeyPos.Value;
                int fillAndKeyID = s_Asset.FillKeyID.Value;

                object count = null;
                // The group's size decides how far the unlink goes, and a DBNull count skips all
                // of it.
                req = "Select count(*) from Asset where FillAndKeyID = @1";
                if (_IpRemoteDb.Scalar(ref count, req, s_Asset.FillKeyID.Value) == TorvoLinReturnCode.General.Default.OK && count != System.DBNull.Value)
                {
                    //History for asset with multiple clips(same fillandkey)
                    
                    List<MediaItemHistory> historyToLog = new List<MediaItemHistory>();
                    if (_IpRemoteDb.Select(ref sqlReader, "SELECT DISTINCT ID FROM Asset where FillAndKeyID = @1 AND Exists(SELECT 0 FROM AssetItem WHERE AssetID=Asset.ID AND Type=@2)", s_Asset.FillKeyID.Value, (byte)CIPRemoteConstants.AssetItemType.MEDIA) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            // History is gathered before the updates, so it still sees the group
                            // as it was.
                            List<MediaItemHistory> tmpList = MediaItemHistory.GetOperationForAsset(sqlReader.GetInt32(0), CIPRemoteConstants.XmlUpdateOperationType.REMOVE_ASSET_FILLANDKEY, "Synchro");
                            historyToLog.AddRange(tmpList);
                        }
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    
                    //Asset having only this asset
                    if ((int)count <= 2)
                    {
                        // A group of two or fewer is dissolved: every member loses its group ID,
                        // position and Guid. The fields are also nulled in memory, so the later
                        // save of the Asset carries the same NULLs.
                        req = "Update Asset set FillAndKeyID = NULL, FillAndKeyPos = NULL, FillAndKeyGuid = NULL where FillAndKeyID = @1";
                        if (!(s_Asset.FillKeyID.IsNull))
                        {
                            _IpRemoteDb.Update(out nbreRowAffected, req, s_Asset.FillKeyID.Value);
                            s_Asset.FillKeyID.SetToNull();
                            s_Asset.FillKeyPos.SetToNull();
                            s_Asset.FillKeyGuid.SetToNull();
                        }
                    }
                    else
                    {
                        // A larger group loses only this Asset, and members above its position
                        // move down by one. Example: four members at positions 1 to 4, with
                        // position 2 removed, end up at positions 1, 2 and 3.
                        req = "Update Asset set FillAndKeyID = NULL, FillAndKeyPos = NULL, FillAndKeyGuid = NULL where ID = @1";
                        if (!(s_Asset.FillKeyID.IsNull))
                        {
                            _IpRemoteDb.Update(out nbreRowAffected, req, s_Asset.ID.Value);
                            s_Asset.FillKeyID.SetToNull();
                            s_Asset.FillKeyPos.SetToNull();
                            s_Asset.FillKeyGuid.SetToNull();
                        }

                        req = "Update Asset set FillAndKeyPos = FillAndKeyPos -1 where FillAndKeyID = @1 and FillAndKeyPos > @2";
                        // Compares against the position this Asset held, which was saved before it
                        // was nulled.
                        _IpRemoteDb.Update(out nbreRowAffected, req, fillAndKeyID, fillAndKeyPos);
                    }
                 
                    if (historyToLog != null && historyToLog.Count > 0)
                        MediaItemHistory.AddOperation(historyToLog, false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Links the Asset into the fill-key group of the clip named by the clip's
        /// FillAndKeyLouthID. If that target's Asset already has a group, this Asset joins it as
        /// PRIMARY at the next position, and the target Assets become SECONDARY at position 0 with
        /// the group's Guid. If neither the target nor this Asset has a group, a stored procedure
        /// supplies a new group ID; this Asset becomes PRIMARY at position 1 with a new Guid and
        /// the target Assets become SECONDARY. Both paths clear the MS list and gang fields.
        /// </summary>
        private void SetFillAndKey(Clip _Clip, Asset _Asset, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, out List<AssetItem> assetItemsUpdated)
        {
            assetItemsUpdated = new List<AssetItem>();
            object count = null;
            int assetIDTorbetorCode = -1;
            SqlDataReader reader = null;

            int fillAndKeyID = -1;
            Guid fillAndKeyGuid = System.Guid.Empty;

            try
            {
                // Finds the group of the online item whose ClipLouthID equals the clip's
                // FillAndKeyLouthID. With several matches, only the first row read is used.
                string req = "Select FillAndKeyID, FillAndKeyGuid from Asset where ID IN (Select AssetID from AssetItem where ClipLouthID = @1 and Online = @2)";
                if (_IpRemoteDb.Select(ref reader, req, _Clip.FillAndKeyLouthID.Value, (byte)CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK)
                {
                    // No matching row, or a row with a NULL group ID, takes the new-group branch.
                    if (reader.Read() && !reader.IsDBNull(0))
                    {
                        if (!reader.IsDBNull(0))
                            fillAndKeyID = reader.GetInt32(0);

                        if (!reader.IsDBNull(1))
                            fillAndKeyGuid = reader.GetGuid(1);

                        reader.Close();
                        reader = null;

                        //Verify if parent is already good
                        if (_Asset.FillKeyID.Value == fillAndKeyID)
                        {
                            // Already in this group: nothing is written and the out list stays
                            // empty.
                            return;
                        }

                        req = "Select Max(FillAndKeyPos) From Asset, AssetItem where AssetItem.AssetID = Asset.ID and FillAndKeyID = @1 and AssetItem.Online = @2";
                        // Max is NULL when no online item remains in the group, and the Asset is
                        // then not joined. Example: a highest position of 2 gives this Asset
                        // position 3.
                        if (_IpRemoteDb.Scalar(ref count, req, fillAndKeyID, (byte)CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK && count != System.DBNull.Value && count is byte && (byte)count >= 0)
                        {
                            //Cet asset on fait de nouveau partie du fillAndKey
                            byte maxFillAndKeyCount = (byte)count;
                            _Asset.FillKeyID.Value = fillAndKeyID;
                            _Asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.PRIMARY;
                            _Asset.FillKeyPos.Value = (byte)(maxFillAndKeyCount + 1);
                            _Asset.MSListID.SetToNull();
                            _Asset.MSListPos.SetToNull();
                            _Asset.GangGuid.SetToNull();
                            _Asset.FillKeyGuid.Value = fillAndKeyGuid;

                            // The target Assets are switched by SQL here. In this join branch the
                            // out list is not filled, and the update's result is not checked.
                            req = "Update Asset set FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3, FillAndKeyGuid=@5, MSListID = NULL, MSListPos = NULL, GangGuid = NULL where ID IN(Select AssetID from AssetItem where ClipLouthID = @4 and AssetItem.Online = @6)";
                            if (_IpRemoteDb.Update(out assetIDTorbetorCode, req, fillAndKeyID, 0, CIPRemoteConstants.FillAndKeyType.SECONDARY, _Clip.FillAndKeyLouthID.Value, fillAndKeyGuid, (byte)CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK)
                            {
                            }
                        }
                    }
                    else
                    {
                        //Asset qui devient principal, pas besoin d'initialiser la position (elle l'est deja dans la bd)
                        //puisque Positive 1 est valeur by default
                        if (_Asset.FillKeyID.IsNull || _Asset.FillKeyID.Value == 0)
                        {
                            // A group is created only when the stored procedure returns OK;
                            // otherwise nothing changes.
                            int fillAndKeyIDAsset = 1;
                            ParameterData param = new ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);
                            if (_IpRemoteDb.ExecuteProcedure(out assetIDTorbetorCode, "TorbetorSp_GetNextClipFillAndKeyID", param) == TorvoLinReturnCode.General.Default.OK)
                            {
                                fillAndKeyIDAsset = Convert.ToInt32(param.Value);
                                Guid newFillKey = System.Guid.NewGuid();
                                _Asset.FillKeyID.Value = fillAndKeyIDAsset;
                                _Asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.PRIMARY;
                                _Asset.FillKeyPos.Value = 1;
                                _Asset.FillKeyGuid.Value = newFillKey;
                                _Asset.MSListID.SetToNull();
                                _Asset.MSListPos.SetToNull();
                                _Asset.GangGuid.SetToNull();
                                // This Asset is saved at once, before the target Assets are
                                // updated.
                                _Asset.UpdateInDB(_IpRemoteDb, false);


                                AssetItem item = new AssetItem();
                                // The online items of the target clip go out through
                                // assetItemsUpdated, read before their Assets are switched to
                                // SECONDARY.
                                item.SelectFromDB<AssetItem>("Select * from AssetItem where ClipLouthID =@1 and Online = @2", new object[] { _Clip.FillAndKeyLouthID.Value, CIPRemoteConstants.OnlineStatus.ONLINE }, false, out assetItemsUpdated);

                                // Same SQL as the join branch, using the new group ID and Guid;
                                // its result is not checked.
                                req = "Update Asset set FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3, FillAndKeyGuid=@5, MSListID = NULL, MSListPos = NULL, GangGuid=null where ID IN(Select AssetID from AssetItem where ClipLouthID = @4 and AssetItem.Online = @6)";
                                if (_IpRemoteDb.Update(out assetIDTorbetorCode, req, fillAndKeyIDAsset, 0, CIPRemoteConstants.FillAndKeyType.SECONDARY, _Clip.FillAndKeyLouthID.Value, newFillKey, (byte)CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Copies Camera, LsmID and LsmSerialNum into a new IDLSMEx. If a copy throws, the
        /// exception is logged and the partly filled object is returned. It returns null only if
        /// creating the object throws.
        /// </summary>
        public IDLSMEx GetIDLSMEx()
        {
            IDLSMEx idLsmEx = null;
            try
            {
                idLsmEx = new IDLSMEx();
                idLsmEx.Camera.Value = this.m_Camera.Value;
                idLsmEx.LsmID.Value = this.m_LsmID.Value;
                idLsmEx.LsmSerialNum.Value = this.m_LsmSerialNum.Value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return idLsmEx;
        }

        /// <summary>
        /// Mode of the online MEDIA SourceItem for this serial and camera, read on its own
        /// connection and not cached. The camera letter becomes Num as its offset from 'A' plus
        /// one: 'A' gives 1 and 'C' gives 3. The letter is used as it is, with no case change.
        /// DEFILITCH is returned when no byte value comes back or on an exception.
        /// </summary>
        private CIPRemoteConstants.Mode GetSourceItemMode(int _SerialNum, char _Camera)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            object result = null;
            string query = "";
            CIPRemoteConstants.Mode _RetVal = CIPRemoteConstants.Mode.DEFILITCH;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSourceItemMode", m_LogType);

                query = "SELECT Mode FROM SourceItem WHERE Online=@1 AND Type=@2 AND LsmSerialNum=@3 AND Num=@4";
                if (ipRemoteDb.Scalar(ref result, query,
                    (byte)CIPRemoteConstants.OnlineStatus.ONLINE,
                    (byte)CIPRemoteConstants.SourceItemType.MEDIA,
                    _SerialNum,
                    ((byte)_Camera - (byte)'A' + 1)) == TorvoLinReturnCode.General.Default.OK &&
                    result != null && result != DBNull.Value && result is byte)
                {
                    _RetVal = (CIPRemoteConstants.Mode)(byte)result;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _RetVal;
        }

        /// <summary>
        /// Returns one message per AssetItemErrors row of this item, in the order the query returns
        /// them. A code with no message becomes hex text: code 255 gives Error code : 0xFF. Returns
        /// an empty list when there are no rows or on an exception.
        /// </summary>
        public List<string> GetAssetItemError()
        {
            List<string> resultList = new List<string>();
            string mes = ""; 
            try
            {
                AssetItemErrors ae = new AssetItemErrors();
                ae.AssetItemID.Value = ID.Value;
                List<AssetItemErrors> aes = ae.SelectFromDB<AssetItemErrors>(false);
                if (aes != null)
                {
                    foreach (AssetItemErrors err in aes)
                    {
                        mes = CErrorManager.ErrorManager.GetMessageFromCode((int)err.ErrorCode);
                        if (mes == null || mes == "")
                            mes = "Error code : 0x" + err.ErrorCode.Value.ToString("X");

                        resultList.Add(mes);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return resultList;
        }

        /// <summary>
        /// Message for the last row in the order SelectFromDB returns, with the same hex fallback
        /// as GetAssetItemError. Returns an empty string when there are no rows.
        /// </summary>
        public string GetLastAssetItemError()
        {
            string mes = "";
            try
            {
                AssetItemErrors ae = new AssetItemErrors();
                ae.AssetItemID.Value = ID.Value;
                List<AssetItemErrors> aes = ae.SelectFromDB<AssetItemErrors>(false);
                if (aes != null && aes.Count > 0)
                {
                    mes = CErrorManager.ErrorManager.GetMessageFromCode((int)aes[aes.Count - 1].ErrorCode);
                    if (string.IsNullOrEmpty(mes))
                        mes = "Error code : 0x" + aes[aes.Count - 1].ErrorCode.Value.ToString("X");
                }  

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return mes;
        }

        /// <summary>
        /// Storage mode for a serial number, served from s_StorageMode when cached. Only
        /// SaveIntoDBEx calls it, so every cache read and add here happens under s_Lock. A row
        /// found is cached. No row, a non-byte value or an exception returns DEFILITCH and caches
        /// nothing, so the lookup is tried again next time.
        /// </summary>
        private CIPRemoteConstants.Mode GetStorageMode(int _LsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            object result = null;
            string query = "";
            CIPRemoteConstants.Mode _RetVal = CIPRemoteConstants.Mode.DEFILITCH;
            try
            {
                if (s_StorageMode.ContainsKey(_LsmSerialNum))
                    _RetVal = s_StorageMode[_LsmSerialNum];
                else
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetStorageMode", m_LogType);

                    query = "SELECT Mode FROM Storage WHERE SerialNumber=@1";
                    if (ipRemoteDb.Scalar(ref result, query, _LsmSerialNum) == TorvoLinReturnCode.General.Default.OK &&
                        result != null && result != DBNull.Value && result is byte)
                    {
                        _RetVal = (CIPRemoteConstants.Mode)(byte)result;
                        s_StorageMode.Add(_LsmSerialNum, _RetVal);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _RetVal;
        }


        /// <summary>
        /// Recupere l'id de l'utilisateur qui a fait la demande de l'enregistrement de ce Clip
        /// </summary>
        /// <returns></returns>
        public int GetProprioID()
        {
            // Returns -1 when this item has no owner row (IsProprio = 1) or the query fails.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            int _RetVal = -1;
            object result = null;
            string query = "";
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetProprioID", m_LogType);

                query = "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=1";
                if (ipRemoteDb.Scalar(ref result, query, m_ID.Value) == TorvoLinReturnCode.General.Default.OK
                    && result != null && result != DBNull.Value && result is int)
                {
                    _RetVal = (int)result;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _RetVal;
        }

        /// <summary>
        /// Moves the item to a copy of its Asset only when that Asset has more than one item.
        /// </summary>
        public void BreakAssetCoherence(out bool _OldAssetUpdated)
        {
            BreakAssetCoherence(false, out _OldAssetUpdated);
        }

        /// <summary>
        /// Moves this item to a new copy of its Asset, starting with a reload of the item through
        /// LoadFromDB. Unless _Force is true, the Asset must have more than one item. The copy gets
        /// a fresh ID and Guid and a tilde on its name. The item then points at the copy, records
        /// OldAssetID and HasError, and gets an AssetItemErrors row, and the virtual LSM IDs of
        /// both Assets are recomputed. Each failed step is logged, not thrown.
        /// </summary>
        public void BreakAssetCoherence(bool _Force, out bool _OldAssetUpdated)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            Asset asset;
            string strSelectQuery;
            object objResult = null;
            int _AssetID = 0;
            int oldAssetID = 0;
			_OldAssetUpdated = false;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("BreakAssetCoherence", m_LogType);

                if (LoadFromDB(true))
                {
                    asset = new Asset();
                    asset.ID.Value = AssetID.Value;

                    strSelectQuery = "SELECT count(0) FROM AssetItem WHERE AssetID = @1";

                    // The count must come back as an int. More than one item, or _Force, lets the
                    // move go on; with _Force, a lone item is moved too, which is how SaveIntoDBEx
                    // calls it.
                    if (ipRemoteDb.Scalar(ref objResult, strSelectQuery, asset.ID.Value) == TorvoLinReturnCode.General.Default.OK
                        && objResult != null && objResult != DBNull.Value && objResult is int && ((int)objResult > 1 || _Force))
                    {
                        // Set before the copy, so it keeps the previous Asset ID even though
                        // AssetID changes below.
                        OldAssetID.Value = asset.ID.Value;
                        oldAssetID = asset.ID.Value;

                        if (asset.LoadFromDB(true))
                        {
                            // ID and Guid are cleared before the save, and the ID read back
                            // afterwards becomes this item's AssetID.
                            asset.ID.SetToNull();
                            asset.Guid.SetToNull();
                            // Names are trimmed and cut to 63 characters before the tilde is
                            // added. Goal 12 becomes Goal 12~, and a 70-character name becomes its
                            // first 63 characters plus ~, 64 in all.
                            if (asset.Name.Value.Trim().Length <= 63)
                                asset.Name.Value = asset.Name.Value.Trim() + "~";
                            else
                                asset.Name.Value = asset.Name.Value.Trim().Substring(0, 63) + "~";
                            if (asset.SaveIntoDB(false))
                            {
                                AssetID.Value = asset.ID.Value;
                                // HasError and the new AssetID are written together by UpdateInDB.
                                // The AssetItemErrors row is added only when that update succeeds.
                                HasError.Value = CIPRemoteConstants.AssetItemError.COHERENCE_ISSUE;
                                _AssetID = asset.ID.Value;
                                if (UpdateInDB(false))
                                {
                                    AssetItemErrors aie = new AssetItemErrors();
                                    aie.AssetItemID.Value = ID.Value;
                                    aie.ErrorCode.Value = ErrorManager.ErrorCode.General.AssetCoherenceBreak.CodeNumber;
                                    aie.SaveIntoDB(false);

                                    bool updated;
                                    IpdDataObject.Asset.UpdateVirtualLsmIDFromAsset(_AssetID, out updated);
                                    _OldAssetUpdated = updated;
                                    // _OldAssetUpdated carries the result of the call for the new
                                    // Asset. The result of this call, for the previous Asset, is
                                    // not passed out.
                                    IpdDataObject.Asset.UpdateVirtualLsmIDFromAsset(oldAssetID, out updated);
                                }
                                else
                                {
                                    CLog.Log.AddError(m_LogType, "BreakAssetCoherence - Could not update assetItem information");
                                }
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, "BreakAssetCoherence - Could not save asset information");
                            }
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, "BreakAssetCoherence - Could not load asset information");
                        }

                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "BreakAssetCoherence - Could not load assetItem information");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Offset in IRQ units: the stored OffsetTC if set; otherwise the TOD LimitIn converted
        /// with ToIRQ minus ProtectIn; otherwise 0. Example: a LimitIn giving 1000 and a ProtectIn
        /// of 250 return 750.
        /// </summary>
        public long GetOffsetTC()
        {
            long _RetVal = 0;
            try
            {
                if (!m_OffsetTC.IsNull)
                    _RetVal = m_OffsetTC.Value;
                else if (!m_AssetItemTodLimitIn.IsNull && !m_ProtectIn.IsNull)
                {
                    _RetVal = m_AssetItemTodLimitIn.Value.ToIRQ();
                    _RetVal -= m_ProtectIn.Value;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _RetVal;
        }

        #endregion

        #region AssetItem

        /// <summary>
        /// Keeps the items whose Mode and Type pair has its flag set in _filter: DEFILITCH or
        /// METADATA combined with CLIP or MEDIA. Example: MODE_DEFILITCH_CLIP combined with
        /// MODE_METADATA_MEDIA keeps DEFILITCH clips and METADATA media and drops the rest,
        /// including any other mode. A null or empty input, or an exception, returns null rather
        /// than an empty list.
        /// </summary>
        public static List<AssetItem> FilterWithModeAndType(List<AssetItem> _assetItems, RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter _filter)
        {
            List<AssetItem> _RetVal = null;
            try
            {
                if (_assetItems != null && _assetItems.Count > 0)
                {
                    _RetVal = new List<AssetItem>();
                    bool hasToBeAdded;
                    foreach (AssetItem assetItem in _assetItems)
                    {
                        hasToBeAdded = false;
                        if (assetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.DEFILITCH && assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.CLIP && ((int)_filter & (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_DEFILITCH_CLIP) == (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_DEFILITCH_CLIP)
                            hasToBeAdded = true;
                        else if (assetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.METADATA && assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.CLIP && ((int)_filter & (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_METADATA_CLIP) == (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_METADATA_CLIP)
                            hasToBeAdded = true;
                        else if (assetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.DEFILITCH && assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.MEDIA && ((int)_filter & (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_DEFILITCH_MEDIA) == (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_DEFILITCH_MEDIA)
                            hasToBeAdded = true;
                        else if (assetItem.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.METADATA && assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.MEDIA && ((int)_filter & (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_METADATA_MEDIA) == (int)RenlaNix.CIPRemoteConstants.AssetItemTypeModeFilter.MODE_METADATA_MEDIA)
                            hasToBeAdded = true;


                        if (hasToBeAdded)
                            _RetVal.Add(assetItem);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                _RetVal = null;
            }
            return _RetVal;
        }

        /// <summary>
        /// Modifie le Owner de l'assetItem, met a jour le login dans aset, et rajoute l'user en new proprietaite 
        /// </summary>
        /// <param name="_userID"></param>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        public static bool SetUserValue(int _userID, int _assetItemID)
        {
            // Opens a connection only for the duration of the call and destroys it in finally.
            CIpRemoteDb.CIpRemoteDb pIpRemoteDb = null;
            bool _RetVal = false;
            try
            {
                pIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("SetUserValue", m_LogType);
                _RetVal = SetUserValue(pIpRemoteDb, _userID, _assetItemID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (pIpRemoteDb != null)
                    {
                        pIpRemoteDb.Destroy();
                        pIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _RetVal;
        }

        /// <summary>
        /// Makes UserID the owner of the item. The existing owner row is updated; if no row was
        /// updated, one is inserted with IsProprio set to the integer value of AccessRights.WRITE.
        /// After the update, or after a successful insert, Owner is set to that user's Login from
        /// Users. Each failed step is logged and makes the method return false.
        /// </summary>
        public static bool SetUserValue(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int UserID, int AssetItemID)
        {
            System.Data.SqlClient.SqlDataReader reader = null;
            int _LineNb = 0;
            bool _RetVal = true;
            try
            {
                string strSelect = "UPDATE AssetItemAccess SET UserID = @1 WHERE AssetItemID = @2 AND IsProprio = @3";

                if (_ipRemoteDb.Update(out _LineNb, strSelect, UserID, AssetItemID, true) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (_LineNb <= 0)
                    {
                        strSelect = "INSERT INTO AssetItemAccess(UserID,AssetItemID,IsProprio) Values (@1,@2,@3)";

                        if (_ipRemoteDb.Insert(out _LineNb, strSelect, UserID, AssetItemID, (int)CIPRemoteConstants.AccessRights.WRITE) != TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Cannot Insert AssetItemAccess whith User " + UserID);
                            _RetVal = false;
                        }
                        else
                        {
                            strSelect = "UPDATE AssetItem SET Owner = (SELECT Login FROM Users WHERE ID = @1) WHERE ID = @2";
                            if (_ipRemoteDb.Update(out _LineNb, strSelect, UserID, AssetItemID) != TorvoLinReturnCode.General.Default.OK)
                            {
                                CLog.Log.AddError(m_LogType, "Cannot update AssetItem/Owner whith User " + UserID);
                                _RetVal = false;
                            }
                        }
                    }
                    else
                    {
                        strSelect = "UPDATE AssetItem SET Owner = (SELECT Login FROM Users where ID = @1) where ID = @2";
                        if (_ipRemoteDb.Update(out _LineNb, strSelect, UserID, AssetItemID) != TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Cannot update AssetItem/Owner whith User " + UserID);
                            _RetVal = false;
                        }
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "Cannot update AssetItemAccess whith User " + UserID);
                    _RetVal = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _RetVal;
        }

        /// <summary>
        /// Returns int.MinValue for Guid.Empty, without running a query, and when the lookup fails.
        /// </summary>
        public static int GetIDByGuid(Guid _Guid)
        {
            object result = null;
            int _RetVal = int.MinValue;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT ID FROM AssetItem WHERE Guid = @1", _Guid) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = Convert.ToInt32(result.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Builds one IN list from the string forms of the Guids. Example: two Guids give WHERE
        /// Guid IN ('first','second'). Returns null for a null or empty list or a failed query.
        /// Otherwise it returns the matching IDs, which can be fewer than the Guids given.
        /// </summary>
        public static List<int> GetIDsByGuids(List<System.Guid> _Guid)
        {
            List<int> _RetVal = null;
            string _SQLSelectString = String.Empty;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                if (_Guid != null && _Guid.Count > 0)
                {
                    _SQLSelectString = "SELECT ID FROM AssetItem WHERE Guid IN (";
                    for (int i = 0; i < _Guid.Count; i++)
                        _SQLSelectString += "'" + _Guid[i].ToString() + "',";
                    _SQLSelectString = _SQLSelectString.TrimEnd(',') + ")";

                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", m_LogType);
                    if (ipRemoteDb.Select(ref reader, _SQLSelectString) == TorvoLinReturnCode.General.Default.OK)
                    {
                        _RetVal = new List<int>();
                        while (reader.Read())
                            _RetVal.Add(reader.GetInt32(0));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Returns Guid.Empty for an ID of 0 or less, without running a query, and when the lookup
        /// fails.
        /// </summary>
        public static Guid GetGuidByID(int _ID)
        {
            object result = null;
            Guid _RetVal = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_ID > 0)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT Guid FROM AssetItem WHERE ID = @1", _ID) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = new Guid(result.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Same as GetIDByGuid, but reads the Asset table.
        /// </summary>
        public static int GetAssetIDByAssetGuid(Guid _Guid)
        {
            object result = null;
            int _RetVal = int.MinValue;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetIDByAssetGuid", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT ID FROM Asset WHERE Guid = @1", _Guid) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = Convert.ToInt32(result.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Same as GetGuidByID, but reads the Asset table.
        /// </summary>
        public static Guid GetAssetGuidByAssetID(int _ID)
        {
            object result = null;
            Guid _RetVal = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_ID > 0)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT Guid FROM Asset WHERE ID = @1", _ID) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = new Guid(result.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Asset ID of the item with this Guid, found through a join of Asset and AssetItem.
        /// Returns int.MinValue for Guid.Empty or a failed lookup.
        /// </summary>
        public static int GetAssetIDByAssetItemGuid(Guid _Guid)
        {
            object result = null;
            int _RetVal = int.MinValue;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetIDByAssetGuid", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT Asset.ID FROM Asset, AssetItem WHERE Asset.ID = AssetItem.AssetID AND AssetItem.Guid = @1", _Guid) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = Convert.ToInt32(result.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Get AssetItemID of an essence that use a MediaItem named by a fullpath
        /// </summary>
        /// <param name="_FullPath"></param>
        /// <param name="_Type"></param>
        /// <returns>Returns the AssetItemID or int.MinValue if no item found</returns>
        public static int GetAssetItemIDByMediaITemFullPath(string _FullPath, CIPRemoteConstants.AssetItemType _Type)
        {
            // Only an empty path skips the query, and the Type is passed as the enum value.
            object result = null;
            int _RetVal = int.MinValue;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_FullPath != string.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetItemIDByMediaITemFullPath", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT AssetItem.ID FROM AssetItem,MediaItem WHERE AssetItem.MediaItemID = MediaItem.ID AND MediaItem.FullPath = @1 AND AssetItem.[Type] = @2", _FullPath, _Type) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = Convert.ToInt32(result.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }
        /// <summary>
        /// The list is created before the query, so a failed query or no match returns an empty
        /// list. Only an exception while opening the connection returns null.
        /// </summary>
        public static List<int> GetIDByVarID(string _VarID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            System.Data.SqlClient.SqlDataReader reader = null;
            List<int> _RetVal = null;
            string _sqlString = string.Empty;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByVarID", m_LogType);
                _RetVal = new List<int>();

                _sqlString = "SELECT ID FROM AssetItem WHERE VarID = @1";

                if (ipRemoteDb.Select(ref reader, _sqlString, _VarID) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                            _RetVal.Add((int)reader[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _RetVal;
        }
        /// <summary>
        /// Returns an empty string for an ID of 0 or less, or when the lookup fails.
        /// </summary>
        public static string GetVarIDByID(int _ID)
        {
            object result = null;
            string _RetVal = string.Empty;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_ID > 0)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetVarIDByID", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT VarID FROM AssetItem WHERE ID = @1", _ID) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = result.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return _RetVal;
        }

        /// <summary>
        /// Needs a positive serial number, a positive LsmID and a non-empty camera, and matches
        /// only online CLIP items. Returns int.MinValue otherwise.
        /// </summary>
        public static int GetAssetItemID(int _SerialNum, int _LsmID, string _Camera)
        {
            object result = null;
            int _RetVal = int.MinValue;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_SerialNum > 0 && _LsmID > 0 && _Camera != String.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND [Type] = @4 AND Online = @5", _SerialNum, _LsmID, _Camera, CIPRemoteConstants.AssetItemType.CLIP, CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = (int)result;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Same match as GetAssetItemID, returning the Guid or Guid.Empty.
        /// </summary>
        public static Guid GetGuid(int _SerialNum, int _LsmID, string _Camera)
        {
            object result = null;
            Guid _RetVal = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_SerialNum > 0 && _LsmID > 0 && _Camera != String.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

                    if (ipRemoteDb.Scalar(ref result, "SELECT Guid FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND [Type] = @4 AND Online = @5", _SerialNum, _LsmID, _Camera, CIPRemoteConstants.AssetItemType.CLIP, CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK && result != DBNull.Value)
                    {
                        _RetVal = new Guid(result.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Where the asset item came from and the source item of its clip (008's notifies send
        /// both); UNSPECIFIED and -1 when the item or the database is not there.
        /// </summary>
        public static void GetAssetItemInformation(int _AssetItemID, out CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, out int _ClipSourceItemID)
        {
            // Defaults are set first, so they stand when no row is read or the query throws.
            // Because of the inner join, an item without a MediaItem also gets the defaults.
            _OperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;
            _ClipSourceItemID = -1;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader reader = null;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetItemInformation", m_LogType);
                if (ipRemoteDb.Select(ref reader, "SELECT AssetItem.OperationAskedFrom, MediaItem.SourceItemID FROM AssetItem, MediaItem WHERE AssetItem.MediaItemID = MediaItem.ID AND AssetItem.ID = @1", _AssetItemID) == TorvoLinReturnCode.General.Default.OK
                    && reader.Read())
                {
                    _OperationAskedFrom = (CIPRemoteConstants.OperationAskedFrom)reader.GetByte(0);
                    if (!reader.IsDBNull(1))
                        _ClipSourceItemID = reader.GetInt32(1);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                if (ipRemoteDb != null)
                    ipRemoteDb.Destroy();
            }
        }

        /// <summary>
        /// Looks up the online train item (IsTrain = 1, Type = 1) whose online MediaItem belongs to
        /// the MEDIA SourceItem with this Guid. The same Online parameter serves both levels.
        /// Returns int.MinValue for Guid.Empty or a failed lookup.
        /// </summary>
        public static int getAssetItemIDFromSourceItemGuid(Guid _SourceItemID)
        {
            string strSelect = String.Empty;
            int result = int.MinValue;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            object objResult = null;
            try
            {
                if (_SourceItemID != System.Guid.Empty)
                {
                    strSelect = "select ID from assetitem where Type = 1 and isTrain = 1 AND Online = @1 AND MediaItemID = (SELECT ID FROM MediaItem where Online = @1 AND SourceItemID = (SELECT ID FROM SourceItem where Guid = @2 AND [Type] = @3))";

                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getAssetItemIDFromSourceItemGuid", m_LogType);
                    if (ipRemoteDb.Scalar(ref objResult, strSelect, CIPRemoteConstants.OnlineStatus.ONLINE, _SourceItemID.ToString(), CIPRemoteConstants.SourceItemType.MEDIA) == TorvoLinReturnCode.General.Default.OK &&
                        objResult != DBNull.Value)
                    {
                        result = Convert.ToInt32(objResult);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// MediaItemID of this Asset's online MEDIA item; 0 when there is none or on an error.
        /// </summary>
        public static int GetMediaItemIDFromAssetID(int _AssetID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            object objResult = null;
            int _RetVal = 0;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMediaItemFileFromAssetItemID", m_LogType);

                if (ipRemoteDb.Scalar(ref objResult, "SELECT AssetItem.MediaItemID FROM Asset,AssetItem WHERE Asset.ID=@1 and AssetItem.AssetID = Asset.ID and AssetItem.Type = @2 and Online = @3", _AssetID, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.MEDIA, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE) == TorvoLinReturnCode.General.Default.OK && objResult != null && objResult != DBNull.Value && objResult is int)
                {
                    _RetVal = (int)objResult;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// Query by example on Guid. Exactly one match returns that item; zero or several return
        /// null.
        /// </summary>
        public static AssetItem GetAssetItemByGuid(Guid _guid)
        {
            AssetItem _RetVal = null;
            try
            {
                _RetVal = new AssetItem();
                _RetVal.Guid.Value = _guid;
                List<AssetItem> _resultList = _RetVal.SelectFromDB<AssetItem>(false);
                if (_resultList != null && _resultList.Count == 1)
                {
                    _RetVal = _resultList[0];
                }
                else
                    _RetVal = null;
            }
            catch (Exception ex)
            {
                _RetVal = null;
                CLog.Log.AddException(m_LogType, ex);
            }
            return _RetVal;
        }

        /// <summary>
        /// Equality is whatever the inherited Equals defines.
        /// </summary>
        public bool Equals(AssetItem other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Empties the storage-mode and LouthID caches and the media item list under s_Lock, so it
        /// waits for any running SaveIntoDBEx. The scratch Asset, Media and MediaItem are not
        /// touched; SaveIntoDBEx replaces them on each call.
        /// </summary>
        public static void ClearHistory()
        {
            try
            {
                lock (s_Lock)
                {
                    if (s_MediaItemList != null) s_MediaItemList.Clear();
                    if (s_StorageMode != null) s_StorageMode.Clear();
                    if (s_MediaItemLouthID != null) s_MediaItemLouthID.Clear();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Resets the cached Asset before the row is reloaded, because the reload can give AssetID
        /// a new value.
        /// </summary>
        public override bool LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged)
        {
            m_Asset.Reset(true);
            return base.LoadFromDB(_IpRemoteDb, _SetWasChanged);
        }
        #endregion
    }
}
