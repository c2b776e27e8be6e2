/*
 * Carries out one operation, the deletion of an asset's video clips: CreateDeleteAssetAction fills
 * a DeleteAssetParams and wraps it in a DeleteAssetCheck, and Execute takes that check, reads the
 * asset's items from data access, and sends one IPDP deleteClip per kept video item to the
 * SynchroDB routing number found for the clip's LSM serial. Check and execute share the same
 * params object, so the tickets Execute writes into its TicketsDico stay visible through the check
 * afterwards. The calls must come in that order, since Execute writes into the dictionary the
 * create call allocates.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    /// <summary>
    /// The Logic's clip manager (LogicStatic.ClipManager), written from its callers: the Initializer's settings section
    /// (MagicBackup) and the bin actions of 093 that delete the clips of a bin (clear a bin, delete a bin with its
    /// clips, delete or remove a bin element: CreateDeleteAssetAction, then Execute). As the legacy clip manager (074)
    /// deletes an asset, each video clip of the asset is deleted by the SynchroDB that manages its XT, which it is
    /// asked for over IPDP. The members that nothing calls throw NotSupportedException.
    /// </summary>
    internal class ClipManager : ILogicClipManagerInternal
    {
        /// <summary>
        /// Source tag given with each exception Execute logs; it is a protected, writable field, so
        /// a derived class can change the tag.
        /// </summary>
        protected string m_LogType = "LogicClipManager";

        /// <summary>
        /// The auto-property only keeps what the settings section sets; setting it starts no work
        /// in this class.
        /// </summary>
        public bool MagicBackup { get; set; }

        /// <summary>The check of the deletion of an asset; it asks the user nothing.</summary>
        public ReturnCodeGeneric<ILogicDeleteAssetCheck> CreateDeleteAssetAction(int _assetID, byte _forceDelete, ILogicSelectedAssetItemsChoice _userChoice = null, bool _silent = false, bool _checkGC = false)
        {
            // Builds the params that check and execute share; no lookup happens here, so the check
            // always comes back OK and an unknown asset ID only shows at Execute, through what the
            // item query returns.
            DeleteAssetParams parameters = new DeleteAssetParams();
            parameters.AssetID = _assetID;
            // Passed untouched as the byte Execute hands to each deleteClip request.
            parameters.ForceDelete = _forceDelete;
            // A null choice makes Execute keep every video item, high- and low-res alike; with a
            // choice, HRClip and LRClip pick the modes.
            parameters.UserChoice = _userChoice;
            parameters.Silent = _silent;
            parameters.CheckGrowingAndPM = _checkGC;
            // A fresh dictionary per action, so tickets of one deletion never mix with another's;
            // Execute assigns into it without a null test, so params built by other code must set
            // it too. The overload that takes the dictionary by ref throws, so callers read
            // tickets back from the check's Params.
            parameters.TicketsDico = new Dictionary<int, uint>();
            // Returned with ReturnCode.OK unconditionally; the caller then passes this check to
            // Execute.
            return new ReturnCodeGeneric<ILogicDeleteAssetCheck>(ReturnCode.OK, new DeleteAssetCheck(parameters));
        }

        /// <summary>
        /// Asks the SynchroDB managing its XT to delete each video clip of the asset (the clips of the modes the user's
        /// choice keeps, all without one); the ticket of the last request is kept under the asset's ID. NOTHING_TO_DO
        /// for an asset without video clips; NOT_OK when a clip has no XT clip ID online, no SynchroDB manages its XT or
        /// the request is not sent.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteAssetExecute> Execute(ILogicDeleteAssetCheck _checkParams)
        {
            // The same params object the create call built: tickets written below land in it and
            // can be read through the check passed in once Execute returns.
            ILogicDeleteAssetParams parameters = _checkParams.Params;
            // Starts at CLIP_ERROR_NOTHING_TO_DO and only turns OK once a request is sent, so an
            // asset with no items, only non-video items, or only items the choice filters out ends
            // with NOTHING_TO_DO. The DeleteAssetExecute is built first so every return path, the
            // catch included, carries it.
            ReturnCodeGeneric<ILogicDeleteAssetExecute> result = new ReturnCodeGeneric<ILogicDeleteAssetExecute>(ReturnCode.CLIP_ERROR_NOTHING_TO_DO, new DeleteAssetExecute(_checkParams));
            try
            {
                // Items with their mode and type for the asset; a failing code from this query is
                // returned as is, not mapped to NOT_OK, and no request is sent.
                ReturnCodeGeneric<List<IDAAssetItem>> items = DAStatic.Instance.AssetItemStatic.GetAssetItemModeTypeByAssetID(parameters.AssetID);
                if (items.ReturnCode != ReturnCode.OK)
                {
                    // Copies the data-access code onto the result, keeping the DeleteAssetExecute
                    // already in it.
                    result.ReturnCode = items.ReturnCode;
                    return result;
                }
                // Items are handled in list order and the loop stops at the first failure, so
                // requests already sent for earlier clips stay sent. Example: three video items
                // where the second has no SynchroDB; the first clip's request goes out and its
                // ticket is stored, the third is never tried, and the result is NOT_OK.
                foreach (IDAAssetItem item in items.ReturnValue)
                {
                    // Any mode other than BACKGROUND counts as high-res; BACKGROUND items are
                    // matched against LRClip.
                    bool highRes = item.Mode.Value != CIPRemoteConstants.Mode.BACKGROUND;
                    // Example: choice HRClip=true, LRClip=false; a BACKGROUND video item is
                    // skipped, a video item of any other mode goes on, and a non-video item is
                    // skipped whatever the choice.
                    if (item.Type.Value != CIPRemoteConstants.AssetItemType.VIDEO
                        || (parameters.UserChoice != null && !(highRes ? parameters.UserChoice.HRClip : parameters.UserChoice.LRClip)))
                    {
                        // Skipped items change neither the result nor the tickets; if all are
                        // skipped, NOTHING_TO_DO stands.
                        continue;
                    }
                    // Only whether a value came back is looked at, not the return code; a null
                    // value makes the next step skip the SynchroDB lookup, which fails the action
                    // below.
                    ReturnCodeGeneric<IDAIDLsmExAssetID> clip = DAStatic.Instance.AssetItemStatic.GetIDLsmExAssetID(item.ID.Value);
                    // Routing number of the SynchroDB that manages the XT holding this LSM serial;
                    // stays null when the clip ID is missing.
                    ReturnCodeGeneric<uint?> synchroDB = clip.ReturnValue == null ? null : DAStatic.Instance.RessourceManagementStatic.GetNumRoutageSynchroDBManagingThisLsm(clip.ReturnValue.IDLSMEx.LsmSerialNum.Value);
                    // Read only when deleteClip returned OK.
                    uint ticket;
                    // The order of the || tests matters: deleteClip is reached only when a routing
                    // number exists, so .Value is read only then. A null result, a null number, or
                    // a send that does not return OK all end the action.
                    if (synchroDB == null || !synchroDB.ReturnValue.HasValue
                        || LogicStaticInternal.Instance.IpdpStatic.IpClientClipCommand.deleteClip(synchroDB.ReturnValue.Value, LogicSocketStaticType.SynchroDB, clip.ReturnValue.IDLSMEx, parameters.ForceDelete, out ticket) != ReturnCode.OK)
                    {
                        // Whichever step failed, the result is plain NOT_OK, so the three causes
                        // are not told apart.
                        result.ReturnCode = ReturnCode.NOT_OK;
                        // Returns at once; TicketsDico keeps the tickets of clips already sent.
                        return result;
                    }
                    // Keyed by the asset ID, so each clip overwrites the previous ticket: tickets
                    // 7 then 9 for two clips leave only assetID mapped to 9.
                    parameters.TicketsDico[parameters.AssetID] = ticket;
                    // Set after each sent request; because any later failure returns at once, OK
                    // at the end means every kept video item was sent.
                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                // Any exception, from data access or the IPDP call alike, is logged under
                // m_LogType and becomes NOT_OK; requests already sent are not undone.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // NOT_OK overrides whatever code was set before, even an OK from earlier clips.
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            // After the loop the code is OK or NOTHING_TO_DO; after the catch it is NOT_OK.
            return result;
        }

        /// <summary>
        /// Events of the clip manager interface; no member of this class raises any of them, so a
        /// handler added here is held but never called by this class.
        /// </summary>
        public event IPEvent<ILogicClipManager, ILogicMakeClipApplyData>.IPEventEventHandler eMakeClipApply;
        public event IPEvent<ILogicClipManager, ILogicMakeClipApplyErrorData>.IPEventEventHandler eMakeClipApplyError;
        public event IPEvent<ILogicClipManager, ILogicMakeClipCancelData>.IPEventEventHandler eMakeClipCancel;
        public event IPEvent<ILogicClipManager, ILogicUpdateClipApplyData>.IPEventEventHandler eUpdateClipApply;
        public event IPEvent<ILogicClipManager, ILogicUpdateClipApplyErrorData>.IPEventEventHandler eUpdateClipApplyError;
        public event IPEvent<ILogicClipManager, ILogicUpdateClipCancelData>.IPEventEventHandler eUpdateClipCancel;
        public event IPEvent<ILogicClipManager, ILogicCopyClipApplyData>.IPEventEventHandler eCopyClipApply;
        public event IPEvent<ILogicClipManager, ILogicCopyClipApplyErrorData>.IPEventEventHandler eCopyClipApplyError;
        public event IPEvent<ILogicClipManager, ILogicCopyClipCancelData>.IPEventEventHandler eCopyClipCancel;
        public event IPEvent<ILogicClipManager, ILogicMoveClipApplyData>.IPEventEventHandler eMoveClipApply;
        public event IPEvent<ILogicClipManager, ILogicMoveClipApplyErrorData>.IPEventEventHandler eMoveClipApplyError;
        public event IPEvent<ILogicClipManager, ILogicMoveClipCancelData>.IPEventEventHandler eMoveClipCancel;
        public event IPEvent<ILogicClipManager, ILogicClipMakedData>.IPEventEventHandler eClipMaked;
        public event IPEvent<ILogicClipManager, ILogicClipMakedErrorData>.IPEventEventHandler eClipMakedError;
        public event IPEvent<ILogicClipManager, ILogicClipUpdatedData>.IPEventEventHandler eClipUpdated;
        public event IPEvent<ILogicClipManager, ILogicClipUpdatedErrorData>.IPEventEventHandler eClipUpdatedError;
        public event IPEvent<ILogicClipManager, ILogicClipMovedData>.IPEventEventHandler eClipMoved;
        public event IPEvent<ILogicClipManager, ILogicClipMovedErrorData>.IPEventEventHandler eClipMovedError;
        public event IPEvent<ILogicClipManager, ILogicClipCopiedData>.IPEventEventHandler eClipCopied;
        public event IPEvent<ILogicClipManager, ILogicClipCopiedErrorData>.IPEventEventHandler eClipCopiedError;
        /// <summary>
        /// Execute does not raise eClipDeleted or eClipDeletedError either; it reports only through
        /// its return code and the tickets.
        /// </summary>
        public event IPEvent<ILogicClipManager, ILogicClipDeletedData>.IPEventEventHandler eClipDeleted;
        public event IPEvent<ILogicClipManager, ILogicClipDeletedErrorData>.IPEventEventHandler eClipDeletedError;
        public event IPEvent<ILogicClipManager, ILogicClipAllDeletedData>.IPEventEventHandler eClipAllDeleted;
        public event IPEvent<ILogicClipManager, ILogicClipAllDeletedErrorData>.IPEventEventHandler eClipAllDeletedError;
        public event IPEvent<ILogicClipManager, ILogicNACKReceivedData>.IPEventEventHandler eNACKReceived;
        /// <summary>
        /// The API-suffixed events have data types of their own, distinct from those of the plain
        /// events.
        /// </summary>
        public event IPEvent<ILogicClipManager, ILogicClipDeletedAPIData>.IPEventEventHandler eClipDeletedAPI;
        public event IPEvent<ILogicClipManager, ILogicClipDeletedErrorAPIData>.IPEventEventHandler eClipDeletedErrorAPI;
        public event IPEvent<ILogicClipManager, ILogicClipUpdatedAPIData>.IPEventEventHandler eClipUpdatedAPI;
        public event IPEvent<ILogicClipManager, ILogicClipUpdatedErrorAPIData>.IPEventEventHandler eClipUpdatedErrorAPI;
        public event IPEvent<ILogicClipManager, ILogicNackMulticamAPIData>.IPEventEventHandler eNackMulticamAPI;
        public event IPEvent<ILogicClipManager, ILogicClipCreatedErrorAPIData>.IPEventEventHandler eClipCreatedErrorAPI;
        public event IPEvent<ILogicClipManager, ILogicClipCreatedAPIData>.IPEventEventHandler eClipCreatedAPI;
        /// <summary>
        /// eAssetUpdated carries a plain int, while the others carry a data interface.
        /// </summary>
        public event IPEvent<ILogicClipManager, int>.IPEventEventHandler eAssetUpdated;
        public event IPEvent<ILogicClipManager, ILogicAssetItemUpdatedData>.IPEventEventHandler eAssetItemUpdated;
        public event IPEvent<ILogicClipManager, ILogicClipLinkedData>.IPEventEventHandler eAssetItemLinked;
        /// <summary>
        /// With IEmpty data, a handler would learn only that a change happened.
        /// </summary>
        public event IPEvent<ILogicClipManager, IEmpty>.IPEventEventHandler eLoadedAssetIDsChanged;
        /// <summary>
        /// Unlike Execute, these members throw instead of returning a failing ReturnCode, so a
        /// caller that only tests ReturnCode must catch NotSupportedException to keep running.
        /// </summary>
        public ReturnCodeGeneric<string> GenerateNewIdLouth() { throw new NotSupportedException(); }
        /// <summary>
        /// The properties throw from their getters, so even reading one for display or logging
        /// raises the exception.
        /// </summary>
        public int NbInstance { get { throw new NotSupportedException(); } }
        public ILogicOperationClipLsmList OperationClipLsmList { get { throw new NotSupportedException(); } }
        public ushort StatusTimer { get { throw new NotSupportedException(); } }
        public bool hiLoModeActivated { get { throw new NotSupportedException(); } }
        public bool IsConnectedToAVSP { get { throw new NotSupportedException(); } }
        public uint MyMachineID { get { throw new NotSupportedException(); } }
        public LogicSocketStaticType MyCurrentSocketStatic { get { throw new NotSupportedException(); } }
        public bool IsConnectedToDatabase { get { throw new NotSupportedException(); } }
        public string WorkServerName { get { throw new NotSupportedException(); } }
        /// <summary>
        /// LoadedAssetIDs throws, and SetAssetLoaded and SetAssetUnloaded throw too, so this class
        /// keeps no set of loaded assets.
        /// </summary>
        public HashSet<int> LoadedAssetIDs { get { throw new NotSupportedException(); } }
        public bool GetIsLightAssetItem(int _assetItemID) { throw new NotSupportedException(); }
        public bool GetIsLightAsset(int _assetID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetItemIdsFromBinId(int _binId) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssetItem> GetAssetItemFromIDLSMEx(ILogicIDLSMEx _clipId) { throw new NotSupportedException(); }
        public int GetFirstAssetItemFromAsset(int _AssetID) { throw new NotSupportedException(); }
        public int GetFirstAssetItemFromAssetItem(int _AssetItemID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetIDsFromAssetItemIDsBase(List<int> _AssetItemIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetID(int _AssetID, CIPRemoteConstants.AssetItemTypeModeFilter _Filter, bool _AlsoTakeOffline) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetClipIDsFromAssetIDs(List<int> _AssetIDs) { throw new NotSupportedException(); }
        public bool GetUpdateClipOnFile(ILogicClip _newClip, int _ipClipId, out ILogicClipMAJOperation _ClipMAJOperation) { throw new NotSupportedException(); }
        public string GetTapeID(int _AssetID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicLsmSerialNum> GetLsmSerialNumFromNumUser(uint _LsmSerialNum, byte _NumUser) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssetItem> GetAssetItemFromChannelInfo(ILogicChannelInfo _channelInfo) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssetItem> GetAssetItemByID(int _AssetItemID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<string> GetAssetVirtualVarIdFromAssetItemId(int _AssetItemID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemsFromIDs(List<int> _AssetItemIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemsFromAssetIDs(List<int> _AssetIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<string> GetMediaItemName(ILogicMedia _media) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<string> GetAssetName(int _id) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemFromAsset(ILogicAsset _asset) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetIDsFromAssetItemIDs(List<int> _AssetItemIDs) { throw new NotSupportedException(); }
        /// <summary>
        /// IsTrain, IsOnlyTrainSelected and the train filters further down throw, so train
        /// detection is not available through this manager.
        /// </summary>
        public bool IsTrain(int _Id, bool _IsAsset) { throw new NotSupportedException(); }
        public ReturnCode IsOnlyTrainSelected(List<int> _Ids, LogicElementType _ElementType) { throw new NotSupportedException(); }
        public ReturnCode StillExistMaterialOnTrain(int _AssetItemID, TimeCode _TCIN) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<int?> GetAssetItemIDForLoResPlayer(int _AssetItemID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<TimeCode> GetAssetTcInByGuid(System.Guid _guid) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<System.Guid>> GetGuidsByGangGuid(System.Guid _gangGuid) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicGangGuidAssetGuids> GetGangGuidAssetGuids(int _assetItemId) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<System.Guid> GetGuidFromAssetID(int _id) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<int> GetAssetIDFromGuid(System.Guid _guid) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<System.Guid> GetAssetGuidByAssetItemID(int _assetItemID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<System.Guid> GetAssetGuidByAssetItemGuid(System.Guid _assetItemGuid) { throw new NotSupportedException(); }
        /// <summary>
        /// Both GetAssetItemGuid overloads throw, whichever of the Guid or int form a call binds
        /// to.
        /// </summary>
        public ReturnCodeGeneric<System.Guid> GetAssetItemGuid(System.Guid _assetGuid, CIPRemoteConstants.AssetItemTypeModeFilter _filter, bool _checkRights = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<System.Guid> GetAssetItemGuid(int _assetItemID) { throw new NotSupportedException(); }
        /// <summary>
        /// The default of All is supplied at the call site; the method throws before reading it.
        /// </summary>
        public ReturnCode GetIsLsmIDValid(string _lsmID, LogicLsmIDParts _partsToCheck = LogicLsmIDParts.All) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssetItem> GetAssetItemFromGuid(System.Guid _guid) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicIDLSMEx> GetIDLsmExFromLsmID(string _lsmID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetItemIDWithoutRecFromAssetItemIDs(List<int> _assetItemIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetIDWithoutRecFromAssetIDs(List<int> _assetIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetIDTrainFromIDs(List<int> _assetIDs, bool _AIsTrain) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<int>> GetAssetItemIDTrainFromIDs(List<int> _assetItemIDs, bool _AIIsTrain) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<ILogicAsset>> GetAssetFromAssetIDs(List<int> _AssetIDs) { throw new NotSupportedException(); }
        public ReturnCode SetAssetLoaded(System.Guid _asset) { throw new NotSupportedException(); }
        public ReturnCode SetAssetUnloaded(System.Guid _asset) { throw new NotSupportedException(); }
        /// <summary>
        /// GetAllLsmSerialNum throws; Execute does its own per-item serial lookup through data
        /// access instead.
        /// </summary>
        public ReturnCodeGeneric<HashSet<uint>> GetAllLsmSerialNum(int _assetID) { throw new NotSupportedException(); }
        public bool IsFKClipLinked(string _clipLouthiID, CIPRemoteConstants.FillAndKeyType _fkType) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<List<ILogicCategory>> GetCategoryList() { throw new NotSupportedException(); }
        /// <summary>
        /// Both PrepareILogicClipForMakeClip overloads throw; the shorter one does not forward to
        /// the longer.
        /// </summary>
        public ReturnCodeGeneric<ILogicMakeClipInfo> PrepareILogicClipForMakeClip(ILogicAssetItem _sourceAssetItem, ILogicClip _clipToPrepare, ILogicUserManager _userManager, bool _showForm, bool _isLoResPlayer = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMakeClipInfo> PrepareILogicClipForMakeClip(ILogicAssetItem _sourceAssetItem, ILogicClip _clipToPrepare, ILogicUserManager _userManager, bool _showForm, bool _isLoResPlayer, bool _mustInAndOUt) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicValidatorForMakeClipInfo> ValidatorForMakeClipInfo(ILogicClip _clipToPrepare, ILogicMakeClipInfo _info, string _idLsmEx) { throw new NotSupportedException(); }
        /// <summary>
        /// CreateMakeClipAction in its asset-item-list and ID-list forms throws before any
        /// defaulted argument is looked at, so no make-clip check ever exists to hand to the
        /// make-clip Execute, which throws as well.
        /// </summary>
        public ReturnCodeGeneric<ILogicMakeClipCheck> CreateMakeClipAction(List<ILogicAssetItem> _SourceAssetItems, byte _videoFormatTc, ILogicClip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, ILogicUserManager _UserManager, int[] _GroupsPublished, bool _VerifyUser, int[] _BinIDs = null, int[] _TargetIDs = null, int[] _PlayListIDs = null, int[] _NearlineIDs = null, int? _OffsetTCIn = null, bool _makeClipForAllAssetItems = true, CIPRemoteConstants.OperationAskedFrom _OperationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE, string _tapeID = "", ILogicLsmSerialNum _RestoreStorageSerialNum = null, CIPRemoteConstants.TC_PRIMARY _TcPrimary = CIPRemoteConstants.TC_PRIMARY.TIMECODE_IN, byte? _RestoreStoragePage = null, ILogicClipXtDestination[] _XtRestore = null, ILogicClipXtDestination[] _GigabitCopy = null, CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter = CIPRemoteConstants.AssetItemTypeModeFilter.ALL, int _ElemPlaylistIDForShortRestore = -1, bool? _makeClipIsWithForm = null, MakeClipCallback _callbackClipCreated = null ) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMakeClipCheck> CreateMakeClipAction(List<int> _SourceAssetItemIDs, byte _videoFormatTc, ILogicClip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, ILogicUserManager _UserManager, int[] _GroupsPublished, bool _VerifyUser, int[] _BinIDs = null, int[] _TargetIDs = null, int[] _PlayListIDs = null, int[] _NearlineIDs = null, int? _OffsetTCIn = null, bool _makeClipForAllAssetItems = true, CIPRemoteConstants.OperationAskedFrom _OperationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE, string _tapeID = "", ILogicLsmSerialNum _RestoreStorageSerialNum = null, CIPRemoteConstants.TC_PRIMARY _TcPrimary = CIPRemoteConstants.TC_PRIMARY.TIMECODE_IN, byte? _RestoreStoragePage = null, ILogicClipXtDestination[] _XtRestore = null, ILogicClipXtDestination[] _GigabitCopy = null, CIPRemoteConstants.AssetItemTypeModeFilter _CreateOnFilter = CIPRemoteConstants.AssetItemTypeModeFilter.ALL, int _ElemPlaylistIDForShortRestore = -1, bool? _makeClipIsWithForm = null, MakeClipCallback _callbackClipCreated = null, bool _forceRealXtClip = false ) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMakeClipWithMinimalInformationCheck> CreateMakeClipWithMinimalInformationAction(ILogicAssetItem _SourceAssetItem, TimeCode _PrimaryTcIn, TimeCode _PrimaryTcOut, ILogicMetaDataProfile _metadataProfile, ILogicBin _Bin, bool? _makeClipIsWithForm = null, bool _makeClipForAllAssetItems = true) { throw new NotSupportedException(); }
        /// <summary>
        /// Both CreateUpdateClipAction overloads throw, as does the update-clip Execute.
        /// </summary>
        public ReturnCodeGeneric<ILogicUpdateClipCheck> CreateUpdateClipAction(ILogicClip _clipToModify, byte _ForceIDLsm = 0, bool _DisplayError = true, bool _VerifyUser = false, bool _KeepOperationInformation = true, CIPRemoteConstants.OperationAskedFrom _OperationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE, bool _updateClipForAllAssetItems = true, bool _DeleteAfterUpdate = false, bool _ExcludeClipModified = false, bool _FromImportXML = false, ILogicClipMAJOperation _ClipMajOperation = null, int[] _BinIDs = null, int[] _TargetIDs = null, int[] _PlayListIDs = null, int[] _NearlineIDs = null, int[] GroupsPublished = null, CIPRemoteConstants.TC_PRIMARY _TcPrimary = CIPRemoteConstants.TC_PRIMARY.TIMECODE_IN) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateClipCheck> CreateUpdateClipAction(int _AssetID, ILogicClip _clip, bool _fromImportXML = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicClip> PrepareILogicClipForEditClip(ILogicAssetItem _assetItemToEdit) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMoveClipCheck> CreateMoveClipAction(ILogicIDLSMEx _idLsmSource, ILogicIDLSMEx _idLsmDest, byte _ForceIDLsm, bool _DisplayError = true) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMoveAssetItemCheck> CreateMoveAssetItemAction(ILogicAssetItem _assetItem, ILogicIDLSMEx _idLsmDest, byte _ForceIDLsm, bool _DisplayError = true) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMoveAssetCheck> CreateMoveAssetAction(ILogicAsset _asset, ILogicIDLSMEx _idLsmDest, byte _ForceIDLsm, bool _DisplayError = true) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCreateClipByTrainCheck> CreateCreateClipByTrainAction(ILogicAssetItem _assetItemTrain, TimeCode _tc, ILogicBin _bin, ILogicMetaDataProfile _metadataProfile, bool _conserveSendTo = true) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCreateClipByTrainCheck> CreateCreateClipByTrainAction(ILogicAsset _assetTrain, TimeCode _tc, ILogicBin _bin, ILogicMetaDataProfile _metadataProfile, bool _conserveSendTo = true) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssociateAssetsAsFillAndKeyCheck> CreateAssociateAssetsAsFillAndKeyAction(ILogicAsset _assetKey, List<ILogicAsset> _assetsFill, IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType _type = IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType.EXCLUSIVE, bool _fromSynchroDB = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicLinkAssetsCheck> CreateLinkAssetsAction(List<ILogicAsset> _assets) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUnlinkAssetsCheck> CreateUnlinkAssetsAction(List<ILogicAsset> _assets) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetAssetProtectedStatusAction(ILogicAsset _asset, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetClipProtectedStatusAction(ILogicAssetItem _assetItem, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkCheck> CreateDeleteFillAndKeyLinkAction(ILogicAsset _asset) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyClipCheck> CreateCopyClipAction(ILogicIDLSMEx _idLsmSource, byte _videoFormatTc, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyAssetItemCheck> CreateCopyAssetItemAction(ILogicAssetItem _assetItem, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyAssetCheck> CreateCopyAssetAction(ILogicAsset _asset, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm) { throw new NotSupportedException(); }
        /// <summary>
        /// Two PrepareILogicClipForModifyTcIn overloads, by clip lists or by asset item IDs, with
        /// different result types; both throw.
        /// </summary>
        public ReturnCodeGeneric<TimeCodeGlobalInfo> PrepareILogicClipForModifyTcIn(List<ILogicIDLSMEx> _lsIDLsmSource, List<ILogicClip> _lsClipParam) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicModifyTCInCheck> CreateModifyTCInAction(ILogicClip _clipToModify, TimeCode _tcTOD, TimeCode _tcUSER, CIPRemoteConstants.TC_PRIMARY _primaryType) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicModifyDateInfo> PrepareILogicClipForModifyTcIn(List<int> _AssetItemsID) { throw new NotSupportedException(); }
        /// <summary>
        /// Of the deletion creators only the CreateDeleteAssetAction at the top works; this
        /// all-clip deletion and the asset-item ones throw.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteAllClipCheck> CreateDeleteAllClipAction(ILogicLsmSerialNum _numLsm, byte _forceDelete) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAssetItemCheck> CreateDeleteAssetItemAction(ILogicAssetItem _assetItem, byte _forceDelete, bool _updateXML = true, bool _silent = false) { throw new NotSupportedException(); }
        /// <summary>
        /// Differs from the working overload only by the ref ticket dictionary, so a call passing
        /// ref tickets binds here and throws; use the form without it and read TicketsDico from the
        /// check's Params.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteAssetCheck> CreateDeleteAssetAction(int _assetID, byte _forceDelete, ref Dictionary<int, uint> _ticketsDico, ILogicSelectedAssetItemsChoice _userChoice = null, bool _silent = false, bool _checkGC = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteClipOperationCheck> CreateDeleteClipOperationAction(ILogicIpNumOpDB _numOpDBToDelete) { throw new NotSupportedException(); }
        /// <summary>
        /// The with-progress deletions of assets and of asset items throw in both list forms.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteAssetWithProgressCheck> CreateDeleteAssetWithProgressAction(List<ILogicAsset> _list, ILogicSelectedAssetItemsChoice _choice, byte _force) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAssetWithProgressCheck> CreateDeleteAssetWithProgressAction(List<int> _listAssetID, ILogicSelectedAssetItemsChoice _choice, byte _force) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAssetItemWithProgressCheck> CreateDeleteAssetItemWithProgressAction(List<ILogicAssetItem> _list, ILogicSelectedAssetItemsChoice _choice, byte _force) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAssetItemWithProgressCheck> CreateDeleteAssetItemWithProgressAction(List<int> _list, ILogicSelectedAssetItemsChoice _choice, byte _force) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAllClipOperationCheck> CreateDeleteAllClipOperationAction() { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetItemAction(bool _deleteAfterUpdate, ILogicClip _clipToModify, bool _excludeClipModified = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetItemAction(ILogicClip _clipToModify, bool _verifyUser = true, CIPRemoteConstants.OperationAskedFrom _operationComeFrom = CIPRemoteConstants.OperationAskedFrom.NONE, bool _updateClipForAllAssetItems = true, bool _trimAllGangedClips = false, CIPRemoteConstants.AssetItemTypeModeFilter _Filter = CIPRemoteConstants.AssetItemTypeModeFilter.ALL) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetItemFromSynchroAction(ILogicClip _clipToModify, bool _fromImportXML = false, ILogicClipMAJOperation _clipMajOperation = null) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssociateAssetItemToAssetCheck> CreateAssociateAssetItemToAssetAction(ILogicAsset _asset, ILogicAssetItem _assetItemToAssociate) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicSubClipToBinCheck> CreateSubClipToBinAction(ILogicAsset _asset, ILogicBin _destinationBin) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDuplicateClipCheck> CreateDuplicateClipAction(List<int> _assetIDs, ILogicBin _destinationBin) { throw new NotSupportedException(); }
        /// <summary>
        /// SetMissingProtectedStatus and RefillLouthIdPoolInDB throw, as does GenerateNewIdLouth,
        /// so no Louth ID pool is read or refilled here.
        /// </summary>
        public ReturnCode SetMissingProtectedStatus(Int32 _assetId) { throw new NotSupportedException(); }
        public void RefillLouthIdPoolInDB() { throw new NotSupportedException(); }
        /// <summary>
        /// The Int32-ID overloads match the object-based creators above and throw the same way;
        /// this one defaults _type to kClip while the object form defaults to EXCLUSIVE.
        /// </summary>
        public ReturnCodeGeneric<ILogicAssociateAssetsAsFillAndKeyCheck> CreateAssociateAssetsAsFillAndKeyAction(Int32 _assetIDKey, List<Int32> _assetIDsFill, CIPRemoteConstants.AssetItemType _type = CIPRemoteConstants.AssetItemType.kClip, bool _fromSynchroDB = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicLinkAssetsCheck> CreateLinkAssetsAction(List<Int32> _assetIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUnlinkAssetsCheck> CreateUnlinkAssetsAction(List<Int32> _assetIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUnlinkAssetsCheck> CreateUnlinkAssetItemsAction(List<Int32> _AssetItemIDs) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetActionFromSynchroAction(Int32 _AssetID, ILogicClip _clip, bool _fromImportXML = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetAssetProtectedStatusAction(Int32 _AssetID, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus) { throw new NotSupportedException(); }
        /// <summary>
        /// This form adds _CheckForLight, default true; it throws before using it.
        /// </summary>
        public ReturnCodeGeneric<ILogicSetClipProtectedStatusCheck> CreateSetClipProtectedStatusAction(Int32 _assetItemId, CIPRemoteConstants.LsmClipProtectedStatus _protectedStatus, bool _CheckForLight = true) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkCheck> CreateDeleteFillAndKeyLinkAction(Int32 _assetID) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyAssetItemCheck> CreateCopyAssetItemAction(Int32 _assetItemID, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyAssetCheck> CreateCopyAssetAction(Int32 _assetID, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicModifyTCInCheck> CreateModifyTCInAction(Int32 _ClipID, TimeCode _newTC, CIPRemoteConstants.TC_PRIMARY _primaryType) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAssetItemCheck> CreateDeleteAssetItemAction(Int32 _assetItemID, byte _forceDelete, bool _updateXML = true, bool _silent = false) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMoveAssetItemCheck> CreateMoveAssetItemAction(Int32 _assetItemID, ILogicIDLSMEx _idLsmDest, byte _forceIDLsm, bool _displayError = true) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateAssetItemCheck> CreateUpdateAssetAction(Int32 _AssetID, ILogicClip _clip, bool _DeleteAfterUpdate = false, bool _ExcludeClipModified = false) { throw new NotSupportedException(); }
        /// <summary>
        /// Takes a user ID where the other make-clip creators take an ILogicUserManager; it throws
        /// like them.
        /// </summary>
        public ReturnCodeGeneric<ILogicMakeClipCheck> CreateMakeClipFromVtrAction(Int32 _SourceAssetItemID, byte _videoFormatTc, ILogicClip _clipToCreate, bool _AllowSyncMakeClip, bool _AutoGenerate, byte _ForceIDLsm, bool _DisplayError, Int32 _UserId, Int32[] _GroupsPublished, Int32[] _BinIDs, Int32[] _TargetIDs, Int32[] _PlayListIDs, Int32[] _NearlineIDs, Int32 _OffsetTCIn, CIPRemoteConstants.TC_PRIMARY _PrimaryTC) { throw new NotSupportedException(); }
        /// <summary>
        /// Execute is overloaded by check type and chosen at compile time: only the
        /// ILogicDeleteAssetCheck form above runs, and a call with any check type below throws.
        /// </summary>
        public ReturnCodeGeneric<ILogicMakeClipExecute> Execute(ILogicMakeClipCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMakeClipWithMinimalInformationExecute> Execute(ILogicMakeClipWithMinimalInformationCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateClipExecute> Execute(ILogicUpdateClipCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMoveClipExecute> Execute(ILogicMoveClipCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMoveAssetItemExecute> Execute(ILogicMoveAssetItemCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicMoveAssetExecute> Execute(ILogicMoveAssetCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCreateClipByTrainExecute> Execute(ILogicCreateClipByTrainCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssociateAssetsAsFillAndKeyExecute> Execute(ILogicAssociateAssetsAsFillAndKeyCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicLinkAssetsExecute> Execute(ILogicLinkAssetsCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUnlinkAssetsExecute> Execute(ILogicUnlinkAssetsCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicSetClipProtectedStatusExecute> Execute(ILogicSetClipProtectedStatusCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteFillAndKeyLinkExecute> Execute(ILogicDeleteFillAndKeyLinkCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyClipExecute> Execute(ILogicCopyClipCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyAssetItemExecute> Execute(ILogicCopyAssetItemCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicCopyAssetExecute> Execute(ILogicCopyAssetCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicModifyTCInExecute> Execute(ILogicModifyTCInCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAllClipExecute> Execute(ILogicDeleteAllClipCheck _checkParams) { throw new NotSupportedException(); }
        /// <summary>
        /// Deleting a single asset item through its check throws; asset deletion only goes through
        /// the ILogicDeleteAssetCheck form.
        /// </summary>
        public ReturnCodeGeneric<ILogicDeleteAssetItemExecute> Execute(ILogicDeleteAssetItemCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteClipOperationExecute> Execute(ILogicDeleteClipOperationCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAssetWithProgressExecute> Execute(ILogicDeleteAssetWithProgressCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAssetItemWithProgressExecute> Execute(ILogicDeleteAssetItemWithProgressCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDeleteAllClipOperationExecute> Execute(ILogicDeleteAllClipOperationCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicUpdateAssetItemExecute> Execute(ILogicUpdateAssetItemCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicAssociateAssetItemToAssetExecute> Execute(ILogicAssociateAssetItemToAssetCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicSubClipToBinExecute> Execute(ILogicSubClipToBinCheck _checkParams) { throw new NotSupportedException(); }
        public ReturnCodeGeneric<ILogicDuplicateClipExecute> Execute(ILogicDuplicateClipCheck _checkParams) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Property bag shared by the check and execute of an asset deletion; CreateDeleteAssetAction
    /// fills every property, and Execute reads AssetID, ForceDelete, UserChoice and TicketsDico.
    /// </summary>
    internal class DeleteAssetParams : ActionParamsBase, ILogicDeleteAssetParams
    {
        /// <summary>
        /// The asset whose items Execute loads; its existence is not tested when the check is made.
        /// </summary>
        public int AssetID { get; set; }
        public byte ForceDelete { get; set; }
        public ILogicSelectedAssetItemsChoice UserChoice { get; set; }
        public bool Silent { get; set; }
        public bool CheckGrowingAndPM { get; set; }
        /// <summary>
        /// Maps an asset ID to its last deletion ticket; as Execute writes it, it holds at most one
        /// entry per asset ID.
        /// </summary>
        public Dictionary<int, uint> TicketsDico { get; set; }
    }

    /// <summary>
    /// The check of an asset deletion with int as key type; it adds nothing to ActionCheckBase, and
    /// ClipManager.Execute reads the params back through its Params.
    /// </summary>
    internal class DeleteAssetCheck : ActionCheckBase<ILogicDeleteAssetParams, int>, ILogicDeleteAssetCheck
    {
        /// <summary>
        /// Passes the params straight to ActionCheckBase without validating them.
        /// </summary>
        public DeleteAssetCheck(ILogicDeleteAssetParams _params) : base(_params)
        {
        }
    }

    /// <summary>
    /// Built by Execute before any work, so the result carries it whatever the return code.
    /// </summary>
    internal class DeleteAssetExecute : ActionExecuteBase<ILogicDeleteAssetParams, ILogicDeleteAssetCheck, int>, ILogicDeleteAssetExecute
    {
        /// <summary>
        /// Takes the check as its only argument and passes it to ActionExecuteBase.
        /// </summary>
        public DeleteAssetExecute(ILogicDeleteAssetCheck _params) : base(_params)
        {
        }
    }
}
