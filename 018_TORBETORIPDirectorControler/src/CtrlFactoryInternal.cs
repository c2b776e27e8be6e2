/*
 * Hands out controller-layer objects through a single, eagerly created factory. Each internal
 * creator forwards its creator string and any other arguments unchanged to CreateInstance<T> on
 * the inherited m_InstanceManagement object, with T naming the interface wanted. Most creators
 * then narrow the result with as to a matching Internal interface, so an object lacking that
 * interface comes back as null instead of throwing. A few request the Internal interface directly
 * or return the public one as produced. The player WithGuid and keyword panel creators also pass
 * the new object through ControlerManagement.AddInstance, and every creator sits inside
 * suppression of warning 108, which C# raises when a member hides an inherited one without the new
 * modifier.
 */
namespace TORBETOR.IPDirector.Controler
{
    using System;
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Controler.CtrlFilter;
    using TORBETOR.IPDirector.Controler.CtrlKeywordList;
    using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
    using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
    using TORBETOR.IPDirector.Controler.ControlerManagement;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Sealed and internal, so only code in this assembly can call it and no subclass can add or
    /// override creators. Every object it returns comes from the base class's m_InstanceManagement;
    /// no creator here calls a constructor itself.
    /// </summary>
    internal sealed class CtrlFactoryInternal : FactoryBase
    {
        /// <summary>
        /// The static initializer runs once, no later than the first read of Instance, so every
        /// caller shares this one factory and the base state set up by the private constructor.
        /// </summary>
        private static CtrlFactoryInternal m_Instance = new CtrlFactoryInternal();
        /// <summary>
        /// There is no setter, so the shared factory cannot be replaced after type initialization.
        /// </summary>
        public static CtrlFactoryInternal Instance { get { return m_Instance; } }

        /// <summary>
        /// Private, so the static field is the only source of a factory. The base constructor
        /// receives FrameworkList.Controler and the class name as a plain string, which a rename of
        /// the class does not update.
        /// </summary>
        private CtrlFactoryInternal():base(FrameworkList.Controler, "CtrlFactoryInternal") {}
        #region CtrlLogicPlayerSF
#pragma warning disable 108
        /// <summary>
        /// Requests the public player interface and narrows it with as. If the returned object does
        /// not also implement ICtrlLogicPlayerSFInternal, the caller gets null, so code that
        /// dereferences the result assumes both interfaces sit on one object. Unlike the WithGuid
        /// variant below, nothing here goes through ControlerManagement.AddInstance.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF.ICtrlLogicPlayerSFInternal CreateICtrlLogicPlayerSF(string _creator, System.Guid _ParentWindowGuid)
        {
            return m_InstanceManagement.CreateInstance<CtrlLogicPlayerSF.ICtrlLogicPlayerSF>(_creator, _ParentWindowGuid) as ICtrlLogicPlayerSFInternal;
        }

