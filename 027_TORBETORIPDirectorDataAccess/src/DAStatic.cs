/*
 * Holds the data-access layer's single DAStatic object, the one place where the layer's internal
 * code fetches each shared service by its interface. Every property in the Component's Static
 * region passes its own interface type to m_InstanceManagement.GetStaticInstance<T>(), a member
 * inherited from Infrastructure.StaticBase, so the type argument is the only key and nothing is
 * cached in this class. What a getter returns is decided by that inherited manager at the moment
 * of the call. Most getters sit beside a set-only property with a UT prefix and the same interface
 * type, whose empty body drops the value it is given. Type initialization builds
 * IDAChoiceValueEmpty first and the singleton second, following the textual order of the two
 * static fields.
 */
namespace TORBETOR.IPDirector.DataAccess
{
    using IDAGridManagedDataStatic = DAFilter.IDAGridManagedDataStatic;
    using IDAColumnFactory = DAFilter.IDAColumnFactory;
    using IDAColumnSavedStatic = DADataObject.IDAColumnSavedStatic;
    using IDASearchFilterStatic = DADataObject.IDASearchFilterStatic;
    using IDAIpdBasedPlaylistStatic = DADataObject.IDAIpdBasedPlaylistStatic;
    using IDAIpdBasedPlaylistElemStatic = DADataObject.IDAIpdBasedPlaylistElemStatic;
    using IDAIpdBasedPlaylistItemStatic = DADataObject.IDAIpdBasedPlaylistItemStatic;
    using IDAIpdBasedPlaylistTagStatic = DADataObject.IDAIpdBasedPlaylistTagStatic;
    using IDAEditStatic = DADataObject.IDAEditStatic;
    using IDAEditAccessStatic = DADataObject.IDAEditAccessStatic;
    using IDAEditKeywordStatic = DADataObject.IDAEditKeywordStatic;
    using IDAXMLVignetteStatic = DADataObject.IDAXMLUnitStatic;
    using IDAXMLVignetteSerialNumberStatic = DADataObject.IDAXMLUnitSerialNumberStatic;
    using IDAFilterColumn = DAFilter.IDAFilterColumn;
    using IDAIPBrowseSelectedColumnStatic = DADataObject.IDAIPBrowseSelectedColumnStatic;
    using IDAFilterColumnsList = DAFilter.IDAFilterColumnsList;
    using IDAFilterMethods = DAFilter.IDAFilterMethods;
    using IDAUFProfileDefinitionStatic = DADataObject.IDAUFProfileDefinitionStatic;
    using IDALogsheetMetaProfileStatic = DADataObject.IDALogsheetMetaProfileStatic;
    using IDAClipStatusProviderCacheStatic = DADataObject.IDAClipStatusProviderCacheStatic;
    using IDAWSLogStatic = DADataObject.IDAWSLogStatic;
    using IDAWSLogsheetStatic = DADataObject.IDAWSLogsheetStatic;
    using IDAWSXTStatic = DADataObject.IDAWSXTStatic;
    using IDAWSChannelStatic = DADataObject.IDAWSChannelStatic;
    using IDAWSMetadataUserFieldStatic = DADataObject.IDAWSMetadataUserFieldStatic;
    using IDAProfileStatic = DADataObject.IDAProfileStatic;
    using IDAWSTimelineStatic = DADataObject.IDAWSTimelineStatic;
    using IDAWSInformationStatic = DADataObject.IDAWSInformationStatic;
    using IDAAutoCompleteSearchStatic = DADataObject.IDAAutoCompleteSearchStatic;
    using IDABinElemStatic = DADataObject.IDABinElemStatic;
    using IDATargetStatic = DADataObject.IDATargetStatic;
    using IDAWSStatusStatic = DADataObject.IDAWSStatusStatic;
    using IDAWSCounterStatic = DADataObject.IDAWSCounterStatic;
    using IDAUserTokenStatic = DADataObject.IDAUserTokenStatic;
    using IDAUserErrorStatic = DADataObject.IDAUserErrorStatic;
    using IDABinStatic = DADataObject.IDABinStatic;
    using IDADCProductionStatic = DADataObject.IDADC_ProductionStatic;
    using IDADCTakeStatic = DADataObject.IDADC_TakeStatic;
    using IDADCSourceByTakeStatic = DADataObject.IDADC_SourceByTakeStatic;
    using IDADCSourceByTakeAssetStatic = DADataObject.IDADC_SourceByTakeAssetStatic;
    using IDAWSPlaylistStatic = DADataObject.IDAWSPlaylistStatic;
    using IDAWSClipStatic = DADataObject.IDAWSClipStatic;
    using IDAWSBinStatic = DADataObject.IDAWSBinStatic;
    using IDAWSKeywordStatic = DADataObject.IDAWSKeywordStatic;
    using IDABinRulesStatic = DADataObject.IDABinRulesStatic;
    using IDAParameterManagement = DADBParameter.IDAParameterManagement;
    using IDAMXFWrapperStatic = DAZaltaRel.IDAMXFWrapperStatic;
    using IDAIdentifiantPlaylistElemStatic = DADataObject.IDAIdentifiantPlaylistElemStatic;
    using IDAKeywordTreeStatic = DADataObject.IDAKeywordTreeStatic;
    using IDANestedSetStatic = DADataObject.IDANestedSetStatic;
    using IDAIDLSMExStatic = DADataObject.IDAIDLSMExStatic;
    using IDAStorageStatic = DADataObject.IDAStorageStatic;
    using IDAKeywordGridStatic = DADataObject.IDAKeywordGridStatic;
    using IDAKeywordStatic = DADataObject.IDAKeywordStatic;
    using IDAUserParamsStatic = DADataObject.IDAUserParamsStatic;
    using IDASourceStatic = DADataObject.IDASourceStatic;
    using IDASourceItemStatic = DADataObject.IDASourceItemStatic;
    using IDAClipStatic = DADataObject.IDAClipStatic;
    using IDALayoutStatic = DADataObject.IDALayoutStatic;
    using IDACLsmInfoStatic = DADataObject.IDACLsmInfoStatic;
    using IDAAssetStatic = DADataObject.IDAAssetStatic;
    using IDAAssetItemStatic = DADataObject.IDAAssetItemStatic;
    using IDAUserSettingStatic = DAUserManager.IDAUserSettingStatic;
    using IDAUserShortCutStatic = DAUserManager.IDAUserShortCutStatic;
    using IDAMediaItemStatic = DADataObject.IDAMediaItemStatic;
    using IDAMediaItemHistoryStatic = DADataObject.IDAMediaItemHistoryStatic;
    using IDAMediaStatic = DADataObject.IDAMediaStatic;
    using IDALogStatic = DADataObject.IDALogStatic;
    using IDALogsheetStatic = DADataObject.IDALogsheetStatic;
    using IDASDTIParamsStatic = DADataObject.IDASDTIParamsStatic;
    using IDATimelineStatic = DADataObject.IDATimelineStatic;
    using IDAStatusPollingRequestStatic = DADataObject.IDAStatusPollingRequestStatic;
    using IDAPlayerItemStatic = DADataObject.IDAPlayerItemStatic;
    using IDALogsheetAssetStatic = DADataObject.IDALogsheetAssetStatic;
    using IDALogAssetStatic = DADataObject.IDALogAssetStatic;
    using IDALogExportPathsStatic = DADataObject.IDALogExportPathsStatic;
    using IDALogsheetRelevantMediaStatic = DADataObject.IDALogsheetRelevantMediaStatic;
    using IDACodecManager = DACodecManager.IDACodecManager;
    using IDACodecManagerData = DACodecManager.IDACodecManagerData;
    using IDADirectoryStatic = DADataObject.IDADirectoryStatic;
    using IDAParameterStatic = DADataObject.IDAParameterStatic;
    using IDASynchroDBWatchDogStatic = DADataObject.IDASynchroDBWatchDogStatic;
    using IDARessourceManagementStatic = DADataObject.IDARessourceManagementStatic;
    using IDAVtrBatchItemStatic = DADataObject.IDAVtrBatchItemStatic;
    using IDAVtrBatchItemGroupStatic = DADataObject.IDAVtrBatchItemGroupStatic;
    using IDAVtrBatchItemKeywordStatic = DADataObject.IDAVtrBatchItemKeywordStatic;
    using IDAVtrBatchItemSendToStatic = DADataObject.IDAVtrBatchItemSendToStatic;
    using IDAXTNotifyClipStatic = DADataObject.IDAXTNotifyClipStatic;
    using IDATimelineTagStatic = DADataObject.IDATimelineTagStatic;
    using IDANetworkStorageStatic = DADataObject.IDANetworkStorageStatic;
    using IDATimelineTrackStatic = DADataObject.IDATimelineTrackStatic;
    using IDAUserManager = DAUserManager.IDAUserManager;
    using IDATargetHistoryJobStatic = DADataObject.IDATargetHistoryJobStatic;
    using IDATimelineElemStatic = DADataObject.IDATimelineElemStatic;
    using IDALogKeywordStatic = DADataObject.IDALogKeywordStatic;
    using IDALsmSerialNumStatic = DADataObject.IDALsmSerialNumStatic;
    using IDALogsheetAssetMaterielIdStatic = DADataObject.IDALogsheetAssetMaterielIdStatic;
    using IDALogsheetAccessStatic = DADataObject.IDALogsheetAccessStatic;
    using IDALogsheetKeywordStatic = DADataObject.IDALogsheetKeywordStatic;
    using IDARemoteDB = DADataObject.IDARemoteDB;
    using IDALocatorStatic = DADataObject.IDALocatorStatic;
    using IDABinAccessStatic = DADataObject.IDABinAccessStatic;
    using IDADC_ProductionAccessStatic = DADataObject.IDADC_ProductionAccessStatic;
    using IDAThumbnailStatic = DADataObject.IDAThumbnailStatic;
    using IDAMetaDataStatic = DADataObject.IDAMetaDataStatic;
    using IDACategoryStatic = DADataObject.IDACategoryStatic;
    using IDAJobHistoryStatic = DADataObject.IDAJobHistoryStatic;
    using IDAKeywordTreeElemStatic = DADataObject.IDAKeywordTreeElemStatic;
    using IDAKeywordGridTabStatic = DADataObject.IDAKeywordGridTabStatic;
    using IDAKeywordGridElemStatic = DADataObject.IDAKeywordGridElemStatic;
    using IDAKeywordGridAccessStatic = DADataObject.IDAKeywordGridAccessStatic;
    using IDAPlayerStatic = DADataObject.IDAPlayerStatic;
    using IDAAssetItemAccessStatic = DADataObject.IDAAssetItemAccessStatic;
    using IDADatabaseManagementStatic = DADatabaseManagement.IDADatabaseManagementStatic;
    using IDAUsersStatic = DADataObject.IDAUsersStatic;
    using IDATargetToDoStatic = DADataObject.IDATargetToDoStatic;
    using IDANearlineToDoStatic = DADataObject.IDANearlineToDoStatic;
    using IDAPlaylistToDoStatic = DADataObject.IDAPlaylistToDoStatic;
    using IDAVtrStatic = DADataObject.IDAVtrStatic;
    using IDACSVProfileStatic = DADataObject.IDACSVProfileStatic;
    using IDAConfigStatic = DADataObject.IDAConfigStatic;
    using IDARoutingMachineIDStatic = DADataObject.IDARoutingMachineIDStatic;
    using IDARemoteBSendToListStatic = DADataObject.IDARemoteBSendToListStatic;
    using IDARemoteBFavouriteChannelStatic = DADataObject.IDARemoteBFavouriteChannelStatic;
    using IDALicenceStatic = DADataObject.IDALicenceStatic;
    using IDAVirtualElemStatic = DADataObject.IDAVirtualElemStatic;
    using IDADBUtilStatic = DADataObject.IDADBUtilStatic;
    using IDAIpSchedulerJobStatic = DADataObject.IDAIpSchedulerJobStatic;
    using IDADCSettingsStatic = DADataObject.IDADC_SettingsStatic;
    using IDADCGatewayStatic = DADataObject.IDADC_GatewayStatic;
    using IDALouthIdPoolStatic = DADataObject.IDALouthIdPoolStatic;
    using IDAIngestGroupStatic = DADataObject.IDAIngestGroupStatic;
    using IDAAssetItemErrorsStatic = DADataObject.IDAAssetItemErrorsStatic;

