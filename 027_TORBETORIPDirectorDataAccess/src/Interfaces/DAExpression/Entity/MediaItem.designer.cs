using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="MediaItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class MediaItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new MediaItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="mediaID">Initial value of the MediaID property.</param>
        /// <param name="online">Initial value of the Online property.</param>
        /// <param name="ipdVideoFormat">Initial value of the IpdVideoFormat property.</param>
        /// <param name="importStatus">Initial value of the ImportStatus property.</param>
        /// <param name="audioCodec">Initial value of the AudioCodec property.</param>
        public static MediaItem CreateMediaItem(global::System.Int32 id, global::System.Int32 mediaID, global::System.Byte online, global::System.Int32 ipdVideoFormat, global::System.Byte importStatus, global::System.Byte audioCodec)
        {
            MediaItem mediaItem = new MediaItem();
            mediaItem.ID = id;
            mediaItem.MediaID = mediaID;
            mediaItem.Online = online;
            mediaItem.IpdVideoFormat = ipdVideoFormat;
            mediaItem.ImportStatus = importStatus;
            mediaItem.AudioCodec = audioCodec;
            return mediaItem;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 MediaID
        {
            get
            {
                return _MediaID;
            }
            set
            {
                OnMediaIDChanging(value);
                ReportPropertyChanging("MediaID");
                _MediaID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MediaID");
                OnMediaIDChanged();
            }
        }
        private global::System.Int32 _MediaID;
        partial void OnMediaIDChanging(global::System.Int32 value);
        partial void OnMediaIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private Nullable<global::System.Byte> _Type;
        partial void OnTypeChanging(Nullable<global::System.Byte> value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private Nullable<global::System.Byte> _Status;
        partial void OnStatusChanging(Nullable<global::System.Byte> value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> Role
        {
            get
            {
                return _Role;
            }
            set
            {
                OnRoleChanging(value);
                ReportPropertyChanging("Role");
                _Role = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Role");
                OnRoleChanged();
            }
        }
        private Nullable<global::System.Byte> _Role;
        partial void OnRoleChanging(Nullable<global::System.Byte> value);
        partial void OnRoleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Online
        {
            get
            {
                return _Online;
            }
            set
            {
                OnOnlineChanging(value);
                ReportPropertyChanging("Online");
                _Online = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Online");
                OnOnlineChanged();
            }
        }
        private global::System.Byte _Online;
        partial void OnOnlineChanging(global::System.Byte value);
        partial void OnOnlineChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Codec
        {
            get
            {
                return _Codec;
            }
            set
            {
                OnCodecChanging(value);
                ReportPropertyChanging("Codec");
                _Codec = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Codec");
                OnCodecChanged();
            }
        }
        private global::System.String _Codec;
        partial void OnCodecChanging(global::System.String value);
        partial void OnCodecChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> LsmSerialNum
        {
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                OnLsmSerialNumChanging(value);
                ReportPropertyChanging("LsmSerialNum");
                _LsmSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmSerialNum");
                OnLsmSerialNumChanged();
            }
        }
        private Nullable<global::System.Int32> _LsmSerialNum;
        partial void OnLsmSerialNumChanging(Nullable<global::System.Int32> value);
        partial void OnLsmSerialNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> LsmID
        {
            get
            {
                return _LsmID;
            }
            set
            {
                OnLsmIDChanging(value);
                ReportPropertyChanging("LsmID");
                _LsmID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmID");
                OnLsmIDChanged();
            }
        }
        private Nullable<global::System.Int16> _LsmID;
        partial void OnLsmIDChanging(Nullable<global::System.Int16> value);
        partial void OnLsmIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Camera
        {
            get
            {
                return _Camera;
            }
            set
            {
                OnCameraChanging(value);
                ReportPropertyChanging("Camera");
                _Camera = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Camera");
                OnCameraChanged();
            }
        }
        private global::System.String _Camera;
        partial void OnCameraChanging(global::System.String value);
        partial void OnCameraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String LouthID
        {
            get
            {
                return _LouthID;
            }
            set
            {
                OnLouthIDChanging(value);
                ReportPropertyChanging("LouthID");
                _LouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LouthID");
                OnLouthIDChanged();
            }
        }
        private global::System.String _LouthID;
        partial void OnLouthIDChanging(global::System.String value);
        partial void OnLouthIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FullPath
        {
            get
            {
                return _FullPath;
            }
            set
            {
                OnFullPathChanging(value);
                ReportPropertyChanging("FullPath");
                _FullPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullPath");
                OnFullPathChanged();
            }
        }
        private global::System.String _FullPath;
        partial void OnFullPathChanging(global::System.String value);
        partial void OnFullPathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                OnFileNameChanging(value);
                ReportPropertyChanging("FileName");
                _FileName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileName");
                OnFileNameChanged();
            }
        }
        private global::System.String _FileName;
        partial void OnFileNameChanging(global::System.String value);
        partial void OnFileNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> FileCreationDate
        {
            get
            {
                return _FileCreationDate;
            }
            set
            {
                OnFileCreationDateChanging(value);
                ReportPropertyChanging("FileCreationDate");
                _FileCreationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileCreationDate");
                OnFileCreationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _FileCreationDate;
        partial void OnFileCreationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnFileCreationDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> DirectoryID
        {
            get
            {
                return _DirectoryID;
            }
            set
            {
                OnDirectoryIDChanging(value);
                ReportPropertyChanging("DirectoryID");
                _DirectoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectoryID");
                OnDirectoryIDChanged();
            }
        }
        private Nullable<global::System.Int32> _DirectoryID;
        partial void OnDirectoryIDChanging(Nullable<global::System.Int32> value);
        partial void OnDirectoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> SourceItemID
        {
            get
            {
                return _SourceItemID;
            }
            set
            {
                OnSourceItemIDChanging(value);
                ReportPropertyChanging("SourceItemID");
                _SourceItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceItemID");
                OnSourceItemIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SourceItemID;
        partial void OnSourceItemIDChanging(Nullable<global::System.Int32> value);
        partial void OnSourceItemIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> StorageID
        {
            get
            {
                return _StorageID;
            }
            set
            {
                OnStorageIDChanging(value);
                ReportPropertyChanging("StorageID");
                _StorageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StorageID");
                OnStorageIDChanged();
            }
        }
        private Nullable<global::System.Int32> _StorageID;
        partial void OnStorageIDChanging(Nullable<global::System.Int32> value);
        partial void OnStorageIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MaterialID
        {
            get
            {
                return _MaterialID;
            }
            set
            {
                OnMaterialIDChanging(value);
                ReportPropertyChanging("MaterialID");
                _MaterialID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MaterialID");
                OnMaterialIDChanged();
            }
        }
        private global::System.String _MaterialID;
        partial void OnMaterialIDChanging(global::System.String value);
        partial void OnMaterialIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                OnFileSizeChanging(value);
                ReportPropertyChanging("FileSize");
                _FileSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileSize");
                OnFileSizeChanged();
            }
        }
        private Nullable<global::System.Int64> _FileSize;
        partial void OnFileSizeChanging(Nullable<global::System.Int64> value);
        partial void OnFileSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> AssetItemTodLimitIn
        {
            get
            {
                return _AssetItemTodLimitIn;
            }
            set
            {
                OnAssetItemTodLimitInChanging(value);
                ReportPropertyChanging("AssetItemTodLimitIn");
                _AssetItemTodLimitIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemTodLimitIn");
                OnAssetItemTodLimitInChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemTodLimitIn;
        partial void OnAssetItemTodLimitInChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemTodLimitInChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> AssetItemTodLimitOut
        {
            get
            {
                return _AssetItemTodLimitOut;
            }
            set
            {
                OnAssetItemTodLimitOutChanging(value);
                ReportPropertyChanging("AssetItemTodLimitOut");
                _AssetItemTodLimitOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemTodLimitOut");
                OnAssetItemTodLimitOutChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemTodLimitOut;
        partial void OnAssetItemTodLimitOutChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemTodLimitOutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> MaterialCreationDate
        {
            get
            {
                return _MaterialCreationDate;
            }
            set
            {
                OnMaterialCreationDateChanging(value);
                ReportPropertyChanging("MaterialCreationDate");
                _MaterialCreationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaterialCreationDate");
                OnMaterialCreationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _MaterialCreationDate;
        partial void OnMaterialCreationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnMaterialCreationDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                OnModeChanging(value);
                ReportPropertyChanging("Mode");
                _Mode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mode");
                OnModeChanged();
            }
        }
        private Nullable<global::System.Byte> _Mode;
        partial void OnModeChanging(Nullable<global::System.Byte> value);
        partial void OnModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> NbChannelAV
        {
            get
            {
                return _NbChannelAV;
            }
            set
            {
                OnNbChannelAVChanging(value);
                ReportPropertyChanging("NbChannelAV");
                _NbChannelAV = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbChannelAV");
                OnNbChannelAVChanged();
            }
        }
        private Nullable<global::System.Byte> _NbChannelAV;
        partial void OnNbChannelAVChanging(Nullable<global::System.Byte> value);
        partial void OnNbChannelAVChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> AspectRatio
        {
            get
            {
                return _AspectRatio;
            }
            set
            {
                OnAspectRatioChanging(value);
                ReportPropertyChanging("AspectRatio");
                _AspectRatio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AspectRatio");
                OnAspectRatioChanged();
            }
        }
        private Nullable<global::System.Byte> _AspectRatio;
        partial void OnAspectRatioChanging(Nullable<global::System.Byte> value);
        partial void OnAspectRatioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> VideoFormat
        {
            get
            {
                return _VideoFormat;
            }
            set
            {
                OnVideoFormatChanging(value);
                ReportPropertyChanging("VideoFormat");
                _VideoFormat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoFormat");
                OnVideoFormatChanged();
            }
        }
        private Nullable<global::System.Byte> _VideoFormat;
        partial void OnVideoFormatChanging(Nullable<global::System.Byte> value);
        partial void OnVideoFormatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 IpdVideoFormat
        {
            get
            {
                return _IpdVideoFormat;
            }
            set
            {
                OnIpdVideoFormatChanging(value);
                ReportPropertyChanging("IpdVideoFormat");
                _IpdVideoFormat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IpdVideoFormat");
                OnIpdVideoFormatChanged();
            }
        }
        private global::System.Int32 _IpdVideoFormat;
        partial void OnIpdVideoFormatChanging(global::System.Int32 value);
        partial void OnIpdVideoFormatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> VideoCompressionType
        {
            get
            {
                return _VideoCompressionType;
            }
            set
            {
                OnVideoCompressionTypeChanging(value);
                ReportPropertyChanging("VideoCompressionType");
                _VideoCompressionType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoCompressionType");
                OnVideoCompressionTypeChanged();
            }
        }
        private Nullable<global::System.Byte> _VideoCompressionType;
        partial void OnVideoCompressionTypeChanging(Nullable<global::System.Byte> value);
        partial void OnVideoCompressionTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> VideoCompressionRatio
        {
            get
            {
                return _VideoCompressionRatio;
            }
            set
            {
                OnVideoCompressionRatioChanging(value);
                ReportPropertyChanging("VideoCompressionRatio");
                _VideoCompressionRatio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoCompressionRatio");
                OnVideoCompressionRatioChanged();
            }
        }
        private Nullable<global::System.Byte> _VideoCompressionRatio;
        partial void OnVideoCompressionRatioChanging(Nullable<global::System.Byte> value);
        partial void OnVideoCompressionRatioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> VideoFrequency
        {
            get
            {
                return _VideoFrequency;
            }
            set
            {
                OnVideoFrequencyChanging(value);
                ReportPropertyChanging("VideoFrequency");
                _VideoFrequency = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoFrequency");
                OnVideoFrequencyChanged();
            }
        }
        private Nullable<global::System.Byte> _VideoFrequency;
        partial void OnVideoFrequencyChanging(Nullable<global::System.Byte> value);
        partial void OnVideoFrequencyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> AudioType
        {
            get
            {
                return _AudioType;
            }
            set
            {
                OnAudioTypeChanging(value);
                ReportPropertyChanging("AudioType");
                _AudioType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioType");
                OnAudioTypeChanged();
            }
        }
        private Nullable<global::System.Byte> _AudioType;
        partial void OnAudioTypeChanging(Nullable<global::System.Byte> value);
        partial void OnAudioTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> FileWrapper
        {
            get
            {
                return _FileWrapper;
            }
            set
            {
                OnFileWrapperChanging(value);
                ReportPropertyChanging("FileWrapper");
                _FileWrapper = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileWrapper");
                OnFileWrapperChanged();
            }
        }
        private Nullable<global::System.Int32> _FileWrapper;
        partial void OnFileWrapperChanging(Nullable<global::System.Int32> value);
        partial void OnFileWrapperChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> MetadataSource
        {
            get
            {
                return _MetadataSource;
            }
            set
            {
                OnMetadataSourceChanging(value);
                ReportPropertyChanging("MetadataSource");
                _MetadataSource = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MetadataSource");
                OnMetadataSourceChanged();
            }
        }
        private Nullable<global::System.Byte> _MetadataSource;
        partial void OnMetadataSourceChanging(Nullable<global::System.Byte> value);
        partial void OnMetadataSourceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte ImportStatus
        {
            get
            {
                return _ImportStatus;
            }
            set
            {
                OnImportStatusChanging(value);
                ReportPropertyChanging("ImportStatus");
                _ImportStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ImportStatus");
                OnImportStatusChanged();
            }
        }
        private global::System.Byte _ImportStatus;
        partial void OnImportStatusChanging(global::System.Byte value);
        partial void OnImportStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
            set
            {
                OnErrorMessageChanging(value);
                ReportPropertyChanging("ErrorMessage");
                _ErrorMessage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ErrorMessage");
                OnErrorMessageChanged();
            }
        }
        private global::System.String _ErrorMessage;
        partial void OnErrorMessageChanging(global::System.String value);
        partial void OnErrorMessageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
            set
            {
                OnErrorCodeChanging(value);
                ReportPropertyChanging("ErrorCode");
                _ErrorCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErrorCode");
                OnErrorCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _ErrorCode;
        partial void OnErrorCodeChanging(Nullable<global::System.Int32> value);
        partial void OnErrorCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> XMLRevision
        {
            get
            {
                return _XMLRevision;
            }
            set
            {
                OnXMLRevisionChanging(value);
                ReportPropertyChanging("XMLRevision");
                _XMLRevision = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLRevision");
                OnXMLRevisionChanged();
            }
        }
        private Nullable<global::System.Int32> _XMLRevision;
        partial void OnXMLRevisionChanging(Nullable<global::System.Int32> value);
        partial void OnXMLRevisionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> XMLUpdateRetryLeft
        {
            get
            {
                return _XMLUpdateRetryLeft;
            }
            set
            {
                OnXMLUpdateRetryLeftChanging(value);
                ReportPropertyChanging("XMLUpdateRetryLeft");
                _XMLUpdateRetryLeft = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUpdateRetryLeft");
                OnXMLUpdateRetryLeftChanged();
            }
        }
        private Nullable<global::System.Byte> _XMLUpdateRetryLeft;
        partial void OnXMLUpdateRetryLeftChanging(Nullable<global::System.Byte> value);
        partial void OnXMLUpdateRetryLeftChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> XMLUpdateErrorCode
        {
            get
            {
                return _XMLUpdateErrorCode;
            }
            set
            {
                OnXMLUpdateErrorCodeChanging(value);
                ReportPropertyChanging("XMLUpdateErrorCode");
                _XMLUpdateErrorCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUpdateErrorCode");
                OnXMLUpdateErrorCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _XMLUpdateErrorCode;
        partial void OnXMLUpdateErrorCodeChanging(Nullable<global::System.Int32> value);
        partial void OnXMLUpdateErrorCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String XMLUpdateErrorCodeArg
        {
            get
            {
                return _XMLUpdateErrorCodeArg;
            }
            set
            {
                OnXMLUpdateErrorCodeArgChanging(value);
                ReportPropertyChanging("XMLUpdateErrorCodeArg");
                _XMLUpdateErrorCodeArg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XMLUpdateErrorCodeArg");
                OnXMLUpdateErrorCodeArgChanged();
            }
        }
        private global::System.String _XMLUpdateErrorCodeArg;
        partial void OnXMLUpdateErrorCodeArgChanging(global::System.String value);
        partial void OnXMLUpdateErrorCodeArgChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> XMLLastUpdate
        {
            get
            {
                return _XMLLastUpdate;
            }
            set
            {
                OnXMLLastUpdateChanging(value);
                ReportPropertyChanging("XMLLastUpdate");
                _XMLLastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLLastUpdate");
                OnXMLLastUpdateChanged();
            }
        }
        private Nullable<global::System.DateTime> _XMLLastUpdate;
        partial void OnXMLLastUpdateChanging(Nullable<global::System.DateTime> value);
        partial void OnXMLLastUpdateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> XMLUpdateLastTry
        {
            get
            {
                return _XMLUpdateLastTry;
            }
            set
            {
                OnXMLUpdateLastTryChanging(value);
                ReportPropertyChanging("XMLUpdateLastTry");
                _XMLUpdateLastTry = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUpdateLastTry");
                OnXMLUpdateLastTryChanged();
            }
        }
        private Nullable<global::System.DateTime> _XMLUpdateLastTry;
        partial void OnXMLUpdateLastTryChanging(Nullable<global::System.DateTime> value);
        partial void OnXMLUpdateLastTryChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte AudioCodec
        {
            get
            {
                return _AudioCodec;
            }
            set
            {
                OnAudioCodecChanging(value);
                ReportPropertyChanging("AudioCodec");
                _AudioCodec = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioCodec");
                OnAudioCodecChanged();
            }
        }
        private global::System.Byte _AudioCodec;
        partial void OnAudioCodecChanging(global::System.Byte value);
        partial void OnAudioCodecChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> XMLImportRetryLeft
        {
            get
            {
                return _XMLImportRetryLeft;
            }
            set
            {
                OnXMLImportRetryLeftChanging(value);
                ReportPropertyChanging("XMLImportRetryLeft");
                _XMLImportRetryLeft = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLImportRetryLeft");
                OnXMLImportRetryLeftChanged();
            }
        }
        private Nullable<global::System.Byte> _XMLImportRetryLeft;
        partial void OnXMLImportRetryLeftChanging(Nullable<global::System.Byte> value);
        partial void OnXMLImportRetryLeftChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_MediaItem_Directory", "Directory")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Directory Directory
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItem_Directory", "Directory").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItem_Directory", "Directory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Directory> DirectoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItem_Directory", "Directory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItem_Directory", "Directory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Media_VirMedia", "Media")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Media Media
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_VirMedia", "Media").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_VirMedia", "Media").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Media> MediaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_VirMedia", "Media");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_VirMedia", "Media", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Media_Source", "SourceItem")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public SourceItem SourceItem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Source", "SourceItem").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Source", "SourceItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SourceItem> SourceItemReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Source", "SourceItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Source", "SourceItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Media_Storage", "Storage")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Storage Storage
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Storage", "Storage").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Storage", "Storage").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Storage> StorageReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Storage", "Storage");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Storage", "Storage", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_MediaItemHistory_MediaItem", "MediaItemHistory")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MediaItemHistory> MediaItemHistory
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MediaItemHistory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItemHistory_MediaItem", "MediaItemHistory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MediaItemHistory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItemHistory_MediaItem", "MediaItemHistory", value);
                }
            }
        }

        #endregion
    }
}
