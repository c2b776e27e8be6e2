namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="MediaItemHistory")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MediaItemHistory : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new MediaItemHistory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="mediaItemID">Initial value of the MediaItemID property.</param>
        /// <param name="operation">Initial value of the Operation property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="operationDate">Initial value of the OperationDate property.</param>
        /// <param name="modifiedInRevision">Initial value of the ModifiedInRevision property.</param>
        /// <param name="username">Initial value of the Username property.</param>
        /// <param name="conflict">Initial value of the Conflict property.</param>
        public static MediaItemHistory CreateMediaItemHistory(int id, int mediaItemID, byte operation, byte status, global::System.DateTime operationDate, int modifiedInRevision, string username, bool conflict) {
            MediaItemHistory mediaItemHistory = new MediaItemHistory();
            mediaItemHistory.ID = id;
            mediaItemHistory.MediaItemID = mediaItemID;
            mediaItemHistory.Operation = operation;
            mediaItemHistory.Status = status;
            mediaItemHistory.OperationDate = operationDate;
            mediaItemHistory.ModifiedInRevision = modifiedInRevision;
            mediaItemHistory.Username = username;
            mediaItemHistory.Conflict = conflict;
            return mediaItemHistory;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if ((_ID != value)) {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int MediaItemID {
            get {
                return _MediaItemID;
            }
            set {
                OnMediaItemIDChanging(value);
                ReportPropertyChanging("MediaItemID");
                _MediaItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MediaItemID");
                OnMediaItemIDChanged();
            }
        }
        private int _MediaItemID;
        partial void OnMediaItemIDChanging(int value);
        partial void OnMediaItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Operation {
            get {
                return _Operation;
            }
            set {
                OnOperationChanging(value);
                ReportPropertyChanging("Operation");
                _Operation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Operation");
                OnOperationChanged();
            }
        }
        private byte _Operation;
        partial void OnOperationChanging(byte value);
        partial void OnOperationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> AssetItemGuid {
            get {
                return _AssetItemGuid;
            }
            set {
                OnAssetItemGuidChanging(value);
                ReportPropertyChanging("AssetItemGuid");
                _AssetItemGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemGuid");
                OnAssetItemGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _AssetItemGuid;
        partial void OnAssetItemGuidChanging(Nullable<global::System.Guid> value);
        partial void OnAssetItemGuidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status {
            get {
                return _Status;
            }
            set {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private byte _Status;
        partial void OnStatusChanging(byte value);
        partial void OnStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime OperationDate {
            get {
                return _OperationDate;
            }
            set {
                OnOperationDateChanging(value);
                ReportPropertyChanging("OperationDate");
                _OperationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperationDate");
                OnOperationDateChanged();
            }
        }
        private global::System.DateTime _OperationDate;
        partial void OnOperationDateChanging(global::System.DateTime value);
        partial void OnOperationDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ModifiedInRevision {
            get {
                return _ModifiedInRevision;
            }
            set {
                OnModifiedInRevisionChanging(value);
                ReportPropertyChanging("ModifiedInRevision");
                _ModifiedInRevision = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedInRevision");
                OnModifiedInRevisionChanged();
            }
        }
        private int _ModifiedInRevision;
        partial void OnModifiedInRevisionChanging(int value);
        partial void OnModifiedInRevisionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Username {
            get {
                return _Username;
            }
            set {
                OnUsernameChanging(value);
                ReportPropertyChanging("Username");
                _Username = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Username");
                OnUsernameChanged();
            }
        }
        private string _Username;
        partial void OnUsernameChanging(string value);
        partial void OnUsernameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Conflict {
            get {
                return _Conflict;
            }
            set {
                OnConflictChanging(value);
                ReportPropertyChanging("Conflict");
                _Conflict = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Conflict");
                OnConflictChanged();
            }
        }
        private bool _Conflict;
        partial void OnConflictChanging(bool value);
        partial void OnConflictChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_MediaItemHistory_MediaItem", "MediaItem")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public MediaItem MediaItem {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItemHistory_MediaItem", "MediaItem").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItemHistory_MediaItem", "MediaItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MediaItem> MediaItemReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItemHistory_MediaItem", "MediaItem");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItemHistory_MediaItem", "MediaItem", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="MulticamClipCreationConfig")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MulticamClipCreationConfig : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new MulticamClipCreationConfig object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="rows">Initial value of the Rows property.</param>
        /// <param name="columns">Initial value of the Columns property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        public static MulticamClipCreationConfig CreateMulticamClipCreationConfig(int id, string name, int rows, int columns, global::System.DateTime date) {
            MulticamClipCreationConfig multicamClipCreationConfig = new MulticamClipCreationConfig();
            multicamClipCreationConfig.ID = id;
            multicamClipCreationConfig.Name = name;
            multicamClipCreationConfig.Rows = rows;
            multicamClipCreationConfig.Columns = columns;
            multicamClipCreationConfig.Date = date;
            return multicamClipCreationConfig;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if ((_ID != value)) {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Rows {
            get {
                return _Rows;
            }
            set {
                OnRowsChanging(value);
                ReportPropertyChanging("Rows");
                _Rows = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rows");
                OnRowsChanged();
            }
        }
        private int _Rows;
        partial void OnRowsChanging(int value);
        partial void OnRowsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Columns {
            get {
                return _Columns;
            }
            set {
                OnColumnsChanging(value);
                ReportPropertyChanging("Columns");
                _Columns = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Columns");
                OnColumnsChanged();
            }
        }
        private int _Columns;
        partial void OnColumnsChanging(int value);
        partial void OnColumnsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date {
            get {
                return _Date;
            }
            set {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="MulticamClipCreationConfigSourceItem")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MulticamClipCreationConfigSourceItem : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new MulticamClipCreationConfigSourceItem object.
        /// </summary>
        /// <param name="configID">Initial value of the ConfigID property.</param>
        /// <param name="sourceItemID">Initial value of the SourceItemID property.</param>
        /// <param name="x">Initial value of the X property.</param>
        /// <param name="y">Initial value of the Y property.</param>
        /// <param name="selected">Initial value of the Selected property.</param>
        public static MulticamClipCreationConfigSourceItem CreateMulticamClipCreationConfigSourceItem(int configID, int sourceItemID, int x, int y, bool selected) {
            MulticamClipCreationConfigSourceItem multicamClipCreationConfigSourceItem = new MulticamClipCreationConfigSourceItem();
            multicamClipCreationConfigSourceItem.ConfigID = configID;
            multicamClipCreationConfigSourceItem.SourceItemID = sourceItemID;
            multicamClipCreationConfigSourceItem.X = x;
            multicamClipCreationConfigSourceItem.Y = y;
            multicamClipCreationConfigSourceItem.Selected = selected;
            return multicamClipCreationConfigSourceItem;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ConfigID {
            get {
                return _ConfigID;
            }
            set {
                if ((_ConfigID != value)) {
                    OnConfigIDChanging(value);
                    ReportPropertyChanging("ConfigID");
                    _ConfigID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigID");
                    OnConfigIDChanged();
                }
            }
        }
        private int _ConfigID;
        partial void OnConfigIDChanging(int value);
        partial void OnConfigIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int SourceItemID {
            get {
                return _SourceItemID;
            }
            set {
                if ((_SourceItemID != value)) {
                    OnSourceItemIDChanging(value);
                    ReportPropertyChanging("SourceItemID");
                    _SourceItemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SourceItemID");
                    OnSourceItemIDChanged();
                }
            }
        }
        private int _SourceItemID;
        partial void OnSourceItemIDChanging(int value);
        partial void OnSourceItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int X {
            get {
                return _X;
            }
            set {
                if ((_X != value)) {
                    OnXChanging(value);
                    ReportPropertyChanging("X");
                    _X = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("X");
                    OnXChanged();
                }
            }
        }
        private int _X;
        partial void OnXChanging(int value);
        partial void OnXChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Y {
            get {
                return _Y;
            }
            set {
                if ((_Y != value)) {
                    OnYChanging(value);
                    ReportPropertyChanging("Y");
                    _Y = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Y");
                    OnYChanged();
                }
            }
        }
        private int _Y;
        partial void OnYChanging(int value);
        partial void OnYChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Selected {
            get {
                return _Selected;
            }
            set {
                if ((_Selected != value)) {
                    OnSelectedChanging(value);
                    ReportPropertyChanging("Selected");
                    _Selected = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Selected");
                    OnSelectedChanged();
                }
            }
        }
        private bool _Selected;
        partial void OnSelectedChanging(bool value);
        partial void OnSelectedChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="MulticamClipCreationLayout")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MulticamClipCreationLayout : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new MulticamClipCreationLayout object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="nbConfig">Initial value of the NbConfig property.</param>
        /// <param name="currentConfigID">Initial value of the CurrentConfigID property.</param>
        public static MulticamClipCreationLayout CreateMulticamClipCreationLayout(int id, int nbConfig, int currentConfigID) {
            MulticamClipCreationLayout multicamClipCreationLayout = new MulticamClipCreationLayout();
            multicamClipCreationLayout.ID = id;
            multicamClipCreationLayout.NbConfig = nbConfig;
            multicamClipCreationLayout.CurrentConfigID = currentConfigID;
            return multicamClipCreationLayout;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if ((_ID != value)) {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NbConfig {
            get {
                return _NbConfig;
            }
            set {
                OnNbConfigChanging(value);
                ReportPropertyChanging("NbConfig");
                _NbConfig = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbConfig");
                OnNbConfigChanged();
            }
        }
        private int _NbConfig;
        partial void OnNbConfigChanging(int value);
        partial void OnNbConfigChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CurrentConfigID {
            get {
                return _CurrentConfigID;
            }
            set {
                OnCurrentConfigIDChanging(value);
                ReportPropertyChanging("CurrentConfigID");
                _CurrentConfigID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentConfigID");
                OnCurrentConfigIDChanged();
            }
        }
        private int _CurrentConfigID;
        partial void OnCurrentConfigIDChanging(int value);
        partial void OnCurrentConfigIDChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="MulticamClipCreationLayoutRows")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MulticamClipCreationLayoutRows : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new MulticamClipCreationLayoutRows object.
        /// </summary>
        /// <param name="layoutID">Initial value of the LayoutID property.</param>
        /// <param name="configID">Initial value of the ConfigID property.</param>
        /// <param name="position">Initial value of the Position property.</param>
        public static MulticamClipCreationLayoutRows CreateMulticamClipCreationLayoutRows(int layoutID, int configID, int position) {
            MulticamClipCreationLayoutRows multicamClipCreationLayoutRows = new MulticamClipCreationLayoutRows();
            multicamClipCreationLayoutRows.LayoutID = layoutID;
            multicamClipCreationLayoutRows.ConfigID = configID;
            multicamClipCreationLayoutRows.Position = position;
            return multicamClipCreationLayoutRows;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LayoutID {
            get {
                return _LayoutID;
            }
            set {
                if ((_LayoutID != value)) {
                    OnLayoutIDChanging(value);
                    ReportPropertyChanging("LayoutID");
                    _LayoutID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LayoutID");
                    OnLayoutIDChanged();
                }
            }
        }
        private int _LayoutID;
        partial void OnLayoutIDChanging(int value);
        partial void OnLayoutIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ConfigID {
            get {
                return _ConfigID;
            }
            set {
                if ((_ConfigID != value)) {
                    OnConfigIDChanging(value);
                    ReportPropertyChanging("ConfigID");
                    _ConfigID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConfigID");
                    OnConfigIDChanged();
                }
            }
        }
        private int _ConfigID;
        partial void OnConfigIDChanging(int value);
        partial void OnConfigIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Position {
            get {
                return _Position;
            }
            set {
                if ((_Position != value)) {
                    OnPositionChanging(value);
                    ReportPropertyChanging("Position");
                    _Position = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Position");
                    OnPositionChanged();
                }
            }
        }
        private int _Position;
        partial void OnPositionChanging(int value);
        partial void OnPositionChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="NearLineGroupAccess")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class NearLineGroupAccess : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new NearLineGroupAccess object.
        /// </summary>
        /// <param name="storageID">Initial value of the StorageID property.</param>
        /// <param name="read">Initial value of the Read property.</param>
        /// <param name="write">Initial value of the Write property.</param>
        public static NearLineGroupAccess CreateNearLineGroupAccess(int storageID, bool read, bool write) {
            NearLineGroupAccess nearLineGroupAccess = new NearLineGroupAccess();
            nearLineGroupAccess.StorageID = storageID;
            nearLineGroupAccess.Read = read;
            nearLineGroupAccess.Write = write;
            return nearLineGroupAccess;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> UserID {
            get {
                return _UserID;
            }
            set {
                OnUserIDChanging(value);
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
                OnUserIDChanged();
            }
        }
        private Nullable<int> _UserID;
        partial void OnUserIDChanging(Nullable<int> value);
        partial void OnUserIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int StorageID {
            get {
                return _StorageID;
            }
            set {
                if ((_StorageID != value)) {
                    OnStorageIDChanging(value);
                    ReportPropertyChanging("StorageID");
                    _StorageID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StorageID");
                    OnStorageIDChanged();
                }
            }
        }
        private int _StorageID;
        partial void OnStorageIDChanging(int value);
        partial void OnStorageIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Read {
            get {
                return _Read;
            }
            set {
                if ((_Read != value)) {
                    OnReadChanging(value);
                    ReportPropertyChanging("Read");
                    _Read = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Read");
                    OnReadChanged();
                }
            }
        }
        private bool _Read;
        partial void OnReadChanging(bool value);
        partial void OnReadChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Write {
            get {
                return _Write;
            }
            set {
                if ((_Write != value)) {
                    OnWriteChanging(value);
                    ReportPropertyChanging("Write");
                    _Write = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Write");
                    OnWriteChanged();
                }
            }
        }
        private bool _Write;
        partial void OnWriteChanging(bool value);
        partial void OnWriteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_NearLineGroupAccess_Storage", "Storage")]
        public Storage Storage {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_NearLineGroupAccess_Storage", "Storage").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_NearLineGroupAccess_Storage", "Storage").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Storage> StorageReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_NearLineGroupAccess_Storage", "Storage");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_NearLineGroupAccess_Storage", "Storage", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="NearlineSupportedExtension")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class NearlineSupportedExtension : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new NearlineSupportedExtension object.
        /// </summary>
        /// <param name="extension">Initial value of the Extension property.</param>
        public static NearlineSupportedExtension CreateNearlineSupportedExtension(string extension) {
            NearlineSupportedExtension nearlineSupportedExtension = new NearlineSupportedExtension();
            nearlineSupportedExtension.Extension = extension;
            return nearlineSupportedExtension;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string Extension {
            get {
                return _Extension;
            }
            set {
                if ((_Extension != value)) {
                    OnExtensionChanging(value);
                    ReportPropertyChanging("Extension");
                    _Extension = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Extension");
                    OnExtensionChanged();
                }
            }
        }
        private string _Extension;
        partial void OnExtensionChanging(string value);
        partial void OnExtensionChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="NearlineToDo")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class NearlineToDo : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new NearlineToDo object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        /// <param name="directoryID">Initial value of the DirectoryID property.</param>
        public static NearlineToDo CreateNearlineToDo(int id, int assetID, int directoryID) {
            NearlineToDo nearlineToDo = new NearlineToDo();
            nearlineToDo.ID = id;
            nearlineToDo.AssetID = assetID;
            nearlineToDo.DirectoryID = directoryID;
            return nearlineToDo;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if ((_ID != value)) {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AssetID {
            get {
                return _AssetID;
            }
            set {
                if ((_AssetID != value)) {
                    OnAssetIDChanging(value);
                    ReportPropertyChanging("AssetID");
                    _AssetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AssetID");
                    OnAssetIDChanged();
                }
            }
        }
        private int _AssetID;
        partial void OnAssetIDChanging(int value);
        partial void OnAssetIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int DirectoryID {
            get {
                return _DirectoryID;
            }
            set {
                if ((_DirectoryID != value)) {
                    OnDirectoryIDChanging(value);
                    ReportPropertyChanging("DirectoryID");
                    _DirectoryID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DirectoryID");
                    OnDirectoryIDChanged();
                }
            }
        }
        private int _DirectoryID;
        partial void OnDirectoryIDChanging(int value);
        partial void OnDirectoryIDChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="NetworkStorage")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class NetworkStorage : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new NetworkStorage object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="role">Initial value of the Role property.</param>
        public static NetworkStorage CreateNetworkStorage(int id, string name, byte role) {
            NetworkStorage networkStorage = new NetworkStorage();
            networkStorage.ID = id;
            networkStorage.Name = name;
            networkStorage.Role = role;
            return networkStorage;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if ((_ID != value)) {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description {
            get {
                return _Description;
            }
            set {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<byte> Mode {
            get {
                return _Mode;
            }
            set {
                OnModeChanging(value);
                ReportPropertyChanging("Mode");
                _Mode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mode");
                OnModeChanged();
            }
        }
        private Nullable<byte> _Mode;
        partial void OnModeChanging(Nullable<byte> value);
        partial void OnModeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Role {
            get {
                return _Role;
            }
            set {
                OnRoleChanging(value);
                ReportPropertyChanging("Role");
                _Role = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Role");
                OnRoleChanged();
            }
        }
        private byte _Role;
        partial void OnRoleChanging(byte value);
        partial void OnRoleChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> Color {
            get {
                return _Color;
            }
            set {
                OnColorChanging(value);
                ReportPropertyChanging("Color");
                _Color = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Color");
                OnColorChanged();
            }
        }
        private Nullable<int> _Color;
        partial void OnColorChanging(Nullable<int> value);
        partial void OnColorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] Icon {
            get {
                return StructuralObject.GetValidValue(_Icon);
            }
            set {
                OnIconChanging(value);
                ReportPropertyChanging("Icon");
                _Icon = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Icon");
                OnIconChanged();
            }
        }
        private byte[] _Icon;
        partial void OnIconChanging(byte[] value);
        partial void OnIconChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Parameter")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Parameter : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Parameter object.
        /// </summary>
        /// <param name="parameterKey">Initial value of the ParameterKey property.</param>
        public static Parameter CreateParameter(string parameterKey) {
            Parameter parameter = new Parameter();
            parameter.ParameterKey = parameterKey;
            return parameter;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string ParameterKey {
            get {
                return _ParameterKey;
            }
            set {
                if ((_ParameterKey != value)) {
                    OnParameterKeyChanging(value);
                    ReportPropertyChanging("ParameterKey");
                    _ParameterKey = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ParameterKey");
                    OnParameterKeyChanged();
                }
            }
        }
        private string _ParameterKey;
        partial void OnParameterKeyChanging(string value);
        partial void OnParameterKeyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ParameterValue {
            get {
                return _ParameterValue;
            }
            set {
                OnParameterValueChanging(value);
                ReportPropertyChanging("ParameterValue");
                _ParameterValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ParameterValue");
                OnParameterValueChanged();
            }
        }
        private string _ParameterValue;
        partial void OnParameterValueChanging(string value);
        partial void OnParameterValueChanged();
    }
}