    using IDAChoiceValue = DAFilter.IDAChoiceValue;

    /// <summary>
    /// La couche DA utilise en interne des instances de plusieurs classes "static". 
    /// La classe DAStatic contient ces instances et fournit des accesseurs à tout le contenu de
    ///  la couche DA. Ainsi, tout le contenu de la couche DA peut modifier son comportement en cours
    /// d'exécution grâce à des appels dans la classe DAStatic. 
    /// </summary>
    internal class DAStatic : Infrastructure.StaticBase
    {
        #region Singleton Related
        /// <summary>
        /// Accesseur à l'instance Singleton de cette classe
        /// </summary>
        public static DAStatic Instance
        {
            // Returns the field set once by the static initializer. There is no lazy creation or
            // locking here, because the runtime finishes the type initializer before the first
            // access to the class goes on.
            get { return s_Instance; }
        }

        /// <summary>
        /// The constructor is private, so the only DAStatic ever built is the one stored in
        /// s_Instance. Its two arguments configure the inherited StaticBase, which supplies the
        /// m_InstanceManagement that every getter below reads.
        /// </summary>
        private DAStatic() : base(Infrastructure.FrameworkList.DataAccess,"DAFactory") { }

        /// <summary>
        /// Shared choice value built through DAFactory.Instance from the strings "DAFilter" and
        /// "None". Because it is readonly, the reference cannot change after type initialization.
        /// It is declared above s_Instance, so it is created before the DAStatic constructor runs.
        /// If the factory call throws, the type initializer fails and every later use of DAStatic
        /// raises TypeInitializationException.
        /// </summary>
        internal readonly static IDAChoiceValue IDAChoiceValueEmpty = DAFactory.Instance.CreateFilterIDAChoiceValue("DAFilter","None");                 
        /// <summary>
        /// Assigned after IDAChoiceValueEmpty. Any code reached from that earlier factory call that
        /// reads Instance on the same thread would get null, because this field is not yet set at
        /// that point.
        /// </summary>
        private static DAStatic s_Instance = new DAStatic();
        
        #endregion

        #region Component's Static

