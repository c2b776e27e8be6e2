/*
 * Maps one row of the MediaItem table onto a data object. Each column is held in a typed wrapper
 * field and exposed through a getter-only property tagged with FieldDBNameAttribute. The base
 * class DataObjectBase works from those tags, together with the static binding maps and table name
 * that every instance shares. Callers read and write a column through the wrapper's Value rather
 * than by replacing the wrapper. Two members reach beyond the row: MasterAssetItem queries asset
 * items by this item's ID, and GetSanNearlinePath hands FullPath and a postfix to MediaItemStatic.
 * Failures in both are logged and turned into fallback results instead of exceptions.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Represents the MediaItem object.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("MediaItem")]
    internal class MediaItem : DataObjectBase<IDAMediaItem, MediaItem>, IDAPrivateMediaItem
    {
        #region Fields
        /// <summary>
        /// Row key: MasterAssetItem and the parameterless GetSanNearlinePath both read it, and
        /// MasterAssetItem returns null while it is unset (IsNull).
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

        protected DataPrimitif<int> m_MediaID = new DataPrimitif<int>();

        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();

        /// <summary>
        /// Enum columns use DataEnum with byte as the second type argument, pairing the enum with a
        /// byte representation. Seven fields follow this pattern: Type, Status, Online, Mode,
        /// NbChannelAV, MetadataSource and ImportStatus.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.MediaItemType, byte> m_Type = new DataEnum<CIPRemoteConstants.MediaItemType, byte>();

        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();

        protected DataPrimitif<byte> m_Role = new DataPrimitif<byte>();

        protected DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();

        protected DataPrimitif<String> m_Codec = new DataPrimitif<String>();

        /// <summary>
        /// Unsigned 32-bit, so it holds 0 to 4,294,967,295 and never a negative serial.
        /// </summary>
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();

        protected DataPrimitif<Int16> m_LsmID = new DataPrimitif<Int16>();

        /// <summary>
        /// Holds a single Char, not a string, so it carries one character at most.
        /// </summary>
        protected DataPrimitif<Char> m_Camera = new DataPrimitif<Char>();

        protected DataPrimitif<String> m_LouthID = new DataPrimitif<String>();

        /// <summary>
        /// GetSanNearlinePath(string) passes this column's Value, together with the postfix, to
        /// MediaItemStatic to build the path.
        /// </summary>
        protected DataPrimitif<String> m_FullPath = new DataPrimitif<String>();

        protected DataPrimitif<String> m_FileName = new DataPrimitif<String>();

        protected DataPrimitif<int> m_DirectoryID = new DataPrimitif<int>();

        protected DataPrimitif<int> m_SourceItemID = new DataPrimitif<int>();

        protected DataPrimitif<int> m_StorageID = new DataPrimitif<int>();

        protected DataPrimitif<string> m_MaterialID = new DataPrimitif<string>();

        /// <summary>
        /// Int64 rather than int, so sizes above 2,147,483,647 bytes (about 2 GB) fit without
        /// overflow.
        /// </summary>
        protected DataPrimitif<Int64> m_FileSize = new DataPrimitif<Int64>();

        /// <summary>
        /// The time-of-day limits are TimeCode objects, so they use the DataObject wrapper;
        /// DataPrimitif holds the value-typed and string columns.
        /// </summary>
        protected DataObject<TimeCode> m_AssetItemTodLimitIn = new DataObject<TimeCode>();

        protected DataObject<TimeCode> m_AssetItemTodLimitOut = new DataObject<TimeCode>();

        protected DataPrimitif<DateTime> m_MaterialCreationDate = new DataPrimitif<DateTime>();

        protected DataPrimitif<DateTime> m_FileCreationDate = new DataPrimitif<DateTime>();

        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();

        protected DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();

        protected DataPrimitif<byte> m_AspectRatio = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();

        protected DataPrimitif<Int32> m_IpdVideoFormat = new DataPrimitif<Int32>();

        protected DataPrimitif<byte> m_VideoCompressionType = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_VideoCompressionRatio = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_VideoFrequency = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_AudioType = new DataPrimitif<byte>();

        protected DataPrimitif<int> m_FileWrapper = new DataPrimitif<int>();

        protected DataEnum<CIPRemoteConstants.MediaMetadataSource, byte> m_MetadataSource = new DataEnum<CIPRemoteConstants.MediaMetadataSource, byte>();

        protected DataEnum<CIPRemoteConstants.MediaImportStatus, byte> m_ImportStatus = new DataEnum<CIPRemoteConstants.MediaImportStatus, byte>();

        protected DataPrimitif<string> m_ErrorMessage = new DataPrimitif<string>();

        /// <summary>
        /// Stored next to ErrorMessage, so a failed item can carry both a numeric code and a text.
        /// </summary>
        protected DataPrimitif<int> m_ErrorCode = new DataPrimitif<int>();

        protected DataPrimitif<int> m_XMLRevision = new DataPrimitif<int>();

        /// <summary>
        /// Both retry counters are bytes, so a remaining count ranges from 0 to 255.
        /// </summary>
        protected DataPrimitif<byte> m_XMLImportRetryLeft = new DataPrimitif<byte>();

        protected DataPrimitif<byte> m_XMLUpdateRetryLeft = new DataPrimitif<byte>();

        protected DataPrimitif<int> m_XMLUpdateErrorCode = new DataPrimitif<int>();

        protected DataPrimitif<string> m_XMLUpdateErrorCodeArg = new DataPrimitif<string>();

        protected DataPrimitif<DateTime> m_XMLLastUpdate = new DataPrimitif<DateTime>();

        protected DataPrimitif<DateTime> m_XMLUpdateLastTry = new DataPrimitif<DateTime>();

        protected DataPrimitif<byte> m_AudioCodec = new DataPrimitif<byte>();  

        /// <summary>
        /// Static, so one binding map is shared by all MediaItem instances. It starts null and is
        /// read and replaced only through PropertiesBinding, and a set on any instance changes it
        /// for every instance.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        /// <summary>
        /// Shared in the same way as s_PropertiesBinding, but reached through DBPropertiesBinding;
        /// it also starts null.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Starts empty and is exposed through TableName. The constructor passes "MediaItem" to the
        /// base on its own, and the class attribute names the same table.
        /// </summary>
        private static string s_TableName = string.Empty;
        #endregion


        #region Properties

        /// <summary>
        /// Gets/Sets Properties binding MemberName <-> PublicDataType
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            // Overridden to return the per-type static map instead of per-object state; it stays
            // null until something assigns it.
            get
            {
                return MediaItem.s_PropertiesBinding;
            }

            set
            {
                MediaItem.s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Gets/Sets DB Properties binding DBMemberName <-> PrivateDataType
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return MediaItem.s_DBPropertiesBinding;
            }

            set
            {
                MediaItem.s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Gets/Sets TableName
        /// </summary>
        public override string TableName
        {
            // Routes to the static field, so assigning TableName through one instance changes it
            // for all MediaItem objects.
            get
            {
                return MediaItem.s_TableName;
            }

            set
            {
                MediaItem.s_TableName = value;
            }
        }

        /// <summary>
        /// Gets ID
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            // ID's attribute flags differ from every other column: it is the only one with the
            // third and fifth flags set. What the flags mean is defined by FieldDBNameAttribute.
            get { return m_ID; }
        }

        /// <summary>
        /// Gets MediaID
        /// </summary>
        [FieldDBNameAttribute(true, "MediaID", false, false, false, false, true)]
        public DataPrimitif<int> MediaID
        {
            get { return m_MediaID; }
        }

        /// <summary>
        /// Gets Name
        /// </summary>
        [FieldDBNameAttribute(true, "Name", false, true, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Gets Type
        /// </summary>
        [FieldDBNameAttribute(true, "Type", false, true, false, true, true)]
        public DataEnum<CIPRemoteConstants.MediaItemType, byte> Type
        {
            // Type is one of three columns, with LsmSerialNum and LouthID, whose sixth attribute
            // flag is true.
            get { return m_Type; }
        }

        /// <summary>
        /// Gets Status
        /// </summary>
        [FieldDBNameAttribute(true, "Status", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {
            get { return m_Status; }
        }

        /// <summary>
        /// Gets Role
        /// </summary>
        [FieldDBNameAttribute(true, "Role", false, true, false, false, false)]
        public DataPrimitif<byte> Role
        {
            get { return m_Role; }
        }

        /// <summary>
        /// Gets Online
        /// </summary>
        [FieldDBNameAttribute(true, "Online", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online
        {
            // Online is the only column besides ID and MediaID whose fourth attribute flag is
            // false.
            get { return m_Online; }
        }

        /// <summary>
        /// Gets Codec
        /// </summary>
        [FieldDBNameAttribute(true, "Codec", false, true, false, false, false)]
        public DataPrimitif<String> Codec
        {
            get { return m_Codec; }
        }

        /// <summary>
        /// Gets LsmSerialNum
        /// </summary>
        [FieldDBNameAttribute(true, "LsmSerialNum", false, true, false, true, false)]
        public DataPrimitif<UInt32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        /// <summary>
        /// Gets LsmID
        /// </summary>
        [FieldDBNameAttribute(true, "LsmID", false, true, false, false, true)]
        public DataPrimitif<Int16> LsmID
        {
            get { return m_LsmID; }
        }

        /// <summary>
        /// Gets Camera
        /// </summary>
        [FieldDBNameAttribute(true, "Camera", false, true, false, false, true)]
        public DataPrimitif<Char> Camera
        {
            get { return m_Camera; }
        }

        /// <summary>
        /// Gets LouthID
        /// </summary>
        [FieldDBNameAttribute(true, "LouthID", false, true, false, true, false)]
        public DataPrimitif<String> LouthID
        {
            get { return m_LouthID; }
        }

        /// <summary>
        /// Gets FullPath
        /// </summary>
        [FieldDBNameAttribute(true, "FullPath", false, true, false, false, false)]
        public DataPrimitif<String> FullPath
        {
            get { return m_FullPath; }
        }

        /// <summary>
        /// Gets FileName
        /// </summary>
        [FieldDBNameAttribute(true, "FileName", false, true, false, false, false)]
        public DataPrimitif<String> FileName
        {
            get { return m_FileName; }
        }

        /// <summary>
        /// Gets DirectoryID
        /// </summary>
        [FieldDBNameAttribute(true, "DirectoryID", false, true, false, false, false)]
        public DataPrimitif<int> DirectoryID
        {
            get { return m_DirectoryID; }
        }

        /// <summary>
        /// Gets SourceItemID
        /// </summary>
        [FieldDBNameAttribute(true, "SourceItemID", false, true, false, false, false)]
        public DataPrimitif<int> SourceItemID
        {
            get { return m_SourceItemID; }
        }

        /// <summary>
        /// Gets StorageID
        /// </summary>
        [FieldDBNameAttribute(true, "StorageID", false, true, false, false, false)]
        public DataPrimitif<int> StorageID
        {
            get { return m_StorageID; }
        }

        /// <summary>
        /// Gets MaterialID
        /// </summary>
        [FieldDBNameAttribute(true, "MaterialID", false, true, false, false, false)]
        public DataPrimitif<string> MaterialID
        {
            get { return m_MaterialID; }
        }

        /// <summary>
        /// Gets FileSize
        /// </summary>
        [FieldDBNameAttribute(true, "FileSize", false, true, false, false, false)]
        public DataPrimitif<Int64> FileSize
        {
            get { return m_FileSize; }
        }

        /// <summary>
        /// Gets AssetItemTodLimitIn
        /// </summary>
        [FieldDBNameAttribute(true, "AssetItemTodLimitIn", false, true, false, false, false)]
        public DataObject<TimeCode> AssetItemTodLimitIn
        {
            get { return m_AssetItemTodLimitIn; }
        }

        /// <summary>
        /// Gets AssetItemTodLimitOut
        /// </summary>
        [FieldDBNameAttribute(true, "AssetItemTodLimitOut", false, true, false, false, false)]
        public DataObject<TimeCode> AssetItemTodLimitOut
        {
            get { return m_AssetItemTodLimitOut; }
        }

        /// <summary>
        /// Gets MaterialCreationDate
        /// </summary>
        [FieldDBNameAttribute(true, "MaterialCreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> MaterialCreationDate
        {
            get { return m_MaterialCreationDate; }
        }

        /// <summary>
        /// Gets FileCreationDate
        /// </summary>
        [FieldDBNameAttribute(true, "FileCreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> FileCreationDate
        {
            get { return m_FileCreationDate; }
        }

        /// <summary>
        /// Gets Mode
        /// </summary>
        [FieldDBNameAttribute(true, "Mode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode
        {
            get { return m_Mode; }
        }

        /// <summary>
        /// Gets NbChannelAV
        /// </summary>
        [FieldDBNameAttribute(true, "NbChannelAV", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV
        {
            get { return m_NbChannelAV; }
        }

        /// <summary>
        /// Gets AspectRatio
        /// </summary>
        [FieldDBNameAttribute(true, "AspectRatio", false, true, false, false, false)]
        public DataPrimitif<byte> AspectRatio
        {
            get { return m_AspectRatio; }
        }

        /// <summary>
        /// Gets VideoFormat
        /// </summary>
        [FieldDBNameAttribute(true, "VideoFormat", false, true, false, false, false)]
        public DataPrimitif<byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }

        /// <summary>
        /// Gets IpdVideoFormat
        /// </summary>
        [FieldDBNameAttribute(true, "IpdVideoFormat", false, true, false, false, false)]
        public DataPrimitif<Int32> IpdVideoFormat
        {
            get { return m_IpdVideoFormat; }
        }

        /// <summary>
        /// Gets VideoCompressionType
        /// </summary>
        [FieldDBNameAttribute(true, "VideoCompressionType", false, true, false, false, false)]
        public DataPrimitif<byte> VideoCompressionType
        {
            get { return m_VideoCompressionType; }
        }

        /// <summary>
        /// Gets VideoCompressionRatio
        /// </summary>
        [FieldDBNameAttribute(true, "VideoCompressionRatio", false, true, false, false, false)]
        public DataPrimitif<byte> VideoCompressionRatio
        {
            get { return m_VideoCompressionRatio; }
        }

        /// <summary>
        /// Gets VideoFrequency
        /// </summary>
        [FieldDBNameAttribute(true, "VideoFrequency", false, true, false, false, false)]
        public DataPrimitif<byte> VideoFrequency
        {
            get { return m_VideoFrequency; }
        }

        /// <summary>
        /// Gets AudioType
        /// </summary>
        [FieldDBNameAttribute(true, "AudioType", false, true, false, false, false)]
        public DataPrimitif<byte> AudioType
        {
            get { return m_AudioType; }
        }

        /// <summary>
        /// Gets FileWrapper
        /// </summary>
        [FieldDBNameAttribute(true, "FileWrapper", false, true, false, false, false)]
        public DataPrimitif<int> FileWrapper
        {
            get { return m_FileWrapper; }
        }

        /// <summary>
        /// Gets MetadataSource
        /// </summary>
        [FieldDBNameAttribute(true, "MetadataSource", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.MediaMetadataSource, byte> MetadataSource
        {
            get { return m_MetadataSource; }
        }

        /// <summary>
        /// Gets ImportStatus
        /// </summary>
        [FieldDBNameAttribute(true, "ImportStatus", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.MediaImportStatus, byte> ImportStatus
        {
            get { return m_ImportStatus; }
        }

        /// <summary>
        /// Gets ErrorMessage
        /// </summary>
        [FieldDBNameAttribute(true, "ErrorMessage", false, true, false, false, false)]
        public DataPrimitif<string> ErrorMessage
        {
            get { return m_ErrorMessage; }
        }

        /// <summary>
        /// Gets ErrorCode
        /// </summary>
        [FieldDBNameAttribute(true, "ErrorCode", false, true, false, false, false)]
        public DataPrimitif<int> ErrorCode
        {
            get { return m_ErrorCode; }
        }

        /// <summary>
        /// Gets XMLRevision
        /// </summary>
        [FieldDBNameAttribute(true, "XMLRevision", false, true, false, false, false)]
        public DataPrimitif<int> XMLRevision
        {
            get { return m_XMLRevision; }
        }

        /// <summary>
        /// Gets XMLImportRetryLeft
        /// </summary>
        [FieldDBNameAttribute(true, "XMLImportRetryLeft", false, true, false, false, false)]
        public DataPrimitif<byte> XMLImportRetryLeft
        {
            // The getters return the wrapper itself, never a copy of its value, so a write through
            // Value on a returned wrapper changes this object's column.
            get { return m_XMLImportRetryLeft; }

        }

        /// <summary>
        /// Gets XMLUpdateRetryLeft
        /// </summary>
        [FieldDBNameAttribute(true, "XMLUpdateRetryLeft", false, true, false, false, false)]
        public DataPrimitif<byte> XMLUpdateRetryLeft
        {
            get { return m_XMLUpdateRetryLeft; }
        }

        /// <summary>
        /// Gets XMLUpdateErrorCode
        /// </summary>
        [FieldDBNameAttribute(true, "XMLUpdateErrorCode", false, true, false, false, false)]
        public DataPrimitif<int> XMLUpdateErrorCode
        {
            get { return m_XMLUpdateErrorCode; }
        }

        /// <summary>
        /// Gets XMLUpdateErrorCodeArg
        /// </summary>
        [FieldDBNameAttribute(true, "XMLUpdateErrorCodeArg", false, true, false, false, false)]
        public DataPrimitif<string> XMLUpdateErrorCodeArg
        {
            get { return m_XMLUpdateErrorCodeArg; }
        }

        /// <summary>
        /// Gets XMLLastUpdate
        /// </summary>
        [FieldDBNameAttribute(true, "XMLLastUpdate", false, true, false, false, false)]
        public DataPrimitif<DateTime> XMLLastUpdate
        {
            get { return m_XMLLastUpdate; }
        }

        /// <summary>
        /// Gets XMLUpdateLastTry
        /// </summary>
        [FieldDBNameAttribute(true, "XMLUpdateLastTry", false, true, false, false, false)]
        public DataPrimitif<DateTime> XMLUpdateLastTry
        {
            get { return m_XMLUpdateLastTry; }
        }

        /// <summary>
        /// Gets AudioCodec
        /// </summary>
        [FieldDBNameAttribute(true, "AudioCodec", false, true, false, false, false)]
        public DataPrimitif<byte> AudioCodec
        {
            get { return m_AudioCodec; }
        }

        /// <summary>
        /// Gets MasterAssetItem
        /// </summary>
        public IDAAssetItem MasterAssetItem
        {
            // No result is cached: every read of this property builds a new asset item and runs a
            // new query.
            get
            {
                try
                {
                    // Without an ID there is nothing to look up, so null is returned before any
                    // asset item is created or queried.
                    if (ID.IsNull)
                    {
                        return null;
                    }

                    // The new asset item gets this row's ID as MediaItemID and MASTER as IsMaster.
                    // SelectFromDB is then called on that same object, and its ReturnValue list is
                    // the candidate result.
                    IDAAssetItem assetItem = FactoryPrivate.Instance.CreateAssetItem();
                    assetItem.MediaItemID.Value = ID.Value;
                    assetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.MASTER;

                    List<IDAAssetItem> listItems = assetItem.SelectFromDB(false).ReturnValue;

                    // Exactly one row is required. A null list, an empty list, or two or more rows
                    // (for example Count == 2) all yield null rather than picking one.
                    if (null != listItems && 1 == listItems.Count)
                    {
                        return listItems[0];
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the factory or the query is logged with m_LogType and
                    // falls through to return null. A caller therefore cannot tell a failed lookup
                    // from a missing master.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return null;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Passes the table name and two zero values to DataObjectBase; the zeros are interpreted
        /// by the base constructor.
        /// </summary>
        public MediaItem()
            : base("MediaItem",  0, 0)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        ///  path san of the mediaItem in nearline for current modules
        /// </summary>
        /// <returns>path san of the mediaItem in nearline for current modules</returns>
        public string GetSanNearlinePath()
        {
            try
            {
                // The postfix comes from StorageStatic, keyed on this item's ID, and the overload
                // combines it with FullPath. For example, a postfix P gives whatever
                // MediaItemStatic builds from FullPath.Value and P.
                return GetSanNearlinePath(DAStatic.Instance.StorageStatic.GetSanNearlinePostfix(ID.Value));
            }
            catch (Exception ex)
            {
                // The overload catches its own failures, so this catch covers errors while reading
                // ID or fetching the postfix; those return an empty string.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return string.Empty;
        }

        /// <summary>
        ///  path san of the mediaItem in nearline for customModules
        /// </summary>
        /// <returns>path san of the mediaItem in nearline for customModules</returns>
        public string GetSanNearlinePath(string _postfix)
        {
            // Seeded with the postfix, so if MediaItemStatic throws, the caller gets the bare
            // postfix back. The parameterless overload instead falls back to an empty string.
            string mediaItemPath = _postfix;

            try
            {
                // A new MediaItemStatic is created on each call, and nothing from it is kept
                // between calls.
                MediaItemStatic mediaItemStatic = new MediaItemStatic();

                mediaItemPath = mediaItemStatic.GetSanNearlinePath(FullPath.Value, _postfix);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return mediaItemPath;
        }
        #endregion
    }
}
