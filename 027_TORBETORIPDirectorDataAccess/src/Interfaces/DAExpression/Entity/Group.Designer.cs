#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entités
    
    /// <summary>
    /// Il n'y a pas de documentation disponible pour ce type.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Group")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Group : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fabrique
        
        /// <summary>
        /// Créer un nouvel objet Group.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété ID.</param>
        /// <param name="name">Valeur initiale de la propriété Name.</param>
        /// <param name="assetItemAll">Valeur initiale de la propriété AssetItemAll.</param>
        /// <param name="assetItemGroup">Valeur initiale de la propriété AssetItemGroup.</param>
        /// <param name="assetItemUser">Valeur initiale de la propriété AssetItemUser.</param>
        /// <param name="playlistAll">Valeur initiale de la propriété PlaylistAll.</param>
        /// <param name="playlistGroup">Valeur initiale de la propriété PlaylistGroup.</param>
        /// <param name="playlistUser">Valeur initiale de la propriété PlaylistUser.</param>
        /// <param name="timelineAll">Valeur initiale de la propriété TimelineAll.</param>
        /// <param name="timelineGroup">Valeur initiale de la propriété TimelineGroup.</param>
        /// <param name="timelineUser">Valeur initiale de la propriété TimelineUser.</param>
        /// <param name="editAll">Valeur initiale de la propriété EditAll.</param>
        /// <param name="editGroup">Valeur initiale de la propriété EditGroup.</param>
        /// <param name="editUser">Valeur initiale de la propriété EditUser.</param>
        /// <param name="productionAll">Valeur initiale de la propriété ProductionAll.</param>
        /// <param name="productionGroup">Valeur initiale de la propriété ProductionGroup.</param>
        /// <param name="productionUser">Valeur initiale de la propriété ProductionUser.</param>
        /// <param name="binAll">Valeur initiale de la propriété BinAll.</param>
        /// <param name="binGroup">Valeur initiale de la propriété BinGroup.</param>
        /// <param name="binUser">Valeur initiale de la propriété BinUser.</param>
        /// <param name="logsheetAll">Valeur initiale de la propriété LogsheetAll.</param>
        /// <param name="logsheetGroup">Valeur initiale de la propriété LogsheetGroup.</param>
        /// <param name="logsheetUser">Valeur initiale de la propriété LogsheetUser.</param>
        /// <param name="logAll">Valeur initiale de la propriété LogAll.</param>
        /// <param name="logGroup">Valeur initiale de la propriété LogGroup.</param>
        /// <param name="logUser">Valeur initiale de la propriété LogUser.</param>
        /// <param name="console">Valeur initiale de la propriété Console.</param>
        /// <param name="viewAllRec">Valeur initiale de la propriété ViewAllRec.</param>
        /// <param name="viewAllPlay">Valeur initiale de la propriété ViewAllPlay.</param>
        /// <param name="contAllRec">Valeur initiale de la propriété ContAllRec.</param>
        /// <param name="contAllPlay">Valeur initiale de la propriété ContAllPlay.</param>
        /// <param name="keyWord">Valeur initiale de la propriété KeyWord.</param>
        /// <param name="keyWordGridAll">Valeur initiale de la propriété KeyWordGridAll.</param>
        /// <param name="keyWordGridGroup">Valeur initiale de la propriété KeyWordGridGroup.</param>
        /// <param name="keyWordGridUser">Valeur initiale de la propriété KeyWordGridUser.</param>
        /// <param name="dicoAll">Valeur initiale de la propriété DicoAll.</param>
        /// <param name="dicoGroup">Valeur initiale de la propriété DicoGroup.</param>
        /// <param name="dicoUser">Valeur initiale de la propriété DicoUser.</param>
        /// <param name="targetAll">Valeur initiale de la propriété TargetAll.</param>
        /// <param name="targetGroup">Valeur initiale de la propriété TargetGroup.</param>
        /// <param name="targetUser">Valeur initiale de la propriété TargetUser.</param>
        /// <param name="braverenAll">Valeur initiale de la propriété BraverenAll.</param>
        /// <param name="braverenGroup">Valeur initiale de la propriété BraverenGroup.</param>
        /// <param name="braverenUser">Valeur initiale de la propriété BraverenUser.</param>
        /// <param name="cEAll">Valeur initiale de la propriété CEAll.</param>
        /// <param name="cEGroup">Valeur initiale de la propriété CEGroup.</param>
        /// <param name="cEUser">Valeur initiale de la propriété CEUser.</param>
        /// <param name="maxBrowse">Valeur initiale de la propriété MaxBrowse.</param>
        /// <param name="maxClip">Valeur initiale de la propriété MaxClip.</param>
        /// <param name="secondTransfert">Valeur initiale de la propriété SecondTransfert.</param>
        /// <param name="maxClipDuration">Valeur initiale de la propriété MaxClipDuration.</param>
        /// <param name="useLocalChannels">Valeur initiale de la propriété UseLocalChannels.</param>
        /// <param name="layoutAll">Valeur initiale de la propriété LayoutAll.</param>
        /// <param name="layoutGroup">Valeur initiale de la propriété LayoutGroup.</param>
        /// <param name="layoutUser">Valeur initiale de la propriété LayoutUser.</param>
        /// <param name="toolBarAll">Valeur initiale de la propriété ToolBarAll.</param>
        /// <param name="toolBarGroup">Valeur initiale de la propriété ToolBarGroup.</param>
        /// <param name="toolBarUser">Valeur initiale de la propriété ToolBarUser.</param>
        /// <param name="canGrabToFile">Valeur initiale de la propriété CanGrabToFile.</param>
        /// <param name="canChangeProfile">Valeur initiale de la propriété CanChangeProfile.</param>
        /// <param name="clipMode">Valeur initiale de la propriété ClipMode.</param>
        /// <param name="channelMode">Valeur initiale de la propriété ChannelMode.</param>
        /// <param name="canManageProfile">Valeur initiale de la propriété CanManageProfile.</param>
        /// <param name="restoreXtAll">Valeur initiale de la propriété RestoreXtAll.</param>
        /// <param name="restoreXtGroup">Valeur initiale de la propriété RestoreXtGroup.</param>
        /// <param name="canDeleteFile">Valeur initiale de la propriété CanDeleteFile.</param>
        /// <param name="canViewMediaMgmtViews">Valeur initiale de la propriété CanViewMediaMgmtViews.</param>
        /// <param name="viewAllIngestRec">Valeur initiale de la propriété ViewAllIngestRec.</param>
        /// <param name="canConfigureRemoteManager">Valeur initiale de la propriété CanConfigureRemoteManager.</param>
        /// <param name="canUseEndCue">Valeur initiale de la propriété CanUseEndCue.</param>
        /// <param name="canConfigureAllServers">Valeur initiale de la propriété CanConfigureAllServers.</param>
        /// <param name="forceDeleteClipEvenInPlaylist_Timeline">Valeur initiale de la propriété ForceDeleteClipEvenInPlaylist_Timeline.</param>
        /// <param name="aBRollUser">Valeur initiale de la propriété ABRollUser.</param>
        /// <param name="canCreateLightAsset">Valeur initiale de la propriété CanCreateLightAsset.</param>
        public static Group CreateGroup(int id, string name, byte assetItemAll, byte assetItemGroup, byte assetItemUser, byte playlistAll, byte playlistGroup, byte playlistUser, byte timelineAll, byte timelineGroup, byte timelineUser, byte editAll, byte editGroup, byte editUser, byte productionAll, byte productionGroup, byte productionUser, byte binAll, byte binGroup, byte binUser, byte logsheetAll, byte logsheetGroup, byte logsheetUser, byte logAll, byte logGroup, byte logUser, byte console, bool viewAllRec, bool viewAllPlay, bool contAllRec, bool contAllPlay, byte keyWord, byte keyWordGridAll, byte keyWordGridGroup, byte keyWordGridUser, byte dicoAll, byte dicoGroup, byte dicoUser, byte targetAll, byte targetGroup, byte targetUser, byte braverenAll, byte braverenGroup, byte braverenUser, byte cEAll, byte cEGroup, byte cEUser, byte maxBrowse, int maxClip, int secondTransfert, int maxClipDuration, bool useLocalChannels, byte layoutAll, byte layoutGroup, byte layoutUser, byte toolBarAll, byte toolBarGroup, byte toolBarUser, bool canGrabToFile, bool canChangeProfile, byte clipMode, byte channelMode, bool canManageProfile, byte restoreXtAll, byte restoreXtGroup, bool canDeleteFile, bool canViewMediaMgmtViews, bool viewAllIngestRec, bool canConfigureRemoteManager, bool canUseEndCue, bool canConfigureAllServers, bool forceDeleteClipEvenInPlaylist_Timeline, byte aBRollUser, bool canCreateLightAsset)
        {
            Group group = new Group();
            group.ID = id;
            group.Name = name;
            group.AssetItemAll = assetItemAll;
            group.AssetItemGroup = assetItemGroup;
            group.AssetItemUser = assetItemUser;
            group.PlaylistAll = playlistAll;
            group.PlaylistGroup = playlistGroup;
            group.PlaylistUser = playlistUser;
            group.TimelineAll = timelineAll;
            group.TimelineGroup = timelineGroup;
            group.TimelineUser = timelineUser;
            group.EditAll = editAll;
            group.EditGroup = editGroup;
            group.EditUser = editUser;
            group.ProductionAll = productionAll;
            group.ProductionGroup = productionGroup;
            group.ProductionUser = productionUser;
            group.BinAll = binAll;
            group.BinGroup = binGroup;
            group.BinUser = binUser;
            group.LogsheetAll = logsheetAll;
            group.LogsheetGroup = logsheetGroup;
            group.LogsheetUser = logsheetUser;
            group.LogAll = logAll;
            group.LogGroup = logGroup;
            group.LogUser = logUser;
            group.Console = console;
            group.ViewAllRec = viewAllRec;
            group.ViewAllPlay = viewAllPlay;
            group.ContAllRec = contAllRec;
            group.ContAllPlay = contAllPlay;
            group.KeyWord = keyWord;
            group.KeyWordGridAll = keyWordGridAll;
            group.KeyWordGridGroup = keyWordGridGroup;
            group.KeyWordGridUser = keyWordGridUser;
            group.DicoAll = dicoAll;
            group.DicoGroup = dicoGroup;
            group.DicoUser = dicoUser;
            group.TargetAll = targetAll;
            group.TargetGroup = targetGroup;
            group.TargetUser = targetUser;
            group.BraverenAll = braverenAll;
            group.BraverenGroup = braverenGroup;
            group.BraverenUser = braverenUser;
            group.CEAll = cEAll;
            group.CEGroup = cEGroup;
            group.CEUser = cEUser;
            group.MaxBrowse = maxBrowse;
            group.MaxClip = maxClip;
            group.SecondTransfert = secondTransfert;
            group.MaxClipDuration = maxClipDuration;
            group.UseLocalChannels = useLocalChannels;
            group.LayoutAll = layoutAll;
            group.LayoutGroup = layoutGroup;
            group.LayoutUser = layoutUser;
            group.ToolBarAll = toolBarAll;
            group.ToolBarGroup = toolBarGroup;
            group.ToolBarUser = toolBarUser;
            group.CanGrabToFile = canGrabToFile;
            group.CanChangeProfile = canChangeProfile;
            group.ClipMode = clipMode;
            group.ChannelMode = channelMode;
            group.CanManageProfile = canManageProfile;
            group.RestoreXtAll = restoreXtAll;
            group.RestoreXtGroup = restoreXtGroup;
            group.CanDeleteFile = canDeleteFile;
            group.CanViewMediaMgmtViews = canViewMediaMgmtViews;
            group.ViewAllIngestRec = viewAllIngestRec;
            group.CanConfigureRemoteManager = canConfigureRemoteManager;
            group.CanUseEndCue = canUseEndCue;
            group.CanConfigureAllServers = canConfigureAllServers;
            group.ForceDeleteClipEvenInPlaylist_Timeline = forceDeleteClipEvenInPlaylist_Timeline;
            group.ABRollUser = aBRollUser;
            group.CanCreateLightAsset = canCreateLightAsset;
            return group;
        }
        #endregion
        #region Propriétés primitives
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        #region Méthodes partielles
        
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        #region Méthodes partielles
        
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte AssetItemAll
        {
            get
            {
                return _AssetItemAll;
            }
            set
            {
                OnAssetItemAllChanging(value);
                ReportPropertyChanging("AssetItemAll");
                _AssetItemAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemAll");
                OnAssetItemAllChanged();
            }
        }
        private byte _AssetItemAll;
        #region Méthodes partielles
        
        partial void OnAssetItemAllChanging(byte value);
        partial void OnAssetItemAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte AssetItemGroup
        {
            get
            {
                return _AssetItemGroup;
            }
            set
            {
                OnAssetItemGroupChanging(value);
                ReportPropertyChanging("AssetItemGroup");
                _AssetItemGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemGroup");
                OnAssetItemGroupChanged();
            }
        }
        private byte _AssetItemGroup;
        #region Méthodes partielles
        
        partial void OnAssetItemGroupChanging(byte value);
        partial void OnAssetItemGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte AssetItemUser
        {
            get
            {
                return _AssetItemUser;
            }
            set
            {
                OnAssetItemUserChanging(value);
                ReportPropertyChanging("AssetItemUser");
                _AssetItemUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetItemUser");
                OnAssetItemUserChanged();
            }
        }
        private byte _AssetItemUser;
        #region Méthodes partielles
        
        partial void OnAssetItemUserChanging(byte value);
        partial void OnAssetItemUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte PlaylistAll
        {
            get
            {
                return _PlaylistAll;
            }
            set
            {
                OnPlaylistAllChanging(value);
                ReportPropertyChanging("PlaylistAll");
                _PlaylistAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlaylistAll");
                OnPlaylistAllChanged();
            }
        }
        private byte _PlaylistAll;
        #region Méthodes partielles
        
        partial void OnPlaylistAllChanging(byte value);
        partial void OnPlaylistAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte PlaylistGroup
        {
            get
            {
                return _PlaylistGroup;
            }
            set
            {
                OnPlaylistGroupChanging(value);
                ReportPropertyChanging("PlaylistGroup");
                _PlaylistGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlaylistGroup");
                OnPlaylistGroupChanged();
            }
        }
        private byte _PlaylistGroup;
        #region Méthodes partielles
        
        partial void OnPlaylistGroupChanging(byte value);
        partial void OnPlaylistGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte PlaylistUser
        {
            get
            {
                return _PlaylistUser;
            }
            set
            {
                OnPlaylistUserChanging(value);
                ReportPropertyChanging("PlaylistUser");
                _PlaylistUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlaylistUser");
                OnPlaylistUserChanged();
            }
        }
        private byte _PlaylistUser;
        #region Méthodes partielles
        
        partial void OnPlaylistUserChanging(byte value);
        partial void OnPlaylistUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte TimelineAll
        {
            get
            {
                return _TimelineAll;
            }
            set
            {
                OnTimelineAllChanging(value);
                ReportPropertyChanging("TimelineAll");
                _TimelineAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimelineAll");
                OnTimelineAllChanged();
            }
        }
        private byte _TimelineAll;
        #region Méthodes partielles
        
        partial void OnTimelineAllChanging(byte value);
        partial void OnTimelineAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte TimelineGroup
        {
            get
            {
                return _TimelineGroup;
            }
            set
            {
                OnTimelineGroupChanging(value);
                ReportPropertyChanging("TimelineGroup");
                _TimelineGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimelineGroup");
                OnTimelineGroupChanged();
            }
        }
        private byte _TimelineGroup;
        #region Méthodes partielles
        
        partial void OnTimelineGroupChanging(byte value);
        partial void OnTimelineGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte TimelineUser
        {
            get
            {
                return _TimelineUser;
            }
            set
            {
                OnTimelineUserChanging(value);
                ReportPropertyChanging("TimelineUser");
                _TimelineUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimelineUser");
                OnTimelineUserChanged();
            }
        }
        private byte _TimelineUser;
        #region Méthodes partielles
        
        partial void OnTimelineUserChanging(byte value);
        partial void OnTimelineUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte EditAll
        {
            get
            {
                return _EditAll;
            }
            set
            {
                OnEditAllChanging(value);
                ReportPropertyChanging("EditAll");
                _EditAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditAll");
                OnEditAllChanged();
            }
        }
        private byte _EditAll;
        #region Méthodes partielles
        
        partial void OnEditAllChanging(byte value);
        partial void OnEditAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte EditGroup
        {
            get
            {
                return _EditGroup;
            }
            set
            {
                OnEditGroupChanging(value);
                ReportPropertyChanging("EditGroup");
                _EditGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditGroup");
                OnEditGroupChanged();
            }
        }
        private byte _EditGroup;
        #region Méthodes partielles
        
        partial void OnEditGroupChanging(byte value);
        partial void OnEditGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte EditUser
        {
            get
            {
                return _EditUser;
            }
            set
            {
                OnEditUserChanging(value);
                ReportPropertyChanging("EditUser");
                _EditUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EditUser");
                OnEditUserChanged();
            }
        }
        private byte _EditUser;
        #region Méthodes partielles
        
        partial void OnEditUserChanging(byte value);
        partial void OnEditUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte ProductionAll
        {
            get
            {
                return _ProductionAll;
            }
            set
            {
                OnProductionAllChanging(value);
                ReportPropertyChanging("ProductionAll");
                _ProductionAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductionAll");
                OnProductionAllChanged();
            }
        }
        private byte _ProductionAll;
        #region Méthodes partielles
        
        partial void OnProductionAllChanging(byte value);
        partial void OnProductionAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte ProductionGroup
        {
            get
            {
                return _ProductionGroup;
            }
            set
            {
                OnProductionGroupChanging(value);
                ReportPropertyChanging("ProductionGroup");
                _ProductionGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductionGroup");
                OnProductionGroupChanged();
            }
        }
        private byte _ProductionGroup;
        #region Méthodes partielles
        
        partial void OnProductionGroupChanging(byte value);
        partial void OnProductionGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte ProductionUser
        {
            get
            {
                return _ProductionUser;
            }
            set
            {
                OnProductionUserChanging(value);
                ReportPropertyChanging("ProductionUser");
                _ProductionUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductionUser");
                OnProductionUserChanged();
            }
        }
        private byte _ProductionUser;
        #region Méthodes partielles
        
        partial void OnProductionUserChanging(byte value);
        partial void OnProductionUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte BinAll
        {
            get
            {
                return _BinAll;
            }
            set
            {
                OnBinAllChanging(value);
                ReportPropertyChanging("BinAll");
                _BinAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BinAll");
                OnBinAllChanged();
            }
        }
        private byte _BinAll;
        #region Méthodes partielles
        
        partial void OnBinAllChanging(byte value);
        partial void OnBinAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte BinGroup
        {
            get
            {
                return _BinGroup;
            }
            set
            {
                OnBinGroupChanging(value);
                ReportPropertyChanging("BinGroup");
                _BinGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BinGroup");
                OnBinGroupChanged();
            }
        }
        private byte _BinGroup;
        #region Méthodes partielles
        
        partial void OnBinGroupChanging(byte value);
        partial void OnBinGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte BinUser
        {
            get
            {
                return _BinUser;
            }
            set
            {
                OnBinUserChanging(value);
                ReportPropertyChanging("BinUser");
                _BinUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BinUser");
                OnBinUserChanged();
            }
        }
        private byte _BinUser;
        #region Méthodes partielles
        
        partial void OnBinUserChanging(byte value);
        partial void OnBinUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte LogsheetAll
        {
            get
            {
                return _LogsheetAll;
            }
            set
            {
                OnLogsheetAllChanging(value);
                ReportPropertyChanging("LogsheetAll");
                _LogsheetAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetAll");
                OnLogsheetAllChanged();
            }
        }
        private byte _LogsheetAll;
        #region Méthodes partielles
        
        partial void OnLogsheetAllChanging(byte value);
        partial void OnLogsheetAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte LogsheetGroup
        {
            get
            {
                return _LogsheetGroup;
            }
            set
            {
                OnLogsheetGroupChanging(value);
                ReportPropertyChanging("LogsheetGroup");
                _LogsheetGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetGroup");
                OnLogsheetGroupChanged();
            }
        }
        private byte _LogsheetGroup;
        #region Méthodes partielles
        
        partial void OnLogsheetGroupChanging(byte value);
        partial void OnLogsheetGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte LogsheetUser
        {
            get
            {
                return _LogsheetUser;
            }
            set
            {
                OnLogsheetUserChanging(value);
                ReportPropertyChanging("LogsheetUser");
                _LogsheetUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetUser");
                OnLogsheetUserChanged();
            }
        }
        private byte _LogsheetUser;
        #region Méthodes partielles
        
        partial void OnLogsheetUserChanging(byte value);
        partial void OnLogsheetUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte LogAll
        {
            get
            {
                return _LogAll;
            }
            set
            {
                OnLogAllChanging(value);
                ReportPropertyChanging("LogAll");
                _LogAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogAll");
                OnLogAllChanged();
            }
        }
        private byte _LogAll;
        #region Méthodes partielles
        
        partial void OnLogAllChanging(byte value);
        partial void OnLogAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte LogGroup
        {
            get
            {
                return _LogGroup;
            }
            set
            {
                OnLogGroupChanging(value);
                ReportPropertyChanging("LogGroup");
                _LogGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogGroup");
                OnLogGroupChanged();
            }
        }
        private byte _LogGroup;
        #region Méthodes partielles
        
        partial void OnLogGroupChanging(byte value);
        partial void OnLogGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte LogUser
        {
            get
            {
                return _LogUser;
            }
            set
            {
                OnLogUserChanging(value);
                ReportPropertyChanging("LogUser");
                _LogUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogUser");
                OnLogUserChanged();
            }
        }
        private byte _LogUser;
        #region Méthodes partielles
        
        partial void OnLogUserChanging(byte value);
        partial void OnLogUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte Console
        {
            get
            {
                return _Console;
            }
            set
            {
                OnConsoleChanging(value);
                ReportPropertyChanging("Console");
                _Console = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Console");
                OnConsoleChanged();
            }
        }
        private byte _Console;
        #region Méthodes partielles
        
        partial void OnConsoleChanging(byte value);
        partial void OnConsoleChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool ViewAllRec
        {
            get
            {
                return _ViewAllRec;
            }
            set
            {
                OnViewAllRecChanging(value);
                ReportPropertyChanging("ViewAllRec");
                _ViewAllRec = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ViewAllRec");
                OnViewAllRecChanged();
            }
        }
        private bool _ViewAllRec;
        #region Méthodes partielles
        
        partial void OnViewAllRecChanging(bool value);
        partial void OnViewAllRecChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool ViewAllPlay
        {
            get
            {
                return _ViewAllPlay;
            }
            set
            {
                OnViewAllPlayChanging(value);
                ReportPropertyChanging("ViewAllPlay");
                _ViewAllPlay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ViewAllPlay");
                OnViewAllPlayChanged();
            }
        }
        private bool _ViewAllPlay;
        #region Méthodes partielles
        
        partial void OnViewAllPlayChanging(bool value);
        partial void OnViewAllPlayChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool ContAllRec
        {
            get
            {
                return _ContAllRec;
            }
            set
            {
                OnContAllRecChanging(value);
                ReportPropertyChanging("ContAllRec");
                _ContAllRec = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContAllRec");
                OnContAllRecChanged();
            }
        }
        private bool _ContAllRec;
        #region Méthodes partielles
        
        partial void OnContAllRecChanging(bool value);
        partial void OnContAllRecChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContAllPlay
        {
            get
            {
                return _ContAllPlay;
            }
            set
            {
                OnContAllPlayChanging(value);
                ReportPropertyChanging("ContAllPlay");
                _ContAllPlay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContAllPlay");
                OnContAllPlayChanged();
            }
        }
        private bool _ContAllPlay;
        #region Méthodes partielles
        
        partial void OnContAllPlayChanging(bool value);
        partial void OnContAllPlayChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte KeyWord
        {
            get
            {
                return _KeyWord;
            }
            set
            {
                OnKeyWordChanging(value);
                ReportPropertyChanging("KeyWord");
                _KeyWord = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeyWord");
                OnKeyWordChanged();
            }
        }
        private byte _KeyWord;
        #region Méthodes partielles
        
        partial void OnKeyWordChanging(byte value);
        partial void OnKeyWordChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte KeyWordGridAll
        {
            get
            {
                return _KeyWordGridAll;
            }
            set
            {
                OnKeyWordGridAllChanging(value);
                ReportPropertyChanging("KeyWordGridAll");
                _KeyWordGridAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeyWordGridAll");
                OnKeyWordGridAllChanged();
            }
        }
        private byte _KeyWordGridAll;
        #region Méthodes partielles
        
        partial void OnKeyWordGridAllChanging(byte value);
        partial void OnKeyWordGridAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte KeyWordGridGroup
        {
            get
            {
                return _KeyWordGridGroup;
            }
            set
            {
                OnKeyWordGridGroupChanging(value);
                ReportPropertyChanging("KeyWordGridGroup");
                _KeyWordGridGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeyWordGridGroup");
                OnKeyWordGridGroupChanged();
            }
        }
        private byte _KeyWordGridGroup;
        #region Méthodes partielles
        
        partial void OnKeyWordGridGroupChanging(byte value);
        partial void OnKeyWordGridGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte KeyWordGridUser
        {
            get
            {
                return _KeyWordGridUser;
            }
            set
            {
                OnKeyWordGridUserChanging(value);
                ReportPropertyChanging("KeyWordGridUser");
                _KeyWordGridUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeyWordGridUser");
                OnKeyWordGridUserChanged();
            }
        }
        private byte _KeyWordGridUser;
        #region Méthodes partielles
        
        partial void OnKeyWordGridUserChanging(byte value);
        partial void OnKeyWordGridUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte DicoAll
        {
            get
            {
                return _DicoAll;
            }
            set
            {
                OnDicoAllChanging(value);
                ReportPropertyChanging("DicoAll");
                _DicoAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DicoAll");
                OnDicoAllChanged();
            }
        }
        private byte _DicoAll;
        #region Méthodes partielles
        
        partial void OnDicoAllChanging(byte value);
        partial void OnDicoAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte DicoGroup
        {
            get
            {
                return _DicoGroup;
            }
            set
            {
                OnDicoGroupChanging(value);
                ReportPropertyChanging("DicoGroup");
                _DicoGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DicoGroup");
                OnDicoGroupChanged();
            }
        }
        private byte _DicoGroup;
        #region Méthodes partielles
        
        partial void OnDicoGroupChanging(byte value);
        partial void OnDicoGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte DicoUser
        {
            get
            {
                return _DicoUser;
            }
            set
            {
                OnDicoUserChanging(value);
                ReportPropertyChanging("DicoUser");
                _DicoUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DicoUser");
                OnDicoUserChanged();
            }
        }
        private byte _DicoUser;
        #region Méthodes partielles
        
        partial void OnDicoUserChanging(byte value);
        partial void OnDicoUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte TargetAll
        {
            get
            {
                return _TargetAll;
            }
            set
            {
                OnTargetAllChanging(value);
                ReportPropertyChanging("TargetAll");
                _TargetAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetAll");
                OnTargetAllChanged();
            }
        }
        private byte _TargetAll;
        #region Méthodes partielles
        
        partial void OnTargetAllChanging(byte value);
        partial void OnTargetAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte TargetGroup
        {
            get
            {
                return _TargetGroup;
            }
            set
            {
                OnTargetGroupChanging(value);
                ReportPropertyChanging("TargetGroup");
                _TargetGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetGroup");
                OnTargetGroupChanged();
            }
        }
        private byte _TargetGroup;
        #region Méthodes partielles
        
        partial void OnTargetGroupChanging(byte value);
        partial void OnTargetGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte TargetUser
        {
            get
            {
                return _TargetUser;
            }
            set
            {
                OnTargetUserChanging(value);
                ReportPropertyChanging("TargetUser");
                _TargetUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetUser");
                OnTargetUserChanged();
            }
        }
        private byte _TargetUser;
        #region Méthodes partielles
        
        partial void OnTargetUserChanging(byte value);
        partial void OnTargetUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte BraverenAll
        {
            get
            {
                return _BraverenAll;
            }
            set
            {
                OnBraverenAllChanging(value);
                ReportPropertyChanging("BraverenAll");
                _BraverenAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BraverenAll");
                OnBraverenAllChanged();
            }
        }
        private byte _BraverenAll;
        #region Méthodes partielles
        
        partial void OnBraverenAllChanging(byte value);
        partial void OnBraverenAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte BraverenGroup
        {
            get
            {
                return _BraverenGroup;
            }
            set
            {
                OnBraverenGroupChanging(value);
                ReportPropertyChanging("BraverenGroup");
                _BraverenGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BraverenGroup");
                OnBraverenGroupChanged();
            }
        }
        private byte _BraverenGroup;
        #region Méthodes partielles
        
        partial void OnBraverenGroupChanging(byte value);
        partial void OnBraverenGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte BraverenUser
        {
            get
            {
                return _BraverenUser;
            }
            set
            {
                OnBraverenUserChanging(value);
                ReportPropertyChanging("BraverenUser");
                _BraverenUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BraverenUser");
                OnBraverenUserChanged();
            }
        }
        private byte _BraverenUser;
        #region Méthodes partielles
        
        partial void OnBraverenUserChanging(byte value);
        partial void OnBraverenUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte CEAll
        {
            get
            {
                return _CEAll;
            }
            set
            {
                OnCEAllChanging(value);
                ReportPropertyChanging("CEAll");
                _CEAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CEAll");
                OnCEAllChanged();
            }
        }
        private byte _CEAll;
        #region Méthodes partielles
        
        partial void OnCEAllChanging(byte value);
        partial void OnCEAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte CEGroup
        {
            get
            {
                return _CEGroup;
            }
            set
            {
                OnCEGroupChanging(value);
                ReportPropertyChanging("CEGroup");
                _CEGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CEGroup");
                OnCEGroupChanged();
            }
        }
        private byte _CEGroup;
        #region Méthodes partielles
        
        partial void OnCEGroupChanging(byte value);
        partial void OnCEGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte CEUser
        {
            get
            {
                return _CEUser;
            }
            set
            {
                OnCEUserChanging(value);
                ReportPropertyChanging("CEUser");
                _CEUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CEUser");
                OnCEUserChanged();
            }
        }
        private byte _CEUser;
        #region Méthodes partielles
        
        partial void OnCEUserChanging(byte value);
        partial void OnCEUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte MaxBrowse
        {
            get
            {
                return _MaxBrowse;
            }
            set
            {
                OnMaxBrowseChanging(value);
                ReportPropertyChanging("MaxBrowse");
                _MaxBrowse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxBrowse");
                OnMaxBrowseChanged();
            }
        }
        private byte _MaxBrowse;
        #region Méthodes partielles
        
        partial void OnMaxBrowseChanging(byte value);
        partial void OnMaxBrowseChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxClip
        {
            get
            {
                return _MaxClip;
            }
            set
            {
                OnMaxClipChanging(value);
                ReportPropertyChanging("MaxClip");
                _MaxClip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxClip");
                OnMaxClipChanged();
            }
        }
        private int _MaxClip;
        #region Méthodes partielles
        
        partial void OnMaxClipChanging(int value);
        partial void OnMaxClipChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SecondTransfert
        {
            get
            {
                return _SecondTransfert;
            }
            set
            {
                OnSecondTransfertChanging(value);
                ReportPropertyChanging("SecondTransfert");
                _SecondTransfert = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SecondTransfert");
                OnSecondTransfertChanged();
            }
        }
        private int _SecondTransfert;
        #region Méthodes partielles
        
        partial void OnSecondTransfertChanging(int value);
        partial void OnSecondTransfertChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int MaxClipDuration
        {
            get
            {
                return _MaxClipDuration;
            }
            set
            {
                OnMaxClipDurationChanging(value);
                ReportPropertyChanging("MaxClipDuration");
                _MaxClipDuration = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxClipDuration");
                OnMaxClipDurationChanged();
            }
        }
        private int _MaxClipDuration;
        #region Méthodes partielles
        
        partial void OnMaxClipDurationChanging(int value);
        partial void OnMaxClipDurationChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseLocalChannels
        {
            get
            {
                return _UseLocalChannels;
            }
            set
            {
                OnUseLocalChannelsChanging(value);
                ReportPropertyChanging("UseLocalChannels");
                _UseLocalChannels = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseLocalChannels");
                OnUseLocalChannelsChanged();
            }
        }
        private bool _UseLocalChannels;
        #region Méthodes partielles
        
        partial void OnUseLocalChannelsChanging(bool value);
        partial void OnUseLocalChannelsChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte LayoutAll
        {
            get
            {
                return _LayoutAll;
            }
            set
            {
                OnLayoutAllChanging(value);
                ReportPropertyChanging("LayoutAll");
                _LayoutAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LayoutAll");
                OnLayoutAllChanged();
            }
        }
        private byte _LayoutAll;
        #region Méthodes partielles
        
        partial void OnLayoutAllChanging(byte value);
        partial void OnLayoutAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte LayoutGroup
        {
            get
            {
                return _LayoutGroup;
            }
            set
            {
                OnLayoutGroupChanging(value);
                ReportPropertyChanging("LayoutGroup");
                _LayoutGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LayoutGroup");
                OnLayoutGroupChanged();
            }
        }
        private byte _LayoutGroup;
        #region Méthodes partielles
        
        partial void OnLayoutGroupChanging(byte value);
        partial void OnLayoutGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte LayoutUser
        {
            get
            {
                return _LayoutUser;
            }
            set
            {
                OnLayoutUserChanging(value);
                ReportPropertyChanging("LayoutUser");
                _LayoutUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LayoutUser");
                OnLayoutUserChanged();
            }
        }
        private byte _LayoutUser;
        #region Méthodes partielles
        
        partial void OnLayoutUserChanging(byte value);
        partial void OnLayoutUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte ToolBarAll
        {
            get
            {
                return _ToolBarAll;
            }
            set
            {
                OnToolBarAllChanging(value);
                ReportPropertyChanging("ToolBarAll");
                _ToolBarAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToolBarAll");
                OnToolBarAllChanged();
            }
        }
        private byte _ToolBarAll;
        #region Méthodes partielles
        
        partial void OnToolBarAllChanging(byte value);
        partial void OnToolBarAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte ToolBarGroup
        {
            get
            {
                return _ToolBarGroup;
            }
            set
            {
                OnToolBarGroupChanging(value);
                ReportPropertyChanging("ToolBarGroup");
                _ToolBarGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToolBarGroup");
                OnToolBarGroupChanged();
            }
        }
        private byte _ToolBarGroup;
        #region Méthodes partielles
        
        partial void OnToolBarGroupChanging(byte value);
        partial void OnToolBarGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte ToolBarUser
        {
            get
            {
                return _ToolBarUser;
            }
            set
            {
                OnToolBarUserChanging(value);
                ReportPropertyChanging("ToolBarUser");
                _ToolBarUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToolBarUser");
                OnToolBarUserChanged();
            }
        }
        private byte _ToolBarUser;
        #region Méthodes partielles
        
        partial void OnToolBarUserChanging(byte value);
        partial void OnToolBarUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool CanGrabToFile
        {
            get
            {
                return _CanGrabToFile;
            }
            set
            {
                OnCanGrabToFileChanging(value);
                ReportPropertyChanging("CanGrabToFile");
                _CanGrabToFile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanGrabToFile");
                OnCanGrabToFileChanged();
            }
        }
        private bool _CanGrabToFile;
        #region Méthodes partielles
        
        partial void OnCanGrabToFileChanging(bool value);
        partial void OnCanGrabToFileChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanChangeProfile
        {
            get
            {
                return _CanChangeProfile;
            }
            set
            {
                OnCanChangeProfileChanging(value);
                ReportPropertyChanging("CanChangeProfile");
                _CanChangeProfile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanChangeProfile");
                OnCanChangeProfileChanged();
            }
        }
        private bool _CanChangeProfile;
        #region Méthodes partielles
        
        partial void OnCanChangeProfileChanging(bool value);
        partial void OnCanChangeProfileChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte ClipMode
        {
            get
            {
                return _ClipMode;
            }
            set
            {
                OnClipModeChanging(value);
                ReportPropertyChanging("ClipMode");
                _ClipMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClipMode");
                OnClipModeChanged();
            }
        }
        private byte _ClipMode;
        #region Méthodes partielles
        
        partial void OnClipModeChanging(byte value);
        partial void OnClipModeChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte ChannelMode
        {
            get
            {
                return _ChannelMode;
            }
            set
            {
                OnChannelModeChanging(value);
                ReportPropertyChanging("ChannelMode");
                _ChannelMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelMode");
                OnChannelModeChanged();
            }
        }
        private byte _ChannelMode;
        #region Méthodes partielles
        
        partial void OnChannelModeChanging(byte value);
        partial void OnChannelModeChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool CanManageProfile
        {
            get
            {
                return _CanManageProfile;
            }
            set
            {
                OnCanManageProfileChanging(value);
                ReportPropertyChanging("CanManageProfile");
                _CanManageProfile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanManageProfile");
                OnCanManageProfileChanged();
            }
        }
        private bool _CanManageProfile;
        #region Méthodes partielles
        
        partial void OnCanManageProfileChanging(bool value);
        partial void OnCanManageProfileChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte RestoreXtAll
        {
            get
            {
                return _RestoreXtAll;
            }
            set
            {
                OnRestoreXtAllChanging(value);
                ReportPropertyChanging("RestoreXtAll");
                _RestoreXtAll = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RestoreXtAll");
                OnRestoreXtAllChanged();
            }
        }
        private byte _RestoreXtAll;
        #region Méthodes partielles
        
        partial void OnRestoreXtAllChanging(byte value);
        partial void OnRestoreXtAllChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte RestoreXtGroup
        {
            get
            {
                return _RestoreXtGroup;
            }
            set
            {
                OnRestoreXtGroupChanging(value);
                ReportPropertyChanging("RestoreXtGroup");
                _RestoreXtGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RestoreXtGroup");
                OnRestoreXtGroupChanged();
            }
        }
        private byte _RestoreXtGroup;
        #region Méthodes partielles
        
        partial void OnRestoreXtGroupChanging(byte value);
        partial void OnRestoreXtGroupChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanDeleteFile
        {
            get
            {
                return _CanDeleteFile;
            }
            set
            {
                OnCanDeleteFileChanging(value);
                ReportPropertyChanging("CanDeleteFile");
                _CanDeleteFile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanDeleteFile");
                OnCanDeleteFileChanged();
            }
        }
        private bool _CanDeleteFile;
        #region Méthodes partielles
        
        partial void OnCanDeleteFileChanging(bool value);
        partial void OnCanDeleteFileChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool CanViewMediaMgmtViews
        {
            get
            {
                return _CanViewMediaMgmtViews;
            }
            set
            {
                OnCanViewMediaMgmtViewsChanging(value);
                ReportPropertyChanging("CanViewMediaMgmtViews");
                _CanViewMediaMgmtViews = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanViewMediaMgmtViews");
                OnCanViewMediaMgmtViewsChanged();
            }
        }
        private bool _CanViewMediaMgmtViews;
        #region Méthodes partielles
        
        partial void OnCanViewMediaMgmtViewsChanging(bool value);
        partial void OnCanViewMediaMgmtViewsChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool ViewAllIngestRec
        {
            get
            {
                return _ViewAllIngestRec;
            }
            set
            {
                OnViewAllIngestRecChanging(value);
                ReportPropertyChanging("ViewAllIngestRec");
                _ViewAllIngestRec = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ViewAllIngestRec");
                OnViewAllIngestRecChanged();
            }
        }
        private bool _ViewAllIngestRec;
        #region Méthodes partielles
        
        partial void OnViewAllIngestRecChanging(bool value);
        partial void OnViewAllIngestRecChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanConfigureRemoteManager
        {
            get
            {
                return _CanConfigureRemoteManager;
            }
            set
            {
                OnCanConfigureRemoteManagerChanging(value);
                ReportPropertyChanging("CanConfigureRemoteManager");
                _CanConfigureRemoteManager = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanConfigureRemoteManager");
                OnCanConfigureRemoteManagerChanged();
            }
        }
        private bool _CanConfigureRemoteManager;
        #region Méthodes partielles
        
        partial void OnCanConfigureRemoteManagerChanging(bool value);
        partial void OnCanConfigureRemoteManagerChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanUseEndCue
        {
            get
            {
                return _CanUseEndCue;
            }
            set
            {
                OnCanUseEndCueChanging(value);
                ReportPropertyChanging("CanUseEndCue");
                _CanUseEndCue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanUseEndCue");
                OnCanUseEndCueChanged();
            }
        }
        private bool _CanUseEndCue;
        #region Méthodes partielles
        
        partial void OnCanUseEndCueChanging(bool value);
        partial void OnCanUseEndCueChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanConfigureAllServers
        {
            get
            {
                return _CanConfigureAllServers;
            }
            set
            {
                OnCanConfigureAllServersChanging(value);
                ReportPropertyChanging("CanConfigureAllServers");
                _CanConfigureAllServers = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanConfigureAllServers");
                OnCanConfigureAllServersChanged();
            }
        }
        private bool _CanConfigureAllServers;
        #region Méthodes partielles
        
        partial void OnCanConfigureAllServersChanging(bool value);
        partial void OnCanConfigureAllServersChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceDeleteClipEvenInPlaylist_Timeline
        {
            get
            {
                return _ForceDeleteClipEvenInPlaylist_Timeline;
            }
            set
            {
                OnForceDeleteClipEvenInPlaylist_TimelineChanging(value);
                ReportPropertyChanging("ForceDeleteClipEvenInPlaylist_Timeline");
                _ForceDeleteClipEvenInPlaylist_Timeline = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForceDeleteClipEvenInPlaylist_Timeline");
                OnForceDeleteClipEvenInPlaylist_TimelineChanged();
            }
        }
        private bool _ForceDeleteClipEvenInPlaylist_Timeline;
        #region Méthodes partielles
        
        partial void OnForceDeleteClipEvenInPlaylist_TimelineChanging(bool value);
        partial void OnForceDeleteClipEvenInPlaylist_TimelineChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte ABRollUser
        {
            get
            {
                return _ABRollUser;
            }
            set
            {
                OnABRollUserChanging(value);
                ReportPropertyChanging("ABRollUser");
                _ABRollUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ABRollUser");
                OnABRollUserChanged();
            }
        }
        private byte _ABRollUser;
        #region Méthodes partielles
        
        partial void OnABRollUserChanging(byte value);
        partial void OnABRollUserChanged();
        #endregion
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanCreateLightAsset
        {
            get
            {
                return _CanCreateLightAsset;
            }
            set
            {
                OnCanCreateLightAssetChanging(value);
                ReportPropertyChanging("CanCreateLightAsset");
                _CanCreateLightAsset = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanCreateLightAsset");
                OnCanCreateLightAssetChanged();
            }
        }
        private bool _CanCreateLightAsset;
        #region Méthodes partielles
        
        partial void OnCanCreateLightAssetChanging(bool value);
        partial void OnCanCreateLightAssetChanged();
        #endregion
        
        #endregion
        #region Propriétés de navigation
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupPlayerRessource_Group", "GroupPlayerRessource")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<GroupPlayerRessource> GroupPlayerRessource
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GroupPlayerRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Group", "GroupPlayerRessource");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GroupPlayerRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupPlayerRessource_Group", "GroupPlayerRessource", value);
                }
            }
        }
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupSourceItemRessource_Group", "GroupSourceItemRessource")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<GroupSourceItemRessource> GroupSourceItemRessource
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GroupSourceItemRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_Group", "GroupSourceItemRessource");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GroupSourceItemRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_Group", "GroupSourceItemRessource", value);
                }
            }
        }
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "GroupIngestSourceItemRessource", "SourceItem")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<SourceItem> SourceItem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupIngestSourceItemRessource", "SourceItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupIngestSourceItemRessource", "SourceItem", value);
                }
            }
        }
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "GroupStorageRessource", "Storage")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Storage> Storage
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupStorageRessource", "Storage");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupStorageRessource", "Storage", value);
                }
            }
        }
        
        /// <summary>
        /// Il n'y a pas de documentation disponible pour ce membre.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "UserGroup", "Users")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Users> Users
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.UserGroup", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.UserGroup", "Users", value);
                }
            }
        }
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
