/*
 * Declares what a clip manager must provide. Create...Action methods build clip, asset and
 * asset-item operations, and each returns a ReturnCodeGeneric wrapping a check type specific to
 * that operation. Lookup methods translate between asset ids, asset item ids, clip ids, Guids and
 * LSM identifiers. Events publish requests, results, errors and NACKs. Each event handler receives
 * the manager as sender plus a payload type of its own. Read-only properties expose connection
 * state, machine identity and the set of loaded asset ids.
 */
namespace TORBETOR.IPDirector.Logic.LogicClip
{

    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.Logic.LogicFilter;
    using TORBETOR.IPDirector.Logic.LogicIpdp;
    using TORBETOR.IPDirector.Logic.LogicUserManager;
    using System.Collections.Generic;

    /// <summary>
    /// Internal, so only code in the same assembly can implement or use it. Implementers must also
    /// supply every member of ILogicMngtActionBase. Every event here names ILogicClipManager as its
    /// sender type, so a handler can call back into the manager that raised it without casting.
    /// </summary>
    internal interface ILogicClipManager : ILogicMngtActionBase
    {
        /// <summary>
        /// Make, update, copy and move each have three events: Apply, ApplyError and Cancel, each
        /// with its own payload type. A subscriber that must react to every outcome of one
        /// operation attaches three handlers. Attaching only the Apply handler leaves errors and
        /// cancellations unobserved.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicMakeClipApplyData>.IPEventEventHandler eMakeClipApply;
        event IPEvent<ILogicClipManager, ILogicMakeClipApplyErrorData>.IPEventEventHandler eMakeClipApplyError;
        event IPEvent<ILogicClipManager, ILogicMakeClipCancelData>.IPEventEventHandler eMakeClipCancel;

        /// <summary>
        /// Update triple, shaped like the make triple above. Its payloads are the update-specific
        /// data types, so make handlers cannot be reused here.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicUpdateClipApplyData>.IPEventEventHandler eUpdateClipApply;
        event IPEvent<ILogicClipManager, ILogicUpdateClipApplyErrorData>.IPEventEventHandler eUpdateClipApplyError;
        event IPEvent<ILogicClipManager, ILogicUpdateClipCancelData>.IPEventEventHandler eUpdateClipCancel;

        /// <summary>
        /// Copy triple, in the same Apply, ApplyError, Cancel order as the make and update triples.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicCopyClipApplyData>.IPEventEventHandler eCopyClipApply;
        event IPEvent<ILogicClipManager, ILogicCopyClipApplyErrorData>.IPEventEventHandler eCopyClipApplyError;
        event IPEvent<ILogicClipManager, ILogicCopyClipCancelData>.IPEventEventHandler eCopyClipCancel;

        /// <summary>
        /// Move triple, the last of the four request triples.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicMoveClipApplyData>.IPEventEventHandler eMoveClipApply;
        event IPEvent<ILogicClipManager, ILogicMoveClipApplyErrorData>.IPEventEventHandler eMoveClipApplyError;
        event IPEvent<ILogicClipManager, ILogicMoveClipCancelData>.IPEventEventHandler eMoveClipCancel;

        /// <summary>
        /// From here down to the all-deleted pair, each clip event is paired with an Error event of
        /// its own payload type. This covers made, updated, moved, copied, deleted and all-deleted.
        /// Unlike the request triples above, these pairs have no Cancel variant.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicClipMakedData>.IPEventEventHandler eClipMaked;
        event IPEvent<ILogicClipManager, ILogicClipMakedErrorData>.IPEventEventHandler eClipMakedError;

        event IPEvent<ILogicClipManager, ILogicClipUpdatedData>.IPEventEventHandler eClipUpdated;
        event IPEvent<ILogicClipManager, ILogicClipUpdatedErrorData>.IPEventEventHandler eClipUpdatedError;

        event IPEvent<ILogicClipManager, ILogicClipMovedData>.IPEventEventHandler eClipMoved;
        event IPEvent<ILogicClipManager, ILogicClipMovedErrorData>.IPEventEventHandler eClipMovedError;

