using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AssetItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class AssetItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new AssetItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        /// <param name="mediaItemID">Initial value of the MediaItemID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="isTrain">Initial value of the IsTrain property.</param>
        /// <param name="role">Initial value of the Role property.</param>
        /// <param name="mode">Initial value of the Mode property.</param>
        /// <param name="online">Initial value of the Online property.</param>
        /// <param name="materialCreationDate">Initial value of the MaterialCreationDate property.</param>
        /// <param name="videoWrapper">Initial value of the VideoWrapper property.</param>
        /// <param name="ipdVideoFormat">Initial value of the IpdVideoFormat property.</param>
        /// <param name="videoMode">Initial value of the VideoMode property.</param>
        /// <param name="owner">Initial value of the Owner property.</param>
        /// <param name="publishedGroupList">Initial value of the PublishedGroupList property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="hasError">Initial value of the HasError property.</param>
        /// <param name="createdForTimeLine">Initial value of the CreatedForTimeLine property.</param>
        /// <param name="isMaster">Initial value of the IsMaster property.</param>
        /// <param name="operationAskedFrom">Initial value of the OperationAskedFrom property.</param>
        /// <param name="is3D">Initial value of the Is3D property.</param>
        /// <param name="audioCodec">Initial value of the AudioCodec property.</param>
        /// <param name="askForThumbnail">Initial value of the AskForThumbnail property.</param>
        public static AssetItem CreateAssetItem(global::System.Int32 id, global::System.Int32 assetID, global::System.Int32 mediaItemID, global::System.Byte type, global::System.Boolean isTrain, global::System.Byte role, global::System.Byte mode, global::System.Byte online, global::System.DateTime materialCreationDate, global::System.Int32 videoWrapper, global::System.Int32 ipdVideoFormat, global::System.Int32 videoMode, global::System.String owner, global::System.String publishedGroupList, global::System.Guid guid, global::System.Byte hasError, global::System.Boolean createdForTimeLine, global::System.Byte isMaster, global::System.Byte operationAskedFrom, global::System.Boolean is3D, global::System.Byte audioCodec, global::System.Boolean askForThumbnail)
        {
            AssetItem assetItem = new AssetItem();
            assetItem.ID = id;
            assetItem.AssetID = assetID;
            assetItem.MediaItemID = mediaItemID;
            assetItem.Type = type;
            assetItem.IsTrain = isTrain;
            assetItem.Role = role;
            assetItem.Mode = mode;
            assetItem.Online = online;
            assetItem.MaterialCreationDate = materialCreationDate;
            assetItem.VideoWrapper = videoWrapper;
            assetItem.IpdVideoFormat = ipdVideoFormat;
            assetItem.VideoMode = videoMode;
            assetItem.Owner = owner;
            assetItem.PublishedGroupList = publishedGroupList;
            assetItem.Guid = guid;
            assetItem.HasError = hasError;
            assetItem.CreatedForTimeLine = createdForTimeLine;
            assetItem.IsMaster = isMaster;
            assetItem.OperationAskedFrom = operationAskedFrom;
            assetItem.Is3D = is3D;
            assetItem.AudioCodec = audioCodec;
            assetItem.AskForThumbnail = askForThumbnail;
            return assetItem;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AssetID
        {
            get
            {
                return _AssetID;
            }
            set
            {
                OnAssetIDChanging(value);
                ReportPropertyChanging("AssetID");
                _AssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetID");
                OnAssetIDChanged();
            }
        }
        private global::System.Int32 _AssetID;
        partial void OnAssetIDChanging(global::System.Int32 value);
        partial void OnAssetIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MediaItemID
        {
            get
            {
                return _MediaItemID;
            }
            set
            {
                OnMediaItemIDChanging(value);
                ReportPropertyChanging("MediaItemID");
                _MediaItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MediaItemID");
                OnMediaItemIDChanged();
            }
        }
        private global::System.Int32 _MediaItemID;
        partial void OnMediaItemIDChanging(global::System.Int32 value);
        partial void OnMediaItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Type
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
        private global::System.Byte _Type;
        partial void OnTypeChanging(global::System.Byte value);
        partial void OnTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsTrain
        {
            get
            {
                return _IsTrain;
            }
            set
            {
                OnIsTrainChanging(value);
                ReportPropertyChanging("IsTrain");
                _IsTrain = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsTrain");
                OnIsTrainChanged();
            }
        }
        private global::System.Boolean _IsTrain;
        partial void OnIsTrainChanging(global::System.Boolean value);
        partial void OnIsTrainChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> LsmNum
        {
            get
            {
                return _LsmNum;
            }
            set
            {
                OnLsmNumChanging(value);
                ReportPropertyChanging("LsmNum");
                _LsmNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmNum");
                OnLsmNumChanged();
            }
        }
        private Nullable<global::System.Byte> _LsmNum;
        partial void OnLsmNumChanging(Nullable<global::System.Byte> value);
        partial void OnLsmNumChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClipLouthID
        {
            get
            {
                return _ClipLouthID;
            }
            set
            {
                OnClipLouthIDChanging(value);
                ReportPropertyChanging("ClipLouthID");
                _ClipLouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClipLouthID");
                OnClipLouthIDChanged();
            }
        }
        private global::System.String _ClipLouthID;
        partial void OnClipLouthIDChanging(global::System.String value);
        partial void OnClipLouthIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClipMaterialID
        {
            get
            {
                return _ClipMaterialID;
            }
            set
            {
                OnClipMaterialIDChanging(value);
                ReportPropertyChanging("ClipMaterialID");
                _ClipMaterialID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClipMaterialID");
                OnClipMaterialIDChanged();
            }
        }
        private global::System.String _ClipMaterialID;
        partial void OnClipMaterialIDChanging(global::System.String value);
        partial void OnClipMaterialIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> CameraPref
        {
            get
            {
                return _CameraPref;
            }
            set
            {
                OnCameraPrefChanging(value);
                ReportPropertyChanging("CameraPref");
                _CameraPref = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CameraPref");
                OnCameraPrefChanged();
            }
        }
        private Nullable<global::System.Byte> _CameraPref;
        partial void OnCameraPrefChanging(Nullable<global::System.Byte> value);
        partial void OnCameraPrefChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SourceLouthID
        {
            get
            {
                return _SourceLouthID;
            }
            set
            {
                OnSourceLouthIDChanging(value);
                ReportPropertyChanging("SourceLouthID");
                _SourceLouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceLouthID");
                OnSourceLouthIDChanged();
            }
        }
        private global::System.String _SourceLouthID;
        partial void OnSourceLouthIDChanging(global::System.String value);
        partial void OnSourceLouthIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Role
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
        private global::System.Byte _Role;
        partial void OnRoleChanging(global::System.Byte value);
        partial void OnRoleChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Mode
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
        private global::System.Byte _Mode;
        partial void OnModeChanging(global::System.Byte value);
        partial void OnModeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime MaterialCreationDate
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
        private global::System.DateTime _MaterialCreationDate;
        partial void OnMaterialCreationDateChanging(global::System.DateTime value);
        partial void OnMaterialCreationDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ProtectIn
        {
            get
            {
                return _ProtectIn;
            }
            set
            {
                OnProtectInChanging(value);
                ReportPropertyChanging("ProtectIn");
                _ProtectIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectIn");
                OnProtectInChanged();
            }
        }
        private Nullable<global::System.Int32> _ProtectIn;
        partial void OnProtectInChanging(Nullable<global::System.Int32> value);
        partial void OnProtectInChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ProtectOut
        {
            get
            {
                return _ProtectOut;
            }
            set
            {
                OnProtectOutChanging(value);
                ReportPropertyChanging("ProtectOut");
                _ProtectOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectOut");
                OnProtectOutChanged();
            }
        }
        private Nullable<global::System.Int32> _ProtectOut;
        partial void OnProtectOutChanging(Nullable<global::System.Int32> value);
        partial void OnProtectOutChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> BorneIn
        {
            get
            {
                return _BorneIn;
            }
            set
            {
                OnBorneInChanging(value);
                ReportPropertyChanging("BorneIn");
                _BorneIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BorneIn");
                OnBorneInChanged();
            }
        }
        private Nullable<global::System.Int32> _BorneIn;
        partial void OnBorneInChanging(Nullable<global::System.Int32> value);
        partial void OnBorneInChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> BorneOut
        {
            get
            {
                return _BorneOut;
            }
            set
            {
                OnBorneOutChanging(value);
                ReportPropertyChanging("BorneOut");
                _BorneOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BorneOut");
                OnBorneOutChanged();
            }
        }
        private Nullable<global::System.Int32> _BorneOut;
        partial void OnBorneOutChanging(Nullable<global::System.Int32> value);
        partial void OnBorneOutChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FillAndKeyLouthID
        {
            get
            {
                return _FillAndKeyLouthID;
            }
            set
            {
                OnFillAndKeyLouthIDChanging(value);
                ReportPropertyChanging("FillAndKeyLouthID");
                _FillAndKeyLouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FillAndKeyLouthID");
                OnFillAndKeyLouthIDChanged();
            }
        }
        private global::System.String _FillAndKeyLouthID;
        partial void OnFillAndKeyLouthIDChanging(global::System.String value);
        partial void OnFillAndKeyLouthIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AspectRatio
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
        private Nullable<global::System.Int32> _AspectRatio;
        partial void OnAspectRatioChanging(Nullable<global::System.Int32> value);
        partial void OnAspectRatioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> VideoCompressionRate
        {
            get
            {
                return _VideoCompressionRate;
            }
            set
            {
                OnVideoCompressionRateChanging(value);
                ReportPropertyChanging("VideoCompressionRate");
                _VideoCompressionRate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoCompressionRate");
                OnVideoCompressionRateChanged();
            }
        }
        private Nullable<global::System.Int16> _VideoCompressionRate;
        partial void OnVideoCompressionRateChanging(Nullable<global::System.Int16> value);
        partial void OnVideoCompressionRateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VideoWrapper
        {
            get
            {
                return _VideoWrapper;
            }
            set
            {
                OnVideoWrapperChanging(value);
                ReportPropertyChanging("VideoWrapper");
                _VideoWrapper = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoWrapper");
                OnVideoWrapperChanged();
            }
        }
        private global::System.Int32 _VideoWrapper;
        partial void OnVideoWrapperChanging(global::System.Int32 value);
        partial void OnVideoWrapperChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VideoMode
        {
            get
            {
                return _VideoMode;
            }
            set
            {
                OnVideoModeChanging(value);
                ReportPropertyChanging("VideoMode");
                _VideoMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VideoMode");
                OnVideoModeChanged();
            }
        }
        private global::System.Int32 _VideoMode;
        partial void OnVideoModeChanging(global::System.Int32 value);
        partial void OnVideoModeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> VBI
        {
            get
            {
                return _VBI;
            }
            set
            {
                OnVBIChanging(value);
                ReportPropertyChanging("VBI");
                _VBI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VBI");
                OnVBIChanged();
            }
        }
        private Nullable<global::System.Byte> _VBI;
        partial void OnVBIChanging(Nullable<global::System.Byte> value);
        partial void OnVBIChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DisplayLsmKey
        {
            get
            {
                return _DisplayLsmKey;
            }
            set
            {
                OnDisplayLsmKeyChanging(value);
                ReportPropertyChanging("DisplayLsmKey");
                _DisplayLsmKey = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DisplayLsmKey");
                OnDisplayLsmKeyChanged();
            }
        }
        private global::System.String _DisplayLsmKey;
        partial void OnDisplayLsmKeyChanging(global::System.String value);
        partial void OnDisplayLsmKeyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SortLsmKey1
        {
            get
            {
                return _SortLsmKey1;
            }
            set
            {
                OnSortLsmKey1Changing(value);
                ReportPropertyChanging("SortLsmKey1");
                _SortLsmKey1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortLsmKey1");
                OnSortLsmKey1Changed();
            }
        }
        private global::System.String _SortLsmKey1;
        partial void OnSortLsmKey1Changing(global::System.String value);
        partial void OnSortLsmKey1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SortLsmKey2
        {
            get
            {
                return _SortLsmKey2;
            }
            set
            {
                OnSortLsmKey2Changing(value);
                ReportPropertyChanging("SortLsmKey2");
                _SortLsmKey2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortLsmKey2");
                OnSortLsmKey2Changed();
            }
        }
        private global::System.String _SortLsmKey2;
        partial void OnSortLsmKey2Changing(global::System.String value);
        partial void OnSortLsmKey2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SortLsmKey3
        {
            get
            {
                return _SortLsmKey3;
            }
            set
            {
                OnSortLsmKey3Changing(value);
                ReportPropertyChanging("SortLsmKey3");
                _SortLsmKey3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortLsmKey3");
                OnSortLsmKey3Changed();
            }
        }
        private global::System.String _SortLsmKey3;
        partial void OnSortLsmKey3Changing(global::System.String value);
        partial void OnSortLsmKey3Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SortLsmKey4
        {
            get
            {
                return _SortLsmKey4;
            }
            set
            {
                OnSortLsmKey4Changing(value);
                ReportPropertyChanging("SortLsmKey4");
                _SortLsmKey4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortLsmKey4");
                OnSortLsmKey4Changed();
            }
        }
        private global::System.String _SortLsmKey4;
        partial void OnSortLsmKey4Changing(global::System.String value);
        partial void OnSortLsmKey4Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> DiffStatus
        {
            get
            {
                return _DiffStatus;
            }
            set
            {
                OnDiffStatusChanging(value);
                ReportPropertyChanging("DiffStatus");
                _DiffStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DiffStatus");
                OnDiffStatusChanged();
            }
        }
        private Nullable<global::System.Byte> _DiffStatus;
        partial void OnDiffStatusChanging(Nullable<global::System.Byte> value);
        partial void OnDiffStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> ProtectedStatus
        {
            get
            {
                return _ProtectedStatus;
            }
            set
            {
                OnProtectedStatusChanging(value);
                ReportPropertyChanging("ProtectedStatus");
                _ProtectedStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectedStatus");
                OnProtectedStatusChanged();
            }
        }
        private Nullable<global::System.Int16> _ProtectedStatus;
        partial void OnProtectedStatusChanging(Nullable<global::System.Int16> value);
        partial void OnProtectedStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> CClipVersion
        {
            get
            {
                return _CClipVersion;
            }
            set
            {
                OnCClipVersionChanging(value);
                ReportPropertyChanging("CClipVersion");
                _CClipVersion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CClipVersion");
                OnCClipVersionChanged();
            }
        }
        private Nullable<global::System.Int16> _CClipVersion;
        partial void OnCClipVersionChanging(Nullable<global::System.Int16> value);
        partial void OnCClipVersionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> OperationPending
        {
            get
            {
                return _OperationPending;
            }
            set
            {
                OnOperationPendingChanging(value);
                ReportPropertyChanging("OperationPending");
                _OperationPending = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperationPending");
                OnOperationPendingChanged();
            }
        }
        private Nullable<global::System.Byte> _OperationPending;
        partial void OnOperationPendingChanging(Nullable<global::System.Byte> value);
        partial void OnOperationPendingChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> XFileStatus
        {
            get
            {
                return _XFileStatus;
            }
            set
            {
                OnXFileStatusChanging(value);
                ReportPropertyChanging("XFileStatus");
                _XFileStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XFileStatus");
                OnXFileStatusChanged();
            }
        }
        private Nullable<global::System.Byte> _XFileStatus;
        partial void OnXFileStatusChanging(Nullable<global::System.Byte> value);
        partial void OnXFileStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Owner
        {
            get
            {
                return _Owner;
            }
            set
            {
                OnOwnerChanging(value);
                ReportPropertyChanging("Owner");
                _Owner = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Owner");
                OnOwnerChanged();
            }
        }
        private global::System.String _Owner;
        partial void OnOwnerChanging(global::System.String value);
        partial void OnOwnerChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PublishedGroupList
        {
            get
            {
                return _PublishedGroupList;
            }
            set
            {
                OnPublishedGroupListChanging(value);
                ReportPropertyChanging("PublishedGroupList");
                _PublishedGroupList = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PublishedGroupList");
                OnPublishedGroupListChanged();
            }
        }
        private global::System.String _PublishedGroupList;
        partial void OnPublishedGroupListChanging(global::System.String value);
        partial void OnPublishedGroupListChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> RetryCounter
        {
            get
            {
                return _RetryCounter;
            }
            set
            {
                OnRetryCounterChanging(value);
                ReportPropertyChanging("RetryCounter");
                _RetryCounter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RetryCounter");
                OnRetryCounterChanged();
            }
        }
        private Nullable<global::System.Byte> _RetryCounter;
        partial void OnRetryCounterChanging(Nullable<global::System.Byte> value);
        partial void OnRetryCounterChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastCreationRequest
        {
            get
            {
                return _LastCreationRequest;
            }
            set
            {
                OnLastCreationRequestChanging(value);
                ReportPropertyChanging("LastCreationRequest");
                _LastCreationRequest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastCreationRequest");
                OnLastCreationRequestChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastCreationRequest;
        partial void OnLastCreationRequestChanging(Nullable<global::System.DateTime> value);
        partial void OnLastCreationRequestChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String GroupGuid
        {
            get
            {
                return _GroupGuid;
            }
            set
            {
                OnGroupGuidChanging(value);
                ReportPropertyChanging("GroupGuid");
                _GroupGuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GroupGuid");
                OnGroupGuidChanged();
            }
        }
        private global::System.String _GroupGuid;
        partial void OnGroupGuidChanging(global::System.String value);
        partial void OnGroupGuidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> PurgeDate
        {
            get
            {
                return _PurgeDate;
            }
            set
            {
                OnPurgeDateChanging(value);
                ReportPropertyChanging("PurgeDate");
                _PurgeDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PurgeDate");
                OnPurgeDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _PurgeDate;
        partial void OnPurgeDateChanging(Nullable<global::System.DateTime> value);
        partial void OnPurgeDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssetItemTodTCIn
        {
            get
            {
                return _AssetItemTodTCIn;
            }
            set
            {
                OnAssetItemTodTCInChanging(value);
                ReportPropertyChanging("AssetItemTodTCIn");
                _AssetItemTodTCIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemTodTCIn");
                OnAssetItemTodTCInChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemTodTCIn;
        partial void OnAssetItemTodTCInChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemTodTCInChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssetItemTodTCOut
        {
            get
            {
                return _AssetItemTodTCOut;
            }
            set
            {
                OnAssetItemTodTCOutChanging(value);
                ReportPropertyChanging("AssetItemTodTCOut");
                _AssetItemTodTCOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemTodTCOut");
                OnAssetItemTodTCOutChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemTodTCOut;
        partial void OnAssetItemTodTCOutChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemTodTCOutChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssetItemUserTCIn
        {
            get
            {
                return _AssetItemUserTCIn;
            }
            set
            {
                OnAssetItemUserTCInChanging(value);
                ReportPropertyChanging("AssetItemUserTCIn");
                _AssetItemUserTCIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemUserTCIn");
                OnAssetItemUserTCInChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemUserTCIn;
        partial void OnAssetItemUserTCInChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemUserTCInChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssetItemUserTCOut
        {
            get
            {
                return _AssetItemUserTCOut;
            }
            set
            {
                OnAssetItemUserTCOutChanging(value);
                ReportPropertyChanging("AssetItemUserTCOut");
                _AssetItemUserTCOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemUserTCOut");
                OnAssetItemUserTCOutChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemUserTCOut;
        partial void OnAssetItemUserTCOutChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemUserTCOutChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssetItemUserLimitIn
        {
            get
            {
                return _AssetItemUserLimitIn;
            }
            set
            {
                OnAssetItemUserLimitInChanging(value);
                ReportPropertyChanging("AssetItemUserLimitIn");
                _AssetItemUserLimitIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemUserLimitIn");
                OnAssetItemUserLimitInChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemUserLimitIn;
        partial void OnAssetItemUserLimitInChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemUserLimitInChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssetItemUserLimitOut
        {
            get
            {
                return _AssetItemUserLimitOut;
            }
            set
            {
                OnAssetItemUserLimitOutChanging(value);
                ReportPropertyChanging("AssetItemUserLimitOut");
                _AssetItemUserLimitOut = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemUserLimitOut");
                OnAssetItemUserLimitOutChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemUserLimitOut;
        partial void OnAssetItemUserLimitOutChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemUserLimitOutChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> GroupType
        {
            get
            {
                return _GroupType;
            }
            set
            {
                OnGroupTypeChanging(value);
                ReportPropertyChanging("GroupType");
                _GroupType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GroupType");
                OnGroupTypeChanged();
            }
        }
        private Nullable<global::System.Byte> _GroupType;
        partial void OnGroupTypeChanging(Nullable<global::System.Byte> value);
        partial void OnGroupTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> TargetID
        {
            get
            {
                return _TargetID;
            }
            set
            {
                OnTargetIDChanging(value);
                ReportPropertyChanging("TargetID");
                _TargetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetID");
                OnTargetIDChanged();
            }
        }
        private Nullable<global::System.Int32> _TargetID;
        partial void OnTargetIDChanging(Nullable<global::System.Int32> value);
        partial void OnTargetIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Filename
        {
            get
            {
                return _Filename;
            }
            set
            {
                OnFilenameChanging(value);
                ReportPropertyChanging("Filename");
                _Filename = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Filename");
                OnFilenameChanged();
            }
        }
        private global::System.String _Filename;
        partial void OnFilenameChanging(global::System.String value);
        partial void OnFilenameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                _Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.Guid _Guid;
        partial void OnGuidChanging(global::System.Guid value);
        partial void OnGuidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> AudioMode
        {
            get
            {
                return _AudioMode;
            }
            set
            {
                OnAudioModeChanging(value);
                ReportPropertyChanging("AudioMode");
                _AudioMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AudioMode");
                OnAudioModeChanged();
            }
        }
        private Nullable<global::System.Byte> _AudioMode;
        partial void OnAudioModeChanging(Nullable<global::System.Byte> value);
        partial void OnAudioModeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssetItemTodLimitOutOld
        {
            get
            {
                return _AssetItemTodLimitOutOld;
            }
            set
            {
                OnAssetItemTodLimitOutOldChanging(value);
                ReportPropertyChanging("AssetItemTodLimitOutOld");
                _AssetItemTodLimitOutOld = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemTodLimitOutOld");
                OnAssetItemTodLimitOutOldChanged();
            }
        }
        private Nullable<global::System.Int64> _AssetItemTodLimitOutOld;
        partial void OnAssetItemTodLimitOutOldChanging(Nullable<global::System.Int64> value);
        partial void OnAssetItemTodLimitOutOldChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte HasError
        {
            get
            {
                return _HasError;
            }
            set
            {
                OnHasErrorChanging(value);
                ReportPropertyChanging("HasError");
                _HasError = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasError");
                OnHasErrorChanged();
            }
        }
        private global::System.Byte _HasError;
        partial void OnHasErrorChanging(global::System.Byte value);
        partial void OnHasErrorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> OldAssetID
        {
            get
            {
                return _OldAssetID;
            }
            set
            {
                OnOldAssetIDChanging(value);
                ReportPropertyChanging("OldAssetID");
                _OldAssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OldAssetID");
                OnOldAssetIDChanged();
            }
        }
        private Nullable<global::System.Int32> _OldAssetID;
        partial void OnOldAssetIDChanging(Nullable<global::System.Int32> value);
        partial void OnOldAssetIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ThirdParty_ID
        {
            get
            {
                return _ThirdParty_ID;
            }
            set
            {
                OnThirdParty_IDChanging(value);
                ReportPropertyChanging("ThirdParty_ID");
                _ThirdParty_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThirdParty_ID");
                OnThirdParty_IDChanged();
            }
        }
        private global::System.String _ThirdParty_ID;
        partial void OnThirdParty_IDChanging(global::System.String value);
        partial void OnThirdParty_IDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VarID
        {
            get
            {
                return _VarID;
            }
            set
            {
                OnVarIDChanging(value);
                ReportPropertyChanging("VarID");
                _VarID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VarID");
                OnVarIDChanged();
            }
        }
        private global::System.String _VarID;
        partial void OnVarIDChanging(global::System.String value);
        partial void OnVarIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CreatedForTimeLine
        {
            get
            {
                return _CreatedForTimeLine;
            }
            set
            {
                OnCreatedForTimeLineChanging(value);
                ReportPropertyChanging("CreatedForTimeLine");
                _CreatedForTimeLine = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedForTimeLine");
                OnCreatedForTimeLineChanged();
            }
        }
        private global::System.Boolean _CreatedForTimeLine;
        partial void OnCreatedForTimeLineChanging(global::System.Boolean value);
        partial void OnCreatedForTimeLineChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte IsMaster
        {
            get
            {
                return _IsMaster;
            }
            set
            {
                OnIsMasterChanging(value);
                ReportPropertyChanging("IsMaster");
                _IsMaster = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsMaster");
                OnIsMasterChanged();
            }
        }
        private global::System.Byte _IsMaster;
        partial void OnIsMasterChanging(global::System.Byte value);
        partial void OnIsMasterChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SourceName
        {
            get
            {
                return _SourceName;
            }
            set
            {
                OnSourceNameChanging(value);
                ReportPropertyChanging("SourceName");
                _SourceName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceName");
                OnSourceNameChanged();
            }
        }
        private global::System.String _SourceName;
        partial void OnSourceNameChanging(global::System.String value);
        partial void OnSourceNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte OperationAskedFrom
        {
            get
            {
                return _OperationAskedFrom;
            }
            set
            {
                OnOperationAskedFromChanging(value);
                ReportPropertyChanging("OperationAskedFrom");
                _OperationAskedFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperationAskedFrom");
                OnOperationAskedFromChanged();
            }
        }
        private global::System.Byte _OperationAskedFrom;
        partial void OnOperationAskedFromChanging(global::System.Byte value);
        partial void OnOperationAskedFromChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Is3D
        {
            get
            {
                return _Is3D;
            }
            set
            {
                OnIs3DChanging(value);
                ReportPropertyChanging("Is3D");
                _Is3D = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Is3D");
                OnIs3DChanged();
            }
        }
        private global::System.Boolean _Is3D;
        partial void OnIs3DChanging(global::System.Boolean value);
        partial void OnIs3DChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> TCSourceTOD
        {
            get
            {
                return _TCSourceTOD;
            }
            set
            {
                OnTCSourceTODChanging(value);
                ReportPropertyChanging("TCSourceTOD");
                _TCSourceTOD = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCSourceTOD");
                OnTCSourceTODChanged();
            }
        }
        private Nullable<global::System.Int64> _TCSourceTOD;
        partial void OnTCSourceTODChanging(Nullable<global::System.Int64> value);
        partial void OnTCSourceTODChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> TCSourceUSR
        {
            get
            {
                return _TCSourceUSR;
            }
            set
            {
                OnTCSourceUSRChanging(value);
                ReportPropertyChanging("TCSourceUSR");
                _TCSourceUSR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCSourceUSR");
                OnTCSourceUSRChanged();
            }
        }
        private Nullable<global::System.Int64> _TCSourceUSR;
        partial void OnTCSourceUSRChanging(Nullable<global::System.Int64> value);
        partial void OnTCSourceUSRChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Byte> PrimaryTypeTCSource
        {
            get
            {
                return _PrimaryTypeTCSource;
            }
            set
            {
                OnPrimaryTypeTCSourceChanging(value);
                ReportPropertyChanging("PrimaryTypeTCSource");
                _PrimaryTypeTCSource = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrimaryTypeTCSource");
                OnPrimaryTypeTCSourceChanged();
            }
        }
        private Nullable<global::System.Byte> _PrimaryTypeTCSource;
        partial void OnPrimaryTypeTCSourceChanging(Nullable<global::System.Byte> value);
        partial void OnPrimaryTypeTCSourceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean AskForThumbnail
        {
            get
            {
                return _AskForThumbnail;
            }
            set
            {
                OnAskForThumbnailChanging(value);
                ReportPropertyChanging("AskForThumbnail");
                _AskForThumbnail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AskForThumbnail");
                OnAskForThumbnailChanged();
            }
        }
        private global::System.Boolean _AskForThumbnail;
        partial void OnAskForThumbnailChanging(global::System.Boolean value);
        partial void OnAskForThumbnailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> OffsetTC
        {
            get
            {
                return _OffsetTC;
            }
            set
            {
                OnOffsetTCChanging(value);
                ReportPropertyChanging("OffsetTC");
                _OffsetTC = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OffsetTC");
                OnOffsetTCChanged();
            }
        }
        private Nullable<global::System.Int64> _OffsetTC;
        partial void OnOffsetTCChanging(Nullable<global::System.Int64> value);
        partial void OnOffsetTCChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemTodTCInWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemTodTCInWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemTodTCInWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemTodTCInWithoutTypeForOptimization");
                _DoNotUseAssetItemTodTCInWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemTodTCInWithoutTypeForOptimization");
                OnDoNotUseAssetItemTodTCInWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemTodTCInWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemTodTCInWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemTodTCInWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemTodTCOutWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemTodTCOutWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemTodTCOutWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemTodTCOutWithoutTypeForOptimization");
                _DoNotUseAssetItemTodTCOutWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemTodTCOutWithoutTypeForOptimization");
                OnDoNotUseAssetItemTodTCOutWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemTodTCOutWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemTodTCOutWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemTodTCOutWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemTodLimitInWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemTodLimitInWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemTodLimitInWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemTodLimitInWithoutTypeForOptimization");
                _DoNotUseAssetItemTodLimitInWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemTodLimitInWithoutTypeForOptimization");
                OnDoNotUseAssetItemTodLimitInWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemTodLimitInWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemTodLimitInWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemTodLimitInWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemTodLimitOutWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization");
                _DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization");
                OnDoNotUseAssetItemTodLimitOutWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemTodLimitOutWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemTodLimitOutWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemUserTCInWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemUserTCInWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemUserTCInWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemUserTCInWithoutTypeForOptimization");
                _DoNotUseAssetItemUserTCInWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemUserTCInWithoutTypeForOptimization");
                OnDoNotUseAssetItemUserTCInWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemUserTCInWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemUserTCInWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemUserTCInWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemUserTCOutWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemUserTCOutWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemUserTCOutWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemUserTCOutWithoutTypeForOptimization");
                _DoNotUseAssetItemUserTCOutWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemUserTCOutWithoutTypeForOptimization");
                OnDoNotUseAssetItemUserTCOutWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemUserTCOutWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemUserTCOutWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemUserTCOutWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemUserLimitInWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemUserLimitInWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemUserLimitInWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemUserLimitInWithoutTypeForOptimization");
                _DoNotUseAssetItemUserLimitInWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemUserLimitInWithoutTypeForOptimization");
                OnDoNotUseAssetItemUserLimitInWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemUserLimitInWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemUserLimitInWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemUserLimitInWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization
        {
            get
            {
                return _DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization;
            }
            set
            {
                OnDoNotUseAssetItemUserLimitOutWithoutTypeForOptimizationChanging(value);
                ReportPropertyChanging("DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization");
                _DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization");
                OnDoNotUseAssetItemUserLimitOutWithoutTypeForOptimizationChanged();
            }
        }
        private Nullable<global::System.Int64> _DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization;
        partial void OnDoNotUseAssetItemUserLimitOutWithoutTypeForOptimizationChanging(Nullable<global::System.Int64> value);
        partial void OnDoNotUseAssetItemUserLimitOutWithoutTypeForOptimizationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SourceAssetItemID
        {
            get
            {
                return _SourceAssetItemID;
            }
            set
            {
                OnSourceAssetItemIDChanging(value);
                ReportPropertyChanging("SourceAssetItemID");
                _SourceAssetItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceAssetItemID");
                OnSourceAssetItemIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SourceAssetItemID;
        partial void OnSourceAssetItemIDChanging(Nullable<global::System.Int32> value);
        partial void OnSourceAssetItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsLight
        {
            get
            {
                return _IsLight;
            }
            set
            {
                OnIsLightChanging(value);
                ReportPropertyChanging("IsLight");
                _IsLight = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsLight");
                OnIsLightChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsLight;
        partial void OnIsLightChanging(Nullable<global::System.Boolean> value);
        partial void OnIsLightChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_AssetItemAccess_AssetItem", "AssetItemAccess")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<AssetItemAccess> AssetItemAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AssetItemAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_AssetItem", "AssetItemAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AssetItemAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_AssetItem", "AssetItemAccess", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
