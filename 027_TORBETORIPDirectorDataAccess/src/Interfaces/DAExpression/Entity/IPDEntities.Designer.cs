using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    /// <summary>
    /// There are no comments for IPDEntities in the schema.
    /// </summary>
    class IPDEntities : ObjectContext {
        #region Private Fields
    
        private ObjectSet<Asset> _Asset;
        private ObjectSet<AssetItem> _AssetItem;
        private ObjectSet<AssetItemAccess> _AssetItemAccess;
        private ObjectSet<AssetItemErrors> _AssetItemErrors;
        private ObjectSet<AssetKeyword> _AssetKeyword;
        private ObjectSet<AsWillRunLogParameters> _AsWillRunLogParameters;
        private ObjectSet<AutoCompleteSearch> _AutoCompleteSearch;
        private ObjectSet<AutoCompleteSearchInstance> _AutoCompleteSearchInstance;
        private ObjectSet<AVHTemplate> _AVHTemplate;
        private ObjectSet<Bin> _Bin;
        private ObjectSet<BinAccess> _BinAccess;
        private ObjectSet<BinElem> _BinElem;
        private ObjectSet<BinRules> _BinRules;
        private ObjectSet<Category> _Category;
        private ObjectSet<CdmManagement> _CdmManagement;
        private ObjectSet<CdmProfile> _CdmProfile;
        private ObjectSet<CleanEditTimeline> _CleanEditTimeline;
        private ObjectSet<ColumnSaved> _ColumnSaved;
        private ObjectSet<ConfigGPI> _ConfigGPI;
        private ObjectSet<ConfigShortcut> _ConfigShortcut;
        private ObjectSet<ConfigSwapAudio> _ConfigSwapAudio;
        private ObjectSet<ConfigUserShortcut> _ConfigUserShortcut;
        private ObjectSet<CopyMove> _CopyMove;
        private ObjectSet<CSVProfile> _CSVProfile;
        private ObjectSet<CurrentUFValues> _CurrentUFValues;
        private ObjectSet<DC_AudioAssigment> _DC_AudioAssigment;
        private ObjectSet<DC_Cut> _DC_Cut;
        private ObjectSet<DC_Gateway> _DC_Gateway;
        private ObjectSet<DC_GatewayInput> _DC_GatewayInput;
        private ObjectSet<DC_GatewayNotif> _DC_GatewayNotif;
        private ObjectSet<DC_Production> _DC_Production;
        private ObjectSet<DC_ProductionAccess> _DC_ProductionAccess;
        private ObjectSet<DC_Settings> _DC_Settings;
        private ObjectSet<DC_SourceByTake> _DC_SourceByTake;
        private ObjectSet<DC_SourceByTakeAsset> _DC_SourceByTakeAsset;
        private ObjectSet<DC_Station> _DC_Station;
        private ObjectSet<DC_Take> _DC_Take;
        private ObjectSet<DC_Target> _DC_Target;
        private ObjectSet<DC_VideoAssigment> _DC_VideoAssigment;
        private ObjectSet<Directory> _Directory;
        private ObjectSet<dtproperties> _dtproperties;
        private ObjectSet<Edit> _Edit;
        private ObjectSet<EditAccess> _EditAccess;
        private ObjectSet<EditKeyword> _EditKeyword;
        private ObjectSet<EditOpened> _EditOpened;
        private ObjectSet<EndCueConfig> _EndCueConfig;
        private ObjectSet<EvnetroMetaDataProd> _EvnetroMetaDataProd;
        private ObjectSet<EvnetroStudio> _EvnetroStudio;
        private ObjectSet<FloatingLicence> _FloatingLicence;
        private ObjectSet<Group> _Group;
        private ObjectSet<GroupPlayerRessource> _GroupPlayerRessource;
        private ObjectSet<GroupSourceItemRessource> _GroupSourceItemRessource;
        private ObjectSet<GroupVarID> _GroupVarID;
        private ObjectSet<HTA_Logs> _HTA_Logs;
        private ObjectSet<IdentifiantPlaylistElem> _IdentifiantPlaylistElem;
        private ObjectSet<IngestGroup> _IngestGroup;
        private ObjectSet<IPBrowseConfig> _IPBrowseConfig;
        private ObjectSet<IPBrowseSelectedColumn> _IPBrowseSelectedColumn;
        private ObjectSet<IpdBasedPlaylist> _IpdBasedPlaylist;
        private ObjectSet<IpdBasedPlaylistAccess> _IpdBasedPlaylistAccess;
        private ObjectSet<IpdBasedPlaylistElem> _IpdBasedPlaylistElem;
        private ObjectSet<IpdBasedPlaylistItem> _IpdBasedPlaylistItem;
        private ObjectSet<IpdBasedPlaylistItem_Lock> _IpdBasedPlaylistItem_Lock;
        private ObjectSet<IpdBasedPlaylistTag> _IpdBasedPlaylistTag;
        private ObjectSet<Job> _Job;
        private ObjectSet<JobCaract> _JobCaract;
        private ObjectSet<JobHistory> _JobHistory;
        private ObjectSet<JobType> _JobType;
        private ObjectSet<JobTypeCaract> _JobTypeCaract;
        private ObjectSet<Keyword> _Keyword;
        private ObjectSet<KeywordGrid> _KeywordGrid;
        private ObjectSet<KeywordGridAccess> _KeywordGridAccess;
        private ObjectSet<KeywordGridElem> _KeywordGridElem;
        private ObjectSet<KeywordGridTab> _KeywordGridTab;
        private ObjectSet<KeywordTree> _KeywordTree;
        private ObjectSet<KeywordTreeAccess> _KeywordTreeAccess;
        private ObjectSet<KeywordTreeElem> _KeywordTreeElem;
        private ObjectSet<Layout> _Layout;
        private ObjectSet<LayoutAccess> _LayoutAccess;
        private ObjectSet<LayoutForm> _LayoutForm;
        private ObjectSet<LayoutFormTag> _LayoutFormTag;
        private ObjectSet<Locator> _Locator;
        private ObjectSet<Log> _Log;
        private ObjectSet<LogAccess> _LogAccess;
        private ObjectSet<LogAsset> _LogAsset;
        private ObjectSet<LogExportPaths> _LogExportPaths;
        private ObjectSet<LogKeyWord> _LogKeyWord;
        private ObjectSet<Logsheet> _Logsheet;
        private ObjectSet<LogsheetAccess> _LogsheetAccess;
        private ObjectSet<LogsheetAsset> _LogsheetAsset;
        private ObjectSet<LogsheetAssetMaterielID> _LogsheetAssetMaterielID;
        private ObjectSet<LogsheetKeyWord> _LogsheetKeyWord;
        private ObjectSet<LogsheetMetaProfile> _LogsheetMetaProfile;
        private ObjectSet<LogsheetRelevantMedia> _LogsheetRelevantMedia;
        private ObjectSet<LouthIdPool> _LouthIdPool;
        private ObjectSet<MacroCommande> _MacroCommande;
        private ObjectSet<Media> _Media;
        private ObjectSet<MediaItem> _MediaItem;
        private ObjectSet<MediaItemHistory> _MediaItemHistory;
        private ObjectSet<MulticamClipCreationConfig> _MulticamClipCreationConfig;
        private ObjectSet<MulticamClipCreationConfigSourceItem> _MulticamClipCreationConfigSourceItem;
        private ObjectSet<MulticamClipCreationLayout> _MulticamClipCreationLayout;
        private ObjectSet<MulticamClipCreationLayoutRows> _MulticamClipCreationLayoutRows;
        private ObjectSet<NearLineGroupAccess> _NearLineGroupAccess;
        private ObjectSet<NearlineSupportedExtension> _NearlineSupportedExtension;
        private ObjectSet<NearlineToDo> _NearlineToDo;
        private ObjectSet<NetworkStorage> _NetworkStorage;
        private ObjectSet<Parameter> _Parameter;
        private ObjectSet<Player> _Player;
        private ObjectSet<PlayerItem> _PlayerItem;
        private ObjectSet<PlaylistToDo> _PlaylistToDo;
        private ObjectSet<Profile> _Profile;
        private ObjectSet<ProfileUFs> _ProfileUFs;
        private ObjectSet<QuickFilter> _QuickFilter;
        private ObjectSet<QuickFilterParam> _QuickFilterParam;
        private ObjectSet<QuickFilterQuery> _QuickFilterQuery;
        private ObjectSet<RemoteBFavouriteChannel> _RemoteBFavouriteChannel;
        private ObjectSet<RemoteBFavouriteLayout> _RemoteBFavouriteLayout;
        private ObjectSet<RemoteBSendToList> _RemoteBSendToList;
        private ObjectSet<RessourceManagement> _RessourceManagement;
        private ObjectSet<Ressources> _Ressources;
        private ObjectSet<RessourcesErrorStrings> _RessourcesErrorStrings;
        private ObjectSet<RessourcesStrings> _RessourcesStrings;
        private ObjectSet<SDTIParams> _SDTIParams;
        private ObjectSet<SearchFilter> _SearchFilter;
        private ObjectSet<Settings> _Settings;
        private ObjectSet<Source> _Source;
        private ObjectSet<SourceItem> _SourceItem;
        private ObjectSet<StatusPollingRequest> _StatusPollingRequest;
        private ObjectSet<Storage> _Storage;
        private ObjectSet<StorageCluster> _StorageCluster;
        private ObjectSet<StoragePriority> _StoragePriority;
        private ObjectSet<SynchroDBWatchDog> _SynchroDBWatchDog;
        private ObjectSet<sysdiagrams> _sysdiagrams;
        private ObjectSet<Target> _Target;
        private ObjectSet<TargetAccess> _TargetAccess;
        private ObjectSet<TargetHistoryJob> _TargetHistoryJob;
        private ObjectSet<TargetToDo> _TargetToDo;
        private ObjectSet<TC2Field> _TC2Field;
        private ObjectSet<Thumbnail> _Thumbnail;
        private ObjectSet<TimeLine> _TimeLine;
        private ObjectSet<TimeLineAccess> _TimeLineAccess;
        private ObjectSet<TimeLineElem> _TimeLineElem;
        private ObjectSet<TimeLineLocators> _TimeLineLocators;
        private ObjectSet<TimeLineTag> _TimeLineTag;
        private ObjectSet<TimeLineTrack> _TimeLineTrack;
        private ObjectSet<ToolBar> _ToolBar;
        private ObjectSet<ToolBarAccess> _ToolBarAccess;
        private ObjectSet<ToolBarItem> _ToolBarItem;
        private ObjectSet<UFAsset_0> _UFAsset_0;
        private ObjectSet<UFAsset_1> _UFAsset_1;
        private ObjectSet<UFAsset_2> _UFAsset_2;
        private ObjectSet<UFAsset_3> _UFAsset_3;
        private ObjectSet<UFAsset_4> _UFAsset_4;
        private ObjectSet<UFComboFieldValue> _UFComboFieldValue;
        private ObjectSet<UFDC_Production_0> _UFDC_Production_0;
        private ObjectSet<UFDC_Production_1> _UFDC_Production_1;
        private ObjectSet<UFDC_Production_2> _UFDC_Production_2;
        private ObjectSet<UFDC_Production_3> _UFDC_Production_3;
        private ObjectSet<UFDC_Production_4> _UFDC_Production_4;
        private ObjectSet<UFEdit_0> _UFEdit_0;
        private ObjectSet<UFEdit_1> _UFEdit_1;
        private ObjectSet<UFEdit_2> _UFEdit_2;
        private ObjectSet<UFEdit_3> _UFEdit_3;
        private ObjectSet<UFEdit_4> _UFEdit_4;
        private ObjectSet<UFLog_0> _UFLog_0;
        private ObjectSet<UFLog_1> _UFLog_1;
        private ObjectSet<UFLog_2> _UFLog_2;
        private ObjectSet<UFLog_3> _UFLog_3;
        private ObjectSet<UFLog_4> _UFLog_4;
        private ObjectSet<UFLogsheet_0> _UFLogsheet_0;
        private ObjectSet<UFLogsheet_1> _UFLogsheet_1;
        private ObjectSet<UFLogsheet_2> _UFLogsheet_2;
        private ObjectSet<UFLogsheet_3> _UFLogsheet_3;
        private ObjectSet<UFLogsheet_4> _UFLogsheet_4;
        private ObjectSet<UFPlaylist_0> _UFPlaylist_0;
        private ObjectSet<UFPlaylist_1> _UFPlaylist_1;
        private ObjectSet<UFPlaylist_2> _UFPlaylist_2;
        private ObjectSet<UFPlaylist_3> _UFPlaylist_3;
        private ObjectSet<UFPlaylist_4> _UFPlaylist_4;
        private ObjectSet<UFProfileDefinition> _UFProfileDefinition;
        private ObjectSet<UFTimeline_0> _UFTimeline_0;
        private ObjectSet<UFTimeline_1> _UFTimeline_1;
        private ObjectSet<UFTimeline_2> _UFTimeline_2;
        private ObjectSet<UFTimeline_3> _UFTimeline_3;
        private ObjectSet<UFTimeline_4> _UFTimeline_4;
        private ObjectSet<UserError> _UserError;
        private ObjectSet<UserParams> _UserParams;
        private ObjectSet<Users> _Users;
        private ObjectSet<UserSessionProfiles> _UserSessionProfiles;
        private ObjectSet<UserSettings> _UserSettings;
        private ObjectSet<UserToken> _UserToken;
        private ObjectSet<VpnConfiguration> _VpnConfiguration;
        private ObjectSet<VtrBatchItem> _VtrBatchItem;
        private ObjectSet<VtrBatchItemKeyword> _VtrBatchItemKeyword;
        private ObjectSet<VtrBatchItemSendTo> _VtrBatchItemSendTo;
        private ObjectSet<VtrBatchList> _VtrBatchList;
        private ObjectSet<WatchDog> _WatchDog;
        private ObjectSet<WSCounter> _WSCounter;
        private ObjectSet<WSInformation> _WSInformation;
        private ObjectSet<WSNotifications> _WSNotifications;
        private ObjectSet<WSObservers> _WSObservers;
        private ObjectSet<WSState> _WSState;
        private ObjectSet<XMLUnit> _XMLUnit;
        private ObjectSet<XMLUnitSerialNum> _XMLUnitSerialNum;
        private ObjectSet<XTNotifyClip> _XTNotifyClip;
        private ObjectSet<LogKeyWordExtended> _LogKeyWordExtended;
        private ObjectSet<StorageDirectoryNestedView> _StorageDirectoryNestedView;
        private ObjectSet<RoutingMachineID> _RoutingMachineID;
        private ObjectSet<UFAsset_5> _UFAsset_5;
        private ObjectSet<UFDC_Production_5> _UFDC_Production_5;
        private ObjectSet<UFEdit_5> _UFEdit_5;
        private ObjectSet<UFLog_5> _UFLog_5;
        private ObjectSet<UFLogsheet_5> _UFLogsheet_5;
        private ObjectSet<UFPlaylist_5> _UFPlaylist_5;
        private ObjectSet<UFTimeline_5> _UFTimeline_5;
        private ObjectSet<WSNotificationObservers> _WSNotificationObservers;
        private ObjectSet<ScriptStatus> _ScriptStatus;
        private ObjectSet<VLogsheetPublished> _VLogsheetPublished;

        #endregion
    
        #region Constructors
    
        /// <summary>
        /// Initialize a new IPDEntities object.
        /// </summary>
        public IPDEntities() : base("name=IPDEntities", "IPDEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new IPDEntities object.
        /// </summary>
        public IPDEntities(string connectionString) : base(connectionString, "IPDEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new IPDEntities object.
        /// </summary>
        public IPDEntities(EntityConnection connection) : base(connection, "IPDEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// There are no comments for Asset in the schema.
        /// </summary>
        public ObjectSet<Asset> Asset {
            get {
                if ((_Asset == null)) {
                    _Asset = CreateObjectSet<Asset>("Asset");
                }
                return _Asset;
            }
        }

        /// <summary>
        /// There are no comments for AssetItem in the schema.
        /// </summary>
        public ObjectSet<AssetItem> AssetItem {
            get {
                if ((_AssetItem == null)) {
                    _AssetItem = CreateObjectSet<AssetItem>("AssetItem");
                }
                return _AssetItem;
            }
        }

        /// <summary>
        /// There are no comments for AssetItemAccess in the schema.
        /// </summary>
        public ObjectSet<AssetItemAccess> AssetItemAccess {
            get {
                if ((_AssetItemAccess == null)) {
                    _AssetItemAccess = CreateObjectSet<AssetItemAccess>("AssetItemAccess");
                }
                return _AssetItemAccess;
            }
        }

        /// <summary>
        /// There are no comments for AssetItemErrors in the schema.
        /// </summary>
        public ObjectSet<AssetItemErrors> AssetItemErrors {
            get {
                if ((_AssetItemErrors == null)) {
                    _AssetItemErrors = CreateObjectSet<AssetItemErrors>("AssetItemErrors");
                }
                return _AssetItemErrors;
            }
        }

        /// <summary>
        /// There are no comments for AssetKeyword in the schema.
        /// </summary>
        public ObjectSet<AssetKeyword> AssetKeyword {
            get {
                if ((_AssetKeyword == null)) {
                    _AssetKeyword = CreateObjectSet<AssetKeyword>("AssetKeyword");
                }
                return _AssetKeyword;
            }
        }

        /// <summary>
        /// There are no comments for AsWillRunLogParameters in the schema.
        /// </summary>
        public ObjectSet<AsWillRunLogParameters> AsWillRunLogParameters {
            get {
                if ((_AsWillRunLogParameters == null)) {
                    _AsWillRunLogParameters = CreateObjectSet<AsWillRunLogParameters>("AsWillRunLogParameters");
                }
                return _AsWillRunLogParameters;
            }
        }

        /// <summary>
        /// There are no comments for AutoCompleteSearch in the schema.
        /// </summary>
        public ObjectSet<AutoCompleteSearch> AutoCompleteSearch {
            get {
                if ((_AutoCompleteSearch == null)) {
                    _AutoCompleteSearch = CreateObjectSet<AutoCompleteSearch>("AutoCompleteSearch");
                }
                return _AutoCompleteSearch;
            }
        }

        /// <summary>
        /// There are no comments for AutoCompleteSearchInstance in the schema.
        /// </summary>
        public ObjectSet<AutoCompleteSearchInstance> AutoCompleteSearchInstance {
            get {
                if ((_AutoCompleteSearchInstance == null)) {
                    _AutoCompleteSearchInstance = CreateObjectSet<AutoCompleteSearchInstance>("AutoCompleteSearchInstance");
                }
                return _AutoCompleteSearchInstance;
            }
        }

        /// <summary>
        /// There are no comments for AVHTemplate in the schema.
        /// </summary>
        public ObjectSet<AVHTemplate> AVHTemplate {
            get {
                if ((_AVHTemplate == null)) {
                    _AVHTemplate = CreateObjectSet<AVHTemplate>("AVHTemplate");
                }
                return _AVHTemplate;
            }
        }

        /// <summary>
        /// There are no comments for Bin in the schema.
        /// </summary>
        public ObjectSet<Bin> Bin {
            get {
                if ((_Bin == null)) {
                    _Bin = CreateObjectSet<Bin>("Bin");
                }
                return _Bin;
            }
        }

        /// <summary>
        /// There are no comments for BinAccess in the schema.
        /// </summary>
        public ObjectSet<BinAccess> BinAccess {
            get {
                if ((_BinAccess == null)) {
                    _BinAccess = CreateObjectSet<BinAccess>("BinAccess");
                }
                return _BinAccess;
            }
        }

        /// <summary>
        /// There are no comments for BinElem in the schema.
        /// </summary>
        public ObjectSet<BinElem> BinElem {
            get {
                if ((_BinElem == null)) {
                    _BinElem = CreateObjectSet<BinElem>("BinElem");
                }
                return _BinElem;
            }
        }

        /// <summary>
        /// There are no comments for BinRules in the schema.
        /// </summary>
        public ObjectSet<BinRules> BinRules {
            get {
                if ((_BinRules == null)) {
                    _BinRules = CreateObjectSet<BinRules>("BinRules");
                }
                return _BinRules;
            }
        }

        /// <summary>
        /// There are no comments for Category in the schema.
        /// </summary>
        public ObjectSet<Category> Category {
            get {
                if ((_Category == null)) {
                    _Category = CreateObjectSet<Category>("Category");
                }
                return _Category;
            }
        }

        /// <summary>
        /// There are no comments for CdmManagement in the schema.
        /// </summary>
        public ObjectSet<CdmManagement> CdmManagement {
            get {
                if ((_CdmManagement == null)) {
                    _CdmManagement = CreateObjectSet<CdmManagement>("CdmManagement");
                }
                return _CdmManagement;
            }
        }

        /// <summary>
        /// There are no comments for CdmProfile in the schema.
        /// </summary>
        public ObjectSet<CdmProfile> CdmProfile {
            get {
                if ((_CdmProfile == null)) {
                    _CdmProfile = CreateObjectSet<CdmProfile>("CdmProfile");
                }
                return _CdmProfile;
            }
        }

        /// <summary>
        /// There are no comments for CleanEditTimeline in the schema.
        /// </summary>
        public ObjectSet<CleanEditTimeline> CleanEditTimeline {
            get {
                if ((_CleanEditTimeline == null)) {
                    _CleanEditTimeline = CreateObjectSet<CleanEditTimeline>("CleanEditTimeline");
                }
                return _CleanEditTimeline;
            }
        }

        /// <summary>
        /// There are no comments for ColumnSaved in the schema.
        /// </summary>
        public ObjectSet<ColumnSaved> ColumnSaved {
            get {
                if ((_ColumnSaved == null)) {
                    _ColumnSaved = CreateObjectSet<ColumnSaved>("ColumnSaved");
                }
                return _ColumnSaved;
            }
        }

        /// <summary>
        /// There are no comments for ConfigGPI in the schema.
        /// </summary>
        public ObjectSet<ConfigGPI> ConfigGPI {
            get {
                if ((_ConfigGPI == null)) {
                    _ConfigGPI = CreateObjectSet<ConfigGPI>("ConfigGPI");
                }
                return _ConfigGPI;
            }
        }

        /// <summary>
        /// There are no comments for ConfigShortcut in the schema.
        /// </summary>
        public ObjectSet<ConfigShortcut> ConfigShortcut {
            get {
                if ((_ConfigShortcut == null)) {
                    _ConfigShortcut = CreateObjectSet<ConfigShortcut>("ConfigShortcut");
                }
                return _ConfigShortcut;
            }
        }

        /// <summary>
        /// There are no comments for ConfigSwapAudio in the schema.
        /// </summary>
        public ObjectSet<ConfigSwapAudio> ConfigSwapAudio {
            get {
                if ((_ConfigSwapAudio == null)) {
                    _ConfigSwapAudio = CreateObjectSet<ConfigSwapAudio>("ConfigSwapAudio");
                }
                return _ConfigSwapAudio;
            }
        }

        /// <summary>
        /// There are no comments for ConfigUserShortcut in the schema.
        /// </summary>
        public ObjectSet<ConfigUserShortcut> ConfigUserShortcut {
            get {
                if ((_ConfigUserShortcut == null)) {
                    _ConfigUserShortcut = CreateObjectSet<ConfigUserShortcut>("ConfigUserShortcut");
                }
                return _ConfigUserShortcut;
            }
        }

        /// <summary>
        /// There are no comments for CopyMove in the schema.
        /// </summary>
        public ObjectSet<CopyMove> CopyMove {
            get {
                if ((_CopyMove == null)) {
                    _CopyMove = CreateObjectSet<CopyMove>("CopyMove");
                }
                return _CopyMove;
            }
        }

        /// <summary>
        /// There are no comments for CSVProfile in the schema.
        /// </summary>
        public ObjectSet<CSVProfile> CSVProfile {
            get {
                if ((_CSVProfile == null)) {
                    _CSVProfile = CreateObjectSet<CSVProfile>("CSVProfile");
                }
                return _CSVProfile;
            }
        }

        /// <summary>
        /// There are no comments for CurrentUFValues in the schema.
        /// </summary>
        public ObjectSet<CurrentUFValues> CurrentUFValues {
            get {
                if ((_CurrentUFValues == null)) {
                    _CurrentUFValues = CreateObjectSet<CurrentUFValues>("CurrentUFValues");
                }
                return _CurrentUFValues;
            }
        }

        /// <summary>
        /// There are no comments for DC_AudioAssigment in the schema.
        /// </summary>
        public ObjectSet<DC_AudioAssigment> DC_AudioAssigment {
            get {
                if ((_DC_AudioAssigment == null)) {
                    _DC_AudioAssigment = CreateObjectSet<DC_AudioAssigment>("DC_AudioAssigment");
                }
                return _DC_AudioAssigment;
            }
        }

        /// <summary>
        /// There are no comments for DC_Cut in the schema.
        /// </summary>
        public ObjectSet<DC_Cut> DC_Cut {
            get {
                if ((_DC_Cut == null)) {
                    _DC_Cut = CreateObjectSet<DC_Cut>("DC_Cut");
                }
                return _DC_Cut;
            }
        }

        /// <summary>
        /// There are no comments for DC_Gateway in the schema.
        /// </summary>
        public ObjectSet<DC_Gateway> DC_Gateway {
            get {
                if ((_DC_Gateway == null)) {
                    _DC_Gateway = CreateObjectSet<DC_Gateway>("DC_Gateway");
                }
                return _DC_Gateway;
            }
        }

        /// <summary>
        /// There are no comments for DC_GatewayInput in the schema.
        /// </summary>
        public ObjectSet<DC_GatewayInput> DC_GatewayInput {
            get {
                if ((_DC_GatewayInput == null)) {
                    _DC_GatewayInput = CreateObjectSet<DC_GatewayInput>("DC_GatewayInput");
                }
                return _DC_GatewayInput;
            }
        }

        /// <summary>
        /// There are no comments for DC_GatewayNotif in the schema.
        /// </summary>
        public ObjectSet<DC_GatewayNotif> DC_GatewayNotif {
            get {
                if ((_DC_GatewayNotif == null)) {
                    _DC_GatewayNotif = CreateObjectSet<DC_GatewayNotif>("DC_GatewayNotif");
                }
                return _DC_GatewayNotif;
            }
        }

        /// <summary>
        /// There are no comments for DC_Production in the schema.
        /// </summary>
        public ObjectSet<DC_Production> DC_Production {
            get {
                if ((_DC_Production == null)) {
                    _DC_Production = CreateObjectSet<DC_Production>("DC_Production");
                }
                return _DC_Production;
            }
        }

        /// <summary>
        /// There are no comments for DC_ProductionAccess in the schema.
        /// </summary>
        public ObjectSet<DC_ProductionAccess> DC_ProductionAccess {
            get {
                if ((_DC_ProductionAccess == null)) {
                    _DC_ProductionAccess = CreateObjectSet<DC_ProductionAccess>("DC_ProductionAccess");
                }
                return _DC_ProductionAccess;
            }
        }

        /// <summary>
        /// There are no comments for DC_Settings in the schema.
        /// </summary>
        public ObjectSet<DC_Settings> DC_Settings {
            get {
                if ((_DC_Settings == null)) {
                    _DC_Settings = CreateObjectSet<DC_Settings>("DC_Settings");
                }
                return _DC_Settings;
            }
        }

        /// <summary>
        /// There are no comments for DC_SourceByTake in the schema.
        /// </summary>
        public ObjectSet<DC_SourceByTake> DC_SourceByTake {
            get {
                if ((_DC_SourceByTake == null)) {
                    _DC_SourceByTake = CreateObjectSet<DC_SourceByTake>("DC_SourceByTake");
                }
                return _DC_SourceByTake;
            }
        }

        /// <summary>
        /// There are no comments for DC_SourceByTakeAsset in the schema.
        /// </summary>
        public ObjectSet<DC_SourceByTakeAsset> DC_SourceByTakeAsset {
            get {
                if ((_DC_SourceByTakeAsset == null)) {
                    _DC_SourceByTakeAsset = CreateObjectSet<DC_SourceByTakeAsset>("DC_SourceByTakeAsset");
                }
                return _DC_SourceByTakeAsset;
            }
        }

        /// <summary>
        /// There are no comments for DC_Station in the schema.
        /// </summary>
        public ObjectSet<DC_Station> DC_Station {
            get {
                if ((_DC_Station == null)) {
                    _DC_Station = CreateObjectSet<DC_Station>("DC_Station");
                }
                return _DC_Station;
            }
        }

        /// <summary>
        /// There are no comments for DC_Take in the schema.
        /// </summary>
        public ObjectSet<DC_Take> DC_Take {
            get {
                if ((_DC_Take == null)) {
                    _DC_Take = CreateObjectSet<DC_Take>("DC_Take");
                }
                return _DC_Take;
            }
        }

        /// <summary>
        /// There are no comments for DC_Target in the schema.
        /// </summary>
        public ObjectSet<DC_Target> DC_Target {
            get {
                if ((_DC_Target == null)) {
                    _DC_Target = CreateObjectSet<DC_Target>("DC_Target");
                }
                return _DC_Target;
            }
        }

        /// <summary>
        /// There are no comments for DC_VideoAssigment in the schema.
        /// </summary>
        public ObjectSet<DC_VideoAssigment> DC_VideoAssigment {
            get {
                if ((_DC_VideoAssigment == null)) {
                    _DC_VideoAssigment = CreateObjectSet<DC_VideoAssigment>("DC_VideoAssigment");
                }
                return _DC_VideoAssigment;
            }
        }

        /// <summary>
        /// There are no comments for Directory in the schema.
        /// </summary>
        public ObjectSet<Directory> Directory {
            get {
                if ((_Directory == null)) {
                    _Directory = CreateObjectSet<Directory>("Directory");
                }
                return _Directory;
            }
        }

        /// <summary>
        /// There are no comments for dtproperties in the schema.
        /// </summary>
        public ObjectSet<dtproperties> dtproperties {
            get {
                if ((_dtproperties == null)) {
                    _dtproperties = CreateObjectSet<dtproperties>("dtproperties");
                }
                return _dtproperties;
            }
        }

        /// <summary>
        /// There are no comments for Edit in the schema.
        /// </summary>
        public ObjectSet<Edit> Edit {
            get {
                if ((_Edit == null)) {
                    _Edit = CreateObjectSet<Edit>("Edit");
                }
                return _Edit;
            }
        }

        /// <summary>
        /// There are no comments for EditAccess in the schema.
        /// </summary>
        public ObjectSet<EditAccess> EditAccess {
            get {
                if ((_EditAccess == null)) {
                    _EditAccess = CreateObjectSet<EditAccess>("EditAccess");
                }
                return _EditAccess;
            }
        }

        /// <summary>
        /// There are no comments for EditKeyword in the schema.
        /// </summary>
        public ObjectSet<EditKeyword> EditKeyword {
            get {
                if ((_EditKeyword == null)) {
                    _EditKeyword = CreateObjectSet<EditKeyword>("EditKeyword");
                }
                return _EditKeyword;
            }
        }

        /// <summary>
        /// There are no comments for EditOpened in the schema.
        /// </summary>
        public ObjectSet<EditOpened> EditOpened {
            get {
                if ((_EditOpened == null)) {
                    _EditOpened = CreateObjectSet<EditOpened>("EditOpened");
                }
                return _EditOpened;
            }
        }

        /// <summary>
        /// There are no comments for EndCueConfig in the schema.
        /// </summary>
        public ObjectSet<EndCueConfig> EndCueConfig {
            get {
                if ((_EndCueConfig == null)) {
                    _EndCueConfig = CreateObjectSet<EndCueConfig>("EndCueConfig");
                }
                return _EndCueConfig;
            }
        }

        /// <summary>
        /// There are no comments for EvnetroMetaDataProd in the schema.
        /// </summary>
        public ObjectSet<EvnetroMetaDataProd> EvnetroMetaDataProd {
            get {
                if ((_EvnetroMetaDataProd == null)) {
                    _EvnetroMetaDataProd = CreateObjectSet<EvnetroMetaDataProd>("EvnetroMetaDataProd");
                }
                return _EvnetroMetaDataProd;
            }
        }

        /// <summary>
        /// There are no comments for EvnetroStudio in the schema.
        /// </summary>
        public ObjectSet<EvnetroStudio> EvnetroStudio {
            get {
                if ((_EvnetroStudio == null)) {
                    _EvnetroStudio = CreateObjectSet<EvnetroStudio>("EvnetroStudio");
                }
                return _EvnetroStudio;
            }
        }

        /// <summary>
        /// There are no comments for FloatingLicence in the schema.
        /// </summary>
        public ObjectSet<FloatingLicence> FloatingLicence {
            get {
                if ((_FloatingLicence == null)) {
                    _FloatingLicence = CreateObjectSet<FloatingLicence>("FloatingLicence");
                }
                return _FloatingLicence;
            }
        }

        /// <summary>
        /// There are no comments for Group in the schema.
        /// </summary>
        public ObjectSet<Group> Group {
            get {
                if ((_Group == null)) {
                    _Group = CreateObjectSet<Group>("Group");
                }
                return _Group;
            }
        }

        /// <summary>
        /// There are no comments for GroupPlayerRessource in the schema.
        /// </summary>
        public ObjectSet<GroupPlayerRessource> GroupPlayerRessource {
            get {
                if ((_GroupPlayerRessource == null)) {
                    _GroupPlayerRessource = CreateObjectSet<GroupPlayerRessource>("GroupPlayerRessource");
                }
                return _GroupPlayerRessource;
            }
        }

        /// <summary>
        /// There are no comments for GroupSourceItemRessource in the schema.
        /// </summary>
        public ObjectSet<GroupSourceItemRessource> GroupSourceItemRessource {
            get {
                if ((_GroupSourceItemRessource == null)) {
                    _GroupSourceItemRessource = CreateObjectSet<GroupSourceItemRessource>("GroupSourceItemRessource");
                }
                return _GroupSourceItemRessource;
            }
        }

        /// <summary>
        /// There are no comments for GroupVarID in the schema.
        /// </summary>
        public ObjectSet<GroupVarID> GroupVarID {
            get {
                if ((_GroupVarID == null)) {
                    _GroupVarID = CreateObjectSet<GroupVarID>("GroupVarID");
                }
                return _GroupVarID;
            }
        }

        /// <summary>
        /// There are no comments for HTA_Logs in the schema.
        /// </summary>
        public ObjectSet<HTA_Logs> HTA_Logs {
            get {
                if ((_HTA_Logs == null)) {
                    _HTA_Logs = CreateObjectSet<HTA_Logs>("HTA_Logs");
                }
                return _HTA_Logs;
            }
        }

        /// <summary>
        /// There are no comments for IdentifiantPlaylistElem in the schema.
        /// </summary>
        public ObjectSet<IdentifiantPlaylistElem> IdentifiantPlaylistElem {
            get {
                if ((_IdentifiantPlaylistElem == null)) {
                    _IdentifiantPlaylistElem = CreateObjectSet<IdentifiantPlaylistElem>("IdentifiantPlaylistElem");
                }
                return _IdentifiantPlaylistElem;
            }
        }

        /// <summary>
        /// There are no comments for IngestGroup in the schema.
        /// </summary>
        public ObjectSet<IngestGroup> IngestGroup {
            get {
                if ((_IngestGroup == null)) {
                    _IngestGroup = CreateObjectSet<IngestGroup>("IngestGroup");
                }
                return _IngestGroup;
            }
        }

        /// <summary>
        /// There are no comments for IPBrowseConfig in the schema.
        /// </summary>
        public ObjectSet<IPBrowseConfig> IPBrowseConfig {
            get {
                if ((_IPBrowseConfig == null)) {
                    _IPBrowseConfig = CreateObjectSet<IPBrowseConfig>("IPBrowseConfig");
                }
                return _IPBrowseConfig;
            }
        }

        /// <summary>
        /// There are no comments for IPBrowseSelectedColumn in the schema.
        /// </summary>
        public ObjectSet<IPBrowseSelectedColumn> IPBrowseSelectedColumn {
            get {
                if ((_IPBrowseSelectedColumn == null)) {
                    _IPBrowseSelectedColumn = CreateObjectSet<IPBrowseSelectedColumn>("IPBrowseSelectedColumn");
                }
                return _IPBrowseSelectedColumn;
            }
        }

        /// <summary>
        /// There are no comments for IpdBasedPlaylist in the schema.
        /// </summary>
        public ObjectSet<IpdBasedPlaylist> IpdBasedPlaylist {
            get {
                if ((_IpdBasedPlaylist == null)) {
                    _IpdBasedPlaylist = CreateObjectSet<IpdBasedPlaylist>("IpdBasedPlaylist");
                }
                return _IpdBasedPlaylist;
            }
        }

        /// <summary>
        /// There are no comments for IpdBasedPlaylistAccess in the schema.
        /// </summary>
        public ObjectSet<IpdBasedPlaylistAccess> IpdBasedPlaylistAccess {
            get {
                if ((_IpdBasedPlaylistAccess == null)) {
                    _IpdBasedPlaylistAccess = CreateObjectSet<IpdBasedPlaylistAccess>("IpdBasedPlaylistAccess");
                }
                return _IpdBasedPlaylistAccess;
            }
        }

        /// <summary>
        /// There are no comments for IpdBasedPlaylistElem in the schema.
        /// </summary>
        public ObjectSet<IpdBasedPlaylistElem> IpdBasedPlaylistElem {
            get {
                if ((_IpdBasedPlaylistElem == null)) {
                    _IpdBasedPlaylistElem = CreateObjectSet<IpdBasedPlaylistElem>("IpdBasedPlaylistElem");
                }
                return _IpdBasedPlaylistElem;
            }
        }

        /// <summary>
        /// There are no comments for IpdBasedPlaylistItem in the schema.
        /// </summary>
        public ObjectSet<IpdBasedPlaylistItem> IpdBasedPlaylistItem {
            get {
                if ((_IpdBasedPlaylistItem == null)) {
                    _IpdBasedPlaylistItem = CreateObjectSet<IpdBasedPlaylistItem>("IpdBasedPlaylistItem");
                }
                return _IpdBasedPlaylistItem;
            }
        }

        /// <summary>
        /// There are no comments for IpdBasedPlaylistItem_Lock in the schema.
        /// </summary>
        public ObjectSet<IpdBasedPlaylistItem_Lock> IpdBasedPlaylistItem_Lock {
            get {
                if ((_IpdBasedPlaylistItem_Lock == null)) {
                    _IpdBasedPlaylistItem_Lock = CreateObjectSet<IpdBasedPlaylistItem_Lock>("IpdBasedPlaylistItem_Lock");
                }
                return _IpdBasedPlaylistItem_Lock;
            }
        }

        /// <summary>
        /// There are no comments for IpdBasedPlaylistTag in the schema.
        /// </summary>
        public ObjectSet<IpdBasedPlaylistTag> IpdBasedPlaylistTag {
            get {
                if ((_IpdBasedPlaylistTag == null)) {
                    _IpdBasedPlaylistTag = CreateObjectSet<IpdBasedPlaylistTag>("IpdBasedPlaylistTag");
                }
                return _IpdBasedPlaylistTag;
            }
        }

        /// <summary>
        /// There are no comments for Job in the schema.
        /// </summary>
        public ObjectSet<Job> Job {
            get {
                if ((_Job == null)) {
                    _Job = CreateObjectSet<Job>("Job");
                }
                return _Job;
            }
        }

        /// <summary>
        /// There are no comments for JobCaract in the schema.
        /// </summary>
        public ObjectSet<JobCaract> JobCaract {
            get {
                if ((_JobCaract == null)) {
                    _JobCaract = CreateObjectSet<JobCaract>("JobCaract");
                }
                return _JobCaract;
            }
        }

        /// <summary>
        /// There are no comments for JobHistory in the schema.
        /// </summary>
        public ObjectSet<JobHistory> JobHistory {
            get {
                if ((_JobHistory == null)) {
                    _JobHistory = CreateObjectSet<JobHistory>("JobHistory");
                }
                return _JobHistory;
            }
        }

        /// <summary>
        /// There are no comments for JobType in the schema.
        /// </summary>
        public ObjectSet<JobType> JobType {
            get {
                if ((_JobType == null)) {
                    _JobType = CreateObjectSet<JobType>("JobType");
                }
                return _JobType;
            }
        }

        /// <summary>
        /// There are no comments for JobTypeCaract in the schema.
        /// </summary>
        public ObjectSet<JobTypeCaract> JobTypeCaract {
            get {
                if ((_JobTypeCaract == null)) {
                    _JobTypeCaract = CreateObjectSet<JobTypeCaract>("JobTypeCaract");
                }
                return _JobTypeCaract;
            }
        }

        /// <summary>
        /// There are no comments for Keyword in the schema.
        /// </summary>
        public ObjectSet<Keyword> Keyword {
            get {
                if ((_Keyword == null)) {
                    _Keyword = CreateObjectSet<Keyword>("Keyword");
                }
                return _Keyword;
            }
        }

        /// <summary>
        /// There are no comments for KeywordGrid in the schema.
        /// </summary>
        public ObjectSet<KeywordGrid> KeywordGrid {
            get {
                if ((_KeywordGrid == null)) {
                    _KeywordGrid = CreateObjectSet<KeywordGrid>("KeywordGrid");
                }
                return _KeywordGrid;
            }
        }

        /// <summary>
        /// There are no comments for KeywordGridAccess in the schema.
        /// </summary>
        public ObjectSet<KeywordGridAccess> KeywordGridAccess {
            get {
                if ((_KeywordGridAccess == null)) {
                    _KeywordGridAccess = CreateObjectSet<KeywordGridAccess>("KeywordGridAccess");
                }
                return _KeywordGridAccess;
            }
        }

        /// <summary>
        /// There are no comments for KeywordGridElem in the schema.
        /// </summary>
        public ObjectSet<KeywordGridElem> KeywordGridElem {
            get {
                if ((_KeywordGridElem == null)) {
                    _KeywordGridElem = CreateObjectSet<KeywordGridElem>("KeywordGridElem");
                }
                return _KeywordGridElem;
            }
        }

        /// <summary>
        /// There are no comments for KeywordGridTab in the schema.
        /// </summary>
        public ObjectSet<KeywordGridTab> KeywordGridTab {
            get {
                if ((_KeywordGridTab == null)) {
                    _KeywordGridTab = CreateObjectSet<KeywordGridTab>("KeywordGridTab");
                }
                return _KeywordGridTab;
            }
        }

        /// <summary>
        /// There are no comments for KeywordTree in the schema.
        /// </summary>
        public ObjectSet<KeywordTree> KeywordTree {
            get {
                if ((_KeywordTree == null)) {
                    _KeywordTree = CreateObjectSet<KeywordTree>("KeywordTree");
                }
                return _KeywordTree;
            }
        }

        /// <summary>
        /// There are no comments for KeywordTreeAccess in the schema.
        /// </summary>
        public ObjectSet<KeywordTreeAccess> KeywordTreeAccess {
            get {
                if ((_KeywordTreeAccess == null)) {
                    _KeywordTreeAccess = CreateObjectSet<KeywordTreeAccess>("KeywordTreeAccess");
                }
                return _KeywordTreeAccess;
            }
        }

        /// <summary>
        /// There are no comments for KeywordTreeElem in the schema.
        /// </summary>
        public ObjectSet<KeywordTreeElem> KeywordTreeElem {
            get {
                if ((_KeywordTreeElem == null)) {
                    _KeywordTreeElem = CreateObjectSet<KeywordTreeElem>("KeywordTreeElem");
                }
                return _KeywordTreeElem;
            }
        }

        /// <summary>
        /// There are no comments for Layout in the schema.
        /// </summary>
        public ObjectSet<Layout> Layout {
            get {
                if ((_Layout == null)) {
                    _Layout = CreateObjectSet<Layout>("Layout");
                }
                return _Layout;
            }
        }

        /// <summary>
        /// There are no comments for LayoutAccess in the schema.
        /// </summary>
        public ObjectSet<LayoutAccess> LayoutAccess {
            get {
                if ((_LayoutAccess == null)) {
                    _LayoutAccess = CreateObjectSet<LayoutAccess>("LayoutAccess");
                }
                return _LayoutAccess;
            }
        }

        /// <summary>
        /// There are no comments for LayoutForm in the schema.
        /// </summary>
        public ObjectSet<LayoutForm> LayoutForm {
            get {
                if ((_LayoutForm == null)) {
                    _LayoutForm = CreateObjectSet<LayoutForm>("LayoutForm");
                }
                return _LayoutForm;
            }
        }

        /// <summary>
        /// There are no comments for LayoutFormTag in the schema.
        /// </summary>
        public ObjectSet<LayoutFormTag> LayoutFormTag {
            get {
                if ((_LayoutFormTag == null)) {
                    _LayoutFormTag = CreateObjectSet<LayoutFormTag>("LayoutFormTag");
                }
                return _LayoutFormTag;
            }
        }

        /// <summary>
        /// There are no comments for Locator in the schema.
        /// </summary>
        public ObjectSet<Locator> Locator {
            get {
                if ((_Locator == null)) {
                    _Locator = CreateObjectSet<Locator>("Locator");
                }
                return _Locator;
            }
        }

        /// <summary>
        /// There are no comments for Log in the schema.
        /// </summary>
        public ObjectSet<Log> Log {
            get {
                if ((_Log == null)) {
                    _Log = CreateObjectSet<Log>("Log");
                }
                return _Log;
            }
        }

        /// <summary>
        /// There are no comments for LogAccess in the schema.
        /// </summary>
        public ObjectSet<LogAccess> LogAccess {
            get {
                if ((_LogAccess == null)) {
                    _LogAccess = CreateObjectSet<LogAccess>("LogAccess");
                }
                return _LogAccess;
            }
        }

        /// <summary>
        /// There are no comments for LogAsset in the schema.
        /// </summary>
        public ObjectSet<LogAsset> LogAsset {
            get {
                if ((_LogAsset == null)) {
                    _LogAsset = CreateObjectSet<LogAsset>("LogAsset");
                }
                return _LogAsset;
            }
        }

        /// <summary>
        /// There are no comments for LogExportPaths in the schema.
        /// </summary>
        public ObjectSet<LogExportPaths> LogExportPaths {
            get {
                if ((_LogExportPaths == null)) {
                    _LogExportPaths = CreateObjectSet<LogExportPaths>("LogExportPaths");
                }
                return _LogExportPaths;
            }
        }

        /// <summary>
        /// There are no comments for LogKeyWord in the schema.
        /// </summary>
        public ObjectSet<LogKeyWord> LogKeyWord {
            get {
                if ((_LogKeyWord == null)) {
                    _LogKeyWord = CreateObjectSet<LogKeyWord>("LogKeyWord");
                }
                return _LogKeyWord;
            }
        }

        /// <summary>
        /// There are no comments for Logsheet in the schema.
        /// </summary>
        public ObjectSet<Logsheet> Logsheet {
            get {
                if ((_Logsheet == null)) {
                    _Logsheet = CreateObjectSet<Logsheet>("Logsheet");
                }
                return _Logsheet;
            }
        }

        /// <summary>
        /// There are no comments for LogsheetAccess in the schema.
        /// </summary>
        public ObjectSet<LogsheetAccess> LogsheetAccess {
            get {
                if ((_LogsheetAccess == null)) {
                    _LogsheetAccess = CreateObjectSet<LogsheetAccess>("LogsheetAccess");
                }
                return _LogsheetAccess;
            }
        }

        /// <summary>
        /// There are no comments for LogsheetAsset in the schema.
        /// </summary>
        public ObjectSet<LogsheetAsset> LogsheetAsset {
            get {
                if ((_LogsheetAsset == null)) {
                    _LogsheetAsset = CreateObjectSet<LogsheetAsset>("LogsheetAsset");
                }
                return _LogsheetAsset;
            }
        }

        /// <summary>
        /// There are no comments for LogsheetAssetMaterielID in the schema.
        /// </summary>
        public ObjectSet<LogsheetAssetMaterielID> LogsheetAssetMaterielID {
            get {
                if ((_LogsheetAssetMaterielID == null)) {
                    _LogsheetAssetMaterielID = CreateObjectSet<LogsheetAssetMaterielID>("LogsheetAssetMaterielID");
                }
                return _LogsheetAssetMaterielID;
            }
        }

        /// <summary>
        /// There are no comments for LogsheetKeyWord in the schema.
        /// </summary>
        public ObjectSet<LogsheetKeyWord> LogsheetKeyWord {
            get {
                if ((_LogsheetKeyWord == null)) {
                    _LogsheetKeyWord = CreateObjectSet<LogsheetKeyWord>("LogsheetKeyWord");
                }
                return _LogsheetKeyWord;
            }
        }

        /// <summary>
        /// There are no comments for LogsheetMetaProfile in the schema.
        /// </summary>
        public ObjectSet<LogsheetMetaProfile> LogsheetMetaProfile {
            get {
                if ((_LogsheetMetaProfile == null)) {
                    _LogsheetMetaProfile = CreateObjectSet<LogsheetMetaProfile>("LogsheetMetaProfile");
                }
                return _LogsheetMetaProfile;
            }
        }

        /// <summary>
        /// There are no comments for LogsheetRelevantMedia in the schema.
        /// </summary>
        public ObjectSet<LogsheetRelevantMedia> LogsheetRelevantMedia {
            get {
                if ((_LogsheetRelevantMedia == null)) {
                    _LogsheetRelevantMedia = CreateObjectSet<LogsheetRelevantMedia>("LogsheetRelevantMedia");
                }
                return _LogsheetRelevantMedia;
            }
        }

        /// <summary>
        /// There are no comments for LouthIdPool in the schema.
        /// </summary>
        public ObjectSet<LouthIdPool> LouthIdPool {
            get {
                if ((_LouthIdPool == null)) {
                    _LouthIdPool = CreateObjectSet<LouthIdPool>("LouthIdPool");
                }
                return _LouthIdPool;
            }
        }

        /// <summary>
        /// There are no comments for MacroCommande in the schema.
        /// </summary>
        public ObjectSet<MacroCommande> MacroCommande {
            get {
                if ((_MacroCommande == null)) {
                    _MacroCommande = CreateObjectSet<MacroCommande>("MacroCommande");
                }
                return _MacroCommande;
            }
        }

        /// <summary>
        /// There are no comments for Media in the schema.
        /// </summary>
        public ObjectSet<Media> Media {
            get {
                if ((_Media == null)) {
                    _Media = CreateObjectSet<Media>("Media");
                }
                return _Media;
            }
        }

        /// <summary>
        /// There are no comments for MediaItem in the schema.
        /// </summary>
        public ObjectSet<MediaItem> MediaItem {
            get {
                if ((_MediaItem == null)) {
                    _MediaItem = CreateObjectSet<MediaItem>("MediaItem");
                }
                return _MediaItem;
            }
        }

        /// <summary>
        /// There are no comments for MediaItemHistory in the schema.
        /// </summary>
        public ObjectSet<MediaItemHistory> MediaItemHistory {
            get {
                if ((_MediaItemHistory == null)) {
                    _MediaItemHistory = CreateObjectSet<MediaItemHistory>("MediaItemHistory");
                }
                return _MediaItemHistory;
            }
        }

        /// <summary>
        /// There are no comments for MulticamClipCreationConfig in the schema.
        /// </summary>
        public ObjectSet<MulticamClipCreationConfig> MulticamClipCreationConfig {
            get {
                if ((_MulticamClipCreationConfig == null)) {
                    _MulticamClipCreationConfig = CreateObjectSet<MulticamClipCreationConfig>("MulticamClipCreationConfig");
                }
                return _MulticamClipCreationConfig;
            }
        }

        /// <summary>
        /// There are no comments for MulticamClipCreationConfigSourceItem in the schema.
        /// </summary>
        public ObjectSet<MulticamClipCreationConfigSourceItem> MulticamClipCreationConfigSourceItem {
            get {
                if ((_MulticamClipCreationConfigSourceItem == null)) {
                    _MulticamClipCreationConfigSourceItem = CreateObjectSet<MulticamClipCreationConfigSourceItem>("MulticamClipCreationConfigSourceItem");
                }
                return _MulticamClipCreationConfigSourceItem;
            }
        }

        /// <summary>
        /// There are no comments for MulticamClipCreationLayout in the schema.
        /// </summary>
        public ObjectSet<MulticamClipCreationLayout> MulticamClipCreationLayout {
            get {
                if ((_MulticamClipCreationLayout == null)) {
                    _MulticamClipCreationLayout = CreateObjectSet<MulticamClipCreationLayout>("MulticamClipCreationLayout");
                }
                return _MulticamClipCreationLayout;
            }
        }

        /// <summary>
        /// There are no comments for MulticamClipCreationLayoutRows in the schema.
        /// </summary>
        public ObjectSet<MulticamClipCreationLayoutRows> MulticamClipCreationLayoutRows {
            get {
                if ((_MulticamClipCreationLayoutRows == null)) {
                    _MulticamClipCreationLayoutRows = CreateObjectSet<MulticamClipCreationLayoutRows>("MulticamClipCreationLayoutRows");
                }
                return _MulticamClipCreationLayoutRows;
            }
        }

        /// <summary>
        /// There are no comments for NearLineGroupAccess in the schema.
        /// </summary>
        public ObjectSet<NearLineGroupAccess> NearLineGroupAccess {
            get {
                if ((_NearLineGroupAccess == null)) {
                    _NearLineGroupAccess = CreateObjectSet<NearLineGroupAccess>("NearLineGroupAccess");
                }
                return _NearLineGroupAccess;
            }
        }

        /// <summary>
        /// There are no comments for NearlineSupportedExtension in the schema.
        /// </summary>
        public ObjectSet<NearlineSupportedExtension> NearlineSupportedExtension {
            get {
                if ((_NearlineSupportedExtension == null)) {
                    _NearlineSupportedExtension = CreateObjectSet<NearlineSupportedExtension>("NearlineSupportedExtension");
                }
                return _NearlineSupportedExtension;
            }
        }

        /// <summary>
        /// There are no comments for NearlineToDo in the schema.
        /// </summary>
        public ObjectSet<NearlineToDo> NearlineToDo {
            get {
                if ((_NearlineToDo == null)) {
                    _NearlineToDo = CreateObjectSet<NearlineToDo>("NearlineToDo");
                }
                return _NearlineToDo;
            }
        }

        /// <summary>
        /// There are no comments for NetworkStorage in the schema.
        /// </summary>
        public ObjectSet<NetworkStorage> NetworkStorage {
            get {
                if ((_NetworkStorage == null)) {
                    _NetworkStorage = CreateObjectSet<NetworkStorage>("NetworkStorage");
                }
                return _NetworkStorage;
            }
        }

        /// <summary>
        /// There are no comments for Parameter in the schema.
        /// </summary>
        public ObjectSet<Parameter> Parameter {
            get {
                if ((_Parameter == null)) {
                    _Parameter = CreateObjectSet<Parameter>("Parameter");
                }
                return _Parameter;
            }
        }

        /// <summary>
        /// There are no comments for Player in the schema.
        /// </summary>
        public ObjectSet<Player> Player {
            get {
                if ((_Player == null)) {
                    _Player = CreateObjectSet<Player>("Player");
                }
                return _Player;
            }
        }

        /// <summary>
        /// There are no comments for PlayerItem in the schema.
        /// </summary>
        public ObjectSet<PlayerItem> PlayerItem {
            get {
                if ((_PlayerItem == null)) {
                    _PlayerItem = CreateObjectSet<PlayerItem>("PlayerItem");
                }
                return _PlayerItem;
            }
        }

        /// <summary>
        /// There are no comments for PlaylistToDo in the schema.
        /// </summary>
        public ObjectSet<PlaylistToDo> PlaylistToDo {
            get {
                if ((_PlaylistToDo == null)) {
                    _PlaylistToDo = CreateObjectSet<PlaylistToDo>("PlaylistToDo");
                }
                return _PlaylistToDo;
            }
        }

        /// <summary>
        /// There are no comments for Profile in the schema.
        /// </summary>
        public ObjectSet<Profile> Profile {
            get {
                if ((_Profile == null)) {
                    _Profile = CreateObjectSet<Profile>("Profile");
                }
                return _Profile;
            }
        }

        /// <summary>
        /// There are no comments for ProfileUFs in the schema.
        /// </summary>
        public ObjectSet<ProfileUFs> ProfileUFs {
            get {
                if ((_ProfileUFs == null)) {
                    _ProfileUFs = CreateObjectSet<ProfileUFs>("ProfileUFs");
                }
                return _ProfileUFs;
            }
        }

        /// <summary>
        /// There are no comments for QuickFilter in the schema.
        /// </summary>
        public ObjectSet<QuickFilter> QuickFilter {
            get {
                if ((_QuickFilter == null)) {
                    _QuickFilter = CreateObjectSet<QuickFilter>("QuickFilter");
                }
                return _QuickFilter;
            }
        }

        /// <summary>
        /// There are no comments for QuickFilterParam in the schema.
        /// </summary>
        public ObjectSet<QuickFilterParam> QuickFilterParam {
            get {
                if ((_QuickFilterParam == null)) {
                    _QuickFilterParam = CreateObjectSet<QuickFilterParam>("QuickFilterParam");
                }
                return _QuickFilterParam;
            }
        }

        /// <summary>
        /// There are no comments for QuickFilterQuery in the schema.
        /// </summary>
        public ObjectSet<QuickFilterQuery> QuickFilterQuery {
            get {
                if ((_QuickFilterQuery == null)) {
                    _QuickFilterQuery = CreateObjectSet<QuickFilterQuery>("QuickFilterQuery");
                }
                return _QuickFilterQuery;
            }
        }

        /// <summary>
        /// There are no comments for RemoteBFavouriteChannel in the schema.
        /// </summary>
        public ObjectSet<RemoteBFavouriteChannel> RemoteBFavouriteChannel {
            get {
                if ((_RemoteBFavouriteChannel == null)) {
                    _RemoteBFavouriteChannel = CreateObjectSet<RemoteBFavouriteChannel>("RemoteBFavouriteChannel");
                }
                return _RemoteBFavouriteChannel;
            }
        }

        /// <summary>
        /// There are no comments for RemoteBFavouriteLayout in the schema.
        /// </summary>
        public ObjectSet<RemoteBFavouriteLayout> RemoteBFavouriteLayout {
            get {
                if ((_RemoteBFavouriteLayout == null)) {
                    _RemoteBFavouriteLayout = CreateObjectSet<RemoteBFavouriteLayout>("RemoteBFavouriteLayout");
                }
                return _RemoteBFavouriteLayout;
            }
        }

        /// <summary>
        /// There are no comments for RemoteBSendToList in the schema.
        /// </summary>
        public ObjectSet<RemoteBSendToList> RemoteBSendToList {
            get {
                if ((_RemoteBSendToList == null)) {
                    _RemoteBSendToList = CreateObjectSet<RemoteBSendToList>("RemoteBSendToList");
                }
                return _RemoteBSendToList;
            }
        }

        /// <summary>
        /// There are no comments for RessourceManagement in the schema.
        /// </summary>
        public ObjectSet<RessourceManagement> RessourceManagement {
            get {
                if ((_RessourceManagement == null)) {
                    _RessourceManagement = CreateObjectSet<RessourceManagement>("RessourceManagement");
                }
                return _RessourceManagement;
            }
        }

        /// <summary>
        /// There are no comments for Ressources in the schema.
        /// </summary>
        public ObjectSet<Ressources> Ressources {
            get {
                if ((_Ressources == null)) {
                    _Ressources = CreateObjectSet<Ressources>("Ressources");
                }
                return _Ressources;
            }
        }

        /// <summary>
        /// There are no comments for RessourcesErrorStrings in the schema.
        /// </summary>
        public ObjectSet<RessourcesErrorStrings> RessourcesErrorStrings {
            get {
                if ((_RessourcesErrorStrings == null)) {
                    _RessourcesErrorStrings = CreateObjectSet<RessourcesErrorStrings>("RessourcesErrorStrings");
                }
                return _RessourcesErrorStrings;
            }
        }

        /// <summary>
        /// There are no comments for RessourcesStrings in the schema.
        /// </summary>
        public ObjectSet<RessourcesStrings> RessourcesStrings {
            get {
                if ((_RessourcesStrings == null)) {
                    _RessourcesStrings = CreateObjectSet<RessourcesStrings>("RessourcesStrings");
                }
                return _RessourcesStrings;
            }
        }

        /// <summary>
        /// There are no comments for SDTIParams in the schema.
        /// </summary>
        public ObjectSet<SDTIParams> SDTIParams {
            get {
                if ((_SDTIParams == null)) {
                    _SDTIParams = CreateObjectSet<SDTIParams>("SDTIParams");
                }
                return _SDTIParams;
            }
        }

        /// <summary>
        /// There are no comments for SearchFilter in the schema.
        /// </summary>
        public ObjectSet<SearchFilter> SearchFilter {
            get {
                if ((_SearchFilter == null)) {
                    _SearchFilter = CreateObjectSet<SearchFilter>("SearchFilter");
                }
                return _SearchFilter;
            }
        }

        /// <summary>
        /// There are no comments for Settings in the schema.
        /// </summary>
        public ObjectSet<Settings> Settings {
            get {
                if ((_Settings == null)) {
                    _Settings = CreateObjectSet<Settings>("Settings");
                }
                return _Settings;
            }
        }

        /// <summary>
        /// There are no comments for Source in the schema.
        /// </summary>
        public ObjectSet<Source> Source {
            get {
                if ((_Source == null)) {
                    _Source = CreateObjectSet<Source>("Source");
                }
                return _Source;
            }
        }

        /// <summary>
        /// There are no comments for SourceItem in the schema.
        /// </summary>
        public ObjectSet<SourceItem> SourceItem {
            get {
                if ((_SourceItem == null)) {
                    _SourceItem = CreateObjectSet<SourceItem>("SourceItem");
                }
                return _SourceItem;
            }
        }

        /// <summary>
        /// There are no comments for StatusPollingRequest in the schema.
        /// </summary>
        public ObjectSet<StatusPollingRequest> StatusPollingRequest {
            get {
                if ((_StatusPollingRequest == null)) {
                    _StatusPollingRequest = CreateObjectSet<StatusPollingRequest>("StatusPollingRequest");
                }
                return _StatusPollingRequest;
            }
        }

        /// <summary>
        /// There are no comments for Storage in the schema.
        /// </summary>
        public ObjectSet<Storage> Storage {
            get {
                if ((_Storage == null)) {
                    _Storage = CreateObjectSet<Storage>("Storage");
                }
                return _Storage;
            }
        }

        /// <summary>
        /// There are no comments for StorageCluster in the schema.
        /// </summary>
        public ObjectSet<StorageCluster> StorageCluster {
            get {
                if ((_StorageCluster == null)) {
                    _StorageCluster = CreateObjectSet<StorageCluster>("StorageCluster");
                }
                return _StorageCluster;
            }
        }

        /// <summary>
        /// There are no comments for StoragePriority in the schema.
        /// </summary>
        public ObjectSet<StoragePriority> StoragePriority {
            get {
                if ((_StoragePriority == null)) {
                    _StoragePriority = CreateObjectSet<StoragePriority>("StoragePriority");
                }
                return _StoragePriority;
            }
        }

        /// <summary>
        /// There are no comments for SynchroDBWatchDog in the schema.
        /// </summary>
        public ObjectSet<SynchroDBWatchDog> SynchroDBWatchDog {
            get {
                if ((_SynchroDBWatchDog == null)) {
                    _SynchroDBWatchDog = CreateObjectSet<SynchroDBWatchDog>("SynchroDBWatchDog");
                }
                return _SynchroDBWatchDog;
            }
        }

        /// <summary>
        /// There are no comments for sysdiagrams in the schema.
        /// </summary>
        public ObjectSet<sysdiagrams> sysdiagrams {
            get {
                if ((_sysdiagrams == null)) {
                    _sysdiagrams = CreateObjectSet<sysdiagrams>("sysdiagrams");
                }
                return _sysdiagrams;
            }
        }

        /// <summary>
        /// There are no comments for Target in the schema.
        /// </summary>
        public ObjectSet<Target> Target {
            get {
                if ((_Target == null)) {
                    _Target = CreateObjectSet<Target>("Target");
                }
                return _Target;
            }
        }

        /// <summary>
        /// There are no comments for TargetAccess in the schema.
        /// </summary>
        public ObjectSet<TargetAccess> TargetAccess {
            get {
                if ((_TargetAccess == null)) {
                    _TargetAccess = CreateObjectSet<TargetAccess>("TargetAccess");
                }
                return _TargetAccess;
            }
        }

        /// <summary>
        /// There are no comments for TargetHistoryJob in the schema.
        /// </summary>
        public ObjectSet<TargetHistoryJob> TargetHistoryJob {
            get {
                if ((_TargetHistoryJob == null)) {
                    _TargetHistoryJob = CreateObjectSet<TargetHistoryJob>("TargetHistoryJob");
                }
                return _TargetHistoryJob;
            }
        }

        /// <summary>
        /// There are no comments for TargetToDo in the schema.
        /// </summary>
        public ObjectSet<TargetToDo> TargetToDo {
            get {
                if ((_TargetToDo == null)) {
                    _TargetToDo = CreateObjectSet<TargetToDo>("TargetToDo");
                }
                return _TargetToDo;
            }
        }

        /// <summary>
        /// There are no comments for TC2Field in the schema.
        /// </summary>
        public ObjectSet<TC2Field> TC2Field {
            get {
                if ((_TC2Field == null)) {
                    _TC2Field = CreateObjectSet<TC2Field>("TC2Field");
                }
                return _TC2Field;
            }
        }

        /// <summary>
        /// There are no comments for Thumbnail in the schema.
        /// </summary>
        public ObjectSet<Thumbnail> Thumbnail {
            get {
                if ((_Thumbnail == null)) {
                    _Thumbnail = CreateObjectSet<Thumbnail>("Thumbnail");
                }
                return _Thumbnail;
            }
        }

        /// <summary>
        /// There are no comments for TimeLine in the schema.
        /// </summary>
        public ObjectSet<TimeLine> TimeLine {
            get {
                if ((_TimeLine == null)) {
                    _TimeLine = CreateObjectSet<TimeLine>("TimeLine");
                }
                return _TimeLine;
            }
        }

        /// <summary>
        /// There are no comments for TimeLineAccess in the schema.
        /// </summary>
        public ObjectSet<TimeLineAccess> TimeLineAccess {
            get {
                if ((_TimeLineAccess == null)) {
                    _TimeLineAccess = CreateObjectSet<TimeLineAccess>("TimeLineAccess");
                }
                return _TimeLineAccess;
            }
        }

        /// <summary>
        /// There are no comments for TimeLineElem in the schema.
        /// </summary>
        public ObjectSet<TimeLineElem> TimeLineElem {
            get {
                if ((_TimeLineElem == null)) {
                    _TimeLineElem = CreateObjectSet<TimeLineElem>("TimeLineElem");
                }
                return _TimeLineElem;
            }
        }

        /// <summary>
        /// There are no comments for TimeLineLocators in the schema.
        /// </summary>
        public ObjectSet<TimeLineLocators> TimeLineLocators {
            get {
                if ((_TimeLineLocators == null)) {
                    _TimeLineLocators = CreateObjectSet<TimeLineLocators>("TimeLineLocators");
                }
                return _TimeLineLocators;
            }
        }

        /// <summary>
        /// There are no comments for TimeLineTag in the schema.
        /// </summary>
        public ObjectSet<TimeLineTag> TimeLineTag {
            get {
                if ((_TimeLineTag == null)) {
                    _TimeLineTag = CreateObjectSet<TimeLineTag>("TimeLineTag");
                }
                return _TimeLineTag;
            }
        }

        /// <summary>
        /// There are no comments for TimeLineTrack in the schema.
        /// </summary>
        public ObjectSet<TimeLineTrack> TimeLineTrack {
            get {
                if ((_TimeLineTrack == null)) {
                    _TimeLineTrack = CreateObjectSet<TimeLineTrack>("TimeLineTrack");
                }
                return _TimeLineTrack;
            }
        }

        /// <summary>
        /// There are no comments for ToolBar in the schema.
        /// </summary>
        public ObjectSet<ToolBar> ToolBar {
            get {
                if ((_ToolBar == null)) {
                    _ToolBar = CreateObjectSet<ToolBar>("ToolBar");
                }
                return _ToolBar;
            }
        }

        /// <summary>
        /// There are no comments for ToolBarAccess in the schema.
        /// </summary>
        public ObjectSet<ToolBarAccess> ToolBarAccess {
            get {
                if ((_ToolBarAccess == null)) {
                    _ToolBarAccess = CreateObjectSet<ToolBarAccess>("ToolBarAccess");
                }
                return _ToolBarAccess;
            }
        }

        /// <summary>
        /// There are no comments for ToolBarItem in the schema.
        /// </summary>
        public ObjectSet<ToolBarItem> ToolBarItem {
            get {
                if ((_ToolBarItem == null)) {
                    _ToolBarItem = CreateObjectSet<ToolBarItem>("ToolBarItem");
                }
                return _ToolBarItem;
            }
        }

        /// <summary>
        /// There are no comments for UFAsset_0 in the schema.
        /// </summary>
        public ObjectSet<UFAsset_0> UFAsset_0 {
            get {
                if ((_UFAsset_0 == null)) {
                    _UFAsset_0 = CreateObjectSet<UFAsset_0>("UFAsset_0");
                }
                return _UFAsset_0;
            }
        }

        /// <summary>
        /// There are no comments for UFAsset_1 in the schema.
        /// </summary>
        public ObjectSet<UFAsset_1> UFAsset_1 {
            get {
                if ((_UFAsset_1 == null)) {
                    _UFAsset_1 = CreateObjectSet<UFAsset_1>("UFAsset_1");
                }
                return _UFAsset_1;
            }
        }

        /// <summary>
        /// There are no comments for UFAsset_2 in the schema.
        /// </summary>
        public ObjectSet<UFAsset_2> UFAsset_2 {
            get {
                if ((_UFAsset_2 == null)) {
                    _UFAsset_2 = CreateObjectSet<UFAsset_2>("UFAsset_2");
                }
                return _UFAsset_2;
            }
        }

        /// <summary>
        /// There are no comments for UFAsset_3 in the schema.
        /// </summary>
        public ObjectSet<UFAsset_3> UFAsset_3 {
            get {
                if ((_UFAsset_3 == null)) {
                    _UFAsset_3 = CreateObjectSet<UFAsset_3>("UFAsset_3");
                }
                return _UFAsset_3;
            }
        }

        /// <summary>
        /// There are no comments for UFAsset_4 in the schema.
        /// </summary>
        public ObjectSet<UFAsset_4> UFAsset_4 {
            get {
                if ((_UFAsset_4 == null)) {
                    _UFAsset_4 = CreateObjectSet<UFAsset_4>("UFAsset_4");
                }
                return _UFAsset_4;
            }
        }

        /// <summary>
        /// There are no comments for UFComboFieldValue in the schema.
        /// </summary>
        public ObjectSet<UFComboFieldValue> UFComboFieldValue {
            get {
                if ((_UFComboFieldValue == null)) {
                    _UFComboFieldValue = CreateObjectSet<UFComboFieldValue>("UFComboFieldValue");
                }
                return _UFComboFieldValue;
            }
        }

        /// <summary>
        /// There are no comments for UFDC_Production_0 in the schema.
        /// </summary>
        public ObjectSet<UFDC_Production_0> UFDC_Production_0 {
            get {
                if ((_UFDC_Production_0 == null)) {
                    _UFDC_Production_0 = CreateObjectSet<UFDC_Production_0>("UFDC_Production_0");
                }
                return _UFDC_Production_0;
            }
        }

        /// <summary>
        /// There are no comments for UFDC_Production_1 in the schema.
        /// </summary>
        public ObjectSet<UFDC_Production_1> UFDC_Production_1 {
            get {
                if ((_UFDC_Production_1 == null)) {
                    _UFDC_Production_1 = CreateObjectSet<UFDC_Production_1>("UFDC_Production_1");
                }
                return _UFDC_Production_1;
            }
        }

        /// <summary>
        /// There are no comments for UFDC_Production_2 in the schema.
        /// </summary>
        public ObjectSet<UFDC_Production_2> UFDC_Production_2 {
            get {
                if ((_UFDC_Production_2 == null)) {
                    _UFDC_Production_2 = CreateObjectSet<UFDC_Production_2>("UFDC_Production_2");
                }
                return _UFDC_Production_2;
            }
        }

        /// <summary>
        /// There are no comments for UFDC_Production_3 in the schema.
        /// </summary>
        public ObjectSet<UFDC_Production_3> UFDC_Production_3 {
            get {
                if ((_UFDC_Production_3 == null)) {
                    _UFDC_Production_3 = CreateObjectSet<UFDC_Production_3>("UFDC_Production_3");
                }
                return _UFDC_Production_3;
            }
        }

        /// <summary>
        /// There are no comments for UFDC_Production_4 in the schema.
        /// </summary>
        public ObjectSet<UFDC_Production_4> UFDC_Production_4 {
            get {
                if ((_UFDC_Production_4 == null)) {
                    _UFDC_Production_4 = CreateObjectSet<UFDC_Production_4>("UFDC_Production_4");
                }
                return _UFDC_Production_4;
            }
        }

        /// <summary>
        /// There are no comments for UFEdit_0 in the schema.
        /// </summary>
        public ObjectSet<UFEdit_0> UFEdit_0 {
            get {
                if ((_UFEdit_0 == null)) {
                    _UFEdit_0 = CreateObjectSet<UFEdit_0>("UFEdit_0");
                }
                return _UFEdit_0;
            }
        }

        /// <summary>
        /// There are no comments for UFEdit_1 in the schema.
        /// </summary>
        public ObjectSet<UFEdit_1> UFEdit_1 {
            get {
                if ((_UFEdit_1 == null)) {
                    _UFEdit_1 = CreateObjectSet<UFEdit_1>("UFEdit_1");
                }
                return _UFEdit_1;
            }
        }

        /// <summary>
        /// There are no comments for UFEdit_2 in the schema.
        /// </summary>
        public ObjectSet<UFEdit_2> UFEdit_2 {
            get {
                if ((_UFEdit_2 == null)) {
                    _UFEdit_2 = CreateObjectSet<UFEdit_2>("UFEdit_2");
                }
                return _UFEdit_2;
            }
        }

        /// <summary>
        /// There are no comments for UFEdit_3 in the schema.
        /// </summary>
        public ObjectSet<UFEdit_3> UFEdit_3 {
            get {
                if ((_UFEdit_3 == null)) {
                    _UFEdit_3 = CreateObjectSet<UFEdit_3>("UFEdit_3");
                }
                return _UFEdit_3;
            }
        }

        /// <summary>
        /// There are no comments for UFEdit_4 in the schema.
        /// </summary>
        public ObjectSet<UFEdit_4> UFEdit_4 {
            get {
                if ((_UFEdit_4 == null)) {
                    _UFEdit_4 = CreateObjectSet<UFEdit_4>("UFEdit_4");
                }
                return _UFEdit_4;
            }
        }

        /// <summary>
        /// There are no comments for UFLog_0 in the schema.
        /// </summary>
        public ObjectSet<UFLog_0> UFLog_0 {
            get {
                if ((_UFLog_0 == null)) {
                    _UFLog_0 = CreateObjectSet<UFLog_0>("UFLog_0");
                }
                return _UFLog_0;
            }
        }

        /// <summary>
        /// There are no comments for UFLog_1 in the schema.
        /// </summary>
        public ObjectSet<UFLog_1> UFLog_1 {
            get {
                if ((_UFLog_1 == null)) {
                    _UFLog_1 = CreateObjectSet<UFLog_1>("UFLog_1");
                }
                return _UFLog_1;
            }
        }

        /// <summary>
        /// There are no comments for UFLog_2 in the schema.
        /// </summary>
        public ObjectSet<UFLog_2> UFLog_2 {
            get {
                if ((_UFLog_2 == null)) {
                    _UFLog_2 = CreateObjectSet<UFLog_2>("UFLog_2");
                }
                return _UFLog_2;
            }
        }

        /// <summary>
        /// There are no comments for UFLog_3 in the schema.
        /// </summary>
        public ObjectSet<UFLog_3> UFLog_3 {
            get {
                if ((_UFLog_3 == null)) {
                    _UFLog_3 = CreateObjectSet<UFLog_3>("UFLog_3");
                }
                return _UFLog_3;
            }
        }

        /// <summary>
        /// There are no comments for UFLog_4 in the schema.
        /// </summary>
        public ObjectSet<UFLog_4> UFLog_4 {
            get {
                if ((_UFLog_4 == null)) {
                    _UFLog_4 = CreateObjectSet<UFLog_4>("UFLog_4");
                }
                return _UFLog_4;
            }
        }

        /// <summary>
        /// There are no comments for UFLogsheet_0 in the schema.
        /// </summary>
        public ObjectSet<UFLogsheet_0> UFLogsheet_0 {
            get {
                if ((_UFLogsheet_0 == null)) {
                    _UFLogsheet_0 = CreateObjectSet<UFLogsheet_0>("UFLogsheet_0");
                }
                return _UFLogsheet_0;
            }
        }

        /// <summary>
        /// There are no comments for UFLogsheet_1 in the schema.
        /// </summary>
        public ObjectSet<UFLogsheet_1> UFLogsheet_1 {
            get {
                if ((_UFLogsheet_1 == null)) {
                    _UFLogsheet_1 = CreateObjectSet<UFLogsheet_1>("UFLogsheet_1");
                }
                return _UFLogsheet_1;
            }
        }

        /// <summary>
        /// There are no comments for UFLogsheet_2 in the schema.
        /// </summary>
        public ObjectSet<UFLogsheet_2> UFLogsheet_2 {
            get {
                if ((_UFLogsheet_2 == null)) {
                    _UFLogsheet_2 = CreateObjectSet<UFLogsheet_2>("UFLogsheet_2");
                }
                return _UFLogsheet_2;
            }
        }

        /// <summary>
        /// There are no comments for UFLogsheet_3 in the schema.
        /// </summary>
        public ObjectSet<UFLogsheet_3> UFLogsheet_3 {
            get {
                if ((_UFLogsheet_3 == null)) {
                    _UFLogsheet_3 = CreateObjectSet<UFLogsheet_3>("UFLogsheet_3");
                }
                return _UFLogsheet_3;
            }
        }

        /// <summary>
        /// There are no comments for UFLogsheet_4 in the schema.
        /// </summary>
        public ObjectSet<UFLogsheet_4> UFLogsheet_4 {
            get {
                if ((_UFLogsheet_4 == null)) {
                    _UFLogsheet_4 = CreateObjectSet<UFLogsheet_4>("UFLogsheet_4");
                }
                return _UFLogsheet_4;
            }
        }

        /// <summary>
        /// There are no comments for UFPlaylist_0 in the schema.
        /// </summary>
        public ObjectSet<UFPlaylist_0> UFPlaylist_0 {
            get {
                if ((_UFPlaylist_0 == null)) {
                    _UFPlaylist_0 = CreateObjectSet<UFPlaylist_0>("UFPlaylist_0");
                }
                return _UFPlaylist_0;
            }
        }

        /// <summary>
        /// There are no comments for UFPlaylist_1 in the schema.
        /// </summary>
        public ObjectSet<UFPlaylist_1> UFPlaylist_1 {
            get {
                if ((_UFPlaylist_1 == null)) {
                    _UFPlaylist_1 = CreateObjectSet<UFPlaylist_1>("UFPlaylist_1");
                }
                return _UFPlaylist_1;
            }
        }

        /// <summary>
        /// There are no comments for UFPlaylist_2 in the schema.
        /// </summary>
        public ObjectSet<UFPlaylist_2> UFPlaylist_2 {
            get {
                if ((_UFPlaylist_2 == null)) {
                    _UFPlaylist_2 = CreateObjectSet<UFPlaylist_2>("UFPlaylist_2");
                }
                return _UFPlaylist_2;
            }
        }

        /// <summary>
        /// There are no comments for UFPlaylist_3 in the schema.
        /// </summary>
        public ObjectSet<UFPlaylist_3> UFPlaylist_3 {
            get {
                if ((_UFPlaylist_3 == null)) {
                    _UFPlaylist_3 = CreateObjectSet<UFPlaylist_3>("UFPlaylist_3");
                }
                return _UFPlaylist_3;
            }
        }

        /// <summary>
        /// There are no comments for UFPlaylist_4 in the schema.
        /// </summary>
        public ObjectSet<UFPlaylist_4> UFPlaylist_4 {
            get {
                if ((_UFPlaylist_4 == null)) {
                    _UFPlaylist_4 = CreateObjectSet<UFPlaylist_4>("UFPlaylist_4");
                }
                return _UFPlaylist_4;
            }
        }

        /// <summary>
        /// There are no comments for UFProfileDefinition in the schema.
        /// </summary>
        public ObjectSet<UFProfileDefinition> UFProfileDefinition {
            get {
                if ((_UFProfileDefinition == null)) {
                    _UFProfileDefinition = CreateObjectSet<UFProfileDefinition>("UFProfileDefinition");
                }
                return _UFProfileDefinition;
            }
        }

        /// <summary>
        /// There are no comments for UFTimeline_0 in the schema.
        /// </summary>
        public ObjectSet<UFTimeline_0> UFTimeline_0 {
            get {
                if ((_UFTimeline_0 == null)) {
                    _UFTimeline_0 = CreateObjectSet<UFTimeline_0>("UFTimeline_0");
                }
                return _UFTimeline_0;
            }
        }

        /// <summary>
        /// There are no comments for UFTimeline_1 in the schema.
        /// </summary>
        public ObjectSet<UFTimeline_1> UFTimeline_1 {
            get {
                if ((_UFTimeline_1 == null)) {
                    _UFTimeline_1 = CreateObjectSet<UFTimeline_1>("UFTimeline_1");
                }
                return _UFTimeline_1;
            }
        }

        /// <summary>
        /// There are no comments for UFTimeline_2 in the schema.
        /// </summary>
        public ObjectSet<UFTimeline_2> UFTimeline_2 {
            get {
                if ((_UFTimeline_2 == null)) {
                    _UFTimeline_2 = CreateObjectSet<UFTimeline_2>("UFTimeline_2");
                }
                return _UFTimeline_2;
            }
        }

        /// <summary>
        /// There are no comments for UFTimeline_3 in the schema.
        /// </summary>
        public ObjectSet<UFTimeline_3> UFTimeline_3 {
            get {
                if ((_UFTimeline_3 == null)) {
                    _UFTimeline_3 = CreateObjectSet<UFTimeline_3>("UFTimeline_3");
                }
                return _UFTimeline_3;
            }
        }

        /// <summary>
        /// There are no comments for UFTimeline_4 in the schema.
        /// </summary>
        public ObjectSet<UFTimeline_4> UFTimeline_4 {
            get {
                if ((_UFTimeline_4 == null)) {
                    _UFTimeline_4 = CreateObjectSet<UFTimeline_4>("UFTimeline_4");
                }
                return _UFTimeline_4;
            }
        }

        /// <summary>
        /// There are no comments for UserError in the schema.
        /// </summary>
        public ObjectSet<UserError> UserError {
            get {
                if ((_UserError == null)) {
                    _UserError = CreateObjectSet<UserError>("UserError");
                }
                return _UserError;
            }
        }

        /// <summary>
        /// There are no comments for UserParams in the schema.
        /// </summary>
        public ObjectSet<UserParams> UserParams {
            get {
                if ((_UserParams == null)) {
                    _UserParams = CreateObjectSet<UserParams>("UserParams");
                }
                return _UserParams;
            }
        }

        /// <summary>
        /// There are no comments for Users in the schema.
        /// </summary>
        public ObjectSet<Users> Users {
            get {
                if ((_Users == null)) {
                    _Users = CreateObjectSet<Users>("Users");
                }
                return _Users;
            }
        }

        /// <summary>
        /// There are no comments for UserSessionProfiles in the schema.
        /// </summary>
        public ObjectSet<UserSessionProfiles> UserSessionProfiles {
            get {
                if ((_UserSessionProfiles == null)) {
                    _UserSessionProfiles = CreateObjectSet<UserSessionProfiles>("UserSessionProfiles");
                }
                return _UserSessionProfiles;
            }
        }

        /// <summary>
        /// There are no comments for UserSettings in the schema.
        /// </summary>
        public ObjectSet<UserSettings> UserSettings {
            get {
                if ((_UserSettings == null)) {
                    _UserSettings = CreateObjectSet<UserSettings>("UserSettings");
                }
                return _UserSettings;
            }
        }

        /// <summary>
        /// There are no comments for UserToken in the schema.
        /// </summary>
        public ObjectSet<UserToken> UserToken {
            get {
                if ((_UserToken == null)) {
                    _UserToken = CreateObjectSet<UserToken>("UserToken");
                }
                return _UserToken;
            }
        }

        /// <summary>
        /// There are no comments for VpnConfiguration in the schema.
        /// </summary>
        public ObjectSet<VpnConfiguration> VpnConfiguration {
            get {
                if ((_VpnConfiguration == null)) {
                    _VpnConfiguration = CreateObjectSet<VpnConfiguration>("VpnConfiguration");
                }
                return _VpnConfiguration;
            }
        }

        /// <summary>
        /// There are no comments for VtrBatchItem in the schema.
        /// </summary>
        public ObjectSet<VtrBatchItem> VtrBatchItem {
            get {
                if ((_VtrBatchItem == null)) {
                    _VtrBatchItem = CreateObjectSet<VtrBatchItem>("VtrBatchItem");
                }
                return _VtrBatchItem;
            }
        }

        /// <summary>
        /// There are no comments for VtrBatchItemKeyword in the schema.
        /// </summary>
        public ObjectSet<VtrBatchItemKeyword> VtrBatchItemKeyword {
            get {
                if ((_VtrBatchItemKeyword == null)) {
                    _VtrBatchItemKeyword = CreateObjectSet<VtrBatchItemKeyword>("VtrBatchItemKeyword");
                }
                return _VtrBatchItemKeyword;
            }
        }

        /// <summary>
        /// There are no comments for VtrBatchItemSendTo in the schema.
        /// </summary>
        public ObjectSet<VtrBatchItemSendTo> VtrBatchItemSendTo {
            get {
                if ((_VtrBatchItemSendTo == null)) {
                    _VtrBatchItemSendTo = CreateObjectSet<VtrBatchItemSendTo>("VtrBatchItemSendTo");
                }
                return _VtrBatchItemSendTo;
            }
        }

        /// <summary>
        /// There are no comments for VtrBatchList in the schema.
        /// </summary>
        public ObjectSet<VtrBatchList> VtrBatchList {
            get {
                if ((_VtrBatchList == null)) {
                    _VtrBatchList = CreateObjectSet<VtrBatchList>("VtrBatchList");
                }
                return _VtrBatchList;
            }
        }

        /// <summary>
        /// There are no comments for WatchDog in the schema.
        /// </summary>
        public ObjectSet<WatchDog> WatchDog {
            get {
                if ((_WatchDog == null)) {
                    _WatchDog = CreateObjectSet<WatchDog>("WatchDog");
                }
                return _WatchDog;
            }
        }

        /// <summary>
        /// There are no comments for WSCounter in the schema.
        /// </summary>
        public ObjectSet<WSCounter> WSCounter {
            get {
                if ((_WSCounter == null)) {
                    _WSCounter = CreateObjectSet<WSCounter>("WSCounter");
                }
                return _WSCounter;
            }
        }

        /// <summary>
        /// There are no comments for WSInformation in the schema.
        /// </summary>
        public ObjectSet<WSInformation> WSInformation {
            get {
                if ((_WSInformation == null)) {
                    _WSInformation = CreateObjectSet<WSInformation>("WSInformation");
                }
                return _WSInformation;
            }
        }

        /// <summary>
        /// There are no comments for WSNotifications in the schema.
        /// </summary>
        public ObjectSet<WSNotifications> WSNotifications {
            get {
                if ((_WSNotifications == null)) {
                    _WSNotifications = CreateObjectSet<WSNotifications>("WSNotifications");
                }
                return _WSNotifications;
            }
        }

        /// <summary>
        /// There are no comments for WSObservers in the schema.
        /// </summary>
        public ObjectSet<WSObservers> WSObservers {
            get {
                if ((_WSObservers == null)) {
                    _WSObservers = CreateObjectSet<WSObservers>("WSObservers");
                }
                return _WSObservers;
            }
        }

        /// <summary>
        /// There are no comments for WSState in the schema.
        /// </summary>
        public ObjectSet<WSState> WSState {
            get {
                if ((_WSState == null)) {
                    _WSState = CreateObjectSet<WSState>("WSState");
                }
                return _WSState;
            }
        }

        /// <summary>
        /// There are no comments for XMLUnit in the schema.
        /// </summary>
        public ObjectSet<XMLUnit> XMLUnit {
            get {
                if ((_XMLUnit == null)) {
                    _XMLUnit = CreateObjectSet<XMLUnit>("XMLUnit");
                }
                return _XMLUnit;
            }
        }

        /// <summary>
        /// There are no comments for XMLUnitSerialNum in the schema.
        /// </summary>
        public ObjectSet<XMLUnitSerialNum> XMLUnitSerialNum {
            get {
                if ((_XMLUnitSerialNum == null)) {
                    _XMLUnitSerialNum = CreateObjectSet<XMLUnitSerialNum>("XMLUnitSerialNum");
                }
                return _XMLUnitSerialNum;
            }
        }

        /// <summary>
        /// There are no comments for XTNotifyClip in the schema.
        /// </summary>
        public ObjectSet<XTNotifyClip> XTNotifyClip {
            get {
                if ((_XTNotifyClip == null)) {
                    _XTNotifyClip = CreateObjectSet<XTNotifyClip>("XTNotifyClip");
                }
                return _XTNotifyClip;
            }
        }

        /// <summary>
        /// There are no comments for LogKeyWordExtended in the schema.
        /// </summary>
        public ObjectSet<LogKeyWordExtended> LogKeyWordExtended {
            get {
                if ((_LogKeyWordExtended == null)) {
                    _LogKeyWordExtended = CreateObjectSet<LogKeyWordExtended>("LogKeyWordExtended");
                }
                return _LogKeyWordExtended;
            }
        }

        /// <summary>
        /// There are no comments for StorageDirectoryNestedView in the schema.
        /// </summary>
        public ObjectSet<StorageDirectoryNestedView> StorageDirectoryNestedView {
            get {
                if ((_StorageDirectoryNestedView == null)) {
                    _StorageDirectoryNestedView = CreateObjectSet<StorageDirectoryNestedView>("StorageDirectoryNestedView");
                }
                return _StorageDirectoryNestedView;
            }
        }

        /// <summary>
        /// There are no comments for RoutingMachineID in the schema.
        /// </summary>
        public ObjectSet<RoutingMachineID> RoutingMachineID {
            get {
                if ((_RoutingMachineID == null)) {
                    _RoutingMachineID = CreateObjectSet<RoutingMachineID>("RoutingMachineID");
                }
                return _RoutingMachineID;
            }
        }

        /// <summary>
        /// There are no comments for UFAsset_5 in the schema.
        /// </summary>
        public ObjectSet<UFAsset_5> UFAsset_5 {
            get {
                if ((_UFAsset_5 == null)) {
                    _UFAsset_5 = CreateObjectSet<UFAsset_5>("UFAsset_5");
                }
                return _UFAsset_5;
            }
        }

        /// <summary>
        /// There are no comments for UFDC_Production_5 in the schema.
        /// </summary>
        public ObjectSet<UFDC_Production_5> UFDC_Production_5 {
            get {
                if ((_UFDC_Production_5 == null)) {
                    _UFDC_Production_5 = CreateObjectSet<UFDC_Production_5>("UFDC_Production_5");
                }
                return _UFDC_Production_5;
            }
        }

        /// <summary>
        /// There are no comments for UFEdit_5 in the schema.
        /// </summary>
        public ObjectSet<UFEdit_5> UFEdit_5 {
            get {
                if ((_UFEdit_5 == null)) {
                    _UFEdit_5 = CreateObjectSet<UFEdit_5>("UFEdit_5");
                }
                return _UFEdit_5;
            }
        }

        /// <summary>
        /// There are no comments for UFLog_5 in the schema.
        /// </summary>
        public ObjectSet<UFLog_5> UFLog_5 {
            get {
                if ((_UFLog_5 == null)) {
                    _UFLog_5 = CreateObjectSet<UFLog_5>("UFLog_5");
                }
                return _UFLog_5;
            }
        }

        /// <summary>
        /// There are no comments for UFLogsheet_5 in the schema.
        /// </summary>
        public ObjectSet<UFLogsheet_5> UFLogsheet_5 {
            get {
                if ((_UFLogsheet_5 == null)) {
                    _UFLogsheet_5 = CreateObjectSet<UFLogsheet_5>("UFLogsheet_5");
                }
                return _UFLogsheet_5;
            }
        }

        /// <summary>
        /// There are no comments for UFPlaylist_5 in the schema.
        /// </summary>
        public ObjectSet<UFPlaylist_5> UFPlaylist_5 {
            get {
                if ((_UFPlaylist_5 == null)) {
                    _UFPlaylist_5 = CreateObjectSet<UFPlaylist_5>("UFPlaylist_5");
                }
                return _UFPlaylist_5;
            }
        }

        /// <summary>
        /// There are no comments for UFTimeline_5 in the schema.
        /// </summary>
        public ObjectSet<UFTimeline_5> UFTimeline_5 {
            get {
                if ((_UFTimeline_5 == null)) {
                    _UFTimeline_5 = CreateObjectSet<UFTimeline_5>("UFTimeline_5");
                }
                return _UFTimeline_5;
            }
        }

        /// <summary>
        /// There are no comments for WSNotificationObservers in the schema.
        /// </summary>
        public ObjectSet<WSNotificationObservers> WSNotificationObservers {
            get {
                if ((_WSNotificationObservers == null)) {
                    _WSNotificationObservers = CreateObjectSet<WSNotificationObservers>("WSNotificationObservers");
                }
                return _WSNotificationObservers;
            }
        }

        /// <summary>
        /// There are no comments for ScriptStatus in the schema.
        /// </summary>
        public ObjectSet<ScriptStatus> ScriptStatus {
            get {
                if ((_ScriptStatus == null)) {
                    _ScriptStatus = CreateObjectSet<ScriptStatus>("ScriptStatus");
                }
                return _ScriptStatus;
            }
        }

        /// <summary>
        /// There are no comments for VLogsheetPublished in the schema.
        /// </summary>
        public ObjectSet<VLogsheetPublished> VLogsheetPublished {
            get {
                if ((_VLogsheetPublished == null)) {
                    _VLogsheetPublished = CreateObjectSet<VLogsheetPublished>("VLogsheetPublished");
                }
                return _VLogsheetPublished;
            }
        }

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Asset EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAsset(Asset asset) {
            base.AddObject("Asset", asset);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AssetItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAssetItem(AssetItem assetItem) {
            base.AddObject("AssetItem", assetItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AssetItemAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAssetItemAccess(AssetItemAccess assetItemAccess) {
            base.AddObject("AssetItemAccess", assetItemAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AssetItemErrors EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAssetItemErrors(AssetItemErrors assetItemErrors) {
            base.AddObject("AssetItemErrors", assetItemErrors);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AssetKeyword EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAssetKeyword(AssetKeyword assetKeyword) {
            base.AddObject("AssetKeyword", assetKeyword);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AsWillRunLogParameters EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAsWillRunLogParameters(AsWillRunLogParameters asWillRunLogParameters) {
            base.AddObject("AsWillRunLogParameters", asWillRunLogParameters);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AutoCompleteSearch EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAutoCompleteSearch(AutoCompleteSearch autoCompleteSearch) {
            base.AddObject("AutoCompleteSearch", autoCompleteSearch);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AutoCompleteSearchInstance EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAutoCompleteSearchInstance(AutoCompleteSearchInstance autoCompleteSearchInstance) {
            base.AddObject("AutoCompleteSearchInstance", autoCompleteSearchInstance);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AVHTemplate EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAVHTemplate(AVHTemplate aVHTemplate) {
            base.AddObject("AVHTemplate", aVHTemplate);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Bin EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBin(Bin bin) {
            base.AddObject("Bin", bin);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the BinAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBinAccess(BinAccess binAccess) {
            base.AddObject("BinAccess", binAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the BinElem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBinElem(BinElem binElem) {
            base.AddObject("BinElem", binElem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the BinRules EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBinRules(BinRules binRules) {
            base.AddObject("BinRules", binRules);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Category EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCategory(Category category) {
            base.AddObject("Category", category);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CdmManagement EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCdmManagement(CdmManagement cdmManagement) {
            base.AddObject("CdmManagement", cdmManagement);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CdmProfile EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCdmProfile(CdmProfile cdmProfile) {
            base.AddObject("CdmProfile", cdmProfile);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CleanEditTimeline EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCleanEditTimeline(CleanEditTimeline cleanEditTimeline) {
            base.AddObject("CleanEditTimeline", cleanEditTimeline);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ColumnSaved EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToColumnSaved(ColumnSaved columnSaved) {
            base.AddObject("ColumnSaved", columnSaved);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ConfigGPI EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToConfigGPI(ConfigGPI configGPI) {
            base.AddObject("ConfigGPI", configGPI);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ConfigShortcut EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToConfigShortcut(ConfigShortcut configShortcut) {
            base.AddObject("ConfigShortcut", configShortcut);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ConfigSwapAudio EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToConfigSwapAudio(ConfigSwapAudio configSwapAudio) {
            base.AddObject("ConfigSwapAudio", configSwapAudio);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ConfigUserShortcut EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToConfigUserShortcut(ConfigUserShortcut configUserShortcut) {
            base.AddObject("ConfigUserShortcut", configUserShortcut);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CopyMove EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCopyMove(CopyMove copyMove) {
            base.AddObject("CopyMove", copyMove);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CSVProfile EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCSVProfile(CSVProfile cSVProfile) {
            base.AddObject("CSVProfile", cSVProfile);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CurrentUFValues EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCurrentUFValues(CurrentUFValues currentUFValues) {
            base.AddObject("CurrentUFValues", currentUFValues);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_AudioAssigment EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_AudioAssigment(DC_AudioAssigment dC_AudioAssigment) {
            base.AddObject("DC_AudioAssigment", dC_AudioAssigment);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_Cut EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_Cut(DC_Cut dC_Cut) {
            base.AddObject("DC_Cut", dC_Cut);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_Gateway EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_Gateway(DC_Gateway dC_Gateway) {
            base.AddObject("DC_Gateway", dC_Gateway);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_GatewayInput EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_GatewayInput(DC_GatewayInput dC_GatewayInput) {
            base.AddObject("DC_GatewayInput", dC_GatewayInput);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_GatewayNotif EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_GatewayNotif(DC_GatewayNotif dC_GatewayNotif) {
            base.AddObject("DC_GatewayNotif", dC_GatewayNotif);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_Production EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_Production(DC_Production dC_Production) {
            base.AddObject("DC_Production", dC_Production);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_ProductionAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_ProductionAccess(DC_ProductionAccess dC_ProductionAccess) {
            base.AddObject("DC_ProductionAccess", dC_ProductionAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_Settings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_Settings(DC_Settings dC_Settings) {
            base.AddObject("DC_Settings", dC_Settings);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_SourceByTake EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_SourceByTake(DC_SourceByTake dC_SourceByTake) {
            base.AddObject("DC_SourceByTake", dC_SourceByTake);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_SourceByTakeAsset EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_SourceByTakeAsset(DC_SourceByTakeAsset dC_SourceByTakeAsset) {
            base.AddObject("DC_SourceByTakeAsset", dC_SourceByTakeAsset);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_Station EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_Station(DC_Station dC_Station) {
            base.AddObject("DC_Station", dC_Station);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_Take EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_Take(DC_Take dC_Take) {
            base.AddObject("DC_Take", dC_Take);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_Target EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_Target(DC_Target dC_Target) {
            base.AddObject("DC_Target", dC_Target);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the DC_VideoAssigment EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDC_VideoAssigment(DC_VideoAssigment dC_VideoAssigment) {
            base.AddObject("DC_VideoAssigment", dC_VideoAssigment);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Directory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDirectory(Directory directory) {
            base.AddObject("Directory", directory);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the dtproperties EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTodtproperties(dtproperties dtproperties) {
            base.AddObject("dtproperties", dtproperties);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Edit EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEdit(Edit edit) {
            base.AddObject("Edit", edit);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EditAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEditAccess(EditAccess editAccess) {
            base.AddObject("EditAccess", editAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EditKeyword EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEditKeyword(EditKeyword editKeyword) {
            base.AddObject("EditKeyword", editKeyword);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EditOpened EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEditOpened(EditOpened editOpened) {
            base.AddObject("EditOpened", editOpened);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EndCueConfig EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEndCueConfig(EndCueConfig endCueConfig) {
            base.AddObject("EndCueConfig", endCueConfig);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EvnetroMetaDataProd EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEvnetroMetaDataProd(EvnetroMetaDataProd evnetroMetaDataProd) {
            base.AddObject("EvnetroMetaDataProd", evnetroMetaDataProd);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EvnetroStudio EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEvnetroStudio(EvnetroStudio evnetroStudio) {
            base.AddObject("EvnetroStudio", evnetroStudio);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FloatingLicence EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFloatingLicence(FloatingLicence floatingLicence) {
            base.AddObject("FloatingLicence", floatingLicence);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Group EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGroup(Group group) {
            base.AddObject("Group", group);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the GroupPlayerRessource EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGroupPlayerRessource(GroupPlayerRessource groupPlayerRessource) {
            base.AddObject("GroupPlayerRessource", groupPlayerRessource);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the GroupSourceItemRessource EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGroupSourceItemRessource(GroupSourceItemRessource groupSourceItemRessource) {
            base.AddObject("GroupSourceItemRessource", groupSourceItemRessource);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the GroupVarID EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGroupVarID(GroupVarID groupVarID) {
            base.AddObject("GroupVarID", groupVarID);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the HTA_Logs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToHTA_Logs(HTA_Logs hTA_Logs) {
            base.AddObject("HTA_Logs", hTA_Logs);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IdentifiantPlaylistElem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIdentifiantPlaylistElem(IdentifiantPlaylistElem identifiantPlaylistElem) {
            base.AddObject("IdentifiantPlaylistElem", identifiantPlaylistElem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IngestGroup EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIngestGroup(IngestGroup ingestGroup) {
            base.AddObject("IngestGroup", ingestGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IPBrowseConfig EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIPBrowseConfig(IPBrowseConfig iPBrowseConfig) {
            base.AddObject("IPBrowseConfig", iPBrowseConfig);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IPBrowseSelectedColumn EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIPBrowseSelectedColumn(IPBrowseSelectedColumn iPBrowseSelectedColumn) {
            base.AddObject("IPBrowseSelectedColumn", iPBrowseSelectedColumn);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IpdBasedPlaylist EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIpdBasedPlaylist(IpdBasedPlaylist ipdBasedPlaylist) {
            base.AddObject("IpdBasedPlaylist", ipdBasedPlaylist);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IpdBasedPlaylistAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIpdBasedPlaylistAccess(IpdBasedPlaylistAccess ipdBasedPlaylistAccess) {
            base.AddObject("IpdBasedPlaylistAccess", ipdBasedPlaylistAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IpdBasedPlaylistElem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIpdBasedPlaylistElem(IpdBasedPlaylistElem ipdBasedPlaylistElem) {
            base.AddObject("IpdBasedPlaylistElem", ipdBasedPlaylistElem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IpdBasedPlaylistItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIpdBasedPlaylistItem(IpdBasedPlaylistItem ipdBasedPlaylistItem) {
            base.AddObject("IpdBasedPlaylistItem", ipdBasedPlaylistItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IpdBasedPlaylistItem_Lock EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIpdBasedPlaylistItem_Lock(IpdBasedPlaylistItem_Lock ipdBasedPlaylistItem_Lock) {
            base.AddObject("IpdBasedPlaylistItem_Lock", ipdBasedPlaylistItem_Lock);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IpdBasedPlaylistTag EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIpdBasedPlaylistTag(IpdBasedPlaylistTag ipdBasedPlaylistTag) {
            base.AddObject("IpdBasedPlaylistTag", ipdBasedPlaylistTag);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Job EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToJob(Job job) {
            base.AddObject("Job", job);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the JobCaract EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToJobCaract(JobCaract jobCaract) {
            base.AddObject("JobCaract", jobCaract);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the JobHistory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToJobHistory(JobHistory jobHistory) {
            base.AddObject("JobHistory", jobHistory);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the JobType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToJobType(JobType jobType) {
            base.AddObject("JobType", jobType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the JobTypeCaract EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToJobTypeCaract(JobTypeCaract jobTypeCaract) {
            base.AddObject("JobTypeCaract", jobTypeCaract);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Keyword EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeyword(Keyword keyword) {
            base.AddObject("Keyword", keyword);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the KeywordGrid EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeywordGrid(KeywordGrid keywordGrid) {
            base.AddObject("KeywordGrid", keywordGrid);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the KeywordGridAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeywordGridAccess(KeywordGridAccess keywordGridAccess) {
            base.AddObject("KeywordGridAccess", keywordGridAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the KeywordGridElem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeywordGridElem(KeywordGridElem keywordGridElem) {
            base.AddObject("KeywordGridElem", keywordGridElem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the KeywordGridTab EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeywordGridTab(KeywordGridTab keywordGridTab) {
            base.AddObject("KeywordGridTab", keywordGridTab);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the KeywordTree EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeywordTree(KeywordTree keywordTree) {
            base.AddObject("KeywordTree", keywordTree);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the KeywordTreeAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeywordTreeAccess(KeywordTreeAccess keywordTreeAccess) {
            base.AddObject("KeywordTreeAccess", keywordTreeAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the KeywordTreeElem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKeywordTreeElem(KeywordTreeElem keywordTreeElem) {
            base.AddObject("KeywordTreeElem", keywordTreeElem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Layout EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLayout(Layout layout) {
            base.AddObject("Layout", layout);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LayoutAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLayoutAccess(LayoutAccess layoutAccess) {
            base.AddObject("LayoutAccess", layoutAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LayoutForm EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLayoutForm(LayoutForm layoutForm) {
            base.AddObject("LayoutForm", layoutForm);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LayoutFormTag EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLayoutFormTag(LayoutFormTag layoutFormTag) {
            base.AddObject("LayoutFormTag", layoutFormTag);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Locator EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLocator(Locator locator) {
            base.AddObject("Locator", locator);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Log EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLog(Log log) {
            base.AddObject("Log", log);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogAccess(LogAccess logAccess) {
            base.AddObject("LogAccess", logAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogAsset EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogAsset(LogAsset logAsset) {
            base.AddObject("LogAsset", logAsset);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogExportPaths EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogExportPaths(LogExportPaths logExportPaths) {
            base.AddObject("LogExportPaths", logExportPaths);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogKeyWord EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogKeyWord(LogKeyWord logKeyWord) {
            base.AddObject("LogKeyWord", logKeyWord);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Logsheet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogsheet(Logsheet logsheet) {
            base.AddObject("Logsheet", logsheet);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogsheetAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogsheetAccess(LogsheetAccess logsheetAccess) {
            base.AddObject("LogsheetAccess", logsheetAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogsheetAsset EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogsheetAsset(LogsheetAsset logsheetAsset) {
            base.AddObject("LogsheetAsset", logsheetAsset);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogsheetAssetMaterielID EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogsheetAssetMaterielID(LogsheetAssetMaterielID logsheetAssetMaterielID) {
            base.AddObject("LogsheetAssetMaterielID", logsheetAssetMaterielID);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogsheetKeyWord EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogsheetKeyWord(LogsheetKeyWord logsheetKeyWord) {
            base.AddObject("LogsheetKeyWord", logsheetKeyWord);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogsheetMetaProfile EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogsheetMetaProfile(LogsheetMetaProfile logsheetMetaProfile) {
            base.AddObject("LogsheetMetaProfile", logsheetMetaProfile);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogsheetRelevantMedia EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogsheetRelevantMedia(LogsheetRelevantMedia logsheetRelevantMedia) {
            base.AddObject("LogsheetRelevantMedia", logsheetRelevantMedia);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LouthIdPool EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLouthIdPool(LouthIdPool louthIdPool) {
            base.AddObject("LouthIdPool", louthIdPool);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MacroCommande EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMacroCommande(MacroCommande macroCommande) {
            base.AddObject("MacroCommande", macroCommande);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Media EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMedia(Media media) {
            base.AddObject("Media", media);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MediaItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMediaItem(MediaItem mediaItem) {
            base.AddObject("MediaItem", mediaItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MediaItemHistory EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMediaItemHistory(MediaItemHistory mediaItemHistory) {
            base.AddObject("MediaItemHistory", mediaItemHistory);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MulticamClipCreationConfig EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMulticamClipCreationConfig(MulticamClipCreationConfig multicamClipCreationConfig) {
            base.AddObject("MulticamClipCreationConfig", multicamClipCreationConfig);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MulticamClipCreationConfigSourceItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMulticamClipCreationConfigSourceItem(MulticamClipCreationConfigSourceItem multicamClipCreationConfigSourceItem) {
            base.AddObject("MulticamClipCreationConfigSourceItem", multicamClipCreationConfigSourceItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MulticamClipCreationLayout EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMulticamClipCreationLayout(MulticamClipCreationLayout multicamClipCreationLayout) {
            base.AddObject("MulticamClipCreationLayout", multicamClipCreationLayout);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MulticamClipCreationLayoutRows EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMulticamClipCreationLayoutRows(MulticamClipCreationLayoutRows multicamClipCreationLayoutRows) {
            base.AddObject("MulticamClipCreationLayoutRows", multicamClipCreationLayoutRows);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the NearLineGroupAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNearLineGroupAccess(NearLineGroupAccess nearLineGroupAccess) {
            base.AddObject("NearLineGroupAccess", nearLineGroupAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the NearlineSupportedExtension EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNearlineSupportedExtension(NearlineSupportedExtension nearlineSupportedExtension) {
            base.AddObject("NearlineSupportedExtension", nearlineSupportedExtension);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the NearlineToDo EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNearlineToDo(NearlineToDo nearlineToDo) {
            base.AddObject("NearlineToDo", nearlineToDo);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the NetworkStorage EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNetworkStorage(NetworkStorage networkStorage) {
            base.AddObject("NetworkStorage", networkStorage);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Parameter EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToParameter(Parameter parameter) {
            base.AddObject("Parameter", parameter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Player EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPlayer(Player player) {
            base.AddObject("Player", player);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the PlayerItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPlayerItem(PlayerItem playerItem) {
            base.AddObject("PlayerItem", playerItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the PlaylistToDo EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPlaylistToDo(PlaylistToDo playlistToDo) {
            base.AddObject("PlaylistToDo", playlistToDo);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Profile EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProfile(Profile profile) {
            base.AddObject("Profile", profile);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ProfileUFs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProfileUFs(ProfileUFs profileUFs) {
            base.AddObject("ProfileUFs", profileUFs);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the QuickFilter EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToQuickFilter(QuickFilter quickFilter) {
            base.AddObject("QuickFilter", quickFilter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the QuickFilterParam EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToQuickFilterParam(QuickFilterParam quickFilterParam) {
            base.AddObject("QuickFilterParam", quickFilterParam);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the QuickFilterQuery EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToQuickFilterQuery(QuickFilterQuery quickFilterQuery) {
            base.AddObject("QuickFilterQuery", quickFilterQuery);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the RemoteBFavouriteChannel EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRemoteBFavouriteChannel(RemoteBFavouriteChannel remoteBFavouriteChannel) {
            base.AddObject("RemoteBFavouriteChannel", remoteBFavouriteChannel);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the RemoteBFavouriteLayout EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRemoteBFavouriteLayout(RemoteBFavouriteLayout remoteBFavouriteLayout) {
            base.AddObject("RemoteBFavouriteLayout", remoteBFavouriteLayout);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the RemoteBSendToList EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRemoteBSendToList(RemoteBSendToList remoteBSendToList) {
            base.AddObject("RemoteBSendToList", remoteBSendToList);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the RessourceManagement EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRessourceManagement(RessourceManagement ressourceManagement) {
            base.AddObject("RessourceManagement", ressourceManagement);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Ressources EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRessources(Ressources ressources) {
            base.AddObject("Ressources", ressources);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the RessourcesErrorStrings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRessourcesErrorStrings(RessourcesErrorStrings ressourcesErrorStrings) {
            base.AddObject("RessourcesErrorStrings", ressourcesErrorStrings);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the RessourcesStrings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRessourcesStrings(RessourcesStrings ressourcesStrings) {
            base.AddObject("RessourcesStrings", ressourcesStrings);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SDTIParams EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSDTIParams(SDTIParams sDTIParams) {
            base.AddObject("SDTIParams", sDTIParams);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SearchFilter EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSearchFilter(SearchFilter searchFilter) {
            base.AddObject("SearchFilter", searchFilter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Settings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSettings(Settings settings) {
            base.AddObject("Settings", settings);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Source EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSource(Source source) {
            base.AddObject("Source", source);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SourceItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSourceItem(SourceItem sourceItem) {
            base.AddObject("SourceItem", sourceItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the StatusPollingRequest EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStatusPollingRequest(StatusPollingRequest statusPollingRequest) {
            base.AddObject("StatusPollingRequest", statusPollingRequest);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Storage EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStorage(Storage storage) {
            base.AddObject("Storage", storage);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the StorageCluster EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStorageCluster(StorageCluster storageCluster) {
            base.AddObject("StorageCluster", storageCluster);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the StoragePriority EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStoragePriority(StoragePriority storagePriority) {
            base.AddObject("StoragePriority", storagePriority);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SynchroDBWatchDog EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSynchroDBWatchDog(SynchroDBWatchDog synchroDBWatchDog) {
            base.AddObject("SynchroDBWatchDog", synchroDBWatchDog);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the sysdiagrams EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTosysdiagrams(sysdiagrams sysdiagrams) {
            base.AddObject("sysdiagrams", sysdiagrams);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Target EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTarget(Target target) {
            base.AddObject("Target", target);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TargetAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTargetAccess(TargetAccess targetAccess) {
            base.AddObject("TargetAccess", targetAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TargetHistoryJob EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTargetHistoryJob(TargetHistoryJob targetHistoryJob) {
            base.AddObject("TargetHistoryJob", targetHistoryJob);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TargetToDo EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTargetToDo(TargetToDo targetToDo) {
            base.AddObject("TargetToDo", targetToDo);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TC2Field EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTC2Field(TC2Field tC2Field) {
            base.AddObject("TC2Field", tC2Field);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Thumbnail EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToThumbnail(Thumbnail thumbnail) {
            base.AddObject("Thumbnail", thumbnail);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TimeLine EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimeLine(TimeLine timeLine) {
            base.AddObject("TimeLine", timeLine);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TimeLineAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimeLineAccess(TimeLineAccess timeLineAccess) {
            base.AddObject("TimeLineAccess", timeLineAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TimeLineElem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimeLineElem(TimeLineElem timeLineElem) {
            base.AddObject("TimeLineElem", timeLineElem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TimeLineLocators EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimeLineLocators(TimeLineLocators timeLineLocators) {
            base.AddObject("TimeLineLocators", timeLineLocators);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TimeLineTag EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimeLineTag(TimeLineTag timeLineTag) {
            base.AddObject("TimeLineTag", timeLineTag);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TimeLineTrack EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTimeLineTrack(TimeLineTrack timeLineTrack) {
            base.AddObject("TimeLineTrack", timeLineTrack);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ToolBar EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToToolBar(ToolBar toolBar) {
            base.AddObject("ToolBar", toolBar);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ToolBarAccess EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToToolBarAccess(ToolBarAccess toolBarAccess) {
            base.AddObject("ToolBarAccess", toolBarAccess);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ToolBarItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToToolBarItem(ToolBarItem toolBarItem) {
            base.AddObject("ToolBarItem", toolBarItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFAsset_0 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFAsset_0(UFAsset_0 uFAsset_0) {
            base.AddObject("UFAsset_0", uFAsset_0);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFAsset_1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFAsset_1(UFAsset_1 uFAsset_1) {
            base.AddObject("UFAsset_1", uFAsset_1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFAsset_2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFAsset_2(UFAsset_2 uFAsset_2) {
            base.AddObject("UFAsset_2", uFAsset_2);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFAsset_3 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFAsset_3(UFAsset_3 uFAsset_3) {
            base.AddObject("UFAsset_3", uFAsset_3);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFAsset_4 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFAsset_4(UFAsset_4 uFAsset_4) {
            base.AddObject("UFAsset_4", uFAsset_4);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFComboFieldValue EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFComboFieldValue(UFComboFieldValue uFComboFieldValue) {
            base.AddObject("UFComboFieldValue", uFComboFieldValue);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFDC_Production_0 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFDC_Production_0(UFDC_Production_0 uFDC_Production_0) {
            base.AddObject("UFDC_Production_0", uFDC_Production_0);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFDC_Production_1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFDC_Production_1(UFDC_Production_1 uFDC_Production_1) {
            base.AddObject("UFDC_Production_1", uFDC_Production_1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFDC_Production_2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFDC_Production_2(UFDC_Production_2 uFDC_Production_2) {
            base.AddObject("UFDC_Production_2", uFDC_Production_2);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFDC_Production_3 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFDC_Production_3(UFDC_Production_3 uFDC_Production_3) {
            base.AddObject("UFDC_Production_3", uFDC_Production_3);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFDC_Production_4 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFDC_Production_4(UFDC_Production_4 uFDC_Production_4) {
            base.AddObject("UFDC_Production_4", uFDC_Production_4);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFEdit_0 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFEdit_0(UFEdit_0 uFEdit_0) {
            base.AddObject("UFEdit_0", uFEdit_0);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFEdit_1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFEdit_1(UFEdit_1 uFEdit_1) {
            base.AddObject("UFEdit_1", uFEdit_1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFEdit_2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFEdit_2(UFEdit_2 uFEdit_2) {
            base.AddObject("UFEdit_2", uFEdit_2);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFEdit_3 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFEdit_3(UFEdit_3 uFEdit_3) {
            base.AddObject("UFEdit_3", uFEdit_3);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFEdit_4 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFEdit_4(UFEdit_4 uFEdit_4) {
            base.AddObject("UFEdit_4", uFEdit_4);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLog_0 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLog_0(UFLog_0 uFLog_0) {
            base.AddObject("UFLog_0", uFLog_0);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLog_1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLog_1(UFLog_1 uFLog_1) {
            base.AddObject("UFLog_1", uFLog_1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLog_2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLog_2(UFLog_2 uFLog_2) {
            base.AddObject("UFLog_2", uFLog_2);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLog_3 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLog_3(UFLog_3 uFLog_3) {
            base.AddObject("UFLog_3", uFLog_3);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLog_4 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLog_4(UFLog_4 uFLog_4) {
            base.AddObject("UFLog_4", uFLog_4);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLogsheet_0 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLogsheet_0(UFLogsheet_0 uFLogsheet_0) {
            base.AddObject("UFLogsheet_0", uFLogsheet_0);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLogsheet_1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLogsheet_1(UFLogsheet_1 uFLogsheet_1) {
            base.AddObject("UFLogsheet_1", uFLogsheet_1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLogsheet_2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLogsheet_2(UFLogsheet_2 uFLogsheet_2) {
            base.AddObject("UFLogsheet_2", uFLogsheet_2);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLogsheet_3 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLogsheet_3(UFLogsheet_3 uFLogsheet_3) {
            base.AddObject("UFLogsheet_3", uFLogsheet_3);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLogsheet_4 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLogsheet_4(UFLogsheet_4 uFLogsheet_4) {
            base.AddObject("UFLogsheet_4", uFLogsheet_4);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFPlaylist_0 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFPlaylist_0(UFPlaylist_0 uFPlaylist_0) {
            base.AddObject("UFPlaylist_0", uFPlaylist_0);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFPlaylist_1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFPlaylist_1(UFPlaylist_1 uFPlaylist_1) {
            base.AddObject("UFPlaylist_1", uFPlaylist_1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFPlaylist_2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFPlaylist_2(UFPlaylist_2 uFPlaylist_2) {
            base.AddObject("UFPlaylist_2", uFPlaylist_2);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFPlaylist_3 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFPlaylist_3(UFPlaylist_3 uFPlaylist_3) {
            base.AddObject("UFPlaylist_3", uFPlaylist_3);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFPlaylist_4 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFPlaylist_4(UFPlaylist_4 uFPlaylist_4) {
            base.AddObject("UFPlaylist_4", uFPlaylist_4);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFProfileDefinition EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFProfileDefinition(UFProfileDefinition uFProfileDefinition) {
            base.AddObject("UFProfileDefinition", uFProfileDefinition);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFTimeline_0 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFTimeline_0(UFTimeline_0 uFTimeline_0) {
            base.AddObject("UFTimeline_0", uFTimeline_0);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFTimeline_1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFTimeline_1(UFTimeline_1 uFTimeline_1) {
            base.AddObject("UFTimeline_1", uFTimeline_1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFTimeline_2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFTimeline_2(UFTimeline_2 uFTimeline_2) {
            base.AddObject("UFTimeline_2", uFTimeline_2);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFTimeline_3 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFTimeline_3(UFTimeline_3 uFTimeline_3) {
            base.AddObject("UFTimeline_3", uFTimeline_3);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFTimeline_4 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFTimeline_4(UFTimeline_4 uFTimeline_4) {
            base.AddObject("UFTimeline_4", uFTimeline_4);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UserError EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserError(UserError userError) {
            base.AddObject("UserError", userError);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UserParams EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserParams(UserParams userParams) {
            base.AddObject("UserParams", userParams);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsers(Users users) {
            base.AddObject("Users", users);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UserSessionProfiles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserSessionProfiles(UserSessionProfiles userSessionProfiles) {
            base.AddObject("UserSessionProfiles", userSessionProfiles);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UserSettings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserSettings(UserSettings userSettings) {
            base.AddObject("UserSettings", userSettings);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UserToken EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserToken(UserToken userToken) {
            base.AddObject("UserToken", userToken);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the VpnConfiguration EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVpnConfiguration(VpnConfiguration vpnConfiguration) {
            base.AddObject("VpnConfiguration", vpnConfiguration);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the VtrBatchItem EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVtrBatchItem(VtrBatchItem vtrBatchItem) {
            base.AddObject("VtrBatchItem", vtrBatchItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the VtrBatchItemKeyword EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVtrBatchItemKeyword(VtrBatchItemKeyword vtrBatchItemKeyword) {
            base.AddObject("VtrBatchItemKeyword", vtrBatchItemKeyword);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the VtrBatchItemSendTo EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVtrBatchItemSendTo(VtrBatchItemSendTo vtrBatchItemSendTo) {
            base.AddObject("VtrBatchItemSendTo", vtrBatchItemSendTo);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the VtrBatchList EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVtrBatchList(VtrBatchList vtrBatchList) {
            base.AddObject("VtrBatchList", vtrBatchList);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WatchDog EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWatchDog(WatchDog watchDog) {
            base.AddObject("WatchDog", watchDog);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WSCounter EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWSCounter(WSCounter wSCounter) {
            base.AddObject("WSCounter", wSCounter);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WSInformation EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWSInformation(WSInformation wSInformation) {
            base.AddObject("WSInformation", wSInformation);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WSNotifications EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWSNotifications(WSNotifications wSNotifications) {
            base.AddObject("WSNotifications", wSNotifications);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WSObservers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWSObservers(WSObservers wSObservers) {
            base.AddObject("WSObservers", wSObservers);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WSState EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWSState(WSState wSState) {
            base.AddObject("WSState", wSState);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the XMLUnit EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToXMLUnit(XMLUnit xMLUnit) {
            base.AddObject("XMLUnit", xMLUnit);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the XMLUnitSerialNum EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToXMLUnitSerialNum(XMLUnitSerialNum xMLUnitSerialNum) {
            base.AddObject("XMLUnitSerialNum", xMLUnitSerialNum);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the XTNotifyClip EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToXTNotifyClip(XTNotifyClip xTNotifyClip) {
            base.AddObject("XTNotifyClip", xTNotifyClip);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LogKeyWordExtended EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLogKeyWordExtended(LogKeyWordExtended logKeyWordExtended) {
            base.AddObject("LogKeyWordExtended", logKeyWordExtended);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the StorageDirectoryNestedView EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToStorageDirectoryNestedView(StorageDirectoryNestedView storageDirectoryNestedView) {
            base.AddObject("StorageDirectoryNestedView", storageDirectoryNestedView);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the RoutingMachineID EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRoutingMachineID(RoutingMachineID routingMachineID) {
            base.AddObject("RoutingMachineID", routingMachineID);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFAsset_5 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFAsset_5(UFAsset_5 uFAsset_5) {
            base.AddObject("UFAsset_5", uFAsset_5);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFDC_Production_5 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFDC_Production_5(UFDC_Production_5 uFDC_Production_5) {
            base.AddObject("UFDC_Production_5", uFDC_Production_5);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFEdit_5 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFEdit_5(UFEdit_5 uFEdit_5) {
            base.AddObject("UFEdit_5", uFEdit_5);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLog_5 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLog_5(UFLog_5 uFLog_5) {
            base.AddObject("UFLog_5", uFLog_5);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFLogsheet_5 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFLogsheet_5(UFLogsheet_5 uFLogsheet_5) {
            base.AddObject("UFLogsheet_5", uFLogsheet_5);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFPlaylist_5 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFPlaylist_5(UFPlaylist_5 uFPlaylist_5) {
            base.AddObject("UFPlaylist_5", uFPlaylist_5);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the UFTimeline_5 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUFTimeline_5(UFTimeline_5 uFTimeline_5) {
            base.AddObject("UFTimeline_5", uFTimeline_5);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WSNotificationObservers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWSNotificationObservers(WSNotificationObservers wSNotificationObservers) {
            base.AddObject("WSNotificationObservers", wSNotificationObservers);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ScriptStatus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToScriptStatus(ScriptStatus scriptStatus) {
            base.AddObject("ScriptStatus", scriptStatus);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the VLogsheetPublished EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVLogsheetPublished(VLogsheetPublished vLogsheetPublished) {
            base.AddObject("VLogsheetPublished", vLogsheetPublished);
        }

        #endregion
    }
}