        event IPEvent<ILogicClipManager, ILogicClipCopiedData>.IPEventEventHandler eClipCopied;
        event IPEvent<ILogicClipManager, ILogicClipCopiedErrorData>.IPEventEventHandler eClipCopiedError;

        event IPEvent<ILogicClipManager, ILogicClipDeletedData>.IPEventEventHandler eClipDeleted;
        event IPEvent<ILogicClipManager, ILogicClipDeletedErrorData>.IPEventEventHandler eClipDeletedError;

        /// <summary>
        /// A separate pair from eClipDeleted, with different payload types. A handler written for
        /// one cannot be attached to the other.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicClipAllDeletedData>.IPEventEventHandler eClipAllDeleted;
        event IPEvent<ILogicClipManager, ILogicClipAllDeletedErrorData>.IPEventEventHandler eClipAllDeletedError;

        /// <summary>
        /// Has no success or error counterpart. eNackMulticamAPI below is a separate event with a
        /// different payload type, so subscribing to one does not deliver the other.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicNACKReceivedData>.IPEventEventHandler eNACKReceived;

        /// <summary>
        /// The API-suffixed events form their own pairs beside the non-API clip events. Each
        /// handler type is IPEvent&lt;ILogicClipManager, X&gt;.IPEventEventHandler, and X differs
        /// here, so these delegates do not match the ones for eClipDeleted or eClipUpdated.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicClipDeletedAPIData>.IPEventEventHandler eClipDeletedAPI;
        event IPEvent<ILogicClipManager, ILogicClipDeletedErrorAPIData>.IPEventEventHandler eClipDeletedErrorAPI;

        event IPEvent<ILogicClipManager, ILogicClipUpdatedAPIData>.IPEventEventHandler eClipUpdatedAPI;
        event IPEvent<ILogicClipManager, ILogicClipUpdatedErrorAPIData>.IPEventEventHandler eClipUpdatedErrorAPI;

        event IPEvent<ILogicClipManager, ILogicNackMulticamAPIData>.IPEventEventHandler eNackMulticamAPI;

        /// <summary>
        /// In this pair the error event is declared before the success event, the reverse of the
        /// other pairs. Declaration order has no effect on subscription or raising.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicClipCreatedErrorAPIData>.IPEventEventHandler eClipCreatedErrorAPI;
        event IPEvent<ILogicClipManager, ILogicClipCreatedAPIData>.IPEventEventHandler eClipCreatedAPI;

        /// <summary>
        /// The payload is a bare int rather than a data object. The handler receives only that
        /// number and must fetch any further detail itself through the lookup methods below.
        /// </summary>
        event IPEvent<ILogicClipManager, int>.IPEventEventHandler eAssetUpdated;
        /// <summary>
        /// The asset-item counterpart of eAssetUpdated, but it carries a full
        /// ILogicAssetItemUpdatedData object instead of a bare int.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicAssetItemUpdatedData>.IPEventEventHandler eAssetItemUpdated;
        /// <summary>
        /// Named for asset items but typed with ILogicClipLinkedData, so handlers are written
        /// against the clip-linked payload.
        /// </summary>
        event IPEvent<ILogicClipManager, ILogicClipLinkedData>.IPEventEventHandler eAssetItemLinked;
        /// <summary>
        /// Carries IEmpty, so the event signals only that a change happened. Handlers re-read
        /// LoadedAssetIDs to learn the new contents.
        /// </summary>
        event IPEvent<ILogicClipManager, IEmpty>.IPEventEventHandler eLoadedAssetIDsChanged;

        /// <summary>
        /// The new id comes wrapped in ReturnCodeGeneric&lt;string&gt;. Callers check the wrapper's
        /// status before using the string.
        /// </summary>
        ReturnCodeGeneric<string> GenerateNewIdLouth();

        #region Property

