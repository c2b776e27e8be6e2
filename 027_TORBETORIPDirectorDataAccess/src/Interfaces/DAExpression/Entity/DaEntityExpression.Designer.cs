#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    #region Contexts
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="GroupPlayerRessource")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GroupPlayerRessource : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new GroupPlayerRessource object.
        /// </summary>
        /// <param name="groupID">Initial value of the GroupID property.</param>
        /// <param name="playerSerialNum">Initial value of the PlayerSerialNum property.</param>
        /// <param name="playerNum">Initial value of the PlayerNum property.</param>
        /// <param name="canControl">Initial value of the CanControl property.</param>
        public static GroupPlayerRessource CreateGroupPlayerRessource(global::System.Int32 groupID, global::System.Int32 playerSerialNum, global::System.Byte playerNum, global::System.Boolean canControl) {
            GroupPlayerRessource groupPlayerRessource = new GroupPlayerRessource();
            groupPlayerRessource.GroupID = groupID;
            groupPlayerRessource.PlayerSerialNum = playerSerialNum;
            groupPlayerRessource.PlayerNum = playerNum;
            groupPlayerRessource.CanControl = canControl;
            return groupPlayerRessource;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 GroupID {
            get {
                return _GroupID;
            }
            set {
                if (_GroupID != value) {
                    OnGroupIDChanging(value);
                    ReportPropertyChanging("GroupID");
                    _GroupID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GroupID");
                    OnGroupIDChanged();
                }
            }
        }
        private global::System.Int32 _GroupID;
        partial void OnGroupIDChanging(global::System.Int32 value);
        partial void OnGroupIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PlayerSerialNum {
            get {
                return _PlayerSerialNum;
            }
            set {
                if (_PlayerSerialNum != value) {
                    OnPlayerSerialNumChanging(value);
                    ReportPropertyChanging("PlayerSerialNum");
                    _PlayerSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlayerSerialNum");
                    OnPlayerSerialNumChanged();
                }
            }
        }
        private global::System.Int32 _PlayerSerialNum;
        partial void OnPlayerSerialNumChanging(global::System.Int32 value);
        partial void OnPlayerSerialNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte PlayerNum {
            get {
                return _PlayerNum;
            }
            set {
                if (_PlayerNum != value) {
                    OnPlayerNumChanging(value);
                    ReportPropertyChanging("PlayerNum");
                    _PlayerNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlayerNum");
                    OnPlayerNumChanged();
                }
            }
        }
        private global::System.Byte _PlayerNum;
        partial void OnPlayerNumChanging(global::System.Byte value);
        partial void OnPlayerNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CanControl {
            get {
                return _CanControl;
            }
            set {
                OnCanControlChanging(value);
                ReportPropertyChanging("CanControl");
                _CanControl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanControl");
                OnCanControlChanged();
            }
        }
        private global::System.Boolean _CanControl;
        partial void OnCanControlChanging(global::System.Boolean value);
        partial void OnCanControlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> AllXTSelectedToControl {
            get {
                return _AllXTSelectedToControl;
            }
            set {
                OnAllXTSelectedToControlChanging(value);
                ReportPropertyChanging("AllXTSelectedToControl");
                _AllXTSelectedToControl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllXTSelectedToControl");
                OnAllXTSelectedToControlChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _AllXTSelectedToControl;
        partial void OnAllXTSelectedToControlChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnAllXTSelectedToControlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> AllXTSelectedToVisu {
            get {
                return _AllXTSelectedToVisu;
            }
            set {
                OnAllXTSelectedToVisuChanging(value);
                ReportPropertyChanging("AllXTSelectedToVisu");
                _AllXTSelectedToVisu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllXTSelectedToVisu");
                OnAllXTSelectedToVisuChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _AllXTSelectedToVisu;
        partial void OnAllXTSelectedToVisuChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnAllXTSelectedToVisuChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupPlayerRessource_Group", "Group")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Group Group {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Group", "Group").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Group", "Group").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Group> GroupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Group", "Group");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Group", "Group", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupPlayerRessource_Player", "PlayerItem")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public PlayerItem PlayerItem {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlayerItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Player", "PlayerItem").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlayerItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Player", "PlayerItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<PlayerItem> PlayerItemReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlayerItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Player", "PlayerItem");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PlayerItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Player", "PlayerItem", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="GroupSourceItemRessource")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GroupSourceItemRessource : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new GroupSourceItemRessource object.
        /// </summary>
        /// <param name="groupID">Initial value of the GroupID property.</param>
        /// <param name="sourceItemID">Initial value of the SourceItemID property.</param>
        /// <param name="canControl">Initial value of the CanControl property.</param>
        public static GroupSourceItemRessource CreateGroupSourceItemRessource(global::System.Int32 groupID, global::System.Int32 sourceItemID, global::System.Boolean canControl) {
            GroupSourceItemRessource groupSourceItemRessource = new GroupSourceItemRessource();
            groupSourceItemRessource.GroupID = groupID;
            groupSourceItemRessource.SourceItemID = sourceItemID;
            groupSourceItemRessource.CanControl = canControl;
            return groupSourceItemRessource;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 GroupID {
            get {
                return _GroupID;
            }
            set {
                if (_GroupID != value) {
                    OnGroupIDChanging(value);
                    ReportPropertyChanging("GroupID");
                    _GroupID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GroupID");
                    OnGroupIDChanged();
                }
            }
        }
        private global::System.Int32 _GroupID;
        partial void OnGroupIDChanging(global::System.Int32 value);
        partial void OnGroupIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SourceItemID {
            get {
                return _SourceItemID;
            }
            set {
                if (_SourceItemID != value) {
                    OnSourceItemIDChanging(value);
                    ReportPropertyChanging("SourceItemID");
                    _SourceItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SourceItemID");
                    OnSourceItemIDChanged();
                }
            }
        }
        private global::System.Int32 _SourceItemID;
        partial void OnSourceItemIDChanging(global::System.Int32 value);
        partial void OnSourceItemIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CanControl {
            get {
                return _CanControl;
            }
            set {
                OnCanControlChanging(value);
                ReportPropertyChanging("CanControl");
                _CanControl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanControl");
                OnCanControlChanged();
            }
        }
        private global::System.Boolean _CanControl;
        partial void OnCanControlChanging(global::System.Boolean value);
        partial void OnCanControlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> AllXTSelectedToControl {
            get {
                return _AllXTSelectedToControl;
            }
            set {
                OnAllXTSelectedToControlChanging(value);
                ReportPropertyChanging("AllXTSelectedToControl");
                _AllXTSelectedToControl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllXTSelectedToControl");
                OnAllXTSelectedToControlChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _AllXTSelectedToControl;
        partial void OnAllXTSelectedToControlChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnAllXTSelectedToControlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> AllXTSelectedToVisu {
            get {
                return _AllXTSelectedToVisu;
            }
            set {
                OnAllXTSelectedToVisuChanging(value);
                ReportPropertyChanging("AllXTSelectedToVisu");
                _AllXTSelectedToVisu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AllXTSelectedToVisu");
                OnAllXTSelectedToVisuChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _AllXTSelectedToVisu;
        partial void OnAllXTSelectedToVisuChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnAllXTSelectedToVisuChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupSourceItemRessource_Group", "Group")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Group Group {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_Group", "Group").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_Group", "Group").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Group> GroupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_Group", "Group");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_Group", "Group", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupSourceItemRessource_SourceItem", "SourceItem")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public SourceItem SourceItem {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_SourceItem", "SourceItem").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_SourceItem", "SourceItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SourceItem> SourceItemReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_SourceItem", "SourceItem");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_SourceItem", "SourceItem", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="GroupVarID")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GroupVarID : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new GroupVarID object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static GroupVarID CreateGroupVarID(global::System.Int32 id, global::System.String name) {
            GroupVarID groupVarID = new GroupVarID();
            groupVarID.ID = id;
            groupVarID.Name = name;
            return groupVarID;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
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
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="HTA_Logs")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class HTA_Logs : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new HTA_Logs object.
        /// </summary>
        /// <param name="logDate">Initial value of the LogDate property.</param>
        public static HTA_Logs CreateHTA_Logs(global::System.DateTime logDate) {
            HTA_Logs hTA_Logs = new HTA_Logs();
            hTA_Logs.LogDate = logDate;
            return hTA_Logs;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LogDate {
            get {
                return _LogDate;
            }
            set {
                if (_LogDate != value) {
                    OnLogDateChanging(value);
                    ReportPropertyChanging("LogDate");
                    _LogDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogDate");
                    OnLogDateChanged();
                }
            }
        }
        private global::System.DateTime _LogDate;
        partial void OnLogDateChanging(global::System.DateTime value);
        partial void OnLogDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HTA {
            get {
                return _HTA;
            }
            set {
                OnHTAChanging(value);
                ReportPropertyChanging("HTA");
                _HTA = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HTA");
                OnHTAChanged();
            }
        }
        private global::System.String _HTA;
        partial void OnHTAChanging(global::System.String value);
        partial void OnHTAChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LogMessage {
            get {
                return _LogMessage;
            }
            set {
                OnLogMessageChanging(value);
                ReportPropertyChanging("LogMessage");
                _LogMessage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LogMessage");
                OnLogMessageChanged();
            }
        }
        private global::System.String _LogMessage;
        partial void OnLogMessageChanging(global::System.String value);
        partial void OnLogMessageChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IdentifiantPlaylistElem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class IdentifiantPlaylistElem : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new IdentifiantPlaylistElem object.
        /// </summary>
        /// <param name="playlistElemID">Initial value of the PlaylistElemID property.</param>
        /// <param name="index">Initial value of the Index property.</param>
        public static IdentifiantPlaylistElem CreateIdentifiantPlaylistElem(global::System.Int32 playlistElemID, global::System.Int32 index) {
            IdentifiantPlaylistElem identifiantPlaylistElem = new IdentifiantPlaylistElem();
            identifiantPlaylistElem.PlaylistElemID = playlistElemID;
            identifiantPlaylistElem.Index = index;
            return identifiantPlaylistElem;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PlaylistElemID {
            get {
                return _PlaylistElemID;
            }
            set {
                if (_PlaylistElemID != value) {
                    OnPlaylistElemIDChanging(value);
                    ReportPropertyChanging("PlaylistElemID");
                    _PlaylistElemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlaylistElemID");
                    OnPlaylistElemIDChanged();
                }
            }
        }
        private global::System.Int32 _PlaylistElemID;
        partial void OnPlaylistElemIDChanging(global::System.Int32 value);
        partial void OnPlaylistElemIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> AssetGuid {
            get {
                return _AssetGuid;
            }
            set {
                OnAssetGuidChanging(value);
                ReportPropertyChanging("AssetGuid");
                _AssetGuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetGuid");
                OnAssetGuidChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _AssetGuid;
        partial void OnAssetGuidChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnAssetGuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String VarID {
            get {
                return _VarID;
            }
            set {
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClipLouthID {
            get {
                return _ClipLouthID;
            }
            set {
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Index {
            get {
                return _Index;
            }
            set {
                if (_Index != value) {
                    OnIndexChanging(value);
                    ReportPropertyChanging("Index");
                    _Index = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Index");
                    OnIndexChanged();
                }
            }
        }
        private global::System.Int32 _Index;
        partial void OnIndexChanging(global::System.Int32 value);
        partial void OnIndexChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IngestGroup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class IngestGroup : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new IngestGroup object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="groupGuid">Initial value of the GroupGuid property.</param>
        /// <param name="dateFrom">Initial value of the DateFrom property.</param>
        /// <param name="dateTo">Initial value of the DateTo property.</param>
        /// <param name="groupType">Initial value of the GroupType property.</param>
        /// <param name="duration">Initial value of the Duration property.</param>
        /// <param name="monday">Initial value of the Monday property.</param>
        /// <param name="tuesday">Initial value of the Tuesday property.</param>
        /// <param name="wednesday">Initial value of the Wednesday property.</param>
        /// <param name="thursday">Initial value of the Thursday property.</param>
        /// <param name="friday">Initial value of the Friday property.</param>
        /// <param name="saturday">Initial value of the Saturday property.</param>
        /// <param name="sunday">Initial value of the Sunday property.</param>
        public static IngestGroup CreateIngestGroup(global::System.Int32 id, global::System.String groupGuid, global::System.DateTime dateFrom, global::System.DateTime dateTo, global::System.Byte groupType, global::System.Int32 duration, global::System.Boolean monday, global::System.Boolean tuesday, global::System.Boolean wednesday, global::System.Boolean thursday, global::System.Boolean friday, global::System.Boolean saturday, global::System.Boolean sunday) {
            IngestGroup ingestGroup = new IngestGroup();
            ingestGroup.ID = id;
            ingestGroup.GroupGuid = groupGuid;
            ingestGroup.DateFrom = dateFrom;
            ingestGroup.DateTo = dateTo;
            ingestGroup.GroupType = groupType;
            ingestGroup.Duration = duration;
            ingestGroup.Monday = monday;
            ingestGroup.Tuesday = tuesday;
            ingestGroup.Wednesday = wednesday;
            ingestGroup.Thursday = thursday;
            ingestGroup.Friday = friday;
            ingestGroup.Saturday = saturday;
            ingestGroup.Sunday = sunday;
            return ingestGroup;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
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
        public global::System.String GroupGuid {
            get {
                return _GroupGuid;
            }
            set {
                OnGroupGuidChanging(value);
                ReportPropertyChanging("GroupGuid");
                _GroupGuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime DateFrom {
            get {
                return _DateFrom;
            }
            set {
                OnDateFromChanging(value);
                ReportPropertyChanging("DateFrom");
                _DateFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateFrom");
                OnDateFromChanged();
            }
        }
        private global::System.DateTime _DateFrom;
        partial void OnDateFromChanging(global::System.DateTime value);
        partial void OnDateFromChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime DateTo {
            get {
                return _DateTo;
            }
            set {
                OnDateToChanging(value);
                ReportPropertyChanging("DateTo");
                _DateTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateTo");
                OnDateToChanged();
            }
        }
        private global::System.DateTime _DateTo;
        partial void OnDateToChanging(global::System.DateTime value);
        partial void OnDateToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte GroupType {
            get {
                return _GroupType;
            }
            set {
                OnGroupTypeChanging(value);
                ReportPropertyChanging("GroupType");
                _GroupType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GroupType");
                OnGroupTypeChanged();
            }
        }
        private global::System.Byte _GroupType;
        partial void OnGroupTypeChanging(global::System.Byte value);
        partial void OnGroupTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TCIn {
            get {
                return _TCIn;
            }
            set {
                OnTCInChanging(value);
                ReportPropertyChanging("TCIn");
                _TCIn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCIn");
                OnTCInChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _TCIn;
        partial void OnTCInChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnTCInChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Duration {
            get {
                return _Duration;
            }
            set {
                OnDurationChanging(value);
                ReportPropertyChanging("Duration");
                _Duration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
                OnDurationChanged();
            }
        }
        private global::System.Int32 _Duration;
        partial void OnDurationChanging(global::System.Int32 value);
        partial void OnDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Frequence {
            get {
                return _Frequence;
            }
            set {
                OnFrequenceChanging(value);
                ReportPropertyChanging("Frequence");
                _Frequence = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Frequence");
                OnFrequenceChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Frequence;
        partial void OnFrequenceChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnFrequenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Monday {
            get {
                return _Monday;
            }
            set {
                OnMondayChanging(value);
                ReportPropertyChanging("Monday");
                _Monday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Monday");
                OnMondayChanged();
            }
        }
        private global::System.Boolean _Monday;
        partial void OnMondayChanging(global::System.Boolean value);
        partial void OnMondayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Tuesday {
            get {
                return _Tuesday;
            }
            set {
                OnTuesdayChanging(value);
                ReportPropertyChanging("Tuesday");
                _Tuesday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Tuesday");
                OnTuesdayChanged();
            }
        }
        private global::System.Boolean _Tuesday;
        partial void OnTuesdayChanging(global::System.Boolean value);
        partial void OnTuesdayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Wednesday {
            get {
                return _Wednesday;
            }
            set {
                OnWednesdayChanging(value);
                ReportPropertyChanging("Wednesday");
                _Wednesday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Wednesday");
                OnWednesdayChanged();
            }
        }
        private global::System.Boolean _Wednesday;
        partial void OnWednesdayChanging(global::System.Boolean value);
        partial void OnWednesdayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Thursday {
            get {
                return _Thursday;
            }
            set {
                OnThursdayChanging(value);
                ReportPropertyChanging("Thursday");
                _Thursday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Thursday");
                OnThursdayChanged();
            }
        }
        private global::System.Boolean _Thursday;
        partial void OnThursdayChanging(global::System.Boolean value);
        partial void OnThursdayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Friday {
            get {
                return _Friday;
            }
            set {
                OnFridayChanging(value);
                ReportPropertyChanging("Friday");
                _Friday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Friday");
                OnFridayChanged();
            }
        }
        private global::System.Boolean _Friday;
        partial void OnFridayChanging(global::System.Boolean value);
        partial void OnFridayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Saturday {
            get {
                return _Saturday;
            }
            set {
                OnSaturdayChanging(value);
                ReportPropertyChanging("Saturday");
                _Saturday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Saturday");
                OnSaturdayChanged();
            }
        }
        private global::System.Boolean _Saturday;
        partial void OnSaturdayChanging(global::System.Boolean value);
        partial void OnSaturdayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Sunday {
            get {
                return _Sunday;
            }
            set {
                OnSundayChanging(value);
                ReportPropertyChanging("Sunday");
                _Sunday = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Sunday");
                OnSundayChanged();
            }
        }
        private global::System.Boolean _Sunday;
        partial void OnSundayChanging(global::System.Boolean value);
        partial void OnSundayChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IPBrowseConfig")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class IPBrowseConfig : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new IPBrowseConfig object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="key">Initial value of the Key property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static IPBrowseConfig CreateIPBrowseConfig(global::System.Int32 id, global::System.String key, global::System.String value) {
            IPBrowseConfig iPBrowseConfig = new IPBrowseConfig();
            iPBrowseConfig.ID = id;
            iPBrowseConfig.Key = key;
            iPBrowseConfig.Value = value;
            return iPBrowseConfig;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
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
        public global::System.String Key {
            get {
                return _Key;
            }
            set {
                OnKeyChanging(value);
                ReportPropertyChanging("Key");
                _Key = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Key");
                OnKeyChanged();
            }
        }
        private global::System.String _Key;
        partial void OnKeyChanging(global::System.String value);
        partial void OnKeyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Value {
            get {
                return _Value;
            }
            set {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private global::System.String _Value;
        partial void OnValueChanging(global::System.String value);
        partial void OnValueChanged();

        #endregion
    
    }

    #endregion

}
#pragma warning restore 1591