        /// <summary>
        /// Same request as CreateICtrlLogicPlayerSF, but the new object is first handed to
        /// ControlerManagement.AddInstance, and the cast applies to that call's return value rather
        /// than to the object from CreateInstance. Whatever AddInstance returns therefore decides
        /// the result. The parent window Guid reaches only CreateInstance, not AddInstance.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF.ICtrlLogicPlayerSFInternal CreateICtrlLogicPlayerSFWithGuid(string _creator, System.Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlLogicPlayerSF.ICtrlLogicPlayerSF>(_creator, _ParentWindowGuid)) as ICtrlLogicPlayerSFInternal;
        }
#pragma warning restore 108
        #endregion
        #region CtrlData
#pragma warning disable 108
        /// <summary>
        /// Creator, result type and value reach CreateInstance in that order. The return is the
        /// public ICtrlAutoCompleteResult with no narrowing, so callers get exactly what the
        /// manager returns, null included.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAutoCompleteResult CreateICtrlResult(string _creator, CtrlResultType _type, string _value)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAutoCompleteResult>(_creator, _type,  _value );
        }
        /// <summary>
        /// Recorder counterpart of CreateICtrlLogicPlayerSF: there is no AddInstance step, and as
        /// narrowing turns a missing Internal interface into null.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF.ICtrlLogicRecorderSFInternal CreateICtrlLogicRecorderSF(string _creator, System.Guid _ParentWindowGuid)
        {
            return m_InstanceManagement.CreateInstance<CtrlLogicRecorderSF.ICtrlLogicRecorderSF>(_creator, _ParentWindowGuid) as ICtrlLogicRecorderSFInternal;
        }
        /// <summary>
        /// The keyword limit is a byte, so it ranges from 0 to 255. A caller holding an int must
        /// cast, and in an unchecked context values above 255 wrap (300 becomes 44). As in the
        /// player WithGuid creator, the object passes through ControlerManagement.AddInstance and
        /// the cast applies to that call's return.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlKeywordList.ICtrlKeywordPanelInternal CreateICtrlKeywordPanel(string _creator, byte _maxKeywordsNumber, System.Guid _ParentWindowGuid)
        {
            return ControlerManagement.ControlerManagement.AddInstance(m_InstanceManagement.CreateInstance<CtrlKeywordList.ICtrlKeywordPanel>(_creator, _maxKeywordsNumber, _ParentWindowGuid)) as ICtrlKeywordPanelInternal;
        }

        /// <summary>
        /// The ILogicSearchFilter is forwarded unchanged as the second CreateInstance argument.
        /// Nothing here checks it, so a null filter goes through as null.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSearchFilterInternal CreateICtrlSearchFilter(string _creator, ILogicSearchFilter _logicSearchFilter)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSearchFilter>(_creator, _logicSearchFilter) as ICtrlSearchFilterInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlKeywordInternal CreateICtrlKeyword(string _creator, ILogicKeyword _logicKeyword)
        {
            return m_InstanceManagement.CreateInstance<ICtrlKeyword>(_creator, _logicKeyword) as ICtrlKeywordInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlBinInternal CreateICtrlBinInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlBin>(_creator) as ICtrlBinInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMakeClipInfoInternal CreateICtrlMakeClipInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMakeClipInfo>(_creator) as ICtrlMakeClipInfoInternal;
        }
        /// <summary>
        /// Here T is the Internal interface itself, so no cast follows and the caller receives
        /// exactly what CreateInstance&lt;ICtrlExchangeObjectsInternal&gt; yields. The singular
        /// creator below works the same way, and the two names differ by one letter, so a slip
        /// silently picks the other product type.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlExchangeObjectsInternal CreateICtrlExchangeObjectsInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlExchangeObjectsInternal>(_creator);
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlExchangeObjectInternal CreateICtrlExchangeObjectInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlExchangeObjectInternal>(_creator);
        }

        /// <summary>
        /// Returns the public drag and drop interface as produced, with no narrowing step.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDragDropProvider CreateICtrlDragDropProvider(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDragDropProvider>(_creator);
        }

        /// <summary>
        /// The parameter type is spelled with its full namespace although LogicAction is imported;
        /// both spellings name the same ILogicAnswerItem. It is forwarded as is, and the public
        /// interface is returned uncast.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAnswerItem CreateICtrlAnswerItem(string _creator, TORBETOR.IPDirector.Logic.LogicAction.ILogicAnswerItem _logicOne)
        {
            return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlData.ICtrlAnswerItem>(_creator, _logicOne);
        }

        /// <summary>
        /// Requests ICtrlLayout by its full name and narrows to ICtrlLayoutInternal, yielding null
        /// if the produced object lacks that interface.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlLayoutInternal CreateICtrlLayoutInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlData.ICtrlLayout>(_creator) as ICtrlLayoutInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataLocatorsLocatorInternal CreateICtrlDataLocatorsLocatorInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataLocatorsLocator>(_creator) as ICtrlDataLocatorsLocatorInternal;
        }

        /// <summary>
        /// Creator-only overload: CreateInstance receives a single argument.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAssetItemInternal CreateICtrlAssetItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAssetItem>(_creator) as ICtrlAssetItemInternal;
        }
        /// <summary>
        /// With an id, CreateInstance gets two arguments; for example, CreateICtrlAssetItem(c, 42)
        /// passes (c, 42). This overload binds only when the second argument converts implicitly to
        /// int, so a long id needs an explicit cast.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAssetItemInternal CreateICtrlAssetItem(string _creator, int _AssetItemID)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAssetItem>(_creator, _AssetItemID) as ICtrlAssetItemInternal;
        }

        /// <summary>
        /// Same one-argument and id-argument pairing as CreateICtrlAssetItem, here for ICtrlAsset
        /// narrowed to ICtrlAssetInternal.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAssetInternal CreateICtrlAsset(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAsset>(_creator) as ICtrlAssetInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAssetInternal CreateICtrlAsset(string _creator, int _AssetID)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAsset>(_creator, _AssetID) as ICtrlAssetInternal;
        }
        
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataRowListInternal CreateICtrlDataRowListInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataRowList>(_creator) as ICtrlDataRowListInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataRowInternal CreateICtrlDataRowInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataRow>(_creator) as ICtrlDataRowInternal;
        }

        /// <summary>
        /// Forwards only the creator, so CreateInstance receives no bool at all rather than false.
        /// Any default for the level flag is decided wherever the instance is built, not here. Both
        /// overloads return the public interface with no cast.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlColumnDefinitions CreateICtrlColumnDefinitions(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlColumnDefinitions>(_creator);
        }
        /// <summary>
        /// _isLastLevel is forwarded as the second argument, so calling with false and calling the
        /// overload above are two different argument lists for CreateInstance.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlColumnDefinitions CreateICtrlColumnDefinitions(string _creator, bool _isLastLevel)
        {
            return m_InstanceManagement.CreateInstance<ICtrlColumnDefinitions>(_creator, _isLastLevel);
        }

        /// <summary>
        /// Unlike the column definitions creators just above, this narrows to the Internal
        /// interface and can therefore return null.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlColumnInternal CreateICtrlColumn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlColumn>(_creator) as ICtrlColumnInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAvhTemplateInternal CreateICtrlAvhTemplateInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAvhTemplate>(_creator) as ICtrlAvhTemplateInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlNetworkStorageInternal CreateICtrlNetworkStorageInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlNetworkStorage>(_creator) as ICtrlNetworkStorageInternal;
        }
        /// <summary>
        /// Forwards the ILogicNetworkStorage as the second argument. A literal null there still
        /// binds to this overload, because no other two-parameter overload shares the name.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlNetworkStorageInternal CreateICtrlNetworkStorageInternal(string _creator, ILogicNetworkStorage _NetworkStorage)
        {
            return m_InstanceManagement.CreateInstance<ICtrlNetworkStorage>(_creator, _NetworkStorage) as ICtrlNetworkStorageInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlStorageInternal CreateICtrlStorageInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlStorage>(_creator) as ICtrlStorageInternal;
        }
        /// <summary>
        /// Mirrors the network storage pair above, forwarding an ILogicStorage after the creator.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlStorageInternal CreateICtrlStorageInternal(string _creator, ILogicStorage _Storage)
        {
            return m_InstanceManagement.CreateInstance<ICtrlStorage>(_creator, _Storage) as ICtrlStorageInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlFilterDataInternal CreateICtrlFilterDataInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlFilterData>(_creator) as ICtrlFilterDataInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlChoiceValueInternal CreateICtrlChoiceValueInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChoiceValue>(_creator) as ICtrlChoiceValueInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAssetItemResumeInternal CreateICtrlAssetItemResumeInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAssetItemResume>(_creator) as ICtrlAssetItemResumeInternal;
        }
        /// <summary>
        /// The CIPRemoteConstants.ResumeAssetItem value and the CtrlAssetItemResumeStatus value
        /// reach CreateInstance in that order after the creator.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlAssetItemResumeInternal CreateICtrlAssetItemResumeInternal(string _creator, CIPRemoteConstants.ResumeAssetItem _type, CtrlAssetItemResumeStatus _status)
        {
            return m_InstanceManagement.CreateInstance<ICtrlAssetItemResume>(_creator, _type, _status) as ICtrlAssetItemResumeInternal;
        }

        /// <summary>
        /// Creator-only token overload. The two overloads below add values, and all three narrow to
        /// ICtrlTokenInternal.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTokenInternal CreateICtrlToken(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlToken>(_creator) as ICtrlTokenInternal;
        }
        /// <summary>
        /// The default of -1 for _param is filled in at each call site, so CreateInstance always
        /// receives five arguments from this overload, ending in -1 when the caller omits it.
        /// CreateICtrlToken(c, "a", x, father) binds here with "a" as the original value, x as the
        /// value and _param -1. CreateICtrlToken(c, "a", "b", father, 3) also binds here with
        /// _param 3.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTokenInternal CreateICtrlToken(string _creator, string _originalValue, Object _value, ICtrlToken _father, int _param = -1)
        {
            return m_InstanceManagement.CreateInstance<ICtrlToken>(_creator, _originalValue, _value, _father, _param) as ICtrlTokenInternal;
        }
        /// <summary>
        /// Adds a filter string between the original value and the value, so CreateInstance gets
        /// six arguments. With four arguments after the creator, the types decide the overload: (c,
        /// "a", "b", null, null) cannot use the overload above because null is not an int, so it
        /// lands here with filter "b", value null, father null and _param -1.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTokenInternal CreateICtrlToken(string _creator, string _originalValue, string _OriginalValueFilter, Object _value, ICtrlToken _father, int _param = -1)
        {
            return m_InstanceManagement.CreateInstance<ICtrlToken>(_creator, _originalValue, _OriginalValueFilter, _value, _father, _param) as ICtrlTokenInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSendToStatusRowInternal CreateICtrlSendToStatusRowInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSendToStatusRow>(_creator) as ICtrlSendToStatusRowInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSendToStatusInternal CreateICtrlSendToStatusInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSendToStatus>(_creator) as ICtrlSendToStatusInternal;
        }
        /// <summary>
        /// The target id and status follow the creator, so CreateInstance receives three arguments.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSendToStatusInternal CreateICtrlSendToStatusInternal(string _creator, int _targetId, CtrlSendToStatus _eSendToStatus)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSendToStatus>(_creator, _targetId, _eSendToStatus) as ICtrlSendToStatusInternal;
        }
        /// <summary>
        /// The storage and gigabit ids follow the target id and status in that order. Swapping the
        /// two trailing int arguments at a call site still compiles and silently exchanges them.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSendToStatusInternal CreateICtrlSendToStatusInternal(string _creator, int _targetId, CtrlSendToStatus _eSendToStatus, int _storageId, int _gigabitId)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSendToStatus>(_creator, _targetId, _eSendToStatus, _storageId, _gigabitId) as ICtrlSendToStatusInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlVtrInfoInternal CreateICtrlVtrInfoInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlVtrInfo>(_creator) as ICtrlVtrInfoInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlRemoteClientInternal CreateICtrlRemoteClient(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRemoteClient>(_creator) as ICtrlRemoteClientInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataBaseInternal CreateICtrlDataBase(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataBase>(_creator) as ICtrlDataBaseInternal;
        }

        /// <summary>
        /// The configuration creators from here through CreateICtrlVtrEntryConfig forward only the
        /// creator string. Each returns null rather than throwing when the object lacks its
        /// Internal interface, so a caller chaining a member access on the result fails with
        /// NullReferenceException at that point.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlIpAPIConfigInternal CreateICtrlIpAPIConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIpAPIConfig>(_creator) as ICtrlIpAPIConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlIPDirectorConfigInternal CreateICtrlIPDirectorConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIPDirectorConfig>(_creator) as ICtrlIPDirectorConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlIPDriveConfigInternal CreateICtrlIPDriveConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIPDriveConfig>(_creator) as ICtrlIPDriveConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlIPSchedulerConfigInternal CreateICtrlIPSchedulerConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIPSchedulerConfig>(_creator) as ICtrlIPSchedulerConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlRemoteConfigInternal CreateICtrlRemoteConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRemoteConfig>(_creator) as ICtrlRemoteConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlRemoteInstallerInfosInternal CreateICtrlRemoteInstallerInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRemoteInstallerInfos>(_creator) as ICtrlRemoteInstallerInfosInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlRoutageConfigInternal CreateICtrlRoutageConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRoutageConfig>(_creator) as ICtrlRoutageConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSynchroDBConfigInternal CreateICtrlSynchroDBConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSynchroDBConfig>(_creator) as ICtrlSynchroDBConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlVtrEngineConfigInternal CreateICtrlVtrEngineConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlVtrEngineConfig>(_creator) as ICtrlVtrEngineConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlVtrEntryConfigInternal CreateICtrlVtrEntryConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlVtrEntryConfig>(_creator) as ICtrlVtrEntryConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlConnectionInternal CreateICtrlConnection(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlConnection>(_creator) as ICtrlConnectionInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlVideoDisplayInformationInternal CreateICtrlVideoDisplayInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlVideoDisplayInformation>(_creator) as ICtrlVideoDisplayInformationInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlNearLineAccessRightsEntryInternal CreateICtrlNearLineAccessRightsEntry(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlNearLineAccessRightsEntry>(_creator) as ICtrlNearLineAccessRightsEntryInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlChannelInformationInternal CreateICtrlChannelInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelInformation>(_creator) as ICtrlChannelInformationInternal;
        }

        /// <summary>
        /// This one and the start mode creator below return the public parameter interfaces without
        /// narrowing, unlike most of their neighbours.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlPLTransitionParam CreateICtrlPlTransitionParam(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPLTransitionParam>(_creator);
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlPLStartModeParam CreateICtrlPlStartModeParam(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPLStartModeParam>(_creator);
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlIpdBasedPlaylistTagInternal CreateICtrlIpdBasedPlaylistTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIpdBasedPlaylistTag>(_creator) as ICtrlIpdBasedPlaylistTagInternal;
        }

        /// <summary>
        /// The logic playlist info is forwarded as the second argument, and the public interface is
        /// returned as produced.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlPlaylistInfoForDeleteUnused CreateICtrlPlaylistInfoForDeleteUnused(string _creator, ILogicPlaylistInfoForDeleteUnused _pl)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPlaylistInfoForDeleteUnused>(_creator, _pl);
        }

        /// <summary>
        /// The parameter is the LogicData ILogicLogAssetName, written out in full and forwarded
        /// unchanged.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlLogAssociatedClipInternal CreateICtrlLogAssociatedClip(string _creator, TORBETOR.IPDirector.Logic.LogicData.ILogicLogAssetName _logic)
        {
            return m_InstanceManagement.CreateInstance<ICtrlLogAssociatedClip>(_creator, _logic) as ICtrlLogAssociatedClipInternal;
        }

        /// <summary>
        /// The macro command creators from here through the timeline effect creator share one
        /// shape. An int index and a CtrlPlaylistMacroType follow the creator in that order, and
        /// the result is narrowed with as to the matching Internal interface. Index and type are
        /// not checked against each other here, so each creator accepts any macro type value.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeDefaultTransitionInternal CreateICtrlMacroCommandeDefaultTransition(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeDefaultTransition>(_creator, _Index, _Type) as ICtrlMacroCommandeDefaultTransitionInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeEffectInternal CreateICtrlMacroCommandeEffect(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeEffect>(_creator, _Index, _Type) as ICtrlMacroCommandeEffectInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeFreezeInternal CreateICtrlMacroCommandeFreeze(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeFreeze>(_creator, _Index, _Type) as ICtrlMacroCommandeFreezeInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeGPIInternal CreateICtrlMacroCommandeGPI(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeGPI>(_creator, _Index, _Type) as ICtrlMacroCommandeGPIInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeReplaceInternal CreateICtrlMacroCommandeReplace(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeReplace>(_creator, _Index, _Type) as ICtrlMacroCommandeReplaceInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeStartModeInternal CreateICtrlMacroCommandeStartMode(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeStartMode>(_creator, _Index, _Type) as ICtrlMacroCommandeStartModeInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeTagInternal CreateICtrlMacroCommandeTag(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeTag>(_creator, _Index, _Type) as ICtrlMacroCommandeTagInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlMacroCommandeTimelineEffectInternal CreateICtrlMacroCommandeTimelineEffect(string _creator, int _Index, CtrlPlaylistMacroType _Type)
        {
            return m_InstanceManagement.CreateInstance<ICtrlMacroCommandeTimelineEffect>(_creator, _Index, _Type) as ICtrlMacroCommandeTimelineEffectInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineConvertPlaylistInternal CreateICtrlDataTimelineConvertPlaylistInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineConvertPlaylist>(_creator) as ICtrlDataTimelineConvertPlaylistInternal;
        }
        /// <summary>
        /// Two routes lead to ICtrlDataTimelineElem. This one forwards a logic element and returns
        /// the public interface uncast. CreateICtrlDataTimelineElemInternal forwards only the
        /// creator and narrows to the Internal interface, so it alone can turn a missing interface
        /// into null.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineElem CreateICtrlDataTimelineElem(string _creator, ILogicDataTimelineElem _elem)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineElem>(_creator,_elem);
        }
        /// <summary>
        /// The Tle creators that follow take nothing but the creator string and each narrow with as
        /// to their own Internal interface.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleBlockInternal CreateICtrlTleBlockInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleBlock>(_creator) as ICtrlTleBlockInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleNewTagInfoInternal CreateICtrlTleNewTagInfoInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleNewTagInfo>(_creator) as ICtrlTleNewTagInfoInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTransitionInternal CreateICtrlTleTransitionInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleTransition>(_creator) as ICtrlTleTransitionInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTagSelectionInternal CreateICtrlTleTagSelectionInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleTagSelection>(_creator) as ICtrlTleTagSelectionInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleEffectInternal CreateICtrlTleEffectInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleEffect>(_creator) as ICtrlTleEffectInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleEffectGPIInternal CreateICtrlTleEffectGPIInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleEffectGPI>(_creator) as ICtrlTleEffectGPIInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineElemInternal CreateICtrlDataTimelineElemInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineElem>(_creator) as ICtrlDataTimelineElemInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleClipGPIInternal CreateICtrlTleClipGPIInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleClipGPI>(_creator) as ICtrlTleClipGPIInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleConfigInternal CreateICtrlTleConfigInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleConfig>(_creator) as ICtrlTleConfigInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleUserColorInternal CreateICtrlTleUserColorInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleUserColor>(_creator) as ICtrlTleUserColorInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleModeManagerInternal CreateICtrlTleModeManagerInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleModeManager>(_creator) as ICtrlTleModeManagerInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTimelineInternal CreateICtrlTleTimelineInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleTimeline>(_creator) as ICtrlTleTimelineInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineTleMakeClipInfoInternal CreateICtrlDataTimelineTleMakeClipInfoInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineTleMakeClipInfo>(_creator) as ICtrlDataTimelineTleMakeClipInfoInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTrackInternal CreateICtrlTleTrackInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleTrack>(_creator) as ICtrlTleTrackInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineInternal CreateICtrlDataTimelineInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimeline>(_creator) as ICtrlDataTimelineInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTransitionEffectParamInternal CreateICtrlTleTransitionEffectParamInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleTransitionEffectParam>(_creator) as ICtrlTleTransitionEffectParamInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineTrackInternal CreateICtrlDataTimelineTrackInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineTrack>(_creator) as ICtrlDataTimelineTrackInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineTagInternal CreateICtrlDataTimelineTagInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineTag>(_creator) as ICtrlDataTimelineTagInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineStorageInternal CreateICtrlDataTimelineStorageInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineStorage>(_creator) as ICtrlDataTimelineStorageInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineSourceItemInternal CreateICtrlDataTimelineSourceItemInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineSourceItem>(_creator) as ICtrlDataTimelineSourceItemInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineReplaceTagInternal CreateICtrlDataTimelineReplaceTagInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineReplaceTag>(_creator) as ICtrlDataTimelineReplaceTagInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineInfoGPIOutInternal CreateICtrlDataTimelineInfoGPIOutInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataTimelineInfoGPIOut>(_creator) as ICtrlDataTimelineInfoGPIOutInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlE2ASetCommitColorParamsInternal CreateICtrlE2ASetCommitColorParamsInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlE2ASetCommitColorParams>(_creator) as ICtrlE2ASetCommitColorParamsInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSetButtonParamsInternal CreateICtrlSetButtonParamsInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSetButtonParams>(_creator) as ICtrlSetButtonParamsInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSetChecksumDiffsParamsInternal CreateICtrlSetChecksumDiffsParamsInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSetChecksumDiffsParams>(_creator) as ICtrlSetChecksumDiffsParamsInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleActionObjectInternal CreateICtrlTleActionObjectInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleActionObject>(_creator) as ICtrlTleActionObjectInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleReplaceSettingsInternal CreateICtrlTleReplaceSettingsInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleReplaceSettings>(_creator) as ICtrlTleReplaceSettingsInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleReplaceGPIInternal CreateICtrlTleReplaceGPIInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTleReplaceGPI>(_creator) as ICtrlTleReplaceGPIInternal;
        }
        /// <summary>
        /// Unlike its neighbours, this uses an explicit cast rather than as. A result that does not
        /// implement ICtrlCheckDBDataInternal throws InvalidCastException here instead of producing
        /// null, while a null from CreateInstance still comes back as null.
        /// CreateICtrlCheckDBData(c, true, false) passes _isSameLogical true and _isSpecific false.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlCheckDBDataInternal CreateICtrlCheckDBData(string _creator, bool _isSameLogical, bool _isSpecific)
        {
            return (ICtrlCheckDBDataInternal)m_InstanceManagement.CreateInstance<ICtrlCheckDBData>(_creator, _isSameLogical, _isSpecific);
        }

        /// <summary>
        /// The CreatePlayer prefix exists only in these method names. The requested interfaces and
        /// the as narrowing follow the same pattern as the other creators.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlChannelInfosInternal CreatePlayerICtrlChannelInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlChannelInfos>(_creator) as ICtrlChannelInfosInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataPlayerInternal CreateICtrlDataPlayer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataPlayer>(_creator) as ICtrlDataPlayerInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlPlayerItemInternal CreatePlayerICtrlPlayerItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPlayerItem>(_creator) as ICtrlPlayerItemInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlClipInfoForGCInternal CreatePlayerICtrlClipInfoForGC(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlClipInfoForGC>(_creator) as ICtrlClipInfoForGCInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlIDLSMExInternal CreateICtrlIDLSMEx(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIDLSMEx>(_creator) as ICtrlIDLSMExInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlClipSummaryInternal CreatePlayerICtrlClipSummary(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlClipSummary>(_creator) as ICtrlClipSummaryInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlClipIPInfosInternal CreatePlayerICtrlClipIPInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlClipIPInfos>(_creator) as ICtrlClipIPInfosInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSourceInfoInternal CreatePlayerICtrlSourceInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSourceInfo>(_creator) as ICtrlSourceInfoInternal;
        }

        /// <summary>
        /// T, U and V must meet the node interface's constraints: U has to be usable as T and
        /// implement ICtrlDataBaseInternal&lt;U,V&gt; and IEquatable&lt;V&gt;, and T and V must be
        /// reference types. The node is requested directly as its Internal generic interface, so no
        /// cast follows. The parent tree must carry the same three type arguments, which also lets
        /// the compiler infer them from it.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeNodeInternal<T, U, V> CreateICtrlNestedSetTreeNode<T,U, V>(string _creator, TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeInternal<T, U, V> _parentTree)
            where T: class
            where U: T, TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataBaseInternal<U,V>, IEquatable<V>
            where V: class
        {
            return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeNodeInternal<T,U,V>>(_creator, _parentTree);
        }

        /// <summary>
        /// The tree is requested as its Internal generic form and returned without narrowing. Only
        /// the creator string is forwarded.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeInternal<T, U, V> CreateICtrlNestedSetTree<T,U, V>(string _creator)
            where T: class
            where U: T, TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataBaseInternal<U,V>, IEquatable<V>
            where V: class
        {
            return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeInternal<T,U,V>>(_creator);
        }

        /// <summary>
        /// Also forwards an existing node after the parent tree, and both must share T, U and V
        /// with the requested node. A call passing only a tree binds to the two-argument node
        /// overload above, so the third argument is never defaulted.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeNodeInternal<T, U, V> CreateICtrlNestedSetTreeNode<T,U,V>(string _creator, TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeInternal<T, U, V> _parentTree, TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeNodeInternal<T, U, V> _BasedOnNode)
            where T: class
            where U: T, TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataBaseInternal<U,V>, IEquatable<V>
            where V: class
        {
            return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeNodeInternal<T,U,V>>(_creator, _parentTree, _BasedOnNode);
        }

        /// <summary>
        /// Forwards an existing tree with the same type arguments as the second argument, from
        /// which T, U and V can be inferred. The creator-only tree overload offers nothing to infer
        /// from, so its calls must spell out all three type arguments.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeInternal<T, U, V> CreateICtrlNestedSetTree<T,U,V>(string _creator, TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeInternal<T, U, V> _BasedOnTree)
            where T: class
            where U: T, TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataBaseInternal<U,V>, IEquatable<V>
            where V: class
        {
            return m_InstanceManagement.CreateInstance<TORBETOR.IPDirector.Controler.CtrlData.ICtrlNestedSetTreeInternal<T,U,V>>(_creator, _BasedOnTree);
        }

        /// <summary>
        /// U must implement ICtrlDataBaseInternal&lt;V&gt; with one type argument, not the
        /// ICtrlDataBaseInternal&lt;U,V&gt; the nested-set creators require, so a type meeting one
        /// set of constraints need not meet the other. The only parameter is a string, so every
        /// call must give T, U and V explicitly.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlObservableCollectionInternal<T, U, V> CreateICtrlObservableCollection<T, U, V>(string _creator)
            where T : class
            where U : T, TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataBaseInternal<V>, IEquatable<V>
            where V : class
        {
            return m_InstanceManagement.CreateInstance<ICtrlObservableCollectionInternal<T, U, V>>(_creator);
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTargetHistoryJobInternal CreateICtrlTargetHistoryJob(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTargetHistoryJob>(_creator) as ICtrlTargetHistoryJobInternal;
        }
        /// <summary>
        /// Forwards the ILogicTargetHistoryJob after the creator and narrows with as; the overload
        /// above differs only in arity.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlTargetHistoryJobInternal CreateICtrlTargetHistoryJob(string _creator, TORBETOR.IPDirector.Logic.LogicData.ILogicTargetHistoryJob _LogicTHJ)
        {
            return m_InstanceManagement.CreateInstance<ICtrlTargetHistoryJob>(_creator, _LogicTHJ) as ICtrlTargetHistoryJobInternal;
        }

        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataSourceInternal CreateICtrlDataSource(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataSource>(_creator) as ICtrlDataSourceInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataSourceItemInternal CreateICtrlDataSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataSourceItem>(_creator) as ICtrlDataSourceItemInternal;
        }
        /// <summary>
        /// Forwards the ILogicSourceCtrlSourceItem as the second argument; the creator-only
        /// overload above passes one argument instead.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataSourceItemInternal CreateICtrlDataSourceItem(string _creator, TORBETOR.IPDirector.Logic.LogicData.ILogicSourceCtrlSourceItem _logicSourceCtrlSourceItem)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDataSourceItem>(_creator, _logicSourceCtrlSourceItem) as ICtrlDataSourceItemInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlSourceCtrlSourceItemInternal CreateICtrlSourceCtrlSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlSourceCtrlSourceItem>(_creator) as ICtrlSourceCtrlSourceItemInternal;
        }
        /// <summary>
        /// From here through CreateICtrlPLOSDConfig, each creator forwards one logic-layer object
        /// after the creator and returns the public interface as produced. A null from
        /// CreateInstance reaches the caller unchanged.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlLanguage CreateICtrlLanguage(string _creator, ILogicLanguage _language)
        {
            return m_InstanceManagement.CreateInstance<ICtrlLanguage>(_creator, _language);
        }
        /// <summary>
        /// The plural and singular GPI creators each take their own logic type, so passing one
        /// kind's logic object to the other's creator fails at compile time unless those types are
        /// related.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlInfoGPIIns CreateICtrlInfoGPIIns(string _creator, ILogicInfoGPIIns infoGPIIns)
        {
            return m_InstanceManagement.CreateInstance<ICtrlInfoGPIIns>(_creator, infoGPIIns);
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlInfoGPIIn CreateICtrlInfoGPIIn(string _creator, ILogicInfoGPIIn infoGPIIn)
        {
            return m_InstanceManagement.CreateInstance<ICtrlInfoGPIIn>(_creator, infoGPIIn);
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlInfoGPIOuts CreateICtrlInfoGPIOuts(string _creator, ILogicInfoGPIOuts infoGPIOuts)
        {
            return m_InstanceManagement.CreateInstance<ICtrlInfoGPIOuts>(_creator, infoGPIOuts);
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlInfoGPIOut CreateICtrlInfoGPIOut(string _creator, ILogicInfoGPIOut infoGPIOut)
        {
            return m_InstanceManagement.CreateInstance<ICtrlInfoGPIOut>(_creator, infoGPIOut);
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlPLOSDConfig CreateICtrlPLOSDConfig(string _creator, ILogicPLOSDConfig config)
        {
            return m_InstanceManagement.CreateInstance<ICtrlPLOSDConfig>(_creator, config);
        }
        /// <summary>
        /// Shares the name CreateICtrlTargetHistoryJob with the two overloads above but requests
        /// ICtrlRollGroup and returns ICtrlRollGroupInternal. The compiler chooses by the second
        /// argument's type, so CreateICtrlTargetHistoryJob(c, null) with a bare null is ambiguous
        /// between this and the ILogicTargetHistoryJob overload and compiles only if the null is
        /// cast.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlRollGroupInternal CreateICtrlTargetHistoryJob(string _creator, ILogicRollGroup _logicRollGroup)
        {
            return m_InstanceManagement.CreateInstance<ICtrlRollGroup>(_creator, _logicRollGroup) as ICtrlRollGroupInternal;
        }
        /// <summary>
        /// The XT server list creator and the entry creator below forward their logic source
        /// unchanged and return the public interfaces without narrowing.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlXTServerConfigList CreateICtrlXTServerConfigList(string _creator, ILogicXTServerConfigList _source)
        {
            return m_InstanceManagement.CreateInstance<ICtrlXTServerConfigList>(_creator, _source);
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlXTServerConfigInfo CreateICtrlXTServerConfigInfo(string _creator, ILogicXTServerConfigInfo _source)
        {
            return m_InstanceManagement.CreateInstance<ICtrlXTServerConfigInfo>(_creator, _source);
        }
        /// <summary>
        /// The DC creators from here through CreateICtrlDCProductionInternal take only the creator
        /// string and narrow with as. None registers through ControlerManagement.AddInstance, which
        /// this factory uses only for the player WithGuid and keyword panel creators.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCSettingsInternal CreateICtrlDCSettingsInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCSettings>(_creator) as ICtrlDCSettingsInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCGatewayInternal CreateICtrlDCGatewayInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCGateway>(_creator) as ICtrlDCGatewayInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCGatewayInputInternal CreateICtrlDCGatewayInputInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCGatewayInput>(_creator) as ICtrlDCGatewayInputInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCVideoAssigmentInternal CreateICtrlDCVideoAssigmentInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCVideoAssigment>(_creator) as ICtrlDCVideoAssigmentInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCAudioAssigmentInternal CreateICtrlDCAudioAssigmentInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCAudioAssigment>(_creator) as ICtrlDCAudioAssigmentInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCTargetInternal CreateICtrlDCTargetInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCTarget>(_creator) as ICtrlDCTargetInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCTakeInternal CreateICtrlDCTakeInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCTake>(_creator) as ICtrlDCTakeInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlDCProductionInternal CreateICtrlDCProductionInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlDCProduction>(_creator) as ICtrlDCProductionInternal;
        }
        /// <summary>
        /// The category, block and ingest group creators keep the same creator-only request and as
        /// narrowing, so each can return null when the Internal interface is missing.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlCategoryInternal CreateICtrlCategoryInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlCategory>(_creator) as ICtrlCategoryInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlBlockInternal CreateICtrlBlockInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlBlock>(_creator) as ICtrlBlockInternal;
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlIngestGroupInternal CreateICtrlIngestGroupInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<ICtrlIngestGroup>(_creator) as ICtrlIngestGroupInternal;
        }
        #endregion
#pragma warning restore 108
    }
}