        /// <summary>
        /// Every property in this region is get-only through this interface. Any change to the
        /// values comes from the implementation, not from callers.
        /// </summary>
        int NbInstance { get; }
        /// <summary>
        /// Exposes the operation list object itself, so callers reach its members through this one
        /// property.
        /// </summary>
        ILogicOperationClipLsmList OperationClipLsmList { get; }
        /// <summary>
        /// Typed ushort, so the value stays within 0 to 65535.
        /// </summary>
        ushort StatusTimer { get; }
        bool hiLoModeActivated { get; }
        bool IsConnectedToAVSP { get; }
        /// <summary>
        /// Typed uint, so a machine id here cannot be negative.
        /// </summary>
        uint MyMachineID { get; }
        /// <summary>
        /// Reported as a LogicSocketStaticType value. It sits beside the two bool connection flags,
        /// which give only yes or no.
        /// </summary>
        LogicSocketStaticType MyCurrentSocketStatic { get; }
        bool IsConnectedToDatabase { get; }
        string WorkServerName { get; }
        /// <summary>
        /// A HashSet&lt;int&gt;, so each id appears at most once and membership tests are constant
        /// time on average. The set holds ints, while SetAssetLoaded and SetAssetUnloaded take a
        /// Guid. GetAssetIDFromGuid and GetGuidFromAssetID convert between the two keys.
        /// </summary>
        HashSet<int> LoadedAssetIDs { get; }

        #endregion

        #region Method

        //Verify on assetItem
        bool GetIsLightAssetItem(int _assetItemID);

        //Verify on asset
        bool GetIsLightAsset(int _assetID);

        //Get assetItem
        ReturnCodeGeneric<List<int>> GetAssetItemIdsFromBinId(int _binId);

        //Get assetItem
        ReturnCodeGeneric<ILogicAssetItem> GetAssetItemFromIDLSMEx(ILogicIDLSMEx _clipId);

        //Get assetItem associate with asset
        int GetFirstAssetItemFromAsset(int _AssetID);

        //Get assetItem associate with assetItem
        int GetFirstAssetItemFromAssetItem(int _AssetItemID);

        //Get asset associate with assetItem
        ReturnCodeGeneric<List<int>> GetAssetIDsFromAssetItemIDsBase(List<int> _AssetItemIDs);

        //Get assetItems associate with asset
        ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetID(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, bool _AlsoTakeOffline);

        //Get clipIds attached to asset
        ReturnCodeGeneric<List<int>> GetClipIDsFromAssetIDs(List<int> _AssetIDs);

        //Get info to update clip on hd
        bool GetUpdateClipOnFile(ILogicClip _newClip, int _ipClipId, out ILogicClipMAJOperation _ClipMAJOperation);

        //Get tapeID
        string GetTapeID(int _AssetID);

        //Get LsmSerialNum from numUser
        ReturnCodeGeneric<ILogicLsmSerialNum> GetLsmSerialNumFromNumUser(uint _LsmSerialNum, byte _NumUser);

        //Get the assetItem with channelInfo
        ReturnCodeGeneric<ILogicAssetItem> GetAssetItemFromChannelInfo(ILogicChannelInfo _channelInfo);

        //Get the assetItem with ID
        ReturnCodeGeneric<ILogicAssetItem> GetAssetItemByID(int _AssetItemID);

        /// <summary>
        /// Takes an asset item id and returns a string inside ReturnCodeGeneric. Check the
        /// wrapper's status before reading the string.
        /// </summary>
        ReturnCodeGeneric<string> GetAssetVirtualVarIdFromAssetItemId(int _AssetItemID);

        //Get the assetItem with ID
        ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemsFromIDs(List<int> _AssetItemIDs);

        //Get the assetItems with assetIDs
        ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemsFromAssetIDs(List<int> _AssetIDs);

        //Get the name for the asset object
        ReturnCodeGeneric<string> GetMediaItemName(ILogicMedia _media);

        //Get the asset name with ID
        ReturnCodeGeneric<string> GetAssetName(int _id);

        //Get the assetItems of the asset
        ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemFromAsset(ILogicAsset _asset);