        /// <summary>
        /// The generic argument picks the object that comes back. Each read asks the manager again
        /// instead of keeping a copy, so a caller gets whatever the manager holds for
        /// IDAGridManagedDataStatic at that moment.
        /// </summary>
        internal IDAGridManagedDataStatic FilterGridManagedDataStatic { get { return m_InstanceManagement.GetStaticInstance<IDAGridManagedDataStatic>(); } }
        /// <summary>
        /// Set-only with an empty body. An assignment compiles but is discarded, so
        /// FilterGridManagedDataStatic still reads from m_InstanceManagement afterwards.
        /// </summary>
        internal IDAGridManagedDataStatic UTFilterGridManagedDataStatic { set {} }

        /// <summary>
        /// Uses IDAColumnFactory as the lookup key, so the factory a caller receives is the one the
        /// inherited manager has registered for that interface.
        /// </summary>
        internal IDAColumnFactory FilterColumnFactoryStatic { get { return m_InstanceManagement.GetStaticInstance<IDAColumnFactory>(); } }
        /// <summary>
        /// Same discard pattern as the other UT setters: the value is accepted and not stored.
        /// </summary>
        internal IDAColumnFactory UTFilterColumnFactoryStatic { set {} }

        /// <summary>
        /// Resolves the saved-column service on every read, with no field in this class keeping the
        /// result between calls.
        /// </summary>
        internal IDAColumnSavedStatic ColumnSavedStatic { get { return m_InstanceManagement.GetStaticInstance<IDAColumnSavedStatic>(); } }
        internal IDAColumnSavedStatic UTColumnSavedStatic { set { } }

        /// <summary>
        /// The search-filter service is fetched by its interface type. Two reads in a row go to the
        /// manager twice.
        /// </summary>
        internal IDASearchFilterStatic SearchFilterStatic { get { return m_InstanceManagement.GetStaticInstance<IDASearchFilterStatic>(); } }
        internal IDASearchFilterStatic UTSearchFilterStatic { set { } }

