using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IpdBasedPlaylistItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IpdBasedPlaylistItem : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new IpdBasedPlaylistItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="clipCount">Initial value of the ClipCount property.</param>
        /// <param name="sQLStatus">Initial value of the SQLStatus property.</param>
        /// <param name="owner">Initial value of the Owner property.</param>
        /// <param name="publishedGroupList">Initial value of the PublishedGroupList property.</param>
        /// <param name="mode">Initial value of the Mode property.</param>
        /// <param name="role">Initial value of the Role property.</param>
        /// <param name="ipdBasedPlaylistID">Initial value of the IpdBasedPlaylistID property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="revision">Initial value of the Revision property.</param>
        public static IpdBasedPlaylistItem CreateIpdBasedPlaylistItem(int id, short clipCount, byte sQLStatus, string owner, string publishedGroupList, byte mode, byte role, int ipdBasedPlaylistID, global::System.Guid guid, int revision)
        {
            IpdBasedPlaylistItem ipdBasedPlaylistItem = new IpdBasedPlaylistItem();
            ipdBasedPlaylistItem.ID = id;
            ipdBasedPlaylistItem.ClipCount = clipCount;
            ipdBasedPlaylistItem.SQLStatus = sQLStatus;
            ipdBasedPlaylistItem.Owner = owner;
            ipdBasedPlaylistItem.PublishedGroupList = publishedGroupList;
            ipdBasedPlaylistItem.Mode = mode;
            ipdBasedPlaylistItem.Role = role;
            ipdBasedPlaylistItem.IpdBasedPlaylistID = ipdBasedPlaylistID;
            ipdBasedPlaylistItem.Guid = guid;
            ipdBasedPlaylistItem.Revision = revision;
            return ipdBasedPlaylistItem;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _Name = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LsmSerialNum
        {
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                OnLsmSerialNumChanging(value);
                ReportPropertyChanging("LsmSerialNum");
                _LsmSerialNum = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> LsmPlaylistNum
        {
            get
            {
                return _LsmPlaylistNum;
            }
            set
            {
                OnLsmPlaylistNumChanging(value);
                ReportPropertyChanging("LsmPlaylistNum");
                _LsmPlaylistNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmPlaylistNum");
                OnLsmPlaylistNumChanged();
            }
        }
        private Nullable<global::System.Int16> _LsmPlaylistNum;
        partial void OnLsmPlaylistNumChanging(Nullable<global::System.Int16> value);
        partial void OnLsmPlaylistNumChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DisplayLsmPlaylistNum
        {
            get
            {
                return _DisplayLsmPlaylistNum;
            }
            set
            {
                OnDisplayLsmPlaylistNumChanging(value);
                ReportPropertyChanging("DisplayLsmPlaylistNum");
                _DisplayLsmPlaylistNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DisplayLsmPlaylistNum");
                OnDisplayLsmPlaylistNumChanged();
            }
        }
        private global::System.String _DisplayLsmPlaylistNum;
        partial void OnDisplayLsmPlaylistNumChanging(global::System.String value);
        partial void OnDisplayLsmPlaylistNumChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SortLsmPlaylistNum
        {
            get
            {
                return _SortLsmPlaylistNum;
            }
            set
            {
                OnSortLsmPlaylistNumChanging(value);
                ReportPropertyChanging("SortLsmPlaylistNum");
                _SortLsmPlaylistNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortLsmPlaylistNum");
                OnSortLsmPlaylistNumChanged();
            }
        }
        private global::System.String _SortLsmPlaylistNum;
        partial void OnSortLsmPlaylistNumChanging(global::System.String value);
        partial void OnSortLsmPlaylistNumChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ClipCount
        {
            get
            {
                return _ClipCount;
            }
            set
            {
                OnClipCountChanging(value);
                ReportPropertyChanging("ClipCount");
                _ClipCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClipCount");
                OnClipCountChanged();
            }
        }
        private global::System.Int16 _ClipCount;
        partial void OnClipCountChanging(global::System.Int16 value);
        partial void OnClipCountChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ElemPlsIDType
        {
            get
            {
                return _ElemPlsIDType;
            }
            set
            {
                OnElemPlsIDTypeChanging(value);
                ReportPropertyChanging("ElemPlsIDType");
                _ElemPlsIDType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElemPlsIDType");
                OnElemPlsIDTypeChanged();
            }
        }
        private Nullable<global::System.Byte> _ElemPlsIDType;
        partial void OnElemPlsIDTypeChanging(Nullable<global::System.Byte> value);
        partial void OnElemPlsIDTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AuxTrackID
        {
            get
            {
                return _AuxTrackID;
            }
            set
            {
                OnAuxTrackIDChanging(value);
                ReportPropertyChanging("AuxTrackID");
                _AuxTrackID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AuxTrackID");
                OnAuxTrackIDChanged();
            }
        }
        private global::System.String _AuxTrackID;
        partial void OnAuxTrackIDChanging(global::System.String value);
        partial void OnAuxTrackIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte SQLStatus
        {
            get
            {
                return _SQLStatus;
            }
            set
            {
                OnSQLStatusChanging(value);
                ReportPropertyChanging("SQLStatus");
                _SQLStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SQLStatus");
                OnSQLStatusChanged();
            }
        }
        private global::System.Byte _SQLStatus;
        partial void OnSQLStatusChanging(global::System.Byte value);
        partial void OnSQLStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsTimeLine
        {
            get
            {
                return _IsTimeLine;
            }
            set
            {
                OnIsTimeLineChanging(value);
                ReportPropertyChanging("IsTimeLine");
                _IsTimeLine = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsTimeLine");
                OnIsTimeLineChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsTimeLine;
        partial void OnIsTimeLineChanging(Nullable<global::System.Boolean> value);
        partial void OnIsTimeLineChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreationDate;
        partial void OnCreationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreationDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                OnDurationChanging(value);
                ReportPropertyChanging("Duration");
                _Duration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Duration");
                OnDurationChanged();
            }
        }
        private Nullable<global::System.Int32> _Duration;
        partial void OnDurationChanging(Nullable<global::System.Int32> value);
        partial void OnDurationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> LastUseDate
        {
            get
            {
                return _LastUseDate;
            }
            set
            {
                OnLastUseDateChanging(value);
                ReportPropertyChanging("LastUseDate");
                _LastUseDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastUseDate");
                OnLastUseDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastUseDate;
        partial void OnLastUseDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastUseDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Owner = StructuralObject.SetValidValue(value, false);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _PublishedGroupList = StructuralObject.SetValidValue(value, false);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Mode = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Role = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IpdBasedPlaylistID
        {
            get
            {
                return _IpdBasedPlaylistID;
            }
            set
            {
                OnIpdBasedPlaylistIDChanging(value);
                ReportPropertyChanging("IpdBasedPlaylistID");
                _IpdBasedPlaylistID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IpdBasedPlaylistID");
                OnIpdBasedPlaylistIDChanged();
            }
        }
        private global::System.Int32 _IpdBasedPlaylistID;
        partial void OnIpdBasedPlaylistIDChanging(global::System.Int32 value);
        partial void OnIpdBasedPlaylistIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UmID
        {
            get
            {
                return _UmID;
            }
            set
            {
                OnUmIDChanging(value);
                ReportPropertyChanging("UmID");
                _UmID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UmID");
                OnUmIDChanged();
            }
        }
        private global::System.String _UmID;
        partial void OnUmIDChanging(global::System.String value);
        partial void OnUmIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _VarID = StructuralObject.SetValidValue(value, true);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> RegenMode
        {
            get
            {
                return _RegenMode;
            }
            set
            {
                OnRegenModeChanging(value);
                ReportPropertyChanging("RegenMode");
                _RegenMode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RegenMode");
                OnRegenModeChanged();
            }
        }
        private Nullable<global::System.Byte> _RegenMode;
        partial void OnRegenModeChanging(Nullable<global::System.Byte> value);
        partial void OnRegenModeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RegenTC
        {
            get
            {
                return _RegenTC;
            }
            set
            {
                OnRegenTCChanging(value);
                ReportPropertyChanging("RegenTC");
                _RegenTC = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RegenTC");
                OnRegenTCChanged();
            }
        }
        private Nullable<global::System.Int32> _RegenTC;
        partial void OnRegenTCChanging(Nullable<global::System.Int32> value);
        partial void OnRegenTCChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HasSplitAudio
        {
            get
            {
                return _HasSplitAudio;
            }
            set
            {
                OnHasSplitAudioChanging(value);
                ReportPropertyChanging("HasSplitAudio");
                _HasSplitAudio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSplitAudio");
                OnHasSplitAudioChanged();
            }
        }
        private Nullable<global::System.Boolean> _HasSplitAudio;
        partial void OnHasSplitAudioChanging(Nullable<global::System.Boolean> value);
        partial void OnHasSplitAudioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PlaylistGuid
        {
            get
            {
                return _PlaylistGuid;
            }
            set
            {
                OnPlaylistGuidChanging(value);
                ReportPropertyChanging("PlaylistGuid");
                _PlaylistGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlaylistGuid");
                OnPlaylistGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _PlaylistGuid;
        partial void OnPlaylistGuidChanging(Nullable<global::System.Guid> value);
        partial void OnPlaylistGuidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _Guid = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> PreRoll
        {
            get
            {
                return _PreRoll;
            }
            set
            {
                OnPreRollChanging(value);
                ReportPropertyChanging("PreRoll");
                _PreRoll = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PreRoll");
                OnPreRollChanged();
            }
        }
        private Nullable<global::System.Boolean> _PreRoll;
        partial void OnPreRollChanging(Nullable<global::System.Boolean> value);
        partial void OnPreRollChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> NbOutputAudio
        {
            get
            {
                return _NbOutputAudio;
            }
            set
            {
                OnNbOutputAudioChanging(value);
                ReportPropertyChanging("NbOutputAudio");
                _NbOutputAudio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NbOutputAudio");
                OnNbOutputAudioChanged();
            }
        }
        private Nullable<global::System.Int16> _NbOutputAudio;
        partial void OnNbOutputAudioChanging(Nullable<global::System.Int16> value);
        partial void OnNbOutputAudioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> OperationType
        {
            get
            {
                return _OperationType;
            }
            set
            {
                OnOperationTypeChanging(value);
                ReportPropertyChanging("OperationType");
                _OperationType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperationType");
                OnOperationTypeChanged();
            }
        }
        private Nullable<global::System.Byte> _OperationType;
        partial void OnOperationTypeChanging(Nullable<global::System.Byte> value);
        partial void OnOperationTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> AsDeleted
        {
            get
            {
                return _AsDeleted;
            }
            set
            {
                OnAsDeletedChanging(value);
                ReportPropertyChanging("AsDeleted");
                _AsDeleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AsDeleted");
                OnAsDeletedChanged();
            }
        }
        private Nullable<global::System.Boolean> _AsDeleted;
        partial void OnAsDeletedChanging(Nullable<global::System.Boolean> value);
        partial void OnAsDeletedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                OnRevisionChanging(value);
                ReportPropertyChanging("Revision");
                _Revision = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Revision");
                OnRevisionChanged();
            }
        }
        private global::System.Int32 _Revision;
        partial void OnRevisionChanging(global::System.Int32 value);
        partial void OnRevisionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LsmPage
        {
            get
            {
                return _LsmPage;
            }
            set
            {
                OnLsmPageChanging(value);
                ReportPropertyChanging("LsmPage");
                _LsmPage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmPage");
                OnLsmPageChanged();
            }
        }
        private Nullable<global::System.Int32> _LsmPage;
        partial void OnLsmPageChanging(Nullable<global::System.Int32> value);
        partial void OnLsmPageChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> OriginalPlGuid
        {
            get
            {
                return _OriginalPlGuid;
            }
            set
            {
                OnOriginalPlGuidChanging(value);
                ReportPropertyChanging("OriginalPlGuid");
                _OriginalPlGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OriginalPlGuid");
                OnOriginalPlGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _OriginalPlGuid;
        partial void OnOriginalPlGuidChanging(Nullable<global::System.Guid> value);
        partial void OnOriginalPlGuidChanged();
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylist")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public IpdBasedPlaylist IpdBasedPlaylist
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylist").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylist").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IpdBasedPlaylist> IpdBasedPlaylistReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylist");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylist", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistAccess")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<IpdBasedPlaylistAccess> IpdBasedPlaylistAccess
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IpdBasedPlaylistAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IpdBasedPlaylistAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistAccess_IpdBasedPlaylistItem", "IpdBasedPlaylistAccess", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistElem")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<IpdBasedPlaylistElem> IpdBasedPlaylistElem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IpdBasedPlaylistElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistElem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IpdBasedPlaylistElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistElem_IpdBasedPlaylistItem", "IpdBasedPlaylistElem", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IpdBasedPlaylistItem_Lock")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IpdBasedPlaylistItem_Lock : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new IpdBasedPlaylistItem_Lock object.
        /// </summary>
        /// <param name="ipdBasedPlaylistItemID">Initial value of the IpdBasedPlaylistItemID property.</param>
        /// <param name="revision">Initial value of the Revision property.</param>
        public static IpdBasedPlaylistItem_Lock CreateIpdBasedPlaylistItem_Lock(global::System.Int32 ipdBasedPlaylistItemID, global::System.Int32 revision)
        {
            IpdBasedPlaylistItem_Lock ipdBasedPlaylistItem_Lock = new IpdBasedPlaylistItem_Lock();
            ipdBasedPlaylistItem_Lock.IpdBasedPlaylistItemID = ipdBasedPlaylistItemID;
            ipdBasedPlaylistItem_Lock.Revision = revision;
            return ipdBasedPlaylistItem_Lock;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IpdBasedPlaylistItemID
        {
            get
            {
                return _IpdBasedPlaylistItemID;
            }
            set
            {
                if (_IpdBasedPlaylistItemID != value)
                {
                    OnIpdBasedPlaylistItemIDChanging(value);
                    ReportPropertyChanging("IpdBasedPlaylistItemID");
                    _IpdBasedPlaylistItemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IpdBasedPlaylistItemID");
                    OnIpdBasedPlaylistItemIDChanged();
                }
            }
        }
        private global::System.Int32 _IpdBasedPlaylistItemID;
        partial void OnIpdBasedPlaylistItemIDChanging(global::System.Int32 value);
        partial void OnIpdBasedPlaylistItemIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                OnRevisionChanging(value);
                ReportPropertyChanging("Revision");
                _Revision = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Revision");
                OnRevisionChanged();
            }
        }
        private global::System.Int32 _Revision;
        partial void OnRevisionChanging(global::System.Int32 value);
        partial void OnRevisionChanged();
        #endregion

    }
    
    #endregion
}