        //Get assetID with assetItemIDs
        ReturnCodeGeneric<List<int>> GetAssetIDsFromAssetItemIDs(List<int> _AssetItemIDs);

        // to know an asset is train id return boolean true / false
        bool IsTrain(int _Id, bool _IsAsset);
        /// <summary>
        /// IsTrain above takes one id plus a bool and answers with a bool. This member takes a list
        /// of ids and a LogicElementType, and reports through a ReturnCode instead.
        /// </summary>
        ReturnCode IsOnlyTrainSelected(List<int> _Ids, LogicElementType _ElementType);

        // To check if there is still an assetItem associate with train
        ReturnCode StillExistMaterialOnTrain(int _AssetItemID, TimeCode _TCIN);

        /// <summary>
        /// The payload type is int?, so the wrapper can carry null as its value. Callers handle
        /// both the wrapper's status and a null id.
        /// </summary>
        ReturnCodeGeneric<int?> GetAssetItemIDForLoResPlayer(int _AssetItemID);

        /// <summary>
        /// Keyed by Guid rather than int id, and returns a TimeCode. GetAssetIDFromGuid below maps
        /// the same Guid to an int id when other lookups are needed.
        /// </summary>
        ReturnCodeGeneric<TimeCode> GetAssetTcInByGuid(System.Guid _guid);

        /// <summary>
        /// Returns every Guid found under one gang Guid as a list. GetGangGuidAssetGuids below
        /// starts from an int asset item id and returns a single ILogicGangGuidAssetGuids object
        /// instead.
        /// </summary>
        ReturnCodeGeneric<List<System.Guid>> GetGuidsByGangGuid(System.Guid _gangGuid);

        ReturnCodeGeneric<ILogicGangGuidAssetGuids> GetGangGuidAssetGuids(int _assetItemId);

        /// <summary>
        /// This lookup and GetAssetIDFromGuid below are inverse conversions between an int asset id
        /// and its Guid. For example, a Guid obtained here can be fed back to recover the int.
        /// </summary>
        ReturnCodeGeneric<System.Guid> GetGuidFromAssetID(int _id);

        ReturnCodeGeneric<int> GetAssetIDFromGuid(System.Guid _guid);

        /// <summary>
        /// Two routes to an asset Guid: this one starts from an int asset item id, and the next
        /// starts from an asset item Guid.
        /// </summary>
        ReturnCodeGeneric<System.Guid> GetAssetGuidByAssetItemID(int _assetItemID);

        ReturnCodeGeneric<System.Guid> GetAssetGuidByAssetItemGuid(System.Guid _assetItemGuid);

        /// <summary>
        /// The _checkRights parameter defaults to false, so a three-argument call is needed to
        /// request the check. The filter chooses among asset item types through
        /// AssetItemTypeModeFilter.
        /// </summary>
        ReturnCodeGeneric<System.Guid> GetAssetItemGuid(System.Guid _assetGuid, CIPRemoteConstants.AssetItemTypeModeFilter _filter, bool _checkRights = false);

        /// <summary>
        /// An overload with no filter or rights flag. It takes an int asset item id instead of an
        /// asset Guid.
        /// </summary>
        ReturnCodeGeneric<System.Guid> GetAssetItemGuid(int _assetItemID);

        /// <summary>
        /// _partsToCheck defaults to LogicLsmIDParts.All, so a call with only the string requests
        /// all parts. The result is a bare ReturnCode with no payload. GetIDLsmExFromLsmID below
        /// parses the same string into an ILogicIDLSMEx.
        /// </summary>
        ReturnCode GetIsLsmIDValid(string _lsmID, LogicLsmIDParts _partsToCheck = LogicLsmIDParts.All);

        /// <summary>
        /// Guid-keyed counterpart of GetAssetItemByID. It returns the same ILogicAssetItem type
        /// inside ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<ILogicAssetItem> GetAssetItemFromGuid(System.Guid _guid);