        /// <summary>
        /// Looks up the playlist service by IDAIpdBasedPlaylistStatic. Its element, item and tag
        /// siblings below are separate interfaces and so separate lookups.
        /// </summary>
        internal IDAIpdBasedPlaylistStatic IpdBasedPlaylistStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIpdBasedPlaylistStatic>(); } }
        /// <summary>
        /// Its name carries an extra IDA after the UT prefix, unlike most partners. Like them, it
        /// ignores the assigned value.
        /// </summary>
        internal IDAIpdBasedPlaylistStatic UTIDAIpdBasedPlaylistStatic { set { } }

        /// <summary>
        /// Keyed by IDAIpdBasedPlaylistElemStatic, a different key from the playlist service above,
        /// so the two lookups are independent.
        /// </summary>
        internal IDAIpdBasedPlaylistElemStatic IpdBasedPlaylistElemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIpdBasedPlaylistElemStatic>(); } }
        internal IDAIpdBasedPlaylistElemStatic UTIDAIpdBasedPlaylistElemStatic { set { } }

        /// <summary>
        /// Resolves the item-level interface for the same playlist family. This is again a distinct
        /// key passed to GetStaticInstance.
        /// </summary>
        internal IDAIpdBasedPlaylistItemStatic IpdBasedPlaylistItemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIpdBasedPlaylistItemStatic>(); } }
        internal IDAIpdBasedPlaylistItemStatic UTIDAIpdBasedPlaylistItemStatic { set { } }

        /// <summary>
        /// Tag-level lookup. Its UT partner drops the IDA infix that the two properties above keep.
        /// </summary>
        internal IDAIpdBasedPlaylistTagStatic IpdBasedPlaylistTagStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIpdBasedPlaylistTagStatic>(); } }
        internal IDAIpdBasedPlaylistTagStatic UTIpdBasedPlaylistTagStatic { set { } }

		/// <summary>
		/// Unlike most getters here, this one and the two below have no UT-prefixed setter. They
		/// are read-only and resolve only through the manager.
		/// </summary>
		internal IDAEditStatic EditStatic { get { return m_InstanceManagement.GetStaticInstance<IDAEditStatic>(); } }
		/// <summary>
		/// Access-level lookup for the same group, keyed by IDAEditAccessStatic.
		/// </summary>
		internal IDAEditAccessStatic EditAccessStatic { get { return m_InstanceManagement.GetStaticInstance<IDAEditAccessStatic>(); } }
		/// <summary>
		/// Keyword lookup for the same group. It is the third of three consecutive read-only
		/// getters.
		/// </summary>
		internal IDAEditKeywordStatic EditKeywordStatic { get { return m_InstanceManagement.GetStaticInstance<IDAEditKeywordStatic>(); } }

		/// <summary>
		/// Returns the object registered for IDAFilterColumn. The interface comes from DAFilter
		/// rather than DADataObject, but the lookup path is the same.
		/// </summary>
		internal IDAFilterColumn FilterColumn { get { return m_InstanceManagement.GetStaticInstance<IDAFilterColumn>(); } }
        internal IDAFilterColumn UTFilterColumn { set {} }

        /// <summary>
        /// Selected-column lookup keyed by IDAIPBrowseSelectedColumnStatic. The extra space before
        /// the property name has no effect on compilation.
        /// </summary>
        internal IDAIPBrowseSelectedColumnStatic  IPBrowseSelectedColumnStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIPBrowseSelectedColumnStatic>(); } }
        internal IDAIPBrowseSelectedColumnStatic UTIPBrowseSelectedColumnStatic { set { } }

        /// <summary>
        /// Column-list service from DAFilter, fetched fresh on each read.
        /// </summary>
        internal IDAFilterColumnsList FilterColumnsList { get { return m_InstanceManagement.GetStaticInstance<IDAFilterColumnsList>(); } }
        internal IDAFilterColumnsList UTFilterColumnsList { set {} }

        /// <summary>
        /// Filter-method service resolved by IDAFilterMethods. Callers in the layer reach the
        /// filter helpers through this property rather than holding their own reference.
        /// </summary>
        internal IDAFilterMethods FilterMethods { get { return m_InstanceManagement.GetStaticInstance<IDAFilterMethods>(); } }
        internal IDAFilterMethods UTFilterMethods { set {} }

        /// <summary>
        /// User-field profile definition lookup. The result depends only on what the manager holds
        /// for this interface type.
        /// </summary>
        internal IDAUFProfileDefinitionStatic UFProfileDefinitionStatic { get { return m_InstanceManagement.GetStaticInstance<IDAUFProfileDefinitionStatic>(); } }
        internal IDAUFProfileDefinitionStatic UTUFProfileDefinitionStatic { set { } }

        /// <summary>
        /// Logsheet meta-profile service, resolved by type on every access.
        /// </summary>
        internal IDALogsheetMetaProfileStatic LogsheetMetaProfileStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogsheetMetaProfileStatic>(); } }
        internal IDALogsheetMetaProfileStatic UTLogsheetMetaProfileStatic { set { } }

        /// <summary>
        /// Fetches the cache service by interface. Any caching it does lives in the returned
        /// object, not in DAStatic, which stores nothing.
        /// </summary>
        internal IDAClipStatusProviderCacheStatic ClipStatusProviderCacheStatic { get { return m_InstanceManagement.GetStaticInstance<IDAClipStatusProviderCacheStatic>(); } }
        internal IDAClipStatusProviderCacheStatic UTClipStatusProviderCacheStatic { set { } }

        /// <summary>
        /// The WS-prefixed getters from here on follow the same rule: one interface type, one call
        /// to GetStaticInstance, and no stored copy.
        /// </summary>
        internal IDAWSLogStatic WSLogStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSLogStatic>(); } }
        internal IDAWSLogStatic UTWSLogStatic { set { } }

        /// <summary>
        /// Logsheet counterpart of WSLogStatic, under its own lookup key.
        /// </summary>
        internal IDAWSLogsheetStatic WSLogsheetStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSLogsheetStatic>(); } }
        internal IDAWSLogsheetStatic UTWSLogsheetStatic { set { } }

        /// <summary>
        /// Resolves the object registered for IDAWSXTStatic.
        /// </summary>
        internal IDAWSXTStatic WSXTStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSXTStatic>(); } }
        internal IDAWSXTStatic UTWSXTStatic { set { } }

        /// <summary>
        /// Channel service lookup keyed by IDAWSChannelStatic.
        /// </summary>
        internal IDAWSChannelStatic WSChannelStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSChannelStatic>(); } }
        internal IDAWSChannelStatic UTWSChannelStatic { set { } }

        /// <summary>
        /// User-field metadata service, fetched by interface type on each read.
        /// </summary>
        internal IDAWSMetadataUserFieldStatic WSMetadataUserFieldStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSMetadataUserFieldStatic>(); } }
        internal IDAWSMetadataUserFieldStatic UTWSMetadataUserFieldStatic { set { } }

        /// <summary>
        /// Information service lookup. Its UT setter below keeps the usual empty body.
        /// </summary>
        internal IDAWSInformationStatic WSInformationStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSInformationStatic>(); } }
        internal IDAWSInformationStatic UTWSInformationStatic { set { } }

        /// <summary>
        /// Profile lookup keyed by IDAProfileStatic, which is separate from the CSV and UF profile
        /// interfaces elsewhere in this class.
        /// </summary>
        internal IDAProfileStatic ProfileStatic { get { return m_InstanceManagement.GetStaticInstance<IDAProfileStatic>(); } }
        internal IDAProfileStatic UTProfileStatic { set { } }
        /// <summary>
        /// Timeline service used on the WS side, keyed separately from TimelineStatic further down.
        /// </summary>
        internal IDAWSTimelineStatic WSTimelineStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSTimelineStatic>(); } }
        internal IDAWSTimelineStatic UTWSTimelineStatic { set { } }

        /// <summary>
        /// This is read-only with no UT partner, unlike the bin-element getter right after it.
        /// </summary>
        internal IDAAutoCompleteSearchStatic AutoCompleteSearchStatic { get { return m_InstanceManagement.GetStaticInstance<IDAAutoCompleteSearchStatic>(); } }
        /// <summary>
        /// Bin-element lookup. BinStatic, BinAccessStatic and BinRulesStatic are separate keys, so
        /// each resolves on its own.
        /// </summary>
        internal IDABinElemStatic BinElemStatic { get { return m_InstanceManagement.GetStaticInstance<IDABinElemStatic>(); } }
        internal IDABinElemStatic UTBinElemStatic { set { } }
        /// <summary>
        /// Target lookup keyed by IDATargetStatic. TargetHistoryJobStatic and TargetToDoStatic use
        /// different interfaces.
        /// </summary>
        internal IDATargetStatic TargetStatic { get { return m_InstanceManagement.GetStaticInstance<IDATargetStatic>(); } }
        internal IDATargetStatic UTTargetStatic { set { } }
        /// <summary>
        /// Status service fetched by its interface type.
        /// </summary>
        internal IDAWSStatusStatic WSStatusStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSStatusStatic>(); } }
        internal IDAWSStatusStatic UTWSStatusStatic { set { } }
        /// <summary>
        /// Counter service lookup. Reading it twice makes two manager calls, so keep a local copy
        /// if one consistent instance is needed for a whole operation.
        /// </summary>
        internal IDAWSCounterStatic WSCounterStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSCounterStatic>(); } }
        internal IDAWSCounterStatic UTWSCounterStatic { set { } }
        /// <summary>
        /// User-token service resolved by IDAUserTokenStatic.
        /// </summary>
        internal IDAUserTokenStatic UserTokenStatic { get { return m_InstanceManagement.GetStaticInstance<IDAUserTokenStatic>(); } }
        internal IDAUserTokenStatic UTUserTokenStatic { set { } }
        /// <summary>
        /// User-error service, resolved on each read like the others.
        /// </summary>
        internal IDAUserErrorStatic UserErrorStatic { get { return m_InstanceManagement.GetStaticInstance<IDAUserErrorStatic>(); } }
        internal IDAUserErrorStatic UTUserErrorStatic { set { } }

        /// <summary>
        /// Bin lookup keyed by IDABinStatic.
        /// </summary>
        internal IDABinStatic BinStatic { get { return m_InstanceManagement.GetStaticInstance<IDABinStatic>(); } }
        internal IDABinStatic UTBinStatic { set { } }

        /// <summary>
        /// The alias IDADCProductionStatic maps to DADataObject.IDADC_ProductionStatic, so that
        /// underscored interface is the real key passed to the manager.
        /// </summary>
        internal IDADCProductionStatic DCProductionStatic { get { return m_InstanceManagement.GetStaticInstance<IDADCProductionStatic>(); } }
        internal IDADCProductionStatic UTDCProductionStatic { set { } }

        /// <summary>
        /// Same alias scheme: IDADCTakeStatic stands for IDADC_TakeStatic.
        /// </summary>
        internal IDADCTakeStatic DCTakeStatic { get { return m_InstanceManagement.GetStaticInstance<IDADCTakeStatic>(); } }
        internal IDADCTakeStatic UTDCTakeStatic { set { } }
        /// <summary>
        /// Resolves IDADC_SourceByTakeStatic through its underscore-free alias.
        /// </summary>
        internal IDADCSourceByTakeStatic DCSourceByTakeStatic { get { return m_InstanceManagement.GetStaticInstance<IDADCSourceByTakeStatic>(); } }
        internal IDADCSourceByTakeStatic UTDCSourceByTakeStatic { set { } }
        /// <summary>
        /// Asset-level version of the source-by-take lookup, through the alias for
        /// IDADC_SourceByTakeAssetStatic.
        /// </summary>
        internal IDADCSourceByTakeAssetStatic DCSourceByTakeAssetStatic { get { return m_InstanceManagement.GetStaticInstance<IDADCSourceByTakeAssetStatic>(); } }
        internal IDADCSourceByTakeAssetStatic UTDCSourceByTakeAssetStatic { set { } }

        
        /// <summary>
        /// Playlist service on the WS side, keyed by IDAWSPlaylistStatic.
        /// </summary>
        internal IDAWSPlaylistStatic WSPlaylistStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSPlaylistStatic>(); } }
        internal IDAWSPlaylistStatic UTWSPlaylistStatic { set { } }

        /// <summary>
        /// Clip service on the WS side. It is a separate key from ClipStatic, so the two can
        /// resolve to different objects.
        /// </summary>
        internal IDAWSClipStatic WSClipStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSClipStatic>(); } }
        internal IDAWSClipStatic UTWSClipStatic { set { } }

        /// <summary>
        /// WS bin service lookup.
        /// </summary>
        internal IDAWSBinStatic WSBinStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSBinStatic>(); } }
        internal IDAWSBinStatic UTWSBinStatic { set { } }

        /// <summary>
        /// WS keyword service lookup. It does not share an instance with KeywordStatic, because the
        /// interface type differs.
        /// </summary>
        internal IDAWSKeywordStatic WSKeywordStatic { get { return m_InstanceManagement.GetStaticInstance<IDAWSKeywordStatic>(); } }
        internal IDAWSKeywordStatic UTWSKeywordStatic { set { } }

        /// <summary>
        /// Export-path service for logs, fetched by its interface type.
        /// </summary>
        internal IDALogExportPathsStatic LogExportPathsStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogExportPathsStatic>(); } }
        internal IDALogExportPathsStatic UTLogExportPathsStatic { set { } }

        /// <summary>
        /// Relevant-media lookup for logsheets, resolved on every read.
        /// </summary>
        internal IDALogsheetRelevantMediaStatic LogsheetRelevantMediaStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogsheetRelevantMediaStatic>(); } }
        internal IDALogsheetRelevantMediaStatic UTLogsheetRelevantMediaStatic { set { } }

        /// <summary>
        /// static du BinRules
        /// </summary>
        internal IDABinRulesStatic BinRulesStatic { get { return m_InstanceManagement.GetStaticInstance<IDABinRulesStatic>(); } }
        /// <summary>
        /// Discards assignments like the other UT setters, so BinRulesStatic keeps coming from the
        /// manager.
        /// </summary>
        internal IDABinRulesStatic UTBinRulesStatic { set { } }

        /// <summary>
        /// static du parameter manager
        /// </summary>
        internal IDAParameterManagement DbParamManager { get { return m_InstanceManagement.GetStaticInstance<IDAParameterManagement>(); } }
        internal IDAParameterManagement UTDbParamManager { set { } }

        /// <summary>
        /// static du MXFWrapper
        /// </summary>
        internal IDAMXFWrapperStatic MXFWrapperStatic { get { return m_InstanceManagement.GetStaticInstance<IDAMXFWrapperStatic>(); } }
        internal IDAMXFWrapperStatic UTMXFWrapperStatic { set { } }

        /// <summary>
        /// Playlist-element lookup keyed by IDAIdentifiantPlaylistElemStatic. The name is kept as
        /// written in the type.
        /// </summary>
        internal IDAIdentifiantPlaylistElemStatic IdentifiantPlaylistElemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIdentifiantPlaylistElemStatic>(); } }
        internal IDAIdentifiantPlaylistElemStatic UTIdentifiantPlaylistElemStatic { set { } }

        /// <summary>
        /// Keyword-tree service. KeywordTreeElemStatic below is a separate key.
        /// </summary>
        internal IDAKeywordTreeStatic KeywordTreeStatic { get { return m_InstanceManagement.GetStaticInstance<IDAKeywordTreeStatic>(); } }
        internal IDAKeywordTreeStatic UTKeywordTreeStatic { set { } }
        /// <summary>
        /// Nested-set service, resolved by interface type.
        /// </summary>
        internal IDANestedSetStatic NestedSetStatic { get { return m_InstanceManagement.GetStaticInstance<IDANestedSetStatic>(); } }
        internal IDANestedSetStatic UTNestedSetStatic { set { } }

        /// <summary>
        /// Resolves IDAIDLSMExStatic.
        /// </summary>
        internal IDAIDLSMExStatic IDLSMExStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIDLSMExStatic>(); } }
        internal IDAIDLSMExStatic UTIDLSMExStatic { set { } }


        /// <summary>
        /// Storage lookup, distinct from NetworkStorageStatic further down.
        /// </summary>
        internal IDAStorageStatic StorageStatic { get { return m_InstanceManagement.GetStaticInstance<IDAStorageStatic>(); } }
        internal IDAStorageStatic UTStorageStatic { set { } }

        /// <summary>
        /// Keyword-grid service. The tab, element and access variants later each have their own
        /// key.
        /// </summary>
        internal IDAKeywordGridStatic KeywordGridStatic { get { return m_InstanceManagement.GetStaticInstance<IDAKeywordGridStatic>(); } }
        internal IDAKeywordGridStatic UTKeywordGridStatic { set { } }

        /// <summary>
        /// Keyword lookup from DADataObject.
        /// </summary>
        internal IDAKeywordStatic KeywordStatic { get { return m_InstanceManagement.GetStaticInstance<IDAKeywordStatic>(); } }
        internal IDAKeywordStatic UTKeywordStatic { set { } }

        /// <summary>
        /// User-parameter service fetched by type.
        /// </summary>
        internal IDAUserParamsStatic UserParamsStatic { get { return m_InstanceManagement.GetStaticInstance<IDAUserParamsStatic>(); } }
        internal IDAUserParamsStatic UTUserParamsStatic { set { } }

        /// <summary>
        /// Source lookup keyed by IDASourceStatic.
        /// </summary>
        internal IDASourceStatic SourceStatic { get { return m_InstanceManagement.GetStaticInstance<IDASourceStatic>(); } }
        internal IDASourceStatic UTSourceStatic { set { } }

        /// <summary>
        /// Item-level source lookup, separate from SourceStatic.
        /// </summary>
        internal IDASourceItemStatic SourceItemStatic { get { return m_InstanceManagement.GetStaticInstance<IDASourceItemStatic>(); } }
        internal IDASourceItemStatic UTSourceItemStatic { set { } }


        /// <summary>
        /// Clip service lookup used inside the layer.
        /// </summary>
        internal IDAClipStatic ClipStatic { get { return m_InstanceManagement.GetStaticInstance<IDAClipStatic>(); } }
        internal IDAClipStatic UTClipStatic { set { } }

        /// <summary>
        /// Layout service, fetched on each read.
        /// </summary>
        internal IDALayoutStatic LayoutStatic { get { return m_InstanceManagement.GetStaticInstance<IDALayoutStatic>(); } }
        internal IDALayoutStatic UTLayoutStatic { set { } }
    
        /// <summary>
        /// Resolves IDACLsmInfoStatic.
        /// </summary>
        internal IDACLsmInfoStatic CLsmInfoStatic { get { return m_InstanceManagement.GetStaticInstance<IDACLsmInfoStatic>(); } }
        internal IDACLsmInfoStatic UTCLsmInfoStatic { set { } }

        /// <summary>
        /// Asset service. AssetItemStatic, AssetItemAccessStatic and AssetItemErrorsStatic are
        /// different keys.
        /// </summary>
        internal IDAAssetStatic AssetStatic { get { return m_InstanceManagement.GetStaticInstance<IDAAssetStatic>(); } }
        internal IDAAssetStatic UTAssetStatic { set { } }

        /// <summary>
        /// Asset-item lookup.
        /// </summary>
        internal IDAAssetItemStatic AssetItemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAAssetItemStatic>(); } }
        internal IDAAssetItemStatic UTAssetItemStatic { set { } }

        /// <summary>
        /// The setting interface is aliased from DAUserManager, not DADataObject, but the lookup is
        /// identical.
        /// </summary>
        internal IDAUserSettingStatic UserSettingStatic { get { return m_InstanceManagement.GetStaticInstance<IDAUserSettingStatic>(); } }
        internal IDAUserSettingStatic UTUserSettingStatic { set { } }

        /// <summary>
        /// Shortcut service, also from DAUserManager.
        /// </summary>
        internal IDAUserShortCutStatic UserShortCutStatic { get { return m_InstanceManagement.GetStaticInstance<IDAUserShortCutStatic>(); } }
        internal IDAUserShortCutStatic UTUserShortCutStatic { set { } }

        /// <summary>
        /// Media-item lookup.
        /// </summary>
        internal IDAMediaItemStatic MediaItemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAMediaItemStatic>(); } }
        internal IDAMediaItemStatic UTMediaItemStatic { set { } }

        /// <summary>
        /// History lookup for media items. The UT partner's name has no Static suffix, but the
        /// pattern is the same.
        /// </summary>
        internal IDAMediaItemHistoryStatic MediaItemHistoryStatic { get { return m_InstanceManagement.GetStaticInstance<IDAMediaItemHistoryStatic>(); } }
        internal IDAMediaItemHistoryStatic UTMediaItemHistory { set { } }        

        /// <summary>
        /// Media lookup keyed by IDAMediaStatic.
        /// </summary>
        internal IDAMediaStatic MediaStatic { get { return m_InstanceManagement.GetStaticInstance<IDAMediaStatic>(); } }
        internal IDAMediaStatic UTMediaStatic { set { } }

        /// <summary>
        /// Log service lookup.
        /// </summary>
        internal IDALogStatic LogStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogStatic>(); } }
        internal IDALogStatic UTLogStatic { set { } }

        /// <summary>
        /// Logsheet service. Its access, asset, keyword and material-id relatives below each
        /// resolve by their own interface.
        /// </summary>
        internal IDALogsheetStatic LogsheetStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogsheetStatic>(); } }
        internal IDALogsheetStatic UTLogsheetStatic { set { } }

        /// <summary>
        /// Resolves IDASDTIParamsStatic.
        /// </summary>
        internal IDASDTIParamsStatic SDTIParamsStatic { get { return m_InstanceManagement.GetStaticInstance<IDASDTIParamsStatic>(); } }
        internal IDASDTIParamsStatic UTSDTIParamsStatic { set { } }

        /// <summary>
        /// Timeline lookup inside the layer, separate from WSTimelineStatic.
        /// </summary>
        internal IDATimelineStatic TimelineStatic { get { return m_InstanceManagement.GetStaticInstance<IDATimelineStatic>(); } }
        internal IDATimelineStatic UTTimelineStatic { set { } }

        /// <summary>
        /// Polling-request service fetched by type.
        /// </summary>
        internal IDAStatusPollingRequestStatic StatusPollingRequestStatic { get { return m_InstanceManagement.GetStaticInstance<IDAStatusPollingRequestStatic>(); } }
        internal IDAStatusPollingRequestStatic UTStatusPollingRequestStatic { set { } }

        /// <summary>
        /// Player-item lookup, separate from PlayerStatic.
        /// </summary>
        internal IDAPlayerItemStatic PlayerItemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAPlayerItemStatic>(); } }
        internal IDAPlayerItemStatic UTPlayerItemStatic { set { } }

        /// <summary>
        /// Logsheet-asset lookup.
        /// </summary>
        internal IDALogsheetAssetStatic LogsheetAssetStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogsheetAssetStatic>(); } }
        internal IDALogsheetAssetStatic UTLogsheetAssetStatic { set { } }

        /// <summary>
        /// Log-asset lookup.
        /// </summary>
        internal IDALogAssetStatic LogAssetStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogAssetStatic>(); } }
        internal IDALogAssetStatic UTLogAssetStatic { set { } }

        /// <summary>
        /// Both codec interfaces come from DACodecManager and are distinct types, so CodecManager
        /// and CodecManagerData are two separate lookups.
        /// </summary>
        internal IDACodecManager CodecManager { get { return m_InstanceManagement.GetStaticInstance<IDACodecManager>(); } }
        internal IDACodecManager UTCodecManager { set { } }

        /// <summary>
        /// Data-side codec interface, resolved independently of CodecManager.
        /// </summary>
        internal IDACodecManagerData CodecManagerData { get { return m_InstanceManagement.GetStaticInstance<IDACodecManagerData>(); } }
        internal IDACodecManagerData UTCodecManagerData { set { } }

        /// <summary>
        /// Directory service lookup.
        /// </summary>
        internal IDADirectoryStatic DirectoryStatic { get { return m_InstanceManagement.GetStaticInstance<IDADirectoryStatic>(); } }
        internal IDADirectoryStatic UTDirectoryStatic { set { } }

        /// <summary>
        /// Parameter lookup keyed by IDAParameterStatic, separate from DbParamManager.
        /// </summary>
        internal IDAParameterStatic ParameterStatic { get { return m_InstanceManagement.GetStaticInstance<IDAParameterStatic>(); } }
        internal IDAParameterStatic UTParameterStatic { set { } }

        /// <summary>
        /// Watchdog service fetched by its interface type.
        /// </summary>
        internal IDASynchroDBWatchDogStatic SynchroDBWatchDogStatic { get { return m_InstanceManagement.GetStaticInstance<IDASynchroDBWatchDogStatic>(); } }
        internal IDASynchroDBWatchDogStatic UTSynchroDBWatchDogStatic { set { } }

        /// <summary>
        /// Resource-management lookup.
        /// </summary>
        internal IDARessourceManagementStatic RessourceManagementStatic { get { return m_InstanceManagement.GetStaticInstance<IDARessourceManagementStatic>(); } }
        internal IDARessourceManagementStatic UTRessourceManagementStatic { set { } }

        /// <summary>
        /// Batch-item service. The group, keyword and send-to variants below use separate keys.
        /// </summary>
        internal IDAVtrBatchItemStatic VtrBatchItemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAVtrBatchItemStatic>(); } }
        internal IDAVtrBatchItemStatic UTVtrBatchItemStatic { set { } }

        /// <summary>
        /// Batch-item group lookup.
        /// </summary>
        internal IDAVtrBatchItemGroupStatic VtrBatchItemGroupStatic { get { return m_InstanceManagement.GetStaticInstance<IDAVtrBatchItemGroupStatic>(); } }
        internal IDAVtrBatchItemGroupStatic UTVtrBatchItemGroupStatic { set { } }

        /// <summary>
        /// Batch-item keyword lookup.
        /// </summary>
        internal IDAVtrBatchItemKeywordStatic VtrBatchItemKeywordStatic { get { return m_InstanceManagement.GetStaticInstance<IDAVtrBatchItemKeywordStatic>(); } }
        internal IDAVtrBatchItemKeywordStatic UTVtrBatchItemKeywordStatic { set { } }

        /// <summary>
        /// Batch-item send-to lookup.
        /// </summary>
        internal IDAVtrBatchItemSendToStatic VtrBatchItemSendToStatic { get { return m_InstanceManagement.GetStaticInstance<IDAVtrBatchItemSendToStatic>(); } }
        internal IDAVtrBatchItemSendToStatic UTVtrBatchItemSendToStatic { set { } }

        /// <summary>
        /// Resolves IDAXTNotifyClipStatic.
        /// </summary>
        internal IDAXTNotifyClipStatic XTNotifyClipStatic { get { return m_InstanceManagement.GetStaticInstance<IDAXTNotifyClipStatic>(); } }
        internal IDAXTNotifyClipStatic UTXTNotifyClipStatic { set { } }

        /// <summary>
        /// Timeline tag lookup.
        /// </summary>
        internal IDATimelineTagStatic TimelineTagStatic { get { return m_InstanceManagement.GetStaticInstance<IDATimelineTagStatic>(); } }
        internal IDATimelineTagStatic UTTimelineTagStatic { set { } }

        /// <summary>
        /// Network storage lookup.
        /// </summary>
        internal IDANetworkStorageStatic NetworkStorageStatic { get { return m_InstanceManagement.GetStaticInstance<IDANetworkStorageStatic>(); } }
        internal IDANetworkStorageStatic UTNetworkStorageStatic { set { } }

        /// <summary>
        /// Timeline track lookup.
        /// </summary>
        internal IDATimelineTrackStatic TimelineTrackStatic { get { return m_InstanceManagement.GetStaticInstance<IDATimelineTrackStatic>(); } }
        internal IDATimelineTrackStatic UTTimelineTrackStatic { set { } }

        /// <summary>
        /// User manager interface from DAUserManager, fetched through the same generic call.
        /// </summary>
        internal IDAUserManager UserManager { get { return m_InstanceManagement.GetStaticInstance<IDAUserManager>(); } }
        internal IDAUserManager UTUserManager { set { } }

        /// <summary>
        /// Target job-history lookup.
        /// </summary>
        internal IDATargetHistoryJobStatic TargetHistoryJobStatic { get { return m_InstanceManagement.GetStaticInstance<IDATargetHistoryJobStatic>(); } }
        internal IDATargetHistoryJobStatic UTTargetHistoryJobStatic { set { } }

        /// <summary>
        /// Timeline element lookup.
        /// </summary>
        internal IDATimelineElemStatic TimelineElemStatic { get { return m_InstanceManagement.GetStaticInstance<IDATimelineElemStatic>(); } }
        internal IDATimelineElemStatic UTTimelineElemStatic { set { } }

        /// <summary>
        /// Log keyword service. The property is spelled LogKeyWordStatic while its interface is
        /// IDALogKeywordStatic.
        /// </summary>
        internal IDALogKeywordStatic LogKeyWordStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogKeywordStatic>(); } }
        internal IDALogKeywordStatic UTLogKeyWordStatic { set { } }

        /// <summary>
        /// Resolves IDALsmSerialNumStatic.
        /// </summary>
        internal IDALsmSerialNumStatic LsmSerialNumStatic { get { return m_InstanceManagement.GetStaticInstance<IDALsmSerialNumStatic>(); } }
        internal IDALsmSerialNumStatic UTLsmSerialNumStatic { set { } }

        /// <summary>
        /// Material-id lookup for logsheet assets.
        /// </summary>
        internal IDALogsheetAssetMaterielIdStatic LogsheetAssetMaterielIdStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogsheetAssetMaterielIdStatic>(); } }
        internal IDALogsheetAssetMaterielIdStatic UTLogsheetAssetMaterielIdStatic { set { } }

        /// <summary>
        /// Logsheet access lookup.
        /// </summary>
        internal IDALogsheetAccessStatic LogsheetAccessStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogsheetAccessStatic>(); } }
        internal IDALogsheetAccessStatic UTLogsheetAccessStatic { set { } }

        /// <summary>
        /// Logsheet keyword lookup.
        /// </summary>
        internal IDALogsheetKeywordStatic LogsheetKeywordStatic { get { return m_InstanceManagement.GetStaticInstance<IDALogsheetKeywordStatic>(); } }
        internal IDALogsheetKeywordStatic UTLogsheetKeywordStatic { set { } }

        /// <summary>
        /// Has no Static suffix in its name, yet it is resolved the same way as every other getter
        /// here.
        /// </summary>
        internal IDARemoteDB RemoteDB { get { return m_InstanceManagement.GetStaticInstance<IDARemoteDB>(); } }
        internal IDARemoteDB UTRemoteDB { set { } }

        /// <summary>
        /// Locator lookup.
        /// </summary>
        internal IDALocatorStatic LocatorStatic { get { return m_InstanceManagement.GetStaticInstance<IDALocatorStatic>(); } }
        internal IDALocatorStatic UTLocatorStatic { set { } }

        /// <summary>
        /// Bin access lookup.
        /// </summary>
        internal IDABinAccessStatic BinAccessStatic { get { return m_InstanceManagement.GetStaticInstance<IDABinAccessStatic>(); } }
        internal IDABinAccessStatic UTBinAccessStatic { set { } }

        /// <summary>
        /// Uses IDADC_ProductionAccessStatic directly with no alias. It is a different key from the
        /// one behind DCProductionStatic.
        /// </summary>
        internal IDADC_ProductionAccessStatic DC_ProductionAccessStatic { get { return m_InstanceManagement.GetStaticInstance<IDADC_ProductionAccessStatic>(); } }
        internal IDADC_ProductionAccessStatic UTDC_ProductionAccessStatic { set { } }

        internal IDAThumbnailStatic ThumbnailStatic { get { return m_InstanceManagement.GetStaticInstance<IDAThumbnailStatic>(); } }
        internal IDAThumbnailStatic UTThumbnailStatic { set { } }

        /// <summary>
        /// The alias IDAXMLVignetteStatic resolves to DADataObject.IDAXMLUnitStatic, so the manager
        /// is asked for the XMLUnit interface.
        /// </summary>
        internal IDAXMLVignetteStatic XMLUnitStatic { get { return m_InstanceManagement.GetStaticInstance<IDAXMLVignetteStatic>(); } }
        internal IDAXMLVignetteStatic UTXMLUnitStatic { set { } }

        /// <summary>
        /// Also goes through an alias: the key is IDAXMLUnitSerialNumberStatic.
        /// </summary>
        internal IDAXMLVignetteSerialNumberStatic XMLUnitSerialNumberStatic { get { return m_InstanceManagement.GetStaticInstance<IDAXMLVignetteSerialNumberStatic>(); } }
        internal IDAXMLVignetteSerialNumberStatic UTXMLUnitSerialNumberStatic { set { } }

        /// <summary>
        /// Metadata lookup keyed by IDAMetaDataStatic.
        /// </summary>
        internal IDAMetaDataStatic MetadataStatic { get { return m_InstanceManagement.GetStaticInstance<IDAMetaDataStatic>(); } }
        internal IDAMetaDataStatic UTMetadataStatic { set { } }

        /// <summary>
        /// Category lookup.
        /// </summary>
        internal IDACategoryStatic CategoryStatic { get { return m_InstanceManagement.GetStaticInstance<IDACategoryStatic>(); } }
        internal IDACategoryStatic UTCategoryStatic { set { } }

        /// <summary>
        /// Job-history lookup, separate from TargetHistoryJobStatic.
        /// </summary>
        internal IDAJobHistoryStatic JobHistoryStatic { get { return m_InstanceManagement.GetStaticInstance<IDAJobHistoryStatic>(); } }
        internal IDAJobHistoryStatic UTJobHistoryStatic { set { } }

        /// <summary>
        /// Keyword-tree element lookup.
        /// </summary>
        internal IDAKeywordTreeElemStatic KeywordTreeElemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAKeywordTreeElemStatic>(); } }
        internal IDAKeywordTreeElemStatic UTKeywordTreeElemStatic { set { } }

        /// <summary>
        /// Keyword-grid tab lookup.
        /// </summary>
        internal IDAKeywordGridTabStatic KeywordGridTabStatic { get { return m_InstanceManagement.GetStaticInstance<IDAKeywordGridTabStatic>(); } }
        internal IDAKeywordGridTabStatic UTKeywordGridTabStatic { set { } }

        /// <summary>
        /// Keyword-grid element lookup. Its setter below is named without the T of the UT prefix.
        /// </summary>
        internal IDAKeywordGridElemStatic KeywordGridElemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAKeywordGridElemStatic>(); } }
        internal IDAKeywordGridElemStatic UKeywordGridElemStatic { set { } }

        /// <summary>
        /// Keyword-grid access lookup.
        /// </summary>
        internal IDAKeywordGridAccessStatic KeywordGridAccessStatic { get { return m_InstanceManagement.GetStaticInstance<IDAKeywordGridAccessStatic>(); } }
        internal IDAKeywordGridAccessStatic UTKeywordGridAccessStatic { set { } }

        /// <summary>
        /// Player lookup.
        /// </summary>
        internal IDAPlayerStatic PlayerStatic { get { return m_InstanceManagement.GetStaticInstance<IDAPlayerStatic>(); } }
        internal IDAPlayerStatic UTPlayerStatic { set { } }

        /// <summary>
        /// Asset-item access lookup.
        /// </summary>
        internal IDAAssetItemAccessStatic AssetItemAccessStatic { get { return m_InstanceManagement.GetStaticInstance<IDAAssetItemAccessStatic>(); } }
        internal IDAAssetItemAccessStatic UTAssetItemAccessStatic { set { } }

        /// <summary>
        /// static du DatabaseManagement
        /// </summary>
        internal IDADatabaseManagementStatic DatabaseManagementStatic { get { return m_InstanceManagement.GetStaticInstance<IDADatabaseManagementStatic>(); } }
        internal IDADatabaseManagementStatic UTDatabaseManagementStatic { set { } }

        /// <summary>
        /// Users lookup.
        /// </summary>
        internal IDAUsersStatic UsersStatic { get { return m_InstanceManagement.GetStaticInstance<IDAUsersStatic>(); } }
        internal IDAUsersStatic UTUsersStatic { set { } }

        /// <summary>
        /// Target to-do lookup.
        /// </summary>
        internal IDATargetToDoStatic TargetToDoStatic { get { return m_InstanceManagement.GetStaticInstance<IDATargetToDoStatic>(); } }
        internal IDATargetToDoStatic UTTargetToDoStatic { set { } }

        /// <summary>
        /// Nearline to-do lookup.
        /// </summary>
        internal IDANearlineToDoStatic NearlineToDoStatic { get { return m_InstanceManagement.GetStaticInstance<IDANearlineToDoStatic>(); } }
        internal IDANearlineToDoStatic UTNearlineToDoStatic { set { } }

        /// <summary>
        /// This is read-only: no UT-prefixed setter follows it.
        /// </summary>
        internal IDAPlaylistToDoStatic PlaylistToDoStatic { get { return m_InstanceManagement.GetStaticInstance<IDAPlaylistToDoStatic>(); } }

        /// <summary>
        /// VTR service lookup.
        /// </summary>
        internal IDAVtrStatic VtrStatic { get { return m_InstanceManagement.GetStaticInstance<IDAVtrStatic>(); } }
        internal IDAVtrStatic UTVtrStatic { set { } }

        /// <summary>
        /// CSV profile lookup.
        /// </summary>
        internal IDACSVProfileStatic CSVProfileStatic { get { return m_InstanceManagement.GetStaticInstance<IDACSVProfileStatic>(); } }
        internal IDACSVProfileStatic UTCSVProfileStatic { set { } }

        /// <summary>
        /// The property has the same name as its type alias. In a type argument, name lookup
        /// considers only types, so GetStaticInstance still receives the interface.
        /// </summary>
        internal IDAConfigStatic IDAConfigStatic { get { return m_InstanceManagement.GetStaticInstance<IDAConfigStatic>(); } }
        internal IDAConfigStatic UTIDAConfigStatic { set { } }

        /// <summary>
        /// Routing machine-id lookup.
        /// </summary>
        internal IDARoutingMachineIDStatic RoutingMachineIDStatic { get { return m_InstanceManagement.GetStaticInstance<IDARoutingMachineIDStatic>(); } }
        internal IDARoutingMachineIDStatic UTRoutingMachineIDStatic { set { } }

        /// <summary>
        /// Send-to list lookup.
        /// </summary>
        internal IDARemoteBSendToListStatic RemoteBSendToListStatic { get { return m_InstanceManagement.GetStaticInstance<IDARemoteBSendToListStatic>(); } }
        internal IDARemoteBSendToListStatic UTRemoteBSendToListStatic { set { } }

        /// <summary>
        /// Favourite channel lookup.
        /// </summary>
        internal IDARemoteBFavouriteChannelStatic RemoteBFavouriteChannelStatic { get { return m_InstanceManagement.GetStaticInstance<IDARemoteBFavouriteChannelStatic>(); } }
        internal IDARemoteBFavouriteChannelStatic UTRemoteBFavouriteChannelStatic { set { } }

        /// <summary>
        /// Licence lookup.
        /// </summary>
        internal IDALicenceStatic LicenceStatic { get { return m_InstanceManagement.GetStaticInstance<IDALicenceStatic>(); } }
        internal IDALicenceStatic UTLicenceStatic { set { } }

        /// <summary>
        /// Virtual element lookup.
        /// </summary>
        internal IDAVirtualElemStatic VirtualElemStatic { get { return m_InstanceManagement.GetStaticInstance<IDAVirtualElemStatic>(); } }
        internal IDAVirtualElemStatic UTVirtualElemStatic { set { } }

        /// <summary>
        /// DB utility lookup.
        /// </summary>
        internal IDADBUtilStatic DBUtilStatic { get { return m_InstanceManagement.GetStaticInstance<IDADBUtilStatic>(); } }
        internal IDADBUtilStatic UTDBUtilStatic { set { } }

        /// <summary>
        /// Scheduler job lookup.
        /// </summary>
        internal IDAIpSchedulerJobStatic IpSchedulerJobStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIpSchedulerJobStatic>(); } }
        internal IDAIpSchedulerJobStatic UTIpSchedulerJobStatic { set { } }

        /// <summary>
        /// The alias maps to IDADC_SettingsStatic, which is the real key.
        /// </summary>
        internal IDADCSettingsStatic DCSettingsStatic { get { return m_InstanceManagement.GetStaticInstance<IDADCSettingsStatic>(); } }
        internal IDADCSettingsStatic UTDCSettingsStatic { set { } }

        /// <summary>
        /// The alias maps to IDADC_GatewayStatic.
        /// </summary>
        internal IDADCGatewayStatic DCGatewayStatic { get { return m_InstanceManagement.GetStaticInstance<IDADCGatewayStatic>(); } }
        internal IDADCGatewayStatic UTDCGatewayStatic { set { } }

        /// <summary>
        /// Id pool lookup.
        /// </summary>
        internal IDALouthIdPoolStatic LouthIdPoolStatic { get { return m_InstanceManagement.GetStaticInstance<IDALouthIdPoolStatic>(); } }
        internal IDALouthIdPoolStatic UTLouthIdPoolStatic { set { } }

        /// <summary>
        /// Ingest group lookup.
        /// </summary>
        internal IDAIngestGroupStatic IngestGroupStatic { get { return m_InstanceManagement.GetStaticInstance<IDAIngestGroupStatic>(); } }
        internal IDAIngestGroupStatic UTIngestGroupStatic { set { } }

        /// <summary>
        /// Asset-item error lookup. It is the last pair, and it follows the same getter and
        /// empty-setter pattern as the rest.
        /// </summary>
        internal IDAAssetItemErrorsStatic AssetItemErrorsStatic { get { return m_InstanceManagement.GetStaticInstance<IDAAssetItemErrorsStatic>(); } }
        internal IDAAssetItemErrorsStatic UTAssetItemErrorsStatic { set { } }

        #endregion

    }
}
