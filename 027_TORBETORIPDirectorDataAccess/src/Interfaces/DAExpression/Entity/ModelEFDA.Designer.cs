namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entidades
    
    /// <summary>
    /// The No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Directory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Directory : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Directory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="fullPath">Initial value of the FullPath property.</param>
        /// <param name="left">Initial value of the Left property.</param>
        /// <param name="right">Initial value of the Right property.</param>
        /// <param name="level">Initial value of the Level property.</param>
        /// <param name="scanInProgress">Initial value of the ScanInProgress property.</param>
        /// <param name="scanCancelled">Initial value of the ScanCancelled property.</param>
        /// <param name="error">Initial value of the Error property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        public static Directory CreateDirectory(int id, string name, string fullPath, int left, int right, byte level, bool scanInProgress, bool scanCancelled, byte error, global::System.Guid guid)
        {
            Directory directory = new Directory();
            directory.ID = id;
            directory.Name = name;
            directory.FullPath = fullPath;
            directory.Left = left;
            directory.Right = right;
            directory.Level = level;
            directory.ScanInProgress = scanInProgress;
            directory.ScanCancelled = scanCancelled;
            directory.Error = error;
            directory.Guid = guid;
            return directory;
        }
        /// <summary>
        /// The No Metadata Documentation available.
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
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FullPath
        {
            get
            {
                return _FullPath;
            }
            set
            {
                this.ReportPropertyChanging("FullPath");
                _FullPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FullPath");
            }
        }
        private global::System.String _FullPath;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Left
        {
            get
            {
                return _Left;
            }
            set
            {
                this.ReportPropertyChanging("Left");
                _Left = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Left");
            }
        }
        private global::System.Int32 _Left;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Right
        {
            get
            {
                return _Right;
            }
            set
            {
                this.ReportPropertyChanging("Right");
                _Right = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Right");
            }
        }
        private global::System.Int32 _Right;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Level
        {
            get
            {
                return _Level;
            }
            set
            {
                this.ReportPropertyChanging("Level");
                _Level = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Level");
            }
        }
        private global::System.Byte _Level;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> StorageID
        {
            get
            {
                return _StorageID;
            }
            set
            {
                this.ReportPropertyChanging("StorageID");
                _StorageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StorageID");
            }
        }
        private global::System.Nullable<global::System.Int32> _StorageID;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> NParentID
        {
            get
            {
                return _NParentID;
            }
            set
            {
                this.ReportPropertyChanging("NParentID");
                _NParentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NParentID");
            }
        }
        private global::System.Nullable<global::System.Int32> _NParentID;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ScanInProgress
        {
            get
            {
                return _ScanInProgress;
            }
            set
            {
                this.ReportPropertyChanging("ScanInProgress");
                _ScanInProgress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScanInProgress");
            }
        }
        private global::System.Boolean _ScanInProgress;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ScanCancelled
        {
            get
            {
                return _ScanCancelled;
            }
            set
            {
                this.ReportPropertyChanging("ScanCancelled");
                _ScanCancelled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScanCancelled");
            }
        }
        private global::System.Boolean _ScanCancelled;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Error
        {
            get
            {
                return _Error;
            }
            set
            {
                this.ReportPropertyChanging("Error");
                _Error = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Error");
            }
        }
        private global::System.Byte _Error;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> DateLastUpdate
        {
            get
            {
                return _DateLastUpdate;
            }
            set
            {
                this.ReportPropertyChanging("DateLastUpdate");
                _DateLastUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateLastUpdate");
            }
        }
        private global::System.Nullable<global::System.Int64> _DateLastUpdate;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                this.ReportPropertyChanging("CreationDate");
                _CreationDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.Nullable<global::System.Int64> _CreationDate;
    
        /// <summary>
        /// The No Metadata Documentation available.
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
                this.ReportPropertyChanging("Guid");
                _Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Guid");
            }
        }
        private global::System.Guid _Guid;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Settings_Directory", "DC_Settings")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DC_Settings> DC_Settings
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Directory", "DC_Settings");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Directory", "DC_Settings", value);
                }
            }
        }
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Target_Directory", "DC_Target")]
        public global::System.Data.Objects.DataClasses.EntityCollection<DC_Target> DC_Target
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Directory", "DC_Target");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Directory", "DC_Target", value);
                }
            }
        }
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_MediaItem_Directory", "MediaItem")]
        public global::System.Data.Objects.DataClasses.EntityCollection<MediaItem> MediaItem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItem_Directory", "MediaItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_MediaItem_Directory", "MediaItem", value);
                }
            }
        }
    }
    
    /// <summary>
    /// The No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="dtproperties")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class dtproperties : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new dtproperties object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        /// <param name="property">Initial value of the property property.</param>
        /// <param name="version">Initial value of the version property.</param>
        public static dtproperties Createdtproperties(global::System.Int32 id, global::System.String property, global::System.Int32 version)
        {
            dtproperties dtproperties = new dtproperties();
            dtproperties.id = id;
            dtproperties.property = property;
            dtproperties.version = version;
            return dtproperties;
        }
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    this.ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
        private global::System.Int32 _id;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> objectid
        {
            get
            {
                return _objectid;
            }
            set
            {
                this.ReportPropertyChanging("objectid");
                _objectid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("objectid");
            }
        }
        private global::System.Nullable<global::System.Int32> _objectid;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String property
        {
            get
            {
                return _property;
            }
            set
            {
                if (_property != value)
                {
                    this.ReportPropertyChanging("property");
                    _property = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("property");
                }
            }
        }
        private global::System.String _property;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String value
        {
            get
            {
                return _value;
            }
            set
            {
                this.ReportPropertyChanging("value");
                _value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("value");
            }
        }
        private global::System.String _value;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String uvalue
        {
            get
            {
                return _uvalue;
            }
            set
            {
                this.ReportPropertyChanging("uvalue");
                _uvalue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("uvalue");
            }
        }
        private global::System.String _uvalue;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] lvalue
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_lvalue);
            }
            set
            {
                this.ReportPropertyChanging("lvalue");
                _lvalue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("lvalue");
            }
        }
        private global::System.Byte[] _lvalue;
    
        /// <summary>
        /// The No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 version
        {
            get
            {
                return _version;
            }
            set
            {
                this.ReportPropertyChanging("version");
                _version = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("version");
            }
        }
        private global::System.Int32 _version;
    }
    #endregion
}