        ReturnCodeGeneric<ILogicIDLSMEx> GetIDLsmExFromLsmID(string _lsmID);

        /// <summary>
        /// Takes a list of asset item ids and returns a list. The next method is the asset-id form
        /// of the same shape.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetItemIDWithoutRecFromAssetItemIDs(List<int> _assetItemIDs);

        ReturnCodeGeneric<List<int>> GetAssetIDWithoutRecFromAssetIDs(List<int> _assetIDs);

        /// <summary>
        /// List-to-list filters with a bool flag. This one works on asset ids, the next on asset
        /// item ids.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetAssetIDTrainFromIDs(List<int> _assetIDs, bool _AIsTrain);

        ReturnCodeGeneric<List<int>> GetAssetItemIDTrainFromIDs(List<int> _assetItemIDs, bool _AIIsTrain);

        /// <summary>
        /// Batch form that returns full ILogicAsset objects for a list of int ids, inside
        /// ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<List<ILogicAsset>> GetAssetFromAssetIDs(List<int> _AssetIDs);

        /// <summary>
        /// Takes an asset Guid, not the int id held in LoadedAssetIDs, and returns a bare
        /// ReturnCode.
        /// </summary>
        ReturnCode SetAssetLoaded(System.Guid _asset);

        /// <summary>
        /// Takes the same Guid key as SetAssetLoaded and returns a bare ReturnCode.
        /// </summary>
        ReturnCode SetAssetUnloaded(System.Guid _asset);

        /// <summary>
        /// Returned as a HashSet&lt;uint&gt;, so each serial number appears once for the given
        /// asset id.
        /// </summary>
        ReturnCodeGeneric<HashSet<uint>> GetAllLsmSerialNum(int _assetID);

        /// <summary>
        /// Takes a string clip id and a FillAndKeyType. It returns a plain bool with no status
        /// wrapper, so false is the only negative answer available.
        /// </summary>
        bool IsFKClipLinked(string _clipLouthiID, CIPRemoteConstants.FillAndKeyType _fkType);

        /// <summary>
        /// Takes no arguments and returns the whole category list inside ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<List<ILogicCategory>> GetCategoryList();

        #endregion

        #region With form

        /// <summary>
        /// _isLoResPlayer is optional here, so a five-argument call binds to this overload.
        /// Supplying a sixth bool selects the overload below, which also needs _mustInAndOUt.
        /// </summary>
        ReturnCodeGeneric<ILogicMakeClipInfo> PrepareILogicClipForMakeClip(ILogicAssetItem _sourceAssetItem, ILogicClip _clipToPrepare, ILogicUserManager _userManager, bool _showForm, bool _isLoResPlayer = false);

        /// <summary>
        /// _isLoResPlayer is required in this overload, and the extra _mustInAndOUt flag is what
        /// separates it from the one above.
        /// </summary>
        ReturnCodeGeneric<ILogicMakeClipInfo> PrepareILogicClipForMakeClip(ILogicAssetItem _sourceAssetItem, ILogicClip _clipToPrepare, ILogicUserManager _userManager, bool _showForm, bool _isLoResPlayer, bool _mustInAndOUt);

        /// <summary>
        /// Takes the LSM id as a string rather than an ILogicIDLSMEx. The string form is the one
        /// GetIsLsmIDValid checks and GetIDLsmExFromLsmID parses.
        /// </summary>
        ReturnCodeGeneric<ILogicValidatorForMakeClipInfo> ValidatorForMakeClipInfo(ILogicClip _clipToPrepare, ILogicMakeClipInfo _info, string _idLsmEx);

        #endregion

