#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UserParams")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class UserParams : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UserParams object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="layout">Initial value of the Layout property.</param>
        /// <param name="gridParams">Initial value of the GridParams property.</param>
        /// <param name="latestDico">Initial value of the LatestDico property.</param>
        /// <param name="latestKwGrid">Initial value of the LatestKwGrid property.</param>
        /// <param name="defaultBinID">Initial value of the DefaultBinID property.</param>
        /// <param name="defaultPlayListID">Initial value of the DefaultPlayListID property.</param>
        /// <param name="defaultPlayerSerialNum">Initial value of the DefaultPlayerSerialNum property.</param>
        /// <param name="defaultPlayerNum">Initial value of the DefaultPlayerNum property.</param>
        /// <param name="latestLayout">Initial value of the LatestLayout property.</param>
        /// <param name="canImportPlaylist">Initial value of the CanImportPlaylist property.</param>
        /// <param name="canImportEdit">Initial value of the CanImportEdit property.</param>
        public static UserParams CreateUserParams(global::System.Int32 userID, global::System.String layout, global::System.String gridParams, global::System.Int32 latestDico, global::System.Int32 latestKwGrid, global::System.Int32 defaultBinID, global::System.Int32 defaultPlayListID, global::System.Int32 defaultPlayerSerialNum, global::System.Byte defaultPlayerNum, global::System.Int32 latestLayout, global::System.Boolean canImportPlaylist, global::System.Boolean canImportEdit)
        {
            UserParams userParams = new UserParams();
            userParams.UserID = userID;
            userParams.Layout = layout;
            userParams.GridParams = gridParams;
            userParams.LatestDico = latestDico;
            userParams.LatestKwGrid = latestKwGrid;
            userParams.DefaultBinID = defaultBinID;
            userParams.DefaultPlayListID = defaultPlayListID;
            userParams.DefaultPlayerSerialNum = defaultPlayerSerialNum;
            userParams.DefaultPlayerNum = defaultPlayerNum;
            userParams.LatestLayout = latestLayout;
            userParams.CanImportPlaylist = canImportPlaylist;
            userParams.CanImportEdit = canImportEdit;
            return userParams;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if (_UserID != value)
                {
                    this.ReportPropertyChanging("UserID");
                    _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserID");
                }
            }
        }
        private global::System.Int32 _UserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Layout
        {
            get
            {
                return _Layout;
            }
            set
            {
                this.ReportPropertyChanging("Layout");
                _Layout = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Layout");
            }
        }
        private global::System.String _Layout;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String GridParams
        {
            get
            {
                return _GridParams;
            }
            set
            {
                this.ReportPropertyChanging("GridParams");
                _GridParams = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GridParams");
            }
        }
        private global::System.String _GridParams;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LatestDico
        {
            get
            {
                return _LatestDico;
            }
            set
            {
                this.ReportPropertyChanging("LatestDico");
                _LatestDico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LatestDico");
            }
        }
        private global::System.Int32 _LatestDico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LatestKwGrid
        {
            get
            {
                return _LatestKwGrid;
            }
            set
            {
                this.ReportPropertyChanging("LatestKwGrid");
                _LatestKwGrid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LatestKwGrid");
            }
        }
        private global::System.Int32 _LatestKwGrid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DefaultBinID
        {
            get
            {
                return _DefaultBinID;
            }
            set
            {
                this.ReportPropertyChanging("DefaultBinID");
                _DefaultBinID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultBinID");
            }
        }
        private global::System.Int32 _DefaultBinID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DefaultPlayListID
        {
            get
            {
                return _DefaultPlayListID;
            }
            set
            {
                this.ReportPropertyChanging("DefaultPlayListID");
                _DefaultPlayListID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultPlayListID");
            }
        }
        private global::System.Int32 _DefaultPlayListID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DefaultPlayerSerialNum
        {
            get
            {
                return _DefaultPlayerSerialNum;
            }
            set
            {
                this.ReportPropertyChanging("DefaultPlayerSerialNum");
                _DefaultPlayerSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultPlayerSerialNum");
            }
        }
        private global::System.Int32 _DefaultPlayerSerialNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte DefaultPlayerNum
        {
            get
            {
                return _DefaultPlayerNum;
            }
            set
            {
                this.ReportPropertyChanging("DefaultPlayerNum");
                _DefaultPlayerNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultPlayerNum");
            }
        }
        private global::System.Byte _DefaultPlayerNum;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LatestLayout
        {
            get
            {
                return _LatestLayout;
            }
            set
            {
                this.ReportPropertyChanging("LatestLayout");
                _LatestLayout = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LatestLayout");
            }
        }
        private global::System.Int32 _LatestLayout;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ConfigSwapAudioID
        {
            get
            {
                return _ConfigSwapAudioID;
            }
            set
            {
                this.ReportPropertyChanging("ConfigSwapAudioID");
                _ConfigSwapAudioID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConfigSwapAudioID");
            }
        }
        private Nullable<global::System.Int32> _ConfigSwapAudioID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CanImportPlaylist
        {
            get
            {
                return _CanImportPlaylist;
            }
            set
            {
                this.ReportPropertyChanging("CanImportPlaylist");
                _CanImportPlaylist = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CanImportPlaylist");
            }
        }
        private global::System.Boolean _CanImportPlaylist;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CanImportEdit
        {
            get
            {
                return _CanImportEdit;
            }
            set
            {
                this.ReportPropertyChanging("CanImportEdit");
                _CanImportEdit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CanImportEdit");
            }
        }
        private global::System.Boolean _CanImportEdit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClipListGridParams
        {
            get
            {
                return _ClipListGridParams;
            }
            set
            {
                this.ReportPropertyChanging("ClipListGridParams");
                _ClipListGridParams = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ClipListGridParams");
            }
        }
        private global::System.String _ClipListGridParams;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MPlaylistGridParams
        {
            get
            {
                return _MPlaylistGridParams;
            }
            set
            {
                this.ReportPropertyChanging("MPlaylistGridParams");
                _MPlaylistGridParams = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MPlaylistGridParams");
            }
        }
        private global::System.String _MPlaylistGridParams;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> LastRemotePConfigId
        {
            get
            {
                return _LastRemotePConfigId;
            }
            set
            {
                this.ReportPropertyChanging("LastRemotePConfigId");
                _LastRemotePConfigId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastRemotePConfigId");
            }
        }
        private Nullable<global::System.Int32> _LastRemotePConfigId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> LastDCutSettings
        {
            get
            {
                return _LastDCutSettings;
            }
            set
            {
                this.ReportPropertyChanging("LastDCutSettings");
                _LastDCutSettings = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastDCutSettings");
            }
        }
        private Nullable<global::System.Int32> _LastDCutSettings;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AutoSaveLayout
        {
            get
            {
                return _AutoSaveLayout;
            }
            set
            {
                this.ReportPropertyChanging("AutoSaveLayout");
                _AutoSaveLayout = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AutoSaveLayout");
            }
        }
        private Nullable<global::System.Int32> _AutoSaveLayout;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LatestPlayerAudioOutputConfig
        {
            get
            {
                return _LatestPlayerAudioOutputConfig;
            }
            set
            {
                this.ReportPropertyChanging("LatestPlayerAudioOutputConfig");
                _LatestPlayerAudioOutputConfig = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LatestPlayerAudioOutputConfig");
            }
        }
        private global::System.String _LatestPlayerAudioOutputConfig;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserParams_ConfigSwapAudio", "ConfigSwapAudio")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.ConfigSwapAudio ConfigSwapAudio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.ConfigSwapAudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_ConfigSwapAudio", "ConfigSwapAudio").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.ConfigSwapAudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_ConfigSwapAudio", "ConfigSwapAudio").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.ConfigSwapAudio> ConfigSwapAudioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.ConfigSwapAudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_ConfigSwapAudio", "ConfigSwapAudio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.ConfigSwapAudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_ConfigSwapAudio", "ConfigSwapAudio", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserParams_DC_Settings", "DC_Settings")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.DC_Settings DC_Settings
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_DC_Settings", "DC_Settings").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_DC_Settings", "DC_Settings").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.DC_Settings> DC_SettingsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_DC_Settings", "DC_Settings");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_DC_Settings", "DC_Settings", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserParams_Users", "Users")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users Users
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "Users").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users> UsersReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "Users", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
#pragma warning restore 1591
