/*
 * Provides the logic layer with one shared factory for its internal objects. Callers reach it
 * through Instance and pass their own name as _creator. Each Create method hands that name and its
 * remaining arguments, in parameter order, to the inherited m_InstanceManagement and returns the
 * result. Methods typed to an internal interface apply an as cast, so they give null instead of
 * throwing when the created object lacks that interface; the others return the public interface
 * unchanged. Overloads that take a data-access object differ from the bare ones only by forwarding
 * that object.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic
{
    /// <summary>
    /// Builds the logic layer's internal objects (mostly logic wrappers around DataAccess objects),
    /// the way LogicFactory builds the public ones: every method forwards its caller name and
    /// arguments to the shared instance manager. An internal interface whose name gives no class
    /// (ILogicInternalX, ILogicXInternal) is created through the public interface of its class and
    /// handed back as the internal one.
    /// </summary>
    internal sealed class LogicFactoryInternal : FactoryBase
    {
        /// <summary>
        /// Built by the static initializer the first time the type is used. No code outside the
        /// class can create another instance. If the constructor throws, every later use of the
        /// type fails with a TypeInitializationException.
        /// </summary>
        private static LogicFactoryInternal m_Instance = new LogicFactoryInternal();

        /// <summary>
        /// Gives read access to the single instance. No code here reassigns m_Instance after the
        /// static initializer sets it.
        /// </summary>
        public static LogicFactoryInternal Instance { get { return m_Instance; } }

        /// <summary>
        /// Registers with the base under FrameworkList.Logic and the fixed name
        /// LogicFactoryInternal. The constructor is private, so Instance is the only way to reach
        /// the factory.
        /// </summary>
        private LogicFactoryInternal()
            : base(FrameworkList.Logic, "LogicFactoryInternal")
        {
        }

        /// <summary>
        /// Requests the public ILogicChoiceValue and narrows it to ILogicChoiceValueInternal. The
        /// Filter prefix in the method name does not change which type is requested.
        /// </summary>
        internal LogicData.ILogicChoiceValueInternal CreateFilterILogicChoiceValueInternal(string _creator)
        {
            // If the created object does not implement the internal interface, or CreateInstance
            // returns null, the as cast gives null. Callers must check before use, and every
            // narrowing method below behaves the same way.
            return m_InstanceManagement.CreateInstance<LogicData.ILogicChoiceValue>(_creator) as LogicData.ILogicChoiceValueInternal;
        }

        internal LogicData.ILogicColumnInternal CreateFilterILogicColumnInternal(string _creator)
        {
            // Same pattern: the public ILogicColumn is requested and narrowed to
            // ILogicColumnInternal.
            return m_InstanceManagement.CreateInstance<LogicData.ILogicColumn>(_creator) as LogicData.ILogicColumnInternal;
        }

        /// <summary>
        /// The filter token is forwarded as the only argument after _creator, and a null token is
        /// not rejected here.
        /// </summary>
        internal LogicData.ILogicFilterDataInternal CreateFilterILogicFilterDataInternal(string _creator, ILogicToken _FilterToken)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicFilterData>(_creator, _FilterToken) as LogicData.ILogicFilterDataInternal;
        }

        /// <summary>
        /// Forwards level then type, in parameter order, after the creator name.
        /// </summary>
        internal LogicData.ILogicListColumnInternal CreateFilterILogicListColumnInternal(string _creator, int _level, LogicFilter.LogicElementType _type)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicListColumn>(_creator, _level, _type) as LogicData.ILogicListColumnInternal;
        }

        /// <summary>
        /// Asset has two overloads, one with no data-access object and one forwarding an IDAAsset.
        /// Both narrow to ILogicInternalAsset, whose name puts Internal before the class name.
        /// </summary>
        internal LogicData.ILogicInternalAsset CreateILogicAsset(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAsset>(_creator) as LogicData.ILogicInternalAsset;
        }

        internal LogicData.ILogicInternalAsset CreateILogicAsset(string _creator, DataAccess.DADataObject.IDAAsset _da)
        {
            // For example, with _da set, the manager receives (_creator, _da). A result
            // implementing ILogicInternalAsset comes back as the same reference under that type;
            // anything else comes back as null.
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAsset>(_creator, _da) as LogicData.ILogicInternalAsset;
        }

        /// <summary>
        /// Same pair of overloads for asset items, with and without an IDAAssetItem, both narrowed
        /// to ILogicInternalAssetItem.
        /// </summary>
        internal LogicData.ILogicInternalAssetItem CreateILogicAssetItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAssetItem>(_creator) as LogicData.ILogicInternalAssetItem;
        }

        internal LogicData.ILogicInternalAssetItem CreateILogicAssetItem(string _creator, DataAccess.DADataObject.IDAAssetItem _da)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAssetItem>(_creator, _da) as LogicData.ILogicInternalAssetItem;
        }

        /// <summary>
        /// Only a creator-only overload exists for AvhTemplate.
        /// </summary>
        internal LogicData.ILogicInternalAvhTemplate CreateILogicAvhTemplate(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicAvhTemplate>(_creator) as LogicData.ILogicInternalAvhTemplate;
        }

        /// <summary>
        /// Returns the public ILogicBatchItem exactly as created. With no cast, a non-null result
        /// from the manager is never turned into null here, unlike the narrowing methods.
        /// </summary>
        internal LogicData.ILogicBatchItem CreateILogicBatchItem(string _creator, IDAVtrBatchItem _BatchItem)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBatchItem>(_creator, _BatchItem);
        }

        internal LogicData.ILogicBatchItemSendTo CreateILogicBatchItemSendTo(string _creator, DataAccess.DADataObject.IDAVtrBatchItemSendTo _BatchItemSendTo)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBatchItemSendTo>(_creator, _BatchItemSendTo);
        }

        /// <summary>
        /// The batch list, like batch items and their send-to entries, is returned without any
        /// narrowing cast.
        /// </summary>
        internal LogicData.ILogicBatchList CreateILogicBatchList(string _creator, IDAVtrBatchList _BatchList)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBatchList>(_creator, _BatchList);
        }

        /// <summary>
        /// Bin overloads: the second forwards an IDABin object even though its parameter is named
        /// _binID.
        /// </summary>
        internal LogicData.ILogicInternalBin CreateILogicBin(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBin>(_creator) as LogicData.ILogicInternalBin;
        }

        internal LogicData.ILogicInternalBin CreateILogicBin(string _creator, DataAccess.DADataObject.IDABin _binID)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBin>(_creator, _binID) as LogicData.ILogicInternalBin;
        }

        /// <summary>
        /// Takes a bin element type and an int id rather than a data-access object, and forwards
        /// both in that order. The result comes from the LogicBin namespace.
        /// </summary>
        internal LogicBin.ILogicBinElem CreateILogicBinElem(string _creator, RenlaNix.CIPRemoteConstants.BinElemType _binElemType, int _id)
        {
            return m_InstanceManagement.CreateInstance<LogicBin.ILogicBinElem>(_creator, _binElemType, _id);
        }

        /// <summary>
        /// BinRules mirrors the bin pair, with and without an IDABinRules, both narrowed to
        /// ILogicInternalBinRules.
        /// </summary>
        internal LogicData.ILogicInternalBinRules CreateILogicBinRules(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBinRules>(_creator) as LogicData.ILogicInternalBinRules;
        }

        internal LogicData.ILogicInternalBinRules CreateILogicBinRules(string _creator, DataAccess.DADataObject.IDABinRules _binRules)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBinRules>(_creator, _binRules) as LogicData.ILogicInternalBinRules;
        }

        /// <summary>
        /// Rule statistics are returned as the public interface with no cast.
        /// </summary>
        internal LogicData.ILogicBinRulesStat CreateILogicBinRulesStat(string _creator, DataAccess.DADataObject.IDABinRulesStat _binRulesStat)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicBinRulesStat>(_creator, _binRulesStat);
        }

        internal LogicData.ILogicCSVProfile CreateILogicCSVProfile(string _creator, IDACSVProfile _CSVProfile)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicCSVProfile>(_creator, _CSVProfile);
        }

        /// <summary>
        /// Takes no data-access object, so the manager receives only the creator name, and the
        /// result is not narrowed.
        /// </summary>
        internal LogicData.ILogicDCCut CreateILogicDCCut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCCut>(_creator);
        }

        /// <summary>
        /// The DC creators from here down to DCTarget take only the creator and narrow to their
        /// internal interfaces. Each can therefore give null as described above.
        /// </summary>
        internal LogicData.ILogicDCGatewayInternal CreateILogicDCGateway(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCGateway>(_creator) as LogicData.ILogicDCGatewayInternal;
        }

        internal LogicData.ILogicDCGatewayInputInternal CreateILogicDCGatewayInput(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCGatewayInput>(_creator) as LogicData.ILogicDCGatewayInputInternal;
        }

        internal LogicData.ILogicDCProductionInternal CreateILogicDCProduction(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCProduction>(_creator) as LogicData.ILogicDCProductionInternal;
        }

        /// <summary>
        /// Unlike its neighbours, this method carries the Internal suffix in its name, but it works
        /// the same way.
        /// </summary>
        internal LogicData.ILogicDCSettingsInternal CreateILogicDCSettingsInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCSettings>(_creator) as LogicData.ILogicDCSettingsInternal;
        }

        internal LogicData.ILogicDCTakeInternal CreateILogicDCTake(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCTake>(_creator) as LogicData.ILogicDCTakeInternal;
        }

        internal LogicData.ILogicDCTargetInternal CreateILogicDCTarget(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDCTarget>(_creator) as LogicData.ILogicDCTargetInternal;
        }

        /// <summary>
        /// Forwards an IDASource and returns the public ILogicDataSource directly.
        /// </summary>
        internal LogicData.ILogicDataSource CreateILogicDataSource(string _creator, DataAccess.DADataObject.IDASource _da)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataSource>(_creator, _da);
        }

        /// <summary>
        /// Timeline creators return public interfaces directly. Only this one takes no data-access
        /// object; the element, tag and track creators each forward the matching IDA object.
        /// </summary>
        internal LogicData.ILogicDataTimeline CreateILogicDataTimeline(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimeline>(_creator);
        }

        internal LogicData.ILogicDataTimelineElem CreateILogicDataTimelineElem(string _creator, DataAccess.DADataObject.IDATimelineElem _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineElem>(_creator, _daObject);
        }

        internal LogicData.ILogicDataTimelineTag CreateILogicDataTimelineTag(string _creator, DataAccess.DADataObject.IDATimelineTag _daTag)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineTag>(_creator, _daTag);
        }

        internal LogicData.ILogicDataTimelineTrack CreateILogicDataTimelineTrack(string _creator, DataAccess.DADataObject.IDATimelineTrack _daTrack)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDataTimelineTrack>(_creator, _daTrack);
        }

        internal LogicData.ILogicDebugData CreateILogicDebugData(string _creator, DataAccess.DADataObject.IDADebugDatas _data)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDebugData>(_creator, _data);
        }

        /// <summary>
        /// Directory has only a creator-only overload, narrowed to ILogicInternalDirectory.
        /// </summary>
        internal LogicData.ILogicInternalDirectory CreateILogicDirectory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicDirectory>(_creator) as LogicData.ILogicInternalDirectory;
        }

        /// <summary>
        /// _value is passed as given, with no check here for null or empty text. The result comes
        /// from the LogicUserManager namespace.
        /// </summary>
        internal LogicUserManager.ILogicDurationSetting CreateILogicDurationSetting(string _creator, string _value)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicDurationSetting>(_creator, _value);
        }

        /// <summary>
        /// Passes the command number and the parameter array after the creator. Neither a null nor
        /// an empty array is rejected here.
        /// </summary>
        internal LogicIpdp.ILogicEventData CreateILogicEventData(string _creator, int _commande, object[] _parameters)
        {
            return m_InstanceManagement.CreateInstance<LogicIpdp.ILogicEventData>(_creator, _commande, _parameters);
        }

        /// <summary>
        /// Two overloads exist. This one forwards four arguments in total; the next adds
        /// _CanBeUnknown after _OnlyPredefinedValue and forwards five. The shorter one supplies no
        /// value of its own for the missing flag.
        /// </summary>
        internal LogicUserManager.ILogicFFSpeedSetting CreateILogicFFSpeedSetting(string _creator, int _num, int _den, bool _OnlyPredefinedValue)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicFFSpeedSetting>(_creator, _num, _den, _OnlyPredefinedValue);
        }

        internal LogicUserManager.ILogicFFSpeedSetting CreateILogicFFSpeedSetting(string _creator, int _num, int _den, bool _OnlyPredefinedValue, bool _CanBeUnknown)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicFFSpeedSetting>(_creator, _num, _den, _OnlyPredefinedValue, _CanBeUnknown);
        }

        /// <summary>
        /// Forwards a data-access filter request from the DAFilter namespace and narrows the result
        /// to ILogicFilterRequestInternal.
        /// </summary>
        internal LogicData.ILogicFilterRequestInternal CreateILogicFilterRequestInternal(string _creator, DataAccess.DAFilter.IDAFilterRequest _daFilterRequest)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicFilterRequest>(_creator, _daFilterRequest) as LogicData.ILogicFilterRequestInternal;
        }

        internal LogicData.ILogicIDLSMEx CreateILogicIDLSMEx(string _creator, DataAccess.DADataObject.IDAIDLSMEx _source)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIDLSMEx>(_creator, _source);
        }

        /// <summary>
        /// Single GPI inputs and outputs and their plural collections each have their own creator.
        /// Each forwards the matching data-access object and returns the public interface.
        /// </summary>
        internal LogicData.ILogicInfoGPIIn CreateILogicInfoGPIIn(string _creator, DataAccess.DADataObject.IDAInfoGPIIn _other)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIIn>(_creator, _other);
        }

        internal LogicData.ILogicInfoGPIIns CreateILogicInfoGPIIns(string _creator, DataAccess.DADataObject.IDAInfoGPIIns _daInfoGPIIns)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIIns>(_creator, _daInfoGPIIns);
        }

        internal LogicData.ILogicInfoGPIOut CreateILogicInfoGPIOut(string _creator, DataAccess.DADataObject.IDAInfoGPIOut _other)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIOut>(_creator, _other);
        }

        internal LogicData.ILogicInfoGPIOuts CreateILogicInfoGPIOuts(string _creator, DataAccess.DADataObject.IDAInfoGPIOuts _daInfoGPIOuts)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicInfoGPIOuts>(_creator, _daInfoGPIOuts);
        }

        /// <summary>
        /// Internal appears in both the method name and the return type here. The public
        /// ILogicRemotePSettings is requested and then narrowed.
        /// </summary>
        internal LogicData.ILogicInternalRemotePSettings CreateILogicInternalRemotePSettings(string _creator, DataAccess.DADataObject.IDARemotePSettings _settings)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicRemotePSettings>(_creator, _settings) as LogicData.ILogicInternalRemotePSettings;
        }

        internal LogicData.ILogicIpdBasedPlaylist CreateILogicIpdBasedPlaylist(string _creator, DataAccess.DADataObject.IDAIpdBasedPlaylist _source)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpdBasedPlaylist>(_creator, _source);
        }

        internal LogicData.ILogicIpdBasedPlaylistItem CreateILogicIpdBasedPlaylistItem(string _creator, DataAccess.DADataObject.IDAIpdBasedPlaylistItem _source)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicIpdBasedPlaylistItem>(_creator, _source);
        }

        /// <summary>
        /// Keyword family: the keyword, grid, grid element and grid tab creators each forward the
        /// matching IDA object without narrowing.
        /// </summary>
        internal LogicData.ILogicKeyword CreateILogicKeyword(string _creator, DataAccess.DADataObject.IDAKeyword _Keyword)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeyword>(_creator, _Keyword);
        }

        internal LogicData.ILogicKeywordGrid CreateILogicKeywordGrid(string _creator, DataAccess.DADataObject.IDAKeywordGrid _KeywordGrid)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGrid>(_creator, _KeywordGrid);
        }

        internal LogicData.ILogicKeywordGridElem CreateILogicKeywordGridElem(string _creator, DataAccess.DADataObject.IDAKeywordGridElem _kwdGridItem)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGridElem>(_creator, _kwdGridItem);
        }

        /// <summary>
        /// Takes the internal keyword grid element interface rather than a data-access object, plus
        /// a flag. Both are forwarded in that order.
        /// </summary>
        internal LogicData.ILogicKeywordGridElemDragDrop CreateILogicKeywordGridElemDragDrop(string _creator, ILogicInternalKeywordGridElem _kwgelem, bool _FromListView)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGridElemDragDrop>(_creator, _kwgelem, _FromListView);
        }

        internal LogicData.ILogicKeywordGridTab CreateILogicKeywordGridTab(string _creator, DataAccess.DADataObject.IDAKeywordGridTab _kwdGridTab)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordGridTab>(_creator, _kwdGridTab);
        }

        /// <summary>
        /// The keyword tree and its elements are created with only the creator name.
        /// </summary>
        internal LogicData.ILogicKeywordTree CreateILogicKeywordTree(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordTree>(_creator);
        }

        internal LogicData.ILogicKeywordTreeElem CreateILogicKeywordTreeElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicKeywordTreeElem>(_creator);
        }

        /// <summary>
        /// Returns the public ILogicLanguage without narrowing it to ILogicLanguageInternal.
        /// </summary>
        internal LogicData.ILogicLanguage CreateILogicLanguage(string _creator, DataAccess.DADataObject.IDALanguage _other)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLanguage>(_creator, _other);
        }

        /// <summary>
        /// Layout, layout form and layout tag creators each forward their IDA object unchanged.
        /// </summary>
        internal LogicData.ILogicLayout CreateILogicLayout(string _creator, DataAccess.DADataObject.IDALayout _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayout>(_creator, _daObject);
        }

        internal LogicData.ILogicLayoutForm CreateILogicLayoutForm(string _creator, DataAccess.DADataObject.IDALayOutForm _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayoutForm>(_creator, _daObject);
        }

        internal LogicData.ILogicLayoutTag CreateILogicLayoutTag(string _creator, DataAccess.DADataObject.IDALayOutTag _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLayoutTag>(_creator, _daObject);
        }

        /// <summary>
        /// Log has only a creator-only overload, narrowed to ILogicInternalLog.
        /// </summary>
        internal LogicData.ILogicInternalLog CreateILogicLog(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLog>(_creator) as LogicData.ILogicInternalLog;
        }

        internal LogicData.ILogicLogsheet CreateILogicLogsheet(string _creator, DataAccess.DADataObject.IDALogsheet _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicLogsheet>(_creator, _daObject);
        }

        /// <summary>
        /// The three machine id masks, for play, rec and vtr, come from the LogicIpdp namespace and
        /// take only the creator.
        /// </summary>
        internal LogicIpdp.ILogicMachineIdMaskPlay CreateILogicMachineIdMaskPlay(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicIpdp.ILogicMachineIdMaskPlay>(_creator);
        }

        internal LogicIpdp.ILogicMachineIdMaskRec CreateILogicMachineIdMaskRec(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicIpdp.ILogicMachineIdMaskRec>(_creator);
        }

        internal LogicIpdp.ILogicMachineIdMaskVtr CreateILogicMachineIdMaskVtr(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicIpdp.ILogicMachineIdMaskVtr>(_creator);
        }

        internal LogicData.ILogicMedia CreateILogicMedia(string _creator, DataAccess.DADataObject.IDAMedia _media)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMedia>(_creator, _media);
        }

        /// <summary>
        /// Forwards the IDAProfile and narrows the result to ILogicMetaDataProfileInternal.
        /// </summary>
        internal LogicData.ILogicMetaDataProfileInternal CreateILogicMetaDataProfileInternal(string _creator, DataAccess.DADataObject.IDAProfile _dataObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataProfile>(_creator, _dataObject) as LogicData.ILogicMetaDataProfileInternal;
        }

        /// <summary>
        /// Takes the concrete MetaDataProfile class, not an interface, followed by the
        /// IDAProfileUFs. The two are forwarded in that order after the creator.
        /// </summary>
        internal LogicData.ILogicMetaDataProfileUFsInternal CreateILogicMetaDataProfileUFsInternal(string _creator, LogicData.MetaDataProfile _ilogicMetaDataProfileInternal, DataAccess.DADataObject.IDAProfileUFs _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataProfileUFs>(_creator, _ilogicMetaDataProfileInternal, _daObject) as LogicData.ILogicMetaDataProfileUFsInternal;
        }

        /// <summary>
        /// Combo field values come in two overloads, with and without an IDAUFComboFieldValue, both
        /// narrowed.
        /// </summary>
        internal LogicData.ILogicMetaDataUFComboFieldValueInternal CreateILogicMetaDataUFComboFieldValueInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataUFComboFieldValue>(_creator) as LogicData.ILogicMetaDataUFComboFieldValueInternal;
        }

        internal LogicData.ILogicMetaDataUFComboFieldValueInternal CreateILogicMetaDataUFComboFieldValueInternal(string _creator, DataAccess.DADataObject.IDAUFComboFieldValue _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataUFComboFieldValue>(_creator, _daObject) as LogicData.ILogicMetaDataUFComboFieldValueInternal;
        }

        /// <summary>
        /// Profile definitions follow the same two-overload pattern with IDAUFProfileDefinition.
        /// </summary>
        internal LogicData.ILogicMetaDataUFProfileDefinitionInternal CreateILogicMetaDataUFProfileDefinitionInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataUFProfileDefinition>(_creator) as LogicData.ILogicMetaDataUFProfileDefinitionInternal;
        }

        internal LogicData.ILogicMetaDataUFProfileDefinitionInternal CreateILogicMetaDataUFProfileDefinitionInternal(string _creator, DataAccess.DADataObject.IDAUFProfileDefinition _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMetaDataUFProfileDefinition>(_creator, _daObject) as LogicData.ILogicMetaDataUFProfileDefinitionInternal;
        }

        /// <summary>
        /// Forwards five values after the creator in fixed order. _HasTimeStamp and _TimeStamp
        /// travel separately, so the flag is passed even when the stamp is null.
        /// </summary>
        internal LogicIpdp.ILogicMsgInfo CreateILogicMsgInfo(string _creator, uint _MachineID, LogicIpdp.LogicSocketStaticType _ApplicationID, bool _HasTimeStamp, LogicIpdp.ILogicTimeStamp _TimeStamp, uint _Ticket)
        {
            return m_InstanceManagement.CreateInstance<LogicIpdp.ILogicMsgInfo>(_creator, _MachineID, _ApplicationID, _HasTimeStamp, _TimeStamp, _Ticket);
        }

        internal LogicData.ILogicMulticamInformation CreateILogicMulticamInformation(string _creator, DataAccess.DADataObject.IDAMulticamInformation _info)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicMulticamInformation>(_creator, _info);
        }

        /// <summary>
        /// Takes an object from the DANetConfiguration namespace rather than from DADataObject.
        /// </summary>
        internal LogicData.ILogicNetConfigurationData CreateILogicNetConfigurationData(string _creator, DataAccess.DANetConfiguration.IDANetConfiguration _da)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicNetConfigurationData>(_creator, _da);
        }

        /// <summary>
        /// NetworkStorage has two overloads, with and without an IDANetworkStorage, both narrowed
        /// to ILogicNetworkStorageInternal.
        /// </summary>
        internal LogicData.ILogicNetworkStorageInternal CreateILogicNetworkStorageInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicNetworkStorage>(_creator) as LogicData.ILogicNetworkStorageInternal;
        }

        internal LogicData.ILogicNetworkStorageInternal CreateILogicNetworkStorageInternal(string _creator, DataAccess.DADataObject.IDANetworkStorage _NetworkStorage)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicNetworkStorage>(_creator, _NetworkStorage) as LogicData.ILogicNetworkStorageInternal;
        }

        /// <summary>
        /// Returns the public ILogicPLOSDConfig, not ILogicPLOSDConfigInternal.
        /// </summary>
        internal LogicData.ILogicPLOSDConfig CreateILogicPLOSDConfig(string _creator, DataAccess.DADataObject.IDAPLOSDConfig _config)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicPLOSDConfig>(_creator, _config);
        }

        /// <summary>
        /// Returns the public ILogicPlayerItem, not ILogicPlayerItemInternal.
        /// </summary>
        internal LogicData.ILogicPlayerItem CreateILogicPlayerItem(string _creator, DataAccess.DADataObject.IDAPlayerItem _da)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicPlayerItem>(_creator, _da);
        }

        /// <summary>
        /// Takes a setting object from the DAUserManager namespace and returns the public setting
        /// interface.
        /// </summary>
        internal LogicUserManager.ILogicSettingBase CreateILogicSettingBase(string _creator, DataAccess.DAUserManager.IDASettingDBBase _settingDBBase)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicSettingBase>(_creator, _settingDBBase);
        }

        internal LogicData.ILogicSourceItem CreateILogicSourceItem(string _creator, DataAccess.DADataObject.IDASourceItem _da)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicSourceItem>(_creator, _da);
        }

        /// <summary>
        /// Storage and target creators each forward their IDA object and return the public
        /// interface.
        /// </summary>
        internal LogicData.ILogicStorage CreateILogicStorage(string _creator, DataAccess.DADataObject.IDAStorage _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicStorage>(_creator, _daObject);
        }

        internal LogicData.ILogicTarget CreateILogicTarget(string _creator, DataAccess.DADataObject.IDATarget _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicTarget>(_creator, _daObject);
        }

        /// <summary>
        /// The parameter here is named value, without the usual underscore, and is forwarded
        /// unchanged.
        /// </summary>
        internal LogicUserManager.ILogicTimeSetting CreateILogicTimeSetting(string _creator, string value)
        {
            return m_InstanceManagement.CreateInstance<LogicUserManager.ILogicTimeSetting>(_creator, value);
        }

        /// <summary>
        /// The token interfaces live in the LogicFilter namespace. The public ILogicToken is
        /// requested and narrowed to ILogicTokenInternal.
        /// </summary>
        internal LogicFilter.ILogicTokenInternal CreateILogicTokenInternal(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicFilter.ILogicToken>(_creator) as LogicFilter.ILogicTokenInternal;
        }

        /// <summary>
        /// Toolbar and toolbar item creators forward their IDA objects without narrowing.
        /// </summary>
        internal LogicData.ILogicToolBar CreateILogicToolBar(string _creator, DataAccess.DADataObject.IDAToolBar _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicToolBar>(_creator, _daObject);
        }

        internal LogicData.ILogicToolBarItem CreateILogicToolBarItem(string _creator, DataAccess.DADataObject.IDAToolBarItem _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicToolBarItem>(_creator, _daObject);
        }

        /// <summary>
        /// Returns the public ILogicUser, not ILogicUserInternal.
        /// </summary>
        internal LogicData.ILogicUser CreateILogicUser(string _creator, DataAccess.DADataObject.IDAUsers _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicUser>(_creator, _daObject);
        }

        /// <summary>
        /// XML unit and its serial number creators forward their IDA objects without narrowing.
        /// </summary>
        internal LogicData.ILogicXMLUnit CreateILogicXMLUnit(string _creator, DataAccess.DADataObject.IDAXMLUnit _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXMLUnit>(_creator, _daObject);
        }

        internal LogicData.ILogicXMLUnitSerialNumber CreateILogicXMLUnitSerialNumber(string _creator, DataAccess.DADataObject.IDAXMLUnitSerialNumber _daObject)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXMLUnitSerialNumber>(_creator, _daObject);
        }

        internal LogicData.ILogicXTServerConfigInfo CreateILogicXTServerConfigInfo(string _creator, DataAccess.DADataObject.IDAXtServerConfigInfo _source)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicXTServerConfigInfo>(_creator, _source);
        }

        /// <summary>
        /// The three V01 creators, for clip, playlist and timeline, each forward the matching IDA
        /// object and return the public interface.
        /// </summary>
        internal LogicData.ILogicwsClip_V01 CreateILogicwsClip_V01(string _creator, DataAccess.DADataObject.IDAwsClip_V01 _daClip)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicwsClip_V01>(_creator, _daClip);
        }

        internal LogicData.ILogicwsPlaylist_V01 CreateILogicwsPlaylist_V01(string _creator, DataAccess.DADataObject.IDAwsPlaylist_V01 _daPlaylist)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicwsPlaylist_V01>(_creator, _daPlaylist);
        }

        internal LogicData.ILogicwsTimeline_V01 CreateILogicwsTimeline_V01(string _creator, DataAccess.DADataObject.IDAwsTimeline_V01 _daTimeline)
        {
            return m_InstanceManagement.CreateInstance<LogicData.ILogicwsTimeline_V01>(_creator, _daTimeline);
        }

        /// <summary>
        /// Eleven values follow the creator: two int ids, a list and eight bool flags. Because the
        /// flags sit side by side, swapping two of them still compiles but changes their meaning.
        /// </summary>
        internal ILogicClipSaveIntoDBReturnValue CreateClipSaveIntoDBReturnValue(string _creator, int _assetID, int _assetItemId, List<IDAAssetItem> _linkedAssetItem, bool _modifyTcIn,
            bool _tcRestripped, bool _varIDChanged, bool _clipRetrimmed, bool _fillAndKeyTypeChanged, bool _LimitInChanged, bool _IPClipNameChanged, bool _ClipLouthIDChanged)
        {
            // The list reference is forwarded as given, and a null list is not rejected here.
            return m_InstanceManagement.CreateInstance<ILogicClipSaveIntoDBReturnValue>(_creator, _assetID, _assetItemId, _linkedAssetItem, _modifyTcIn,
                _tcRestripped, _varIDChanged, _clipRetrimmed, _fillAndKeyTypeChanged, _LimitInChanged, _IPClipNameChanged, _ClipLouthIDChanged);
        }

        /// <summary>
        /// Returns an event channel from the LogicStatusPollingServer namespace, built with only
        /// the creator.
        /// </summary>
        internal LogicStatusPollingServer.ILogicEventChannel CreateILogicEventChannel(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicStatusPollingServer.ILogicEventChannel>(_creator);
        }

        /// <summary>
        /// The generic T fixes the type of both values, which are forwarded old then new, after the
        /// channel.
        /// </summary>
        internal LogicStatusPollingServer.ILogicStatusPollingChannelValueEventData<T> CreateILogicStatusPollingChannelValueEventData<T>(string _creator, LogicStatusPollingServer.ILogicEventChannel _eventChannel, T _oldValue, T _newValue)
        {
            return m_InstanceManagement.CreateInstance<LogicStatusPollingServer.ILogicStatusPollingChannelValueEventData<T>>(_creator, _eventChannel, _oldValue, _newValue);
        }

        /// <summary>
        /// Returns the static-style synchro DB server interface, built with only the creator.
        /// </summary>
        internal LogicStatusPollingServer.ILogicStatusPollingSynchroDBServerStatic CreateILogicStatusPollingSynchroDBServer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicStatusPollingServer.ILogicStatusPollingSynchroDBServerStatic>(_creator);
        }

        /// <summary>
        /// Requests the public ILogicTimeline and narrows it to ILogicInternalTimeline, so the
        /// result can be null.
        /// </summary>
        internal LogicTimeline.ILogicInternalTimeline CreateILogicInternalTimeline(string _creator)
        {
            return m_InstanceManagement.CreateInstance<LogicTimeline.ILogicTimeline>(_creator) as LogicTimeline.ILogicInternalTimeline;
        }

        /// <summary>
        /// T must be a class, while U is unconstrained. This overload creates the list with only
        /// the creator name.
        /// </summary>
        internal ILogicListInternal<T, U> CreateILogicListInternal<T, U>(string _creator) where T : class
        {
            return m_InstanceManagement.CreateInstance<ILogicListInternal<T, U>>(_creator);
        }

        /// <summary>
        /// Forwards an IList of U after the creator. A null list is not rejected here.
        /// </summary>
        internal ILogicListInternal<T, U> CreateILogicListInternal<T, U>(string _creator, IList<U> _daObjects) where T : class
        {
            return m_InstanceManagement.CreateInstance<ILogicListInternal<T, U>>(_creator, _daObjects);
        }

        /// <summary>
        /// U must derive from T and implement IConvertible of V. V must be a class implementing
        /// IDANestedSet over itself, so a data-access node type names its own type as the argument.
        /// </summary>
        internal ILogicNestedSetTreeInternal<T, U, V> CreateILogicNestedSetTree<T, U, V>(string _creator)
            where T : class where U : T, IConvertible<V> where V : class, IDANestedSet<V>
        {
            return m_InstanceManagement.CreateInstance<ILogicNestedSetTreeInternal<T, U, V>>(_creator);
        }

        /// <summary>
        /// Same constraints as the tree creator. It builds a single node that takes its data
        /// through From, with only the creator passed here.
        /// </summary>
        internal ILogicNestedSetTreeNodeInternal<T, U, V> CreateILogicNestedSetTreeNode<T, U, V>(string _creator)
            where T : class where U : T, IConvertible<V> where V : class, IDANestedSet<V>
        {
            return m_InstanceManagement.CreateInstance<ILogicNestedSetTreeNodeInternal<T, U, V>>(_creator);
        }
    }
}
