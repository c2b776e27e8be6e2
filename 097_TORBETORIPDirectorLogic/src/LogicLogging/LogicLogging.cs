/*
 * Declares, for use inside this assembly, the contract of a logging manager and several small
 * interfaces for individual logging actions. Most queries wrap their value in
 * ReturnCodeGeneric<T>, or return a bare ReturnCode, so a status travels with every such result.
 * The Create...Action methods return an action-specific ...Check type. The params interfaces hold
 * the inputs those methods take, and the execute interfaces bind a params type, a check type and
 * IEmpty through ILogicActionExecuteBase. Changes are announced by events whose payload is a list
 * of ILogicLogEventArgEntry, a HashSet of Guid, a single logsheet or an ILogicLsmSerialNum.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    /// <summary>
    /// Being internal, this contract can be referenced only from this assembly or its friend
    /// assemblies. Any implementer must also provide every member of ILogicMngtActionBase.
    /// </summary>
    internal interface ILogicLoggingManager : ILogicMngtActionBase
    {
        /// <summary>
        /// The flags and the hierarchy are get-only here, so callers holding the interface cannot
        /// change them through it.
        /// </summary>
        bool AutoClipToLog { get; }
        bool AutomaticExportLog { get; }
        /// <summary>
        /// Its type matches the payload of eHierarchyChanged, so a handler receives a value of the
        /// same type this property exposes. Nothing in the interface forces callers to check
        /// IsHierarchyInitialize before reading it.
        /// </summary>
        ILogicNestedSetTree<ILogicLogsheet> LogsheetHierarchy { get; }
        bool IsHierarchyInitialize { get; }
        /// <summary>
        /// This has a setter and is a List&lt;int&gt;, so callers can replace the whole list or
        /// mutate the returned list in place.
        /// </summary>
        System.Collections.Generic.List<int> RegisteredLogsheets { get; set; }
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, ILogicNestedSetTree<ILogicLogsheet>>.IPEventEventHandler eHierarchyChanged;
        /// <summary>
        /// These three events share one payload type, a List&lt;ILogicLogEventArgEntry&gt;, so one
        /// raise can report several entries at once.
        /// </summary>
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, System.Collections.Generic.List<ILogicLogEventArgEntry>>.IPEventEventHandler eLogsAdded;
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, System.Collections.Generic.List<ILogicLogEventArgEntry>>.IPEventEventHandler eLogsDeleted;
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, System.Collections.Generic.List<ILogicLogEventArgEntry>>.IPEventEventHandler eLogsUpdated;
        /// <summary>
        /// These payloads are a HashSet&lt;Guid&gt;, so a Guid appears at most once per raise and
        /// the set has no defined order.
        /// </summary>
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, System.Collections.Generic.HashSet<System.Guid>>.IPEventEventHandler eLogsAddedForDBActiveX;
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, System.Collections.Generic.HashSet<System.Guid>>.IPEventEventHandler eLogsDeletedForDBActiveX;
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, System.Collections.Generic.HashSet<System.Guid>>.IPEventEventHandler eLogsUpdatedForDBActiveX;
        /// <summary>
        /// The payload is an ILogicLsmSerialNum object, while CreateDropRecorderInLogsheetAction
        /// takes the serial number as a plain UInt32.
        /// </summary>
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, ILogicLsmSerialNum>.IPEventEventHandler eRecorderManaged;
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, ILogicLogsheet>.IPEventEventHandler eLogsheetUpdated;
        event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicLoggingManager, ILogicLogsheet>.IPEventEventHandler eLogsheetRemoved;
        /// <summary>
        /// The logsheet is identified by int id rather than by object. The count comes back inside
        /// ReturnCodeGeneric&lt;int&gt;, so read its status before trusting the number.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<int> CountLogInLogsheet(int _logsheetID);
        /// <summary>
        /// One bool answers for the whole list of ids, not for each id in it.
        /// </summary>
        bool IsLogDeactivated(System.Collections.Generic.List<int> _logIDs);
        /// <summary>
        /// The overloads are told apart by the type of the first argument (LogicLOG or LogicEvent)
        /// and by the element type of the array. With params, a call with a LogicEvent value and
        /// the ints 5 and 7 binds to the _logsheetIDs overload and receives new[] {5, 7}. A call
        /// with no ids passes an empty array.
        /// </summary>
        bool CanI(TORBETOR.IPDirector.Logic.LogicUserManager.LogicLOG _Action, params int[] _LOGIDs);
        /// <summary>
        /// This overload's array is not params, so the caller must build the array and pass the
        /// logsheet explicitly. A call such as CanI(action, 1, 2) cannot bind here.
        /// </summary>
        bool CanI(TORBETOR.IPDirector.Logic.LogicUserManager.LogicLOG _Action, int[] _LOGIDs, ILogicLogsheet logsheet);
        bool CanI(TORBETOR.IPDirector.Logic.LogicUserManager.LogicEvent _Action, params ILogicLogsheet[] _logsheets);
        bool CanI(TORBETOR.IPDirector.Logic.LogicUserManager.LogicEvent _logicEvent, params ILogicDataTimeline[] _timelines);
        bool CanI(TORBETOR.IPDirector.Logic.LogicUserManager.LogicEvent _logicEvent, params int[] _logsheetIDs);

        /// <summary>
        /// The Create...Action methods below do not return a bool; each hands back a
        /// ReturnCodeGeneric wrapping its own ...Check interface.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicMirrorBinToLogHierarchyCheck> CreateMirrorBinToLogHierarchyAction(ILogicBin _bin);
        /// <summary>
        /// The two overloads name the assets differently: one takes a list of asset Guids, the
        /// other takes ILogicLogsheetAssetInfo profiles.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDeleteLogsheetAssetCheck> CreateDeleteLogsheetAssetAction(ILogicLogsheet _logsheet, System.Collections.Generic.List<System.Guid> _assetItem);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDeleteLogsheetAssetCheck> CreateDeleteLogsheetAssetAction(ILogicLogsheet _logsheet, System.Collections.Generic.IList<ILogicLogsheetAssetInfo> _profile);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDeleteLogsheetCheck> CreateDeleteLogsheetAction(ILogicLogsheet _logsheet);
        /// <summary>
        /// Unlike the one-argument overload, this one takes an explicit AutoExportMode.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDeleteLogsheetCheck> CreateDeleteLogsheetAction(ILogicLogsheet _logsheet, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AutoExportMode _autoexportMode);
        /// <summary>
        /// One _activate flag selects the direction, so the same method covers both activating and
        /// deactivating.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDeactivateLogsheetCheck> CreateDeactivateLogsheetAction(ILogicLogsheet _logsheet,bool _activate);
        /// <summary>
        /// C# default values are compiled into each call site. A caller using this interface gets
        /// _saveCurrentUF = true whatever default an implementation declares.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicUpdateLogCheck> CreateUpdateLogAction(ILogicLog _log, ILogicLogsheet _logsheet, bool _generateThumbnail, bool _saveMetaData, bool _saveCurrentUF = true);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicUpdateMultiLogCheck> CreateUpdateMultiLogAction(ILogicLog _log, System.Collections.Generic.List<ILogicLog> _ListLogs, bool _multiEditClear);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicRenameLogsheetCheck> CreateRenameLogsheetAction(ILogicLogsheet _logsheet, System.String _name);
        /// <summary>
        /// Callers that omit _onMedias pass null, so implementations receive null here.
        /// ILogicProtectAllLogParams.OnMedias has the same list type.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicProtectAllLogCheck> CreateProtectAllLogAction(ILogicLogsheet _logsheet, System.Collections.Generic.List<ILogicLogsheetRelevantMedia> _onMedias = null);
        /// <summary>
        /// An IEnumerable argument may be a deferred query, and a deferred query is evaluated again
        /// each time it is enumerated.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDeleteLogCheck> CreateDeleteLogAction(System.Collections.Generic.IEnumerable<int> _logsID);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDeleteLogCheck> CreateDeleteLogAction(System.Collections.Generic.IEnumerable<int> _logsID, TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AutoExportMode _autoexportMode);
        /// <summary>
        /// The overloads differ only in the LogicExportType argument, which the shorter one leaves
        /// out.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetCsvCheck> CreateExportLogsheetCsvAction(string _FileName, TORBETOR.IPDirector.Logic.LogicData.LogicExportType _exportType, ILogicLogsheet _ls, ILogicCSVFormat Format);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetCsvCheck> CreateExportLogsheetCsvAction(string _FileName, ILogicLogsheet _ls, ILogicCSVFormat Format);
        /// <summary>
        /// Each of the three XmlV1 overloads adds one argument: ExportManual, then _offsetTC. The
        /// offset is passed as a string here, while CreateSetOffsetAction takes a TimeCode.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetXmlV1Check> CreateExportLogsheetXmlV1Action(string _FileName, ILogicLogsheet _ls);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetXmlV1Check> CreateExportLogsheetXmlV1Action(string _FileName, ILogicLogsheet _ls,bool ExportManual);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetXmlV1Check> CreateExportLogsheetXmlV1Action(string _FileName, ILogicLogsheet _ls,  bool ExportManual, string _offsetTC);
        /// <summary>
        /// The XmlV2 overloads mirror the XmlV1 set argument for argument.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetXmlV2Check> CreateExportLogsheetXmlV2Action(string _FileName, ILogicLogsheet _ls);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetXmlV2Check> CreateExportLogsheetXmlV2Action(string _FileName, ILogicLogsheet _ls, bool exportManual);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicExportLogsheetXmlV2Check> CreateExportLogsheetXmlV2Action(string _FileName, ILogicLogsheet _ls, bool exportManual, string _offsetTC);
        /// <summary>
        /// The five overloads choose whether a parent logsheet, the _saveRR and _saveMetadata
        /// flags, and a protect-media Guid list are passed. Only the longest one takes
        /// _protectMedia and _saveProtectMedia.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicUpdateLogsheetCheck> CreateUpdateLogsheetAction(ILogicLogsheet _logsheet, ILogicLogsheet _parentLogsheet, System.Collections.Generic.IList<ILogicLogsheetRelevantMedia> _logsheetRelevantMediae);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicUpdateLogsheetCheck> CreateUpdateLogsheetAction(ILogicLogsheet _logsheet, System.Collections.Generic.IList<ILogicLogsheetRelevantMedia> _logsheetRelevantMediae);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicUpdateLogsheetCheck> CreateUpdateLogsheetAction(ILogicLogsheet _logsheet, System.Collections.Generic.IList<ILogicLogsheetRelevantMedia> _logsheetRelevantMediae, bool _saveRR, bool _saveMetadata);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicUpdateLogsheetCheck> CreateUpdateLogsheetAction(ILogicLogsheet _logsheet, ILogicLogsheet _parentLogsheet, System.Collections.Generic.IList<ILogicLogsheetRelevantMedia> _logsheetRelevantMediae, bool _saveRR, bool _saveMetadata);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicUpdateLogsheetCheck> CreateUpdateLogsheetAction(ILogicLogsheet _logsheet, ILogicLogsheet _parentLogsheet, System.Collections.Generic.IList<ILogicLogsheetRelevantMedia> _logsheetRelevantMediae, System.Collections.Generic.List<System.Guid> _protectMedia, bool _saveRR, bool _saveMetadata, bool _saveProtectMedia);
        /// <summary>
        /// The two-argument overload below omits _insertInMemory.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicCreateLogTreeCheck> CreateCreateLogTreeAction(ILogicLogsheet _parentLogsheet, System.String _name, bool _insertInMemory);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicCreateLogTreeCheck> CreateCreateLogTreeAction(ILogicLogsheet _parentLogsheet, System.String _name);
        /// <summary>
        /// A log can be named by id or by object, with or without an explicit asset id, which gives
        /// four overloads.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicViewLogCheck> CreateViewLogAction(System.Int32 _logID, TORBETOR.IPDirector.Logic.LogicPlayer.ILogicPlayer _player);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicViewLogCheck> CreateViewLogAction(System.Int32 _logID, TORBETOR.IPDirector.Logic.LogicPlayer.ILogicPlayer _player, System.Int32 _assetID);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicViewLogCheck> CreateViewLogAction(ILogicLog _log, TORBETOR.IPDirector.Logic.LogicPlayer.ILogicPlayer _player);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicViewLogCheck> CreateViewLogAction(ILogicLog _log, TORBETOR.IPDirector.Logic.LogicPlayer.ILogicPlayer _player, System.Int32 _assetID);
        /// <summary>
        /// The serial number is a UInt32 and the channel is an Int32.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDropRecorderInLogsheetCheck> CreateDropRecorderInLogsheetAction(System.UInt32 _lsmSerialNum, System.Int32 _ChannelNumber, System.String _name, ILogicLogsheet _logsheet);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDoDropAssetInLogsheetCheck> CreateDoDropAssetInLogsheetAction(System.Collections.Generic.List<System.Int32> _listAssetID, ILogicLogsheet _logsheet);
        /// <summary>
        /// _protectMedia defaults to false at the call site. Assets are passed by int id, together
        /// with a separate preview asset id.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicAddRelevantRecordersCheck> CreateAddRelevantRecordersAction(int _logsheetID, System.Collections.Generic.IEnumerable<int> _assetIDs, int _previewAssetID, bool _protectMedia = false);
        /// <summary>
        /// The offset is passed as a TimeCode. ILogicSetOffsetExecute exposes its own TcOffset as a
        /// long, so the two are different types.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicSetOffsetCheck> CreateSetOffsetAction(ILogicLogsheet _logsheet, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOffset);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicPublishLogsheetCheck> CreatePublishLogsheetAction(ILogicLogsheet _logsheet, int[] _publishGroupId);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicImportLogsheetCheck> CreateImportLogsheetAction(string[] _fileToImport);

        /// <summary>
        /// _isDark is part of the input, so the same LogColor can map to two different colours.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Drawing.Color> GetLogColor(TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LogColor _logColor, bool _isDark);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo> GetFirstLogTimecodeGlobalInfo(ILogicLogsheet _logsheet);
        /// <summary>
        /// The bool result is wrapped in ReturnCodeGeneric, so a failed call can be told apart from
        /// a false answer.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Boolean> IsMediaFromSameMachine(ILogicLogsheetRelevantMedia _lsRm, ILogicLsmSerialNum _lsm);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicChannelInfo>> GetRelevantRecorders(ILogicLogsheet _ls);
        /// <summary>
        /// The result is a list of KeyValuePairs, not a dictionary. It keeps order, and nothing in
        /// the type stops one relevant media from appearing in more than one pair.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<ILogicLogsheetRelevantMedia, System.Collections.Generic.List<ILogicLogsheetAssetInfo>>>> GetLogsheetAssetInfo(ILogicLogsheet _logsheet, System.Collections.Generic.IList<ILogicLogsheetRelevantMedia> _relevantRecorders);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicAsset>> GetLogProtectedAssets(ILogicLogsheet _logsheet, ILogicLogsheetRelevantMedia _media);
        /// <summary>
        /// The two overloads take logs as ints or as ILogicLog objects.
        /// ILogicProtectLogsParams.Logs holds ints.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicProtectLogsCheck> CreateProtectLogsAction(System.Collections.Generic.List<int> _logs, System.Collections.Generic.List<ILogicLogsheetRelevantMedia> _onMedias);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicProtectLogsCheck> CreateProtectLogsAction(System.Collections.Generic.List<ILogicLog> _logs, System.Collections.Generic.List<ILogicLogsheetRelevantMedia> _onMedias);

        /// <summary>
        /// Its arguments match the two members of ILogicSynchroniseLogParams.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicSynchroniseLogCheck> CreateSynchroniseLogAction(ILogicLog _log, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _timeCode);

        /// <summary>
        /// Both the moved logsheet and the destination are passed as int ids.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicDoMoveLogsheetCheck> CreateDoMoveLogsheetAction(int _idLogsheet, int _idDestination);

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicLoggerNetworkElem>> GetLoggerNetworkTree();
        /// <summary>
        /// _speedN is a plain Int32, and the answer is a bool wrapped with a status.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Boolean> IsLogSynchronizableWithPlayer(System.Int32 _logId, ILogicAssetItem _assetItem, System.Int32 _speedN);
        /// <summary>
        /// This returns a bare DateTime with no status wrapper, unlike most queries here.
        /// </summary>
        System.DateTime GetLogsheetDefaultCreationDate();
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.String> GetLogsheetPath(ILogicLogsheet _Logsheet);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.String> GetLogsheetOwner(ILogicLogsheet _Logsheet);
        /// <summary>
        /// This is a plain bool, so a refusal and a failure look the same to the caller.
        /// </summary>
        bool CanIExportLogsheet(ILogicLogsheet _logsheet);
        
        /// <summary>
        /// Like GetLogsheetByID, this takes an int id and returns a wrapped ILogicLogsheet.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicLogsheet> LoadFullLogsheet(int _id);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssociationType> GetAssociationTypeByMedia(ILogicMedia _media);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicLogsheetRelevantMedia>> GetRelevantMedia(ILogicLogsheet _logsheet);

        /// <summary>
        /// The log can be named by id or by object.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicAssetItem>> GetItemsToPreload(int _logID);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicAssetItem>> GetItemsToPreload(ILogicLog _log);

        /// <summary>
        /// Both lookups take a List&lt;int&gt; of ids and return a wrapped List&lt;ILogicLog&gt;.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicLog>> GetLogsByIDsWithoutMetadataAndKeywords(System.Collections.Generic.List<int> _IDs);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicLog>> GetLogsByIDs(System.Collections.Generic.List<int> _IDs);

        /// <summary>
        /// The Guid lookups below each take one Guid or int and return Guid results wrapped with a
        /// status.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<System.Guid>> GetGuidsByAssetGuid(System.Guid _assetItemGuid);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<System.Guid>> GetLogsFromLogsheetGuid(System.Guid _logsheetGuid);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Guid> GetLogGuid(int _id);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Guid> GetPreviewAssetGuidFromLogGuid(System.Guid _logGuid);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Guid> GetMasterAssetGuidFromLogGuid(System.Guid _logGuid);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Guid> GetMasterAssetGuidFromLogsheetGuid(System.Guid _logsheetGuid);
        /// <summary>
        /// Determine if the logsheet contains a log, and returns the log Guid and the asset Guid
        /// </summary>
        /// <param name="_logsheetId">The logsheet Id</param>
        /// <param name="_containsLog">If the logsheet contains a log</param>
        /// <param name="_logGuid">The log guid</param>
        /// <param name="_assetGuid">The asset guid</param>
        /// <returns>ReturnCode.Success, if method succeeded</returns>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode GetLogAndClipFileFromLogsheet(int _logsheetId, out bool _containsLog, out System.Guid _logGuid, out System.Guid _assetGuid);

        /// <summary>
        /// Log Guids are accepted as any IEnumerable, and the result is one ILogicAssetLogGuids per
        /// entry in the returned list.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<ILogicAssetLogGuids>> GetAssociatedAssetGuids(System.Collections.Generic.IEnumerable<System.Guid> _logGuids);

        /// <summary>
        /// The result is an Int32 wrapped with a status, not a bool.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Int32> LogsheetHasLogs(Int32 _LogsheetID);

        /// <summary>
        /// The bool here carries no status, so a lookup that fails cannot be told apart from a
        /// false answer.
        /// </summary>
        bool IsSonOf(int _IDFather, int _IDSon);

        /// <summary>
        /// _SaveWindow corresponds to the SaveWindow property of the returned
        /// ILogicMakeClipForLogInfo.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicMakeClipForLogInfo> PrepareILogicClipForMakeClipForLog(int _logID, int _binID, bool _AllRecorders, bool _SaveWindow, ILogicAssetItem _AssetItemLoadedOnPlayer);

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicLogsheet> GetLogsheetByID(Int32 _LsId);
        /// <summary>
        /// These two methods return void, so no outcome or error comes back through a return value.
        /// The Boolean arguments are their only inputs besides the ids.
        /// </summary>
        void CheckAssociatedAssetByLogSheetId(int _logSheetID, Boolean _notify);
        void CheckAssociatedKeyword(Boolean _bySynchro, int _logID, int _assetID, Boolean _associateKeyword, Boolean _associateLevel, Boolean _notify);

        /// <summary>
        /// The names come back as a wrapped list with one ILogicLogAssetName per entry.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<TORBETOR.IPDirector.Logic.LogicData.ILogicLogAssetName>> GetLogAssociatedAssetName(int _logID);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicMedia> GetMediaIdAssociatedByMediaItemId(int _assetItemID);

        void ForceRefreshForAutoLogout();

        /// <summary>
        /// Only a ReturnCode comes back, so the status itself carries the result of the name check.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ValidatorLogsheetName(string _logsheetName);
        /// <summary>
        /// The two overloads accept the assets as Guids or as ILogicAssetItem objects.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicAddProtectMediaCheck> CreateAddProtectMediaAction(ILogicLogsheet _logsheet, System.Collections.Generic.List<System.Guid> _assetItems);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicAddProtectMediaCheck> CreateAddProtectMediaAction(ILogicLogsheet _logsheet, System.Collections.Generic.List<ILogicAssetItem> _assetItems);
        /// <summary>
        /// The two overloads take the asset as an object or as an int id.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheet>> GetLogsheetsProtectedByAsset(ILogicAsset _asset);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheet>> GetLogsheetsProtectedByAsset(int _assetId);
        /// <summary>
        /// The lookup is keyed by a TimeCode and a logsheet id, and returns a wrapped list of
        /// keywords.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<System.Collections.Generic.List<TORBETOR.IPDirector.Logic.LogicData.ILogicKeyword>> GetNearestLogKeyword(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tc, int _logsheetId);

        /// <summary>
        /// The two asset checks below return plain bools keyed by an asset id and a logsheet id.
        /// </summary>
        bool AssetIsLongestPMOnRelevantMedia(int _assetId, int _logsheetId);

        bool AssetIsPMOnPreviewRec(int _assetId, int _logsheetId);

        void RefreshHierarchy();
        /// <summary>
        /// _MediaList is passed by ref, so the implementation can fill the caller's dictionary or
        /// replace it with another instance. Its int keys sit beside a separate List&lt;Int32&gt;
        /// of asset item ids.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode GetMediaFromAssetIDs(ref System.Collections.Generic.Dictionary<int, ILogicMedia> _MediaList, System.Collections.Generic.List<System.Int32> _AssetItemIDList);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<ILogicLogsheet> GetLogsheetFromAssetForClipLogging(int _assetID);

        /// <summary>
        /// This is a plain bool keyed by logsheet id.
        /// </summary>
        bool LogsheetHasProtectMedia(int _logsheetId);
    }


    /// <summary>
    /// Every member has a setter, so the object can be built up or changed after
    /// PrepareILogicClipForMakeClipForLog returns it.
    /// </summary>
    internal interface ILogicMakeClipForLogInfo
    {
        System.Collections.Generic.List<ILogicClipToCreateWithSource> ClipToCreateWithSource { get; set; }
         /// <summary>
         /// VideoFormat and ForceIDLsm are bytes, so they only hold values from 0 to 255.
         /// </summary>
         byte VideoFormat { get; set; }
        bool AllowSyncMakeClip { get; set; }
        bool AutoGenerate { get; set; }
        byte ForceIDLsm { get; set; }
        bool SaveWindow { get; set; }
    }




    /// <summary>
    /// The type arguments tie this execute interface to its params and check types, with IEmpty as
    /// the third argument. The Logsheet property can be both read and set.
    /// </summary>
    internal interface ILogicMirrorBinToLogHierarchyExecute : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionExecuteBase<ILogicMirrorBinToLogHierarchyParams, ILogicMirrorBinToLogHierarchyCheck, TORBETOR.IPDirector.Infrastructure.InfraLibrary.IEmpty>
    {
        TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheet Logsheet
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Bin carries the same input that CreateMirrorBinToLogHierarchyAction takes.
    /// </summary>
    internal interface ILogicMirrorBinToLogHierarchyParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        TORBETOR.IPDirector.Logic.LogicData.ILogicBin Bin
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The two properties match the arguments of CreateProtectAllLogAction. When that method's
    /// default is used, OnMedias may hold null.
    /// </summary>
    internal interface ILogicProtectAllLogParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheet Logsheet
        {
            get;
            set;
        }
        System.Collections.Generic.List<TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheetRelevantMedia> OnMedias
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Logs holds int ids, which matches the int-list overload of CreateProtectLogsAction.
    /// </summary>
    internal interface ILogicProtectLogsParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        System.Collections.Generic.List<int> Logs
        {
            get;
            set;
        }
        System.Collections.Generic.List<TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheetRelevantMedia> OnMedias
        {
            get;
            set;
        }
    }

    /// <summary>
    /// PublishGroupID is an array, so one publish can target several group ids.
    /// </summary>
    internal interface ILogicPublishLogsheetParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheet Logsheet
        {
            get;
            set;
        }
        int[] PublishGroupID
        {
            get;
            set;
        }
    }

    /// <summary>
    /// NewName is the same kind of input that CreateRenameLogsheetAction takes and that
    /// ValidatorLogsheetName checks.
    /// </summary>
    internal interface ILogicRenameLogsheetParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheet Logsheet
        {
            get;
            set;
        }

        string NewName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Interface which represents an action for the method SetOffset
    /// </summary>
    internal interface ILogicSetOffsetExecute : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionExecuteBase<ILogicSetOffsetParams, ILogicSetOffsetCheck, TORBETOR.IPDirector.Infrastructure.InfraLibrary.IEmpty>
    {
        /// <summary>
        /// Timecode of the offset
        /// </summary>
        long TcOffset { get; set; }
    }

    /// <summary>
    /// Interface which represents the params for the method SetOffset
    /// </summary>
    internal interface ILogicSetOffsetParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// Logsheet to processed
        /// </summary>
        TORBETOR.IPDirector.Logic.LogicData.ILogicLogsheet Logsheet { get; set; }

        /// <summary>
        /// Timecode of the offset
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TcOffset { get; set; }
    }

    /// <summary>
    /// The two properties match the TimeCode and log arguments of CreateSynchroniseLogAction.
    /// </summary>
    internal interface ILogicSynchroniseLogParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TimeCode
        {
            get;
            set;
        }

        TORBETOR.IPDirector.Logic.LogicData.ILogicLog Log
        {
            get;
            set;
        }
    }
}