        //Create MakeClip
        ReturnCodeGeneric<ILogicMakeClipCheck> CreateMakeClipAction(List<ILogicAssetItem> _SourceAssetItems, byte _videoFormatTc, ILogicClip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, ILogicUserManager _UserManager, int[] _GroupsPublished, bool _VerifyUser,
            int[] _BinIDs = null,
            int[] _TargetIDs = null,
            int[] _PlayListIDs = null,
            int[] _NearlineIDs = null,
            int? _OffsetTCIn = null,
            bool _makeClipForAllAssetItems = true,
            CIPRemoteConstants.OperationAskedFrom _OperationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE,
            string _tapeID = "",
            ILogicLsmSerialNum _RestoreStorageSerialNum = null,
            CIPRemoteConstants.TC_PRIMARY _TcPrimary = CIPRemoteConstants.TC_PRIMARY.TIMECODE_IN,
            byte? _RestoreStoragePage = null,
            ILogicClipXtDestination[] _XtRestore = null,
            ILogicClipXtDestination[] _GigabitCopy = null,
            CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter = CIPRemoteConstants.AssetItemTypeModeFilter.ALL,
            int _ElemPlaylistIDForShortRestore = -1,
            bool? _makeClipIsWithForm = null,
            MakeClipCallback _callbackClipCreated = null
            );

        //Create MakeClip
        ReturnCodeGeneric<ILogicMakeClipCheck> CreateMakeClipAction(List<int> _SourceAssetItemIDs, byte _videoFormatTc, ILogicClip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, ILogicUserManager _UserManager, int[] _GroupsPublished, bool _VerifyUser,
            int[] _BinIDs = null,
            int[] _TargetIDs = null,
            int[] _PlayListIDs = null,
            int[] _NearlineIDs = null,
            int? _OffsetTCIn = null,
            bool _makeClipForAllAssetItems = true,
            CIPRemoteConstants.OperationAskedFrom _OperationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE,
            string _tapeID = "",
            ILogicLsmSerialNum _RestoreStorageSerialNum = null,
            CIPRemoteConstants.TC_PRIMARY _TcPrimary = CIPRemoteConstants.TC_PRIMARY.TIMECODE_IN,
            byte? _RestoreStoragePage = null,
            ILogicClipXtDestination[] _XtRestore = null,
            ILogicClipXtDestination[] _GigabitCopy = null,
            CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter = CIPRemoteConstants.AssetItemTypeModeFilter.ALL,
            int _ElemPlaylistIDForShortRestore = -1,
            bool? _makeClipIsWithForm = null,
            MakeClipCallback _callbackClipCreated = null,
            bool _forceRealXtClip = false
            );

        //Create MakeClip with minimal information
        ReturnCodeGeneric<ILogicMakeClipWithMinimalInformationCheck> CreateMakeClipWithMinimalInformationAction(ILogicAssetItem _SourceAssetItem, TimeCode _PrimaryTcIn, TimeCode _PrimaryTcOut, ILogicMetaDataProfile _metadataProfile, ILogicBin _Bin, bool? _makeClipIsWithForm = null, bool _makeClipForAllAssetItems = true);

        //Create UpdatedClip Action
        ReturnCodeGeneric<ILogicUpdateClipCheck> CreateUpdateClipAction(ILogicClip _clipToModify, byte _ForceIDLsm = 0, bool _DisplayError = true, bool _VerifyUser = false, bool _KeepOperationInformation = true, CIPRemoteConstants.OperationAskedFrom _OperationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE, bool _updateClipForAllAssetItems = true, bool _DeleteAfterUpdate = false, bool _ExcludeClipModified = false, bool _FromImportXML = false, ILogicClipMAJOperation _ClipMajOperation = null, int[] _BinIDs = null, int[] _TargetIDs = null, int[] _PlayListIDs = null, int[] _NearlineIDs = null, int[] GroupsPublished = null, CIPRemoteConstants.TC_PRIMARY _TcPrimary = CIPRemoteConstants.TC_PRIMARY.TIMECODE_IN);

        //Create UpdatedClip Action from asset ID
        ReturnCodeGeneric<ILogicUpdateClipCheck> CreateUpdateClipAction(int _AssetID, ILogicClip _clip, bool _fromImportXML = false);

        //Prepare IlogicClip For EditClip
        ReturnCodeGeneric<ILogicClip> PrepareILogicClipForEditClip(ILogicAssetItem _assetItemToEdit);

        //Create MoveClipAction
        ReturnCodeGeneric<ILogicMoveClipCheck> CreateMoveClipAction(ILogicIDLSMEx _idLsmSource, ILogicIDLSMEx _idLsmDest, byte _ForceIDLsm, bool _DisplayError = true);

        //Create MoveAssetItemAction
        ReturnCodeGeneric<ILogicMoveAssetItemCheck> CreateMoveAssetItemAction(ILogicAssetItem _assetItem, ILogicIDLSMEx _idLsmDest, byte _ForceIDLsm, bool _DisplayError = true);

        //Create MoveAssetAction
        ReturnCodeGeneric<ILogicMoveAssetCheck> CreateMoveAssetAction(ILogicAsset _asset, ILogicIDLSMEx _idLsmDest, byte _ForceIDLsm, bool _DisplayError = true);

        //Create CreateClipByTrain
        ReturnCodeGeneric<ILogicCreateClipByTrainCheck> CreateCreateClipByTrainAction(ILogicAssetItem _assetItemTrain, TimeCode _tc, ILogicBin _bin, ILogicMetaDataProfile _metadataProfile, bool _conserveSendTo = true);

        //Create CreateClipByTrain
        ReturnCodeGeneric<ILogicCreateClipByTrainCheck> CreateCreateClipByTrainAction(ILogicAsset _assetTrain, TimeCode _tc, ILogicBin _bin, ILogicMetaDataProfile _metadataProfile, bool _conserveSendTo = true);

        //Create AssociateAssetsAsFillAndKey
        ReturnCodeGeneric<ILogicAssociateAssetsAsFillAndKeyCheck> CreateAssociateAssetsAsFillAndKeyAction(ILogicAsset _assetKey, List<ILogicAsset> _assetsFill, IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType _type = IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType.EXCLUSIVE, bool _fromSynchroDB = false);

        //Create LinkAssets
        ReturnCodeGeneric<ILogicLinkAssetsCheck> CreateLinkAssetsAction(List<ILogicAsset> _assets);

        //Create UnlinkAssets
        ReturnCodeGeneric<ILogicUnlinkAssetsCheck> CreateUnlinkAssetsAction(List<ILogicAsset> _assets);

        //Create CreateSetAssetProtectedStatus
        ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetAssetProtectedStatusAction(ILogicAsset _asset, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus);

        //Create CreateSetClipProtectedStatus
        ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetClipProtectedStatusAction(ILogicAssetItem _assetItem, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus);

        //Create CreateDeleteFillAndKeyLinkAction
        ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkCheck> CreateDeleteFillAndKeyLinkAction(ILogicAsset _asset);

        //Create CopyClipAction
        ReturnCodeGeneric<ILogicCopyClipCheck> CreateCopyClipAction(ILogicIDLSMEx _idLsmSource, byte _videoFormatTc, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm);

        //Create CopyAssetItemAction
        ReturnCodeGeneric<ILogicCopyAssetItemCheck> CreateCopyAssetItemAction(ILogicAssetItem _assetItem, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm);

        //Create copy Asset action
        ReturnCodeGeneric<ILogicCopyAssetCheck> CreateCopyAssetAction(ILogicAsset _asset, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm);

        //PrepareILogicClipForModifyTcIn
        ReturnCodeGeneric<TimeCodeGlobalInfo> PrepareILogicClipForModifyTcIn(List<ILogicIDLSMEx> _lsIDLsmSource, List<ILogicClip> _lsClipParam);

        //Create ModifyTCInAction
        ReturnCodeGeneric<ILogicModifyTCInCheck> CreateModifyTCInAction(ILogicClip _clipToModify, TimeCode _tcTOD, TimeCode _tcUSER, CIPRemoteConstants.TC_PRIMARY _primaryType);

        //PrepareILogicClipForModifyTcIn
        ReturnCodeGeneric<ILogicModifyDateInfo> PrepareILogicClipForModifyTcIn(List<int> _AssetItemsID);

        //DeleteAllClipAction
        ReturnCodeGeneric<ILogicDeleteAllClipCheck> CreateDeleteAllClipAction(ILogicLsmSerialNum _numLsm, byte _forceDelete);

        //DeleteAssetItemAction
        ReturnCodeGeneric<ILogicDeleteAssetItemCheck> CreateDeleteAssetItemAction(ILogicAssetItem _assetItem, byte _forceDelete, bool _updateXML = true, bool _silent = false);

        //DeleteAssetAction
        ReturnCodeGeneric<ILogicDeleteAssetCheck> CreateDeleteAssetAction(int _assetID, byte _forceDelete, ref Dictionary<int, uint> _ticketsDico, ILogicSelectedAssetItemsChoice _userChoice = null, bool _silent = false, bool _checkGC = false);

        //DeleteAssetAction
        ReturnCodeGeneric<ILogicDeleteAssetCheck> CreateDeleteAssetAction(int _assetID, byte _forceDelete, ILogicSelectedAssetItemsChoice _userChoice = null, bool _silent = false, bool _checkGC = false);

        //DeleteOperation
        ReturnCodeGeneric<ILogicDeleteClipOperationCheck> CreateDeleteClipOperationAction(ILogicIpNumOpDB _numOpDBToDelete);

        //DeleteAssetWithProgressAction
        ReturnCodeGeneric<ILogicDeleteAssetWithProgressCheck> CreateDeleteAssetWithProgressAction(List<ILogicAsset> _list, ILogicSelectedAssetItemsChoice _choice, byte _force);

        //DeleteAssetWithProgressAction
        ReturnCodeGeneric<ILogicDeleteAssetWithProgressCheck> CreateDeleteAssetWithProgressAction(List<int> _listAssetID, ILogicSelectedAssetItemsChoice _choice, byte _force);

        //DeleteAssetItemWithProgressAction
        ReturnCodeGeneric<ILogicDeleteAssetItemWithProgressCheck> CreateDeleteAssetItemWithProgressAction(List<ILogicAssetItem> _list, ILogicSelectedAssetItemsChoice _choice, byte _force);

        //DeleteAssetItemWithProgressAction
        ReturnCodeGeneric<ILogicDeleteAssetItemWithProgressCheck> CreateDeleteAssetItemWithProgressAction(List<int> _list, ILogicSelectedAssetItemsChoice _choice, byte _force);

        //DeleteAllClipOperationAction
        ReturnCodeGeneric<ILogicDeleteAllClipOperationCheck> CreateDeleteAllClipOperationAction();

        //Create UpdatedAssetItem Action
        ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetItemAction(bool _deleteAfterUpdate, ILogicClip _clipToModify, bool _excludeClipModified = false);

        //Create UpdatedAssetItem Action
        ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetItemAction(ILogicClip _clipToModify, bool _verifyUser = true, CIPRemoteConstants.OperationAskedFrom _operationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE, bool _updateClipForAllAssetItems = true, bool _trimAllGangedClips = false, CIPRemoteConstants.AssetItemTypeModeFilter _Filter = CIPRemoteConstants.AssetItemTypeModeFilter.ALL);

        //Create UpdatedAssetItemFromSynchro Action
        ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetItemFromSynchroAction(ILogicClip _clipToModify, bool _fromImportXML = false, ILogicClipMAJOperation _clipMajOperation = null);

        //Create AssociateAssetItemToAsset
        ReturnCodeGeneric<ILogicAssociateAssetItemToAssetCheck> CreateAssociateAssetItemToAssetAction(ILogicAsset _asset, ILogicAssetItem _assetItemToAssociate);

        //SubClipToBinAction
        ReturnCodeGeneric<ILogicSubClipToBinCheck> CreateSubClipToBinAction(ILogicAsset _asset, ILogicBin _destinationBin);

        //DuplicateClipAction
        ReturnCodeGeneric<ILogicDuplicateClipCheck> CreateDuplicateClipAction(List<int> _assetIDs, ILogicBin _destinationBin);
    }
}
